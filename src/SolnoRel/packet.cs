//==============================================================================
// This file implements a class to store and manipulate communication packets
//==============================================================================

using System;
using System.Text;

namespace SolnoRel
{
  // ==========================================
  // Implements a class to store and manipulate communication packets
  // ==========================================
  public class packet
  {
    // Maximum content size in bytes
    public  const uint MAX_CONTENT_SIZE = 1058;
    /// <summary>
    /// Every packet built here claims the master address as its source.
    /// </summary>
    public  const byte MASTER_ID = 255;
    public  const byte ALL_ID = 0;

    /// <summary>
    /// Static and shared by all packets; changing it changes the destination of every packet built
    /// afterwards.
    /// </summary>
    public static byte defaultDest = ALL_ID;
    /*
     Fields
    */
    public byte   dest;
    public byte   source;
    public byte   type;
    public ushort size;
    public ushort sequence;
    /// <summary>
    /// The content array always holds 1058 bytes, and received sizes above that are dropped in
    /// getPacket.
    /// </summary>
    public byte[] content = new byte[MAX_CONTENT_SIZE];

    // Constructor
    // ==========================================
    public packet()
    {
      dest   = defaultDest;
      source = MASTER_ID;
    }
    //
    // Methods
    //

    //
    // Copy this packet into pkt
    //
    public void copyTo(packet pkt)
    {
      pkt.dest = this.dest;
      pkt.source = this.source;
      pkt.type = this.type;
      pkt.size = this.size;
      pkt.sequence = this.sequence;
      for(uint i = 0; i < MAX_CONTENT_SIZE; i++)
        pkt.content[i] = this.content[i];
    }

    //
    // Write one byte in this packet content
    //
    public void contentWriteByte(byte b, int offset)
    {
      this.content[offset] = b;
    }

    // 
    // Write bytes in this packet content
    //
    public void contentWriteBytes(byte[] bytes, uint num, int offset)
    {
      for(uint i = 0; i < num; i++)
        this.content[offset + i] = (i < bytes.Length) ? bytes[i] : (byte)0;
    }

    //
    // Write bytes in this packet content
    //
    public void contentWriteBytes(byte[] bytes, int offset)
    {
      for(uint i = 0; i < bytes.Length; i++)
        this.content[offset + i] = bytes[i];
    }

    //
    // Write a UInt16 in this packet content in LITLLE ENDIAN format
    //
    public void contentWriteUInt16(ushort u16, int offset)
    {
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
      return this.content[offset];
    }

    //
    // Read bytes from this packet content
    //
    public byte[] contentReadBytes(uint num, int offset)
    {
      byte[] bytes = new byte[num];
      for(uint i = 0; i < num; i++)
        bytes[i] = this.content[offset + i];
      return bytes;
    }

    //
    // Read a UInt16 from this packet content in LITTLE ENDIAN format
    //
    public ushort contentReadUInt16(int offset)
    {
      return BitConverter.ToUInt16(content, offset);
    }

    //
    // Read a UInt32 from this packet content in LITTLE ENDIAN format
    //
    public uint contentReadUInt32(int offset)
    {
      return BitConverter.ToUInt32(content, offset);
    }

    //
    // Read a float from this packet content in LITTLE ENDIAN format
    //
    public float contentReadFloat(int offset)
    {
      return BitConverter.ToSingle(content, offset);
    }

  }

  // ==========================================
  // Implements a class to send and receive packets
  // ==========================================
  public class communication
  {
    [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
    private extern static UInt32 GetTickCount();
    /*
      Fields
    */
    device io; // Reader port
    // Transmitter variables
    ushort sndChecksum1;  // Updated checksum for packet being sent
    ushort sndChecksum2;  // Updated checksum for packet being sent
    byte sndEscape;    // Escape for packet being sent
    // Receiver variables
    uint rcvState;     // Current receive state machine state
    uint rcvSubState;  // Current receive state machine substate
    packet rcvPacket;  // Packet being received
    /// <summary>
    /// Two running sums modulo 255 (Fletcher style) that are checked together after the two
    /// checksum bytes.
    /// </summary>
    uint rcvChecksum1;  // Updated checksum for packet being received
    uint rcvChecksum2;  // Updated checksum for packet being received
    byte rcvEscape;    // Escape for packet being received
    /*
      Constants
    */
    // Receive state machine state codes are defined here
    const uint stWaitStart = 0;  // Wait for header escape sequence
    const uint stWaitDest = 1;  // Wait for dest packet field
    const uint stWaitSource = 2;
    const uint stWaitType = 3;
    const uint stWaitSize1 = 4;
    const uint stWaitSize2 = 5;
    const uint stWaitSeq1 = 6;
    const uint stWaitSeq2 = 7;
    const uint stWaitData = 8;   // Wait for packet data field
    const uint stWaitSum1 = 9;
    const uint stWaitSum2 = 10;

    //
    // Constructor
    //
    public communication()
    {
      rcvState = stWaitStart;
      rcvSubState = 0;      
      rcvPacket = new packet();
      io = null;
    }

    //
    // Destructor
    //
    ~communication()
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
    // Send raw byte
    //
    bool putRawByte(byte b)
    {
      // No echo handling here; the byte goes straight to the device.
      return this.io.putByte(b);
    }

    //
    // Send bytes
    //
    bool putBytes(ref byte[] bytes, uint count)
    {
      byte b;
      uint i = 0;

      while(count-- != 0)
      {
        b = bytes[i++];
        // The sums are kept modulo 255 by subtracting 255, which works because each step adds less
        // than 2 * 255.
        this.sndChecksum1 += b;
        if(this.sndChecksum1 >= 255) this.sndChecksum1 -= 255;
        this.sndChecksum2 += this.sndChecksum1;
        if(this.sndChecksum2 >= 255) this.sndChecksum2 -= 255;
       // If the byte is in [0..253] range, it is sent as is, else it is sent one or two times depending on sndEscape bits
        if(b >= 254)
        {
          if(this.sndEscape == 0)
          {
            if(!putRawByte(254)) return false;
          }
          this.sndEscape <<= 2;
          this.sndEscape |= (byte)((b & 3) - 1);
          // After three codes the top two bits are non-zero, so the byte is flushed; e.g. 255,
          // 254, 255 gives 0b100110 → 38, then 38 << 2 | 2 = 154.
          if((this.sndEscape & 192) != 0)
          {
            if(!putRawByte(this.sndEscape)) return false;
            this.sndEscape = 0;
          }
        }
        else
        {
          // A normal byte ends an escape run, so the partial escape byte must be sent first so the
          // receiver decodes the bytes in order.
          if(this.sndEscape != 0)
          {
            if(!putRawByte(this.sndEscape)) return false;
            this.sndEscape = 0;
          }
          if(!putRawByte(b)) return false;            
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
      bytes[0] = (byte)u;
      bytes[1] = (byte)(u >> 8);
      return putBytes(ref bytes, 2);
    }

    //
    // Associate a reader port with this listener
    //
    public void setReaderPort(device io)
    {
      freeReaderPort();
      if(io != null)
      {
        this.io = io;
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
    public bool getPacket(packet pkt)
    {
      byte b = 0;

      if(this.io == null) throw new errorNOPORT();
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
            rcvState = stWaitDest;
            rcvSubState = 0;
            // Each 255 resets both sums, so the repeated header SYNs add nothing to the checksum.
            rcvChecksum2 = this.rcvChecksum1 = 0;
            continue;
          }
          else if(b == 254)
          {
            rcvState |= 64;
            continue;
          }
          else if((rcvState & 64) != 0)
          {
            rcvState &= 63;
            // The escape byte is kept and decoded two bits at a time from the top on later passes,
            // without reading more input.
            rcvEscape = b;
            continue;
          }
          // If control falls through to break, the received byte must be processed as is
        }
        else
        {
          // An escape character is pending, transmit it and shift escape
          if((rcvEscape & 192) == 64)
            b = 254;
          else if((rcvEscape & 192) == 128)
            b = 255;
          else
          {
            rcvEscape <<= 2;
            continue;
          }
          rcvEscape <<= 2;
          // If control falls through to break, the received byte must be processed as is
        }

        // Update checksum for any character that falls through 
        this.rcvChecksum1 += b;
        if(this.rcvChecksum1 >= 255) this.rcvChecksum1 -= 255;
        this.rcvChecksum2 += this.rcvChecksum1;
        if(this.rcvChecksum2 >= 255) this.rcvChecksum2 -= 255;

        // The byte may have been received as is or decoded as an escaped sequence, in any case needs processing here
        switch(rcvState)
        {
          case stWaitDest:
            // The dest check is for 255, the master, so only frames addressed to this host are
            // kept; other frames drop back to waiting for a start.
            if(b == packet.MASTER_ID)
            {
              rcvPacket.dest = b;
              rcvState = stWaitSource;
            }
            else rcvState = stWaitStart;
            break;

          case stWaitSource:
            rcvPacket.source = b;
            rcvState = stWaitType;
            break;

          case stWaitType:
            rcvPacket.type = b;
            rcvState = stWaitSize1;
            break;

          case stWaitSize1:
            rcvPacket.size = b;
            rcvState = stWaitSize2;
            break;

          case stWaitSize2:
            // The size is little endian; the limit check below stops content from overrunning the
            // 1058-byte array.
            rcvPacket.size += (ushort)(b << 8);
            if(rcvPacket.size > packet.MAX_CONTENT_SIZE)
              rcvState = stWaitStart;
            else
              rcvState = stWaitSeq1;
            break;

          case stWaitSeq1:
            rcvPacket.sequence = b;
            rcvState = stWaitSeq2;
            break;

          case stWaitSeq2:
            rcvPacket.sequence += (ushort)(b << 8);
            if(rcvPacket.size != 0)
            {
              rcvState = stWaitData;
              rcvSubState = 0;
            }
            else
            {
              rcvState = stWaitSum1;
            }
            break;

          case stWaitData:
            rcvPacket.content[rcvSubState++] = b;
            // When the packet is completed jump to wait for checksum state
            if(rcvSubState == rcvPacket.size) rcvState = stWaitSum1;
            break;

          case stWaitSum1:
            rcvState = stWaitSum2;
            break;

          case stWaitSum2:
            rcvState = stWaitStart;
            // Adding both checksum bytes makes both sums fold to 0 or 255 (0 ≡ 255 mod 255) when
            // the frame is intact.
            if(((rcvChecksum1 == 255) || (rcvChecksum1 == 0)) && ((rcvChecksum2 == 255) || (rcvChecksum2 == 0)))
            {
              // Packets build up in rcvPacket and are copied out only after the checksum passes,
              // so a bad frame never changes pkt.
              this.rcvPacket.copyTo(pkt);
              return true;
            }
            rcvState = stWaitStart;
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
    public void putPacket(packet pkt)
    {
      ushort chk;
      byte chk2;

      if(io == null) throw new errorNOPORT();

      this.sndEscape = 0;
      this.sndChecksum1 = this.sndChecksum2 = 0;

      // Six 255s mark the frame start; the receiver ignores repeats because each one just restarts
      // at stWaitDest.
      if(!putRawByte(255)) throw new errorNOPORT();
      if(!putRawByte(255)) throw new errorNOPORT();
      if(!putRawByte(255)) throw new errorNOPORT();

      if(!putRawByte(255)) throw new errorNOPORT();
      if(!putRawByte(255)) throw new errorNOPORT();
      if(!putRawByte(255)) throw new errorNOPORT();

      if(!this.putByte(pkt.dest)) throw new errorNOPORT();
      if(!this.putByte(pkt.source)) throw new errorNOPORT();
      if(!this.putByte(pkt.type)) throw new errorNOPORT();
      if(!this.putUint16(pkt.size)) throw new errorNOPORT();
      if(!this.putUint16(pkt.sequence)) throw new errorNOPORT();

      if(!putBytes(ref pkt.content, pkt.size)) throw new errorNOPORT();

      // The first byte is 255 - (s1 + s2) mod 255 and the second is s2; adding them back brings
      // both receiver sums to 0 mod 255.
      chk = this.sndChecksum1;
      chk += this.sndChecksum2;
      if(chk >= 255) chk -= 255;
      chk2 = Convert.ToByte(this.sndChecksum2);

      if(!this.putByte((byte)(255 - chk))) throw new errorNOPORT();
      if(!this.putByte(chk2)) throw new errorNOPORT();

      // If any unsent escaped values are pending they must be sent before resynchronizing the reader
      if(sndEscape != 0)
      {
        if(!putRawByte(sndEscape)) throw new errorNOPORT();
      }
    }

    //
    // Send a packet and waits for response packet, raises an exception in case of timeout
    //
    public void exchangePacket(packet pktSnd, packet pktRcv, uint timeout)
    {

      if(io == null) throw new errorNOPORT();

      io.flush();

      uint t0 = GetTickCount();

      this.putPacket(pktSnd);

      while(true)
      {
        if(this.getPacket(pktRcv))
        {
          if(pktRcv.type != pktSnd.type) throw new errorBADTYPE();
          return;
        }
        if(GetTickCount() - t0 > timeout) throw new errorTIMEOUT();
      }
    }

  }

}
