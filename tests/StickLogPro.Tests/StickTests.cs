/*
 * Runs the logger stick's jobs end to end against stick description files written per test into a
 * temporary folder that FTD2XX_DEVICES and the program settings point at. Stick lays out the
 * config, info and flash blocks as the program reads them, and the tests then drive TSI and LOG
 * directly, or the main window and the start, retries and mission forms through their private
 * handlers. Auto refresh is exercised by calling the background worker's handlers on the test
 * thread. The constructor must run before a stick is opened, and Dispose restores every setting
 * and removes the folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using StickLogPro.Properties;
using Xunit;

namespace StickLogPro.Tests
{
    /// <summary>
    /// The logger stick jobs, run through the program's own classes (fSLP → TSI → LOG →
    /// communicationUSBStick → deviceUSB) against a stick of the ftd2xx stand-in that each test
    /// writes in a temporary folder. Form logic is reached through its handlers by reflection.
    /// </summary>
    public class StickTests : IDisposable
    {
        /// <summary>
        /// The program's own string table, so expected texts such as strStopped match what the
        /// window shows.
        /// </summary>
        static readonly ResourceManager RM = new ResourceManager("StickLogPro.Strings", typeof(LOG).Assembly);
        /// <summary>
        /// Mission start in UTC, so the stored seconds do not depend on the machine's zone; Reading
        /// gives back local times.
        /// </summary>
        static readonly DateTime Epoch = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc);
        // NTC with a negligible parallel resistor: T = 1 / (A0 + A1 ln raw) - 273.15.
        const float A0 = 0.0014509f, A1 = 0.00025f, A0b = 0.0015509f;
        /// <summary>
        /// Status byte values: 80 for a stopped mission and 08 for a running one, as the stop and
        /// download tests read them back.
        /// </summary>
        const byte Stopped = 0x80, Running = 0x08;

        /// <summary>
        /// One folder per test instance, keeping the stick files and downloads of different tests
        /// apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "sticktest_" + Guid.NewGuid().ToString("N"));
        readonly string stick;
        /// <summary>
        /// Settings this class overwrites; StopOnDownload and OptDataPathEnabled are set only by
        /// the tests that need them, yet restored like the rest.
        /// </summary>
        static readonly string[] settingNames = { "SettingsPath", "DataPath", "OptionalDataPath", "OptDataPathEnabled", "StopOnDownload", "ProfilePath" };
        readonly object[] savedSettings;

        public StickTests()
        {
            // dev holds the stick file, data and copy receive downloads, and profiles holds the
            // start form's saved profiles.
            foreach (string sub in new[] { "dev", "data", "copy", "profiles" }) Directory.CreateDirectory(Path.Combine(dir, sub));
            stick = Path.Combine(dir, "dev", "stick.tsi");
            // The device library lists the files of this folder as attached devices, so the stick
            // exists only while this test runs.
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", Path.Combine(dir, "dev"));
            savedSettings = settingNames.Select(n => Settings.Default[n]).ToArray();
            // Paths end with "/" because the program appends file names to them directly.
            Settings.Default.SettingsPath = dir + "/";
            Settings.Default.DataPath = Path.Combine(dir, "data") + "/";
            Settings.Default.OptionalDataPath = Path.Combine(dir, "copy") + "/";
            Settings.Default.ProfilePath = Path.Combine(dir, "profiles") + "/";
        }

        public void Dispose()
        {
            // Restores the settings before the folder is deleted, so no later test keeps paths
            // into it.
            for (int i = 0; i < settingNames.Length; i++) Settings.Default[settingNames[i]] = savedSettings[i];
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", null);
            Directory.Delete(dir, true);
        }

        // ------------------------------------------------------------ the stick's device file

        static string Hex(byte[] b)
        {
            StringBuilder s = new StringBuilder();
            // Starts a new line with a leading space every 32 bytes, the continuation format of
            // the device file.
            for (int i = 0; i < b.Length; i++) s.Append(i % 32 == 0 ? "\n " : "").Append(' ').Append(b[i].ToString("X2"));
            return s.ToString();
        }

        static byte[] Floats(params float[] f) { return f.SelectMany(BitConverter.GetBytes).ToArray(); }
        /// <summary>
        /// Six floats: a0, A1, two zero terms, comparison 4096 and a parallel resistance of 1e30,
        /// which makes the parallel term negligible.
        /// </summary>
        static byte[] Ntc(float a0) { return Floats(a0, A1, 0, 0, 4096f, 1e30f); }
        /// <summary>
        /// For raw 2000: ln 2000 = 7.6009, 0.00025 × 7.6009 + 0.0014509 = 0.0033511, 1 / 0.0033511
        /// = 298.41 K, so about 25.26 °C.
        /// </summary>
        static double Celsius(int raw, float a0 = A0) { return 1 / (a0 + A1 * Math.Log(raw)) - 273.15; }

        /// <summary>12-bit values packed two in three bytes; an odd count ends with FFF.</summary>
        static byte[] Pack12(params int[] v)
        {
            List<byte> b = new List<byte>();
            for (int i = 0; i < v.Length; i += 2)
            {
                // An odd count fills the last slot with FFF.
                int second = i + 1 < v.Length ? v[i + 1] : 0xFFF;
                // 2000 (7D0) and 2100 (834) pack as 7D, 08, 34: the first value's high 8 bits, its
                // low nibble with the second's high nibble, then the second's low byte.
                b.AddRange(new[] { (byte)(v[i] >> 4), (byte)((v[i] & 0xF) << 4 | second >> 8), (byte)second });
            }
            return b.ToArray();
        }

        /// <summary>Limits 0..40 °C, energy 83, then sender, receiver, operator, notes, objects, name.</summary>
        static byte[] Notes(string text) { return new byte[] { 50, 90, 83, 0, 0, 1, 1 }.Concat(Encoding.ASCII.GetBytes(text)).ToArray(); }
        const string ShortNotes = "Depot\u0001Clinic\u0001Ann\u0001Keep cold\u0001TRUCK-1\u0002\0";

        /// <summary>
        /// A stick holding a mission that started one hour after Epoch: `count` readings every 10
        /// minutes, thresholds 15..25 °C. The first 128 bytes of the notes fill info blocks 3-4;
        /// flash is given from page 1.
        /// </summary>
        void Stick(LOG.LoggerType type, byte status, int count, byte[] calib, byte[] sensors, byte[] notes, byte[] flash, byte month = 65, string firmware = "TempstickII   Version 10.02 ")
        {
            List<byte> config = new List<byte>();
            config.AddRange(BitConverter.GetBytes((uint)(Epoch - new DateTime(2000, 1, 1)).TotalSeconds));
            // The second word is 60 + 10 × count minutes, the time of the reading after the last;
            // then the 60-minute start delay.
            config.AddRange(BitConverter.GetBytes((uint)(60 + 10 * count)));
            config.AddRange(BitConverter.GetBytes(60u));
            // Interval 10 minutes, then the status byte at offset 13, which the download test
            // reads back with Config()[13].
            config.AddRange(new byte[] { 10, status });
            config.AddRange(BitConverter.GetBytes((uint)count));
            config.AddRange(BitConverter.GetBytes((uint)count));
            // High and low thresholds in tenths of a degree, 250 and 150.
            config.AddRange(BitConverter.GetBytes((short)250));
            config.AddRange(BitConverter.GetBytes((short)150));
            // Identity block: a 0, a 1, the calibration month, the type, then the serial's six
            // bytes and the calibration.
            byte[] info1 = new byte[] { 0, 1, month, (byte)type, 0x24, 0x0C, 0x15, 0x6A, 0x11, 0x01 }.Concat(calib).ToArray();
            // The notes are split into two 64-byte info blocks; the caller puts any notes beyond
            // 128 bytes at the start of flash.
            File.WriteAllText(stick, "config:" + Hex(config.ToArray()) + "\ninfo1:" + Hex(info1) +
                "\ninfo3:" + Hex(notes.Take(64).ToArray()) + "\ninfo4:" + Hex(notes.Skip(64).Take(64).ToArray()) +
                "\nsensors:" + Hex(sensors) + "\nresets: 00 02\nfirmware:" + Hex(Encoding.ASCII.GetBytes(firmware)) +
                "\nflash:" + Hex(flash) + "\n");
        }

        void SimpleStick(byte status, params int[] raws)
        {
            // The sensors bytes 08 9E make the current reading raw 89E.
            Stick(LOG.LoggerType.TEMPSTICK, status, raws.Length, Ntc(A0), new byte[] { 0x08, 0x9E }, Notes(ShortNotes), Pack12(raws));
        }

        byte[] Config()
        {
            // The stick rewrites its file when the program writes to it, so reading config
            // afterwards shows what the program stored.
            string line = File.ReadAllLines(stick).First(l => l.StartsWith("config:"));
            // Substring(7) skips "config:", and continuation lines are not needed here because the
            // whole config fits in one row of 32.
            return line.Substring(7).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(t => Convert.ToByte(t, 16)).ToArray();
        }

        static DateTime Reading(int k) { return Epoch.AddMinutes(60 + 10 * k).ToLocalTime(); }

        static TSI Open()
        {
            // Connect(0) opens the first device listed in the dev folder.
            TSI tsi = new TSI(new TMLProgressBar.TMLProgressBar(), RM);
            tsi.Connect(0);
            Assert.True(tsi.Connected);
            return tsi;
        }

        // ------------------------------------------------------------ forms

        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string method, params object[] args)
        {
            // With no arguments this passes (null, EventArgs.Empty), as a click or tick would; a
            // worker's handler gets its own sender and arguments.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(o, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        /// <summary>Answers the next modal dialog of type T from inside its own message loop.</summary>
        static void WhenShown<T>(Action<T> answer) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Idle fires inside the modal dialog's message loop, so the dialog is found while
                // ShowDialog is still waiting.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible);
                if (dialog == null) return;
                // Unsubscribes before answering, so one dialog is answered only once.
                Application.Idle -= idle;
                answer(dialog);
            };
            Application.Idle += idle;
        }

        /// <summary>Mono's ListView keeps a selection only once it has a window handle.</summary>
        static void Select(ListView list, int index)
        {
            // Reading Handle creates the list's window before the item is selected.
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            list.Items[index].Selected = true;
        }

        /// <summary>Lists the interfaces, selects the stick and clicks Connect.</summary>
        static fSLP Connect()
        {
            fSLP f = new fSLP();
            // The interface timer fills lvInterfaces with the devices in the dev folder.
            Call(f, "tTicker_Tick");
            Select(Get<ListView>(f, "lvInterfaces"), 0);
            Call(f, "bConnect_Click");
            return f;
        }

        static void Disconnect(fSLP f)
        {
            // The Connect button toggles, so a second click disconnects.
            Call(f, "bConnect_Click");
            f.Dispose();
        }

        static string[] Column(fSLP f, string list)
        {
            // Column 1 holds each row's value.
            return Get<ListView>(f, list).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        // ------------------------------------------------------------ the jobs

        [Fact]
        public void ConnectShowsTheStickReadsItAgainFlashesAnOverdueCalibrationAndDisconnects()
        {
            // Month byte 1 dates the calibration well in the past, so it is overdue.
            Stick(LOG.LoggerType.TEMPSTICK, Stopped, 3, Ntc(A0), new byte[] { 0x08, 0x9E }, Notes(ShortNotes), Pack12(2000, 2100, 2200), 1);
            fSLP f = Connect();
            try
            {
                // Name, serial, calibration month and type, in the order of the details rows.
                Assert.Equal(new[] { "TRUCK-1", "00-24-0C-15-6A-11-01", new DateTime(2022, 2, 1).ToString("MMMM yyyy"), "TEMPSTICK" }, Column(f, "lvDetails"));
                string[] settings = Column(f, "lvSettings");
                Assert.Equal(RM.GetString("strStopped"), settings[0]);
                // Settings row 1 is skipped; after it come interval, count, and the times of the
                // first and last reading.
                Assert.Equal(new[] { "10", "3", Reading(0).ToString("dd/MM/yyyy HH:mm"), Reading(2).ToString("dd/MM/yyyy HH:mm") }, settings.Skip(2));
                // The live temperature comes from the sensors bytes, raw 89E.
                Assert.Equal(Celsius(0x89E).ToString("00.00"), Get<Label>(f, "lTemp").Text);
                Assert.True(Get<Button>(f, "bDownload").Enabled);

                // Due in February 2022: each tick of the calibration timer flips the row's colour.
                Color[] flash = new Color[2];
                for (int i = 0; i < 2; i++)
                {
                    Call(f, "tCalibDue_Tick");
                    flash[i] = Get<ListView>(f, "lvDetails").Items[2].BackColor;
                }
                // Sorted by name because which colour comes first depends on the row's colour
                // before the first tick.
                Assert.Equal(new[] { Color.Tomato, Color.WhiteSmoke }, flash.OrderBy(c => c.Name));

                // Auto refresh: the worker reads the stick again and the window shows what it read.
                TSI tsi = Get<TSI>(f, "tsi");
                // Clears what the connect read left, so the label can only be filled again by a
                // new read.
                tsi.Logger.CurrentSensors = null;
                Get<Label>(f, "lTemp").Text = "";
                DoWorkEventArgs work = new DoWorkEventArgs(null);
                // The worker's handler runs on the test thread; WorkerSupportsCancellation lets it
                // check for cancellation.
                Call(f, "bgwDeviceRefresh_DoWork", new BackgroundWorker { WorkerSupportsCancellation = true }, work);
                Assert.Equal("CommOK", work.Result);
                // The completion handler takes the worker's result and redraws the live reading.
                Call(f, "bgwDeviceRefresh_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(work.Result, null, false));
                Assert.Equal(Celsius(0x89E).ToString("00.00"), Get<Label>(f, "lTemp").Text);

                // Ticking auto refresh off gives the mission buttons back.
                CheckBox auto = Get<CheckBox>(f, "cbAutoRefresh");
                auto.Checked = true;
                // While auto refresh runs, the mission buttons are disabled.
                Assert.False(Get<Button>(f, "bDownload").Enabled);
                auto.Checked = false;
                Assert.True(Get<Button>(f, "bDownload").Enabled);

                Call(f, "bConnect_Click");
                // After disconnecting only the interface tab remains.
                Assert.Equal("tpInterface", Get<TabControl>(f, "tbMain").TabPages.Cast<TabPage>().Single().Name);
                Assert.False(tsi.Connected);
                // Opening again succeeds only if the disconnect released the device.
                Open().Close();     // the stick is free again
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void AStickWithoutLiveReadingsConnectsWithoutReadingThem()
        {
            // With firmware 10.40 the program connects without reading live values.
            Stick(LOG.LoggerType.TEMPSTICK, Stopped, 1, Ntc(A0), new byte[] { 0x08, 0x9E }, Notes(ShortNotes), Pack12(2000), 65, "TempstickII   Version 10.40 ");
            fSLP f = Connect();
            try
            {
                Assert.Equal("tpConnected", Get<TabControl>(f, "tbMain").TabPages.Cast<TabPage>().Single().Name);
                TSI tsi = Get<TSI>(f, "tsi");
                Assert.Equal("TempstickII   Version 10.40 ", tsi.Logger.FirmwareVersion);
                Assert.Null(tsi.Logger.CurrentSensors);
            }
            finally { Disconnect(f); }
        }

        [Fact]
        public void StartProgramsTheMissionSetInfStartAndReconnectingShowsItWaiting()
        {
            SimpleStick(Stopped, 2000, 2100);
            TSI tsi = Open();
            // The start form needs info, calibration and notes already read from the stick.
            Assert.True(tsi.GetInfo() && tsi.GetCalibration() && tsi.GetNotes());
            fStart f = new fStart(tsi, new List<cProfiles>(), new cReceivers(), new cOperators());
            Call(f, "fStart_Shown");
            Get<TextBox>(f, "tbDeviceName").Text = "BOX-7";
            Get<TextBox>(f, "tbSender").Text = "Store";
            Get<ComboBox>(f, "cbReceiver").Text = "Ward 3";
            Get<TextBox>(f, "tbComments").Text = "Vaccines";
            foreach (string item in new[] { "Vial A", "Vial B" })
            {
                Get<TextBox>(f, "tbObjectName").Text = item;
                // Pressing Enter in the object box adds its text to the list.
                Call(f, "tbObjectName_KeyPress", null, new KeyPressEventArgs('\r'));
            }
            Select(Get<ListView>(f, "lvObjects"), 0);
            // Removes Vial A, leaving only Vial B.
            Call(f, "bDeleteObject_Click");
            Get<NumericUpDown>(f, "nMins").Value = 5;
            // nMax 8 becomes THTHRESH 8.0 after the reconnect.
            Get<NumericUpDown>(f, "nMin").Value = 2;
            Get<NumericUpDown>(f, "nMax").Value = 8;
            Get<RadioButton>(f, "rbNoDelay").Checked = false;
            Get<RadioButton>(f, "rbDelayMins").Checked = true;
            Get<NumericUpDown>(f, "nHoursDelay").Value = 1;
            // One hour and 30 minutes of delay, read back as 90 minutes after the start of 2000.
            Get<NumericUpDown>(f, "nMinsDelay").Value = 30;
            Call(f, "bStart_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            // StartMission writes the notes and delay the form built; the form itself only checks
            // and collects them.
            Assert.True(tsi.StartMission(f.SumNotes, f.StartDelay));
            tsi.Close();

            tsi = Open();
            Assert.True(tsi.GetInfo() && tsi.GetNotes());
            LOG l = tsi.Logger;
            // A newly programmed mission: STATUS_MPG is set and no readings are stored.
            Assert.True(l.STATUS_MPG);
            Assert.Equal(0, l.NUMACQ);
            Assert.Equal(5, l.AcqInterval);
            Assert.Equal(new DateTime(2000, 1, 1).AddMinutes(90), l.StartDelay);
            Assert.Equal(8.0, l.THTHRESH);
            // The operator was not touched in the form, so the stick's Ann is kept.
            Assert.Equal(new[] { "BOX-7", "Store", "Ward 3", "Ann", "Vaccines" }, new[] { l.UnitName, l.Sender, l.Receiver, l.Operator, l.Notes });
            Assert.Equal(new[] { "Vial B" }, l.Objects);
            tsi.Close();
        }

        [Fact]
        public void AProfileSavedInfStartKeepsAFixedDelayOfHours()
        {
            SimpleStick(Stopped, 2000);
            TSI tsi = Open();
            Assert.True(tsi.GetInfo() && tsi.GetCalibration() && tsi.GetNotes());
            fStart f = new fStart(tsi, new List<cProfiles>(), new cReceivers(), new cOperators());
            Call(f, "fStart_Shown");
            Get<RadioButton>(f, "rbNoDelay").Checked = false;
            Get<RadioButton>(f, "rbDelayMins").Checked = true;
            Get<NumericUpDown>(f, "nHoursDelay").Value = 2;
            Get<NumericUpDown>(f, "nMinsDelay").Value = 30;
            // The name dialog opens from bSave_Click and is answered with the profile name Trip.
            WhenShown<fProfileName>(d =>
            {
                // fProfileName is an fInputName: its box and OK are the base form's.
                ((TextBox)typeof(fInputName).GetField("tbName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d)).Text = "Trip";
                typeof(fInputName).GetMethod("bOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { null, EventArgs.Empty });
            });
            Call(f, "bSave_Click");
            // A profile with one bad value is not loaded, and its file is left as it was.
            string broken = File.ReadAllText(Settings.Default.ProfilePath + "Trip.xml").Replace("</AcqInterval>", "x</AcqInterval>");
            File.WriteAllText(Settings.Default.ProfilePath + "Broken.xml", broken);

            fStart g = new fStart(tsi, cProfiles.loadProfiles(), new cReceivers(), new cOperators());
            // Loading the profiles leaves the bad file as it was.
            Assert.Equal(broken, File.ReadAllText(Settings.Default.ProfilePath + "Broken.xml"));
            Call(g, "fStart_Shown");
            ComboBox profiles = Get<ComboBox>(g, "cbProfile");
            profiles.SelectedIndex = profiles.FindStringExact("Trip");
            Call(g, "bLoadProfile_Click");
            Assert.True(Get<RadioButton>(g, "rbDelayMins").Checked);
            // The saved delay of 2 h 30 comes back split into days, hours and minutes, with no
            // change to its value.
            Assert.Equal(new decimal[] { 0, 2, 30 }, new[] { "nDaysDelay", "nHoursDelay", "nMinsDelay" }.Select(n => Get<NumericUpDown>(g, n).Value));
            tsi.Close();
        }

        [Fact]
        public void fStartClosedWithoutStartingGivesTheObjectsBackAndTakesALoggerWithoutAList()
        {
            SimpleStick(Stopped, 2000);
            TSI tsi = Open();
            Assert.True(tsi.GetInfo() && tsi.GetCalibration() && tsi.GetNotes());
            tsi.Close();
            // Set after Close, so the list is only on the logger object the form works on.
            tsi.Logger.Objects = new List<string> { "Vial A" };
            using (fStart f = new fStart(tsi, new List<cProfiles>(), new cReceivers(), new cOperators()))
            {
                f.Show();
                DateTime end = DateTime.Now.AddSeconds(5);
                while (tsi.Logger.Objects.Count > 0 && DateTime.Now < end) Application.DoEvents();
                Assert.Empty(tsi.Logger.Objects);   // Shown hands the user an empty list
                f.Close();                          // what the window's close button does
            }
            // Closing without starting puts the original objects back.
            Assert.Equal(new[] { "Vial A" }, tsi.Logger.Objects);

            // A logger with no list at all: adding an object has to create one.
            tsi.Logger.Objects = null;
            using (fStart f = new fStart(tsi, new List<cProfiles>(), new cReceivers(), new cOperators()))
            {
                Call(f, "fStart_Shown");
                Get<TextBox>(f, "tbObjectName").Text = "Vial B";
                Call(f, "tbObjectName_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal(new[] { "Vial B" }, tsi.Logger.Objects);
            }
        }

        [Fact]
        public void StopMarksTheRunningStickStoppedAndKeepsItsReadings()
        {
            // A running stick with three stored readings.
            SimpleStick(Running, 2000, 2100, 2200);
            TSI tsi = Open();
            Assert.True(tsi.StopMission());
            Assert.True(tsi.GetInfo());
            // After the stop the stick reads as stopped and no longer in progress, with its
            // readings kept.
            Assert.True(tsi.Logger.STATUS_STOPACQ);
            Assert.False(tsi.Logger.STATUS_MIP);
            Assert.Equal(3, tsi.Logger.NUMACQ);
            tsi.Close();
        }

        [Fact]
        public void DownloadStopsTheStickSavesTheMissionInBothFoldersAndShowsIt()
        {
            SimpleStick(Running, 2000, 2100, 2200);
            // StopOnDownload makes the download stop the running mission before reading it.
            Settings.Default.StopOnDownload = true;
            Settings.Default.OptDataPathEnabled = true;
            fSLP f = Connect();
            LOG shown = null;
            try
            {
                // fMission is answered by closing it, after keeping the LOG it shows.
                WhenShown<fMission>(m => { shown = Get<LOG>(m, "mission"); m.Close(); });
                Call(f, "bDownload_Click");
            }
            finally { Disconnect(f); }

            // Offset 13 of config is the status byte, back to stopped.
            Assert.Equal(Stopped, Config()[13]);
            string name = "00240C156A1101" + Reading(0).ToString("yyyyMMddHHmmss");
            // The raw file goes to the data folder only; the copy folder gets the .dat.
            Assert.True(File.Exists(Settings.Default.DataPath + name + ".raw"));
            Assert.True(File.Exists(Settings.Default.OptionalDataPath + name + ".dat"));
            LOG saved = LOG.LoadB(Settings.Default.DataPath + name + ".dat", RM);
            // The window shows the same LOG object the TSI filled, not a copy read from disk.
            Assert.Same(Get<TSI>(f, "tsi").Logger, shown);
            Assert.Equal(new[] { 2000, 2100, 2200 }.Select(r => Celsius(r)), saved.ACQ.Select(p => p.Value), new ToleranceComparer());
            Assert.Equal(new[] { Reading(0), Reading(1), Reading(2) }, saved.ACQ.Select(p => p.When));
            Assert.Equal("Keep cold", saved.Notes);
        }

        [Fact]
        public void RetriesWrittenInTheDialogAreReadBack()
        {
            SimpleStick(Stopped, 2000);
            TSI tsi = Open();
            using (fRetries f = new fRetries(tsi))
            {
                // The dialog writes 7 retries to the stick and reads the value back into its text
                // box.
                Get<NumericUpDown>(f, "nudRetries").Value = 7;
                Call(f, "bWrite_Click");
                Call(f, "bRead_Click");
                Assert.Contains("Number of retries  7", Get<TextBox>(f, "tbNews").Text);
            }
            // The stick keeps the retry count at config offsets 14 and 15, 7 followed by AB.
            Assert.Equal(new byte[] { 7, 0xAB }, Config().Skip(0x14).Take(2));
            tsi.Close();
        }

        [Fact]
        public void CalibrationWrittenBySetCalibIsWhatGetCalibrationReadsBack()
        {
            SimpleStick(Stopped, 2000);
            TSI tsi = Open();
            Assert.True(tsi.GetCalibration());
            // New NTC terms, comparison and parallel values that differ from the Ntc defaults
            // written by SimpleStick.
            tsi.Logger.ntcParams = new[] { 0.0011f, 0.00024f, 1e-6f, 2e-8f };
            tsi.Logger.puComparison = 2.5f;
            tsi.Logger.puParallel = 10f;
            Assert.True(tsi.SetCalib());
            tsi.Close();

            tsi = Open();
            Assert.True(tsi.GetCalibration());
            Assert.Equal(LOG.LoggerType.TEMPSTICK, tsi.Logger.UnitType);
            Assert.Equal(new[] { 0.0011f, 0.00024f, 1e-6f, 2e-8f, 2.5f, 10f },
                tsi.Logger.ntcParams.Concat(new[] { tsi.Logger.puComparison, tsi.Logger.puParallel }));
            tsi.Close();
        }

        // ------------------------------------------------------------ the rules under them

        [Fact]
        public void Tempstick2ReadsTwoProbesEachWithItsOwnCalibration()
        {
            // Two NTC sets, the second with A0b; sensors carry one raw value per probe, 89E and
            // 7D0.
            Stick(LOG.LoggerType.TEMPSTICK2, Stopped, 2, Ntc(A0).Concat(Ntc(A0b)).ToArray(), new byte[] { 0x08, 0x9E, 0x07, 0xD0 },
                Notes(ShortNotes), Pack12(2000, 1900, 2100, 1800));
            TSI tsi = Open();
            Assert.True(tsi.GetData() && tsi.GetCurrentValues());
            LOG l = tsi.Logger;
            Assert.Equal(new[] { Celsius(0x89E), Celsius(0x7D0, A0b) }, l.CurrentSensors.Select(p => p.Value), new ToleranceComparer());
            Assert.Equal(new[] { Celsius(2000), Celsius(2100) }, l.ACQ.Select(p => p.Value), new ToleranceComparer());
            Assert.Equal(new[] { Celsius(1900, A0b), Celsius(1800, A0b) }, l.ACQ2.Select(p => p.Value), new ToleranceComparer());
            // The second probe's readings carry the same times as the first's.
            Assert.Equal(new[] { Reading(0), Reading(1) }, l.ACQ2.Select(p => p.When));
            tsi.Close();
        }

        [Fact]
        public void HumistickReadsTemperatureAndCompensatedHumidityWithTheDefaultCalibration()
        {
            // 10-bit values: temperature 400 and 416 (x16 gives the sensor's 14 bits), humidity
            // 400 and 448 (x4 gives its 12 bits); two readings take five bytes.
            Stick(LOG.LoggerType.HUMISTICK, Stopped, 2, new byte[0], new byte[] { 0x90, 0x41, 0x06 },
                Notes(ShortNotes), new byte[] { 0x90, 0x41, 0x06, 0x1C, 0x68 });
            // For temperature 400: 400 × 16 = 6400, and -39.63 + 0.01 × 6400 = 24.37 °C.
            Func<int, double> t = so => -39.63 + 0.01 * so;
            // Humidity 400 gives 1600; its result is then corrected by the temperature read with
            // it.
            Func<int, double, double> rh = (so, c) => -4 + 0.0405 * so - 2.8e-6 * so * so + (c - 25) * (0.01 + 0.00008 * so);
            TSI tsi = Open();
            Assert.True(tsi.GetData() && tsi.GetCurrentValues());
            LOG l = tsi.Logger;
            Assert.Equal(new[] { t(6400), rh(1600, t(6400)) }, l.CurrentSensors.Select(p => p.Value), new ToleranceComparer());
            Assert.Equal(new[] { t(6400), t(6656) }, l.ACQ.Select(p => p.Value), new ToleranceComparer());
            Assert.Equal(new[] { rh(1600, t(6400)), rh(1792, t(6656)) }, l.ACQ2.Select(p => p.Value), new ToleranceComparer());
            tsi.Close();
        }

        [Fact]
        public void NotesRunningIntoFlashAreReadAndTheReadingsStartAfterThem()
        {
            string sender = new string('S', 100);
            // A 100-character sender pushes the notes past the 128 bytes the info blocks hold.
            List<byte> notes = Notes(sender + "\u0001Clinic\u0001Ann\u0001" + new string('N', 60) + "\u0001Box\u0001TRUCK-9\u0002").ToList();
            while (notes.Count < 383) notes.Add((byte)' ');
            notes.Add(0);
            Stick(LOG.LoggerType.TEMPSTICK, Stopped, 3, Ntc(A0), new byte[] { 0x08, 0x9E }, notes.ToArray(),
                notes.Skip(128).Concat(Pack12(2000, 2100, 2200)).ToArray());
            TSI tsi = Open();
            Assert.True(tsi.GetData());
            LOG l = tsi.Logger;
            // The notes close with 02 followed by spaces, and NotesClosed reads false.
            Assert.False(l.NotesClosed);
            Assert.Equal(new[] { sender, new string('N', 60), "TRUCK-9" }, new[] { l.Sender, l.Notes, l.UnitName });
            Assert.Equal(new[] { "Box" }, l.Objects);
            Assert.Equal(new[] { 2000, 2100, 2200 }.Select(r => Celsius(r)), l.ACQ.Select(p => p.Value), new ToleranceComparer());
            tsi.Close();
        }

        [Fact]
        public void AStickThatDoesNotAnswerFailsTheReadAndLeavesTheLogger()
        {
            // An SRI unit does not speak the stick protocol: it echoes nothing and answers nothing.
            File.WriteAllText(Path.Combine(dir, "dev", "mute.sri"), "address: 1\n");
            TSI tsi = Open();
            Assert.False(tsi.GetInfo());
            // A failed read leaves the logger as created: no readings and the all-zero serial.
            Assert.Equal(0, tsi.Logger.NUMACQ);
            Assert.Equal("00000000000000", tsi.Logger.SerialNumber);
            tsi.Close();
        }

        class ToleranceComparer : IEqualityComparer<double>
        {
            /// <summary>
            /// A looser tolerance than the SRI tests use, 1e-3, because the humistick formulas are
            /// checked against rounded coefficients.
            /// </summary>
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-3; }
            /// <summary>
            /// Every value hashes alike, so only Equals, with its tolerance, decides a match.
            /// </summary>
            public int GetHashCode(double d) { return 0; }
        }
    }
}
