using SelnoVel.Stars.Forms;

namespace SelnoVel.Stars.Forms {
    partial class StudentAccountPrintWindow {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudentAccountPrintWindow));
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ClearButton = new System.Windows.Forms.Button();
            this.dateAsOf = new AdvancedDateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.comboStatus = new System.Windows.Forms.ComboBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.studentAccountPrint = new SelnoVel.Stars.DataSets.StudentAccountPrint();
            this.dataGrid = new StarsDataGridView();
            this.STUD_NO_TEXTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aGENTCODEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.aGENTNAMEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.cOURSENAMEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.cOURSECODEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.cRTNAMEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.sTDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNDDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTDUEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUEDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fEENAMEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.fEEDEFNODataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.InstallmentSequenceNoColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.HasMultipleInstallmentsColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.dUEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.StudentAccountPrintTableAdapters.CRSE_TYPETableAdapter();
            this.dUETableAdapter = new SelnoVel.Stars.DataSets.StudentAccountPrintTableAdapters.DUETableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).BeginInit();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.studentAccountPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dUEBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            this.TopSplit.Size = new System.Drawing.Size(989, 424);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(989, 457);
            this.MainSplit.SplitterDistance = 424;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(889, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(889, 32);
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
            this.DataGridSplitter.Margin = new System.Windows.Forms.Padding(4);
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DataGridSplitter.Panel1
            // 
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            // 
            // DataGridSplitter.Panel2
            // 
            this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
            this.DataGridSplitter.Size = new System.Drawing.Size(862, 424);
            this.DataGridSplitter.SplitterDistance = 60;
            this.DataGridSplitter.SplitterWidth = 5;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 204F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.dateAsOf, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboStatus, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelLocation, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboFaculty, 4, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(862, 60);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Location = new System.Drawing.Point(774, 16);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.ClearButton.Name = "ClearButton";
            this.tableLayoutPanel4.SetRowSpan(this.ClearButton, 2);
            this.ClearButton.Size = new System.Drawing.Size(81, 28);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // dateAsOf
            // 
            this.dateAsOf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.dateAsOf.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateAsOf.Location = new System.Drawing.Point(455, 4);
            this.dateAsOf.Margin = new System.Windows.Forms.Padding(4);
            this.dateAsOf.Name = "dateAsOf";
            this.dateAsOf.Size = new System.Drawing.Size(173, 22);
            this.dateAsOf.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 6);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "Enrolment Status";
            // 
            // comboStatus
            // 
            this.comboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.comboStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStatus.FormattingEnabled = true;
            this.comboStatus.Location = new System.Drawing.Point(132, 4);
            this.comboStatus.Margin = new System.Windows.Forms.Padding(4);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Size = new System.Drawing.Size(196, 24);
            this.comboStatus.TabIndex = 4;
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(62, 36);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(62, 17);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(132, 34);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(196, 24);
            this.comboLocation.TabIndex = 4;
            this.comboLocation.SelectedValueChanged += new System.EventHandler(this.comboLocation_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(376, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Due As At";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(394, 36);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Faculty";
            // 
            // comboFaculty
            // 
            this.comboFaculty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(455, 34);
            this.comboFaculty.Margin = new System.Windows.Forms.Padding(4);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(173, 24);
            this.comboFaculty.TabIndex = 4;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.studentAccountPrint;
            // 
            // studentAccountPrint
            // 
            this.studentAccountPrint.DataSetName = "StudentAccountPrint";
            this.studentAccountPrint.EnforceConstraints = false;
            this.studentAccountPrint.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowGrouping = false;
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.STUD_NO_TEXTColumn,
            this.FNAMEColumn,
            this.MNAMEColumn,
            this.LNAMEColumn,
            this.aGENTCODEDataGridViewTextBoxColumn,
            this.aGENTNAMEDataGridViewTextBoxColumn,
            this.cOURSENAMEDataGridViewTextBoxColumn,
            this.cOURSECODEDataGridViewTextBoxColumn,
            this.cRTNAMEDataGridViewTextBoxColumn,
            this.sTDATEDataGridViewTextBoxColumn,
            this.eNDDATEDataGridViewTextBoxColumn,
            this.aMOUNTDUEDataGridViewTextBoxColumn,
            this.dUEDATEDataGridViewTextBoxColumn,
            this.fEENAMEDataGridViewTextBoxColumn,
            this.fEEDEFNODataGridViewTextBoxColumn,
            this.InstallmentSequenceNoColumn,
            this.HasMultipleInstallmentsColumn});
            this.dataGrid.DataSource = this.dUEBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = StarsDataGridViewIdentifiers.StudentAccountPrint;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersWidth = 20;
            this.dataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrid.RowTemplate.Height = 20;
            this.dataGrid.RowTemplate.ReadOnly = true;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(862, 359);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            this.dataGrid.Sorted += new System.EventHandler(this.dataGrid_Sorted);
            // 
            // STUD_NO_TEXTColumn
            // 
            this.STUD_NO_TEXTColumn.DataPropertyName = "STUD_NO_TEXT";
            this.STUD_NO_TEXTColumn.HeaderText = "Stud No";
            this.STUD_NO_TEXTColumn.Name = "STUD_NO_TEXTColumn";
            this.STUD_NO_TEXTColumn.ReadOnly = true;
            // 
            // FNAMEColumn
            // 
            this.FNAMEColumn.DataPropertyName = "FNAME";
            this.FNAMEColumn.HeaderText = "First Name";
            this.FNAMEColumn.Name = "FNAMEColumn";
            this.FNAMEColumn.ReadOnly = true;
            // 
            // MNAMEColumn
            // 
            this.MNAMEColumn.DataPropertyName = "MNAME";
            this.MNAMEColumn.HeaderText = "Middle Name";
            this.MNAMEColumn.Name = "MNAMEColumn";
            this.MNAMEColumn.ReadOnly = true;
            this.MNAMEColumn.Visible = false;
            // 
            // LNAMEColumn
            // 
            this.LNAMEColumn.DataPropertyName = "LNAME";
            this.LNAMEColumn.HeaderText = "Last Name";
            this.LNAMEColumn.Name = "LNAMEColumn";
            this.LNAMEColumn.ReadOnly = true;
            // 
            // aGENTCODEDataGridViewTextBoxColumn
            // 
            this.aGENTCODEDataGridViewTextBoxColumn.DataPropertyName = "AGENT_CODE";
            this.aGENTCODEDataGridViewTextBoxColumn.HeaderText = "Agent Code";
            this.aGENTCODEDataGridViewTextBoxColumn.Name = "aGENTCODEDataGridViewTextBoxColumn";
            this.aGENTCODEDataGridViewTextBoxColumn.ReadOnly = true;
            this.aGENTCODEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aGENTCODEDataGridViewTextBoxColumn.Visible = false;
            // 
            // aGENTNAMEDataGridViewTextBoxColumn
            // 
            this.aGENTNAMEDataGridViewTextBoxColumn.DataPropertyName = "AGENT_NAME";
            this.aGENTNAMEDataGridViewTextBoxColumn.HeaderText = "Agent Name";
            this.aGENTNAMEDataGridViewTextBoxColumn.Name = "aGENTNAMEDataGridViewTextBoxColumn";
            this.aGENTNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.aGENTNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cOURSENAMEDataGridViewTextBoxColumn
            // 
            this.cOURSENAMEDataGridViewTextBoxColumn.DataPropertyName = "COURSE_NAME";
            this.cOURSENAMEDataGridViewTextBoxColumn.HeaderText = "Course Name";
            this.cOURSENAMEDataGridViewTextBoxColumn.Name = "cOURSENAMEDataGridViewTextBoxColumn";
            this.cOURSENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cOURSENAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cOURSECODEDataGridViewTextBoxColumn
            // 
            this.cOURSECODEDataGridViewTextBoxColumn.DataPropertyName = "COURSE_CODE";
            this.cOURSECODEDataGridViewTextBoxColumn.HeaderText = "Course Code";
            this.cOURSECODEDataGridViewTextBoxColumn.Name = "cOURSECODEDataGridViewTextBoxColumn";
            this.cOURSECODEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cOURSECODEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cOURSECODEDataGridViewTextBoxColumn.Visible = false;
            // 
            // cRTNAMEDataGridViewTextBoxColumn
            // 
            this.cRTNAMEDataGridViewTextBoxColumn.DataPropertyName = "CRT_NAME";
            this.cRTNAMEDataGridViewTextBoxColumn.HeaderText = "Faculty";
            this.cRTNAMEDataGridViewTextBoxColumn.Name = "cRTNAMEDataGridViewTextBoxColumn";
            this.cRTNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cRTNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // sTDATEDataGridViewTextBoxColumn
            // 
            this.sTDATEDataGridViewTextBoxColumn.DataPropertyName = "ST_DATE";
            dataGridViewCellStyle2.Format = "d";
            this.sTDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.sTDATEDataGridViewTextBoxColumn.HeaderText = "Start";
            this.sTDATEDataGridViewTextBoxColumn.Name = "sTDATEDataGridViewTextBoxColumn";
            this.sTDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eNDDATEDataGridViewTextBoxColumn
            // 
            this.eNDDATEDataGridViewTextBoxColumn.DataPropertyName = "END_DATE";
            dataGridViewCellStyle3.Format = "d";
            this.eNDDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.eNDDATEDataGridViewTextBoxColumn.HeaderText = "Finish";
            this.eNDDATEDataGridViewTextBoxColumn.Name = "eNDDATEDataGridViewTextBoxColumn";
            this.eNDDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aMOUNTDUEDataGridViewTextBoxColumn
            // 
            this.aMOUNTDUEDataGridViewTextBoxColumn.DataPropertyName = "AMOUNT_DUE";
            dataGridViewCellStyle4.Format = "c";
            this.aMOUNTDUEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.aMOUNTDUEDataGridViewTextBoxColumn.HeaderText = "Amount Due";
            this.aMOUNTDUEDataGridViewTextBoxColumn.Name = "aMOUNTDUEDataGridViewTextBoxColumn";
            this.aMOUNTDUEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dUEDATEDataGridViewTextBoxColumn
            // 
            this.dUEDATEDataGridViewTextBoxColumn.DataPropertyName = "DUE_DATE";
            dataGridViewCellStyle5.Format = "d";
            this.dUEDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.dUEDATEDataGridViewTextBoxColumn.HeaderText = "Due Date";
            this.dUEDATEDataGridViewTextBoxColumn.Name = "dUEDATEDataGridViewTextBoxColumn";
            this.dUEDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fEENAMEDataGridViewTextBoxColumn
            // 
            this.fEENAMEDataGridViewTextBoxColumn.DataPropertyName = "FEE_NAME";
            this.fEENAMEDataGridViewTextBoxColumn.HeaderText = "Fee";
            this.fEENAMEDataGridViewTextBoxColumn.Name = "fEENAMEDataGridViewTextBoxColumn";
            this.fEENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.fEENAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // fEEDEFNODataGridViewTextBoxColumn
            // 
            this.fEEDEFNODataGridViewTextBoxColumn.DataPropertyName = "FEE_DEF_NO";
            this.fEEDEFNODataGridViewTextBoxColumn.HeaderText = "Fee Type";
            this.fEEDEFNODataGridViewTextBoxColumn.Name = "fEEDEFNODataGridViewTextBoxColumn";
            this.fEEDEFNODataGridViewTextBoxColumn.ReadOnly = true;
            this.fEEDEFNODataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // InstallmentSequenceNoColumn
            // 
            this.InstallmentSequenceNoColumn.DataPropertyName = "InstallmentSequenceNo";
            this.InstallmentSequenceNoColumn.HeaderText = "Installment";
            this.InstallmentSequenceNoColumn.Name = "InstallmentSequenceNoColumn";
            this.InstallmentSequenceNoColumn.ReadOnly = true;
            this.InstallmentSequenceNoColumn.Visible = false;
            // 
            // HasMultipleInstallmentsColumn
            // 
            this.HasMultipleInstallmentsColumn.DataPropertyName = "HasMultipleInstallments";
            this.HasMultipleInstallmentsColumn.HeaderText = "Multiple Installments?";
            this.HasMultipleInstallmentsColumn.Name = "HasMultipleInstallmentsColumn";
            this.HasMultipleInstallmentsColumn.ReadOnly = true;
            this.HasMultipleInstallmentsColumn.Visible = false;
            // 
            // dUEBindingSource
            // 
            this.dUEBindingSource.DataMember = "DUE";
            this.dUEBindingSource.DataSource = this.studentAccountPrint;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // dUETableAdapter
            // 
            this.dUETableAdapter.ClearBeforeFill = true;
            // 
            // StudentAccountPrintWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(989, 457);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(994, 285);
            this.Name = "StudentAccountPrintWindow";
            this.Text = "Outstanding Fees Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).EndInit();
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.studentAccountPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dUEBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private StarsDataGridView dataGrid;
        private AdvancedDateTimePicker dateAsOf;
        private System.Windows.Forms.ComboBox comboStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboFaculty;
        private DataSets.StudentAccountPrint studentAccountPrint;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private SelnoVel.Stars.DataSets.StudentAccountPrintTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private UIThreadSafeBindingSource dUEBindingSource;
        private SelnoVel.Stars.DataSets.StudentAccountPrintTableAdapters.DUETableAdapter dUETableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn STUD_NO_TEXTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LNAMEColumn;
        private DataGridViewAutoFilterTextBoxColumn aGENTCODEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn aGENTNAMEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn cOURSENAMEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn cOURSECODEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn cRTNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eNDDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aMOUNTDUEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dUEDATEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn fEENAMEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn fEEDEFNODataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn InstallmentSequenceNoColumn;
        private DataGridViewAutoFilterTextBoxColumn HasMultipleInstallmentsColumn;
    }
}
