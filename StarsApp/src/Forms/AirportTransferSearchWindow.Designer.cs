namespace SelnoVel.Stars.Forms
{
    partial class AirportTransferSearchWindow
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AirportTransferSearchWindow));
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ClearButton = new System.Windows.Forms.Button();
            this.panelDate = new System.Windows.Forms.Panel();
            this.ToDatePicker = new AdvancedDateTimePicker();
            this.ToDateLabel = new System.Windows.Forms.Label();
            this.FromDatePicker = new AdvancedDateTimePicker();
            this.FromDateLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboStatus = new System.Windows.Forms.ComboBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.checkDateFilter = new System.Windows.Forms.CheckBox();
            this.dataGrid = new StarsDataGridView();
            this.aPUDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fLIGHTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pUBYDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pUFROMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pUTODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTATUSNODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nOTESDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTUDNOTEXTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aIRPORTBindingSource = new UIThreadSafeBindingSource(this.components);
            this.airportTransfer = new SelnoVel.Stars.DataSets.AirportTransfer();
            this.aIRPORTTableAdapter = new SelnoVel.Stars.DataSets.AirportTransferTableAdapters.AIRPORTTableAdapter();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panelDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aIRPORTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.airportTransfer)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            this.TopSplit.Size = new System.Drawing.Size(742, 338);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(742, 371);
            this.MainSplit.SplitterDistance = 338;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(667, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(667, 32);
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DataGridSplitter.Panel1
            // 
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            // 
            // DataGridSplitter.Panel2
            // 
            this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
            this.DataGridSplitter.Size = new System.Drawing.Size(618, 338);
            this.DataGridSplitter.SplitterDistance = 60;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.panelDate, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboStatus, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelLocation, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.checkDateFilter, 3, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(618, 60);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Location = new System.Drawing.Point(552, 18);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(5);
            this.ClearButton.Name = "ClearButton";
            this.tableLayoutPanel4.SetRowSpan(this.ClearButton, 2);
            this.ClearButton.Size = new System.Drawing.Size(61, 23);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // panelDate
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.panelDate, 3);
            this.panelDate.Controls.Add(this.ToDatePicker);
            this.panelDate.Controls.Add(this.ToDateLabel);
            this.panelDate.Controls.Add(this.FromDatePicker);
            this.panelDate.Controls.Add(this.FromDateLabel);
            this.panelDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDate.Location = new System.Drawing.Point(238, 30);
            this.panelDate.Margin = new System.Windows.Forms.Padding(0);
            this.panelDate.Name = "panelDate";
            this.panelDate.Size = new System.Drawing.Size(309, 30);
            this.panelDate.TabIndex = 5;
            // 
            // ToDatePicker
            // 
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDatePicker.Location = new System.Drawing.Point(188, 4);
            this.ToDatePicker.Name = "ToDatePicker";
            this.ToDatePicker.Size = new System.Drawing.Size(97, 20);
            this.ToDatePicker.TabIndex = 1;
            // 
            // ToDateLabel
            // 
            this.ToDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ToDateLabel.AutoSize = true;
            this.ToDateLabel.Location = new System.Drawing.Point(164, 9);
            this.ToDateLabel.Name = "ToDateLabel";
            this.ToDateLabel.Size = new System.Drawing.Size(20, 13);
            this.ToDateLabel.TabIndex = 0;
            this.ToDateLabel.Text = "To";
            // 
            // FromDatePicker
            // 
            this.FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDatePicker.Location = new System.Drawing.Point(63, 4);
            this.FromDatePicker.Name = "FromDatePicker";
            this.FromDatePicker.Size = new System.Drawing.Size(97, 20);
            this.FromDatePicker.TabIndex = 1;
            // 
            // FromDateLabel
            // 
            this.FromDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FromDateLabel.AutoSize = true;
            this.FromDateLabel.Location = new System.Drawing.Point(30, 9);
            this.FromDateLabel.Name = "FromDateLabel";
            this.FromDateLabel.Size = new System.Drawing.Size(30, 13);
            this.FromDateLabel.TabIndex = 0;
            this.FromDateLabel.Text = "From";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Status";
            // 
            // comboStatus
            // 
            this.comboStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStatus.FormattingEnabled = true;
            this.comboStatus.Location = new System.Drawing.Point(81, 4);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Size = new System.Drawing.Size(134, 21);
            this.comboStatus.TabIndex = 4;
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(27, 38);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(81, 34);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(134, 21);
            this.comboLocation.TabIndex = 4;
            // 
            // checkDateFilter
            // 
            this.checkDateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkDateFilter.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.checkDateFilter, 2);
            this.checkDateFilter.Location = new System.Drawing.Point(241, 6);
            this.checkDateFilter.Name = "checkDateFilter";
            this.checkDateFilter.Size = new System.Drawing.Size(212, 17);
            this.checkDateFilter.TabIndex = 6;
            this.checkDateFilter.Text = "Filter By Date";
            this.checkDateFilter.UseVisualStyleBackColor = true;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aPUDATEDataGridViewTextBoxColumn,
            this.fLIGHTDataGridViewTextBoxColumn,
            this.pUBYDataGridViewTextBoxColumn,
            this.pUFROMDataGridViewTextBoxColumn,
            this.pUTODataGridViewTextBoxColumn,
            this.sTATUSNODataGridViewTextBoxColumn,
            this.nOTESDataGridViewTextBoxColumn,
            this.sTUDNOTEXTDataGridViewTextBoxColumn,
            this.fNAMEDataGridViewTextBoxColumn,
            this.mNAMEDataGridViewTextBoxColumn,
            this.lNAMEDataGridViewTextBoxColumn});
            this.dataGrid.DataSource = this.aIRPORTBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = StarsDataGridViewIdentifiers.AirportTransferSearch;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 20;
            this.dataGrid.RowTemplate.ReadOnly = true;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(618, 274);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            // 
            // aPUDATEDataGridViewTextBoxColumn
            // 
            this.aPUDATEDataGridViewTextBoxColumn.DataPropertyName = "APU_DATE";
            dataGridViewCellStyle2.Format = "g";
            this.aPUDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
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
            // sTATUSNODataGridViewTextBoxColumn
            // 
            this.sTATUSNODataGridViewTextBoxColumn.DataPropertyName = "STATUS_NO";
            this.sTATUSNODataGridViewTextBoxColumn.HeaderText = "Status";
            this.sTATUSNODataGridViewTextBoxColumn.Name = "sTATUSNODataGridViewTextBoxColumn";
            this.sTATUSNODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nOTESDataGridViewTextBoxColumn
            // 
            this.nOTESDataGridViewTextBoxColumn.DataPropertyName = "NOTES";
            this.nOTESDataGridViewTextBoxColumn.HeaderText = "Notes";
            this.nOTESDataGridViewTextBoxColumn.Name = "nOTESDataGridViewTextBoxColumn";
            this.nOTESDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sTUDNOTEXTDataGridViewTextBoxColumn
            // 
            this.sTUDNOTEXTDataGridViewTextBoxColumn.DataPropertyName = "STUD_NO_TEXT";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.HeaderText = "Student No";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.Name = "sTUDNOTEXTDataGridViewTextBoxColumn";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fNAMEDataGridViewTextBoxColumn
            // 
            this.fNAMEDataGridViewTextBoxColumn.DataPropertyName = "FNAME";
            this.fNAMEDataGridViewTextBoxColumn.HeaderText = "First Name";
            this.fNAMEDataGridViewTextBoxColumn.Name = "fNAMEDataGridViewTextBoxColumn";
            this.fNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mNAMEDataGridViewTextBoxColumn
            // 
            this.mNAMEDataGridViewTextBoxColumn.DataPropertyName = "MNAME";
            this.mNAMEDataGridViewTextBoxColumn.HeaderText = "Middle Name";
            this.mNAMEDataGridViewTextBoxColumn.Name = "mNAMEDataGridViewTextBoxColumn";
            this.mNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lNAMEDataGridViewTextBoxColumn
            // 
            this.lNAMEDataGridViewTextBoxColumn.DataPropertyName = "LNAME";
            this.lNAMEDataGridViewTextBoxColumn.HeaderText = "Last Name";
            this.lNAMEDataGridViewTextBoxColumn.Name = "lNAMEDataGridViewTextBoxColumn";
            this.lNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aIRPORTBindingSource
            // 
            this.aIRPORTBindingSource.DataMember = "AIRPORT";
            this.aIRPORTBindingSource.DataSource = this.airportTransfer;
            // 
            // airportTransfer
            // 
            this.airportTransfer.DataSetName = "AirportTransfer";
            this.airportTransfer.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // aIRPORTTableAdapter
            // 
            this.aIRPORTTableAdapter.ClearBeforeFill = true;
            // 
            // AirportTransferSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(742, 371);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 240);
            this.Name = "AirportTransferSearchWindow";
            this.Text = "Airport Transfer Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panelDate.ResumeLayout(false);
            this.panelDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aIRPORTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.airportTransfer)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private StarsDataGridView dataGrid;
        private System.Windows.Forms.Panel panelDate;
        private System.Windows.Forms.Label FromDateLabel;
        private AdvancedDateTimePicker ToDatePicker;
        private System.Windows.Forms.Label ToDateLabel;
        private AdvancedDateTimePicker FromDatePicker;
        private System.Windows.Forms.ComboBox comboStatus;
        private System.Windows.Forms.CheckBox checkDateFilter;
        private SelnoVel.Stars.DataSets.AirportTransfer airportTransfer;
        private UIThreadSafeBindingSource aIRPORTBindingSource;
        private SelnoVel.Stars.DataSets.AirportTransferTableAdapters.AIRPORTTableAdapter aIRPORTTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn aPUDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fLIGHTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pUBYDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pUFROMDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pUTODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTATUSNODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nOTESDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTUDNOTEXTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lNAMEDataGridViewTextBoxColumn;
    }
}
