//==============================================================================
// Implements Bluetooth communication device methods
//==============================================================================

using System;
using System.Runtime.InteropServices;

namespace SolnoRel
{
  // Implements device methods for Bluetooth device
  // =====================================================
  public class deviceBT : device
  {
    /// <summary>
    /// Owns the process-wide Winsock session that the Bluetooth lookup calls depend on; one
    /// instance is kept in the static field below.
    /// </summary>
    private class WSA
    {
      /// <summary>
      /// True only when WSAStartup returned 0, which is the only case in which cleanup is later
      /// called.
      /// </summary>
      public bool isStarted;

      public WSA()
      {
        WSAData wsaData = new WSAData();
        // Requests version value 514; any nonzero return leaves isStarted false, and the instance
        // is still kept.
        isStarted = (WSAStartup(514, wsaData) == 0);
      }

      ~WSA()
      {
        // Runs when the instance is finalized, so each successful startup is paired with exactly
        // one WSACleanup.
        if(isStarted) WSACleanup();
      }
    }

    /// <summary>
    /// Shared by every deviceBT instance; created on the first listDevices call and never replaced
    /// afterwards.
    /// </summary>
    private static WSA wsa;

    /// <summary>
    /// Ansi sequential layout, so the two strings are marshalled as fixed inline character buffers
    /// of 257 and 129 characters, not as pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class WSAData
    {
        public Int16 wVersion;
        public Int16 wHighVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)] public String szDescription;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)] public String szSystemStatus;
        public Int16 iMaxSockets;
        public Int16 iMaxUdpDg;
        public IntPtr lpVendorInfo;
    }

    private const int NS_BTH = 16; // Bluetooth namespace

    /// <summary>
    /// Passed by reference as a class to WSALookupServiceBegin; the LPStr fields are marshalled as
    /// ANSI string pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class WSAQUERYSET
    {
      /// <summary>
      /// Defaults to 0 and must be set to the marshalled size of the structure before a lookup.
      /// </summary>
      public int dwSize = 0;
      [MarshalAs(UnmanagedType.LPStr)] public string szServiceInstanceName = null;
      public IntPtr lpServiceClassId;
      public IntPtr lpVersion;
      [MarshalAs(UnmanagedType.LPStr)] public string lpszComment;
      public int dwNameSpace;
      public IntPtr lpNSProviderId;
      [MarshalAs(UnmanagedType.LPStr)] public string lpszContext;
      public int dwNumberOfProtocols;
      public IntPtr lpafpProtocols;
      [MarshalAs(UnmanagedType.LPStr)] public string lpszQueryString;
      public int dwNumberOfCsAddrs;
      public IntPtr lpcsaBuffer;
      public int dwOutputFlags;
      public IntPtr lpBlob;
    }

    /// <summary>
    /// Writes startup details into the WSAData instance it is given; returns 0 on success.
    /// </summary>
    [DllImport("Ws2_32.DLL", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int WSAStartup(Int16 wVersionRequested, WSAData wsaData);

    [DllImport("Ws2_32.DLL", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int WSACleanup();

    /// <summary>
    /// Returns the lookup handle through lphLookup as an int; that handle is what
    /// WSALookupServiceNext and WSALookupServiceEnd take.
    /// </summary>
    [DllImport("Ws2_32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int WSALookupServiceBegin(WSAQUERYSET qsRestrictions, int dwControlFlags, ref int lphLookup);

    /// <summary>
    /// lpdwBufferLength gives the size of the unmanaged buffer at pqsResults, and the call can
    /// update it.
    /// </summary>
    [DllImport("Ws2_32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int WSALookupServiceNext(int hLookup, int dwControlFlags, ref int lpdwBufferLength, IntPtr pqsResults);

    [DllImport("Ws2_32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int WSALookupServiceEnd(int hLookup);


    //
    // List available devices
    //
    public string[] listDevices()
    {
      // Starts Winsock lazily, so no device session opens until devices are first listed.
      if(wsa == null) wsa = new WSA();
      // If Winsock did not start, no devices can be enumerated, and an empty array is returned
      // instead of null.
      if(!wsa.isStarted) return new string[] { };
      
      return new string[] { };
    }


    //
    // Open device
    //
    public bool open(int device, uint baud)
    {
      return false;
    }

    //
    // Close device
    //
    public bool close()
    {
      return false;
    }

    //
    // Put one byte
    //
    public bool putByte(byte b)
    {
      return false;
    }

    //
    // Get one byte
    //
    public bool getByte(ref byte b)
    {
      return false;
    }

    //
    // Flush device (wait for all data to be sent and skip all pending received data)
    //
    public bool flush()
    {
      return false;
    }

    //
    // Get synchronized with device (wait for all data to be sent and skip pending received data to resynchronize input)
    //
    public bool synchronize()
    {
      return false;
    }

    //
    // Send signal to device
    //
    public bool signal(bool on)
    {
      return false;
    }

  }
}
