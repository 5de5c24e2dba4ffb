//==============================================================================
// Units in which a temperature is read or shown
//==============================================================================

namespace SterilDisk
{
  public enum TEMPMODE
  {
    CELSIUS,
    FAHRENHEIT
  }
}
