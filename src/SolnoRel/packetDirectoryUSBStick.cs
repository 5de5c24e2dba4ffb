/*
 * Gives names to the one-byte packet kinds used with the USB stick and reads the fields of a
 * READ_CONFIG reply out of its content. The kind and size are checked before each field is read,
 * so a packet of another kind, or one too short, throws instead of returning data.
 */
using System;

namespace SolnoRel
{
    ///<summmary> Directory of packetUSBStick types </summmary>
    public class packetDirectoryUSBStick
    {
        /// <summary>
        /// The READ_ codes lie between 0x81 and 0x87, while the ERASE_ and WRITE_ codes lie between
        /// 0x00 and 0x04.
        /// </summary>
        public const byte READ_CONFIG = 0x83;
        public const byte READ_INFO = 0x81;
        public const byte READ_DATA = 0x82;
        public const byte READ_SENSORS = 0x84;
        public const byte READ_RESETS = 0x86;
        public const byte READ_FIRMWARE = 0x87;
        
        public const byte ERASE_INFOS = 0x02;
        public const byte ERASE_FLASH = 0x03;
        
        public const byte WRITE_CONFIG = 0x00;
        public const byte WRITE_INFO = 0x01;
        public const byte WRITE_FLASH = 0x04;
        
        public const uint MAX_CONTENT_SIZE = 256;
    }

    ///<summary> READ_CONFIG information. </summary>
    public class packetREAD_CONFIGUSBStick : packetUSBStick
    {
        public const ushort READ_CONFIG_FAIL = 0x0000;
        public const ushort READ_CONFIG_OK = 0xffff;
        
        /// <summary>
        /// Content layout: four-byte fields at 0, 4, 8, 14 and 18, single bytes at 12 and 13, and
        /// two-byte fields at 22 and 24, so the last field ends at byte 26, which is SIZE.
        /// </summary>
        const int OFS_EPOCH = 0;
        const int OFS_TIME = 4;
        const int OFS_STDELAY = 8;
        const int OFS_ACQINTERVAL = 12;
        const int OFS_TBSTATUS = 13;
        const int OFS_NUMACQ = 14;
        const int OFS_TOTACQ = 18;
        const int OFS_THTHRESH = 22;
        const int OFS_TLTHRESH = 24;
        const int SIZE = 26;

        public packetREAD_CONFIGUSBStick()
        {
            kind = packetDirectoryUSBStick.READ_CONFIG;
        }

        void checkGet()
        {
            // Throws errorBADTYPE if kind was changed from READ_CONFIG, and errorFORMAT if size is
            // below 26.
            if (kind != packetDirectoryUSBStick.READ_CONFIG)
                throw new errorBADTYPE();
            if (size < SIZE)
                throw new errorFORMAT();
        }

        public DateTime epoch
        {
            get
            {
                checkGet();
                // The stored value counts seconds from this fixed base; a stored 86400 gives the
                // day after the base.
                DateTime dt = new DateTime(2000, 1, 1);
                dt = dt.AddSeconds(contentReadUInt32(OFS_EPOCH));
                return dt;
            }
        }
        
        public uint time
        {
            get
            {
                checkGet();
                return contentReadUInt32(OFS_TIME);
            }
        }

        public uint startdelay
        {
            get
            {
                checkGet();
                return contentReadUInt32(OFS_STDELAY);
            }
        }

        public byte acqinterval
        {
            get
            {
                checkGet();
                return contentReadByte(OFS_ACQINTERVAL);
            }
        }

        public byte DLStatus
        {
            get
            {
                checkGet();
                return contentReadByte(OFS_TBSTATUS);
            }
        }

        public uint numacq
        {
            get
            {
                checkGet();
                return contentReadUInt32(OFS_NUMACQ);
            }
        }

        public uint totacq
        {
            get
            {
                checkGet();
                return contentReadUInt32(OFS_TOTACQ);
            }
        }

        public uint ththresh
        {
            get
            {
                checkGet();
                // The two-byte threshold is widened to uint on return.
                return contentReadUInt16(OFS_THTHRESH);
            }
        }

        public uint tlthresh
        {
            get
            {
                checkGet();
                return contentReadUInt16(OFS_TLTHRESH);
            }
        }
    }
}
