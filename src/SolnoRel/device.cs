//==============================================================================
// The port that communication and communicationUSBStick talk through
//==============================================================================

namespace SolnoRel
{
  /// <summary>
  /// A byte port: USB, RS232, Ethernet or Bluetooth.
  /// </summary>
  public interface device
  {
    string[] listDevices();
    bool open(int device, uint baud);
    bool close();
    bool putByte(byte b);
    bool getByte(ref byte b);
    bool flush();
    bool synchronize();
    bool signal(bool on);
  }
}
