namespace StickLogPro
{
    partial class fAboutBox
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
            this.lProduct = new System.Windows.Forms.Label();
            this.lVersion = new System.Windows.Forms.Label();
            this.lCopyright = new System.Windows.Forms.Label();
            this.bOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lProduct
            // 
            this.lProduct.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.lProduct.ForeColor = System.Drawing.Color.SteelBlue;
            this.lProduct.Location = new System.Drawing.Point(12, 15);
            this.lProduct.Name = "lProduct";
            this.lProduct.Size = new System.Drawing.Size(296, 24);
            // 
            // lVersion
            // 
            this.lVersion.Location = new System.Drawing.Point(12, 48);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(296, 18);
            // 
            // lCopyright
            // 
            this.lCopyright.Location = new System.Drawing.Point(12, 72);
            this.lCopyright.Name = "lCopyright";
            this.lCopyright.Size = new System.Drawing.Size(296, 18);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(233, 102);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 25);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // fAboutBox
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(320, 139);
            this.Controls.Add(this.lProduct);
            this.Controls.Add(this.lVersion);
            this.Controls.Add(this.lCopyright);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lProduct;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Label lCopyright;
        private System.Windows.Forms.Button bOK;
    }
}
