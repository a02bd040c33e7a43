namespace MySql2DoNet
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHost = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblUid = new System.Windows.Forms.Label();
            this.txtUid = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lstDataBase = new System.Windows.Forms.ListBox();
            this.lstTable = new System.Windows.Forms.ListBox();
            this.dgvColumns = new System.Windows.Forms.DataGridView();
            this.colChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKey = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNameSpace = new System.Windows.Forms.Label();
            this.txtNameSpace = new System.Windows.Forms.TextBox();
            this.lblClassName = new System.Windows.Forms.Label();
            this.txtClassName = new System.Windows.Forms.TextBox();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.lblWay = new System.Windows.Forms.Label();
            this.cboWay = new System.Windows.Forms.ComboBox();
            this.chkCatch = new System.Windows.Forms.CheckBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(12, 15);
            this.lblHost.Name = "lblHost";
            this.lblHost.Text = "Host";
            // 
            // txtHost
            // 
            this.txtHost.Location = new System.Drawing.Point(50, 12);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(130, 21);
            this.txtHost.TabIndex = 0;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(190, 15);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(225, 12);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(50, 21);
            this.txtPort.TabIndex = 1;
            // 
            // lblUid
            // 
            this.lblUid.AutoSize = true;
            this.lblUid.Location = new System.Drawing.Point(285, 15);
            this.lblUid.Name = "lblUid";
            this.lblUid.Text = "Uid";
            // 
            // txtUid
            // 
            this.txtUid.Location = new System.Drawing.Point(315, 12);
            this.txtUid.Name = "txtUid";
            this.txtUid.Size = new System.Drawing.Size(100, 21);
            this.txtUid.TabIndex = 2;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(425, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(490, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(110, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(610, 10);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(80, 25);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lstDataBase
            // 
            this.lstDataBase.Location = new System.Drawing.Point(12, 45);
            this.lstDataBase.Name = "lstDataBase";
            this.lstDataBase.Size = new System.Drawing.Size(180, 250);
            this.lstDataBase.TabIndex = 5;
            this.lstDataBase.SelectedIndexChanged += new System.EventHandler(this.lstDataBase_SelectedIndexChanged);
            // 
            // lstTable
            // 
            this.lstTable.Location = new System.Drawing.Point(12, 305);
            this.lstTable.Name = "lstTable";
            this.lstTable.Size = new System.Drawing.Size(180, 283);
            this.lstTable.TabIndex = 6;
            this.lstTable.SelectedIndexChanged += new System.EventHandler(this.lstTable_SelectedIndexChanged);
            // 
            // dgvColumns
            // 
            this.dgvColumns.AllowUserToAddRows = false;
            this.dgvColumns.AllowUserToDeleteRows = false;
            this.dgvColumns.AutoGenerateColumns = false;
            this.dgvColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChecked,
            this.colName,
            this.colType,
            this.colKey,
            this.colComment});
            this.dgvColumns.Location = new System.Drawing.Point(200, 45);
            this.dgvColumns.Name = "dgvColumns";
            this.dgvColumns.RowHeadersVisible = false;
            this.dgvColumns.Size = new System.Drawing.Size(648, 300);
            this.dgvColumns.TabIndex = 7;
            this.dgvColumns.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvColumns_CurrentCellDirtyStateChanged);
            // 
            // colChecked
            // 
            this.colChecked.DataPropertyName = "Checked";
            this.colChecked.HeaderText = "";
            this.colChecked.Name = "colChecked";
            this.colChecked.Width = 30;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 150;
            // 
            // colType
            // 
            this.colType.DataPropertyName = "Type";
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // colKey
            // 
            this.colKey.DataPropertyName = "IsPrimarykey";
            this.colKey.HeaderText = "Key";
            this.colKey.Name = "colKey";
            this.colKey.ReadOnly = true;
            this.colKey.Width = 40;
            // 
            // colComment
            // 
            this.colComment.DataPropertyName = "Comment";
            this.colComment.HeaderText = "Comment";
            this.colComment.Name = "colComment";
            this.colComment.ReadOnly = true;
            this.colComment.Width = 300;
            // 
            // lblNameSpace
            // 
            this.lblNameSpace.AutoSize = true;
            this.lblNameSpace.Location = new System.Drawing.Point(200, 358);
            this.lblNameSpace.Name = "lblNameSpace";
            this.lblNameSpace.Text = "Name space";
            // 
            // txtNameSpace
            // 
            this.txtNameSpace.Location = new System.Drawing.Point(280, 355);
            this.txtNameSpace.Name = "txtNameSpace";
            this.txtNameSpace.Size = new System.Drawing.Size(150, 21);
            this.txtNameSpace.TabIndex = 8;
            this.txtNameSpace.Text = "MyApp";
            // 
            // lblClassName
            // 
            this.lblClassName.AutoSize = true;
            this.lblClassName.Location = new System.Drawing.Point(440, 358);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Text = "Class name";
            // 
            // txtClassName
            // 
            this.txtClassName.Location = new System.Drawing.Point(520, 355);
            this.txtClassName.Name = "txtClassName";
            this.txtClassName.Size = new System.Drawing.Size(150, 21);
            this.txtClassName.TabIndex = 9;
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new System.Drawing.Point(200, 388);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Text = "Save folder";
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new System.Drawing.Point(280, 385);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new System.Drawing.Size(390, 21);
            this.txtSavePath.TabIndex = 10;
            // 
            // lblWay
            // 
            this.lblWay.AutoSize = true;
            this.lblWay.Location = new System.Drawing.Point(200, 418);
            this.lblWay.Name = "lblWay";
            this.lblWay.Text = "Way";
            // 
            // cboWay
            // 
            this.cboWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWay.Location = new System.Drawing.Point(280, 415);
            this.cboWay.Name = "cboWay";
            this.cboWay.Size = new System.Drawing.Size(150, 21);
            this.cboWay.TabIndex = 11;
            // 
            // chkCatch
            // 
            this.chkCatch.AutoSize = true;
            this.chkCatch.Location = new System.Drawing.Point(440, 417);
            this.chkCatch.Name = "chkCatch";
            this.chkCatch.TabIndex = 12;
            this.chkCatch.Text = "Cached PHP BLL";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(680, 413);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(90, 25);
            this.btnGenerate.TabIndex = 13;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(200, 450);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.Size = new System.Drawing.Size(648, 138);
            this.txtResult.TabIndex = 14;
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(860, 600);
            this.Controls.Add(this.lblHost);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblUid);
            this.Controls.Add(this.txtUid);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lstDataBase);
            this.Controls.Add(this.lstTable);
            this.Controls.Add(this.dgvColumns);
            this.Controls.Add(this.lblNameSpace);
            this.Controls.Add(this.txtNameSpace);
            this.Controls.Add(this.lblClassName);
            this.Controls.Add(this.txtClassName);
            this.Controls.Add(this.lblSavePath);
            this.Controls.Add(this.txtSavePath);
            this.Controls.Add(this.lblWay);
            this.Controls.Add(this.cboWay);
            this.Controls.Add(this.chkCatch);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.txtResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MySql2DoNet";
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHost;
        internal System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label lblPort;
        internal System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblUid;
        internal System.Windows.Forms.TextBox txtUid;
        private System.Windows.Forms.Label lblPassword;
        internal System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnConnect;
        internal System.Windows.Forms.ListBox lstDataBase;
        internal System.Windows.Forms.ListBox lstTable;
        internal System.Windows.Forms.DataGridView dgvColumns;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComment;
        private System.Windows.Forms.Label lblNameSpace;
        internal System.Windows.Forms.TextBox txtNameSpace;
        private System.Windows.Forms.Label lblClassName;
        internal System.Windows.Forms.TextBox txtClassName;
        private System.Windows.Forms.Label lblSavePath;
        internal System.Windows.Forms.TextBox txtSavePath;
        private System.Windows.Forms.Label lblWay;
        internal System.Windows.Forms.ComboBox cboWay;
        internal System.Windows.Forms.CheckBox chkCatch;
        private System.Windows.Forms.Button btnGenerate;
        internal System.Windows.Forms.TextBox txtResult;
    }
}
