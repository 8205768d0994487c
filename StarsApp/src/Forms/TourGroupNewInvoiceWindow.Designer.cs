namespace SelnoVel.Stars.Forms
{
    partial class TourGroupNewInvoiceWindow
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TourGroupNewInvoiceWindow));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.offerDetail = new SelnoVel.Stars.DataSets.TourGroupDetail();
            this.oFFERITEMBindingSource = new UIThreadSafeBindingSource(this.components);
            this.ItemDataGrid = new StarsDataGridView();
            this.dESCRIPTIONDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pERIOD_LENGTHDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dISCAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sUBAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tAXAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tOTALAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offerDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oFFERITEMBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.ItemDataGrid);
            this.TopSplit.Size = new System.Drawing.Size(832, 453);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(832, 486);
            this.MainSplit.SplitterDistance = 453;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(757, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(757, 32);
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
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.33029F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.16286F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.34399F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.16286F));
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(54, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Code";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(51, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 1);
            this.label13.TabIndex = 0;
            this.label13.Text = "Name";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // offerDetail
            // 
            this.offerDetail.DataSetName = "OfferDetail";
            this.offerDetail.EnforceConstraints = false;
            this.offerDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // oFFERITEMBindingSource
            // 
            this.oFFERITEMBindingSource.DataMember = "TOUR_GROUP_OFFER_ITEMS";
            this.oFFERITEMBindingSource.DataSource = this.offerDetail;
            // 
            // ItemDataGrid
            // 
            this.ItemDataGrid.AllowUserToAddRows = false;
            this.ItemDataGrid.AllowUserToDeleteRows = false;
            this.ItemDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.ItemDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ItemDataGrid.AutoGenerateColumns = false;
            this.ItemDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ItemDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ItemDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ItemDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dESCRIPTIONDataGridViewTextBoxColumn,
            this.pERIOD_LENGTHDataGridViewTextBoxColumn,
            this.aMOUNTDataGridViewTextBoxColumn,
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn,
            this.dISCAMOUNTDataGridViewTextBoxColumn,
            this.sUBAMOUNTDataGridViewTextBoxColumn,
            this.tAXAMOUNTDataGridViewTextBoxColumn,
            this.tOTALAMOUNTDataGridViewTextBoxColumn});
            this.ItemDataGrid.DataSource = this.oFFERITEMBindingSource;
            this.ItemDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemDataGrid.Identifier = StarsDataGridViewIdentifiers.NewInvoiceItems;
            this.ItemDataGrid.Location = new System.Drawing.Point(0, 0);
            this.ItemDataGrid.Name = "ItemDataGrid";
            this.ItemDataGrid.ReadOnly = true;
            this.ItemDataGrid.RowHeadersVisible = false;
            this.ItemDataGrid.RowHeadersWidth = 30;
            this.ItemDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ItemDataGrid.Size = new System.Drawing.Size(708, 453);
            this.ItemDataGrid.TabIndex = 1;
            this.ItemDataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ItemDataGrid_CellFormatting);
            this.ItemDataGrid.SelectionChanged += new System.EventHandler(this.ItemDataGrid_SelectionChanged);
            // 
            // dESCRIPTIONDataGridViewTextBoxColumn
            // 
            this.dESCRIPTIONDataGridViewTextBoxColumn.DataPropertyName = "DESCRIPTION";
            this.dESCRIPTIONDataGridViewTextBoxColumn.HeaderText = "Description";
            this.dESCRIPTIONDataGridViewTextBoxColumn.Name = "dESCRIPTIONDataGridViewTextBoxColumn";
            this.dESCRIPTIONDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pERIOD_LENGTHDataGridViewTextBoxColumn
            // 
            this.pERIOD_LENGTHDataGridViewTextBoxColumn.DataPropertyName = "QTY";
            this.pERIOD_LENGTHDataGridViewTextBoxColumn.HeaderText = "Qty";
            this.pERIOD_LENGTHDataGridViewTextBoxColumn.Name = "pERIOD_LENGTHDataGridViewTextBoxColumn";
            this.pERIOD_LENGTHDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aMOUNTDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle4.Format = "c";
            this.aMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.aMOUNTDataGridViewTextBoxColumn.HeaderText = "Amount";
            this.aMOUNTDataGridViewTextBoxColumn.Name = "aMOUNTDataGridViewTextBoxColumn";
            this.aMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cOMMISSIONAMOUNTDataGridViewTextBoxColumn
            // 
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "COMMISSION_AMOUNT";
            dataGridViewCellStyle5.Format = "c";
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.HeaderText = "Commission";
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.Name = "cOMMISSIONAMOUNTDataGridViewTextBoxColumn";
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dISCAMOUNTDataGridViewTextBoxColumn
            // 
            this.dISCAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "DISC_AMOUNT";
            dataGridViewCellStyle6.Format = "c";
            this.dISCAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.dISCAMOUNTDataGridViewTextBoxColumn.HeaderText = "Discount";
            this.dISCAMOUNTDataGridViewTextBoxColumn.Name = "dISCAMOUNTDataGridViewTextBoxColumn";
            this.dISCAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sUBAMOUNTDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle7.Format = "c";
            this.sUBAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.sUBAMOUNTDataGridViewTextBoxColumn.HeaderText = "Subtotal";
            this.sUBAMOUNTDataGridViewTextBoxColumn.Name = "sUBAMOUNTDataGridViewTextBoxColumn";
            this.sUBAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tAXAMOUNTDataGridViewTextBoxColumn
            // 
            this.tAXAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "TAX_AMOUNT";
            dataGridViewCellStyle8.Format = "c";
            this.tAXAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.tAXAMOUNTDataGridViewTextBoxColumn.HeaderText = "Tax";
            this.tAXAMOUNTDataGridViewTextBoxColumn.Name = "tAXAMOUNTDataGridViewTextBoxColumn";
            this.tAXAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tOTALAMOUNTDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle9.Format = "c";
            this.tOTALAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.tOTALAMOUNTDataGridViewTextBoxColumn.HeaderText = "Total";
            this.tOTALAMOUNTDataGridViewTextBoxColumn.Name = "tOTALAMOUNTDataGridViewTextBoxColumn";
            this.tOTALAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // TourGroupNewInvoiceWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(832, 486);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(645, 100);
            this.Name = "TourGroupNewInvoiceWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Invoice";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offerDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oFFERITEMBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private SelnoVel.Stars.DataSets.TourGroupDetail offerDetail;
        private UIThreadSafeBindingSource oFFERITEMBindingSource;
        private StarsDataGridView ItemDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dESCRIPTIONDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pERIOD_LENGTHDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOMMISSIONAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dISCAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sUBAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tAXAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tOTALAMOUNTDataGridViewTextBoxColumn;
    }
}
