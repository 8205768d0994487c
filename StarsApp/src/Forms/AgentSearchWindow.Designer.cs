namespace SelnoVel.Stars.Forms
{
    partial class AgentSearchWindow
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
            this.labelTextName = new System.Windows.Forms.Label();
            this.textName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelTextCode = new System.Windows.Forms.Label();
            this.textCode = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.labelComboCountry = new System.Windows.Forms.Label();
            this.comboCountry = new System.Windows.Forms.ComboBox();
            this.labelTextEmail = new System.Windows.Forms.Label();
            this.textEmail = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.SearchButton = new System.Windows.Forms.Button();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.cODEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aGENTNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOUNTRYNOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pHONEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wWWColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aGENTBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aGENTBindingSource)).BeginInit();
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
            this.tableLayoutPanel4.Controls.Add(this.labelTextName, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textName, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextCode, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.textCode, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelComboCountry, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboCountry, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextEmail, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.textEmail, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.SearchButton, 6, 1);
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
            this.textCode.TabIndex = 1;
            this.textCode.Size = new System.Drawing.Size(121, 20);
            this.textCode.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // labelComboCountry
            // 
            this.labelComboCountry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboCountry.AutoSize = true;
            this.labelComboCountry.Name = "labelComboCountry";
            this.labelComboCountry.Text = "Country";
            // 
            // comboCountry
            // 
            this.comboCountry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboCountry.Name = "comboCountry";
            this.comboCountry.TabIndex = 2;
            this.comboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCountry.FormattingEnabled = true;
            this.comboCountry.Size = new System.Drawing.Size(121, 21);
            // 
            // labelTextEmail
            // 
            this.labelTextEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextEmail.AutoSize = true;
            this.labelTextEmail.Name = "labelTextEmail";
            this.labelTextEmail.Text = "Email";
            // 
            // textEmail
            // 
            this.textEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEmail.Name = "textEmail";
            this.textEmail.TabIndex = 3;
            this.textEmail.Size = new System.Drawing.Size(121, 20);
            this.textEmail.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(64, 23);
            this.ClearButton.TabIndex = 4;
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
            this.cODEColumn,
            this.aGENTNAMEColumn,
            this.cOUNTRYNOColumn,
            this.pHONEColumn,
            this.eMAILColumn,
            this.wWWColumn});
            this.dataGrid.DataSource = this.aGENTBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.AgentSearch;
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
            // aGENTNAMEColumn
            // 
            this.aGENTNAMEColumn.DataPropertyName = "AGENT_NAME";
            this.aGENTNAMEColumn.HeaderText = "Name";
            this.aGENTNAMEColumn.Name = "aGENTNAMEColumn";
            this.aGENTNAMEColumn.ReadOnly = true;
            // 
            // cOUNTRYNOColumn
            // 
            this.cOUNTRYNOColumn.DataPropertyName = "COUNTRY_NO";
            this.cOUNTRYNOColumn.HeaderText = "Country";
            this.cOUNTRYNOColumn.Name = "cOUNTRYNOColumn";
            this.cOUNTRYNOColumn.ReadOnly = true;
            // 
            // pHONEColumn
            // 
            this.pHONEColumn.DataPropertyName = "PHONE";
            this.pHONEColumn.HeaderText = "Phone";
            this.pHONEColumn.Name = "pHONEColumn";
            this.pHONEColumn.ReadOnly = true;
            // 
            // eMAILColumn
            // 
            this.eMAILColumn.DataPropertyName = "EMAIL";
            this.eMAILColumn.HeaderText = "Email";
            this.eMAILColumn.Name = "eMAILColumn";
            this.eMAILColumn.ReadOnly = true;
            // 
            // wWWColumn
            // 
            this.wWWColumn.DataPropertyName = "WWW";
            this.wWWColumn.HeaderText = "Web";
            this.wWWColumn.Name = "wWWColumn";
            this.wWWColumn.ReadOnly = true;

            // 
            // AgentSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "AgentSearchWindow";
            this.Text = "Agent Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aGENTBindingSource)).EndInit();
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
        private System.Windows.Forms.Label labelTextCode;
        private SelnoVel.Stars.EnterSensitiveTextBox textCode;
        private System.Windows.Forms.Label labelComboCountry;
        private System.Windows.Forms.ComboBox comboCountry;
        private System.Windows.Forms.Label labelTextEmail;
        private SelnoVel.Stars.EnterSensitiveTextBox textEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn cODEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aGENTNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOUNTRYNOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pHONEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eMAILColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wWWColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource aGENTBindingSource;
    }
}
