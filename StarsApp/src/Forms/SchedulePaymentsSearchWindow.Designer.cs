namespace SelnoVel.Stars.Forms
{
    partial class SchedulePaymentsSearchWindow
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
            System.Windows.Forms.DataGridViewCellStyle cellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelComboType = new System.Windows.Forms.Label();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.labelFromDatePicker = new System.Windows.Forms.Label();
            this.FromDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.labelToDatePicker = new System.Windows.Forms.Label();
            this.ToDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.ClearButton = new System.Windows.Forms.Button();
            this.SearchButton = new System.Windows.Forms.Button();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.sCHEDULENOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCHEDULETYPENOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cREATEDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uSERNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCHEDULEBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sCHEDULEBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.labelComboType, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboType, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelFromDatePicker, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.FromDatePicker, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelToDatePicker, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.ToDatePicker, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.SearchButton, 6, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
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
            this.DataGridSplitter.SplitterDistance = 38;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // labelComboType
            // 
            this.labelComboType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboType.AutoSize = true;
            this.labelComboType.Name = "labelComboType";
            this.labelComboType.Text = "Type";
            // 
            // comboType
            // 
            this.comboType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboType.Name = "comboType";
            this.comboType.TabIndex = 0;
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Size = new System.Drawing.Size(121, 21);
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
            this.FromDatePicker.TabIndex = 1;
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
            this.ToDatePicker.TabIndex = 2;
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDatePicker.Size = new System.Drawing.Size(121, 20);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(64, 23);
            this.ClearButton.TabIndex = 3;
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
            this.sCHEDULENOColumn,
            this.sCHEDULETYPENOColumn,
            this.cREATEDATEColumn,
            this.uSERNOColumn});
            this.dataGrid.DataSource = this.sCHEDULEBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.SchedulePaymentsSearch;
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
            // sCHEDULENOColumn
            // 
            this.sCHEDULENOColumn.DataPropertyName = "SCHEDULE_NO";
            this.sCHEDULENOColumn.HeaderText = "Schedule No";
            this.sCHEDULENOColumn.Name = "sCHEDULENOColumn";
            this.sCHEDULENOColumn.ReadOnly = true;
            // 
            // sCHEDULETYPENOColumn
            // 
            this.sCHEDULETYPENOColumn.DataPropertyName = "SCHEDULE_TYPE_NO";
            this.sCHEDULETYPENOColumn.HeaderText = "Type";
            this.sCHEDULETYPENOColumn.Name = "sCHEDULETYPENOColumn";
            this.sCHEDULETYPENOColumn.ReadOnly = true;
            // 
            // cREATEDATEColumn
            // 
            cellStyle2.Format = "d";
            this.cREATEDATEColumn.DefaultCellStyle = cellStyle2;
            this.cREATEDATEColumn.DataPropertyName = "CREATE_DATE";
            this.cREATEDATEColumn.HeaderText = "Created";
            this.cREATEDATEColumn.Name = "cREATEDATEColumn";
            this.cREATEDATEColumn.ReadOnly = true;
            // 
            // uSERNOColumn
            // 
            this.uSERNOColumn.DataPropertyName = "USER_NO";
            this.uSERNOColumn.HeaderText = "Created By";
            this.uSERNOColumn.Name = "uSERNOColumn";
            this.uSERNOColumn.ReadOnly = true;

            // 
            // SchedulePaymentsSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "SchedulePaymentsSearchWindow";
            this.Text = "Scheduled Payments Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sCHEDULEBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button SearchButton;
        private SelnoVel.Stars.StarsDataGridView dataGrid;
        private System.Windows.Forms.Label labelComboType;
        private System.Windows.Forms.ComboBox comboType;
        private System.Windows.Forms.Label labelFromDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker FromDatePicker;
        private System.Windows.Forms.Label labelToDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker ToDatePicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCHEDULENOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCHEDULETYPENOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cREATEDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uSERNOColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource sCHEDULEBindingSource;
    }
}
