namespace SelnoVel.Stars.Forms
{
    partial class TemplateConfigurationWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Offers");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Enrolments");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Students");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Receipts");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Student");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Provider");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Accommodation", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Airport Transfers");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Agents");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateConfigurationWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.dataGridSingleSelectionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DataGridDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridMultipleSelectionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DataGridDeleteMultipleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemConfiguration = new SelnoVel.Stars.DataSets.SystemConfiguration();
            this.fixedDataGridViewCheckBoxColumn1 = new FixedDataGridViewCheckBoxColumn();
            this.fixedDataGridViewCheckBoxColumn2 = new FixedDataGridViewCheckBoxColumn();
            this.WordTemplatesGroup = new System.Windows.Forms.GroupBox();
            this.WordTemplatesData = new System.Windows.Forms.DataGridView();
            this.tEMPLATENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wORDNAMEDataGridViewTextBoxColumn = new DataGridViewFileSelectColumn();
            this.templateDownloadButtonColumn = new DataGridViewDisableableButtonColumn();
            this.tEMPLATENODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tEMPLATETYPEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tEMPLATEDESCDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lOCATIONNODataGridViewTextBoxColumn = new FixedDataGridViewComboBoxColumn();
            this.lOCATIONBindingSource1 = new UIThreadSafeBindingSource(this.components);
            this.WARNING_MESSAGETextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoSaveToDocumentsColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AutoSaveFormatColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.WordTemplatesBindingSource = new UIThreadSafeBindingSource(this.components);
            this.lOCATIONTableAdapter = new SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.LOCATIONTableAdapter();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.dataGridSingleSelectionContextMenu.SuspendLayout();
            this.dataGridMultipleSelectionContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.systemConfiguration)).BeginInit();
            this.WordTemplatesGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WordTemplatesData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lOCATIONBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WordTemplatesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(595, 385);
            this.OKButton.Margin = new System.Windows.Forms.Padding(4);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(133, 28);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "Save and Close";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(736, 385);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 28);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView1.HideSelection = false;
            this.treeView1.HotTracking = true;
            this.treeView1.Location = new System.Drawing.Point(5, 9);
            this.treeView1.Margin = new System.Windows.Forms.Padding(4);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "WordOffer";
            treeNode1.Text = "Offers";
            treeNode2.Name = "WordEnrolStudent";
            treeNode2.Text = "Enrolments";
            treeNode3.Name = "WordStudent";
            treeNode3.Text = "Students";
            treeNode4.Name = "WordReceipt";
            treeNode4.Text = "Receipts";
            treeNode5.Name = "WordAccomodationStudent";
            treeNode5.Text = "Student";
            treeNode6.Name = "WordAccomodationProvider";
            treeNode6.Text = "Provider";
            treeNode7.Name = "Node52";
            treeNode7.Text = "Accommodation";
            treeNode8.Name = "WordTransfer";
            treeNode8.Text = "Airport Transfers";
            treeNode9.Name = "WordAgent";
            treeNode9.Text = "Agents";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode7,
            treeNode8,
            treeNode9});
            this.treeView1.Size = new System.Drawing.Size(177, 368);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // dataGridSingleSelectionContextMenu
            // 
            this.dataGridSingleSelectionContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dataGridSingleSelectionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataGridDeleteMenuItem});
            this.dataGridSingleSelectionContextMenu.Name = "dataGridContextMenu";
            this.dataGridSingleSelectionContextMenu.Size = new System.Drawing.Size(162, 30);
            // 
            // DataGridDeleteMenuItem
            // 
            this.DataGridDeleteMenuItem.Name = "DataGridDeleteMenuItem";
            this.DataGridDeleteMenuItem.Size = new System.Drawing.Size(161, 26);
            this.DataGridDeleteMenuItem.Text = "&Delete Row";
            this.DataGridDeleteMenuItem.Click += new System.EventHandler(this.DataGridDeleteMenuItem_Click);
            // 
            // dataGridMultipleSelectionContextMenu
            // 
            this.dataGridMultipleSelectionContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dataGridMultipleSelectionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataGridDeleteMultipleMenuItem});
            this.dataGridMultipleSelectionContextMenu.Name = "dataGridContextMenu";
            this.dataGridMultipleSelectionContextMenu.Size = new System.Drawing.Size(168, 30);
            // 
            // DataGridDeleteMultipleMenuItem
            // 
            this.DataGridDeleteMultipleMenuItem.Name = "DataGridDeleteMultipleMenuItem";
            this.DataGridDeleteMultipleMenuItem.Size = new System.Drawing.Size(167, 26);
            this.DataGridDeleteMultipleMenuItem.Text = "&Delete Rows";
            this.DataGridDeleteMultipleMenuItem.Click += new System.EventHandler(this.DataGridDeleteMultipleMenuItem_Click);
            // 
            // systemConfiguration
            // 
            this.systemConfiguration.DataSetName = "SystemConfiguration";
            this.systemConfiguration.EnforceConstraints = false;
            this.systemConfiguration.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fixedDataGridViewCheckBoxColumn1
            // 
            this.fixedDataGridViewCheckBoxColumn1.DataPropertyName = "STATUS";
            this.fixedDataGridViewCheckBoxColumn1.FalseValue = "1";
            this.fixedDataGridViewCheckBoxColumn1.HeaderText = "Active";
            this.fixedDataGridViewCheckBoxColumn1.Name = "fixedDataGridViewCheckBoxColumn1";
            this.fixedDataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fixedDataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.fixedDataGridViewCheckBoxColumn1.TrueValue = "0";
            this.fixedDataGridViewCheckBoxColumn1.Width = 180;
            // 
            // fixedDataGridViewCheckBoxColumn2
            // 
            this.fixedDataGridViewCheckBoxColumn2.DataPropertyName = "TRUST";
            this.fixedDataGridViewCheckBoxColumn2.FalseValue = "0";
            this.fixedDataGridViewCheckBoxColumn2.HeaderText = "Trust";
            this.fixedDataGridViewCheckBoxColumn2.Name = "fixedDataGridViewCheckBoxColumn2";
            this.fixedDataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fixedDataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.fixedDataGridViewCheckBoxColumn2.TrueValue = "1";
            this.fixedDataGridViewCheckBoxColumn2.Width = 120;
            // 
            // WordTemplatesGroup
            // 
            this.WordTemplatesGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WordTemplatesGroup.Controls.Add(this.WordTemplatesData);
            this.WordTemplatesGroup.Location = new System.Drawing.Point(190, 9);
            this.WordTemplatesGroup.Margin = new System.Windows.Forms.Padding(4);
            this.WordTemplatesGroup.Name = "WordTemplatesGroup";
            this.WordTemplatesGroup.Padding = new System.Windows.Forms.Padding(4);
            this.WordTemplatesGroup.Size = new System.Drawing.Size(646, 369);
            this.WordTemplatesGroup.TabIndex = 21;
            this.WordTemplatesGroup.TabStop = false;
            this.WordTemplatesGroup.Text = "Word Templates";
            // 
            // WordTemplatesData
            // 
            this.WordTemplatesData.AllowUserToResizeRows = false;
            this.WordTemplatesData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WordTemplatesData.AutoGenerateColumns = false;
            this.WordTemplatesData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.WordTemplatesData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tEMPLATENAMEDataGridViewTextBoxColumn,
            this.wORDNAMEDataGridViewTextBoxColumn,
            this.templateDownloadButtonColumn,
            this.tEMPLATENODataGridViewTextBoxColumn,
            this.tEMPLATETYPEDataGridViewTextBoxColumn,
            this.tEMPLATEDESCDataGridViewTextBoxColumn,
            this.lOCATIONNODataGridViewTextBoxColumn,
            this.WARNING_MESSAGETextBoxColumn,
            this.AutoSaveToDocumentsColumn,
            this.AutoSaveFormatColumn});
            this.WordTemplatesData.DataSource = this.WordTemplatesBindingSource;
            this.WordTemplatesData.Location = new System.Drawing.Point(8, 23);
            this.WordTemplatesData.Margin = new System.Windows.Forms.Padding(4);
            this.WordTemplatesData.Name = "WordTemplatesData";
            this.WordTemplatesData.RowHeadersWidth = 32;
            this.WordTemplatesData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.WordTemplatesData.RowTemplate.Height = 24;
            this.WordTemplatesData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WordTemplatesData.Size = new System.Drawing.Size(630, 338);
            this.WordTemplatesData.TabIndex = 0;
            this.WordTemplatesData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.WordTemplatesData_CellContentClick);
            this.WordTemplatesData.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.DataGrid_CellContextMenuStripNeeded);
            this.WordTemplatesData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.WordTemplatesData_CellValueChanged);
            this.WordTemplatesData.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.DataGrid_DefaultValuesNeeded);
            this.WordTemplatesData.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.WordTemplatesData_RowsAdded);
            // 
            // tEMPLATENAMEDataGridViewTextBoxColumn
            // 
            this.tEMPLATENAMEDataGridViewTextBoxColumn.DataPropertyName = "TEMPLATE_NAME";
            this.tEMPLATENAMEDataGridViewTextBoxColumn.HeaderText = "Descriptive Name";
            this.tEMPLATENAMEDataGridViewTextBoxColumn.MaxInputLength = 40;
            this.tEMPLATENAMEDataGridViewTextBoxColumn.Name = "tEMPLATENAMEDataGridViewTextBoxColumn";
            this.tEMPLATENAMEDataGridViewTextBoxColumn.Width = 197;
            // 
            // wORDNAMEDataGridViewTextBoxColumn
            // 
            this.wORDNAMEDataGridViewTextBoxColumn.AllowUserToChangePath = false;
            this.wORDNAMEDataGridViewTextBoxColumn.DataPropertyName = "WORD_NAME";
            dataGridViewCellStyle1.NullValue = null;
            this.wORDNAMEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.wORDNAMEDataGridViewTextBoxColumn.Filters = ((System.Collections.Generic.List<string>)(resources.GetObject("wORDNAMEDataGridViewTextBoxColumn.Filters")));
            this.wORDNAMEDataGridViewTextBoxColumn.HeaderText = "Filename";
            this.wORDNAMEDataGridViewTextBoxColumn.MaxInputLength = 250;
            this.wORDNAMEDataGridViewTextBoxColumn.Name = "wORDNAMEDataGridViewTextBoxColumn";
            this.wORDNAMEDataGridViewTextBoxColumn.OpenFileDialogFilterName = null;
            this.wORDNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.wORDNAMEDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.wORDNAMEDataGridViewTextBoxColumn.Width = 160;
            // 
            // templateDownloadButtonColumn
            // 
            this.templateDownloadButtonColumn.HeaderText = "Download";
            this.templateDownloadButtonColumn.Name = "templateDownloadButtonColumn";
            this.templateDownloadButtonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.templateDownloadButtonColumn.Text = "Download";
            this.templateDownloadButtonColumn.UseColumnTextForButtonValue = true;
            this.templateDownloadButtonColumn.Visible = false;
            // 
            // tEMPLATENODataGridViewTextBoxColumn
            // 
            this.tEMPLATENODataGridViewTextBoxColumn.DataPropertyName = "TEMPLATE_NO";
            this.tEMPLATENODataGridViewTextBoxColumn.HeaderText = "TEMPLATE_NO";
            this.tEMPLATENODataGridViewTextBoxColumn.Name = "tEMPLATENODataGridViewTextBoxColumn";
            this.tEMPLATENODataGridViewTextBoxColumn.Visible = false;
            // 
            // tEMPLATETYPEDataGridViewTextBoxColumn
            // 
            this.tEMPLATETYPEDataGridViewTextBoxColumn.DataPropertyName = "TEMPLATE_TYPE";
            dataGridViewCellStyle2.NullValue = null;
            this.tEMPLATETYPEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.tEMPLATETYPEDataGridViewTextBoxColumn.HeaderText = "TEMPLATE_TYPE";
            this.tEMPLATETYPEDataGridViewTextBoxColumn.Name = "tEMPLATETYPEDataGridViewTextBoxColumn";
            this.tEMPLATETYPEDataGridViewTextBoxColumn.Visible = false;
            // 
            // tEMPLATEDESCDataGridViewTextBoxColumn
            // 
            this.tEMPLATEDESCDataGridViewTextBoxColumn.DataPropertyName = "TEMPLATE_DESC";
            this.tEMPLATEDESCDataGridViewTextBoxColumn.HeaderText = "TEMPLATE_DESC";
            this.tEMPLATEDESCDataGridViewTextBoxColumn.Name = "tEMPLATEDESCDataGridViewTextBoxColumn";
            this.tEMPLATEDESCDataGridViewTextBoxColumn.Visible = false;
            // 
            // lOCATIONNODataGridViewTextBoxColumn
            // 
            this.lOCATIONNODataGridViewTextBoxColumn.DataPropertyName = "LOCATION_NO";
            this.lOCATIONNODataGridViewTextBoxColumn.DataSource = this.lOCATIONBindingSource1;
            dataGridViewCellStyle3.NullValue = "(All)";
            this.lOCATIONNODataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.lOCATIONNODataGridViewTextBoxColumn.DisplayMember = "LOCATION_CODE";
            this.lOCATIONNODataGridViewTextBoxColumn.FillWeight = 50F;
            this.lOCATIONNODataGridViewTextBoxColumn.HeaderText = "Location";
            this.lOCATIONNODataGridViewTextBoxColumn.Name = "lOCATIONNODataGridViewTextBoxColumn";
            this.lOCATIONNODataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lOCATIONNODataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.lOCATIONNODataGridViewTextBoxColumn.ValueMember = "LOCATION_NO";
            this.lOCATIONNODataGridViewTextBoxColumn.Width = 99;
            // 
            // lOCATIONBindingSource1
            // 
            this.lOCATIONBindingSource1.DataMember = "LOCATION";
            this.lOCATIONBindingSource1.DataSource = this.systemConfiguration;
            // 
            // WARNING_MESSAGETextBoxColumn
            // 
            this.WARNING_MESSAGETextBoxColumn.DataPropertyName = "WARNING_MESSAGE";
            this.WARNING_MESSAGETextBoxColumn.HeaderText = "Warning Message";
            this.WARNING_MESSAGETextBoxColumn.Name = "WARNING_MESSAGETextBoxColumn";
            this.WARNING_MESSAGETextBoxColumn.Width = 400;
            // 
            // AutoSaveToDocumentsColumn
            // 
            this.AutoSaveToDocumentsColumn.DataPropertyName = "AutoSaveToDocuments";
            this.AutoSaveToDocumentsColumn.HeaderText = "Auto-Save To Docs";
            this.AutoSaveToDocumentsColumn.Name = "AutoSaveToDocumentsColumn";
            this.AutoSaveToDocumentsColumn.ToolTipText = "Automatically save in the Document Store when exporting";
            this.AutoSaveToDocumentsColumn.Width = 150;
            // 
            // AutoSaveFormatColumn
            // 
            this.AutoSaveFormatColumn.DataPropertyName = "AutoSaveFormat";
            this.AutoSaveFormatColumn.HeaderText = "Save Format";
            this.AutoSaveFormatColumn.Name = "AutoSaveFormatColumn";
            this.AutoSaveFormatColumn.ToolTipText = "Format for auto-saved documents (PDF or Word)";
            this.AutoSaveFormatColumn.Width = 100;
            this.AutoSaveFormatColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            // 
            // WordTemplatesBindingSource
            // 
            this.WordTemplatesBindingSource.DataMember = "TEMPLATES";
            this.WordTemplatesBindingSource.DataSource = this.systemConfiguration;
            // 
            // lOCATIONTableAdapter
            // 
            this.lOCATIONTableAdapter.ClearBeforeFill = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // TemplateConfigurationWindow
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(852, 428);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.WordTemplatesGroup);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(706, 410);
            this.Name = "TemplateConfigurationWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Word Templates";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemConfiguration_FormClosing);
            this.dataGridSingleSelectionContextMenu.ResumeLayout(false);
            this.dataGridMultipleSelectionContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.systemConfiguration)).EndInit();
            this.WordTemplatesGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WordTemplatesData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lOCATIONBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WordTemplatesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ContextMenuStrip dataGridSingleSelectionContextMenu;
        private System.Windows.Forms.ToolStripMenuItem DataGridDeleteMenuItem;
        private System.Windows.Forms.ContextMenuStrip dataGridMultipleSelectionContextMenu;
        private System.Windows.Forms.ToolStripMenuItem DataGridDeleteMultipleMenuItem;
        private SelnoVel.Stars.DataSets.SystemConfiguration systemConfiguration;
        private FixedDataGridViewCheckBoxColumn fixedDataGridViewCheckBoxColumn1;
        private FixedDataGridViewCheckBoxColumn fixedDataGridViewCheckBoxColumn2;
        private System.Windows.Forms.GroupBox WordTemplatesGroup;
        private System.Windows.Forms.DataGridView WordTemplatesData;
        private UIThreadSafeBindingSource WordTemplatesBindingSource;
        private UIThreadSafeBindingSource lOCATIONBindingSource1;
        private SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.LOCATIONTableAdapter lOCATIONTableAdapter;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tEMPLATENAMEDataGridViewTextBoxColumn;
        private DataGridViewFileSelectColumn wORDNAMEDataGridViewTextBoxColumn;
        private DataGridViewDisableableButtonColumn templateDownloadButtonColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tEMPLATENODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tEMPLATETYPEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tEMPLATEDESCDataGridViewTextBoxColumn;
        private FixedDataGridViewComboBoxColumn lOCATIONNODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn WARNING_MESSAGETextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AutoSaveToDocumentsColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn AutoSaveFormatColumn;
    }
}
