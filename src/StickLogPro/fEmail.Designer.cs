namespace StickLogPro
{
    partial class fEmail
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
            this.lTo = new System.Windows.Forms.Label();
            this.tbTo = new System.Windows.Forms.TextBox();
            this.lServer = new System.Windows.Forms.Label();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.lPort = new System.Windows.Forms.Label();
            this.nPort = new System.Windows.Forms.NumericUpDown();
            this.lSubject = new System.Windows.Forms.Label();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.lMessage = new System.Windows.Forms.Label();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.lAttachmentTitle = new System.Windows.Forms.Label();
            this.lAttachment = new System.Windows.Forms.Label();
            this.bSend = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lTo
            // 
            this.lTo.Location = new System.Drawing.Point(12, 15);
            this.lTo.Name = "lTo";
            this.lTo.Size = new System.Drawing.Size(85, 18);
            this.lTo.Text = "To";
            // 
            // tbTo
            // 
            this.tbTo.Location = new System.Drawing.Point(100, 12);
            this.tbTo.Name = "tbTo";
            this.tbTo.Size = new System.Drawing.Size(308, 20);
            this.tbTo.TabIndex = 0;
            // 
            // lServer
            // 
            this.lServer.Location = new System.Drawing.Point(12, 43);
            this.lServer.Name = "lServer";
            this.lServer.Size = new System.Drawing.Size(85, 18);
            this.lServer.Text = "SMTP server";
            // 
            // tbServer
            // 
            this.tbServer.Location = new System.Drawing.Point(100, 40);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(200, 20);
            this.tbServer.TabIndex = 1;
            // 
            // lPort
            // 
            this.lPort.Location = new System.Drawing.Point(310, 43);
            this.lPort.Name = "lPort";
            this.lPort.Size = new System.Drawing.Size(36, 18);
            this.lPort.Text = "Port";
            // 
            // nPort
            // 
            this.nPort.Location = new System.Drawing.Point(348, 40);
            this.nPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPort.Name = "nPort";
            this.nPort.Size = new System.Drawing.Size(60, 20);
            this.nPort.TabIndex = 2;
            this.nPort.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // lSubject
            // 
            this.lSubject.Location = new System.Drawing.Point(12, 71);
            this.lSubject.Name = "lSubject";
            this.lSubject.Size = new System.Drawing.Size(85, 18);
            this.lSubject.Text = "Subject";
            // 
            // tbSubject
            // 
            this.tbSubject.Location = new System.Drawing.Point(100, 68);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(308, 20);
            this.tbSubject.TabIndex = 3;
            // 
            // lMessage
            // 
            this.lMessage.Location = new System.Drawing.Point(12, 99);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new System.Drawing.Size(85, 18);
            this.lMessage.Text = "Message";
            // 
            // tbMessage
            // 
            this.tbMessage.Location = new System.Drawing.Point(100, 96);
            this.tbMessage.Multiline = true;
            this.tbMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(308, 120);
            this.tbMessage.TabIndex = 4;
            // 
            // lAttachmentTitle
            // 
            this.lAttachmentTitle.Location = new System.Drawing.Point(12, 226);
            this.lAttachmentTitle.Name = "lAttachmentTitle";
            this.lAttachmentTitle.Size = new System.Drawing.Size(85, 18);
            this.lAttachmentTitle.Text = "Attachment";
            // 
            // lAttachment
            // 
            this.lAttachment.Location = new System.Drawing.Point(100, 226);
            this.lAttachment.Name = "lAttachment";
            this.lAttachment.Size = new System.Drawing.Size(308, 18);
            this.lAttachment.Text = "";
            // 
            // bSend
            // 
            this.bSend.Location = new System.Drawing.Point(252, 254);
            this.bSend.Name = "bSend";
            this.bSend.Size = new System.Drawing.Size(75, 25);
            this.bSend.TabIndex = 5;
            this.bSend.Text = "Send";
            this.bSend.UseVisualStyleBackColor = true;
            this.bSend.Click += new System.EventHandler(this.bSend_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(333, 254);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 25);
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // fEmail
            // 
            this.CancelButton = this.bCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(420, 291);
            this.Controls.Add(this.lTo);
            this.Controls.Add(this.tbTo);
            this.Controls.Add(this.lServer);
            this.Controls.Add(this.tbServer);
            this.Controls.Add(this.lPort);
            this.Controls.Add(this.nPort);
            this.Controls.Add(this.lSubject);
            this.Controls.Add(this.tbSubject);
            this.Controls.Add(this.lMessage);
            this.Controls.Add(this.tbMessage);
            this.Controls.Add(this.lAttachmentTitle);
            this.Controls.Add(this.lAttachment);
            this.Controls.Add(this.bSend);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fEmail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email";
            ((System.ComponentModel.ISupportInitialize)(this.nPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lTo;
        private System.Windows.Forms.TextBox tbTo;
        private System.Windows.Forms.Label lServer;
        private System.Windows.Forms.TextBox tbServer;
        private System.Windows.Forms.Label lPort;
        private System.Windows.Forms.NumericUpDown nPort;
        private System.Windows.Forms.Label lSubject;
        private System.Windows.Forms.TextBox tbSubject;
        private System.Windows.Forms.Label lMessage;
        private System.Windows.Forms.TextBox tbMessage;
        private System.Windows.Forms.Label lAttachmentTitle;
        private System.Windows.Forms.Label lAttachment;
        private System.Windows.Forms.Button bSend;
        private System.Windows.Forms.Button bCancel;
    }
}
