namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    partial class QbManualEntryNeededDialog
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle amountCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelInstructions = new System.Windows.Forms.Label();
            this.groupGenericTxnInfo = new System.Windows.Forms.GroupBox();
            this.labelTransactionType = new System.Windows.Forms.Label();
            this.labelOtherInfo = new System.Windows.Forms.Label();
            this.labelCustomer = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelInvoiceNo = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.tableLayoutChooseAllocation = new System.Windows.Forms.TableLayoutPanel();
            this.radioIgnore = new System.Windows.Forms.RadioButton();
            this.labelIgnore = new System.Windows.Forms.Label();
            this.labelOk = new System.Windows.Forms.Label();
            this.radioOk = new System.Windows.Forms.RadioButton();
            this.radioCancel = new System.Windows.Forms.RadioButton();
            this.labelCancel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkWhy = new System.Windows.Forms.LinkLabel();
            this.groupInvoiceTxnInfo = new System.Windows.Forms.GroupBox();
            this.dataGridViewLineItems = new System.Windows.Forms.DataGridView();
            this.ColumnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelInvoiceDate = new System.Windows.Forms.Label();
            this.labelInvoiceDetails = new System.Windows.Forms.Label();
            this.labelInvoiceAmount = new System.Windows.Forms.Label();
            this.labelInvoiceInvoiceNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupGenericTxnInfo.SuspendLayout();
            this.tableLayoutChooseAllocation.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupInvoiceTxnInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLineItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SelnoVel.Stars.Properties.Resources.Purse_48;
            this.pictureBox1.Location = new System.Drawing.Point(13, 13);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // labelInstructions
            // 
            this.labelInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelInstructions.Location = new System.Drawing.Point(108, 13);
            this.labelInstructions.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(682, 59);
            this.labelInstructions.TabIndex = 6;
            this.labelInstructions.Text = "Stars is unable to automatically sync this transaction.";
            this.labelInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupGenericTxnInfo
            // 
            this.groupGenericTxnInfo.Controls.Add(this.labelTransactionType);
            this.groupGenericTxnInfo.Controls.Add(this.labelOtherInfo);
            this.groupGenericTxnInfo.Controls.Add(this.labelCustomer);
            this.groupGenericTxnInfo.Controls.Add(this.labelAmount);
            this.groupGenericTxnInfo.Controls.Add(this.labelInvoiceNo);
            this.groupGenericTxnInfo.Controls.Add(this.labelDate);
            this.groupGenericTxnInfo.Location = new System.Drawing.Point(12, 114);
            this.groupGenericTxnInfo.Name = "groupGenericTxnInfo";
            this.groupGenericTxnInfo.Size = new System.Drawing.Size(805, 96);
            this.groupGenericTxnInfo.TabIndex = 10;
            this.groupGenericTxnInfo.TabStop = false;
            this.groupGenericTxnInfo.Text = "Transaction Information";
            // 
            // labelTransactionType
            // 
            this.labelTransactionType.Location = new System.Drawing.Point(529, 20);
            this.labelTransactionType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTransactionType.Name = "labelTransactionType";
            this.labelTransactionType.Size = new System.Drawing.Size(269, 16);
            this.labelTransactionType.TabIndex = 5;
            this.labelTransactionType.Text = "Transaction Type:";
            this.labelTransactionType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelOtherInfo
            // 
            this.labelOtherInfo.Location = new System.Drawing.Point(7, 66);
            this.labelOtherInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOtherInfo.Name = "labelOtherInfo";
            this.labelOtherInfo.Size = new System.Drawing.Size(791, 16);
            this.labelOtherInfo.TabIndex = 5;
            this.labelOtherInfo.Text = "Other Info:";
            // 
            // labelCustomer
            // 
            this.labelCustomer.Location = new System.Drawing.Point(7, 43);
            this.labelCustomer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCustomer.Name = "labelCustomer";
            this.labelCustomer.Size = new System.Drawing.Size(374, 16);
            this.labelCustomer.TabIndex = 5;
            this.labelCustomer.Text = "Customer:";
            // 
            // labelAmount
            // 
            this.labelAmount.Location = new System.Drawing.Point(582, 43);
            this.labelAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(216, 16);
            this.labelAmount.TabIndex = 4;
            this.labelAmount.Text = "Amount:";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelInvoiceNo
            // 
            this.labelInvoiceNo.Location = new System.Drawing.Point(7, 20);
            this.labelInvoiceNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelInvoiceNo.Name = "labelInvoiceNo";
            this.labelInvoiceNo.Size = new System.Drawing.Size(216, 16);
            this.labelInvoiceNo.TabIndex = 3;
            this.labelInvoiceNo.Text = "Invoice No:";
            // 
            // labelDate
            // 
            this.labelDate.Location = new System.Drawing.Point(301, 20);
            this.labelDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(203, 16);
            this.labelDate.TabIndex = 2;
            this.labelDate.Text = "Date:";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tableLayoutChooseAllocation
            // 
            this.tableLayoutChooseAllocation.AutoSize = true;
            this.tableLayoutChooseAllocation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutChooseAllocation.ColumnCount = 2;
            this.tableLayoutChooseAllocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutChooseAllocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 750F));
            this.tableLayoutChooseAllocation.Controls.Add(this.radioIgnore, 0, 2);
            this.tableLayoutChooseAllocation.Controls.Add(this.labelIgnore, 0, 2);
            this.tableLayoutChooseAllocation.Controls.Add(this.labelOk, 1, 1);
            this.tableLayoutChooseAllocation.Controls.Add(this.radioOk, 0, 1);
            this.tableLayoutChooseAllocation.Controls.Add(this.radioCancel, 0, 0);
            this.tableLayoutChooseAllocation.Controls.Add(this.labelCancel, 1, 0);
            this.tableLayoutChooseAllocation.Location = new System.Drawing.Point(4, 3);
            this.tableLayoutChooseAllocation.Name = "tableLayoutChooseAllocation";
            this.tableLayoutChooseAllocation.RowCount = 3;
            this.tableLayoutChooseAllocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutChooseAllocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutChooseAllocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutChooseAllocation.Size = new System.Drawing.Size(782, 90);
            this.tableLayoutChooseAllocation.TabIndex = 11;
            // 
            // radioIgnore
            // 
            this.radioIgnore.AutoSize = true;
            this.radioIgnore.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioIgnore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioIgnore.Location = new System.Drawing.Point(3, 63);
            this.radioIgnore.Name = "radioIgnore";
            this.radioIgnore.Size = new System.Drawing.Size(26, 24);
            this.radioIgnore.TabIndex = 5;
            this.radioIgnore.TabStop = true;
            this.radioIgnore.UseVisualStyleBackColor = true;
            // 
            // labelIgnore
            // 
            this.labelIgnore.AutoSize = true;
            this.labelIgnore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelIgnore.Location = new System.Drawing.Point(35, 60);
            this.labelIgnore.Name = "labelIgnore";
            this.labelIgnore.Size = new System.Drawing.Size(744, 30);
            this.labelIgnore.TabIndex = 4;
            this.labelIgnore.Text = "This transaction should not be entered. Ignore it and do not ask again.";
            this.labelIgnore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelIgnore.Click += new System.EventHandler(this.labelIgnore_Click);
            // 
            // labelOk
            // 
            this.labelOk.AutoSize = true;
            this.labelOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOk.Location = new System.Drawing.Point(35, 30);
            this.labelOk.Name = "labelOk";
            this.labelOk.Size = new System.Drawing.Size(744, 30);
            this.labelOk.TabIndex = 3;
            this.labelOk.Text = "Ok. I have just entered this transaction.";
            this.labelOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelOk.Click += new System.EventHandler(this.labelOk_Click);
            // 
            // radioOk
            // 
            this.radioOk.AutoSize = true;
            this.radioOk.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioOk.Location = new System.Drawing.Point(3, 33);
            this.radioOk.Name = "radioOk";
            this.radioOk.Size = new System.Drawing.Size(26, 24);
            this.radioOk.TabIndex = 2;
            this.radioOk.TabStop = true;
            this.radioOk.UseVisualStyleBackColor = true;
            // 
            // radioCancel
            // 
            this.radioCancel.AutoSize = true;
            this.radioCancel.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioCancel.Checked = true;
            this.radioCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioCancel.Location = new System.Drawing.Point(3, 3);
            this.radioCancel.Name = "radioCancel";
            this.radioCancel.Size = new System.Drawing.Size(26, 24);
            this.radioCancel.TabIndex = 0;
            this.radioCancel.TabStop = true;
            this.radioCancel.UseVisualStyleBackColor = true;
            // 
            // labelCancel
            // 
            this.labelCancel.AutoSize = true;
            this.labelCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCancel.Location = new System.Drawing.Point(35, 0);
            this.labelCancel.Name = "labelCancel";
            this.labelCancel.Size = new System.Drawing.Size(744, 30);
            this.labelCancel.TabIndex = 1;
            this.labelCancel.Text = "I am unsure or unable to do this now. Ask me again later.";
            this.labelCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCancel.Click += new System.EventHandler(this.labelCancel_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tableLayoutChooseAllocation);
            this.panel1.Location = new System.Drawing.Point(12, 298);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(815, 106);
            this.panel1.TabIndex = 12;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(364, 421);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 28);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.linkLabel2.LinkArea = new System.Windows.Forms.LinkArea(0, 17);
            this.linkLabel2.Location = new System.Drawing.Point(678, 79);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(139, 20);
            this.linkLabel2.TabIndex = 13;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "How do I do this?";
            this.linkLabel2.UseMnemonic = false;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(14, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(579, 29);
            this.label2.TabIndex = 14;
            this.label2.Text = "Please manually enter the following into QuickBooks.";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label1.Location = new System.Drawing.Point(15, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(803, 48);
            this.label1.TabIndex = 14;
            this.label1.Text = "Note: You may wish to ignore this transaction instead if the invoice is not present in QuickBooks, or if the transaction has already been entered in a different form.";
            // 
            // linkWhy
            // 
            this.linkWhy.AutoSize = true;
            this.linkWhy.Location = new System.Drawing.Point(12, 427);
            this.linkWhy.Name = "linkWhy";
            this.linkWhy.Size = new System.Drawing.Size(146, 17);
            this.linkWhy.TabIndex = 15;
            this.linkWhy.TabStop = true;
            this.linkWhy.Text = "Why am I seeing this?";
            this.linkWhy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWhy_LinkClicked);
            // 
            // groupInvoiceTxnInfo
            // 
            this.groupInvoiceTxnInfo.Controls.Add(this.dataGridViewLineItems);
            this.groupInvoiceTxnInfo.Controls.Add(this.labelInvoiceDate);
            this.groupInvoiceTxnInfo.Controls.Add(this.labelInvoiceDetails);
            this.groupInvoiceTxnInfo.Controls.Add(this.labelInvoiceAmount);
            this.groupInvoiceTxnInfo.Controls.Add(this.labelInvoiceInvoiceNo);
            this.groupInvoiceTxnInfo.Location = new System.Drawing.Point(13, 104);
            this.groupInvoiceTxnInfo.Name = "groupInvoiceTxnInfo";
            this.groupInvoiceTxnInfo.Size = new System.Drawing.Size(805, 117);
            this.groupInvoiceTxnInfo.TabIndex = 16;
            this.groupInvoiceTxnInfo.TabStop = false;
            this.groupInvoiceTxnInfo.Text = "Invoice Information";
            this.groupInvoiceTxnInfo.Visible = false;
            // 
            // dataGridViewLineItems
            // 
            this.dataGridViewLineItems.AllowUserToAddRows = false;
            this.dataGridViewLineItems.AllowUserToDeleteRows = false;
            this.dataGridViewLineItems.AllowUserToResizeColumns = false;
            this.dataGridViewLineItems.AllowUserToResizeRows = false;
            this.dataGridViewLineItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridViewLineItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLineItems.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewLineItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewLineItems.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewLineItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewLineItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLineItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnItem,
            this.ColumnQty,
            this.ColumnAmount});
            gridCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = System.Drawing.SystemColors.Window;
            gridCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            gridCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            gridCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            gridCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLineItems.DefaultCellStyle = gridCellStyle;
            this.dataGridViewLineItems.Location = new System.Drawing.Point(408, 14);
            this.dataGridViewLineItems.MultiSelect = false;
            this.dataGridViewLineItems.Name = "dataGridViewLineItems";
            this.dataGridViewLineItems.ReadOnly = true;
            this.dataGridViewLineItems.RowHeadersVisible = false;
            this.dataGridViewLineItems.RowTemplate.Height = 24;
            this.dataGridViewLineItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewLineItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLineItems.Size = new System.Drawing.Size(391, 97);
            this.dataGridViewLineItems.StandardTab = true;
            this.dataGridViewLineItems.TabIndex = 6;
            this.dataGridViewLineItems.TabStop = false;
            // 
            // ColumnItem
            // 
            this.ColumnItem.DataPropertyName = "Item";
            this.ColumnItem.HeaderText = "Item";
            this.ColumnItem.Name = "ColumnItem";
            this.ColumnItem.ReadOnly = true;
            this.ColumnItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnQty
            // 
            this.ColumnQty.DataPropertyName = "Qty";
            this.ColumnQty.FillWeight = 40F;
            this.ColumnQty.HeaderText = "Qty";
            this.ColumnQty.Name = "ColumnQty";
            this.ColumnQty.ReadOnly = true;
            this.ColumnQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnAmount
            // 
            this.ColumnAmount.DataPropertyName = "Amount";
            amountCellStyle.Format = "c";
            this.ColumnAmount.DefaultCellStyle = amountCellStyle;
            this.ColumnAmount.FillWeight = 70F;
            this.ColumnAmount.HeaderText = "Amount";
            this.ColumnAmount.Name = "ColumnAmount";
            this.ColumnAmount.ReadOnly = true;
            this.ColumnAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelInvoiceDate
            // 
            this.labelInvoiceDate.Location = new System.Drawing.Point(10, 46);
            this.labelInvoiceDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelInvoiceDate.Name = "labelInvoiceDate";
            this.labelInvoiceDate.Size = new System.Drawing.Size(219, 16);
            this.labelInvoiceDate.TabIndex = 5;
            this.labelInvoiceDate.Text = "Date:";
            // 
            // labelInvoiceDetails
            // 
            this.labelInvoiceDetails.Location = new System.Drawing.Point(10, 90);
            this.labelInvoiceDetails.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelInvoiceDetails.Name = "labelInvoiceDetails";
            this.labelInvoiceDetails.Size = new System.Drawing.Size(375, 16);
            this.labelInvoiceDetails.TabIndex = 5;
            this.labelInvoiceDetails.Text = "Memo:";
            // 
            // labelInvoiceAmount
            // 
            this.labelInvoiceAmount.Location = new System.Drawing.Point(10, 68);
            this.labelInvoiceAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelInvoiceAmount.Name = "labelInvoiceAmount";
            this.labelInvoiceAmount.Size = new System.Drawing.Size(216, 16);
            this.labelInvoiceAmount.TabIndex = 4;
            this.labelInvoiceAmount.Text = "Amount:";
            // 
            // labelInvoiceInvoiceNo
            // 
            this.labelInvoiceInvoiceNo.Location = new System.Drawing.Point(10, 24);
            this.labelInvoiceInvoiceNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelInvoiceInvoiceNo.Name = "labelInvoiceInvoiceNo";
            this.labelInvoiceInvoiceNo.Size = new System.Drawing.Size(216, 16);
            this.labelInvoiceInvoiceNo.TabIndex = 3;
            this.labelInvoiceInvoiceNo.Text = "Invoice No:";
            // 
            // QbManualEntryNeededDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 497);
            this.ControlBox = false;
            this.Controls.Add(this.groupInvoiceTxnInfo);
            this.Controls.Add(this.linkWhy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupGenericTxnInfo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelInstructions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QbManualEntryNeededDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Action Required";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupGenericTxnInfo.ResumeLayout(false);
            this.tableLayoutChooseAllocation.ResumeLayout(false);
            this.tableLayoutChooseAllocation.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupInvoiceTxnInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLineItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelInstructions;
        private System.Windows.Forms.GroupBox groupGenericTxnInfo;
        private System.Windows.Forms.Label labelInvoiceNo;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelCustomer;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelTransactionType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutChooseAllocation;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.RadioButton radioCancel;
        private System.Windows.Forms.Label labelCancel;
        private System.Windows.Forms.RadioButton radioIgnore;
        private System.Windows.Forms.Label labelIgnore;
        private System.Windows.Forms.Label labelOk;
        private System.Windows.Forms.RadioButton radioOk;
        private System.Windows.Forms.Label labelOtherInfo;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkWhy;
        private System.Windows.Forms.GroupBox groupInvoiceTxnInfo;
        private System.Windows.Forms.DataGridView dataGridViewLineItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAmount;
        private System.Windows.Forms.Label labelInvoiceDate;
        private System.Windows.Forms.Label labelInvoiceDetails;
        private System.Windows.Forms.Label labelInvoiceAmount;
        private System.Windows.Forms.Label labelInvoiceInvoiceNo;
    }
}
