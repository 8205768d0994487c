namespace SelnoVel.Stars.Forms
{
    partial class StudentSearchWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextSNo = new System.Windows.Forms.Label();
            this.textSNo = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextFName = new System.Windows.Forms.Label();
            this.textFName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextMName = new System.Windows.Forms.Label();
            this.textMName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextLName = new System.Windows.Forms.Label();
            this.textLName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextNickname = new System.Windows.Forms.Label();
            this.textNickname = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextEmail = new System.Windows.Forms.Label();
            this.textEmail = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelComboLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.SearchButton = new System.Windows.Forms.Button();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.eXTSTNColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gENDERColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dOBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTUDENTBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.studentSimple = new SelnoVel.Stars.DataSets.StudentSimple();
            this.sTUDENTTableAdapter = new SelnoVel.Stars.DataSets.StudentSimpleTableAdapters.STUDENTTableAdapter();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTUDENTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.studentSimple)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.labelTextSNo, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textSNo, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextFName, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.textFName, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextMName, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.textMName, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextLName, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.textLName, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelTextNickname, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.textNickname, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelTextEmail, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.textEmail, 5, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelComboLocation, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.SearchButton, 6, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
            this.DataGridSplitter.SplitterDistance = 94;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // labelTextSNo
            // 
            this.labelTextSNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextSNo.AutoSize = true;
            this.labelTextSNo.Name = "labelTextSNo";
            this.labelTextSNo.Text = "Student No";
            // 
            // textSNo
            // 
            this.textSNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textSNo.Name = "textSNo";
            this.textSNo.TabIndex = 0;
            this.textSNo.Size = new System.Drawing.Size(121, 20);
            this.textSNo.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelTextFName
            // 
            this.labelTextFName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextFName.AutoSize = true;
            this.labelTextFName.Name = "labelTextFName";
            this.labelTextFName.Text = "First Name";
            // 
            // textFName
            // 
            this.textFName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textFName.Name = "textFName";
            this.textFName.TabIndex = 1;
            this.textFName.Size = new System.Drawing.Size(121, 20);
            this.textFName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelTextMName
            // 
            this.labelTextMName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextMName.AutoSize = true;
            this.labelTextMName.Name = "labelTextMName";
            this.labelTextMName.Text = "Middle Name";
            // 
            // textMName
            // 
            this.textMName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textMName.Name = "textMName";
            this.textMName.TabIndex = 2;
            this.textMName.Size = new System.Drawing.Size(121, 20);
            this.textMName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelTextLName
            // 
            this.labelTextLName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextLName.AutoSize = true;
            this.labelTextLName.Name = "labelTextLName";
            this.labelTextLName.Text = "Last Name";
            // 
            // textLName
            // 
            this.textLName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textLName.Name = "textLName";
            this.textLName.TabIndex = 3;
            this.textLName.Size = new System.Drawing.Size(121, 20);
            this.textLName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelTextNickname
            // 
            this.labelTextNickname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextNickname.AutoSize = true;
            this.labelTextNickname.Name = "labelTextNickname";
            this.labelTextNickname.Text = "Nickname";
            // 
            // textNickname
            // 
            this.textNickname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textNickname.Name = "textNickname";
            this.textNickname.TabIndex = 4;
            this.textNickname.Size = new System.Drawing.Size(121, 20);
            this.textNickname.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelTextEmail
            // 
            this.labelTextEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextEmail.AutoSize = true;
            this.labelTextEmail.Name = "labelTextEmail";
            this.labelTextEmail.Text = "Email";
            // 
            // textEmail
            // 
            this.textEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEmail.Name = "textEmail";
            this.textEmail.TabIndex = 5;
            this.textEmail.Size = new System.Drawing.Size(121, 20);
            this.textEmail.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelComboLocation
            // 
            this.labelComboLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboLocation.AutoSize = true;
            this.labelComboLocation.Name = "labelComboLocation";
            this.labelComboLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.TabIndex = 6;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Size = new System.Drawing.Size(121, 21);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(64, 23);
            this.ClearButton.TabIndex = 7;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // SearchButton
            // 
            this.SearchButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(64, 23);
            this.SearchButton.Text = "&Search";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eXTSTNColumn,
            this.fNAMEColumn,
            this.mNAMEColumn,
            this.lNAMEColumn,
            this.gENDERColumn,
            this.dOBColumn});
            this.dataGrid.DataSource = this.sTUDENTBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.StudentSearch;
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 18;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.TabIndex = 3;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            // 
            // eXTSTNColumn
            // 
            this.eXTSTNColumn.DataPropertyName = "EXT_STN";
            this.eXTSTNColumn.HeaderText = "Student No";
            this.eXTSTNColumn.Name = "eXTSTNColumn";
            this.eXTSTNColumn.ReadOnly = true;
            // 
            // fNAMEColumn
            // 
            this.fNAMEColumn.DataPropertyName = "FNAME";
            this.fNAMEColumn.HeaderText = "First Name";
            this.fNAMEColumn.Name = "fNAMEColumn";
            this.fNAMEColumn.ReadOnly = true;
            // 
            // mNAMEColumn
            // 
            this.mNAMEColumn.DataPropertyName = "MNAME";
            this.mNAMEColumn.HeaderText = "Middle Name";
            this.mNAMEColumn.Name = "mNAMEColumn";
            this.mNAMEColumn.ReadOnly = true;
            // 
            // lNAMEColumn
            // 
            this.lNAMEColumn.DataPropertyName = "LNAME";
            this.lNAMEColumn.HeaderText = "Last Name";
            this.lNAMEColumn.Name = "lNAMEColumn";
            this.lNAMEColumn.ReadOnly = true;
            // 
            // gENDERColumn
            // 
            this.gENDERColumn.DataPropertyName = "GENDER";
            this.gENDERColumn.HeaderText = "Gender";
            this.gENDERColumn.Name = "gENDERColumn";
            this.gENDERColumn.ReadOnly = true;
            // 
            // dOBColumn
            // 
            cellStyle5.Format = "d";
            this.dOBColumn.DefaultCellStyle = cellStyle5;
            this.dOBColumn.DataPropertyName = "DOB";
            this.dOBColumn.HeaderText = "Date of Birth";
            this.dOBColumn.Name = "dOBColumn";
            this.dOBColumn.ReadOnly = true;
            // 
            // sTUDENTBindingSource
            // 
            this.sTUDENTBindingSource.DataMember = "STUDENT";
            this.sTUDENTBindingSource.DataSource = this.studentSimple;
            // 
            // studentSimple
            // 
            this.studentSimple.DataSetName = "StudentSimple";
            this.studentSimple.EnforceConstraints = false;
            // 
            // StudentSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "StudentSearchWindow";
            this.Text = "Student Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTUDENTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.studentSimple)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button SearchButton;
        private SelnoVel.Stars.StarsDataGridView dataGrid;
        private System.Windows.Forms.Label labelTextSNo;
        private SelnoVel.Stars.EnterSensitiveTextBox textSNo;
        private System.Windows.Forms.Label labelTextFName;
        private SelnoVel.Stars.EnterSensitiveTextBox textFName;
        private System.Windows.Forms.Label labelTextMName;
        private SelnoVel.Stars.EnterSensitiveTextBox textMName;
        private System.Windows.Forms.Label labelTextLName;
        private SelnoVel.Stars.EnterSensitiveTextBox textLName;
        private System.Windows.Forms.Label labelTextNickname;
        private SelnoVel.Stars.EnterSensitiveTextBox textNickname;
        private System.Windows.Forms.Label labelTextEmail;
        private SelnoVel.Stars.EnterSensitiveTextBox textEmail;
        private System.Windows.Forms.Label labelComboLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn eXTSTNColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gENDERColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dOBColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource sTUDENTBindingSource;
        private SelnoVel.Stars.DataSets.StudentSimple studentSimple;
        private SelnoVel.Stars.DataSets.StudentSimpleTableAdapters.STUDENTTableAdapter sTUDENTTableAdapter;
    }
}
