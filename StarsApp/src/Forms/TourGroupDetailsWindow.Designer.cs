namespace SelnoVel.Stars.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using SelnoVel.Stars;

    partial class TourGroupDetailsWindow : ActionsWindow
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TourGroupDetailsWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.DetailsPage = new System.Windows.Forms.TabPage();
            this.DetailsMainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.DetailCourseGroup = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dateCourseFinish = new SelnoVel.Stars.ReadOnlyDateTimePicker();
            this.tOURGROUPSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.tourGroupDetail = new SelnoVel.Stars.DataSets.TourGroupDetail();
            this.DetailsCourseName = new System.Windows.Forms.TextBox();
            this.dateCourseStart = new SelnoVel.Stars.ReadOnlyDateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.DetailsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DetailsTourName = new System.Windows.Forms.TextBox();
            this.comboCountry = new SelnoVel.Stars.ReadOnlyComboBox();
            this.DetailsStatus = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboLocation = new SelnoVel.Stars.ReadOnlyComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboAgent = new SelnoVel.Stars.PopupComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.IncentiveDueLabel = new System.Windows.Forms.Label();
            this.dateStart = new SelnoVel.Stars.ReadOnlyDateTimePicker();
            this.dateFinish = new SelnoVel.Stars.ReadOnlyDateTimePicker();
            this.numericNumStudents = new SelnoVel.Stars.FixedNumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.DetailNotesGroup = new System.Windows.Forms.GroupBox();
            this.DetailsNotes = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelAccommodation = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.dateAccomEnd = new SelnoVel.Stars.ReadOnlyDateTimePicker();
            this.dateAccomStart = new SelnoVel.Stars.ReadOnlyDateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.checkAccommodation = new System.Windows.Forms.CheckBox();
            this.StudentsPage = new System.Windows.Forms.TabPage();
            this.StudentsDataGridView = new SelnoVel.Stars.StarsDataGridView();
            this.lNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gENDERDataGridViewTextBoxColumn = new SelnoVel.Stars.FixedDataGridViewComboBoxColumn();
            this.dOBDataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewDateTimePickerColumn();
            this.nOTESDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_4Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_5Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_6Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_7Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_8Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_9Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_10Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tOURGROUPSTUDENTSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.FeesPage = new System.Windows.Forms.TabPage();
            this.FeesEnrolSplitPanel = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.InvoicesButton = new System.Windows.Forms.ToolStripButton();
            this.TransactionsButton = new System.Windows.Forms.ToolStripButton();
            this.FeesTransactionsPanel = new System.Windows.Forms.Panel();
            this.FeesTransactionsData = new SelnoVel.Stars.StarsDataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelTransBalance = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTransCredit = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTransReceived = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTransTax = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTransAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.FeesInvoicePanel = new System.Windows.Forms.Panel();
            this.FeesInvoiceData = new SelnoVel.Stars.StarsDataGridView();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.statusLabelInvoiceBalance = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceDebit = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceCredit = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceReceived = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceTax = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.FeesOfferPanel = new System.Windows.Forms.Panel();
            this.ItemDataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.statusLabelTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTax = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelSubtotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelDiscount = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelCommission = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.AccommodationPage = new System.Windows.Forms.TabPage();
            this.AccomShroudPanel = new SelnoVel.Stars.ShroudablePanel();
            this.AccomDataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fixedDataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDateTimePickerColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NOTESAccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_1AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_2AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_3AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_4AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_5AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_6AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_7AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_8AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_9AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_10AccomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAMILY_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAM_BED_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAMILY_EMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AirportPage = new System.Windows.Forms.TabPage();
            this.AirportDataGridView = new SelnoVel.Stars.StarsDataGridView();
            this.aPUDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fLIGHTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pUBYDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pUFROMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pUTODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nOTESDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tOURGROUPAIRPORTBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.ClassesPage = new System.Windows.Forms.TabPage();
            this.ClassesShroudPanel = new SelnoVel.Stars.ShroudablePanel();
            this.ClassesDataGridView = new SelnoVel.Stars.StarsDataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_1ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_2ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_3ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_4ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_5ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_6ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_7ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_8ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_9ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_10ClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLASS_NAME_1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLASS_NAME_2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLASS_NAME_3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLASS_NAME_4Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLASS_NAME_5Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLASS_NAME_6Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLASS_NAME_7Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLASS_NAME_8Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.TransactionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InvoiceContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitFeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeDueDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter();
            this.p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.P_LIST_TRANS_DETAILS_BY_ENROLTableAdapter();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tOUR_GROUP_STUDENTSTableAdapter = new SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters.TOUR_GROUP_STUDENTSTableAdapter();
            this.tOURGROUPOFFERITEMSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.tOUR_GROUP_OFFER_ITEMSTableAdapter = new SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters.TOUR_GROUP_OFFER_ITEMSTableAdapter();
            this.tOUR_GROUPSTableAdapter = new SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters.TOUR_GROUPSTableAdapter();
            this.tOURGROUPAIRPORTSTUDENTSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.tOUR_GROUP_AIRPORT_STUDENTSTableAdapter = new SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters.TOUR_GROUP_AIRPORT_STUDENTSTableAdapter();
            this.tOUR_GROUP_AIRPORTTableAdapter = new SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters.TOUR_GROUP_AIRPORTTableAdapter();
            this.StudentContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewStudentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewEnrolmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StudentContextMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.StudentContextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.DetailsPage.SuspendLayout();
            this.DetailsMainTableLayout.SuspendLayout();
            this.DetailCourseGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourGroupDetail)).BeginInit();
            this.DetailsTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumStudents)).BeginInit();
            this.DetailNotesGroup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelAccommodation.SuspendLayout();
            this.StudentsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StudentsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPSTUDENTSBindingSource)).BeginInit();
            this.FeesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FeesEnrolSplitPanel)).BeginInit();
            this.FeesEnrolSplitPanel.Panel1.SuspendLayout();
            this.FeesEnrolSplitPanel.Panel2.SuspendLayout();
            this.FeesEnrolSplitPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.FeesTransactionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FeesTransactionsData)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.FeesInvoicePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FeesInvoiceData)).BeginInit();
            this.statusStrip2.SuspendLayout();
            this.FeesOfferPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDataGrid)).BeginInit();
            this.statusStrip3.SuspendLayout();
            this.AccommodationPage.SuspendLayout();
            this.AccomShroudPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AccomDataGrid)).BeginInit();
            this.AirportPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AirportDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPAIRPORTBindingSource)).BeginInit();
            this.ClassesPage.SuspendLayout();
            this.ClassesShroudPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClassesDataGridView)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.TransactionContextMenu.SuspendLayout();
            this.InvoiceContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPOFFERITEMSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPAIRPORTSTUDENTSBindingSource)).BeginInit();
            this.StudentContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.tabControl1);
            this.TopSplit.Size = new System.Drawing.Size(1056, 565);
            this.TopSplit.SplitterDistance = 143;
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(1056, 598);
            this.MainSplit.SplitterDistance = 565;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(956, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(956, 32);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.DetailsPage);
            this.tabControl1.Controls.Add(this.StudentsPage);
            this.tabControl1.Controls.Add(this.FeesPage);
            this.tabControl1.Controls.Add(this.AccommodationPage);
            this.tabControl1.Controls.Add(this.AirportPage);
            this.tabControl1.Controls.Add(this.ClassesPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.ItemSize = new System.Drawing.Size(72, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(906, 565);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.VisibleChanged += new System.EventHandler(this.tabControl1_VisibleChanged);
            // 
            // DetailsPage
            // 
            this.DetailsPage.Controls.Add(this.DetailsMainTableLayout);
            this.DetailsPage.Location = new System.Drawing.Point(4, 22);
            this.DetailsPage.Margin = new System.Windows.Forms.Padding(4);
            this.DetailsPage.Name = "DetailsPage";
            this.DetailsPage.Padding = new System.Windows.Forms.Padding(4);
            this.DetailsPage.Size = new System.Drawing.Size(898, 539);
            this.DetailsPage.TabIndex = 0;
            this.DetailsPage.Text = "Details";
            this.DetailsPage.UseVisualStyleBackColor = true;
            // 
            // DetailsMainTableLayout
            // 
            this.DetailsMainTableLayout.ColumnCount = 2;
            this.DetailsMainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.DetailsMainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.DetailsMainTableLayout.Controls.Add(this.DetailCourseGroup, 0, 1);
            this.DetailsMainTableLayout.Controls.Add(this.DetailsTableLayout, 0, 0);
            this.DetailsMainTableLayout.Controls.Add(this.DetailNotesGroup, 0, 2);
            this.DetailsMainTableLayout.Controls.Add(this.groupBox2, 1, 1);
            this.DetailsMainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsMainTableLayout.Location = new System.Drawing.Point(4, 4);
            this.DetailsMainTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.DetailsMainTableLayout.Name = "DetailsMainTableLayout";
            this.DetailsMainTableLayout.RowCount = 3;
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.66666F));
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.20428F));
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39.1924F));
            this.DetailsMainTableLayout.Size = new System.Drawing.Size(890, 531);
            this.DetailsMainTableLayout.TabIndex = 0;
            // 
            // DetailCourseGroup
            // 
            this.DetailCourseGroup.Controls.Add(this.label10);
            this.DetailCourseGroup.Controls.Add(this.dateCourseFinish);
            this.DetailCourseGroup.Controls.Add(this.DetailsCourseName);
            this.DetailCourseGroup.Controls.Add(this.dateCourseStart);
            this.DetailCourseGroup.Controls.Add(this.label9);
            this.DetailCourseGroup.Controls.Add(this.label17);
            this.DetailCourseGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailCourseGroup.Location = new System.Drawing.Point(4, 145);
            this.DetailCourseGroup.Margin = new System.Windows.Forms.Padding(4);
            this.DetailCourseGroup.Name = "DetailCourseGroup";
            this.DetailCourseGroup.Padding = new System.Windows.Forms.Padding(4);
            this.DetailCourseGroup.Size = new System.Drawing.Size(437, 173);
            this.DetailCourseGroup.TabIndex = 1;
            this.DetailCourseGroup.TabStop = false;
            this.DetailCourseGroup.Text = "Course";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(117, 85);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "Start";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dateCourseFinish
            // 
            this.dateCourseFinish.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateCourseFinish.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tOURGROUPSBindingSource, "COURSE_END_DATE", true));
            this.dateCourseFinish.Enabled = true;
            this.dateCourseFinish.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateCourseFinish.Location = new System.Drawing.Point(163, 112);
            this.dateCourseFinish.Margin = new System.Windows.Forms.Padding(4);
            this.dateCourseFinish.Name = "dateCourseFinish";
            this.dateCourseFinish.ReadOnly = true;
            this.dateCourseFinish.Size = new System.Drawing.Size(164, 22);
            this.dateCourseFinish.TabIndex = 2;
            // 
            // tOURGROUPSBindingSource
            // 
            this.tOURGROUPSBindingSource.DataMember = "TOUR_GROUPS";
            this.tOURGROUPSBindingSource.DataSource = this.tourGroupDetail;
            // 
            // tourGroupDetail
            // 
            this.tourGroupDetail.DataSetName = "TourGroupDetail";
            this.tourGroupDetail.EnforceConstraints = false;
            this.tourGroupDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DetailsCourseName
            // 
            this.DetailsCourseName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DetailsCourseName.Location = new System.Drawing.Point(89, 20);
            this.DetailsCourseName.Margin = new System.Windows.Forms.Padding(4);
            this.DetailsCourseName.Name = "DetailsCourseName";
            this.DetailsCourseName.ReadOnly = true;
            this.DetailsCourseName.Size = new System.Drawing.Size(329, 22);
            this.DetailsCourseName.TabIndex = 1;
            // 
            // dateCourseStart
            // 
            this.dateCourseStart.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateCourseStart.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tOURGROUPSBindingSource, "COURSE_ST_DATE", true));
            this.dateCourseStart.Enabled = true;
            this.dateCourseStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateCourseStart.Location = new System.Drawing.Point(163, 80);
            this.dateCourseStart.Margin = new System.Windows.Forms.Padding(4);
            this.dateCourseStart.Name = "dateCourseStart";
            this.dateCourseStart.ReadOnly = true;
            this.dateCourseStart.Size = new System.Drawing.Size(164, 22);
            this.dateCourseStart.TabIndex = 2;
            this.dateCourseStart.ValueChanged += new System.EventHandler(this.dateCourseStart_ValueChanged);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(110, 117);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 17);
            this.label9.TabIndex = 0;
            this.label9.Text = "Finish";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(28, 24);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 17);
            this.label17.TabIndex = 0;
            this.label17.Text = "Course";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsTableLayout
            // 
            this.DetailsTableLayout.ColumnCount = 8;
            this.DetailsMainTableLayout.SetColumnSpan(this.DetailsTableLayout, 2);
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.73016F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.60317F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.DetailsTableLayout.Controls.Add(this.label7, 0, 1);
            this.DetailsTableLayout.Controls.Add(this.labelLocation, 6, 3);
            this.DetailsTableLayout.Controls.Add(this.label1, 0, 0);
            this.DetailsTableLayout.Controls.Add(this.DetailsTourName, 1, 0);
            this.DetailsTableLayout.Controls.Add(this.comboCountry, 1, 1);
            this.DetailsTableLayout.Controls.Add(this.DetailsStatus, 4, 0);
            this.DetailsTableLayout.Controls.Add(this.label5, 3, 0);
            this.DetailsTableLayout.Controls.Add(this.comboLocation, 7, 3);
            this.DetailsTableLayout.Controls.Add(this.label2, 0, 2);
            this.DetailsTableLayout.Controls.Add(this.comboAgent, 1, 2);
            this.DetailsTableLayout.Controls.Add(this.label8, 4, 2);
            this.DetailsTableLayout.Controls.Add(this.label3, 4, 1);
            this.DetailsTableLayout.Controls.Add(this.IncentiveDueLabel, 1, 3);
            this.DetailsTableLayout.Controls.Add(this.dateStart, 5, 1);
            this.DetailsTableLayout.Controls.Add(this.dateFinish, 5, 2);
            this.DetailsTableLayout.Controls.Add(this.numericNumStudents, 7, 0);
            this.DetailsTableLayout.Controls.Add(this.label11, 6, 0);
            this.DetailsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsTableLayout.Location = new System.Drawing.Point(4, 4);
            this.DetailsTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.DetailsTableLayout.Name = "DetailsTableLayout";
            this.DetailsTableLayout.RowCount = 4;
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.99813F));
            this.DetailsTableLayout.Size = new System.Drawing.Size(882, 133);
            this.DetailsTableLayout.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(58, 41);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "Country";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(626, 107);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(62, 17);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 8);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tour Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsTourName
            // 
            this.DetailsTourName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DetailsTableLayout.SetColumnSpan(this.DetailsTourName, 2);
            this.DetailsTourName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tOURGROUPSBindingSource, "NAME", true));
            this.DetailsTourName.Location = new System.Drawing.Point(123, 5);
            this.DetailsTourName.Margin = new System.Windows.Forms.Padding(4);
            this.DetailsTourName.Name = "DetailsTourName";
            this.DetailsTourName.ReadOnly = true;
            this.DetailsTourName.Size = new System.Drawing.Size(152, 22);
            this.DetailsTourName.TabIndex = 1;
            this.DetailsTourName.TextChanged += new System.EventHandler(this.DetailsTourName_TextChanged);
            // 
            // comboCountry
            // 
            this.comboCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.comboCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DetailsTableLayout.SetColumnSpan(this.comboCountry, 2);
            this.comboCountry.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.tOURGROUPSBindingSource, "COUNTRY_NO", true));
            this.comboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCountry.FormattingEnabled = true;
            this.comboCountry.Location = new System.Drawing.Point(123, 37);
            this.comboCountry.Margin = new System.Windows.Forms.Padding(4);
            this.comboCountry.Name = "comboCountry";
            this.comboCountry.ReadOnly = true;
            this.comboCountry.Size = new System.Drawing.Size(152, 24);
            this.comboCountry.TabIndex = 0;
            this.comboCountry.SelectedIndexChanged += new System.EventHandler(this.comboCountry_SelectedIndexChanged);
            // 
            // DetailsStatus
            // 
            this.DetailsStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DetailsTableLayout.SetColumnSpan(this.DetailsStatus, 2);
            this.DetailsStatus.Location = new System.Drawing.Point(411, 5);
            this.DetailsStatus.Margin = new System.Windows.Forms.Padding(4);
            this.DetailsStatus.Name = "DetailsStatus";
            this.DetailsStatus.ReadOnly = true;
            this.DetailsStatus.Size = new System.Drawing.Size(170, 22);
            this.DetailsStatus.TabIndex = 1;
            this.DetailsStatus.TabStop = false;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(355, 8);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboLocation
            // 
            this.comboLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.tOURGROUPSBindingSource, "LOCATION_NO", true));
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(696, 103);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.ReadOnly = true;
            this.comboLocation.Size = new System.Drawing.Size(182, 24);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.SelectionChangeCommitted += new System.EventHandler(this.comboLocation_SelectionChangeCommitted);
            this.comboLocation.Validated += new System.EventHandler(this.comboLocation_Validated);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(70, 74);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Agent";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboAgent
            // 
            this.comboAgent.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.comboAgent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboAgent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DetailsTableLayout.SetColumnSpan(this.comboAgent, 3);
            this.comboAgent.DropDownControl = null;
            this.comboAgent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAgent.Enabled = true;
            this.comboAgent.FormattingEnabled = true;
            this.comboAgent.Location = new System.Drawing.Point(123, 70);
            this.comboAgent.Margin = new System.Windows.Forms.Padding(4);
            this.comboAgent.Name = "comboAgent";
            this.comboAgent.ReadOnly = true;
            this.comboAgent.Size = new System.Drawing.Size(280, 24);
            this.comboAgent.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(493, 74);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "Finish";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(500, 41);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Start";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // IncentiveDueLabel
            // 
            this.IncentiveDueLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.IncentiveDueLabel.AutoSize = true;
            this.DetailsTableLayout.SetColumnSpan(this.IncentiveDueLabel, 3);
            this.IncentiveDueLabel.Location = new System.Drawing.Point(135, 107);
            this.IncentiveDueLabel.Margin = new System.Windows.Forms.Padding(16, 0, 4, 0);
            this.IncentiveDueLabel.Name = "IncentiveDueLabel";
            this.IncentiveDueLabel.Size = new System.Drawing.Size(139, 17);
            this.IncentiveDueLabel.TabIndex = 0;
            this.IncentiveDueLabel.Text = "Agent Credit Due:";
            this.IncentiveDueLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.IncentiveDueLabel.Visible = false;
            // 
            // dateStart
            // 
            this.dateStart.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DetailsTableLayout.SetColumnSpan(this.dateStart, 2);
            this.dateStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.tOURGROUPSBindingSource, "ST_DATE", true));
            this.dateStart.Enabled = true;
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateStart.Location = new System.Drawing.Point(546, 38);
            this.dateStart.Margin = new System.Windows.Forms.Padding(4);
            this.dateStart.Name = "dateStart";
            this.dateStart.ReadOnly = true;
            this.dateStart.Size = new System.Drawing.Size(142, 22);
            this.dateStart.TabIndex = 2;
            this.dateStart.ValueChanged += new System.EventHandler(this.dateStart_ValueChanged);
            // 
            // dateFinish
            // 
            this.dateFinish.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DetailsTableLayout.SetColumnSpan(this.dateFinish, 2);
            this.dateFinish.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.tOURGROUPSBindingSource, "END_DATE", true));
            this.dateFinish.Enabled = true;
            this.dateFinish.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFinish.Location = new System.Drawing.Point(546, 71);
            this.dateFinish.Margin = new System.Windows.Forms.Padding(4);
            this.dateFinish.Name = "dateFinish";
            this.dateFinish.ReadOnly = true;
            this.dateFinish.Size = new System.Drawing.Size(142, 22);
            this.dateFinish.TabIndex = 2;
            // 
            // numericNumStudents
            // 
            this.numericNumStudents.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.numericNumStudents.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.tOURGROUPSBindingSource, "STUDENT_COUNT", true));
            this.numericNumStudents.Location = new System.Drawing.Point(696, 5);
            this.numericNumStudents.Margin = new System.Windows.Forms.Padding(4);
            this.numericNumStudents.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericNumStudents.Name = "numericNumStudents";
            this.numericNumStudents.ReadOnly = true;
            this.numericNumStudents.Size = new System.Drawing.Size(182, 22);
            this.numericNumStudents.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(624, 8);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 17);
            this.label11.TabIndex = 0;
            this.label11.Text = "Students";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailNotesGroup
            // 
            this.DetailsMainTableLayout.SetColumnSpan(this.DetailNotesGroup, 2);
            this.DetailNotesGroup.Controls.Add(this.DetailsNotes);
            this.DetailNotesGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailNotesGroup.Location = new System.Drawing.Point(4, 326);
            this.DetailNotesGroup.Margin = new System.Windows.Forms.Padding(4);
            this.DetailNotesGroup.Name = "DetailNotesGroup";
            this.DetailNotesGroup.Padding = new System.Windows.Forms.Padding(4);
            this.DetailNotesGroup.Size = new System.Drawing.Size(882, 201);
            this.DetailNotesGroup.TabIndex = 1;
            this.DetailNotesGroup.TabStop = false;
            this.DetailNotesGroup.Text = "Notes";
            // 
            // DetailsNotes
            // 
            this.DetailsNotes.AcceptsReturn = true;
            this.DetailsNotes.AcceptsTab = true;
            this.DetailsNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tOURGROUPSBindingSource, "NOTES", true));
            this.DetailsNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsNotes.Location = new System.Drawing.Point(4, 19);
            this.DetailsNotes.Margin = new System.Windows.Forms.Padding(4);
            this.DetailsNotes.Multiline = true;
            this.DetailsNotes.Name = "DetailsNotes";
            this.DetailsNotes.ReadOnly = true;
            this.DetailsNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DetailsNotes.Size = new System.Drawing.Size(874, 178);
            this.DetailsNotes.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelAccommodation);
            this.groupBox2.Controls.Add(this.checkAccommodation);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(449, 145);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(437, 173);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Accommodation";
            // 
            // panelAccommodation
            // 
            this.panelAccommodation.Controls.Add(this.label4);
            this.panelAccommodation.Controls.Add(this.dateAccomEnd);
            this.panelAccommodation.Controls.Add(this.dateAccomStart);
            this.panelAccommodation.Controls.Add(this.label6);
            this.panelAccommodation.Location = new System.Drawing.Point(71, 64);
            this.panelAccommodation.Margin = new System.Windows.Forms.Padding(4);
            this.panelAccommodation.Name = "panelAccommodation";
            this.panelAccommodation.Size = new System.Drawing.Size(267, 87);
            this.panelAccommodation.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(77, 21);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "In";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dateAccomEnd
            // 
            this.dateAccomEnd.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateAccomEnd.Enabled = true;
            this.dateAccomEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateAccomEnd.Location = new System.Drawing.Point(107, 48);
            this.dateAccomEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dateAccomEnd.Name = "dateAccomEnd";
            this.dateAccomEnd.ReadOnly = true;
            this.dateAccomEnd.Size = new System.Drawing.Size(155, 22);
            this.dateAccomEnd.TabIndex = 2;
            this.dateAccomEnd.ValueChanged += new System.EventHandler(this.dateAccomEnd_ValueChanged);
            // 
            // dateAccomStart
            // 
            this.dateAccomStart.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateAccomStart.Enabled = true;
            this.dateAccomStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateAccomStart.Location = new System.Drawing.Point(107, 16);
            this.dateAccomStart.Margin = new System.Windows.Forms.Padding(4);
            this.dateAccomStart.Name = "dateAccomStart";
            this.dateAccomStart.ReadOnly = true;
            this.dateAccomStart.Size = new System.Drawing.Size(155, 22);
            this.dateAccomStart.TabIndex = 2;
            this.dateAccomStart.ValueChanged += new System.EventHandler(this.dateAccomStart_ValueChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(71, 53);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "Out";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // checkAccommodation
            // 
            this.checkAccommodation.AutoSize = true;
            this.checkAccommodation.Enabled = false;
            this.checkAccommodation.Location = new System.Drawing.Point(32, 27);
            this.checkAccommodation.Margin = new System.Windows.Forms.Padding(4);
            this.checkAccommodation.Name = "checkAccommodation";
            this.checkAccommodation.Size = new System.Drawing.Size(179, 21);
            this.checkAccommodation.TabIndex = 3;
            this.checkAccommodation.Text = "Include Accommodation";
            this.checkAccommodation.UseVisualStyleBackColor = true;
            this.checkAccommodation.CheckedChanged += new System.EventHandler(this.checkAccommodation_CheckedChanged);
            // 
            // StudentsPage
            // 
            this.StudentsPage.Controls.Add(this.StudentsDataGridView);
            this.StudentsPage.Location = new System.Drawing.Point(4, 22);
            this.StudentsPage.Margin = new System.Windows.Forms.Padding(4);
            this.StudentsPage.Name = "StudentsPage";
            this.StudentsPage.Size = new System.Drawing.Size(823, 468);
            this.StudentsPage.TabIndex = 7;
            this.StudentsPage.Text = "Students";
            this.StudentsPage.UseVisualStyleBackColor = true;
            // 
            // StudentsDataGridView
            // 
            this.StudentsDataGridView.AllowGrouping = false;
            this.StudentsDataGridView.AllowUserToAddRows = false;
            this.StudentsDataGridView.AllowUserToDeleteRows = false;
            this.StudentsDataGridView.AllowUserToOrderColumns = true;
            this.StudentsDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle42.BackColor = System.Drawing.Color.LightBlue;
            this.StudentsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle42;
            this.StudentsDataGridView.AutoGenerateColumns = false;
            this.StudentsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StudentsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.StudentsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.StudentsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lNAMEDataGridViewTextBoxColumn,
            this.fNAMEDataGridViewTextBoxColumn,
            this.gENDERDataGridViewTextBoxColumn,
            this.dOBDataGridViewTextBoxColumn,
            this.nOTESDataGridViewTextBoxColumn,
            this.CUSTOM_1Column,
            this.CUSTOM_2Column,
            this.CUSTOM_3Column,
            this.CUSTOM_4Column,
            this.CUSTOM_5Column,
            this.CUSTOM_6Column,
            this.CUSTOM_7Column,
            this.CUSTOM_8Column,
            this.CUSTOM_9Column,
            this.CUSTOM_10Column});
            this.StudentsDataGridView.DataSource = this.tOURGROUPSTUDENTSBindingSource;
            this.StudentsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StudentsDataGridView.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.TourGroupStudents;
            this.StudentsDataGridView.Location = new System.Drawing.Point(0, 0);
            this.StudentsDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.StudentsDataGridView.Name = "StudentsDataGridView";
            this.StudentsDataGridView.ReadOnly = true;
            this.StudentsDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.StudentsDataGridView.RowHeadersWidth = 20;
            this.StudentsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.StudentsDataGridView.RowTemplate.Height = 20;
            this.StudentsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.StudentsDataGridView.Size = new System.Drawing.Size(823, 468);
            this.StudentsDataGridView.TabIndex = 2;
            this.StudentsDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.StudentsDataGridView_CellContextMenuStripNeeded);
            this.StudentsDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.StudentsDataGridView_CellDoubleClick);
            this.StudentsDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.StudentsDataGridView_CellFormatting);
            this.StudentsDataGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.StudentsDataGridView_CellValidated);
            this.StudentsDataGridView.CurrentCellChanged += new System.EventHandler(this.StudentsDataGridView_CurrentCellChanged);
            this.StudentsDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.StudentsDataGridView_DefaultValuesNeeded);
            this.StudentsDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StudentsDataGridView_KeyDown);
            this.StudentsDataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StudentsDataGridView_KeyUp);
            // 
            // lNAMEDataGridViewTextBoxColumn
            // 
            this.lNAMEDataGridViewTextBoxColumn.DataPropertyName = "LNAME";
            this.lNAMEDataGridViewTextBoxColumn.HeaderText = "Last Name";
            this.lNAMEDataGridViewTextBoxColumn.Name = "lNAMEDataGridViewTextBoxColumn";
            this.lNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fNAMEDataGridViewTextBoxColumn
            // 
            this.fNAMEDataGridViewTextBoxColumn.DataPropertyName = "FNAME";
            this.fNAMEDataGridViewTextBoxColumn.HeaderText = "First Name";
            this.fNAMEDataGridViewTextBoxColumn.Name = "fNAMEDataGridViewTextBoxColumn";
            this.fNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // gENDERDataGridViewTextBoxColumn
            // 
            this.gENDERDataGridViewTextBoxColumn.AllowNull = false;
            this.gENDERDataGridViewTextBoxColumn.DataPropertyName = "GENDER";
            this.gENDERDataGridViewTextBoxColumn.HeaderText = "Gender";
            this.gENDERDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "Male",
            "Female"});
            this.gENDERDataGridViewTextBoxColumn.Name = "gENDERDataGridViewTextBoxColumn";
            this.gENDERDataGridViewTextBoxColumn.ReadOnly = true;
            this.gENDERDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gENDERDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dOBDataGridViewTextBoxColumn
            // 
            this.dOBDataGridViewTextBoxColumn.DataPropertyName = "DOB";
            this.dOBDataGridViewTextBoxColumn.HeaderText = "DOB";
            this.dOBDataGridViewTextBoxColumn.Name = "dOBDataGridViewTextBoxColumn";
            this.dOBDataGridViewTextBoxColumn.Nullable = false;
            this.dOBDataGridViewTextBoxColumn.ReadOnly = true;
            this.dOBDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dOBDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // nOTESDataGridViewTextBoxColumn
            // 
            this.nOTESDataGridViewTextBoxColumn.DataPropertyName = "NOTES";
            this.nOTESDataGridViewTextBoxColumn.HeaderText = "Notes";
            this.nOTESDataGridViewTextBoxColumn.Name = "nOTESDataGridViewTextBoxColumn";
            this.nOTESDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // CUSTOM_1Column
            // 
            this.CUSTOM_1Column.DataPropertyName = "CUSTOM_1";
            this.CUSTOM_1Column.HeaderText = "CUSTOM_1";
            this.CUSTOM_1Column.Name = "CUSTOM_1Column";
            this.CUSTOM_1Column.ReadOnly = true;
            this.CUSTOM_1Column.Visible = false;
            // 
            // CUSTOM_2Column
            // 
            this.CUSTOM_2Column.DataPropertyName = "CUSTOM_2";
            this.CUSTOM_2Column.HeaderText = "CUSTOM_2";
            this.CUSTOM_2Column.Name = "CUSTOM_2Column";
            this.CUSTOM_2Column.ReadOnly = true;
            this.CUSTOM_2Column.Visible = false;
            // 
            // CUSTOM_3Column
            // 
            this.CUSTOM_3Column.DataPropertyName = "CUSTOM_3";
            this.CUSTOM_3Column.HeaderText = "CUSTOM_3";
            this.CUSTOM_3Column.Name = "CUSTOM_3Column";
            this.CUSTOM_3Column.ReadOnly = true;
            this.CUSTOM_3Column.Visible = false;
            // 
            // CUSTOM_4Column
            // 
            this.CUSTOM_4Column.DataPropertyName = "CUSTOM_4";
            this.CUSTOM_4Column.HeaderText = "CUSTOM_4";
            this.CUSTOM_4Column.Name = "CUSTOM_4Column";
            this.CUSTOM_4Column.ReadOnly = true;
            this.CUSTOM_4Column.Visible = false;
            // 
            // CUSTOM_5Column
            // 
            this.CUSTOM_5Column.DataPropertyName = "CUSTOM_5";
            this.CUSTOM_5Column.HeaderText = "CUSTOM_5";
            this.CUSTOM_5Column.Name = "CUSTOM_5Column";
            this.CUSTOM_5Column.ReadOnly = true;
            this.CUSTOM_5Column.Visible = false;
            // 
            // CUSTOM_6Column
            // 
            this.CUSTOM_6Column.DataPropertyName = "CUSTOM_6";
            this.CUSTOM_6Column.HeaderText = "CUSTOM_6";
            this.CUSTOM_6Column.Name = "CUSTOM_6Column";
            this.CUSTOM_6Column.ReadOnly = true;
            this.CUSTOM_6Column.Visible = false;
            // 
            // CUSTOM_7Column
            // 
            this.CUSTOM_7Column.DataPropertyName = "CUSTOM_7";
            this.CUSTOM_7Column.HeaderText = "CUSTOM_7";
            this.CUSTOM_7Column.Name = "CUSTOM_7Column";
            this.CUSTOM_7Column.ReadOnly = true;
            this.CUSTOM_7Column.Visible = false;
            // 
            // CUSTOM_8Column
            // 
            this.CUSTOM_8Column.DataPropertyName = "CUSTOM_8";
            this.CUSTOM_8Column.HeaderText = "CUSTOM_8";
            this.CUSTOM_8Column.Name = "CUSTOM_8Column";
            this.CUSTOM_8Column.ReadOnly = true;
            this.CUSTOM_8Column.Visible = false;
            // 
            // CUSTOM_9Column
            // 
            this.CUSTOM_9Column.DataPropertyName = "CUSTOM_9";
            this.CUSTOM_9Column.HeaderText = "CUSTOM_9";
            this.CUSTOM_9Column.Name = "CUSTOM_9Column";
            this.CUSTOM_9Column.ReadOnly = true;
            this.CUSTOM_9Column.Visible = false;
            // 
            // CUSTOM_10Column
            // 
            this.CUSTOM_10Column.DataPropertyName = "CUSTOM_10";
            this.CUSTOM_10Column.HeaderText = "CUSTOM_10";
            this.CUSTOM_10Column.Name = "CUSTOM_10Column";
            this.CUSTOM_10Column.ReadOnly = true;
            this.CUSTOM_10Column.Visible = false;
            // 
            // tOURGROUPSTUDENTSBindingSource
            // 
            this.tOURGROUPSTUDENTSBindingSource.DataMember = "TOUR_GROUP_STUDENTS";
            this.tOURGROUPSTUDENTSBindingSource.DataSource = this.tourGroupDetail;
            // 
            // FeesPage
            // 
            this.FeesPage.Controls.Add(this.FeesEnrolSplitPanel);
            this.FeesPage.Controls.Add(this.FeesOfferPanel);
            this.FeesPage.Location = new System.Drawing.Point(4, 22);
            this.FeesPage.Margin = new System.Windows.Forms.Padding(4);
            this.FeesPage.Name = "FeesPage";
            this.FeesPage.Size = new System.Drawing.Size(823, 468);
            this.FeesPage.TabIndex = 2;
            this.FeesPage.Text = "Fees";
            this.FeesPage.UseVisualStyleBackColor = true;
            // 
            // FeesEnrolSplitPanel
            // 
            this.FeesEnrolSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeesEnrolSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.FeesEnrolSplitPanel.IsSplitterFixed = true;
            this.FeesEnrolSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.FeesEnrolSplitPanel.Margin = new System.Windows.Forms.Padding(4);
            this.FeesEnrolSplitPanel.Name = "FeesEnrolSplitPanel";
            this.FeesEnrolSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // FeesEnrolSplitPanel.Panel1
            // 
            this.FeesEnrolSplitPanel.Panel1.Controls.Add(this.toolStrip1);
            // 
            // FeesEnrolSplitPanel.Panel2
            // 
            this.FeesEnrolSplitPanel.Panel2.Controls.Add(this.FeesTransactionsPanel);
            this.FeesEnrolSplitPanel.Panel2.Controls.Add(this.FeesInvoicePanel);
            this.FeesEnrolSplitPanel.Size = new System.Drawing.Size(823, 468);
            this.FeesEnrolSplitPanel.SplitterDistance = 26;
            this.FeesEnrolSplitPanel.SplitterWidth = 5;
            this.FeesEnrolSplitPanel.TabIndex = 2;
            this.FeesEnrolSplitPanel.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.InvoicesButton,
            this.TransactionsButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(823, 26);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(44, 23);
            this.toolStripLabel1.Text = "View:";
            // 
            // InvoicesButton
            // 
            this.InvoicesButton.Checked = true;
            this.InvoicesButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.InvoicesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.InvoicesButton.Image = ((System.Drawing.Image)(resources.GetObject("InvoicesButton.Image")));
            this.InvoicesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InvoicesButton.Name = "InvoicesButton";
            this.InvoicesButton.Size = new System.Drawing.Size(147, 23);
            this.InvoicesButton.Text = "Invoices/Instalments";
            this.InvoicesButton.Click += new System.EventHandler(this.InvoicesButton_Click);
            // 
            // TransactionsButton
            // 
            this.TransactionsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TransactionsButton.Image = ((System.Drawing.Image)(resources.GetObject("TransactionsButton.Image")));
            this.TransactionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TransactionsButton.Name = "TransactionsButton";
            this.TransactionsButton.Size = new System.Drawing.Size(95, 23);
            this.TransactionsButton.Text = "Transactions";
            this.TransactionsButton.Click += new System.EventHandler(this.TransactionsButton_Click);
            // 
            // FeesTransactionsPanel
            // 
            this.FeesTransactionsPanel.Controls.Add(this.FeesTransactionsData);
            this.FeesTransactionsPanel.Controls.Add(this.statusStrip1);
            this.FeesTransactionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeesTransactionsPanel.Location = new System.Drawing.Point(0, 0);
            this.FeesTransactionsPanel.Margin = new System.Windows.Forms.Padding(4);
            this.FeesTransactionsPanel.Name = "FeesTransactionsPanel";
            this.FeesTransactionsPanel.Size = new System.Drawing.Size(823, 437);
            this.FeesTransactionsPanel.TabIndex = 3;
            this.FeesTransactionsPanel.Visible = false;
            // 
            // FeesTransactionsData
            // 
            this.FeesTransactionsData.AllowUserToAddRows = false;
            this.FeesTransactionsData.AllowUserToDeleteRows = false;
            this.FeesTransactionsData.AllowUserToResizeRows = false;
            dataGridViewCellStyle45.BackColor = System.Drawing.Color.LightBlue;
            this.FeesTransactionsData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle45;
            this.FeesTransactionsData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FeesTransactionsData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.FeesTransactionsData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FeesTransactionsData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeesTransactionsData.Location = new System.Drawing.Point(0, 0);
            this.FeesTransactionsData.Margin = new System.Windows.Forms.Padding(4);
            this.FeesTransactionsData.MultiSelect = false;
            this.FeesTransactionsData.Name = "FeesTransactionsData";
            this.FeesTransactionsData.ReadOnly = true;
            this.FeesTransactionsData.RowHeadersWidth = 20;
            this.FeesTransactionsData.RowTemplate.Height = 20;
            this.FeesTransactionsData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FeesTransactionsData.Size = new System.Drawing.Size(823, 412);
            this.FeesTransactionsData.TabIndex = 1;
            this.FeesTransactionsData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FeesTransactionsData_CellFormatting);
            this.FeesTransactionsData.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.FeesTransactionsData_ColumnWidthChanged);
            this.FeesTransactionsData.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.FeesTransactionsData_RowContextMenuStripNeeded);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelTransBalance,
            this.statusLabelTransCredit,
            this.statusLabelTransReceived,
            this.statusLabelTransTax,
            this.statusLabelTransAmount,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 412);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(19, 0, 1, 0);
            this.statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip1.Size = new System.Drawing.Size(823, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelTransBalance
            // 
            this.statusLabelTransBalance.AutoSize = false;
            this.statusLabelTransBalance.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelTransBalance.Name = "statusLabelTransBalance";
            this.statusLabelTransBalance.Size = new System.Drawing.Size(69, 20);
            this.statusLabelTransBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelTransCredit
            // 
            this.statusLabelTransCredit.AutoSize = false;
            this.statusLabelTransCredit.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelTransCredit.Name = "statusLabelTransCredit";
            this.statusLabelTransCredit.Size = new System.Drawing.Size(69, 20);
            this.statusLabelTransCredit.Text = "$1,000";
            this.statusLabelTransCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelTransReceived
            // 
            this.statusLabelTransReceived.AutoSize = false;
            this.statusLabelTransReceived.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelTransReceived.Name = "statusLabelTransReceived";
            this.statusLabelTransReceived.Size = new System.Drawing.Size(69, 20);
            this.statusLabelTransReceived.Text = "$1,000";
            this.statusLabelTransReceived.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelTransTax
            // 
            this.statusLabelTransTax.AutoSize = false;
            this.statusLabelTransTax.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelTransTax.Name = "statusLabelTransTax";
            this.statusLabelTransTax.Size = new System.Drawing.Size(69, 20);
            this.statusLabelTransTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelTransAmount
            // 
            this.statusLabelTransAmount.AutoSize = false;
            this.statusLabelTransAmount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelTransAmount.Name = "statusLabelTransAmount";
            this.statusLabelTransAmount.Size = new System.Drawing.Size(69, 20);
            this.statusLabelTransAmount.Text = "$1,000";
            this.statusLabelTransAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(48, 3, 0, 2);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(410, 20);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "Totals";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FeesInvoicePanel
            // 
            this.FeesInvoicePanel.Controls.Add(this.FeesInvoiceData);
            this.FeesInvoicePanel.Controls.Add(this.statusStrip2);
            this.FeesInvoicePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeesInvoicePanel.Location = new System.Drawing.Point(0, 0);
            this.FeesInvoicePanel.Margin = new System.Windows.Forms.Padding(4);
            this.FeesInvoicePanel.Name = "FeesInvoicePanel";
            this.FeesInvoicePanel.Size = new System.Drawing.Size(823, 437);
            this.FeesInvoicePanel.TabIndex = 2;
            // 
            // FeesInvoiceData
            // 
            this.FeesInvoiceData.AllowUserToAddRows = false;
            this.FeesInvoiceData.AllowUserToDeleteRows = false;
            this.FeesInvoiceData.AllowUserToResizeRows = false;
            dataGridViewCellStyle43.BackColor = System.Drawing.Color.LightBlue;
            this.FeesInvoiceData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle43;
            this.FeesInvoiceData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FeesInvoiceData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.FeesInvoiceData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FeesInvoiceData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeesInvoiceData.Location = new System.Drawing.Point(0, 0);
            this.FeesInvoiceData.Margin = new System.Windows.Forms.Padding(4);
            this.FeesInvoiceData.MultiSelect = false;
            this.FeesInvoiceData.Name = "FeesInvoiceData";
            this.FeesInvoiceData.ReadOnly = true;
            this.FeesInvoiceData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.FeesInvoiceData.RowHeadersWidth = 20;
            this.FeesInvoiceData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.FeesInvoiceData.RowTemplate.Height = 20;
            this.FeesInvoiceData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FeesInvoiceData.Size = new System.Drawing.Size(823, 412);
            this.FeesInvoiceData.TabIndex = 1;
            this.FeesInvoiceData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FeesInvoiceData_CellFormatting);
            this.FeesInvoiceData.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.FeesInvoiceData_ColumnWidthChanged);
            this.FeesInvoiceData.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.FeesInvoiceData_RowContextMenuStripNeeded);
            // 
            // statusStrip2
            // 
            this.statusStrip2.AllowMerge = false;
            this.statusStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelInvoiceBalance,
            this.statusLabelInvoiceDebit,
            this.statusLabelInvoiceCredit,
            this.statusLabelInvoiceReceived,
            this.statusLabelInvoiceTax,
            this.statusLabelInvoiceAmount,
            this.toolStripStatusLabel2});
            this.statusStrip2.Location = new System.Drawing.Point(0, 412);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Padding = new System.Windows.Forms.Padding(19, 0, 1, 0);
            this.statusStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip2.Size = new System.Drawing.Size(823, 25);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 4;
            this.statusStrip2.Text = "statusStrip1";
            // 
            // statusLabelInvoiceBalance
            // 
            this.statusLabelInvoiceBalance.AutoSize = false;
            this.statusLabelInvoiceBalance.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelInvoiceBalance.Name = "statusLabelInvoiceBalance";
            this.statusLabelInvoiceBalance.Size = new System.Drawing.Size(69, 20);
            this.statusLabelInvoiceBalance.Text = "$1,000";
            this.statusLabelInvoiceBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelInvoiceDebit
            // 
            this.statusLabelInvoiceDebit.AutoSize = false;
            this.statusLabelInvoiceDebit.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelInvoiceDebit.Name = "statusLabelInvoiceDebit";
            this.statusLabelInvoiceDebit.Size = new System.Drawing.Size(69, 20);
            this.statusLabelInvoiceDebit.Text = "$1,000";
            this.statusLabelInvoiceDebit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelInvoiceCredit
            // 
            this.statusLabelInvoiceCredit.AutoSize = false;
            this.statusLabelInvoiceCredit.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelInvoiceCredit.Name = "statusLabelInvoiceCredit";
            this.statusLabelInvoiceCredit.Size = new System.Drawing.Size(69, 20);
            this.statusLabelInvoiceCredit.Text = "$1,000";
            this.statusLabelInvoiceCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelInvoiceReceived
            // 
            this.statusLabelInvoiceReceived.AutoSize = false;
            this.statusLabelInvoiceReceived.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelInvoiceReceived.Name = "statusLabelInvoiceReceived";
            this.statusLabelInvoiceReceived.Size = new System.Drawing.Size(69, 20);
            this.statusLabelInvoiceReceived.Text = "$1,000";
            this.statusLabelInvoiceReceived.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelInvoiceTax
            // 
            this.statusLabelInvoiceTax.AutoSize = false;
            this.statusLabelInvoiceTax.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelInvoiceTax.Name = "statusLabelInvoiceTax";
            this.statusLabelInvoiceTax.Size = new System.Drawing.Size(69, 20);
            this.statusLabelInvoiceTax.Text = "$1,000";
            this.statusLabelInvoiceTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelInvoiceAmount
            // 
            this.statusLabelInvoiceAmount.AutoSize = false;
            this.statusLabelInvoiceAmount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelInvoiceAmount.Name = "statusLabelInvoiceAmount";
            this.statusLabelInvoiceAmount.Size = new System.Drawing.Size(69, 20);
            this.statusLabelInvoiceAmount.Text = "$1,000";
            this.statusLabelInvoiceAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(48, 3, 0, 2);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(341, 20);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = "Totals";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FeesOfferPanel
            // 
            this.FeesOfferPanel.Controls.Add(this.ItemDataGrid);
            this.FeesOfferPanel.Controls.Add(this.statusStrip3);
            this.FeesOfferPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeesOfferPanel.Location = new System.Drawing.Point(0, 0);
            this.FeesOfferPanel.Margin = new System.Windows.Forms.Padding(4);
            this.FeesOfferPanel.Name = "FeesOfferPanel";
            this.FeesOfferPanel.Size = new System.Drawing.Size(823, 468);
            this.FeesOfferPanel.TabIndex = 3;
            // 
            // ItemDataGrid
            // 
            this.ItemDataGrid.AllowUserToAddRows = false;
            this.ItemDataGrid.AllowUserToDeleteRows = false;
            this.ItemDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle46.BackColor = System.Drawing.Color.LightBlue;
            this.ItemDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle46;
            this.ItemDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ItemDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ItemDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ItemDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemDataGrid.Location = new System.Drawing.Point(0, 0);
            this.ItemDataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.ItemDataGrid.Name = "ItemDataGrid";
            this.ItemDataGrid.ReadOnly = true;
            this.ItemDataGrid.RowHeadersVisible = false;
            this.ItemDataGrid.RowHeadersWidth = 30;
            this.ItemDataGrid.RowTemplate.Height = 24;
            this.ItemDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ItemDataGrid.Size = new System.Drawing.Size(823, 443);
            this.ItemDataGrid.TabIndex = 2;
            this.ItemDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ItemDataGrid_CellDoubleClick);
            this.ItemDataGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.ItemDataGrid_ColumnWidthChanged);
            this.ItemDataGrid.SelectionChanged += new System.EventHandler(this.ItemDataGrid_SelectionChanged);
            this.ItemDataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ItemDataGrid_KeyDown);
            this.ItemDataGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ItemDataGrid_KeyUp);
            // 
            // statusStrip3
            // 
            this.statusStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelTotal,
            this.statusLabelTax,
            this.statusLabelSubtotal,
            this.statusLabelDiscount,
            this.statusLabelCommission,
            this.statusLabelAmount,
            this.toolStripStatusLabel3});
            this.statusStrip3.Location = new System.Drawing.Point(0, 443);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Padding = new System.Windows.Forms.Padding(19, 0, 1, 0);
            this.statusStrip3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip3.Size = new System.Drawing.Size(823, 25);
            this.statusStrip3.SizingGrip = false;
            this.statusStrip3.TabIndex = 3;
            this.statusStrip3.Text = "statusStrip1";
            // 
            // statusLabelTotal
            // 
            this.statusLabelTotal.AutoSize = false;
            this.statusLabelTotal.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelTotal.Name = "statusLabelTotal";
            this.statusLabelTotal.Size = new System.Drawing.Size(69, 20);
            this.statusLabelTotal.Text = "$1,000";
            this.statusLabelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelTax
            // 
            this.statusLabelTax.AutoSize = false;
            this.statusLabelTax.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelTax.Name = "statusLabelTax";
            this.statusLabelTax.Size = new System.Drawing.Size(69, 20);
            this.statusLabelTax.Text = "$1,000";
            this.statusLabelTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelSubtotal
            // 
            this.statusLabelSubtotal.AutoSize = false;
            this.statusLabelSubtotal.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelSubtotal.Name = "statusLabelSubtotal";
            this.statusLabelSubtotal.Size = new System.Drawing.Size(69, 20);
            this.statusLabelSubtotal.Text = "$1,000";
            this.statusLabelSubtotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelDiscount
            // 
            this.statusLabelDiscount.AutoSize = false;
            this.statusLabelDiscount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelDiscount.Name = "statusLabelDiscount";
            this.statusLabelDiscount.Size = new System.Drawing.Size(69, 20);
            this.statusLabelDiscount.Text = "$1,000";
            this.statusLabelDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelCommission
            // 
            this.statusLabelCommission.AutoSize = false;
            this.statusLabelCommission.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelCommission.Name = "statusLabelCommission";
            this.statusLabelCommission.Size = new System.Drawing.Size(69, 20);
            this.statusLabelCommission.Text = "$1,000";
            this.statusLabelCommission.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelAmount
            // 
            this.statusLabelAmount.AutoSize = false;
            this.statusLabelAmount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelAmount.Name = "statusLabelAmount";
            this.statusLabelAmount.Size = new System.Drawing.Size(69, 20);
            this.statusLabelAmount.Text = "$1,000";
            this.statusLabelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Margin = new System.Windows.Forms.Padding(48, 3, 0, 2);
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(341, 20);
            this.toolStripStatusLabel3.Spring = true;
            this.toolStripStatusLabel3.Text = "Totals";
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AccommodationPage
            // 
            this.AccommodationPage.Controls.Add(this.AccomShroudPanel);
            this.AccommodationPage.Location = new System.Drawing.Point(4, 22);
            this.AccommodationPage.Margin = new System.Windows.Forms.Padding(4);
            this.AccommodationPage.Name = "AccommodationPage";
            this.AccommodationPage.Size = new System.Drawing.Size(898, 539);
            this.AccommodationPage.TabIndex = 8;
            this.AccommodationPage.Text = "Accom.";
            this.AccommodationPage.UseVisualStyleBackColor = true;
            // 
            // AccomShroudPanel
            // 
            this.AccomShroudPanel.Controls.Add(this.AccomDataGrid);
            this.AccomShroudPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AccomShroudPanel.Location = new System.Drawing.Point(0, 0);
            this.AccomShroudPanel.Name = "AccomShroudPanel";
            this.AccomShroudPanel.Size = new System.Drawing.Size(898, 539);
            this.AccomShroudPanel.TabIndex = 4;
            // 
            // AccomDataGrid
            // 
            this.AccomDataGrid.AllowGrouping = false;
            this.AccomDataGrid.AllowUserToAddRows = false;
            this.AccomDataGrid.AllowUserToDeleteRows = false;
            this.AccomDataGrid.AllowUserToOrderColumns = true;
            this.AccomDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.LightBlue;
            this.AccomDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            this.AccomDataGrid.AutoGenerateColumns = false;
            this.AccomDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AccomDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.AccomDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AccomDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.fixedDataGridViewComboBoxColumn1,
            this.dataGridViewDateTimePickerColumn1,
            this.NOTESAccomColumn,
            this.CUSTOM_1AccomColumn,
            this.CUSTOM_2AccomColumn,
            this.CUSTOM_3AccomColumn,
            this.CUSTOM_4AccomColumn,
            this.CUSTOM_5AccomColumn,
            this.CUSTOM_6AccomColumn,
            this.CUSTOM_7AccomColumn,
            this.CUSTOM_8AccomColumn,
            this.CUSTOM_9AccomColumn,
            this.CUSTOM_10AccomColumn,
            this.FAMILY_NO,
            this.FAM_BED_NO,
            this.FAMILY_EMAILColumn});
            this.AccomDataGrid.DataSource = this.tOURGROUPSTUDENTSBindingSource;
            this.AccomDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AccomDataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.TourGroupHomestay;
            this.AccomDataGrid.Location = new System.Drawing.Point(0, 0);
            this.AccomDataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.AccomDataGrid.Name = "AccomDataGrid";
            this.AccomDataGrid.ReadOnly = true;
            this.AccomDataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.AccomDataGrid.RowHeadersVisible = false;
            this.AccomDataGrid.RowHeadersWidth = 20;
            this.AccomDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.AccomDataGrid.RowTemplate.Height = 20;
            this.AccomDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AccomDataGrid.Size = new System.Drawing.Size(898, 539);
            this.AccomDataGrid.TabIndex = 3;
            this.AccomDataGrid.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.AccomDataGrid_CellContextMenuStripNeeded);
            this.AccomDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AccomDataGrid_CellDoubleClick);
            this.AccomDataGrid.SelectionChanged += new System.EventHandler(this.AccomDataGrid_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "LNAME";
            this.dataGridViewTextBoxColumn1.HeaderText = "Last Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "FNAME";
            this.dataGridViewTextBoxColumn2.HeaderText = "First Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // fixedDataGridViewComboBoxColumn1
            // 
            this.fixedDataGridViewComboBoxColumn1.DataPropertyName = "GENDER";
            this.fixedDataGridViewComboBoxColumn1.HeaderText = "Gender";
            this.fixedDataGridViewComboBoxColumn1.Name = "fixedDataGridViewComboBoxColumn1";
            this.fixedDataGridViewComboBoxColumn1.ReadOnly = true;
            this.fixedDataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewDateTimePickerColumn1
            // 
            this.dataGridViewDateTimePickerColumn1.DataPropertyName = "DOB";
            dataGridViewCellStyle39.Format = "d";
            this.dataGridViewDateTimePickerColumn1.DefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewDateTimePickerColumn1.HeaderText = "DOB";
            this.dataGridViewDateTimePickerColumn1.Name = "dataGridViewDateTimePickerColumn1";
            this.dataGridViewDateTimePickerColumn1.ReadOnly = true;
            this.dataGridViewDateTimePickerColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // NOTESAccomColumn
            // 
            this.NOTESAccomColumn.DataPropertyName = "NOTES";
            this.NOTESAccomColumn.HeaderText = "Notes";
            this.NOTESAccomColumn.Name = "NOTESAccomColumn";
            this.NOTESAccomColumn.ReadOnly = true;
            this.NOTESAccomColumn.Visible = false;
            // 
            // CUSTOM_1AccomColumn
            // 
            this.CUSTOM_1AccomColumn.DataPropertyName = "CUSTOM_1";
            this.CUSTOM_1AccomColumn.HeaderText = "CUSTOM_1";
            this.CUSTOM_1AccomColumn.Name = "CUSTOM_1AccomColumn";
            this.CUSTOM_1AccomColumn.ReadOnly = true;
            this.CUSTOM_1AccomColumn.Visible = false;
            // 
            // CUSTOM_2AccomColumn
            // 
            this.CUSTOM_2AccomColumn.DataPropertyName = "CUSTOM_2";
            this.CUSTOM_2AccomColumn.HeaderText = "CUSTOM_2";
            this.CUSTOM_2AccomColumn.Name = "CUSTOM_2AccomColumn";
            this.CUSTOM_2AccomColumn.ReadOnly = true;
            this.CUSTOM_2AccomColumn.Visible = false;
            // 
            // CUSTOM_3AccomColumn
            // 
            this.CUSTOM_3AccomColumn.DataPropertyName = "CUSTOM_3";
            this.CUSTOM_3AccomColumn.HeaderText = "CUSTOM_3";
            this.CUSTOM_3AccomColumn.Name = "CUSTOM_3AccomColumn";
            this.CUSTOM_3AccomColumn.ReadOnly = true;
            this.CUSTOM_3AccomColumn.Visible = false;
            // 
            // CUSTOM_4AccomColumn
            // 
            this.CUSTOM_4AccomColumn.DataPropertyName = "CUSTOM_4";
            this.CUSTOM_4AccomColumn.HeaderText = "CUSTOM_4";
            this.CUSTOM_4AccomColumn.Name = "CUSTOM_4AccomColumn";
            this.CUSTOM_4AccomColumn.ReadOnly = true;
            this.CUSTOM_4AccomColumn.Visible = false;
            // 
            // CUSTOM_5AccomColumn
            // 
            this.CUSTOM_5AccomColumn.DataPropertyName = "CUSTOM_5";
            this.CUSTOM_5AccomColumn.HeaderText = "CUSTOM_5";
            this.CUSTOM_5AccomColumn.Name = "CUSTOM_5AccomColumn";
            this.CUSTOM_5AccomColumn.ReadOnly = true;
            this.CUSTOM_5AccomColumn.Visible = false;
            // 
            // CUSTOM_6AccomColumn
            // 
            this.CUSTOM_6AccomColumn.DataPropertyName = "CUSTOM_6";
            this.CUSTOM_6AccomColumn.HeaderText = "CUSTOM_6";
            this.CUSTOM_6AccomColumn.Name = "CUSTOM_6AccomColumn";
            this.CUSTOM_6AccomColumn.ReadOnly = true;
            this.CUSTOM_6AccomColumn.Visible = false;
            // 
            // CUSTOM_7AccomColumn
            // 
            this.CUSTOM_7AccomColumn.DataPropertyName = "CUSTOM_7";
            this.CUSTOM_7AccomColumn.HeaderText = "CUSTOM_7";
            this.CUSTOM_7AccomColumn.Name = "CUSTOM_7AccomColumn";
            this.CUSTOM_7AccomColumn.ReadOnly = true;
            this.CUSTOM_7AccomColumn.Visible = false;
            // 
            // CUSTOM_8AccomColumn
            // 
            this.CUSTOM_8AccomColumn.DataPropertyName = "CUSTOM_8";
            this.CUSTOM_8AccomColumn.HeaderText = "CUSTOM_8";
            this.CUSTOM_8AccomColumn.Name = "CUSTOM_8AccomColumn";
            this.CUSTOM_8AccomColumn.ReadOnly = true;
            this.CUSTOM_8AccomColumn.Visible = false;
            // 
            // CUSTOM_9AccomColumn
            // 
            this.CUSTOM_9AccomColumn.DataPropertyName = "CUSTOM_9";
            this.CUSTOM_9AccomColumn.HeaderText = "CUSTOM_9";
            this.CUSTOM_9AccomColumn.Name = "CUSTOM_9AccomColumn";
            this.CUSTOM_9AccomColumn.ReadOnly = true;
            this.CUSTOM_9AccomColumn.Visible = false;
            // 
            // CUSTOM_10AccomColumn
            // 
            this.CUSTOM_10AccomColumn.DataPropertyName = "CUSTOM_10";
            this.CUSTOM_10AccomColumn.HeaderText = "CUSTOM_10";
            this.CUSTOM_10AccomColumn.Name = "CUSTOM_10AccomColumn";
            this.CUSTOM_10AccomColumn.ReadOnly = true;
            this.CUSTOM_10AccomColumn.Visible = false;
            // 
            // FAMILY_NO
            // 
            this.FAMILY_NO.DataPropertyName = "FormattedProviderName";
            this.FAMILY_NO.HeaderText = "Provider";
            this.FAMILY_NO.Name = "FAMILY_NO";
            this.FAMILY_NO.ReadOnly = true;
            // 
            // FAM_BED_NO
            // 
            this.FAM_BED_NO.DataPropertyName = "FormattedBedName";
            this.FAM_BED_NO.HeaderText = "Bed";
            this.FAM_BED_NO.Name = "FAM_BED_NO";
            this.FAM_BED_NO.ReadOnly = true;
            // 
            // FAMILY_EMAILColumn
            // 
            this.FAMILY_EMAILColumn.DataPropertyName = "FAMILY_EMAIL";
            this.FAMILY_EMAILColumn.HeaderText = "Provider Email";
            this.FAMILY_EMAILColumn.Name = "FAMILY_EMAILColumn";
            this.FAMILY_EMAILColumn.ReadOnly = true;
            // 
            // AirportPage
            // 
            this.AirportPage.Controls.Add(this.AirportDataGridView);
            this.AirportPage.Location = new System.Drawing.Point(4, 22);
            this.AirportPage.Margin = new System.Windows.Forms.Padding(4);
            this.AirportPage.Name = "AirportPage";
            this.AirportPage.Size = new System.Drawing.Size(823, 468);
            this.AirportPage.TabIndex = 9;
            this.AirportPage.Text = "Airport";
            this.AirportPage.UseVisualStyleBackColor = true;
            // 
            // AirportDataGridView
            // 
            this.AirportDataGridView.AllowUserToAddRows = false;
            this.AirportDataGridView.AllowUserToDeleteRows = false;
            this.AirportDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.LightBlue;
            this.AirportDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle20;
            this.AirportDataGridView.AutoGenerateColumns = false;
            this.AirportDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AirportDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.AirportDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AirportDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aPUDATEDataGridViewTextBoxColumn,
            this.fLIGHTDataGridViewTextBoxColumn,
            this.pUBYDataGridViewTextBoxColumn,
            this.pUFROMDataGridViewTextBoxColumn,
            this.pUTODataGridViewTextBoxColumn,
            this.nOTESDataGridViewTextBoxColumn1});
            this.AirportDataGridView.DataSource = this.tOURGROUPAIRPORTBindingSource;
            this.AirportDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AirportDataGridView.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.TourGroupAirport;
            this.AirportDataGridView.Location = new System.Drawing.Point(0, 0);
            this.AirportDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.AirportDataGridView.MultiSelect = false;
            this.AirportDataGridView.Name = "AirportDataGridView";
            this.AirportDataGridView.ReadOnly = true;
            this.AirportDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.AirportDataGridView.RowHeadersVisible = false;
            this.AirportDataGridView.RowHeadersWidth = 20;
            this.AirportDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.AirportDataGridView.RowTemplate.Height = 20;
            this.AirportDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AirportDataGridView.Size = new System.Drawing.Size(823, 468);
            this.AirportDataGridView.TabIndex = 2;
            this.AirportDataGridView.SelectionChanged += new System.EventHandler(this.AirportDataGridView_SelectionChanged);
            // 
            // aPUDATEDataGridViewTextBoxColumn
            // 
            this.aPUDATEDataGridViewTextBoxColumn.DataPropertyName = "APU_DATE";
            this.aPUDATEDataGridViewTextBoxColumn.HeaderText = "Date";
            this.aPUDATEDataGridViewTextBoxColumn.Name = "aPUDATEDataGridViewTextBoxColumn";
            this.aPUDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fLIGHTDataGridViewTextBoxColumn
            // 
            this.fLIGHTDataGridViewTextBoxColumn.DataPropertyName = "FLIGHT";
            this.fLIGHTDataGridViewTextBoxColumn.HeaderText = "Flight";
            this.fLIGHTDataGridViewTextBoxColumn.Name = "fLIGHTDataGridViewTextBoxColumn";
            this.fLIGHTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pUBYDataGridViewTextBoxColumn
            // 
            this.pUBYDataGridViewTextBoxColumn.DataPropertyName = "PU_BY";
            this.pUBYDataGridViewTextBoxColumn.HeaderText = "Pickup By";
            this.pUBYDataGridViewTextBoxColumn.Name = "pUBYDataGridViewTextBoxColumn";
            this.pUBYDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pUFROMDataGridViewTextBoxColumn
            // 
            this.pUFROMDataGridViewTextBoxColumn.DataPropertyName = "PU_FROM";
            this.pUFROMDataGridViewTextBoxColumn.HeaderText = "From";
            this.pUFROMDataGridViewTextBoxColumn.Name = "pUFROMDataGridViewTextBoxColumn";
            this.pUFROMDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pUTODataGridViewTextBoxColumn
            // 
            this.pUTODataGridViewTextBoxColumn.DataPropertyName = "PU_TO";
            this.pUTODataGridViewTextBoxColumn.HeaderText = "To";
            this.pUTODataGridViewTextBoxColumn.Name = "pUTODataGridViewTextBoxColumn";
            this.pUTODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nOTESDataGridViewTextBoxColumn1
            // 
            this.nOTESDataGridViewTextBoxColumn1.DataPropertyName = "NOTES";
            this.nOTESDataGridViewTextBoxColumn1.HeaderText = "Notes";
            this.nOTESDataGridViewTextBoxColumn1.Name = "nOTESDataGridViewTextBoxColumn1";
            this.nOTESDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // tOURGROUPAIRPORTBindingSource
            // 
            this.tOURGROUPAIRPORTBindingSource.DataMember = "TOUR_GROUP_AIRPORT";
            this.tOURGROUPAIRPORTBindingSource.DataSource = this.tourGroupDetail;
            // 
            // ClassesPage
            // 
            this.ClassesPage.Controls.Add(this.ClassesShroudPanel);
            this.ClassesPage.Location = new System.Drawing.Point(4, 22);
            this.ClassesPage.Margin = new System.Windows.Forms.Padding(4);
            this.ClassesPage.Name = "ClassesPage";
            this.ClassesPage.Size = new System.Drawing.Size(823, 468);
            this.ClassesPage.TabIndex = 11;
            this.ClassesPage.Text = "Classes";
            this.ClassesPage.UseVisualStyleBackColor = true;
            // 
            // ClassesShroudPanel
            // 
            this.ClassesShroudPanel.Controls.Add(this.ClassesDataGridView);
            this.ClassesShroudPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClassesShroudPanel.Location = new System.Drawing.Point(0, 0);
            this.ClassesShroudPanel.Name = "ClassesShroudPanel";
            this.ClassesShroudPanel.Size = new System.Drawing.Size(823, 468);
            this.ClassesShroudPanel.TabIndex = 4;
            // 
            // ClassesDataGridView
            // 
            this.ClassesDataGridView.AllowGrouping = false;
            this.ClassesDataGridView.AllowUserToAddRows = false;
            this.ClassesDataGridView.AllowUserToDeleteRows = false;
            this.ClassesDataGridView.AllowUserToOrderColumns = true;
            this.ClassesDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.LightBlue;
            this.ClassesDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle18;
            this.ClassesDataGridView.AutoGenerateColumns = false;
            this.ClassesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ClassesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ClassesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ClassesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.CUSTOM_1ClassColumn,
            this.CUSTOM_2ClassColumn,
            this.CUSTOM_3ClassColumn,
            this.CUSTOM_4ClassColumn,
            this.CUSTOM_5ClassColumn,
            this.CUSTOM_6ClassColumn,
            this.CUSTOM_7ClassColumn,
            this.CUSTOM_8ClassColumn,
            this.CUSTOM_9ClassColumn,
            this.CUSTOM_10ClassColumn,
            this.CLASS_NAME_1Column,
            this.CLASS_NAME_2Column,
            this.CLASS_NAME_3Column,
            this.CLASS_NAME_4Column,
            this.CLASS_NAME_5Column,
            this.CLASS_NAME_6Column,
            this.CLASS_NAME_7Column,
            this.CLASS_NAME_8Column});
            this.ClassesDataGridView.DataSource = this.tOURGROUPSTUDENTSBindingSource;
            this.ClassesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClassesDataGridView.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.TourGroupClasses;
            this.ClassesDataGridView.Location = new System.Drawing.Point(0, 0);
            this.ClassesDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.ClassesDataGridView.Name = "ClassesDataGridView";
            this.ClassesDataGridView.ReadOnly = true;
            this.ClassesDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ClassesDataGridView.RowHeadersVisible = false;
            this.ClassesDataGridView.RowHeadersWidth = 20;
            this.ClassesDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ClassesDataGridView.RowTemplate.Height = 20;
            this.ClassesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ClassesDataGridView.Size = new System.Drawing.Size(823, 468);
            this.ClassesDataGridView.TabIndex = 3;
            this.ClassesDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.ClassesDataGridView_CellContextMenuStripNeeded);
            this.ClassesDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ClassesDataGridView_CellDoubleClick);
            this.ClassesDataGridView.SelectionChanged += new System.EventHandler(this.ClassesDataGridView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "LNAME";
            this.dataGridViewTextBoxColumn3.HeaderText = "Last Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "FNAME";
            this.dataGridViewTextBoxColumn4.HeaderText = "First Name";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "GENDER";
            this.dataGridViewTextBoxColumn5.HeaderText = "Gender";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "DOB";
            dataGridViewCellStyle23.Format = "d";
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewTextBoxColumn6.HeaderText = "DOB";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_1ClassColumn
            // 
            this.CUSTOM_1ClassColumn.DataPropertyName = "CUSTOM_1";
            this.CUSTOM_1ClassColumn.HeaderText = "CUSTOM_1";
            this.CUSTOM_1ClassColumn.Name = "CUSTOM_1ClassColumn";
            this.CUSTOM_1ClassColumn.ReadOnly = true;
            this.CUSTOM_1ClassColumn.Visible = false;
            // 
            // CUSTOM_2ClassColumn
            // 
            this.CUSTOM_2ClassColumn.DataPropertyName = "CUSTOM_2";
            this.CUSTOM_2ClassColumn.HeaderText = "CUSTOM_2";
            this.CUSTOM_2ClassColumn.Name = "CUSTOM_2ClassColumn";
            this.CUSTOM_2ClassColumn.ReadOnly = true;
            this.CUSTOM_2ClassColumn.Visible = false;
            // 
            // CUSTOM_3ClassColumn
            // 
            this.CUSTOM_3ClassColumn.DataPropertyName = "CUSTOM_3";
            this.CUSTOM_3ClassColumn.HeaderText = "CUSTOM_3";
            this.CUSTOM_3ClassColumn.Name = "CUSTOM_3ClassColumn";
            this.CUSTOM_3ClassColumn.ReadOnly = true;
            this.CUSTOM_3ClassColumn.Visible = false;
            // 
            // CUSTOM_4ClassColumn
            // 
            this.CUSTOM_4ClassColumn.DataPropertyName = "CUSTOM_4";
            this.CUSTOM_4ClassColumn.HeaderText = "CUSTOM_4";
            this.CUSTOM_4ClassColumn.Name = "CUSTOM_4ClassColumn";
            this.CUSTOM_4ClassColumn.ReadOnly = true;
            this.CUSTOM_4ClassColumn.Visible = false;
            // 
            // CUSTOM_5ClassColumn
            // 
            this.CUSTOM_5ClassColumn.DataPropertyName = "CUSTOM_5";
            this.CUSTOM_5ClassColumn.HeaderText = "CUSTOM_5";
            this.CUSTOM_5ClassColumn.Name = "CUSTOM_5ClassColumn";
            this.CUSTOM_5ClassColumn.ReadOnly = true;
            this.CUSTOM_5ClassColumn.Visible = false;
            // 
            // CUSTOM_6ClassColumn
            // 
            this.CUSTOM_6ClassColumn.DataPropertyName = "CUSTOM_6";
            this.CUSTOM_6ClassColumn.HeaderText = "CUSTOM_6";
            this.CUSTOM_6ClassColumn.Name = "CUSTOM_6ClassColumn";
            this.CUSTOM_6ClassColumn.ReadOnly = true;
            this.CUSTOM_6ClassColumn.Visible = false;
            // 
            // CUSTOM_7ClassColumn
            // 
            this.CUSTOM_7ClassColumn.DataPropertyName = "CUSTOM_7";
            this.CUSTOM_7ClassColumn.HeaderText = "CUSTOM_7";
            this.CUSTOM_7ClassColumn.Name = "CUSTOM_7ClassColumn";
            this.CUSTOM_7ClassColumn.ReadOnly = true;
            this.CUSTOM_7ClassColumn.Visible = false;
            // 
            // CUSTOM_8ClassColumn
            // 
            this.CUSTOM_8ClassColumn.DataPropertyName = "CUSTOM_8";
            this.CUSTOM_8ClassColumn.HeaderText = "CUSTOM_8";
            this.CUSTOM_8ClassColumn.Name = "CUSTOM_8ClassColumn";
            this.CUSTOM_8ClassColumn.ReadOnly = true;
            this.CUSTOM_8ClassColumn.Visible = false;
            // 
            // CUSTOM_9ClassColumn
            // 
            this.CUSTOM_9ClassColumn.DataPropertyName = "CUSTOM_9";
            this.CUSTOM_9ClassColumn.HeaderText = "CUSTOM_9";
            this.CUSTOM_9ClassColumn.Name = "CUSTOM_9ClassColumn";
            this.CUSTOM_9ClassColumn.ReadOnly = true;
            this.CUSTOM_9ClassColumn.Visible = false;
            // 
            // CUSTOM_10ClassColumn
            // 
            this.CUSTOM_10ClassColumn.DataPropertyName = "CUSTOM_10";
            this.CUSTOM_10ClassColumn.HeaderText = "CUSTOM_10";
            this.CUSTOM_10ClassColumn.Name = "CUSTOM_10ClassColumn";
            this.CUSTOM_10ClassColumn.ReadOnly = true;
            this.CUSTOM_10ClassColumn.Visible = false;
            // 
            // CLASS_NAME_1Column
            // 
            this.CLASS_NAME_1Column.DataPropertyName = "CLASS_NAME_1";
            this.CLASS_NAME_1Column.HeaderText = "Session 1";
            this.CLASS_NAME_1Column.Name = "CLASS_NAME_1Column";
            this.CLASS_NAME_1Column.ReadOnly = true;
            // 
            // CLASS_NAME_2Column
            // 
            this.CLASS_NAME_2Column.DataPropertyName = "CLASS_NAME_2";
            this.CLASS_NAME_2Column.HeaderText = "Session 2";
            this.CLASS_NAME_2Column.Name = "CLASS_NAME_2Column";
            this.CLASS_NAME_2Column.ReadOnly = true;
            // 
            // CLASS_NAME_3Column
            // 
            this.CLASS_NAME_3Column.DataPropertyName = "CLASS_NAME_3";
            this.CLASS_NAME_3Column.HeaderText = "Session 3";
            this.CLASS_NAME_3Column.Name = "CLASS_NAME_3Column";
            this.CLASS_NAME_3Column.ReadOnly = true;
            // 
            // CLASS_NAME_4Column
            // 
            this.CLASS_NAME_4Column.DataPropertyName = "CLASS_NAME_4";
            this.CLASS_NAME_4Column.HeaderText = "Session 4";
            this.CLASS_NAME_4Column.Name = "CLASS_NAME_4Column";
            this.CLASS_NAME_4Column.ReadOnly = true;
            // 
            // CLASS_NAME_5Column
            // 
            this.CLASS_NAME_5Column.DataPropertyName = "CLASS_NAME_5";
            this.CLASS_NAME_5Column.HeaderText = "Session 5";
            this.CLASS_NAME_5Column.Name = "CLASS_NAME_5Column";
            this.CLASS_NAME_5Column.ReadOnly = true;
            // 
            // CLASS_NAME_6Column
            // 
            this.CLASS_NAME_6Column.DataPropertyName = "CLASS_NAME_6";
            this.CLASS_NAME_6Column.HeaderText = "Session 6";
            this.CLASS_NAME_6Column.Name = "CLASS_NAME_6Column";
            this.CLASS_NAME_6Column.ReadOnly = true;
            // 
            // CLASS_NAME_7Column
            // 
            this.CLASS_NAME_7Column.DataPropertyName = "CLASS_NAME_7";
            this.CLASS_NAME_7Column.HeaderText = "Session 7";
            this.CLASS_NAME_7Column.Name = "CLASS_NAME_7Column";
            this.CLASS_NAME_7Column.ReadOnly = true;
            // 
            // CLASS_NAME_8Column
            // 
            this.CLASS_NAME_8Column.DataPropertyName = "CLASS_NAME_8";
            this.CLASS_NAME_8Column.HeaderText = "Session 8";
            this.CLASS_NAME_8Column.Name = "CLASS_NAME_8Column";
            this.CLASS_NAME_8Column.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 7;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.41085F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.8876F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.8876F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.18605F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.62791F));
            this.tableLayoutPanel6.Controls.Add(this.textBox18, 1, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // textBox18
            // 
            this.textBox18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel6.SetColumnSpan(this.textBox18, 3);
            this.textBox18.Location = new System.Drawing.Point(65, 39);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(15, 22);
            this.textBox18.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(311, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(38, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "Phone";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TransactionContextMenu
            // 
            this.TransactionContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.TransactionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.printToolStripMenuItem,
            this.changeDateToolStripMenuItem,
            this.receiptInfoToolStripMenuItem});
            this.TransactionContextMenu.Name = "TransactionContextMenu";
            this.TransactionContextMenu.Size = new System.Drawing.Size(174, 108);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // changeDateToolStripMenuItem
            // 
            this.changeDateToolStripMenuItem.Name = "changeDateToolStripMenuItem";
            this.changeDateToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.changeDateToolStripMenuItem.Text = "Change Date";
            this.changeDateToolStripMenuItem.Click += new System.EventHandler(this.changeDateToolStripMenuItem_Click);
            // 
            // receiptInfoToolStripMenuItem
            // 
            this.receiptInfoToolStripMenuItem.Name = "receiptInfoToolStripMenuItem";
            this.receiptInfoToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.receiptInfoToolStripMenuItem.Text = "Receipt Info...";
            this.receiptInfoToolStripMenuItem.Click += new System.EventHandler(this.receiptInfoToolStripMenuItem_Click);
            // 
            // InvoiceContextMenu
            // 
            this.InvoiceContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.InvoiceContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.splitFeeToolStripMenuItem,
            this.changeDueDateToolStripMenuItem});
            this.InvoiceContextMenu.Name = "InvoiceContextMenu";
            this.InvoiceContextMenu.Size = new System.Drawing.Size(211, 56);
            // 
            // splitFeeToolStripMenuItem
            // 
            this.splitFeeToolStripMenuItem.Name = "splitFeeToolStripMenuItem";
            this.splitFeeToolStripMenuItem.Size = new System.Drawing.Size(210, 26);
            this.splitFeeToolStripMenuItem.Text = "Split Fee...";
            this.splitFeeToolStripMenuItem.Click += new System.EventHandler(this.splitFeeToolStripMenuItem_Click);
            // 
            // changeDueDateToolStripMenuItem
            // 
            this.changeDueDateToolStripMenuItem.Name = "changeDueDateToolStripMenuItem";
            this.changeDueDateToolStripMenuItem.Size = new System.Drawing.Size(210, 26);
            this.changeDueDateToolStripMenuItem.Text = "Change Due Date...";
            this.changeDueDateToolStripMenuItem.Click += new System.EventHandler(this.changeDueDateToolStripMenuItem_Click);
            // 
            // p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter
            // 
            this.p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter.ClearBeforeFill = true;
            // 
            // p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter
            // 
            this.p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter.ClearBeforeFill = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tOUR_GROUP_STUDENTSTableAdapter
            // 
            this.tOUR_GROUP_STUDENTSTableAdapter.ClearBeforeFill = true;
            // 
            // tOURGROUPOFFERITEMSBindingSource
            // 
            this.tOURGROUPOFFERITEMSBindingSource.DataMember = "TOUR_GROUP_OFFER_ITEMS";
            this.tOURGROUPOFFERITEMSBindingSource.DataSource = this.tourGroupDetail;
            this.tOURGROUPOFFERITEMSBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.tOURGROUPOFFERITEMSBindingSource_ListChanged);
            // 
            // tOUR_GROUP_OFFER_ITEMSTableAdapter
            // 
            this.tOUR_GROUP_OFFER_ITEMSTableAdapter.ClearBeforeFill = true;
            // 
            // tOUR_GROUPSTableAdapter
            // 
            this.tOUR_GROUPSTableAdapter.ClearBeforeFill = true;
            // 
            // tOURGROUPAIRPORTSTUDENTSBindingSource
            // 
            this.tOURGROUPAIRPORTSTUDENTSBindingSource.DataMember = "TOUR_GROUP_AIRPORT_STUDENTS";
            this.tOURGROUPAIRPORTSTUDENTSBindingSource.DataSource = this.tourGroupDetail;
            // 
            // tOUR_GROUP_AIRPORT_STUDENTSTableAdapter
            // 
            this.tOUR_GROUP_AIRPORT_STUDENTSTableAdapter.ClearBeforeFill = true;
            // 
            // tOUR_GROUP_AIRPORTTableAdapter
            // 
            this.tOUR_GROUP_AIRPORTTableAdapter.ClearBeforeFill = true;
            // 
            // StudentContextMenu
            // 
            this.StudentContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StudentContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewStudentToolStripMenuItem,
            this.viewEnrolmentToolStripMenuItem,
            this.StudentContextMenuSeparator,
            this.StudentContextMenuDelete});
            this.StudentContextMenu.Name = "StudentContextMenu";
            this.StudentContextMenu.Size = new System.Drawing.Size(198, 88);
            // 
            // viewStudentToolStripMenuItem
            // 
            this.viewStudentToolStripMenuItem.Name = "viewStudentToolStripMenuItem";
            this.viewStudentToolStripMenuItem.Size = new System.Drawing.Size(197, 26);
            this.viewStudentToolStripMenuItem.Text = "View Student...";
            this.viewStudentToolStripMenuItem.Click += new System.EventHandler(this.viewStudentToolStripMenuItem_Click);
            // 
            // viewEnrolmentToolStripMenuItem
            // 
            this.viewEnrolmentToolStripMenuItem.Name = "viewEnrolmentToolStripMenuItem";
            this.viewEnrolmentToolStripMenuItem.Size = new System.Drawing.Size(197, 26);
            this.viewEnrolmentToolStripMenuItem.Text = "View Enrolment...";
            this.viewEnrolmentToolStripMenuItem.Click += new System.EventHandler(this.viewEnrolmentToolStripMenuItem_Click);
            // 
            // StudentContextMenuSeparator
            // 
            this.StudentContextMenuSeparator.Name = "StudentContextMenuSeparator";
            this.StudentContextMenuSeparator.Size = new System.Drawing.Size(194, 6);
            // 
            // StudentContextMenuDelete
            // 
            this.StudentContextMenuDelete.Image = global::SelnoVel.Stars.Properties.Resources.DELETE_16;
            this.StudentContextMenuDelete.Name = "StudentContextMenuDelete";
            this.StudentContextMenuDelete.Size = new System.Drawing.Size(197, 26);
            this.StudentContextMenuDelete.Text = "Delete";
            this.StudentContextMenuDelete.Click += new System.EventHandler(this.StudentContextMenuDelete_Click);
            // 
            // TourGroupDetailsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1056, 598);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(1061, 623);
            this.Name = "TourGroupDetailsWindow";
            this.Text = "Tour Group Details";
            this.Controls.SetChildIndex(this.MainSplit, 0);
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.DetailsPage.ResumeLayout(false);
            this.DetailsMainTableLayout.ResumeLayout(false);
            this.DetailCourseGroup.ResumeLayout(false);
            this.DetailCourseGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourGroupDetail)).EndInit();
            this.DetailsTableLayout.ResumeLayout(false);
            this.DetailsTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumStudents)).EndInit();
            this.DetailNotesGroup.ResumeLayout(false);
            this.DetailNotesGroup.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panelAccommodation.ResumeLayout(false);
            this.panelAccommodation.PerformLayout();
            this.StudentsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StudentsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPSTUDENTSBindingSource)).EndInit();
            this.FeesPage.ResumeLayout(false);
            this.FeesEnrolSplitPanel.Panel1.ResumeLayout(false);
            this.FeesEnrolSplitPanel.Panel1.PerformLayout();
            this.FeesEnrolSplitPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FeesEnrolSplitPanel)).EndInit();
            this.FeesEnrolSplitPanel.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FeesTransactionsPanel.ResumeLayout(false);
            this.FeesTransactionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FeesTransactionsData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.FeesInvoicePanel.ResumeLayout(false);
            this.FeesInvoicePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FeesInvoiceData)).EndInit();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.FeesOfferPanel.ResumeLayout(false);
            this.FeesOfferPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDataGrid)).EndInit();
            this.statusStrip3.ResumeLayout(false);
            this.statusStrip3.PerformLayout();
            this.AccommodationPage.ResumeLayout(false);
            this.AccomShroudPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AccomDataGrid)).EndInit();
            this.AirportPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AirportDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPAIRPORTBindingSource)).EndInit();
            this.ClassesPage.ResumeLayout(false);
            this.ClassesShroudPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClassesDataGridView)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.TransactionContextMenu.ResumeLayout(false);
            this.InvoiceContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPOFFERITEMSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPAIRPORTSTUDENTSBindingSource)).EndInit();
            this.StudentContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
