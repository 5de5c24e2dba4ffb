using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace SolnoRel
{
    /// <summary>
    /// Represents a USB communication object.
    /// </summary>
    public class deviceUSB : device
    {
        //-------------------------------------------------------
        // private types
        //-------------------------------------------------------

        ///<summary> List devices: byte count </summary>
        const uint FT_LIST_NUMBER_ONLY = 0x80000000;

        ///<summary> List devices: array </summary>
        const uint FT_LIST_BY_INDEX = 0x40000000;

        ///<summary> List devices: list all </summary>
        const uint FT_LIST_ALL = 0x20000000;
        
        ///<summary> Open by serial number. </summary>
        const uint FT_OPEN_BY_SERIAL_NUMBER = 1;

        ///<summary> Open by device description. </summary>
        const uint FT_OPEN_BY_DESCRIPTION = 2;

        ///<summary> Open by USB device location. </summary>
        const uint FT_OPEN_BY_LOCATION = 4;

        ///<summary> Operation OK. </summary>
        const uint FT_OK = 0;
        
        ///<summary> Serial communication: bits </summary>                
        const byte FT_BITS_8 = 8;                
        
        const byte FT_BITS_7 = 7;                
        const byte FT_BITS_6 = 6;                
        const byte FT_BITS_5 = 5;                

        const byte FT_STOP_BITS_1 = 0;                
        const byte FT_STOP_BITS_1_5 = 1;                
        const byte FT_STOP_BITS_2 = 2;                
        
        const byte FT_PARITY_NONE = 0;
        const byte FT_PARITY_ODD = 1;
        const byte FT_PARITY_EVEN = 2;                
        const byte FT_PARITY_MARK = 3;                
        const byte FT_PARITY_SPACE = 4;                
        
        const ushort FT_FLOW_NONE = 0x0000;                
        const ushort FT_FLOW_RTS_CTS = 0x0100;                
        const ushort FT_FLOW_DTR_DSR = 0x0200;                
        const ushort FT_FLOW_XON_XOFF = 0x0400;                

        const uint FT_PURGE_RX = 1;
        const uint FT_PURGE_TX = 2;

        //-------------------------------------------------------
        // private members
        //-------------------------------------------------------

        ///<summary> Device handle </summary>
        uint ftHandle;

        ///<summary> Baud rate </summary>
        uint baud;

        ///<summary> Write to device buffer </summary>
        byte[] outBuffer = new byte[64];
        const uint outBufferSize = 64;
        uint outBufferNext;

        ///<summary> Read from device buffer </summary>
        byte[] inBuffer = new byte[64];
        const uint inBufferSize = 64;
        uint inBufferNext, inBufferLength;

        //-------------------------------------------------------
        // DLL imports
        //-------------------------------------------------------

        ///<summary> List devices </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        unsafe static extern uint FT_ListDevices(void* pArg1, void* pArg2, uint Flags);
        
        ///<summary> Open communications with device </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        unsafe static extern uint FT_Open(int deviceNumber, uint* pHandle);
        
        ///<summary> Resest device endpoint </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        extern static uint FT_ResetDevice(uint ftHandle);

        ///<summary> Define baud rate </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_SetBaudRate(uint ftHandle, uint BaudRate);
        
        ///<summary> Define data characteristics </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_SetDataCharacteristics(uint ftHandle, byte WordLength, byte StopBits, byte Parity);

        ///<summary> Define flow control </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_SetFlowControl(uint ftHandle, ushort FlowControl, byte XonChar, byte XoffChar);

        ///<summary> Define timeouts </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_SetTimeouts(uint ftHandle, uint ReadTimeout, uint WriteTimeout);

        ///<summary> Close communications with device </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        extern static uint FT_Close(uint ftHandle);

        ///<summary> Write to device </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern unsafe uint FT_Write(uint ftHandle, byte* lpBuffer, uint nBufferSize, uint* lpBytesWritten);
        
        ///<summary> Read from device </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern unsafe uint FT_Read(uint ftHandle, byte* lpBuffer, uint nBufferSize, uint* lpBytesReturned);

        ///<summary> Flush device buffers </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_Purge(uint ftHandle, uint Mask);

        ///<summary> Sets DTR low (Edition's Reset) </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_ClrDtr(uint ftHandle);

        ///<summary> Sets DTR high (Edition's Program) </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_SetDtr(uint ftHandle);

        ///<summary> Sets RTS low (Edition's Activation);  </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_ClrRts(uint ftHandle);

        ///<summary> Sets RTS high (Edition's Activation) </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_SetRts(uint ftHandle);

        ///<summary> Set CBUS bit mode </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern uint FT_SetBitMode(uint ftHandle, byte Mask, byte Mode);

        //-------------------------------------------------------
        // destructor
        //-------------------------------------------------------
        ~deviceUSB()
        {
            close();
        }

        //-------------------------------------------------------
        // internal functions
        //-------------------------------------------------------
        unsafe string[] UlistDevices()
        {
            uint availableNumber;
            byte[] device = new byte[64];
            List<string> sDevices = new List<string>();
                        
            // The first call only counts the devices; if it fails or finds none, an empty list is
            // returned.
            if (FT_ListDevices(&availableNumber, null, FT_LIST_NUMBER_ONLY) != FT_OK)
                    return sDevices.ToArray(); //abort
            
            if (availableNumber == 0)
                return sDevices.ToArray(); //abort
            
            // The loop runs while i <= count, so it asks for one index more than the count; an
            // index that fails is skipped by the continue.
            for (uint i = 0; i <= availableNumber; i++)
            {
                // The buffer is pinned so the native call can write the description string into
                // it.
                fixed (byte* dev = device)
                {
                    if (FT_ListDevices((void*)i, dev, FT_LIST_BY_INDEX | FT_OPEN_BY_DESCRIPTION) != FT_OK)
                        continue;

                    StringBuilder sb = new StringBuilder();
                    // Bytes are copied one by one until a zero terminator or the end of the
                    // 64-byte buffer.
                    for (int j = 0; j < device.Length && device[j] != 0; j++)
                        sb.Append((char)device[j]);
                    sDevices.Add(sb.ToString());
                }
            }
            return sDevices.ToArray();
        }

        /// <summary>
        /// Each step must return FT_OK or the open is abandoned and the handle closed; ftHandle is
        /// set only at the very end, so a part-way failure leaves the object marked closed.
        /// </summary>
        unsafe bool Uopen(int device, uint baud)
        {
            close();

            ftHandle = 0;
            uint handle = 0;

            if (FT_Open(device, &handle) != FT_OK)
                return false;   // port might be busy (Exception)

            if (FT_ResetDevice(handle) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }

            if (FT_SetBaudRate(handle, baud) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }

            if (FT_SetDataCharacteristics(handle, FT_BITS_8, FT_STOP_BITS_1, FT_PARITY_NONE) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }

            if (FT_SetFlowControl(handle, FT_FLOW_NONE, 0, 0) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }

            // Read and write timeouts of 50 ms, so a silent device makes FT_Read return with fewer
            // bytes instead of blocking.
            if (FT_SetTimeouts(handle, 50, 50) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }

            // DTR is pulled low here; open() then raises it once the handle is stored.
            if (FT_ClrDtr(handle) != FT_OK)
            {
                FT_Close(handle);
                return false;   // reset
            }

            this.baud = baud;
            ftHandle = handle;
            return true;
        }

        //-------------------------------------------------------
        // public functions
        //-------------------------------------------------------        
        
        ///<summary> Lists available device ports. </summary>            
        ///<returns> 
        ///Return an array containing all the port names of valid devices.
        ///</returns>
        public string[] listDevices()
        {
            return UlistDevices();
        }

        ///<summary>Opens the device.</summary>
        public bool open(int device, uint baud)
        {
            if (!Uopen(device, baud))
                return false;

            if (FT_SetDtr(ftHandle) != FT_OK)
                return false;	// program

            // Activation is left off after opening.
            signal(false);

            return true;
        }
        
        ///<summary> Closes the device. </summary>
        public bool close()
        {
            // DTR is dropped before the close; if either call fails, false is returned and the
            // handle stays set.
            if (ftHandle != 0)
            {
                if (FT_ClrDtr(ftHandle) != FT_OK)
                    return false;
                if (FT_Close(ftHandle) != FT_OK)
                    return false;
                ftHandle = 0;
            }
            return true;
        }
        
        unsafe bool sendOutBuffer()
        {
            if (outBufferNext == 0)
                return true;
            uint bytesWritten;
            bool bOk = false;
            fixed (byte* bufferPointer = outBuffer)
            {
                bOk = (FT_Write(ftHandle, bufferPointer, outBufferNext, &bytesWritten) == FT_OK && bytesWritten == outBufferNext);
                // The index is reset even when the write fails or writes fewer bytes, so the
                // queued bytes are dropped and not sent again.
                outBufferNext = 0;
            }
            return bOk;
        }
        
        ///<summary> Puts a byte. </summary>
        public bool putByte(byte b)
        {
            if (ftHandle == 0)
                return false;

            outBuffer[outBufferNext++] = b;            

            if (outBufferNext == outBufferSize)
                return sendOutBuffer();

            return true;
        }

        unsafe void fillInBuffer()
        {
            inBufferNext = 0;
            uint bytesRead;
            fixed (byte* bufferPointer = inBuffer)
            {
                if (FT_Read(ftHandle, bufferPointer, inBufferSize, &bytesRead) == FT_OK)
                {
                    // Under the 50 ms timeout a read can return fewer than 64 bytes or none; zero
                    // means no byte for the caller.
                    inBufferLength = bytesRead; 
                }
                else
                    inBufferLength = 0;
                inBufferNext = 0;
            }
        }

        ///<summary> Gets a byte. </summary>
        public bool getByte(ref byte b)
        {
            if (ftHandle == 0)
                return false;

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

        ///<summary> Flushes the buffers (in or out). </summary>
        public bool flush()
        {
            if (ftHandle == 0)
                return false;

            // Clears both the receive and the transmit buffers in the driver, and drops the bytes
            // still held in the local inBuffer and outBuffer.
            inBufferNext = inBufferLength = 0;
            outBufferNext = 0;
            return FT_Purge(ftHandle, FT_PURGE_RX | FT_PURGE_TX) == FT_OK;
        }

        ///<summary>  End of communication. This function is used with Edition-Lifetouch. </summary>
        ///<remarks> 
        ///This function do nothing since EOC line is disconnected.
        ///</remarks>
        public bool synchronize()
        {
            // no need
            return true;
        }

        ///<summary> Activates EDITION Activation cable. </summary>
        ///<remarks> 
        ///This function uses the RTS line to control Activation on-off. This is used with Edition.
        ///</remarks>
        public bool signal(bool on)
        {
            if (ftHandle == 0)
                return false;

            // At 9600 baud the signal is driven only through the bit mode; at other rates DTR is
            // also switched. The return codes of these calls are ignored.
            if (baud == 9600)
                if (on)
                    FT_SetBitMode(ftHandle, 0xF1, 0x20);
                else
                    FT_SetBitMode(ftHandle, 0x00, 0x00);
            else
            {
                if (on)
                    FT_SetDtr(ftHandle);
                else
                    FT_ClrDtr(ftHandle);
                if (on)
                    FT_SetBitMode(ftHandle, 0xff, 0x20);
                else
                    FT_SetBitMode(ftHandle, 0xf0, 0x20);
            }
            return true;
        }
    }    
}
