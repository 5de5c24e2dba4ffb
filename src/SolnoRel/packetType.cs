//==============================================================================
// Packet types named by the program
//==============================================================================

namespace SolnoRel
{
  /// <summary>
  /// The three packets that write a profile, as packetDirectory.PKT_MEM_WRITE1 to 3.
  /// </summary>
  public enum packetType : byte
  {
    PROFRAW_0 = packetDirectory.PKT_MEM_WRITE1,
    PROFRAW_1 = packetDirectory.PKT_MEM_WRITE2,
    PROFRAW_2 = packetDirectory.PKT_MEM_WRITE3
  }
}
