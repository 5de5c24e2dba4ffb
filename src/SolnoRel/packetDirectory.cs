//==============================================================================
// This file contains declarations related to sterilization units low level
// communication protocol
//==============================================================================

using System;
using System.Text;

namespace SolnoRel
{
  // Packet types are defined here
  // ==========================================
  public class packetDirectory
  {
    // Network packets
    public const byte PKT_UNIT_INFO  = 1;
    /// <summary>
    /// Each code is written into packet.type by the matching typed packet class, and exchangePacket
    /// requires the reply to carry the same code.
    /// </summary>
    public const byte PKT_MEM_READ   = 0x10;
    public const byte PKT_MEM_WRITE1 = 0x14;
    public const byte PKT_MEM_WRITE2 = 0x15;
    public const byte PKT_MEM_WRITE3 = 0x16;
    public const byte PKT_MEM2_READ  = 0x20;
    public const byte PKT_MEM2_WRITE = 0x21;
    public const byte PKT_EPOCH      = 0x30;
    public const byte PKT_BANK_ERASE = 0x40;
    public const byte PKT_SET_SERIAL = 0x50;
    // Error packet
    public const byte PKT_ERROR      = 0xFF;
    /// <summary>
    /// Same limit as packet.MAX_CONTENT_SIZE, the length of every packet content buffer.
    /// </summary>
    public const uint MAX_CONTENT_SIZE = 1058;

    /// <summary>
    /// Has no state; the class only groups constants.
    /// </summary>
    public packetDirectory()
    {

    }
  }

  /*
    PKT_UNIT_INFO
  */
  public class packetUNIT_INFO : packet
  {
    /// <summary>
    /// Layout: connect at 0, dateTime in bytes 1 to 4, unitAdr at 5, unitName in bytes 6 to 21,
    /// then five 16-bit values ending at byte 31.
    /// </summary>
    private const int OFS_CONNECT = 0;
    private const int OFS_DATETIME = 1;
    private const int OFS_UNITADR = 5;
    private const int OFS_UNITNAME = 6;
    private const int OFS_FIRMWARE = 22;
    private const int OFS_PROGREC = 24;
    private const int OFS_PROGTOT = 26;
    /// <summary>
    /// C# constants may refer to ones declared later, so this resolves to 30 - 2 = 28.
    /// </summary>
    private const int OFS_LOGREC = OFS_LOGTOT - 2;
    private const int OFS_LOGTOT = 30;
    /// <summary>
    /// The screen follows logTot, after the 32-byte header.
    /// </summary>
    private const int OFS_SCREEN = 32;
    /// <summary>
    /// A 32-byte header plus a 1022-byte screen, 1054 in total, which fits within the 1058-byte
    /// limit.
    /// </summary>
    private const int SIZE = 32 + 1022;

    /// <summary>
    /// Only sets the type, and size stays 0, so the getters throw errorFORMAT until a received
    /// packet is copied in with its size.
    /// </summary>
    public packetUNIT_INFO()
    {
      this.type = packetDirectory.PKT_UNIT_INFO;
    }

    private void checkGet()
    {
      if(this.type != packetDirectory.PKT_UNIT_INFO) throw new errorBADTYPE();
      // Every getter needs the full 1054-byte reply, even one that reads a single byte.
      if(this.size < SIZE) throw new errorFORMAT();
    }

    private void checkSet()
    {
      this.type = packetDirectory.PKT_UNIT_INFO;
      // A request carries only the connect byte, so setting any field sends a 1-byte payload.
      this.size = 1;
    }

    /// <summary>
    /// The only field that can be set; the others come only from the unit's reply.
    /// </summary>
    public byte connect
    {
      get
      {
        checkGet();
        return this.contentReadByte(OFS_CONNECT);
      }
      set
      {
        checkSet();
        this.contentWriteByte(value, OFS_CONNECT);
      }
    }

    public UInt32 dateTime
    {
      get
      {
        checkGet();
        return this.contentReadUInt32(OFS_DATETIME);
      }
    }

    public byte unitAdr
    {
      get
      {
        checkGet();
        return this.contentReadByte(OFS_UNITADR);
      }
    }

    /// <summary>
    /// Returns a copy of the 16 raw bytes; no text decoding or trimming is done.
    /// </summary>
    public byte[] unitName
    {
      get
      {
        checkGet();
        return this.contentReadBytes(16, OFS_UNITNAME);
      }
    }

    public ushort firmware
    {
      get
      {
        checkGet();
        return this.contentReadUInt16(OFS_FIRMWARE);
      }
    }

    public ushort progrRec
    {
      get
      {
        checkGet();
        return this.contentReadUInt16(OFS_PROGREC);
      }
    }

    public ushort progrTot
    {
      get
      {
        checkGet();
        return this.contentReadUInt16(OFS_PROGTOT);
      }
    }

    public ushort logRec
    {
      get
      {
        checkGet();
        return this.contentReadUInt16(OFS_LOGREC);
      }
    }

    public ushort logTot
    {
      get
      {
        checkGet();
        return this.contentReadUInt16(OFS_LOGTOT);
      }
    }

    public byte[] screen
    {
      get
      {
        checkGet();
        // SIZE - OFS_SCREEN = 1054 - 32 = 1022 bytes, copied out of the content buffer.
        return this.contentReadBytes(SIZE - OFS_SCREEN, OFS_SCREEN);
      }
    }


  }

  /*
    PKT_EPOCH
  */
  public class packetEPOCH : packet
  {
    /// <summary>
    /// Layout: epoch 0 to 3, key 4 to 11, user 12 to 27, timeZone 28, standardBias 32, daylightBias
    /// 36, then the period table from 40.
    /// </summary>
    private const int OFS_EPOCH = 0;
    private const int OFS_KEY = OFS_EPOCH + 4;
    private const int OFS_USER = OFS_KEY + 8;
    private const int OFS_TIMEZONE = OFS_USER + 16;
    private const int OFS_STANDARDBIAS = OFS_TIMEZONE + 4;
    private const int OFS_DAYLIGHTBIAS = OFS_STANDARDBIAS + 4;
    private const int OFS_DSTPERIOD = OFS_DAYLIGHTBIAS + 4;

    /// <summary>
    /// Exposes one column of the period table at OFS_DSTPERIOD: entry i takes 8 bytes, with the
    /// start value at +0 and the stop value at +4.
    /// </summary>
    public class INDEXED
    {
      private packetEPOCH main;
      private int offset;

      public INDEXED(packetEPOCH main, int offset)
      {
        this.main = main;
        this.offset = offset;
      }

      /// <summary>
      /// Offset is 40 + index * 8 + offset; for example, dstStop[2] reads bytes 40 + 16 + 4 = 60 to
      /// 63.
      /// </summary>
      public uint this[int index]
      {
        get
        {
          // A nested class can call the enclosing packet's private checks, so indexed access
          // follows the same type and size rules as the other fields.
          main.checkGet();
          return main.contentReadUInt32(OFS_DSTPERIOD + index * 8 + this.offset);
        }
        set
        {
          main.checkSet();
          main.contentWriteUInt32(value, OFS_DSTPERIOD + index * 8 + this.offset);
        }
      }

    }
    public INDEXED dstStart;
    public INDEXED dstStop;

    /// <summary>
    /// 4 + 8 + 16 + 4 + 4 + 4 + 32 = 72 bytes, which covers the four 8-byte period entries.
    /// </summary>
    private const int SIZE = 4 + 8 + 16 + 4 + 4 + 4 + (4 * 8);

    public packetEPOCH()
    {
      this.type = packetDirectory.PKT_EPOCH;
      // Both indexers are bound to this packet, so they read and write its content buffer
      // directly.
      this.dstStart = new INDEXED(this, 0);
      this.dstStop = new INDEXED(this, 4);
    }

    private void checkGet()
    {
      if(this.type != packetDirectory.PKT_EPOCH) throw new errorBADTYPE();
      if(this.size < SIZE) throw new errorFORMAT();
    }

    private void checkSet()
    {
      this.type = packetDirectory.PKT_EPOCH;
      // Any set makes the whole 72-byte block part of the payload, so fields not set keep whatever
      // content already holds, which is zeros for a new packet.
      this.size = SIZE;
    }

    public byte[] key
    {
      get
      {
        checkGet();
        return this.contentReadBytes(8, OFS_KEY);
      }
      set
      {
        checkSet();
        // Copies at most 8 bytes; a shorter array is padded with zeros, and any extra bytes are
        // ignored.
        this.contentWriteBytes(value, 8, OFS_KEY);
      }
    }

    public byte[] user
    {
      get
      {
        checkGet();
        return this.contentReadBytes(16, OFS_USER);
      }
      set
      {
        checkSet();
        // Same rule with 16 bytes: pads with zeros or drops the excess.
        this.contentWriteBytes(value, 16, OFS_USER);
      }
    }

    public UInt32 epoch
    {
      get
      {
        checkGet();
        return this.contentReadUInt32(OFS_EPOCH);
      }
      set
      {
        checkSet();
        this.contentWriteUInt32(value, OFS_EPOCH);
      }
    }

    public UInt32 timeZone
    {
      get
      {
        checkGet();
        return this.contentReadUInt32(OFS_TIMEZONE);
      }
      set
      {
        checkSet();
        this.contentWriteUInt32(value, OFS_TIMEZONE);
      }
    }
    
    public UInt32 standardBias
    {
      get
      {
        checkGet();
        return this.contentReadUInt32(OFS_STANDARDBIAS);
      }
      set
      {
        checkSet();
        this.contentWriteUInt32(value, OFS_STANDARDBIAS);
      }
    }

    public UInt32 daylightBias
    {
      get
      {
        checkGet();
        return this.contentReadUInt32(OFS_DAYLIGHTBIAS);
      }
      set
      {
        checkSet();
        this.contentWriteUInt32(value, OFS_DAYLIGHTBIAS);
      }
    }
  }
  /*
    PKT_BANK_ERASE
  */
  public class packetBANK_ERASE : packet
  {
    /// <summary>
    /// Layout: 8 check bytes from 0, bank at 8, error at 9, 10 bytes in total.
    /// </summary>
    private const int OFS_CHECK = 0;
    private const int OFS_BANK = 8;
    private const int OFS_ERROR = 9;
    private const int SIZE = 10;

    public packetBANK_ERASE()
    {
      this.type = packetDirectory.PKT_BANK_ERASE;
    }

    private void checkGet()
    {
      if(this.type != packetDirectory.PKT_BANK_ERASE) throw new errorBADTYPE();
      if(this.size < SIZE) throw new errorFORMAT();
    }

    private void checkSet()
    {
      this.type = packetDirectory.PKT_BANK_ERASE;
      this.size = SIZE;
    }

    public string check
    {
      get
      {
        checkGet();
        StringBuilder sb = new StringBuilder();
        for(int i = 0; i < 8; i++)
          sb.Append((char)this.contentReadByte(i));
        return sb.ToString();
      }
      set
      {
        checkSet();
        for(int i = 0; i < 8; i++)
        {
          // The loop index is also the offset, since OFS_CHECK is 0; each char is cut to its low
          // byte, so "ERASE" becomes 5 bytes plus 3 zeros.
          this.contentWriteByte((byte)((i < value.Length) ? value[i] : 0), i);
        }
      }
    }

    public byte bank
    {
      get
      {
        checkGet();
        return this.contentReadByte(OFS_BANK);
      }
      set
      {
        checkSet();
        this.contentWriteByte(value, OFS_BANK);
      }
    }

    public byte error
    {
      get
      {
        checkGet();
        return this.contentReadByte(OFS_ERROR);
      }
      set
      {
        checkSet();
        this.contentWriteByte(value, OFS_ERROR);
      }
    }

  }

}
