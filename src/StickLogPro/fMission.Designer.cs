namespace StickLogPro
{
    partial class fMission
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMission));
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
			this.pTools = new System.Windows.Forms.Panel();
			this.gbAnalysisPeriod = new System.Windows.Forms.GroupBox();
			this.bApply = new System.Windows.Forms.Button();
			this.bReset = new System.Windows.Forms.Button();
			this.dtpStop = new System.Windows.Forms.DateTimePicker();
			this.lStop = new System.Windows.Forms.Label();
			this.dtpStart = new System.Windows.Forms.DateTimePicker();
			this.lStartAt = new System.Windows.Forms.Label();
			this.bExport = new System.Windows.Forms.Button();
			this.b = new System.Windows.Forms.Button();
			this.bEmail = new System.Windows.Forms.Button();
			this.bReport = new System.Windows.Forms.Button();
			this.pTabControl = new System.Windows.Forms.Panel();
			this.tcDownload = new System.Windows.Forms.TabControl();
			this.tpDetails = new System.Windows.Forms.TabPage();
			this.cbPrintTable = new System.Windows.Forms.CheckBox();
			this.gbFirmware = new System.Windows.Forms.GroupBox();
			this.tbFirmVers = new System.Windows.Forms.TextBox();
			this.gbWarnings = new System.Windows.Forms.GroupBox();
			this.tbWarnings = new System.Windows.Forms.TextBox();
			this.gbStatistics = new System.Windows.Forms.GroupBox();
			this.lvAnalysis = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.gbSettings = new System.Windows.Forms.GroupBox();
			this.lvSettings = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.gbDevice = new System.Windows.Forms.GroupBox();
			this.bEditDevName = new System.Windows.Forms.Button();
			this.lvDetails = new System.Windows.Forms.ListView();
			this.chLabels = new System.Windows.Forms.ColumnHeader();
			this.chFields = new System.Windows.Forms.ColumnHeader();
			this.gbParameters = new System.Windows.Forms.GroupBox();
			this.tbPostNotes = new System.Windows.Forms.TextBox();
			this.lItemsMon = new System.Windows.Forms.Label();
			this.tbBarcode = new System.Windows.Forms.TextBox();
			this.lvObjects = new System.Windows.Forms.ListView();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.pNotes = new System.Windows.Forms.Panel();
			this.lNotes = new System.Windows.Forms.Label();
			this.tbNotes = new System.Windows.Forms.TextBox();
			this.lvParameters = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.gbValidation = new System.Windows.Forms.GroupBox();
			this.bEditThresholds = new System.Windows.Forms.Button();
			this.gbValidations = new System.Windows.Forms.GroupBox();
			this.bEntireMission = new System.Windows.Forms.Button();
			this.lvCriteria = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.cbValEnabled = new System.Windows.Forms.CheckBox();
			this.lvValidation = new System.Windows.Forms.ListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.tpGraph = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.pLegend = new System.Windows.Forms.Panel();
			this.gbHumiThresh = new System.Windows.Forms.GroupBox();
			this.bSaveHThresh = new System.Windows.Forms.Button();
			this.nudRHMax = new System.Windows.Forms.NumericUpDown();
			this.nudRHMin = new System.Windows.Forms.NumericUpDown();
			this.bApplyHumiThresh = new System.Windows.Forms.Button();
			this.lHumiMax = new System.Windows.Forms.Label();
			this.lHumiMin = new System.Windows.Forms.Label();
			this.gbGridlines = new System.Windows.Forms.GroupBox();
			this.nudTimeGrid = new System.Windows.Forms.NumericUpDown();
			this.nudTempGrid = new System.Windows.Forms.NumericUpDown();
			this.bApplyGrid = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lvThresholds = new System.Windows.Forms.ListView();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.tpData = new System.Windows.Forms.TabPage();
			this.pTable = new System.Windows.Forms.Panel();
			this.lvData = new System.Windows.Forms.ListView();
			this.chDateTime = new System.Windows.Forms.ColumnHeader();
			this.chSensor1 = new System.Windows.Forms.ColumnHeader();
			this.chSensor2 = new System.Windows.Forms.ColumnHeader();
			this.chDewPoint = new System.Windows.Forms.ColumnHeader();
			this.chHeatIndex = new System.Windows.Forms.ColumnHeader();
			this.sfdExport = new System.Windows.Forms.SaveFileDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.tFlasher = new System.Windows.Forms.Timer(this.components);
			this.ttHint = new System.Windows.Forms.ToolTip(this.components);
			this.pTools.SuspendLayout();
			this.gbAnalysisPeriod.SuspendLayout();
			this.pTabControl.SuspendLayout();
			this.tcDownload.SuspendLayout();
			this.tpDetails.SuspendLayout();
			this.gbFirmware.SuspendLayout();
			this.gbWarnings.SuspendLayout();
			this.gbStatistics.SuspendLayout();
			this.gbSettings.SuspendLayout();
			this.gbDevice.SuspendLayout();
			this.gbParameters.SuspendLayout();
			this.pNotes.SuspendLayout();
			this.gbValidation.SuspendLayout();
			this.gbValidations.SuspendLayout();
			this.tpGraph.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cGraph)).BeginInit();
			this.pLegend.SuspendLayout();
			this.gbHumiThresh.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRHMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRHMin)).BeginInit();
			this.gbGridlines.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTempGrid)).BeginInit();
			this.tpData.SuspendLayout();
			this.pTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// pTools
			// 
			this.pTools.AccessibleDescription = null;
			this.pTools.AccessibleName = null;
			resources.ApplyResources(this.pTools, "pTools");
			this.pTools.BackgroundImage = null;
			this.pTools.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pTools.Controls.Add(this.gbAnalysisPeriod);
			this.pTools.Controls.Add(this.bExport);
			this.pTools.Controls.Add(this.b);
			this.pTools.Controls.Add(this.bEmail);
			this.pTools.Controls.Add(this.bReport);
			this.pTools.Font = null;
			this.pTools.Name = "pTools";
			this.ttHint.SetToolTip(this.pTools, resources.GetString("pTools.ToolTip"));
			// 
			// gbAnalysisPeriod
			// 
			this.gbAnalysisPeriod.AccessibleDescription = null;
			this.gbAnalysisPeriod.AccessibleName = null;
			resources.ApplyResources(this.gbAnalysisPeriod, "gbAnalysisPeriod");
			this.gbAnalysisPeriod.BackgroundImage = null;
			this.gbAnalysisPeriod.Controls.Add(this.bApply);
			this.gbAnalysisPeriod.Controls.Add(this.bReset);
			this.gbAnalysisPeriod.Controls.Add(this.dtpStop);
			this.gbAnalysisPeriod.Controls.Add(this.lStop);
			this.gbAnalysisPeriod.Controls.Add(this.dtpStart);
			this.gbAnalysisPeriod.Controls.Add(this.lStartAt);
			this.gbAnalysisPeriod.ForeColor = System.Drawing.Color.SteelBlue;
			this.gbAnalysisPeriod.Name = "gbAnalysisPeriod";
			this.gbAnalysisPeriod.TabStop = false;
			this.ttHint.SetToolTip(this.gbAnalysisPeriod, resources.GetString("gbAnalysisPeriod.ToolTip"));
			// 
			// bApply
			// 
			this.bApply.AccessibleDescription = null;
			this.bApply.AccessibleName = null;
			resources.ApplyResources(this.bApply, "bApply");
			this.bApply.BackgroundImage = null;
			this.bApply.Font = null;
			this.bApply.ForeColor = System.Drawing.Color.Black;
			this.bApply.Name = "bApply";
			this.ttHint.SetToolTip(this.bApply, resources.GetString("bApply.ToolTip"));
			this.bApply.UseVisualStyleBackColor = true;
			this.bApply.Click += new System.EventHandler(this.bApply_Click);
			// 
			// bReset
			// 
			this.bReset.AccessibleDescription = null;
			this.bReset.AccessibleName = null;
			resources.ApplyResources(this.bReset, "bReset");
			this.bReset.BackgroundImage = null;
			this.bReset.Font = null;
			this.bReset.ForeColor = System.Drawing.Color.Black;
			this.bReset.Name = "bReset";
			this.ttHint.SetToolTip(this.bReset, resources.GetString("bReset.ToolTip"));
			this.bReset.UseVisualStyleBackColor = true;
			this.bReset.Click += new System.EventHandler(this.bReset_Click);
			// 
			// dtpStop
			// 
			this.dtpStop.AccessibleDescription = null;
			this.dtpStop.AccessibleName = null;
			resources.ApplyResources(this.dtpStop, "dtpStop");
			this.dtpStop.BackgroundImage = null;
			this.dtpStop.CalendarFont = null;
			this.dtpStop.Checked = false;
			this.dtpStop.Font = null;
			this.dtpStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStop.Name = "dtpStop";
			this.dtpStop.ShowUpDown = true;
			this.ttHint.SetToolTip(this.dtpStop, resources.GetString("dtpStop.ToolTip"));
			this.dtpStop.Value = new System.DateTime(2011, 4, 5, 17, 20, 0, 0);
			this.dtpStop.ValueChanged += new System.EventHandler(this.dtpRange_ValueChanged);
			// 
			// lStop
			// 
			this.lStop.AccessibleDescription = null;
			this.lStop.AccessibleName = null;
			resources.ApplyResources(this.lStop, "lStop");
			this.lStop.Font = null;
			this.lStop.Name = "lStop";
			this.ttHint.SetToolTip(this.lStop, resources.GetString("lStop.ToolTip"));
			// 
			// dtpStart
			// 
			this.dtpStart.AccessibleDescription = null;
			this.dtpStart.AccessibleName = null;
			resources.ApplyResources(this.dtpStart, "dtpStart");
			this.dtpStart.BackgroundImage = null;
			this.dtpStart.CalendarFont = null;
			this.dtpStart.Checked = false;
			this.dtpStart.Font = null;
			this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStart.Name = "dtpStart";
			this.dtpStart.ShowUpDown = true;
			this.ttHint.SetToolTip(this.dtpStart, resources.GetString("dtpStart.ToolTip"));
			this.dtpStart.ValueChanged += new System.EventHandler(this.dtpRange_ValueChanged);
			// 
			// lStartAt
			// 
			this.lStartAt.AccessibleDescription = null;
			this.lStartAt.AccessibleName = null;
			resources.ApplyResources(this.lStartAt, "lStartAt");
			this.lStartAt.Font = null;
			this.lStartAt.Name = "lStartAt";
			this.ttHint.SetToolTip(this.lStartAt, resources.GetString("lStartAt.ToolTip"));
			// 
			// bExport
			// 
			this.bExport.AccessibleDescription = null;
			this.bExport.AccessibleName = null;
			resources.ApplyResources(this.bExport, "bExport");
			this.bExport.BackgroundImage = null;
			this.bExport.ForeColor = System.Drawing.Color.Black;
			this.bExport.Image = global::StickLogPro.Properties.Resources.filesaveas;
			this.bExport.Name = "bExport";
			this.ttHint.SetToolTip(this.bExport, resources.GetString("bExport.ToolTip"));
			this.bExport.UseVisualStyleBackColor = true;
			this.bExport.Click += new System.EventHandler(this.bExport_Click);
			// 
			// b
			// 
			this.b.AccessibleDescription = null;
			this.b.AccessibleName = null;
			resources.ApplyResources(this.b, "b");
			this.b.BackgroundImage = null;
			this.b.Image = global::StickLogPro.Properties.Resources.cancel;
			this.b.Name = "b";
			this.ttHint.SetToolTip(this.b, resources.GetString("b.ToolTip"));
			this.b.UseVisualStyleBackColor = true;
			this.b.Click += new System.EventHandler(this.b_Click);
			// 
			// bEmail
			// 
			this.bEmail.AccessibleDescription = null;
			this.bEmail.AccessibleName = null;
			resources.ApplyResources(this.bEmail, "bEmail");
			this.bEmail.BackgroundImage = null;
			this.bEmail.Image = global::StickLogPro.Properties.Resources.korn;
			this.bEmail.Name = "bEmail";
			this.ttHint.SetToolTip(this.bEmail, resources.GetString("bEmail.ToolTip"));
			this.bEmail.UseVisualStyleBackColor = true;
			this.bEmail.Click += new System.EventHandler(this.bEmail_Click);
			// 
			// bReport
			// 
			this.bReport.AccessibleDescription = null;
			this.bReport.AccessibleName = null;
			resources.ApplyResources(this.bReport, "bReport");
			this.bReport.BackgroundImage = null;
			this.bReport.Image = global::StickLogPro.Properties.Resources.kig;
			this.bReport.Name = "bReport";
			this.ttHint.SetToolTip(this.bReport, resources.GetString("bReport.ToolTip"));
			this.bReport.UseVisualStyleBackColor = true;
			this.bReport.Click += new System.EventHandler(this.bReport_Click);
			// 
			// pTabControl
			// 
			this.pTabControl.AccessibleDescription = null;
			this.pTabControl.AccessibleName = null;
			resources.ApplyResources(this.pTabControl, "pTabControl");
			this.pTabControl.BackgroundImage = null;
			this.pTabControl.Controls.Add(this.tcDownload);
			this.pTabControl.Font = null;
			this.pTabControl.Name = "pTabControl";
			this.ttHint.SetToolTip(this.pTabControl, resources.GetString("pTabControl.ToolTip"));
			// 
			// tcDownload
			// 
			this.tcDownload.AccessibleDescription = null;
			this.tcDownload.AccessibleName = null;
			resources.ApplyResources(this.tcDownload, "tcDownload");
			this.tcDownload.BackgroundImage = null;
			this.tcDownload.Controls.Add(this.tpDetails);
			this.tcDownload.Controls.Add(this.tpGraph);
			this.tcDownload.Controls.Add(this.tpData);
			this.tcDownload.Name = "tcDownload";
			this.tcDownload.SelectedIndex = 0;
			this.ttHint.SetToolTip(this.tcDownload, resources.GetString("tcDownload.ToolTip"));
			this.tcDownload.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tcDownload_MouseClick);
			this.tcDownload.SelectedIndexChanged += new System.EventHandler(this.tcDownload_SelectedIndexChanged);
			// 
			// tpDetails
			// 
			this.tpDetails.AccessibleDescription = null;
			this.tpDetails.AccessibleName = null;
			resources.ApplyResources(this.tpDetails, "tpDetails");
			this.tpDetails.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tpDetails.BackgroundImage = null;
			this.tpDetails.Controls.Add(this.cbPrintTable);
			this.tpDetails.Controls.Add(this.gbFirmware);
			this.tpDetails.Controls.Add(this.gbWarnings);
			this.tpDetails.Controls.Add(this.gbStatistics);
			this.tpDetails.Controls.Add(this.gbSettings);
			this.tpDetails.Controls.Add(this.gbDevice);
			this.tpDetails.Controls.Add(this.gbParameters);
			this.tpDetails.Controls.Add(this.gbValidation);
			this.tpDetails.Font = null;
			this.tpDetails.ForeColor = System.Drawing.Color.SteelBlue;
			this.tpDetails.Name = "tpDetails";
			this.ttHint.SetToolTip(this.tpDetails, resources.GetString("tpDetails.ToolTip"));
			// 
			// cbPrintTable
			// 
			this.cbPrintTable.AccessibleDescription = null;
			this.cbPrintTable.AccessibleName = null;
			resources.ApplyResources(this.cbPrintTable, "cbPrintTable");
			this.cbPrintTable.BackgroundImage = null;
			this.cbPrintTable.Font = null;
			this.cbPrintTable.Name = "cbPrintTable";
			this.ttHint.SetToolTip(this.cbPrintTable, resources.GetString("cbPrintTable.ToolTip"));
			this.cbPrintTable.UseVisualStyleBackColor = true;
			// 
			// gbFirmware
			// 
			this.gbFirmware.AccessibleDescription = null;
			this.gbFirmware.AccessibleName = null;
			resources.ApplyResources(this.gbFirmware, "gbFirmware");
			this.gbFirmware.BackgroundImage = null;
			this.gbFirmware.Controls.Add(this.tbFirmVers);
			this.gbFirmware.Font = null;
			this.gbFirmware.Name = "gbFirmware";
			this.gbFirmware.TabStop = false;
			this.ttHint.SetToolTip(this.gbFirmware, resources.GetString("gbFirmware.ToolTip"));
			// 
			// tbFirmVers
			// 
			this.tbFirmVers.AccessibleDescription = null;
			this.tbFirmVers.AccessibleName = null;
			resources.ApplyResources(this.tbFirmVers, "tbFirmVers");
			this.tbFirmVers.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbFirmVers.BackgroundImage = null;
			this.tbFirmVers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbFirmVers.Font = null;
			this.tbFirmVers.ForeColor = System.Drawing.Color.SteelBlue;
			this.tbFirmVers.Name = "tbFirmVers";
			this.tbFirmVers.ReadOnly = true;
			this.ttHint.SetToolTip(this.tbFirmVers, resources.GetString("tbFirmVers.ToolTip"));
			// 
			// gbWarnings
			// 
			this.gbWarnings.AccessibleDescription = null;
			this.gbWarnings.AccessibleName = null;
			resources.ApplyResources(this.gbWarnings, "gbWarnings");
			this.gbWarnings.BackgroundImage = null;
			this.gbWarnings.Controls.Add(this.tbWarnings);
			this.gbWarnings.Font = null;
			this.gbWarnings.Name = "gbWarnings";
			this.gbWarnings.TabStop = false;
			this.ttHint.SetToolTip(this.gbWarnings, resources.GetString("gbWarnings.ToolTip"));
			// 
			// tbWarnings
			// 
			this.tbWarnings.AccessibleDescription = null;
			this.tbWarnings.AccessibleName = null;
			resources.ApplyResources(this.tbWarnings, "tbWarnings");
			this.tbWarnings.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbWarnings.BackgroundImage = null;
			this.tbWarnings.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbWarnings.Font = null;
			this.tbWarnings.ForeColor = System.Drawing.Color.Crimson;
			this.tbWarnings.Name = "tbWarnings";
			this.tbWarnings.ReadOnly = true;
			this.ttHint.SetToolTip(this.tbWarnings, resources.GetString("tbWarnings.ToolTip"));
			// 
			// gbStatistics
			// 
			this.gbStatistics.AccessibleDescription = null;
			this.gbStatistics.AccessibleName = null;
			resources.ApplyResources(this.gbStatistics, "gbStatistics");
			this.gbStatistics.BackgroundImage = null;
			this.gbStatistics.Controls.Add(this.lvAnalysis);
			this.gbStatistics.Font = null;
			this.gbStatistics.Name = "gbStatistics";
			this.gbStatistics.TabStop = false;
			this.ttHint.SetToolTip(this.gbStatistics, resources.GetString("gbStatistics.ToolTip"));
			// 
			// lvAnalysis
			// 
			this.lvAnalysis.AccessibleDescription = null;
			this.lvAnalysis.AccessibleName = null;
			resources.ApplyResources(this.lvAnalysis, "lvAnalysis");
			this.lvAnalysis.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lvAnalysis.BackgroundImage = null;
			this.lvAnalysis.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvAnalysis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader10});
			this.lvAnalysis.Font = null;
			this.lvAnalysis.ForeColor = System.Drawing.Color.SteelBlue;
			this.lvAnalysis.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvAnalysis.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items5"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items6"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items7"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items8"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvAnalysis.Items9")))});
			this.lvAnalysis.Name = "lvAnalysis";
			this.ttHint.SetToolTip(this.lvAnalysis, resources.GetString("lvAnalysis.ToolTip"));
			this.lvAnalysis.UseCompatibleStateImageBehavior = false;
			this.lvAnalysis.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = global::StickLogPro.Strings.strUpdating;
			resources.ApplyResources(this.columnHeader10, "columnHeader10");
			// 
			// gbSettings
			// 
			this.gbSettings.AccessibleDescription = null;
			this.gbSettings.AccessibleName = null;
			resources.ApplyResources(this.gbSettings, "gbSettings");
			this.gbSettings.BackgroundImage = null;
			this.gbSettings.Controls.Add(this.lvSettings);
			this.gbSettings.Name = "gbSettings";
			this.gbSettings.TabStop = false;
			this.ttHint.SetToolTip(this.gbSettings, resources.GetString("gbSettings.ToolTip"));
			// 
			// lvSettings
			// 
			this.lvSettings.AccessibleDescription = null;
			this.lvSettings.AccessibleName = null;
			resources.ApplyResources(this.lvSettings, "lvSettings");
			this.lvSettings.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lvSettings.BackgroundImage = null;
			this.lvSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvSettings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
			this.lvSettings.Font = null;
			this.lvSettings.ForeColor = System.Drawing.Color.SteelBlue;
			this.lvSettings.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvSettings.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items5")))});
			this.lvSettings.Name = "lvSettings";
			this.ttHint.SetToolTip(this.lvSettings, resources.GetString("lvSettings.ToolTip"));
			this.lvSettings.UseCompatibleStateImageBehavior = false;
			this.lvSettings.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = global::StickLogPro.Strings.strUpdating;
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// gbDevice
			// 
			this.gbDevice.AccessibleDescription = null;
			this.gbDevice.AccessibleName = null;
			resources.ApplyResources(this.gbDevice, "gbDevice");
			this.gbDevice.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbDevice.BackgroundImage = null;
			this.gbDevice.Controls.Add(this.bEditDevName);
			this.gbDevice.Controls.Add(this.lvDetails);
			this.gbDevice.Name = "gbDevice";
			this.gbDevice.TabStop = false;
			this.ttHint.SetToolTip(this.gbDevice, resources.GetString("gbDevice.ToolTip"));
			// 
			// bEditDevName
			// 
			this.bEditDevName.AccessibleDescription = null;
			this.bEditDevName.AccessibleName = null;
			resources.ApplyResources(this.bEditDevName, "bEditDevName");
			this.bEditDevName.BackgroundImage = null;
			this.bEditDevName.ForeColor = System.Drawing.Color.SteelBlue;
			this.bEditDevName.Name = "bEditDevName";
			this.ttHint.SetToolTip(this.bEditDevName, resources.GetString("bEditDevName.ToolTip"));
			this.bEditDevName.UseVisualStyleBackColor = true;
			this.bEditDevName.Click += new System.EventHandler(this.bEditDevName_Click);
			// 
			// lvDetails
			// 
			this.lvDetails.AccessibleDescription = null;
			this.lvDetails.AccessibleName = null;
			resources.ApplyResources(this.lvDetails, "lvDetails");
			this.lvDetails.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lvDetails.BackgroundImage = null;
			this.lvDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chLabels,
            this.chFields});
			this.lvDetails.Font = null;
			this.lvDetails.ForeColor = System.Drawing.Color.SteelBlue;
			this.lvDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvDetails.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvDetails.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvDetails.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvDetails.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvDetails.Items3")))});
			this.lvDetails.Name = "lvDetails";
			this.ttHint.SetToolTip(this.lvDetails, resources.GetString("lvDetails.ToolTip"));
			this.lvDetails.UseCompatibleStateImageBehavior = false;
			this.lvDetails.View = System.Windows.Forms.View.Details;
			// 
			// chLabels
			// 
			resources.ApplyResources(this.chLabels, "chLabels");
			// 
			// chFields
			// 
			this.chFields.Text = global::StickLogPro.Strings.strUpdating;
			resources.ApplyResources(this.chFields, "chFields");
			// 
			// gbParameters
			// 
			this.gbParameters.AccessibleDescription = null;
			this.gbParameters.AccessibleName = null;
			resources.ApplyResources(this.gbParameters, "gbParameters");
			this.gbParameters.BackgroundImage = null;
			this.gbParameters.Controls.Add(this.tbPostNotes);
			this.gbParameters.Controls.Add(this.lItemsMon);
			this.gbParameters.Controls.Add(this.tbBarcode);
			this.gbParameters.Controls.Add(this.lvObjects);
			this.gbParameters.Controls.Add(this.pNotes);
			this.gbParameters.Controls.Add(this.tbNotes);
			this.gbParameters.Controls.Add(this.lvParameters);
			this.gbParameters.Name = "gbParameters";
			this.gbParameters.TabStop = false;
			this.ttHint.SetToolTip(this.gbParameters, resources.GetString("gbParameters.ToolTip"));
			// 
			// tbPostNotes
			// 
			this.tbPostNotes.AccessibleDescription = null;
			this.tbPostNotes.AccessibleName = null;
			resources.ApplyResources(this.tbPostNotes, "tbPostNotes");
			this.tbPostNotes.BackColor = System.Drawing.Color.White;
			this.tbPostNotes.BackgroundImage = null;
			this.tbPostNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbPostNotes.Font = null;
			this.tbPostNotes.ForeColor = System.Drawing.Color.SteelBlue;
			this.tbPostNotes.Name = "tbPostNotes";
			this.ttHint.SetToolTip(this.tbPostNotes, resources.GetString("tbPostNotes.ToolTip"));
			this.tbPostNotes.TextChanged += new System.EventHandler(this.tbPostNotes_TextChanged);
			// 
			// lItemsMon
			// 
			this.lItemsMon.AccessibleDescription = null;
			this.lItemsMon.AccessibleName = null;
			resources.ApplyResources(this.lItemsMon, "lItemsMon");
			this.lItemsMon.Font = null;
			this.lItemsMon.ForeColor = System.Drawing.Color.Black;
			this.lItemsMon.Name = "lItemsMon";
			this.ttHint.SetToolTip(this.lItemsMon, resources.GetString("lItemsMon.ToolTip"));
			// 
			// tbBarcode
			// 
			this.tbBarcode.AccessibleDescription = null;
			this.tbBarcode.AccessibleName = null;
			resources.ApplyResources(this.tbBarcode, "tbBarcode");
			this.tbBarcode.BackgroundImage = null;
			this.tbBarcode.Name = "tbBarcode";
			this.ttHint.SetToolTip(this.tbBarcode, resources.GetString("tbBarcode.ToolTip"));
			this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
			// 
			// lvObjects
			// 
			this.lvObjects.AccessibleDescription = null;
			this.lvObjects.AccessibleName = null;
			resources.ApplyResources(this.lvObjects, "lvObjects");
			this.lvObjects.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lvObjects.BackgroundImage = null;
			this.lvObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11});
			this.lvObjects.Font = null;
			this.lvObjects.FullRowSelect = true;
			this.lvObjects.GridLines = true;
			this.lvObjects.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvObjects.Name = "lvObjects";
			this.ttHint.SetToolTip(this.lvObjects, resources.GetString("lvObjects.ToolTip"));
			this.lvObjects.UseCompatibleStateImageBehavior = false;
			this.lvObjects.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader11
			// 
			resources.ApplyResources(this.columnHeader11, "columnHeader11");
			// 
			// pNotes
			// 
			this.pNotes.AccessibleDescription = null;
			this.pNotes.AccessibleName = null;
			resources.ApplyResources(this.pNotes, "pNotes");
			this.pNotes.BackgroundImage = null;
			this.pNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pNotes.Controls.Add(this.lNotes);
			this.pNotes.Font = null;
			this.pNotes.Name = "pNotes";
			this.ttHint.SetToolTip(this.pNotes, resources.GetString("pNotes.ToolTip"));
			// 
			// lNotes
			// 
			this.lNotes.AccessibleDescription = null;
			this.lNotes.AccessibleName = null;
			resources.ApplyResources(this.lNotes, "lNotes");
			this.lNotes.Font = null;
			this.lNotes.ForeColor = System.Drawing.Color.SteelBlue;
			this.lNotes.Name = "lNotes";
			this.ttHint.SetToolTip(this.lNotes, resources.GetString("lNotes.ToolTip"));
			// 
			// tbNotes
			// 
			this.tbNotes.AccessibleDescription = null;
			this.tbNotes.AccessibleName = null;
			resources.ApplyResources(this.tbNotes, "tbNotes");
			this.tbNotes.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbNotes.BackgroundImage = null;
			this.tbNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbNotes.Font = null;
			this.tbNotes.ForeColor = System.Drawing.Color.Gray;
			this.tbNotes.Name = "tbNotes";
			this.tbNotes.ReadOnly = true;
			this.ttHint.SetToolTip(this.tbNotes, resources.GetString("tbNotes.ToolTip"));
			// 
			// lvParameters
			// 
			this.lvParameters.AccessibleDescription = null;
			this.lvParameters.AccessibleName = null;
			resources.ApplyResources(this.lvParameters, "lvParameters");
			this.lvParameters.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lvParameters.BackgroundImage = null;
			this.lvParameters.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
			this.lvParameters.Font = null;
			this.lvParameters.ForeColor = System.Drawing.Color.SteelBlue;
			this.lvParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvParameters.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvParameters.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvParameters.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvParameters.Items2")))});
			this.lvParameters.Name = "lvParameters";
			this.ttHint.SetToolTip(this.lvParameters, resources.GetString("lvParameters.ToolTip"));
			this.lvParameters.UseCompatibleStateImageBehavior = false;
			this.lvParameters.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = global::StickLogPro.Strings.strUpdating;
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// gbValidation
			// 
			this.gbValidation.AccessibleDescription = null;
			this.gbValidation.AccessibleName = null;
			resources.ApplyResources(this.gbValidation, "gbValidation");
			this.gbValidation.BackgroundImage = null;
			this.gbValidation.Controls.Add(this.bEditThresholds);
			this.gbValidation.Controls.Add(this.gbValidations);
			this.gbValidation.Controls.Add(this.lvValidation);
			this.gbValidation.Name = "gbValidation";
			this.gbValidation.TabStop = false;
			this.ttHint.SetToolTip(this.gbValidation, resources.GetString("gbValidation.ToolTip"));
			// 
			// bEditThresholds
			// 
			this.bEditThresholds.AccessibleDescription = null;
			this.bEditThresholds.AccessibleName = null;
			resources.ApplyResources(this.bEditThresholds, "bEditThresholds");
			this.bEditThresholds.BackgroundImage = null;
			this.bEditThresholds.ForeColor = System.Drawing.Color.SteelBlue;
			this.bEditThresholds.Name = "bEditThresholds";
			this.ttHint.SetToolTip(this.bEditThresholds, resources.GetString("bEditThresholds.ToolTip"));
			this.bEditThresholds.UseVisualStyleBackColor = true;
			this.bEditThresholds.Click += new System.EventHandler(this.bEditThresholds_Click);
			// 
			// gbValidations
			// 
			this.gbValidations.AccessibleDescription = null;
			this.gbValidations.AccessibleName = null;
			resources.ApplyResources(this.gbValidations, "gbValidations");
			this.gbValidations.BackgroundImage = null;
			this.gbValidations.Controls.Add(this.bEntireMission);
			this.gbValidations.Controls.Add(this.lvCriteria);
			this.gbValidations.Controls.Add(this.cbValEnabled);
			this.gbValidations.Font = null;
			this.gbValidations.Name = "gbValidations";
			this.gbValidations.TabStop = false;
			this.ttHint.SetToolTip(this.gbValidations, resources.GetString("gbValidations.ToolTip"));
			// 
			// bEntireMission
			// 
			this.bEntireMission.AccessibleDescription = null;
			this.bEntireMission.AccessibleName = null;
			resources.ApplyResources(this.bEntireMission, "bEntireMission");
			this.bEntireMission.BackgroundImage = null;
			this.bEntireMission.ForeColor = System.Drawing.Color.SteelBlue;
			this.bEntireMission.Name = "bEntireMission";
			this.ttHint.SetToolTip(this.bEntireMission, resources.GetString("bEntireMission.ToolTip"));
			this.bEntireMission.UseVisualStyleBackColor = true;
			this.bEntireMission.Click += new System.EventHandler(this.bEntireMission_Click);
			// 
			// lvCriteria
			// 
			this.lvCriteria.AccessibleDescription = null;
			this.lvCriteria.AccessibleName = null;
			resources.ApplyResources(this.lvCriteria, "lvCriteria");
			this.lvCriteria.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lvCriteria.BackgroundImage = null;
			this.lvCriteria.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvCriteria.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9});
			this.lvCriteria.Font = null;
			this.lvCriteria.ForeColor = System.Drawing.Color.SteelBlue;
			this.lvCriteria.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvCriteria.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvCriteria.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvCriteria.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvCriteria.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvCriteria.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvCriteria.Items4")))});
			this.lvCriteria.Name = "lvCriteria";
			this.ttHint.SetToolTip(this.lvCriteria, resources.GetString("lvCriteria.ToolTip"));
			this.lvCriteria.UseCompatibleStateImageBehavior = false;
			this.lvCriteria.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader8
			// 
			resources.ApplyResources(this.columnHeader8, "columnHeader8");
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = global::StickLogPro.Strings.strUpdating;
			resources.ApplyResources(this.columnHeader9, "columnHeader9");
			// 
			// cbValEnabled
			// 
			this.cbValEnabled.AccessibleDescription = null;
			this.cbValEnabled.AccessibleName = null;
			resources.ApplyResources(this.cbValEnabled, "cbValEnabled");
			this.cbValEnabled.AutoCheck = false;
			this.cbValEnabled.BackgroundImage = null;
			this.cbValEnabled.Font = null;
			this.cbValEnabled.Name = "cbValEnabled";
			this.ttHint.SetToolTip(this.cbValEnabled, resources.GetString("cbValEnabled.ToolTip"));
			this.cbValEnabled.UseVisualStyleBackColor = true;
			// 
			// lvValidation
			// 
			this.lvValidation.AccessibleDescription = null;
			this.lvValidation.AccessibleName = null;
			resources.ApplyResources(this.lvValidation, "lvValidation");
			this.lvValidation.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lvValidation.BackgroundImage = null;
			this.lvValidation.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvValidation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7});
			this.lvValidation.Font = null;
			this.lvValidation.ForeColor = System.Drawing.Color.SteelBlue;
			this.lvValidation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvValidation.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvValidation.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvValidation.Items1")))});
			this.lvValidation.Name = "lvValidation";
			this.ttHint.SetToolTip(this.lvValidation, resources.GetString("lvValidation.ToolTip"));
			this.lvValidation.UseCompatibleStateImageBehavior = false;
			this.lvValidation.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = global::StickLogPro.Strings.strUpdating;
			resources.ApplyResources(this.columnHeader7, "columnHeader7");
			// 
			// tpGraph
			// 
			this.tpGraph.AccessibleDescription = null;
			this.tpGraph.AccessibleName = null;
			resources.ApplyResources(this.tpGraph, "tpGraph");
			this.tpGraph.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tpGraph.BackgroundImage = null;
			this.tpGraph.Controls.Add(this.panel1);
			this.tpGraph.Controls.Add(this.pLegend);
			this.tpGraph.Font = null;
			this.tpGraph.ForeColor = System.Drawing.Color.SteelBlue;
			this.tpGraph.Name = "tpGraph";
			this.ttHint.SetToolTip(this.tpGraph, resources.GetString("tpGraph.ToolTip"));
			this.tpGraph.UseVisualStyleBackColor = true;
			this.tpGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.tpGraph_Paint);
			this.tpGraph.Enter += new System.EventHandler(this.tpGraph_Enter);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.cGraph);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			this.ttHint.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
			// 
			// cGraph
			// 
			this.cGraph.AccessibleDescription = null;
			this.cGraph.AccessibleName = null;
			resources.ApplyResources(this.cGraph, "cGraph");
			this.cGraph.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cGraph.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
			this.cGraph.BackSecondaryColor = System.Drawing.Color.WhiteSmoke;
			this.cGraph.BorderlineColor = System.Drawing.Color.WhiteSmoke;
			this.cGraph.BorderlineWidth = 0;
			this.cGraph.BorderSkin.BackColor = System.Drawing.Color.LightSteelBlue;
			this.cGraph.BorderSkin.BackSecondaryColor = System.Drawing.Color.WhiteSmoke;
			this.cGraph.BorderSkin.BorderWidth = 0;
			this.cGraph.BorderSkin.PageColor = System.Drawing.Color.WhiteSmoke;
			chartArea2.AxisX.IsStartedFromZero = false;
			chartArea2.AxisX.LabelAutoFitMinFontSize = 8;
			chartArea2.AxisX2.IsStartedFromZero = false;
			chartArea2.AxisY.IsStartedFromZero = false;
			chartArea2.AxisY.Title = "Temperature °C";
			chartArea2.AxisY2.IsStartedFromZero = false;
			chartArea2.CursorX.IsUserEnabled = true;
			chartArea2.CursorX.IsUserSelectionEnabled = true;
			chartArea2.CursorY.IsUserEnabled = true;
			chartArea2.CursorY.IsUserSelectionEnabled = true;
			chartArea2.Name = "ChartArea1";
			this.cGraph.ChartAreas.Add(chartArea2);
			legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			legend2.Enabled = false;
			legend2.IsTextAutoFit = false;
			legend2.Name = "Legend1";
			this.cGraph.Legends.Add(legend2);
			this.cGraph.Name = "cGraph";
			this.cGraph.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
			this.cGraph.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.DarkOrange,
        System.Drawing.Color.DarkViolet,
        System.Drawing.Color.ForestGreen,
        System.Drawing.Color.CornflowerBlue,
        System.Drawing.Color.Crimson,
        System.Drawing.Color.Blue,
        System.Drawing.Color.DarkRed,
        System.Drawing.Color.Gold,
        System.Drawing.Color.MidnightBlue,
        System.Drawing.Color.LightCoral,
        System.Drawing.Color.LimeGreen};
			series2.BorderWidth = 3;
			series2.ChartArea = "ChartArea1";
			series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			series2.Legend = "Legend1";
			series2.Name = "Series1";
			series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series3.BorderWidth = 3;
			series3.ChartArea = "ChartArea1";
			series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			series3.Legend = "Legend1";
			series3.Name = "Series2";
			series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			this.cGraph.Series.Add(series2);
			this.cGraph.Series.Add(series3);
			this.ttHint.SetToolTip(this.cGraph, resources.GetString("cGraph.ToolTip"));
			this.cGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cGraph_MouseClick);
			this.cGraph.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.cGraph_AxisViewChanged);
			// 
			// pLegend
			// 
			this.pLegend.AccessibleDescription = null;
			this.pLegend.AccessibleName = null;
			resources.ApplyResources(this.pLegend, "pLegend");
			this.pLegend.BackgroundImage = null;
			this.pLegend.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pLegend.Controls.Add(this.gbHumiThresh);
			this.pLegend.Controls.Add(this.gbGridlines);
			this.pLegend.Controls.Add(this.lvThresholds);
			this.pLegend.Font = null;
			this.pLegend.Name = "pLegend";
			this.ttHint.SetToolTip(this.pLegend, resources.GetString("pLegend.ToolTip"));
			// 
			// gbHumiThresh
			// 
			this.gbHumiThresh.AccessibleDescription = null;
			this.gbHumiThresh.AccessibleName = null;
			resources.ApplyResources(this.gbHumiThresh, "gbHumiThresh");
			this.gbHumiThresh.BackgroundImage = null;
			this.gbHumiThresh.Controls.Add(this.bSaveHThresh);
			this.gbHumiThresh.Controls.Add(this.nudRHMax);
			this.gbHumiThresh.Controls.Add(this.nudRHMin);
			this.gbHumiThresh.Controls.Add(this.bApplyHumiThresh);
			this.gbHumiThresh.Controls.Add(this.lHumiMax);
			this.gbHumiThresh.Controls.Add(this.lHumiMin);
			this.gbHumiThresh.Font = null;
			this.gbHumiThresh.Name = "gbHumiThresh";
			this.gbHumiThresh.TabStop = false;
			this.ttHint.SetToolTip(this.gbHumiThresh, resources.GetString("gbHumiThresh.ToolTip"));
			// 
			// bSaveHThresh
			// 
			this.bSaveHThresh.AccessibleDescription = null;
			this.bSaveHThresh.AccessibleName = null;
			resources.ApplyResources(this.bSaveHThresh, "bSaveHThresh");
			this.bSaveHThresh.BackgroundImage = null;
			this.bSaveHThresh.ForeColor = System.Drawing.Color.Black;
			this.bSaveHThresh.Name = "bSaveHThresh";
			this.ttHint.SetToolTip(this.bSaveHThresh, resources.GetString("bSaveHThresh.ToolTip"));
			this.bSaveHThresh.UseVisualStyleBackColor = true;
			this.bSaveHThresh.Click += new System.EventHandler(this.bSaveHThresh_Click);
			// 
			// nudRHMax
			// 
			this.nudRHMax.AccessibleDescription = null;
			this.nudRHMax.AccessibleName = null;
			resources.ApplyResources(this.nudRHMax, "nudRHMax");
			this.nudRHMax.Font = null;
			this.nudRHMax.Name = "nudRHMax";
			this.ttHint.SetToolTip(this.nudRHMax, resources.GetString("nudRHMax.ToolTip"));
			// 
			// nudRHMin
			// 
			this.nudRHMin.AccessibleDescription = null;
			this.nudRHMin.AccessibleName = null;
			resources.ApplyResources(this.nudRHMin, "nudRHMin");
			this.nudRHMin.Font = null;
			this.nudRHMin.Name = "nudRHMin";
			this.ttHint.SetToolTip(this.nudRHMin, resources.GetString("nudRHMin.ToolTip"));
			// 
			// bApplyHumiThresh
			// 
			this.bApplyHumiThresh.AccessibleDescription = null;
			this.bApplyHumiThresh.AccessibleName = null;
			resources.ApplyResources(this.bApplyHumiThresh, "bApplyHumiThresh");
			this.bApplyHumiThresh.BackgroundImage = null;
			this.bApplyHumiThresh.ForeColor = System.Drawing.Color.Black;
			this.bApplyHumiThresh.Name = "bApplyHumiThresh";
			this.ttHint.SetToolTip(this.bApplyHumiThresh, resources.GetString("bApplyHumiThresh.ToolTip"));
			this.bApplyHumiThresh.UseVisualStyleBackColor = true;
			this.bApplyHumiThresh.Click += new System.EventHandler(this.bApplyHumiThresh_Click);
			// 
			// lHumiMax
			// 
			this.lHumiMax.AccessibleDescription = null;
			this.lHumiMax.AccessibleName = null;
			resources.ApplyResources(this.lHumiMax, "lHumiMax");
			this.lHumiMax.Name = "lHumiMax";
			this.ttHint.SetToolTip(this.lHumiMax, resources.GetString("lHumiMax.ToolTip"));
			this.lHumiMax.Click += new System.EventHandler(this.lHumiMax_Click);
			// 
			// lHumiMin
			// 
			this.lHumiMin.AccessibleDescription = null;
			this.lHumiMin.AccessibleName = null;
			resources.ApplyResources(this.lHumiMin, "lHumiMin");
			this.lHumiMin.Name = "lHumiMin";
			this.ttHint.SetToolTip(this.lHumiMin, resources.GetString("lHumiMin.ToolTip"));
			// 
			// gbGridlines
			// 
			this.gbGridlines.AccessibleDescription = null;
			this.gbGridlines.AccessibleName = null;
			resources.ApplyResources(this.gbGridlines, "gbGridlines");
			this.gbGridlines.BackgroundImage = null;
			this.gbGridlines.Controls.Add(this.nudTimeGrid);
			this.gbGridlines.Controls.Add(this.nudTempGrid);
			this.gbGridlines.Controls.Add(this.bApplyGrid);
			this.gbGridlines.Controls.Add(this.label2);
			this.gbGridlines.Controls.Add(this.label1);
			this.gbGridlines.Font = null;
			this.gbGridlines.Name = "gbGridlines";
			this.gbGridlines.TabStop = false;
			this.ttHint.SetToolTip(this.gbGridlines, resources.GetString("gbGridlines.ToolTip"));
			// 
			// nudTimeGrid
			// 
			this.nudTimeGrid.AccessibleDescription = null;
			this.nudTimeGrid.AccessibleName = null;
			resources.ApplyResources(this.nudTimeGrid, "nudTimeGrid");
			this.nudTimeGrid.Font = null;
			this.nudTimeGrid.Name = "nudTimeGrid";
			this.ttHint.SetToolTip(this.nudTimeGrid, resources.GetString("nudTimeGrid.ToolTip"));
			// 
			// nudTempGrid
			// 
			this.nudTempGrid.AccessibleDescription = null;
			this.nudTempGrid.AccessibleName = null;
			resources.ApplyResources(this.nudTempGrid, "nudTempGrid");
			this.nudTempGrid.Font = null;
			this.nudTempGrid.Name = "nudTempGrid";
			this.ttHint.SetToolTip(this.nudTempGrid, resources.GetString("nudTempGrid.ToolTip"));
			// 
			// bApplyGrid
			// 
			this.bApplyGrid.AccessibleDescription = null;
			this.bApplyGrid.AccessibleName = null;
			resources.ApplyResources(this.bApplyGrid, "bApplyGrid");
			this.bApplyGrid.BackgroundImage = null;
			this.bApplyGrid.ForeColor = System.Drawing.Color.Black;
			this.bApplyGrid.Name = "bApplyGrid";
			this.ttHint.SetToolTip(this.bApplyGrid, resources.GetString("bApplyGrid.ToolTip"));
			this.bApplyGrid.UseVisualStyleBackColor = true;
			this.bApplyGrid.Click += new System.EventHandler(this.bApplyGrid_Click);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.ttHint.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.ttHint.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// lvThresholds
			// 
			this.lvThresholds.AccessibleDescription = null;
			this.lvThresholds.AccessibleName = null;
			resources.ApplyResources(this.lvThresholds, "lvThresholds");
			this.lvThresholds.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lvThresholds.BackgroundImage = null;
			this.lvThresholds.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvThresholds.CheckBoxes = true;
			this.lvThresholds.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12});
			this.lvThresholds.ForeColor = System.Drawing.Color.SteelBlue;
			this.lvThresholds.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvThresholds.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items5"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items6"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items7"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items8"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items9"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvThresholds.Items10")))});
			this.lvThresholds.Name = "lvThresholds";
			this.ttHint.SetToolTip(this.lvThresholds, resources.GetString("lvThresholds.ToolTip"));
			this.lvThresholds.UseCompatibleStateImageBehavior = false;
			this.lvThresholds.View = System.Windows.Forms.View.Details;
			this.lvThresholds.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvThresholds_ItemChecked);
			this.lvThresholds.SelectedIndexChanged += new System.EventHandler(this.lvThresholds_SelectedIndexChanged);
			this.lvThresholds.Click += new System.EventHandler(this.lvThresholds_Click);
			// 
			// columnHeader12
			// 
			resources.ApplyResources(this.columnHeader12, "columnHeader12");
			// 
			// tpData
			// 
			this.tpData.AccessibleDescription = null;
			this.tpData.AccessibleName = null;
			resources.ApplyResources(this.tpData, "tpData");
			this.tpData.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tpData.BackgroundImage = null;
			this.tpData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tpData.Controls.Add(this.pTable);
			this.tpData.Font = null;
			this.tpData.ForeColor = System.Drawing.Color.SteelBlue;
			this.tpData.Name = "tpData";
			this.ttHint.SetToolTip(this.tpData, resources.GetString("tpData.ToolTip"));
			this.tpData.UseVisualStyleBackColor = true;
			// 
			// pTable
			// 
			this.pTable.AccessibleDescription = null;
			this.pTable.AccessibleName = null;
			resources.ApplyResources(this.pTable, "pTable");
			this.pTable.BackgroundImage = null;
			this.pTable.Controls.Add(this.lvData);
			this.pTable.Font = null;
			this.pTable.Name = "pTable";
			this.ttHint.SetToolTip(this.pTable, resources.GetString("pTable.ToolTip"));
			// 
			// lvData
			// 
			this.lvData.AccessibleDescription = null;
			this.lvData.AccessibleName = null;
			resources.ApplyResources(this.lvData, "lvData");
			this.lvData.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lvData.BackgroundImage = null;
			this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDateTime,
            this.chSensor1,
            this.chSensor2,
            this.chDewPoint,
            this.chHeatIndex});
			this.lvData.Font = null;
			this.lvData.FullRowSelect = true;
			this.lvData.Name = "lvData";
			this.ttHint.SetToolTip(this.lvData, resources.GetString("lvData.ToolTip"));
			this.lvData.UseCompatibleStateImageBehavior = false;
			this.lvData.View = System.Windows.Forms.View.Details;
			// 
			// chDateTime
			// 
			resources.ApplyResources(this.chDateTime, "chDateTime");
			// 
			// chSensor1
			// 
			resources.ApplyResources(this.chSensor1, "chSensor1");
			// 
			// chSensor2
			// 
			resources.ApplyResources(this.chSensor2, "chSensor2");
			// 
			// chDewPoint
			// 
			resources.ApplyResources(this.chDewPoint, "chDewPoint");
			// 
			// chHeatIndex
			// 
			resources.ApplyResources(this.chHeatIndex, "chHeatIndex");
			// 
			// sfdExport
			// 
			resources.ApplyResources(this.sfdExport, "sfdExport");
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			this.printDialog.UseEXDialog = true;
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AccessibleDescription = null;
			this.printPreviewDialog.AccessibleName = null;
			resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
			this.printPreviewDialog.BackgroundImage = null;
			this.printPreviewDialog.Document = this.printDocument;
			this.printPreviewDialog.Font = null;
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.ttHint.SetToolTip(this.printPreviewDialog, resources.GetString("printPreviewDialog.ToolTip"));
			// 
			// tFlasher
			// 
			this.tFlasher.Interval = 1000;
			this.tFlasher.Tick += new System.EventHandler(this.tFlasher_Tick);
			// 
			// ttHint
			// 
			this.ttHint.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ttHint.ForeColor = System.Drawing.Color.LightSteelBlue;
			// 
			// fMission
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.pTabControl);
			this.Controls.Add(this.pTools);
			this.Font = null;
			this.Name = "fMission";
			this.ttHint.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Shown += new System.EventHandler(this.fMission_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMission_FormClosing);
			this.pTools.ResumeLayout(false);
			this.gbAnalysisPeriod.ResumeLayout(false);
			this.gbAnalysisPeriod.PerformLayout();
			this.pTabControl.ResumeLayout(false);
			this.tcDownload.ResumeLayout(false);
			this.tpDetails.ResumeLayout(false);
			this.tpDetails.PerformLayout();
			this.gbFirmware.ResumeLayout(false);
			this.gbFirmware.PerformLayout();
			this.gbWarnings.ResumeLayout(false);
			this.gbWarnings.PerformLayout();
			this.gbStatistics.ResumeLayout(false);
			this.gbSettings.ResumeLayout(false);
			this.gbDevice.ResumeLayout(false);
			this.gbParameters.ResumeLayout(false);
			this.gbParameters.PerformLayout();
			this.pNotes.ResumeLayout(false);
			this.pNotes.PerformLayout();
			this.gbValidation.ResumeLayout(false);
			this.gbValidations.ResumeLayout(false);
			this.gbValidations.PerformLayout();
			this.tpGraph.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cGraph)).EndInit();
			this.pLegend.ResumeLayout(false);
			this.gbHumiThresh.ResumeLayout(false);
			this.gbHumiThresh.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRHMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRHMin)).EndInit();
			this.gbGridlines.ResumeLayout(false);
			this.gbGridlines.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTempGrid)).EndInit();
			this.tpData.ResumeLayout(false);
			this.pTable.ResumeLayout(false);
			this.ResumeLayout(false);

		}



        #endregion

        private System.Windows.Forms.Panel pTools;
        private System.Windows.Forms.Button bReport;
        private System.Windows.Forms.Panel pTabControl;
        private System.Windows.Forms.TabControl tcDownload;
        private System.Windows.Forms.TabPage tpDetails;
        private System.Windows.Forms.GroupBox gbStatistics;
        private System.Windows.Forms.ListView lvAnalysis;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.ListView lvSettings;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.ListView lvDetails;
        private System.Windows.Forms.ColumnHeader chLabels;
        private System.Windows.Forms.ColumnHeader chFields;
        private System.Windows.Forms.GroupBox gbParameters;
        private System.Windows.Forms.Panel pNotes;
        private System.Windows.Forms.Label lNotes;
        private System.Windows.Forms.TextBox tbNotes;
        private System.Windows.Forms.ListView lvParameters;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.GroupBox gbValidation;
        private System.Windows.Forms.GroupBox gbValidations;
        private System.Windows.Forms.ListView lvCriteria;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.CheckBox cbValEnabled;
        private System.Windows.Forms.ListView lvValidation;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.TabPage tpGraph;
        private System.Windows.Forms.TabPage tpData;
        private System.Windows.Forms.Button b;
        private System.Windows.Forms.Button bEmail;
        private System.Windows.Forms.GroupBox gbWarnings;
        private System.Windows.Forms.GroupBox gbFirmware;
        private System.Windows.Forms.TextBox tbFirmVers;
        private System.Windows.Forms.TextBox tbWarnings;
        private System.Windows.Forms.Panel pTable;
        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.ColumnHeader chDateTime;
        private System.Windows.Forms.ColumnHeader chSensor1;
        private System.Windows.Forms.ColumnHeader chSensor2;
        private System.Windows.Forms.Button bExport;
        private System.Windows.Forms.ListView lvObjects;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataVisualization.Charting.Chart cGraph;
        private System.Windows.Forms.Panel pLegend;
        private System.Windows.Forms.ListView lvThresholds;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.SaveFileDialog sfdExport;
        private System.Windows.Forms.GroupBox gbAnalysisPeriod;
        private System.Windows.Forms.Button bApply;
        private System.Windows.Forms.Button bReset;
        private System.Windows.Forms.DateTimePicker dtpStop;
        private System.Windows.Forms.Label lStop;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lStartAt;
        private System.Windows.Forms.CheckBox cbPrintTable;
        private System.Windows.Forms.Label lItemsMon;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.GroupBox gbGridlines;
        private System.Windows.Forms.Button bApplyGrid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudTimeGrid;
        private System.Windows.Forms.NumericUpDown nudTempGrid;
        private System.Windows.Forms.ColumnHeader chDewPoint;
        private System.Windows.Forms.ColumnHeader chHeatIndex;
        private System.Windows.Forms.Timer tFlasher;
        private System.Windows.Forms.TextBox tbPostNotes;
        private System.Windows.Forms.Button bEntireMission;
        private System.Windows.Forms.ToolTip ttHint;
        private System.Windows.Forms.GroupBox gbHumiThresh;
        private System.Windows.Forms.Label lHumiMax;
        private System.Windows.Forms.Label lHumiMin;
        private System.Windows.Forms.Button bApplyHumiThresh;
        private System.Windows.Forms.NumericUpDown nudRHMin;
        private System.Windows.Forms.NumericUpDown nudRHMax;
        private System.Windows.Forms.Button bSaveHThresh;
        private System.Windows.Forms.Button bEditThresholds;
        private System.Windows.Forms.Button bEditDevName;
    }
}
