/*
 * Shows one receipt read-only: its header row goes into labels, and its credits and items fill a
 * typed dataset that two grids display through binding sources. The int constructor runs the
 * designer setup first, then loads everything before the dialog is shown. The payment grid shows
 * each payment type as its enum description instead of its stored number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets.ReceiptInfoTableAdapters;

namespace SelnoVel.Stars.Forms.Dialogs
{
    public partial class ReceiptInfoDialog : Form
    {
        /// <summary>
        /// Set only by the int constructor, before LoadReceiptInfo reads it; the parameterless
        /// constructor loads nothing.
        /// </summary>
        private readonly int receiptNo;
        /// <summary>
        /// Both fills and the single warning call share this helper, so it must exist before
        /// LoadReceiptInfo runs.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        public ReceiptInfoDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer-created table adapters exist when
            // their timeouts are lifted.
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);
            // DialogResult Cancel already closes a dialog opened with ShowDialog; this handler
            // also closes it when it is opened with Show.
            buttonClose.Click += (s, e) => Close();
        }

        /// <summary>
        /// The parameterless constructor must run first, because loading needs the components and
        /// the helper it creates.
        /// </summary>
        public ReceiptInfoDialog(int ReceiptNo) : this()
        {
            this.receiptNo = ReceiptNo;
            LoadReceiptInfo();
        }

        private void LoadReceiptInfo()
        {
            // This adapter is created here rather than by the designer, so it needs its own
            // timeout lift and is disposed once the header is read.
            using (RECEIPTTableAdapter receiptTableAdapter = ExtendedTableAdapter.NoTimeout(new RECEIPTTableAdapter()))
            {
                // Takes the first row without checking the count, so an unknown receipt number
                // throws here, in the constructor, before the dialog is shown.
                DataSets.ReceiptInfo.RECEIPTRow r = receiptTableAdapter.GetData(receiptNo)[0];
                // Each label's designer text is its caption, so the value is appended after it;
                // calling this twice would append the values twice.
                labelBank.Text += " " + Globals.Configuration.DataTables.BANK_ACCOUNT.FindByBANK_NO(r.BANK_NO).BANK_NAME;
                labelBy.Text += " " + r.INIT;
                // Dates use the current culture's short date pattern.
                labelDate.Text += " " + r.RECEIPT_DATE.ToShortDateString();
                labelReceiptNo.Text += " " + r.RECEIPT_NO.ToString();
                labelRefDate.Text += " " + r.REFERENCE_DATE.ToShortDateString();
                labelRefNo.Text += " " + r.REFERENCE_ID;
            }
            
            // Load credits and receipt items
                _dataLoadHelper.TryLoad(()=>cREDITTableAdapter.Fill(receiptInfo.CREDIT, receiptNo), "Credits");
                // Each fill is wrapped on its own, so a failure in one does not stop the other;
                // failures are gathered and reported once below.
                _dataLoadHelper.TryLoad(()=>rECEIPT_ITEMTableAdapter.Fill(receiptInfo.RECEIPT_ITEM, receiptNo), "Receipt Items");
            _dataLoadHelper.ShowWarningIfNeeded();

            // Runs even if "Receipt Items" failed to load: the table is then empty and the total
            // shows as zero in the current culture's currency format.
            labelAmount.Text += " " + receiptInfo.RECEIPT_ITEM.Sum(i => i.AMOUNT).ToString("c");
        }

        /// <summary>
        /// The binding sources were created with components and are released here; the dataset and
        /// the designer adapters were not added to that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With AutoGenerateColumns off, each grid shows only its three declared columns, matched
        /// by DataPropertyName. ClearBeforeFill empties a table before each fill, so refilling does
        /// not duplicate rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelBank = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelRefNo = new System.Windows.Forms.Label();
            this.labelBy = new System.Windows.Forms.Label();
            this.labelRefDate = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.PaymentDataGridView = new System.Windows.Forms.DataGridView();
            this.pAYTYPENODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dETAILDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rECEIPTITEMBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.receiptInfo = new SelnoVel.Stars.DataSets.ReceiptInfo();
            this.FeesInfoDataGridView = new System.Windows.Forms.DataGridView();
            this.iNVOICENODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fEENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cREDITBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.rECEIPT_ITEMTableAdapter = new SelnoVel.Stars.DataSets.ReceiptInfoTableAdapters.RECEIPT_ITEMTableAdapter();
            this.cREDITTableAdapter = new SelnoVel.Stars.DataSets.ReceiptInfoTableAdapters.CREDITTableAdapter();
            this.labelReceiptNo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.PaymentDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rECEIPTITEMBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiptInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FeesInfoDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cREDITBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(142, 327);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(102, 32);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // labelBank
            // 
            this.labelBank.Location = new System.Drawing.Point(12, 29);
            this.labelBank.Name = "labelBank";
            this.labelBank.Size = new System.Drawing.Size(363, 13);
            this.labelBank.TabIndex = 1;
            this.labelBank.Text = "Bank Account:";
            // 
            // labelDate
            // 
            this.labelDate.Location = new System.Drawing.Point(137, 9);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(112, 13);
            this.labelDate.TabIndex = 1;
            this.labelDate.Text = "Date:";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelRefNo
            // 
            this.labelRefNo.Location = new System.Drawing.Point(12, 49);
            this.labelRefNo.Name = "labelRefNo";
            this.labelRefNo.Size = new System.Drawing.Size(363, 13);
            this.labelRefNo.TabIndex = 1;
            this.labelRefNo.Text = "Reference No:";
            // 
            // labelBy
            // 
            this.labelBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBy.Location = new System.Drawing.Point(283, 9);
            this.labelBy.Name = "labelBy";
            this.labelBy.Size = new System.Drawing.Size(92, 13);
            this.labelBy.TabIndex = 1;
            this.labelBy.Text = "By:";
            this.labelBy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRefDate
            // 
            this.labelRefDate.Location = new System.Drawing.Point(12, 69);
            this.labelRefDate.Name = "labelRefDate";
            this.labelRefDate.Size = new System.Drawing.Size(189, 13);
            this.labelRefDate.TabIndex = 1;
            this.labelRefDate.Text = "Reference Date:";
            // 
            // labelAmount
            // 
            this.labelAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAmount.Location = new System.Drawing.Point(244, 69);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(131, 13);
            this.labelAmount.TabIndex = 1;
            this.labelAmount.Text = "Amount:";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PaymentDataGridView
            // 
            this.PaymentDataGridView.AllowUserToAddRows = false;
            this.PaymentDataGridView.AllowUserToDeleteRows = false;
            this.PaymentDataGridView.AllowUserToResizeColumns = false;
            this.PaymentDataGridView.AllowUserToResizeRows = false;
            this.PaymentDataGridView.AutoGenerateColumns = false;
            this.PaymentDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PaymentDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.PaymentDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PaymentDataGridView.ColumnHeadersHeight = 20;
            this.PaymentDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.PaymentDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pAYTYPENODataGridViewTextBoxColumn,
            this.dETAILDataGridViewTextBoxColumn,
            this.aMOUNTDataGridViewTextBoxColumn});
            this.PaymentDataGridView.DataSource = this.rECEIPTITEMBindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.PaymentDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.PaymentDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.PaymentDataGridView.Location = new System.Drawing.Point(3, 15);
            this.PaymentDataGridView.MultiSelect = false;
            this.PaymentDataGridView.Name = "PaymentDataGridView";
            this.PaymentDataGridView.ReadOnly = true;
            this.PaymentDataGridView.RowHeadersVisible = false;
            this.PaymentDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.PaymentDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.PaymentDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PaymentDataGridView.Size = new System.Drawing.Size(363, 86);
            this.PaymentDataGridView.StandardTab = true;
            this.PaymentDataGridView.TabIndex = 2;
            this.PaymentDataGridView.TabStop = false;
            this.PaymentDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.PaymentDataGridView_CellFormatting);
            // 
            // pAYTYPENODataGridViewTextBoxColumn
            // 
            this.pAYTYPENODataGridViewTextBoxColumn.DataPropertyName = "PAY_TYPE_NO";
            this.pAYTYPENODataGridViewTextBoxColumn.FillWeight = 60F;
            this.pAYTYPENODataGridViewTextBoxColumn.HeaderText = "Payment Type";
            this.pAYTYPENODataGridViewTextBoxColumn.Name = "pAYTYPENODataGridViewTextBoxColumn";
            this.pAYTYPENODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dETAILDataGridViewTextBoxColumn
            // 
            this.dETAILDataGridViewTextBoxColumn.DataPropertyName = "DETAIL";
            this.dETAILDataGridViewTextBoxColumn.FillWeight = 120F;
            this.dETAILDataGridViewTextBoxColumn.HeaderText = "Details/Drawer";
            this.dETAILDataGridViewTextBoxColumn.Name = "dETAILDataGridViewTextBoxColumn";
            this.dETAILDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aMOUNTDataGridViewTextBoxColumn
            // 
            this.aMOUNTDataGridViewTextBoxColumn.DataPropertyName = "AMOUNT";
            dataGridViewCellStyle2.Format = "c";
            this.aMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.aMOUNTDataGridViewTextBoxColumn.FillWeight = 50F;
            this.aMOUNTDataGridViewTextBoxColumn.HeaderText = "Amount";
            this.aMOUNTDataGridViewTextBoxColumn.Name = "aMOUNTDataGridViewTextBoxColumn";
            this.aMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // rECEIPTITEMBindingSource
            // 
            this.rECEIPTITEMBindingSource.DataMember = "RECEIPT_ITEM";
            this.rECEIPTITEMBindingSource.DataSource = this.receiptInfo;
            // 
            // receiptInfo
            // 
            this.receiptInfo.DataSetName = "ReceiptInfo";
            this.receiptInfo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FeesInfoDataGridView
            // 
            this.FeesInfoDataGridView.AllowUserToAddRows = false;
            this.FeesInfoDataGridView.AllowUserToDeleteRows = false;
            this.FeesInfoDataGridView.AllowUserToResizeColumns = false;
            this.FeesInfoDataGridView.AllowUserToResizeRows = false;
            this.FeesInfoDataGridView.AutoGenerateColumns = false;
            this.FeesInfoDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FeesInfoDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.FeesInfoDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FeesInfoDataGridView.ColumnHeadersHeight = 20;
            this.FeesInfoDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.FeesInfoDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iNVOICENODataGridViewTextBoxColumn,
            this.fEENAMEDataGridViewTextBoxColumn,
            this.aMOUNTDataGridViewTextBoxColumn1});
            this.FeesInfoDataGridView.DataSource = this.cREDITBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FeesInfoDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.FeesInfoDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.FeesInfoDataGridView.Location = new System.Drawing.Point(3, 14);
            this.FeesInfoDataGridView.MultiSelect = false;
            this.FeesInfoDataGridView.Name = "FeesInfoDataGridView";
            this.FeesInfoDataGridView.ReadOnly = true;
            this.FeesInfoDataGridView.RowHeadersVisible = false;
            this.FeesInfoDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.FeesInfoDataGridView.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FeesInfoDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.FeesInfoDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.FeesInfoDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.FeesInfoDataGridView.Size = new System.Drawing.Size(363, 103);
            this.FeesInfoDataGridView.StandardTab = true;
            this.FeesInfoDataGridView.TabIndex = 2;
            this.FeesInfoDataGridView.TabStop = false;
            // 
            // iNVOICENODataGridViewTextBoxColumn
            // 
            this.iNVOICENODataGridViewTextBoxColumn.DataPropertyName = "INVOICE_NO";
            this.iNVOICENODataGridViewTextBoxColumn.FillWeight = 50F;
            this.iNVOICENODataGridViewTextBoxColumn.HeaderText = "Invoice No";
            this.iNVOICENODataGridViewTextBoxColumn.Name = "iNVOICENODataGridViewTextBoxColumn";
            this.iNVOICENODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fEENAMEDataGridViewTextBoxColumn
            // 
            this.fEENAMEDataGridViewTextBoxColumn.DataPropertyName = "FEE_NAME";
            this.fEENAMEDataGridViewTextBoxColumn.FillWeight = 150F;
            this.fEENAMEDataGridViewTextBoxColumn.HeaderText = "Fee";
            this.fEENAMEDataGridViewTextBoxColumn.Name = "fEENAMEDataGridViewTextBoxColumn";
            this.fEENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aMOUNTDataGridViewTextBoxColumn1
            // 
            this.aMOUNTDataGridViewTextBoxColumn1.DataPropertyName = "AMOUNT";
            dataGridViewCellStyle4.Format = "c";
            this.aMOUNTDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.aMOUNTDataGridViewTextBoxColumn1.FillWeight = 60F;
            this.aMOUNTDataGridViewTextBoxColumn1.HeaderText = "Amount";
            this.aMOUNTDataGridViewTextBoxColumn1.Name = "aMOUNTDataGridViewTextBoxColumn1";
            this.aMOUNTDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // cREDITBindingSource
            // 
            this.cREDITBindingSource.DataMember = "CREDIT";
            this.cREDITBindingSource.DataSource = this.receiptInfo;
            // 
            // rECEIPT_ITEMTableAdapter
            // 
            this.rECEIPT_ITEMTableAdapter.ClearBeforeFill = true;
            // 
            // cREDITTableAdapter
            // 
            this.cREDITTableAdapter.ClearBeforeFill = true;
            // 
            // labelReceiptNo
            // 
            this.labelReceiptNo.Location = new System.Drawing.Point(12, 9);
            this.labelReceiptNo.Name = "labelReceiptNo";
            this.labelReceiptNo.Size = new System.Drawing.Size(131, 13);
            this.labelReceiptNo.TabIndex = 1;
            this.labelReceiptNo.Text = "Receipt No:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PaymentDataGridView);
            this.groupBox1.Location = new System.Drawing.Point(9, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(369, 107);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Payment Breakdown";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FeesInfoDataGridView);
            this.groupBox2.Location = new System.Drawing.Point(9, 199);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(369, 123);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fees Receipted Against";
            // 
            // ReceiptInfoDialog
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(387, 364);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelBy);
            this.Controls.Add(this.labelReceiptNo);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelRefDate);
            this.Controls.Add(this.labelRefNo);
            this.Controls.Add(this.labelBank);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceiptInfoDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Receipt Information";
            ((System.ComponentModel.ISupportInitialize)(this.PaymentDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rECEIPTITEMBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiptInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FeesInfoDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cREDITBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelBank;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelRefNo;
        private System.Windows.Forms.Label labelBy;
        private System.Windows.Forms.Label labelRefDate;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.DataGridView PaymentDataGridView;
        private System.Windows.Forms.DataGridView FeesInfoDataGridView;
        private UIThreadSafeBindingSource rECEIPTITEMBindingSource;
        private DataSets.ReceiptInfo receiptInfo;
        private UIThreadSafeBindingSource cREDITBindingSource;
        private RECEIPT_ITEMTableAdapter rECEIPT_ITEMTableAdapter;
        private SelnoVel.Stars.DataSets.ReceiptInfoTableAdapters.CREDITTableAdapter cREDITTableAdapter;
        private DataGridViewTextBoxColumn pAYTYPENODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dETAILDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iNVOICENODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fEENAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn1;
        private Label labelReceiptNo;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        /// <summary>
        /// Stays null until InitializeComponent runs, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the payment grid subscribes. For example, a stored PAY_TYPE_NO is shown as the
        /// description of that ReceiptPayType value, and other columns keep their own format, such
        /// as "c" for AMOUNT.
        /// </summary>
        private void PaymentDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (PaymentDataGridView.Columns[e.ColumnIndex].DataPropertyName == "PAY_TYPE_NO")
                e.ShowEnumDescription(typeof(StarsDB.Enums.Financial.ReceiptPayType));
        }
    }
}
