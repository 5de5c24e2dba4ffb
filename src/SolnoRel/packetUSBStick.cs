//==============================================================================
// This file declares and implements a class handling the low level USB stick
// packets exchange protocol
//==============================================================================

using System;
using System.Text;

namespace SolnoRel
{
  // Holds a packet to be sent or a received one
  // =====================================================
  public class packetUSBStick
  {
    /// <summary>
    /// data always has 256 bytes, so size and every offset must stay below 256 or writes go out of
    /// range.
    /// </summary>
    public  const uint MAX_CONTENT_SIZE = 256;
    /*
      Public fields
    */
    public byte   kind;
    public byte   index;
    public ushort size;
    public byte   checksum;
    public byte[] data = new byte[MAX_CONTENT_SIZE];

    // Constructor
    // ==========================================
    public packetUSBStick()
    {
    }
    //
    // Methods
    //

    //
    // Copy this packet into pkt
    //
    public void copyTo(packetUSBStick pkt)
    {
      pkt.kind     = this.kind;
      pkt.index    = this.index;
      pkt.size     = this.size;
      // Copies the whole buffer whatever size is, so stale bytes past size are copied too;
      // checksum is not copied.
      for(uint i = 0; i < MAX_CONTENT_SIZE; i++)
        pkt.data[i] = this.data[i];
    }

    //
    // Write one byte in this packet content
    //
    public void contentWriteByte(byte b, int offset)
    {
      this.data[offset] = b;
    }

    // 
    // Write bytes in this packet content
    //
    public void contentWriteBytes(byte[] bytes, uint num, int offset)
    {
      // Writes exactly num bytes and pads with zeros when bytes is shorter, so the field width
      // stays fixed.
      for(uint i = 0; i < num; i++)
        this.data[offset + i] = (i < bytes.Length)?bytes[i]:(byte)0;
    }

    //
    // Write bytes in this packet content
    //
    public void contentWriteBytes(byte[] bytes, int offset)
    {
      for(uint i = 0; i < bytes.Length; i++)
        this.data[offset + i] = bytes[i];
    }

    //
    // Write a UInt16 in this packet content in LITLLE ENDIAN format
    //
    public void contentWriteUInt16(ushort u16, int offset)
    {
      // BitConverter uses machine byte order, which is little endian on the Windows targets this
      // runs on.
      byte[] bytes = BitConverter.GetBytes(u16);
      this.contentWriteBytes(bytes, offset);
    }

    //
    // Write a UInt32 in this packet content in LITLLE ENDIAN format
    //
    public void contentWriteUInt32(uint u32, int offset)
    {
      byte[] bytes = BitConverter.GetBytes(u32);
      this.contentWriteBytes(bytes, offset);
    }

    //
    // Write a float in this packet content in LITLLE ENDIAN format
    //
    public void contentWriteFloat(float f, int offset)
    {
      byte[] bytes = BitConverter.GetBytes(f);
      this.contentWriteBytes(bytes, offset);
    }

    //
    // Read one byte from this packet content
    //
    public byte contentReadByte(int offset)
    {
      return this.data[offset];
    }

    //
    // Read bytes from this packet content
    //
    public byte[] contentReadBytes(uint num, int offset)
    {
      byte[] bytes = new byte[num];
      for(uint i = 0; i < num; i++)
        bytes[i] = this.data[offset + i];
      return bytes;
    }

    //
    // Read a UInt16 from this packet content in LITTLE ENDIAN format
    //
    public ushort contentReadUInt16(int offset)
    {
      return BitConverter.ToUInt16(data, offset);
    }

    //
    // Read a UInt32 from this packet content in LITTLE ENDIAN format
    //
    public uint contentReadUInt32(int offset)
    {
      return BitConverter.ToUInt32(data, offset);
    }

    //
    // Read a float from this packet content in LITTLE ENDIAN format
    //
    public float contentReadFloat(int offset)
    {
      return BitConverter.ToSingle(data, offset);
    }

  }

  //
  // Implements a class to send and receive packets
  // ==========================================
  public class communicationUSBStick
  {
    /// <summary>
    /// GetTickCount is in milliseconds and wraps after about 49.7 days.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
    private extern static UInt32 GetTickCount();
    /*
      Fields
    */
    device io; // Reader port
    // Transmitter variables
    uint sndChecksum;  // Updated checksum for packet being sent
    /// <summary>
    /// Reset by the send methods, but the USB stick encoder never sets it, so the pending-escape
    /// flush in putPacket does not fire here.
    /// </summary>
    byte sndEscape;    // Escape for packet being sent
    // Receiver variables
    uint rcvState;     // Current receive state machine state
    uint rcvSubState;  // Current receive state machine substate
    byte rcvChecksum;  // Updated checksum for packet being received
    byte rcvEscape;    // Escape for packet being received
    /*
      Constants
    */
    // Receive state machine state codes are defined here
    const uint stWaitStart = 0;  // Wait for starter (three SYNs)
    const uint stWaitKind  = 1;
    const uint stWaitIndex = 2;
    const uint stWaitData  = 3;
    const uint stWaitSum   = 4;

    //
    // Constructor
    //
    public communicationUSBStick()
    {
      rcvState             = stWaitStart;
      rcvSubState          = 0;      
      io                   = null;
    }

    //
    // Destructor
    //
    ~communicationUSBStick()
    {
      freeReaderPort();
    }

    //
    // Close previous com port if any
    //
    public void freeReaderPort()
    {
      if(io != null)
      {
        io = null;
      }
    }

    //
    // Send raw byte waiting echo senquence = SYN SYN byte
    //
    bool putRawByte(byte b)
    {
      byte rb = 0;
      uint t0;
      bool ok = false;

      // Raw write the byte
      if(!io.putByte(b)) return false;

      // Wait for echo
      t0 = GetTickCount();
      // The elapsed time is taken as a difference, so it stays right when the tick counter wraps.
      while(GetTickCount() - t0 < 1000)
      {
        if(io.getByte(ref rb) && (rb == b))
        {
          ok = true;
          break;
        }
      }

      // The stick echoes each byte twice, so a byte only counts as sent after both copies come
      // back, each within about one second.
      if(!ok) return false;

      // Wait for post-echo
      ok = false;
      t0 = GetTickCount();
      while(GetTickCount() - t0 < 1000)
      {
        if(io.getByte(ref rb) && (rb == b))
        {
          ok = true;
          break;
        }
      }

      return ok;
   }

    //
    // Send byte waiting for echo
    //
    bool putBytes(ref byte[] bytes, uint count)
    {
      // Bytes 254 and 255 are sent as 254 followed by 0 or 1, so 255 stays free as the frame start
      // marker. For example, 255 is sent as 254, 1.
      byte b;
      uint i = 0;

      sndEscape = 0;
      while(count-- != 0)
      {
        b = bytes[i++];
        // The checksum adds raw bytes before escaping, so the receiver must add decoded bytes to
        // match.
        sndChecksum += b;
        // If the byte is in [0..253] range, it is sent as is, else it is sent as an escape followed by 0 (254) or 1 (255)
        if(b < 254)
        {
          if(!putRawByte(b)) return false;
        }
        else
        {
          if(!putRawByte(254)) return false;            
          if(b == 254)
          {
            if(!putRawByte(0)) return false;
          }
          else
          {
            if(!putRawByte(1)) return false; 
          }
        }
      }

      return true;
    }

    //
    // Send one byte
    //
    bool putByte(byte b)
    {
      byte[] bytes = new byte[1];
      bytes[0] = b;
      return putBytes(ref bytes, 1);
    }

    //
    // Send one unsigned 16 bit value
    //
    bool putUint16(ushort u)
    {
      byte[] bytes = new byte[2];
      // Low byte first, which matches the little endian content layout.
      bytes[0] = (byte)u;
      bytes[1] = (byte)(u >> 8);
      return putBytes(ref bytes, 2);
    }

    //
    // Associate a reader port with this listener
    //
    public void setReaderPort(device io)
    {
      // Always drops the old port first, so a null argument leaves no port at all and then throws.
      freeReaderPort();
      if(io != null)
      {
        this.io = io;
        // Resets the receiver so bytes from the previous port cannot finish a half-decoded packet.
        this.rcvState = stWaitStart;
      }
      else throw new errorNOPORT();
    }

    //
    // Read the reader port handle
    //
    device getReaderPort()
    {
      return io;
    }

    //
    // Decodes incomming data as a packet
    //
    public bool getPacket(packetUSBStick pkt)
    {
      byte b = 0;
      byte check;

      if(io == null) throw new errorNOPORT();
      // Decodes one byte per pass and keeps its state in fields, so a packet can span several
      // calls; false only means no byte is waiting right now.
      while(true)
      {
        // Process escape sequences
        if(rcvEscape == 0)
        {
          // No pending escape character
          if(!io.getByte(ref b)) return false;
          // New sequence must be resynchronized with SYNs
          if(b == 255)          
          {
            // Each 255 restarts the frame, so several leading SYNs just reset again and again
            // until the kind byte arrives.
            rcvState = stWaitKind;
            rcvSubState = 0;
            rcvChecksum = 0;
            continue;
          }
          else if(b == 254)
          {
            // Bit 64 marks "escape seen" on top of the current state; the next byte b gives 254 +
            // b, so 0 gives 254 and 1 gives 255.
            rcvState |= 64;
            continue;
          }
          else if((rcvState & 64) != 0)
          {
            rcvState &= 63;
            rcvEscape = (byte)(254 + b);
            continue;
          }
          // If control falls through to break, the received byte must be processed as is
        }
        else
        {
          // An escape character is pending, use it and clear escape
          b = rcvEscape;
          rcvEscape = 0;
          // If control falls through to break, the received byte must be processed as is
        }

        // Update checksum for any character that falls through 
        rcvChecksum += b;

        // The byte may have been received as is or decoded as an escaped sequence, in any case needs processing here
        switch(rcvState)
        {
          case stWaitKind:
            pkt.kind = b;
            rcvState = stWaitIndex;
            // The checksum restarts after the kind byte, so only index, data and the sum byte are
            // covered.
            rcvChecksum = 0;
            break;

          case stWaitIndex:
            pkt.index = b;
            rcvState = stWaitData;
            break;

          case stWaitData:
            // No check against pkt.size or the 256-byte buffer; size is never read from the frame
            // and comes from the caller's pkt.
            pkt.data[rcvSubState++] = b;
            // When the packet is completed jump to wait for checksum state
            if(rcvSubState == pkt.size)
            {
              rcvState = stWaitSum;
              // READ_FIRMWARE replies carry no checksum and end as soon as the data is complete.
              if(pkt.kind == packetDirectoryUSBStick.READ_FIRMWARE)
              {
                pkt.copyTo(pkt);
                return true;
              }
            }
            break;

          case stWaitSum:
            rcvState = stWaitStart;
            // The running sum already includes this checksum byte, so the check is sum == 2 * b,
            // taken modulo 256.
            check = (byte)(b + b);
            if(rcvChecksum == check)
            {
              pkt.copyTo(pkt);
              return true;
            }
            break;

          default: // Expecting start sequence
            rcvState = stWaitStart;
            break;
        }
      }
    }

    //
    // Send a packet
    //
    public void putPacket(packetUSBStick pkt)
    {
      byte chk = 0;

      if(io == null) throw new errorNOPORT();

      // Both fields are reset for every packet, so nothing carries over from an earlier frame.
      this.sndEscape = 0;
      this.sndChecksum = 0;

      io.flush();

      // Three extra SYNs with unchecked results give the stick time to lock on before the two
      // checked ones.
      for(int i = 0; i < 3; i++)
        this.putRawByte(255);

      if(!putRawByte(255)) throw new errorNOPORT();
      if(!putRawByte(255)) throw new errorNOPORT();

      if(!putByte(pkt.kind)) throw new errorNOPORT();
      if(pkt.kind != 0)
      {
        if(!putByte(pkt.index)) throw new errorNOPORT();
        // This replaces whatever the kind byte added, so the sum starts from index; when kind is 0
        // the index is not sent at all.
        this.sndChecksum = pkt.index;
      }

      if(!putBytes(ref pkt.data, pkt.size)) throw new errorNOPORT();

      chk = (byte)sndChecksum;
      if(!putByte(chk)) throw new errorNOPORT();

      // If any unsent escaped values are pending they must be sent before resynchronizing the reader
      if(sndEscape != 0)
      {
        if(!putRawByte(sndEscape)) throw new errorNOPORT();
      }

      // Sends SYN for reader resynchronization at the end of frame, in case it missed the head sequence
      this.putRawByte(255);
    }

    //
    // Send a packet and waits for response packet, raises an exception in case of timeout
    //
    public void exchangePacket(packetUSBStick pktSnd, packetUSBStick pktRcv, uint timeout)
    {

      if(io == null) throw new errorNOPORT();

      io.flush();

      uint t0 = GetTickCount();

      this.putPacket(pktSnd);

      while(true)
      {
        if(this.getPacket(pktRcv))
        {
          if(pktRcv.kind != pktSnd.kind) throw new errorBADTYPE();
          return;
        }
        // The timeout counts from before the send, so slow echoes take time out of the reply wait.
        if(GetTickCount() - t0 > timeout) throw new errorTIMEOUT();
      }
    }

    //
    // Send a packet and waits for response packet, raises an exception in case of timeout
    //
    public void exchangePacketB(packetUSBStick pktSnd, packetUSBStick pktRcv, uint timeout)
    {
      uint t0;
      byte b = 0;

      // Only a deviceUSB port supports the signal handshake used here.
      if((io == null) || !(io is deviceUSB)) throw new errorNOPORT();

      io.flush();

      this.putPacket(pktSnd);

      // Throws away one byte left after sending, whatever it is.
      io.getByte(ref b);

      t0 = GetTickCount();
      while(true)
      {
        // Holds the signal for up to 500 ms after t0; after the first pass the busy wait ends at
        // once, so the signal only pulses briefly.
        io.signal(true);
        while(GetTickCount() - t0 <= 500)
        {
          
        }
        io.signal(false);
        if(getPacket(pktRcv))
        {
          if(pktRcv.kind != pktSnd.kind) throw new errorBADTYPE();
          return;
        }

        if(GetTickCount() - t0 > timeout) throw new errorTIMEOUT();
      }
    }

  }

}
