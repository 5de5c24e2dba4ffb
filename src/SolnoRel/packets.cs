/*
 * Wraps two packet types: one carrying two eight-byte fields, serial and notSerial, and one
 * carrying a single error byte. Readers check the type and a minimum size and throw on a mismatch.
 * The SET_SERIAL writers first force the type and a 16-byte size, so that writes at offsets 0 and
 * 8 both fit.
 */
namespace SolnoRel
{
    public class packetSET_SERIAL : packet
    {
        const int OFS_SERIAL = 0;
        const int OFS_NOTSERIAL = 8;
        const int SIZE = 16;

        public packetSET_SERIAL()
        {
            type = packetDirectory.PKT_SET_SERIAL;
        }

        void checkGet()
        {
            if (type != packetDirectory.PKT_SET_SERIAL)
                throw new errorBADTYPE();
            if (size < SIZE)
                throw new errorFORMAT();
        }
        
        void checkSet()
        {
            type = packetDirectory.PKT_SET_SERIAL;
            size = SIZE;
        }

        byte[] serial
        {
            get
            {
                checkGet();
                return contentReadBytes(8, OFS_SERIAL);
            }

            set
            {
                checkSet();
                contentWriteBytes(value, 8, OFS_SERIAL);
            }
        }

        byte[] notSerial
        {
            get
            {
                checkGet();
                return contentReadBytes(8, OFS_NOTSERIAL);
            }

            set
            {
                checkSet();
                contentWriteBytes(value, 8, OFS_NOTSERIAL);
            }
        }
    }

    public class packetERROR : packet
    {
        public packetERROR()
        {
            type = packetDirectory.PKT_ERROR;
        }

        byte error
        {
            get
            {
                if (type != packetDirectory.PKT_ERROR)
                    throw new errorBADTYPE();
                if (size < 1)
                    throw new errorFORMAT();

                // Requires at least one content byte; the error code is the first one.
                return contentReadByte(0);
            }
        }
    }
}
