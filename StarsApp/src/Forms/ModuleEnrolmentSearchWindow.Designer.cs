namespace SelnoVel.Stars.Forms
{
    partial class ModuleEnrolmentSearchWindow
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
            System.Windows.Forms.DataGridViewCellStyle cellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextSNo = new System.Windows.Forms.Label();
            this.textSNo = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextFName = new System.Windows.Forms.Label();
            this.textFName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextMName = new System.Windows.Forms.Label();
            this.textMName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextLName = new System.Windows.Forms.Label();
            this.textLName = new SelnoVel.Stars.EnterSensitiveTextBox();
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
            this.sTUDNOTEXTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOURSENAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRTNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNDDATEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aGENTNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lOCATIONNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mODULEENROLBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mODULEENROLBindingSource)).BeginInit();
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
            this.tableLayoutPanel4.Controls.Add(this.labelTextSNo, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textSNo, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextFName, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.textFName, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextMName, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.textMName, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextLName, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.textLName, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelComboLocation, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelComboDateOption, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboDateOption, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelFromDatePicker, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.FromDatePicker, 5, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelToDatePicker, 6, 1);
            this.tableLayoutPanel4.Controls.Add(this.ToDatePicker, 7, 1);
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
            this.textSNo.TabIndex = 0;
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
            this.textFName.TabIndex = 1;
            this.textFName.Size = new System.Drawing.Size(121, 20);
            this.textFName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelTextMName
            // 
            this.labelTextMName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextMName.AutoSize = true;
            this.labelTextMName.Name = "labelTextMName";
            this.labelTextMName.Text = "Middle Name";
            // 
            // textMName
            // 
            this.textMName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textMName.Name = "textMName";
            this.textMName.TabIndex = 2;
            this.textMName.Size = new System.Drawing.Size(121, 20);
            this.textMName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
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
            this.comboLocation.TabIndex = 4;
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
            this.comboDateOption.TabIndex = 5;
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
            this.FromDatePicker.TabIndex = 6;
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
            this.ToDatePicker.TabIndex = 7;
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDatePicker.Size = new System.Drawing.Size(121, 20);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(64, 23);
            this.ClearButton.TabIndex = 8;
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
            this.sTUDNOTEXTColumn,
            this.fNAMEColumn,
            this.lNAMEColumn,
            this.cOURSENAMEColumn,
            this.cRTNAMEColumn,
            this.sTDATEColumn,
            this.eNDDATEColumn,
            this.aGENTNAMEColumn,
            this.eMAILColumn,
            this.lOCATIONNOColumn});
            this.dataGrid.DataSource = this.mODULEENROLBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.ModuleEnrolSearch;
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
            // sTUDNOTEXTColumn
            // 
            this.sTUDNOTEXTColumn.DataPropertyName = "STUD_NO_TEXT";
            this.sTUDNOTEXTColumn.HeaderText = "Student No";
            this.sTUDNOTEXTColumn.Name = "sTUDNOTEXTColumn";
            this.sTUDNOTEXTColumn.ReadOnly = true;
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
            // cOURSENAMEColumn
            // 
            this.cOURSENAMEColumn.DataPropertyName = "COURSE_NAME";
            this.cOURSENAMEColumn.HeaderText = "Course";
            this.cOURSENAMEColumn.Name = "cOURSENAMEColumn";
            this.cOURSENAMEColumn.ReadOnly = true;
            // 
            // cRTNAMEColumn
            // 
            this.cRTNAMEColumn.DataPropertyName = "CRT_NAME";
            this.cRTNAMEColumn.HeaderText = "Faculty";
            this.cRTNAMEColumn.Name = "cRTNAMEColumn";
            this.cRTNAMEColumn.ReadOnly = true;
            // 
            // sTDATEColumn
            // 
            cellStyle5.Format = "d";
            this.sTDATEColumn.DefaultCellStyle = cellStyle5;
            this.sTDATEColumn.DataPropertyName = "ST_DATE";
            this.sTDATEColumn.HeaderText = "Start";
            this.sTDATEColumn.Name = "sTDATEColumn";
            this.sTDATEColumn.ReadOnly = true;
            // 
            // eNDDATEColumn
            // 
            cellStyle6.Format = "d";
            this.eNDDATEColumn.DefaultCellStyle = cellStyle6;
            this.eNDDATEColumn.DataPropertyName = "END_DATE";
            this.eNDDATEColumn.HeaderText = "End";
            this.eNDDATEColumn.Name = "eNDDATEColumn";
            this.eNDDATEColumn.ReadOnly = true;
            // 
            // aGENTNAMEColumn
            // 
            this.aGENTNAMEColumn.DataPropertyName = "AGENT_NAME";
            this.aGENTNAMEColumn.HeaderText = "Agent";
            this.aGENTNAMEColumn.Name = "aGENTNAMEColumn";
            this.aGENTNAMEColumn.ReadOnly = true;
            // 
            // eMAILColumn
            // 
            this.eMAILColumn.DataPropertyName = "EMAIL";
            this.eMAILColumn.HeaderText = "Email";
            this.eMAILColumn.Name = "eMAILColumn";
            this.eMAILColumn.ReadOnly = true;
            // 
            // lOCATIONNOColumn
            // 
            this.lOCATIONNOColumn.DataPropertyName = "LOCATION_NO";
            this.lOCATIONNOColumn.HeaderText = "Location";
            this.lOCATIONNOColumn.Name = "lOCATIONNOColumn";
            this.lOCATIONNOColumn.ReadOnly = true;

            // 
            // ModuleEnrolmentSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 480);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "ModuleEnrolmentSearchWindow";
            this.Text = "Module Enrolment Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mODULEENROLBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button SearchButton;
        private SelnoVel.Stars.StarsDataGridView dataGrid;
        private System.Windows.Forms.Label labelTextSNo;
        private SelnoVel.Stars.EnterSensitiveTextBox textSNo;
        private System.Windows.Forms.Label labelTextFName;
        private SelnoVel.Stars.EnterSensitiveTextBox textFName;
        private System.Windows.Forms.Label labelTextMName;
        private SelnoVel.Stars.EnterSensitiveTextBox textMName;
        private System.Windows.Forms.Label labelTextLName;
        private SelnoVel.Stars.EnterSensitiveTextBox textLName;
        private System.Windows.Forms.Label labelComboLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Label labelComboDateOption;
        private System.Windows.Forms.ComboBox comboDateOption;
        private System.Windows.Forms.Label labelFromDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker FromDatePicker;
        private System.Windows.Forms.Label labelToDatePicker;
        private SelnoVel.Stars.AdvancedDateTimePicker ToDatePicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTUDNOTEXTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOURSENAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRTNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eNDDATEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aGENTNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eMAILColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lOCATIONNOColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource mODULEENROLBindingSource;
    }
}
