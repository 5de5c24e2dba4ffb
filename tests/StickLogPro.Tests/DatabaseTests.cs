/*
 * Each test builds three saved missions in a fresh data folder, opens fDataBase and drives its
 * private handlers through FormTestBase's reflection helpers. Filter resets first, lets a callback
 * set one combo or picker, applies, and reads back the names of the rows left visible, so every
 * filter check starts from the full list. Modal windows the form raises (a mission view, a file
 * dialog, an error box) are answered through WhenShown hooks. Each hook must be registered before
 * the call that opens its window, because that call blocks until the window closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StickLogPro.Tests
{
    /// <summary>
    /// The mission database through fDataBase's own handlers, on a data folder of three
    /// missions: Alpha and Beta saved as .dat, Gamma still an .xml file.
    /// </summary>
    public class DatabaseTests : FormTestBase
    {
        /// <summary>
        /// Kept so tests can find each mission's file through FileOf and its serial number after
        /// the form has loaded them.
        /// </summary>
        readonly LOG alpha, beta, gamma;

        /// <summary>
        /// Runs after FormTestBase has pointed the data folder at a new temporary directory, so
        /// these files land there and each test starts with exactly these three.
        /// </summary>
        public DatabaseTests()
        {
            // Start offsets of -30, 0 and +30 days and counts of 10, 20 and 30 readings give each
            // date or count filter a different subset. The S/R/O values do the same: S1 matches
            // Alpha and Gamma, R2 matches Beta and Gamma, O2 matches Beta alone.
            alpha = Saved(LOG.LoggerType.TEMPSTICK, "Alpha", -30, 10, "S1", "R1", "O1");
            beta = Saved(LOG.LoggerType.HUMISTICK, "Beta", 0, 20, "S2", "R2", "O2");
            gamma = Saved(LOG.LoggerType.TEMPSTICK2, "Gamma", 30, 30, "S1", "R2", "O1");
        }

        // Starts "days" days after T0 with that many readings (Gamma goes out as XML).
        LOG Saved(LOG.LoggerType type, string name, int days, int readings, string sender, string receiver, string op)
        {
            // Only the number of readings matters here, so the values are all zero; Mission sets
            // NUMACQ from the array length.
            LOG m = Mission(type, name, new double[readings], new double[readings]);
            // Overrides the T0 start that Mission set. It also changes the .dat file name, which
            // includes the start time.
            m.StartDelay = T0.AddDays(days);
            m.Sender = sender; m.Receiver = receiver; m.Operator = op;
            // Gamma alone is written with Save rather than SaveB, so loading the form has one file
            // to convert.
            if (name == "Gamma") m.Save(data); else m.SaveB(data);
            return m;
        }

        static DataGridView Grid(fDataBase f) { return Get<DataGridView>(f, "dgvMissions"); }

        /// <summary>
        /// Filtering hides rows rather than removing them, so only rows with Visible set count.
        /// Names are sorted so the result does not depend on the grid's row order.
        /// </summary>
        static string Visible(fDataBase f)
        {
            return string.Join(" ", Grid(f).Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
                                           .Select(r => (string)r.Cells["dlName"].Value).OrderBy(n => n));
        }

        // Starts from a reset filter, lets "set" choose, applies and tells which missions show.
        static string Filter(fDataBase f, Action set)
        {
            // Without the reset, each filter would combine with the one set by the previous call.
            Call(f, "bResetAll_Click");
            set();
            Call(f, "bApply_Click_1");
            return Visible(f);
        }

        static void Pick(fDataBase f, string combo, object item) { Get<ComboBox>(f, combo).SelectedItem = item; }

        /// <summary>
        /// The index picks the comparison and the picker supplies the date. The index is set before
        /// the date.
        /// </summary>
        static void Pick(fDataBase f, string combo, int index, string picker, DateTime when)
        {
            Get<ComboBox>(f, combo).SelectedIndex = index;
            Get<DateTimePicker>(f, picker).Value = when;
        }

        /// <summary>
        /// Index 0, 1 and 2 mean at least, exactly and at most the given count, as the assertions
        /// below show.
        /// </summary>
        static void Readings(fDataBase f, int index, int count)
        {
            Get<ComboBox>(f, "cbAcqNum").SelectedIndex = index;
            Get<NumericUpDown>(f, "nudAcqNumber").Value = count;
        }

        [Fact]
        public void ListsEveryMissionTurningXmlIntoDat()
        {
            fDataBase f = Open(new fDataBase());

            Assert.Equal("Alpha Beta Gamma", Visible(f));
            // Opening the form converted Gamma's .xml into a .dat under the usual
            // serial-plus-start name.
            Assert.True(File.Exists(FileOf(gamma)));
            Assert.Empty(Directory.GetFiles(data, "*.xml"));
            // The XML source goes to the Deleted folder with ".del" appended, so no .xml is left
            // in the data folder.
            Assert.True(File.Exists(Path.Combine(data, "Deleted", Path.GetFileNameWithoutExtension(FileOf(gamma)) + ".xml.del")));
            DataGridViewRow row = Grid(f).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["dlName"].Value == "Beta");
            // Beta's stop is its last reading: 20 readings every 10 minutes from T0 end at T0 + 19
            // × 10 = 190 minutes. The reading count comes back as a double.
            Assert.Equal(new object[] { "00-10-11-22-33-44-55", "HUMISTICK", T0, T0.AddMinutes(190), 20.0, "S2", "R2", "O2" },
                         new[] { "dlSerNum", "dlType", "dlStart", "dlStop", "dlNumAcq", "dlSender", "dlReceiver", "dlOperator" }.Select(c => row.Cells[c].Value));
        }

        [Fact]
        public void FiltersByEachFieldByDatesAndByCounts()
        {
            fDataBase f = Open(new fDataBase());

            Assert.Equal("Beta", Filter(f, () => Pick(f, "cbName", "Beta")));
            Assert.Equal("Alpha", Filter(f, () => Pick(f, "cbSerNum", alpha.SerialNumber)));
            Assert.Equal("Gamma", Filter(f, () => Pick(f, "cbType", "TEMPSTICK2")));
            Assert.Equal("Alpha Gamma", Filter(f, () => Pick(f, "cbSender", "S1")));
            Assert.Equal("Beta Gamma", Filter(f, () => Pick(f, "cbReceiver", "R2")));
            Assert.Equal("Beta", Filter(f, () => Pick(f, "cbOperator", "O2")));

            // Started at or before, at or after, exactly at T0; stopped at or before Beta's stop.
            Assert.Equal("Alpha Beta", Filter(f, () => Pick(f, "cbStartingType", 0, "dtpStart", T0)));
            // Beta starts exactly at T0 and Gamma 30 days later. Alpha, 30 days before T0, is left
            // out.
            Assert.Equal("Beta Gamma", Filter(f, () => Pick(f, "cbStartingType", 1, "dtpStart", T0)));
            Assert.Equal("Beta", Filter(f, () => Pick(f, "cbStartingType", 2, "dtpStart", T0)));
            // The comparison is inclusive: Beta stops exactly at T0 + 190 minutes and still shows.
            // Alpha stopped about 30 days earlier.
            Assert.Equal("Alpha Beta", Filter(f, () => Pick(f, "cbEndingType", 0, "dtpEnd", T0.AddMinutes(190))));
            // Only Gamma stops at or after one day past T0.
            Assert.Equal("Gamma", Filter(f, () => Pick(f, "cbEndingType", 1, "dtpEnd", T0.AddDays(1))));

            // At least, exactly, at most 20 readings.
            Assert.Equal("Beta Gamma", Filter(f, () => Readings(f, 0, 20)));
            // Counts are 10, 20 and 30. At least 20 keeps Beta and Gamma, exactly 20 keeps Beta,
            // and at most 20 keeps Alpha and Beta.
            Assert.Equal("Beta", Filter(f, () => Readings(f, 1, 20)));
            Assert.Equal("Alpha Beta", Filter(f, () => Readings(f, 2, 20)));

            Call(f, "bResetAll_Click");
            Assert.Equal("Alpha Beta Gamma", Visible(f));
            // Resetting also puts each combo back on the localized "all" entry.
            Assert.Equal(RM.GetString("strAll"), Get<ComboBox>(f, "cbName").SelectedItem);
        }

        [Fact]
        public void ImportCopiesTheChosenFileIntoTheDataFolder()
        {
            // A folder outside the data folder, so the import has to copy the file in.
            string outside = Path.Combine(dir, "outside") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(outside);
            // Sixty days after T0 gives Delta a file name that cannot clash with the three
            // fixtures.
            LOG delta = Mission(LOG.LoggerType.TEMPSTICK, "Delta", new double[] { 4, 5 });
            delta.StartDelay = T0.AddDays(60);
            delta.SaveB(outside);
            fDataBase f = Open(new fDataBase());

            // Registered before the click, because bImport_Click blocks in the modal file dialog
            // until it is answered.
            AnswerFileDialog(Directory.GetFiles(outside).Single());
            Call(f, "bImport_Click");

            Assert.True(File.Exists(FileOf(delta)));
            // The grid is reloaded after the copy, so Delta shows with the others.
            Assert.Equal("Alpha Beta Delta Gamma", Visible(f));
        }

        [Fact]
        public void DeleteMovesTheMissionToDeletedAndKeepsTheFilter()
        {
            fDataBase f = Open(new fDataBase());
            // With the S1 filter only Alpha and Gamma are visible. Beta's staying hidden
            // afterwards shows that the filter survives the reload.
            Filter(f, () => Pick(f, "cbSender", "S1"));
            // Clears whatever row the grid selected by default, so Alpha is the only mission
            // deleted.
            Grid(f).ClearSelection();
            Grid(f).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["dlName"].Value == "Alpha").Selected = true;

            Call(f, "bDelAcq_Click");

            Assert.False(File.Exists(FileOf(alpha)));
            // The file keeps its name in the Deleted folder.
            Assert.True(File.Exists(Path.Combine(data, "Deleted", Path.GetFileName(FileOf(alpha)))));
            Assert.Equal("Gamma", Visible(f));
        }

        [Fact]
        public void DoubleClickOpensTheMissionOfTheRow()
        {
            fDataBase f = Open(new fDataBase());
            DataGridView grid = Grid(f);
            // The handler receives null arguments, so it works from the grid's current cell.
            // Setting it on Beta's row chooses the mission.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["dlName"].Value == "Beta").Cells["dlName"];
            string shown = null;
            // fMission fills its lists in its Shown handler, so the hook waits until lvDetails has
            // items. Closing the form ends the modal loop and lets Call return.
            WhenShown(d => d is fMission && Get<ListView>(d, "lvDetails").Items.Count > 0, d =>
            {
                shown = Get<ListView>(d, "lvDetails").Items[0].SubItems[1].Text;
                d.Close();
            });

            Call(f, "dgvMissions_CellDoubleClick", null, null);

            Assert.Equal("Beta", shown);
        }

        [Fact]
        public void NameFilterPassesANamelessMissionAndAHeaderDoubleClickOpensNothing()
        {
            // A null name must not break the name filter's comparison.
            LOG nameless = Mission(LOG.LoggerType.TEMPSTICK, null, new double[] { 4, 5 });
            nameless.StartDelay = T0.AddDays(60);
            nameless.SaveB(data);
            fDataBase f = Open(new fDataBase());

            // The nameless mission is filtered out like any other non-matching name.
            Assert.Equal("Beta", Filter(f, () => Pick(f, "cbName", "Beta")));
            // The filter leaves no current row.
            Call(f, "dgvMissions_CellDoubleClick", null, null);
        }

        /// <summary>
        /// The test passes if the load fails without an exception escaping and the failure is shown
        /// in a message box.
        /// </summary>
        [Fact]
        public void AFailedLoadIsReported()
        {
            // Gamma's XML cannot be moved once converted.
            Directory.Delete(Path.Combine(data, "Deleted"));
            // The hook is registered before Open because Open's DoEvents runs the load, which
            // raises the box modally.
            bool told = false;
            WhenShown(d => d.GetType().Name == "MessageBoxForm", d => { told = true; d.Close(); });
            Open(new fDataBase());
            Assert.True(told);
        }
    }
}
