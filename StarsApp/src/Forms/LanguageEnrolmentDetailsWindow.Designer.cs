namespace SelnoVel.Stars.Forms
{
    partial class LanguageEnrolmentDetailsWindow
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.DetailsPage = new System.Windows.Forms.TabPage();
            this.detailsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextStudentNo = new System.Windows.Forms.Label();
            this.textStudentNo = new System.Windows.Forms.TextBox();
            this.labelTextEmail = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.labelTextFName = new System.Windows.Forms.Label();
            this.textFName = new System.Windows.Forms.TextBox();
            this.labelTextMName = new System.Windows.Forms.Label();
            this.textMName = new System.Windows.Forms.TextBox();
            this.labelTextLName = new System.Windows.Forms.Label();
            this.textLName = new System.Windows.Forms.TextBox();
            this.labelComboStatus = new System.Windows.Forms.Label();
            this.comboStatus = new SelnoVel.Stars.ReadOnlyComboBox();
            this.labelTextCourse = new System.Windows.Forms.Label();
            this.textCourse = new System.Windows.Forms.TextBox();
            this.labelTextLength = new System.Windows.Forms.Label();
            this.textLength = new System.Windows.Forms.TextBox();
            this.labelDateStart = new System.Windows.Forms.Label();
            this.dateStart = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.labelDateEnd = new System.Windows.Forms.Label();
            this.dateEnd = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.labelTextAgent = new System.Windows.Forms.Label();
            this.textAgent = new System.Windows.Forms.TextBox();
            this.labelTextAgentEmail = new System.Windows.Forms.Label();
            this.textAgentEmail = new System.Windows.Forms.TextBox();
            this.FeesPage = new System.Windows.Forms.TabPage();
            this.gridInvoices = new SelnoVel.Stars.StarsDataGridView();
            this.invoiceDetailsBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.gridInvoicesINVOICENOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridInvoicesFEENAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridInvoicesINVOICEDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridInvoicesDUEDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridInvoicesINVOICEAMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridInvoicesTAXAMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridInvoicesRECEIVEDAMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridInvoicesCREDITAMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridInvoicesBALANCEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionsPage = new System.Windows.Forms.TabPage();
            this.gridTransactions = new SelnoVel.Stars.StarsDataGridView();
            this.transactionsBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.gridTransactionsTRANSACTIONDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTransactionsINVOICENOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTransactionsRECEIPTNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTransactionsCREDITNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTransactionsDEBITNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTransactionsRECEIPTREFIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTransactionsAMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTransactionsTAXAMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeavePage = new System.Windows.Forms.TabPage();
            this.gridLeave = new SelnoVel.Stars.StarsDataGridView();
            this.eNROLHOLIDAYBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.gridLeaveNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridLeaveFROMDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridLeaveTODATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResultsPage = new System.Windows.Forms.TabPage();
            this.gridResults = new SelnoVel.Stars.StarsDataGridView();
            this.eNGLISHRESULTSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.gridResultsRESULTDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridResultsCLASSNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridResultsCLASSLEVELColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridResultsTEACHERColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridResultsCOMMENTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassesPage = new System.Windows.Forms.TabPage();
            this.dataClassH = new SelnoVel.Stars.StarsDataGridView();
            this.classHistoryBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.dataClassHSESSIONNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataClassHFROMDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataClassHTODATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataClassHLANGCLASSCODEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lANGUAGEENROLDETAILBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.languageEnrolDetail = new SelnoVel.Stars.DataSets.LanguageEnrolDetail();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lANGUAGE_ENROL_DETAILTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.LANGUAGE_ENROL_DETAILTableAdapter();
            this.p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter();
            this.p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.P_LIST_TRANS_DETAILS_BY_ENROLTableAdapter();
            this.eNROL_HOLIDAYTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.ENROL_HOLIDAYTableAdapter();
            this.eNGLISH_RESULTSTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.ENGLISH_RESULTSTableAdapter();
            this.queriesTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.DetailsPage.SuspendLayout();
            this.detailsLayout.SuspendLayout();
            this.FeesPage.SuspendLayout();
            this.TransactionsPage.SuspendLayout();
            this.LeavePage.SuspendLayout();
            this.ResultsPage.SuspendLayout();
            this.ClassesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lANGUAGEENROLDETAILBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceDetailsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transactionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLeave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNROLHOLIDAYBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNGLISHRESULTSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataClassH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.classHistoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageEnrolDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.tabControl1);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.DetailsPage, this.FeesPage, this.TransactionsPage, this.LeavePage, this.ResultsPage, this.ClassesPage });
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // DetailsPage
            // 
            this.DetailsPage.AutoScroll = true;
            this.DetailsPage.Controls.Add(this.detailsLayout);
            this.DetailsPage.Name = "DetailsPage";
            this.DetailsPage.Padding = new System.Windows.Forms.Padding(3);
            this.DetailsPage.Text = "Details";
            this.DetailsPage.UseVisualStyleBackColor = true;
            // 
            // detailsLayout
            // 
            this.detailsLayout.ColumnCount = 4;
            this.detailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.detailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.detailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.detailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.detailsLayout.Controls.Add(this.labelTextStudentNo, 0, 0);
            this.detailsLayout.Controls.Add(this.textStudentNo, 1, 0);
            this.detailsLayout.Controls.Add(this.labelTextEmail, 2, 0);
            this.detailsLayout.Controls.Add(this.textEmail, 3, 0);
            this.detailsLayout.Controls.Add(this.labelTextFName, 0, 1);
            this.detailsLayout.Controls.Add(this.textFName, 1, 1);
            this.detailsLayout.Controls.Add(this.labelTextMName, 2, 1);
            this.detailsLayout.Controls.Add(this.textMName, 3, 1);
            this.detailsLayout.Controls.Add(this.labelTextLName, 0, 2);
            this.detailsLayout.Controls.Add(this.textLName, 1, 2);
            this.detailsLayout.Controls.Add(this.labelComboStatus, 2, 2);
            this.detailsLayout.Controls.Add(this.comboStatus, 3, 2);
            this.detailsLayout.Controls.Add(this.labelTextCourse, 0, 3);
            this.detailsLayout.Controls.Add(this.textCourse, 1, 3);
            this.detailsLayout.Controls.Add(this.labelTextLength, 2, 3);
            this.detailsLayout.Controls.Add(this.textLength, 3, 3);
            this.detailsLayout.Controls.Add(this.labelDateStart, 0, 4);
            this.detailsLayout.Controls.Add(this.dateStart, 1, 4);
            this.detailsLayout.Controls.Add(this.labelDateEnd, 2, 4);
            this.detailsLayout.Controls.Add(this.dateEnd, 3, 4);
            this.detailsLayout.Controls.Add(this.labelTextAgent, 0, 5);
            this.detailsLayout.Controls.Add(this.textAgent, 1, 5);
            this.detailsLayout.Controls.Add(this.labelTextAgentEmail, 2, 5);
            this.detailsLayout.Controls.Add(this.textAgentEmail, 3, 5);
            this.detailsLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.detailsLayout.AutoSize = true;
            this.detailsLayout.Name = "detailsLayout";
            this.detailsLayout.RowCount = 6;
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.TabIndex = 0;
            // 
            // labelTextStudentNo
            // 
            this.labelTextStudentNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextStudentNo.AutoSize = true;
            this.labelTextStudentNo.Name = "labelTextStudentNo";
            this.labelTextStudentNo.Text = "Student No";
            // 
            // textStudentNo
            // 
            this.textStudentNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textStudentNo.Name = "textStudentNo";
            this.textStudentNo.TabIndex = 0;
            this.textStudentNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lANGUAGEENROLDETAILBindingSource, "STUD_NO_TEXT", true));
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
            this.textEmail.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEmail.Name = "textEmail";
            this.textEmail.TabIndex = 1;
            this.textEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lANGUAGEENROLDETAILBindingSource, "EMAIL", true));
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
            this.textFName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textFName.Name = "textFName";
            this.textFName.TabIndex = 2;
            this.textFName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lANGUAGEENROLDETAILBindingSource, "FNAME", true));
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
            this.textMName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textMName.Name = "textMName";
            this.textMName.TabIndex = 3;
            this.textMName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lANGUAGEENROLDETAILBindingSource, "MNAME", true));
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
            this.textLName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textLName.Name = "textLName";
            this.textLName.TabIndex = 4;
            this.textLName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lANGUAGEENROLDETAILBindingSource, "LNAME", true));
            // 
            // labelComboStatus
            // 
            this.labelComboStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboStatus.AutoSize = true;
            this.labelComboStatus.Name = "labelComboStatus";
            this.labelComboStatus.Text = "Status";
            // 
            // comboStatus
            // 
            this.comboStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.TabIndex = 5;
            this.comboStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.lANGUAGEENROLDETAILBindingSource, "STATUS_NO", true));
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStatus.FormattingEnabled = true;
            // 
            // labelTextCourse
            // 
            this.labelTextCourse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextCourse.AutoSize = true;
            this.labelTextCourse.Name = "labelTextCourse";
            this.labelTextCourse.Text = "Course";
            // 
            // textCourse
            // 
            this.textCourse.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textCourse.Name = "textCourse";
            this.textCourse.TabIndex = 6;
            this.textCourse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lANGUAGEENROLDETAILBindingSource, "COURSE_NAME", true));
            // 
            // labelTextLength
            // 
            this.labelTextLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextLength.AutoSize = true;
            this.labelTextLength.Name = "labelTextLength";
            this.labelTextLength.Text = "Length (weeks)";
            // 
            // textLength
            // 
            this.textLength.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textLength.Name = "textLength";
            this.textLength.TabIndex = 7;
            this.textLength.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lANGUAGEENROLDETAILBindingSource, "CRSE_LEN", true));
            // 
            // labelDateStart
            // 
            this.labelDateStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDateStart.AutoSize = true;
            this.labelDateStart.Name = "labelDateStart";
            this.labelDateStart.Text = "Start";
            // 
            // dateStart
            // 
            this.dateStart.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateStart.Name = "dateStart";
            this.dateStart.TabIndex = 8;
            this.dateStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.lANGUAGEENROLDETAILBindingSource, "ST_DATE", true));
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // labelDateEnd
            // 
            this.labelDateEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDateEnd.AutoSize = true;
            this.labelDateEnd.Name = "labelDateEnd";
            this.labelDateEnd.Text = "End";
            // 
            // dateEnd
            // 
            this.dateEnd.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.TabIndex = 9;
            this.dateEnd.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.lANGUAGEENROLDETAILBindingSource, "END_DATE", true));
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // labelTextAgent
            // 
            this.labelTextAgent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAgent.AutoSize = true;
            this.labelTextAgent.Name = "labelTextAgent";
            this.labelTextAgent.Text = "Agent";
            // 
            // textAgent
            // 
            this.textAgent.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textAgent.Name = "textAgent";
            this.textAgent.TabIndex = 10;
            this.textAgent.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lANGUAGEENROLDETAILBindingSource, "AGENT_NAME", true));
            // 
            // labelTextAgentEmail
            // 
            this.labelTextAgentEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAgentEmail.AutoSize = true;
            this.labelTextAgentEmail.Name = "labelTextAgentEmail";
            this.labelTextAgentEmail.Text = "Agent Email";
            // 
            // textAgentEmail
            // 
            this.textAgentEmail.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textAgentEmail.Name = "textAgentEmail";
            this.textAgentEmail.TabIndex = 11;
            this.textAgentEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lANGUAGEENROLDETAILBindingSource, "AGENT_EMAIL", true));
            // 
            // FeesPage
            // 
            this.FeesPage.Controls.Add(this.gridInvoices);
            this.FeesPage.Name = "FeesPage";
            this.FeesPage.Padding = new System.Windows.Forms.Padding(3);
            this.FeesPage.Text = "Fees";
            this.FeesPage.UseVisualStyleBackColor = true;
            // 
            // gridInvoicesINVOICENOColumn
            // 
            this.gridInvoicesINVOICENOColumn.DataPropertyName = "INVOICE_NO";
            this.gridInvoicesINVOICENOColumn.HeaderText = "Invoice No";
            this.gridInvoicesINVOICENOColumn.Name = "gridInvoicesINVOICENOColumn";
            // 
            // gridInvoicesFEENAMEColumn
            // 
            this.gridInvoicesFEENAMEColumn.DataPropertyName = "FEE_NAME";
            this.gridInvoicesFEENAMEColumn.HeaderText = "Fee";
            this.gridInvoicesFEENAMEColumn.Name = "gridInvoicesFEENAMEColumn";
            // 
            // gridInvoicesINVOICEDATEColumn
            // 
            this.gridInvoicesINVOICEDATEColumn.DataPropertyName = "INVOICE_DATE";
            this.gridInvoicesINVOICEDATEColumn.HeaderText = "Invoice Date";
            this.gridInvoicesINVOICEDATEColumn.Name = "gridInvoicesINVOICEDATEColumn";
            this.gridInvoicesINVOICEDATEColumn.DefaultCellStyle.Format = "d";
            // 
            // gridInvoicesDUEDATEColumn
            // 
            this.gridInvoicesDUEDATEColumn.DataPropertyName = "DUE_DATE";
            this.gridInvoicesDUEDATEColumn.HeaderText = "Due Date";
            this.gridInvoicesDUEDATEColumn.Name = "gridInvoicesDUEDATEColumn";
            this.gridInvoicesDUEDATEColumn.DefaultCellStyle.Format = "d";
            // 
            // gridInvoicesINVOICEAMOUNTColumn
            // 
            this.gridInvoicesINVOICEAMOUNTColumn.DataPropertyName = "INVOICE_AMOUNT";
            this.gridInvoicesINVOICEAMOUNTColumn.HeaderText = "Amount";
            this.gridInvoicesINVOICEAMOUNTColumn.Name = "gridInvoicesINVOICEAMOUNTColumn";
            this.gridInvoicesINVOICEAMOUNTColumn.DefaultCellStyle.Format = "C";
            // 
            // gridInvoicesTAXAMOUNTColumn
            // 
            this.gridInvoicesTAXAMOUNTColumn.DataPropertyName = "TAX_AMOUNT";
            this.gridInvoicesTAXAMOUNTColumn.HeaderText = "Tax";
            this.gridInvoicesTAXAMOUNTColumn.Name = "gridInvoicesTAXAMOUNTColumn";
            this.gridInvoicesTAXAMOUNTColumn.DefaultCellStyle.Format = "C";
            // 
            // gridInvoicesRECEIVEDAMOUNTColumn
            // 
            this.gridInvoicesRECEIVEDAMOUNTColumn.DataPropertyName = "RECEIVED_AMOUNT";
            this.gridInvoicesRECEIVEDAMOUNTColumn.HeaderText = "Received";
            this.gridInvoicesRECEIVEDAMOUNTColumn.Name = "gridInvoicesRECEIVEDAMOUNTColumn";
            this.gridInvoicesRECEIVEDAMOUNTColumn.DefaultCellStyle.Format = "C";
            // 
            // gridInvoicesCREDITAMOUNTColumn
            // 
            this.gridInvoicesCREDITAMOUNTColumn.DataPropertyName = "CREDIT_AMOUNT";
            this.gridInvoicesCREDITAMOUNTColumn.HeaderText = "Credited";
            this.gridInvoicesCREDITAMOUNTColumn.Name = "gridInvoicesCREDITAMOUNTColumn";
            this.gridInvoicesCREDITAMOUNTColumn.DefaultCellStyle.Format = "C";
            // 
            // gridInvoicesBALANCEColumn
            // 
            this.gridInvoicesBALANCEColumn.DataPropertyName = "BALANCE";
            this.gridInvoicesBALANCEColumn.HeaderText = "Balance";
            this.gridInvoicesBALANCEColumn.Name = "gridInvoicesBALANCEColumn";
            this.gridInvoicesBALANCEColumn.DefaultCellStyle.Format = "C";
            // 
            // gridInvoices
            // 
            this.gridInvoices.AllowUserToAddRows = false;
            this.gridInvoices.AllowUserToDeleteRows = false;
            this.gridInvoices.AutoGenerateColumns = false;
            this.gridInvoices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridInvoices.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridInvoices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridInvoicesINVOICENOColumn,
            this.gridInvoicesFEENAMEColumn,
            this.gridInvoicesINVOICEDATEColumn,
            this.gridInvoicesDUEDATEColumn,
            this.gridInvoicesINVOICEAMOUNTColumn,
            this.gridInvoicesTAXAMOUNTColumn,
            this.gridInvoicesRECEIVEDAMOUNTColumn,
            this.gridInvoicesCREDITAMOUNTColumn,
            this.gridInvoicesBALANCEColumn});
            this.gridInvoices.DataSource = this.invoiceDetailsBindingSource;
            this.gridInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInvoices.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.LanguageEnrolDetailsFeesInvoice;
            this.gridInvoices.Name = "gridInvoices";
            this.gridInvoices.ReadOnly = true;
            this.gridInvoices.RowHeadersVisible = false;
            this.gridInvoices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // invoiceDetailsBindingSource
            // 
            this.invoiceDetailsBindingSource.DataMember = "P_LIST_INVOICE_DETAILS_BY_ENROL";
            this.invoiceDetailsBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // TransactionsPage
            // 
            this.TransactionsPage.Controls.Add(this.gridTransactions);
            this.TransactionsPage.Name = "TransactionsPage";
            this.TransactionsPage.Padding = new System.Windows.Forms.Padding(3);
            this.TransactionsPage.Text = "Transactions";
            this.TransactionsPage.UseVisualStyleBackColor = true;
            // 
            // gridTransactionsTRANSACTIONDATEColumn
            // 
            this.gridTransactionsTRANSACTIONDATEColumn.DataPropertyName = "TRANSACTION_DATE";
            this.gridTransactionsTRANSACTIONDATEColumn.HeaderText = "Date";
            this.gridTransactionsTRANSACTIONDATEColumn.Name = "gridTransactionsTRANSACTIONDATEColumn";
            this.gridTransactionsTRANSACTIONDATEColumn.DefaultCellStyle.Format = "d";
            // 
            // gridTransactionsINVOICENOColumn
            // 
            this.gridTransactionsINVOICENOColumn.DataPropertyName = "INVOICE_NO";
            this.gridTransactionsINVOICENOColumn.HeaderText = "Invoice No";
            this.gridTransactionsINVOICENOColumn.Name = "gridTransactionsINVOICENOColumn";
            // 
            // gridTransactionsRECEIPTNOColumn
            // 
            this.gridTransactionsRECEIPTNOColumn.DataPropertyName = "RECEIPT_NO";
            this.gridTransactionsRECEIPTNOColumn.HeaderText = "Receipt No";
            this.gridTransactionsRECEIPTNOColumn.Name = "gridTransactionsRECEIPTNOColumn";
            // 
            // gridTransactionsCREDITNOColumn
            // 
            this.gridTransactionsCREDITNOColumn.DataPropertyName = "CREDIT_NO";
            this.gridTransactionsCREDITNOColumn.HeaderText = "Credit No";
            this.gridTransactionsCREDITNOColumn.Name = "gridTransactionsCREDITNOColumn";
            // 
            // gridTransactionsDEBITNOColumn
            // 
            this.gridTransactionsDEBITNOColumn.DataPropertyName = "DEBIT_NO";
            this.gridTransactionsDEBITNOColumn.HeaderText = "Debit No";
            this.gridTransactionsDEBITNOColumn.Name = "gridTransactionsDEBITNOColumn";
            // 
            // gridTransactionsRECEIPTREFIDColumn
            // 
            this.gridTransactionsRECEIPTREFIDColumn.DataPropertyName = "RECEIPT_REF_ID";
            this.gridTransactionsRECEIPTREFIDColumn.HeaderText = "Reference";
            this.gridTransactionsRECEIPTREFIDColumn.Name = "gridTransactionsRECEIPTREFIDColumn";
            // 
            // gridTransactionsAMOUNTColumn
            // 
            this.gridTransactionsAMOUNTColumn.DataPropertyName = "AMOUNT";
            this.gridTransactionsAMOUNTColumn.HeaderText = "Amount";
            this.gridTransactionsAMOUNTColumn.Name = "gridTransactionsAMOUNTColumn";
            this.gridTransactionsAMOUNTColumn.DefaultCellStyle.Format = "C";
            // 
            // gridTransactionsTAXAMOUNTColumn
            // 
            this.gridTransactionsTAXAMOUNTColumn.DataPropertyName = "TAX_AMOUNT";
            this.gridTransactionsTAXAMOUNTColumn.HeaderText = "Tax";
            this.gridTransactionsTAXAMOUNTColumn.Name = "gridTransactionsTAXAMOUNTColumn";
            this.gridTransactionsTAXAMOUNTColumn.DefaultCellStyle.Format = "C";
            // 
            // gridTransactions
            // 
            this.gridTransactions.AllowUserToAddRows = false;
            this.gridTransactions.AllowUserToDeleteRows = false;
            this.gridTransactions.AutoGenerateColumns = false;
            this.gridTransactions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTransactions.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridTransactionsTRANSACTIONDATEColumn,
            this.gridTransactionsINVOICENOColumn,
            this.gridTransactionsRECEIPTNOColumn,
            this.gridTransactionsCREDITNOColumn,
            this.gridTransactionsDEBITNOColumn,
            this.gridTransactionsRECEIPTREFIDColumn,
            this.gridTransactionsAMOUNTColumn,
            this.gridTransactionsTAXAMOUNTColumn});
            this.gridTransactions.DataSource = this.transactionsBindingSource;
            this.gridTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTransactions.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.LanguageEnrolDetailsFeesTransaction;
            this.gridTransactions.Name = "gridTransactions";
            this.gridTransactions.ReadOnly = true;
            this.gridTransactions.RowHeadersVisible = false;
            this.gridTransactions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // transactionsBindingSource
            // 
            this.transactionsBindingSource.DataMember = "P_LIST_TRANS_DETAILS_BY_ENROL";
            this.transactionsBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // LeavePage
            // 
            this.LeavePage.Controls.Add(this.gridLeave);
            this.LeavePage.Name = "LeavePage";
            this.LeavePage.Padding = new System.Windows.Forms.Padding(3);
            this.LeavePage.Text = "Leave";
            this.LeavePage.UseVisualStyleBackColor = true;
            // 
            // gridLeaveNAMEColumn
            // 
            this.gridLeaveNAMEColumn.DataPropertyName = "NAME";
            this.gridLeaveNAMEColumn.HeaderText = "Name";
            this.gridLeaveNAMEColumn.Name = "gridLeaveNAMEColumn";
            // 
            // gridLeaveFROMDATEColumn
            // 
            this.gridLeaveFROMDATEColumn.DataPropertyName = "FROM_DATE";
            this.gridLeaveFROMDATEColumn.HeaderText = "From";
            this.gridLeaveFROMDATEColumn.Name = "gridLeaveFROMDATEColumn";
            this.gridLeaveFROMDATEColumn.DefaultCellStyle.Format = "d";
            // 
            // gridLeaveTODATEColumn
            // 
            this.gridLeaveTODATEColumn.DataPropertyName = "TO_DATE";
            this.gridLeaveTODATEColumn.HeaderText = "To";
            this.gridLeaveTODATEColumn.Name = "gridLeaveTODATEColumn";
            this.gridLeaveTODATEColumn.DefaultCellStyle.Format = "d";
            // 
            // gridLeave
            // 
            this.gridLeave.AllowUserToAddRows = false;
            this.gridLeave.AllowUserToDeleteRows = false;
            this.gridLeave.AutoGenerateColumns = false;
            this.gridLeave.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridLeave.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridLeave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridLeaveNAMEColumn,
            this.gridLeaveFROMDATEColumn,
            this.gridLeaveTODATEColumn});
            this.gridLeave.DataSource = this.eNROLHOLIDAYBindingSource;
            this.gridLeave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLeave.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.LanguageEnrolDetailsLeave;
            this.gridLeave.Name = "gridLeave";
            this.gridLeave.ReadOnly = true;
            this.gridLeave.RowHeadersVisible = false;
            this.gridLeave.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // eNROLHOLIDAYBindingSource
            // 
            this.eNROLHOLIDAYBindingSource.DataMember = "ENROL_HOLIDAY";
            this.eNROLHOLIDAYBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // ResultsPage
            // 
            this.ResultsPage.Controls.Add(this.gridResults);
            this.ResultsPage.Name = "ResultsPage";
            this.ResultsPage.Padding = new System.Windows.Forms.Padding(3);
            this.ResultsPage.Text = "Results";
            this.ResultsPage.UseVisualStyleBackColor = true;
            // 
            // gridResultsRESULTDATEColumn
            // 
            this.gridResultsRESULTDATEColumn.DataPropertyName = "RESULT_DATE";
            this.gridResultsRESULTDATEColumn.HeaderText = "Date";
            this.gridResultsRESULTDATEColumn.Name = "gridResultsRESULTDATEColumn";
            this.gridResultsRESULTDATEColumn.DefaultCellStyle.Format = "d";
            // 
            // gridResultsCLASSNAMEColumn
            // 
            this.gridResultsCLASSNAMEColumn.DataPropertyName = "CLASS_NAME";
            this.gridResultsCLASSNAMEColumn.HeaderText = "Class";
            this.gridResultsCLASSNAMEColumn.Name = "gridResultsCLASSNAMEColumn";
            // 
            // gridResultsCLASSLEVELColumn
            // 
            this.gridResultsCLASSLEVELColumn.DataPropertyName = "CLASS_LEVEL";
            this.gridResultsCLASSLEVELColumn.HeaderText = "Level";
            this.gridResultsCLASSLEVELColumn.Name = "gridResultsCLASSLEVELColumn";
            // 
            // gridResultsTEACHERColumn
            // 
            this.gridResultsTEACHERColumn.DataPropertyName = "TEACHER";
            this.gridResultsTEACHERColumn.HeaderText = "Teacher";
            this.gridResultsTEACHERColumn.Name = "gridResultsTEACHERColumn";
            // 
            // gridResultsCOMMENTColumn
            // 
            this.gridResultsCOMMENTColumn.DataPropertyName = "COMMENT";
            this.gridResultsCOMMENTColumn.HeaderText = "Comment";
            this.gridResultsCOMMENTColumn.Name = "gridResultsCOMMENTColumn";
            // 
            // gridResults
            // 
            this.gridResults.AllowUserToAddRows = false;
            this.gridResults.AllowUserToDeleteRows = false;
            this.gridResults.AutoGenerateColumns = false;
            this.gridResults.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridResults.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridResultsRESULTDATEColumn,
            this.gridResultsCLASSNAMEColumn,
            this.gridResultsCLASSLEVELColumn,
            this.gridResultsTEACHERColumn,
            this.gridResultsCOMMENTColumn});
            this.gridResults.DataSource = this.eNGLISHRESULTSBindingSource;
            this.gridResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResults.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.LanguageEnrolDetailsResults;
            this.gridResults.Name = "gridResults";
            this.gridResults.ReadOnly = true;
            this.gridResults.RowHeadersVisible = false;
            this.gridResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // eNGLISHRESULTSBindingSource
            // 
            this.eNGLISHRESULTSBindingSource.DataMember = "ENGLISH_RESULTS";
            this.eNGLISHRESULTSBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // ClassesPage
            // 
            this.ClassesPage.Controls.Add(this.dataClassH);
            this.ClassesPage.Name = "ClassesPage";
            this.ClassesPage.Padding = new System.Windows.Forms.Padding(3);
            this.ClassesPage.Text = "Classes";
            this.ClassesPage.UseVisualStyleBackColor = true;
            // 
            // dataClassHSESSIONNOColumn
            // 
            this.dataClassHSESSIONNOColumn.DataPropertyName = "SESSION_NO";
            this.dataClassHSESSIONNOColumn.HeaderText = "Session";
            this.dataClassHSESSIONNOColumn.Name = "dataClassHSESSIONNOColumn";
            // 
            // dataClassHFROMDATEColumn
            // 
            this.dataClassHFROMDATEColumn.DataPropertyName = "FROM_DATE";
            this.dataClassHFROMDATEColumn.HeaderText = "From";
            this.dataClassHFROMDATEColumn.Name = "dataClassHFROMDATEColumn";
            this.dataClassHFROMDATEColumn.DefaultCellStyle.Format = "d";
            // 
            // dataClassHTODATEColumn
            // 
            this.dataClassHTODATEColumn.DataPropertyName = "TO_DATE";
            this.dataClassHTODATEColumn.HeaderText = "To";
            this.dataClassHTODATEColumn.Name = "dataClassHTODATEColumn";
            this.dataClassHTODATEColumn.DefaultCellStyle.Format = "d";
            // 
            // dataClassHLANGCLASSCODEColumn
            // 
            this.dataClassHLANGCLASSCODEColumn.DataPropertyName = "LANG_CLASS_CODE";
            this.dataClassHLANGCLASSCODEColumn.HeaderText = "Class";
            this.dataClassHLANGCLASSCODEColumn.Name = "dataClassHLANGCLASSCODEColumn";
            // 
            // dataClassH
            // 
            this.dataClassH.AllowUserToAddRows = false;
            this.dataClassH.AllowUserToDeleteRows = false;
            this.dataClassH.AutoGenerateColumns = false;
            this.dataClassH.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataClassH.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataClassH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataClassHSESSIONNOColumn,
            this.dataClassHFROMDATEColumn,
            this.dataClassHTODATEColumn,
            this.dataClassHLANGCLASSCODEColumn});
            this.dataClassH.DataSource = this.classHistoryBindingSource;
            this.dataClassH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataClassH.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.LanguageEnrolDetailsClassChange;
            this.dataClassH.Name = "dataClassH";
            this.dataClassH.ReadOnly = true;
            this.dataClassH.RowHeadersVisible = false;
            this.dataClassH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // lANGUAGEENROLDETAILBindingSource
            // 
            this.lANGUAGEENROLDETAILBindingSource.DataMember = "LANGUAGE_ENROL_DETAIL";
            this.lANGUAGEENROLDETAILBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // languageEnrolDetail
            // 
            this.languageEnrolDetail.DataSetName = "LanguageEnrolDetail";
            this.languageEnrolDetail.EnforceConstraints = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // LanguageEnrolmentDetailsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "LanguageEnrolmentDetailsWindow";
            this.Text = "Language Enrolment Details";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.DetailsPage.ResumeLayout(false);
            this.detailsLayout.ResumeLayout(false);
            this.FeesPage.ResumeLayout(false);
            this.TransactionsPage.ResumeLayout(false);
            this.LeavePage.ResumeLayout(false);
            this.ResultsPage.ResumeLayout(false);
            this.ClassesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lANGUAGEENROLDETAILBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceDetailsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transactionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLeave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNROLHOLIDAYBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNGLISHRESULTSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataClassH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.classHistoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageEnrolDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage DetailsPage;
        private System.Windows.Forms.TableLayoutPanel detailsLayout;
        private System.Windows.Forms.Label labelTextStudentNo;
        private System.Windows.Forms.TextBox textStudentNo;
        private System.Windows.Forms.Label labelTextEmail;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.Label labelTextFName;
        private System.Windows.Forms.TextBox textFName;
        private System.Windows.Forms.Label labelTextMName;
        private System.Windows.Forms.TextBox textMName;
        private System.Windows.Forms.Label labelTextLName;
        private System.Windows.Forms.TextBox textLName;
        private System.Windows.Forms.Label labelComboStatus;
        private SelnoVel.Stars.ReadOnlyComboBox comboStatus;
        private System.Windows.Forms.Label labelTextCourse;
        private System.Windows.Forms.TextBox textCourse;
        private System.Windows.Forms.Label labelTextLength;
        private System.Windows.Forms.TextBox textLength;
        private System.Windows.Forms.Label labelDateStart;
        private SelnoVel.Stars.AdvancedDateTimePicker dateStart;
        private System.Windows.Forms.Label labelDateEnd;
        private SelnoVel.Stars.AdvancedDateTimePicker dateEnd;
        private System.Windows.Forms.Label labelTextAgent;
        private System.Windows.Forms.TextBox textAgent;
        private System.Windows.Forms.Label labelTextAgentEmail;
        private System.Windows.Forms.TextBox textAgentEmail;
        private System.Windows.Forms.TabPage FeesPage;
        private SelnoVel.Stars.StarsDataGridView gridInvoices;
        private SelnoVel.Stars.UIThreadSafeBindingSource invoiceDetailsBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridInvoicesINVOICENOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridInvoicesFEENAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridInvoicesINVOICEDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridInvoicesDUEDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridInvoicesINVOICEAMOUNTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridInvoicesTAXAMOUNTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridInvoicesRECEIVEDAMOUNTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridInvoicesCREDITAMOUNTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridInvoicesBALANCEColumn;
        private System.Windows.Forms.TabPage TransactionsPage;
        private SelnoVel.Stars.StarsDataGridView gridTransactions;
        private SelnoVel.Stars.UIThreadSafeBindingSource transactionsBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTransactionsTRANSACTIONDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTransactionsINVOICENOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTransactionsRECEIPTNOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTransactionsCREDITNOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTransactionsDEBITNOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTransactionsRECEIPTREFIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTransactionsAMOUNTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTransactionsTAXAMOUNTColumn;
        private System.Windows.Forms.TabPage LeavePage;
        private SelnoVel.Stars.StarsDataGridView gridLeave;
        private SelnoVel.Stars.UIThreadSafeBindingSource eNROLHOLIDAYBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridLeaveNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridLeaveFROMDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridLeaveTODATEColumn;
        private System.Windows.Forms.TabPage ResultsPage;
        private SelnoVel.Stars.StarsDataGridView gridResults;
        private SelnoVel.Stars.UIThreadSafeBindingSource eNGLISHRESULTSBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridResultsRESULTDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridResultsCLASSNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridResultsCLASSLEVELColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridResultsTEACHERColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridResultsCOMMENTColumn;
        private System.Windows.Forms.TabPage ClassesPage;
        internal SelnoVel.Stars.StarsDataGridView dataClassH;
        private SelnoVel.Stars.UIThreadSafeBindingSource classHistoryBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataClassHSESSIONNOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataClassHFROMDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataClassHTODATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataClassHLANGCLASSCODEColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource lANGUAGEENROLDETAILBindingSource;
        private SelnoVel.Stars.DataSets.LanguageEnrolDetail languageEnrolDetail;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.LANGUAGE_ENROL_DETAILTableAdapter lANGUAGE_ENROL_DETAILTableAdapter;
        private SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter;
        private SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.P_LIST_TRANS_DETAILS_BY_ENROLTableAdapter p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter;
        private SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.ENROL_HOLIDAYTableAdapter eNROL_HOLIDAYTableAdapter;
        private SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.ENGLISH_RESULTSTableAdapter eNGLISH_RESULTSTableAdapter;
        private SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter queriesTableAdapter;
    }
}
