/*
 * Dialog that writes a retry count through the TSI object passed to its constructor and reads back
 * the logger's details. Write sends the spinner value, and Read calls GetInfo and then prints
 * fields from tsi.Logger. Each click appends a header line and its outcome to the text box, which
 * is cleared whenever the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace StickLogPro
{

    public class fRetries : Form
    {
        /// <summary>
        /// Supplied by the caller and used by both button handlers. Dispose does not touch it.
        /// </summary>
        TSI tsi;
        private TextBox tbNews;
        private Label label1;
        private NumericUpDown nudRetries;
        private Button bWrite;
        private Button bRead;
        private Button bClose;
        private IContainer components = null;

        public fRetries(TSI tsi)
        {
            InitializeComponent();
            this.tsi = tsi;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fRetries_Shown(object sender, EventArgs e)
        {
            // Runs on every showing, so a reopened form starts at 5 with an empty log.
            nudRetries.Value = 5;
            tbNews.Clear();
        }

        private void bWrite_Click(object sender, EventArgs e)
        {
            tbNews.AppendText(@"Writing---------------------------------" + Environment.NewLine);
            // The designer sets the spinner's Maximum to 255, which keeps the value within byte
            // range. A false return means the write failed.
            if (!tsi.initRetries(Convert.ToByte(nudRetries.Value)))
                tbNews.AppendText("Cannot Communicate, please try again" + Environment.NewLine);
            else
                tbNews.AppendText("Number of retries updated to  " + nudRetries.Value.ToString() + Environment.NewLine);
        }

        private void bRead_Click(object sender, EventArgs e)
        {
            tbNews.AppendText(@"Reading---------------------------------" + Environment.NewLine);

            if (!tsi.GetInfo())
                tbNews.AppendText("Cannot Communicate, please try again" + Environment.NewLine);
            else
            {
                // tsi.Logger is read only after GetInfo returns true.
                tbNews.AppendText("Serial Number      " + tsi.Logger.SerialNumber.ToString() + Environment.NewLine);
                tbNews.AppendText("Type               " + tsi.Logger.UnitType.ToString() + Environment.NewLine);
                tbNews.AppendText("Number of retries  " + tsi.Logger.Retries.ToString() + Environment.NewLine);
            }
        }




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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fRetries));
            this.tbNews = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudRetries = new System.Windows.Forms.NumericUpDown();
            this.bWrite = new System.Windows.Forms.Button();
            this.bRead = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetries)).BeginInit();
            this.SuspendLayout();
            // 
            // tbNews
            // 
            resources.ApplyResources(this.tbNews, "tbNews");
            this.tbNews.Name = "tbNews";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nudRetries
            // 
            resources.ApplyResources(this.nudRetries, "nudRetries");
            this.nudRetries.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudRetries.Name = "nudRetries";
            // 
            // bWrite
            // 
            resources.ApplyResources(this.bWrite, "bWrite");
            this.bWrite.Name = "bWrite";
            this.bWrite.UseVisualStyleBackColor = true;
            this.bWrite.Click += new System.EventHandler(this.bWrite_Click);
            // 
            // bRead
            // 
            resources.ApplyResources(this.bRead, "bRead");
            this.bRead.Name = "bRead";
            this.bRead.UseVisualStyleBackColor = true;
            this.bRead.Click += new System.EventHandler(this.bRead_Click);
            // 
            // bClose
            // 
            resources.ApplyResources(this.bClose, "bClose");
            this.bClose.Name = "bClose";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // fRetries
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bRead);
            this.Controls.Add(this.bWrite);
            this.Controls.Add(this.nudRetries);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbNews);
            this.Name = "fRetries";
            this.Shown += new System.EventHandler(this.fRetries_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudRetries)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
