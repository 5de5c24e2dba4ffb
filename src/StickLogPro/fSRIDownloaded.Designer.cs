namespace StickLogPro
{
    partial class fSRIDownloaded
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
            this.lvMissions = new System.Windows.Forms.ListView();
            this.chSerial = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chFirstAcq = new System.Windows.Forms.ColumnHeader();
            this.chNumReadings = new System.Windows.Forms.ColumnHeader();
            this.chStatus = new System.Windows.Forms.ColumnHeader();
            this.lQuestion = new System.Windows.Forms.Label();
            this.bYes = new System.Windows.Forms.Button();
            this.bNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvMissions
            // 
            this.lvMissions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSerial,
            this.chName,
            this.chFirstAcq,
            this.chNumReadings,
            this.chStatus});
            this.lvMissions.FullRowSelect = true;
            this.lvMissions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMissions.Location = new System.Drawing.Point(12, 12);
            this.lvMissions.MultiSelect = false;
            this.lvMissions.Name = "lvMissions";
            this.lvMissions.Size = new System.Drawing.Size(560, 200);
            this.lvMissions.TabIndex = 2;
            this.lvMissions.UseCompatibleStateImageBehavior = false;
            this.lvMissions.View = System.Windows.Forms.View.Details;
            // 
            // chSerial
            // 
            this.chSerial.Text = global::StickLogPro.Strings.strLabelSerNum;
            this.chSerial.Width = 140;
            // 
            // chName
            // 
            this.chName.Text = global::StickLogPro.Strings.strName;
            this.chName.Width = 105;
            // 
            // chFirstAcq
            // 
            this.chFirstAcq.Text = global::StickLogPro.Strings.strFirstAcq;
            this.chFirstAcq.Width = 110;
            // 
            // chNumReadings
            // 
            this.chNumReadings.Text = global::StickLogPro.Strings.strNumReadings;
            this.chNumReadings.Width = 110;
            // 
            // chStatus
            // 
            this.chStatus.Text = global::StickLogPro.Strings.strStatus;
            this.chStatus.Width = 85;
            // 
            // lQuestion
            // 
            this.lQuestion.Location = new System.Drawing.Point(12, 224);
            this.lQuestion.Name = "lQuestion";
            this.lQuestion.Size = new System.Drawing.Size(560, 18);
            this.lQuestion.Text = "The missions are saved. Erase them from the unit?";
            // 
            // bYes
            // 
            this.bYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.bYes.Location = new System.Drawing.Point(416, 252);
            this.bYes.Name = "bYes";
            this.bYes.Size = new System.Drawing.Size(75, 25);
            this.bYes.TabIndex = 1;
            this.bYes.Text = "Yes";
            this.bYes.UseVisualStyleBackColor = true;
            // 
            // bNo
            // 
            this.bNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.bNo.Location = new System.Drawing.Point(497, 252);
            this.bNo.Name = "bNo";
            this.bNo.Size = new System.Drawing.Size(75, 25);
            this.bNo.TabIndex = 0;
            this.bNo.Text = "No";
            this.bNo.UseVisualStyleBackColor = true;
            // 
            // fSRIDownloaded
            // 
            this.AcceptButton = this.bNo;
            this.CancelButton = this.bNo;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(584, 289);
            this.Controls.Add(this.lvMissions);
            this.Controls.Add(this.lQuestion);
            this.Controls.Add(this.bYes);
            this.Controls.Add(this.bNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSRIDownloaded";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::StickLogPro.Strings.strDataDownloaded;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvMissions;
        private System.Windows.Forms.ColumnHeader chSerial;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chFirstAcq;
        private System.Windows.Forms.ColumnHeader chNumReadings;
        private System.Windows.Forms.ColumnHeader chStatus;
        private System.Windows.Forms.Label lQuestion;
        private System.Windows.Forms.Button bYes;
        private System.Windows.Forms.Button bNo;
    }
}
