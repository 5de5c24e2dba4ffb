/*
 * Edits the caller's list of logger profiles in a dialog. It fills the controls from a chosen
 * profile, checks the entered thresholds, start delay and sampling interval, and writes them back
 * into a profile that is then saved to the profile path in the settings. The constructor sets the
 * threshold ranges for the unit setting and fills the combo boxes. Picking a name raises
 * SelectedIndexChanged, which copies that profile into the controls through fillProfile. On Apply,
 * ValidateProfileEntries runs first, then editProfile copies the controls into either the matching
 * profile (edit mode) or a new one appended to the shared list. Localized messages come from
 * locRM, which only the parameterized constructor sets.
 */
namespace StickLogPro
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Resources;
    using System.Reflection;

    public class fProfiles : System.Windows.Forms.Form
    {
        /// <summary>
        /// Celsius limits, used by ValidateProfileEntries when the settings select Celsius.
        /// </summary>
        private const double MAXDEGC = 205.0d;
        private const double MINDEGC = -50.0d;
        /// <summary>
        /// Fahrenheit limits, used both as the control ranges set in the constructor and as
        /// validation bounds when UnitsCelsius is false.
        /// </summary>
        private const double MAXDEGF = 392.0d;
        private const double MINDEGF = -58.0d;
        /// <summary>
        /// The caller's list itself, not a copy, so profiles that bApply_Click appends are visible
        /// to the caller after the dialog closes.
        /// </summary>
        private List<cProfiles> Profiles;
        private cOperators Operators;
        private cReceivers Receivers;
        private string SelectedProfileName = null;
        /// <summary>
        /// When true, Apply overwrites the profile whose name matches instead of rejecting the name
        /// as taken.
        /// </summary>
        private bool editMode = false;
        private ResourceManager locRM;

        /// <summary>
        /// Builds only the controls and leaves the lists and locRM unset, so the event handlers
        /// that use them need the other constructor.
        /// </summary>
        public fProfiles()
        {
            this.InitializeComponent();
        }

        public fProfiles(List<cProfiles> lProfiles, string SelectedName, bool Edit, cReceivers lReceivers, cOperators lOperators) : this()
        {
            this.Profiles = lProfiles;
            this.SelectedProfileName = SelectedName;
            this.Receivers = lReceivers;
            this.Operators = lOperators;
            this.editMode = Edit;
            // Every message box in this form reads its text through this manager from the
            // StickLogPro.Strings resources in this assembly.
            this.locRM = new ResourceManager("StickLogPro.Strings",Assembly.GetExecutingAssembly());
            // In Fahrenheit the threshold boxes take the range ValidateProfileEntries checks.
            if (!Properties.Settings.Default.UnitsCelsius)
            {
                this.nMin.Minimum = this.nMax.Minimum = this.nAbsMin.Minimum = this.nAbsMax.Minimum = (decimal)MINDEGF;
                this.nMin.Maximum = this.nMax.Maximum = this.nAbsMin.Maximum = this.nAbsMax.Maximum = (decimal)MAXDEGF;
            }
            // Items must be loaded before SelectedItem is set, since a ComboBox selects only an
            // item that is in its list. A successful selection raises SelectedIndexChanged, which
            // fills the form from that profile.
            this.refreshProfileList();
            if (SelectedName != null)
                this.cbProfileName.SelectedItem = SelectedName;
            else
                this.cbProfileName.SelectedItem = -1;

            // In edit mode the name can't be changed, so bApply_Click finds the same profile by
            // name and overwrites it.
            if (Edit)
                this.cbProfileName.Enabled = false;
            else this.cbProfileName.Enabled = true;

        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Finds the profile whose name equals the selection by exact, case-sensitive comparison
        /// and copies it into the controls; if none matches, the controls keep their values. Any
        /// exception, such as ToString on a null selection, is shown in a message box instead of
        /// leaving the handler.
        /// </summary>
        private void cbProfileName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (cProfiles p in this.Profiles)
                {
                    if (this.cbProfileName.SelectedItem.ToString() == p.ProfileName)
                    {
                        this.fillProfile(p);
                        break;
                    }
                }
            }
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
  
        }

        /// <summary>
        /// Rebuilds the name list from Profiles in list order, then reloads the receiver and
        /// operator boxes through their owners' fillComboBox.
        /// </summary>
        private void refreshProfileList()
        {
            this.cbProfileName.Items.Clear();
            foreach (cProfiles p in Profiles)
            {
                this.cbProfileName.Items.Add(p.ProfileName);
            }
            this.Receivers.fillComboBox(this.cbReceiver);
            this.Operators.fillComboBox(this.cbOperator);
        }

        /// <summary>
        /// Shows one profile in the controls. Each case sets all three delay radio buttons, so
        /// exactly one is checked. An unknown delay type falls back to immediate start and is also
        /// written into the profile object.
        /// </summary>
        private void fillProfile(cProfiles Profile)
        {
            switch (Profile.dDelayType)
            {
                case cProfiles.DelayType.IMMEDIATE:
                    this.rbNoDelay.Checked = true;
                    this.rbDelayMins.Checked = false;
                    this.rbDelayTime.Checked = false;
                    break;
                case cProfiles.DelayType.FIXEDDELAY:
                    this.rbNoDelay.Checked = false;
                    this.rbDelayMins.Checked = true;
                    this.rbDelayTime.Checked = false;
                    // dFixedDelay holds ticks, which TimeSpan splits into parts; for example 1
                    // day, 2 hours and 5 minutes shows as 1, 2 and 5, and any seconds are not
                    // shown.
                    TimeSpan ts = new TimeSpan(Profile.dFixedDelay);
                    this.nDaysDelay.Value = ts.Days;
                    this.nHoursDelay.Value = ts.Hours;
                    this.nMinsDelay.Value = ts.Minutes;
                    break;
                case cProfiles.DelayType.DATEDDELAY:
                    this.rbNoDelay.Checked = false;
                    this.rbDelayMins.Checked = false;
                    this.rbDelayTime.Checked = true;
                    DateTime dtp =Profile.dDatedDelay;
                    // A stored start time already in the past is shown as two minutes from now,
                    // with a warning; the profile itself keeps its old date until Apply.
                    if (dtp < DateTime.Now)
                    {
                        dtp = DateTime.Now.AddMinutes(2);
                        MessageBox.Show(locRM.GetString("strDelayNegative"));
                    }
                    this.dtpStartAt.Value = dtp;
                    break;
                default:
                    this.rbNoDelay.Checked = true;
                    this.rbDelayMins.Checked = false;
                    this.rbDelayTime.Checked = false;
                    Profile.dDelayType = cProfiles.DelayType.IMMEDIATE;
                    break;
            }
            this.tbSender.Text = Profile.Sender;
            // FindStringExact returns -1 when the name isn't in the list, which leaves the box
            // with no selection.
            this.cbReceiver.SelectedIndex = this.cbReceiver.FindStringExact(Profile.Receiver);
            this.cbOperator.SelectedIndex = this.cbOperator.FindStringExact(Profile.Operator);
            // AcqInterval is split back into hours and minutes. Example: 150 gives nHours = 2 and
            // nMins = 150 - 120 = 30. An interval under an hour sets the minutes first, so the
            // total never passes through zero on the way.
            if (Profile.AcqInterval < 60) this.nMins.Value = Profile.AcqInterval;
            this.nHours.Value = Profile.AcqInterval / 60;
            this.nMins.Value = Profile.AcqInterval - 60 * nHours.Value;
            this.nMin.Value = (decimal)Profile.TLTHRESH;
            this.nMax.Value = (decimal)Profile.THTHRESH;
            this.nAbsMin.Value = (decimal)Profile.AbsoluteMinimum;
            this.nAbsMax.Value = (decimal)Profile.AbsoluteMaximum;
            this.nActEnergy.Value = (decimal)Profile.ActivationEnergy;
            this.nIgnoreStart.Value = (decimal)Profile.mins2IgnoreStart;
            this.nIgnoreEnd.Value = (decimal)Profile.mins2IgnoreStop;
            this.cbCriteria.Checked = Profile.CriteriaEnabled;
            // Setting Checked to its current value raises no CheckedChanged, so the handler is
            // called directly to bring the criteria controls' enabled state in line.
            this.cbCriteria_CheckedChanged(null, null);
        }

        /// <summary>
        /// Copies the controls into the given profile without validating them; bApply_Click runs
        /// ValidateProfileEntries first. The delay fields that are not in use are reset: immediate
        /// sets zero ticks and the current time, fixed sets the current time, and dated sets zero
        /// ticks.
        /// </summary>
        private void editProfile(cProfiles Profile)
        {
            Profile.ProfileName = this.cbProfileName.Text;
            Profile.UnitType = cProfiles.LoggerType.TEMPSTICK;
            if (this.rbNoDelay.Checked)
            {
                Profile.dDelayType = cProfiles.DelayType.IMMEDIATE;
                Profile.dDatedDelay = DateTime.Now;
                Profile.dFixedDelay = 0;
            }
            else if (this.rbDelayMins.Checked)
            {
                Profile.dDelayType = cProfiles.DelayType.FIXEDDELAY;
                Profile.dDatedDelay = DateTime.Now;
                // Example: 1 day, 2 hours and 30 minutes sum to 26.5 hours before conversion to
                // ticks.
                TimeSpan ts = TimeSpan.FromDays((double)this.nDaysDelay.Value);
                ts += TimeSpan.FromHours((double)this.nHoursDelay.Value);
                ts += TimeSpan.FromMinutes((double)this.nMinsDelay.Value);
                // A TimeSpan tick is 100 ns: 10 minutes is 6,000,000,000 ticks, so the field is a
                // long.
                Profile.dFixedDelay = ts.Ticks;
                }
            else if (this.rbDelayTime.Checked)
            {
                Profile.dDelayType = cProfiles.DelayType.DATEDDELAY;
                Profile.dFixedDelay = 0;
                DateTime dtp = this.dtpStartAt.Value;
                // A past start time moves to two minutes from now and is written back through the
                // picker, so the saved value equals the one shown.
                if (dtp <DateTime.Now) {
                    dtp = DateTime.Now.AddMinutes(2);
                    MessageBox.Show(locRM.GetString("strDelayNegative"));
                }
                this.dtpStartAt.Value = dtp;
                Profile.dDatedDelay = this.dtpStartAt.Value;
            }

            Profile.Sender = this.tbSender.Text;
            Profile.Receiver = this.cbReceiver.Text;
            Profile.Operator = this.cbOperator.Text;
            // Total interval in minutes: 2 hours and 30 minutes give 30 + 120 = 150, the value
            // fillProfile splits again.
            Profile.AcqInterval = (short)this.nMins.Value;
            Profile.AcqInterval += (short)(nHours.Value *60);
            Profile.TLTHRESH = (double)this.nMin.Value;
            Profile.THTHRESH = (double)this.nMax.Value;
            Profile.AbsoluteMinimum = (double)this.nAbsMin.Value;
            Profile.AbsoluteMaximum = (double)this.nAbsMax.Value;
            Profile.ActivationEnergy = (double)this.nActEnergy.Value;
            Profile.mins2IgnoreStart = (double)this.nIgnoreStart.Value;
            Profile.mins2IgnoreStop = (double)this.nIgnoreEnd.Value;
            Profile.CriteriaEnabled = this.cbCriteria.Checked;

        }

        private void bNewProfile_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the entries in a fixed order and stops at the first failure, showing one message
        /// and returning false; true means every check passed. All threshold failures share one
        /// message, chosen by unit.
        /// </summary>
        private bool ValidateProfileEntries()
        {
            decimal MaxDegrees;
            decimal MinDegrees;
            string locmsg;

            // The limits depend on the unit chosen in the settings. -50..205 °C and -58..392 °F
            // describe the same span; in Fahrenheit the constructor gives the controls the same
            // limits.
            if (Properties.Settings.Default.UnitsCelsius)
            {
                MaxDegrees = (decimal)MAXDEGC;
                MinDegrees = (decimal)MINDEGC;
                locmsg = locRM.GetString("strThresholdsErrorCelsius");
            }
            else
            {
                MaxDegrees = (decimal)MAXDEGF;
                MinDegrees = (decimal)MINDEGF;
                locmsg = locRM.GetString("strThresholdsErrorFarenheit");
            }

            // Only with criteria enabled, both absolute limits must lie in range and enclose the
            // alarm thresholds. Example in Celsius: absolute minimum -20, minimum 4, maximum 6 and
            // absolute maximum 30 pass, while an absolute maximum of 5 fails because it is below
            // the maximum.
            if (this.cbCriteria.Checked)
            {
                if (this.nAbsMin.Value > MaxDegrees || this.nAbsMin.Value < MinDegrees) { MessageBox.Show(locmsg); return false; }
                if (this.nAbsMax.Value > MaxDegrees || this.nAbsMax.Value < MinDegrees) { MessageBox.Show(locmsg); return false; }
                if (this.nAbsMin.Value > this.nMin.Value || this.nAbsMin.Value > this.nMax.Value || this.nAbsMin.Value > this.nAbsMax.Value) { MessageBox.Show(locmsg); return false; }
                if (this.nAbsMax.Value < this.nMin.Value || this.nAbsMax.Value < this.nMax.Value || this.nAbsMax.Value < this.nAbsMin.Value) { MessageBox.Show(locmsg); return false; }
            }

            if (this.nMin.Value > MaxDegrees || this.nMin.Value < MinDegrees ) { MessageBox.Show(locmsg); return false; }
            if (this.nMax.Value > MaxDegrees || this.nMax.Value < MinDegrees ) { MessageBox.Show(locmsg); return false; }
            // Equal thresholds pass; only a minimum above the maximum fails.
            if (this.nMax.Value < this.nMin.Value)  { MessageBox.Show(locmsg); return false; }

            // The fixed delay may be at most 45 days 12 hours 15 minutes. For example, 45 d 12 h
            // 15 min and 44 d 23 h 59 min pass, while 45 d 12 h 16 min and 45 d 13 h 0 min fail.
            if (this.rbDelayMins.Checked)
            {
                if (this.nDaysDelay.Value > 45) { MessageBox.Show(locRM.GetString("strDelayMax")); return false; }
                if (this.nDaysDelay.Value == 45)
                {
                    if (this.nHoursDelay.Value > 12) { MessageBox.Show(locRM.GetString("strDelayMax")); return false; }
                    if (this.nHoursDelay.Value == 12)
                    {
                        if (this.nMinsDelay.Value > 15) { MessageBox.Show(locRM.GetString("strDelayMax")); return false; }
                    }
                }
            }

            // The interval must be from 1 minute to 4 hours 15 minutes: 4 h 15 min passes, while 4
            // h 16 min and 0 h 0 min fail.
            if (this.nHours.Value > 4) { MessageBox.Show(locRM.GetString("strRateMax")); return false; }
            if (this.nHours.Value == 4)
            {
                if (this.nMins.Value > 15) { MessageBox.Show(locRM.GetString("strRateMax")); return false; }
            }
            if (this.nHours.Value == 0)
            {
                if (this.nMins.Value == 0) { MessageBox.Show(locRM.GetString("strRateNoZero")); return false; }
            }

            // Checked even when criteria are off and the box is disabled.
            if (this.nActEnergy.Value > 150 || this.nActEnergy.Value < 0) { MessageBox.Show(locRM.GetString("strActEnLimits")); return false; }
            
            return true;
        }

        /// <summary>
        /// Validates, requires a name, then looks for an existing profile ignoring case, so "Cold"
        /// and "cold" count as the same name. In edit mode a match is edited in memory and then
        /// saved, so a failed save still leaves the object changed. Outside edit mode a match stops
        /// with a warning and the form stays open. With no match a new profile is built and saved
        /// before being added, so a failed save leaves the list unchanged. Any exception is shown
        /// and the form stays open.
        /// </summary>
        public void bApply_Click(object sender, EventArgs e)
        {
            bool ProfileFoundinList = false;
            if (!ValidateProfileEntries()) return;
            if (this.cbProfileName.Text == "")
            {
                MessageBox.Show(locRM.GetString("strNoObjNameBlank"), locRM.GetString("strWarning"), MessageBoxButtons.OK);
                return;
            }
            try
			{
                foreach (cProfiles p in Profiles)
                {
                    if (this.cbProfileName.Text.Equals(p.ProfileName, StringComparison.OrdinalIgnoreCase))
                    {
                        if (this.editMode)
                        {
                            this.editProfile(p);
                            p.Save(Properties.Settings.Default.ProfilePath);
                            ProfileFoundinList =true;
                            break;
                        }
                        else
                        {
                            MessageBox.Show(locRM.GetString("strNoObjNameEqual"), locRM.GetString("strWarning"), MessageBoxButtons.OK);
                            return;
                        }
                    }

                }

                if (!ProfileFoundinList)
                {
                    cProfiles p = new cProfiles();
                    this.editProfile(p);
                    p.Save(Properties.Settings.Default.ProfilePath);
                    this.Profiles.Add(p);
                    this.refreshProfileList();
                }

                // Reached only after a save succeeded.
                this.Close();
            }
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
        }

        /// <summary>
        /// Enables the absolute limits, activation energy and discard boxes and their labels only
        /// while criteria are checked.
        /// </summary>
        private void cbCriteria_CheckedChanged(object sender, EventArgs e)
        {
            this.lAbsMax.Enabled = this.lAbsMin.Enabled = this.lActEnergy.Enabled = this.lDiscardStop.Enabled = this.lDiscardStrt.Enabled = this.cbCriteria.Checked;
            this.nAbsMax.Enabled = this.nAbsMin.Enabled = this.nActEnergy.Enabled = this.nIgnoreEnd.Enabled = this.nIgnoreStart.Enabled = this.cbCriteria.Checked;
        }
        /// <summary>
        /// Keeps the interval above zero: total = hours × 60 + minutes, and at 0 h 0 min the
        /// minutes go back to 1 with a warning. Setting nMins raises this handler again, but the
        /// total is then 1, so it does not repeat.
        /// </summary>
        private void nMins_ValueChanged(object sender, EventArgs e)
        {
            Int16 newval = Convert.ToInt16((nHours.Value * 60) + nMins.Value);
            if (newval == 0)
            {
                newval = 1;
                this.nMins.Value = 1;
                MessageBox.Show(locRM.GetString("strRateNoZero"), locRM.GetString("strWarning"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// A change in either box runs the same zero check.
        /// </summary>
        private void nHours_ValueChanged(object sender, EventArgs e)
        {
            nMins_ValueChanged(sender, e);
        }

        private Panel pBottom;
        private Panel pMain;
        private Button bApply;
        private Button bCancel;
        private Label lProfileName;
        private ComboBox cbProfileName;
        private Panel panel1;
        private GroupBox gbDelay;
        private NumericUpDown nDaysDelay;
        private Label label6;
        private NumericUpDown nMinsDelay;
        private NumericUpDown nHoursDelay;
        private Label label1;
        private Label lh;
        private DateTimePicker dtpStartAt;
        private RadioButton rbDelayMins;
        private RadioButton rbDelayTime;
        private RadioButton rbNoDelay;
        private GroupBox gbMissionSettings;
        private GroupBox groupBox1;
        private NumericUpDown nIgnoreEnd;
        private Label lDiscardStop;
        private NumericUpDown nIgnoreStart;
        private Label lDiscardStrt;
        private NumericUpDown nActEnergy;
        private Label lActEnergy;
        private NumericUpDown nAbsMax;
        private Label lAbsMax;
        private NumericUpDown nAbsMin;
        private Label lAbsMin;
        private CheckBox cbCriteria;
        private NumericUpDown nMax;
        private Label lbMaximum;
        private NumericUpDown nMin;
        private NumericUpDown nMins;
        private NumericUpDown nHours;
        private Label lbMins;
        private Label label3;
        private Label lbMinimum;
        private Label lRate;
        private GroupBox gbFields;
        private ComboBox cbOperator;
        private Label lSender;
        private ComboBox cbReceiver;
        private TextBox tbSender;
        private Label lOperator;
        private Label label9;
        private Button bThreshInfo;

		/// <summary>
		/// Shows the localized threshold help modally and disposes the box afterwards, since a form
		/// shown with ShowDialog is not disposed when it closes.
		/// </summary>
		private void bThreshInfo_Click(object sender, EventArgs e)
		{
            fInfoBox info = new fInfoBox(locRM.GetString("strThreshInfo"));
            info.ShowDialog();
            info.Dispose();
		}

		/// <summary>
		/// Disposes the designer components if there are any, then the form and its controls
		/// through the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, applies localized text and layout from the form's resources, sets
		/// start values and ranges for the numeric boxes, and wires the click, check and
		/// value-change handlers. Runs before the parameterized constructor's body, which may then
		/// replace the threshold ranges for Fahrenheit.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fProfiles));
			this.pBottom = new System.Windows.Forms.Panel();
			this.bApply = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.pMain = new System.Windows.Forms.Panel();
			this.gbFields = new System.Windows.Forms.GroupBox();
			this.cbOperator = new System.Windows.Forms.ComboBox();
			this.lSender = new System.Windows.Forms.Label();
			this.cbReceiver = new System.Windows.Forms.ComboBox();
			this.tbSender = new System.Windows.Forms.TextBox();
			this.lOperator = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.gbMissionSettings = new System.Windows.Forms.GroupBox();
            this.bThreshInfo = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.nIgnoreEnd = new System.Windows.Forms.NumericUpDown();
			this.lDiscardStop = new System.Windows.Forms.Label();
			this.nIgnoreStart = new System.Windows.Forms.NumericUpDown();
			this.lDiscardStrt = new System.Windows.Forms.Label();
			this.nActEnergy = new System.Windows.Forms.NumericUpDown();
			this.lActEnergy = new System.Windows.Forms.Label();
			this.nAbsMax = new System.Windows.Forms.NumericUpDown();
			this.lAbsMax = new System.Windows.Forms.Label();
			this.nAbsMin = new System.Windows.Forms.NumericUpDown();
			this.lAbsMin = new System.Windows.Forms.Label();
			this.cbCriteria = new System.Windows.Forms.CheckBox();
			this.nMax = new System.Windows.Forms.NumericUpDown();
			this.lbMaximum = new System.Windows.Forms.Label();
			this.nMin = new System.Windows.Forms.NumericUpDown();
			this.nMins = new System.Windows.Forms.NumericUpDown();
			this.nHours = new System.Windows.Forms.NumericUpDown();
			this.lbMins = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lbMinimum = new System.Windows.Forms.Label();
			this.lRate = new System.Windows.Forms.Label();
			this.gbDelay = new System.Windows.Forms.GroupBox();
			this.nDaysDelay = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.nMinsDelay = new System.Windows.Forms.NumericUpDown();
			this.nHoursDelay = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.lh = new System.Windows.Forms.Label();
			this.dtpStartAt = new System.Windows.Forms.DateTimePicker();
			this.rbDelayMins = new System.Windows.Forms.RadioButton();
			this.rbDelayTime = new System.Windows.Forms.RadioButton();
			this.rbNoDelay = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbProfileName = new System.Windows.Forms.ComboBox();
			this.lProfileName = new System.Windows.Forms.Label();
			this.pBottom.SuspendLayout();
			this.pMain.SuspendLayout();
			this.gbFields.SuspendLayout();
			this.gbMissionSettings.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nIgnoreEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nIgnoreStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nActEnergy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAbsMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAbsMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nMins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nHours)).BeginInit();
			this.gbDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nDaysDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nMinsDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nHoursDelay)).BeginInit();
			base.SuspendLayout();
			this.pBottom.Controls.Add(this.bApply);
			this.pBottom.Controls.Add(this.bCancel);
			resources.ApplyResources(this.pBottom, "pBottom");
			this.pBottom.Name = "pBottom";
			resources.ApplyResources(this.bApply, "bApply");
			this.bApply.Image = global::StickLogPro.Properties.Resources.filesaveas;
			this.bApply.Name = "bApply";
			this.bApply.UseVisualStyleBackColor = true;
			this.bApply.Click += new System.EventHandler(this.bApply_Click);
			resources.ApplyResources(this.bCancel, "bCancel");
			this.bCancel.Image = global::StickLogPro.Properties.Resources.cancel;
			this.bCancel.Name = "bCancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			this.pMain.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pMain.Controls.Add(this.gbFields);
			this.pMain.Controls.Add(this.gbMissionSettings);
			this.pMain.Controls.Add(this.gbDelay);
			this.pMain.Controls.Add(this.panel1);
			this.pMain.Controls.Add(this.cbProfileName);
			this.pMain.Controls.Add(this.lProfileName);
			resources.ApplyResources(this.pMain, "pMain");
			this.pMain.Name = "pMain";
			this.gbFields.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbFields.Controls.Add(this.cbOperator);
			this.gbFields.Controls.Add(this.lSender);
			this.gbFields.Controls.Add(this.cbReceiver);
			this.gbFields.Controls.Add(this.tbSender);
			this.gbFields.Controls.Add(this.lOperator);
			this.gbFields.Controls.Add(this.label9);
			resources.ApplyResources(this.gbFields, "gbFields");
			this.gbFields.Name = "gbFields";
			this.gbFields.TabStop = false;
			this.cbOperator.FormattingEnabled = true;
			resources.ApplyResources(this.cbOperator, "cbOperator");
			this.cbOperator.Name = "cbOperator";
			resources.ApplyResources(this.lSender, "lSender");
			this.lSender.ForeColor = System.Drawing.Color.SteelBlue;
			this.lSender.Name = "lSender";
			this.cbReceiver.FormattingEnabled = true;
			resources.ApplyResources(this.cbReceiver, "cbReceiver");
			this.cbReceiver.Name = "cbReceiver";
			this.tbSender.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.tbSender, "tbSender");
			this.tbSender.Name = "tbSender";
			resources.ApplyResources(this.lOperator, "lOperator");
			this.lOperator.ForeColor = System.Drawing.Color.SteelBlue;
			this.lOperator.Name = "lOperator";
			resources.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = System.Drawing.Color.SteelBlue;
			this.label9.Name = "label9";
			this.gbMissionSettings.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbMissionSettings.Controls.Add(this.bThreshInfo);
			this.gbMissionSettings.Controls.Add(this.groupBox1);
			this.gbMissionSettings.Controls.Add(this.nMax);
			this.gbMissionSettings.Controls.Add(this.lbMaximum);
			this.gbMissionSettings.Controls.Add(this.nMin);
			this.gbMissionSettings.Controls.Add(this.nMins);
			this.gbMissionSettings.Controls.Add(this.nHours);
			this.gbMissionSettings.Controls.Add(this.lbMins);
			this.gbMissionSettings.Controls.Add(this.label3);
			this.gbMissionSettings.Controls.Add(this.lbMinimum);
			this.gbMissionSettings.Controls.Add(this.lRate);
			resources.ApplyResources(this.gbMissionSettings, "gbMissionSettings");
			this.gbMissionSettings.ForeColor = System.Drawing.Color.Black;
			this.gbMissionSettings.Name = "gbMissionSettings";
			this.gbMissionSettings.TabStop = false;

            resources.ApplyResources(this.bThreshInfo, "bThreshInfo");
            this.bThreshInfo.BackColor = System.Drawing.Color.Transparent;
            this.bThreshInfo.BackgroundImage = global::StickLogPro.Properties.Resources.info;
            this.bThreshInfo.ForeColor = System.Drawing.Color.Transparent;
            this.bThreshInfo.Name = "bThreshInfo";
            this.bThreshInfo.UseVisualStyleBackColor = false;
            this.bThreshInfo.Click += new System.EventHandler(this.bThreshInfo_Click);

			this.groupBox1.Controls.Add(this.nIgnoreEnd);
			this.groupBox1.Controls.Add(this.lDiscardStop);
			this.groupBox1.Controls.Add(this.nIgnoreStart);
			this.groupBox1.Controls.Add(this.lDiscardStrt);
			this.groupBox1.Controls.Add(this.nActEnergy);
			this.groupBox1.Controls.Add(this.lActEnergy);
			this.groupBox1.Controls.Add(this.nAbsMax);
			this.groupBox1.Controls.Add(this.lAbsMax);
			this.groupBox1.Controls.Add(this.nAbsMin);
			this.groupBox1.Controls.Add(this.lAbsMin);
			this.groupBox1.Controls.Add(this.cbCriteria);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.nIgnoreEnd.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nIgnoreEnd, "nIgnoreEnd");
			this.nIgnoreEnd.Name = "nIgnoreEnd";
			resources.ApplyResources(this.lDiscardStop, "lDiscardStop");
			this.lDiscardStop.ForeColor = System.Drawing.Color.SteelBlue;
			this.lDiscardStop.Name = "lDiscardStop";
			this.nIgnoreStart.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nIgnoreStart, "nIgnoreStart");
			this.nIgnoreStart.Name = "nIgnoreStart";
			resources.ApplyResources(this.lDiscardStrt, "lDiscardStrt");
			this.lDiscardStrt.ForeColor = System.Drawing.Color.SteelBlue;
			this.lDiscardStrt.Name = "lDiscardStrt";
			this.nActEnergy.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nActEnergy, "nActEnergy");
			this.nActEnergy.Maximum = new decimal(new int[]
			{
				150,
				0,
				0,
				0
			});
			this.nActEnergy.Name = "nActEnergy";
			this.nActEnergy.Value = new decimal(new int[]
			{
				83,
				0,
				0,
				0
			});
			resources.ApplyResources(this.lActEnergy, "lActEnergy");
			this.lActEnergy.ForeColor = System.Drawing.Color.SteelBlue;
			this.lActEnergy.Name = "lActEnergy";
			this.nAbsMax.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nAbsMax, "nAbsMax");
			this.nAbsMax.Maximum = new decimal(new int[]
			{
				205,
				0,
				0,
				0
			});
			this.nAbsMax.Minimum = new decimal(new int[]
			{
				50,
				0,
				0,
				-2147483648
			});
			this.nAbsMax.Name = "nAbsMax";
			this.nAbsMax.Value = new decimal(new int[]
			{
				200,
				0,
				0,
				0
			});
			resources.ApplyResources(this.lAbsMax, "lAbsMax");
			this.lAbsMax.ForeColor = System.Drawing.Color.SteelBlue;
			this.lAbsMax.Name = "lAbsMax";
			this.nAbsMin.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nAbsMin, "nAbsMin");
			this.nAbsMin.Maximum = new decimal(new int[]
			{
				200,
				0,
				0,
				0
			});
			this.nAbsMin.Minimum = new decimal(new int[]
			{
				50,
				0,
				0,
				-2147483648
			});
			this.nAbsMin.Name = "nAbsMin";
			this.nAbsMin.Value = new decimal(new int[]
			{
				50,
				0,
				0,
				-2147483648
			});
			resources.ApplyResources(this.lAbsMin, "lAbsMin");
			this.lAbsMin.ForeColor = System.Drawing.Color.SteelBlue;
			this.lAbsMin.Name = "lAbsMin";
			resources.ApplyResources(this.cbCriteria, "cbCriteria");
			this.cbCriteria.Name = "cbCriteria";
			this.cbCriteria.UseVisualStyleBackColor = true;
			this.cbCriteria.CheckedChanged += new System.EventHandler(this.cbCriteria_CheckedChanged);
			this.nMax.BackColor = System.Drawing.Color.White;
			this.nMax.DecimalPlaces = 2;
			resources.ApplyResources(this.nMax, "nMax");
			this.nMax.Maximum = new decimal(new int[]
			{
				205,
				0,
				0,
				0
			});
			this.nMax.Minimum = new decimal(new int[]
			{
				50,
				0,
				0,
				-2147483648
			});
			this.nMax.Name = "nMax";
			this.nMax.Value = new decimal(new int[]
			{
				6,
				0,
				0,
				0
			});
			resources.ApplyResources(this.lbMaximum, "lbMaximum");
			this.lbMaximum.ForeColor = System.Drawing.Color.SteelBlue;
			this.lbMaximum.Name = "lbMaximum";
			this.nMin.BackColor = System.Drawing.Color.White;
			this.nMin.DecimalPlaces = 2;
			resources.ApplyResources(this.nMin, "nMin");
			this.nMin.Maximum = new decimal(new int[]
			{
				205,
				0,
				0,
				0
			});
			this.nMin.Minimum = new decimal(new int[]
			{
				50,
				0,
				0,
				-2147483648
			});
			this.nMin.Name = "nMin";
			this.nMin.Value = new decimal(new int[]
			{
				4,
				0,
				0,
				0
			});
			this.nMins.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nMins, "nMins");
			this.nMins.Maximum = new decimal(new int[]
			{
				59,
				0,
				0,
				0
			});
			this.nMins.Name = "nMins";
			this.nMins.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nMins.ValueChanged += new System.EventHandler(this.nMins_ValueChanged);
			this.nHours.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nHours, "nHours");
			this.nHours.Name = "nHours";
			this.nHours.ValueChanged += new System.EventHandler(this.nHours_ValueChanged);
			resources.ApplyResources(this.lbMins, "lbMins");
			this.lbMins.ForeColor = System.Drawing.Color.SteelBlue;
			this.lbMins.Name = "lbMins";
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.SteelBlue;
			this.label3.Name = "label3";
			resources.ApplyResources(this.lbMinimum, "lbMinimum");
			this.lbMinimum.ForeColor = System.Drawing.Color.SteelBlue;
			this.lbMinimum.Name = "lbMinimum";
			resources.ApplyResources(this.lRate, "lRate");
			this.lRate.ForeColor = System.Drawing.Color.SteelBlue;
			this.lRate.Name = "lRate";
			this.gbDelay.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbDelay.Controls.Add(this.nDaysDelay);
			this.gbDelay.Controls.Add(this.label6);
			this.gbDelay.Controls.Add(this.nMinsDelay);
			this.gbDelay.Controls.Add(this.nHoursDelay);
			this.gbDelay.Controls.Add(this.label1);
			this.gbDelay.Controls.Add(this.lh);
			this.gbDelay.Controls.Add(this.dtpStartAt);
			this.gbDelay.Controls.Add(this.rbDelayMins);
			this.gbDelay.Controls.Add(this.rbDelayTime);
			this.gbDelay.Controls.Add(this.rbNoDelay);
			resources.ApplyResources(this.gbDelay, "gbDelay");
			this.gbDelay.ForeColor = System.Drawing.Color.Black;
			this.gbDelay.Name = "gbDelay";
			this.gbDelay.TabStop = false;
			this.nDaysDelay.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nDaysDelay, "nDaysDelay");
			this.nDaysDelay.Name = "nDaysDelay";
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.Color.SteelBlue;
			this.label6.Name = "label6";
			this.nMinsDelay.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nMinsDelay, "nMinsDelay");
			this.nMinsDelay.Maximum = new decimal(new int[]
			{
				59,
				0,
				0,
				0
			});
			this.nMinsDelay.Name = "nMinsDelay";
			this.nHoursDelay.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.nHoursDelay, "nHoursDelay");
			this.nHoursDelay.Maximum = new decimal(new int[]
			{
				23,
				0,
				0,
				0
			});
			this.nHoursDelay.Name = "nHoursDelay";
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.SteelBlue;
			this.label1.Name = "label1";
			resources.ApplyResources(this.lh, "lh");
			this.lh.ForeColor = System.Drawing.Color.SteelBlue;
			this.lh.Name = "lh";
			resources.ApplyResources(this.dtpStartAt, "dtpStartAt");
			this.dtpStartAt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartAt.Name = "dtpStartAt";
			this.dtpStartAt.ShowUpDown = true;
			resources.ApplyResources(this.rbDelayMins, "rbDelayMins");
			this.rbDelayMins.ForeColor = System.Drawing.Color.SteelBlue;
			this.rbDelayMins.Name = "rbDelayMins";
			this.rbDelayMins.TabStop = true;
			this.rbDelayMins.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.rbDelayTime, "rbDelayTime");
			this.rbDelayTime.ForeColor = System.Drawing.Color.SteelBlue;
			this.rbDelayTime.Name = "rbDelayTime";
			this.rbDelayTime.TabStop = true;
			this.rbDelayTime.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.rbNoDelay, "rbNoDelay");
			this.rbNoDelay.Checked = true;
			this.rbNoDelay.ForeColor = System.Drawing.Color.SteelBlue;
			this.rbNoDelay.Name = "rbNoDelay";
			this.rbNoDelay.TabStop = true;
			this.rbNoDelay.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Name = "panel1";
			this.cbProfileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			resources.ApplyResources(this.cbProfileName, "cbProfileName");
			this.cbProfileName.FormattingEnabled = true;
			this.cbProfileName.Name = "cbProfileName";
			this.cbProfileName.SelectedIndexChanged += new System.EventHandler(this.cbProfileName_SelectedIndexChanged);
			resources.ApplyResources(this.lProfileName, "lProfileName");
			this.lProfileName.ForeColor = System.Drawing.Color.SteelBlue;
			this.lProfileName.Name = "lProfileName";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.pMain);
			base.Controls.Add(this.pBottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Name = "fProfiles";
			this.pBottom.ResumeLayout(false);
			this.pMain.ResumeLayout(false);
			this.pMain.PerformLayout();
			this.gbFields.ResumeLayout(false);
			this.gbFields.PerformLayout();
			this.gbMissionSettings.ResumeLayout(false);
			this.gbMissionSettings.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nIgnoreEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nIgnoreStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nActEnergy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAbsMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAbsMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nMins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nHours)).EndInit();
			this.gbDelay.ResumeLayout(false);
			this.gbDelay.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nDaysDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nMinsDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nHoursDelay)).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Stays null unless the designer adds components; Dispose checks for that.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
    }
}
