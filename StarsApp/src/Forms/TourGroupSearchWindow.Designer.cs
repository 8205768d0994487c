namespace SelnoVel.Stars.Forms
{
    partial class TourGroupSearchWindow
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
            System.Windows.Forms.DataGridViewCellStyle cellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextName = new System.Windows.Forms.Label();
            this.textName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextAgent = new System.Windows.Forms.Label();
            this.textAgent = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelComboStatus = new System.Windows.Forms.Label();
            this.comboStatus = new System.Windows.Forms.ComboBox();
            this.labelComboLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.labelComboDateOption = new System.Windows.Forms.Label();
            this.comboDateOption = new System.Windows.Forms.ComboBox();
            this.labelFromDatePicker = new System.Windows.Forms.Label();
            this.FromDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.labelToDatePicker = new System.Windows.Forms.Label();
            this.ToDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.ClearButton = new System.Windows.Forms.Button();
            this.SearchButton = new System.Windows.Forms.Button();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.nAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aGENTNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNDDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOURSESTDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aCCOMSTDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTUDENTCOUNTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTATUSColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lOCATIONNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tOURGROUPSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPSBindingSource)).BeginInit();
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
            this.tableLayoutPanel4.Controls.Add(this.labelTextName, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textName, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextAgent, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.textAgent, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelComboStatus, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboStatus, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelComboLocation, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 7, 0);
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
            // labelTextName
            // 
            this.labelTextName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextName.AutoSize = true;
            this.labelTextName.Name = "labelTextName";
            this.labelTextName.Text = "Name";
            // 
            // textName
            // 
            this.textName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textName.Name = "textName";
            this.textName.TabIndex = 0;
            this.textName.Size = new System.Drawing.Size(121, 20);
            this.textName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelTextAgent
            // 
            this.labelTextAgent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAgent.AutoSize = true;
            this.labelTextAgent.Name = "labelTextAgent";
            this.labelTextAgent.Text = "Agent";
            // 
            // textAgent
            // 
            this.textAgent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textAgent.Name = "textAgent";
            this.textAgent.TabIndex = 1;
            this.textAgent.Size = new System.Drawing.Size(121, 20);
            this.textAgent.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelComboStatus
            // 
            this.labelComboStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboStatus.AutoSize = true;
            this.labelComboStatus.Name = "labelComboStatus";
            this.labelComboStatus.Text = "Status";
            // 
            // comboStatus
            // 
            this.comboStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.TabIndex = 2;
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStatus.FormattingEnabled = true;
            this.comboStatus.Size = new System.Drawing.Size(121, 21);
            // 
            // labelComboLocation
            // 
            this.labelComboLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboLocation.AutoSize = true;
            this.labelComboLocation.Name = "labelComboLocation";
            this.labelComboLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.TabIndex = 3;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Size = new System.Drawing.Size(121, 21);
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
            this.nAMEColumn,
            this.aGENTNAMEColumn,
            this.sTDATEColumn,
            this.eNDDATEColumn,
            this.cOURSESTDATEColumn,
            this.aCCOMSTDATEColumn,
            this.sTUDENTCOUNTColumn,
            this.sTATUSColumn,
            this.lOCATIONNOColumn});
            this.dataGrid.DataSource = this.tOURGROUPSBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.TourGroupSearch;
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
            // nAMEColumn
            // 
            this.nAMEColumn.DataPropertyName = "NAME";
            this.nAMEColumn.HeaderText = "Name";
            this.nAMEColumn.Name = "nAMEColumn";
            this.nAMEColumn.ReadOnly = true;
            // 
            // aGENTNAMEColumn
            // 
            this.aGENTNAMEColumn.DataPropertyName = "AGENT_NAME";
            this.aGENTNAMEColumn.HeaderText = "Agent";
            this.aGENTNAMEColumn.Name = "aGENTNAMEColumn";
            this.aGENTNAMEColumn.ReadOnly = true;
            // 
            // sTDATEColumn
            // 
            cellStyle2.Format = "d";
            this.sTDATEColumn.DefaultCellStyle = cellStyle2;
            this.sTDATEColumn.DataPropertyName = "ST_DATE";
            this.sTDATEColumn.HeaderText = "Start";
            this.sTDATEColumn.Name = "sTDATEColumn";
            this.sTDATEColumn.ReadOnly = true;
            // 
            // eNDDATEColumn
            // 
            cellStyle3.Format = "d";
            this.eNDDATEColumn.DefaultCellStyle = cellStyle3;
            this.eNDDATEColumn.DataPropertyName = "END_DATE";
            this.eNDDATEColumn.HeaderText = "End";
            this.eNDDATEColumn.Name = "eNDDATEColumn";
            this.eNDDATEColumn.ReadOnly = true;
            // 
            // cOURSESTDATEColumn
            // 
            cellStyle4.Format = "d";
            this.cOURSESTDATEColumn.DefaultCellStyle = cellStyle4;
            this.cOURSESTDATEColumn.DataPropertyName = "COURSE_ST_DATE";
            this.cOURSESTDATEColumn.HeaderText = "Course Start";
            this.cOURSESTDATEColumn.Name = "cOURSESTDATEColumn";
            this.cOURSESTDATEColumn.ReadOnly = true;
            // 
            // aCCOMSTDATEColumn
            // 
            cellStyle5.Format = "d";
            this.aCCOMSTDATEColumn.DefaultCellStyle = cellStyle5;
            this.aCCOMSTDATEColumn.DataPropertyName = "ACCOM_ST_DATE";
            this.aCCOMSTDATEColumn.HeaderText = "Accom. Start";
            this.aCCOMSTDATEColumn.Name = "aCCOMSTDATEColumn";
            this.aCCOMSTDATEColumn.ReadOnly = true;
            // 
            // sTUDENTCOUNTColumn
            // 
            this.sTUDENTCOUNTColumn.DataPropertyName = "STUDENT_COUNT";
            this.sTUDENTCOUNTColumn.HeaderText = "Students";
            this.sTUDENTCOUNTColumn.Name = "sTUDENTCOUNTColumn";
            this.sTUDENTCOUNTColumn.ReadOnly = true;
            // 
            // sTATUSColumn
            // 
            this.sTATUSColumn.DataPropertyName = "STATUS";
            this.sTATUSColumn.HeaderText = "Status";
            this.sTATUSColumn.Name = "sTATUSColumn";
            this.sTATUSColumn.ReadOnly = true;
            // 
            // lOCATIONNOColumn
            // 
            this.lOCATIONNOColumn.DataPropertyName = "LOCATION_NO";
            this.lOCATIONNOColumn.HeaderText = "Location";
            this.lOCATIONNOColumn.Name = "lOCATIONNOColumn";
            this.lOCATIONNOColumn.ReadOnly = true;

            // 
            // TourGroupSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 480);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "TourGroupSearchWindow";
            this.Text = "Tour Group Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOURGROUPSBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button SearchButton;
        private SelnoVel.Stars.StarsDataGridView dataGrid;
        private System.Windows.Forms.Label labelTextName;
        private SelnoVel.Stars.EnterSensitiveTextBox textName;
        private System.Windows.Forms.Label labelTextAgent;
        private SelnoVel.Stars.EnterSensitiveTextBox textAgent;
        private System.Windows.Forms.Label labelComboStatus;
        private System.Windows.Forms.ComboBox comboStatus;
        private System.Windows.Forms.Label labelComboLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Label labelComboDateOption;
        private System.Windows.Forms.ComboBox comboDateOption;
        private System.Windows.Forms.Label labelFromDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker FromDatePicker;
        private System.Windows.Forms.Label labelToDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker ToDatePicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn nAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aGENTNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eNDDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOURSESTDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aCCOMSTDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTUDENTCOUNTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTATUSColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lOCATIONNOColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource tOURGROUPSBindingSource;
    }
}
