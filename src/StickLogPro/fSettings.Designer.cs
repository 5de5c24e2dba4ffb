namespace StickLogPro
{
    partial class fSettings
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
            this.gbFolders = new System.Windows.Forms.GroupBox();
            this.lDataPath = new System.Windows.Forms.Label();
            this.tbDataPath = new System.Windows.Forms.TextBox();
            this.cbOptDataPath = new System.Windows.Forms.CheckBox();
            this.tbOptionalDataPath = new System.Windows.Forms.TextBox();
            this.lExportPath = new System.Windows.Forms.Label();
            this.tbExportPath = new System.Windows.Forms.TextBox();
            this.lProfilePath = new System.Windows.Forms.Label();
            this.tbProfilePath = new System.Windows.Forms.TextBox();
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.lLanguage = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lUnits = new System.Windows.Forms.Label();
            this.rbCelsius = new System.Windows.Forms.RadioButton();
            this.rbFahrenheit = new System.Windows.Forms.RadioButton();
            this.lSender = new System.Windows.Forms.Label();
            this.tbSender = new System.Windows.Forms.TextBox();
            this.cbStopOnDownload = new System.Windows.Forms.CheckBox();
            this.lAuthCode = new System.Windows.Forms.Label();
            this.nAuthCode = new System.Windows.Forms.NumericUpDown();
            this.gbReport = new System.Windows.Forms.GroupBox();
            this.lCompanyName = new System.Windows.Forms.Label();
            this.tbCompanyName = new System.Windows.Forms.TextBox();
            this.lCompanyAddress = new System.Windows.Forms.Label();
            this.tbCompanyAddress = new System.Windows.Forms.TextBox();
            this.lDepartment = new System.Windows.Forms.Label();
            this.tbDepartment = new System.Windows.Forms.TextBox();
            this.cbLogoEnabled = new System.Windows.Forms.CheckBox();
            this.lLogo = new System.Windows.Forms.Label();
            this.tbLogoFilename = new System.Windows.Forms.TextBox();
            this.gbProfiles = new System.Windows.Forms.GroupBox();
            this.lbProfiles = new System.Windows.Forms.ListBox();
            this.bAddProfile = new System.Windows.Forms.Button();
            this.bEditProfile = new System.Windows.Forms.Button();
            this.bDeleteProfile = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.gbFolders.SuspendLayout();
            this.gbGeneral.SuspendLayout();
            this.gbReport.SuspendLayout();
            this.gbProfiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nAuthCode)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFolders
            // 
            this.gbFolders.Controls.Add(this.lDataPath);
            this.gbFolders.Controls.Add(this.tbDataPath);
            this.gbFolders.Controls.Add(this.cbOptDataPath);
            this.gbFolders.Controls.Add(this.tbOptionalDataPath);
            this.gbFolders.Controls.Add(this.lExportPath);
            this.gbFolders.Controls.Add(this.tbExportPath);
            this.gbFolders.Controls.Add(this.lProfilePath);
            this.gbFolders.Controls.Add(this.tbProfilePath);
            this.gbFolders.ForeColor = System.Drawing.Color.SteelBlue;
            this.gbFolders.Location = new System.Drawing.Point(12, 12);
            this.gbFolders.Name = "gbFolders";
            this.gbFolders.Size = new System.Drawing.Size(616, 138);
            this.gbFolders.TabIndex = 0;
            this.gbFolders.Text = "Folders";
            this.gbFolders.TabStop = false;
            // 
            // lDataPath
            // 
            this.lDataPath.ForeColor = System.Drawing.Color.Black;
            this.lDataPath.Location = new System.Drawing.Point(10, 24);
            this.lDataPath.Name = "lDataPath";
            this.lDataPath.Size = new System.Drawing.Size(145, 18);
            this.lDataPath.Text = "Data folder";
            // 
            // tbDataPath
            // 
            this.tbDataPath.Location = new System.Drawing.Point(160, 21);
            this.tbDataPath.Name = "tbDataPath";
            this.tbDataPath.Size = new System.Drawing.Size(446, 20);
            this.tbDataPath.TabIndex = 0;
            // 
            // cbOptDataPath
            // 
            this.cbOptDataPath.ForeColor = System.Drawing.Color.Black;
            this.cbOptDataPath.Location = new System.Drawing.Point(10, 49);
            this.cbOptDataPath.Name = "cbOptDataPath";
            this.cbOptDataPath.Size = new System.Drawing.Size(145, 20);
            this.cbOptDataPath.TabIndex = 1;
            this.cbOptDataPath.Text = "Optional data folder";
            this.cbOptDataPath.UseVisualStyleBackColor = true;
            // 
            // tbOptionalDataPath
            // 
            this.tbOptionalDataPath.Location = new System.Drawing.Point(160, 49);
            this.tbOptionalDataPath.Name = "tbOptionalDataPath";
            this.tbOptionalDataPath.Size = new System.Drawing.Size(446, 20);
            this.tbOptionalDataPath.TabIndex = 2;
            // 
            // lExportPath
            // 
            this.lExportPath.ForeColor = System.Drawing.Color.Black;
            this.lExportPath.Location = new System.Drawing.Point(10, 80);
            this.lExportPath.Name = "lExportPath";
            this.lExportPath.Size = new System.Drawing.Size(145, 18);
            this.lExportPath.Text = "Export folder";
            // 
            // tbExportPath
            // 
            this.tbExportPath.Location = new System.Drawing.Point(160, 77);
            this.tbExportPath.Name = "tbExportPath";
            this.tbExportPath.Size = new System.Drawing.Size(446, 20);
            this.tbExportPath.TabIndex = 3;
            // 
            // lProfilePath
            // 
            this.lProfilePath.ForeColor = System.Drawing.Color.Black;
            this.lProfilePath.Location = new System.Drawing.Point(10, 108);
            this.lProfilePath.Name = "lProfilePath";
            this.lProfilePath.Size = new System.Drawing.Size(145, 18);
            this.lProfilePath.Text = "Profile folder";
            // 
            // tbProfilePath
            // 
            this.tbProfilePath.Location = new System.Drawing.Point(160, 105);
            this.tbProfilePath.Name = "tbProfilePath";
            this.tbProfilePath.Size = new System.Drawing.Size(446, 20);
            this.tbProfilePath.TabIndex = 4;
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.lLanguage);
            this.gbGeneral.Controls.Add(this.cbLanguage);
            this.gbGeneral.Controls.Add(this.lUnits);
            this.gbGeneral.Controls.Add(this.rbCelsius);
            this.gbGeneral.Controls.Add(this.rbFahrenheit);
            this.gbGeneral.Controls.Add(this.lSender);
            this.gbGeneral.Controls.Add(this.tbSender);
            this.gbGeneral.Controls.Add(this.cbStopOnDownload);
            this.gbGeneral.Controls.Add(this.lAuthCode);
            this.gbGeneral.Controls.Add(this.nAuthCode);
            this.gbGeneral.ForeColor = System.Drawing.Color.SteelBlue;
            this.gbGeneral.Location = new System.Drawing.Point(12, 158);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(300, 172);
            this.gbGeneral.TabIndex = 1;
            this.gbGeneral.Text = "General";
            this.gbGeneral.TabStop = false;
            // 
            // lLanguage
            // 
            this.lLanguage.ForeColor = System.Drawing.Color.Black;
            this.lLanguage.Location = new System.Drawing.Point(10, 24);
            this.lLanguage.Name = "lLanguage";
            this.lLanguage.Size = new System.Drawing.Size(125, 18);
            this.lLanguage.Text = "Language";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.Items.AddRange(new object[] {
            "English",
            "Italiano",
            "Deutsch"});
            this.cbLanguage.Location = new System.Drawing.Point(140, 21);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(150, 21);
            this.cbLanguage.TabIndex = 0;
            // 
            // lUnits
            // 
            this.lUnits.ForeColor = System.Drawing.Color.Black;
            this.lUnits.Location = new System.Drawing.Point(10, 52);
            this.lUnits.Name = "lUnits";
            this.lUnits.Size = new System.Drawing.Size(125, 18);
            this.lUnits.Text = global::StickLogPro.Strings.strTemperature;
            // 
            // rbCelsius
            // 
            this.rbCelsius.ForeColor = System.Drawing.Color.Black;
            this.rbCelsius.Location = new System.Drawing.Point(140, 49);
            this.rbCelsius.Name = "rbCelsius";
            this.rbCelsius.Size = new System.Drawing.Size(60, 20);
            this.rbCelsius.TabIndex = 1;
            this.rbCelsius.Text = "°C";
            this.rbCelsius.UseVisualStyleBackColor = true;
            // 
            // rbFahrenheit
            // 
            this.rbFahrenheit.ForeColor = System.Drawing.Color.Black;
            this.rbFahrenheit.Location = new System.Drawing.Point(210, 49);
            this.rbFahrenheit.Name = "rbFahrenheit";
            this.rbFahrenheit.Size = new System.Drawing.Size(60, 20);
            this.rbFahrenheit.TabIndex = 2;
            this.rbFahrenheit.Text = "°F";
            this.rbFahrenheit.UseVisualStyleBackColor = true;
            // 
            // lSender
            // 
            this.lSender.ForeColor = System.Drawing.Color.Black;
            this.lSender.Location = new System.Drawing.Point(10, 80);
            this.lSender.Name = "lSender";
            this.lSender.Size = new System.Drawing.Size(125, 18);
            this.lSender.Text = global::StickLogPro.Strings.strSender;
            // 
            // tbSender
            // 
            this.tbSender.Location = new System.Drawing.Point(140, 77);
            this.tbSender.Name = "tbSender";
            this.tbSender.Size = new System.Drawing.Size(150, 20);
            this.tbSender.TabIndex = 3;
            // 
            // cbStopOnDownload
            // 
            this.cbStopOnDownload.ForeColor = System.Drawing.Color.Black;
            this.cbStopOnDownload.Location = new System.Drawing.Point(10, 105);
            this.cbStopOnDownload.Name = "cbStopOnDownload";
            this.cbStopOnDownload.Size = new System.Drawing.Size(280, 20);
            this.cbStopOnDownload.TabIndex = 4;
            this.cbStopOnDownload.Text = "Stop the logger on download";
            this.cbStopOnDownload.UseVisualStyleBackColor = true;
            // 
            // lAuthCode
            // 
            this.lAuthCode.ForeColor = System.Drawing.Color.Black;
            this.lAuthCode.Location = new System.Drawing.Point(10, 138);
            this.lAuthCode.Name = "lAuthCode";
            this.lAuthCode.Size = new System.Drawing.Size(125, 18);
            this.lAuthCode.Text = "Authorization code";
            // 
            // nAuthCode
            // 
            this.nAuthCode.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nAuthCode.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.nAuthCode.Location = new System.Drawing.Point(140, 135);
            this.nAuthCode.Name = "nAuthCode";
            this.nAuthCode.Size = new System.Drawing.Size(150, 20);
            this.nAuthCode.TabIndex = 5;
            // 
            // gbReport
            // 
            this.gbReport.Controls.Add(this.lCompanyName);
            this.gbReport.Controls.Add(this.tbCompanyName);
            this.gbReport.Controls.Add(this.lCompanyAddress);
            this.gbReport.Controls.Add(this.tbCompanyAddress);
            this.gbReport.Controls.Add(this.lDepartment);
            this.gbReport.Controls.Add(this.tbDepartment);
            this.gbReport.Controls.Add(this.cbLogoEnabled);
            this.gbReport.Controls.Add(this.lLogo);
            this.gbReport.Controls.Add(this.tbLogoFilename);
            this.gbReport.ForeColor = System.Drawing.Color.SteelBlue;
            this.gbReport.Location = new System.Drawing.Point(328, 158);
            this.gbReport.Name = "gbReport";
            this.gbReport.Size = new System.Drawing.Size(300, 172);
            this.gbReport.TabIndex = 2;
            this.gbReport.Text = "Report";
            this.gbReport.TabStop = false;
            // 
            // lCompanyName
            // 
            this.lCompanyName.ForeColor = System.Drawing.Color.Black;
            this.lCompanyName.Location = new System.Drawing.Point(10, 24);
            this.lCompanyName.Name = "lCompanyName";
            this.lCompanyName.Size = new System.Drawing.Size(105, 18);
            this.lCompanyName.Text = "Company name";
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Location = new System.Drawing.Point(120, 21);
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(170, 20);
            this.tbCompanyName.TabIndex = 0;
            // 
            // lCompanyAddress
            // 
            this.lCompanyAddress.ForeColor = System.Drawing.Color.Black;
            this.lCompanyAddress.Location = new System.Drawing.Point(10, 52);
            this.lCompanyAddress.Name = "lCompanyAddress";
            this.lCompanyAddress.Size = new System.Drawing.Size(105, 18);
            this.lCompanyAddress.Text = "Address";
            // 
            // tbCompanyAddress
            // 
            this.tbCompanyAddress.Location = new System.Drawing.Point(120, 49);
            this.tbCompanyAddress.Name = "tbCompanyAddress";
            this.tbCompanyAddress.Size = new System.Drawing.Size(170, 20);
            this.tbCompanyAddress.TabIndex = 1;
            // 
            // lDepartment
            // 
            this.lDepartment.ForeColor = System.Drawing.Color.Black;
            this.lDepartment.Location = new System.Drawing.Point(10, 80);
            this.lDepartment.Name = "lDepartment";
            this.lDepartment.Size = new System.Drawing.Size(105, 18);
            this.lDepartment.Text = "Department";
            // 
            // tbDepartment
            // 
            this.tbDepartment.Location = new System.Drawing.Point(120, 77);
            this.tbDepartment.Name = "tbDepartment";
            this.tbDepartment.Size = new System.Drawing.Size(170, 20);
            this.tbDepartment.TabIndex = 2;
            // 
            // cbLogoEnabled
            // 
            this.cbLogoEnabled.ForeColor = System.Drawing.Color.Black;
            this.cbLogoEnabled.Location = new System.Drawing.Point(10, 105);
            this.cbLogoEnabled.Name = "cbLogoEnabled";
            this.cbLogoEnabled.Size = new System.Drawing.Size(280, 20);
            this.cbLogoEnabled.TabIndex = 3;
            this.cbLogoEnabled.Text = "Print the logo on reports";
            this.cbLogoEnabled.UseVisualStyleBackColor = true;
            // 
            // lLogo
            // 
            this.lLogo.ForeColor = System.Drawing.Color.Black;
            this.lLogo.Location = new System.Drawing.Point(10, 138);
            this.lLogo.Name = "lLogo";
            this.lLogo.Size = new System.Drawing.Size(105, 18);
            this.lLogo.Text = "Logo file";
            // 
            // tbLogoFilename
            // 
            this.tbLogoFilename.Location = new System.Drawing.Point(120, 135);
            this.tbLogoFilename.Name = "tbLogoFilename";
            this.tbLogoFilename.Size = new System.Drawing.Size(170, 20);
            this.tbLogoFilename.TabIndex = 4;
            // 
            // gbProfiles
            // 
            this.gbProfiles.Controls.Add(this.lbProfiles);
            this.gbProfiles.Controls.Add(this.bAddProfile);
            this.gbProfiles.Controls.Add(this.bEditProfile);
            this.gbProfiles.Controls.Add(this.bDeleteProfile);
            this.gbProfiles.ForeColor = System.Drawing.Color.SteelBlue;
            this.gbProfiles.Location = new System.Drawing.Point(12, 338);
            this.gbProfiles.Name = "gbProfiles";
            this.gbProfiles.Size = new System.Drawing.Size(616, 150);
            this.gbProfiles.TabIndex = 3;
            this.gbProfiles.Text = global::StickLogPro.Strings.strProfiles;
            this.gbProfiles.TabStop = false;
            // 
            // lbProfiles
            // 
            this.lbProfiles.ForeColor = System.Drawing.Color.Black;
            this.lbProfiles.Sorted = true;
            this.lbProfiles.Location = new System.Drawing.Point(10, 20);
            this.lbProfiles.Name = "lbProfiles";
            this.lbProfiles.Size = new System.Drawing.Size(500, 121);
            this.lbProfiles.TabIndex = 0;
            // 
            // bAddProfile
            // 
            this.bAddProfile.ForeColor = System.Drawing.Color.Black;
            this.bAddProfile.Location = new System.Drawing.Point(521, 20);
            this.bAddProfile.Name = "bAddProfile";
            this.bAddProfile.Size = new System.Drawing.Size(85, 25);
            this.bAddProfile.TabIndex = 1;
            this.bAddProfile.Text = global::StickLogPro.Strings.strAdd;
            this.bAddProfile.UseVisualStyleBackColor = true;
            this.bAddProfile.Click += new System.EventHandler(this.bAddProfile_Click);
            // 
            // bEditProfile
            // 
            this.bEditProfile.ForeColor = System.Drawing.Color.Black;
            this.bEditProfile.Location = new System.Drawing.Point(521, 52);
            this.bEditProfile.Name = "bEditProfile";
            this.bEditProfile.Size = new System.Drawing.Size(85, 25);
            this.bEditProfile.TabIndex = 2;
            this.bEditProfile.Text = global::StickLogPro.Strings.strEdit;
            this.bEditProfile.UseVisualStyleBackColor = true;
            this.bEditProfile.Click += new System.EventHandler(this.bEditProfile_Click);
            // 
            // bDeleteProfile
            // 
            this.bDeleteProfile.ForeColor = System.Drawing.Color.Black;
            this.bDeleteProfile.Location = new System.Drawing.Point(521, 84);
            this.bDeleteProfile.Name = "bDeleteProfile";
            this.bDeleteProfile.Size = new System.Drawing.Size(85, 25);
            this.bDeleteProfile.TabIndex = 3;
            this.bDeleteProfile.Text = global::StickLogPro.Strings.strDelete;
            this.bDeleteProfile.UseVisualStyleBackColor = true;
            this.bDeleteProfile.Click += new System.EventHandler(this.bDeleteProfile_Click);
            // 
            // bOK
            // 
            this.bOK.ForeColor = System.Drawing.Color.Black;
            this.bOK.Location = new System.Drawing.Point(472, 500);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 25);
            this.bOK.TabIndex = 4;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.ForeColor = System.Drawing.Color.Black;
            this.bCancel.Location = new System.Drawing.Point(553, 500);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 25);
            this.bCancel.TabIndex = 5;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // fSettings
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(640, 537);
            this.Controls.Add(this.gbFolders);
            this.Controls.Add(this.gbGeneral);
            this.Controls.Add(this.gbReport);
            this.Controls.Add(this.gbProfiles);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nAuthCode)).EndInit();
            this.gbFolders.ResumeLayout(false);
            this.gbFolders.PerformLayout();
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.gbReport.ResumeLayout(false);
            this.gbReport.PerformLayout();
            this.gbProfiles.ResumeLayout(false);
            this.gbProfiles.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbFolders;
        private System.Windows.Forms.Label lDataPath;
        private System.Windows.Forms.TextBox tbDataPath;
        private System.Windows.Forms.CheckBox cbOptDataPath;
        private System.Windows.Forms.TextBox tbOptionalDataPath;
        private System.Windows.Forms.Label lExportPath;
        private System.Windows.Forms.TextBox tbExportPath;
        private System.Windows.Forms.Label lProfilePath;
        private System.Windows.Forms.TextBox tbProfilePath;
        private System.Windows.Forms.GroupBox gbGeneral;
        private System.Windows.Forms.Label lLanguage;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label lUnits;
        private System.Windows.Forms.RadioButton rbCelsius;
        private System.Windows.Forms.RadioButton rbFahrenheit;
        private System.Windows.Forms.Label lSender;
        private System.Windows.Forms.TextBox tbSender;
        private System.Windows.Forms.CheckBox cbStopOnDownload;
        private System.Windows.Forms.Label lAuthCode;
        private System.Windows.Forms.NumericUpDown nAuthCode;
        private System.Windows.Forms.GroupBox gbReport;
        private System.Windows.Forms.Label lCompanyName;
        private System.Windows.Forms.TextBox tbCompanyName;
        private System.Windows.Forms.Label lCompanyAddress;
        private System.Windows.Forms.TextBox tbCompanyAddress;
        private System.Windows.Forms.Label lDepartment;
        private System.Windows.Forms.TextBox tbDepartment;
        private System.Windows.Forms.CheckBox cbLogoEnabled;
        private System.Windows.Forms.Label lLogo;
        private System.Windows.Forms.TextBox tbLogoFilename;
        private System.Windows.Forms.GroupBox gbProfiles;
        private System.Windows.Forms.ListBox lbProfiles;
        private System.Windows.Forms.Button bAddProfile;
        private System.Windows.Forms.Button bEditProfile;
        private System.Windows.Forms.Button bDeleteProfile;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
