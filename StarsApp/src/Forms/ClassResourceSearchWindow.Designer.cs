namespace SelnoVel.Stars.Forms
{
    partial class ClassResourceSearchWindow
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

            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextCode = new System.Windows.Forms.Label();
            this.textCode = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelComboLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.checkInactive = new System.Windows.Forms.CheckBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.lOCATIONNOColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.langClasses = new SelnoVel.Stars.DataSets.LangClasses();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.langClasses)).BeginInit();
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
            this.tableLayoutPanel4.Controls.Add(this.labelComboLocation, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.checkInactive, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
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
            this.textCode.TextChanged += new System.EventHandler(this.textCode_TextChanged);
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
            this.comboLocation.TabIndex = 1;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Size = new System.Drawing.Size(121, 21);
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // checkInactive
            // 
            this.checkInactive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkInactive.Name = "checkInactive";
            this.checkInactive.TabIndex = 2;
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
            this.ClearButton.TabIndex = 3;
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
            this.dataGrid.Columns.AddRange(this._tableColumns);
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lOCATIONNOColumn,
            this._statusColumn});
            this.dataGrid.DataSource = this.bindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = this._identifier;
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = false;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 18;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.TabIndex = 3;
            // 
            // lOCATIONNOColumn
            // 
            this.lOCATIONNOColumn.DataPropertyName = "LOCATION_NO";
            this.lOCATIONNOColumn.HeaderText = "Location";
            this.lOCATIONNOColumn.Name = "lOCATIONNOColumn";
            this.lOCATIONNOColumn.ReadOnly = false;
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = this._tableName;
            this.bindingSource.DataSource = this.langClasses;
            // 
            // langClasses
            // 
            this.langClasses.DataSetName = "LangClasses";
            this.langClasses.EnforceConstraints = false;
            // 
            // ClassResourceSearchWindow (named for the subclass)
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = this.GetType().Name;
            this.Text = this._noun + " Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.langClasses)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button ClearButton;
        private SelnoVel.Stars.StarsDataGridView dataGrid;
        private System.Windows.Forms.Label labelTextCode;
        private SelnoVel.Stars.EnterSensitiveTextBox textCode;
        private System.Windows.Forms.Label labelComboLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.CheckBox checkInactive;
        private System.Windows.Forms.DataGridViewComboBoxColumn lOCATIONNOColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource bindingSource;
        protected SelnoVel.Stars.DataSets.LangClasses langClasses;
    }
}
