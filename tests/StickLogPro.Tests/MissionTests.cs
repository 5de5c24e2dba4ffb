/*
 * FormTestBase gives each test its own temporary data and export folders through the program's
 * settings and restores those settings on Dispose. It also builds missions in memory at fixed
 * ten-minute steps from T0 and reaches the forms' private fields and handlers by reflection. Modal
 * windows are answered from Application.Idle: WhenShown watches the open forms while a blocking
 * call runs its own message loop, then unsubscribes and runs the answer once. MissionTests open
 * fMission on such missions and check its lists, table colours, chart series, analysis ranges,
 * warnings, saved edits, SYLK export and printed pages against values worked out from the
 * readings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using StickLogPro.Properties;
using Point = Data.Point;
using Xunit;

namespace StickLogPro.Tests
{
    /// <summary>
    /// What the mission and database tests share: a data and an export folder set in the program's
    /// settings for the test's life, missions built in memory, and the forms' private parts.
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        /// <summary>
        /// Passed to each LOG and used for the expected strings, so both sides use the same
        /// localized text.
        /// </summary>
        protected static readonly ResourceManager RM = new ResourceManager("StickLogPro.Strings", typeof(LOG).Assembly);
        /// <summary>
        /// Every mission time in the tests is an offset from this moment.
        /// </summary>
        protected static readonly DateTime T0 = new DateTime(2025, 3, 2, 8, 0, 0);
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A new GUID per instance, and xUnit creates one instance per test, so tests never share
        /// files.
        /// </summary>
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "formtest_" + Guid.NewGuid().ToString("N"));
        protected readonly string data, export;
        /// <summary>
        /// Captured by field initializers, which run before the constructor overwrites the
        /// settings.
        /// </summary>
        readonly string savedData = Settings.Default.DataPath, savedExport = Settings.Default.ExportPath;
        readonly List<Form> opened = new List<Form>();
        /// <summary>
        /// A hook whose window never appeared is still subscribed. Keeping it here lets Dispose
        /// remove it so it cannot fire in a later test.
        /// </summary>
        readonly List<EventHandler> answers = new List<EventHandler>();

        protected FormTestBase()
        {
            // The trailing separator is needed because file names are appended directly to these
            // paths, as FileOf does.
            data = Path.Combine(dir, "data") + Path.DirectorySeparatorChar;
            export = Path.Combine(dir, "export") + Path.DirectorySeparatorChar;
            // fSLP makes the Deleted folder at start; the database moves files into it.
            Directory.CreateDirectory(Path.Combine(data, "Deleted"));
            Directory.CreateDirectory(export);
            Settings.Default.DataPath = data;
            Settings.Default.ExportPath = export;
        }

        public void Dispose()
        {
            Settings.Default.DataPath = savedData;
            Settings.Default.ExportPath = savedExport;
            // Removing a handler that already unsubscribed itself does nothing.
            foreach (EventHandler idle in answers) Application.Idle -= idle;
            // Forms are disposed before the folder is deleted.
            foreach (Form f in opened) f.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>A mission of readings every 10 minutes from T0, limits 2..8 and 0..12 with criteria on.</summary>
        protected static LOG Mission(LOG.LoggerType type, string name, double[] values, double[] values2 = null)
        {
            LOG m = new LOG(RM);
            m.UnitType = type;
            m.UnitName = name;
            // The type's number, as two hex digits, is the only varying part of the serial.
            // Missions of the same type share a serial, so their files differ only by start time.
            m.SerialNumber = "00-" + ((int)type).ToString("X2") + "-11-22-33-44-55";
            m.StartDelay = T0;
            m.Epoch = T0.AddMinutes(-10);
            m.AcqInterval = 10;
            // The reading count always matches the values passed in.
            m.NUMACQ = values.Length;
            m.TLTHRESH = 2; m.THTHRESH = 8;
            m.AbsoluteMinimum = 0; m.AbsoluteMaximum = 12;
            m.CriteriaEnabled = true;
            m.CalibDate = DateTime.Today;
            m.Sender = "Depot"; m.Receiver = "Lab"; m.Operator = "Ann";
            // Reading i is taken at T0 + 10·i minutes; the fourth value (i = 3) is at T0 + 30.
            m.ACQ = values.Select((v, i) => new Point(T0.AddMinutes(10 * i), v)).ToArray();
            // The second channel is filled only when given; tests use it for humidity or the
            // probe.
            if (values2 != null) m.ACQ2 = values2.Select((v, i) => new Point(T0.AddMinutes(10 * i), v)).ToArray();
            return m;
        }

        /// <summary>The file LOG.SaveB gives the mission in the data folder.</summary>
        protected string FileOf(LOG m)
        {
            // Serial "00-10-11-22-33-44-55" gives "00101122334455", followed by the start as
            // yyyyMMddHHmmss and ".dat".
            return data + m.SerialNumber.Replace("-", "") + m.StartDelay.ToString("yyyyMMddHHmmss") + ".dat";
        }

        protected static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Private).GetValue(form);
        }

        protected static void Set(object form, string field, object value)
        {
            form.GetType().GetField(field, Private).SetValue(form, value);
        }

        /// <summary>Calls a private handler, by default with (null, EventArgs.Empty).</summary>
        protected static void Call(object form, string method, params object[] args)
        {
            // Empty arguments are replaced for event handlers. Handlers with other signatures get
            // their arguments passed explicitly, as with the grid's (null, null).
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            form.GetType().GetMethod(method, Private).Invoke(form, args);
        }

        /// <summary>Shows a form and lets its Shown handler run.</summary>
        protected T Open<T>(T form) where T : Form
        {
            // Recorded first, so the form is disposed even if showing it throws.
            opened.Add(form);
            form.Show();
            // Lets the Shown handler load the form before returning. If that handler opens a modal
            // window, this call blocks until a WhenShown hook closes it.
            Application.DoEvents();
            return form;
        }

        /// <summary>Answers the next modal form the predicate picks, once it is on screen.</summary>
        protected void WhenShown(Func<Form, bool> pick, Action<Form> answer)
        {
            // Declared as null first so the lambda can refer to itself when it unsubscribes.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // A modal window's message loop still raises Idle, so this check runs while the
                // call that opened the window is blocked.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Visible && pick(d));
                if (dialog == null) return;
                // Unsubscribed before answering, so an answer that pumps messages cannot trigger
                // the hook a second time.
                Application.Idle -= idle;
                answer(dialog);
            };
            answers.Add(idle);
            Application.Idle += idle;
        }

        /// <summary>Answers Mono's file dialog: the file name typed (if any), then Open or Save.</summary>
        protected void AnswerFileDialog(string fileName)
        {
            // The program's own forms live in its own namespace, so the first visible framework
            // form is the dialog being waited for.
            WhenShown(d => d.GetType().FullName.StartsWith("System.Windows.Forms."), d =>
            {
                // Null keeps the name the dialog proposes. Otherwise the name goes into the
                // dialog's only editable combo before Open or Save is pressed.
                if (fileName != null)
                    d.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                ((Button)d.AcceptButton).PerformClick();
            });
        }
    }

    /// <summary>
    /// The jobs of the mission view, through fMission's own handlers.
    /// </summary>
    public class MissionTests : FormTestBase
    {
        static string[] Column(ListView list, int column)
        {
            // A row with fewer sub-items gives "" for that column instead of throwing.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Count > column ? i.SubItems[column].Text : "").ToArray();
        }

        // The Y values fillGraph gave a series (the chart stand-in keeps them internally).
        static List<double> Ys(Series s)
        {
            // Reads the Y values from the private "Y" list of the series' point collection.
            return (List<double>)s.Points.GetType().GetField("Y", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s.Points);
        }

        [Fact]
        public void ShowsTheMissionAndAnalysesItLessTheIgnoredMinutes()
        {
            // Readings are at T0..T0+50. Ignoring 10 minutes at each end drops 40 and -9, leaving
            // 5, 6, 13 and 7 at T0+10..T0+40.
            LOG m = Mission(LOG.LoggerType.HUMISTICK, "Cellar", new double[] { 40, 5, 6, 13, 7, -9 }, new double[] { 10, 50, 60, 70, 80, 99 });
            m.mins2IgnoreStart = 10; m.mins2IgnoreStop = 10;
            m.FirmwareVersion = "Humistick Version 3.1";
            m.Notes = "Sample mission";
            // The digit after the carriage return is an object's scan state. In the scan tests, a
            // listed object scanned goes from 0 to 1 and an unlisted scan is added as 2.
            m.Objects.AddRange(new[] { "BOX-1\r1", "BOX-2\r2", "BOX-3\r0" });
            fMission f = Open(new fMission(m));

            Assert.Equal(new[] { "Cellar", "00-10-11-22-33-44-55" }, Column(Get<ListView>(f, "lvDetails"), 1).Take(2));
            Assert.Equal(new[] { "Depot", "Lab", "Ann" }, Column(Get<ListView>(f, "lvParameters"), 1));
            // State 1 is coloured GreenYellow and state 2 Tomato.
            Assert.Equal(new[] { Color.GreenYellow, Color.Tomato }, Get<ListView>(f, "lvObjects").Items.Cast<ListViewItem>().Take(2).Select(i => i.BackColor));
            Assert.Equal("Humistick Version 3.1", Get<TextBox>(f, "tbFirmVers").Text);
            Assert.Equal("Sample mission", Get<TextBox>(f, "tbNotes").Text);

            // The first and last 10 minutes are left out: 5, 6, 13, 7 and 50..80 %RH remain.
            Assert.Equal(T0.AddMinutes(10), Get<DateTimePicker>(f, "dtpStart").Value);
            Assert.Equal(T0.AddMinutes(40), Get<DateTimePicker>(f, "dtpStop").Value);
            string u = " " + Settings.Default.TempUnits, h = Settings.Default.HumiUnits;
            // The expected MKT uses the same four readings the view kept: Skip(1).Take(4) drops
            // the first and last.
            double mkt = new LOG.MKTC(m.ActivationEnergy * 1000).Calculate(m.ACQ.Skip(1).Take(4).ToArray());
            // The analysis rows give status, MKT, minimum, maximum and mean; row 1 is not checked.
            // Status is fail because 13 exceeds the upper limit of 8, and the mean is 31 / 4 =
            // 7.75.
            Assert.Equal(new[] { RM.GetString("strStatusFail"), mkt.ToString("00.00") + u, "05.00" + u, "13.00" + u, "07.75" + u },
                         Column(Get<ListView>(f, "lvAnalysis"), 1).Take(6).Where((s, i) => i != 1));
            // Humidity rows from index 7 on: over 50, 60, 70 and 80 the minimum is 50, the maximum
            // 80 and the mean 65.
            Assert.Equal(new[] { "50.00" + h, "80.00" + h, "65.00" + h }, Column(Get<ListView>(f, "lvAnalysis"), 1).Skip(7));
            // Only the absolute-maximum warning shows, because 13 is above the absolute maximum of
            // 12.
            Assert.Equal(RM.GetString("strStatusOverAbsMax"), Get<TextBox>(f, "tbWarnings").Text);
        }

        [Fact]
        public void TableColoursReadingsBeyondTheAbsoluteLimitsWithDewPointAndHeatIndex()
        {
            LOG m = Mission(LOG.LoggerType.HUMISTICK, "Cellar", new double[] { 30, -1, 5 }, new double[] { 70, 50, 50 });
            fMission f = Open(new fMission(m));

            ListView table = Get<ListView>(f, "lvData");
            // The cells from column 2 on are temperature, humidity, dew point and heat index, each
            // with one decimal for this logger type.
            Assert.Equal(new[] { "30.0", "70.0", "23.9", "35.0" }, table.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text));
            // A reading of 30 is above the absolute maximum of 12 and gets the warm colour. -1 is
            // below the absolute minimum of 0 and gets the blue. 5 is inside and keeps the list's
            // own background.
            Assert.Equal(Color.FromArgb(247, 174, 136), table.Items[0].BackColor);
            Assert.Equal(Color.FromArgb(129, 175, 254), table.Items[1].BackColor);
            Assert.Equal(table.BackColor, table.Items[2].BackColor);
        }

        [Fact]
        public void ProbeReadingsOfATempstick2ColourTheirRowToo()
        {
            LOG m = Mission(LOG.LoggerType.TEMPSTICK2, "Truck", new double[] { 5, 5, 13 }, new double[] { 13, -1, 5 });
            fMission f = Open(new fMission(m));

            ListView table = Get<ListView>(f, "lvData");
            // For this type, column 2 holds the main sensor and column 3 the probe, with two
            // decimals.
            Assert.Equal(new[] { "05.00", "05.00", "13.00" }, Column(table, 2));
            Assert.Equal(new[] { "13.00", "-01.00", "05.00" }, Column(table, 3));
            // A row is coloured when either channel breaks a limit. Row 0's probe is 13, row 1's
            // probe is -1 and row 2's main reading is 13.
            Assert.Equal(new[] { Color.FromArgb(247, 174, 136), Color.FromArgb(129, 175, 254), Color.FromArgb(247, 174, 136) },
                         table.Items.Cast<ListViewItem>().Select(i => i.BackColor));
        }

        [Fact]
        public void GraphDrawsSeriesAndLimitsAndTheLegendHidesThem()
        {
            LOG m = Mission(LOG.LoggerType.HUMISTICK, "Cellar", new double[] { 5, 6, 7 }, new double[] { 40, 50, 60 });
            fMission f = Open(new fMission(m));
            Chart chart = Get<Chart>(f, "cGraph");
            ListView legend = Get<ListView>(f, "lvThresholds");

            // One series per legend row, in the legend's order.
            Assert.Equal(legend.Items.Count, chart.Series.Count);
            // Eleven series for a humidity mission with criteria on. The count equals the legend
            // rows, so the Nth legend row refers to series N.
            Assert.Equal(11, chart.Series.Count);
            Assert.Equal(new double[] { 5, 6, 7 }, Ys(chart.Series[0]));
            Assert.Equal(AxisType.Secondary, chart.Series[1].YAxisType);
            // A limit is drawn as two points at the same height, a flat line from the first
            // reading to the last: the maximum at 8 and the absolute minimum at 0.
            Assert.Equal(new double[] { 8, 8 }, Ys(chart.Series[RM.GetString("strMaximum")]));
            Assert.Equal(new double[] { 0, 0 }, Ys(chart.Series[RM.GetString("strAbsMinimum")]));

            // Unchecking the dew point hides its series and its table column.
            legend.Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith(RM.GetString("strDewPoint"))).Checked = false;
            // The legend's check box is the only change. Its handler looks up the series by the
            // item's name and hides it.
            Assert.False(chart.Series[RM.GetString("strDewPoint")].Enabled);
            // Column 4 is the dew point column; hiding it sets its width to 0.
            Assert.Equal(0, Get<ListView>(f, "lvData").Columns[4].Width);

            Get<NumericUpDown>(f, "nudTempGrid").Value = 5;
            Get<NumericUpDown>(f, "nudTimeGrid").Value = 1;
            Call(f, "bApplyGrid_Click");
            Assert.Equal(5, chart.ChartAreas[0].AxisY.MajorGrid.Interval);
            // A time grid entry of 1 gives a minor X interval of 0.1. It is compared to nine
            // decimals because the interval is a double.
            Assert.Equal(0.1, chart.ChartAreas[0].AxisX.MinorGrid.Interval, 9);
        }

        [Fact]
        public void HumidityLimitsAreDrawnWhenAppliedAndKeptWhenSaved()
        {
            LOG m = Mission(LOG.LoggerType.HUMISTICK, "Cellar", new double[] { 5, 6, 7 }, new double[] { 40, 50, 60 });
            m.HumiMin = 30; m.HumiMax = 70;
            fMission f = Open(new fMission(m));
            Chart chart = Get<Chart>(f, "cGraph");
            // HumiMin and HumiMax start as a two-point limit series at 30 (and 70).
            Assert.Equal(new double[] { 30, 30 }, Ys(chart.Series[RM.GetString("strMinimumH")]));

            Get<NumericUpDown>(f, "nudRHMin").Value = 35;
            Get<NumericUpDown>(f, "nudRHMax").Value = 65;
            Call(f, "bApplyHumiThresh_Click");
            Assert.Equal(new double[] { 35, 35 }, Ys(chart.Series[RM.GetString("strMinimumH")]));
            // Applying only redraws the chart; nothing is written until the save button.
            Assert.False(File.Exists(FileOf(m)));

            Call(f, "bSaveHThresh_Click");
            LOG saved = LOG.LoadB(FileOf(m), RM);
            // The humidity limits are stored as bytes.
            Assert.Equal(new byte[] { 35, 65 }, new[] { saved.HumiMin, saved.HumiMax });
        }

        [Fact]
        public void RangePickersEntireMissionAndResetRecomputeTableAndAnalysis()
        {
            // Six readings at T0..T0+50. With 10 minutes ignored at each end the view starts at
            // T0+10..T0+40, which is four rows.
            LOG m = Mission(LOG.LoggerType.TEMPSTICK, "Freezer", new double[] { 1, 3, 4, 5, 6, 9 });
            m.mins2IgnoreStart = 10; m.mins2IgnoreStop = 10;
            fMission f = Open(new fMission(m));
            ListView table = Get<ListView>(f, "lvData"), analysis = Get<ListView>(f, "lvAnalysis");
            string u = " " + Settings.Default.TempUnits;
            Assert.Equal(4, table.Items.Count);

            // A picker's change recomputes at once.
            Get<DateTimePicker>(f, "dtpStart").Value = T0.AddMinutes(20);
            // Characters from index 14 on are the minutes of the "dd/MM/yyyy HH:mm" time text. A
            // start of T0+20 leaves the rows at 20, 30 and 40 minutes.
            Assert.Equal(new[] { "20", "30", "40" }, Column(table, 1).Select(s => s.Substring(14)));
            // Row 3 of the analysis is the minimum, now 4 from the remaining 4, 5 and 6.
            Assert.Equal("04.00" + u, analysis.Items[3].SubItems[1].Text);

            Call(f, "bEntireMission_Click");
            // The whole mission ignores the ignored minutes: all six rows, minimum 1, maximum 9,
            // and a stop at the last reading, T0+50.
            Assert.Equal(6, table.Items.Count);
            Assert.Equal(new[] { "01.00" + u, "09.00" + u }, new[] { analysis.Items[3].SubItems[1].Text, analysis.Items[4].SubItems[1].Text });
            Assert.Equal(T0.AddMinutes(50), Get<DateTimePicker>(f, "dtpStop").Value);

            Call(f, "bReset_Click");
            // Reset goes back to the range less the ignored minutes.
            Assert.Equal(4, table.Items.Count);
            Assert.Equal(T0.AddMinutes(10), Get<DateTimePicker>(f, "dtpStart").Value);
        }

        [Fact]
        public void AStartPickedAfterTheStopIsResetAndAnalysedOverTheResetRange()
        {
            LOG m = Mission(LOG.LoggerType.TEMPSTICK, "Freezer", new double[] { 1, 3, 4, 5, 6, 9 });
            fMission f = Open(new fMission(m));
            bool warned = false;
            // Registered first, because changing the picker raises the warning modally from its
            // change handler.
            WhenShown(d => d.GetType().Name == "MessageBoxForm", d => { warned = true; d.Close(); });

            // T0+60 is past the last reading at T0+50.
            Get<DateTimePicker>(f, "dtpStart").Value = T0.AddMinutes(60);

            Assert.True(warned);
            // With no ignored minutes the reset start is T0, and the minimum over all six readings
            // is 1.
            Assert.Equal(T0, Get<DateTimePicker>(f, "dtpStart").Value);
            Assert.Equal("01.00 " + Settings.Default.TempUnits, Get<ListView>(f, "lvAnalysis").Items[3].SubItems[1].Text);
        }

        [Fact]
        public void CalibrationWarnsInTheLastMonthOfItsYearAndOnceTheYearIsOver()
        {
            LOG m = Mission(LOG.LoggerType.TEMPSTICK, "Freezer", new double[] { 5, 6, 7 });
            // Five days since calibration is well inside the year, so no warning.
            m.CalibDate = DateTime.Today.AddDays(-5);
            fMission f = Open(new fMission(m));
            TextBox warnings = Get<TextBox>(f, "tbWarnings");
            Assert.Equal("", warnings.Text);

            m.CalibDate = DateTime.Today.AddMonths(-11).AddDays(-5);
            // bEntireMission_Click is used only to rerun the analysis. The form holds this same
            // LOG, so it sees the new calibration date.
            Call(f, "bEntireMission_Click");
            // Eleven months and five days falls in the last month of the year.
            Assert.Equal(RM.GetString("strCalibNearExp"), warnings.Text.Trim());
            m.CalibDate = DateTime.Today.AddYears(-1).AddDays(-1);
            Call(f, "bEntireMission_Click");
            // One year and one day is past the year.
            Assert.Equal(RM.GetString("strCalibExp"), warnings.Text.Trim());
        }

        [Fact]
        public void EditedLimitsAndNameAreSavedAndShown()
        {
            LOG m = Mission(LOG.LoggerType.TEMPSTICK, "Freezer", new double[] { 5, 6, 7 });
            fMission f = Open(new fMission(m));

            // Each hook is registered just before the button that opens its dialog, since that
            // call blocks until OK is pressed.
            WhenShown(d => d is fEditThresholds, d =>
            {
                Get<NumericUpDown>(d, "nMax").Value = 9.5m;
                Get<NumericUpDown>(d, "nAbsMax").Value = 20;
                Call(d, "bOK_Click");
            });
            Call(f, "bEditThresholds_Click");
            WhenShown(d => d is fInputName, d =>
            {
                Get<TextBox>(d, "tbName").Text = "Freezer 7";
                Call(d, "bOK_Click");
            });
            Call(f, "bEditDevName_Click");

            // Both edits were saved to the mission's .dat file.
            LOG saved = LOG.LoadB(FileOf(m), RM);
            Assert.Equal(new[] { 9.5, 20 }, new[] { saved.THTHRESH, saved.AbsoluteMaximum });
            Assert.Equal("Freezer 7", saved.UnitName);
            // The view was rebuilt with them.
            Assert.Equal("9.5 " + Settings.Default.TempUnits, Get<ListView>(f, "lvValidation").Items[1].SubItems[1].Text);
            Assert.Equal("Freezer 7", Get<ListView>(f, "lvDetails").Items[0].SubItems[1].Text);
        }

        [Fact]
        public void ScannedObjectsAndPostedNotesAreSaved()
        {
            LOG m = Mission(LOG.LoggerType.TEMPSTICK, "Freezer", new double[] { 5, 6, 7 });
            m.Objects.Add("LOT-1\r0");
            fMission f = Open(new fMission(m));
            TextBox barcode = Get<TextBox>(f, "tbBarcode");

            foreach (string code in new[] { "LOT-1", "X9" })
            {
                barcode.Text = code;
                // Enter ends a scan. LOT-1 is on the list and becomes state 1; X9 is not and is
                // added as state 2.
                Call(f, "tbBarcode_KeyPress", null, new KeyPressEventArgs('\r'));
            }
            // The box is cleared after each scan, ready for the next one.
            Assert.Equal("", barcode.Text);
            // Each scan saves the mission, so the file already holds both results.
            Assert.Equal(new[] { "LOT-1\r1", "X9\r2" }, LOG.LoadB(FileOf(m), RM).Objects);

            Get<TextBox>(f, "tbPostNotes").Text = "Seal intact";
            // The handler name stands as the form declares it; it saves the post notes.
            Call(f, "b_Click");
            Assert.Equal("Seal intact", LOG.LoadB(FileOf(m), RM).PostNotes);
        }

        [Fact]
        public void AScanIsSavedOnAMissionWithNoObjectList()
        {
            LOG m = Mission(LOG.LoggerType.TEMPSTICK, "Freezer", new double[] { 5, 6, 7 });
            m.Objects = null;
            fMission f = Open(new fMission(m));
            Get<TextBox>(f, "tbBarcode").Text = "LOT-1";
            Call(f, "tbBarcode_KeyPress", null, new KeyPressEventArgs('\r'));
            // With no list to match, the scan is recorded as an unlisted object (state 2).
            Assert.Equal(new[] { "LOT-1\r2" }, LOG.LoadB(FileOf(m), RM).Objects);
        }

        [Fact]
        public void ExportLeavesALongOrMissingNameOutOfTheFileNameAndTheMissionKeepsIt()
        {
            LOG m = Mission(LOG.LoggerType.TEMPSTICK, "North cold room 42", new double[] { 5, 6 });
            fMission f = Open(new fMission(m));
            AnswerFileDialog(null);
            // With a null answer the dialog keeps the name it proposed.
            Call(f, "bExport_Click");
            Assert.Equal("North cold room 42", m.UnitName);
            // The proposed name is the serial, then a double underscore where the name would go,
            // then the start time with its separators replaced by underscores.
            Assert.Equal(m.SerialNumber + "__02_03_2025 08_00.SLK", Path.GetFileName(Directory.GetFiles(export).Single()));

            m.UnitName = null;
            AnswerFileDialog("nameless");
            Call(f, "bExport_Click");
            // A second file is written under the typed name, next to the first.
            Assert.Equal(2, Directory.GetFiles(export).Length);
        }

        [Fact]
        public void ExportWritesTheShownTableAsSylkLeavingHiddenColumnsOut()
        {
            LOG m = Mission(LOG.LoggerType.HUMISTICK, "Cellar", new double[] { 30, -1 }, new double[] { 70, 50 });
            // With criteria off, no reading colours its row, so the export is only the table text.
            m.CriteriaEnabled = false;
            fMission f = Open(new fMission(m));
            ListView legend = Get<ListView>(f, "lvThresholds");
            legend.Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith(RM.GetString("strDewPoint"))).Checked = false;

            AnswerFileDialog(null);
            Call(f, "bExport_Click");

            string humidity = RM.GetString("strHumidity") + Settings.Default.HumiUnits;
            // SYLK records: ID opens the file, F;W sets the width of columns 1 to 3 to 30, and
            // each C record is one cell by row Y and column X. Text is quoted and numbers are not.
            // The hidden dew point leaves column X4 empty rather than shifting heat index left,
            // and E ends the file.
            Assert.Equal(new[]
            {
                "ID;PSCALC3", "F;W1 3 30",
                "C;Y1;X1;K\"" + RM.GetString("strDateTime") + "\"", "C;Y1;X2;K\"" + RM.GetString("strTemperature") + "\"",
                "C;Y1;X3;K\"" + humidity + "\"", "C;Y1;X5;K\"" + RM.GetString("strHeatIndex") + "\"",
                "C;Y2;X1;K\"02/03/2025 08:00\"", "C;Y2;X2;K30.0", "C;Y2;X3;K70.0", "C;Y2;X5;K35.0",
                "C;Y3;X1;K\"02/03/2025 08:10\"", "C;Y3;X2;K-01.0", "C;Y3;X3;K50.0", "C;Y3;X5;K71.1",
                "E"
            }, File.ReadAllLines(Directory.GetFiles(export).Single()));
        }

        /// <summary>Prints the document through its PrintPage handler onto bitmaps; returns the page count.</summary>
        static int PrintPages(fMission f)
        {
            PrintDocument doc = Get<PrintDocument>(f, "printDocument");
            int pages = 0;
            // One bitmap is reused for every page; the rectangle gives margins of 100 on each
            // side.
            using (Bitmap page = new Bitmap(827, 1169))
            using (Graphics g = Graphics.FromImage(page))
            {
                PrintPageEventArgs e;
                do
                {
                    // A fresh argument object is used for each page, since the handler sets
                    // HasMorePages on it to ask for another call.
                    e = new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), new PageSettings());
                    Call(f, "printDocument_PrintPage", doc, e);
                    pages++;
                } while (e.HasMorePages && pages < 20);
            }
            return pages;
        }

        [Fact]
        public void ReportPrintsTheSummaryThenTheTableSeventyReadingsAPage()
        {
            // 140 readings at T0..T0+1390 minutes.
            LOG m = Mission(LOG.LoggerType.TEMPSTICK, "Freezer", Enumerable.Range(0, 140).Select(i => 5.0).ToArray());
            fMission f = Open(new fMission(m));

            // Summary only.
            Set(f, "Page", -1);
            Assert.Equal(1, PrintPages(f));

            // With the table, the end of each printing sets up the next one for the picked range
            // (as bReport_Click does): 140 readings take two table pages, the last 40 one.
            Get<CheckBox>(f, "cbPrintTable").Checked = true;
            // This printing sets up the next one, so only the second call is counted: one summary
            // page plus two table pages of 70 readings.
            PrintPages(f);
            Assert.Equal(3, PrintPages(f));
            // A start of T0+1000 minutes is reading index 100.
            Get<DateTimePicker>(f, "dtpStart").Value = T0.AddMinutes(10 * 100);
            PrintPages(f);
            // After the setup printing the table runs from index 100 up to 140: 40 readings.
            Assert.Equal(new[] { 100, 140 }, new[] { Get<int>(f, "Next"), Get<int>(f, "Last") });
            // Forty readings fit on one table page after the summary, which is two pages in all.
            Assert.Equal(2, PrintPages(f));
        }
    }
}
