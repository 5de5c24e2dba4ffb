/*
 * Models one mission of a USB temperature or humidity logger stick: it talks to the device through
 * packet exchanges, decodes the config, calibration, notes and sample memory into public fields,
 * and saves or reloads the result as XML or DES-encrypted binary files. A private 4608-byte buffer
 * is shared scratch space: each Get and Set method fills it from received packets or builds
 * outgoing packets from it, then works at fixed offsets, so only the latest call's bytes mean
 * anything. Reading normally goes GetInfo, then GetCalibration, then GetNotes, then GetData,
 * because each later step relies on fields the earlier ones set. GetDataSRI does all of this from
 * one nine-packet memory read over another link, and the nested MKTC class turns the samples into
 * a mean kinetic temperature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Resources;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using SolnoRel;
using TMLProgressBar;
using System.Windows.Forms;
using System.Security.Cryptography;

using StickLogPro.Properties;
using Data;
using System.Text;

namespace StickLogPro
{
    /// <summary>
    /// Marked serializable so SaveB can write the whole object, private buffer included, with
    /// BinaryFormatter; the XML path in Save only sees public members, so XML files carry no
    /// buffer.
    /// </summary>
    [Serializable]
    public class LOG
    {
        /// <summary>
        /// Values are the raw byte that GetCalibration and GetDataSRI read from the first
        /// serial-number byte and cast directly, so a device byte not listed here gives an unnamed
        /// enum value that none of the named switch cases handle.
        /// </summary>
        public enum LoggerType
        {
            TEMPSTICK = 0x00,
            TEMPSTICK2 = 0x50,
            HUMISTICK = 0x10,
            TSSECURE = 0x80
        };

        /// <summary>
        /// Source of the localized status strings that GetData and GetDataSRI put into CommStatus.
        /// Only the constructors taking a ResourceManager set it, and being NonSerialized it is
        /// null after LoadB, so those two methods need a log built with one.
        /// </summary>
        [NonSerialized] private System.Resources.ResourceManager locRM;

        /// <summary>
        /// After GetData or GetDataSRI this holds a localized status string or the message of a
        /// communication error.
        /// </summary>
        public string CommStatus = "OK";
        /// <summary>
        /// True when the notes text ends inside the first 128 info bytes; false means the text
        /// continues into the first 256-byte data packet, which GetNotes then reads and GetData has
        /// to skip before the samples start.
        /// </summary>
        public bool NotesClosed = true;

        /// <summary>
        /// Seconds value that StartMission writes into the first four config bytes; it is not kept
        /// by binary saves, so it must be set before every StartMission call.
        /// </summary>
        [NonSerialized]
        public uint StartEpoch;

        /// <summary>
        /// Record slot that GetDataSRI turns into the packet sequence numbers it reads.
        /// </summary>
        public int Index;
        /// <summary>
        /// Scratch area of 512 + 4096 bytes, room for the header blocks and sixteen 256-byte data
        /// packets. GetDataSRI fills all of it; the other methods overwrite only the prefix they
        /// receive or send, leaving older bytes behind it.
        /// </summary>
        private byte[] buffer;

        /// <summary>
        /// Retry count from config byte 0x14, or 0xFF when byte 0x15 lacks the marker; StartMission
        /// decrements it before writing it back. Left out of XML saves.
        /// </summary>
        [XmlIgnore]
        public byte Retries;

        /// <summary>
        /// Name text that ends the info block, terminated by byte 2 rather than byte 1.
        /// </summary>
        public string UnitName;

        /// <summary>
        /// Epoch is the device clock converted to local time; GlobalTime and StartDelay are minute
        /// offsets from it that GetInfo reads.
        /// </summary>
        public DateTime Epoch;
        public DateTime GlobalTime;
        public DateTime StartDelay;
        /// <summary>
        /// Minutes between samples; GetData multiplies it by the sample index to time-stamp each
        /// point, and StartMission sends it as one byte.
        /// </summary>
        public Int16 AcqInterval;
        /// <summary>
        /// Status flags decoded from config byte 0x0D, in declaration order from bit 0x04 up to bit
        /// 0x80.
        /// </summary>
        public Boolean STATUS_MPG;
        public Boolean STATUS_MIP;
        public Boolean STATUS_MCL;
        public Boolean STATUS_EMCL;
        public Boolean STATUS_MEMFULL;
        public Boolean STATUS_STOPACQ;
        /// <summary>
        /// NUMACQ is the sample count the device reports and caps how many points are decoded;
        /// TNUMACQ is only set by GetDataSRI. Both are doubles though they hold whole counts.
        /// </summary>
        public Double NUMACQ, TNUMACQ;
        /// <summary>
        /// Thresholds in degrees, compared with the mean kinetic temperature; the device stores
        /// them as signed tenths, so 25.5 travels as 255.
        /// </summary>
        public Double THTHRESH;
        public Double TLTHRESH;
        /// <summary>
        /// Reset counter that GetFirmVerResets reads big-endian from two bytes.
        /// </summary>
        public Int16 NumResets;
        /// <summary>
        /// Either the 28 ASCII bytes the device returns or one of the fixed strings
        /// GetFirmVerResets falls back to.
        /// </summary>
        public string FirmwareVersion;
        /// <summary>
        /// Chooses every decoding path in the class; set from the first serial byte by
        /// GetCalibration or GetDataSRI.
        /// </summary>
        public LoggerType UnitType;

        /// <summary>
        /// Month count from the calibration block added to one of two fixed base dates.
        /// </summary>
        public DateTime CalibDate;
        /// <summary>
        /// Seven device bytes as hyphenated hex pairs, 20 characters; file names drop the hyphens,
        /// giving 14 hex digits like the default below.
        /// </summary>
        public string SerialNumber;
        /// <summary>
        /// True when the stored activation energy byte triple is non-zero.
        /// </summary>
        public Boolean CriteriaEnabled;
        /// <summary>
        /// Whole-degree limits; each travels as one byte offset by 50, so -30 is stored as 20 and
        /// the representable range is -50 to 205.
        /// </summary>
        public Double AbsoluteMaximum;
        public Double AbsoluteMinimum;
        /// <summary>
        /// Activation energy in kJ/mol for the mean kinetic temperature; MKTC receives it times
        /// 1000 as J/mol. Readers fall back to 83 when the stored value is zero or above 300.
        /// </summary>
        public Double ActivationEnergy;
        /// <summary>
        /// Minutes to ignore at mission start and stop; the info block stores each plus one, so 0
        /// travels as 1.
        /// </summary>
        public Double mins2IgnoreStart;
        public Double mins2IgnoreStop;
        /// <summary>
        /// Text fields packed into the info block from byte 7, separated by byte 1 in the order
        /// Sender, Receiver, Operator, Notes, then any Objects entries, with UnitName last.
        /// </summary>
        public string Sender, Receiver, Operator, Notes, PostNotes;
        public Byte HumiMax = 100;
        public Byte HumiMin = 0;
        /// <summary>
        /// Extra delimited strings found after Notes; cleared and refilled on each parse and
        /// written back by StartMission.
        /// </summary>
        public List<string> Objects = new List<string>();

        /// <summary>
        /// Mean kinetic temperatures in degrees Celsius of ACQ and ACQ2, computed at the end of
        /// GetData and GetDataSRI.
        /// </summary>
        public Double MKT, MKT2;

        /// <summary>
        /// Two-slot array of live readings from GetCurrentValues: slot 0 is the first probe or
        /// internal temperature, slot 1 the second probe or humidity; a slot stays null when its
        /// sensor reports the failure pattern.
        /// </summary>
        public Point[] CurrentSensors;
        /// <summary>
        /// SHA-256 of computeChecksum's eight bytes, set by Save just before the XML is written.
        /// </summary>
        public byte[] hashCode;
        /// <summary>
        /// Four coefficients of the cubic in the logarithm used by Raw2Temp, followed by its two
        /// scaling constants, which stay NaN until calibration is read; the fields ending in 2
        /// serve the second probe through Raw2Temp2.
        /// </summary>
        public float[] ntcParams;
        public Single puComparison;
        public Single puParallel;
        public float[] ntcParams2;
        public Single puComparison2;
        public Single puParallel2;

        /// <summary>
        /// Read for humidity sticks; only the value 0x1234 makes the readers take hCParams and
        /// hTParams from the device instead of fixed defaults.
        /// </summary>
        public Int16 CalibrationKey;
        /// <summary>
        /// Humidity quadratic coefficients used by Raw2Humi; hTParams below feed the linear
        /// temperature conversion in Raw2TempHumi.
        /// </summary>
        public float[] hCParams; // 3 terms
        public float[] hTParams; // 2 terms

        /// <summary>
        /// Decoded time-stamped samples. ACQ holds temperature; ACQ2 holds the second probe on
        /// TEMPSTICK2 or humidity on HUMISTICK, index-aligned with ACQ.
        /// </summary>
        public Point[] ACQ;
        public Point[] ACQ2;

        /// <summary>
        /// Resets every field to fixed defaults so each log starts from a known state; all
        /// constructors call it first.
        /// </summary>
        private void Init()
        {
            Index = 0;

            // The size leaves 512 header bytes before 16 packets of 256 data bytes, the most
            // GetData ever reads.
            buffer = new byte[1024 * 4 + 512];
            for (int i = 0; i < 1024 * 4 + 512; i++) buffer[i] = 0;

            // All three times start at the base date to which GetInfo adds the device's seconds.
            StartDelay = GlobalTime = Epoch = new DateTime(2000, 01, 01);
            AcqInterval = 0;
            STATUS_STOPACQ = STATUS_EMCL = STATUS_MCL = STATUS_MEMFULL = STATUS_MIP = STATUS_MPG = false;
            NUMACQ = TNUMACQ = 0;
            THTHRESH = 30.0;
            TLTHRESH = -30.0;
            NumResets = 0;
            // Placeholder firmware text that GetFirmVerResets replaces once it runs.
            FirmwareVersion = "TempstickII   Version 10.00";
            UnitType = LoggerType.TEMPSTICK;
            UnitName = "";
            // Unlike the other times this uses the machine clock until GetCalibration overwrites
            // it.
            CalibDate = DateTime.Now;
            SerialNumber = "00000000000000";

            AbsoluteMaximum = 50.0;
            AbsoluteMinimum = -50.0;
            ActivationEnergy = 83;
            mins2IgnoreStart = 0;
            mins2IgnoreStop = 0;
            Sender = Receiver = Operator = "";
            Notes = "";

            MKT = 0;

            ACQ = null;

            ntcParams = null;
            // NaN marks the NTC constants as not yet read; any conversion with them before
            // GetCalibration yields NaN values.
            puParallel = Single.NaN;
            puComparison = Single.NaN;
            ntcParams2 = null;
            puParallel2 = Single.NaN;
            puComparison2 = Single.NaN;
            CalibrationKey = 0;
            hCParams = null;
            hTParams = null;
        }

        /// <summary>
        /// Leaves locRM null, so this instance cannot supply the status strings GetData and
        /// GetDataSRI look up.
        /// </summary>
        public LOG()
        {
            Init();
        }

        public LOG(ResourceManager locRM)
        {
            this.locRM = locRM;
            Init();
        }

        /// <summary>
        /// Index is assigned after Init, which would otherwise reset it to zero.
        /// </summary>
        public LOG(int Index, ResourceManager locRM)
        {
            this.locRM = locRM;
            Init();
            this.Index = Index;
        }

        /// <summary>
        /// Writes any object as XML text through XmlSerializer for type T; computeChecksum uses it
        /// on the sample array.
        /// </summary>
        public string SerializeToString<T>(T obj)
        {
            StringWriter dump = new StringWriter();
            XmlSerializer sr = new XmlSerializer(typeof(T));
            sr.Serialize(dump, obj);

            return dump.ToString();
        }

        /// <summary>
        /// Builds an 8-byte checksum of the samples: ACQ is rendered as XML, that string is run
        /// through BinaryFormatter, and every resulting byte is added into an unsigned 64-bit sum.
        /// hashCode is cleared while this runs and restored afterwards; Save hashes the returned
        /// bytes with SHA-256.
        /// </summary>
        public byte[] computeChecksum()
        {
            UInt64 s = 0;
            byte[] bytes, savedHash;

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            // We can not include the hashcode particle
            savedHash = hashCode;
            hashCode = null;
            bf.Serialize(ms, SerializeToString<Point[]>(ACQ));
            bytes = ms.ToArray();
            // Example: serialized bytes 0x10, 0x20 and 0xFF sum to 0x12F; a 64-bit sum cannot
            // overflow for any buffer that fits in memory.
            for (int i = 0; i < bytes.Length; i++) s += bytes[i];
            hashCode = savedHash;

            // BitConverter turns the sum into eight bytes in the machine's byte order.
            return BitConverter.GetBytes(s);
        }

        // Save the global log and the RAW one

        // XML into ordinary DIRECTORY
        public bool Save(string path)
        {
            Boolean ret = true;

            try
            {
                SHA256 shaM = new SHA256Managed();

                // The hash is set before serializing so it is written into the file along with the
                // samples it covers.
                hashCode = shaM.ComputeHash(computeChecksum());

                string s;
                ObjectXMLSerializer xmlS = new ObjectXMLSerializer();
                s = SerialNumber.Replace("-", "");
                s = path + s + StartDelay.ToString("yyyyMMddHHmmss") + ".xml";
                xmlS.Save(this, s);
            }
            catch (Exception e)
            {
                // Errors only reach the console; callers learn of them through the return value.
                Console.WriteLine(e.Message);
                ret = false;
            }
            return ret;
        }

        // XML RAW
        public bool SaveRaw(string path)
        {
            Boolean ret = true;

            try
            {
                string s;
                ObjectXMLSerializer xmlS = new ObjectXMLSerializer();
                s = SerialNumber.Replace("-", "");
                s = path + s + StartDelay.ToString("yyyyMMddHHmmss") + ".raw";
                xmlS.Save(BitConverter.ToString(buffer), s);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Reads one XML log through ObjectXMLSerializer, handing it a new LOG built with locRM;
        /// any failure is printed and returns null, which the list loaders use to skip bad files.
        /// </summary>
        public static LOG Load(string File, ResourceManager locRM)
        {
            string extLess = Path.GetDirectoryName(File);
            LOG loadedLog;

            try
            {
                ObjectXMLSerializer xmlS = new ObjectXMLSerializer();
                loadedLog = (LOG)(xmlS.Load(new LOG(locRM), File));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }

            return loadedLog;
        }

        /// <summary>
        /// Loads every .xml directly in the configured data folder, ignoring subfolders, and keeps
        /// only the files that parsed.
        /// </summary>
        public static List<LOG> loadMissions(ResourceManager locRM)
        {
            List<LOG> missions = new List<LOG>();
            string[] files = Directory.GetFiles(Properties.Settings.Default.DataPath, "*.xml", SearchOption.TopDirectoryOnly);
            foreach (var myfile in files)
            {
                LOG log = LOG.Load(myfile, locRM);
                if (log != null)
                {
                    missions.Add(log);
                    log = null;
                }
            }
            return missions;
        }

        // Encrypted binary version
        public static List<LOG> loadMissionsB(ResourceManager locRM)
        {
            List<LOG> missions = new List<LOG>();
            string[] files = Directory.GetFiles(Settings.Default.DataPath, "*.dat", SearchOption.TopDirectoryOnly);
            foreach (var myfile in files)
            {
                LOG log = LoadB(myfile, locRM);
                if (log != null)
                {
                    missions.Add(log);
                    log = null;
                }
            }
            return missions;
        }

        /// <summary>
        /// Decrypts a .dat file with DES and deserializes a LOG from it, with a KnownTypesBinder
        /// attached to the formatter first. Key and IV are built from the same constant as in SaveB
        /// and must stay identical to it. On any error the file stream is closed, the message
        /// printed and null returned; locRM is accepted but not applied to the result.
        /// </summary>
        public static LOG LoadB(string Filename, ResourceManager locRM)
        {
            string extLess = Path.GetDirectoryName(Filename);
            LOG log;
            System.IO.Stream fs = null;

            try
            {
                log = null;

                fs = File.Open(Filename, FileMode.Open);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new KnownTypesBinder();
                DESCryptoServiceProvider desSP = new DESCryptoServiceProvider();
                desSP.Key = Encoding.ASCII.GetBytes("KEY_HERE");
                desSP.IV = Encoding.ASCII.GetBytes("KEY_HERE");
                CryptoStream cs = new CryptoStream(fs, desSP.CreateDecryptor(), CryptoStreamMode.Read);
                // Fields marked NonSerialized, locRM and StartEpoch, come back empty, so a log
                // loaded this way has no resource manager.
                log = (LOG)bf.Deserialize(cs);
                cs.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                if (fs != null) fs.Close();
                Console.WriteLine(e.Message);
                return null;
            }

            return log;
        }

        /// <summary>
        /// Writes the whole object with BinaryFormatter through a DES encrypting stream into a .dat
        /// file named like Save's XML; FileMode.Create replaces an existing file of that name.
        /// Closing the crypto stream before the file stream writes the final padded block, without
        /// which LoadB could not decrypt it.
        /// </summary>
        public bool SaveB(string path)
        {
            Boolean ret = true;
            System.IO.Stream fs = null;

            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                string s;
                s = SerialNumber.Replace("-", "");
                s = path + s + StartDelay.ToString("yyyyMMddHHmmss") + ".dat";

                // Path is joined by plain concatenation, so it must end with a separator, as in
                // Save.
                fs = File.Open(s, FileMode.Create);
                DESCryptoServiceProvider desSP = new DESCryptoServiceProvider();
                desSP.Key = Encoding.ASCII.GetBytes("KEY_HERE");
                desSP.IV = Encoding.ASCII.GetBytes("KEY_HERE");
                CryptoStream cs = new CryptoStream(fs, desSP.CreateEncryptor(), CryptoStreamMode.Write);
                bf.Serialize(cs, this);
                cs.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                if (fs != null) fs.Close();
                Console.WriteLine(e.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Migrates every XML log in the data folder to the encrypted format: each file that both
        /// loads and saves as .dat is moved into the Deleted subfolder with .del appended,
        /// replacing an earlier file of that name, while files failing either step stay put. The
        /// instance it is called on is not read.
        /// </summary>
        public void convertxml2bin(ResourceManager locRM)
        {
            List<LOG> missions = new List<LOG>();
            string[] files = Directory.GetFiles(Settings.Default.DataPath, "*.xml", SearchOption.TopDirectoryOnly);
            foreach (var myfile in files)
            {
                LOG log = Load(myfile, locRM);
                if (log != null && log.SaveB(Settings.Default.DataPath))
                {
                    FileInfo fi = new System.IO.FileInfo(myfile);
                    string newname = Properties.Settings.Default.DataPath + "\\Deleted\\" + fi.Name + ".del";
                    if (File.Exists(newname)) File.Delete(newname);
                    File.Move(myfile, newname);

                    log = null;
                }
            }
        }

        /// <summary>
        /// Converts a UTC time to local time with the machine's current time-zone rules.
        /// </summary>
        private DateTime GMT2LT(DateTime GMT)
        {
            System.TimeZone TZ = System.TimeZone.CurrentTimeZone;
            return TZ.ToLocalTime(GMT);
        }

        /// <summary>
        /// Turns a raw NTC reading into degrees Celsius. The reading is scaled as a fraction of
        /// 4096 times puComparison, the parallel part puParallel is removed with P*x/(P-x), and the
        /// cubic a0 + a1*L + a2*L^2 + a3*L^3 in L, the natural log of that value, is evaluated by
        /// Horner's rule as the reciprocal of kelvin. Returns 0 when there are not four
        /// coefficients.
        /// </summary>
        private double Raw2Temp(UInt16 r)
        {
            const double K2C = -273.15;
            double x, tmp;
            double ret;

            // Example of the scaling: r = 2048 gives x = 0.5 * puComparison; with puComparison 2
            // and puParallel 3, x is 1 and the corrected value 3*1/(3-1) = 1.5.
            if (ntcParams.Length != 4) return 0;

            // We should check that this parameter is different from zero
            x = (double)r / 4096.0 * (double)puComparison;
            // Test that x is not more than puParallel
            // if so very high temperature
            if (x >= (double)puParallel) return K2C;

            // x is in puy
            x = (double)puParallel * x / ((double)puParallel - x);
            x = Math.Log(x);

            // STK-NTCGs
            tmp = (double)ntcParams[3];
            tmp *= x;
            tmp += ntcParams[2];
            tmp *= x;
            tmp += ntcParams[1];
            tmp *= x;
            tmp += ntcParams[0];
            // Adding K2C turns kelvin into degrees Celsius; the early return of K2C alone covers
            // readings at or above puParallel, where the denominator would be zero or negative.
            ret = 1.0 / tmp + K2C;

            return ret;
        }

        /// <summary>
        /// Same conversion for the second probe using ntcParams2, puComparison2 and puParallel2; a
        /// change to one method normally belongs in both.
        /// </summary>
        private double Raw2Temp2(UInt16 r)
        {
            const double K2C = -273.15;
            double x, tmp;
            double ret;

            if (ntcParams2.Length != 4) return 0;

            // We should check that this parameter is different from zero
            x = (double)r / 4096.0 * (double)puComparison2;

            // Test that x is not more than puParallel
            // if so very high temperature
            if (x >= (double)puParallel2) return K2C;

            // x is in puy
            x = (double)puParallel2 * x / ((double)puParallel2 - x);
            x = Math.Log(x);

            // STK-NTCGs
            tmp = (double)ntcParams2[3];
            tmp *= x;
            tmp += ntcParams2[2];
            tmp *= x;
            tmp += ntcParams2[1];
            tmp *= x;
            tmp += ntcParams2[0];
            ret = 1.0 / tmp + K2C;

            return ret;
        }

        /// <summary>
        /// Converts a raw humidity reading to percent with the quadratic in hCParams, then adds a
        /// temperature term that is zero at 25 degrees. Example with the defaults set in
        /// GetCalibration: r = 2000 gives -4 + 81 - 11.2 = 65.8, and at t = 35 the term adds 10 *
        /// (0.01 + 0.16) = 1.7 for 67.5. Returns 0 when there are not three coefficients.
        /// </summary>
        private double Raw2Humi(UInt16 r, double t)
        {
            if (hCParams.Length != 3) return 0;
            // Default values: -2.0468F, 0.0367F, -1.5955E-6F

            // c0+c1x+c2x2
            double rl = hCParams[0] + hCParams[1] * r + hCParams[2] * r * r;
            // (t-25)*
            rl += (t - 25) * (0.01 + 0.00008 * r);

            return rl;
        }

        /// <summary>
        /// Linear temperature for humidity sticks, hTParams[0] + hTParams[1] * r, or 0 when there
        /// are not two terms; with -39.63 and 0.01, r = 6400 gives 24.37 degrees.
        /// </summary>
        private double Raw2TempHumi(UInt16 r)
        {
            if (hTParams.Length != 2) return 0;
            // t0=-39.6 and t1=0.01 are default values

            double rl = hTParams[0] + hTParams[1] * r;

            return rl;
        }

        // Get the INTRO into the flash memory
        public bool GetInfo(SolnoRel.communicationUSBStick Comm)
        {
            packetUSBStick txPacket = new packetUSBStick();
            packetUSBStick rxPacket = new packetUSBStick();
            int j;
            int l = 0;

            if (Comm == null) return false;
            // Read intro
            txPacket.kind = packetDirectoryUSBStick.READ_CONFIG;
            txPacket.index = 0x00;
            txPacket.size = 0;

            // The expected reply length; at most 64 received bytes are copied into the buffer
            // below.
            rxPacket.size = 26;

            try
            {
                Comm.exchangePacket(txPacket, rxPacket, 5000);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            // Received bytes overwrite the start of the buffer, replacing what earlier calls left
            // there.
            for (j = 0; j < Math.Min(rxPacket.size, (ushort)64); j++) buffer[l + j] = rxPacket.contentReadByte(j);
            l += j;

            Epoch = new DateTime(2000, 1, 1).AddSeconds(BitConverter.ToUInt32(buffer, 0));
            // The device clock is UTC; it is converted before the minute offsets are added, so
            // GlobalTime and StartDelay come out local too.
            Epoch = GMT2LT(Epoch);
            GlobalTime = Epoch.AddMinutes(BitConverter.ToUInt32(buffer, 4));

            NUMACQ = (double)BitConverter.ToUInt32(buffer, 0x0E);
            // With zero samples the minutes at offset 8 are added to the base date instead of to
            // Epoch.
            if (NUMACQ != 0) StartDelay = Epoch.AddMinutes(BitConverter.ToUInt32(buffer, 8));
            else StartDelay = (new DateTime(2000, 1, 1)).AddMinutes(BitConverter.ToUInt32(buffer, 8));

            // Interval is a single unsigned byte, so it ranges from 0 to 255 minutes.
            AcqInterval = (Int16)buffer[0x0C];
            if ((buffer[0x0D] & 4) == 4) STATUS_MPG = true; else STATUS_MPG = false;
            if ((buffer[0x0D] & 8) == 8) STATUS_MIP = true; else STATUS_MIP = false;
            if ((buffer[0x0D] & 0x10) == 0x10) STATUS_MCL = true; else STATUS_MCL = false;
            if ((buffer[0x0D] & 0x20) == 0x20) STATUS_EMCL = true; else STATUS_EMCL = false;
            if ((buffer[0x0D] & 0x40) == 0x40) STATUS_MEMFULL = true; else STATUS_MEMFULL = false;
            if ((buffer[0x0D] & 0x80) == 0x80) STATUS_STOPACQ = true; else STATUS_STOPACQ = false;

            // Byte 0x14 counts as a retry count only when byte 0x15 holds the 0xAB marker;
            // otherwise 0xFF records that there is none, which StartMission checks.
            if (buffer[0x15] == 0xAB) Retries = buffer[0x14];
            else Retries = 0xFF;

            // Signed tenths of a degree, so stored -300 becomes -30.0.
            THTHRESH = BitConverter.ToInt16(buffer, 0x16) / 10.0;
            TLTHRESH = BitConverter.ToInt16(buffer, 0x18) / 10.0;
            return true;
        }

        // Get Calibration values
        public bool GetCalibration(SolnoRel.communicationUSBStick Comm)
        {
            packetUSBStick txPacket = new packetUSBStick();
            packetUSBStick rxPacket = new packetUSBStick();
            int j;
            int l = 0;

            if (Comm == null) return false;
            // Read calibration data
            txPacket.kind = packetDirectoryUSBStick.READ_INFO;
            txPacket.index = 0x01;
            txPacket.size = 0;

            rxPacket.size = 64;

            try
            {
                Comm.exchangePacket(txPacket, rxPacket, 5000);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            for (j = 0; j < Math.Min(rxPacket.size, (ushort)64); j++) buffer[l + j] = rxPacket.contentReadByte(j);
            l += j;

            // Month byte 0 or 120 and above counts from the older base date, 1 to 119 from the
            // newer one; for example 5 means five months after the newer base.
            if (buffer[2] == 0 || buffer[2] >= 120) CalibDate = (new DateTime(2000, 1, 1)).AddMonths(buffer[2]);
            else CalibDate = (new DateTime(2021, 1, 1)).AddMonths(buffer[2]);
            // Seven bytes from offset 3 as hyphenated hex; byte 3 is both the first serial byte
            // and the logger type.
            SerialNumber = BitConverter.ToString(buffer, 3, 7);
            UnitType = (LoggerType)buffer[3];

            switch (UnitType)
            {
                // NTC constants are four floats at 0x0A, 0x0E, 0x12 and 0x16, then puComparison at
                // 0x1A and puParallel at 0x1E; SetCalib writes them at the same offsets.
                case LoggerType.TEMPSTICK:
                    ntcParams = new float[4];
                    ntcParams[0] = BitConverter.ToSingle(buffer, 0x0A);
                    ntcParams[1] = BitConverter.ToSingle(buffer, 0x0E);
                    ntcParams[2] = BitConverter.ToSingle(buffer, 0x12);
                    ntcParams[3] = BitConverter.ToSingle(buffer, 0x16);
                    puComparison = BitConverter.ToSingle(buffer, 0x1A);
                    puParallel = BitConverter.ToSingle(buffer, 0x1E);
                    break;

                // The dual-probe stick repeats the same six floats for the second probe 0x18 bytes
                // further on, from 0x22 to 0x36.
                case LoggerType.TEMPSTICK2:
                    ntcParams = new float[4];
                    ntcParams[0] = BitConverter.ToSingle(buffer, 0x0A);
                    ntcParams[1] = BitConverter.ToSingle(buffer, 0x0E);
                    ntcParams[2] = BitConverter.ToSingle(buffer, 0x12);
                    ntcParams[3] = BitConverter.ToSingle(buffer, 0x16);
                    puComparison = BitConverter.ToSingle(buffer, 0x1A);
                    puParallel = BitConverter.ToSingle(buffer, 0x1E);
                    ntcParams2 = new float[4];
                    ntcParams2[0] = BitConverter.ToSingle(buffer, 0x22);
                    ntcParams2[1] = BitConverter.ToSingle(buffer, 0x26);
                    ntcParams2[2] = BitConverter.ToSingle(buffer, 0x2A);
                    ntcParams2[3] = BitConverter.ToSingle(buffer, 0x2E);
                    puComparison2 = BitConverter.ToSingle(buffer, 0x32);
                    puParallel2 = BitConverter.ToSingle(buffer, 0x36);
                    break;
                // Humidity sticks carry a two-byte key at 0x0A; only a matching key makes the five
                // humidity and temperature floats from 0x0C come from the device.
                case LoggerType.HUMISTICK:
                    CalibrationKey = BitConverter.ToInt16(buffer, 0x0A);
                    if (CalibrationKey == 0x1234)
                    {
                        hCParams = new float[3];
                        hCParams[0] = BitConverter.ToSingle(buffer, 0x0C);
                        hCParams[1] = BitConverter.ToSingle(buffer, 0x10);
                        hCParams[2] = BitConverter.ToSingle(buffer, 0x14);

                        hTParams = new float[2];
                        hTParams[0] = BitConverter.ToSingle(buffer, 0x18);
                        hTParams[1] = BitConverter.ToSingle(buffer, 0x1C);
                    }
                    else
                    {
                        // Default values
                        hCParams = new float[3];
                        // Fallback coefficients used when the key does not match; GetDataSRI uses
                        // different humidity defaults for the same case.
                        hCParams[0] = -4.0F;
                        hCParams[1] = 0.0405F;
                        hCParams[2] = -0.0000028F;
                        hTParams = new float[2];
                        hTParams[0] = -39.63F;
                        hTParams[1] = 0.01F;
                    }
                    break;
                case LoggerType.TSSECURE:
                    ntcParams = new float[4];
                    ntcParams[0] = BitConverter.ToSingle(buffer, 0x0A);
                    ntcParams[1] = BitConverter.ToSingle(buffer, 0x0E);
                    ntcParams[2] = BitConverter.ToSingle(buffer, 0x12);
                    ntcParams[3] = BitConverter.ToSingle(buffer, 0x16);
                    puComparison = BitConverter.ToSingle(buffer, 0x1A);
                    puParallel = BitConverter.ToSingle(buffer, 0x1E);
                    break;
            }
            return true;
        }

        // Get Current values, which are in the HEADER
        public bool GetCurrentValues(SolnoRel.communicationUSBStick Comm, LoggerType StickType)
        {
            packetUSBStick txPacket = new packetUSBStick();
            packetUSBStick rxPacket = new packetUSBStick();
            int j;
            int l = 0;

            if (Comm == null) return false;
            txPacket.kind = packetDirectoryUSBStick.READ_SENSORS;
            txPacket.index = 0x00;
            txPacket.size = 0;

            switch (StickType)
            {
                case LoggerType.TEMPSTICK: rxPacket.size = 2; break;
                case LoggerType.TSSECURE: rxPacket.size = 2; break;
                case LoggerType.TEMPSTICK2: rxPacket.size = 4; break;
                case LoggerType.HUMISTICK: rxPacket.size = 3; break;
                // An unlisted type returns false before any packet is sent.
                default: return false;
            }
            try
            {
                Comm.exchangePacket(txPacket, rxPacket, 5000);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            for (j = 0; j < Math.Min(rxPacket.size, (ushort)64); j++) buffer[l + j] = rxPacket.contentReadByte(j);
            l += j;

            // A new array each call, so a slot skipped below is null rather than holding an older
            // reading.
            CurrentSensors = new Point[2];
            UInt16 r;
            switch (UnitType)
            {
                case LoggerType.TEMPSTICK:
                case LoggerType.TSSECURE:
                    // NTC temperature
                    if (buffer[0] == 0xff && (buffer[1] & 0xF0) == 0xF0)
                    {
                        // NTC sensor is not working
                        break;
                    }
                    // The two bytes are joined big-endian, so 0x08 and 0x00 give 2048. A probe
                    // reporting 0xFF with a high nibble of 0xF stops before this and leaves slot 0
                    // null.
                    r = buffer[0];
                    r <<= 8;
                    r += buffer[1];
                    CurrentSensors[0] = new Point(DateTime.Now, Raw2Temp(r));

                    break;
                // On the dual probe a failed first probe also skips the second, because that break
                // leaves the whole case.
                case LoggerType.TEMPSTICK2:
                    // NTC1 temperature
                    if (buffer[0] == 0xff && (buffer[1] & 0xF0) == 0xF0)
                    {
                        // NTC sensor is not working
                        break;
                    }
                    r = buffer[0];
                    r <<= 8;
                    r += buffer[1];
                    CurrentSensors[0] = new Point(DateTime.Now, Raw2Temp(r));

                    // NTC2 temperature
                    if (buffer[2] == 0xff && (buffer[3] & 0xF0) == 0xF0)
                    {
                        // NTC sensor is not working
                        break;
                    }
                    // Second probe uses bytes 2 and 3 with its own constants through Raw2Temp2.
                    r = buffer[2];
                    r <<= 8;
                    r += buffer[3];
                    CurrentSensors[1] = new Point(DateTime.Now, Raw2Temp2(r));

                    break;

                // Humidity is byte 0 plus the low two bits of byte 1 as bits 8 and 9, shifted left
                // 2; temperature is the top six bits of byte 1 plus byte 2 shifted left 6, then
                // shifted left 4. Humidity is compensated with the temperature just computed, so
                // slot 0 must be filled first.
                case LoggerType.HUMISTICK:
                    // Internal temperature
                    r = (UInt16)(((buffer[1] & 0xfc) >> 2) + (buffer[2] << 6));
                    r <<= 4;
                    CurrentSensors[0] = new Point(DateTime.Now, Raw2TempHumi(r));

                    // Humidity
                    r = buffer[0];
                    r += (UInt16)((buffer[1] & 3) << 8);
                    r <<= 2;
                    CurrentSensors[1] = new Point(DateTime.Now, Raw2Humi(r, CurrentSensors[0].Value));

                    break;
            }

            return true;
        }

        // Get FIRMWARE version
        public bool GetFirmVerResets(SolnoRel.communicationUSBStick Comm, LoggerType StickType)
        {
            packetUSBStick txPacket = new packetUSBStick();
            packetUSBStick rxPacket = new packetUSBStick();
            int j;
            int l = 0;

            if (Comm == null) return false;

            // Get resets and firmware version
            txPacket.kind = packetDirectoryUSBStick.READ_RESETS;
            txPacket.index = 0x00;
            txPacket.size = 0;

            rxPacket.size = 2;

            try
            {
                Comm.exchangePacket(txPacket, rxPacket, 5000);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            for (j = 0; j < Math.Min(rxPacket.size, (ushort)64); j++) buffer[l + j] = rxPacket.contentReadByte(j);
            // Big-endian, so bytes 0x01 and 0x02 give 258.
            NumResets = buffer[1];
            NumResets += (Int16)(buffer[0] << 8);
            switch (UnitType)
            {
                case LoggerType.TEMPSTICK:
                case LoggerType.TSSECURE:
                    l = 0;
                    // Get firmware version
                    txPacket.kind = packetDirectoryUSBStick.READ_FIRMWARE;
                    txPacket.index = 0x00;
                    txPacket.size = 0;

                    rxPacket.size = 28;

                    try
                    {
                        // This read waits 6000 ms, longer than the 5000 ms used elsewhere, before
                        // the timeout path applies.
                        Comm.exchangePacket(txPacket, rxPacket, 6000);
                    }
                    catch (SolnoRel.error e)
                    {
                        if (e.Message == "Timeout during communication")
                        {
                            FirmwareVersion = "Tempstick__I   Version 03.03";
                            return true;
                        }
                        else Console.WriteLine(e.Message);
                        return false;
                    }

                    for (j = 0; j < Math.Min(rxPacket.size, (ushort)64); j++) buffer[l + j] = rxPacket.contentReadByte(j);
                    // All 28 bytes become the string, including any padding the device sends.
                    FirmwareVersion = Encoding.ASCII.GetString(buffer, 0, 28);
                    break;

                case LoggerType.TEMPSTICK2:
                    l = 0;
                    // Get firmware version 
                    txPacket.kind = packetDirectoryUSBStick.READ_FIRMWARE;
                    txPacket.index = 0x00;
                    txPacket.size = 0;

                    rxPacket.size = 28;

                    try
                    {
                        // The dual-probe read waits only 2000 ms.
                        Comm.exchangePacket(txPacket, rxPacket, 2000);
                    }
                    catch (SolnoRel.error e)
                    {
                        FirmwareVersion = "Tempstick__I   Version 04.00";
                        Console.WriteLine(e.Message);
                        return false;
                    }

                    for (j = 0; j < Math.Min(rxPacket.size, (ushort)64); j++) buffer[l + j] = rxPacket.contentReadByte(j);
                    FirmwareVersion = Encoding.ASCII.GetString(buffer, 0, 28);
                    break;

                case LoggerType.HUMISTICK:
                    FirmwareVersion = "Humistick__I   Version 00.01";
                    break;
            }
            return true;
        }

        // Get Notes and sender and receiver, etc
        public bool GetNotes(SolnoRel.communicationUSBStick Comm, LoggerType StickType)
        {
            packetUSBStick txPacket = new packetUSBStick();
            packetUSBStick rxPacket = new packetUSBStick();
            int j;
            int l = 0;

            if (Comm == null) return false;

            // PACKET 3 NOTES0
            txPacket.kind = packetDirectoryUSBStick.READ_INFO;
            txPacket.index = 0x03;
            txPacket.size = 0;

            rxPacket.size = 64;

            try
            {
                Comm.exchangePacket(txPacket, rxPacket, 5000);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            for (j = 0; j < Math.Min(rxPacket.size, (ushort)384); j++) buffer[l + j] = rxPacket.contentReadByte(j);
            l += j;

            // Now read the PACKET 4
            txPacket.kind = packetDirectoryUSBStick.READ_INFO;
            txPacket.index = 0x04;
            txPacket.size = 0;

            rxPacket.size = 64;

            try
            {
                Comm.exchangePacket(txPacket, rxPacket, 5000);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            // The second 64 bytes land at offset 64 because l was advanced past the first packet.
            for (j = 0; j < Math.Min(rxPacket.size, (ushort)64); j++) buffer[l + j] = rxPacket.contentReadByte(j);
            l += j;

            NotesClosed = false;

            // StartMission pads short text with zeros up to byte 128, so a zero here means the
            // text ended inside the info area.
            for (j = 7; j < 128; j++)
            {
                if (buffer[j] == 0)
                {
                    NotesClosed = true;
                    break;
                }
            }

            if (!NotesClosed)
            {
                txPacket.kind = packetDirectoryUSBStick.READ_DATA;
                txPacket.index = 0x01;
                txPacket.size = 0;

                rxPacket.size = 256;

                try
                {
                    Comm.exchangePacket(txPacket, rxPacket, 5000);
                }
                catch (SolnoRel.error e)
                {
                    Console.WriteLine(e.Message);
                    return false;
                }

                // Lands at offset 128, right after the info bytes, so the parse below can run
                // straight through to byte 376.
                for (j = 0; j < Math.Min(rxPacket.size, (ushort)256); j++) buffer[l + j] = rxPacket.contentReadByte(j);

            }


            switch (UnitType)
            {
                case LoggerType.TEMPSTICK:
                case LoggerType.HUMISTICK:
                case LoggerType.TEMPSTICK2:
                case LoggerType.TSSECURE:
                    // Limit temperatures are easy
                    UnitName = Receiver = Sender = Operator = Notes = "";
                    // Reverses StartMission's encoding: each limit byte minus 50, activation
                    // energy from three little-endian bytes, ignore times minus 1; limit bytes 20
                    // and 90 give -30 and 40.
                    AbsoluteMinimum = buffer[0] - 50;
                    AbsoluteMaximum = buffer[1] - 50;
                    ActivationEnergy = (UInt16)buffer[2] + (UInt16)(buffer[3] << 8) + (uint)(buffer[4] << 16);
                    if (ActivationEnergy != 0) CriteriaEnabled = true;
                    else
                    {
                        CriteriaEnabled = false;
                        ActivationEnergy = 83;
                    }
                    if (ActivationEnergy < 0 || ActivationEnergy > 300) ActivationEnergy = 83; // Set to standard values
                    mins2IgnoreStart = (double)buffer[5] - 1;
                    mins2IgnoreStop = (double)buffer[6] - 1;
                    string r;

                    // Format:
                    // Sender is the first
                    // Receiver is the second
                    // Operator is the third
                    // NOTES are the fourth
                    // ASCII(0) -> empty
                    // ASCII(1) -> text delimiter
                    int i;
                    r = "";
                    l = 7;
                    i = 0;
                    Objects.Clear();
                    // Scans bytes 7 up to 376. Byte 1 closes the current field and moves to the
                    // next in the fixed order, byte 2 ends the scan and makes the pending text
                    // UnitName, and any byte of 128 or above stops early. Example:
                    // 'A',1,'B',1,'C',1,'N',1,'X',2 gives Sender A, Receiver B, Operator C, Notes
                    // N and UnitName X.
                    while (l < 128 + 256 - 7)
                    {
                        if (buffer[l] >= 128)
                        {
                            NotesClosed = true;
                            break;
                        }
                        if (buffer[l] == 1)
                        {
                            switch (i)
                            {
                                case 0: Sender = r; i++; break;
                                case 1: Receiver = r; i++; break;
                                case 2: Operator = r; i++; break;
                                case 3:
                                    Notes = r;
                                    i++;
                                    break;
                                default: Objects.Add(r); break;
                            }
                            r = "";
                        }
                        else if (buffer[l] == 2)
                        {
                            UnitName = r;
                            break;
                        }
                        else r += Convert.ToChar(buffer[l]);
                        l++;
                    }
                    // If no delimiter was met, everything collected is kept as Notes.
                    if (i == 0) Notes = r;

                    break;
            }

            return true;
        }

        // Get data from Stick
        public bool GetData(SolnoRel.communicationUSBStick Comm, LoggerType StickType,
            TMLProgressBar.TMLProgressBar ProgressBar)
        {
            packetUSBStick txPacket = new packetUSBStick();
            packetUSBStick rxPacket = new packetUSBStick();
            int i, j;
            int l = 0, k = 0;
            double bytesPerAcq = 1.5;

            if (Comm == null)
            {
                CommStatus = locRM.GetString("NoCommPort");
                return false;
            }

            if (NUMACQ == 0)
            {
                CommStatus = locRM.GetString("strNoData");
                return false;
            }

            switch (StickType)
            {
                case LoggerType.TEMPSTICK: bytesPerAcq = 1.5; break;
                case LoggerType.TSSECURE: bytesPerAcq = 1.5; break;
                case LoggerType.TEMPSTICK2: bytesPerAcq = 3; break;
                case LoggerType.HUMISTICK: bytesPerAcq = 3; break;
                default: bytesPerAcq = 1.5; break;
            }
            // Index of the last packet to read. Example: 1000 samples at 1.5 bytes need 1500
            // bytes, 1500/256 = 5, so packets 1 to 6 are read. Unclosed notes occupy packet 1 and
            // add one more, and the cap of 15 keeps the total at 16 packets, which fits the
            // buffer.
            k = (int)(NUMACQ * bytesPerAcq / 256);
            if (NotesClosed == false) k++;
            if (k >= 16) k = 15;

            for (i = 0; i <= k; i++)
            {
                txPacket.kind = packetDirectoryUSBStick.READ_DATA;
                txPacket.index = (byte)(i + 1);
                txPacket.size = 0;

                rxPacket.size = 256;

                try
                {
                    Comm.exchangePacket(txPacket, rxPacket, 5000);
                }
                catch (SolnoRel.error e)
                {
                    CommStatus = e.Message;
                    return false;
                }
                // Packets are stored back to back from offset 0, so packet 1 starts at buffer[0].
                for (j = 0; j < Math.Min(rxPacket.size, (ushort)256); j++) buffer[l + j] = rxPacket.contentReadByte(j);
                l += j;
                if (ProgressBar != null)
                {
                    // Spreads 60 units of the bar over the packets; with 6 packets each adds 10.
                    ProgressBar.Value += 60 / (k + 1);
                    ProgressBar.Refresh();
                }
            }

            int g;
            // Notes not closed: skip them up to the first zero
            if (!NotesClosed)
            {
                // Finds the zero that ends notes continued into packet 1 and starts samples at the
                // next even offset: a zero at 9 gives 10, a zero at 10 gives 12. With no zero in
                // 256 bytes the samples are taken to start at 0.
                g = 0;
                while (g < 256)
                {
                    if (buffer[g] == 0) break;
                    g++;
                }
                if (g < 256)
                {
                    g++;
                    if ((g & 1) == 1) g++; // G has to BE PAR
                }
                else g = 0;
            }
            else g = 0;
            // Now g has the buffer index were the TEMP... data starts

            // Count the number of samples 
            i = g;
            // First pass counts samples so ACQ can be sized. Temperature sticks pack two 12-bit
            // values in 3 bytes; the humidity stick packs two temperature and humidity pairs in 5
            // bytes. An all-ones value in a group's first slot ends the data before the group; one
            // in the second slot means only the first value of that group is valid.
            j = 0;
            // I detects the last 0xFFF0x -> On H and T the array is interleaved
            while (i < 256 * 16)
            {
                if (UnitType == LoggerType.HUMISTICK)
                {
                    byte r11, r12, r13, r21, r22;
                    r11 = buffer[i];
                    r12 = buffer[i + 1];
                    r13 = buffer[i + 2];
                    r21 = buffer[i + 3];
                    r22 = buffer[i + 4];
                    if ((r11 == 0xff) && (r12 == 0xff) && ((r13 & 0b00001111) == 0x0f)) break;
                    else if ((r21 == 0xff) && (r22 == 0xff) && ((r13 & 0b11110000) == 0xf0)) { j++; break; }
                    else { j += 2; i += 5; }
                }
                else if (UnitType == LoggerType.TEMPSTICK || UnitType == LoggerType.TEMPSTICK2 || UnitType == LoggerType.TSSECURE)
                {
                    byte r1, r2, r3;
                    r1 = buffer[i];
                    r2 = buffer[i + 1];
                    r3 = buffer[i + 2];
                    if ((r1 == 0xff) && ((r2 & 0b11110000) == 0xf0)) break;
                    if ((r3 == 0xff) && ((r2 & 0b00001111) == 0x0f)) { j++; break; }
                    // A 3-byte group is two samples on single-probe sticks but one sample on
                    // TEMPSTICK2, where its two values are the two probes at the same moment.
                    if (UnitType == LoggerType.TEMPSTICK) j += 2;
                    if (UnitType == LoggerType.TSSECURE) j += 2;
                    if (UnitType == LoggerType.TEMPSTICK2) j++;
                    i += 3;
                }
                else
                {
                    CommStatus = locRM.GetString("strUnknownType");
                    return false;
                }
            }
            // The count is capped at NUMACQ; ACQ2 is allocated at the same length for every type
            // so indexes stay aligned.
            if (j > NUMACQ) j = (ushort)NUMACQ;
            ACQ = new Point[j];
            ACQ2 = new Point[j];

            j = 0;
            UInt16 r;
            DateTime t;
            DateTime currentT = StartDelay;
            // Second pass decodes from the same start offset g. Time stamps are StartDelay plus
            // index times AcqInterval minutes, so sample 3 at a 10-minute interval sits 30 minutes
            // after StartDelay.
            while (g < 256 * 16)
            {
                if (j >= NUMACQ) break;

                byte r1, r2, r3;
                r1 = buffer[g];
                r2 = buffer[g + 1];
                r3 = buffer[g + 2];

                if (UnitType == LoggerType.HUMISTICK)
                {
                    if ((r1 == 0xff) && (r2 == 0xff) && ((r3 & 0b00001111) == 0x0f))
                        break;
                }
                else
                {
                    if ((r1 == 0xff) && ((r2 & 0b11110000) == 0xf0)) break;
                }

                switch (UnitType)
                {
                    case LoggerType.TEMPSTICK:
                    case LoggerType.TSSECURE:
                        // r1 y r2 contienen una temperatura
                        r = r1;
                        // The first value is r1 followed by the high nibble of r2, the second the
                        // low nibble of r2 followed by r3; 0xAB, 0xCD, 0xEF decode to 0xABC and
                        // 0xDEF.
                        r <<= 4;
                        r += (byte)((r2 & 0b11110000) >> 4);
                        t = currentT;
                        t = t.AddMinutes(j * AcqInterval);
                        ACQ[j++] = new Point(t, Raw2Temp(r));

                        // A second slot of 0xFFF ends the data after one value; this break only
                        // leaves the switch, and the test after the switch then ends the loop.
                        if (r3 == 0xff && (r2 & 0b00001111) == 0x0f)
                            break;
                        // Reaching NUMACQ after the first value leaves the switch without
                        // advancing g; the loop's own count check then stops it.
                        if (j == NUMACQ) break;

                        r = (byte)(r2 & 0b00001111);
                        r <<= 8;
                        r += r3;
                        t = currentT;
                        t = t.AddMinutes(j * AcqInterval);
                        ACQ[j++] = new Point(t, Raw2Temp(r));

                        g += 3;
                        break;
                    case LoggerType.TEMPSTICK2:
                        // r1 y r2 contienen una temperatura
                        r = r1;
                        r <<= 4;
                        r += (byte)((r2 & 0b11110000) >> 4);
                        t = currentT;
                        t = t.AddMinutes(j * AcqInterval);
                        // First probe goes to ACQ and second to ACQ2 at the same index and time,
                        // with j advanced once per group.
                        ACQ[j] = new Point(t, Raw2Temp(r));

                        if (r3 == 0xff && (r2 & 0b00001111) == 0x0F)
                            break;
                        if (j == NUMACQ) break;

                        r = (byte)(r2 & 0b00001111);
                        r <<= 8;
                        r += r3;
                        t = currentT;
                        t = t.AddMinutes(j * AcqInterval);
                        ACQ2[j++] = new Point(t, Raw2Temp2(r));

                        g += 3;
                        break;
                    case LoggerType.HUMISTICK:
                        Byte r4, r5;
                        // Five bytes hold two samples: the first humidity is r1 plus the low two
                        // bits of r2, its temperature the top six bits of r2 plus the low nibble
                        // of r3; the second humidity is the high nibble of r3 plus the low six
                        // bits of r4, its temperature the top two bits of r4 plus r5. Humidities
                        // are shifted left 2 and temperatures left 4 before conversion.
                        r4 = buffer[g + 3];
                        r5 = buffer[g + 4];

                        // r1  r2  r3 - r4  r5 - r6 (x6)
                        // The low part of temperature comes from r3 AND is the lower part of r2
                        r = (UInt16)((r2 >> 2) + ((r3 & 0b00001111) << 6));
                        r <<= 4;
                        t = currentT;
                        t = t.AddMinutes(j * AcqInterval);
                        ACQ[j] = new Point(t, Raw2TempHumi(r));
                        r = (UInt16)(r1 + ((r2 & 0b00000011) << 8));
                        r <<= 2;
                        // Humidity is compensated with the temperature just stored at the same
                        // index, read back through j - 1 after the increment.
                        ACQ2[j++] = new Point(t, Raw2Humi(r, ACQ[j - 1].Value));

                        if (j >= NUMACQ) break;

                        // An all-ones second pair ends the data after the first pair of the group.
                        if (r4 == 0xff && r5 == 0xff && ((r3 & 0b11110000) == 0xF0))
                            break;

                        // The high part of temperature comes from r4 and the high bits of r5
                        r = (UInt16)((r5 << 2) + ((r4 & 0b11000000) >> 6));
                        r <<= 4;
                        t = currentT;
                        t = t.AddMinutes(j * AcqInterval);
                        ACQ[j] = new Point(t, Raw2TempHumi(r));
                        // The low part of humidity comes from the high part of r3 and the high bits in r5
                        r = (UInt16)(((r3 & 0b11110000) >> 4) + ((r4 & 0b00111111) << 4));
                        r <<= 2;
                        ACQ2[j++] = new Point(t, Raw2Humi(r, ACQ[j - 1].Value));

                        g += 5;
                        break;

                    default:
                        CommStatus = locRM.GetString("strUnknownType");
                        break;

                }

                // Repeats the end test because a break inside the switch leaves only the switch;
                // this stops the loop when a group's second slot was the end marker.
                if (r3 == 0xFF && (r2 & 0b00001111) == 0x0F) break;
            } // Case j

            // Compute the Mean Kinetic Temperature

            Boolean hi, hi2, ho, ho2;
            // Each case flags any sample above AbsoluteMaximum or below AbsoluteMinimum, computes
            // MKT and sets CommStatus in rising priority: OK, then MKT outside the thresholds,
            // then over maximum or below minimum, then both limits crossed. A NaN MKT skips the
            // threshold test.
            hi = hi2 = ho = ho2 = false;
            switch (UnitType)
            {
                case LoggerType.TEMPSTICK:
                case LoggerType.TSSECURE:
                    foreach (Point d in ACQ)
                    {
                        if (d.Value > AbsoluteMaximum) hi = true;
                        if (d.Value < AbsoluteMinimum) ho = true;
                    }

                    // ActivationEnergy in kJ/mol becomes J/mol for MKTC.
                    this.MKT = new MKTC(ActivationEnergy * 1000).Calculate(ACQ);

                    CommStatus = locRM.GetString("strStatusOK");
                    if (!Double.IsNaN(MKT)) if ((MKT > THTHRESH) || (MKT < TLTHRESH)) CommStatus = locRM.GetString("strStatusMKT");
                    if (hi && ho) CommStatus = locRM.GetString("strStatusOutRange");
                    else
                    {
                        if (hi) CommStatus = locRM.GetString("strStatusOverAbsMax");
                        if (ho) CommStatus = locRM.GetString("strStatusBelowAbsMin");
                    }
                    break;
                case LoggerType.TEMPSTICK2:
                    foreach (Point d in ACQ)
                    {
                        if (d.Value > AbsoluteMaximum) hi = true;
                        if (d.Value < AbsoluteMinimum) ho = true;
                    }

                    this.MKT = new MKTC(ActivationEnergy * 1000).Calculate(ACQ);

                    CommStatus = locRM.GetString("strStatusOK");
                    if (!Double.IsNaN(MKT)) if ((MKT > THTHRESH) || (MKT < TLTHRESH)) CommStatus = locRM.GetString("strStatusMKT");
                    if (hi && ho) CommStatus = locRM.GetString("strStatusOutRange");
                    else
                    {
                        if (hi) CommStatus = locRM.GetString("strStatusOverAbsMax");
                        if (ho) CommStatus = locRM.GetString("strStatusBelowAbsMin");
                    }

                    foreach (Point d in ACQ2)
                    {
                        if (d.Value > AbsoluteMaximum) hi2 = true;
                        if (d.Value < AbsoluteMinimum) ho2 = true;
                    }

                    // The second probe's result is kept apart in MKT2.
                    this.MKT2 = new MKTC(ActivationEnergy * 1000).Calculate(ACQ2);

                    CommStatus = locRM.GetString("strStatusOK");
                    if (!Double.IsNaN(MKT2))
                        if ((MKT2 > THTHRESH) || (MKT2 < TLTHRESH)) CommStatus = locRM.GetString("strStatusMKT");
                    if (hi2 && ho2) CommStatus = locRM.GetString("strStatusOutRange");
                    else
                    {
                        if (hi2) CommStatus = locRM.GetString("strStatusOverAbsMax");
                        if (ho2) CommStatus = locRM.GetString("strStatusBelowAbsMin");
                    }

                    break;
                case LoggerType.HUMISTICK:
                    foreach (Point d in ACQ)
                    {
                        if (d.Value > AbsoluteMaximum) hi = true;
                        if (d.Value < AbsoluteMinimum) ho = true;
                    }

                    // For humidity sticks MKT and the limit checks use only the temperature series
                    // in ACQ.
                    this.MKT = new MKTC(ActivationEnergy * 1000).Calculate(ACQ);

                    CommStatus = locRM.GetString("strStatusOK");
                    if (!Double.IsNaN(MKT)) if ((MKT > THTHRESH) || (MKT < TLTHRESH))
                            CommStatus = locRM.GetString("strStatusMKT");
                    if (hi && ho) CommStatus = locRM.GetString("strStatusOutRange");
                    else
                    {
                        if (hi) CommStatus = locRM.GetString("strStatusOverAbsMax");
                        if (ho) CommStatus = locRM.GetString("strStatusBelowAbsMin");
                    }

                    break;
            }

            return true;
        }

        // Stop Mission
        public bool StopMission(SolnoRel.communicationUSBStick Comm)
        {
            packetUSBStick txPacket = new packetUSBStick();
            packetUSBStick rxPacket = new packetUSBStick();

            if (Comm == null) return false;
            // Control Tempstick
            // First read the control block
            txPacket.kind = packetDirectoryUSBStick.READ_CONFIG;
            txPacket.index = 0x00;
            txPacket.size = 0;

            rxPacket.size = 26;

            try
            {
                Comm.exchangePacket(txPacket, rxPacket, 5000);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            // Send back with the necessary modifications
            txPacket.data = rxPacket.data;
            // Set the stop acquisition bit in Status0
            txPacket.data[0x0D] = 0x80;

            // The write sends the full 26-byte layout that GetInfo reads.
            txPacket.kind = packetDirectoryUSBStick.WRITE_CONFIG;
            txPacket.index = 0x00;
            txPacket.size = 26;

            try
            {
                Comm.putPacket(txPacket);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            return true;
        }

        // Send information block and PREPARE THE STICK READY TO BE PLUGGED
        public bool StartMission(
            SolnoRel.communicationUSBStick Comm,
            Int16 sumNotes,
            uint StartDelay,
            TMLProgressBar.TMLProgressBar ProgressBar)
        {
            if (Comm == null) return false;
            byte[] m1;
            packetUSBStick pin = new packetUSBStick();

            ProgressBar.Value = 0; ProgressBar.Refresh();

            // Format
            pin.kind = packetDirectoryUSBStick.ERASE_INFOS; // Unique key
            pin.index = 0x02; // Cross
            pin.size = 0;
            try
            {
                Comm.putPacket(pin);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            ProgressBar.Value = 10; ProgressBar.Refresh();

            // Delete
            pin.kind = packetDirectoryUSBStick.ERASE_FLASH;
            pin.index = 0x00;
            pin.size = 0;
            try
            {
                Comm.putPacket(pin);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            ProgressBar.Value = 20; ProgressBar.Refresh();

            // Prepare buffer
            // 512 bytes pre-clean
            m1 = BitConverter.GetBytes((Byte)(AbsoluteMinimum + 50));
            buffer[0] = m1[0];
            m1 = BitConverter.GetBytes((Byte)(AbsoluteMaximum + 50));
            buffer[1] = m1[0];
            m1 = BitConverter.GetBytes((UInt32)ActivationEnergy);
            buffer[2] = m1[0];
            buffer[3] = m1[1];
            buffer[4] = m1[2];
            m1 = BitConverter.GetBytes((Byte)(mins2IgnoreStart + 1));
            buffer[5] = m1[0];
            m1 = BitConverter.GetBytes((Byte)(mins2IgnoreStop + 1));
            buffer[6] = m1[0];

            ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            int i;
            i = 7;
            // Strings follow from byte 7, each ended by byte 1 in GetNotes' order, with UnitName
            // ended by byte 2; ASCII encoding writes one byte per character.
            i += encoding.GetBytes(Sender, 0, Sender.Length, buffer, i);
            buffer[i] = 1; i++;
            i += encoding.GetBytes(Receiver, 0, Receiver.Length, buffer, i);
            buffer[i] = 1; i++;
            i += encoding.GetBytes(Operator, 0, Operator.Length, buffer, i);
            buffer[i] = 1; i++;
            i += encoding.GetBytes(Notes, 0, Notes.Length, buffer, i);
            buffer[i] = 1; i++;
            foreach (string s in Objects)
            {
                i += encoding.GetBytes(s, 0, s.Length, buffer, i);
                buffer[i] = 1; i++;
            }
            i += encoding.GetBytes(UnitName, 0, UnitName.Length, buffer, i);
            buffer[i] = 2; i++;
            // nameEnd marks the first byte after the text. Short text is zero-padded to 128, which
            // GetNotes reads as a closed text; the rest up to 383 is spaces, and byte 383 is set
            // to zero so continued text always has a terminator that GetData can find.
            int nameEnd = i; // Last character from the Tempstick Name
            // Send the first 128 bytes
            while (i < 128) buffer[i++] = 0;
            // Send 128 notes2 BYTES
            while (i < 384) buffer[i++] = (byte)' ';
            // ASCII 32 is the new empty
            buffer[383] = 0;

            // Send the first 64 BYTES
            pin.kind = packetDirectoryUSBStick.WRITE_INFO;
            pin.index = 3;
            pin.size = 64;
            // Packet 3 carries bytes 0 to 63 and packet 4 bytes 64 to 127, the two info reads in
            // GetNotes.
            for (int j = 0; j < 64; j++) pin.data[j] = buffer[j];
            try
            {
                Comm.putPacket(pin);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            ProgressBar.Value = 70; ProgressBar.Refresh();

            // Second block
            pin.kind = packetDirectoryUSBStick.WRITE_INFO;
            pin.index = 4;
            pin.size = 64;
            for (int j = 0; j < 64; j++) pin.data[j] = buffer[j + 64];
            try
            {
                Comm.putPacket(pin);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            ProgressBar.Value = 80; ProgressBar.Refresh();

            // Only text that passes byte 128 is sent on, as four 64-byte flash packets covering
            // bytes 128 to 383; each adds 5 to the bar before it is set to 90.
            if (nameEnd > 128)
            {
                for (pin.index = 1; pin.index <= 4; pin.index++)
                {
                    pin.kind = packetDirectoryUSBStick.WRITE_FLASH;
                    pin.size = 64;
                    for (int j = 0; j < 64; j++) pin.data[j] = buffer[j + 128 + (pin.index - 1) * 64];

                    try
                    {
                        Comm.putPacket(pin);
                    }
                    catch (SolnoRel.error e)
                    {
                        Console.WriteLine(e.Message);
                        return false;
                    }
                    ProgressBar.Value += 5; ProgressBar.Refresh();
                }
            }
            ProgressBar.Value = 90; ProgressBar.Refresh();

            pin.kind = packetDirectoryUSBStick.WRITE_CONFIG;
            pin.index = 0x00;
            pin.size = 26;

            // Put START EPOCH
            m1 = BitConverter.GetBytes(StartEpoch);
            // Config layout matches GetInfo: StartEpoch at 0, zero minutes at 4, StartDelay at 8,
            // interval at 12, status 0x04 at 13, read back as STATUS_MPG, a zero sample count at
            // 14, retries from 0x12 to 0x15 and thresholds at 0x16 and 0x18.
            for (int j = 0; j < 4; j++) pin.data[j] = m1[j];

            // Put local epoch
            for (int j = 4; j < 8; j++) pin.data[j] = 0;

            // Put the start delay
            m1 = BitConverter.GetBytes(StartDelay);
            for (int j = 8; j < 12; j++) pin.data[j] = m1[j - 8];

            // Put the acquisition interval
            pin.data[12] = Convert.ToByte(AcqInterval);

            // But permission to start mission
            pin.data[13] = 0x04;

            // Zero Number of acquisitions give room to write from point 0
            for (int j = 14; j < 18; j++) pin.data[j] = 0;

            // Retries IN '0' by default
            if (Retries != 0xff) {
                // A known retry count is lowered by one, never below zero, and written with the
                // 0xAB marker, so 3 becomes 2; 0xFF clears the bytes and marker. Init does not set
                // Retries, so a log that never ran GetInfo has 0 and writes 0 with the marker.
                if (Retries > 0) Retries -= 1;
                pin.data[0x12] = 0;
                pin.data[0x13] = 0;
                pin.data[0x14] = Retries; 
                pin.data[0x15] = 0xAB;
            }
            else
            {
                pin.data[0x12] = 0;
                pin.data[0x13] = 0;
                pin.data[0x14] = 0;
                pin.data[0x15] = 0x00;
            }

            // Thresholds
            m1 = BitConverter.GetBytes((Int16)(THTHRESH * 10));
            pin.data[0x16] = m1[0];
            pin.data[0x17] = m1[1];
            m1 = BitConverter.GetBytes((Int16)(TLTHRESH * 10));
            pin.data[0x18] = m1[0];
            pin.data[0x19] = m1[1];

            // Put the control block
            try
            {
                Comm.putPacket(pin);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            ProgressBar.Value = 100; ProgressBar.Refresh();
            return true;
        }

        // Set Calib values
        public bool SetCalib(
            SolnoRel.communicationUSBStick Comm)
        {
            if (Comm == null) return false;
            byte[] m;
            packetUSBStick pin = new packetUSBStick();

            // Erase before sorting
            pin.kind = packetDirectoryUSBStick.ERASE_INFOS;
            pin.index = 0x01;
            pin.size = 0;
            try
            {
                Comm.putPacket(pin);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            /* Prepare buffer */
            buffer[0] = 0;
            buffer[1] = 1;
            // Ref Nº 7715
            buffer[2] = 0;
            buffer[3] = 0;
            buffer[4] = 0;
            // Tempstick model
            buffer[5] = 0x06;
            buffer[6] = 0x2B;
            // tempstick
            buffer[7] = 0x00;
            // Calibration Key
            buffer[8] = 0x55;
            buffer[9] = 0x55;
            // Parameters
            // NTC calibration
            m = BitConverter.GetBytes(ntcParams[0]);
            buffer[10] = m[0];
            buffer[11] = m[1];
            buffer[12] = m[2];
            buffer[13] = m[3];
            m = BitConverter.GetBytes(ntcParams[1]);
            buffer[14] = m[0];
            buffer[15] = m[1];
            buffer[16] = m[2];
            buffer[17] = m[3];
            m = BitConverter.GetBytes(ntcParams[2]);
            buffer[18] = m[0];
            buffer[19] = m[1];
            buffer[20] = m[2];
            buffer[21] = m[3];
            m = BitConverter.GetBytes(ntcParams[3]);
            buffer[22] = m[0];
            buffer[23] = m[1];
            buffer[24] = m[2];
            buffer[25] = m[3];
            m = BitConverter.GetBytes(puComparison);
            buffer[26] = m[0];
            buffer[27] = m[1];
            buffer[28] = m[2];
            buffer[29] = m[3];
            m = BitConverter.GetBytes(puParallel);
            buffer[30] = m[0];
            buffer[31] = m[1];
            buffer[32] = m[2];
            buffer[33] = m[3];

            // Send this packet
            pin.kind = packetDirectoryUSBStick.WRITE_INFO;
            pin.index = 0x01;
            pin.size = 64;
            for (int i = 0; i < 64; i++) pin.data[i] = buffer[i];
            try
            {
                Comm.putPacket(pin);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            return true;
        }

        // Init retries into an opened mission
        public bool initRetries(
            SolnoRel.communicationUSBStick Comm,
            Byte Retries,
            TMLProgressBar.TMLProgressBar ProgressBar)
        {
	        ProgressBar.Value = 0;
	        ProgressBar.Refresh();
            if (Comm == null) return false;

		    ProgressBar.Value = 10;
		    ProgressBar.Refresh();

	        // CODIGO PARA INICIAR EL STICK
	        byte[] m1;
	        packetUSBStick pin = new packetUSBStick();
	        packetUSBStick p = new packetUSBStick();

            // Control Tempstick
            // First read the control block
            pin.kind = 0x83;
            pin.index = 0x00;
            pin.size = 0;

            p.size = 26;

            try
            {
                Comm.exchangePacket(pin, p, 5000);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            // Send again with the necessary modifications
            pin.data = p.data;

		    ProgressBar.Value = 60;
		    ProgressBar.Refresh();

	        // Set the time to current time
	        // The value must be changed into UTC
            m1 = BitConverter.GetBytes((UInt32)((DateTime.Now.ToUniversalTime()) - new DateTime(2000, 1, 1)).TotalSeconds);
            for (int i = 0; i < 4; i++) pin.data[i] = m1[i];

		    // Set the number of allowed retries 
		    //This is a programming operation in the emergency situation
            if (Retries != 0xff)
            {
                pin.data[0x12] = 0;
                pin.data[0x13] = 0;
                pin.data[0x14] = Retries;
                pin.data[0x15] = 0xAB;
            }
            else
            {
                pin.data[0x12] = 0;
                pin.data[0x13] = 0;
                pin.data[0x14] = 0;
                pin.data[0x15] = 0;
            }

            pin.kind = 0x00;
            pin.index = 0x00;
            pin.size = 26;

            try
            {
                Comm.putPacket(pin);
            }
            catch (SolnoRel.error e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

		    ProgressBar.Value = 100;
		    ProgressBar.Refresh();

            return true;
        }

        /// <summary>
        /// Reads a whole record over the other link as nine 512-byte memory packets and decodes it
        /// in one pass. The 4608 bytes hold config from 128 with GetInfo's offsets, calibration
        /// from 256 with GetCalibration's, info and notes from 384 with GetNotes', and samples from
        /// 512 on. Counting and decoding follow GetData, but NUMACQ is lowered to the counted value
        /// when fewer samples are found, and humidity sticks get fixed limits.
        /// </summary>
        public bool GetDataSRI(
            SolnoRel.communication Comm)
        {
            if (Comm == null) return false;
            packet idata = new packet();
            packet odata = new packet();
            int i, j;
            int l = 0, k = 0;

            // Read the 4608 bytes in nine packets
            // Header plus data
            for (i = 0; i < 9; i++)
            {
                idata.type = packetDirectory.PKT_MEM_READ;
                // Each record spans nine packets, so Index 2 reads sequences 0x112 to 0x11A.
                idata.sequence = (ushort)(0x100 + 9 * Index + i);
                idata.size = 0;

                try
                {
                    Comm.exchangePacket(idata, odata, 5000);
                }
                catch (SolnoRel.error e)
                {
                    Console.WriteLine(e.Message);
                    return false;
                }
                // Packets are appended at l, filling the buffer to its full 4608 bytes.
                for (j = 0; j < Math.Min(odata.size, (ushort)512); j++) buffer[l + j] = odata.contentReadByte(j);
                l += j;
            }

            // Get information from buffer
            Epoch = GMT2LT(new DateTime(2000, 1, 1).AddSeconds(BitConverter.ToUInt32(buffer, 128)));
            GlobalTime = GMT2LT(Epoch.AddMinutes(BitConverter.ToUInt32(buffer, 0x84)));

            // Offsets are 128 plus GetInfo's: 142 is the count, 146 holds TNUMACQ, and 150 and 152
            // the thresholds in tenths.
            NUMACQ = (double)BitConverter.ToUInt32(buffer, 142);

            if (NUMACQ != 0) StartDelay = GMT2LT(Epoch.AddMinutes(BitConverter.ToUInt32(buffer, 0x88))); // StartDelay is example of Epoch
            else StartDelay = GMT2LT((new DateTime(2000, 1, 1)).AddMinutes(BitConverter.ToUInt32(buffer, 0x88)));

            AcqInterval = (Int16)buffer[0x8c];
            if ((buffer[0x8d] & 4) == 4) STATUS_MPG = true; else STATUS_MPG = false;
            if ((buffer[0x8d] & 8) == 8) STATUS_MIP = true; else STATUS_MIP = false;
            if ((buffer[0x8d] & 0x10) == 0x10) STATUS_MCL = true; else STATUS_MCL = false;
            if ((buffer[0x8d] & 0x20) == 0x20) STATUS_EMCL = true; else STATUS_EMCL = false;
            if ((buffer[0x8d] & 0x40) == 0x40) STATUS_MEMFULL = true; else STATUS_MEMFULL = false;
            if ((buffer[0x8d] & 0x80) == 0x80) STATUS_STOPACQ = true; else STATUS_STOPACQ = false;

            TNUMACQ = (double)BitConverter.ToUInt32(buffer, 146);
            THTHRESH = (double)BitConverter.ToInt16(buffer, 150) / 10;
            TLTHRESH = (double)BitConverter.ToInt16(buffer, 152) / 10;

            // Calibration block at 256: month byte at 258, serial and type from 259, constants
            // from 266, each 256 past GetCalibration's offset.
            if (buffer[258] == 0 || buffer[258] >= 120) CalibDate = (new DateTime(2000, 1, 1)).AddMonths(buffer[258]);
            else CalibDate = (new DateTime(2021, 1, 1)).AddMonths(buffer[258]);
            SerialNumber = BitConverter.ToString(buffer, 259, 7);
            UnitType = (LoggerType)buffer[259];

            switch (UnitType)
            {
                case LoggerType.TEMPSTICK:
                case LoggerType.TSSECURE:
                    ntcParams = new float[4];
                    ntcParams[0] = BitConverter.ToSingle(buffer, 266);
                    ntcParams[1] = BitConverter.ToSingle(buffer, 270);
                    ntcParams[2] = BitConverter.ToSingle(buffer, 274);
                    ntcParams[3] = BitConverter.ToSingle(buffer, 278);
                    puComparison = BitConverter.ToSingle(buffer, 282);
                    puParallel = BitConverter.ToSingle(buffer, 286);
                    break;
                case LoggerType.TEMPSTICK2:
                    ntcParams = new float[4];
                    ntcParams[0] = BitConverter.ToSingle(buffer, 266);
                    ntcParams[1] = BitConverter.ToSingle(buffer, 270);
                    ntcParams[2] = BitConverter.ToSingle(buffer, 274);
                    ntcParams[3] = BitConverter.ToSingle(buffer, 278);
                    puComparison = BitConverter.ToSingle(buffer, 282);
                    puParallel = BitConverter.ToSingle(buffer, 286);
                    ntcParams2 = new float[4];
                    ntcParams2[0] = BitConverter.ToSingle(buffer, 290);
                    ntcParams2[1] = BitConverter.ToSingle(buffer, 294);
                    ntcParams2[2] = BitConverter.ToSingle(buffer, 298);
                    ntcParams2[3] = BitConverter.ToSingle(buffer, 302);
                    puComparison2 = BitConverter.ToSingle(buffer, 306);
                    puParallel2 = BitConverter.ToSingle(buffer, 310);
                    break;
                case LoggerType.HUMISTICK:
                    CalibrationKey = BitConverter.ToInt16(buffer, 266);
                    if (CalibrationKey == 0x1234)
                    {
                        hCParams = new float[3];
                        hCParams[0] = BitConverter.ToSingle(buffer, 268);
                        hCParams[1] = BitConverter.ToSingle(buffer, 272);
                        hCParams[2] = BitConverter.ToSingle(buffer, 276);

                        hTParams = new float[2];
                        hTParams[0] = BitConverter.ToSingle(buffer, 280);
                        hTParams[1] = BitConverter.ToSingle(buffer, 284);
                    }
                    else
                    {
                        hCParams = new float[3];
                        hCParams[0] = -2.0468F;
                        hCParams[1] = 0.0367F;
                        hCParams[2] = -1.5955E-6F;
                        hTParams = new float[2];
                        hTParams[0] = -39.63F;
                        hTParams[1] = 0.01F;
                    }
                    break;
            }

            // Read buffer from READY byte
            UnitName = Receiver = Sender = Operator = Notes = "";
            // Info block at 384 decoded as in GetNotes, with the same offsets and fallbacks.
            AbsoluteMinimum = buffer[384] - 50;
            AbsoluteMaximum = buffer[385] - 50;
            ActivationEnergy = (UInt16)buffer[386] + (UInt16)(buffer[387] << 8) + (uint)(buffer[388] << 16);
            if (ActivationEnergy != 0) CriteriaEnabled = true;
            else
            {
                CriteriaEnabled = false;
                ActivationEnergy = 83;
            }
            if (ActivationEnergy < 0 || ActivationEnergy > 300) ActivationEnergy = 83; // Set to standard values
            mins2IgnoreStart = (double)buffer[389] - 1;
            mins2IgnoreStop = (double)buffer[390] - 1;

            if (UnitType == LoggerType.HUMISTICK)
            {
                // Humidity records ignore the stored criteria and use fixed limits of -20 and 65
                // with the default activation energy.
                CriteriaEnabled = false;
                AbsoluteMinimum = -20.0f;
                AbsoluteMaximum = 65.0f;
                ActivationEnergy = 83;
                mins2IgnoreStart = 0;
                mins2IgnoreStop = 0;
            }

            NotesClosed = false;
            // A zero in bytes 391 to 511 means the text ended inside the info area; otherwise it
            // continues into the data area.
            for (j = 391; j < 512; j++)
            {
                if (buffer[j] == 0)
                {
                    NotesClosed = true;
                    break;
                }
            }

            // Format:
            // Sender is the first
            // Receiver is the second
            // Operator is the third
            // NOTES are the fourth
            // ASCII(0) -> empty
            // ASCII(1) -> text delimiter
            // Between 391 INITIAL STRING PART
            string r;
            r = "";
            k = 391;
            i = 0;
            Objects.Clear();
            // Same delimiter scan as GetNotes, starting at 391 and allowed to run up to 767.
            while (k < 768)
            {
                if (buffer[k] >= 128)
                {
                    NotesClosed = true;
                    break;
                }
                if (buffer[k] == 1)
                {
                    switch (i)
                    {
                        case 0: Sender = r; i++; break;
                        case 1: Receiver = r; i++; break;
                        case 2: Operator = r; i++; break;
                        case 3:
                            Notes = r;
                            i++;
                            break;
                        default: Objects.Add(r); break;
                    }
                    r = "";
                }
                else if (buffer[k] == 2)
                {
                    UnitName = r;
                    break;
                }
                else r += Convert.ToChar(buffer[k]);
                k++;
            }
            if (i == 0) Notes = r;

            // Trap the next even byte
            if (k < 511) k = 512;
            else if ((k & 1) == 1) k++;

            // Now we are READY to read the output
            // Look for the last 0x00 from the ready signal
            l = k;
            // k points past the text: any stop before 511 moves it to 512, the start of the data
            // area, and a later stop is rounded up to even. Unclosed notes are then skipped to
            // their zero and the next even offset as in GetData; with no zero within 256 bytes
            // samples start at k. Example: text ending at 450 gives 512.
            if (!NotesClosed)
            {
                while (l < k + 256)
                {
                    if (buffer[l] == 0) break;
                    l++;
                }
                if (l < k + 256)
                {
                    l++;
                    if ((l & 1) == 1) l++; // G has to BE PAR
                }
                else l = k;
            }
            else l = k;

            // Count the number of samples 
            i = l;
            // Counting mirrors GetData, but the bound stops 2 or 4 bytes short of the buffer end
            // so the look-ahead reads stay inside the array.
            k = 0;
            // I detects the last 0xFFF0x -> On H and T the array is interleaved
            while (i < buffer.Length - (UnitType == LoggerType.HUMISTICK ? 4 : 2))
            {
                if (UnitType == LoggerType.HUMISTICK)
                {
                    byte r11, r12, r13, r21, r22;
                    r11 = buffer[i];
                    r12 = buffer[i + 1];
                    r13 = buffer[i + 2];
                    r21 = buffer[i + 3];
                    r22 = buffer[i + 4];
                    if ((r11 == 0xff) && (r12 == 0xff) && ((r13 & 0b00001111) == 0x0f)) break;
                    else if ((r21 == 0xff) && (r22 == 0xff) && ((r13 & 0b11110000) == 0xf0)) { k++; break; }
                    else { k += 2; i += 5; }
                }
                else if (UnitType == LoggerType.TEMPSTICK || UnitType == LoggerType.TEMPSTICK2 || UnitType == LoggerType.TSSECURE)
                {
                    byte r1, r2, r3;
                    r1 = buffer[i];
                    r2 = buffer[i + 1];
                    r3 = buffer[i + 2];
                    if ((r1 == 0xff) && ((r2 & 0b11110000) == 0xf0)) break;
                    if ((r3 == 0xff) && ((r2 & 0b00001111) == 0x0f)) { k++; break; }
                    if (UnitType == LoggerType.TEMPSTICK) k += 2;
                    if (UnitType == LoggerType.TSSECURE) k += 2;
                    if (UnitType == LoggerType.TEMPSTICK2) k++;
                    i += 3;
                }
                else
                {
                    CommStatus = locRM.GetString("strUnknownType");
                    return false;
                }
            }
            // When fewer samples were counted than the device reported, NUMACQ is lowered to
            // match, so the decode loop stops at the counted end.
            if (k > NUMACQ) k = (ushort)NUMACQ;
            else NUMACQ = k;
            ACQ = new Point[k];
            ACQ2 = new Point[k];

            k = 0;
            UInt16 raw;
            DateTime t;
            DateTime currentT = StartDelay;
            // Decoding as in GetData, with l as the read offset and k as the sample index.
            while (l < 512 + 256 * 16 + 509)
            {
                if (k >= NUMACQ) break;

                byte r1, r2, r3;
                r1 = buffer[l];
                r2 = buffer[l + 1];
                r3 = buffer[l + 2];
                if (UnitType == LoggerType.HUMISTICK)
                {
                    if ((r1 == 0xff) && (r2 == 0xff) && ((r3 & 0b00001111) == 0x0f))
                        break;
                }
                else
                {
                    if ((r1 == 0xff) && ((r2 & 0b11110000) == 0xf0)) break;
                }

                switch (UnitType)
                {
                    case LoggerType.TEMPSTICK:
                    case LoggerType.TSSECURE:
                        // r1 y r2 contienen una temperatura
                        raw = r1;
                        raw <<= 4;
                        raw += (byte)((r2 & 0b11110000) >> 4);
                        t = currentT;
                        t = t.AddMinutes(k * AcqInterval);
                        ACQ[k++] = new Point(t, Raw2Temp(raw));

                        if (r3 == 0xff && (r2 & 0b00001111) == 0x0f)
                            break;
                        if (k == NUMACQ) break;

                        raw = (byte)(r2 & 0b00001111);
                        raw <<= 8;
                        raw += r3;
                        t = currentT;
                        t = t.AddMinutes(k * AcqInterval);
                        ACQ[k++] = new Point(t, Raw2Temp(raw));

                        l += 3;
                        break;
                    case LoggerType.TEMPSTICK2:
                        // r1 y r2 contienen una temperatura
                        raw = r1;
                        raw <<= 4;
                        raw += (byte)((r2 & 0b11110000) >> 4);
                        t = currentT;
                        t = t.AddMinutes(k * AcqInterval);
                        ACQ[k] = new Point(t, Raw2Temp(raw));

                        if (r3 == 0xff && (r2 & 0b00001111) == 0x0F)
                            break;
                        if (k == NUMACQ) break;

                        raw = (byte)(r2 & 0b00001111);
                        raw <<= 8;
                        raw += r3;
                        t = currentT;
                        t = t.AddMinutes(k * AcqInterval);
                        ACQ2[k++] = new Point(t, Raw2Temp2(raw));

                        l += 3;
                        break;
                    case LoggerType.HUMISTICK:
                        Byte r4, r5;
                        r4 = buffer[l + 3];
                        r5 = buffer[l + 4];

                        // r1  r2  r3 - r4  r5 - r6 (x6)
                        // The low part of temperature comes from r3 AND is the lower part of r2
                        raw = (UInt16)((r2 >> 2) + ((r3 & 0b00001111) << 6));
                        raw <<= 4;
                        t = currentT;
                        t = t.AddMinutes(k * AcqInterval);
                        ACQ[k] = new Point(t, Raw2TempHumi(raw));
                        raw = (UInt16)(r1 + ((r2 & 0b00000011) << 8));
                        raw <<= 2;
                        ACQ2[k++] = new Point(t, Raw2Humi(raw, ACQ[k - 1].Value));

                        // An all-ones second pair ends the data after the first pair; the check
                        // after the switch then leaves the loop.
                        if (r4 == 0xff && r5 == 0xff && ((r3 & 0b11110000) == 0xF0))
                            break;

                        // The high part of temperature comes from r4 and the high bits of r5
                        raw = (UInt16)((r5 << 2) + ((r4 & 0b11000000) >> 6));
                        raw <<= 4;
                        t = currentT;
                        t = t.AddMinutes(k * AcqInterval);
                        ACQ[k] = new Point(t, Raw2TempHumi(raw));
                        // The low part of humidity comes from the high part of r3 and the high bits in r5
                        raw = (UInt16)(((r3 & 0b11110000) >> 4) + ((r4 & 0b00111111) << 4));
                        raw <<= 2;
                        ACQ2[k++] = new Point(t, Raw2Humi(raw, ACQ[k - 1].Value));

                        l += 5;
                        break;

                    default:
                        CommStatus = locRM.GetString("strUnknownType");
                        break;
                }

                if (r3 == 0xFF && (r2 & 0b00001111) == 0x0F) break;
            } // Case l

            // Compute the Mean Kinetic Temperature

            Boolean hi, hi2, ho, ho2;
            hi = hi2 = ho = ho2 = false;
            switch (UnitType)
            {
                case LoggerType.TEMPSTICK:
                case LoggerType.TSSECURE:
                    foreach (Point d in ACQ)
                    {
                        // Stops at the first unfilled slot, since decoding can end before the
                        // array is full.
                        if (d == null) break;
                        if (d.Value > AbsoluteMaximum) hi = true;
                        if (d.Value < AbsoluteMinimum) ho = true;
                    }

                    this.MKT = new MKTC(ActivationEnergy * 1000).Calculate(ACQ);

                    CommStatus = locRM.GetString("strStatusOK");
                    if (!Double.IsNaN(MKT)) if ((MKT > THTHRESH) || (MKT < TLTHRESH))
                            CommStatus = locRM.GetString("strStatusMKT");
                    if (hi && ho) CommStatus = locRM.GetString("strStatusOutRange");
                    else
                    {
                        if (hi) CommStatus = locRM.GetString("strStatusOverAbsMax");
                        if (ho) CommStatus = locRM.GetString("strStatusBelowAbsMin");
                    }
                    break;
                case LoggerType.TEMPSTICK2:
                    foreach (Point d in ACQ)
                    {
                        if (d == null) break;
                        if (d.Value > AbsoluteMaximum) hi = true;
                        if (d.Value < AbsoluteMinimum) ho = true;
                    }

                    this.MKT = new MKTC(ActivationEnergy * 1000).Calculate(ACQ);

                    CommStatus = locRM.GetString("strStatusOK");
                    if (!Double.IsNaN(MKT)) if ((MKT > THTHRESH) || (MKT < TLTHRESH))
                            CommStatus = locRM.GetString("strStatusMKT");
                    if (hi && ho) CommStatus = locRM.GetString("strStatusOutRange");
                    else
                    {
                        if (hi) CommStatus = locRM.GetString("strStatusOverAbsMax");
                        if (ho) CommStatus = locRM.GetString("strStatusBelowAbsMin");
                    }

                    foreach (Point d in ACQ2)
                    {
                        if (d == null) break;
                        if (d.Value > AbsoluteMaximum) hi2 = true;
                        if (d.Value < AbsoluteMinimum) ho2 = true;
                    }

                    this.MKT2 = new MKTC(ActivationEnergy * 1000).Calculate(ACQ2);

                    CommStatus = locRM.GetString("strStatusOK");
                    if (!Double.IsNaN(MKT2)) if ((MKT2 > THTHRESH) || (MKT2 < TLTHRESH))
                            CommStatus = locRM.GetString("strStatusMKT");
                    if (hi2 && ho2) CommStatus = locRM.GetString("strStatusOutRange");
                    else
                    {
                        if (hi2) CommStatus = locRM.GetString("strStatusOverAbsMax");
                        if (ho2) CommStatus = locRM.GetString("strStatusBelowAbsMin");
                    }
                    break;
                case LoggerType.HUMISTICK:
                    foreach (Point d in ACQ)
                    {
                        if (d.Value > AbsoluteMaximum) hi = true;
                        if (d.Value < AbsoluteMinimum) ho = true;
                    }

                    this.MKT = new MKTC(ActivationEnergy * 1000).Calculate(ACQ);

                    CommStatus = locRM.GetString("strStatusOK");
                    if (!Double.IsNaN(MKT)) if ((MKT > THTHRESH) || (MKT < TLTHRESH))
                            CommStatus = locRM.GetString("strStatusMKT");
                    if (hi && ho) CommStatus = locRM.GetString("strStatusOutRange");
                    else
                    {
                        if (hi) CommStatus = locRM.GetString("strStatusOverAbsMax");
                        if (ho) CommStatus = locRM.GetString("strStatusBelowAbsMin");
                    }

                    break;
            }

            return true;
        }

        // Code for calculating the mean kinetic temperature
        public class MKTC
        {
            /// <summary>
            /// Activation energy in J/mol, ΔH in the standard mean kinetic temperature formula;
            /// GetData and GetDataSRI pass ActivationEnergy times 1000.
            /// </summary>
            private Double DH;

            public MKTC(Double DH)
            {
                this.DH = DH;
            }

            /// <summary>
            /// Computes the mean kinetic temperature in degrees Celsius: each value v adds
            /// exp(-ΔH/(R*(v + 273.15))) with the gas constant 8.3144 J/(mol*K), and the result is
            /// ΔH/R over -ln of the mean contribution, minus 273.15. If every value is 20 the
            /// result is 20. A null entry or any exception yields NaN; an empty array yields
            /// -273.15 because MKT stays 0.
            /// </summary>
            public Double Calculate(Point[] data)
            {
                Double[] Terms = new Double[13];
                // R holds DH divided by the gas constant, in kelvin.
                Double R = DH / 8.3144;
                Double N = 0;
                int idx;
                Double sum, MKT = 0;

                // Terms filling
                // Up to -40 included
                try
                {
                    for (int i = 0; i < Terms.Length; i++) Terms[i] = 0.0;
                    // This loop computes the contribution to every term of Terms vector
                    foreach (Point d in data)
                    {
                        // Bin index is 4 plus the value over ten, rounded with Math.Round's
                        // round-half-to-even default: -40 and below go to 0, above 80 to 12, 23 to
                        // 6 and 35 to 8, since 3.5 rounds to 4. The bins are summed again below,
                        // so only their total matters.
                        if (d.Value < -40) idx = 0;
                        else if (d.Value > 80) idx = 12;
                        else idx = (int)(4 + Math.Round(d.Value / 10));

                        Terms[idx] += Math.Exp(-R / (d.Value + 273.15));
                        N++;
                    }

                    sum = 0;
                    foreach (Double l in Terms) sum += l;
                    if (N > 0)
                    {
                        // Example: with R at 10000 K and every sample at 26.85 degrees, 300 K,
                        // sum/N is exp(-33.33), so MKT is 10000/33.33 = 300 K, returned as 26.85.
                        MKT = R / (-Math.Log(sum / N));
                    }
                }
                catch (Exception)
                {
                    MKT = Double.NaN;
                }

                // NaN stays NaN after the subtraction, which the status checks in GetData test
                // for.
                return MKT - 273.15;
            }

            /// <summary>
            /// List overload with the same calculation as the array version; the two should be
            /// changed together.
            /// </summary>
            public Double Calculate(List<Point> data)
            {
                Double[] Terms = new Double[13];
                Double R = DH / 8.3144;
                Double N = 0;
                int idx;
                Double sum, MKT = 0;

                // Terms filling
                // Up to -40 included
                try
                {
                    for (int i = 0; i < Terms.Length; i++) Terms[i] = 0.0;
                    // This loop computes the contribution to every term of Terms vector
                    foreach (Point d in data)
                    {
                        if (d.Value < -40) idx = 0;
                        else if (d.Value > 80) idx = 12;
                        else idx = (int)(4 + Math.Round(d.Value / 10));

                        Terms[idx] += Math.Exp(-R / (d.Value + 273.15));
                        N++;
                    }

                    sum = 0;
                    foreach (Double l in Terms) sum += l;
                    if (N > 0)
                    {
                        MKT = R / (-Math.Log(sum / N));
                    }
                }
                catch (Exception)
                {
                    MKT = Double.NaN;
                }

                return MKT - 273.15;
            }
        }
    }
}
