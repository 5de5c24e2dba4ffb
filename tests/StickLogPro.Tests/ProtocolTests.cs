/*
 * Exercises the packet protocol layer and the device drivers. LoopbackDevice hands communication's
 * written bytes back to its reader, so a packet sent by putPacket can be read by getPacket, or
 * corrupted in between. Typed packets are checked for field offsets, for the size they set and for
 * the errors raised on a wrong size or type. The Ethernet and USB drivers run against a local TCP
 * listener and a device directory named by FTD2XX_DEVICES. TEMPERATURE's conversions and text
 * formats are also checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SolnoRel;
using SterilDisk;
using Xunit;

namespace StickLogPro.Tests
{
    /// <summary>A port whose written bytes come back to be read, for communication's framing.</summary>
    class LoopbackDevice : device
    {
        /// <summary>
        /// Each written byte is appended here. getByte reads from the front, using next as its
        /// position, and returns false once it has caught up, like a port with no data waiting.
        /// </summary>
        public readonly List<byte> Wire = new List<byte>();
        int next;
        public string[] listDevices() { return new string[0]; }
        public bool open(int device, uint baud) { return true; }
        public bool close() { return true; }
        public bool putByte(byte b) { Wire.Add(b); return true; }
        public bool getByte(ref byte b) { if (next >= Wire.Count) return false; b = Wire[next++]; return true; }
        public bool flush() { return true; }
        public bool synchronize() { return true; }
        public bool signal(bool on) { return true; }
    }

    public class ProtocolTests
    {
        static packet Sample()
        {
            packet p = new packet();
            p.dest = 255; p.type = 0x10; p.size = 6; p.sequence = 0x1234;
            // The content includes 254 and 255, so all six bytes must come through the framing and
            // its escaping unchanged.
            p.contentWriteBytes(new byte[] { 1, 254, 255, 255, 0, 254 }, 0);
            return p;
        }

        [Fact]
        public void PutPacketComesBackFromGetPacketWithEscapedBytes()
        {
            LoopbackDevice wire = new LoopbackDevice();
            communication comm = new communication();
            comm.setReaderPort(wire);
            comm.putPacket(Sample());

            packet got = new packet();
            Assert.True(comm.getPacket(got));
            Assert.Equal(255, got.dest);
            // Sample never sets the source, so this checks that putPacket fills in MASTER_ID.
            Assert.Equal(packet.MASTER_ID, got.source);
            Assert.Equal(0x10, got.type);
            Assert.Equal(6, got.size);
            Assert.Equal(0x1234, got.sequence);
            Assert.Equal(new byte[] { 1, 254, 255, 255, 0, 254 }, got.contentReadBytes(6, 0));
        }

        [Fact]
        public void CorruptedByteDropsTheFrame()
        {
            LoopbackDevice wire = new LoopbackDevice();
            communication comm = new communication();
            comm.setReaderPort(wire);
            comm.putPacket(Sample());
            // Flips the low bit of the fourth byte from the end of the frame. getPacket must then
            // reject the frame and leave got with size 0.
            wire.Wire[wire.Wire.Count - 4] ^= 0x01;

            packet got = new packet();
            Assert.False(comm.getPacket(got));
            Assert.Equal(0, got.size);
        }

        [Fact]
        public void TypedPacketsCheckTypeAndSize()
        {
            packetUNIT_INFO info = new packetUNIT_INFO();
            // The content is 30 + 1024 bytes. dateTime is the uint at offset 1, unitAdr the byte
            // at 5, progrRec and logRec the ushorts at 24 and 28, and screen starts at 32.
            info.size = 30 + 1024;
            info.contentWriteUInt32(0x01020304, 1);
            info.contentWriteByte(7, 5);
            info.contentWriteUInt16(3, 24);
            info.contentWriteUInt16(9, 28);
            Assert.Equal(0x01020304u, info.dateTime);
            Assert.Equal(7, info.unitAdr);
            Assert.Equal(3, info.progrRec);
            Assert.Equal(9, info.logRec);
            info.contentWriteByte(0x5A, 32);
            Assert.Equal(0x5A, info.screen[0]);
            // A size too short for the layout raises errorFORMAT, and any type other than
            // UNIT_INFO raises errorBADTYPE on a field read.
            info.size = 100;
            Assert.Throws<errorFORMAT>(() => info.dateTime);
            info.type = packetDirectory.PKT_EPOCH;
            Assert.Throws<errorBADTYPE>(() => info.logRec);

            packetEPOCH epoch = new packetEPOCH();
            epoch.epoch = 123456;
            Assert.Equal(72, epoch.size);
            Assert.Equal(123456u, epoch.contentReadUInt32(0));
            epoch.size = 10;
            Assert.Throws<errorFORMAT>(() => epoch.epoch);
            packetEPOCH dst = new packetEPOCH();
            dst.dstStop[1] = 99;
            Assert.Equal(72, dst.size);
            // dstStop[1] is read at 40 + 8 + 4 = 52, which places dstStop's 4-byte values from
            // offset 48.
            Assert.Equal(99u, dst.contentReadUInt32(40 + 8 + 4));

            packetBANK_ERASE erase = new packetBANK_ERASE();
            erase.check = "_ERASE_";
            erase.bank = 3;
            Assert.Equal(10, erase.size);
            Assert.Equal(3, erase.contentReadByte(8));
            // check takes offsets 0–7 and bank is at 8, giving size 10. The 7-character text reads
            // back padded with a NUL.
            Assert.Equal("_ERASE_\0", erase.check);
            erase.type = packetDirectory.PKT_UNIT_INFO;
            Assert.Throws<errorBADTYPE>(() => erase.bank);
        }

        [Fact]
        public void EthernetOpenSucceedsAndGetByteGivesUpOnASilentUnit()
        {
            // The listener on port 81 plays the unit that open connects to.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 81);
            listener.Start();
            deviceETH eth = new deviceETH();
            try
            {
                Assert.True(eth.open("127.0.0.1", 0));
                using (TcpClient unit = listener.AcceptTcpClient())
                {
                    // The read runs on a task so that a getByte stuck with no data fails the
                    // 5-second Wait instead of hanging the test.
                    Task<bool> read = Task.Run(() => { byte b = 0; return eth.getByte(ref b); });
                    Assert.True(read.Wait(5000));
                    Assert.False(read.Result);
                    unit.GetStream().WriteByte(42);
                    byte got = 0;
                    Assert.True(eth.getByte(ref got));
                    Assert.Equal(42, got);
                }
            }
            finally { eth.close(); listener.Stop(); }
        }

        [Fact]
        public void UsbFlushDropsTheBytesHeldOnTheHostSide()
        {
            string dir = Path.Combine(Path.GetTempPath(), "usbflush_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "stick.tsi"), "");
            // deviceUSB finds its devices in the directory named by this variable, and the one
            // stick.tsi file becomes device 0.
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", dir);
            deviceUSB usb = new deviceUSB();
            try
            {
                byte b = 0;
                Assert.True(usb.open(0, 9600));
                usb.putByte(7);
                Assert.True(usb.getByte(ref b)); // the stick echoes twice: one copy is left unread
                usb.putByte(8);
                // flush must drop the leftover echo and both echoes of 8, so nothing is left to
                // read.
                Assert.True(usb.flush());
                Assert.False(usb.getByte(ref b));
            }
            finally
            {
                usb.close();
                Environment.SetEnvironmentVariable("FTD2XX_DEVICES", null);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TemperatureConvertsToFahrenheit()
        {
            Assert.Equal(212.0, TEMPERATURE.ToDouble(100, TEMPMODE.FAHRENHEIT), 6);
            Assert.Equal(100.0, TEMPERATURE.ToDouble(100, TEMPMODE.CELSIUS), 6);
            TEMPERATURE t = new TEMPERATURE(DateTime.Now, 0);
            Assert.Equal(32.0, t.ToDouble(TEMPMODE.FAHRENHEIT), 6);
            Assert.Equal((25.5).ToString("##0.00 °C"), TEMPERATURE.ToString(25.5, TEMPMODE.CELSIUS));
            // 25.5 °C is 25.5 × 1.8 + 32 = 77.9 °F. Fahrenheit text has one decimal and Celsius
            // text has two, both formatted in the current culture.
            Assert.Equal((77.9).ToString("##0.0 °F"), TEMPERATURE.ToString(25.5, TEMPMODE.FAHRENHEIT));
        }
    }
}
