#pragma warning disable SA1107

// ReSharper disable CheckNamespace
// ReSharper disable BuiltInTypeReferenceStyle
// ReSharper disable CommentTypo
// ReSharper disable FieldCanBeMadeReadOnly.Global
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable PropertyCanBeMadeInitOnly.Global
// ReSharper disable RedundantExtendsListEntry
// ReSharper disable RedundantJumpStatement
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantOverridenMember
// ReSharper disable RedundantTypeDeclarationBody
// ReSharper disable UnassignedGetOnlyAutoProperty
// ReSharper disable UseNameofExpression
// ReSharper disable LocalizableElement
// ReSharper disable RedundantCaseLabel
// ReSharper disable ConditionIsAlwaysTrueOrFalse
// ReSharper disable HeuristicUnreachableCode
// ReSharper disable EmptyConstructor
// ReSharper disable UnusedAutoPropertyAccessor.Global
// ReSharper disable InlineTemporaryVariable.Global
// ReSharper disable InvertIf
// ReSharper disable PossiblyImpureMethodCallOnReadonlyVariable
// ReSharper disable MemberCanBeInternal
// ReSharper disable UnusedMemberInSuper.Global
// ReSharper disable ArrangeStaticMemberQualifier
// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable RedundantCast
// ReSharper disable ArrangeThisQualifier

namespace SelnoVel.Stars.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;

    /// <inheritdoc />
    partial class ModuleEnrolmentDetailsWindow
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleEnrolmentDetailsWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.DetailsPage = new System.Windows.Forms.TabPage();
            this.DetailsMainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.DetailCustomGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.DetailsCustomLabel1 = new System.Windows.Forms.Label();
            this.DetailsCustom1 = new System.Windows.Forms.TextBox();
            this.mODULEENROLDETAILBindingSource = new UIThreadSafeBindingSource(this.components);
            this.languageEnrolDetail = new SelnoVel.Stars.DataSets.LanguageEnrolDetail();
            this.DetailsCustomLabel2 = new System.Windows.Forms.Label();
            this.DetailsCustom2 = new System.Windows.Forms.TextBox();
            this.DetailsCustomLabel3 = new System.Windows.Forms.Label();
            this.DetailsCustom3 = new System.Windows.Forms.TextBox();
            this.DetailsCustomLabel4 = new System.Windows.Forms.Label();
            this.DetailsCustom4 = new System.Windows.Forms.TextBox();
            this.DetailsCustom5 = new System.Windows.Forms.TextBox();
            this.DetailsCustomLabel6 = new System.Windows.Forms.Label();
            this.DetailsCustom6 = new System.Windows.Forms.TextBox();
            this.DetailsCustomLabel5 = new System.Windows.Forms.Label();
            this.DetailsCustomLabel7 = new System.Windows.Forms.Label();
            this.DetailsCustomLabel9 = new System.Windows.Forms.Label();
            this.DetailsCustomLabel8 = new System.Windows.Forms.Label();
            this.DetailsCustomLabel10 = new System.Windows.Forms.Label();
            this.DetailsCustom7 = new System.Windows.Forms.TextBox();
            this.DetailsCustom9 = new System.Windows.Forms.TextBox();
            this.DetailsCustom8 = new System.Windows.Forms.TextBox();
            this.DetailsCustom10 = new System.Windows.Forms.TextBox();
            this.DetailOtherGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboLocation = new SelnoVel.Stars.ReadOnlyComboBox();
            this.IncentiveDueLabel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.DetailsWho = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.DetailsWhen = new System.Windows.Forms.TextBox();
            this.labelEmailOrEmployee = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.comboEmployee = new System.Windows.Forms.ComboBox();
            this.aGENTEMPSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.agentEmailTextBox = new LinkTextBox();
            this.DetailsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DetailsEnrolNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textDetailsLength = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DetailsStatus = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.checkArrived = new System.Windows.Forms.CheckBox();
            this.checkFormSigned = new System.Windows.Forms.CheckBox();
            this.checkAwarded = new System.Windows.Forms.CheckBox();
            this.DetailNotesGroup = new System.Windows.Forms.GroupBox();
            this.DetailsNotes = new System.Windows.Forms.TextBox();
            this.AvetmissPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.comboAvetmissFundingSource = new SelnoVel.Stars.ReadOnlyComboBox();
            this.comboAvetmissStudyReason = new SelnoVel.Stars.ReadOnlyComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textAvetmissYearCompleted = new SelnoVel.Stars.RestrictedInputTextBox();
            this.AvetmissSpecificFundingIdentifier = new System.Windows.Forms.TextBox();
            this.ChangesPage = new System.Windows.Forms.TabPage();
            this.ChangesData = new SelnoVel.Stars.StarsDataGridView();
            this.tYPENODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fROMDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tODATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNROLLENGTHDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MODULE_COUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNITDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cREATEDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNROLPERIODBindingSource = new UIThreadSafeBindingSource(this.components);
            this.FeesPage = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.InvoicesButton = new System.Windows.Forms.ToolStripButton();
            this.TransactionsButton = new System.Windows.Forms.ToolStripButton();
            this.FeesTransactionsPanel = new System.Windows.Forms.Panel();
            this.FeesTransactionsData = new SelnoVel.Stars.StarsDataGridView();
            this.tRANSACTIONDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNITDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionTaxAmountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rECEIVEDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cREDITDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionsBalanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pLISTTRANSDETAILSBYENROLBindingSource = new UIThreadSafeBindingSource(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelTransBalance = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTransCredit = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTransReceived = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTransTax = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTransAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.FeesInvoicePanel = new System.Windows.Forms.Panel();
            this.FeesInvoiceData = new SelnoVel.Stars.StarsDataGridView();
            this.iNVOICEDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNITDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUEDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fEENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNVOICEAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceTAX_AMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cREDITAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEBIT_AMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bALANCEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pLISTINVOICEDETAILSBYENROLBindingSource = new UIThreadSafeBindingSource(this.components);
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.statusLabelInvoiceBalance = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceDebit = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceCredit = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceReceived = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceTax = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelInvoiceAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.LeavePage = new System.Windows.Forms.TabPage();
            this.LeaveData = new SelnoVel.Stars.StarsDataGridView();
            this.oPTIONNODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fROMDATEDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tODATEDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNITDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cREATEDATEDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNROLHOLIDAYBindingSource = new UIThreadSafeBindingSource(this.components);
            this.ResultsPage = new System.Windows.Forms.TabPage();
            this.ResultsFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.ClassesPage = new System.Windows.Forms.TabPage();
            this.ClassData = new SelnoVel.Stars.StarsDataGridView();
            this.lESSONDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AttendanceColumn = new SelnoVel.Stars.DataGridViewImageListColumn();
            this.cLASSNAMEDataGridViewTextBoxColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.CLASS_TYPE_DESCColumn = new SelnoVel.Stars.DataGridViewAutoFilterTextBoxColumn();
            this.sTARTTIMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNDTIMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pLISTENROLASSIGNEDMODULESBindingSource = new UIThreadSafeBindingSource(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.comboLevel = new SelnoVel.Stars.ReadOnlyComboBox();
            this.ModulesPage = new System.Windows.Forms.TabPage();
            this.dataModules = new SelnoVel.Stars.StarsDataGridView();
            this.cODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nAMEDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTARTDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fINISHEDDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aVETMISSOUTCOMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNROLCOURSEMODULESBindingSource = new UIThreadSafeBindingSource(this.components);
            this.BookingLogPage = new System.Windows.Forms.TabPage();
            this.BookingLogDataGridView = new SelnoVel.Stars.StarsDataGridView();
            this.actionTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lessonNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lessonDateDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lessonStartTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lessonEndTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roomNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.teacherNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.levelNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moduleBookingLogBindingSource = new UIThreadSafeBindingSource(this.components);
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
            this.eNGLISHRESULTSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.mODULE_ENROL_DETAILTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.MODULE_ENROL_DETAILTableAdapter();
            this.eNROL_PERIODTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.ENROL_PERIODTableAdapter();
            this.eNGLISH_RESULTSTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.ENGLISH_RESULTSTableAdapter();
            this.p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter();
            this.p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.P_LIST_TRANS_DETAILS_BY_ENROLTableAdapter();
            this.eNROL_HOLIDAYTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.ENROL_HOLIDAYTableAdapter();
            this.p_LIST_ENROL_ASSIGNED_MODULESTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.P_LIST_ENROL_ASSIGNED_MODULESTableAdapter();
            this.contextMenuAttendance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AttendanceMenuItemPresent = new System.Windows.Forms.ToolStripMenuItem();
            this.AttendanceMenuItemAbsent = new System.Windows.Forms.ToolStripMenuItem();
            this.AttendanceMenuItemNotCounted = new System.Windows.Forms.ToolStripMenuItem();
            this.eNROL_COURSE_MODULESTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.ENROL_COURSE_MODULESTableAdapter();
            this.moduleBookingLogTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.ModuleBookingLogTableAdapter();
            this.aGENT_EMPSTableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.AGENT_EMPSTableAdapter();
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
            this.DetailCustomGroup.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mODULEENROLDETAILBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageEnrolDetail)).BeginInit();
            this.DetailOtherGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aGENTEMPSBindingSource)).BeginInit();
            this.DetailsTableLayout.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.DetailNotesGroup.SuspendLayout();
            this.AvetmissPage.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.ChangesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChangesData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNROLPERIODBindingSource)).BeginInit();
            this.FeesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.FeesTransactionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FeesTransactionsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTTRANSDETAILSBYENROLBindingSource)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.FeesInvoicePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FeesInvoiceData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTINVOICEDETAILSBYENROLBindingSource)).BeginInit();
            this.statusStrip2.SuspendLayout();
            this.LeavePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeaveData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNROLHOLIDAYBindingSource)).BeginInit();
            this.ResultsPage.SuspendLayout();
            this.ClassesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClassData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTENROLASSIGNEDMODULESBindingSource)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.ModulesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNROLCOURSEMODULESBindingSource)).BeginInit();
            this.BookingLogPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BookingLogDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleBookingLogBindingSource)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.TransactionContextMenu.SuspendLayout();
            this.InvoiceContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eNGLISHRESULTSBindingSource)).BeginInit();
            this.contextMenuAttendance.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(4);
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.tabControl1);
            this.TopSplit.Size = new System.Drawing.Size(792, 477);
            this.TopSplit.SplitterWidth = 5;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(4);
            this.MainSplit.Size = new System.Drawing.Size(792, 510);
            this.MainSplit.SplitterDistance = 477;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(717, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(5);
            this.StatusBar.Size = new System.Drawing.Size(717, 32);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.DetailsPage);
            this.tabControl1.Controls.Add(this.AvetmissPage);
            this.tabControl1.Controls.Add(this.ChangesPage);
            this.tabControl1.Controls.Add(this.FeesPage);
            this.tabControl1.Controls.Add(this.LeavePage);
            this.tabControl1.Controls.Add(this.ResultsPage);
            this.tabControl1.Controls.Add(this.ClassesPage);
            this.tabControl1.Controls.Add(this.ModulesPage);
            this.tabControl1.Controls.Add(this.BookingLogPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.ItemSize = new System.Drawing.Size(72, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(667, 477);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.VisibleChanged += new System.EventHandler(this.tabControl1_VisibleChanged);
            // 
            // DetailsPage
            // 
            this.DetailsPage.Controls.Add(this.DetailsMainTableLayout);
            this.DetailsPage.Location = new System.Drawing.Point(4, 22);
            this.DetailsPage.Name = "DetailsPage";
            this.DetailsPage.Padding = new System.Windows.Forms.Padding(3);
            this.DetailsPage.Size = new System.Drawing.Size(659, 451);
            this.DetailsPage.TabIndex = 0;
            this.DetailsPage.Text = "Details";
            this.DetailsPage.UseVisualStyleBackColor = true;
            // 
            // DetailsMainTableLayout
            // 
            this.DetailsMainTableLayout.ColumnCount = 1;
            this.DetailsMainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DetailsMainTableLayout.Controls.Add(this.DetailCustomGroup, 0, 2);
            this.DetailsMainTableLayout.Controls.Add(this.DetailOtherGroup, 0, 1);
            this.DetailsMainTableLayout.Controls.Add(this.DetailsTableLayout, 0, 0);
            this.DetailsMainTableLayout.Controls.Add(this.DetailNotesGroup, 0, 3);
            this.DetailsMainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsMainTableLayout.Location = new System.Drawing.Point(3, 3);
            this.DetailsMainTableLayout.Name = "DetailsMainTableLayout";
            this.DetailsMainTableLayout.RowCount = 4;
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.25134F));
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.62923F));
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.75936F));
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.28979F));
            this.DetailsMainTableLayout.Size = new System.Drawing.Size(653, 445);
            this.DetailsMainTableLayout.TabIndex = 0;
            // 
            // DetailCustomGroup
            // 
            this.DetailCustomGroup.Controls.Add(this.tableLayoutPanel4);
            this.DetailCustomGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailCustomGroup.Location = new System.Drawing.Point(3, 211);
            this.DetailCustomGroup.Name = "DetailCustomGroup";
            this.DetailCustomGroup.Size = new System.Drawing.Size(647, 148);
            this.DetailCustomGroup.TabIndex = 3;
            this.DetailCustomGroup.TabStop = false;
            this.DetailCustomGroup.Text = "Custom Fields";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.81633F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.81633F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.36735F));
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom1, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel2, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom2, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom3, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel4, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom4, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom5, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel6, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom6, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel5, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel7, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel9, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel8, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustomLabel10, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom7, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom9, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom8, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.DetailsCustom10, 3, 4);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(641, 129);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // DetailsCustomLabel1
            // 
            this.DetailsCustomLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel1.AutoSize = true;
            this.DetailsCustomLabel1.Location = new System.Drawing.Point(35, 6);
            this.DetailsCustomLabel1.Name = "DetailsCustomLabel1";
            this.DetailsCustomLabel1.Size = new System.Drawing.Size(51, 13);
            this.DetailsCustomLabel1.TabIndex = 0;
            this.DetailsCustomLabel1.Text = "Custom 1";
            this.DetailsCustomLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustom1
            // 
            this.DetailsCustom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_1", true));
            this.DetailsCustom1.Location = new System.Drawing.Point(92, 3);
            this.DetailsCustom1.MaxLength = 50;
            this.DetailsCustom1.Name = "DetailsCustom1";
            this.DetailsCustom1.ReadOnly = true;
            this.DetailsCustom1.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom1.TabIndex = 0;
            // 
            // mODULEENROLDETAILBindingSource
            // 
            this.mODULEENROLDETAILBindingSource.DataMember = "MODULE_ENROL_DETAIL";
            this.mODULEENROLDETAILBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // languageEnrolDetail
            // 
            this.languageEnrolDetail.DataSetName = "LanguageEnrolDetail";
            this.languageEnrolDetail.EnforceConstraints = false;
            this.languageEnrolDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DetailsCustomLabel2
            // 
            this.DetailsCustomLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel2.AutoSize = true;
            this.DetailsCustomLabel2.Location = new System.Drawing.Point(319, 6);
            this.DetailsCustomLabel2.Name = "DetailsCustomLabel2";
            this.DetailsCustomLabel2.Size = new System.Drawing.Size(51, 13);
            this.DetailsCustomLabel2.TabIndex = 0;
            this.DetailsCustomLabel2.Text = "Custom 2";
            this.DetailsCustomLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustom2
            // 
            this.DetailsCustom2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_2", true));
            this.DetailsCustom2.Location = new System.Drawing.Point(376, 3);
            this.DetailsCustom2.MaxLength = 50;
            this.DetailsCustom2.Name = "DetailsCustom2";
            this.DetailsCustom2.ReadOnly = true;
            this.DetailsCustom2.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom2.TabIndex = 1;
            // 
            // DetailsCustomLabel3
            // 
            this.DetailsCustomLabel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel3.AutoSize = true;
            this.DetailsCustomLabel3.Location = new System.Drawing.Point(35, 31);
            this.DetailsCustomLabel3.Name = "DetailsCustomLabel3";
            this.DetailsCustomLabel3.Size = new System.Drawing.Size(51, 13);
            this.DetailsCustomLabel3.TabIndex = 0;
            this.DetailsCustomLabel3.Text = "Custom 3";
            this.DetailsCustomLabel3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustom3
            // 
            this.DetailsCustom3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_3", true));
            this.DetailsCustom3.Location = new System.Drawing.Point(92, 28);
            this.DetailsCustom3.MaxLength = 50;
            this.DetailsCustom3.Name = "DetailsCustom3";
            this.DetailsCustom3.ReadOnly = true;
            this.DetailsCustom3.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom3.TabIndex = 2;
            // 
            // DetailsCustomLabel4
            // 
            this.DetailsCustomLabel4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel4.AutoSize = true;
            this.DetailsCustomLabel4.Location = new System.Drawing.Point(319, 31);
            this.DetailsCustomLabel4.Name = "DetailsCustomLabel4";
            this.DetailsCustomLabel4.Size = new System.Drawing.Size(51, 13);
            this.DetailsCustomLabel4.TabIndex = 0;
            this.DetailsCustomLabel4.Text = "Custom 4";
            this.DetailsCustomLabel4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustom4
            // 
            this.DetailsCustom4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_4", true));
            this.DetailsCustom4.Location = new System.Drawing.Point(376, 28);
            this.DetailsCustom4.MaxLength = 50;
            this.DetailsCustom4.Name = "DetailsCustom4";
            this.DetailsCustom4.ReadOnly = true;
            this.DetailsCustom4.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom4.TabIndex = 3;
            // 
            // DetailsCustom5
            // 
            this.DetailsCustom5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_5", true));
            this.DetailsCustom5.Location = new System.Drawing.Point(92, 53);
            this.DetailsCustom5.MaxLength = 50;
            this.DetailsCustom5.Name = "DetailsCustom5";
            this.DetailsCustom5.ReadOnly = true;
            this.DetailsCustom5.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom5.TabIndex = 4;
            // 
            // DetailsCustomLabel6
            // 
            this.DetailsCustomLabel6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel6.AutoSize = true;
            this.DetailsCustomLabel6.Location = new System.Drawing.Point(319, 56);
            this.DetailsCustomLabel6.Name = "DetailsCustomLabel6";
            this.DetailsCustomLabel6.Size = new System.Drawing.Size(51, 13);
            this.DetailsCustomLabel6.TabIndex = 0;
            this.DetailsCustomLabel6.Text = "Custom 6";
            this.DetailsCustomLabel6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustom6
            // 
            this.DetailsCustom6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_6", true));
            this.DetailsCustom6.Location = new System.Drawing.Point(376, 53);
            this.DetailsCustom6.MaxLength = 50;
            this.DetailsCustom6.Name = "DetailsCustom6";
            this.DetailsCustom6.ReadOnly = true;
            this.DetailsCustom6.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom6.TabIndex = 5;
            // 
            // DetailsCustomLabel5
            // 
            this.DetailsCustomLabel5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel5.AutoSize = true;
            this.DetailsCustomLabel5.Location = new System.Drawing.Point(35, 56);
            this.DetailsCustomLabel5.Name = "DetailsCustomLabel5";
            this.DetailsCustomLabel5.Size = new System.Drawing.Size(51, 13);
            this.DetailsCustomLabel5.TabIndex = 0;
            this.DetailsCustomLabel5.Text = "Custom 5";
            this.DetailsCustomLabel5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustomLabel7
            // 
            this.DetailsCustomLabel7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel7.AutoSize = true;
            this.DetailsCustomLabel7.Location = new System.Drawing.Point(35, 81);
            this.DetailsCustomLabel7.Name = "DetailsCustomLabel7";
            this.DetailsCustomLabel7.Size = new System.Drawing.Size(51, 13);
            this.DetailsCustomLabel7.TabIndex = 0;
            this.DetailsCustomLabel7.Text = "Custom 7";
            this.DetailsCustomLabel7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustomLabel9
            // 
            this.DetailsCustomLabel9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel9.AutoSize = true;
            this.DetailsCustomLabel9.Location = new System.Drawing.Point(35, 108);
            this.DetailsCustomLabel9.Name = "DetailsCustomLabel9";
            this.DetailsCustomLabel9.Size = new System.Drawing.Size(51, 13);
            this.DetailsCustomLabel9.TabIndex = 0;
            this.DetailsCustomLabel9.Text = "Custom 9";
            this.DetailsCustomLabel9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustomLabel8
            // 
            this.DetailsCustomLabel8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel8.AutoSize = true;
            this.DetailsCustomLabel8.Location = new System.Drawing.Point(319, 81);
            this.DetailsCustomLabel8.Name = "DetailsCustomLabel8";
            this.DetailsCustomLabel8.Size = new System.Drawing.Size(51, 13);
            this.DetailsCustomLabel8.TabIndex = 0;
            this.DetailsCustomLabel8.Text = "Custom 8";
            this.DetailsCustomLabel8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustomLabel10
            // 
            this.DetailsCustomLabel10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DetailsCustomLabel10.AutoSize = true;
            this.DetailsCustomLabel10.Location = new System.Drawing.Point(313, 108);
            this.DetailsCustomLabel10.Name = "DetailsCustomLabel10";
            this.DetailsCustomLabel10.Size = new System.Drawing.Size(57, 13);
            this.DetailsCustomLabel10.TabIndex = 0;
            this.DetailsCustomLabel10.Text = "Custom 10";
            this.DetailsCustomLabel10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsCustom7
            // 
            this.DetailsCustom7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_7", true));
            this.DetailsCustom7.Location = new System.Drawing.Point(92, 78);
            this.DetailsCustom7.MaxLength = 50;
            this.DetailsCustom7.Name = "DetailsCustom7";
            this.DetailsCustom7.ReadOnly = true;
            this.DetailsCustom7.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom7.TabIndex = 6;
            // 
            // DetailsCustom9
            // 
            this.DetailsCustom9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_9", true));
            this.DetailsCustom9.Location = new System.Drawing.Point(92, 104);
            this.DetailsCustom9.MaxLength = 50;
            this.DetailsCustom9.Name = "DetailsCustom9";
            this.DetailsCustom9.ReadOnly = true;
            this.DetailsCustom9.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom9.TabIndex = 8;
            // 
            // DetailsCustom8
            // 
            this.DetailsCustom8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_8", true));
            this.DetailsCustom8.Location = new System.Drawing.Point(376, 78);
            this.DetailsCustom8.MaxLength = 50;
            this.DetailsCustom8.Name = "DetailsCustom8";
            this.DetailsCustom8.ReadOnly = true;
            this.DetailsCustom8.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom8.TabIndex = 7;
            // 
            // DetailsCustom10
            // 
            this.DetailsCustom10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUSTOM_10", true));
            this.DetailsCustom10.Location = new System.Drawing.Point(376, 104);
            this.DetailsCustom10.MaxLength = 50;
            this.DetailsCustom10.Name = "DetailsCustom10";
            this.DetailsCustom10.ReadOnly = true;
            this.DetailsCustom10.Size = new System.Drawing.Size(178, 20);
            this.DetailsCustom10.TabIndex = 9;
            // 
            // DetailOtherGroup
            // 
            this.DetailOtherGroup.Controls.Add(this.tableLayoutPanel1);
            this.DetailOtherGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailOtherGroup.Location = new System.Drawing.Point(3, 88);
            this.DetailOtherGroup.Name = "DetailOtherGroup";
            this.DetailOtherGroup.Size = new System.Drawing.Size(647, 117);
            this.DetailOtherGroup.TabIndex = 1;
            this.DetailOtherGroup.TabStop = false;
            this.DetailOtherGroup.Text = "Other";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.5136F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.65423F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.5944F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.237762F));
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelLocation, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboLocation, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.IncentiveDueLabel, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox5, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label9, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.DetailsWho, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label10, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.DetailsWhen, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelEmailOrEmployee, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(641, 98);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(51, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Agent";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox3
            // 
            this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textBox3, 2);
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "COURSE_NAME", true));
            this.textBox3.Location = new System.Drawing.Point(92, 3);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(272, 20);
            this.textBox3.TabIndex = 1;
            // 
            // textBox4
            // 
            this.textBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textBox4, 3);
            this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "AGENT_NAME", true));
            this.textBox4.Location = new System.Drawing.Point(92, 27);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(309, 20);
            this.textBox4.TabIndex = 1;
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLocation.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelLocation, 2);
            this.labelLocation.Location = new System.Drawing.Point(396, 5);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            this.labelLocation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(46, 5);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Course";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboLocation
            // 
            this.comboLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tableLayoutPanel1.SetColumnSpan(this.comboLocation, 2);
            this.comboLocation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.mODULEENROLDETAILBindingSource, "LOCATION_NO", true));
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(450, 3);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.ReadOnly = true;
            this.comboLocation.Size = new System.Drawing.Size(164, 21);
            this.comboLocation.TabIndex = 0;
            // 
            // IncentiveDueLabel
            // 
            this.IncentiveDueLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.IncentiveDueLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.IncentiveDueLabel, 3);
            this.IncentiveDueLabel.Location = new System.Drawing.Point(416, 29);
            this.IncentiveDueLabel.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.IncentiveDueLabel.Name = "IncentiveDueLabel";
            this.IncentiveDueLabel.Size = new System.Drawing.Size(156, 13);
            this.IncentiveDueLabel.TabIndex = 0;
            this.IncentiveDueLabel.Text = "Agent Credit Due: $1000.00";
            this.IncentiveDueLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 78);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Booking Date";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox5
            // 
            this.textBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox5.Location = new System.Drawing.Point(92, 75);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(149, 20);
            this.textBox5.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(334, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Who";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsWho
            // 
            this.DetailsWho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsWho.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "WHO", true));
            this.DetailsWho.Location = new System.Drawing.Point(370, 75);
            this.DetailsWho.Name = "DetailsWho";
            this.DetailsWho.ReadOnly = true;
            this.DetailsWho.Size = new System.Drawing.Size(31, 20);
            this.DetailsWho.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(408, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "When";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsWhen
            // 
            this.DetailsWhen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsWhen.Location = new System.Drawing.Point(450, 75);
            this.DetailsWhen.Name = "DetailsWhen";
            this.DetailsWhen.ReadOnly = true;
            this.DetailsWhen.Size = new System.Drawing.Size(109, 20);
            this.DetailsWhen.TabIndex = 1;
            // 
            // labelEmailOrEmployee
            // 
            this.labelEmailOrEmployee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelEmailOrEmployee.AutoSize = true;
            this.labelEmailOrEmployee.Location = new System.Drawing.Point(54, 53);
            this.labelEmailOrEmployee.Name = "labelEmailOrEmployee";
            this.labelEmailOrEmployee.Size = new System.Drawing.Size(32, 13);
            this.labelEmailOrEmployee.TabIndex = 2;
            this.labelEmailOrEmployee.Text = "Email";
            this.labelEmailOrEmployee.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.panel5, 2);
            this.panel5.Controls.Add(this.comboEmployee);
            this.panel5.Controls.Add(this.agentEmailTextBox);
            this.panel5.Location = new System.Drawing.Point(91, 55);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(274, 9);
            this.panel5.TabIndex = 7;
            // 
            // comboEmployee
            // 
            this.comboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboEmployee.DataSource = this.aGENTEMPSBindingSource;
            this.comboEmployee.DisplayMember = "FullName";
            this.comboEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEmployee.FormattingEnabled = true;
            this.comboEmployee.Location = new System.Drawing.Point(0, 0);
            this.comboEmployee.Margin = new System.Windows.Forms.Padding(2);
            this.comboEmployee.Name = "comboEmployee";
            this.comboEmployee.Size = new System.Drawing.Size(274, 21);
            this.comboEmployee.TabIndex = 3;
            this.comboEmployee.ValueMember = "EMP_NO";
            this.comboEmployee.Visible = false;
            this.comboEmployee.SelectedIndexChanged += new System.EventHandler(this.comboEmployee_SelectedIndexChanged);
            // 
            // aGENTEMPSBindingSource
            // 
            this.aGENTEMPSBindingSource.DataMember = "AGENT_EMPS";
            this.aGENTEMPSBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // agentEmailTextBox
            // 
            this.agentEmailTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.agentEmailTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.agentEmailTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agentEmailTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.agentEmailTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.agentEmailTextBox.Location = new System.Drawing.Point(0, 0);
            this.agentEmailTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.agentEmailTextBox.Name = "agentEmailTextBox";
            this.agentEmailTextBox.NonLinkCursor = System.Windows.Forms.Cursors.IBeam;
            this.agentEmailTextBox.ReadOnly = true;
            this.agentEmailTextBox.Size = new System.Drawing.Size(274, 19);
            this.agentEmailTextBox.TabIndex = 2;
            // 
            // DetailsTableLayout
            // 
            this.DetailsTableLayout.ColumnCount = 8;
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.05023F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.28767F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.6621F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.DetailsTableLayout.Controls.Add(this.label1, 0, 0);
            this.DetailsTableLayout.Controls.Add(this.label2, 0, 1);
            this.DetailsTableLayout.Controls.Add(this.DetailsEnrolNo, 1, 0);
            this.DetailsTableLayout.Controls.Add(this.label3, 0, 2);
            this.DetailsTableLayout.Controls.Add(this.textDetailsLength, 1, 1);
            this.DetailsTableLayout.Controls.Add(this.textBox2, 1, 2);
            this.DetailsTableLayout.Controls.Add(this.label5, 3, 0);
            this.DetailsTableLayout.Controls.Add(this.DetailsStatus, 4, 0);
            this.DetailsTableLayout.Controls.Add(this.label8, 3, 2);
            this.DetailsTableLayout.Controls.Add(this.textBox8, 4, 2);
            this.DetailsTableLayout.Controls.Add(this.groupBox3, 6, 0);
            this.DetailsTableLayout.Controls.Add(this.checkArrived, 4, 1);
            this.DetailsTableLayout.Controls.Add(this.checkFormSigned, 5, 2);
            this.DetailsTableLayout.Controls.Add(this.checkAwarded, 5, 1);
            this.DetailsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsTableLayout.Location = new System.Drawing.Point(3, 3);
            this.DetailsTableLayout.Name = "DetailsTableLayout";
            this.DetailsTableLayout.RowCount = 3;
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.DetailsTableLayout.Size = new System.Drawing.Size(647, 79);
            this.DetailsTableLayout.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enrol No";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Lessons";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsEnrolNo
            // 
            this.DetailsEnrolNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsTableLayout.SetColumnSpan(this.DetailsEnrolNo, 2);
            this.DetailsEnrolNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "ENROL_NO", true));
            this.DetailsEnrolNo.Location = new System.Drawing.Point(92, 3);
            this.DetailsEnrolNo.Name = "DetailsEnrolNo";
            this.DetailsEnrolNo.ReadOnly = true;
            this.DetailsEnrolNo.Size = new System.Drawing.Size(69, 20);
            this.DetailsEnrolNo.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Start";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textDetailsLength
            // 
            this.textDetailsLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsTableLayout.SetColumnSpan(this.textDetailsLength, 2);
            this.textDetailsLength.Location = new System.Drawing.Point(92, 29);
            this.textDetailsLength.Name = "textDetailsLength";
            this.textDetailsLength.ReadOnly = true;
            this.textDetailsLength.Size = new System.Drawing.Size(69, 20);
            this.textDetailsLength.TabIndex = 1;
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsTableLayout.SetColumnSpan(this.textBox2, 2);
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "ST_DATE", true));
            this.textBox2.Location = new System.Drawing.Point(92, 55);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(69, 20);
            this.textBox2.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(179, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DetailsStatus
            // 
            this.DetailsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsStatus.Location = new System.Drawing.Point(222, 3);
            this.DetailsStatus.Name = "DetailsStatus";
            this.DetailsStatus.ReadOnly = true;
            this.DetailsStatus.Size = new System.Drawing.Size(57, 20);
            this.DetailsStatus.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(182, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Finish";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox8
            // 
            this.textBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "END_DATE", true));
            this.textBox8.Location = new System.Drawing.Point(222, 55);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(57, 20);
            this.textBox8.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.textBox10);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.textBox9);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(426, 3);
            this.groupBox3.Name = "groupBox3";
            this.DetailsTableLayout.SetRowSpan(this.groupBox3, 3);
            this.groupBox3.Size = new System.Drawing.Size(114, 73);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Attendance";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(97, 53);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(15, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "%";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(97, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(15, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "%";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Overall";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox10
            // 
            this.textBox10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "OVR_ATT", true));
            this.textBox10.Location = new System.Drawing.Point(56, 50);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(35, 20);
            this.textBox10.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Current";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox9
            // 
            this.textBox9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "CUR_ATT", true));
            this.textBox9.Location = new System.Drawing.Point(56, 18);
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(35, 20);
            this.textBox9.TabIndex = 1;
            // 
            // checkArrived
            // 
            this.checkArrived.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkArrived.AutoSize = true;
            this.checkArrived.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mODULEENROLDETAILBindingSource, "ARVD", true));
            this.checkArrived.Enabled = false;
            this.checkArrived.Location = new System.Drawing.Point(222, 30);
            this.checkArrived.Name = "checkArrived";
            this.checkArrived.Size = new System.Drawing.Size(57, 17);
            this.checkArrived.TabIndex = 2;
            this.checkArrived.Text = "Arrived";
            this.checkArrived.UseVisualStyleBackColor = true;
            // 
            // checkFormSigned
            // 
            this.checkFormSigned.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkFormSigned.AutoSize = true;
            this.checkFormSigned.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mODULEENROLDETAILBindingSource, "FORM_SIGNED", true));
            this.checkFormSigned.Enabled = false;
            this.checkFormSigned.Location = new System.Drawing.Point(285, 57);
            this.checkFormSigned.Name = "checkFormSigned";
            this.checkFormSigned.Size = new System.Drawing.Size(135, 17);
            this.checkFormSigned.TabIndex = 2;
            this.checkFormSigned.Text = "Enrolment Form Signed";
            this.checkFormSigned.UseVisualStyleBackColor = true;
            // 
            // checkAwarded
            // 
            this.checkAwarded.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkAwarded.AutoSize = true;
            this.checkAwarded.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mODULEENROLDETAILBindingSource, "AWARDED", true));
            this.checkAwarded.Enabled = false;
            this.checkAwarded.Location = new System.Drawing.Point(285, 30);
            this.checkAwarded.Name = "checkAwarded";
            this.checkAwarded.Size = new System.Drawing.Size(118, 17);
            this.checkAwarded.TabIndex = 2;
            this.checkAwarded.Text = "Certificate Awarded";
            this.checkAwarded.UseVisualStyleBackColor = true;
            // 
            // DetailNotesGroup
            // 
            this.DetailNotesGroup.Controls.Add(this.DetailsNotes);
            this.DetailNotesGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailNotesGroup.Location = new System.Drawing.Point(3, 365);
            this.DetailNotesGroup.Name = "DetailNotesGroup";
            this.DetailNotesGroup.Size = new System.Drawing.Size(647, 77);
            this.DetailNotesGroup.TabIndex = 1;
            this.DetailNotesGroup.TabStop = false;
            this.DetailNotesGroup.Text = "Notes";
            // 
            // DetailsNotes
            // 
            this.DetailsNotes.AcceptsReturn = true;
            this.DetailsNotes.AcceptsTab = true;
            this.DetailsNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "NOTES", true));
            this.DetailsNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsNotes.Location = new System.Drawing.Point(3, 16);
            this.DetailsNotes.Multiline = true;
            this.DetailsNotes.Name = "DetailsNotes";
            this.DetailsNotes.ReadOnly = true;
            this.DetailsNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DetailsNotes.Size = new System.Drawing.Size(641, 58);
            this.DetailsNotes.TabIndex = 0;
            // 
            // AvetmissPage
            // 
            this.AvetmissPage.Controls.Add(this.tableLayoutPanel5);
            this.AvetmissPage.Location = new System.Drawing.Point(4, 22);
            this.AvetmissPage.Margin = new System.Windows.Forms.Padding(2);
            this.AvetmissPage.Name = "AvetmissPage";
            this.AvetmissPage.Padding = new System.Windows.Forms.Padding(2);
            this.AvetmissPage.Size = new System.Drawing.Size(603, 369);
            this.AvetmissPage.TabIndex = 8;
            this.AvetmissPage.Text = "AVETMISS";
            this.AvetmissPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 189F));
            this.tableLayoutPanel5.Controls.Add(this.label21, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.label18, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label20, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.comboAvetmissFundingSource, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.comboAvetmissStudyReason, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.textAvetmissYearCompleted, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.AvetmissSpecificFundingIdentifier, 1, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(599, 104);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 33);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(129, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "Specific Funding Identifier";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(50, 7);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Funding Source";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(58, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Study Reason";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboAvetmissFundingSource
            // 
            this.comboAvetmissFundingSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboAvetmissFundingSource.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboAvetmissFundingSource.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboAvetmissFundingSource.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.mODULEENROLDETAILBindingSource, "AVETMISS_FUNDING_SOURCE", true));
            this.comboAvetmissFundingSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAvetmissFundingSource.FormattingEnabled = true;
            this.comboAvetmissFundingSource.Location = new System.Drawing.Point(138, 3);
            this.comboAvetmissFundingSource.Name = "comboAvetmissFundingSource";
            this.comboAvetmissFundingSource.ReadOnly = true;
            this.comboAvetmissFundingSource.Size = new System.Drawing.Size(269, 21);
            this.comboAvetmissFundingSource.TabIndex = 1;
            // 
            // comboAvetmissStudyReason
            // 
            this.comboAvetmissStudyReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboAvetmissStudyReason.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboAvetmissStudyReason.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboAvetmissStudyReason.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.mODULEENROLDETAILBindingSource, "AVETMISS_STUDY_REASON", true));
            this.comboAvetmissStudyReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAvetmissStudyReason.FormattingEnabled = true;
            this.comboAvetmissStudyReason.Location = new System.Drawing.Point(138, 56);
            this.comboAvetmissStudyReason.Name = "comboAvetmissStudyReason";
            this.comboAvetmissStudyReason.ReadOnly = true;
            this.comboAvetmissStudyReason.Size = new System.Drawing.Size(269, 21);
            this.comboAvetmissStudyReason.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Year Completed";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textAvetmissYearCompleted
            // 
            this.textAvetmissYearCompleted.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textAvetmissYearCompleted.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "AVETMISS_YEAR_COMPLETED", true));
            this.textAvetmissYearCompleted.InputType = SelnoVel.Stars.RestrictedInputType.DecimalNonNegative;
            this.textAvetmissYearCompleted.Location = new System.Drawing.Point(137, 82);
            this.textAvetmissYearCompleted.Margin = new System.Windows.Forms.Padding(2);
            this.textAvetmissYearCompleted.MaxLength = 4;
            this.textAvetmissYearCompleted.Name = "textAvetmissYearCompleted";
            this.textAvetmissYearCompleted.ReadOnly = true;
            this.textAvetmissYearCompleted.Size = new System.Drawing.Size(60, 20);
            this.textAvetmissYearCompleted.TabIndex = 3;
            // 
            // AvetmissSpecificFundingIdentifier
            // 
            this.AvetmissSpecificFundingIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AvetmissSpecificFundingIdentifier.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mODULEENROLDETAILBindingSource, "AVETMISS_SPECIFICFUNDINGIDENTIFIER", true));
            this.AvetmissSpecificFundingIdentifier.Location = new System.Drawing.Point(138, 30);
            this.AvetmissSpecificFundingIdentifier.MaxLength = 10;
            this.AvetmissSpecificFundingIdentifier.Name = "AvetmissSpecificFundingIdentifier";
            this.AvetmissSpecificFundingIdentifier.ReadOnly = true;
            this.AvetmissSpecificFundingIdentifier.Size = new System.Drawing.Size(115, 20);
            this.AvetmissSpecificFundingIdentifier.TabIndex = 6;
            // 
            // ChangesPage
            // 
            this.ChangesPage.BackColor = System.Drawing.Color.Transparent;
            this.ChangesPage.Controls.Add(this.ChangesData);
            this.ChangesPage.Location = new System.Drawing.Point(4, 22);
            this.ChangesPage.Name = "ChangesPage";
            this.ChangesPage.Padding = new System.Windows.Forms.Padding(3);
            this.ChangesPage.Size = new System.Drawing.Size(603, 369);
            this.ChangesPage.TabIndex = 1;
            this.ChangesPage.Text = "Changes";
            this.ChangesPage.UseVisualStyleBackColor = true;
            // 
            // ChangesData
            // 
            this.ChangesData.AllowUserToAddRows = false;
            this.ChangesData.AllowUserToDeleteRows = false;
            this.ChangesData.AllowUserToOrderColumns = true;
            this.ChangesData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.ChangesData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ChangesData.AutoGenerateColumns = false;
            this.ChangesData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ChangesData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ChangesData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ChangesData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tYPENODataGridViewTextBoxColumn,
            this.fROMDATEDataGridViewTextBoxColumn,
            this.tODATEDataGridViewTextBoxColumn,
            this.eNROLLENGTHDataGridViewTextBoxColumn,
            this.MODULE_COUNTColumn,
            this.iNITDataGridViewTextBoxColumn,
            this.cREATEDATEDataGridViewTextBoxColumn});
            this.ChangesData.DataSource = this.eNROLPERIODBindingSource;
            this.ChangesData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChangesData.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.ModuleEnrolDetailsChanges;
            this.ChangesData.Location = new System.Drawing.Point(3, 3);
            this.ChangesData.MultiSelect = false;
            this.ChangesData.Name = "ChangesData";
            this.ChangesData.ReadOnly = true;
            this.ChangesData.RowHeadersVisible = false;
            this.ChangesData.RowTemplate.Height = 20;
            this.ChangesData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ChangesData.Size = new System.Drawing.Size(597, 363);
            this.ChangesData.TabIndex = 1;
            this.ChangesData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ChangesData_CellFormatting);
            // 
            // tYPENODataGridViewTextBoxColumn
            // 
            this.tYPENODataGridViewTextBoxColumn.DataPropertyName = "TYPE_NO";
            this.tYPENODataGridViewTextBoxColumn.HeaderText = "Type";
            this.tYPENODataGridViewTextBoxColumn.Name = "tYPENODataGridViewTextBoxColumn";
            this.tYPENODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fROMDATEDataGridViewTextBoxColumn
            // 
            this.fROMDATEDataGridViewTextBoxColumn.DataPropertyName = "FROM_DATE";
            this.fROMDATEDataGridViewTextBoxColumn.HeaderText = "Start Date";
            this.fROMDATEDataGridViewTextBoxColumn.Name = "fROMDATEDataGridViewTextBoxColumn";
            this.fROMDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tODATEDataGridViewTextBoxColumn
            // 
            this.tODATEDataGridViewTextBoxColumn.DataPropertyName = "TO_DATE";
            this.tODATEDataGridViewTextBoxColumn.HeaderText = "Finish Date";
            this.tODATEDataGridViewTextBoxColumn.Name = "tODATEDataGridViewTextBoxColumn";
            this.tODATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eNROLLENGTHDataGridViewTextBoxColumn
            // 
            this.eNROLLENGTHDataGridViewTextBoxColumn.DataPropertyName = "ENROL_LENGTH";
            this.eNROLLENGTHDataGridViewTextBoxColumn.HeaderText = "Weeks";
            this.eNROLLENGTHDataGridViewTextBoxColumn.Name = "eNROLLENGTHDataGridViewTextBoxColumn";
            this.eNROLLENGTHDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // MODULE_COUNTColumn
            // 
            this.MODULE_COUNTColumn.DataPropertyName = "MODULE_COUNT";
            this.MODULE_COUNTColumn.HeaderText = "Lessons";
            this.MODULE_COUNTColumn.Name = "MODULE_COUNTColumn";
            this.MODULE_COUNTColumn.ReadOnly = true;
            // 
            // iNITDataGridViewTextBoxColumn
            // 
            this.iNITDataGridViewTextBoxColumn.DataPropertyName = "INIT";
            this.iNITDataGridViewTextBoxColumn.HeaderText = "Who";
            this.iNITDataGridViewTextBoxColumn.Name = "iNITDataGridViewTextBoxColumn";
            this.iNITDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cREATEDATEDataGridViewTextBoxColumn
            // 
            this.cREATEDATEDataGridViewTextBoxColumn.DataPropertyName = "CREATE_DATE";
            this.cREATEDATEDataGridViewTextBoxColumn.HeaderText = "When";
            this.cREATEDATEDataGridViewTextBoxColumn.Name = "cREATEDATEDataGridViewTextBoxColumn";
            this.cREATEDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eNROLPERIODBindingSource
            // 
            this.eNROLPERIODBindingSource.DataMember = "ENROL_PERIOD";
            this.eNROLPERIODBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // FeesPage
            // 
            this.FeesPage.Controls.Add(this.splitContainer1);
            this.FeesPage.Location = new System.Drawing.Point(4, 22);
            this.FeesPage.Name = "FeesPage";
            this.FeesPage.Size = new System.Drawing.Size(603, 369);
            this.FeesPage.TabIndex = 2;
            this.FeesPage.Text = "Fees";
            this.FeesPage.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.FeesTransactionsPanel);
            this.splitContainer1.Panel2.Controls.Add(this.FeesInvoicePanel);
            this.splitContainer1.Size = new System.Drawing.Size(603, 369);
            this.splitContainer1.SplitterDistance = 26;
            this.splitContainer1.TabIndex = 2;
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
            this.toolStrip1.Size = new System.Drawing.Size(603, 26);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(35, 23);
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
            this.InvoicesButton.Size = new System.Drawing.Size(120, 23);
            this.InvoicesButton.Text = "Invoices/Instalments";
            this.InvoicesButton.Click += new System.EventHandler(this.InvoicesButton_Click);
            // 
            // TransactionsButton
            // 
            this.TransactionsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TransactionsButton.Image = ((System.Drawing.Image)(resources.GetObject("TransactionsButton.Image")));
            this.TransactionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TransactionsButton.Name = "TransactionsButton";
            this.TransactionsButton.Size = new System.Drawing.Size(76, 23);
            this.TransactionsButton.Text = "Transactions";
            this.TransactionsButton.Click += new System.EventHandler(this.TransactionsButton_Click);
            // 
            // FeesTransactionsPanel
            // 
            this.FeesTransactionsPanel.Controls.Add(this.FeesTransactionsData);
            this.FeesTransactionsPanel.Controls.Add(this.statusStrip1);
            this.FeesTransactionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeesTransactionsPanel.Location = new System.Drawing.Point(0, 0);
            this.FeesTransactionsPanel.Name = "FeesTransactionsPanel";
            this.FeesTransactionsPanel.Size = new System.Drawing.Size(603, 339);
            this.FeesTransactionsPanel.TabIndex = 3;
            this.FeesTransactionsPanel.Visible = false;
            // 
            // FeesTransactionsData
            // 
            this.FeesTransactionsData.AllowUserToAddRows = false;
            this.FeesTransactionsData.AllowUserToDeleteRows = false;
            this.FeesTransactionsData.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightBlue;
            this.FeesTransactionsData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.FeesTransactionsData.AutoGenerateColumns = false;
            this.FeesTransactionsData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FeesTransactionsData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.FeesTransactionsData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FeesTransactionsData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tRANSACTIONDATEDataGridViewTextBoxColumn,
            this.activityColumn,
            this.iNITDataGridViewTextBoxColumn2,
            this.referenceColumn,
            this.aMOUNTDataGridViewTextBoxColumn,
            this.TransactionTaxAmountColumn,
            this.rECEIVEDDataGridViewTextBoxColumn,
            this.cREDITDataGridViewTextBoxColumn,
            this.TransactionsBalanceColumn});
            this.FeesTransactionsData.DataSource = this.pLISTTRANSDETAILSBYENROLBindingSource;
            this.FeesTransactionsData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeesTransactionsData.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.ModuleEnrolDetailsFeesTransaction;
            this.FeesTransactionsData.Location = new System.Drawing.Point(0, 0);
            this.FeesTransactionsData.MultiSelect = false;
            this.FeesTransactionsData.Name = "FeesTransactionsData";
            this.FeesTransactionsData.ReadOnly = true;
            this.FeesTransactionsData.RowHeadersWidth = 20;
            this.FeesTransactionsData.RowTemplate.Height = 20;
            this.FeesTransactionsData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FeesTransactionsData.Size = new System.Drawing.Size(603, 314);
            this.FeesTransactionsData.TabIndex = 1;
            this.FeesTransactionsData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FeesTransactionsData_CellFormatting);
            this.FeesTransactionsData.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.FeesTransactionsData_ColumnWidthChanged);
            this.FeesTransactionsData.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.FeesTransactionsData_RowContextMenuStripNeeded);
            this.FeesTransactionsData.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.FeesTransactionsData_RowsAdded);
            this.FeesTransactionsData.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.FeesTransactionsData_RowsRemoved);
            this.FeesTransactionsData.Sorted += new System.EventHandler(this.FeesTransactionsData_Sorted);
            // 
            // tRANSACTIONDATEDataGridViewTextBoxColumn
            // 
            this.tRANSACTIONDATEDataGridViewTextBoxColumn.DataPropertyName = "TRANSACTION_DATE";
            dataGridViewCellStyle3.Format = "d";
            this.tRANSACTIONDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.tRANSACTIONDATEDataGridViewTextBoxColumn.FillWeight = 49.55027F;
            this.tRANSACTIONDATEDataGridViewTextBoxColumn.HeaderText = "Date";
            this.tRANSACTIONDATEDataGridViewTextBoxColumn.Name = "tRANSACTIONDATEDataGridViewTextBoxColumn";
            this.tRANSACTIONDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // activityColumn
            // 
            this.activityColumn.FillWeight = 61.93784F;
            this.activityColumn.HeaderText = "Activity";
            this.activityColumn.Name = "activityColumn";
            this.activityColumn.ReadOnly = true;
            // 
            // iNITDataGridViewTextBoxColumn2
            // 
            this.iNITDataGridViewTextBoxColumn2.DataPropertyName = "INIT";
            this.iNITDataGridViewTextBoxColumn2.FillWeight = 30.96892F;
            this.iNITDataGridViewTextBoxColumn2.HeaderText = "Who";
            this.iNITDataGridViewTextBoxColumn2.Name = "iNITDataGridViewTextBoxColumn2";
            this.iNITDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // referenceColumn
            // 
            this.referenceColumn.FillWeight = 61.93784F;
            this.referenceColumn.HeaderText = "Reference";
            this.referenceColumn.Name = "referenceColumn";
            this.referenceColumn.ReadOnly = true;
            // 
            // aMOUNTDataGridViewTextBoxColumn
            // 
            this.aMOUNTDataGridViewTextBoxColumn.DataPropertyName = "AMOUNT";
            dataGridViewCellStyle4.Format = "c";
            this.aMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.aMOUNTDataGridViewTextBoxColumn.FillWeight = 49.55027F;
            this.aMOUNTDataGridViewTextBoxColumn.HeaderText = "Amount";
            this.aMOUNTDataGridViewTextBoxColumn.Name = "aMOUNTDataGridViewTextBoxColumn";
            this.aMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // TransactionTaxAmountColumn
            // 
            this.TransactionTaxAmountColumn.DataPropertyName = "DISPLAY_TAX_AMOUNT";
            dataGridViewCellStyle5.Format = "c";
            this.TransactionTaxAmountColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.TransactionTaxAmountColumn.FillWeight = 49.55027F;
            this.TransactionTaxAmountColumn.HeaderText = "Tax";
            this.TransactionTaxAmountColumn.Name = "TransactionTaxAmountColumn";
            this.TransactionTaxAmountColumn.ReadOnly = true;
            // 
            // rECEIVEDDataGridViewTextBoxColumn
            // 
            this.rECEIVEDDataGridViewTextBoxColumn.DataPropertyName = "RECEIVED";
            dataGridViewCellStyle6.Format = "c";
            this.rECEIVEDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.rECEIVEDDataGridViewTextBoxColumn.FillWeight = 49.55027F;
            this.rECEIVEDDataGridViewTextBoxColumn.HeaderText = "Received";
            this.rECEIVEDDataGridViewTextBoxColumn.Name = "rECEIVEDDataGridViewTextBoxColumn";
            this.rECEIVEDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cREDITDataGridViewTextBoxColumn
            // 
            this.cREDITDataGridViewTextBoxColumn.DataPropertyName = "CREDIT";
            dataGridViewCellStyle7.Format = "c";
            this.cREDITDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.cREDITDataGridViewTextBoxColumn.FillWeight = 49.55027F;
            this.cREDITDataGridViewTextBoxColumn.HeaderText = "Credit";
            this.cREDITDataGridViewTextBoxColumn.Name = "cREDITDataGridViewTextBoxColumn";
            this.cREDITDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // TransactionsBalanceColumn
            // 
            dataGridViewCellStyle8.Format = "c";
            this.TransactionsBalanceColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.TransactionsBalanceColumn.FillWeight = 49.55027F;
            this.TransactionsBalanceColumn.HeaderText = "Balance";
            this.TransactionsBalanceColumn.Name = "TransactionsBalanceColumn";
            this.TransactionsBalanceColumn.ReadOnly = true;
            // 
            // pLISTTRANSDETAILSBYENROLBindingSource
            // 
            this.pLISTTRANSDETAILSBYENROLBindingSource.DataMember = "P_LIST_TRANS_DETAILS_BY_ENROL";
            this.pLISTTRANSDETAILSBYENROLBindingSource.DataSource = this.languageEnrolDetail;
            this.pLISTTRANSDETAILSBYENROLBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.pLISTTRANSDETAILSBYENROLBindingSource_ListChanged);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 314);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip1.Size = new System.Drawing.Size(603, 25);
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
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(195, 20);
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
            this.FeesInvoicePanel.Name = "FeesInvoicePanel";
            this.FeesInvoicePanel.Size = new System.Drawing.Size(603, 339);
            this.FeesInvoicePanel.TabIndex = 2;
            // 
            // FeesInvoiceData
            // 
            this.FeesInvoiceData.AllowUserToAddRows = false;
            this.FeesInvoiceData.AllowUserToDeleteRows = false;
            this.FeesInvoiceData.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightBlue;
            this.FeesInvoiceData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.FeesInvoiceData.AutoGenerateColumns = false;
            this.FeesInvoiceData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FeesInvoiceData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.FeesInvoiceData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FeesInvoiceData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iNVOICEDATEDataGridViewTextBoxColumn,
            this.iNITDataGridViewTextBoxColumn1,
            this.dUEDATEDataGridViewTextBoxColumn,
            this.fEENAMEDataGridViewTextBoxColumn,
            this.iNVOICEAMOUNTDataGridViewTextBoxColumn,
            this.InvoiceTAX_AMOUNTColumn,
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn,
            this.cREDITAMOUNTDataGridViewTextBoxColumn,
            this.DEBIT_AMOUNTColumn,
            this.bALANCEDataGridViewTextBoxColumn});
            this.FeesInvoiceData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
            this.FeesInvoiceData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeesInvoiceData.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.ModuleEnrolDetailsFeesInvoice;
            this.FeesInvoiceData.Location = new System.Drawing.Point(0, 0);
            this.FeesInvoiceData.MultiSelect = false;
            this.FeesInvoiceData.Name = "FeesInvoiceData";
            this.FeesInvoiceData.ReadOnly = true;
            this.FeesInvoiceData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.FeesInvoiceData.RowHeadersWidth = 20;
            this.FeesInvoiceData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.FeesInvoiceData.RowTemplate.Height = 20;
            this.FeesInvoiceData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FeesInvoiceData.Size = new System.Drawing.Size(603, 314);
            this.FeesInvoiceData.TabIndex = 1;
            this.FeesInvoiceData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FeesInvoiceData_CellFormatting);
            this.FeesInvoiceData.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.FeesInvoiceData_ColumnWidthChanged);
            this.FeesInvoiceData.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.FeesInvoiceData_RowContextMenuStripNeeded);
            // 
            // iNVOICEDATEDataGridViewTextBoxColumn
            // 
            this.iNVOICEDATEDataGridViewTextBoxColumn.DataPropertyName = "INVOICE_DATE";
            dataGridViewCellStyle10.Format = "d";
            this.iNVOICEDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.iNVOICEDATEDataGridViewTextBoxColumn.FillWeight = 67.38579F;
            this.iNVOICEDATEDataGridViewTextBoxColumn.HeaderText = "Date";
            this.iNVOICEDATEDataGridViewTextBoxColumn.Name = "iNVOICEDATEDataGridViewTextBoxColumn";
            this.iNVOICEDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iNITDataGridViewTextBoxColumn1
            // 
            this.iNITDataGridViewTextBoxColumn1.DataPropertyName = "INIT";
            this.iNITDataGridViewTextBoxColumn1.FillWeight = 45F;
            this.iNITDataGridViewTextBoxColumn1.HeaderText = "Who";
            this.iNITDataGridViewTextBoxColumn1.Name = "iNITDataGridViewTextBoxColumn1";
            this.iNITDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dUEDATEDataGridViewTextBoxColumn
            // 
            this.dUEDATEDataGridViewTextBoxColumn.DataPropertyName = "DUE_DATE";
            dataGridViewCellStyle11.Format = "d";
            this.dUEDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.dUEDATEDataGridViewTextBoxColumn.FillWeight = 67.38579F;
            this.dUEDATEDataGridViewTextBoxColumn.HeaderText = "Due Date";
            this.dUEDATEDataGridViewTextBoxColumn.Name = "dUEDATEDataGridViewTextBoxColumn";
            this.dUEDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fEENAMEDataGridViewTextBoxColumn
            // 
            this.fEENAMEDataGridViewTextBoxColumn.DataPropertyName = "FEE_NAME";
            this.fEENAMEDataGridViewTextBoxColumn.FillWeight = 67.38579F;
            this.fEENAMEDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.fEENAMEDataGridViewTextBoxColumn.Name = "fEENAMEDataGridViewTextBoxColumn";
            this.fEENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iNVOICEAMOUNTDataGridViewTextBoxColumn
            // 
            this.iNVOICEAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "INVOICE_AMOUNT";
            dataGridViewCellStyle12.Format = "c";
            this.iNVOICEAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.iNVOICEAMOUNTDataGridViewTextBoxColumn.FillWeight = 67.38579F;
            this.iNVOICEAMOUNTDataGridViewTextBoxColumn.HeaderText = "Amount";
            this.iNVOICEAMOUNTDataGridViewTextBoxColumn.Name = "iNVOICEAMOUNTDataGridViewTextBoxColumn";
            this.iNVOICEAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // InvoiceTAX_AMOUNTColumn
            // 
            this.InvoiceTAX_AMOUNTColumn.DataPropertyName = "TAX_AMOUNT";
            dataGridViewCellStyle13.Format = "c";
            this.InvoiceTAX_AMOUNTColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.InvoiceTAX_AMOUNTColumn.FillWeight = 67.38579F;
            this.InvoiceTAX_AMOUNTColumn.HeaderText = "Tax";
            this.InvoiceTAX_AMOUNTColumn.Name = "InvoiceTAX_AMOUNTColumn";
            this.InvoiceTAX_AMOUNTColumn.ReadOnly = true;
            // 
            // rECEIVEDAMOUNTDataGridViewTextBoxColumn
            // 
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "RECEIVED_AMOUNT";
            dataGridViewCellStyle14.Format = "c";
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.FillWeight = 67.38579F;
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.HeaderText = "Received";
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.Name = "rECEIVEDAMOUNTDataGridViewTextBoxColumn";
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cREDITAMOUNTDataGridViewTextBoxColumn
            // 
            this.cREDITAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "CREDIT_AMOUNT";
            dataGridViewCellStyle15.Format = "c";
            this.cREDITAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.cREDITAMOUNTDataGridViewTextBoxColumn.FillWeight = 67.38579F;
            this.cREDITAMOUNTDataGridViewTextBoxColumn.HeaderText = "Credit";
            this.cREDITAMOUNTDataGridViewTextBoxColumn.Name = "cREDITAMOUNTDataGridViewTextBoxColumn";
            this.cREDITAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // DEBIT_AMOUNTColumn
            // 
            this.DEBIT_AMOUNTColumn.DataPropertyName = "DEBIT_AMOUNT";
            dataGridViewCellStyle16.Format = "c";
            this.DEBIT_AMOUNTColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.DEBIT_AMOUNTColumn.FillWeight = 67.38579F;
            this.DEBIT_AMOUNTColumn.HeaderText = "Debit";
            this.DEBIT_AMOUNTColumn.Name = "DEBIT_AMOUNTColumn";
            this.DEBIT_AMOUNTColumn.ReadOnly = true;
            // 
            // bALANCEDataGridViewTextBoxColumn
            // 
            this.bALANCEDataGridViewTextBoxColumn.DataPropertyName = "BALANCE";
            dataGridViewCellStyle17.Format = "c";
            this.bALANCEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.bALANCEDataGridViewTextBoxColumn.FillWeight = 67.38579F;
            this.bALANCEDataGridViewTextBoxColumn.HeaderText = "Balance";
            this.bALANCEDataGridViewTextBoxColumn.Name = "bALANCEDataGridViewTextBoxColumn";
            this.bALANCEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pLISTINVOICEDETAILSBYENROLBindingSource
            // 
            this.pLISTINVOICEDETAILSBYENROLBindingSource.DataMember = "P_LIST_INVOICE_DETAILS_BY_ENROL";
            this.pLISTINVOICEDETAILSBYENROLBindingSource.DataSource = this.languageEnrolDetail;
            this.pLISTINVOICEDETAILSBYENROLBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.pLISTINVOICEDETAILSBYENROLBindingSource_ListChanged);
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
            this.statusStrip2.Location = new System.Drawing.Point(0, 314);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip2.Size = new System.Drawing.Size(603, 25);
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
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(126, 20);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = "Totals";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LeavePage
            // 
            this.LeavePage.Controls.Add(this.LeaveData);
            this.LeavePage.Location = new System.Drawing.Point(4, 22);
            this.LeavePage.Name = "LeavePage";
            this.LeavePage.Size = new System.Drawing.Size(603, 369);
            this.LeavePage.TabIndex = 3;
            this.LeavePage.Text = "Leave";
            this.LeavePage.UseVisualStyleBackColor = true;
            // 
            // LeaveData
            // 
            this.LeaveData.AllowUserToAddRows = false;
            this.LeaveData.AllowUserToDeleteRows = false;
            this.LeaveData.AllowUserToOrderColumns = true;
            this.LeaveData.AllowUserToResizeRows = false;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.LightBlue;
            this.LeaveData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle18;
            this.LeaveData.AutoGenerateColumns = false;
            this.LeaveData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.LeaveData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.LeaveData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LeaveData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.oPTIONNODataGridViewTextBoxColumn,
            this.fROMDATEDataGridViewTextBoxColumn1,
            this.tODATEDataGridViewTextBoxColumn1,
            this.nAMEDataGridViewTextBoxColumn,
            this.iNITDataGridViewTextBoxColumn3,
            this.cREATEDATEDataGridViewTextBoxColumn1});
            this.LeaveData.DataSource = this.eNROLHOLIDAYBindingSource;
            this.LeaveData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeaveData.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.ModuleEnrolDetailsLeave;
            this.LeaveData.Location = new System.Drawing.Point(0, 0);
            this.LeaveData.MultiSelect = false;
            this.LeaveData.Name = "LeaveData";
            this.LeaveData.ReadOnly = true;
            this.LeaveData.RowHeadersVisible = false;
            this.LeaveData.RowTemplate.Height = 20;
            this.LeaveData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LeaveData.Size = new System.Drawing.Size(603, 369);
            this.LeaveData.TabIndex = 1;
            this.LeaveData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.LeaveData_CellFormatting);
            this.LeaveData.SelectionChanged += new System.EventHandler(this.LeaveData_SelectionChanged);
            // 
            // oPTIONNODataGridViewTextBoxColumn
            // 
            this.oPTIONNODataGridViewTextBoxColumn.DataPropertyName = "OPTION_NO";
            this.oPTIONNODataGridViewTextBoxColumn.HeaderText = "Option";
            this.oPTIONNODataGridViewTextBoxColumn.Name = "oPTIONNODataGridViewTextBoxColumn";
            this.oPTIONNODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fROMDATEDataGridViewTextBoxColumn1
            // 
            this.fROMDATEDataGridViewTextBoxColumn1.DataPropertyName = "FROM_DATE";
            dataGridViewCellStyle19.Format = "d";
            this.fROMDATEDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle19;
            this.fROMDATEDataGridViewTextBoxColumn1.HeaderText = "From";
            this.fROMDATEDataGridViewTextBoxColumn1.Name = "fROMDATEDataGridViewTextBoxColumn1";
            this.fROMDATEDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // tODATEDataGridViewTextBoxColumn1
            // 
            this.tODATEDataGridViewTextBoxColumn1.DataPropertyName = "TO_DATE";
            dataGridViewCellStyle20.Format = "d";
            this.tODATEDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle20;
            this.tODATEDataGridViewTextBoxColumn1.HeaderText = "To";
            this.tODATEDataGridViewTextBoxColumn1.Name = "tODATEDataGridViewTextBoxColumn1";
            this.tODATEDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // nAMEDataGridViewTextBoxColumn
            // 
            this.nAMEDataGridViewTextBoxColumn.DataPropertyName = "NAME";
            this.nAMEDataGridViewTextBoxColumn.HeaderText = "Comment";
            this.nAMEDataGridViewTextBoxColumn.Name = "nAMEDataGridViewTextBoxColumn";
            this.nAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iNITDataGridViewTextBoxColumn3
            // 
            this.iNITDataGridViewTextBoxColumn3.DataPropertyName = "INIT";
            this.iNITDataGridViewTextBoxColumn3.HeaderText = "Who";
            this.iNITDataGridViewTextBoxColumn3.Name = "iNITDataGridViewTextBoxColumn3";
            this.iNITDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // cREATEDATEDataGridViewTextBoxColumn1
            // 
            this.cREATEDATEDataGridViewTextBoxColumn1.DataPropertyName = "CREATE_DATE";
            dataGridViewCellStyle21.Format = "g";
            this.cREATEDATEDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle21;
            this.cREATEDATEDataGridViewTextBoxColumn1.HeaderText = "Created";
            this.cREATEDATEDataGridViewTextBoxColumn1.Name = "cREATEDATEDataGridViewTextBoxColumn1";
            this.cREATEDATEDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // eNROLHOLIDAYBindingSource
            // 
            this.eNROLHOLIDAYBindingSource.DataMember = "ENROL_HOLIDAY";
            this.eNROLHOLIDAYBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // ResultsPage
            // 
            this.ResultsPage.Controls.Add(this.ResultsFlowLayout);
            this.ResultsPage.Location = new System.Drawing.Point(4, 22);
            this.ResultsPage.Name = "ResultsPage";
            this.ResultsPage.Size = new System.Drawing.Size(603, 369);
            this.ResultsPage.TabIndex = 5;
            this.ResultsPage.Text = "Results";
            this.ResultsPage.UseVisualStyleBackColor = true;
            // 
            // ResultsFlowLayout
            // 
            this.ResultsFlowLayout.AutoScroll = true;
            this.ResultsFlowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultsFlowLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ResultsFlowLayout.Location = new System.Drawing.Point(0, 0);
            this.ResultsFlowLayout.Name = "ResultsFlowLayout";
            this.ResultsFlowLayout.Size = new System.Drawing.Size(603, 369);
            this.ResultsFlowLayout.TabIndex = 0;
            this.ResultsFlowLayout.Click += new System.EventHandler(this.ResultsFlowLayout_Click);
            // 
            // ClassesPage
            // 
            this.ClassesPage.Controls.Add(this.ClassData);
            this.ClassesPage.Controls.Add(this.tableLayoutPanel2);
            this.ClassesPage.Location = new System.Drawing.Point(4, 22);
            this.ClassesPage.Name = "ClassesPage";
            this.ClassesPage.Size = new System.Drawing.Size(603, 369);
            this.ClassesPage.TabIndex = 6;
            this.ClassesPage.Text = "Classes";
            this.ClassesPage.UseVisualStyleBackColor = true;
            // 
            // ClassData
            // 
            this.ClassData.AllowUserToAddRows = false;
            this.ClassData.AllowUserToDeleteRows = false;
            this.ClassData.AllowUserToOrderColumns = true;
            this.ClassData.AllowUserToResizeRows = false;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.LightBlue;
            this.ClassData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle22;
            this.ClassData.AutoGenerateColumns = false;
            this.ClassData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ClassData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ClassData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ClassData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lESSONDATEDataGridViewTextBoxColumn,
            this.AttendanceColumn,
            this.cLASSNAMEDataGridViewTextBoxColumn,
            this.CLASS_TYPE_DESCColumn,
            this.sTARTTIMEDataGridViewTextBoxColumn,
            this.eNDTIMEDataGridViewTextBoxColumn});
            this.ClassData.DataSource = this.pLISTENROLASSIGNEDMODULESBindingSource;
            this.ClassData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClassData.Location = new System.Drawing.Point(0, 36);
            this.ClassData.MultiSelect = false;
            this.ClassData.Name = "ClassData";
            this.ClassData.ReadOnly = true;
            this.ClassData.RowHeadersVisible = false;
            this.ClassData.RowTemplate.Height = 20;
            this.ClassData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ClassData.Size = new System.Drawing.Size(603, 333);
            this.ClassData.TabIndex = 3;
            this.ClassData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ClassData_CellClick);
            // 
            // lESSONDATEDataGridViewTextBoxColumn
            // 
            this.lESSONDATEDataGridViewTextBoxColumn.DataPropertyName = "LESSON_DATE";
            dataGridViewCellStyle23.Format = "d";
            this.lESSONDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle23;
            this.lESSONDATEDataGridViewTextBoxColumn.HeaderText = "Date";
            this.lESSONDATEDataGridViewTextBoxColumn.Name = "lESSONDATEDataGridViewTextBoxColumn";
            this.lESSONDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // AttendanceColumn
            // 
            this.AttendanceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AttendanceColumn.DataPropertyName = "ABSENCE_COUNTED";
            this.AttendanceColumn.HeaderText = "Attendance";
            this.AttendanceColumn.ImageList = null;
            this.AttendanceColumn.Name = "AttendanceColumn";
            this.AttendanceColumn.ReadOnly = true;
            this.AttendanceColumn.Width = 68;
            // 
            // cLASSNAMEDataGridViewTextBoxColumn
            // 
            this.cLASSNAMEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_NAME";
            this.cLASSNAMEDataGridViewTextBoxColumn.FillWeight = 300F;
            this.cLASSNAMEDataGridViewTextBoxColumn.HeaderText = "Lesson";
            this.cLASSNAMEDataGridViewTextBoxColumn.Name = "cLASSNAMEDataGridViewTextBoxColumn";
            this.cLASSNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cLASSNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CLASS_TYPE_DESCColumn
            // 
            this.CLASS_TYPE_DESCColumn.DataPropertyName = "CLASS_TYPE_DESC";
            this.CLASS_TYPE_DESCColumn.HeaderText = "Level";
            this.CLASS_TYPE_DESCColumn.Name = "CLASS_TYPE_DESCColumn";
            this.CLASS_TYPE_DESCColumn.ReadOnly = true;
            // 
            // sTARTTIMEDataGridViewTextBoxColumn
            // 
            this.sTARTTIMEDataGridViewTextBoxColumn.DataPropertyName = "START_TIME";
            dataGridViewCellStyle24.Format = "t";
            this.sTARTTIMEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle24;
            this.sTARTTIMEDataGridViewTextBoxColumn.FillWeight = 60F;
            this.sTARTTIMEDataGridViewTextBoxColumn.HeaderText = "Start";
            this.sTARTTIMEDataGridViewTextBoxColumn.Name = "sTARTTIMEDataGridViewTextBoxColumn";
            this.sTARTTIMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eNDTIMEDataGridViewTextBoxColumn
            // 
            this.eNDTIMEDataGridViewTextBoxColumn.DataPropertyName = "END_TIME";
            dataGridViewCellStyle25.Format = "t";
            dataGridViewCellStyle25.NullValue = null;
            this.eNDTIMEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle25;
            this.eNDTIMEDataGridViewTextBoxColumn.FillWeight = 60F;
            this.eNDTIMEDataGridViewTextBoxColumn.HeaderText = "End";
            this.eNDTIMEDataGridViewTextBoxColumn.Name = "eNDTIMEDataGridViewTextBoxColumn";
            this.eNDTIMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pLISTENROLASSIGNEDMODULESBindingSource
            // 
            this.pLISTENROLASSIGNEDMODULESBindingSource.DataMember = "P_LIST_ENROL_ASSIGNED_MODULES";
            this.pLISTENROLASSIGNEDMODULESBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboLevel, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(603, 36);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(42, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Level";
            // 
            // comboLevel
            // 
            this.comboLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLevel.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.mODULEENROLDETAILBindingSource, "CLASS_TYPE_NO", true));
            this.comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLevel.FormattingEnabled = true;
            this.comboLevel.Location = new System.Drawing.Point(81, 7);
            this.comboLevel.Name = "comboLevel";
            this.comboLevel.ReadOnly = true;
            this.comboLevel.Size = new System.Drawing.Size(519, 21);
            this.comboLevel.TabIndex = 1;
            // 
            // ModulesPage
            // 
            this.ModulesPage.Controls.Add(this.dataModules);
            this.ModulesPage.Location = new System.Drawing.Point(4, 22);
            this.ModulesPage.Margin = new System.Windows.Forms.Padding(2);
            this.ModulesPage.Name = "ModulesPage";
            this.ModulesPage.Padding = new System.Windows.Forms.Padding(2);
            this.ModulesPage.Size = new System.Drawing.Size(603, 369);
            this.ModulesPage.TabIndex = 7;
            this.ModulesPage.Text = "Modules";
            this.ModulesPage.UseVisualStyleBackColor = true;
            // 
            // dataModules
            // 
            this.dataModules.AllowUserToAddRows = false;
            this.dataModules.AllowUserToDeleteRows = false;
            this.dataModules.AllowUserToOrderColumns = true;
            this.dataModules.AllowUserToResizeRows = false;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.LightBlue;
            this.dataModules.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle26;
            this.dataModules.AutoGenerateColumns = false;
            this.dataModules.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataModules.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataModules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataModules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cODEDataGridViewTextBoxColumn,
            this.nAMEDataGridViewTextBoxColumn1,
            this.sTARTDATEDataGridViewTextBoxColumn,
            this.fINISHEDDATEDataGridViewTextBoxColumn,
            this.aVETMISSOUTCOMEDataGridViewTextBoxColumn});
            this.dataModules.DataSource = this.eNROLCOURSEMODULESBindingSource;
            this.dataModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataModules.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.ModuleEnrolModules;
            this.dataModules.Location = new System.Drawing.Point(2, 2);
            this.dataModules.MultiSelect = false;
            this.dataModules.Name = "dataModules";
            this.dataModules.ReadOnly = true;
            this.dataModules.RowHeadersVisible = false;
            this.dataModules.RowTemplate.Height = 24;
            this.dataModules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataModules.Size = new System.Drawing.Size(599, 365);
            this.dataModules.TabIndex = 6;
            this.dataModules.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataModules_CellDoubleClick);
            this.dataModules.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataModules_CellFormatting);
            this.dataModules.SelectionChanged += new System.EventHandler(this.dataModules_SelectionChanged);
            // 
            // cODEDataGridViewTextBoxColumn
            // 
            this.cODEDataGridViewTextBoxColumn.DataPropertyName = "CODE";
            this.cODEDataGridViewTextBoxColumn.HeaderText = "Code";
            this.cODEDataGridViewTextBoxColumn.Name = "cODEDataGridViewTextBoxColumn";
            this.cODEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nAMEDataGridViewTextBoxColumn1
            // 
            this.nAMEDataGridViewTextBoxColumn1.DataPropertyName = "NAME";
            this.nAMEDataGridViewTextBoxColumn1.HeaderText = "Name";
            this.nAMEDataGridViewTextBoxColumn1.Name = "nAMEDataGridViewTextBoxColumn1";
            this.nAMEDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // sTARTDATEDataGridViewTextBoxColumn
            // 
            this.sTARTDATEDataGridViewTextBoxColumn.DataPropertyName = "START_DATE";
            this.sTARTDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle27;
            this.sTARTDATEDataGridViewTextBoxColumn.HeaderText = "Start";
            this.sTARTDATEDataGridViewTextBoxColumn.Name = "sTARTDATEDataGridViewTextBoxColumn";
            this.sTARTDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fINISHEDDATEDataGridViewTextBoxColumn
            // 
            this.fINISHEDDATEDataGridViewTextBoxColumn.DataPropertyName = "FINISHED_DATE";
            dataGridViewCellStyle27.Format = "d";
            this.fINISHEDDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle27;
            this.fINISHEDDATEDataGridViewTextBoxColumn.HeaderText = "Finished";
            this.fINISHEDDATEDataGridViewTextBoxColumn.Name = "fINISHEDDATEDataGridViewTextBoxColumn";
            this.fINISHEDDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aVETMISSOUTCOMEDataGridViewTextBoxColumn
            // 
            this.aVETMISSOUTCOMEDataGridViewTextBoxColumn.DataPropertyName = "AVETMISS_OUTCOME";
            this.aVETMISSOUTCOMEDataGridViewTextBoxColumn.HeaderText = "Outcome";
            this.aVETMISSOUTCOMEDataGridViewTextBoxColumn.Name = "aVETMISSOUTCOMEDataGridViewTextBoxColumn";
            this.aVETMISSOUTCOMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eNROLCOURSEMODULESBindingSource
            // 
            this.eNROLCOURSEMODULESBindingSource.DataMember = "ENROL_COURSE_MODULES";
            this.eNROLCOURSEMODULESBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // BookingLogPage
            // 
            this.BookingLogPage.Controls.Add(this.BookingLogDataGridView);
            this.BookingLogPage.Location = new System.Drawing.Point(4, 22);
            this.BookingLogPage.Margin = new System.Windows.Forms.Padding(2);
            this.BookingLogPage.Name = "BookingLogPage";
            this.BookingLogPage.Padding = new System.Windows.Forms.Padding(2);
            this.BookingLogPage.Size = new System.Drawing.Size(603, 369);
            this.BookingLogPage.TabIndex = 9;
            this.BookingLogPage.Text = "Booking Log";
            this.BookingLogPage.UseVisualStyleBackColor = true;
            // 
            // BookingLogDataGridView
            // 
            this.BookingLogDataGridView.AllowUserToAddRows = false;
            this.BookingLogDataGridView.AllowUserToDeleteRows = false;
            this.BookingLogDataGridView.AllowUserToOrderColumns = true;
            this.BookingLogDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.LightBlue;
            this.BookingLogDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle29;
            this.BookingLogDataGridView.AutoGenerateColumns = false;
            this.BookingLogDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.BookingLogDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.BookingLogDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BookingLogDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.actionTypeDataGridViewTextBoxColumn,
            this.actionDateDataGridViewTextBoxColumn,
            this.lessonNameDataGridViewTextBoxColumn,
            this.lessonDateDataGridViewTextBoxColumn1,
            this.lessonStartTimeDataGridViewTextBoxColumn,
            this.lessonEndTimeDataGridViewTextBoxColumn,
            this.roomNameDataGridViewTextBoxColumn,
            this.teacherNameDataGridViewTextBoxColumn,
            this.levelNameDataGridViewTextBoxColumn});
            this.BookingLogDataGridView.DataSource = this.moduleBookingLogBindingSource;
            this.BookingLogDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BookingLogDataGridView.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.ModuleEnrolBookingHistory;
            this.BookingLogDataGridView.Location = new System.Drawing.Point(2, 2);
            this.BookingLogDataGridView.MultiSelect = false;
            this.BookingLogDataGridView.Name = "BookingLogDataGridView";
            this.BookingLogDataGridView.ReadOnly = true;
            this.BookingLogDataGridView.RowHeadersVisible = false;
            this.BookingLogDataGridView.RowTemplate.Height = 20;
            this.BookingLogDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BookingLogDataGridView.Size = new System.Drawing.Size(599, 365);
            this.BookingLogDataGridView.TabIndex = 2;
            this.BookingLogDataGridView.VisibleChanged += new System.EventHandler(this.BookingLogDataGridView_VisibleChanged);
            // 
            // actionTypeDataGridViewTextBoxColumn
            // 
            this.actionTypeDataGridViewTextBoxColumn.DataPropertyName = "Action_Type";
            this.actionTypeDataGridViewTextBoxColumn.HeaderText = "Action";
            this.actionTypeDataGridViewTextBoxColumn.Name = "actionTypeDataGridViewTextBoxColumn";
            this.actionTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // actionDateDataGridViewTextBoxColumn
            // 
            this.actionDateDataGridViewTextBoxColumn.DataPropertyName = "Action_Date";
            dataGridViewCellStyle30.Format = "G";
            this.actionDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle30;
            this.actionDateDataGridViewTextBoxColumn.HeaderText = "Action Date";
            this.actionDateDataGridViewTextBoxColumn.Name = "actionDateDataGridViewTextBoxColumn";
            this.actionDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lessonNameDataGridViewTextBoxColumn
            // 
            this.lessonNameDataGridViewTextBoxColumn.DataPropertyName = "Lesson_Name";
            this.lessonNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.lessonNameDataGridViewTextBoxColumn.Name = "lessonNameDataGridViewTextBoxColumn";
            this.lessonNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lessonDateDataGridViewTextBoxColumn1
            // 
            this.lessonDateDataGridViewTextBoxColumn1.DataPropertyName = "Lesson_Date";
            dataGridViewCellStyle31.Format = "d";
            this.lessonDateDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle31;
            this.lessonDateDataGridViewTextBoxColumn1.HeaderText = "Lesson Date";
            this.lessonDateDataGridViewTextBoxColumn1.Name = "lessonDateDataGridViewTextBoxColumn1";
            this.lessonDateDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // lessonStartTimeDataGridViewTextBoxColumn
            // 
            this.lessonStartTimeDataGridViewTextBoxColumn.DataPropertyName = "Lesson_StartTime";
            dataGridViewCellStyle32.Format = "hh\\:mm";
            this.lessonStartTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle32;
            this.lessonStartTimeDataGridViewTextBoxColumn.HeaderText = "Start Time";
            this.lessonStartTimeDataGridViewTextBoxColumn.Name = "lessonStartTimeDataGridViewTextBoxColumn";
            this.lessonStartTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lessonEndTimeDataGridViewTextBoxColumn
            // 
            this.lessonEndTimeDataGridViewTextBoxColumn.DataPropertyName = "Lesson_EndTime";
            dataGridViewCellStyle33.Format = "hh\\:mm";
            dataGridViewCellStyle33.NullValue = null;
            this.lessonEndTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle33;
            this.lessonEndTimeDataGridViewTextBoxColumn.HeaderText = "End Time";
            this.lessonEndTimeDataGridViewTextBoxColumn.Name = "lessonEndTimeDataGridViewTextBoxColumn";
            this.lessonEndTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // roomNameDataGridViewTextBoxColumn
            // 
            this.roomNameDataGridViewTextBoxColumn.DataPropertyName = "Room_Name";
            this.roomNameDataGridViewTextBoxColumn.HeaderText = "Room";
            this.roomNameDataGridViewTextBoxColumn.Name = "roomNameDataGridViewTextBoxColumn";
            this.roomNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.roomNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // teacherNameDataGridViewTextBoxColumn
            // 
            this.teacherNameDataGridViewTextBoxColumn.DataPropertyName = "Teacher_Name";
            this.teacherNameDataGridViewTextBoxColumn.HeaderText = "Teacher";
            this.teacherNameDataGridViewTextBoxColumn.Name = "teacherNameDataGridViewTextBoxColumn";
            this.teacherNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.teacherNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // levelNameDataGridViewTextBoxColumn
            // 
            this.levelNameDataGridViewTextBoxColumn.DataPropertyName = "Level_Name";
            this.levelNameDataGridViewTextBoxColumn.HeaderText = "Level";
            this.levelNameDataGridViewTextBoxColumn.Name = "levelNameDataGridViewTextBoxColumn";
            this.levelNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.levelNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // moduleBookingLogBindingSource
            // 
            this.moduleBookingLogBindingSource.DataMember = "ModuleBookingLog";
            this.moduleBookingLogBindingSource.DataSource = this.languageEnrolDetail;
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
            this.textBox18.Location = new System.Drawing.Point(65, 40);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(15, 20);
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
            this.TransactionContextMenu.Size = new System.Drawing.Size(147, 92);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // changeDateToolStripMenuItem
            // 
            this.changeDateToolStripMenuItem.Name = "changeDateToolStripMenuItem";
            this.changeDateToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.changeDateToolStripMenuItem.Text = "Change Date";
            this.changeDateToolStripMenuItem.Click += new System.EventHandler(this.changeDateToolStripMenuItem_Click);
            // 
            // receiptInfoToolStripMenuItem
            // 
            this.receiptInfoToolStripMenuItem.Name = "receiptInfoToolStripMenuItem";
            this.receiptInfoToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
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
            this.InvoiceContextMenu.Size = new System.Drawing.Size(176, 48);
            // 
            // splitFeeToolStripMenuItem
            // 
            this.splitFeeToolStripMenuItem.Name = "splitFeeToolStripMenuItem";
            this.splitFeeToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.splitFeeToolStripMenuItem.Text = "Split Fee...";
            this.splitFeeToolStripMenuItem.Click += new System.EventHandler(this.splitFeeToolStripMenuItem_Click);
            // 
            // changeDueDateToolStripMenuItem
            // 
            this.changeDueDateToolStripMenuItem.Name = "changeDueDateToolStripMenuItem";
            this.changeDueDateToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.changeDueDateToolStripMenuItem.Text = "Change Due Date...";
            this.changeDueDateToolStripMenuItem.Click += new System.EventHandler(this.changeDueDateToolStripMenuItem_Click);
            // 
            // eNGLISHRESULTSBindingSource
            // 
            this.eNGLISHRESULTSBindingSource.DataMember = "ENGLISH_RESULTS";
            this.eNGLISHRESULTSBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // mODULE_ENROL_DETAILTableAdapter
            // 
            this.mODULE_ENROL_DETAILTableAdapter.ClearBeforeFill = true;
            // 
            // eNROL_PERIODTableAdapter
            // 
            this.eNROL_PERIODTableAdapter.ClearBeforeFill = true;
            // 
            // eNGLISH_RESULTSTableAdapter
            // 
            this.eNGLISH_RESULTSTableAdapter.ClearBeforeFill = true;
            // 
            // p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter
            // 
            this.p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter.ClearBeforeFill = true;
            // 
            // p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter
            // 
            this.p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter.ClearBeforeFill = true;
            // 
            // eNROL_HOLIDAYTableAdapter
            // 
            this.eNROL_HOLIDAYTableAdapter.ClearBeforeFill = true;
            // 
            // p_LIST_ENROL_ASSIGNED_MODULESTableAdapter
            // 
            this.p_LIST_ENROL_ASSIGNED_MODULESTableAdapter.ClearBeforeFill = true;
            // 
            // contextMenuAttendance
            // 
            this.contextMenuAttendance.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuAttendance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AttendanceMenuItemPresent,
            this.AttendanceMenuItemAbsent,
            this.AttendanceMenuItemNotCounted});
            this.contextMenuAttendance.Name = "contextMenuAttendance";
            this.contextMenuAttendance.Size = new System.Drawing.Size(196, 82);
            this.contextMenuAttendance.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuAttendance_Closed);
            // 
            // AttendanceMenuItemPresent
            // 
            this.AttendanceMenuItemPresent.Image = global::SelnoVel.Stars.Properties.Resources.checkmark;
            this.AttendanceMenuItemPresent.Name = "AttendanceMenuItemPresent";
            this.AttendanceMenuItemPresent.Size = new System.Drawing.Size(195, 26);
            this.AttendanceMenuItemPresent.Text = "&Present";
            this.AttendanceMenuItemPresent.Click += new System.EventHandler(this.AttendanceMenuItemPresent_Click);
            // 
            // AttendanceMenuItemAbsent
            // 
            this.AttendanceMenuItemAbsent.Image = global::SelnoVel.Stars.Properties.Resources.cross;
            this.AttendanceMenuItemAbsent.Name = "AttendanceMenuItemAbsent";
            this.AttendanceMenuItemAbsent.Size = new System.Drawing.Size(195, 26);
            this.AttendanceMenuItemAbsent.Text = "&Absent";
            this.AttendanceMenuItemAbsent.Click += new System.EventHandler(this.AttendanceMenuItemAbsent_Click);
            // 
            // AttendanceMenuItemNotCounted
            // 
            this.AttendanceMenuItemNotCounted.Image = global::SelnoVel.Stars.Properties.Resources.no_count_absence;
            this.AttendanceMenuItemNotCounted.Name = "AttendanceMenuItemNotCounted";
            this.AttendanceMenuItemNotCounted.Size = new System.Drawing.Size(195, 26);
            this.AttendanceMenuItemNotCounted.Text = "Absent (&Not Counted)";
            this.AttendanceMenuItemNotCounted.Click += new System.EventHandler(this.AttendanceMenuItemNotCounted_Click);
            // 
            // eNROL_COURSE_MODULESTableAdapter
            // 
            this.eNROL_COURSE_MODULESTableAdapter.ClearBeforeFill = true;
            // 
            // moduleBookingLogTableAdapter
            // 
            this.moduleBookingLogTableAdapter.ClearBeforeFill = true;
            // 
            // aGENT_EMPSTableAdapter
            // 
            this.aGENT_EMPSTableAdapter.ClearBeforeFill = true;
            // 
            // ModuleEnrolmentDetailsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(792, 510);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(800, 513);
            this.Name = "ModuleEnrolmentDetailsWindow";
            this.Text = "Scheduled Lesson Enrolment Details";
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
            this.DetailCustomGroup.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mODULEENROLDETAILBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageEnrolDetail)).EndInit();
            this.DetailOtherGroup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aGENTEMPSBindingSource)).EndInit();
            this.DetailsTableLayout.ResumeLayout(false);
            this.DetailsTableLayout.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.DetailNotesGroup.ResumeLayout(false);
            this.DetailNotesGroup.PerformLayout();
            this.AvetmissPage.ResumeLayout(false);
            this.AvetmissPage.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ChangesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChangesData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNROLPERIODBindingSource)).EndInit();
            this.FeesPage.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FeesTransactionsPanel.ResumeLayout(false);
            this.FeesTransactionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FeesTransactionsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTTRANSDETAILSBYENROLBindingSource)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.FeesInvoicePanel.ResumeLayout(false);
            this.FeesInvoicePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FeesInvoiceData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTINVOICEDETAILSBYENROLBindingSource)).EndInit();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.LeavePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LeaveData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNROLHOLIDAYBindingSource)).EndInit();
            this.ResultsPage.ResumeLayout(false);
            this.ClassesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClassData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTENROLASSIGNEDMODULESBindingSource)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ModulesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNROLCOURSEMODULESBindingSource)).EndInit();
            this.BookingLogPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BookingLogDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleBookingLogBindingSource)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.TransactionContextMenu.ResumeLayout(false);
            this.InvoiceContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eNGLISHRESULTSBindingSource)).EndInit();
            this.contextMenuAttendance.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
