using System.Windows.Forms;
using System.Drawing;
using TMLProgressBar;
using System.ComponentModel;
using StickLogPro.Properties;

namespace StickLogPro
{
    partial class fSLP
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSLP));
            this.pTSR = new System.Windows.Forms.Panel();
            this.pMessages = new System.Windows.Forms.Panel();
            this.lbErrorMessage = new System.Windows.Forms.Label();
            this.pbProgress = new TMLProgressBar.TMLProgressBar();
            this.pStatus = new System.Windows.Forms.Panel();
            this.tbMain = new System.Windows.Forms.TabControl();
            this.tpInterface = new System.Windows.Forms.TabPage();
            this.gbConnect = new System.Windows.Forms.GroupBox();
            this.lvInterfaces = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ilInterfaces = new System.Windows.Forms.ImageList(this.components);
            this.tpConnected = new System.Windows.Forms.TabPage();
            this.bSetRetries = new System.Windows.Forms.Button();
            this.cbAutoRefresh = new System.Windows.Forms.CheckBox();
            this.bDownload = new System.Windows.Forms.Button();
            this.bStop = new System.Windows.Forms.Button();
            this.bStart = new System.Windows.Forms.Button();
            this.gbCurrentReadings = new System.Windows.Forms.GroupBox();
            this.pTemp = new System.Windows.Forms.Panel();
            this.lT2Units = new System.Windows.Forms.Label();
            this.lT1Units = new System.Windows.Forms.Label();
            this.lTemp2Humi = new System.Windows.Forms.Label();
            this.lTemp = new System.Windows.Forms.Label();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.lbStartInMins = new System.Windows.Forms.Label();
            this.lvSettings = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tbStartIn = new System.Windows.Forms.TextBox();
            this.lbStartIn = new System.Windows.Forms.Label();
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.lvDetails = new System.Windows.Forms.ListView();
            this.chLabels = new System.Windows.Forms.ColumnHeader();
            this.chFields = new System.Windows.Forms.ColumnHeader();
            this.tpSRI = new System.Windows.Forms.TabPage();
            this.bSRIProfiles = new System.Windows.Forms.Button();
            this.bSRIDownload = new System.Windows.Forms.Button();
            this.bSRISetName = new System.Windows.Forms.Button();
            this.bSRISync = new System.Windows.Forms.Button();
            this.gbSRIDetails = new System.Windows.Forms.GroupBox();
            this.lPermissions = new System.Windows.Forms.Label();
            this.lvPermissions = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lvSRIDetails = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.pTitle = new System.Windows.Forms.Panel();
            this.pButtons = new System.Windows.Forms.Panel();
            this.bConnect = new System.Windows.Forms.Button();
            this.bSetup = new System.Windows.Forms.Button();
            this.bDatabase = new System.Windows.Forms.Button();
            this.lTitle = new System.Windows.Forms.Label();
            this.bAbout = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.tTicker = new System.Windows.Forms.Timer(this.components);
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            this.tSensors = new System.Windows.Forms.Timer(this.components);
            this.tCalibDue = new System.Windows.Forms.Timer(this.components);
            this.bgwDeviceRefresh = new System.ComponentModel.BackgroundWorker();
            this.tSRI = new System.Windows.Forms.Timer(this.components);
            this.pTSR.SuspendLayout();
            this.pMessages.SuspendLayout();
            this.pStatus.SuspendLayout();
            this.tbMain.SuspendLayout();
            this.tpInterface.SuspendLayout();
            this.gbConnect.SuspendLayout();
            this.tpConnected.SuspendLayout();
            this.gbCurrentReadings.SuspendLayout();
            this.pTemp.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.gbDevice.SuspendLayout();
            this.tpSRI.SuspendLayout();
            this.gbSRIDetails.SuspendLayout();
            this.pTitle.SuspendLayout();
            this.pButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTSR
            // 
            this.pTSR.BackColor = System.Drawing.Color.LightGray;
            this.pTSR.Controls.Add(this.pMessages);
            this.pTSR.Controls.Add(this.pStatus);
            this.pTSR.Controls.Add(this.pTitle);
            resources.ApplyResources(this.pTSR, "pTSR");
            this.pTSR.Name = "pTSR";
            // 
            // pMessages
            // 
            this.pMessages.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pMessages.Controls.Add(this.lbErrorMessage);
            this.pMessages.Controls.Add(this.pbProgress);
            resources.ApplyResources(this.pMessages, "pMessages");
            this.pMessages.Name = "pMessages";
            // 
            // lbErrorMessage
            // 
            resources.ApplyResources(this.lbErrorMessage, "lbErrorMessage");
            this.lbErrorMessage.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lbErrorMessage.Name = "lbErrorMessage";
            // 
            // pbProgress
            // 
            this.pbProgress.BackColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.pbProgress, "pbProgress");
            this.pbProgress.Maximum = 100;
            this.pbProgress.Minimum = 0;
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.ProgressBarColor = System.Drawing.Color.DarkSlateBlue;
            this.pbProgress.Value = 0;
            // 
            // pStatus
            // 
            this.pStatus.BackColor = System.Drawing.Color.White;
            this.pStatus.Controls.Add(this.tbMain);
            resources.ApplyResources(this.pStatus, "pStatus");
            this.pStatus.Name = "pStatus";
            // 
            // tbMain
            // 
            resources.ApplyResources(this.tbMain, "tbMain");
            this.tbMain.Controls.Add(this.tpInterface);
            this.tbMain.Controls.Add(this.tpConnected);
            this.tbMain.Controls.Add(this.tpSRI);
            this.tbMain.Multiline = true;
            this.tbMain.Name = "tbMain";
            this.tbMain.SelectedIndex = 0;
            // 
            // tpInterface
            // 
            this.tpInterface.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpInterface.Controls.Add(this.gbConnect);
            resources.ApplyResources(this.tpInterface, "tpInterface");
            this.tpInterface.ForeColor = System.Drawing.Color.SteelBlue;
            this.tpInterface.Name = "tpInterface";
            this.tpInterface.UseVisualStyleBackColor = true;
            this.tpInterface.Enter += new System.EventHandler(this.tpInterface_Enter);
            // 
            // gbConnect
            // 
            this.gbConnect.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbConnect.Controls.Add(this.lvInterfaces);
            resources.ApplyResources(this.gbConnect, "gbConnect");
            this.gbConnect.Name = "gbConnect";
            this.gbConnect.TabStop = false;
            // 
            // lvInterfaces
            // 
            this.lvInterfaces.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            resources.ApplyResources(this.lvInterfaces, "lvInterfaces");
            this.lvInterfaces.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvInterfaces.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvInterfaces.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvInterfaces.FullRowSelect = true;
            this.lvInterfaces.GridLines = true;
            this.lvInterfaces.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvInterfaces.HideSelection = false;
            this.lvInterfaces.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvInterfaces.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvInterfaces.Items1")))});
            this.lvInterfaces.MultiSelect = false;
            this.lvInterfaces.Name = "lvInterfaces";
            this.lvInterfaces.SmallImageList = this.ilInterfaces;
            this.lvInterfaces.TileSize = new System.Drawing.Size(650, 52);
            this.ttHint.SetToolTip(this.lvInterfaces, resources.GetString("lvInterfaces.ToolTip"));
            this.lvInterfaces.UseCompatibleStateImageBehavior = false;
            this.lvInterfaces.View = System.Windows.Forms.View.List;
            this.lvInterfaces.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvInterfaces_MouseDoubleClick);
            this.lvInterfaces.SelectedIndexChanged += new System.EventHandler(this.lvInterfaces_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // ilInterfaces
            // 
            this.ilInterfaces.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilInterfaces.ImageStream")));
            this.ilInterfaces.TransparentColor = System.Drawing.Color.Transparent;
            this.ilInterfaces.Images.SetKeyName(0, "tsi_4.png");
            this.ilInterfaces.Images.SetKeyName(1, "pda_blue.png");
            this.ilInterfaces.Images.SetKeyName(2, "chardevice.png");
            this.ilInterfaces.Images.SetKeyName(3, "tsi.png");
            this.ilInterfaces.Images.SetKeyName(4, "tsi_2.png");
            this.ilInterfaces.Images.SetKeyName(5, "tsi_3.png");
            // 
            // tpConnected
            // 
            resources.ApplyResources(this.tpConnected, "tpConnected");
            this.tpConnected.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpConnected.Controls.Add(this.bSetRetries);
            this.tpConnected.Controls.Add(this.cbAutoRefresh);
            this.tpConnected.Controls.Add(this.bDownload);
            this.tpConnected.Controls.Add(this.bStop);
            this.tpConnected.Controls.Add(this.bStart);
            this.tpConnected.Controls.Add(this.gbCurrentReadings);
            this.tpConnected.Controls.Add(this.gbSettings);
            this.tpConnected.Controls.Add(this.gbDevice);
            this.tpConnected.ForeColor = System.Drawing.Color.SteelBlue;
            this.tpConnected.Name = "tpConnected";
            this.tpConnected.UseVisualStyleBackColor = true;
            this.tpConnected.Click += new System.EventHandler(this.tpConnected_Click);
            // 
            // bSetRetries
            // 
            resources.ApplyResources(this.bSetRetries, "bSetRetries");
            this.bSetRetries.Name = "bSetRetries";
            this.bSetRetries.UseVisualStyleBackColor = true;
            this.bSetRetries.Click += new System.EventHandler(this.bSetRetries_Click);
            // 
            // cbAutoRefresh
            // 
            resources.ApplyResources(this.cbAutoRefresh, "cbAutoRefresh");
            this.cbAutoRefresh.Name = "cbAutoRefresh";
            this.cbAutoRefresh.UseVisualStyleBackColor = true;
            this.cbAutoRefresh.CheckedChanged += new System.EventHandler(this.cbAutoRefresh_CheckedChanged);
            // 
            // bDownload
            // 
            this.bDownload.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bDownload, "bDownload");
            this.bDownload.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            this.bDownload.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bDownload.Image = Resources.kget;
            this.bDownload.Name = "bDownload";
            this.ttHint.SetToolTip(this.bDownload, resources.GetString("bDownload.ToolTip"));
            this.bDownload.UseVisualStyleBackColor = false;
            this.bDownload.Click += new System.EventHandler(this.bDownload_Click);
            // 
            // bStop
            // 
            this.bStop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bStop, "bStop");
            this.bStop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            this.bStop.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bStop.Image = Resources.exit;
            this.bStop.Name = "bStop";
            this.ttHint.SetToolTip(this.bStop, resources.GetString("bStop.ToolTip"));
            this.bStop.UseVisualStyleBackColor = false;
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // bStart
            // 
            this.bStart.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bStart, "bStart");
            this.bStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            this.bStart.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bStart.Image = Resources.player_play;
            this.bStart.Name = "bStart";
            this.ttHint.SetToolTip(this.bStart, resources.GetString("bStart.ToolTip"));
            this.bStart.UseVisualStyleBackColor = false;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // gbCurrentReadings
            // 
            this.gbCurrentReadings.Controls.Add(this.pTemp);
            resources.ApplyResources(this.gbCurrentReadings, "gbCurrentReadings");
            this.gbCurrentReadings.Name = "gbCurrentReadings";
            this.gbCurrentReadings.TabStop = false;
            // 
            // pTemp
            // 
            this.pTemp.BackColor = System.Drawing.Color.Transparent;
            this.pTemp.Controls.Add(this.lT2Units);
            this.pTemp.Controls.Add(this.lT1Units);
            this.pTemp.Controls.Add(this.lTemp2Humi);
            this.pTemp.Controls.Add(this.lTemp);
            resources.ApplyResources(this.pTemp, "pTemp");
            this.pTemp.Name = "pTemp";
            // 
            // lT2Units
            // 
            resources.ApplyResources(this.lT2Units, "lT2Units");
            this.lT2Units.ForeColor = System.Drawing.Color.LightSlateGray;
            this.lT2Units.Name = "lT2Units";
            // 
            // lT1Units
            // 
            resources.ApplyResources(this.lT1Units, "lT1Units");
            this.lT1Units.ForeColor = System.Drawing.Color.LightSlateGray;
            this.lT1Units.Name = "lT1Units";
            // 
            // lTemp2Humi
            // 
            resources.ApplyResources(this.lTemp2Humi, "lTemp2Humi");
            this.lTemp2Humi.ForeColor = System.Drawing.Color.LightSlateGray;
            this.lTemp2Humi.Name = "lTemp2Humi";
            // 
            // lTemp
            // 
            resources.ApplyResources(this.lTemp, "lTemp");
            this.lTemp.ForeColor = System.Drawing.Color.LightSlateGray;
            this.lTemp.Name = "lTemp";
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.lbStartInMins);
            this.gbSettings.Controls.Add(this.lvSettings);
            this.gbSettings.Controls.Add(this.tbStartIn);
            this.gbSettings.Controls.Add(this.lbStartIn);
            resources.ApplyResources(this.gbSettings, "gbSettings");
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.TabStop = false;
            // 
            // lbStartInMins
            // 
            resources.ApplyResources(this.lbStartInMins, "lbStartInMins");
            this.lbStartInMins.Name = "lbStartInMins";
            // 
            // lvSettings
            // 
            this.lvSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvSettings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.lvSettings.ForeColor = System.Drawing.Color.SteelBlue;
            this.lvSettings.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvSettings.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSettings.Items5")))});
            resources.ApplyResources(this.lvSettings, "lvSettings");
            this.lvSettings.Name = "lvSettings";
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
            // tbStartIn
            // 
            this.tbStartIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbStartIn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tbStartIn, "tbStartIn");
            this.tbStartIn.Name = "tbStartIn";
            // 
            // lbStartIn
            // 
            resources.ApplyResources(this.lbStartIn, "lbStartIn");
            this.lbStartIn.Name = "lbStartIn";
            // 
            // gbDevice
            // 
            this.gbDevice.BackColor = System.Drawing.Color.Transparent;
            this.gbDevice.Controls.Add(this.lvDetails);
            resources.ApplyResources(this.gbDevice, "gbDevice");
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.TabStop = false;
            // 
            // lvDetails
            // 
            this.lvDetails.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chLabels,
            this.chFields});
            resources.ApplyResources(this.lvDetails, "lvDetails");
            this.lvDetails.ForeColor = System.Drawing.Color.SteelBlue;
            this.lvDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvDetails.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvDetails.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvDetails.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvDetails.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvDetails.Items3")))});
            this.lvDetails.Name = "lvDetails";
            this.lvDetails.UseCompatibleStateImageBehavior = false;
            this.lvDetails.View = System.Windows.Forms.View.Details;
            this.lvDetails.SelectedIndexChanged += new System.EventHandler(this.lvDetails_SelectedIndexChanged);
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
            // tpSRI
            // 
            this.tpSRI.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpSRI.Controls.Add(this.bSRIProfiles);
            this.tpSRI.Controls.Add(this.bSRIDownload);
            this.tpSRI.Controls.Add(this.bSRISetName);
            this.tpSRI.Controls.Add(this.bSRISync);
            this.tpSRI.Controls.Add(this.gbSRIDetails);
            this.tpSRI.ForeColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources(this.tpSRI, "tpSRI");
            this.tpSRI.Name = "tpSRI";
            this.tpSRI.UseVisualStyleBackColor = true;
            this.tpSRI.Click += new System.EventHandler(this.tpSRI_Click);
            // 
            // bSRIProfiles
            // 
            this.bSRIProfiles.BackColor = System.Drawing.Color.Transparent;
            this.bSRIProfiles.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bSRIProfiles.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bSRIProfiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.bSRIProfiles, "bSRIProfiles");
            this.bSRIProfiles.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bSRIProfiles.Image = Resources.kpager;
            this.bSRIProfiles.Name = "bSRIProfiles";
            this.ttHint.SetToolTip(this.bSRIProfiles, resources.GetString("bSRIProfiles.ToolTip"));
            this.bSRIProfiles.UseVisualStyleBackColor = false;
            this.bSRIProfiles.Click += new System.EventHandler(this.bSRIProfiles_Click);
            // 
            // bSRIDownload
            // 
            this.bSRIDownload.BackColor = System.Drawing.Color.Transparent;
            this.bSRIDownload.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bSRIDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bSRIDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.bSRIDownload, "bSRIDownload");
            this.bSRIDownload.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bSRIDownload.Image = Resources.kget;
            this.bSRIDownload.Name = "bSRIDownload";
            this.ttHint.SetToolTip(this.bSRIDownload, resources.GetString("bSRIDownload.ToolTip"));
            this.bSRIDownload.UseVisualStyleBackColor = false;
            this.bSRIDownload.Click += new System.EventHandler(this.bSRIDownload_Click);
            // 
            // bSRISetName
            // 
            this.bSRISetName.BackColor = System.Drawing.Color.Transparent;
            this.bSRISetName.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bSRISetName.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bSRISetName.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.bSRISetName, "bSRISetName");
            this.bSRISetName.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bSRISetName.Image = Resources.kservices;
            this.bSRISetName.Name = "bSRISetName";
            this.ttHint.SetToolTip(this.bSRISetName, resources.GetString("bSRISetName.ToolTip"));
            this.bSRISetName.UseVisualStyleBackColor = false;
            this.bSRISetName.Click += new System.EventHandler(this.bSRISetName_Click);
            // 
            // bSRISync
            // 
            this.bSRISync.BackColor = System.Drawing.Color.Transparent;
            this.bSRISync.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bSRISync.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bSRISync.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.bSRISync, "bSRISync");
            this.bSRISync.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bSRISync.Image = Resources.clock;
            this.bSRISync.Name = "bSRISync";
            this.ttHint.SetToolTip(this.bSRISync, resources.GetString("bSRISync.ToolTip"));
            this.bSRISync.UseVisualStyleBackColor = false;
            this.bSRISync.Click += new System.EventHandler(this.bSRISync_Click);
            // 
            // gbSRIDetails
            // 
            this.gbSRIDetails.BackColor = System.Drawing.Color.Transparent;
            this.gbSRIDetails.Controls.Add(this.lPermissions);
            this.gbSRIDetails.Controls.Add(this.lvPermissions);
            this.gbSRIDetails.Controls.Add(this.lvSRIDetails);
            resources.ApplyResources(this.gbSRIDetails, "gbSRIDetails");
            this.gbSRIDetails.Name = "gbSRIDetails";
            this.gbSRIDetails.TabStop = false;
            // 
            // lPermissions
            // 
            resources.ApplyResources(this.lPermissions, "lPermissions");
            this.lPermissions.Name = "lPermissions";
            // 
            // lvPermissions
            // 
            this.lvPermissions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvPermissions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvPermissions.CheckBoxes = true;
            this.lvPermissions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            resources.ApplyResources(this.lvPermissions, "lvPermissions");
            this.lvPermissions.ForeColor = System.Drawing.Color.SteelBlue;
            this.lvPermissions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvPermissions.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvPermissions.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvPermissions.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvPermissions.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvPermissions.Items3")))});
            this.lvPermissions.MultiSelect = false;
            this.lvPermissions.Name = "lvPermissions";
            this.lvPermissions.UseCompatibleStateImageBehavior = false;
            this.lvPermissions.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // lvSRIDetails
            // 
            this.lvSRIDetails.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvSRIDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvSRIDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            resources.ApplyResources(this.lvSRIDetails, "lvSRIDetails");
            this.lvSRIDetails.ForeColor = System.Drawing.Color.SteelBlue;
            this.lvSRIDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvSRIDetails.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSRIDetails.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSRIDetails.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSRIDetails.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSRIDetails.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvSRIDetails.Items4")))});
            this.lvSRIDetails.Name = "lvSRIDetails";
            this.lvSRIDetails.UseCompatibleStateImageBehavior = false;
            this.lvSRIDetails.View = System.Windows.Forms.View.Details;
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
            // pTitle
            // 
            this.pTitle.BackColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.pTitle, "pTitle");
            this.pTitle.Controls.Add(this.pButtons);
            this.pTitle.Controls.Add(this.lTitle);
            this.pTitle.Controls.Add(this.bAbout);
            this.pTitle.Controls.Add(this.bClose);
            this.pTitle.Name = "pTitle";
            this.pTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pTitle_Paint);
            this.pTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fSLP_MouseDown);
            // 
            // pButtons
            // 
            resources.ApplyResources(this.pButtons, "pButtons");
            this.pButtons.BackColor = System.Drawing.Color.Transparent;
            this.pButtons.Controls.Add(this.bConnect);
            this.pButtons.Controls.Add(this.bSetup);
            this.pButtons.Controls.Add(this.bDatabase);
            this.pButtons.Name = "pButtons";
            // 
            // bConnect
            // 
            this.bConnect.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bConnect, "bConnect");
            this.bConnect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bConnect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            this.bConnect.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bConnect.Image = Resources.connect_creating;
            this.bConnect.Name = "bConnect";
            this.ttHint.SetToolTip(this.bConnect, resources.GetString("bConnect.ToolTip"));
            this.bConnect.UseVisualStyleBackColor = false;
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // 
            // bSetup
            // 
            this.bSetup.BackColor = System.Drawing.Color.Transparent;
            this.bSetup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bSetup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bSetup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.bSetup, "bSetup");
            this.bSetup.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bSetup.Image = Resources.package_system;
            this.bSetup.Name = "bSetup";
            this.ttHint.SetToolTip(this.bSetup, resources.GetString("bSetup.ToolTip"));
            this.bSetup.UseVisualStyleBackColor = false;
            this.bSetup.Click += new System.EventHandler(this.bSetup_Click);
            // 
            // bDatabase
            // 
            this.bDatabase.BackColor = System.Drawing.Color.Transparent;
            this.bDatabase.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(91)))));
            this.bDatabase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDatabase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.bDatabase, "bDatabase");
            this.bDatabase.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bDatabase.Image = Resources.folder_blue_open;
            this.bDatabase.Name = "bDatabase";
            this.ttHint.SetToolTip(this.bDatabase, resources.GetString("bDatabase.ToolTip"));
            this.bDatabase.UseVisualStyleBackColor = false;
            this.bDatabase.Click += new System.EventHandler(this.bDatabase_Click);
            // 
            // lTitle
            // 
            resources.ApplyResources(this.lTitle, "lTitle");
            this.lTitle.BackColor = System.Drawing.Color.Transparent;
            this.lTitle.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lTitle.Name = "lTitle";
            // 
            // bAbout
            // 
            resources.ApplyResources(this.bAbout, "bAbout");
            this.bAbout.BackColor = System.Drawing.Color.Transparent;
            this.bAbout.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bAbout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(160)))), ((int)(((byte)(141)))));
            this.bAbout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            this.bAbout.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bAbout.Name = "bAbout";
            this.bAbout.UseVisualStyleBackColor = false;
            this.bAbout.Click += new System.EventHandler(this.bAbout_Click);
            // 
            // bClose
            // 
            resources.ApplyResources(this.bClose, "bClose");
            this.bClose.BackColor = System.Drawing.Color.Transparent;
            this.bClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(160)))), ((int)(((byte)(141)))));
            this.bClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSlateGray;
            this.bClose.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.bClose.Name = "bClose";
            this.bClose.UseVisualStyleBackColor = false;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // tTicker
            // 
            this.tTicker.Enabled = true;
            this.tTicker.Interval = 1000;
            this.tTicker.Tick += new System.EventHandler(this.tTicker_Tick);
            // 
            // tSensors
            // 
            this.tSensors.Interval = 4000;
            this.tSensors.Tick += new System.EventHandler(this.tSensors_Tick);
            // 
            // tCalibDue
            // 
            this.tCalibDue.Interval = 1000;
            this.tCalibDue.Tick += new System.EventHandler(this.tCalibDue_Tick);
            // 
            // bgwDeviceRefresh
            // 
            this.bgwDeviceRefresh.WorkerSupportsCancellation = true;
            this.bgwDeviceRefresh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDeviceRefresh_DoWork);
            this.bgwDeviceRefresh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDeviceRefresh_RunWorkerCompleted);
            // 
            // tSRI
            // 
            this.tSRI.Interval = 1000;
            this.tSRI.Tick += new System.EventHandler(this.tSRI_Tick);
            // 
            // fSLP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ControlBox = false;
            this.Controls.Add(this.pTSR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSLP";
            this.Load += new System.EventHandler(this.fSLP_Load);
            this.Shown += new System.EventHandler(this.fSLP_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fSLP_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fSLP_MouseDown);
            this.pTSR.ResumeLayout(false);
            this.pMessages.ResumeLayout(false);
            this.pMessages.PerformLayout();
            this.pStatus.ResumeLayout(false);
            this.tbMain.ResumeLayout(false);
            this.tpInterface.ResumeLayout(false);
            this.gbConnect.ResumeLayout(false);
            this.tpConnected.ResumeLayout(false);
            this.tpConnected.PerformLayout();
            this.gbCurrentReadings.ResumeLayout(false);
            this.pTemp.ResumeLayout(false);
            this.pTemp.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.gbDevice.ResumeLayout(false);
            this.tpSRI.ResumeLayout(false);
            this.gbSRIDetails.ResumeLayout(false);
            this.gbSRIDetails.PerformLayout();
            this.pTitle.ResumeLayout(false);
            this.pTitle.PerformLayout();
            this.pButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pTSR;
        private Panel pStatus;
        private Panel pTitle;
        private Label lTitle;
        private Button bAbout;
        private Button bClose;
        private Timer tTicker;
        private ToolTip ttHint;
        private Panel pButtons;
        private Button bConnect;
        private Button bSetup;
        private Button bDatabase;
        private TabControl tbMain;
        private TabPage tpInterface;
        private TabPage tpConnected;
        private ImageList ilInterfaces;
        private TabPage tpSRI;
        private GroupBox gbConnect;
        private ListView lvInterfaces;
        private ColumnHeader columnHeader1;
        private Panel pMessages;
        private Label lbErrorMessage;
        private GroupBox gbDevice;
        private ColumnHeader chLabels;
        private ListView lvDetails;
        private ColumnHeader chFields;
        private GroupBox gbSettings;
        private ListView lvSettings;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private GroupBox gbCurrentReadings;
        private Panel pTemp;
        private Label lT2Units;
        private Label lT1Units;
        private Label lTemp2Humi;
        private Label lTemp;
        private Button bDownload;
        private Button bStop;
        private Button bStart;
        private Timer tSensors;
        private Timer tCalibDue;
        private Label lbStartIn;
        private Label lbStartInMins;
        private TextBox tbStartIn;
        private BackgroundWorker bgwDeviceRefresh;
        private GroupBox gbSRIDetails;
        private ListView lvSRIDetails;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ListView lvPermissions;
        private ColumnHeader columnHeader6;
        private Button bSRISetName;
        private Button bSRISync;
        private Label lPermissions;
        private Button bSRIProfiles;
        private Button bSRIDownload;
        private Timer tSRI;
        private TMLProgressBar.TMLProgressBar pbProgress;
        private CheckBox cbAutoRefresh;
        private Button bSetRetries;
    }
}
