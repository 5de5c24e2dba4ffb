//==============================================================================
// Implements Ethernet communication device methods
//==============================================================================

using System;
using System.Net.Sockets;

namespace SolnoRel
{
  // Implements device methods for Ethernet device
  // =====================================================
  public class deviceETH : device
  {
    /// <summary>
    /// Output bytes are grouped and written 64 at a time, or sooner when getByte needs a reply.
    /// </summary>
    private const uint outBufferSize = 64;
    private byte[] outBuffer = new byte[outBufferSize];
    private uint outBufferNext;
    private const uint inBufferSize = 64;
    private byte[] inBuffer = new byte[inBufferSize];
    private uint inBufferNext;
    private uint inBufferLength;
    private TcpClient client;
    private NetworkStream stream;

    //
    // List available devices
    //
    public string[] listDevices()
    {
      return null;
    }


    //
    // Open device
    //
    public bool open(int device, uint baud)
    {
      return false;
    }

    //
    // Open device
    //
    public bool open(string device, uint baud)
    {
      // Connects to port 81 on the given host; baud is ignored. A silent device makes Read give
      // up after 50 ms.
      client = new TcpClient(device, 81);
      stream = client.GetStream();
      stream.ReadTimeout = 50;

      return true;
    }

    //
    // Close device
    //
    public bool close()
    {
      if(client == null) return true;

      // Stream and client are closed even when the remote end has dropped the connection.
      if(stream != null) stream.Close();
      client.Close();

      stream = null;
      client = null;

      return true;
    }

    //
    // Flushes the output buffer
    //
    bool sendOutBuffer()
    {
      if(outBufferNext == 0) return true;

      stream.Write(outBuffer, 0, (int)outBufferNext);
      outBufferNext = 0;
      return true;
    }

    //
    // Put one byte
    //
    public bool putByte(byte b)
    {
      if(stream == null) return false;

      // Fills the buffer and flushes
      outBuffer[outBufferNext++] = b;
      // A full buffer is written at once, so the index never passes 64.
      if(outBufferNext == outBufferSize) return sendOutBuffer();
 
      return true;
    }

    //
    // Fill input buffer
    //
    void fillInBuffer()
    {
      inBufferNext = 0;
      try
      {
        // The read timeout set in open ends a wait for data with an IOException.
        inBufferLength = (uint)stream.Read(inBuffer, 0, (int)inBufferSize);
      }
      catch(System.IO.IOException)
      {
        inBufferLength = 0;
      }
    }

    //
    // Get one byte
    //
    public bool getByte(ref byte b)
    {
      if(stream == null) return false;

      // Send pending output bytes
      if(!sendOutBuffer()) return false;

      // Fill input buffer if necessary
      if(inBufferNext >= inBufferLength)
      {
        fillInBuffer();
        // Still nothing, return
        if(inBufferNext >= inBufferLength) return false;
      }

      b = inBuffer[inBufferNext++];

      return true;
    }

    //
    // Flush device (wait for all data to be sent and skip all pending received data)
    //
    public bool flush()
    {
      if(stream == null) return false;

      stream.Flush();

      // Unread input is dropped, so bytes from an earlier exchange cannot be mistaken for the next
      // reply.
      inBufferNext = inBufferLength = 0;

      // Queued output is discarded, not sent.
      outBufferNext = 0;

      return true;
    }

    //
    // Synchronize device (wait for all data to be sent and skip pending received data to resynchronize input)
    //
    public bool synchronize()
    {
        return true;
    }

    //
    // Send signal to device
    //
    public bool signal(bool on)
    {
        return true;
    }

  }


}
