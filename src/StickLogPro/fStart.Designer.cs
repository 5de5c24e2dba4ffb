namespace StickLogPro
{
    partial class fStart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fStart));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lNumPoints = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMissionDuration = new System.Windows.Forms.TextBox();
            this.gbProfiles = new System.Windows.Forms.GroupBox();
            this.bSave = new System.Windows.Forms.Button();
            this.bLoadProfile = new System.Windows.Forms.Button();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lMissionDuration = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bDeleteObject = new System.Windows.Forms.Button();
            this.tbObjectName = new System.Windows.Forms.TextBox();
            this.lvObjects = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.gbFields = new System.Windows.Forms.GroupBox();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.lSender = new System.Windows.Forms.Label();
            this.cbReceiver = new System.Windows.Forms.ComboBox();
            this.tbSender = new System.Windows.Forms.TextBox();
            this.lOperator = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbProgress = new TMLProgressBar.TMLProgressBar();
            this.lbMessages = new System.Windows.Forms.Label();
            this.bStart = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.gbComments = new System.Windows.Forms.GroupBox();
            this.tbComments = new System.Windows.Forms.TextBox();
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
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.tbDateTime = new System.Windows.Forms.TextBox();
            this.lbDeviceName = new System.Windows.Forms.Label();
            this.tbDeviceName = new System.Windows.Forms.TextBox();
            this.lbDateTime = new System.Windows.Forms.Label();
            this.lbCalib = new System.Windows.Forms.Label();
            this.tbCalib = new System.Windows.Forms.TextBox();
            this.tbSerNum = new System.Windows.Forms.TextBox();
            this.lbSerNum = new System.Windows.Forms.Label();
            this.tTicker = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.gbProfiles.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbFields.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbComments.SuspendLayout();
            this.gbDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nDaysDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMinsDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nHoursDelay)).BeginInit();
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
            this.gbInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lNumPoints);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tbMissionDuration);
            this.panel1.Controls.Add(this.gbProfiles);
            this.panel1.Controls.Add(this.lMissionDuration);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.gbFields);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.gbComments);
            this.panel1.Controls.Add(this.gbDelay);
            this.panel1.Controls.Add(this.gbMissionSettings);
            this.panel1.Controls.Add(this.gbInfo);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lNumPoints
            // 
            resources.ApplyResources(this.lNumPoints, "lNumPoints");
            this.lNumPoints.Name = "lNumPoints";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.SteelBlue;
            this.label7.Name = "label7";
            // 
            // tbMissionDuration
            // 
            this.tbMissionDuration.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbMissionDuration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tbMissionDuration, "tbMissionDuration");
            this.tbMissionDuration.Name = "tbMissionDuration";
            this.tbMissionDuration.ReadOnly = true;
            // 
            // gbProfiles
            // 
            this.gbProfiles.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbProfiles.Controls.Add(this.bSave);
            this.gbProfiles.Controls.Add(this.bLoadProfile);
            this.gbProfiles.Controls.Add(this.cbProfile);
            this.gbProfiles.Controls.Add(this.label8);
            resources.ApplyResources(this.gbProfiles, "gbProfiles");
            this.gbProfiles.Name = "gbProfiles";
            this.gbProfiles.TabStop = false;
            // 
            // bSave
            // 
            this.bSave.Image = global::StickLogPro.Properties.Resources.filesaveas;
            resources.ApplyResources(this.bSave, "bSave");
            this.bSave.Name = "bSave";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bLoadProfile
            // 
            this.bLoadProfile.Image = global::StickLogPro.Properties.Resources.kdevelop_down;
            resources.ApplyResources(this.bLoadProfile, "bLoadProfile");
            this.bLoadProfile.Name = "bLoadProfile";
            this.bLoadProfile.UseVisualStyleBackColor = true;
            this.bLoadProfile.Click += new System.EventHandler(this.bLoadProfile_Click);
            // 
            // cbProfile
            // 
            this.cbProfile.FormattingEnabled = true;
            resources.ApplyResources(this.cbProfile, "cbProfile");
            this.cbProfile.Name = "cbProfile";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.SteelBlue;
            this.label8.Name = "label8";
            // 
            // lMissionDuration
            // 
            resources.ApplyResources(this.lMissionDuration, "lMissionDuration");
            this.lMissionDuration.ForeColor = System.Drawing.Color.SteelBlue;
            this.lMissionDuration.Name = "lMissionDuration";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.bDeleteObject);
            this.groupBox2.Controls.Add(this.tbObjectName);
            this.groupBox2.Controls.Add(this.lvObjects);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // bDeleteObject
            // 
            resources.ApplyResources(this.bDeleteObject, "bDeleteObject");
            this.bDeleteObject.Name = "bDeleteObject";
            this.bDeleteObject.UseVisualStyleBackColor = true;
            this.bDeleteObject.Click += new System.EventHandler(this.bDeleteObject_Click);
            // 
            // tbObjectName
            // 
            resources.ApplyResources(this.tbObjectName, "tbObjectName");
            this.tbObjectName.Name = "tbObjectName";
            this.tbObjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbObjectName_KeyPress);
            // 
            // lvObjects
            // 
            this.lvObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvObjects.FullRowSelect = true;
            this.lvObjects.GridLines = true;
            this.lvObjects.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvObjects.Items")))});
            resources.ApplyResources(this.lvObjects, "lvObjects");
            this.lvObjects.Name = "lvObjects";
            this.lvObjects.UseCompatibleStateImageBehavior = false;
            this.lvObjects.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // gbFields
            // 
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
            // 
            // cbOperator
            // 
            this.cbOperator.FormattingEnabled = true;
            resources.ApplyResources(this.cbOperator, "cbOperator");
            this.cbOperator.Name = "cbOperator";
            this.cbOperator.Leave += new System.EventHandler(this.cbOperator_Leave);
            this.cbOperator.TextChanged += new System.EventHandler(this.tbSender_TextChanged);
            // 
            // lSender
            // 
            resources.ApplyResources(this.lSender, "lSender");
            this.lSender.ForeColor = System.Drawing.Color.SteelBlue;
            this.lSender.Name = "lSender";
            // 
            // cbReceiver
            // 
            this.cbReceiver.FormattingEnabled = true;
            resources.ApplyResources(this.cbReceiver, "cbReceiver");
            this.cbReceiver.Name = "cbReceiver";
            this.cbReceiver.Leave += new System.EventHandler(this.cbReceiver_Leave);
            this.cbReceiver.TextChanged += new System.EventHandler(this.tbSender_TextChanged);
            // 
            // tbSender
            // 
            this.tbSender.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbSender, "tbSender");
            this.tbSender.Name = "tbSender";
            this.tbSender.TextChanged += new System.EventHandler(this.tbSender_TextChanged);
            // 
            // lOperator
            // 
            resources.ApplyResources(this.lOperator, "lOperator");
            this.lOperator.ForeColor = System.Drawing.Color.SteelBlue;
            this.lOperator.Name = "lOperator";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.SteelBlue;
            this.label9.Name = "label9";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.pbProgress);
            this.panel2.Controls.Add(this.lbMessages);
            this.panel2.Controls.Add(this.bStart);
            this.panel2.Controls.Add(this.bCancel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pbProgress
            // 
            this.pbProgress.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.pbProgress, "pbProgress");
            this.pbProgress.Maximum = 100;
            this.pbProgress.Minimum = 0;
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.ProgressBarColor = System.Drawing.Color.DarkSlateBlue;
            this.pbProgress.Value = 0;
            // 
            // lbMessages
            // 
            resources.ApplyResources(this.lbMessages, "lbMessages");
            this.lbMessages.Name = "lbMessages";
            // 
            // bStart
            // 
            resources.ApplyResources(this.bStart, "bStart");
            this.bStart.Image = global::StickLogPro.Properties.Resources.player_play;
            this.bStart.Name = "bStart";
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // bCancel
            // 
            resources.ApplyResources(this.bCancel, "bCancel");
            this.bCancel.Image = global::StickLogPro.Properties.Resources.cancel;
            this.bCancel.Name = "bCancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // gbComments
            // 
            this.gbComments.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbComments.Controls.Add(this.tbComments);
            resources.ApplyResources(this.gbComments, "gbComments");
            this.gbComments.ForeColor = System.Drawing.Color.Black;
            this.gbComments.Name = "gbComments";
            this.gbComments.TabStop = false;
            // 
            // tbComments
            // 
            this.tbComments.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbComments, "tbComments");
            this.tbComments.Name = "tbComments";
            this.tbComments.TextChanged += new System.EventHandler(this.tbComments_TextChanged);
            // 
            // gbDelay
            // 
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
            // 
            // nDaysDelay
            // 
            this.nDaysDelay.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nDaysDelay, "nDaysDelay");
            this.nDaysDelay.Name = "nDaysDelay";
            this.nDaysDelay.ValueChanged += new System.EventHandler(this.nDaysDelay_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.SteelBlue;
            this.label6.Name = "label6";
            // 
            // nMinsDelay
            // 
            this.nMinsDelay.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nMinsDelay, "nMinsDelay");
            this.nMinsDelay.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nMinsDelay.Name = "nMinsDelay";
            this.nMinsDelay.ValueChanged += new System.EventHandler(this.nMinsDelay_ValueChanged);
            this.nMinsDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nHoursDelay
            // 
            this.nHoursDelay.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nHoursDelay, "nHoursDelay");
            this.nHoursDelay.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nHoursDelay.Name = "nHoursDelay";
            this.nHoursDelay.ValueChanged += new System.EventHandler(this.nHoursDelay_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Name = "label1";
            // 
            // lh
            // 
            resources.ApplyResources(this.lh, "lh");
            this.lh.ForeColor = System.Drawing.Color.SteelBlue;
            this.lh.Name = "lh";
            // 
            // dtpStartAt
            // 
            resources.ApplyResources(this.dtpStartAt, "dtpStartAt");
            this.dtpStartAt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartAt.Name = "dtpStartAt";
            this.dtpStartAt.ShowUpDown = true;
            // 
            // rbDelayMins
            // 
            resources.ApplyResources(this.rbDelayMins, "rbDelayMins");
            this.rbDelayMins.ForeColor = System.Drawing.Color.SteelBlue;
            this.rbDelayMins.Name = "rbDelayMins";
            this.rbDelayMins.TabStop = true;
            this.rbDelayMins.UseVisualStyleBackColor = true;
            // 
            // rbDelayTime
            // 
            resources.ApplyResources(this.rbDelayTime, "rbDelayTime");
            this.rbDelayTime.ForeColor = System.Drawing.Color.SteelBlue;
            this.rbDelayTime.Name = "rbDelayTime";
            this.rbDelayTime.TabStop = true;
            this.rbDelayTime.UseVisualStyleBackColor = true;
            // 
            // rbNoDelay
            // 
            resources.ApplyResources(this.rbNoDelay, "rbNoDelay");
            this.rbNoDelay.ForeColor = System.Drawing.Color.SteelBlue;
            this.rbNoDelay.Name = "rbNoDelay";
            this.rbNoDelay.TabStop = true;
            this.rbNoDelay.UseVisualStyleBackColor = true;
            this.rbNoDelay.CheckedChanged += new System.EventHandler(this.rbNoDelay_CheckedChanged);
            // 
            // gbMissionSettings
            // 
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
            // 
            // bThreshInfo
            // 
            resources.ApplyResources(this.bThreshInfo, "bThreshInfo");
            this.bThreshInfo.BackColor = System.Drawing.Color.Transparent;
            this.bThreshInfo.BackgroundImage = global::StickLogPro.Properties.Resources.info;
            this.bThreshInfo.ForeColor = System.Drawing.Color.Transparent;
            this.bThreshInfo.Name = "bThreshInfo";
            this.bThreshInfo.UseVisualStyleBackColor = false;
            this.bThreshInfo.Click += new System.EventHandler(this.bThreshInfo_Click);
            // 
            // groupBox1
            // 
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
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // nIgnoreEnd
            // 
            this.nIgnoreEnd.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nIgnoreEnd, "nIgnoreEnd");
            this.nIgnoreEnd.Name = "nIgnoreEnd";
            // 
            // lDiscardStop
            // 
            resources.ApplyResources(this.lDiscardStop, "lDiscardStop");
            this.lDiscardStop.ForeColor = System.Drawing.Color.SteelBlue;
            this.lDiscardStop.Name = "lDiscardStop";
            // 
            // nIgnoreStart
            // 
            this.nIgnoreStart.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nIgnoreStart, "nIgnoreStart");
            this.nIgnoreStart.Name = "nIgnoreStart";
            // 
            // lDiscardStrt
            // 
            resources.ApplyResources(this.lDiscardStrt, "lDiscardStrt");
            this.lDiscardStrt.ForeColor = System.Drawing.Color.SteelBlue;
            this.lDiscardStrt.Name = "lDiscardStrt";
            // 
            // nActEnergy
            // 
            this.nActEnergy.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nActEnergy, "nActEnergy");
            this.nActEnergy.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.nActEnergy.Name = "nActEnergy";
            this.nActEnergy.Value = new decimal(new int[] {
            83,
            0,
            0,
            0});
            // 
            // lActEnergy
            // 
            resources.ApplyResources(this.lActEnergy, "lActEnergy");
            this.lActEnergy.ForeColor = System.Drawing.Color.SteelBlue;
            this.lActEnergy.Name = "lActEnergy";
            // 
            // nAbsMax
            // 
            this.nAbsMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nAbsMax, "nAbsMax");
            this.nAbsMax.Maximum = new decimal(new int[] {
            205,
            0,
            0,
            0});
            this.nAbsMax.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.nAbsMax.Name = "nAbsMax";
            this.nAbsMax.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // lAbsMax
            // 
            resources.ApplyResources(this.lAbsMax, "lAbsMax");
            this.lAbsMax.ForeColor = System.Drawing.Color.SteelBlue;
            this.lAbsMax.Name = "lAbsMax";
            // 
            // nAbsMin
            // 
            this.nAbsMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nAbsMin, "nAbsMin");
            this.nAbsMin.Maximum = new decimal(new int[] {
            205,
            0,
            0,
            0});
            this.nAbsMin.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.nAbsMin.Name = "nAbsMin";
            this.nAbsMin.Value = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            // 
            // lAbsMin
            // 
            resources.ApplyResources(this.lAbsMin, "lAbsMin");
            this.lAbsMin.ForeColor = System.Drawing.Color.SteelBlue;
            this.lAbsMin.Name = "lAbsMin";
            // 
            // cbCriteria
            // 
            resources.ApplyResources(this.cbCriteria, "cbCriteria");
            this.cbCriteria.Name = "cbCriteria";
            this.cbCriteria.CheckedChanged += new System.EventHandler(this.cbCriteria_CheckedChanged);
            this.cbCriteria.UseVisualStyleBackColor = true;
            // 
            // nMax
            // 
            this.nMax.BackColor = System.Drawing.Color.White;
            this.nMax.DecimalPlaces = 2;
            resources.ApplyResources(this.nMax, "nMax");
            this.nMax.Maximum = new decimal(new int[] {
            205,
            0,
            0,
            0});
            this.nMax.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.nMax.Name = "nMax";
            this.nMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbMaximum
            // 
            resources.ApplyResources(this.lbMaximum, "lbMaximum");
            this.lbMaximum.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbMaximum.Name = "lbMaximum";
            // 
            // nMin
            // 
            this.nMin.BackColor = System.Drawing.Color.White;
            this.nMin.DecimalPlaces = 2;
            resources.ApplyResources(this.nMin, "nMin");
            this.nMin.Maximum = new decimal(new int[] {
            205,
            0,
            0,
            0});
            this.nMin.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.nMin.Name = "nMin";
            // 
            // nMins
            // 
            this.nMins.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nMins, "nMins");
            this.nMins.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nMins.Name = "nMins";
            this.nMins.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nMins.ValueChanged += new System.EventHandler(this.nMins_ValueChanged_1);
            // 
            // nHours
            // 
            this.nHours.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nHours, "nHours");
            this.nHours.Name = "nHours";
            this.nHours.ValueChanged += new System.EventHandler(this.nHours_ValueChanged_1);
            // 
            // lbMins
            // 
            resources.ApplyResources(this.lbMins, "lbMins");
            this.lbMins.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbMins.Name = "lbMins";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.SteelBlue;
            this.label3.Name = "label3";
            // 
            // lbMinimum
            // 
            resources.ApplyResources(this.lbMinimum, "lbMinimum");
            this.lbMinimum.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbMinimum.Name = "lbMinimum";
            // 
            // lRate
            // 
            resources.ApplyResources(this.lRate, "lRate");
            this.lRate.ForeColor = System.Drawing.Color.SteelBlue;
            this.lRate.Name = "lRate";
            // 
            // gbInfo
            // 
            this.gbInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbInfo.Controls.Add(this.tbDateTime);
            this.gbInfo.Controls.Add(this.lbDeviceName);
            this.gbInfo.Controls.Add(this.tbDeviceName);
            this.gbInfo.Controls.Add(this.lbDateTime);
            this.gbInfo.Controls.Add(this.lbCalib);
            this.gbInfo.Controls.Add(this.tbCalib);
            this.gbInfo.Controls.Add(this.tbSerNum);
            this.gbInfo.Controls.Add(this.lbSerNum);
            resources.ApplyResources(this.gbInfo, "gbInfo");
            this.gbInfo.ForeColor = System.Drawing.Color.Black;
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.TabStop = false;
            // 
            // tbDateTime
            // 
            this.tbDateTime.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.tbDateTime, "tbDateTime");
            this.tbDateTime.Name = "tbDateTime";
            this.tbDateTime.ReadOnly = true;
            // 
            // lbDeviceName
            // 
            resources.ApplyResources(this.lbDeviceName, "lbDeviceName");
            this.lbDeviceName.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbDeviceName.Name = "lbDeviceName";
            // 
            // tbDeviceName
            // 
            this.tbDeviceName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbDeviceName, "tbDeviceName");
            this.tbDeviceName.Name = "tbDeviceName";
            this.tbDeviceName.TextChanged += new System.EventHandler(this.tbDeviceName_TextChanged);
            // 
            // lbDateTime
            // 
            resources.ApplyResources(this.lbDateTime, "lbDateTime");
            this.lbDateTime.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbDateTime.Name = "lbDateTime";
            // 
            // lbCalib
            // 
            resources.ApplyResources(this.lbCalib, "lbCalib");
            this.lbCalib.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbCalib.Name = "lbCalib";
            // 
            // tbCalib
            // 
            this.tbCalib.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.tbCalib, "tbCalib");
            this.tbCalib.Name = "tbCalib";
            this.tbCalib.ReadOnly = true;
            // 
            // tbSerNum
            // 
            this.tbSerNum.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.tbSerNum, "tbSerNum");
            this.tbSerNum.Name = "tbSerNum";
            this.tbSerNum.ReadOnly = true;
            // 
            // lbSerNum
            // 
            resources.ApplyResources(this.lbSerNum, "lbSerNum");
            this.lbSerNum.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbSerNum.Name = "lbSerNum";
            // 
            // tTicker
            // 
            this.tTicker.Interval = 1000;
            this.tTicker.Tick += new System.EventHandler(this.tTicker_Tick);
            // 
            // fStart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "fStart";
            this.Load += new System.EventHandler(this.fStart_Load);
            this.Shown += new System.EventHandler(this.fStart_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fStart_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbProfiles.ResumeLayout(false);
            this.gbProfiles.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbFields.ResumeLayout(false);
            this.gbFields.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbComments.ResumeLayout(false);
            this.gbComments.PerformLayout();
            this.gbDelay.ResumeLayout(false);
            this.gbDelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nDaysDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMinsDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nHoursDelay)).EndInit();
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
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.Label lbDateTime;
        private System.Windows.Forms.Label lbCalib;
        private System.Windows.Forms.TextBox tbCalib;
        private System.Windows.Forms.TextBox tbSerNum;
        private System.Windows.Forms.Label lbSerNum;
        private System.Windows.Forms.TextBox tbDateTime;
        private System.Windows.Forms.GroupBox gbMissionSettings;
        private System.Windows.Forms.Label lbMinimum;
        private System.Windows.Forms.Label lRate;
        private System.Windows.Forms.Label lbDeviceName;
        private System.Windows.Forms.TextBox tbDeviceName;
        private System.Windows.Forms.GroupBox gbDelay;
        private System.Windows.Forms.RadioButton rbDelayMins;
        private System.Windows.Forms.RadioButton rbDelayTime;
        private System.Windows.Forms.RadioButton rbNoDelay;
        private System.Windows.Forms.DateTimePicker dtpStartAt;
        private System.Windows.Forms.Label lbMins;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nMins;
        private System.Windows.Forms.NumericUpDown nHours;
        private System.Windows.Forms.CheckBox cbCriteria;
        private System.Windows.Forms.NumericUpDown nMax;
        private System.Windows.Forms.Label lbMaximum;
        private System.Windows.Forms.NumericUpDown nMin;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown nMinsDelay;
        private System.Windows.Forms.NumericUpDown nHoursDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lh;
        private System.Windows.Forms.NumericUpDown nAbsMax;
        private System.Windows.Forms.Label lAbsMax;
        private System.Windows.Forms.NumericUpDown nAbsMin;
        private System.Windows.Forms.Label lAbsMin;
        private System.Windows.Forms.NumericUpDown nIgnoreEnd;
        private System.Windows.Forms.Label lDiscardStop;
        private System.Windows.Forms.NumericUpDown nIgnoreStart;
        private System.Windows.Forms.Label lDiscardStrt;
        private System.Windows.Forms.NumericUpDown nActEnergy;
        private System.Windows.Forms.Label lActEnergy;
        private System.Windows.Forms.NumericUpDown nDaysDelay;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbComments;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbFields;
        private System.Windows.Forms.Label lSender;
        private System.Windows.Forms.TextBox tbSender;
        private System.Windows.Forms.Label lOperator;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbReceiver;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbOperator;
        private System.Windows.Forms.ListView lvObjects;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox tbObjectName;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bDeleteObject;
        private System.Windows.Forms.TextBox tbMissionDuration;
        private System.Windows.Forms.Label lMissionDuration;
        private System.Windows.Forms.GroupBox gbProfiles;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bLoadProfile;
        private System.Windows.Forms.ComboBox cbProfile;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbMessages;
        private System.Windows.Forms.Timer tTicker;
        private System.Windows.Forms.Label lNumPoints;
        private System.Windows.Forms.Label label7;
        private TMLProgressBar.TMLProgressBar pbProgress;
        private System.Windows.Forms.Button bThreshInfo;
    }
}
