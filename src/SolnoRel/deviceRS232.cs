using System;
using System.Collections.Generic;
using System.IO.Ports;


namespace SolnoRel
{
    /// <summary>
    /// Object to access rs232 serial ports.
    /// </summary>
    /// <remarks>
    /// Needs System.IO.Port namespace.
    /// </remarks>
    public class deviceRS232 : device
    {
        //-------------------------------------------------------
        // private members
        //-------------------------------------------------------
        string[] portNames = new string[0];
        SerialPort port;

        byte[] outBuffer = new byte[64];
        const uint outBufferSize = 64;
        uint outBufferNext;

        byte[] inBuffer = new byte[64];
        const uint inBufferSize = 64;
        uint inBufferNext, inBufferLength;

        //-------------------------------------------------------
        // public functions
        //-------------------------------------------------------
        
        ///<summary> Lists available device ports. </summary>
        ///<returns> 
        ///Return an array containing all the port names of valid devices. The device ports names are a string formed by “COM” plus the port number.
        ///</returns>
        public string[] listDevices()
        {
            // Probes COM1 to COM32 by opening each one; ports that are busy or absent throw and
            // are left off the list.
            const int maxComPort = 32;
            List<string> sPorts = new List<string>();
            sPorts.Clear();

            for (int i = 1; i <= maxComPort; i++)  // howmany serial ports exist
            {
                string sPort = "COM" + i;
                SerialPort serialPort = new SerialPort(sPort);
                try
                {
                    serialPort.Open();
                    serialPort.Close();
                    sPorts.Add(sPort);                        
                }
                catch (Exception)
                {
                }
            }
            // Kept so that open() can take an index into this array; call listDevices() before
            // open().
            portNames = sPorts.ToArray();
            return portNames;
        }

        ///<summary>Opens the device.</summary>
        public bool open(int device, uint baud)
        {
            // Any port that is already open is released first, so a second open() call does not
            // leak the earlier one.
            close();
            try
            {
                port = new SerialPort(portNames[device], (int)baud);
                port.Open();                
                // With a zero timeout a Read returns at once, or throws TimeoutException when
                // nothing has arrived; fillInBuffer treats that as no data.
                port.ReadTimeout = 0;   // reading timeout
                port.DtrEnable = true;
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        ///<summary> Closes the device. </summary>
        public bool close()
        {
            if (port == null)
                return true;
            if (port.IsOpen)
            {
                port.DtrEnable = false;
                port.Close();
            }
            port = null;
            return true;
        }

        /// <summary>
        /// Writes are batched; bytes only go out when 64 are queued or when a read is about to
        /// happen.
        /// </summary>
        bool sendOutBuffer()
        {
            if (outBufferNext == 0)
                return true;

            port.Write(outBuffer, 0, (int)outBufferNext);
            outBufferNext = 0;
            return true;
        }
        
        ///<summary> Puts a byte. </summary>
        public bool putByte(byte b)
        {
            if (port == null)
                return false;

            outBuffer[outBufferNext++] = b;

            // The buffer is sent the moment it fills, so the index never goes past 63.
            if (outBufferNext == outBufferSize)
                return sendOutBuffer();

            return true;
        }


        /// <summary>
        /// On timeout the length drops to 0, so getByte reports no byte instead of replaying old
        /// data.
        /// </summary>
        void fillInBuffer()
        {
            inBufferNext = 0;
            try
            {
                inBufferLength = (uint)port.Read(inBuffer, 0, (int)inBufferSize);
            }
            catch (TimeoutException)
            {
                inBufferLength = 0;
            }
        }

        ///<summary> Gets a byte. <summary>
        public bool getByte(ref byte b)
        {
            if (port == null)
                return false;
                        
            // Pending output is flushed before reading so the device has the whole command before
            // any reply is expected.
            if (!sendOutBuffer())
                return false;

            if (inBufferNext >= inBufferLength)
            {
                fillInBuffer();
                if (inBufferNext >= inBufferLength)
                    return false;
            }
   
            b = inBuffer[inBufferNext++];
            return true;
        }

        ///<summary> Flushes the buffers (in and out). </summary>
        public bool flush()
        {
            if (port == null)
                return false;
            
            port.DiscardOutBuffer(); 
            port.DiscardInBuffer();
            // Local read and write indices are reset too, so no stale bytes survive beyond the
            // port's own buffers.
            inBufferNext = inBufferLength = 0;
            outBufferNext = 0;

            return true;
        }

        ///<summary> Synchronizes the device. </summary>
        ///<remarks>
        ///This function returns always true since there’s no need to be executed for RS232 communication.
        ///</remarks>
        public bool synchronize()
        {
            // no need
            return true;
        }

        ///<summary> Not used </summary>
        public bool signal(bool on)
        {
            if (port == null)
                return false;
            return true;
        }
    }
}
