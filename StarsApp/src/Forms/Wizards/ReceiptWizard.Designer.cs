using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Wizards
{
    partial class ReceiptWizard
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Page1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.ReceiptDatePicker = new AdvancedDateTimePicker();
            this.textReferenceNo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBank = new System.Windows.Forms.ComboBox();
            this.Page5 = new System.Windows.Forms.Panel();
            this.FinalReference = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.FinalDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FinalBank = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.FinalTotal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FinalData = new System.Windows.Forms.DataGridView();
            this.iNVOICENODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNVOICEDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fEENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bALANCEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinalPayAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.pLISTINVOICEDETAILSBYENROLBindingSource = new UIThreadSafeBindingSource(this.components);
            this.languageEnrolDetail = new SelnoVel.Stars.DataSets.LanguageEnrolDetail();
            this.Page3 = new System.Windows.Forms.Panel();
            this.InvoiceOutstandingTotal = new System.Windows.Forms.TextBox();
            this.InvoiceTotal = new System.Windows.Forms.TextBox();
            this.InvoiceReceiptTotal = new System.Windows.Forms.TextBox();
            this.InvoiceDifference = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.InvoiceData = new System.Windows.Forms.DataGridView();
            this.InvoiceNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INVOICE_DATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoicePayColumn = new FixedDataGridViewCheckBoxColumn();
            this.PayAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.label18 = new System.Windows.Forms.Label();
            this.Page2 = new System.Windows.Forms.Panel();
            this.ReceiptAddButton = new System.Windows.Forms.Button();
            this.ReceiptReference = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ReceiptDate = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ReceiptBank = new System.Windows.Forms.TextBox();
            this.ReceiptTotal = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.ReceiptAmount = new RestrictedInputTextBox();
            this.ReceiptDetails = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboPayType = new System.Windows.Forms.ComboBox();
            this.PaymentData = new System.Windows.Forms.DataGridView();
            this.PaymentTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.etchedLine2 = new EtchedLine();
            this.Page4 = new System.Windows.Forms.Panel();
            this.InvoicePageOutstandingTotal = new System.Windows.Forms.TextBox();
            this.InvoicePageTotal = new System.Windows.Forms.TextBox();
            this.InvoicePagePayment = new System.Windows.Forms.TextBox();
            this.InvoicePageDifference = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.InvoicePageData = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoicePageDueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoicePageFullColumn = new FixedDataGridViewCheckBoxColumn();
            this.InvoicePageAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.Page99 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.RecordOverpaymentLink = new System.Windows.Forms.LinkLabel();
            this.RefundAgentLink = new System.Windows.Forms.LinkLabel();
            this.RefundStudentLink = new System.Windows.Forms.LinkLabel();
            this.etchedLine3 = new EtchedLine();
            this.OverpaymentLabel = new System.Windows.Forms.Label();
            this.labelTrustWarning = new System.Windows.Forms.Label();
            this.PagePanel.SuspendLayout();
            this.Page1.SuspendLayout();
            this.Page5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FinalData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTINVOICEDETAILSBYENROLBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageEnrolDetail)).BeginInit();
            this.Page3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceData)).BeginInit();
            this.Page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PaymentData)).BeginInit();
            this.Page4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoicePageData)).BeginInit();
            this.Page99.SuspendLayout();
            this.SuspendLayout();
            // 
            // PagePanel
            // 
            this.PagePanel.Controls.Add(this.Page1);
            this.PagePanel.Controls.Add(this.Page3);
            this.PagePanel.Controls.Add(this.Page2);
            this.PagePanel.Controls.Add(this.Page5);
            this.PagePanel.Controls.Add(this.Page4);
            this.PagePanel.Controls.Add(this.Page99);
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.label5);
            this.Page1.Controls.Add(this.ReceiptDatePicker);
            this.Page1.Controls.Add(this.textReferenceNo);
            this.Page1.Controls.Add(this.label7);
            this.Page1.Controls.Add(this.labelTrustWarning);
            this.Page1.Controls.Add(this.label6);
            this.Page1.Controls.Add(this.comboBank);
            this.Page1.Location = new System.Drawing.Point(0, 0);
            this.Page1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Page1.Name = "Page1";
            this.Page1.Size = new System.Drawing.Size(593, 292);
            this.Page1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(208, 57);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "Date:";
            // 
            // ReceiptDatePicker
            // 
            this.ReceiptDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ReceiptDatePicker.Location = new System.Drawing.Point(260, 52);
            this.ReceiptDatePicker.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReceiptDatePicker.Name = "ReceiptDatePicker";
            this.ReceiptDatePicker.Size = new System.Drawing.Size(139, 22);
            this.ReceiptDatePicker.TabIndex = 0;
            // 
            // textReferenceNo
            // 
            this.textReferenceNo.Location = new System.Drawing.Point(260, 208);
            this.textReferenceNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textReferenceNo.MaxLength = 20;
            this.textReferenceNo.Name = "textReferenceNo";
            this.textReferenceNo.Size = new System.Drawing.Size(252, 22);
            this.textReferenceNo.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(149, 212);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 17);
            this.label7.TabIndex = 2;
            this.label7.Text = "Reference No:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(148, 107);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "Bank Account:";
            // 
            // comboBank
            // 
            this.comboBank.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBank.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBank.FormattingEnabled = true;
            this.comboBank.Location = new System.Drawing.Point(260, 103);
            this.comboBank.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBank.Name = "comboBank";
            this.comboBank.Size = new System.Drawing.Size(252, 24);
            this.comboBank.TabIndex = 1;
            this.comboBank.SelectedIndexChanged += new System.EventHandler(this.comboBank_SelectedIndexChanged);
            // 
            // Page5
            // 
            this.Page5.Controls.Add(this.FinalReference);
            this.Page5.Controls.Add(this.label1);
            this.Page5.Controls.Add(this.FinalDate);
            this.Page5.Controls.Add(this.label2);
            this.Page5.Controls.Add(this.FinalBank);
            this.Page5.Controls.Add(this.label11);
            this.Page5.Controls.Add(this.FinalTotal);
            this.Page5.Controls.Add(this.label3);
            this.Page5.Controls.Add(this.FinalData);
            this.Page5.Location = new System.Drawing.Point(0, 0);
            this.Page5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Page5.Name = "Page5";
            this.Page5.Size = new System.Drawing.Size(592, 292);
            this.Page5.TabIndex = 0;
            this.Page5.Visible = false;
            // 
            // FinalReference
            // 
            this.FinalReference.Location = new System.Drawing.Point(115, 222);
            this.FinalReference.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.FinalReference.Name = "FinalReference";
            this.FinalReference.ReadOnly = true;
            this.FinalReference.Size = new System.Drawing.Size(244, 22);
            this.FinalReference.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 225);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 17);
            this.label1.TabIndex = 14;
            this.label1.Text = "Reference No:";
            // 
            // FinalDate
            // 
            this.FinalDate.Location = new System.Drawing.Point(448, 257);
            this.FinalDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.FinalDate.Name = "FinalDate";
            this.FinalDate.ReadOnly = true;
            this.FinalDate.Size = new System.Drawing.Size(125, 22);
            this.FinalDate.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(397, 261);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 13;
            this.label2.Text = "Date:";
            // 
            // FinalBank
            // 
            this.FinalBank.Location = new System.Drawing.Point(115, 257);
            this.FinalBank.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.FinalBank.Name = "FinalBank";
            this.FinalBank.ReadOnly = true;
            this.FinalBank.Size = new System.Drawing.Size(243, 22);
            this.FinalBank.TabIndex = 18;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 261);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 17);
            this.label11.TabIndex = 12;
            this.label11.Text = "Bank Account:";
            // 
            // FinalTotal
            // 
            this.FinalTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FinalTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FinalTotal.Location = new System.Drawing.Point(452, 220);
            this.FinalTotal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.FinalTotal.Name = "FinalTotal";
            this.FinalTotal.ReadOnly = true;
            this.FinalTotal.Size = new System.Drawing.Size(133, 23);
            this.FinalTotal.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(380, 220);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 25);
            this.label3.TabIndex = 3;
            this.label3.Text = "Total:";
            // 
            // FinalData
            // 
            this.FinalData.AllowUserToAddRows = false;
            this.FinalData.AllowUserToDeleteRows = false;
            this.FinalData.AllowUserToResizeColumns = false;
            this.FinalData.AllowUserToResizeRows = false;
            this.FinalData.AutoGenerateColumns = false;
            this.FinalData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.FinalData.ColumnHeadersHeight = 20;
            this.FinalData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.FinalData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iNVOICENODataGridViewTextBoxColumn,
            this.iNVOICEDATEDataGridViewTextBoxColumn,
            this.fEENAMEDataGridViewTextBoxColumn,
            this.bALANCEDataGridViewTextBoxColumn,
            this.FinalPayAmountColumn});
            this.FinalData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
            this.FinalData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.FinalData.Location = new System.Drawing.Point(1, 16);
            this.FinalData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.FinalData.MultiSelect = false;
            this.FinalData.Name = "FinalData";
            this.FinalData.RowHeadersVisible = false;
            this.FinalData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.FinalData.Size = new System.Drawing.Size(588, 185);
            this.FinalData.TabIndex = 0;
            // 
            // iNVOICENODataGridViewTextBoxColumn
            // 
            this.iNVOICENODataGridViewTextBoxColumn.DataPropertyName = "INVOICE_NO";
            this.iNVOICENODataGridViewTextBoxColumn.HeaderText = "Invoice No";
            this.iNVOICENODataGridViewTextBoxColumn.Name = "iNVOICENODataGridViewTextBoxColumn";
            this.iNVOICENODataGridViewTextBoxColumn.ReadOnly = true;
            this.iNVOICENODataGridViewTextBoxColumn.Width = 70;
            // 
            // iNVOICEDATEDataGridViewTextBoxColumn
            // 
            this.iNVOICEDATEDataGridViewTextBoxColumn.DataPropertyName = "DUE_DATE";
            dataGridViewCellStyle1.Format = "d";
            this.iNVOICEDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.iNVOICEDATEDataGridViewTextBoxColumn.HeaderText = "Due Date";
            this.iNVOICEDATEDataGridViewTextBoxColumn.Name = "iNVOICEDATEDataGridViewTextBoxColumn";
            this.iNVOICEDATEDataGridViewTextBoxColumn.ReadOnly = true;
            this.iNVOICEDATEDataGridViewTextBoxColumn.Width = 73;
            // 
            // fEENAMEDataGridViewTextBoxColumn
            // 
            this.fEENAMEDataGridViewTextBoxColumn.DataPropertyName = "FEE_NAME";
            this.fEENAMEDataGridViewTextBoxColumn.HeaderText = "Fee";
            this.fEENAMEDataGridViewTextBoxColumn.Name = "fEENAMEDataGridViewTextBoxColumn";
            this.fEENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.fEENAMEDataGridViewTextBoxColumn.Width = 130;
            // 
            // bALANCEDataGridViewTextBoxColumn
            // 
            this.bALANCEDataGridViewTextBoxColumn.DataPropertyName = "BALANCE";
            dataGridViewCellStyle2.Format = "c";
            this.bALANCEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.bALANCEDataGridViewTextBoxColumn.HeaderText = "Due";
            this.bALANCEDataGridViewTextBoxColumn.Name = "bALANCEDataGridViewTextBoxColumn";
            this.bALANCEDataGridViewTextBoxColumn.ReadOnly = true;
            this.bALANCEDataGridViewTextBoxColumn.Width = 75;
            // 
            // FinalPayAmountColumn
            // 
            this.FinalPayAmountColumn.DataPropertyName = "WIZARD_AMOUNT";
            dataGridViewCellStyle3.Format = "c";
            this.FinalPayAmountColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.FinalPayAmountColumn.HeaderText = "Pay Amount";
            this.FinalPayAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.FinalPayAmountColumn.Name = "FinalPayAmountColumn";
            this.FinalPayAmountColumn.ReadOnly = true;
            this.FinalPayAmountColumn.Width = 90;
            // 
            // pLISTINVOICEDETAILSBYENROLBindingSource
            // 
            this.pLISTINVOICEDETAILSBYENROLBindingSource.DataMember = "P_LIST_INVOICE_DETAILS_BY_ENROL";
            this.pLISTINVOICEDETAILSBYENROLBindingSource.DataSource = this.languageEnrolDetail;
            // 
            // languageEnrolDetail
            // 
            this.languageEnrolDetail.DataSetName = "LanguageEnrolDetail";
            this.languageEnrolDetail.EnforceConstraints = false;
            this.languageEnrolDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Page3
            // 
            this.Page3.Controls.Add(this.InvoiceOutstandingTotal);
            this.Page3.Controls.Add(this.InvoiceTotal);
            this.Page3.Controls.Add(this.InvoiceReceiptTotal);
            this.Page3.Controls.Add(this.InvoiceDifference);
            this.Page3.Controls.Add(this.label17);
            this.Page3.Controls.Add(this.label15);
            this.Page3.Controls.Add(this.InvoiceData);
            this.Page3.Controls.Add(this.label18);
            this.Page3.Location = new System.Drawing.Point(0, 0);
            this.Page3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Page3.Name = "Page3";
            this.Page3.Size = new System.Drawing.Size(592, 292);
            this.Page3.TabIndex = 2;
            this.Page3.Visible = false;
            // 
            // InvoiceOutstandingTotal
            // 
            this.InvoiceOutstandingTotal.Location = new System.Drawing.Point(320, 217);
            this.InvoiceOutstandingTotal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoiceOutstandingTotal.Name = "InvoiceOutstandingTotal";
            this.InvoiceOutstandingTotal.ReadOnly = true;
            this.InvoiceOutstandingTotal.Size = new System.Drawing.Size(100, 22);
            this.InvoiceOutstandingTotal.TabIndex = 2;
            this.InvoiceOutstandingTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // InvoiceTotal
            // 
            this.InvoiceTotal.Location = new System.Drawing.Point(481, 215);
            this.InvoiceTotal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoiceTotal.Name = "InvoiceTotal";
            this.InvoiceTotal.ReadOnly = true;
            this.InvoiceTotal.Size = new System.Drawing.Size(92, 22);
            this.InvoiceTotal.TabIndex = 2;
            this.InvoiceTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // InvoiceReceiptTotal
            // 
            this.InvoiceReceiptTotal.Location = new System.Drawing.Point(481, 11);
            this.InvoiceReceiptTotal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoiceReceiptTotal.Name = "InvoiceReceiptTotal";
            this.InvoiceReceiptTotal.ReadOnly = true;
            this.InvoiceReceiptTotal.Size = new System.Drawing.Size(92, 22);
            this.InvoiceReceiptTotal.TabIndex = 2;
            this.InvoiceReceiptTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // InvoiceDifference
            // 
            this.InvoiceDifference.Location = new System.Drawing.Point(481, 247);
            this.InvoiceDifference.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoiceDifference.Name = "InvoiceDifference";
            this.InvoiceDifference.ReadOnly = true;
            this.InvoiceDifference.Size = new System.Drawing.Size(92, 22);
            this.InvoiceDifference.TabIndex = 2;
            this.InvoiceDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(260, 222);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 17);
            this.label17.TabIndex = 1;
            this.label17.Text = "Totals:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(375, 15);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 17);
            this.label15.TabIndex = 1;
            this.label15.Text = "Receipt Total:";
            // 
            // InvoiceData
            // 
            this.InvoiceData.AllowUserToAddRows = false;
            this.InvoiceData.AllowUserToDeleteRows = false;
            this.InvoiceData.AllowUserToResizeColumns = false;
            this.InvoiceData.AllowUserToResizeRows = false;
            this.InvoiceData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.InvoiceData.ColumnHeadersHeight = 20;
            this.InvoiceData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.InvoiceData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InvoiceNoColumn,
            this.INVOICE_DATEColumn,
            this.DueDateColumn,
            this.OutstandingColumn,
            this.InvoicePayColumn,
            this.PayAmountColumn});
            this.InvoiceData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.InvoiceData.Location = new System.Drawing.Point(1, 43);
            this.InvoiceData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoiceData.MultiSelect = false;
            this.InvoiceData.Name = "InvoiceData";
            this.InvoiceData.RowHeadersVisible = false;
            this.InvoiceData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.InvoiceData.Size = new System.Drawing.Size(588, 158);
            this.InvoiceData.TabIndex = 0;
            this.InvoiceData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.InvoiceData_CellBeginEdit);
            this.InvoiceData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvoiceData_CellEndEdit);
            this.InvoiceData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.InvoiceData_CellFormatting);
            this.InvoiceData.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.InvoiceData_CellParsing);
            this.InvoiceData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvoiceData_CellValueChanged);
            this.InvoiceData.CurrentCellDirtyStateChanged += new System.EventHandler(this.InvoiceData_CurrentCellDirtyStateChanged);
            // 
            // InvoiceNoColumn
            // 
            this.InvoiceNoColumn.HeaderText = "Invoice No";
            this.InvoiceNoColumn.Name = "InvoiceNoColumn";
            this.InvoiceNoColumn.ReadOnly = true;
            this.InvoiceNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.InvoiceNoColumn.Width = 70;
            // 
            // INVOICE_DATEColumn
            // 
            this.INVOICE_DATEColumn.DataPropertyName = "INVOICE_DATE";
            dataGridViewCellStyle4.Format = "d";
            this.INVOICE_DATEColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.INVOICE_DATEColumn.HeaderText = "Invoice Date";
            this.INVOICE_DATEColumn.Name = "INVOICE_DATEColumn";
            this.INVOICE_DATEColumn.ReadOnly = true;
            this.INVOICE_DATEColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.INVOICE_DATEColumn.Width = 82;
            // 
            // DueDateColumn
            // 
            dataGridViewCellStyle5.Format = "d";
            this.DueDateColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.DueDateColumn.HeaderText = "Due Date";
            this.DueDateColumn.Name = "DueDateColumn";
            this.DueDateColumn.ReadOnly = true;
            this.DueDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.DueDateColumn.Width = 82;
            // 
            // OutstandingColumn
            // 
            dataGridViewCellStyle6.Format = "c";
            this.OutstandingColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.OutstandingColumn.HeaderText = "Outstanding";
            this.OutstandingColumn.Name = "OutstandingColumn";
            this.OutstandingColumn.ReadOnly = true;
            this.OutstandingColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.OutstandingColumn.Width = 80;
            // 
            // InvoicePayColumn
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = "0";
            this.InvoicePayColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.InvoicePayColumn.FalseValue = "0";
            this.InvoicePayColumn.HeaderText = "Pay";
            this.InvoicePayColumn.IndeterminateValue = "2";
            this.InvoicePayColumn.Name = "InvoicePayColumn";
            this.InvoicePayColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.InvoicePayColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.InvoicePayColumn.ThreeState = true;
            this.InvoicePayColumn.TrueValue = "1";
            this.InvoicePayColumn.Width = 42;
            // 
            // PayAmountColumn
            // 
            dataGridViewCellStyle8.Format = "c";
            this.PayAmountColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.PayAmountColumn.HeaderText = "Amount";
            this.PayAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.PayAmountColumn.Name = "PayAmountColumn";
            this.PayAmountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.PayAmountColumn.Width = 80;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(399, 251);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 17);
            this.label18.TabIndex = 1;
            this.label18.Text = "Difference:";
            // 
            // Page2
            // 
            this.Page2.Controls.Add(this.ReceiptAddButton);
            this.Page2.Controls.Add(this.ReceiptReference);
            this.Page2.Controls.Add(this.label21);
            this.Page2.Controls.Add(this.ReceiptDate);
            this.Page2.Controls.Add(this.label20);
            this.Page2.Controls.Add(this.ReceiptBank);
            this.Page2.Controls.Add(this.ReceiptTotal);
            this.Page2.Controls.Add(this.label22);
            this.Page2.Controls.Add(this.label19);
            this.Page2.Controls.Add(this.ReceiptAmount);
            this.Page2.Controls.Add(this.ReceiptDetails);
            this.Page2.Controls.Add(this.label10);
            this.Page2.Controls.Add(this.label8);
            this.Page2.Controls.Add(this.label9);
            this.Page2.Controls.Add(this.comboPayType);
            this.Page2.Controls.Add(this.PaymentData);
            this.Page2.Controls.Add(this.etchedLine2);
            this.Page2.Location = new System.Drawing.Point(0, 0);
            this.Page2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Page2.Name = "Page2";
            this.Page2.Size = new System.Drawing.Size(592, 292);
            this.Page2.TabIndex = 3;
            this.Page2.Visible = false;
            // 
            // ReceiptAddButton
            // 
            this.ReceiptAddButton.Enabled = false;
            this.ReceiptAddButton.Image = global::SelnoVel.Stars.Properties.Resources.ADD_16;
            this.ReceiptAddButton.Location = new System.Drawing.Point(493, 68);
            this.ReceiptAddButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReceiptAddButton.Name = "ReceiptAddButton";
            this.ReceiptAddButton.Size = new System.Drawing.Size(88, 34);
            this.ReceiptAddButton.TabIndex = 3;
            this.ReceiptAddButton.Text = "&Add";
            this.ReceiptAddButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ReceiptAddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ReceiptAddButton.UseVisualStyleBackColor = true;
            this.ReceiptAddButton.Click += new System.EventHandler(this.ReceiptAddButton_Click);
            // 
            // ReceiptReference
            // 
            this.ReceiptReference.Location = new System.Drawing.Point(123, 12);
            this.ReceiptReference.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReceiptReference.Name = "ReceiptReference";
            this.ReceiptReference.ReadOnly = true;
            this.ReceiptReference.Size = new System.Drawing.Size(236, 22);
            this.ReceiptReference.TabIndex = 10;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 16);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 17);
            this.label21.TabIndex = 9;
            this.label21.Text = "Reference No:";
            // 
            // ReceiptDate
            // 
            this.ReceiptDate.Location = new System.Drawing.Point(449, 12);
            this.ReceiptDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReceiptDate.Name = "ReceiptDate";
            this.ReceiptDate.ReadOnly = true;
            this.ReceiptDate.Size = new System.Drawing.Size(125, 22);
            this.ReceiptDate.TabIndex = 10;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(399, 16);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 17);
            this.label20.TabIndex = 9;
            this.label20.Text = "Date:";
            // 
            // ReceiptBank
            // 
            this.ReceiptBank.Location = new System.Drawing.Point(116, 260);
            this.ReceiptBank.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReceiptBank.Name = "ReceiptBank";
            this.ReceiptBank.ReadOnly = true;
            this.ReceiptBank.Size = new System.Drawing.Size(243, 22);
            this.ReceiptBank.TabIndex = 10;
            // 
            // ReceiptTotal
            // 
            this.ReceiptTotal.Location = new System.Drawing.Point(492, 260);
            this.ReceiptTotal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReceiptTotal.Name = "ReceiptTotal";
            this.ReceiptTotal.ReadOnly = true;
            this.ReceiptTotal.Size = new System.Drawing.Size(92, 22);
            this.ReceiptTotal.TabIndex = 10;
            this.ReceiptTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(9, 263);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(99, 17);
            this.label22.TabIndex = 9;
            this.label22.Text = "Bank Account:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(385, 263);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 17);
            this.label19.TabIndex = 9;
            this.label19.Text = "Receipt Total:";
            // 
            // ReceiptAmount
            // 
            this.ReceiptAmount.InputType = RestrictedInputType.DecimalNonNegative;
            this.ReceiptAmount.Location = new System.Drawing.Point(385, 55);
            this.ReceiptAmount.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReceiptAmount.Name = "ReceiptAmount";
            this.ReceiptAmount.Size = new System.Drawing.Size(97, 22);
            this.ReceiptAmount.TabIndex = 1;
            this.ReceiptAmount.TextChanged += new System.EventHandler(this.ReceiptAmount_TextChanged);
            // 
            // ReceiptDetails
            // 
            this.ReceiptDetails.Location = new System.Drawing.Point(128, 91);
            this.ReceiptDetails.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReceiptDetails.MaxLength = 30;
            this.ReceiptDetails.Name = "ReceiptDetails";
            this.ReceiptDetails.Size = new System.Drawing.Size(356, 22);
            this.ReceiptDetails.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(316, 59);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 17);
            this.label10.TabIndex = 6;
            this.label10.Text = "Amount:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 96);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 17);
            this.label8.TabIndex = 6;
            this.label8.Text = "Details / Drawer:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 59);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(103, 17);
            this.label9.TabIndex = 5;
            this.label9.Text = "Payment Type:";
            // 
            // comboPayType
            // 
            this.comboPayType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboPayType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPayType.FormattingEnabled = true;
            this.comboPayType.Location = new System.Drawing.Point(128, 55);
            this.comboPayType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboPayType.Name = "comboPayType";
            this.comboPayType.Size = new System.Drawing.Size(168, 24);
            this.comboPayType.TabIndex = 0;
            this.comboPayType.SelectedValueChanged += new System.EventHandler(this.comboPayType_SelectedValueChanged);
            // 
            // PaymentData
            // 
            this.PaymentData.AllowUserToAddRows = false;
            this.PaymentData.AllowUserToDeleteRows = false;
            this.PaymentData.AllowUserToResizeColumns = false;
            this.PaymentData.AllowUserToResizeRows = false;
            this.PaymentData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.PaymentData.ColumnHeadersHeight = 20;
            this.PaymentData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.PaymentData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PaymentTypeColumn,
            this.DetailsColumn,
            this.AmountColumn,
            this.DeleteColumn});
            this.PaymentData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.PaymentData.Location = new System.Drawing.Point(3, 124);
            this.PaymentData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.PaymentData.MultiSelect = false;
            this.PaymentData.Name = "PaymentData";
            this.PaymentData.ReadOnly = true;
            this.PaymentData.RowHeadersVisible = false;
            this.PaymentData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PaymentData.Size = new System.Drawing.Size(588, 129);
            this.PaymentData.TabIndex = 0;
            this.PaymentData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PaymentData_CellContentClick);
            this.PaymentData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.PaymentData_CellFormatting);
            // 
            // PaymentTypeColumn
            // 
            this.PaymentTypeColumn.HeaderText = "Payment Type";
            this.PaymentTypeColumn.Name = "PaymentTypeColumn";
            this.PaymentTypeColumn.ReadOnly = true;
            // 
            // DetailsColumn
            // 
            this.DetailsColumn.HeaderText = "Details / Drawer";
            this.DetailsColumn.Name = "DetailsColumn";
            this.DetailsColumn.ReadOnly = true;
            this.DetailsColumn.Width = 170;
            // 
            // AmountColumn
            // 
            dataGridViewCellStyle9.Format = "c";
            this.AmountColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.AmountColumn.HeaderText = "Amount";
            this.AmountColumn.Name = "AmountColumn";
            this.AmountColumn.ReadOnly = true;
            // 
            // DeleteColumn
            // 
            this.DeleteColumn.HeaderText = "Delete";
            this.DeleteColumn.Name = "DeleteColumn";
            this.DeleteColumn.ReadOnly = true;
            this.DeleteColumn.Text = "Delete";
            this.DeleteColumn.ToolTipText = "Delete this payment item";
            this.DeleteColumn.Width = 68;
            // 
            // etchedLine2
            // 
            this.etchedLine2.DarkColor = System.Drawing.SystemColors.ControlDark;
            this.etchedLine2.LightColor = System.Drawing.SystemColors.ControlLightLight;
            this.etchedLine2.Location = new System.Drawing.Point(4, 44);
            this.etchedLine2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.etchedLine2.Name = "etchedLine2";
            this.etchedLine2.Size = new System.Drawing.Size(579, 12);
            this.etchedLine2.TabIndex = 12;
            this.etchedLine2.Text = "etchedLine2";
            // 
            // Page4
            // 
            this.Page4.Controls.Add(this.InvoicePageOutstandingTotal);
            this.Page4.Controls.Add(this.InvoicePageTotal);
            this.Page4.Controls.Add(this.InvoicePagePayment);
            this.Page4.Controls.Add(this.InvoicePageDifference);
            this.Page4.Controls.Add(this.label16);
            this.Page4.Controls.Add(this.label23);
            this.Page4.Controls.Add(this.label24);
            this.Page4.Controls.Add(this.InvoicePageData);
            this.Page4.Location = new System.Drawing.Point(0, 0);
            this.Page4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Page4.Name = "Page4";
            this.Page4.Size = new System.Drawing.Size(592, 292);
            this.Page4.TabIndex = 4;
            this.Page4.Visible = false;
            // 
            // InvoicePageOutstandingTotal
            // 
            this.InvoicePageOutstandingTotal.Location = new System.Drawing.Point(347, 215);
            this.InvoicePageOutstandingTotal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoicePageOutstandingTotal.Name = "InvoicePageOutstandingTotal";
            this.InvoicePageOutstandingTotal.ReadOnly = true;
            this.InvoicePageOutstandingTotal.Size = new System.Drawing.Size(85, 22);
            this.InvoicePageOutstandingTotal.TabIndex = 6;
            this.InvoicePageOutstandingTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // InvoicePageTotal
            // 
            this.InvoicePageTotal.Location = new System.Drawing.Point(493, 214);
            this.InvoicePageTotal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoicePageTotal.Name = "InvoicePageTotal";
            this.InvoicePageTotal.ReadOnly = true;
            this.InvoicePageTotal.Size = new System.Drawing.Size(92, 22);
            this.InvoicePageTotal.TabIndex = 7;
            this.InvoicePageTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // InvoicePagePayment
            // 
            this.InvoicePagePayment.Location = new System.Drawing.Point(493, 11);
            this.InvoicePagePayment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoicePagePayment.Name = "InvoicePagePayment";
            this.InvoicePagePayment.ReadOnly = true;
            this.InvoicePagePayment.Size = new System.Drawing.Size(92, 22);
            this.InvoicePagePayment.TabIndex = 8;
            this.InvoicePagePayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // InvoicePageDifference
            // 
            this.InvoicePageDifference.Location = new System.Drawing.Point(493, 246);
            this.InvoicePageDifference.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoicePageDifference.Name = "InvoicePageDifference";
            this.InvoicePageDifference.ReadOnly = true;
            this.InvoicePageDifference.Size = new System.Drawing.Size(92, 22);
            this.InvoicePageDifference.TabIndex = 9;
            this.InvoicePageDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(287, 219);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 17);
            this.label16.TabIndex = 4;
            this.label16.Text = "Totals:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(367, 15);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(115, 17);
            this.label23.TabIndex = 3;
            this.label23.Text = "Invoice Payment:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(411, 250);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 17);
            this.label24.TabIndex = 5;
            this.label24.Text = "Difference:";
            // 
            // InvoicePageData
            // 
            this.InvoicePageData.AllowUserToAddRows = false;
            this.InvoicePageData.AllowUserToDeleteRows = false;
            this.InvoicePageData.AllowUserToResizeColumns = false;
            this.InvoicePageData.AllowUserToResizeRows = false;
            this.InvoicePageData.AutoGenerateColumns = false;
            this.InvoicePageData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.InvoicePageData.ColumnHeadersHeight = 20;
            this.InvoicePageData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.InvoicePageData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn11,
            this.InvoicePageDueColumn,
            this.InvoicePageFullColumn,
            this.InvoicePageAmountColumn});
            this.InvoicePageData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
            this.InvoicePageData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.InvoicePageData.Location = new System.Drawing.Point(0, 43);
            this.InvoicePageData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoicePageData.MultiSelect = false;
            this.InvoicePageData.Name = "InvoicePageData";
            this.InvoicePageData.RowHeadersVisible = false;
            this.InvoicePageData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.InvoicePageData.Size = new System.Drawing.Size(588, 158);
            this.InvoicePageData.TabIndex = 0;
            this.InvoicePageData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.InvoicePageData_CellBeginEdit);
            this.InvoicePageData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvoicePageData_CellEndEdit);
            this.InvoicePageData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.InvoicePageData_CellFormatting);
            this.InvoicePageData.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.InvoicePageData_CellParsing);
            this.InvoicePageData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvoicePageData_CellValueChanged);
            this.InvoicePageData.CurrentCellDirtyStateChanged += new System.EventHandler(this.InvoicePageData_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "FEE_NAME";
            this.dataGridViewTextBoxColumn11.HeaderText = "Fee";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn11.Width = 230;
            // 
            // InvoicePageDueColumn
            // 
            this.InvoicePageDueColumn.DataPropertyName = "BALANCE";
            dataGridViewCellStyle10.Format = "c";
            this.InvoicePageDueColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.InvoicePageDueColumn.HeaderText = "Due";
            this.InvoicePageDueColumn.Name = "InvoicePageDueColumn";
            this.InvoicePageDueColumn.ReadOnly = true;
            this.InvoicePageDueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.InvoicePageDueColumn.Width = 78;
            // 
            // InvoicePageFullColumn
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.NullValue = "0";
            this.InvoicePageFullColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.InvoicePageFullColumn.FalseValue = "0";
            this.InvoicePageFullColumn.HeaderText = "Full";
            this.InvoicePageFullColumn.IndeterminateValue = "2";
            this.InvoicePageFullColumn.Name = "InvoicePageFullColumn";
            this.InvoicePageFullColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.InvoicePageFullColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.InvoicePageFullColumn.ThreeState = true;
            this.InvoicePageFullColumn.TrueValue = "1";
            this.InvoicePageFullColumn.Width = 50;
            // 
            // InvoicePageAmountColumn
            // 
            this.InvoicePageAmountColumn.DataPropertyName = "WIZARD_AMOUNT";
            dataGridViewCellStyle12.Format = "c";
            this.InvoicePageAmountColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.InvoicePageAmountColumn.HeaderText = "Amount";
            this.InvoicePageAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.InvoicePageAmountColumn.Name = "InvoicePageAmountColumn";
            this.InvoicePageAmountColumn.ReadOnly = true;
            this.InvoicePageAmountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.InvoicePageAmountColumn.Width = 78;
            // 
            // Page99
            // 
            this.Page99.Controls.Add(this.label13);
            this.Page99.Controls.Add(this.label12);
            this.Page99.Controls.Add(this.label4);
            this.Page99.Controls.Add(this.RecordOverpaymentLink);
            this.Page99.Controls.Add(this.RefundAgentLink);
            this.Page99.Controls.Add(this.RefundStudentLink);
            this.Page99.Controls.Add(this.etchedLine3);
            this.Page99.Controls.Add(this.OverpaymentLabel);
            this.Page99.Location = new System.Drawing.Point(0, 0);
            this.Page99.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Page99.Name = "Page99";
            this.Page99.Size = new System.Drawing.Size(592, 292);
            this.Page99.TabIndex = 5;
            this.Page99.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(203, 204);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 20);
            this.label13.TabIndex = 3;
            this.label13.Text = "•";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(203, 167);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 20);
            this.label12.TabIndex = 3;
            this.label12.Text = "•";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(203, 130);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "•";
            // 
            // RecordOverpaymentLink
            // 
            this.RecordOverpaymentLink.AutoSize = true;
            this.RecordOverpaymentLink.Location = new System.Drawing.Point(228, 207);
            this.RecordOverpaymentLink.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RecordOverpaymentLink.Name = "RecordOverpaymentLink";
            this.RecordOverpaymentLink.Size = new System.Drawing.Size(162, 17);
            this.RecordOverpaymentLink.TabIndex = 2;
            this.RecordOverpaymentLink.TabStop = true;
            this.RecordOverpaymentLink.Text = "Record as Overpayment";
            this.RecordOverpaymentLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OverpaymentResolution_LinkClicked);
            // 
            // RefundAgentLink
            // 
            this.RefundAgentLink.AutoSize = true;
            this.RefundAgentLink.Location = new System.Drawing.Point(228, 170);
            this.RefundAgentLink.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RefundAgentLink.Name = "RefundAgentLink";
            this.RefundAgentLink.Size = new System.Drawing.Size(111, 17);
            this.RefundAgentLink.TabIndex = 2;
            this.RefundAgentLink.TabStop = true;
            this.RefundAgentLink.Text = "Refund to Agent";
            this.RefundAgentLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OverpaymentResolution_LinkClicked);
            // 
            // RefundStudentLink
            // 
            this.RefundStudentLink.AutoSize = true;
            this.RefundStudentLink.Location = new System.Drawing.Point(228, 133);
            this.RefundStudentLink.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RefundStudentLink.Name = "RefundStudentLink";
            this.RefundStudentLink.Size = new System.Drawing.Size(123, 17);
            this.RefundStudentLink.TabIndex = 2;
            this.RefundStudentLink.TabStop = true;
            this.RefundStudentLink.Text = "Refund to Student";
            this.RefundStudentLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OverpaymentResolution_LinkClicked);
            // 
            // etchedLine3
            // 
            this.etchedLine3.DarkColor = System.Drawing.SystemColors.ControlDark;
            this.etchedLine3.LightColor = System.Drawing.SystemColors.ControlLightLight;
            this.etchedLine3.Location = new System.Drawing.Point(8, 71);
            this.etchedLine3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.etchedLine3.Name = "etchedLine3";
            this.etchedLine3.Size = new System.Drawing.Size(579, 12);
            this.etchedLine3.TabIndex = 1;
            this.etchedLine3.Text = "etchedLine3";
            // 
            // OverpaymentLabel
            // 
            this.OverpaymentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OverpaymentLabel.Location = new System.Drawing.Point(4, 16);
            this.OverpaymentLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OverpaymentLabel.Name = "OverpaymentLabel";
            this.OverpaymentLabel.Size = new System.Drawing.Size(583, 41);
            this.OverpaymentLabel.TabIndex = 0;
            this.OverpaymentLabel.Text = "An excess payment of $12345.67 has been calculated.";
            this.OverpaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTrustWarning
            // 
            this.labelTrustWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTrustWarning.ForeColor = System.Drawing.Color.Red;
            this.labelTrustWarning.Location = new System.Drawing.Point(7, 136);
            this.labelTrustWarning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrustWarning.Name = "labelTrustWarning";
            this.labelTrustWarning.Size = new System.Drawing.Size(582, 34);
            this.labelTrustWarning.TabIndex = 2;
            this.labelTrustWarning.Text = "* This enrolment is using drawdowns, but the bank account selected is not Trust.";
            this.labelTrustWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelTrustWarning.Visible = false;
            // 
            // ReceiptWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(592, 434);
            this.EnabledButtons = WizardButtons.None;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "ReceiptWizard";
            this.StepText = "The Receipt Wizard has calculated an excess payment. If this is correct, please select an option below to proceed. Otherwise, click Back to correct the error.";
            this.StepTitle = "Excess Payment";
            this.Text = "Receipt Wizard";
            this.WizardImage = global::SelnoVel.Stars.Properties.Resources.Blocnote_64;
            this.PagePanel.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.Page1.PerformLayout();
            this.Page5.ResumeLayout(false);
            this.Page5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FinalData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTINVOICEDETAILSBYENROLBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageEnrolDetail)).EndInit();
            this.Page3.ResumeLayout(false);
            this.Page3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceData)).EndInit();
            this.Page2.ResumeLayout(false);
            this.Page2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PaymentData)).EndInit();
            this.Page4.ResumeLayout(false);
            this.Page4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoicePageData)).EndInit();
            this.Page99.ResumeLayout(false);
            this.Page99.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Page1;
        private System.Windows.Forms.Panel Page5;
        private System.Windows.Forms.DataGridView FinalData;
        private UIThreadSafeBindingSource pLISTINVOICEDETAILSBYENROLBindingSource;
        private SelnoVel.Stars.DataSets.LanguageEnrolDetail languageEnrolDetail;
        private System.Windows.Forms.Panel Page3;
        private System.Windows.Forms.TextBox InvoiceTotal;
        private System.Windows.Forms.TextBox InvoiceDifference;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridView InvoiceData;
        private System.Windows.Forms.Panel Page2;
        private System.Windows.Forms.DataGridView PaymentData;
        private System.Windows.Forms.ComboBox comboBank;
        private AdvancedDateTimePicker ReceiptDatePicker;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textReferenceNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountColumn;
        private System.Windows.Forms.DataGridViewButtonColumn DeleteColumn;
        private System.Windows.Forms.TextBox ReceiptDetails;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboPayType;
        private RestrictedInputTextBox ReceiptAmount;
        private System.Windows.Forms.Button ReceiptAddButton;
        private System.Windows.Forms.TextBox ReceiptTotal;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox ReceiptReference;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox ReceiptDate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox ReceiptBank;
        private System.Windows.Forms.Label label22;
        private EtchedLine etchedLine2;
        private System.Windows.Forms.Panel Page4;
        private System.Windows.Forms.DataGridView InvoicePageData;
        private System.Windows.Forms.TextBox InvoiceOutstandingTotal;
        private System.Windows.Forms.TextBox InvoiceReceiptTotal;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox InvoicePageOutstandingTotal;
        private System.Windows.Forms.TextBox InvoicePageTotal;
        private System.Windows.Forms.TextBox InvoicePagePayment;
        private System.Windows.Forms.TextBox InvoicePageDifference;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox FinalTotal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox FinalReference;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox FinalDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox FinalBank;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel Page99;
        private System.Windows.Forms.Label OverpaymentLabel;
        private EtchedLine etchedLine3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel RecordOverpaymentLink;
        private System.Windows.Forms.LinkLabel RefundAgentLink;
        private System.Windows.Forms.LinkLabel RefundStudentLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn INVOICE_DATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DueDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandingColumn;
        private FixedDataGridViewCheckBoxColumn InvoicePayColumn;
        private DataGridViewRestrictedInputTextBoxColumn PayAmountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNVOICENODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNVOICEDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fEENAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bALANCEDataGridViewTextBoxColumn;
        private DataGridViewRestrictedInputTextBoxColumn FinalPayAmountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoicePageDueColumn;
        private FixedDataGridViewCheckBoxColumn InvoicePageFullColumn;
        private DataGridViewRestrictedInputTextBoxColumn InvoicePageAmountColumn;
        private System.Windows.Forms.Label labelTrustWarning;
    }
}
