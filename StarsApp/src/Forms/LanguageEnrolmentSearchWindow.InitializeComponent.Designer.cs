namespace SelnoVel.Stars.Forms
{
    internal partial class LanguageEnrolmentSearchWindow
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageEnrolmentSearchWindow));
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.textFName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textMName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textLName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textSNo = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comboDateOption = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboLevel = new ReadOnlyComboBox();
            this.comboSession = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ToDatePicker = new AdvancedDateTimePicker();
            this.ToDateLabel = new System.Windows.Forms.Label();
            this.FromDatePicker = new AdvancedDateTimePicker();
            this.OnDateLabel = new System.Windows.Forms.Label();
            this.FromDateLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboClass = new System.Windows.Forms.ComboBox();
            this.lANGCLASSBindingSource = new UIThreadSafeBindingSource(this.components);
            this.languageEnrolSimple = new SelnoVel.Stars.DataSets.LanguageEnrolSimple();
            this.label12 = new System.Windows.Forms.Label();
            this.comboArrived = new System.Windows.Forms.ComboBox();
            this.chkQuickSearch = new System.Windows.Forms.CheckBox();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.sTUDNOTEXTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMP_FullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMP_EMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aRVDDataGridViewTextBoxColumn = new SelnoVel.Stars.FixedDataGridViewCheckBoxColumn();
            this.FNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NICKNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textNickname = new EnterSensitiveTextBox();
            this.labelNickname = new System.Windows.Forms.Label();
            this.MNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOURSECODEDataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.cOURSENAMEDataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.cLASSTYPENODataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.cRTNAMEDataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.lOCATIONNODataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.sTDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNDDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTATUSNODataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.dOBDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AgeColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.BIRTH_MONTH = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.gENDERDataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.cOUNTRYNODataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.aGENTNAMEDataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.lANGUAGENODataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.cURATTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oVRATTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLASS1NAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEACHER_1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLASS2NAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEACHER_2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLASS3NAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEACHER_3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLASS4NAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEACHER_4Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLASS5NAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEACHER_5Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLASS6NAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEACHER_6Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLASS7NAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEACHER_7Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLASS8NAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEACHER_8Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTDUEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BALANCEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STUDENT_BALANCEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vISATYPESDataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.AWARDEDColumn = new SelnoVel.Stars.FixedDataGridViewCheckBoxColumn();
            this.FORM_SIGNEDColumn = new SelnoVel.Stars.FixedDataGridViewCheckBoxColumn();
            this.CUSTOM_1 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CUSTOM_2 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CUSTOM_3 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CUSTOM_4 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CUSTOM_5 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CUSTOM_6 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CUSTOM_7 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CUSTOM_8 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CUSTOM_9 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CUSTOM_10 = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.EMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AGENT_EMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_PHColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_FAXColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MOBILEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_PHColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_FAXColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LatestAttendanceLetterLevel = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.LatestAttendanceLetterDesc = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.LatestAttendanceLetterDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupFromDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupToDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupCurrentAttendance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupOverallAttendance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COE_Code = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.FROM_DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TO_DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CURRENT_PERCENT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OVERALL_PERCENT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oSColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.LADDR1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LADDR2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LADDR3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LSUBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LSTATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LPCODEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OADDR1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OADDR2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OADDR3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OSUBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OSTATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OPCODEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoodleAccess = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lANGUAGEENROLSIMPLEBindingSource1 = new UIThreadSafeBindingSource(this.components);
            this.lANGUAGE_ENROL_SIMPLETableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters.LANGUAGE_ENROL_SIMPLETableAdapter();
            this.lANG_CLASSTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters.LANG_CLASSTableAdapter();
            this.label5 = new System.Windows.Forms.Label();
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
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lANGCLASSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageEnrolSimple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lANGUAGEENROLSIMPLEBindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            this.TopSplit.Size = new System.Drawing.Size(1136, 424);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            // 
            // MainSplit.Panel2
            // 
            this.MainSplit.Panel2.Controls.Add(this.label5);
            this.MainSplit.Size = new System.Drawing.Size(1136, 457);
            this.MainSplit.SplitterDistance = 424;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(1036, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(1036, 32);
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
            this.DataGridSplitter.Size = new System.Drawing.Size(1009, 424);
            this.DataGridSplitter.SplitterDistance = 127;
            this.DataGridSplitter.SplitterWidth = 5;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 8;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelLocation, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.textFName, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.textNickname, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.textLName, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.textSNo, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboDateOption, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label7, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.label8, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.comboLevel, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.comboSession, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.panel1, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.label9, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.comboClass, 3, 4);
            this.tableLayoutPanel4.Controls.Add(this.label12, 4, 4);
            this.tableLayoutPanel4.Controls.Add(this.comboArrived, 5, 4);
            this.tableLayoutPanel4.Controls.Add(this.chkQuickSearch, 4, 0);
            this.tableLayoutPanel4.SetColumnSpan(this.chkQuickSearch, 3);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1009, 127);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Student No";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 29);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "First Name";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 54);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nickname";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 79);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Last Name";
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(42, 105);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(58, 16);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(108, 104);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(179, 24);
            this.comboLocation.TabIndex = 4;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // textFName
            // 
            this.textFName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textFName.Location = new System.Drawing.Point(108, 29);
            this.textFName.Margin = new System.Windows.Forms.Padding(4);
            this.textFName.Name = "textFName";
            this.textFName.Size = new System.Drawing.Size(179, 22);
            this.textFName.TabIndex = 1;
            this.textFName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textMName
            // 
            this.textMName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textMName.Location = new System.Drawing.Point(108, 54);
            this.textMName.Margin = new System.Windows.Forms.Padding(4);
            this.textMName.Name = "textMName";
            this.textMName.Size = new System.Drawing.Size(179, 22);
            this.textMName.TabIndex = 2;
            this.textMName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textLName
            // 
            this.textLName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textLName.Location = new System.Drawing.Point(108, 79);
            this.textLName.Margin = new System.Windows.Forms.Padding(4);
            this.textLName.Name = "textLName";
            this.textLName.Size = new System.Drawing.Size(179, 22);
            this.textLName.TabIndex = 3;
            this.textLName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textSNo
            // 
            this.textSNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textSNo.Location = new System.Drawing.Point(108, 4);
            this.textSNo.Margin = new System.Windows.Forms.Padding(4);
            this.textSNo.Name = "textSNo";
            this.textSNo.Size = new System.Drawing.Size(179, 22);
            this.textSNo.TabIndex = 0;
            this.textSNo.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Location = new System.Drawing.Point(1001, 11);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.ClearButton.Name = "ClearButton";
            this.tableLayoutPanel4.SetRowSpan(this.ClearButton, 2);
            this.ClearButton.Size = new System.Drawing.Size(1, 28);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(313, 4);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Date Option";
            // 
            // comboDateOption
            // 
            this.comboDateOption.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboDateOption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboDateOption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboDateOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateOption.FormattingEnabled = true;
            this.comboDateOption.Location = new System.Drawing.Point(399, 4);
            this.comboDateOption.Margin = new System.Windows.Forms.Padding(4);
            this.comboDateOption.Name = "comboDateOption";
            this.comboDateOption.Size = new System.Drawing.Size(179, 24);
            this.comboDateOption.TabIndex = 4;
            this.comboDateOption.SelectedIndexChanged += new System.EventHandler(this.comboDateOption_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(351, 54);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Level";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(335, 79);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Session";
            // 
            // comboLevel
            // 
            this.comboLevel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLevel.FormattingEnabled = true;
            this.comboLevel.Location = new System.Drawing.Point(399, 54);
            this.comboLevel.Margin = new System.Windows.Forms.Padding(4);
            this.comboLevel.Name = "comboLevel";
            this.comboLevel.Size = new System.Drawing.Size(179, 24);
            this.comboLevel.TabIndex = 4;
            this.comboLevel.SelectedIndexChanged += new System.EventHandler(this.comboLevel_SelectedIndexChanged);
            // 
            // comboSession
            // 
            this.comboSession.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboSession.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboSession.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSession.FormattingEnabled = true;
            this.comboSession.Location = new System.Drawing.Point(399, 79);
            this.comboSession.Margin = new System.Windows.Forms.Padding(4);
            this.comboSession.Name = "comboSession";
            this.comboSession.Size = new System.Drawing.Size(179, 24);
            this.comboSession.TabIndex = 4;
            this.comboSession.SelectedIndexChanged += new System.EventHandler(this.comboSession_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.panel1, 4);
            this.panel1.Controls.Add(this.ToDatePicker);
            this.panel1.Controls.Add(this.ToDateLabel);
            this.panel1.Controls.Add(this.FromDatePicker);
            this.panel1.Controls.Add(this.OnDateLabel);
            this.panel1.Controls.Add(this.FromDateLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(291, 25);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(489, 25);
            this.panel1.TabIndex = 5;
            // 
            // ToDatePicker
            // 
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDatePicker.Location = new System.Drawing.Point(305, 2);
            this.ToDatePicker.Margin = new System.Windows.Forms.Padding(4);
            this.ToDatePicker.Name = "ToDatePicker";
            this.ToDatePicker.Size = new System.Drawing.Size(128, 22);
            this.ToDatePicker.TabIndex = 1;
            // 
            // ToDateLabel
            // 
            this.ToDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ToDateLabel.AutoSize = true;
            this.ToDateLabel.Location = new System.Drawing.Point(273, 3);
            this.ToDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ToDateLabel.Name = "ToDateLabel";
            this.ToDateLabel.Size = new System.Drawing.Size(24, 16);
            this.ToDateLabel.TabIndex = 0;
            this.ToDateLabel.Text = "To";
            // 
            // FromDatePicker
            // 
            this.FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDatePicker.Location = new System.Drawing.Point(139, 2);
            this.FromDatePicker.Margin = new System.Windows.Forms.Padding(4);
            this.FromDatePicker.Name = "FromDatePicker";
            this.FromDatePicker.Size = new System.Drawing.Size(128, 22);
            this.FromDatePicker.TabIndex = 1;
            // 
            // OnDateLabel
            // 
            this.OnDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.OnDateLabel.AutoSize = true;
            this.OnDateLabel.Location = new System.Drawing.Point(103, 3);
            this.OnDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OnDateLabel.Name = "OnDateLabel";
            this.OnDateLabel.Size = new System.Drawing.Size(24, 16);
            this.OnDateLabel.TabIndex = 0;
            this.OnDateLabel.Text = "On";
            // 
            // FromDateLabel
            // 
            this.FromDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FromDateLabel.AutoSize = true;
            this.FromDateLabel.Location = new System.Drawing.Point(95, 3);
            this.FromDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FromDateLabel.Name = "FromDateLabel";
            this.FromDateLabel.Size = new System.Drawing.Size(38, 16);
            this.FromDateLabel.TabIndex = 0;
            this.FromDateLabel.Text = "From";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(350, 105);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Class";
            // 
            // comboClass
            // 
            this.comboClass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboClass.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboClass.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboClass.DataSource = this.lANGCLASSBindingSource;
            this.comboClass.DisplayMember = "LANG_CLASS_CODE";
            this.comboClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboClass.FormattingEnabled = true;
            this.comboClass.Location = new System.Drawing.Point(399, 104);
            this.comboClass.Margin = new System.Windows.Forms.Padding(4);
            this.comboClass.Name = "comboClass";
            this.comboClass.Size = new System.Drawing.Size(179, 24);
            this.comboClass.TabIndex = 4;
            this.comboClass.ValueMember = "LANG_CLASS_NO";
            // 
            // lANGCLASSBindingSource
            // 
            this.lANGCLASSBindingSource.DataMember = "LANG_CLASS";
            this.lANGCLASSBindingSource.DataSource = this.languageEnrolSimple;
            // 
            // languageEnrolSimple
            // 
            this.languageEnrolSimple.DataSetName = "LanguageEnrolSimple";
            this.languageEnrolSimple.EnforceConstraints = false;
            this.languageEnrolSimple.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(605, 105);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "Arrived";
            // 
            // comboArrived
            // 
            this.comboArrived.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboArrived.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboArrived.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboArrived.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboArrived.FormattingEnabled = true;
            this.comboArrived.Location = new System.Drawing.Point(663, 104);
            this.comboArrived.Margin = new System.Windows.Forms.Padding(4);
            this.comboArrived.Name = "comboArrived";
            this.comboArrived.Size = new System.Drawing.Size(113, 24);
            this.comboArrived.TabIndex = 4;
            // 
            // chkQuickSearch
            // 
            this.chkQuickSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkQuickSearch.AutoSize = true;
            this.chkQuickSearch.Location = new System.Drawing.Point(586, 4);
            this.chkQuickSearch.Margin = new System.Windows.Forms.Padding(4);
            this.chkQuickSearch.Name = "chkQuickSearch";
            this.chkQuickSearch.Size = new System.Drawing.Size(106, 20);
            this.chkQuickSearch.TabIndex = 20;
            this.chkQuickSearch.Text = "Quick Search";
            this.chkQuickSearch.UseVisualStyleBackColor = true;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sTUDNOTEXTDataGridViewTextBoxColumn,
            this.EMP_FullNameColumn,
            this.EMP_EMAILColumn,
            this.aRVDDataGridViewTextBoxColumn,
            this.FNAME,
            this.NICKNAME,
            this.LNAME,
            this.cOURSECODEDataGridViewTextBoxColumn,
            this.cOURSENAMEDataGridViewTextBoxColumn,
            this.cLASSTYPENODataGridViewTextBoxColumn,
            this.cRTNAMEDataGridViewTextBoxColumn,
            this.lOCATIONNODataGridViewTextBoxColumn,
            this.sTDATEDataGridViewTextBoxColumn,
            this.eNDDATEDataGridViewTextBoxColumn,
            this.sTATUSNODataGridViewTextBoxColumn,
            this.dOBDataGridViewTextBoxColumn,
            this.AgeColumn,
            this.BIRTH_MONTH,
            this.gENDERDataGridViewTextBoxColumn,
            this.cOUNTRYNODataGridViewTextBoxColumn,
            this.aGENTNAMEDataGridViewTextBoxColumn,
            this.lANGUAGENODataGridViewTextBoxColumn,
            this.cURATTDataGridViewTextBoxColumn,
            this.oVRATTDataGridViewTextBoxColumn,
            this.cLASS1NAMEDataGridViewTextBoxColumn,
            this.TEACHER_1Column,
            this.cLASS2NAMEDataGridViewTextBoxColumn,
            this.TEACHER_2Column,
            this.cLASS3NAMEDataGridViewTextBoxColumn,
            this.TEACHER_3Column,
            this.cLASS4NAMEDataGridViewTextBoxColumn,
            this.TEACHER_4Column,
            this.cLASS5NAMEDataGridViewTextBoxColumn,
            this.TEACHER_5Column,
            this.cLASS6NAMEDataGridViewTextBoxColumn,
            this.TEACHER_6Column,
            this.cLASS7NAMEDataGridViewTextBoxColumn,
            this.TEACHER_7Column,
            this.cLASS8NAMEDataGridViewTextBoxColumn,
            this.TEACHER_8Column,
            this.aMOUNTDUEDataGridViewTextBoxColumn,
            this.BALANCEColumn,
            this.STUDENT_BALANCEColumn,
            this.vISATYPESDataGridViewTextBoxColumn,
            this.AWARDEDColumn,
            this.FORM_SIGNEDColumn,
            this.CUSTOM_1,
            this.CUSTOM_2,
            this.CUSTOM_3,
            this.CUSTOM_4,
            this.CUSTOM_5,
            this.CUSTOM_6,
            this.CUSTOM_7,
            this.CUSTOM_8,
            this.CUSTOM_9,
            this.CUSTOM_10,
            this.EMAILColumn,
            this.AGENT_EMAILColumn,
            this.L_PHColumn,
            this.L_FAXColumn,
            this.MOBILEColumn,
            this.O_PHColumn,
            this.O_FAXColumn,
            this.LatestAttendanceLetterLevel,
            this.LatestAttendanceLetterDesc,
            this.LatestAttendanceLetterDate,
            this.GroupFromDate,
            this.GroupToDate,
            this.GroupCurrentAttendance,
            this.GroupOverallAttendance,
            this.COE_Code,
            this.FROM_DATE,
            this.TO_DATE,
            this.CURRENT_PERCENT,
            this.OVERALL_PERCENT,
            this.oSColumn,
            this.LADDR1Column,
            this.LADDR2Column,
            this.LADDR3Column,
            this.LSUBColumn,
            this.LSTATEColumn,
            this.LPCODEColumn,
            this.OADDR1Column,
            this.OADDR2Column,
            this.OADDR3Column,
            this.OSUBColumn,
            this.OSTATEColumn,
            this.OPCODEColumn,
            this.MoodleAccess});
            this.dataGrid.DataSource = this.lANGUAGEENROLSIMPLEBindingSource1;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = new SelnoVel.Stars.StarsDataGridViewIdentifiers?(SelnoVel.Stars.StarsDataGridViewIdentifiers.LanguageEnrolSearch);
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidth = 51;
            this.dataGrid.RowTemplate.Height = 20;
            this.dataGrid.RowTemplate.ReadOnly = true;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(1009, 292);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            // 
            // sTUDNOTEXTDataGridViewTextBoxColumn
            // 
            this.sTUDNOTEXTDataGridViewTextBoxColumn.DataPropertyName = "STUD_NO_TEXT";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.HeaderText = "Student No";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.sTUDNOTEXTDataGridViewTextBoxColumn.Name = "sTUDNOTEXTDataGridViewTextBoxColumn";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // EMP_FullNameColumn
            // 
            this.EMP_FullNameColumn.DataPropertyName = "EMP_FullName";
            this.EMP_FullNameColumn.HeaderText = "Agent Employee";
            this.EMP_FullNameColumn.MinimumWidth = 6;
            this.EMP_FullNameColumn.Name = "EMP_FullNameColumn";
            this.EMP_FullNameColumn.ReadOnly = true;
            this.EMP_FullNameColumn.Visible = false;
            // 
            // EMP_EMAILColumn
            // 
            this.EMP_EMAILColumn.DataPropertyName = "EMP_EMAIL";
            this.EMP_EMAILColumn.HeaderText = "Agent Employee Email";
            this.EMP_EMAILColumn.MinimumWidth = 6;
            this.EMP_EMAILColumn.Name = "EMP_EMAILColumn";
            this.EMP_EMAILColumn.ReadOnly = true;
            this.EMP_EMAILColumn.Visible = false;
            // 
            // aRVDDataGridViewTextBoxColumn
            // 
            this.aRVDDataGridViewTextBoxColumn.DataPropertyName = "ARVD";
            this.aRVDDataGridViewTextBoxColumn.FalseValue = false;
            this.aRVDDataGridViewTextBoxColumn.HeaderText = "Arrived";
            this.aRVDDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.aRVDDataGridViewTextBoxColumn.Name = "aRVDDataGridViewTextBoxColumn";
            this.aRVDDataGridViewTextBoxColumn.ReadOnly = true;
            this.aRVDDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aRVDDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.aRVDDataGridViewTextBoxColumn.TrueValue = true;
            // 
            // labelNickname
            // 
            this.labelNickname.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelNickname.AutoSize = true;
            this.labelNickname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelNickname.Name = "labelNickname";
            this.labelNickname.Size = new System.Drawing.Size(66, 17);
            this.labelNickname.Text = "Nickname";
            // 
            // textNickname
            // 
            this.textNickname.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textNickname.Margin = new System.Windows.Forms.Padding(4);
            this.textNickname.Name = "textNickname";
            this.textNickname.Size = new System.Drawing.Size(173, 22);
            this.textNickname.TabIndex = 20;
            this.textNickname.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // NICKNAME
            // 
            this.NICKNAME.DataPropertyName = "NICKNAME";
            this.NICKNAME.HeaderText = "Nickname";
            this.NICKNAME.MinimumWidth = 6;
            this.NICKNAME.Name = "NICKNAME";
            this.NICKNAME.ReadOnly = true;
            // 
            // FNAME
            // 
            this.FNAME.DataPropertyName = "FNAME";
            this.FNAME.HeaderText = "First Name";
            this.FNAME.MinimumWidth = 6;
            this.FNAME.Name = "FNAME";
            this.FNAME.ReadOnly = true;
            // 
            // MNAME
            // 
            this.MNAME.DataPropertyName = "MNAME";
            this.MNAME.HeaderText = "Middle Name";
            this.MNAME.MinimumWidth = 6;
            this.MNAME.Name = "MNAME";
            this.MNAME.ReadOnly = true;
            // 
            // LNAME
            // 
            this.LNAME.DataPropertyName = "LNAME";
            this.LNAME.HeaderText = "Last Name";
            this.LNAME.MinimumWidth = 6;
            this.LNAME.Name = "LNAME";
            this.LNAME.ReadOnly = true;
            // 
            // cOURSECODEDataGridViewTextBoxColumn
            // 
            this.cOURSECODEDataGridViewTextBoxColumn.DataPropertyName = "COURSE_CODE";
            this.cOURSECODEDataGridViewTextBoxColumn.HeaderText = "Course Code";
            this.cOURSECODEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cOURSECODEDataGridViewTextBoxColumn.Name = "cOURSECODEDataGridViewTextBoxColumn";
            this.cOURSECODEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cOURSECODEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cOURSECODEDataGridViewTextBoxColumn.Visible = false;
            // 
            // cOURSENAMEDataGridViewTextBoxColumn
            // 
            this.cOURSENAMEDataGridViewTextBoxColumn.DataPropertyName = "COURSE_NAME";
            this.cOURSENAMEDataGridViewTextBoxColumn.HeaderText = "Course Name";
            this.cOURSENAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cOURSENAMEDataGridViewTextBoxColumn.Name = "cOURSENAMEDataGridViewTextBoxColumn";
            this.cOURSENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cOURSENAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cLASSTYPENODataGridViewTextBoxColumn
            // 
            this.cLASSTYPENODataGridViewTextBoxColumn.DataPropertyName = "CLASS_TYPE_NO";
            this.cLASSTYPENODataGridViewTextBoxColumn.HeaderText = "Level";
            this.cLASSTYPENODataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cLASSTYPENODataGridViewTextBoxColumn.Name = "cLASSTYPENODataGridViewTextBoxColumn";
            this.cLASSTYPENODataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASSTYPENODataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cLASSTYPENODataGridViewTextBoxColumn.Visible = false;
            // 
            // cRTNAMEDataGridViewTextBoxColumn
            // 
            this.cRTNAMEDataGridViewTextBoxColumn.DataPropertyName = "CRT_NAME";
            this.cRTNAMEDataGridViewTextBoxColumn.HeaderText = "Faculty";
            this.cRTNAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cRTNAMEDataGridViewTextBoxColumn.Name = "cRTNAMEDataGridViewTextBoxColumn";
            this.cRTNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cRTNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // lOCATIONNODataGridViewTextBoxColumn
            // 
            this.lOCATIONNODataGridViewTextBoxColumn.DataPropertyName = "LOCATION_NO";
            this.lOCATIONNODataGridViewTextBoxColumn.HeaderText = "Location";
            this.lOCATIONNODataGridViewTextBoxColumn.MinimumWidth = 6;
            this.lOCATIONNODataGridViewTextBoxColumn.Name = "lOCATIONNODataGridViewTextBoxColumn";
            this.lOCATIONNODataGridViewTextBoxColumn.ReadOnly = true;
            this.lOCATIONNODataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lOCATIONNODataGridViewTextBoxColumn.Visible = false;
            // 
            // sTDATEDataGridViewTextBoxColumn
            // 
            this.sTDATEDataGridViewTextBoxColumn.DataPropertyName = "ST_DATE";
            this.sTDATEDataGridViewTextBoxColumn.HeaderText = "Start";
            this.sTDATEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.sTDATEDataGridViewTextBoxColumn.Name = "sTDATEDataGridViewTextBoxColumn";
            this.sTDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eNDDATEDataGridViewTextBoxColumn
            // 
            this.eNDDATEDataGridViewTextBoxColumn.DataPropertyName = "END_DATE";
            this.eNDDATEDataGridViewTextBoxColumn.HeaderText = "End";
            this.eNDDATEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.eNDDATEDataGridViewTextBoxColumn.Name = "eNDDATEDataGridViewTextBoxColumn";
            this.eNDDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sTATUSNODataGridViewTextBoxColumn
            // 
            this.sTATUSNODataGridViewTextBoxColumn.DataPropertyName = "STATUS_NO";
            this.sTATUSNODataGridViewTextBoxColumn.HeaderText = "Status";
            this.sTATUSNODataGridViewTextBoxColumn.MinimumWidth = 6;
            this.sTATUSNODataGridViewTextBoxColumn.Name = "sTATUSNODataGridViewTextBoxColumn";
            this.sTATUSNODataGridViewTextBoxColumn.ReadOnly = true;
            this.sTATUSNODataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dOBDataGridViewTextBoxColumn
            // 
            this.dOBDataGridViewTextBoxColumn.DataPropertyName = "DOB";
            this.dOBDataGridViewTextBoxColumn.HeaderText = "DOB";
            this.dOBDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.dOBDataGridViewTextBoxColumn.Name = "dOBDataGridViewTextBoxColumn";
            this.dOBDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // AgeColumn
            // 
            this.AgeColumn.DataPropertyName = "Age";
            this.AgeColumn.HeaderText = "Age";
            this.AgeColumn.MinimumWidth = 6;
            this.AgeColumn.Name = "AgeColumn";
            this.AgeColumn.ReadOnly = true;
            this.AgeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AgeColumn.Visible = false;
            // 
            // BIRTH_MONTH
            // 
            this.BIRTH_MONTH.DataPropertyName = "BIRTH_MONTH";
            this.BIRTH_MONTH.HeaderText = "Birth Month";
            this.BIRTH_MONTH.MinimumWidth = 6;
            this.BIRTH_MONTH.Name = "BIRTH_MONTH";
            this.BIRTH_MONTH.ReadOnly = true;
            this.BIRTH_MONTH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BIRTH_MONTH.Visible = false;
            // 
            // gENDERDataGridViewTextBoxColumn
            // 
            this.gENDERDataGridViewTextBoxColumn.DataPropertyName = "GENDER";
            this.gENDERDataGridViewTextBoxColumn.HeaderText = "Gender";
            this.gENDERDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.gENDERDataGridViewTextBoxColumn.Name = "gENDERDataGridViewTextBoxColumn";
            this.gENDERDataGridViewTextBoxColumn.ReadOnly = true;
            this.gENDERDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cOUNTRYNODataGridViewTextBoxColumn
            // 
            this.cOUNTRYNODataGridViewTextBoxColumn.DataPropertyName = "COUNTRY_NO";
            this.cOUNTRYNODataGridViewTextBoxColumn.HeaderText = "Country";
            this.cOUNTRYNODataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cOUNTRYNODataGridViewTextBoxColumn.Name = "cOUNTRYNODataGridViewTextBoxColumn";
            this.cOUNTRYNODataGridViewTextBoxColumn.ReadOnly = true;
            this.cOUNTRYNODataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // aGENTNAMEDataGridViewTextBoxColumn
            // 
            this.aGENTNAMEDataGridViewTextBoxColumn.DataPropertyName = "AGENT_NAME";
            this.aGENTNAMEDataGridViewTextBoxColumn.HeaderText = "Agent";
            this.aGENTNAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.aGENTNAMEDataGridViewTextBoxColumn.Name = "aGENTNAMEDataGridViewTextBoxColumn";
            this.aGENTNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.aGENTNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // lANGUAGENODataGridViewTextBoxColumn
            // 
            this.lANGUAGENODataGridViewTextBoxColumn.DataPropertyName = "LANGUAGE_NO";
            this.lANGUAGENODataGridViewTextBoxColumn.HeaderText = "Mother Tongue";
            this.lANGUAGENODataGridViewTextBoxColumn.MinimumWidth = 6;
            this.lANGUAGENODataGridViewTextBoxColumn.Name = "lANGUAGENODataGridViewTextBoxColumn";
            this.lANGUAGENODataGridViewTextBoxColumn.ReadOnly = true;
            this.lANGUAGENODataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cURATTDataGridViewTextBoxColumn
            // 
            this.cURATTDataGridViewTextBoxColumn.DataPropertyName = "CUR_ATT";
            this.cURATTDataGridViewTextBoxColumn.HeaderText = "Current Att";
            this.cURATTDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cURATTDataGridViewTextBoxColumn.Name = "cURATTDataGridViewTextBoxColumn";
            this.cURATTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // oVRATTDataGridViewTextBoxColumn
            // 
            this.oVRATTDataGridViewTextBoxColumn.DataPropertyName = "OVR_ATT";
            this.oVRATTDataGridViewTextBoxColumn.HeaderText = "Overall Att";
            this.oVRATTDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.oVRATTDataGridViewTextBoxColumn.Name = "oVRATTDataGridViewTextBoxColumn";
            this.oVRATTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cLASS1NAMEDataGridViewTextBoxColumn
            // 
            this.cLASS1NAMEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_1_NAME";
            this.cLASS1NAMEDataGridViewTextBoxColumn.HeaderText = "CLASS_1_NAME";
            this.cLASS1NAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cLASS1NAMEDataGridViewTextBoxColumn.Name = "cLASS1NAMEDataGridViewTextBoxColumn";
            this.cLASS1NAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASS1NAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // TEACHER_1Column
            // 
            this.TEACHER_1Column.DataPropertyName = "TEACHER_1";
            this.TEACHER_1Column.HeaderText = "TEACHER_1";
            this.TEACHER_1Column.MinimumWidth = 6;
            this.TEACHER_1Column.Name = "TEACHER_1Column";
            this.TEACHER_1Column.ReadOnly = true;
            this.TEACHER_1Column.Visible = false;
            // 
            // cLASS2NAMEDataGridViewTextBoxColumn
            // 
            this.cLASS2NAMEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_2_NAME";
            this.cLASS2NAMEDataGridViewTextBoxColumn.HeaderText = "CLASS_2_NAME";
            this.cLASS2NAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cLASS2NAMEDataGridViewTextBoxColumn.Name = "cLASS2NAMEDataGridViewTextBoxColumn";
            this.cLASS2NAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASS2NAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // TEACHER_2Column
            // 
            this.TEACHER_2Column.DataPropertyName = "TEACHER_2";
            this.TEACHER_2Column.HeaderText = "TEACHER_2";
            this.TEACHER_2Column.MinimumWidth = 6;
            this.TEACHER_2Column.Name = "TEACHER_2Column";
            this.TEACHER_2Column.ReadOnly = true;
            this.TEACHER_2Column.Visible = false;
            // 
            // cLASS3NAMEDataGridViewTextBoxColumn
            // 
            this.cLASS3NAMEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_3_NAME";
            this.cLASS3NAMEDataGridViewTextBoxColumn.HeaderText = "CLASS_3_NAME";
            this.cLASS3NAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cLASS3NAMEDataGridViewTextBoxColumn.Name = "cLASS3NAMEDataGridViewTextBoxColumn";
            this.cLASS3NAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASS3NAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // TEACHER_3Column
            // 
            this.TEACHER_3Column.DataPropertyName = "TEACHER_3";
            this.TEACHER_3Column.HeaderText = "TEACHER_3";
            this.TEACHER_3Column.MinimumWidth = 6;
            this.TEACHER_3Column.Name = "TEACHER_3Column";
            this.TEACHER_3Column.ReadOnly = true;
            this.TEACHER_3Column.Visible = false;
            // 
            // cLASS4NAMEDataGridViewTextBoxColumn
            // 
            this.cLASS4NAMEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_4_NAME";
            this.cLASS4NAMEDataGridViewTextBoxColumn.HeaderText = "CLASS_4_NAME";
            this.cLASS4NAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cLASS4NAMEDataGridViewTextBoxColumn.Name = "cLASS4NAMEDataGridViewTextBoxColumn";
            this.cLASS4NAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASS4NAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // TEACHER_4Column
            // 
            this.TEACHER_4Column.DataPropertyName = "TEACHER_4";
            this.TEACHER_4Column.HeaderText = "TEACHER_4";
            this.TEACHER_4Column.MinimumWidth = 6;
            this.TEACHER_4Column.Name = "TEACHER_4Column";
            this.TEACHER_4Column.ReadOnly = true;
            this.TEACHER_4Column.Visible = false;
            // 
            // cLASS5NAMEDataGridViewTextBoxColumn
            // 
            this.cLASS5NAMEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_5_NAME";
            this.cLASS5NAMEDataGridViewTextBoxColumn.HeaderText = "CLASS_5_NAME";
            this.cLASS5NAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cLASS5NAMEDataGridViewTextBoxColumn.Name = "cLASS5NAMEDataGridViewTextBoxColumn";
            this.cLASS5NAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASS5NAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // TEACHER_5Column
            // 
            this.TEACHER_5Column.DataPropertyName = "TEACHER_5";
            this.TEACHER_5Column.HeaderText = "TEACHER_5";
            this.TEACHER_5Column.MinimumWidth = 6;
            this.TEACHER_5Column.Name = "TEACHER_5Column";
            this.TEACHER_5Column.ReadOnly = true;
            this.TEACHER_5Column.Visible = false;
            // 
            // cLASS6NAMEDataGridViewTextBoxColumn
            // 
            this.cLASS6NAMEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_6_NAME";
            this.cLASS6NAMEDataGridViewTextBoxColumn.HeaderText = "CLASS_6_NAME";
            this.cLASS6NAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cLASS6NAMEDataGridViewTextBoxColumn.Name = "cLASS6NAMEDataGridViewTextBoxColumn";
            this.cLASS6NAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASS6NAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // TEACHER_6Column
            // 
            this.TEACHER_6Column.DataPropertyName = "TEACHER_6";
            this.TEACHER_6Column.HeaderText = "TEACHER_6";
            this.TEACHER_6Column.MinimumWidth = 6;
            this.TEACHER_6Column.Name = "TEACHER_6Column";
            this.TEACHER_6Column.ReadOnly = true;
            this.TEACHER_6Column.Visible = false;
            // 
            // cLASS7NAMEDataGridViewTextBoxColumn
            // 
            this.cLASS7NAMEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_7_NAME";
            this.cLASS7NAMEDataGridViewTextBoxColumn.HeaderText = "CLASS_7_NAME";
            this.cLASS7NAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cLASS7NAMEDataGridViewTextBoxColumn.Name = "cLASS7NAMEDataGridViewTextBoxColumn";
            this.cLASS7NAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASS7NAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // TEACHER_7Column
            // 
            this.TEACHER_7Column.DataPropertyName = "TEACHER_7";
            this.TEACHER_7Column.HeaderText = "TEACHER_7";
            this.TEACHER_7Column.MinimumWidth = 6;
            this.TEACHER_7Column.Name = "TEACHER_7Column";
            this.TEACHER_7Column.ReadOnly = true;
            this.TEACHER_7Column.Visible = false;
            // 
            // cLASS8NAMEDataGridViewTextBoxColumn
            // 
            this.cLASS8NAMEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_8_NAME";
            this.cLASS8NAMEDataGridViewTextBoxColumn.HeaderText = "CLASS_8_NAME";
            this.cLASS8NAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cLASS8NAMEDataGridViewTextBoxColumn.Name = "cLASS8NAMEDataGridViewTextBoxColumn";
            this.cLASS8NAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASS8NAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // TEACHER_8Column
            // 
            this.TEACHER_8Column.DataPropertyName = "TEACHER_8";
            this.TEACHER_8Column.HeaderText = "TEACHER_8";
            this.TEACHER_8Column.MinimumWidth = 6;
            this.TEACHER_8Column.Name = "TEACHER_8Column";
            this.TEACHER_8Column.ReadOnly = true;
            this.TEACHER_8Column.Visible = false;
            // 
            // aMOUNTDUEDataGridViewTextBoxColumn
            // 
            this.aMOUNTDUEDataGridViewTextBoxColumn.DataPropertyName = "AMOUNT_DUE";
            dataGridViewCellStyle13.Format = "c";
            this.aMOUNTDUEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.aMOUNTDUEDataGridViewTextBoxColumn.HeaderText = "Outstanding Fees";
            this.aMOUNTDUEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.aMOUNTDUEDataGridViewTextBoxColumn.Name = "aMOUNTDUEDataGridViewTextBoxColumn";
            this.aMOUNTDUEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // BALANCEColumn
            // 
            this.BALANCEColumn.DataPropertyName = "BALANCE";
            dataGridViewCellStyle14.Format = "c";
            this.BALANCEColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.BALANCEColumn.HeaderText = "Enrol Balance";
            this.BALANCEColumn.MinimumWidth = 6;
            this.BALANCEColumn.Name = "BALANCEColumn";
            this.BALANCEColumn.ReadOnly = true;
            // 
            // STUDENT_BALANCEColumn
            // 
            this.STUDENT_BALANCEColumn.DataPropertyName = "STUDENT_BALANCE";
            dataGridViewCellStyle15.Format = "c";
            this.STUDENT_BALANCEColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.STUDENT_BALANCEColumn.HeaderText = "Student Balance";
            this.STUDENT_BALANCEColumn.MinimumWidth = 6;
            this.STUDENT_BALANCEColumn.Name = "STUDENT_BALANCEColumn";
            this.STUDENT_BALANCEColumn.ReadOnly = true;
            // 
            // vISATYPESDataGridViewTextBoxColumn
            // 
            this.vISATYPESDataGridViewTextBoxColumn.DataPropertyName = "VISA_TYPES";
            this.vISATYPESDataGridViewTextBoxColumn.HeaderText = "Visa Types";
            this.vISATYPESDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.vISATYPESDataGridViewTextBoxColumn.Name = "vISATYPESDataGridViewTextBoxColumn";
            this.vISATYPESDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // AWARDEDColumn
            // 
            this.AWARDEDColumn.DataPropertyName = "AWARDED";
            this.AWARDEDColumn.FalseValue = false;
            this.AWARDEDColumn.HeaderText = "Certificate Awarded";
            this.AWARDEDColumn.MinimumWidth = 6;
            this.AWARDEDColumn.Name = "AWARDEDColumn";
            this.AWARDEDColumn.ReadOnly = true;
            this.AWARDEDColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.AWARDEDColumn.TrueValue = true;
            this.AWARDEDColumn.Visible = false;
            // 
            // FORM_SIGNEDColumn
            // 
            this.FORM_SIGNEDColumn.DataPropertyName = "FORM_SIGNED";
            this.FORM_SIGNEDColumn.FalseValue = false;
            this.FORM_SIGNEDColumn.HeaderText = "Enrolment Form Signed";
            this.FORM_SIGNEDColumn.MinimumWidth = 6;
            this.FORM_SIGNEDColumn.Name = "FORM_SIGNEDColumn";
            this.FORM_SIGNEDColumn.ReadOnly = true;
            this.FORM_SIGNEDColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.FORM_SIGNEDColumn.TrueValue = true;
            this.FORM_SIGNEDColumn.Visible = false;
            // 
            // CUSTOM_1
            // 
            this.CUSTOM_1.DataPropertyName = "CUSTOM_1";
            this.CUSTOM_1.FillWeight = 101.3029F;
            this.CUSTOM_1.HeaderText = "Custom 1";
            this.CUSTOM_1.MinimumWidth = 6;
            this.CUSTOM_1.Name = "CUSTOM_1";
            this.CUSTOM_1.ReadOnly = true;
            this.CUSTOM_1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_1.Visible = false;
            // 
            // CUSTOM_2
            // 
            this.CUSTOM_2.DataPropertyName = "CUSTOM_2";
            this.CUSTOM_2.FillWeight = 103.5769F;
            this.CUSTOM_2.HeaderText = "Custom 2";
            this.CUSTOM_2.MinimumWidth = 6;
            this.CUSTOM_2.Name = "CUSTOM_2";
            this.CUSTOM_2.ReadOnly = true;
            this.CUSTOM_2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_2.Visible = false;
            // 
            // CUSTOM_3
            // 
            this.CUSTOM_3.DataPropertyName = "CUSTOM_3";
            this.CUSTOM_3.FillWeight = 103.6434F;
            this.CUSTOM_3.HeaderText = "Custom 3";
            this.CUSTOM_3.MinimumWidth = 6;
            this.CUSTOM_3.Name = "CUSTOM_3";
            this.CUSTOM_3.ReadOnly = true;
            this.CUSTOM_3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_3.Visible = false;
            // 
            // CUSTOM_4
            // 
            this.CUSTOM_4.DataPropertyName = "CUSTOM_4";
            this.CUSTOM_4.FillWeight = 101.509F;
            this.CUSTOM_4.HeaderText = "Custom 4";
            this.CUSTOM_4.MinimumWidth = 6;
            this.CUSTOM_4.Name = "CUSTOM_4";
            this.CUSTOM_4.ReadOnly = true;
            this.CUSTOM_4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_4.Visible = false;
            // 
            // CUSTOM_5
            // 
            this.CUSTOM_5.DataPropertyName = "CUSTOM_5";
            this.CUSTOM_5.FillWeight = 101.4228F;
            this.CUSTOM_5.HeaderText = "Custom 5";
            this.CUSTOM_5.MinimumWidth = 6;
            this.CUSTOM_5.Name = "CUSTOM_5";
            this.CUSTOM_5.ReadOnly = true;
            this.CUSTOM_5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_5.Visible = false;
            // 
            // CUSTOM_6
            // 
            this.CUSTOM_6.DataPropertyName = "CUSTOM_6";
            this.CUSTOM_6.FillWeight = 103.6746F;
            this.CUSTOM_6.HeaderText = "Custom 6";
            this.CUSTOM_6.MinimumWidth = 6;
            this.CUSTOM_6.Name = "CUSTOM_6";
            this.CUSTOM_6.ReadOnly = true;
            this.CUSTOM_6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_6.Visible = false;
            // 
            // CUSTOM_7
            // 
            this.CUSTOM_7.DataPropertyName = "CUSTOM_7";
            this.CUSTOM_7.FillWeight = 103.7123F;
            this.CUSTOM_7.HeaderText = "Custom 7";
            this.CUSTOM_7.MinimumWidth = 6;
            this.CUSTOM_7.Name = "CUSTOM_7";
            this.CUSTOM_7.ReadOnly = true;
            this.CUSTOM_7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_7.Visible = false;
            // 
            // CUSTOM_8
            // 
            this.CUSTOM_8.DataPropertyName = "CUSTOM_8";
            this.CUSTOM_8.FillWeight = 101.5448F;
            this.CUSTOM_8.HeaderText = "Custom 8";
            this.CUSTOM_8.MinimumWidth = 6;
            this.CUSTOM_8.Name = "CUSTOM_8";
            this.CUSTOM_8.ReadOnly = true;
            this.CUSTOM_8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_8.Visible = false;
            // 
            // CUSTOM_9
            // 
            this.CUSTOM_9.DataPropertyName = "CUSTOM_9";
            this.CUSTOM_9.FillWeight = 103.7791F;
            this.CUSTOM_9.HeaderText = "Custom 9";
            this.CUSTOM_9.MinimumWidth = 6;
            this.CUSTOM_9.Name = "CUSTOM_9";
            this.CUSTOM_9.ReadOnly = true;
            this.CUSTOM_9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_9.Visible = false;
            // 
            // CUSTOM_10
            // 
            this.CUSTOM_10.DataPropertyName = "CUSTOM_10";
            this.CUSTOM_10.FillWeight = 86.06896F;
            this.CUSTOM_10.HeaderText = "Custom 10";
            this.CUSTOM_10.MinimumWidth = 6;
            this.CUSTOM_10.Name = "CUSTOM_10";
            this.CUSTOM_10.ReadOnly = true;
            this.CUSTOM_10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUSTOM_10.Visible = false;
            // 
            // EMAILColumn
            // 
            this.EMAILColumn.DataPropertyName = "EMAIL";
            this.EMAILColumn.HeaderText = "Email";
            this.EMAILColumn.MinimumWidth = 6;
            this.EMAILColumn.Name = "EMAILColumn";
            this.EMAILColumn.ReadOnly = true;
            this.EMAILColumn.Visible = false;
            // 
            // AGENT_EMAILColumn
            // 
            this.AGENT_EMAILColumn.DataPropertyName = "AGENT_EMAIL";
            this.AGENT_EMAILColumn.HeaderText = "Agent Email";
            this.AGENT_EMAILColumn.MinimumWidth = 6;
            this.AGENT_EMAILColumn.Name = "AGENT_EMAILColumn";
            this.AGENT_EMAILColumn.ReadOnly = true;
            this.AGENT_EMAILColumn.Visible = false;
            // 
            // L_PHColumn
            // 
            this.L_PHColumn.DataPropertyName = "L_PH";
            this.L_PHColumn.HeaderText = "Local Phone";
            this.L_PHColumn.MinimumWidth = 6;
            this.L_PHColumn.Name = "L_PHColumn";
            this.L_PHColumn.ReadOnly = true;
            this.L_PHColumn.Visible = false;
            // 
            // L_FAXColumn
            // 
            this.L_FAXColumn.DataPropertyName = "L_FAX";
            this.L_FAXColumn.HeaderText = "Local Fax";
            this.L_FAXColumn.MinimumWidth = 6;
            this.L_FAXColumn.Name = "L_FAXColumn";
            this.L_FAXColumn.ReadOnly = true;
            this.L_FAXColumn.Visible = false;
            // 
            // MOBILEColumn
            // 
            this.MOBILEColumn.DataPropertyName = "MOBILE";
            this.MOBILEColumn.HeaderText = "Mobile";
            this.MOBILEColumn.MinimumWidth = 6;
            this.MOBILEColumn.Name = "MOBILEColumn";
            this.MOBILEColumn.ReadOnly = true;
            this.MOBILEColumn.Visible = false;
            // 
            // O_PHColumn
            // 
            this.O_PHColumn.DataPropertyName = "O_PH";
            this.O_PHColumn.HeaderText = "Other Phone";
            this.O_PHColumn.MinimumWidth = 6;
            this.O_PHColumn.Name = "O_PHColumn";
            this.O_PHColumn.ReadOnly = true;
            this.O_PHColumn.Visible = false;
            // 
            // O_FAXColumn
            // 
            this.O_FAXColumn.DataPropertyName = "O_FAX";
            this.O_FAXColumn.HeaderText = "Other Fax";
            this.O_FAXColumn.MinimumWidth = 6;
            this.O_FAXColumn.Name = "O_FAXColumn";
            this.O_FAXColumn.ReadOnly = true;
            this.O_FAXColumn.Visible = false;
            // 
            // LatestAttendanceLetterLevel
            // 
            this.LatestAttendanceLetterLevel.DataPropertyName = "LatestAttendanceLetterLevel";
            this.LatestAttendanceLetterLevel.HeaderText = "Warning Level";
            this.LatestAttendanceLetterLevel.MinimumWidth = 6;
            this.LatestAttendanceLetterLevel.Name = "LatestAttendanceLetterLevel";
            this.LatestAttendanceLetterLevel.ReadOnly = true;
            this.LatestAttendanceLetterLevel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LatestAttendanceLetterLevel.Visible = false;
            // 
            // LatestAttendanceLetterDesc
            // 
            this.LatestAttendanceLetterDesc.DataPropertyName = "LatestAttendanceLetterDesc";
            this.LatestAttendanceLetterDesc.HeaderText = "Warning Desc";
            this.LatestAttendanceLetterDesc.MinimumWidth = 6;
            this.LatestAttendanceLetterDesc.Name = "LatestAttendanceLetterDesc";
            this.LatestAttendanceLetterDesc.ReadOnly = true;
            this.LatestAttendanceLetterDesc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LatestAttendanceLetterDesc.Visible = false;
            // 
            // LatestAttendanceLetterDate
            // 
            this.LatestAttendanceLetterDate.DataPropertyName = "LatestAttendanceLetterDate";
            dataGridViewCellStyle1.Format = "g";
            this.LatestAttendanceLetterDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.LatestAttendanceLetterDate.HeaderText = "Warning Sent";
            this.LatestAttendanceLetterDate.MinimumWidth = 6;
            this.LatestAttendanceLetterDate.Name = "LatestAttendanceLetterDate";
            this.LatestAttendanceLetterDate.ReadOnly = true;
            this.LatestAttendanceLetterDate.Visible = false;
            // 
            // GroupFromDate
            // 
            this.GroupFromDate.DataPropertyName = "GroupFromDate";
            dataGridViewCellStyle2.Format = "d";
            this.GroupFromDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.GroupFromDate.HeaderText = "Group From";
            this.GroupFromDate.MinimumWidth = 6;
            this.GroupFromDate.Name = "GroupFromDate";
            this.GroupFromDate.ReadOnly = true;
            this.GroupFromDate.Visible = false;
            // 
            // GroupToDate
            // 
            this.GroupToDate.DataPropertyName = "GroupToDate";
            dataGridViewCellStyle3.Format = "d";
            this.GroupToDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.GroupToDate.HeaderText = "Group To";
            this.GroupToDate.MinimumWidth = 6;
            this.GroupToDate.Name = "GroupToDate";
            this.GroupToDate.ReadOnly = true;
            this.GroupToDate.Visible = false;
            // 
            // GroupCurrentAttendance
            // 
            this.GroupCurrentAttendance.DataPropertyName = "GroupCurrentAttendance";
            dataGridViewCellStyle4.Format = "N0";
            this.GroupCurrentAttendance.DefaultCellStyle = dataGridViewCellStyle4;
            this.GroupCurrentAttendance.HeaderText = "Group Cur Att";
            this.GroupCurrentAttendance.MinimumWidth = 6;
            this.GroupCurrentAttendance.Name = "GroupCurrentAttendance";
            this.GroupCurrentAttendance.ReadOnly = true;
            this.GroupCurrentAttendance.Visible = false;
            // 
            // GroupOverallAttendance
            // 
            this.GroupOverallAttendance.DataPropertyName = "GroupOverallAttendance";
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.GroupOverallAttendance.DefaultCellStyle = dataGridViewCellStyle5;
            this.GroupOverallAttendance.HeaderText = "Group Ovr Att";
            this.GroupOverallAttendance.MinimumWidth = 6;
            this.GroupOverallAttendance.Name = "GroupOverallAttendance";
            this.GroupOverallAttendance.ReadOnly = true;
            this.GroupOverallAttendance.Visible = false;
            // 
            // COE_Code
            // 
            this.COE_Code.DataPropertyName = "COE_Code";
            this.COE_Code.HeaderText = "CoE No";
            this.COE_Code.MinimumWidth = 6;
            this.COE_Code.Name = "COE_Code";
            this.COE_Code.ReadOnly = true;
            this.COE_Code.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.COE_Code.Visible = false;
            // 
            // FROM_DATE
            // 
            this.FROM_DATE.DataPropertyName = "FROM_DATE";
            dataGridViewCellStyle6.Format = "d";
            this.FROM_DATE.DefaultCellStyle = dataGridViewCellStyle6;
            this.FROM_DATE.HeaderText = "CoE From";
            this.FROM_DATE.MinimumWidth = 6;
            this.FROM_DATE.Name = "FROM_DATE";
            this.FROM_DATE.ReadOnly = true;
            this.FROM_DATE.Visible = false;
            // 
            // TO_DATE
            // 
            this.TO_DATE.DataPropertyName = "TO_DATE";
            dataGridViewCellStyle7.Format = "d";
            this.TO_DATE.DefaultCellStyle = dataGridViewCellStyle7;
            this.TO_DATE.HeaderText = "CoE To";
            this.TO_DATE.MinimumWidth = 6;
            this.TO_DATE.Name = "TO_DATE";
            this.TO_DATE.ReadOnly = true;
            this.TO_DATE.Visible = false;
            // 
            // CURRENT_PERCENT
            // 
            this.CURRENT_PERCENT.DataPropertyName = "CURRENT_PERCENT";
            dataGridViewCellStyle8.Format = "N0";
            this.CURRENT_PERCENT.DefaultCellStyle = dataGridViewCellStyle8;
            this.CURRENT_PERCENT.HeaderText = "CoE Cur Att";
            this.CURRENT_PERCENT.MinimumWidth = 6;
            this.CURRENT_PERCENT.Name = "CURRENT_PERCENT";
            this.CURRENT_PERCENT.ReadOnly = true;
            this.CURRENT_PERCENT.Visible = false;
            // 
            // OVERALL_PERCENT
            // 
            this.OVERALL_PERCENT.DataPropertyName = "OVERALL_PERCENT";
            dataGridViewCellStyle9.Format = "N0";
            this.OVERALL_PERCENT.DefaultCellStyle = dataGridViewCellStyle9;
            this.OVERALL_PERCENT.HeaderText = "CoE Ovr Att";
            this.OVERALL_PERCENT.MinimumWidth = 6;
            this.OVERALL_PERCENT.Name = "OVERALL_PERCENT";
            this.OVERALL_PERCENT.ReadOnly = true;
            this.OVERALL_PERCENT.Visible = false;
            // 
            // oSColumn
            // 
            this.oSColumn.DataPropertyName = "OS";
            this.oSColumn.HeaderText = "Student Type";
            this.oSColumn.MinimumWidth = 6;
            this.oSColumn.Name = "oSColumn";
            this.oSColumn.ReadOnly = true;
            this.oSColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // LADDR1Column
            // 
            this.LADDR1Column.DataPropertyName = "LADDR1";
            this.LADDR1Column.HeaderText = "Local Addr 1";
            this.LADDR1Column.MinimumWidth = 6;
            this.LADDR1Column.Name = "LADDR1Column";
            this.LADDR1Column.ReadOnly = true;
            this.LADDR1Column.Visible = false;
            // 
            // LADDR2Column
            // 
            this.LADDR2Column.DataPropertyName = "LADDR2";
            this.LADDR2Column.HeaderText = "Local Addr 2";
            this.LADDR2Column.MinimumWidth = 6;
            this.LADDR2Column.Name = "LADDR2Column";
            this.LADDR2Column.ReadOnly = true;
            this.LADDR2Column.Visible = false;
            // 
            // LADDR3Column
            // 
            this.LADDR3Column.DataPropertyName = "LADDR3";
            this.LADDR3Column.HeaderText = "Local Addr 3";
            this.LADDR3Column.MinimumWidth = 6;
            this.LADDR3Column.Name = "LADDR3Column";
            this.LADDR3Column.ReadOnly = true;
            this.LADDR3Column.Visible = false;
            // 
            // LSUBColumn
            // 
            this.LSUBColumn.DataPropertyName = "LSUB";
            this.LSUBColumn.HeaderText = "Local City";
            this.LSUBColumn.MinimumWidth = 6;
            this.LSUBColumn.Name = "LSUBColumn";
            this.LSUBColumn.ReadOnly = true;
            this.LSUBColumn.Visible = false;
            // 
            // LSTATEColumn
            // 
            this.LSTATEColumn.DataPropertyName = "LSTATE";
            this.LSTATEColumn.HeaderText = "Local State";
            this.LSTATEColumn.MinimumWidth = 6;
            this.LSTATEColumn.Name = "LSTATEColumn";
            this.LSTATEColumn.ReadOnly = true;
            this.LSTATEColumn.Visible = false;
            // 
            // LPCODEColumn
            // 
            this.LPCODEColumn.DataPropertyName = "LPCODE";
            this.LPCODEColumn.HeaderText = "Local Postcode";
            this.LPCODEColumn.MinimumWidth = 6;
            this.LPCODEColumn.Name = "LPCODEColumn";
            this.LPCODEColumn.ReadOnly = true;
            this.LPCODEColumn.Visible = false;
            // 
            // OADDR1Column
            // 
            this.OADDR1Column.DataPropertyName = "OADDR1";
            this.OADDR1Column.HeaderText = "Other Addr 1";
            this.OADDR1Column.MinimumWidth = 6;
            this.OADDR1Column.Name = "OADDR1Column";
            this.OADDR1Column.ReadOnly = true;
            this.OADDR1Column.Visible = false;
            // 
            // OADDR2Column
            // 
            this.OADDR2Column.DataPropertyName = "OADDR2";
            this.OADDR2Column.HeaderText = "Other Addr 2";
            this.OADDR2Column.MinimumWidth = 6;
            this.OADDR2Column.Name = "OADDR2Column";
            this.OADDR2Column.ReadOnly = true;
            this.OADDR2Column.Visible = false;
            // 
            // OADDR3Column
            // 
            this.OADDR3Column.DataPropertyName = "OADDR3";
            this.OADDR3Column.HeaderText = "Other Addr 3";
            this.OADDR3Column.MinimumWidth = 6;
            this.OADDR3Column.Name = "OADDR3Column";
            this.OADDR3Column.ReadOnly = true;
            this.OADDR3Column.Visible = false;
            // 
            // OSUBColumn
            // 
            this.OSUBColumn.DataPropertyName = "OSUB";
            this.OSUBColumn.HeaderText = "Other City";
            this.OSUBColumn.MinimumWidth = 6;
            this.OSUBColumn.Name = "OSUBColumn";
            this.OSUBColumn.ReadOnly = true;
            this.OSUBColumn.Visible = false;
            // 
            // OSTATEColumn
            // 
            this.OSTATEColumn.DataPropertyName = "OSTATE";
            this.OSTATEColumn.HeaderText = "Other State";
            this.OSTATEColumn.MinimumWidth = 6;
            this.OSTATEColumn.Name = "OSTATEColumn";
            this.OSTATEColumn.ReadOnly = true;
            this.OSTATEColumn.Visible = false;
            // 
            // OPCODEColumn
            // 
            this.OPCODEColumn.DataPropertyName = "OPCODE";
            this.OPCODEColumn.HeaderText = "Other Postcode";
            this.OPCODEColumn.MinimumWidth = 6;
            this.OPCODEColumn.Name = "OPCODEColumn";
            this.OPCODEColumn.ReadOnly = true;
            this.OPCODEColumn.Visible = false;
            // 
            // MoodleAccess
            // 
            this.MoodleAccess.FalseValue = "False";
            this.MoodleAccess.HeaderText = "Moodle Access";
            this.MoodleAccess.MinimumWidth = 6;
            this.MoodleAccess.Name = "MoodleAccess";
            this.MoodleAccess.ReadOnly = true;
            this.MoodleAccess.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.MoodleAccess.TrueValue = "True";
            // 
            // lANGUAGEENROLSIMPLEBindingSource1
            // 
            this.lANGUAGEENROLSIMPLEBindingSource1.DataMember = "LANGUAGE_ENROL_SIMPLE";
            this.lANGUAGEENROLSIMPLEBindingSource1.DataSource = this.languageEnrolSimple;
            // 
            // lANGUAGE_ENROL_SIMPLETableAdapter
            // 
            this.lANGUAGE_ENROL_SIMPLETableAdapter.ClearBeforeFill = true;
            // 
            // lANG_CLASSTableAdapter
            // 
            this.lANG_CLASSTableAdapter.ClearBeforeFill = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(124, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(174, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "No active background tasks";
            // 
            // LanguageEnrolmentSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1136, 457);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(1141, 283);
            this.Name = "LanguageEnrolmentSearchWindow";
            this.Text = "Standard Enrolment Search";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LanguageEnrolmentSearchWindow_FormClosed);
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).EndInit();
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lANGCLASSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageEnrolSimple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lANGUAGEENROLSIMPLEBindingSource1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
