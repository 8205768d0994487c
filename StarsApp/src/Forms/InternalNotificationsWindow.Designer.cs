namespace SelnoVel.Stars.Forms
{
    partial class InternalNotificationsWindow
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.colCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDiaryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiaryType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSummary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFromName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlaggedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiaryNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.dataGrid);
            this.TopSplit.Size = new System.Drawing.Size(1136, 117);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(1136, 150);
            this.MainSplit.SplitterDistance = 117;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(1036, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(1036, 32);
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
            this.colCheckBox,
            this.colDiaryDate,
            this.colDiaryType,
            this.colName,
            this.colSummary,
            this.colFromName,
            this.colFlaggedDate,
            this.colDiaryNo,
            this.colCustomerNo});
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 20;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(1009, 117);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellValueChanged);
            this.dataGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGrid_CurrentCellDirtyStateChanged);
            // 
            // colCheckBox
            // 
            this.colCheckBox.FillWeight = 30F;
            this.colCheckBox.HeaderText = "";
            this.colCheckBox.MinimumWidth = 30;
            this.colCheckBox.Name = "colCheckBox";
            // 
            // colDiaryDate
            // 
            this.colDiaryDate.DataPropertyName = "DIARY_DATE";
            dataGridViewCellStyle2.Format = "dd/MM/yyyy";
            this.colDiaryDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDiaryDate.FillWeight = 80F;
            this.colDiaryDate.HeaderText = "Date";
            this.colDiaryDate.Name = "colDiaryDate";
            this.colDiaryDate.ReadOnly = true;
            // 
            // colDiaryType
            // 
            this.colDiaryType.DataPropertyName = "DIARY_TYPE";
            this.colDiaryType.FillWeight = 60F;
            this.colDiaryType.HeaderText = "Type";
            this.colDiaryType.Name = "colDiaryType";
            this.colDiaryType.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "NAME";
            this.colName.FillWeight = 120F;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colSummary
            // 
            this.colSummary.DataPropertyName = "SUMMARY";
            this.colSummary.FillWeight = 200F;
            this.colSummary.HeaderText = "Summary";
            this.colSummary.Name = "colSummary";
            this.colSummary.ReadOnly = true;
            // 
            // colFromName
            // 
            this.colFromName.DataPropertyName = "FROM_NAME";
            this.colFromName.FillWeight = 100F;
            this.colFromName.HeaderText = "From";
            this.colFromName.Name = "colFromName";
            this.colFromName.ReadOnly = true;
            // 
            // colFlaggedDate
            // 
            this.colFlaggedDate.DataPropertyName = "FLAGGED_DATE";
            dataGridViewCellStyle3.Format = "dd/MM/yyyy HH:mm";
            this.colFlaggedDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFlaggedDate.FillWeight = 110F;
            this.colFlaggedDate.HeaderText = "Flagged";
            this.colFlaggedDate.Name = "colFlaggedDate";
            this.colFlaggedDate.ReadOnly = true;
            // 
            // colDiaryNo
            // 
            this.colDiaryNo.DataPropertyName = "DIARY_NO";
            this.colDiaryNo.HeaderText = "DIARY_NO";
            this.colDiaryNo.Name = "DIARY_NO";
            this.colDiaryNo.ReadOnly = true;
            this.colDiaryNo.Visible = false;
            // 
            // colCustomerNo
            // 
            this.colCustomerNo.DataPropertyName = "CUSTOMER_NO";
            this.colCustomerNo.HeaderText = "CUSTOMER_NO";
            this.colCustomerNo.Name = "CUSTOMER_NO";
            this.colCustomerNo.ReadOnly = true;
            this.colCustomerNo.Visible = false;
            // 
            // InternalNotificationsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1136, 150);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(600, 120);
            this.Name = "InternalNotificationsWindow";
            this.Text = "Internal Notifications";
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SelnoVel.Stars.StarsDataGridView dataGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiaryDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiaryType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFromName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlaggedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiaryNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomerNo;
    }
}
