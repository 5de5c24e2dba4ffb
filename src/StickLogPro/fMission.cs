/*
 * Shows one downloaded logger mission held in a LOG object. One tab lists device details,
 * settings, validation limits and scanned objects, a second draws a chart and a third holds a
 * table of readings. The user can narrow the analysed window, print a report, export a SYLK sheet,
 * and edit thresholds, the device name, notes and object scans. fMission_Shown fills everything,
 * then performAnalysis, fillData and fillGraph rebuild the statistics, table and chart for a time
 * window, always in that order: performAnalysis may correct the window and sets NewMKT, which
 * fillGraph draws. The flags updating and disableEvent silence the legend and picker handlers
 * while the code changes those controls itself, and printing is a page state machine kept in Page,
 * Next, Last and Offset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace StickLogPro
{
    public partial class fMission : Form
    {
        /// <summary>
        /// Looks up localized text in the StickLogPro.Strings resources. Item labels, series names
        /// and legend entries all come from it, and fillGraph later finds series by those same
        /// strings, so a key must yield the same text everywhere it is used.
        /// </summary>
        ResourceManager locRM;
        /// <summary>
        /// The mission on display. Every handler reads it, and the edit handlers write changes into
        /// it before calling SaveB with the configured data path.
        /// </summary>
        private LOG mission;
		/// <summary>
		/// MKT from the latest performAnalysis run over the chosen window. fMission_Shown seeds it
		/// with the mission's stored MKT, and fillGraph draws it as a flat line, so analysis has to
		/// run before the chart is rebuilt or the line shows an old value.
		/// </summary>
		private double NewMKT;
        private double NewMKT2;
        /// <summary>
        /// While true, lvThresholds_ItemChecked returns at once. It is raised around code that
        /// checks legend items itself and on entering the graph tab, and lvThresholds_Click clears
        /// it, so only a click in the legend list re-runs analysis and chart.
        /// </summary>
        private bool updating = false;
        /// <summary>
        /// Starts true so that picker changes made during setup do not reach dtpRange_ValueChanged.
        /// fMission_Shown clears it after the first analysis and raises it again each time it
        /// rebuilds the form.
        /// </summary>
        private bool disableEvent = true;
        
        /// <summary>
        /// Row positions in lvAnalysis, matching the Add order in performAnalysis: 0 result, 1
        /// temperature heading, 2 MKT, 3 minimum, 4 maximum, 5 average. Reordering those Add calls
        /// shifts both the on-screen statistics and the printed summary, which read rows through
        /// these constants.
        /// </summary>
        private const byte MKT = 2;
        private const byte TMin = 3;
        private const byte TMax = 4;
        private const byte TAvr = 5;
  
        /// <summary>
        /// Second-channel rows follow the heading at row 6. They exist only for HUMISTICK and
        /// TEMPSTICK2, which is why each use of these constants sits inside a check for those two
        /// logger types.
        /// </summary>
        private const byte Min2 = 7;
        private const byte Max2 = 8;
        private const byte Avr2 = 9;

        /// <summary>
        /// Print state. 0 means the summary page comes next and table pages follow. -1 means only
        /// the summary page is printed. Values above 0 count the table pages already started.
        /// </summary>
        private int Page = 0;
        /// <summary>
        /// Sample index in mission.ACQ of the next reading to print. PrintTable advances it one row
        /// at a time.
        /// </summary>
        private int Next = 0;
        /// <summary>
        /// Exclusive end index for printed readings: one past the last sample inside the picker
        /// window.
        /// </summary>
        private int Last = 0;
        /// <summary>
        /// Sample index of the first printed reading. Next minus Offset turns a sample index into a
        /// row of lvData, whose first row is the first reading in the window.
        /// </summary>
        private int Offset = 0;

        /// <summary>
        /// Tick counter for the calibration flash. Because it is static, every open mission form
        /// advances the same counter, so each form's on/off phase also depends on the other forms'
        /// timers.
        /// </summary>
        static int counter;

        /// <summary>
        /// Builds only the controls. mission and locRM stay null, and fMission_Shown and the other
        /// handlers dereference both, so a working form needs the LOG constructor.
        /// </summary>
        public fMission()
        {
            InitializeComponent();   
        }

        /// <summary>
        /// Stores the mission and creates the resource manager. Nothing is displayed until the
        /// Shown event runs fMission_Shown.
        /// </summary>
        public fMission(LOG missiondata)
		{
            InitializeComponent();
            mission = missiondata;
            locRM = new ResourceManager("StickLogPro.Strings", Assembly.GetExecutingAssembly());
		}

        private void lvAnalysis_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds every list, the legend, the pickers, the statistics, the table and the chart
        /// from mission. It runs when the form is first shown and again after a threshold or name
        /// edit, so each list is cleared before rows are added. The row indexes used below, and
        /// later by printing and tFlasher_Tick, depend on the exact Add order.
        /// </summary>
        private void fMission_Shown(object sender, EventArgs e)
        {
			// Seeds the MKT line with the stored figure. performAnalysis replaces it with the
			// value for the chosen window before fillGraph reads it.
			NewMKT = mission.MKT;
            NewMKT2 = mission.MKT2;
            dtpStart.Format = DateTimePickerFormat.Custom;
            // The pickers show the culture's short date followed by its long time form, so seconds
            // stay visible when the window is set from chart zoom positions.
            dtpStart.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern +
                                    " " +
                                    Application.CurrentCulture.DateTimeFormat.LongTimePattern;
            dtpStop.Format = DateTimePickerFormat.Custom;
            dtpStop.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern +
                                   " " +
                                   Application.CurrentCulture.DateTimeFormat.LongTimePattern;

            lvDetails.Items.Clear();
            lvDetails.Update();
            // Row order matters: tFlasher_Tick and the printed summary read row 2 as the
            // calibration-due line.
            lvDetails.Items.Add(locRM.GetString("strLabelDevicename"));
            lvDetails.Items.Add(locRM.GetString("strLabelSerNum"));
            lvDetails.Items.Add(locRM.GetString("strLabelCalibDue"));
            lvDetails.Items.Add(locRM.GetString("strLabelDeviceType"));

            lvDetails.Items[0].SubItems.Add(mission.UnitName);
            lvDetails.Items[1].SubItems.Add(mission.SerialNumber);
            // The due date shown is one year after CalibDate, as month name and year only. A
            // calibration done in any month shows that same month of the following year.
            lvDetails.Items[2].SubItems.Add(mission.CalibDate.AddYears(1).ToString("MMMM yyyy"));
            lvDetails.Items[3].SubItems.Add(mission.UnitType.ToString());

            lvDetails.View = View.Details;
            lvDetails.EndUpdate();

            lvSettings.Items.Clear();
            lvSettings.Update();
            lvSettings.Items.Add(locRM.GetString("strStatus"));
            lvSettings.Items.Add(locRM.GetString("strDelay"));
            lvSettings.Items.Add(locRM.GetString("strAcqIntv"));
            lvSettings.Items.Add(locRM.GetString("strNumReadings"));
            lvSettings.Items.Add(locRM.GetString("strFirstAcq"));
            lvSettings.Items.Add(locRM.GetString("strLastAcq"));

            // MIP takes priority over MPG: the status is acquiring if MIP is set, waiting if only
            // MPG is set, and stopped otherwise.
            if (mission.STATUS_MIP)
                lvSettings.Items[0].SubItems.Add(locRM.GetString("strAcquiring"));
            else
            {
                if (mission.STATUS_MPG)
                    lvSettings.Items[0].SubItems.Add(locRM.GetString("strWaiting"));
                else
                    lvSettings.Items[0].SubItems.Add(locRM.GetString("strStopped"));
            }
            // The delay is the span from Epoch to StartDelay, shown in days, hours and minutes.
            // Seconds are dropped, so 1 day 2 h 30 min 40 s shows as 1, 2 and 30.
            TimeSpan startDelayFromEpoch = mission.StartDelay - mission.Epoch;
            String startDelayString = startDelayFromEpoch.Days + " " + locRM.GetString("strDays");
            startDelayString += " " + startDelayFromEpoch.Hours + " " + locRM.GetString("strHours");
            startDelayString += " " + startDelayFromEpoch.Minutes + " " + locRM.GetString("strMins");

            lvSettings.Items[1].SubItems.Add(startDelayString);
            lvSettings.Items[2].SubItems.Add(mission.AcqInterval.ToString());
            lvSettings.Items[3].SubItems.Add(mission.NUMACQ.ToString());
            lvSettings.Items[4].SubItems.Add(mission.StartDelay.ToString("dd/MM/yyyy HH:mm"));
            // The last acquisition time is computed rather than read: the first sample time plus
            // AcqInterval minutes for each of the NUMACQ - 1 gaps. For example, 97 readings every
            // 15 minutes end 96 × 15 = 1440 minutes, exactly one day, after the first.
            lvSettings.Items[5].SubItems.Add(mission.StartDelay.AddMinutes(mission.AcqInterval * (mission.NUMACQ - 1)).ToString("dd/MM/yyyy HH:mm"));

            lvSettings.EndUpdate();

            cbValEnabled.Text = locRM.GetString("strEnabled");
            // The designer turns AutoCheck off, so clicking cannot toggle this copy of
            // CriteriaEnabled. It changes only when this method runs again after bEditThresholds.
            cbValEnabled.Checked = mission.CriteriaEnabled;

            lvValidation.Items.Clear();
            lvValidation.Update();
            lvValidation.Items.Add(locRM.GetString("strMinimum"));
            lvValidation.Items.Add(locRM.GetString("strMaximum"));

            // TLTHRESH and THTHRESH are the lower and upper limits. The same two values become the
            // minimum and maximum lines on the chart and the limits on the printed summary.
            lvValidation.Items[0].SubItems.Add(mission.TLTHRESH + " " + Properties.Settings.Default.TempUnits);
            lvValidation.Items[1].SubItems.Add(mission.THTHRESH + " " + Properties.Settings.Default.TempUnits);

            lvValidation.EndUpdate();

            lvCriteria.Items.Clear();
            lvCriteria.Update();
            lvCriteria.Items.Add(locRM.GetString("strAbsMinimum"));
            lvCriteria.Items.Add(locRM.GetString("strAbsMaximum"));
            lvCriteria.Items.Add(locRM.GetString("strActivationEnergy"));
            lvCriteria.Items.Add(locRM.GetString("strIgnoreStart"));
            lvCriteria.Items.Add(locRM.GetString("strIgnoreStop"));

            // Absolute limits, activation energy and the minutes trimmed from each end of the
            // mission. The trimmed minutes also shape the default analysis window further down and
            // the range bReset_Click applies.
            lvCriteria.Items[0].SubItems.Add(mission.AbsoluteMinimum + " " + Properties.Settings.Default.TempUnits);
            lvCriteria.Items[1].SubItems.Add(mission.AbsoluteMaximum + " " + Properties.Settings.Default.TempUnits);
            lvCriteria.Items[2].SubItems.Add(mission.ActivationEnergy + "");
            lvCriteria.Items[3].SubItems.Add(mission.mins2IgnoreStart + " " + locRM.GetString("strMinutes"));
            lvCriteria.Items[4].SubItems.Add(mission.mins2IgnoreStop + " " + locRM.GetString("strMinutes"));

            lvCriteria.EndUpdate();

            lvParameters.Items.Clear();
            lvParameters.Update();
            lvParameters.Items.Add(locRM.GetString("strSender"));
            lvParameters.Items.Add(locRM.GetString("strReceiver"));
            lvParameters.Items.Add(locRM.GetString("strOperator"));
            
            lvParameters.Items[0].SubItems.Add(mission.Sender);
            lvParameters.Items[1].SubItems.Add(mission.Receiver);
            lvParameters.Items[2].SubItems.Add(mission.Operator);

            // Clear also removes columns, so the single column is added again, two pixels narrower
            // than the list.
            lvObjects.Clear();
            lvObjects.Columns.Add("", lvObjects.Width - 2);

            String[] _obj = new String[]{""};
            byte flag = 0;
            DateTime rangeStart;
            DateTime rangeEnd;


                ListViewItem lvi = new ListViewItem();

            // Each stored object is the text, a carriage return and a flag. Flag 1 marks an
            // expected item that was found (green), flag 2 marks an unexpected scan (red), and
            // anything else keeps the default colour. tbBarcode_KeyPress writes the same format
            // back.
            if (mission.Objects != null)
            {
                foreach (string s in mission.Objects)
                {
                    lvi = new ListViewItem();
                    _obj = s.Split('\r');
                    lvi.Text = _obj[0];
                    if (_obj.Length > 1)
                    {
                        // A flag that is not a whole number from 0 to 255 makes Convert.ToByte
                        // throw, and nothing in this method catches it.
                        flag = Convert.ToByte(_obj[1]);
                        if (flag == 1)
                            lvi.BackColor = Color.GreenYellow;
                        else if (flag == 2)
                            lvi.BackColor = Color.Tomato;
                    }
                    lvObjects.Items.Add(lvi);
                }
            }

            lvParameters.EndUpdate();

            tbNotes.Text = mission.Notes;

            tbFirmVers.Text = mission.FirmwareVersion;

            rangeStart = DateTime.Now;
            rangeEnd = DateTime.Now;

            // Default window. With criteria on, the first mins2IgnoreStart and the last
            // mins2IgnoreStop minutes are left out. Example: first sample at 08:00, 97 readings
            // every 15 minutes, 30 and 60 minutes ignored gives 08:30 to 07:00 the next day,
            // because 96 × 15 - 60 = 1380 minutes.
            if (mission.CriteriaEnabled)
            {
                rangeStart = mission.StartDelay.AddMinutes(mission.mins2IgnoreStart);
                rangeEnd = mission.StartDelay.AddMinutes((mission.NUMACQ - 1) * mission.AcqInterval - mission.mins2IgnoreStop);
            }
            else
            {
                rangeStart = mission.StartDelay;
                rangeEnd = mission.StartDelay.AddMinutes((mission.NUMACQ - 1) * mission.AcqInterval);
            }

            // The legend is rebuilt in exactly the order fillGraph adds series, because fillGraph
            // enables each series from the legend item with the same index. Changing the order in
            // one place but not the other pairs checkboxes with the wrong lines.
            lvThresholds.Clear();
            lvThresholds.CheckBoxes = true;
            lvThresholds.Columns.Add(locRM.GetString("strLegend"), lvThresholds.Width - 2);

            lvThresholds.Items.Add(locRM.GetString("strTemperature"));
            if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                lvThresholds.Items.Add(locRM.GetString("strHumidity"));
            else if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                lvThresholds.Items.Add(locRM.GetString("strProbeTemperature"));
            lvThresholds.Items.Add(locRM.GetString("strMinimum"));
            lvThresholds.Items.Add(locRM.GetString("strMaximum"));
            if (mission.CriteriaEnabled)
            {
                lvThresholds.Items.Add(locRM.GetString("strMKT"));
                if (mission.CriteriaEnabled) lvThresholds.Items.Add(locRM.GetString("strAbsMinimum"));
                if (mission.CriteriaEnabled) lvThresholds.Items.Add(locRM.GetString("strAbsMaximum"));
            }
            if (mission.UnitType == LOG.LoggerType.HUMISTICK)
            {
                // The heat index and dew point labels carry the temperature unit as a suffix.
                // lvThresholds_ItemChecked finds them with FindItemWithText, which matches on a
                // prefix, so the bare label still finds them.
                lvThresholds.Items.Add(locRM.GetString("strHeatIndex") + Properties.Settings.Default.TempUnits);
                lvThresholds.Items.Add(locRM.GetString("strDewPoint") + Properties.Settings.Default.TempUnits);
                lvThresholds.Items.Add(locRM.GetString("strMinimumH"));
                lvThresholds.Items.Add(locRM.GetString("strMaximumH"));
            }

            // Checking items in code raises ItemChecked. updating makes that handler return, so
            // the analysis and chart are not rebuilt once for each item here.
            updating = true;
            foreach (ListViewItem item in lvThresholds.Items)
            {
                item.Checked = true;
                // Each legend entry takes the palette colour at its index, which is the colour the
                // chart gives the series at the same position. The palette has 11 colours, as many
                // as the longest legend: HUMISTICK with criteria has 1 + 1 + 2 + 3 + 4 = 11
                // entries.
                item.ForeColor = cGraph.PaletteCustomColors[item.Index];
            }
            updating = false;

            if (mission.UnitType == LOG.LoggerType.HUMISTICK)
            {
                gbHumiThresh.Text = locRM.GetString("strThreshHumi");
                gbHumiThresh.Visible = true;
                // NumericUpDown throws when a value lies outside its Minimum to Maximum range,
                // which comes from the resources, so HumiMin and HumiMax must fit that range.
                nudRHMin.Value = (decimal)mission.HumiMin;
                nudRHMax.Value = (decimal)mission.HumiMax;
            }
            else
            {
                gbHumiThresh.Visible = false;
            }

			// Collapses an inverted window when the ignored minutes exceed the mission. Example:
			// 10 readings 5 minutes apart span 45 minutes. Ignoring 30 minutes at each end gives a
			// start at +30 and an end at +15, so the end is moved to +30.
			if(rangeStart > rangeEnd) rangeEnd = rangeStart;

            tbPostNotes.Text = mission.PostNotes;
            // The pickers are set with disableEvent raised, so their ValueChanged handler does not
            // run the analysis before the explicit call below.
            disableEvent = true;
            dtpStop.Value = DateTime.Now;
            dtpStart.Value = rangeStart;
            dtpStop.Value = rangeEnd;
            // performAnalysis runs first because it can correct the window and sets NewMKT, which
            // fillGraph draws.
            performAnalysis(rangeStart, rangeEnd);
            disableEvent = false;
            //prepare table
            fillData(rangeStart, rangeEnd);
			//prepare graph
			fillGraph(rangeStart, rangeEnd);
            // Starts the once-a-second calibration flash. fMission_FormClosing stops it.
            tFlasher.Enabled = true;
        }

        /// <summary>
        /// This only acts when Begin is after End. It warns, resets the pickers to the default
        /// range and clears any zoom. The corrected range is handed back through Begin and End
        /// and is also left in the pickers.
        /// </summary>
        private void checkPeriod (ref DateTime Begin, ref DateTime End)
		{
			// Only an inverted window is corrected. An equal Begin and End pass through unchanged
			// and give a single-instant window.
			if(Begin > End)
			{
                MessageBox.Show(locRM.GetString("strPeriodWarning"), locRM.GetString("strWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Rebuilds the same default window that fMission_Shown uses, trimmed only when
                // criteria are enabled.
                if (mission.CriteriaEnabled)
                {
                    Begin = mission.StartDelay.AddMinutes(mission.mins2IgnoreStart);
                    End = mission.StartDelay.AddMinutes((mission.NUMACQ - 1) * mission.AcqInterval - mission.mins2IgnoreStop);
                }
                else
                {
                    Begin = mission.StartDelay;
                    End = mission.StartDelay.AddMinutes((mission.NUMACQ - 1) * mission.AcqInterval);
                }
				
                while (cGraph.ChartAreas[0].AxisX.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                while (cGraph.ChartAreas[0].AxisY.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisY.ScaleView.ZoomReset();
				// The corrected values go back to the pickers, so later steps that read the
				// pickers use the same window that was analysed.
				dtpStart.Value = Begin;
				dtpStop.Value = End;
			}

		}

        /// <summary>
        /// Rebuilds the chart from scratch for Begin to End. It adds series in legend order, flat
        /// two-point limit lines across the window and the readings inside it, and for HUMISTICK it
        /// adds dew point and heat index computed for each reading. An exception is shown in a
        /// message box rather than passed on, and the chart then stays as far as it got.
        /// </summary>
        private void fillGraph(DateTime Begin, DateTime End)
		{
            try
            {
                // Series are recreated each time and looked up later by their localized names, so
                // those names must be distinct for the lookups to hit the right series.
                cGraph.Series.Clear();
                cGraph.Series.Add(locRM.GetString("strTemperature") + Properties.Settings.Default.TempUnits);
                if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                {
                    cGraph.Series.Add(locRM.GetString("strHumidity") + Properties.Settings.Default.HumiUnits);
                    // Humidity goes on the secondary Y axis and temperature stays on the primary
                    // one. The second probe of a TEMPSTICK2 keeps the default primary axis,
                    // although AxisY2 is given its title.
                    cGraph.Series[1].YAxisType = AxisType.Secondary;
                }
                else if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                    cGraph.Series.Add(locRM.GetString("strProbeTemperature") + Properties.Settings.Default.TempUnits);
                cGraph.ChartAreas[0].AxisY.Title = locRM.GetString("strTemperature") + Properties.Settings.Default.TempUnits;

                if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                {
                    cGraph.ChartAreas[0].AxisY.Title = locRM.GetString("strTemperature") + Properties.Settings.Default.TempUnits;
                    cGraph.ChartAreas[0].AxisY2.Title = locRM.GetString("strHumidity") + Properties.Settings.Default.HumiUnits;
                }
                else if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                    cGraph.ChartAreas[0].AxisY2.Title = locRM.GetString("strProbeTemperature") + Properties.Settings.Default.TempUnits;

                cGraph.ChartAreas[0].AxisY.TitleFont = new Font("Arial", 10);
                cGraph.ChartAreas[0].AxisY2.TitleFont = new Font("Arial", 10);

                // The limit series come next so their indexes match the legend: 2 and 3 after two
                // channels, or 1 and 2 after one.
                cGraph.Series.Add(locRM.GetString("strMinimum"));
                cGraph.Series.Add(locRM.GetString("strMaximum"));
                if (mission.CriteriaEnabled)
                {
                    cGraph.Series.Add(locRM.GetString("strMKT"));
                    cGraph.Series.Add(locRM.GetString("strAbsMinimum"));
                    cGraph.Series.Add(locRM.GetString("strAbsMaximum"));
                }
                if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                {
                    cGraph.Series.Add(locRM.GetString("strHeatIndex"));
                    cGraph.Series.Add(locRM.GetString("strDewPoint"));
                    cGraph.Series.Add(locRM.GetString("strMinimumH"));
                    cGraph.Series.Add(locRM.GetString("strMaximumH"));
                    cGraph.Series[locRM.GetString("strMinimumH")].YAxisType = AxisType.Secondary;
                    cGraph.Series[locRM.GetString("strMaximumH")].YAxisType = AxisType.Secondary;
                }

                foreach (Axis ax in cGraph.ChartAreas[0].Axes)
                {
                    ax.ScaleView.Zoomable = true;
                }

                // X values are dates, so the cursor step of 0.001 is in OLE date units of days:
                // 0.001 × 86400 s is about 86 seconds.
                cGraph.ChartAreas[0].CursorX.Interval = 0.001;

                // Each limit is a horizontal line through two points at the window ends. For
                // example, TLTHRESH 2 gives the points (Begin, 2) and (End, 2).
                cGraph.Series[locRM.GetString("strMinimum")].Points.AddXY(Begin, mission.TLTHRESH);
                cGraph.Series[locRM.GetString("strMinimum")].Points.AddXY(End, mission.TLTHRESH);

                cGraph.Series[locRM.GetString("strMaximum")].Points.AddXY(Begin, mission.THTHRESH);
                cGraph.Series[locRM.GetString("strMaximum")].Points.AddXY(End, mission.THTHRESH);

                if (mission.CriteriaEnabled)
                {
                    cGraph.Series[locRM.GetString("strMKT")].Points.AddXY(Begin, NewMKT);
                    cGraph.Series[locRM.GetString("strMKT")].Points.AddXY(End, NewMKT);

                    cGraph.Series[locRM.GetString("strAbsMinimum")].Points.AddXY(Begin, mission.AbsoluteMinimum);
                    cGraph.Series[locRM.GetString("strAbsMinimum")].Points.AddXY(End, mission.AbsoluteMinimum);

                    cGraph.Series[locRM.GetString("strAbsMaximum")].Points.AddXY(Begin, mission.AbsoluteMaximum);
                    cGraph.Series[locRM.GetString("strAbsMaximum")].Points.AddXY(End, mission.AbsoluteMaximum);
                }

                if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                {
                    // The humidity limits come from the up-down boxes, not from the mission. This
                    // lets bApplyHumiThresh preview new values before bSaveHThresh stores them.
                    cGraph.Series[locRM.GetString("strMinimumH")].Points.AddXY(Begin, nudRHMin.Value);
                    cGraph.Series[locRM.GetString("strMinimumH")].Points.AddXY(End, nudRHMin.Value);

                    cGraph.Series[locRM.GetString("strMaximumH")].Points.AddXY(Begin, nudRHMax.Value);
                    cGraph.Series[locRM.GetString("strMaximumH")].Points.AddXY(End, nudRHMax.Value);
                }

                // Indexes 0 and 1 get width 3 and the rest width 2. On a two-channel logger these
                // are the two measured channels; on a single-channel logger index 1 is the minimum
                // line.
                for (int index=0; index<cGraph.Series.Count; index++)
                {
                    cGraph.Series[index].ChartType = SeriesChartType.Spline;
                    if (index < 2) cGraph.Series[index].BorderWidth = 3;
                    else cGraph.Series[index].BorderWidth = 2;
                }

                updating = true;
                foreach (ListViewItem item in lvThresholds.Items)
                {
                    // A series is shown only when the legend item at the same index is checked.
                    if (item != null) cGraph.Series[item.Index].Enabled = item.Checked ;
                }
                updating = false;

                //Fill Temperature
                foreach (Data.Point pt in mission.ACQ)
                {
                    // The window bounds are inclusive at both ends.
                    if (pt.When >= Begin && pt.When <= End)
                    {
                        cGraph.Series[0].Points.AddXY(pt.When, pt.Value);
                    }
                }
                //Fill Humidity or 2nd temp
                if (mission.UnitType == LOG.LoggerType.TEMPSTICK2 || mission.UnitType == LOG.LoggerType.HUMISTICK)
                    foreach (Data.Point pt in mission.ACQ2)
                    {
                        if(pt.When >= Begin && pt.When <= End)
                        {
                            cGraph.Series[1].Points.AddXY(pt.When, pt.Value);
                        }
                    }
                //Additional fill for humidity sticks
                if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                {
                    Double temperature;
                    Double tempF;
                    Double dewPoint, hi;

                    foreach (Data.Point pt in mission.ACQ2)
                    {
                        if (pt.When >= Begin && pt.When <= End)
                        {
                            // -273.12 stands for "no temperature at this timestamp". A humidity
                            // reading with no temperature taken at exactly the same time gets no
                            // dew point or heat index point.
                            temperature = -273.12;
                            // Matching is by exact time, using a linear scan of ACQ for each
                            // humidity point, so the work grows with the square of the number of
                            // readings.
                            foreach (Data.Point tpt in mission.ACQ)
                            {
                                if (tpt.When == pt.When)
                                {
                                    temperature = tpt.Value;
                                    break;
                                }
                            }
                            if (temperature != -273.12)
                            {
                                // Magnus approximation with constants 17.62 and 243.12. Example:
                                // 25 °C and 50 % gives ln 0.5 + 440.5 / 268.12 = 0.9498, then
                                // 243.12 × 0.9498 / (17.62 - 0.9498), which is about 13.9 °C.
                                dewPoint = (Math.Log(pt.Value / 100.0) + (17.62 * temperature) / (243.12 + temperature));
                                dewPoint = (243.12 * dewPoint) / (17.62 - dewPoint);

                                cGraph.Series[locRM.GetString("strDewPoint")].Points.AddXY(pt.When, dewPoint);

                                //calculate heat index
                                tempF = temperature * 1.8 + 32;
                                // Heat index regression in °F. Example: 30 °C becomes 86 °F, and
                                // 86 °F at 50 % gives about 87.9 °F. The next line converts that
                                // to about 31.0 °C.
                                hi = -42.379 + 2.04901523 * tempF + 10.1433127 * pt.Value - 0.22475541 * tempF * pt.Value - 0.00683783 * tempF * tempF - 0.05481717 * pt.Value * pt.Value + 0.00122874 * tempF * tempF * pt.Value + 0.00085282 * tempF * pt.Value * pt.Value - 0.00000199 * tempF * tempF * pt.Value * pt.Value;
                                hi = (hi - 32) * (5.0 / 9.0);

                                cGraph.Series[locRM.GetString("strHeatIndex")].Points.AddXY(pt.When, hi);
                            }
                        }

                    }
                }
                // Scrolling moves the view in half-minute steps. Axis labels use a fixed
                // day/month/year format, whatever the culture.
                cGraph.ChartAreas[0].AxisX.ScaleView.SmallScrollSizeType = DateTimeIntervalType.Minutes;
                cGraph.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = 0.5;
                cGraph.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
                cGraph.ChartAreas[0].AxisX.LabelStyle.Format = "dd/MM/yyyy HH:mm";
        	}
            catch (Exception e)
            {
                // Only the message is shown. The caller carries on with whatever the chart holds.
                MessageBox.Show(e.Message);
            }
		}

        /// <summary>
        /// Rebuilds the reading table for Begin to End. Columns depend on the logger type, rows are
        /// numbered from 1, and rows outside the absolute limits are tinted. An exception stops
        /// filling and is shown in a message box.
        /// </summary>
        private void fillData(DateTime Begin, DateTime End)
		{
			
            try
            {
                lvData.Clear();
                // A mission with no readings leaves the table with no columns and no rows.
                if (mission.NUMACQ == 0) return;

                // Column 0 holds a running row number. For HUMISTICK, columns 4 and 5 are dew
                // point and heat index. lvThresholds_ItemChecked hides them by setting their width
                // to 0, and export and printing skip zero-width columns.
                lvData.Columns.Add("", 80);
                lvData.Columns.Add(locRM.GetString("strDateTime"), 200);
                lvData.Columns.Add(locRM.GetString("strTemperature") + Properties.Settings.Default.TempUnits, 200);
                if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                {
                    lvData.Columns.Add(locRM.GetString("strProbeTemperature") + Properties.Settings.Default.TempUnits, 200);

                }
                else if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                {
                    lvData.Columns.Add(locRM.GetString("strHumidity") + Properties.Settings.Default.HumiUnits, 200);
                    lvData.Columns.Add(locRM.GetString("strDewPoint") + Properties.Settings.Default.TempUnits, 200);
                    lvData.Columns.Add(locRM.GetString("strHeatIndex") + Properties.Settings.Default.TempUnits, 200);
                }
                lvData.BeginUpdate();

                // Row numbers restart at 1 for each window; they are not the reading's position in
                // the mission.
                short j = 1;
                if (mission.UnitType == LOG.LoggerType.TEMPSTICK || mission.UnitType == LOG.LoggerType.TSSECURE)
                {
                    foreach (Data.Point pt in mission.ACQ)
                    {
                        if (pt.When >= Begin && pt.When <= End)
                        {
                            ListViewItem lvi = new ListViewItem((j++).ToString());
                            
                            lvi.SubItems.Add(pt.When.ToString("dd/MM/yyyy HH:mm"));
                            lvi.SubItems.Add(pt.Value.ToString("#00.00"));
                            // A reading above the absolute maximum gets one tint and a reading
                            // below the absolute minimum another. The comparison uses the absolute
                            // limits, not TLTHRESH and THTHRESH.
                            if (pt.Value > mission.AbsoluteMaximum) lvi.BackColor = Color.FromArgb(247, 174, 136);
                            if (pt.Value < mission.AbsoluteMinimum) lvi.BackColor = Color.FromArgb(129, 175, 254);
                            lvData.Items.Add(lvi);
                        }
                    }
                }
                else if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                {
                    // i counts every ACQ reading, inside the window or not, so ACQ2[i] is the
                    // second-probe reading at the same position. Both lists must be in step, and
                    // ACQ2 must be at least as long as ACQ.
                    Int32 i = 0;
                    foreach (Data.Point pt in mission.ACQ)
                    {
                        if (pt.When >= Begin && pt.When <= End)
                        {
                            ListViewItem lvi = new ListViewItem((j++).ToString());
                            lvi.SubItems.Add(pt.When.ToString("dd/MM/yyyy HH:mm"));
                            lvi.SubItems.Add(pt.Value.ToString("#00.00"));
                            if (pt.Value > mission.AbsoluteMaximum) lvi.BackColor = Color.FromArgb(247, 174, 136);
                            if (pt.Value < mission.AbsoluteMinimum) lvi.BackColor = Color.FromArgb(129, 175, 254);

                            Data.Point pt2 = mission.ACQ2[i];
                            lvi.SubItems.Add(pt2.Value.ToString("#00.00"));
                            // The second probe is checked last, so its tint wins when the two
                            // probes fall on different sides of the limits.
                            if (pt2.Value > mission.AbsoluteMaximum) lvi.BackColor = Color.FromArgb(247, 174, 136);
                            if (pt2.Value < mission.AbsoluteMinimum) lvi.BackColor = Color.FromArgb(129, 175, 254);

                            lvData.Items.Add(lvi);
                        }
                        i++;
                    }
                }
                else if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                {
                    // pos pairs ACQ and ACQ2 by position here. fillGraph pairs them by timestamp
                    // instead.
                    int pos = 0;
                    double temperature;
                    Data.Point pt2;
                    foreach (Data.Point pt in mission.ACQ)
                    {
                        if (pt.When >= Begin && pt.When <= End)
                        {
                            ListViewItem lvi = new ListViewItem((j++).ToString());
                            lvi.SubItems.Add(pt.When.ToString("dd/MM/yyyy HH:mm"));
                            // HUMISTICK values show one decimal, for example 5.27 shows as 05.3.
                            // The other logger types show two.
                            lvi.SubItems.Add(pt.Value.ToString("#00.0"));
                            if (pt.Value > mission.AbsoluteMaximum) lvi.BackColor = Color.FromArgb(247, 174, 136);
                            if (pt.Value < mission.AbsoluteMinimum) lvi.BackColor = Color.FromArgb(129, 175, 254);

                            pt2 = mission.ACQ2[pos];
                            lvi.SubItems.Add(pt2.Value.ToString("#00.0"));

                            // Here temperature holds the dew point, from the same Magnus
                            // approximation as in fillGraph, before it is reused for the °F value
                            // below.
                            temperature = Math.Log(pt2.Value / 100.0) + (17.62 * pt.Value) / (243.12 + pt.Value);
                            temperature = (243.12 * temperature) / (17.62 - temperature);

                            lvi.SubItems.Add(temperature.ToString("#00.0"));

                            //calculate heat index
                            temperature = pt.Value * 1.8 + 32;
                            // Heat index regression in °F. temperature holds °F at this point, and
                            // the result is converted back to °C on the next line.
                            double hi = -42.379 + 2.04901523 * temperature + 10.1433127 * pt2.Value - 0.22475541 * temperature * pt2.Value - 0.00683783 * temperature * temperature - 0.05481717 * pt2.Value * pt2.Value + 0.00122874 * temperature * temperature * pt2.Value + 0.00085282 * temperature * pt2.Value * pt2.Value - 0.00000199 * temperature * temperature * pt2.Value * pt2.Value; 
                            // Converts the °F result back to °C. For example, 87.9 °F gives (87.9
                            // - 32) × 5/9, which is about 31.1 °C.
                            hi = (hi - 32) * (5.0 / 9.0);

                            lvi.SubItems.Add(hi.ToString("#00.0"));

                            lvData.Items.Add(lvi);
                        }
                        pos++;
                    }
                }
                
                lvData.EndUpdate();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

		}

        /// <summary>
        /// Computes the statistics for a window and fills lvAnalysis and tbWarnings. checkPeriod
        /// can rewrite the window, and the result also updates NewMKT for the chart.
        /// </summary>
        private void performAnalysis(DateTime Begin, DateTime End)
        {
            String TmpStatus = "";

            // May replace an inverted window with the default one, and it writes that window to
            // the pickers. Everything below uses the corrected values.
            checkPeriod(ref Begin, ref End);

            lvAnalysis.Items.Clear();
            lvAnalysis.BeginUpdate();
            lvAnalysis.Items.Add(locRM.GetString("strResult"));
            lvAnalysis.Items.Add(locRM.GetString("strTempStats"));
            lvAnalysis.Items.Add(locRM.GetString("strMKT"));
            lvAnalysis.Items.Add(locRM.GetString("strMinimumRecorded"));
            lvAnalysis.Items.Add(locRM.GetString("strMaximumRecorded"));
            lvAnalysis.Items.Add(locRM.GetString("strAverage"));

			// Two-channel loggers get a heading row at 6, then the second-channel minimum, maximum
			// and average at 7 to 9.
			if(mission.UnitType == LOG.LoggerType.HUMISTICK || mission.UnitType == LOG.LoggerType.TEMPSTICK2)
			{
                if (mission.UnitType == LOG.LoggerType.HUMISTICK) lvAnalysis.Items.Add(locRM.GetString("strHumiStats"));
                else lvAnalysis.Items.Add(locRM.GetString("strTempStats2"));
				lvAnalysis.Items.Add(locRM.GetString("strMinimum"));
				lvAnalysis.Items.Add(locRM.GetString("strMaximum"));
				lvAnalysis.Items.Add(locRM.GetString("strAverage"));
			}

            // TmpStatus is still empty when it is passed in. The status that is shown is worked
            // out after Calculate.
            Data.Analysis mAnalysis = new Data.Analysis(TmpStatus, Begin, End,locRM);
			// A false result means there is no data in the window. Otherwise any status other than
			// the localized OK text shows as the generic failure text, while the detailed status
			// goes to the warnings box further down.
			if(!mAnalysis.Calculate(mission)) TmpStatus = locRM.GetString("strStatusNoData");
			else
			{
                if (mAnalysis.Status == locRM.GetString("strStatusOK")) TmpStatus = mAnalysis.Status;
                else TmpStatus = locRM.GetString("strStatusFail");
			}

			// NewMKT is updated even when criteria are off, but fillGraph draws it only when they
			// are on.
			NewMKT = mAnalysis.MKT;

            // Result and MKT rows are filled only when criteria are enabled; otherwise they show
            // dashes.
            if (mission.CriteriaEnabled)
            {
                lvAnalysis.Items[0].SubItems.Add(TmpStatus);
                lvAnalysis.Items[MKT].SubItems.Add(mAnalysis.MKT.ToString("00.00") + " " + Properties.Settings.Default.TempUnits);
            }
            else
            {
                lvAnalysis.Items[0].SubItems.Add("--");
                lvAnalysis.Items[MKT].SubItems.Add("--");
            }
            // "00.00" keeps two integer digits and two decimals, so 5.3 shows as 05.30 and -1.2 as
            // -01.20.
            lvAnalysis.Items[TMin].SubItems.Add(mAnalysis.Min.Value.ToString("00.00") + " " + Properties.Settings.Default.TempUnits);
            lvAnalysis.Items[TMax].SubItems.Add(mAnalysis.Max.Value.ToString("00.00") + " " + Properties.Settings.Default.TempUnits);
            lvAnalysis.Items[TAvr].SubItems.Add(mAnalysis.Avg.ToString("00.00") + " " + Properties.Settings.Default.TempUnits);

			if(mission.UnitType == LOG.LoggerType.HUMISTICK)
			{
				// Humidity values are followed directly by the humidity unit. Temperatures get a
				// space and then the temperature unit.
				lvAnalysis.Items[Min2].SubItems.Add(mAnalysis.Min2.Value.ToString("00.00") + Properties.Settings.Default.HumiUnits);
				lvAnalysis.Items[Max2].SubItems.Add(mAnalysis.Max2.Value.ToString("00.00") + Properties.Settings.Default.HumiUnits);
				lvAnalysis.Items[Avr2].SubItems.Add(mAnalysis.Avg2.ToString("00.00") + Properties.Settings.Default.HumiUnits);
			}
			else if(mission.UnitType == LOG.LoggerType.TEMPSTICK2)
			{
				lvAnalysis.Items[Min2].SubItems.Add(mAnalysis.Min2.Value.ToString("00.00") + " " + Properties.Settings.Default.TempUnits);
				lvAnalysis.Items[Max2].SubItems.Add(mAnalysis.Max2.Value.ToString("00.00") + " " + Properties.Settings.Default.TempUnits);
				lvAnalysis.Items[Avr2].SubItems.Add(mAnalysis.Avg2.ToString("00.00") + " " + Properties.Settings.Default.TempUnits);
			}

            // The result row, the temperature heading at row 1 and, for two-channel loggers, the
            // second heading at row 6 are shown in bold.
            lvAnalysis.Items[0].Font = new Font(lvAnalysis.Items[0].Font, lvAnalysis.Items[0].Font.Style | FontStyle.Bold);
            lvAnalysis.Items[0].SubItems[0].Font = lvAnalysis.Items[0].Font;
            lvAnalysis.Items[1].Font = lvAnalysis.Items[0].Font;
            if (mission.UnitType == LOG.LoggerType.HUMISTICK || mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                lvAnalysis.Items[6].Font = lvAnalysis.Items[0].Font;
            lvAnalysis.EndUpdate();
            
			// --- warning calibrazione scaduta
			tbWarnings.Clear();

            // Past the due date, one year after CalibDate, gives the first message; within the
            // month before it gives the second. Only one of the two is shown.
            if (DateTime.Today > mission.CalibDate.AddYears(1)) tbWarnings.AppendText(locRM.GetString("strCalibExp") + Environment.NewLine);
			else if (DateTime.Today > mission.CalibDate.AddYears(1).AddMonths(-1)) tbWarnings.AppendText(locRM.GetString("strCalibNearExp") + Environment.NewLine);

            // Any status other than the localized OK text is appended after the calibration line,
            // so the box can hold both.
            if (mAnalysis.Status != locRM.GetString("strStatusOK"))
            {
                tbWarnings.AppendText(mAnalysis.Status);
            }
            
        }

        /// <summary>
        /// Closes the form, first storing the post notes if the text box differs from the mission's
        /// copy.
        /// </summary>
        private void b_Click(object sender, EventArgs e)
        {
            // A null PostNotes becomes a single space so the comparison can run. An empty text box
            // then still counts as a change and leads to a save.
            if (mission.PostNotes == null)
                mission.PostNotes = " ";
            //if TextBox has changed it's value, copy it in the mission object and save the binary file
            if (!mission.PostNotes.Equals(tbPostNotes.Text))
            {
                // The round trip through the system ANSI code page replaces characters that code
                // page cannot represent before the notes are stored.
                Byte[] ansiBytes = Encoding.Default.GetBytes(tbPostNotes.Text);
                mission.PostNotes = Encoding.Default.GetString(ansiBytes);
                mission.SaveB(Properties.Settings.Default.DataPath);
            }

            Close();
        }

        /// <summary>
        /// Always applies the criteria-trimmed window, whether or not criteria are enabled;
        /// bEntireMission_Click applies the untrimmed one.
        /// </summary>
        private void bReset_Click(object sender, EventArgs e)
        {
            DateTime b, f;

            b = mission.StartDelay.AddMinutes(mission.mins2IgnoreStart);
            f = mission.StartDelay.AddMinutes((mission.NUMACQ - 1) * mission.AcqInterval - mission.mins2IgnoreStop);

            applyRange(b, f);

            while (cGraph.ChartAreas[0].AxisX.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            while (cGraph.ChartAreas[0].AxisY.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisY.ScaleView.ZoomReset();
        }

        /// <summary>
        /// Moves the pickers to the range, then runs analysis, table and chart. The table and chart
        /// read the pickers back because performAnalysis may have corrected them. When disableEvent
        /// is false, each picker assignment that changes a value also raises dtpRange_ValueChanged.
        /// </summary>
        private void applyRange(DateTime Begin, DateTime End)
        {
            dtpStart.Value = Begin;
            dtpStop.Value = End;
            performAnalysis(Begin, End);
            fillData(dtpStart.Value, dtpStop.Value);
            fillGraph(dtpStart.Value, dtpStop.Value);
        }

        /// <summary>
        /// Any picker change re-runs the three rebuild steps in the same order as applyRange,
        /// unless the form is still being set up.
        /// </summary>
        private void dtpRange_ValueChanged(object sender, EventArgs e)
        {
            if (disableEvent)    return;


                performAnalysis(dtpStart.Value, dtpStop.Value);
                fillData(dtpStart.Value, dtpStop.Value);
                fillGraph(dtpStart.Value, dtpStop.Value);

        }
        
        /* METHOD CREATES PRINTABLE CHART**************************************************** */
        private Chart CreatePrinterFriendlyChart(Chart originalChart)
        {
            //Instantiating helper objects
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            Chart filteredChart;
            //Exports the chart to stream
            originalChart.Serializer.Content = SerializationContents.All;
            // Serializes the whole chart and loads it into a new Chart. Removing titles and making
            // the page colour transparent on the copy leaves the on-screen chart unchanged, and
            // the caller disposes the copy.
            originalChart.Serializer.Save(memoryStream);
            //Next lines import the chart from memory stream
            filteredChart = new Chart();
            // Rewinds the stream before loading; otherwise the serializer would start reading at
            // the end of the data just written.
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            filteredChart.Serializer.Load(memoryStream);
            memoryStream.Close();
            //Remove the titles from the Title Collection.
            filteredChart.Titles.Clear();
            //Makes the page color transparent for printing
            filteredChart.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            return filteredChart;
        }
        /* METHODS PRINTS PART OF THE TABLE**************************************************** */
        private void PrintTable(float sy, PrintPageEventArgs e)
        {
            Graphics graph = e.Graphics;

            // The row height is a seventieth of the printable height, using integer division. A
            // height of 1000 gives 14, so about 66 table rows fit after the four-row header.
            float rowHeigth = e.MarginBounds.Height / 70;
            Font font = new Font("Arial", rowHeigth, System.Drawing.GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 3);

            float w = 0;
            float h = 0;
            float sx = e.MarginBounds.Left;

            String field;
            String spaces = "                   ";

            // The measured widths of a date, of the 19-space gap and of the temperature label set
            // where the headings go, so that they sit above the fields drawn below.
            Single dateTimeWidth = graph.MeasureString("dd/MM/yyyy HH:mm", font).Width;
            Single spacesWidth = graph.MeasureString(spaces, font).Width;
            Single temperatureWidth = graph.MeasureString(locRM.GetString("strTemperature"), font).Width;

            // Table rows start four row heights below sy. The first rule is at sy, the headings
            // one row down and the second rule three rows down.
            float sh = rowHeigth * 4;

            graph.DrawLine(pen,        sx, sy,    e.MarginBounds.Right, sy);
            graph.DrawString(locRM.GetString("strDateTime"), font, Brushes.Black, sx, sy + rowHeigth);
            graph.DrawString(locRM.GetString("strTemperature"), font, Brushes.Black, sx + dateTimeWidth + spacesWidth, sy + rowHeigth);
            if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
            {
                graph.DrawString(locRM.GetString("strProbeTemperature"), font, Brushes.Black, sx + dateTimeWidth + spacesWidth + temperatureWidth + 6 * spacesWidth, sy + rowHeigth);
            }
            else if (mission.UnitType == LOG.LoggerType.HUMISTICK)
            {
                graph.DrawString(locRM.GetString("strHumidity"), font, Brushes.Black, sx + dateTimeWidth + spacesWidth + temperatureWidth + 6 * spacesWidth + 6 * spacesWidth, sy + rowHeigth);

                Single xGap = sx + dateTimeWidth + spacesWidth + temperatureWidth + 2 * (6 * spacesWidth) + temperatureWidth + 6 * spacesWidth;
                // A zero-width column is one the user has hidden in the legend. Its heading is
                // left out, and the heat index heading moves left into its place.
                if (lvData.Columns[4].Width != 0)
                {
                    graph.DrawString(locRM.GetString("strDewPoint"), font, Brushes.Black, xGap, sy + rowHeigth);
                    xGap = sx + dateTimeWidth + spacesWidth + temperatureWidth + 2 * (6 * spacesWidth) + 2 * temperatureWidth + 2 * (6 * spacesWidth);
                }
                if (lvData.Columns[5].Width != 0)
                    graph.DrawString(locRM.GetString("strHeatIndex"), font, Brushes.Black, xGap, sy + rowHeigth);
            }

            graph.DrawLine(pen,        sx, sy + rowHeigth * 3, e.MarginBounds.Right, sy + rowHeigth * 3);
            // Caps Last so that the rows printed cannot pass the end of lvData.
            if (Last > lvData.Items.Count + Next) Last = lvData.Items.Count + Next;
            while (Next < Last)
            {
                field = "";

                if (mission.UnitType == LOG.LoggerType.TEMPSTICK || mission.UnitType == LOG.LoggerType.TSSECURE)
                {
                    // Readings are taken from mission.ACQ by sample index, while the HUMISTICK dew
                    // point and heat index columns come from table row Next - Offset.
                    field = mission.ACQ[Next].When.ToString("dd/MM/yyyy HH:mm") + spaces + mission.ACQ[Next].Value.ToString("#00.00");
                }
                else if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                {
                    field = mission.ACQ[Next].When.ToString("dd/MM/yyyy HH:mm") + spaces + mission.ACQ[Next].Value.ToString("#00.00") + spaces + mission.ACQ2[Next].Value.ToString("#00.00");
                }
                else if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                {
                    field = mission.ACQ[Next].When.ToString("dd/MM/yyyy HH:mm") + spaces + mission.ACQ[Next].Value.ToString("#00.0") + spaces + mission.ACQ2[Next].Value.ToString("#00.0");
                    if (lvData.Columns[4].Width != 0)
                        field = field + spaces + lvData.Items[Next - Offset].SubItems[4].Text;
                    if (lvData.Columns[5].Width != 0)
                        field = field + spaces + lvData.Items[Next - Offset].SubItems[5].Text;

                }
                if (graph.MeasureString(field + "WWW", font).Width > h)
                    h = graph.MeasureString(field + "WWW", font).Width;

                graph.DrawString(field, font, Brushes.Black, sx, sy + sh + (rowHeigth * w));
                w++;
                Next++;

                // The loop stops when the next row would pass the bottom margin, and the next page
                // starts with the row after the one just drawn.
                if (sy + sh + (rowHeigth * w) > e.MarginBounds.Bottom)
                {
                    break;
                }
            }
            // The footer with logger type and serial number is centred on the full page width, one
            // row below the bottom margin.
            field = mission.UnitType.ToString();
            field = field + " " + mission.SerialNumber;
            graph.DrawString(field, font, Brushes.Black, (e.PageSettings.Bounds.Width - graph.MeasureString(field, font).Width) / 2, e.MarginBounds.Bottom + rowHeigth);
            font.Dispose();
        }
        /* METHODOD RESIZE LOGO PICTURE*******************************************************/
        private static Image resizeImage(Image imgToResize, Size size)
        {
            // Scales the image to fit inside size while keeping its aspect ratio by using the
            // smaller factor. Example: 200×100 into 96×96 gives factors 0.48 and 0.96, so 0.48 is
            // used and the result is 96×48.
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / sourceWidth);
            nPercentH = ((float)size.Height / sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The new bitmap is returned to the caller, who must dispose it.
            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }
        /* METHOD DRAWS PRINT PAGE**************************************************** */
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Renders one page each time the print system calls it. Page 0 or -1 draws the summary
            // page, and higher values draw a page of table rows. At the end it sets HasMorePages
            // from Next and Last.
            Cursor = Cursors.WaitCursor;

            try
            {
                if (Page <= 0)
                {
                    Graphics graph = e.Graphics;

                    // opzioni di posizionamento e testo 
                    Font font = new Font("Arial", e.MarginBounds.Height / 60, FontStyle.Bold,
                                             System.Drawing.GraphicsUnit.Pixel);
                    // The header text size is a sixtieth of the printable height, using integer
                    // division, so a height of 1000 gives 16 pixels.
                    graph.DrawString(Properties.Settings.Default.CompanyName, font, Brushes.Black,
                                        e.MarginBounds.Left, e.MarginBounds.Top);
                    graph.DrawString(Properties.Settings.Default.CompanyAddress, font, Brushes.Black,
                                        e.MarginBounds.Left, e.MarginBounds.Top + font.Height);
                    graph.DrawString(Properties.Settings.Default.Department, font, Brushes.Black,
                                        e.MarginBounds.Left, e.MarginBounds.Top + font.Height * 2);
                    graph.DrawString("    ", font, Brushes.Black,
                                        e.MarginBounds.Left + (e.MarginBounds.Width - graph.MeasureString("    ", font).Width) / 2,
                                        e.MarginBounds.Top + font.Height * 3);

                    font.Dispose();

                    // --- company logo
                    if (Properties.Settings.Default.logoEnabled)
                    {
                        Size maxSize = new Size();
                        maxSize.Width = 96;
                        maxSize.Height = 96;

                        // The logo is read from disk for each summary page, scaled to fit within
                        // 96 by 96 and drawn at the top right. A missing file is simply skipped.
                        String fn = Properties.Settings.Default.logoFilename;
                        if (System.IO.File.Exists(fn))
                        {
                            Image image0 = new Bitmap(fn);
                            Image image1 = resizeImage(image0, maxSize);

                            graph.DrawImage(image1,
                                            e.MarginBounds.Right - image1.Width * 1.1f,
                                            e.MarginBounds.Top, image1.Width, image1.Height);
                            image1.Dispose();
                            image0.Dispose();
                        }
                    }

                    font = new Font("Arial", e.MarginBounds.Height / 60, GraphicsUnit.Pixel);

                    // rowHeigth here is a 120th of the height, for example 8 for 1000, and the
                    // label lines sit three such units apart.
                    float rowHeigth = e.MarginBounds.Height / 120;
                    // The boxes begin below the 96-pixel band kept for the logo.
                    int sy = (int)(e.MarginBounds.Top + 96 + rowHeigth);

                    graph.DrawString(" " + locRM.GetString("strLabelDeviceType") + ":",  font, Brushes.Black, e.MarginBounds.Left, sy + rowHeigth * 1);
                    graph.DrawString(" " + locRM.GetString("strLabelSerNum") + ":",      font, Brushes.Black, e.MarginBounds.Left, sy + rowHeigth * 4);
                    graph.DrawString(" " + locRM.GetString("strFirstAcq") + ":",    font, Brushes.Black, e.MarginBounds.Left, sy + rowHeigth * 7);
                    graph.DrawString(" " + locRM.GetString("strLastAcq") + ":",     font, Brushes.Black, e.MarginBounds.Left, sy + rowHeigth * 10);
                    graph.DrawString(" " + locRM.GetString("strMaximum") + ":",           font, Brushes.Black, e.MarginBounds.Left, sy + rowHeigth * 13);
                    graph.DrawString(" " + locRM.GetString("strMinimum") + ":",           font, Brushes.Black, e.MarginBounds.Left, sy + rowHeigth * 16);
                    font.Dispose();

                    Font smaller = new Font("Arial", e.MarginBounds.Height / 120, GraphicsUnit.Pixel);
                    
                    font = new Font("Arial", e.MarginBounds.Height / 60, GraphicsUnit.Pixel);
                    String fields = mission.UnitType.ToString();
                    // Each value is right-aligned against the middle of the page, a sixtieth of
                    // the width short of it, by subtracting its measured width plus one space.
                    graph.DrawString(fields, font, Brushes.Black, e.MarginBounds.Left + e.MarginBounds.Width / 2 - e.MarginBounds.Width / 60 - graph.MeasureString(fields + " ", font).Width, sy + rowHeigth * 1);
                    fields = mission.SerialNumber;
                    graph.DrawString(fields, font, Brushes.Black, e.MarginBounds.Left + e.MarginBounds.Width / 2 - e.MarginBounds.Width / 60 - graph.MeasureString(fields + " ", font).Width, sy + rowHeigth * 4);
                    fields = dtpStart.Value.ToString("dd/MM/yyyy HH:mm");
                    graph.DrawString(fields, font, Brushes.Black, e.MarginBounds.Left + e.MarginBounds.Width / 2 - e.MarginBounds.Width / 60 - graph.MeasureString(fields + " ", font).Width, sy + rowHeigth * 7);
                    fields = dtpStop.Value.ToString("dd/MM/yyyy HH:mm");
                    graph.DrawString(fields, font, Brushes.Black, e.MarginBounds.Left + e.MarginBounds.Width / 2 - e.MarginBounds.Width / 60 - graph.MeasureString(fields + " ", font).Width, sy + rowHeigth * 10);
                    fields = mission.THTHRESH+ Properties.Settings.Default.TempUnits;
                    graph.DrawString(fields, font, Brushes.Black, e.MarginBounds.Left + e.MarginBounds.Width / 2 - e.MarginBounds.Width / 60 - graph.MeasureString(fields + " ", font).Width, sy + rowHeigth * 13);
                    fields = mission.TLTHRESH + Properties.Settings.Default.TempUnits;
                    graph.DrawString(fields, font, Brushes.Black, e.MarginBounds.Left + e.MarginBounds.Width / 2 - e.MarginBounds.Width / 60 - graph.MeasureString(fields + " ", font).Width, sy + rowHeigth * 16);

                    // The right-hand box is 19 row units tall and holds device name, acquisition
                    // interval, sender, receiver, operator and calibration due.
                    Rectangle rectDescription = new Rectangle(e.MarginBounds.Left + e.MarginBounds.Width / 2 + e.MarginBounds.Width / 60, sy,
                                                               e.MarginBounds.Width / 2 - e.MarginBounds.Width / 60, (int)(rowHeigth * 19));
                    float rectToriginalY = sy + rowHeigth * 1;
                    String[] words;
                    String Sentence;

                    Sentence = locRM.GetString("strLabelDevicename") + ":" + mission.UnitName;
                    if (String.IsNullOrEmpty(mission.UnitName)) Sentence += "-";
                    // Inserts spaces after the first colon until the text nearly fills the box, so
                    // the label stays at the left and the value is pushed to the right edge.
                    while (graph.MeasureString(Sentence, font).Width < (rectDescription.Width - rowHeigth))
                         Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                    words = new String[] { Sentence };
                    foreach (string words2 in words)
                    {
                        string word = words2;
                        // Word wrap: the text is cut back to its last space until it fits, that
                        // part is drawn, and it is removed from the remainder. A piece with no
                        // space that is still too wide is drawn anyway. Drawing stops once the
                        // next line would pass the bottom of the box.
                        while (word.Length > 0)
                        {
                            while (graph.MeasureString(Sentence, font).Width > rectDescription.Width)
                            {
                                if (Sentence.LastIndexOf(" ") > 0)
                                    Sentence = Sentence.Substring(0, Sentence.LastIndexOf(" "));
                                else
                                {
                                    
                                    break;
                                }
                            }
                            graph.DrawString(Sentence, font, Brushes.Black, rectDescription.Left, rectToriginalY);
                            word = word.Remove(0, Math.Min(Sentence.Length + 1, word.Length));
                            Sentence = word;
                            rectToriginalY += rowHeigth * 3;
                            if (rectToriginalY > rectDescription.Bottom)
                            {
                                break;
                            }
                        }
                        
                    }
                    //Acq Intv
                    Sentence = locRM.GetString("strAcqIntv") + ":" + mission.AcqInterval.ToString();
                    while (graph.MeasureString(Sentence, font).Width < (rectDescription.Width - rowHeigth))
                        Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                    graph.DrawString(Sentence, font, Brushes.Black, rectDescription.Left, rectToriginalY);
                    rectToriginalY += rowHeigth * 3;

                    // Takes sender, receiver and operator from the first three rows of
                    // lvParameters and shows "-" for an empty value. The loop stops early when the
                    // box is full.
                    for (int i = 0; i < 3; i++ )
                    {
                        Sentence = lvParameters.Items[i].Text + ":" + lvParameters.Items[i].SubItems[1].Text;
                        if (lvParameters.Items[i].SubItems[1].Text == "") Sentence = lvParameters.Items[i].Text + ":-";
                        while (graph.MeasureString(Sentence, font).Width < (rectDescription.Width - rowHeigth))
                            Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                        words = new String[] { Sentence };
                        foreach (string words2 in words)
                        {
                            string word = words2;
                            while (word.Length > 0)
                            {
                                while (graph.MeasureString(Sentence, font).Width > rectDescription.Width)
                                {
                                    if (Sentence.LastIndexOf(" ") > 0)
                                        Sentence = Sentence.Substring(0, Sentence.LastIndexOf(" "));
                                    else
                                    {

                                        break;
                                    }
                                }
                                graph.DrawString(Sentence, font, Brushes.Black, rectDescription.Left, rectToriginalY);
                                word = word.Remove(0, Math.Min(Sentence.Length + 1, word.Length));
                                Sentence = word;
                                rectToriginalY += rowHeigth * 3;
                                if (rectToriginalY > rectDescription.Bottom)
                                {
                                    break;
                                }
                            }
                            
                        }
                        if (rectToriginalY > rectDescription.Bottom)
                        {
                            break;
                        }
                    }

                    //CampEpoch
                    Sentence = lvDetails.Items[2].Text + ":" + lvDetails.Items[2].SubItems[1].Text;
                    // The calibration-due line reuses lvDetails row 2 exactly as fMission_Shown
                    // formatted it.
                    while (graph.MeasureString(Sentence, font).Width < (rectDescription.Width - rowHeigth))
                        Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                    graph.DrawString(Sentence, font, Brushes.Black, rectDescription.Left, rectToriginalY);
                    rectToriginalY += rowHeigth * 3;
                    rectToriginalY += rowHeigth * 1;

                    // The statistics box is 15 row units tall, with temperature figures in the
                    // left half and second-channel figures in the right half.
                    graph.DrawRectangle(Pens.Black, new Rectangle(e.MarginBounds.Left, (int)rectToriginalY,
                                                    e.MarginBounds.Right - e.MarginBounds.Left, (int)(rowHeigth * 15)));

                    // The chart starts one row unit below the statistics box.
                    int sy2 = (int)(rectToriginalY + rowHeigth * 15 + rowHeigth);

                    Rectangle rectDescriptionco = new Rectangle(e.MarginBounds.Left, (int)rectToriginalY, e.MarginBounds.Right-e.MarginBounds.Left, (int)(rowHeigth*15));



                    Font prefont = new Font("Arial", e.MarginBounds.Height / 60, FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
                    Sentence = locRM.GetString("strTemperature");
                    graph.DrawString(Sentence, prefont, Brushes.Black, rectDescriptionco.Left, rectToriginalY);
                    if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                    {
                        Sentence = locRM.GetString("strHumidity");
                        graph.DrawString(Sentence, prefont, Brushes.Black, rectDescriptionco.Left + rectDescriptionco.Width / 2 + rowHeigth, rectToriginalY);
                    }
                    else if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                    {
                        Sentence = locRM.GetString("strProbeTemperature");
                        graph.DrawString(Sentence, prefont, Brushes.Black, rectDescriptionco.Left + rectDescriptionco.Width / 2 + rowHeigth, rectToriginalY);
                    }

                    rectToriginalY += rowHeigth*3;

                    // The MKT line is printed only with criteria on. The next line is advanced
                    // either way, so the other rows keep their places.
                    if (mission.CriteriaEnabled)
                    {
                        Sentence = lvAnalysis.Items[MKT].Text + ":" + lvAnalysis.Items[MKT].SubItems[1].Text;
                        while (graph.MeasureString(Sentence, font).Width < (rectDescriptionco.Width / 2 - rowHeigth))
                            Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                        graph.DrawString(Sentence, font, Brushes.Black, rectDescriptionco.Left, rectToriginalY);
                    }
                    rectToriginalY += rowHeigth * 3;

                    // Remembers where the minimum row starts so the right column can begin at the
                    // same height.
                    int yCo = (int)rectToriginalY;

                    Sentence = lvAnalysis.Items[TMin].Text + ":" + lvAnalysis.Items[TMin].SubItems[1].Text;
                    while (graph.MeasureString(Sentence, font).Width < (rectDescriptionco.Width / 2 - rowHeigth))
                        Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                    graph.DrawString(Sentence, font, Brushes.Black, rectDescriptionco.Left, rectToriginalY);
                    rectToriginalY += rowHeigth * 3;
                    Sentence = lvAnalysis.Items[TMax].Text + ":" + lvAnalysis.Items[TMax].SubItems[1].Text;
                    while (graph.MeasureString(Sentence, font).Width < (rectDescriptionco.Width / 2 - rowHeigth))
                        Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                    graph.DrawString(Sentence, font, Brushes.Black, rectDescriptionco.Left, rectToriginalY);
                    rectToriginalY += rowHeigth * 3;
                    Sentence = lvAnalysis.Items[TAvr].Text + ":" + lvAnalysis.Items[TAvr].SubItems[1].Text;
                    while (graph.MeasureString(Sentence, font).Width < (rectDescriptionco.Width / 2 - rowHeigth))
                        Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                    graph.DrawString(Sentence, font, Brushes.Black, rectDescriptionco.Left, rectToriginalY);

                    if (mission.UnitType == LOG.LoggerType.HUMISTICK || mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                    {
                        // The right column restarts at the height of the temperature minimum and
                        // is padded to a width one row unit narrower than the left.
                        rectToriginalY = yCo;

                        Sentence = lvAnalysis.Items[Min2].Text + ":" + lvAnalysis.Items[Min2].SubItems[1].Text;
                        while (graph.MeasureString(Sentence, font).Width < (rectDescriptionco.Width / 2 - 2 * rowHeigth))
                            Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                        graph.DrawString(Sentence, font, Brushes.Black, rectDescriptionco.Left + rectDescriptionco.Width / 2 + rowHeigth, rectToriginalY);
                        rectToriginalY += rowHeigth * 3;
                        Sentence = lvAnalysis.Items[Max2].Text + ":" + lvAnalysis.Items[Max2].SubItems[1].Text;
                        while (graph.MeasureString(Sentence, font).Width < (rectDescriptionco.Width / 2 - 2 * rowHeigth))
                            Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                        graph.DrawString(Sentence, font, Brushes.Black, rectDescriptionco.Left + rectDescriptionco.Width / 2 + rowHeigth, rectToriginalY);
                        rectToriginalY += rowHeigth * 3;
                        Sentence = lvAnalysis.Items[Avr2].Text + ":" + lvAnalysis.Items[Avr2].SubItems[1].Text;
                        while (graph.MeasureString(Sentence, font).Width < (rectDescriptionco.Width / 2 - 2 * rowHeigth))
                            Sentence = Sentence.Insert(Sentence.IndexOf(":") + 1, " ");

                        graph.DrawString(Sentence, font, Brushes.Black, rectDescriptionco.Left + rectDescriptionco.Width / 2 + rowHeigth, rectToriginalY);
                    }

                    // --- disegna il grafico
                    cGraph.Legends[0].Enabled = true;
                    // The legend is switched on only while the chart copy is serialized for
                    // printing, then switched off again on screen.
                    cGraph.Legends[0].AutoFitMinFontSize = 14;
                    cGraph.Legends[0].Docking = Docking.Bottom;
                    // The chart copy fills the margin width and the printable height divided by
                    // 2.2, and using disposes it afterwards.
                    using (Chart printChart = CreatePrinterFriendlyChart(cGraph))
                        printChart.Printing.PrintPaint(graph, new Rectangle(e.MarginBounds.Left, sy2, e.MarginBounds.Width, (int)(e.MarginBounds.Height/2.2)));
                    cGraph.Legends[0].Enabled = false;
                        
                    // Notes begin one row below the chart, with the note text three rows further
                    // down inside a box 12 row units tall.
                    rectToriginalY = sy2 + (int)(e.MarginBounds.Height / 2.2) + rowHeigth;

                    Rectangle rectNoteDescription = new Rectangle(e.MarginBounds.Left, (int)(rectToriginalY + rowHeigth +
                                                                                   rowHeigth + rowHeigth), e.MarginBounds.Width, (int)(rowHeigth * 12));

                    graph.DrawString(locRM.GetString("strPrnNotes"), font, Brushes.Black, e.MarginBounds.Left, rectToriginalY);

                    rectToriginalY = rectNoteDescription.Top;


                    // Normal notes and then post notes share one box and one running position.
                    // Whatever does not fit once the bottom is passed is dropped.
                    foreach (string line in tbNotes.Lines)
                    {
                        Sentence = line;

                        string word = Sentence;
                        while (word.Length > 0)
                            {
                                while (graph.MeasureString(Sentence, font).Width > rectNoteDescription.Width)
                                {
                                    if (Sentence.LastIndexOf(" ") > 0)
                                        Sentence = Sentence.Substring(0, Sentence.LastIndexOf(" "));
                                    else
                                        break;
                                }
                                graph.DrawString(Sentence, font, Brushes.Black, rectNoteDescription.Left, rectToriginalY);
                                word = word.Remove(0, Math.Min(Sentence.Length + 1, word.Length));
                                Sentence = word;
                                rectToriginalY += rowHeigth * 3;
                                if (rectToriginalY > rectNoteDescription.Bottom)
                                    break;
                            }

                        if (rectToriginalY > rectNoteDescription.Bottom)
                            break;
                    }

                    //exra note section
                    foreach (string line in tbPostNotes.Lines)
                    {
                        Sentence = line;

                        string word = Sentence;
                        while (word.Length > 0)
                        {
                            while (graph.MeasureString(Sentence, font).Width > rectNoteDescription.Width)
                            {
                                if (Sentence.LastIndexOf(" ") > 0)
                                    Sentence = Sentence.Substring(0, Sentence.LastIndexOf(" "));
                                else
                                    break;
                            }
                            graph.DrawString(Sentence, font, Brushes.Black, rectNoteDescription.Left, rectToriginalY);
                            word = word.Remove(0, Math.Min(Sentence.Length + 1, word.Length));
                            Sentence = word;
                            rectToriginalY += rowHeigth * 3;
                            if (rectToriginalY > rectNoteDescription.Bottom)
                                break;
                        }

                        if (rectToriginalY > rectNoteDescription.Bottom)
                            break;
                    }

                    // Footer line: the print time at the left and a resource text at the right,
                    // both in the smaller font just above the bottom margin.
                    graph.DrawString(locRM.GetString("strPrintedOn") + " " + System.DateTime.Now.ToString(), smaller, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Bottom - smaller.Height);
                    graph.DrawString(locRM.GetString("strPrnEDCBC"), smaller, Brushes.Black, e.MarginBounds.Right - graph.MeasureString(locRM.GetString("strPrnEDCBC"), smaller).Width, e.MarginBounds.Bottom - smaller.Height);

                    smaller.Dispose();

                    font.Dispose();
                    // The box outlines are drawn last, over the text already placed.
                    graph.DrawRectangle(Pens.Black, new Rectangle(e.MarginBounds.Left, sy, e.MarginBounds.Width / 2 - e.MarginBounds.Width / 60, (int)(rowHeigth * 19)));
                    graph.DrawRectangle(Pens.Black, rectDescription);
                    graph.DrawRectangle(Pens.Black, rectNoteDescription);
                    graph.DrawRectangle(Pens.Black, rectDescriptionco);

                }
                else
                {
                    PrintTable(e.MarginBounds.Top, e);
                }

                // --- controlla se ha finito
                if (Page != -1 && Next < Last)
                {
                    // More table rows remain, so another page is requested. A summary-only run
                    // with Page -1 never continues.
                    Page++;
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                    // Once the last page is done, the state is armed again because the same
                    // document may be rendered again, for example when the user prints from the
                    // preview.
                    if(cbPrintTable.Checked)
                    {
                        Page = 0;
                        DateTime Begin;
				        DateTime End;
				
				        Begin = dtpStart.Value;
				        End = dtpStop.Value;
				
				        // Converts the picker window into sample indexes. Example: first sample
				        // 08:00, interval 10, window 08:25 to 09:00 gives Next = ceil(2.5) = 3 and
				        // Last = floor(6) + 1 = 7, so samples 3 to 6 are printed (08:30 to 09:00).
				        Next = (int)Math.Ceiling((Begin - mission.StartDelay).TotalMinutes / mission.AcqInterval);
                        Last = (int)Math.Floor((End - mission.StartDelay).TotalMinutes / mission.AcqInterval);
				        Last++;
                        Offset = Next;
                    }
                    else
                    {
                        Page = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The cursor is restored even when an exception was shown.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Arms the print state and shows the print dialog. After OK, the preview renders the pages
        /// through printDocument_PrintPage.
        /// </summary>
        private void bReport_Click(object sender, EventArgs e)
        {
            if (cbPrintTable.Checked)
            {
                Page = 0;
                DateTime Begin;
                DateTime End;

                Begin = dtpStart.Value;
                End = dtpStop.Value;

                // Same index calculation as at the end of printDocument_PrintPage; the two copies
                // must stay the same.
                Next = (int)Math.Ceiling((Begin - mission.StartDelay).TotalMinutes / mission.AcqInterval);
                Last = (int)Math.Floor((End - mission.StartDelay).TotalMinutes / mission.AcqInterval);
                Last++;
                Offset = Next;
            }
            else
            {
                Page = -1;
            }
            printDialog.Document = printDocument;
            // PrintDialog only chooses the printer and its settings. Nothing is printed until the
            // preview renders the document or prints it.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printPreviewDialog.Document = printDocument;
                printPreviewDialog.ShowDialog();
            }

            
        }

        /// <summary>
        /// On Enter, marks the first matching unmarked object as found, or adds the scanned text as
        /// an unexpected item. It then rewrites mission.Objects from the list and saves.
        /// </summary>
        private void tbBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool found = false;

            if (e.KeyChar == (char)Keys.Enter)
            {
                foreach (ListViewItem lvi in lvObjects.Items)
                {
                    // Only unmarked items can match, so scanning the same code twice marks it
                    // found once and then adds a red duplicate.
                    if (lvi.Text == tbBarcode.Text && (lvi.BackColor != Color.GreenYellow && lvi.BackColor != Color.Tomato))
                    {
                        lvObjects.Items[lvi.Index].BackColor = Color.GreenYellow;
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    // The scanned text goes through the system ANSI code page before it is stored,
                    // so characters outside that code page are replaced.
                    Byte[] ansiBytes = Encoding.Default.GetBytes(tbBarcode.Text);
                    lvObjects.Items.Add(Encoding.Default.GetString(ansiBytes));
                    lvObjects.Items[lvObjects.Items.Count - 1].BackColor = Color.Tomato;
                }

                //clear text box for new barcode
                tbBarcode.Text = "";
                //new list, filled with the updated items to be saved in the file
                mission.Objects = new List<string>();
                // Rebuilds every entry as the text, a carriage return and a flag, the same format
                // fMission_Shown parses: 1 for found, 2 for unexpected, 0 otherwise.
                StringBuilder back = new StringBuilder();
                foreach (ListViewItem lvi in lvObjects.Items)
                {
                    back.Length = 0;
                    back.Append(lvi.Text);
                    back.Append('\r');
                    if (lvi.BackColor == Color.GreenYellow)
                        back.Append("1");
                    else if (lvi.BackColor == Color.Tomato)
                        back.Append("2");
                    else
                        back.Append("0");
                    mission.Objects.Add(back.ToString());
                }

                mission.SaveB(Properties.Settings.Default.DataPath); 
            }

            
        }

        private void cGraph_AxisViewChanged(object sender, ViewEventArgs e)
        {
            // ViewMinimum and ViewMaximum are OLE date numbers because the X values are dates. The
            // stop value is written first, then the range is applied to the zoomed view.
            dtpStop.Value = DateTime.FromOADate(cGraph.ChartAreas[0].AxisX.ScaleView.ViewMaximum);
            dtpStart.Value = DateTime.FromOADate(cGraph.ChartAreas[0].AxisX.ScaleView.ViewMinimum);
            applyRange(dtpStart.Value, dtpStop.Value);
        }

        private void bApply_Click(object sender, EventArgs e)
        {
            while (cGraph.ChartAreas[0].AxisX.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            while (cGraph.ChartAreas[0].AxisY.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisY.ScaleView.ZoomReset();

            // Clears any zoom fully, one level at a time, then applies the window typed into the
            // pickers.
            applyRange(dtpStart.Value, dtpStop.Value);
        }

        private void lvThresholds_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Returns when updating is set: while code checks items itself, and after entering the
            // graph tab until the legend list is clicked.
            if (updating) return;
            try
            {
                performAnalysis(dtpStart.Value, dtpStop.Value);

                fillGraph(dtpStart.Value, dtpStop.Value);
                
                if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                {

                    if (lvThresholds == null) return;

                    string heatIndexLabel = locRM.GetString("strHeatIndex");
                    // FindItemWithText matches a prefix, so the bare label finds the legend entry
                    // that has the unit appended.
                    ListViewItem heatIndexItem = lvThresholds.FindItemWithText(heatIndexLabel);
                    int heatIndexRow = heatIndexItem.Index;

                    if (lvThresholds.Items[heatIndexRow] == null) return;
                    if (!lvThresholds.Items[lvThresholds.FindItemWithText(locRM.GetString("strHeatIndex")).Index].Checked)
                    {
                        // A zero width hides the column in the table and makes export and printing
                        // skip it.
                        lvData.Columns[5].Width = 0;
                    }

                    else lvData.Columns[5].Width = 200;

                    if (lvThresholds.Items[lvThresholds.FindItemWithText(locRM.GetString("strDewPoint")).Index] == null) return;
                    if (!lvThresholds.Items[lvThresholds.FindItemWithText(locRM.GetString("strDewPoint")).Index].Checked)
                    {
                        lvData.Columns[4].Width = 0;
                    }

                    else lvData.Columns[4].Width = 200;
                }
                
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        private void cGraph_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click undoes one zoom level on each axis, unlike the loops elsewhere
                // that return to the full view.
                if (cGraph.ChartAreas[0].AxisX.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                if (cGraph.ChartAreas[0].AxisY.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisY.ScaleView.ZoomReset();
            }
        }

        private void bExport_Click(object sender, EventArgs e)
        {
            sfdExport.InitialDirectory = Properties.Settings.Default.ExportPath;
            // A name longer than 16 characters is dropped from the file name; the mission keeps it.
            string unitName = mission.UnitName ?? "";
            if (unitName.Length > 16) unitName = "";
            // Name pattern: serial, name, then start day_month_year and hour_minute with a 12-hour
            // clock, so starts at 08:00 and 20:00 on the same day give the same name.
            sfdExport.FileName = mission.SerialNumber + "_" + unitName + "_" + mission.StartDelay.ToString("dd_MM_yyyy hh_mm");
            sfdExport.AddExtension = true;
            sfdExport.CheckPathExists = true;
            sfdExport.DefaultExt = "SLK";
            sfdExport.Filter = "SYLK FILE *.SLK|*.SLK";
            sfdExport.FilterIndex = 1;
            sfdExport.OverwritePrompt = true;
            sfdExport.RestoreDirectory = true;
            if (sfdExport.ShowDialog() == DialogResult.OK)
            {
                System.IO.StreamWriter file = null;
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    file = System.IO.File.CreateText(sfdExport.FileName);
                    // SYLK: an ID record opens the file, the F record sets the width of columns 1
                    // to 3 to 30, each C record places one cell at row Y and column X, and E
                    // closes the file.
                    file.WriteLine("ID;PSCALC3");
                    file.WriteLine("F;W1 3 30");
                    int i = 0;
                    string cname = "";
                    String[] sname;
                    // Headers go in row 1. X is the column's position in lvData, so a hidden
                    // column leaves a gap, and column 0 (the row number) is never written.
                    foreach (ColumnHeader col in lvData.Columns)
                    {
                        if (lvData.Columns[i].Width != 0)
                        {
                            cname = col.Text;
                            // Keeps the text before the degree sign, dropping the unit. A header
                            // without a degree sign is written whole.
                            sname = cname.Split('°');
                            if (mission.UnitType == LOG.LoggerType.HUMISTICK)
                            {
                                // A humidity header containing the accented word is written
                                // without the accent.
                                if (i == 3 && cname.Contains("Umidità")) sname[0] = "Umidita";
                            }
                            if (i != 0) file.WriteLine("C;Y1;X" + i + ";K\"" + sname[0] + "\"");
                        }
                        i++;
                    }
                    // Data rows start at row 2, under the headers. The date is written as quoted
                    // text and the numbers as bare values.
                    int row = 2;
                    foreach (ListViewItem dr in lvData.Items)
                    {
                        i = 0;
                        foreach (ListViewItem.ListViewSubItem col in dr.SubItems)
                        {
                            if (i != 0)
                            {
                                if (col.Text.Trim() != string.Empty)
                                {
                                    if (i == 1)
                                    {
                                        cname = col.Text;
                                        file.WriteLine("C;Y" + row + ";X" + i + ";K\"" + cname + "\"");
                                    }
                                    else
                                    {
                                        if (lvData.Columns[i].Width != 0)
                                        {
                                            // Commas become points so the numbers read as decimals
                                            // whatever the culture's separator.
                                            cname = col.Text.Replace(',', '.');
                                            file.WriteLine("C;Y" + row + ";X" + i + ";K" + cname);
                                        }
                                    }
                                    i++;
                                }
                            }
                            else
                            {
                                i++;
                            }
                        }
                        row++;
                    }
                    file.WriteLine("E");
                }
                finally
                {
                    // The file is closed and the cursor restored even if writing fails.
                    if (file != null)
                        file.Close();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void bEmail_Click(object sender, EventArgs e)
        {
            // Opens the e-mail dialog modally for the same mission.
            StickLogPro.fEmail Email = new fEmail(mission);
            Email.ShowDialog();
        }

        private void tcDownload_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void bApplyGrid_Click(object sender, EventArgs e)
        {
            // The minor gridlines are a tenth of the major interval; for example, a temperature
            // grid of 5 gives a minor step of 0.5.
            cGraph.ChartAreas[0].AxisY.MajorGrid.Interval = (double)nudTempGrid.Value;
            cGraph.ChartAreas[0].AxisX.MajorGrid.Interval = (double)nudTimeGrid.Value;
            cGraph.ChartAreas[0].AxisY.MinorGrid.Interval = (double)nudTempGrid.Value/10;
            cGraph.ChartAreas[0].AxisX.MinorGrid.Interval = (double)nudTimeGrid.Value/10;
        }

        private void tcDownload_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tFlasher_Tick(object sender, EventArgs e)
        {
            lvDetails.Items[2].UseItemStyleForSubItems = false;
            // Flashes the calibration-due row once a second when the last reading falls on or
            // after the calibration date plus 12 months; otherwise the row keeps its colour.
            if (mission.StartDelay.AddMinutes(mission.AcqInterval * (mission.NUMACQ - 1)) >= mission.CalibDate.AddMonths(12))
            {
                counter++;
                // An odd counter shows the alert colour and an even one the normal background.
                if ((counter & 1) == 1) lvDetails.Items[2].BackColor = Color.Tomato;
                else lvDetails.Items[2].BackColor = Color.WhiteSmoke;
            }
        }

        private void fMission_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the flash timer so no tick touches the list after closing.
            tFlasher.Enabled = false;
        }

        private void bEntireMission_Click(object sender, EventArgs e)
        {
            DateTime b, f;

            // The whole mission from the first sample to the last, ignoring the trimmed minutes.
            b = mission.StartDelay;
            f = mission.StartDelay.AddMinutes((mission.NUMACQ - 1) * mission.AcqInterval);

            applyRange(b, f);

            while (cGraph.ChartAreas[0].AxisX.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            while (cGraph.ChartAreas[0].AxisY.ScaleView.IsZoomed) cGraph.ChartAreas[0].AxisY.ScaleView.ZoomReset();
        }

        private void lvThresholds_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tpGraph_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lvThresholds_Click(object sender, EventArgs e)
        {
            // Lets ItemChecked react again after tpGraph_Enter has silenced it.
            updating = false;
        }

        private void tpGraph_Enter(object sender, EventArgs e)
        {
            // Silences ItemChecked from the moment the graph tab is entered until the legend list
            // is clicked.
            updating = true;
        }

        private void tbPostNotes_TextChanged(object sender, EventArgs e)
        {

        }

        private void lHumiMax_Click(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void textBox2_TextChanged_1(object sender, EventArgs e)
        {

        }

        private void bApplyHumiThresh_Click(object sender, EventArgs e)
        {
            // Redraws the chart with the humidity limits currently in the up-down boxes, without
            // storing them.
            fillGraph(dtpStart.Value, dtpStop.Value);
        }

        private void bSaveHThresh_Click(object sender, EventArgs e)
        {
            // Decimal-to-byte casts drop the fraction, so 45.7 is stored as 45.
            mission.HumiMin = (byte)nudRHMin.Value;
            mission.HumiMax = (byte)nudRHMax.Value;
            mission.SaveB(Properties.Settings.Default.DataPath);
        }

        private void bEditThresholds_Click(object sender, EventArgs e)
        {
            // Opens the threshold editor with the current limits. On OK the new values are written
            // into the mission and saved.
            fEditThresholds ET = new fEditThresholds(mission.TLTHRESH, mission.THTHRESH, mission.CriteriaEnabled, mission.AbsoluteMinimum, mission.AbsoluteMaximum);
            ET.ShowDialog();
            if (ET.DialogResult == DialogResult.OK)
            {
                mission.AbsoluteMaximum = ET.ExtAbsMax;
                mission.AbsoluteMinimum = ET.ExtAbsMin;
                mission.CriteriaEnabled = ET.ExtCriteria;
                mission.THTHRESH = ET.ExtMax;
                mission.TLTHRESH = ET.ExtMin;
                mission.SaveB(Properties.Settings.Default.DataPath);
                // Runs the full setup again so every list, the legend, the statistics, the table
                // and the chart reflect the new limits and criteria setting.
                fMission_Shown(sender, e);
            }
            ET.Dispose();
        }

        private void bEditDevName_Click(object sender, EventArgs e)
        {
            fInputName nameDialog = new fInputName(locRM.GetString("strName"), locRM.GetString("strLabelDevicename"), mission.UnitName);
            nameDialog.ShowDialog();
            if (nameDialog.DialogResult == DialogResult.OK)
            {
                // The new name goes through the system ANSI code page before it is stored, then
                // the mission is saved and the form is rebuilt so the new name appears everywhere.
                Byte[] ansiBytes = Encoding.Default.GetBytes(nameDialog.inputName);
                mission.UnitName = Encoding.Default.GetString(ansiBytes);
                mission.SaveB(Properties.Settings.Default.DataPath);
                fMission_Shown(sender, e);
            }
            nameDialog.Dispose();
        }
    }
}
