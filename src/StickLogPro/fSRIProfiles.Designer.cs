namespace StickLogPro
{
    partial class fSRIProfiles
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSRIProfiles));
            this.tvProfiles = new System.Windows.Forms.TreeView();
            this.ilProfiles = new System.Windows.Forms.ImageList(this.components);
            this.bAddprofile = new System.Windows.Forms.Button();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bCancel = new System.Windows.Forms.Button();
            this.bUpdateSRI = new System.Windows.Forms.Button();
            this.gbProfiles = new System.Windows.Forms.GroupBox();
            this.cmsProfiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.newDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.gbProfiles.SuspendLayout();
            this.cmsProfiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvProfiles
            // 
            this.tvProfiles.AccessibleDescription = null;
            this.tvProfiles.AccessibleName = null;
            resources.ApplyResources(this.tvProfiles, "tvProfiles");
            this.tvProfiles.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvProfiles.BackgroundImage = null;
            this.tvProfiles.ForeColor = System.Drawing.Color.SteelBlue;
            this.tvProfiles.ImageList = this.ilProfiles;
            this.tvProfiles.LabelEdit = true;
            this.tvProfiles.Name = "tvProfiles";
            this.tvProfiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvProfiles_MouseUp);
            // 
            // ilProfiles
            // 
            this.ilProfiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProfiles.ImageStream")));
            this.ilProfiles.TransparentColor = System.Drawing.Color.Transparent;
            this.ilProfiles.Images.SetKeyName(0, "folder_blue_open.png");
            this.ilProfiles.Images.SetKeyName(1, "template_source.png");
            // 
            // bAddprofile
            // 
            this.bAddprofile.AccessibleDescription = null;
            this.bAddprofile.AccessibleName = null;
            resources.ApplyResources(this.bAddprofile, "bAddprofile");
            this.bAddprofile.BackgroundImage = null;
            this.bAddprofile.Font = null;
            this.bAddprofile.Image = global::StickLogPro.Properties.Resources.edit_add;
            this.bAddprofile.Name = "bAddprofile";
            this.bAddprofile.UseVisualStyleBackColor = true;
            this.bAddprofile.Click += new System.EventHandler(this.bAddprofile_Click);
            // 
            // cbProfile
            // 
            this.cbProfile.AccessibleDescription = null;
            this.cbProfile.AccessibleName = null;
            resources.ApplyResources(this.cbProfile, "cbProfile");
            this.cbProfile.BackgroundImage = null;
            this.cbProfile.FormattingEnabled = true;
            this.cbProfile.Name = "cbProfile";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.bCancel);
            this.panel1.Controls.Add(this.bUpdateSRI);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // bCancel
            // 
            this.bCancel.AccessibleDescription = null;
            this.bCancel.AccessibleName = null;
            resources.ApplyResources(this.bCancel, "bCancel");
            this.bCancel.BackgroundImage = null;
            this.bCancel.Font = null;
            this.bCancel.Image = global::StickLogPro.Properties.Resources.cancel;
            this.bCancel.Name = "bCancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click_1);
            // 
            // bUpdateSRI
            // 
            this.bUpdateSRI.AccessibleDescription = null;
            this.bUpdateSRI.AccessibleName = null;
            resources.ApplyResources(this.bUpdateSRI, "bUpdateSRI");
            this.bUpdateSRI.BackgroundImage = null;
            this.bUpdateSRI.Font = null;
            this.bUpdateSRI.Image = global::StickLogPro.Properties.Resources.kget;
            this.bUpdateSRI.Name = "bUpdateSRI";
            this.bUpdateSRI.UseVisualStyleBackColor = true;
            this.bUpdateSRI.Click += new System.EventHandler(this.bUpdateSRI_Click);
            // 
            // gbProfiles
            // 
            this.gbProfiles.AccessibleDescription = null;
            this.gbProfiles.AccessibleName = null;
            resources.ApplyResources(this.gbProfiles, "gbProfiles");
            this.gbProfiles.BackgroundImage = null;
            this.gbProfiles.Controls.Add(this.cbProfile);
            this.gbProfiles.Controls.Add(this.bAddprofile);
            this.gbProfiles.Font = null;
            this.gbProfiles.Name = "gbProfiles";
            this.gbProfiles.TabStop = false;
            this.gbProfiles.Enter += new System.EventHandler(this.gbProfiles_Enter);
            // 
            // cmsProfiles
            // 
            this.cmsProfiles.AccessibleDescription = null;
            this.cmsProfiles.AccessibleName = null;
            resources.ApplyResources(this.cmsProfiles, "cmsProfiles");
            this.cmsProfiles.BackgroundImage = null;
            this.cmsProfiles.Font = null;
            this.cmsProfiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.newDirectoryToolStripMenuItem,
            this.deleteDirectoryToolStripMenuItem,
            this.toolStripMenuItem1,
            this.deleteProfileToolStripMenuItem});
            this.cmsProfiles.Name = "cmsProfiles";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AccessibleDescription = null;
            this.toolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // newDirectoryToolStripMenuItem
            // 
            this.newDirectoryToolStripMenuItem.AccessibleDescription = null;
            this.newDirectoryToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.newDirectoryToolStripMenuItem, "newDirectoryToolStripMenuItem");
            this.newDirectoryToolStripMenuItem.BackgroundImage = null;
            this.newDirectoryToolStripMenuItem.Name = "newDirectoryToolStripMenuItem";
            this.newDirectoryToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.newDirectoryToolStripMenuItem.Click += new System.EventHandler(this.newDirectoryToolStripMenuItem_Click);
            // 
            // deleteDirectoryToolStripMenuItem
            // 
            this.deleteDirectoryToolStripMenuItem.AccessibleDescription = null;
            this.deleteDirectoryToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deleteDirectoryToolStripMenuItem, "deleteDirectoryToolStripMenuItem");
            this.deleteDirectoryToolStripMenuItem.BackgroundImage = null;
            this.deleteDirectoryToolStripMenuItem.Name = "deleteDirectoryToolStripMenuItem";
            this.deleteDirectoryToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteDirectoryToolStripMenuItem.Click += new System.EventHandler(this.deleteDirectoryToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // deleteProfileToolStripMenuItem
            // 
            this.deleteProfileToolStripMenuItem.AccessibleDescription = null;
            this.deleteProfileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deleteProfileToolStripMenuItem, "deleteProfileToolStripMenuItem");
            this.deleteProfileToolStripMenuItem.BackgroundImage = null;
            this.deleteProfileToolStripMenuItem.Name = "deleteProfileToolStripMenuItem";
            this.deleteProfileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteProfileToolStripMenuItem.Click += new System.EventHandler(this.deleteProfileToolStripMenuItem_Click);
            // 
            // fSRIProfiles
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.Controls.Add(this.gbProfiles);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tvProfiles);
            this.Font = null;
            this.Name = "fSRIProfiles";
            this.Shown += new System.EventHandler(this.fSRIProfiles_Shown);
            this.panel1.ResumeLayout(false);
            this.gbProfiles.ResumeLayout(false);
            this.cmsProfiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView tvProfiles;
        private System.Windows.Forms.Button bAddprofile;
        private System.Windows.Forms.ComboBox cbProfile;
        private System.Windows.Forms.ImageList ilProfiles;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bUpdateSRI;
        private System.Windows.Forms.GroupBox gbProfiles;
        private System.Windows.Forms.ContextMenuStrip cmsProfiles;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem newDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deleteProfileToolStripMenuItem;
    }
}
