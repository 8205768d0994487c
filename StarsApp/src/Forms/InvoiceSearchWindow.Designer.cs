namespace SelnoVel.Stars.Forms
{
    partial class InvoiceSearchWindow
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
            System.Windows.Forms.DataGridViewCellStyle cellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextInvoiceNo = new System.Windows.Forms.Label();
            this.textInvoiceNo = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextSNo = new System.Windows.Forms.Label();
            this.textSNo = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextFName = new System.Windows.Forms.Label();
            this.textFName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextLName = new System.Windows.Forms.Label();
            this.textLName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelComboDateOption = new System.Windows.Forms.Label();
            this.comboDateOption = new System.Windows.Forms.ComboBox();
            this.labelFromDatePicker = new System.Windows.Forms.Label();
            this.FromDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.labelToDatePicker = new System.Windows.Forms.Label();
            this.ToDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.ClearButton = new System.Windows.Forms.Button();
            this.SearchButton = new System.Windows.Forms.Button();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.iNVOICENOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNVOICEDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUEDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eXTSTNColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tAXAMOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNVOICEBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iNVOICEBindingSource)).BeginInit();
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
            this.tableLayoutPanel4.Controls.Add(this.labelTextInvoiceNo, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textInvoiceNo, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextSNo, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.textSNo, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextFName, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.textFName, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextLName, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.textLName, 7, 0);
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
            // labelTextInvoiceNo
            // 
            this.labelTextInvoiceNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextInvoiceNo.AutoSize = true;
            this.labelTextInvoiceNo.Name = "labelTextInvoiceNo";
            this.labelTextInvoiceNo.Text = "Invoice No";
            // 
            // textInvoiceNo
            // 
            this.textInvoiceNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textInvoiceNo.Name = "textInvoiceNo";
            this.textInvoiceNo.TabIndex = 0;
            this.textInvoiceNo.Size = new System.Drawing.Size(121, 20);
            this.textInvoiceNo.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelTextSNo
            // 
            this.labelTextSNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextSNo.AutoSize = true;
            this.labelTextSNo.Name = "labelTextSNo";
            this.labelTextSNo.Text = "Student No";
            // 
            // textSNo
            // 
            this.textSNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textSNo.Name = "textSNo";
            this.textSNo.TabIndex = 1;
            this.textSNo.Size = new System.Drawing.Size(121, 20);
            this.textSNo.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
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
            this.textFName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textFName.Name = "textFName";
            this.textFName.TabIndex = 2;
            this.textFName.Size = new System.Drawing.Size(121, 20);
            this.textFName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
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
            this.textLName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textLName.Name = "textLName";
            this.textLName.TabIndex = 3;
            this.textLName.Size = new System.Drawing.Size(121, 20);
            this.textLName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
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
            this.iNVOICENOColumn,
            this.iNVOICEDATEColumn,
            this.dUEDATEColumn,
            this.eXTSTNColumn,
            this.fNAMEColumn,
            this.lNAMEColumn,
            this.aMOUNTColumn,
            this.tAXAMOUNTColumn});
            this.dataGrid.DataSource = this.iNVOICEBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.InvoiceSearch;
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
            // 
            // iNVOICENOColumn
            // 
            this.iNVOICENOColumn.DataPropertyName = "INVOICE_NO";
            this.iNVOICENOColumn.HeaderText = "Invoice No";
            this.iNVOICENOColumn.Name = "iNVOICENOColumn";
            this.iNVOICENOColumn.ReadOnly = true;
            // 
            // iNVOICEDATEColumn
            // 
            cellStyle1.Format = "d";
            this.iNVOICEDATEColumn.DefaultCellStyle = cellStyle1;
            this.iNVOICEDATEColumn.DataPropertyName = "INVOICE_DATE";
            this.iNVOICEDATEColumn.HeaderText = "Invoice Date";
            this.iNVOICEDATEColumn.Name = "iNVOICEDATEColumn";
            this.iNVOICEDATEColumn.ReadOnly = true;
            // 
            // dUEDATEColumn
            // 
            cellStyle2.Format = "d";
            this.dUEDATEColumn.DefaultCellStyle = cellStyle2;
            this.dUEDATEColumn.DataPropertyName = "DUE_DATE";
            this.dUEDATEColumn.HeaderText = "Due Date";
            this.dUEDATEColumn.Name = "dUEDATEColumn";
            this.dUEDATEColumn.ReadOnly = true;
            // 
            // eXTSTNColumn
            // 
            this.eXTSTNColumn.DataPropertyName = "EXT_STN";
            this.eXTSTNColumn.HeaderText = "Student No";
            this.eXTSTNColumn.Name = "eXTSTNColumn";
            this.eXTSTNColumn.ReadOnly = true;
            // 
            // fNAMEColumn
            // 
            this.fNAMEColumn.DataPropertyName = "FNAME";
            this.fNAMEColumn.HeaderText = "First Name";
            this.fNAMEColumn.Name = "fNAMEColumn";
            this.fNAMEColumn.ReadOnly = true;
            // 
            // lNAMEColumn
            // 
            this.lNAMEColumn.DataPropertyName = "LNAME";
            this.lNAMEColumn.HeaderText = "Last Name";
            this.lNAMEColumn.Name = "lNAMEColumn";
            this.lNAMEColumn.ReadOnly = true;
            // 
            // aMOUNTColumn
            // 
            cellStyle6.Format = "C";
            this.aMOUNTColumn.DefaultCellStyle = cellStyle6;
            this.aMOUNTColumn.DataPropertyName = "AMOUNT";
            this.aMOUNTColumn.HeaderText = "Amount";
            this.aMOUNTColumn.Name = "aMOUNTColumn";
            this.aMOUNTColumn.ReadOnly = true;
            // 
            // tAXAMOUNTColumn
            // 
            cellStyle7.Format = "C";
            this.tAXAMOUNTColumn.DefaultCellStyle = cellStyle7;
            this.tAXAMOUNTColumn.DataPropertyName = "TAX_AMOUNT";
            this.tAXAMOUNTColumn.HeaderText = "Tax";
            this.tAXAMOUNTColumn.Name = "tAXAMOUNTColumn";
            this.tAXAMOUNTColumn.ReadOnly = true;

            // 
            // InvoiceSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 480);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "InvoiceSearchWindow";
            this.Text = "Invoice Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iNVOICEBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button SearchButton;
        private SelnoVel.Stars.StarsDataGridView dataGrid;
        private System.Windows.Forms.Label labelTextInvoiceNo;
        private SelnoVel.Stars.EnterSensitiveTextBox textInvoiceNo;
        private System.Windows.Forms.Label labelTextSNo;
        private SelnoVel.Stars.EnterSensitiveTextBox textSNo;
        private System.Windows.Forms.Label labelTextFName;
        private SelnoVel.Stars.EnterSensitiveTextBox textFName;
        private System.Windows.Forms.Label labelTextLName;
        private SelnoVel.Stars.EnterSensitiveTextBox textLName;
        private System.Windows.Forms.Label labelComboDateOption;
        private System.Windows.Forms.ComboBox comboDateOption;
        private System.Windows.Forms.Label labelFromDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker FromDatePicker;
        private System.Windows.Forms.Label labelToDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker ToDatePicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNVOICENOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNVOICEDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dUEDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eXTSTNColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aMOUNTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tAXAMOUNTColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource iNVOICEBindingSource;
    }
}
