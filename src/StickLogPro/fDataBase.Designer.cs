namespace StickLogPro
{
    partial class fDataBase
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fDataBase));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pBottom = new System.Windows.Forms.Panel();
            this.bImport = new System.Windows.Forms.Button();
            this.bDelAcq = new System.Windows.Forms.Button();
            this.bExit = new System.Windows.Forms.Button();
            this.pFilter = new System.Windows.Forms.Panel();
            this.gbDatabaseFilter = new System.Windows.Forms.GroupBox();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.cbEndingType = new System.Windows.Forms.ComboBox();
            this.cbStartingType = new System.Windows.Forms.ComboBox();
            this.bResetAll = new System.Windows.Forms.Button();
            this.nudAcqNumber = new System.Windows.Forms.NumericUpDown();
            this.bApply = new System.Windows.Forms.Button();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.cbReceiver = new System.Windows.Forms.ComboBox();
            this.cbSender = new System.Windows.Forms.ComboBox();
            this.lOperator = new System.Windows.Forms.Label();
            this.lReceiver = new System.Windows.Forms.Label();
            this.lSender = new System.Windows.Forms.Label();
            this.cbAcqNum = new System.Windows.Forms.ComboBox();
            this.lAcqNum = new System.Windows.Forms.Label();
            this.lStop = new System.Windows.Forms.Label();
            this.lStart = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbSerNum = new System.Windows.Forms.ComboBox();
            this.cbName = new System.Windows.Forms.ComboBox();
            this.lType = new System.Windows.Forms.Label();
            this.lSerNum = new System.Windows.Forms.Label();
            this.lLoggerName = new System.Windows.Forms.Label();
            this.pList = new System.Windows.Forms.Panel();
            this.lMessage = new System.Windows.Forms.Label();
            this.dgvMissions = new System.Windows.Forms.DataGridView();
            this.dlIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlSerNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlStop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlNumAcq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlReceiver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlOperator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ofdImportMission = new System.Windows.Forms.OpenFileDialog();
            this.pBottom.SuspendLayout();
            this.pFilter.SuspendLayout();
            this.gbDatabaseFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcqNumber)).BeginInit();
            this.pList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMissions)).BeginInit();
            this.SuspendLayout();
            // 
            // pBottom
            // 
            this.pBottom.Controls.Add(this.bImport);
            this.pBottom.Controls.Add(this.bDelAcq);
            this.pBottom.Controls.Add(this.bExit);
            resources.ApplyResources(this.pBottom, "pBottom");
            this.pBottom.Name = "pBottom";
            // 
            // bImport
            // 
            resources.ApplyResources(this.bImport, "bImport");
            this.bImport.Image = global::StickLogPro.Properties.Resources.edit_add;
            this.bImport.Name = "bImport";
            this.bImport.UseVisualStyleBackColor = true;
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            // 
            // bDelAcq
            // 
            resources.ApplyResources(this.bDelAcq, "bDelAcq");
            this.bDelAcq.Image = global::StickLogPro.Properties.Resources.edit_remove;
            this.bDelAcq.Name = "bDelAcq";
            this.bDelAcq.UseVisualStyleBackColor = true;
            this.bDelAcq.Click += new System.EventHandler(this.bDelAcq_Click);
            // 
            // bExit
            // 
            resources.ApplyResources(this.bExit, "bExit");
            this.bExit.Image = global::StickLogPro.Properties.Resources.cancel;
            this.bExit.Name = "bExit";
            this.bExit.UseVisualStyleBackColor = true;
            this.bExit.Click += new System.EventHandler(this.bExit_Click);
            // 
            // pFilter
            // 
            this.pFilter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pFilter.Controls.Add(this.gbDatabaseFilter);
            resources.ApplyResources(this.pFilter, "pFilter");
            this.pFilter.Name = "pFilter";
            // 
            // gbDatabaseFilter
            // 
            this.gbDatabaseFilter.Controls.Add(this.dtpEnd);
            this.gbDatabaseFilter.Controls.Add(this.dtpStart);
            this.gbDatabaseFilter.Controls.Add(this.cbEndingType);
            this.gbDatabaseFilter.Controls.Add(this.cbStartingType);
            this.gbDatabaseFilter.Controls.Add(this.bResetAll);
            this.gbDatabaseFilter.Controls.Add(this.nudAcqNumber);
            this.gbDatabaseFilter.Controls.Add(this.bApply);
            this.gbDatabaseFilter.Controls.Add(this.cbOperator);
            this.gbDatabaseFilter.Controls.Add(this.cbReceiver);
            this.gbDatabaseFilter.Controls.Add(this.cbSender);
            this.gbDatabaseFilter.Controls.Add(this.lOperator);
            this.gbDatabaseFilter.Controls.Add(this.lReceiver);
            this.gbDatabaseFilter.Controls.Add(this.lSender);
            this.gbDatabaseFilter.Controls.Add(this.cbAcqNum);
            this.gbDatabaseFilter.Controls.Add(this.lAcqNum);
            this.gbDatabaseFilter.Controls.Add(this.lStop);
            this.gbDatabaseFilter.Controls.Add(this.lStart);
            this.gbDatabaseFilter.Controls.Add(this.cbType);
            this.gbDatabaseFilter.Controls.Add(this.cbSerNum);
            this.gbDatabaseFilter.Controls.Add(this.cbName);
            this.gbDatabaseFilter.Controls.Add(this.lType);
            this.gbDatabaseFilter.Controls.Add(this.lSerNum);
            this.gbDatabaseFilter.Controls.Add(this.lLoggerName);
            resources.ApplyResources(this.gbDatabaseFilter, "gbDatabaseFilter");
            this.gbDatabaseFilter.ForeColor = System.Drawing.Color.SteelBlue;
            this.gbDatabaseFilter.Name = "gbDatabaseFilter";
            this.gbDatabaseFilter.TabStop = false;
            this.gbDatabaseFilter.Enter += new System.EventHandler(this.gbDatabaseFilter_Enter);
            // 
            // dtpEnd
            // 
            resources.ApplyResources(this.dtpEnd, "dtpEnd");
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpEnd.Name = "dtpEnd";
            // 
            // dtpStart
            // 
            resources.ApplyResources(this.dtpStart, "dtpStart");
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpStart.Name = "dtpStart";
            // 
            // cbEndingType
            // 
            this.cbEndingType.FormattingEnabled = true;
            this.cbEndingType.Items.AddRange(new object[] {
            resources.GetString("cbEndingType.Items"),
            resources.GetString("cbEndingType.Items1"),
            resources.GetString("cbEndingType.Items2")});
            resources.ApplyResources(this.cbEndingType, "cbEndingType");
            this.cbEndingType.Name = "cbEndingType";
            // 
            // cbStartingType
            // 
            this.cbStartingType.FormattingEnabled = true;
            this.cbStartingType.Items.AddRange(new object[] {
            resources.GetString("cbStartingType.Items"),
            resources.GetString("cbStartingType.Items1"),
            resources.GetString("cbStartingType.Items2")});
            resources.ApplyResources(this.cbStartingType, "cbStartingType");
            this.cbStartingType.Name = "cbStartingType";
            // 
            // bResetAll
            // 
            resources.ApplyResources(this.bResetAll, "bResetAll");
            this.bResetAll.Image = global::StickLogPro.Properties.Resources.reload;
            this.bResetAll.Name = "bResetAll";
            this.bResetAll.UseVisualStyleBackColor = true;
            this.bResetAll.Click += new System.EventHandler(this.bResetAll_Click);
            // 
            // nudAcqNumber
            // 
            resources.ApplyResources(this.nudAcqNumber, "nudAcqNumber");
            this.nudAcqNumber.Maximum = new decimal(new int[] {
            2730,
            0,
            0,
            0});
            this.nudAcqNumber.Name = "nudAcqNumber";
            // 
            // bApply
            // 
            resources.ApplyResources(this.bApply, "bApply");
            this.bApply.Image = global::StickLogPro.Properties.Resources.button_ok;
            this.bApply.Name = "bApply";
            this.bApply.UseVisualStyleBackColor = true;
            this.bApply.Click += new System.EventHandler(this.bApply_Click_1);
            // 
            // cbOperator
            // 
            this.cbOperator.FormattingEnabled = true;
            resources.ApplyResources(this.cbOperator, "cbOperator");
            this.cbOperator.Name = "cbOperator";
            // 
            // cbReceiver
            // 
            this.cbReceiver.FormattingEnabled = true;
            resources.ApplyResources(this.cbReceiver, "cbReceiver");
            this.cbReceiver.Name = "cbReceiver";
            // 
            // cbSender
            // 
            this.cbSender.FormattingEnabled = true;
            resources.ApplyResources(this.cbSender, "cbSender");
            this.cbSender.Name = "cbSender";
            // 
            // lOperator
            // 
            resources.ApplyResources(this.lOperator, "lOperator");
            this.lOperator.Name = "lOperator";
            // 
            // lReceiver
            // 
            resources.ApplyResources(this.lReceiver, "lReceiver");
            this.lReceiver.Name = "lReceiver";
            // 
            // lSender
            // 
            resources.ApplyResources(this.lSender, "lSender");
            this.lSender.Name = "lSender";
            // 
            // cbAcqNum
            // 
            this.cbAcqNum.FormattingEnabled = true;
            this.cbAcqNum.Items.AddRange(new object[] {
            resources.GetString("cbAcqNum.Items"),
            resources.GetString("cbAcqNum.Items1"),
            resources.GetString("cbAcqNum.Items2")});
            resources.ApplyResources(this.cbAcqNum, "cbAcqNum");
            this.cbAcqNum.Name = "cbAcqNum";
            // 
            // lAcqNum
            // 
            resources.ApplyResources(this.lAcqNum, "lAcqNum");
            this.lAcqNum.Name = "lAcqNum";
            // 
            // lStop
            // 
            resources.ApplyResources(this.lStop, "lStop");
            this.lStop.Name = "lStop";
            this.lStop.Click += new System.EventHandler(this.lStop_Click);
            // 
            // lStart
            // 
            resources.ApplyResources(this.lStart, "lStart");
            this.lStart.Name = "lStart";
            this.lStart.Click += new System.EventHandler(this.lStart_Click);
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            resources.ApplyResources(this.cbType, "cbType");
            this.cbType.Name = "cbType";
            // 
            // cbSerNum
            // 
            this.cbSerNum.FormattingEnabled = true;
            resources.ApplyResources(this.cbSerNum, "cbSerNum");
            this.cbSerNum.Name = "cbSerNum";
            // 
            // cbName
            // 
            this.cbName.FormattingEnabled = true;
            resources.ApplyResources(this.cbName, "cbName");
            this.cbName.Name = "cbName";
            this.cbName.SelectedIndexChanged += new System.EventHandler(this.cbName_SelectedIndexChanged);
            // 
            // lType
            // 
            resources.ApplyResources(this.lType, "lType");
            this.lType.Name = "lType";
            // 
            // lSerNum
            // 
            resources.ApplyResources(this.lSerNum, "lSerNum");
            this.lSerNum.Name = "lSerNum";
            // 
            // lLoggerName
            // 
            resources.ApplyResources(this.lLoggerName, "lLoggerName");
            this.lLoggerName.Name = "lLoggerName";
            // 
            // pList
            // 
            this.pList.Controls.Add(this.lMessage);
            this.pList.Controls.Add(this.dgvMissions);
            this.pList.Controls.Add(this.pFilter);
            resources.ApplyResources(this.pList, "pList");
            this.pList.Name = "pList";
            // 
            // lMessage
            // 
            resources.ApplyResources(this.lMessage, "lMessage");
            this.lMessage.ForeColor = System.Drawing.Color.SteelBlue;
            this.lMessage.Name = "lMessage";
            // 
            // dgvMissions
            // 
            this.dgvMissions.AllowUserToAddRows = false;
            this.dgvMissions.AllowUserToDeleteRows = false;
            this.dgvMissions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMissions.BackgroundColor = System.Drawing.Color.LightSteelBlue;
            this.dgvMissions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMissions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dlIndex,
            this.dlName,
            this.dlSerNum,
            this.dlType,
            this.dlStart,
            this.dlStop,
            this.dlNumAcq,
            this.dlSender,
            this.dlReceiver,
            this.dlOperator});
            resources.ApplyResources(this.dgvMissions, "dgvMissions");
            this.dgvMissions.Name = "dgvMissions";
            this.dgvMissions.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMissions.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMissions.RowHeadersVisible = false;
            this.dgvMissions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMissions.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMissions_CellDoubleClick);
            this.dgvMissions.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMissions_RowHeaderMouseDoubleClick);
            this.dgvMissions.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMissions_CellContentClick);
            // 
            // dlIndex
            // 
            this.dlIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlIndex, "dlIndex");
            this.dlIndex.Name = "dlIndex";
            this.dlIndex.ReadOnly = true;
            // 
            // dlName
            // 
            this.dlName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlName, "dlName");
            this.dlName.Name = "dlName";
            this.dlName.ReadOnly = true;
            // 
            // dlSerNum
            // 
            this.dlSerNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlSerNum, "dlSerNum");
            this.dlSerNum.Name = "dlSerNum";
            this.dlSerNum.ReadOnly = true;
            // 
            // dlType
            // 
            this.dlType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlType, "dlType");
            this.dlType.Name = "dlType";
            this.dlType.ReadOnly = true;
            // 
            // dlStart
            // 
            this.dlStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlStart, "dlStart");
            this.dlStart.Name = "dlStart";
            this.dlStart.ReadOnly = true;
            // 
            // dlStop
            // 
            this.dlStop.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlStop, "dlStop");
            this.dlStop.Name = "dlStop";
            this.dlStop.ReadOnly = true;
            // 
            // dlNumAcq
            // 
            this.dlNumAcq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlNumAcq, "dlNumAcq");
            this.dlNumAcq.Name = "dlNumAcq";
            this.dlNumAcq.ReadOnly = true;
            // 
            // dlSender
            // 
            this.dlSender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlSender, "dlSender");
            this.dlSender.Name = "dlSender";
            this.dlSender.ReadOnly = true;
            // 
            // dlReceiver
            // 
            this.dlReceiver.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlReceiver, "dlReceiver");
            this.dlReceiver.Name = "dlReceiver";
            this.dlReceiver.ReadOnly = true;
            // 
            // dlOperator
            // 
            this.dlOperator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dlOperator, "dlOperator");
            this.dlOperator.Name = "dlOperator";
            this.dlOperator.ReadOnly = true;
            // 
            // ofdImportMission
            // 
            resources.ApplyResources(this.ofdImportMission, "ofdImportMission");
            this.ofdImportMission.Multiselect = true;
            // 
            // fDataBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pList);
            this.Controls.Add(this.pBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "fDataBase";
            this.Shown += new System.EventHandler(this.fDataBase_Shown);
            this.pBottom.ResumeLayout(false);
            this.pFilter.ResumeLayout(false);
            this.gbDatabaseFilter.ResumeLayout(false);
            this.gbDatabaseFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcqNumber)).EndInit();
            this.pList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMissions)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Panel pFilter;
        private System.Windows.Forms.Panel pList;
        private System.Windows.Forms.DataGridView dgvMissions;
        private System.Windows.Forms.Button bExit;
        private System.Windows.Forms.GroupBox gbDatabaseFilter;
        private System.Windows.Forms.Label lSerNum;
        private System.Windows.Forms.Label lLoggerName;
        private System.Windows.Forms.ComboBox cbOperator;
        private System.Windows.Forms.ComboBox cbReceiver;
        private System.Windows.Forms.ComboBox cbSender;
        private System.Windows.Forms.Label lOperator;
        private System.Windows.Forms.Label lReceiver;
        private System.Windows.Forms.Label lSender;
        private System.Windows.Forms.ComboBox cbAcqNum;
        private System.Windows.Forms.Label lAcqNum;
        private System.Windows.Forms.Label lStop;
        private System.Windows.Forms.Label lStart;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.ComboBox cbSerNum;
        private System.Windows.Forms.ComboBox cbName;
        private System.Windows.Forms.Label lType;
        private System.Windows.Forms.Button bDelAcq;
        private System.Windows.Forms.Button bApply;
        private System.Windows.Forms.Button bImport;
        private System.Windows.Forms.NumericUpDown nudAcqNumber;
        private System.Windows.Forms.Button bResetAll;
        private System.Windows.Forms.ComboBox cbEndingType;
        private System.Windows.Forms.ComboBox cbStartingType;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.OpenFileDialog ofdImportMission;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlSerNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlStop;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlNumAcq;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlSender;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlReceiver;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlOperator;
        private System.Windows.Forms.Label lMessage;
    }
}
