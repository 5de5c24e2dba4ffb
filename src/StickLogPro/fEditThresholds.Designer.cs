namespace StickLogPro
{
    partial class fEditThresholds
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
            this.gbThresholds = new System.Windows.Forms.GroupBox();
            this.lMin = new System.Windows.Forms.Label();
            this.nMin = new System.Windows.Forms.NumericUpDown();
            this.lMax = new System.Windows.Forms.Label();
            this.nMax = new System.Windows.Forms.NumericUpDown();
            this.gbCriteria = new System.Windows.Forms.GroupBox();
            this.cbCriteria = new System.Windows.Forms.CheckBox();
            this.lAbsMin = new System.Windows.Forms.Label();
            this.nAbsMin = new System.Windows.Forms.NumericUpDown();
            this.lAbsMax = new System.Windows.Forms.Label();
            this.nAbsMax = new System.Windows.Forms.NumericUpDown();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.gbThresholds.SuspendLayout();
            this.gbCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAbsMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAbsMax)).BeginInit();
            this.SuspendLayout();
            // 
            // gbThresholds
            // 
            this.gbThresholds.Controls.Add(this.lMin);
            this.gbThresholds.Controls.Add(this.nMin);
            this.gbThresholds.Controls.Add(this.lMax);
            this.gbThresholds.Controls.Add(this.nMax);
            this.gbThresholds.ForeColor = System.Drawing.Color.SteelBlue;
            this.gbThresholds.Location = new System.Drawing.Point(12, 12);
            this.gbThresholds.Name = "gbThresholds";
            this.gbThresholds.Size = new System.Drawing.Size(276, 82);
            this.gbThresholds.TabIndex = 0;
            this.gbThresholds.TabStop = false;
            this.gbThresholds.Text = global::StickLogPro.Strings.strExtThresh;
            // 
            // lMin
            // 
            this.lMin.ForeColor = System.Drawing.Color.Black;
            this.lMin.Location = new System.Drawing.Point(10, 26);
            this.lMin.Name = "lMin";
            this.lMin.Size = new System.Drawing.Size(150, 18);
            this.lMin.Text = global::StickLogPro.Strings.strMinimum;
            // 
            // nMin
            // 
            this.nMin.DecimalPlaces = 2;
            this.nMin.Location = new System.Drawing.Point(170, 24);
            this.nMin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nMin.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nMin.Name = "nMin";
            this.nMin.Size = new System.Drawing.Size(90, 20);
            this.nMin.TabIndex = 0;
            this.nMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lMax
            // 
            this.lMax.ForeColor = System.Drawing.Color.Black;
            this.lMax.Location = new System.Drawing.Point(10, 54);
            this.lMax.Name = "lMax";
            this.lMax.Size = new System.Drawing.Size(150, 18);
            this.lMax.Text = global::StickLogPro.Strings.strMaximum;
            // 
            // nMax
            // 
            this.nMax.DecimalPlaces = 2;
            this.nMax.Location = new System.Drawing.Point(170, 52);
            this.nMax.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nMax.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nMax.Name = "nMax";
            this.nMax.Size = new System.Drawing.Size(90, 20);
            this.nMax.TabIndex = 1;
            this.nMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbCriteria
            // 
            this.gbCriteria.Controls.Add(this.cbCriteria);
            this.gbCriteria.Controls.Add(this.lAbsMin);
            this.gbCriteria.Controls.Add(this.nAbsMin);
            this.gbCriteria.Controls.Add(this.lAbsMax);
            this.gbCriteria.Controls.Add(this.nAbsMax);
            this.gbCriteria.ForeColor = System.Drawing.Color.SteelBlue;
            this.gbCriteria.Location = new System.Drawing.Point(12, 102);
            this.gbCriteria.Name = "gbCriteria";
            this.gbCriteria.Size = new System.Drawing.Size(276, 110);
            this.gbCriteria.TabIndex = 1;
            this.gbCriteria.TabStop = false;
            this.gbCriteria.Text = "Criteria";
            // 
            // cbCriteria
            // 
            this.cbCriteria.ForeColor = System.Drawing.Color.Black;
            this.cbCriteria.Location = new System.Drawing.Point(10, 22);
            this.cbCriteria.Name = "cbCriteria";
            this.cbCriteria.Size = new System.Drawing.Size(150, 20);
            this.cbCriteria.TabIndex = 0;
            this.cbCriteria.Text = global::StickLogPro.Strings.strEnabled;
            this.cbCriteria.UseVisualStyleBackColor = true;
            // 
            // lAbsMin
            // 
            this.lAbsMin.ForeColor = System.Drawing.Color.Black;
            this.lAbsMin.Location = new System.Drawing.Point(10, 54);
            this.lAbsMin.Name = "lAbsMin";
            this.lAbsMin.Size = new System.Drawing.Size(150, 18);
            this.lAbsMin.Text = global::StickLogPro.Strings.strAbsMinimum;
            // 
            // nAbsMin
            // 
            this.nAbsMin.DecimalPlaces = 2;
            this.nAbsMin.Location = new System.Drawing.Point(170, 52);
            this.nAbsMin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nAbsMin.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nAbsMin.Name = "nAbsMin";
            this.nAbsMin.Size = new System.Drawing.Size(90, 20);
            this.nAbsMin.TabIndex = 1;
            this.nAbsMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lAbsMax
            // 
            this.lAbsMax.ForeColor = System.Drawing.Color.Black;
            this.lAbsMax.Location = new System.Drawing.Point(10, 82);
            this.lAbsMax.Name = "lAbsMax";
            this.lAbsMax.Size = new System.Drawing.Size(150, 18);
            this.lAbsMax.Text = global::StickLogPro.Strings.strAbsMaximum;
            // 
            // nAbsMax
            // 
            this.nAbsMax.DecimalPlaces = 2;
            this.nAbsMax.Location = new System.Drawing.Point(170, 80);
            this.nAbsMax.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nAbsMax.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nAbsMax.Name = "nAbsMax";
            this.nAbsMax.Size = new System.Drawing.Size(90, 20);
            this.nAbsMax.TabIndex = 2;
            this.nAbsMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(132, 222);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 25);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(213, 222);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 25);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // fEditThresholds
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(300, 259);
            this.Controls.Add(this.gbThresholds);
            this.Controls.Add(this.gbCriteria);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fEditThresholds";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::StickLogPro.Strings.strExtThresh;
            ((System.ComponentModel.ISupportInitialize)(this.nMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAbsMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAbsMax)).EndInit();
            this.gbThresholds.ResumeLayout(false);
            this.gbCriteria.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbThresholds;
        private System.Windows.Forms.Label lMin;
        private System.Windows.Forms.NumericUpDown nMin;
        private System.Windows.Forms.Label lMax;
        private System.Windows.Forms.NumericUpDown nMax;
        private System.Windows.Forms.GroupBox gbCriteria;
        private System.Windows.Forms.CheckBox cbCriteria;
        private System.Windows.Forms.Label lAbsMin;
        private System.Windows.Forms.NumericUpDown nAbsMin;
        private System.Windows.Forms.Label lAbsMax;
        private System.Windows.Forms.NumericUpDown nAbsMax;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
