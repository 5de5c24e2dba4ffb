namespace StickLogPro
{
    partial class fSRISettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSRISettings));
            this.gbSRISettings = new System.Windows.Forms.GroupBox();
            this.lPermissions = new System.Windows.Forms.Label();
            this.cbSetDateTime = new System.Windows.Forms.CheckBox();
            this.cbBrowseEnable = new System.Windows.Forms.CheckBox();
            this.cbReadEnable = new System.Windows.Forms.CheckBox();
            this.cbStartEnable = new System.Windows.Forms.CheckBox();
            this.tbUnitName = new System.Windows.Forms.TextBox();
            this.lUnitName = new System.Windows.Forms.Label();
            this.bCancel = new System.Windows.Forms.Button();
            this.bApply = new System.Windows.Forms.Button();
            this.gbSRISettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSRISettings
            // 
            this.gbSRISettings.Controls.Add(this.lPermissions);
            this.gbSRISettings.Controls.Add(this.cbSetDateTime);
            this.gbSRISettings.Controls.Add(this.cbBrowseEnable);
            this.gbSRISettings.Controls.Add(this.cbReadEnable);
            this.gbSRISettings.Controls.Add(this.cbStartEnable);
            this.gbSRISettings.Controls.Add(this.tbUnitName);
            this.gbSRISettings.Controls.Add(this.lUnitName);
            resources.ApplyResources(this.gbSRISettings, "gbSRISettings");
            this.gbSRISettings.ForeColor = System.Drawing.Color.SteelBlue;
            this.gbSRISettings.Name = "gbSRISettings";
            this.gbSRISettings.TabStop = false;
            // 
            // lPermissions
            // 
            resources.ApplyResources(this.lPermissions, "lPermissions");
            this.lPermissions.Name = "lPermissions";
            // 
            // cbSetDateTime
            // 
            resources.ApplyResources(this.cbSetDateTime, "cbSetDateTime");
            this.cbSetDateTime.Name = "cbSetDateTime";
            this.cbSetDateTime.UseVisualStyleBackColor = true;
            // 
            // cbBrowseEnable
            // 
            resources.ApplyResources(this.cbBrowseEnable, "cbBrowseEnable");
            this.cbBrowseEnable.Name = "cbBrowseEnable";
            this.cbBrowseEnable.UseVisualStyleBackColor = true;
            // 
            // cbReadEnable
            // 
            resources.ApplyResources(this.cbReadEnable, "cbReadEnable");
            this.cbReadEnable.Name = "cbReadEnable";
            this.cbReadEnable.UseVisualStyleBackColor = true;
            // 
            // cbStartEnable
            // 
            resources.ApplyResources(this.cbStartEnable, "cbStartEnable");
            this.cbStartEnable.Name = "cbStartEnable";
            this.cbStartEnable.UseVisualStyleBackColor = true;
            // 
            // tbUnitName
            // 
            resources.ApplyResources(this.tbUnitName, "tbUnitName");
            this.tbUnitName.Name = "tbUnitName";
            // 
            // lUnitName
            // 
            resources.ApplyResources(this.lUnitName, "lUnitName");
            this.lUnitName.Name = "lUnitName";
            // 
            // bCancel
            // 
            resources.ApplyResources(this.bCancel, "bCancel");
            this.bCancel.ForeColor = System.Drawing.Color.Black;
            this.bCancel.Image = global::StickLogPro.Properties.Resources.cancel;
            this.bCancel.Name = "bCancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bApply
            // 
            resources.ApplyResources(this.bApply, "bApply");
            this.bApply.ForeColor = System.Drawing.Color.Black;
            this.bApply.Image = global::StickLogPro.Properties.Resources.button_ok;
            this.bApply.Name = "bApply";
            this.bApply.UseVisualStyleBackColor = true;
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            // 
            // fSRISettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bApply);
            this.Controls.Add(this.gbSRISettings);
            this.Name = "fSRISettings";
            this.gbSRISettings.ResumeLayout(false);
            this.gbSRISettings.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbSRISettings;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bApply;
        private System.Windows.Forms.Label lPermissions;
        private System.Windows.Forms.CheckBox cbSetDateTime;
        private System.Windows.Forms.CheckBox cbBrowseEnable;
        private System.Windows.Forms.CheckBox cbReadEnable;
        private System.Windows.Forms.CheckBox cbStartEnable;
        private System.Windows.Forms.TextBox tbUnitName;
        private System.Windows.Forms.Label lUnitName;
    }
}
