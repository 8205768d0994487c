namespace SelnoVel.Stars.Forms
{
    partial class ReceiptSearchWindow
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
            System.Windows.Forms.DataGridViewCellStyle cellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextReceiptNo = new System.Windows.Forms.Label();
            this.textReceiptNo = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextReference = new System.Windows.Forms.Label();
            this.textReference = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelComboBank = new System.Windows.Forms.Label();
            this.comboBank = new System.Windows.Forms.ComboBox();
            this.labelTextInit = new System.Windows.Forms.Label();
            this.textInit = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelComboDateOption = new System.Windows.Forms.Label();
            this.comboDateOption = new System.Windows.Forms.ComboBox();
            this.labelFromDatePicker = new System.Windows.Forms.Label();
            this.FromDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.labelToDatePicker = new System.Windows.Forms.Label();
            this.ToDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.ClearButton = new System.Windows.Forms.Button();
            this.SearchButton = new System.Windows.Forms.Button();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.rECEIPTNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rECEIPTDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rEFERENCEDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rEFERENCEIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bANKNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNITColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rECEIPTBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rECEIPTBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 9;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.labelTextReceiptNo, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textReceiptNo, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextReference, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.textReference, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelComboBank, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboBank, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextInit, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.textInit, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelComboDateOption, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboDateOption, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelFromDatePicker, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.FromDatePicker, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelToDatePicker, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.ToDatePicker, 5, 1);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 8, 0);
            this.tableLayoutPanel4.Controls.Add(this.SearchButton, 8, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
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
            this.DataGridSplitter.SplitterDistance = 66;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // labelTextReceiptNo
            // 
            this.labelTextReceiptNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextReceiptNo.AutoSize = true;
            this.labelTextReceiptNo.Name = "labelTextReceiptNo";
            this.labelTextReceiptNo.Text = "Receipt No";
            // 
            // textReceiptNo
            // 
            this.textReceiptNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textReceiptNo.Name = "textReceiptNo";
            this.textReceiptNo.TabIndex = 0;
            this.textReceiptNo.Size = new System.Drawing.Size(121, 20);
            this.textReceiptNo.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelTextReference
            // 
            this.labelTextReference.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextReference.AutoSize = true;
            this.labelTextReference.Name = "labelTextReference";
            this.labelTextReference.Text = "Reference";
            // 
            // textReference
            // 
            this.textReference.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textReference.Name = "textReference";
            this.textReference.TabIndex = 1;
            this.textReference.Size = new System.Drawing.Size(121, 20);
            this.textReference.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelComboBank
            // 
            this.labelComboBank.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboBank.AutoSize = true;
            this.labelComboBank.Name = "labelComboBank";
            this.labelComboBank.Text = "Bank";
            // 
            // comboBank
            // 
            this.comboBank.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBank.Name = "comboBank";
            this.comboBank.TabIndex = 2;
            this.comboBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBank.FormattingEnabled = true;
            this.comboBank.Size = new System.Drawing.Size(121, 21);
            // 
            // labelTextInit
            // 
            this.labelTextInit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextInit.AutoSize = true;
            this.labelTextInit.Name = "labelTextInit";
            this.labelTextInit.Text = "Entered By";
            // 
            // textInit
            // 
            this.textInit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textInit.Name = "textInit";
            this.textInit.TabIndex = 3;
            this.textInit.Size = new System.Drawing.Size(121, 20);
            this.textInit.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelComboDateOption
            // 
            this.labelComboDateOption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboDateOption.AutoSize = true;
            this.labelComboDateOption.Name = "labelComboDateOption";
            this.labelComboDateOption.Text = "Dates";
            // 
            // comboDateOption
            // 
            this.comboDateOption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboDateOption.Name = "comboDateOption";
            this.comboDateOption.TabIndex = 4;
            this.comboDateOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateOption.FormattingEnabled = true;
            this.comboDateOption.Size = new System.Drawing.Size(121, 21);
            this.comboDateOption.SelectedIndexChanged += new System.EventHandler(this.comboDateOption_SelectedIndexChanged);
            // 
            // labelFromDatePicker
            // 
            this.labelFromDatePicker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFromDatePicker.AutoSize = true;
            this.labelFromDatePicker.Name = "labelFromDatePicker";
            this.labelFromDatePicker.Text = "From";
            // 
            // FromDatePicker
            // 
            this.FromDatePicker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FromDatePicker.Name = "FromDatePicker";
            this.FromDatePicker.TabIndex = 5;
            this.FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDatePicker.Size = new System.Drawing.Size(121, 20);
            // 
            // labelToDatePicker
            // 
            this.labelToDatePicker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelToDatePicker.AutoSize = true;
            this.labelToDatePicker.Name = "labelToDatePicker";
            this.labelToDatePicker.Text = "To";
            // 
            // ToDatePicker
            // 
            this.ToDatePicker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ToDatePicker.Name = "ToDatePicker";
            this.ToDatePicker.TabIndex = 6;
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDatePicker.Size = new System.Drawing.Size(121, 20);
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
            this.rECEIPTNOColumn,
            this.rECEIPTDATEColumn,
            this.rEFERENCEDATEColumn,
            this.rEFERENCEIDColumn,
            this.bANKNOColumn,
            this.aMOUNTColumn,
            this.iNITColumn});
            this.dataGrid.DataSource = this.rECEIPTBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.ReceiptSearch;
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
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            // 
            // rECEIPTNOColumn
            // 
            this.rECEIPTNOColumn.DataPropertyName = "RECEIPT_NO";
            this.rECEIPTNOColumn.HeaderText = "Receipt No";
            this.rECEIPTNOColumn.Name = "rECEIPTNOColumn";
            this.rECEIPTNOColumn.ReadOnly = true;
            // 
            // rECEIPTDATEColumn
            // 
            cellStyle1.Format = "d";
            this.rECEIPTDATEColumn.DefaultCellStyle = cellStyle1;
            this.rECEIPTDATEColumn.DataPropertyName = "RECEIPT_DATE";
            this.rECEIPTDATEColumn.HeaderText = "Receipt Date";
            this.rECEIPTDATEColumn.Name = "rECEIPTDATEColumn";
            this.rECEIPTDATEColumn.ReadOnly = true;
            // 
            // rEFERENCEDATEColumn
            // 
            cellStyle2.Format = "d";
            this.rEFERENCEDATEColumn.DefaultCellStyle = cellStyle2;
            this.rEFERENCEDATEColumn.DataPropertyName = "REFERENCE_DATE";
            this.rEFERENCEDATEColumn.HeaderText = "Reference Date";
            this.rEFERENCEDATEColumn.Name = "rEFERENCEDATEColumn";
            this.rEFERENCEDATEColumn.ReadOnly = true;
            // 
            // rEFERENCEIDColumn
            // 
            this.rEFERENCEIDColumn.DataPropertyName = "REFERENCE_ID";
            this.rEFERENCEIDColumn.HeaderText = "Reference";
            this.rEFERENCEIDColumn.Name = "rEFERENCEIDColumn";
            this.rEFERENCEIDColumn.ReadOnly = true;
            // 
            // bANKNOColumn
            // 
            this.bANKNOColumn.DataPropertyName = "BANK_NO";
            this.bANKNOColumn.HeaderText = "Bank";
            this.bANKNOColumn.Name = "bANKNOColumn";
            this.bANKNOColumn.ReadOnly = true;
            // 
            // aMOUNTColumn
            // 
            cellStyle5.Format = "C";
            this.aMOUNTColumn.DefaultCellStyle = cellStyle5;
            this.aMOUNTColumn.DataPropertyName = "AMOUNT";
            this.aMOUNTColumn.HeaderText = "Amount";
            this.aMOUNTColumn.Name = "aMOUNTColumn";
            this.aMOUNTColumn.ReadOnly = true;
            // 
            // iNITColumn
            // 
            this.iNITColumn.DataPropertyName = "INIT";
            this.iNITColumn.HeaderText = "Entered By";
            this.iNITColumn.Name = "iNITColumn";
            this.iNITColumn.ReadOnly = true;

            // 
            // ReceiptSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 480);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "ReceiptSearchWindow";
            this.Text = "Receipt Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rECEIPTBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button SearchButton;
        private SelnoVel.Stars.StarsDataGridView dataGrid;
        private System.Windows.Forms.Label labelTextReceiptNo;
        private SelnoVel.Stars.EnterSensitiveTextBox textReceiptNo;
        private System.Windows.Forms.Label labelTextReference;
        private SelnoVel.Stars.EnterSensitiveTextBox textReference;
        private System.Windows.Forms.Label labelComboBank;
        private System.Windows.Forms.ComboBox comboBank;
        private System.Windows.Forms.Label labelTextInit;
        private SelnoVel.Stars.EnterSensitiveTextBox textInit;
        private System.Windows.Forms.Label labelComboDateOption;
        private System.Windows.Forms.ComboBox comboDateOption;
        private System.Windows.Forms.Label labelFromDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker FromDatePicker;
        private System.Windows.Forms.Label labelToDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker ToDatePicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn rECEIPTNOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rECEIPTDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rEFERENCEDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rEFERENCEIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bANKNOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aMOUNTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNITColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource rECEIPTBindingSource;
    }
}
