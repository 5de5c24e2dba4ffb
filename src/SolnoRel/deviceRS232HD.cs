/*
 * Drives a serial port on which every byte written is expected to come back on the receive line
 * before the next transfer goes ahead. putByte writes one byte at once and records it as the
 * pending echo. The next putByte, getByte or synchronize call first runs checkEcho, which reads
 * one byte and compares it with the recorded one. Received data is read into inBuffer in blocks of
 * up to 64 bytes and handed out one byte at a time. listDevices must run before open, since open
 * picks its port by index into the names it stored.
 */
using System;
using System.Runtime.InteropServices;
using System.IO.Ports;


namespace SolnoRel
{
    /// <summary>
    /// HD communication: send a byte, check echo. Edition y MR
    /// <summary>
    public class deviceRS232HD : device
    {
        string[] portNames = new string[0];
        SerialPort port;
        uint baudRate;

        /// <summary>
        /// waitEcho and waitEchoWhat hold the single outstanding echo; flush clears it so that a
        /// stale byte is never compared.
        /// </summary>
        bool waitEcho = false;
        byte waitEchoWhat;
        byte[] oneByteArray = new byte[1];

        byte[] inBuffer = new byte[64];
        const uint inBufferSize = 64;
        uint inBufferNext, inBufferLength;

        [DllImport("Kernel32.dll")]
        static extern uint GetTickCount();

        public string[] listDevices()
        {            
            portNames = SerialPort.GetPortNames();              
            return portNames;
        }

        public bool open(int device, uint baud)
        {
            close();
            uint t0 = GetTickCount();
            // Busy-waits 100 ms; the uint subtraction keeps giving the right elapsed time even if
            // GetTickCount wraps past its maximum.
            while (GetTickCount() - t0 < 100)   // wait 100ms since Port was released
            {}            
            try
            {
                // An index outside portNames, or a port that fails to open, throws here and ends
                // in the false return.
                port = new SerialPort(portNames[device], (int)baud);
                port.Open();                
                port.ReadTimeout = 0;   // reading timeout
                port.DtrEnable = true;	// we need this at low baud rate
                port.RtsEnable = true;
                baudRate = baud;
                t0 = GetTickCount();
                while (GetTickCount() - t0 < 100)   //wait 100ms for all to start                                    
                { }                
                return true;
            }
            catch (Exception)
            {}
            return false;
        }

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

        // internal function to check echo
        bool checkEcho()
        {
            if (!waitEcho)
                return true;
            waitEcho = false;
            
            uint t0 = GetTickCount();

            // Integer division: at 9600 baud this is 90000/9600 = 9, plus 200 gives 209 ms; at
            // 1200 baud it is 75 + 200 = 275 ms.
            uint maxWait = (uint)(90000 /*ms at 1200 baud*/ / port.BaudRate + 200); // 200 ms margin over 10/90% rule

            do
            {
                try 
                {
                    // Returns on the first byte received, true only if it equals the byte last
                    // written; timeouts and IO errors just retry until maxWait has passed.
                    if (port.Read(oneByteArray, 0, 1) == 1)
                        return oneByteArray[0] == waitEchoWhat;
                }
                catch (TimeoutException)
                {}
                catch (System.IO.IOException)
                {}
            }
            while (GetTickCount() - t0 <= maxWait);

            return false;
        }

        public bool putByte(byte b)
        {
            if (port == null)
                return false;

            if (!checkEcho())  // wait for previous writes to finish
                return false;

            oneByteArray[0] = b;
            // Written without buffering so that each byte's echo can be checked before the next
            // byte goes out.
            port.Write(oneByteArray, 0, 1);
            waitEchoWhat = b;
            waitEcho = true;
            return true;
        }

        void fillInBuffer()
        {
            inBufferNext = 0;
            try
            {
                inBufferLength = (uint)port.Read(inBuffer, 0, (int)inBufferSize);
            }
            catch (TimeoutException)
            {   // HD: end of packet: this is NOT an error
                inBufferLength = 0;
            }
            catch (System.IO.IOException)
            {   // HD: end of packet: this is NOT an error
                inBufferLength = 0;
            }
        }

        public bool getByte(ref byte b)
        {
            if (port == null)
                return false;

            if (!checkEcho())  // wait for previous writes to finish
                return false;

            // Refills only once every buffered byte has been used; a refill that yields nothing
            // makes getByte return false.
            if (inBufferNext >= inBufferLength)
            {
                fillInBuffer();
                if (inBufferNext >= inBufferLength)
                    return false;
            }
            b = inBuffer[inBufferNext++];
            return true;
        }

        public bool flush()
        {
            if (port == null)
                return false;
                        
            try
            {
                port.DiscardOutBuffer();
                port.DiscardInBuffer();
            }
            catch (Exception)
            {   /* called while the USB port is yanked out */
            }

            inBufferNext = inBufferLength = 0;
            waitEcho = false;
            
            return true;
        }

        public bool synchronize()
        {
            if (port == null)
                return false;

            flush();

            // Sends a zero byte at a quarter of the stored rate, e.g. 9600 becomes 2400, and
            // reports whether it echoed. The flush above cleared any pending echo, so putByte's
            // own check passes at once. The rate is restored on both paths.
            port.BaudRate = (int)(baudRate/4);
            if ( !putByte(0) )
            {
                port.BaudRate = (int)baudRate;
                return false;
            }
            bool bOk = checkEcho();
            port.BaudRate = (int)baudRate;
            return bOk;
        }

        public bool signal(bool on)
        {
            if (port == null)
                return false;
            return true;
        }
    }
}
