/*
 * Runs the SRI unit's jobs end to end against unit files written per test into a fresh temporary
 * folder. The constructor points FTD2XX_DEVICES and the program settings at that folder, and
 * Dispose puts them back. Each test then drives either the main window's private handlers through
 * reflection or SRI and LOG directly. Missions are assembled byte by byte in the layout
 * LOG.GetDataSRI reads, so every expected value traces back to a hand-made input. Modal dialogs
 * are answered from Application.Idle inside their own loops, and a failure there is carried back
 * to the test by Click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using SolnoRel;
using StickLogPro.Properties;
using Xunit;

// FTD2XX_DEVICES and the settings are one per process: tests that set them must not overlap.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StickLogPro.Tests
{
    /// <summary>
    /// The SRI unit jobs, run as the main window runs them (fSLP → SRI →
    /// LOG.GetDataSRI → communication → deviceUSB) against a unit of the ftd2xx stand-in that
    /// each test writes in a temporary folder. Dialogs are answered through their own handlers.
    /// </summary>
    public class SriTests : IDisposable
    {
        /// <summary>
        /// The program's own string table, which SRI and LOG are given so their texts come from the
        /// same resources as in the application.
        /// </summary>
        static readonly ResourceManager RM = new ResourceManager("StickLogPro.Strings", typeof(LOG).Assembly);
        /// <summary>
        /// Start of every built mission, in UTC so the seconds stored at byte 128 do not depend on
        /// the machine's zone; Reading converts back to local time, which is what the program shows
        /// and names files by.
        /// </summary>
        static readonly DateTime Epoch = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc);
        // NTC calibration with a negligible parallel resistor: T = 1 / (A0 + A1 ln raw) - 273.15.
        const float A0 = 0.0014509f, A1 = 0.00025f, Comp = 4096f, Par = 1e30f;

        /// <summary>
        /// A fresh folder for each test instance, so device, settings and download files of one
        /// test never meet those of another.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "sritest_" + Guid.NewGuid().ToString("N"));
        readonly string unitFile;
        readonly object[] savedSettings;
        /// <summary>
        /// Settings the constructor overwrites; savedSettings keeps their old values in this same
        /// order so Dispose can restore them by index.
        /// </summary>
        static readonly string[] settingNames = { "SettingsPath", "DataPath", "OptionalDataPath", "OptDataPathEnabled" };

        public SriTests()
        {
            Directory.CreateDirectory(dir);
            // dev holds the unit file, settings the profile XML, and data and copy receive
            // downloads, copy only because OptDataPathEnabled is set below.
            foreach (string sub in new[] { "dev", "settings", "data", "copy" }) Directory.CreateDirectory(Path.Combine(dir, sub));
            unitFile = Path.Combine(dir, "dev", "unit.sri");
            // The device library lists the files of this folder as attached units, so the unit
            // written by WriteUnit is the only one the program finds.
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", Path.Combine(dir, "dev"));
            // Captured before any change, so Dispose restores the values in effect before the test
            // even after a failed assertion.
            savedSettings = settingNames.Select(n => Settings.Default[n]).ToArray();
            // Each path ends with a separator because the program appends file names to it
            // directly, as the profiles test does with SettingsPath + "SRIProfiles.xml".
            Settings.Default.SettingsPath = Path.Combine(dir, "settings") + Path.DirectorySeparatorChar;
            Settings.Default.DataPath = Path.Combine(dir, "data") + Path.DirectorySeparatorChar;
            Settings.Default.OptionalDataPath = Path.Combine(dir, "copy") + Path.DirectorySeparatorChar;
            Settings.Default.OptDataPathEnabled = true;
        }

        public void Dispose()
        {
            // Restored first, while the folder still exists, so no later test starts with paths
            // into a deleted directory.
            for (int i = 0; i < settingNames.Length; i++) Settings.Default[settingNames[i]] = savedSettings[i];
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", null);
            // Recursive, so every file the program wrote during the test goes with the folder.
            Directory.Delete(dir, true);
        }

        // ------------------------------------------------------------ the unit and its missions

        static string Hex(byte[] b)
        {
            StringBuilder s = new StringBuilder();
            // A new row with a leading space starts every 32 bytes, so {1, 2, 3} becomes "\n  01
            // 02 03"; UnitField joins such continuation lines back into one value.
            for (int i = 0; i < b.Length; i++) s.Append(i % 32 == 0 ? "\n " : "").Append(' ').Append(b[i].ToString("X2"));
            return s.ToString();
        }

        void WriteUnit(long clockOffset, int profiles, params byte[][] missions)
        {
            // clock_offset -3600 makes the clock row red on connect, firmware 261 shows as "1.5",
            // and permissions 07 00 tick the first three of the four permission boxes, as
            // ConnectShowsTheUnitAndKeepsPollingIt asserts.
            StringBuilder s = new StringBuilder("address: 1\nconnect: 0\nclock_offset: " + clockOffset +
                "\nfirmware: 261\nprofile_capacity: 16\nmission_capacity: 15\nname:" + Hex(Encoding.ASCII.GetBytes("SRI-LAB-01")) +
                "\npermissions: 07 00\n");
            // Every profile gets the same two bytes; only their number matters, showing as "n /
            // 16" against profile_capacity.
            for (int i = 0; i < profiles; i++) s.Append("profile " + i + ": B5 5B\n");
            // Missions are numbered from 0, so a unit written with two missions has fields
            // "mission 0" and "mission 1".
            for (int i = 0; i < missions.Length; i++) s.Append("mission " + i + ":" + Hex(missions[i]) + "\n");
            File.WriteAllText(unitFile, s.ToString());
        }

        /// <summary>A field of the unit's file as the stand-in wrote it back: its text, continuation lines included.</summary>
        string UnitField(string key)
        {
            string[] lines = File.ReadAllLines(unitFile);
            // First line that starts with the key and a colon; later fields such as "profile 1"
            // never match "profile 10" because the colon is part of the prefix.
            int i = Array.FindIndex(lines, l => l.StartsWith(key + ":"));
            // A missing field gives null, which is how the tests see an erased mission or a
            // profile the program removed.
            if (i < 0) return null;
            StringBuilder s = new StringBuilder(lines[i].Substring(key.Length + 1));
            while (++i < lines.Length && !lines[i].Contains(":")) s.Append(' ').Append(lines[i]);
            return s.ToString().Trim();
        }

        byte[] UnitBytes(string key)
        {
            // Parses the field's hex tokens back into bytes; spaces left by joining continuation
            // lines are dropped by RemoveEmptyEntries.
            return UnitField(key).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(t => Convert.ToByte(t, 16)).ToArray();
        }

        /// <summary>
        /// A stored mission as LOG.GetDataSRI reads it: header, stick config at 128, calibration
        /// block at 256 (month at 258: 60, January 2026), limits and notes at 384, readings from 512 or, when the
        /// notes run on past 511, from the even byte after their closing 0.
        /// </summary>
        static byte[] Mission(LOG.LoggerType type, byte serial, int count, byte[] calib, string notes, byte[] data)
        {
            // 4608 bytes: a 512-byte head plus 4096 bytes of readings; every byte not set below
            // stays FF.
            byte[] m = Enumerable.Repeat((byte)0xFF, 4608).ToArray();
            // Start time as whole seconds since the start of 2000, then a 0 in the next four
            // bytes.
            BitConverter.GetBytes((uint)(Epoch - new DateTime(2000, 1, 1)).TotalSeconds).CopyTo(m, 128);
            BitConverter.GetBytes(0u).CopyTo(m, 132);
            BitConverter.GetBytes(60u).CopyTo(m, 136);                // start delay, minutes
            m[140] = 10;                                                // interval, minutes
            m[141] = 0x80;                                              // stopped
            // The reading count is written twice, at 142 and at 146.
            BitConverter.GetBytes((uint)count).CopyTo(m, 142);
            BitConverter.GetBytes((uint)count).CopyTo(m, 146);
            // Read back as 8.0 and 2.0 for THTHRESH and TLTHRESH in the Tempstick2 test, so tenths
            // of a degree.
            BitConverter.GetBytes((short)80).CopyTo(m, 150);
            BitConverter.GetBytes((short)20).CopyTo(m, 152);
            // Type goes at 259 and the serial's last byte at 265; with type TEMPSTICK the serial
            // reads "00-24-0C-15-6A-11-nn", with TEMPSTICK2 the first group reads "50".
            new byte[] { 0, 1, 60, (byte)type, 0x24, 0x0C, 0x15, 0x6A, 0x11, serial }.CopyTo(m, 256);
            // Calibration directly after the ten identity bytes; one NTC set is 24 bytes, a
            // Tempstick2 needs two.
            calib.CopyTo(m, 266);
            new byte[] { 50, 90, 83, 0, 0, 1, 1 }.CopyTo(m, 384);      // limits 0 and 40, energy 83
            byte[] text = Encoding.ASCII.GetBytes(notes);
            text.CopyTo(m, 391);
            // Readings start at 512 unless the notes reach further: 186 bytes of notes span 391 to
            // 576, (391 + 186 + 1) & ~1 gives 578, the even byte after the closing 0; 31 bytes
            // give 422, so 512.
            data.CopyTo(m, Math.Max(512, (391 + text.Length + 1) & ~1));
            return m;
        }

        /// <summary>
        /// The floats' four-byte forms in argument order, the order the calibration block expects.
        /// </summary>
        static byte[] Floats(params float[] f) { return f.SelectMany(BitConverter.GetBytes).ToArray(); }

        /// <summary>
        /// A0, A1, two zero terms, then Comp and Par; Par is so large that the program's result
        /// reduces to the formula Celsius computes.
        /// </summary>
        static readonly byte[] Ntc = Floats(A0, A1, 0, 0, Comp, Par);

        /// <summary>
        /// For raw 1000: ln 1000 = 6.9078, 0.00025 × 6.9078 + 0.0014509 = 0.0031778, 1 / 0.0031778
        /// = 314.68 K, so about 41.53 °C.
        /// </summary>
        static double Celsius(int raw) { return 1 / (A0 + A1 * Math.Log(raw)) - 273.15; }

        /// <summary>12-bit values packed two in three bytes; an odd count ends with FFF.</summary>
        static byte[] Pack12(params int[] v)
        {
            List<byte> b = new List<byte>();
            for (int i = 0; i < v.Length; i += 2)
            {
                // With an odd count the last slot is filled with FFF, which the unit's readers
                // take as no reading.
                int second = i + 1 < v.Length ? v[i + 1] : 0xFFF;
                // 1000 (3E8) and 2000 (7D0) pack as 3E, 87, D0: the first value's high 8 bits, its
                // low nibble with the second's high nibble, then the second's low byte.
                b.AddRange(new[] { (byte)(v[i] >> 4), (byte)((v[i] & 0xF) << 4 | second >> 8), (byte)second });
            }
            return b.ToArray();
        }

        static byte[] Closed(string notes) { return Encoding.ASCII.GetBytes(notes + "\u0002\0"); }

        static byte[] SimpleMission(byte serial, params int[] raws)
        {
            // The name field carries the serial, so the download dialog can be checked per
            // mission; these notes are 31 bytes, so readings start at 512.
            return Mission(LOG.LoggerType.TEMPSTICK, serial, raws.Length, Ntc, "Depot\u0001Clinic\u0001Ann\u0001Note\u0001TRUCK-" + serial + "\u0002\0", Pack12(raws));
        }

        /// <summary>
        /// Time of reading k: the 60-minute start delay, then one reading every 10 minutes, shown
        /// in local time.
        /// </summary>
        static DateTime Reading(int k) { return Epoch.AddMinutes(60 + 10 * k).ToLocalTime(); }

        /// <summary>Connects the unit, then reads every stored mission through LOG.GetDataSRI.</summary>
        static List<LOG> Download()
        {
            // One Process call moves a new SRI from seeking to CONNECTING once the unit answers;
            // GetLogs then fills Logs.
            SRI sri = new SRI(null, RM);
            try
            {
                sri.Process();
                Assert.Equal(SRI.STATUS.CONNECTING, sri.Status);
                Assert.True(sri.GetLogs());
                return sri.Logs;
            }
            finally { sri.Close(); }
        }

        // ------------------------------------------------------------ the main window

        static T Get<T>(object o, string name)
        {
            // Reads a non-public instance field of the form, such as a control the designer made
            // private.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string method)
        {
            // Calls an event handler by name with a null sender and EventArgs.Empty, the way a
            // click or tick would.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Lists the interfaces, selects the SRI and connects, then runs the SRI timer twice:
        /// SEEKING opens the unit, CONNECTING reads it and moves on to KEEPALIVE.</summary>
        static fSLP Connect()
        {
            fSLP f = new fSLP();
            // The interface timer fills lvInterfaces with the devices found in the dev folder.
            Call(f, "tTicker_Tick");
            ListView interfaces = Get<ListView>(f, "lvInterfaces");
            // Reading Handle creates the control's window; the value itself is not used.
            IntPtr window = interfaces.Handle;  // under Mono a list takes a selection only once it has a window
            interfaces.Items[0].Selected = true;
            Call(f, "bConnect_Click");
            // Two timer ticks: the first opens the unit, the second reads it and leaves the SRI in
            // KEEPALIVE.
            Call(f, "tSRI_Tick");
            Call(f, "tSRI_Tick");
            Assert.Equal(SRI.STATUS.KEEPALIVE, Get<SRI>(f, "sri").Status);
            return f;
        }

        static void Disconnect(fSLP f)
        {
            // The same button toggles, so a second click disconnects and clears the unit's connect
            // field.
            Call(f, "bConnect_Click");
            f.Dispose();
        }

        /// <summary>The values of the details rows; the SRI pads a name set here with 0 bytes.</summary>
        static string[] Details(fSLP f)
        {
            // Column 1 of each details row; row 0 is the name, 1 the clock, 2 the firmware, 3
            // missions, 4 profiles.
            return Get<ListView>(f, "lvSRIDetails").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.TrimEnd('\0')).ToArray();
        }

        /// <summary>
        /// Failure raised inside a dialog's message loop, kept until Click rethrows it on the
        /// test's own stack.
        /// </summary>
        Exception inDialog;

        /// <summary>Answers the next modal dialog of type T from inside its own message loop. A
        /// failure there cancels the dialog and is thrown again by Click.</summary>
        void WhenShown<T>(Action<T> answer) where T : Form
        {
            EventHandler idle = null;
            // Idle fires inside the modal dialog's loop, so the dialog can be found and answered
            // while ShowDialog is still waiting.
            idle = (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible);
                if (dialog == null) return;
                // Unsubscribes before answering so the handler acts on one dialog only, even if
                // answering raises more idle events.
                Application.Idle -= idle;
                try { answer(dialog); }
                catch (Exception failure) { inDialog = failure; dialog.DialogResult = DialogResult.Cancel; }
            };
            Application.Idle += idle;
        }

        void Click(fSLP f, string handler)
        {
            Call(f, handler);
            // ExceptionDispatchInfo keeps the original stack trace, so a failed assertion points
            // into the dialog's lambda.
            if (inDialog != null) ExceptionDispatchInfo.Capture(inDialog).Throw();
        }

        // ------------------------------------------------------------ the jobs

        [Fact]
        public void ConnectShowsTheUnitAndKeepsPollingIt()
        {
            // Two missions and one profile, with the unit's clock an hour off.
            WriteUnit(-3600, 1, SimpleMission(1, 1000), SimpleMission(2, 1000));
            fSLP f = Connect();
            try
            {
                string[] rows = Details(f);
                Assert.Equal(new[] { "SRI-LAB-01", "1.5", "2 / 15", "1 / 16" }, new[] { rows[0], rows[2], rows[3], rows[4] });
                // Row 1 is the clock row; an hour's offset turns it red.
                Assert.Equal(Color.Tomato, Get<ListView>(f, "lvSRIDetails").Items[1].BackColor);
                Assert.Equal(new[] { true, true, true, false }, Get<ListView>(f, "lvPermissions").Items.Cast<ListViewItem>().Select(i => i.Checked));
                // The unit file marks that a program holds it; Disconnect clears this, checked
                // after the finally.
                Assert.NotEqual("0", UnitField("connect"));

                // Each later tick reads the unit again.
                SRI sri = Get<SRI>(f, "sri");
                // Overwrites what the first read left, so the next tick can only restore these
                // values by reading the unit again.
                sri.UnitName = "stale";
                sri.logRec = 0;
                Call(f, "tSRI_Tick");
                Assert.Equal("SRI-LAB-01", Details(f)[0]);
                Assert.Equal("2 / 15", Details(f)[3]);
            }
            finally { Disconnect(f); }
            Assert.Equal("0", UnitField("connect"));
        }

        [Fact]
        public void SyncClockSetsTheUnitToNowAndTurnsTheRowGreen()
        {
            // No missions or profiles; only the clock matters here.
            WriteUnit(-3600, 0);
            fSLP f = Connect();
            try
            {
                Call(f, "bSRISync_Click");
                // The sync writes the clock; the following tick reads it back and recolours the
                // row.
                Call(f, "tSRI_Tick");
                Assert.Equal(Color.YellowGreen, Get<ListView>(f, "lvSRIDetails").Items[1].BackColor);
                // The offset is in seconds; ±60 allows for the time the test takes between sync
                // and check.
                Assert.InRange(long.Parse(UnitField("clock_offset")), -60, 60);
            }
            finally { Disconnect(f); }
        }

        [Fact]
        public void NameAndPermissionsSetInTheDialogAreKeptByTheUnit()
        {
            WriteUnit(0, 0);
            fSLP f = Connect();
            try
            {
                WhenShown<fSRISettings>(d =>
                {
                    // The dialog opens with the name the unit holds.
                    Assert.Equal("SRI-LAB-01", Get<TextBox>(d, "tbUnitName").Text);
                    Get<TextBox>(d, "tbUnitName").Text = "COLD-ROOM-2";
                    Get<CheckBox>(d, "cbBrowseEnable").Checked = false;
                    Get<CheckBox>(d, "cbSetDateTime").Checked = true;
                    Call(d, "bApply_Click");
                });
                Click(f, "bSRISetName_Click");
                Assert.Equal("COLD-ROOM-2", Encoding.ASCII.GetString(UnitBytes("name")).TrimEnd('\0'));
                // Clearing browse removes bit 04 and setting the date-time box adds bit 08: 07 −
                // 04 + 08 = 0B.
                Assert.Equal(new byte[] { 0x0B, 0x00 }, UnitBytes("permissions"));

                Call(f, "tSRI_Tick");
                Assert.Equal("COLD-ROOM-2", Details(f)[0]);
                // The boxes follow the bits in order, so 0B reads true, true, false, true.
                Assert.Equal(new[] { true, true, false, true }, Get<ListView>(f, "lvPermissions").Items.Cast<ListViewItem>().Select(i => i.Checked));
            }
            finally { Disconnect(f); }
        }

        [Fact]
        public void ProfilesFromTheTreeReplaceThoseOnTheUnit()
        {
            // Five profiles on the unit, which the three from the tree replace.
            WriteUnit(0, 5);
            string xml = Settings.Default.SettingsPath + "SRIProfiles.xml";
            // Tree data: RootDir and ChildDir place each profile; Gone has no logging profile to
            // go with it.
            new ObjectXMLSerializer().Save(new List<Data.Profile>
            {
                new Data.Profile { Name = "Ambient", RootDir = "", ChildDir = "" },
                new Data.Profile { Name = "Chilled", RootDir = "Cold chain", ChildDir = "Deep" },
                new Data.Profile { Name = "Frozen", RootDir = "Cold chain", ChildDir = "" },
                new Data.Profile { Name = "Gone", RootDir = "", ChildDir = "" },
            }, xml);
            List<cProfiles> logging = new List<cProfiles>();
            foreach (string name in new[] { "Ambient", "Chilled", "Frozen" })
                logging.Add(new cProfiles { ProfileName = name, AcqInterval = (short)(logging.Count + 5), THTHRESH = 8, Sender = "", Receiver = "", Operator = "" });

            fSLP f = Connect();
            try
            {
                // The window's Profiles field is private, so the logging profiles reach the dialog
                // only by setting it here, after Connect.
                typeof(fSLP).GetField("Profiles", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, logging);
                WhenShown<fSRIProfiles>(d =>
                {
                    TreeNodeCollection top = Get<TreeView>(d, "tvProfiles").Nodes;
                    // Top level holds profiles without a RootDir and one node per RootDir; under
                    // Cold chain, Frozen sits directly and Chilled under its ChildDir Deep.
                    Assert.Equal(new[] { "Ambient", "Cold chain", "Gone" }, top.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal(new[] { "Deep", "Frozen" }, top[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal("Chilled", top[1].Nodes[0].Nodes[0].Text);
                    Call(d, "bUpdateSRI_Click");
                });
                Click(f, "bSRIProfiles_Click");

                List<Data.Profile> saved = (List<Data.Profile>)new ObjectXMLSerializer().Load(new List<Data.Profile>(), xml);
                // Gone is dropped from the saved XML because no logging profile carries its name.
                Assert.Equal(new[] { "Ambient", "Chilled", "Frozen" }, saved.Select(p => p.Name));
                // Profile slots 0 to 2 are written and the fourth and fifth are removed.
                Assert.Null(UnitField("profile 3"));
                byte[] chilled = UnitBytes("profile 1");
                // Profile layout: root directory at 32, child directory at 64, name at 96,
                // interval at 140 and high threshold at 150 in tenths, so Chilled's 8 reads as 80.
                Assert.Equal("Cold chain", Encoding.ASCII.GetString(chilled, 32, 10));
                Assert.Equal("Deep", Encoding.ASCII.GetString(chilled, 64, 4));
                Assert.Equal("Chilled", Encoding.ASCII.GetString(chilled, 96, 7));
                Assert.Equal(6, chilled[140]);
                Assert.Equal(80, BitConverter.ToInt16(chilled, 150));

                Call(f, "tSRI_Tick");
                Assert.Equal("3 / 16", Details(f)[4]);
            }
            finally { Disconnect(f); }
        }

        [Fact]
        public void DownloadSavesAndListsEveryMissionThenEraseEmptiesTheUnit()
        {
            // Mission 1 holds three readings and mission 2 holds one.
            WriteUnit(0, 0, SimpleMission(1, 1000, 2000, 3000), SimpleMission(2, 1500));
            fSLP f = Connect();
            try
            {
                WhenShown<fSRIDownloaded>(d =>
                {
                    ListView lv = Get<ListView>(d, "lvMissions");
                    Assert.Equal(new[] { "00-24-0C-15-6A-11-01", "00-24-0C-15-6A-11-02" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                    // Column 1 is the unit name from the notes, column 3 the reading count.
                    Assert.Equal(new[] { "TRUCK-1", "3" }, new[] { lv.Items[0].SubItems[1].Text, lv.Items[0].SubItems[3].Text });
                    d.DialogResult = DialogResult.No;   // Yes erases, then confirms in a MessageBox
                });
                Click(f, "bSRIDownload_Click");
                // File name: the serial's bytes without dashes, then the local time of the first
                // reading.
                string file = "00240C156A1101" + Reading(0).ToString("yyyyMMddHHmmss");
                foreach (string saved in new[] { "data/" + file + ".dat", "data/" + file + ".raw", "copy/" + file + ".dat" })
                    Assert.True(File.Exists(Path.Combine(dir, saved)), saved);
                // One .dat per mission in the copy folder; the .raw files go to the data folder
                // only.
                Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "copy")).Length);
                Assert.Equal(3, LOG.LoadB(Path.Combine(dir, "data", file + ".dat"), RM).ACQ.Length);
                // Answering No keeps the missions on the unit.
                Assert.NotNull(UnitField("mission 1"));

                SRI sri = Get<SRI>(f, "sri");
                // Erased directly rather than through the dialog's Yes, which would open a
                // MessageBox the test cannot answer.
                Assert.True(sri.EraseAllLogs());
                Assert.Equal(0, sri.logRec);
                Assert.Null(UnitField("mission 0"));
                Assert.Null(UnitField("mission 1"));
            }
            finally { Disconnect(f); }
        }

        // ------------------------------------------------------------ the rules underneath

        [Fact]
        public void TempstickReadingsStartAfterNotesThatRunIntoTheFirstPage()
        {
            // These notes take 186 bytes, so their closing 0 falls at 576 and the readings start
            // at 578.
            string notes = "Depot\u0001Clinic\u0001Ann\u0001" + new string('n', 150) + "\u0001Pallet 4\u0001TRUCK-7\u0002\0";
            WriteUnit(0, 0, Mission(LOG.LoggerType.TEMPSTICK, 7, 3, Ntc, notes, Pack12(1000, 2000, 3000)));
            LOG m = Download().Single();

            // The fields split on 01 in order sender, receiver, operator, notes, then objects,
            // with the last field before 02 as the unit name.
            Assert.Equal(new[] { "Depot", "Clinic", "Ann", new string('n', 150), "TRUCK-7" }, new[] { m.Sender, m.Receiver, m.Operator, m.Notes, m.UnitName });
            Assert.Equal(new[] { "Pallet 4" }, m.Objects);
            Assert.Equal(3, m.NUMACQ);
            Assert.Equal(new[] { 1000, 2000, 3000 }.Select(Celsius), m.ACQ.Select(p => p.Value), new ToleranceComparer());
            Assert.Equal(Reading(2), m.ACQ[2].When);
        }

        [Fact]
        public void Tempstick2DecodesBothChannelsAndTheMissionHeader()
        {
            // The second probe has its own calibration, with A0 raised by 0.0001, so its values
            // differ from the first's.
            byte[] calib = Ntc.Concat(Floats(A0 + 0.0001f, A1, 0, 0, Comp, Par)).ToArray();
            WriteUnit(0, 0, Mission(LOG.LoggerType.TEMPSTICK2, 9, 2, calib, "A\u0001B\u0001C\u0001D\u0002\0", Pack12(1000, 1100, 2000, 2100)));
            LOG m = Download().Single();

            Assert.Equal(LOG.LoggerType.TEMPSTICK2, m.UnitType);
            Assert.Equal("50-24-0C-15-6A-11-09", m.SerialNumber);
            // Interval 10, thresholds 80 and 20 in tenths, status 80 as stopped, and limit bytes
            // 50 and 90 as 0 and 40.
            Assert.Equal(new object[] { 10, 8.0, 2.0, true, 0.0, 40.0 }, new object[] { (int)m.AcqInterval, m.THTHRESH, m.TLTHRESH, m.STATUS_STOPACQ, m.AbsoluteMinimum, m.AbsoluteMaximum });
            Assert.Equal(Reading(0), m.StartDelay);
            // Built from the calibration month byte 60 written by Mission.
            Assert.Equal(new DateTime(2026, 1, 1), m.CalibDate);
            // Four values alternate between the two probes: 1000 and 2000 are probe one, 1100 and
            // 2100 probe two.
            Assert.Equal(new[] { Celsius(1000), Celsius(2000) }, m.ACQ.Select(p => p.Value), new ToleranceComparer());
            Assert.Equal(new[] { 1100, 2100 }.Select(r => 1 / (A0 + 0.0001f + A1 * Math.Log(r)) - 273.15), m.ACQ2.Select(p => p.Value), new ToleranceComparer());
        }

        [Fact]
        public void AFullUnitMemoryIsReadToItsEndAndNotErasedOnceClosed()
        {
            // 2730 readings pack into 1365 triplets, 4095 bytes, filling 512 to 4606 and leaving
            // only the buffer's last byte.
            int[] raws = Enumerable.Range(0, 2730).Select(i => 1000 + i % 900).ToArray();    // 4095 bytes of readings
            WriteUnit(0, 0, Mission(LOG.LoggerType.TEMPSTICK, 5, raws.Length, Ntc, "A\u0001B\u0001C\u0001D\u0002\0", Pack12(raws)));
            SRI sri = new SRI(null, RM);
            sri.Process();
            Assert.True(sri.GetLogs());
            // The last reading is compared to 9 decimal places to show that the read reached the
            // end of memory.
            Assert.Equal(Celsius(raws[2729]), sri.Logs.Single().ACQ[2729].Value, 9);

            sri.Close();
            // A closed SRI has no link to the unit, so the erase fails and the mission stays
            // stored.
            Assert.False(sri.EraseAllLogs());
            Assert.NotNull(UnitField("mission 0"));
        }

        [Fact]
        public void HumistickDecodesTemperatureAndHumidityFromFiveBytePairs()
        {
            // Calibrated: T = -40 + raw / 64 and RH = raw / 16 + (T - 25)(0.01 + 0.00008 raw), raw
            // being the 10-bit value shifted left by 4 (T) or by 2 (RH).
            byte[] calib = new byte[] { 0x34, 0x12 }.Concat(Floats(0, 0.0625f, 0, -40, 0.015625f)).ToArray();
            // Two 10-bit values per reading; each pair of readings takes five bytes.
            int[] t = { 256, 300, 200 }, h = { 200, 240, 220 };
            // For t 256 and h 200: byte 0 is 200 (C8), byte 1 is 0 with t's low six bits 0, byte 2
            // is t >> 6 = 4; the third reading ends with F in the unused high nibble.
            byte[] data =
            {
                (byte)h[0], (byte)(h[0] >> 8 | (t[0] & 0x3F) << 2), (byte)(t[0] >> 6 | (h[1] & 0xF) << 4), (byte)(h[1] >> 4 & 0x3F | (t[1] & 3) << 6), (byte)(t[1] >> 2),
                (byte)h[2], (byte)(h[2] >> 8 | (t[2] & 0x3F) << 2), (byte)(t[2] >> 6 | 0xF0),
            };
            WriteUnit(0, 0, Mission(LOG.LoggerType.HUMISTICK, 3, 3, calib, "A\u0001B\u0001C\u0001D\u0002\0", data));
            LOG m = Download().Single();

            // Calibrated T is -40 + (v × 16) / 64, so v 256 gives 24 °C.
            double[] celsius = t.Select(v => -40 + v / 4.0).ToArray();
            Assert.Equal(celsius, m.ACQ.Select(p => p.Value), new ToleranceComparer());
            // (v × 4) / 16 is v / 4, and 0.00008 × 4v is 0.00032v; for h 200 at 24 °C: 50 +
            // (−1)(0.074) = 49.926.
            Assert.Equal(h.Select((v, i) => v / 4.0 + (celsius[i] - 25) * (0.01 + 0.00032 * v)), m.ACQ2.Select(p => p.Value), new ToleranceComparer());
            // The same limit bytes 50 and 90 give -20 and 65 for a humistick, with criteria off.
            Assert.Equal(new object[] { false, -20.0, 65.0 }, new object[] { m.CriteriaEnabled, m.AbsoluteMinimum, m.AbsoluteMaximum });
        }

        [Fact]
        public void UnitThatDoesNotAnswerIsNotConnectedAndGivesNoMission()
        {
            WriteUnit(0, 0, SimpleMission(1, 1000));
            byte dest = packet.defaultDest;
            // The previous value is saved in dest and restored in finally, because defaultDest is
            // static and later tests need it.
            packet.defaultDest = 9;             // the unit answers its address (1) and 0 only
            deviceUSB link = new deviceUSB();
            try
            {
                SRI sri = new SRI(null, RM);
                sri.Process();
                Assert.Equal(SRI.STATUS.SEEKING, sri.Status);
                Assert.False(sri.Connected);

                // The link is opened by hand to show the unit itself stays silent, apart from
                // SRI's handshake.
                Assert.True(link.open(0, 38400));
                communication comm = new communication();
                comm.setReaderPort(link);
                LOG m = new LOG(0, RM);
                Assert.False(m.GetDataSRI(comm));
                // A failed read leaves ACQ null, so callers see no mission.
                Assert.Null(m.ACQ);
            }
            finally
            {
                link.close();
                packet.defaultDest = dest;
            }
        }

        /// <summary>
        /// Compares to within 1e-6 because the expected values use double arithmetic while the
        /// program's come from floats.
        /// </summary>
        class ToleranceComparer : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-6; }
            /// <summary>
            /// Every value hashes alike so that only Equals, with its tolerance, decides a match.
            /// </summary>
            public int GetHashCode(double d) { return 0; }
        }
    }
}
