namespace SelnoVel.Stars.Forms
{
    partial class FeeSearchWindow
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
            System.Windows.Forms.DataGridViewCellStyle cellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextCode = new System.Windows.Forms.Label();
            this.textCode = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextName = new System.Windows.Forms.Label();
            this.textName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelComboType = new System.Windows.Forms.Label();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.labelComboLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.checkInactive = new System.Windows.Forms.CheckBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.cODEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tYPENOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rATE1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rATE2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRTNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lOCATIONNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTATUSNOColumn = new SelnoVel.Stars.FixedDataGridViewCheckBoxColumn();
            this.pRODUCTBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRODUCTBindingSource)).BeginInit();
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
            this.tableLayoutPanel4.Controls.Add(this.labelTextCode, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textCode, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextName, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.textName, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelComboType, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboType, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelComboLocation, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.checkInactive, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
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
            // labelTextCode
            // 
            this.labelTextCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextCode.AutoSize = true;
            this.labelTextCode.Name = "labelTextCode";
            this.labelTextCode.Text = "Code";
            // 
            // textCode
            // 
            this.textCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCode.Name = "textCode";
            this.textCode.TabIndex = 0;
            this.textCode.Size = new System.Drawing.Size(121, 20);
            this.textCode.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            this.textCode.TextChanged += new System.EventHandler(this.textCode_TextChanged);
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
            this.textName.TabIndex = 1;
            this.textName.Size = new System.Drawing.Size(121, 20);
            this.textName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            this.textName.TextChanged += new System.EventHandler(this.textName_TextChanged);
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
            this.comboType.TabIndex = 2;
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Size = new System.Drawing.Size(121, 21);
            this.comboType.SelectedIndexChanged += new System.EventHandler(this.comboType_SelectedIndexChanged);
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
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // checkInactive
            // 
            this.checkInactive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkInactive.Name = "checkInactive";
            this.checkInactive.TabIndex = 4;
            this.checkInactive.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.checkInactive, 2);
            this.checkInactive.Text = "Show Inactive";
            this.checkInactive.UseVisualStyleBackColor = true;
            this.checkInactive.CheckedChanged += new System.EventHandler(this.checkInactive_CheckedChanged);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(64, 23);
            this.ClearButton.TabIndex = 5;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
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
            this.cODEColumn,
            this.nAMEColumn,
            this.tYPENOColumn,
            this.rATE1Column,
            this.rATE2Column,
            this.cRTNAMEColumn,
            this.lOCATIONNOColumn,
            this.sTATUSNOColumn});
            this.dataGrid.DataSource = this.pRODUCTBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.FeeSearch;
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
            // cODEColumn
            // 
            this.cODEColumn.DataPropertyName = "CODE";
            this.cODEColumn.HeaderText = "Code";
            this.cODEColumn.Name = "cODEColumn";
            this.cODEColumn.ReadOnly = true;
            // 
            // nAMEColumn
            // 
            this.nAMEColumn.DataPropertyName = "NAME";
            this.nAMEColumn.HeaderText = "Name";
            this.nAMEColumn.Name = "nAMEColumn";
            this.nAMEColumn.ReadOnly = true;
            // 
            // tYPENOColumn
            // 
            this.tYPENOColumn.DataPropertyName = "TYPE_NO";
            this.tYPENOColumn.HeaderText = "Type";
            this.tYPENOColumn.Name = "tYPENOColumn";
            this.tYPENOColumn.ReadOnly = true;
            // 
            // rATE1Column
            // 
            cellStyle3.Format = "C";
            this.rATE1Column.DefaultCellStyle = cellStyle3;
            this.rATE1Column.DataPropertyName = "RATE_1";
            this.rATE1Column.HeaderText = "Cost";
            this.rATE1Column.Name = "rATE1Column";
            this.rATE1Column.ReadOnly = true;
            // 
            // rATE2Column
            // 
            cellStyle4.Format = "C";
            this.rATE2Column.DefaultCellStyle = cellStyle4;
            this.rATE2Column.DataPropertyName = "RATE_2";
            this.rATE2Column.HeaderText = "Alt. Cost";
            this.rATE2Column.Name = "rATE2Column";
            this.rATE2Column.ReadOnly = true;
            // 
            // cRTNAMEColumn
            // 
            this.cRTNAMEColumn.DataPropertyName = "CRT_NAME";
            this.cRTNAMEColumn.HeaderText = "Faculty";
            this.cRTNAMEColumn.Name = "cRTNAMEColumn";
            this.cRTNAMEColumn.ReadOnly = true;
            // 
            // lOCATIONNOColumn
            // 
            this.lOCATIONNOColumn.DataPropertyName = "LOCATION_NO";
            this.lOCATIONNOColumn.HeaderText = "Location";
            this.lOCATIONNOColumn.Name = "lOCATIONNOColumn";
            this.lOCATIONNOColumn.ReadOnly = true;
            // 
            // sTATUSNOColumn
            // 
            this.sTATUSNOColumn.DataPropertyName = "STATUS_NO";
            this.sTATUSNOColumn.HeaderText = "Active";
            this.sTATUSNOColumn.Name = "sTATUSNOColumn";
            this.sTATUSNOColumn.ReadOnly = true;
            this.sTATUSNOColumn.TrueValue = 1;
            this.sTATUSNOColumn.FalseValue = 2;

            // 
            // FeeSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "FeeSearchWindow";
            this.Text = "Fee Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRODUCTBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button ClearButton;
        private SelnoVel.Stars.StarsDataGridView dataGrid;
        private System.Windows.Forms.Label labelTextCode;
        private SelnoVel.Stars.EnterSensitiveTextBox textCode;
        private System.Windows.Forms.Label labelTextName;
        private SelnoVel.Stars.EnterSensitiveTextBox textName;
        private System.Windows.Forms.Label labelComboType;
        private System.Windows.Forms.ComboBox comboType;
        private System.Windows.Forms.Label labelComboLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.CheckBox checkInactive;
        private System.Windows.Forms.DataGridViewTextBoxColumn cODEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tYPENOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rATE1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn rATE2Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRTNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lOCATIONNOColumn;
        private SelnoVel.Stars.FixedDataGridViewCheckBoxColumn sTATUSNOColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource pRODUCTBindingSource;
    }
}
