namespace SelnoVel.Stars.Forms.Popups {
    partial class StudentSearchPopup {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LabelCustom2 = new System.Windows.Forms.Label();
            this.LabelCustom3 = new System.Windows.Forms.Label();
            this.LabelCustom4 = new System.Windows.Forms.Label();
            this.LabelCustom5 = new System.Windows.Forms.Label();
            this.textFName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textMName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textLName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textCustom2 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textCustom3 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textCustom4 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textCustom5 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textSNo = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.LabelCustom1 = new System.Windows.Forms.Label();
            this.textCustom1 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.LabelCustom6 = new System.Windows.Forms.Label();
            this.LabelCustom7 = new System.Windows.Forms.Label();
            this.LabelCustom8 = new System.Windows.Forms.Label();
            this.LabelCustom9 = new System.Windows.Forms.Label();
            this.LabelCustom10 = new System.Windows.Forms.Label();
            this.textCustom6 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textCustom7 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textCustom8 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textCustom9 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textCustom10 = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.SearchButton = new System.Windows.Forms.Button();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.eXTSTNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gENDERDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dOBDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM_10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTUDENTBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.studentSimple = new SelnoVel.Stars.DataSets.StudentSimple();
            this.sTUDENTTableAdapter = new SelnoVel.Stars.DataSets.StudentSimpleTableAdapters.STUDENTTableAdapter();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).BeginInit();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTUDENTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.studentSimple)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(8, 6);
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
            this.DataGridSplitter.Size = new System.Drawing.Size(728, 338);
            this.DataGridSplitter.SplitterDistance = 122;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.labelLocation, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom2, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom3, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom4, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom5, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.textFName, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.textMName, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.textLName, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.textCustom2, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.textCustom3, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.textCustom4, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.textCustom5, 3, 4);
            this.tableLayoutPanel4.Controls.Add(this.textSNo, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom1, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.textCustom1, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom6, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom7, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom8, 4, 2);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom9, 4, 3);
            this.tableLayoutPanel4.Controls.Add(this.LabelCustom10, 4, 4);
            this.tableLayoutPanel4.Controls.Add(this.textCustom6, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.textCustom7, 5, 1);
            this.tableLayoutPanel4.Controls.Add(this.textCustom8, 5, 2);
            this.tableLayoutPanel4.Controls.Add(this.textCustom9, 5, 3);
            this.tableLayoutPanel4.Controls.Add(this.textCustom10, 5, 4);
            this.tableLayoutPanel4.Controls.Add(this.SearchButton, 6, 3);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(728, 122);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(3, 102);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 17;
            this.labelLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(81, 99);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(121, 21);
            this.comboLocation.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Student No";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "First Name";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Middle Name";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Last Name";
            // 
            // LabelCustom2
            // 
            this.LabelCustom2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom2.AutoSize = true;
            this.LabelCustom2.Location = new System.Drawing.Point(221, 29);
            this.LabelCustom2.Name = "LabelCustom2";
            this.LabelCustom2.Size = new System.Drawing.Size(51, 13);
            this.LabelCustom2.TabIndex = 0;
            this.LabelCustom2.Text = "Custom 2";
            // 
            // LabelCustom3
            // 
            this.LabelCustom3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom3.AutoSize = true;
            this.LabelCustom3.Location = new System.Drawing.Point(221, 53);
            this.LabelCustom3.Name = "LabelCustom3";
            this.LabelCustom3.Size = new System.Drawing.Size(51, 13);
            this.LabelCustom3.TabIndex = 0;
            this.LabelCustom3.Text = "Custom 3";
            // 
            // LabelCustom4
            // 
            this.LabelCustom4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom4.AutoSize = true;
            this.LabelCustom4.Location = new System.Drawing.Point(221, 77);
            this.LabelCustom4.Name = "LabelCustom4";
            this.LabelCustom4.Size = new System.Drawing.Size(51, 13);
            this.LabelCustom4.TabIndex = 0;
            this.LabelCustom4.Text = "Custom 4";
            // 
            // LabelCustom5
            // 
            this.LabelCustom5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom5.AutoSize = true;
            this.LabelCustom5.Location = new System.Drawing.Point(221, 102);
            this.LabelCustom5.Name = "LabelCustom5";
            this.LabelCustom5.Size = new System.Drawing.Size(51, 13);
            this.LabelCustom5.TabIndex = 0;
            this.LabelCustom5.Text = "Custom 5";
            // 
            // textFName
            // 
            this.textFName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textFName.Location = new System.Drawing.Point(81, 27);
            this.textFName.Name = "textFName";
            this.textFName.Size = new System.Drawing.Size(121, 20);
            this.textFName.TabIndex = 1;
            this.textFName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textMName
            // 
            this.textMName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textMName.Location = new System.Drawing.Point(81, 51);
            this.textMName.Name = "textMName";
            this.textMName.Size = new System.Drawing.Size(121, 20);
            this.textMName.TabIndex = 2;
            this.textMName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textLName
            // 
            this.textLName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textLName.Location = new System.Drawing.Point(81, 75);
            this.textLName.Name = "textLName";
            this.textLName.Size = new System.Drawing.Size(121, 20);
            this.textLName.TabIndex = 3;
            this.textLName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textCustom2
            // 
            this.textCustom2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom2.Location = new System.Drawing.Point(299, 27);
            this.textCustom2.Name = "textCustom2";
            this.textCustom2.Size = new System.Drawing.Size(121, 20);
            this.textCustom2.TabIndex = 6;
            this.textCustom2.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textCustom3
            // 
            this.textCustom3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom3.Location = new System.Drawing.Point(299, 51);
            this.textCustom3.Name = "textCustom3";
            this.textCustom3.Size = new System.Drawing.Size(121, 20);
            this.textCustom3.TabIndex = 7;
            this.textCustom3.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textCustom4
            // 
            this.textCustom4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom4.Location = new System.Drawing.Point(299, 75);
            this.textCustom4.Name = "textCustom4";
            this.textCustom4.Size = new System.Drawing.Size(121, 20);
            this.textCustom4.TabIndex = 8;
            this.textCustom4.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textCustom5
            // 
            this.textCustom5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom5.Location = new System.Drawing.Point(299, 99);
            this.textCustom5.Name = "textCustom5";
            this.textCustom5.Size = new System.Drawing.Size(121, 20);
            this.textCustom5.TabIndex = 9;
            this.textCustom5.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textSNo
            // 
            this.textSNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textSNo.Location = new System.Drawing.Point(81, 3);
            this.textSNo.Name = "textSNo";
            this.textSNo.Size = new System.Drawing.Size(121, 20);
            this.textSNo.TabIndex = 0;
            this.textSNo.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // LabelCustom1
            // 
            this.LabelCustom1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom1.AutoSize = true;
            this.LabelCustom1.Location = new System.Drawing.Point(221, 5);
            this.LabelCustom1.Name = "LabelCustom1";
            this.LabelCustom1.Size = new System.Drawing.Size(51, 13);
            this.LabelCustom1.TabIndex = 0;
            this.LabelCustom1.Text = "Custom 1";
            // 
            // textCustom1
            // 
            this.textCustom1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom1.Location = new System.Drawing.Point(299, 3);
            this.textCustom1.Name = "textCustom1";
            this.textCustom1.Size = new System.Drawing.Size(121, 20);
            this.textCustom1.TabIndex = 5;
            this.textCustom1.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Location = new System.Drawing.Point(659, 12);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(5);
            this.ClearButton.Name = "ClearButton";
            this.tableLayoutPanel4.SetRowSpan(this.ClearButton, 2);
            this.ClearButton.Size = new System.Drawing.Size(64, 23);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // LabelCustom6
            // 
            this.LabelCustom6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom6.AutoSize = true;
            this.LabelCustom6.Location = new System.Drawing.Point(439, 5);
            this.LabelCustom6.Name = "LabelCustom6";
            this.LabelCustom6.Size = new System.Drawing.Size(51, 13);
            this.LabelCustom6.TabIndex = 0;
            this.LabelCustom6.Text = "Custom 6";
            // 
            // LabelCustom7
            // 
            this.LabelCustom7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom7.AutoSize = true;
            this.LabelCustom7.Location = new System.Drawing.Point(439, 29);
            this.LabelCustom7.Name = "LabelCustom7";
            this.LabelCustom7.Size = new System.Drawing.Size(51, 13);
            this.LabelCustom7.TabIndex = 0;
            this.LabelCustom7.Text = "Custom 7";
            // 
            // LabelCustom8
            // 
            this.LabelCustom8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom8.AutoSize = true;
            this.LabelCustom8.Location = new System.Drawing.Point(439, 53);
            this.LabelCustom8.Name = "LabelCustom8";
            this.LabelCustom8.Size = new System.Drawing.Size(51, 13);
            this.LabelCustom8.TabIndex = 0;
            this.LabelCustom8.Text = "Custom 8";
            // 
            // LabelCustom9
            // 
            this.LabelCustom9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom9.AutoSize = true;
            this.LabelCustom9.Location = new System.Drawing.Point(439, 77);
            this.LabelCustom9.Name = "LabelCustom9";
            this.LabelCustom9.Size = new System.Drawing.Size(51, 13);
            this.LabelCustom9.TabIndex = 0;
            this.LabelCustom9.Text = "Custom 9";
            // 
            // LabelCustom10
            // 
            this.LabelCustom10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelCustom10.AutoSize = true;
            this.LabelCustom10.Location = new System.Drawing.Point(439, 102);
            this.LabelCustom10.Name = "LabelCustom10";
            this.LabelCustom10.Size = new System.Drawing.Size(57, 13);
            this.LabelCustom10.TabIndex = 0;
            this.LabelCustom10.Text = "Custom 10";
            // 
            // textCustom6
            // 
            this.textCustom6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom6.Location = new System.Drawing.Point(517, 3);
            this.textCustom6.Name = "textCustom6";
            this.textCustom6.Size = new System.Drawing.Size(121, 20);
            this.textCustom6.TabIndex = 9;
            this.textCustom6.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textCustom7
            // 
            this.textCustom7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom7.Location = new System.Drawing.Point(517, 27);
            this.textCustom7.Name = "textCustom7";
            this.textCustom7.Size = new System.Drawing.Size(121, 20);
            this.textCustom7.TabIndex = 9;
            this.textCustom7.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textCustom8
            // 
            this.textCustom8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom8.Location = new System.Drawing.Point(517, 51);
            this.textCustom8.Name = "textCustom8";
            this.textCustom8.Size = new System.Drawing.Size(121, 20);
            this.textCustom8.TabIndex = 9;
            this.textCustom8.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textCustom9
            // 
            this.textCustom9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom9.Location = new System.Drawing.Point(517, 75);
            this.textCustom9.Name = "textCustom9";
            this.textCustom9.Size = new System.Drawing.Size(121, 20);
            this.textCustom9.TabIndex = 9;
            this.textCustom9.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // textCustom10
            // 
            this.textCustom10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCustom10.Location = new System.Drawing.Point(517, 99);
            this.textCustom10.Name = "textCustom10";
            this.textCustom10.Size = new System.Drawing.Size(121, 20);
            this.textCustom10.TabIndex = 9;
            this.textCustom10.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            // 
            // SearchButton
            // 
            this.SearchButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SearchButton.Location = new System.Drawing.Point(659, 85);
            this.SearchButton.Margin = new System.Windows.Forms.Padding(5);
            this.SearchButton.Name = "SearchButton";
            this.tableLayoutPanel4.SetRowSpan(this.SearchButton, 2);
            this.SearchButton.Size = new System.Drawing.Size(64, 23);
            this.SearchButton.TabIndex = 1;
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eXTSTNDataGridViewTextBoxColumn,
            this.lNAMEDataGridViewTextBoxColumn,
            this.fNAMEDataGridViewTextBoxColumn,
            this.mNAMEDataGridViewTextBoxColumn,
            this.gENDERDataGridViewTextBoxColumn,
            this.dOBDataGridViewTextBoxColumn,
            this.CUSTOM_1,
            this.CUSTOM_2,
            this.CUSTOM_3,
            this.CUSTOM_4,
            this.CUSTOM_5,
            this.CUSTOM_6,
            this.CUSTOM_7,
            this.CUSTOM_8,
            this.CUSTOM_9,
            this.CUSTOM_10});
            this.dataGrid.DataSource = this.sTUDENTBindingSource;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 16;
            this.dataGrid.RowTemplate.ReadOnly = true;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(728, 212);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            // 
            // eXTSTNDataGridViewTextBoxColumn
            // 
            this.eXTSTNDataGridViewTextBoxColumn.DataPropertyName = "EXT_STN";
            this.eXTSTNDataGridViewTextBoxColumn.FillWeight = 102.5574F;
            this.eXTSTNDataGridViewTextBoxColumn.HeaderText = "Student No";
            this.eXTSTNDataGridViewTextBoxColumn.Name = "eXTSTNDataGridViewTextBoxColumn";
            this.eXTSTNDataGridViewTextBoxColumn.ReadOnly = true;
            this.eXTSTNDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // lNAMEDataGridViewTextBoxColumn
            // 
            this.lNAMEDataGridViewTextBoxColumn.DataPropertyName = "LNAME";
            this.lNAMEDataGridViewTextBoxColumn.FillWeight = 83.8949F;
            this.lNAMEDataGridViewTextBoxColumn.HeaderText = "Last";
            this.lNAMEDataGridViewTextBoxColumn.Name = "lNAMEDataGridViewTextBoxColumn";
            this.lNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.lNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // fNAMEDataGridViewTextBoxColumn
            // 
            this.fNAMEDataGridViewTextBoxColumn.DataPropertyName = "FNAME";
            this.fNAMEDataGridViewTextBoxColumn.FillWeight = 101.5279F;
            this.fNAMEDataGridViewTextBoxColumn.HeaderText = "First";
            this.fNAMEDataGridViewTextBoxColumn.Name = "fNAMEDataGridViewTextBoxColumn";
            this.fNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.fNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // mNAMEDataGridViewTextBoxColumn
            // 
            this.mNAMEDataGridViewTextBoxColumn.DataPropertyName = "MNAME";
            this.mNAMEDataGridViewTextBoxColumn.FillWeight = 99.13689F;
            this.mNAMEDataGridViewTextBoxColumn.HeaderText = "Middle";
            this.mNAMEDataGridViewTextBoxColumn.Name = "mNAMEDataGridViewTextBoxColumn";
            this.mNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.mNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // gENDERDataGridViewTextBoxColumn
            // 
            this.gENDERDataGridViewTextBoxColumn.DataPropertyName = "GENDER";
            this.gENDERDataGridViewTextBoxColumn.FillWeight = 101.2801F;
            this.gENDERDataGridViewTextBoxColumn.HeaderText = "Gender";
            this.gENDERDataGridViewTextBoxColumn.Name = "gENDERDataGridViewTextBoxColumn";
            this.gENDERDataGridViewTextBoxColumn.ReadOnly = true;
            this.gENDERDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dOBDataGridViewTextBoxColumn
            // 
            this.dOBDataGridViewTextBoxColumn.DataPropertyName = "DOB";
            this.dOBDataGridViewTextBoxColumn.FillWeight = 101.3682F;
            this.dOBDataGridViewTextBoxColumn.HeaderText = "DOB";
            this.dOBDataGridViewTextBoxColumn.Name = "dOBDataGridViewTextBoxColumn";
            this.dOBDataGridViewTextBoxColumn.ReadOnly = true;
            this.dOBDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_1
            // 
            this.CUSTOM_1.DataPropertyName = "CUSTOM_1";
            this.CUSTOM_1.FillWeight = 101.3029F;
            this.CUSTOM_1.HeaderText = "Custom 1";
            this.CUSTOM_1.Name = "CUSTOM_1";
            this.CUSTOM_1.ReadOnly = true;
            this.CUSTOM_1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_2
            // 
            this.CUSTOM_2.DataPropertyName = "CUSTOM_2";
            this.CUSTOM_2.FillWeight = 103.5769F;
            this.CUSTOM_2.HeaderText = "Custom 2";
            this.CUSTOM_2.Name = "CUSTOM_2";
            this.CUSTOM_2.ReadOnly = true;
            this.CUSTOM_2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_3
            // 
            this.CUSTOM_3.DataPropertyName = "CUSTOM_3";
            this.CUSTOM_3.FillWeight = 103.6434F;
            this.CUSTOM_3.HeaderText = "Custom 3";
            this.CUSTOM_3.Name = "CUSTOM_3";
            this.CUSTOM_3.ReadOnly = true;
            this.CUSTOM_3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_4
            // 
            this.CUSTOM_4.DataPropertyName = "CUSTOM_4";
            this.CUSTOM_4.FillWeight = 101.509F;
            this.CUSTOM_4.HeaderText = "Custom 4";
            this.CUSTOM_4.Name = "CUSTOM_4";
            this.CUSTOM_4.ReadOnly = true;
            this.CUSTOM_4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_5
            // 
            this.CUSTOM_5.DataPropertyName = "CUSTOM_5";
            this.CUSTOM_5.FillWeight = 101.4228F;
            this.CUSTOM_5.HeaderText = "Custom 5";
            this.CUSTOM_5.Name = "CUSTOM_5";
            this.CUSTOM_5.ReadOnly = true;
            this.CUSTOM_5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_6
            // 
            this.CUSTOM_6.DataPropertyName = "CUSTOM_6";
            this.CUSTOM_6.FillWeight = 103.6746F;
            this.CUSTOM_6.HeaderText = "Custom 6";
            this.CUSTOM_6.Name = "CUSTOM_6";
            this.CUSTOM_6.ReadOnly = true;
            this.CUSTOM_6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_7
            // 
            this.CUSTOM_7.DataPropertyName = "CUSTOM_7";
            this.CUSTOM_7.FillWeight = 103.7123F;
            this.CUSTOM_7.HeaderText = "Custom 7";
            this.CUSTOM_7.Name = "CUSTOM_7";
            this.CUSTOM_7.ReadOnly = true;
            this.CUSTOM_7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_8
            // 
            this.CUSTOM_8.DataPropertyName = "CUSTOM_8";
            this.CUSTOM_8.FillWeight = 101.5448F;
            this.CUSTOM_8.HeaderText = "Custom 8";
            this.CUSTOM_8.Name = "CUSTOM_8";
            this.CUSTOM_8.ReadOnly = true;
            this.CUSTOM_8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_9
            // 
            this.CUSTOM_9.DataPropertyName = "CUSTOM_9";
            this.CUSTOM_9.FillWeight = 103.7791F;
            this.CUSTOM_9.HeaderText = "Custom 9";
            this.CUSTOM_9.Name = "CUSTOM_9";
            this.CUSTOM_9.ReadOnly = true;
            this.CUSTOM_9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CUSTOM_10
            // 
            this.CUSTOM_10.DataPropertyName = "CUSTOM_10";
            this.CUSTOM_10.FillWeight = 86.06896F;
            this.CUSTOM_10.HeaderText = "Custom 10";
            this.CUSTOM_10.Name = "CUSTOM_10";
            this.CUSTOM_10.ReadOnly = true;
            this.CUSTOM_10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // sTUDENTBindingSource
            // 
            this.sTUDENTBindingSource.DataMember = "STUDENT";
            this.sTUDENTBindingSource.DataSource = this.studentSimple;
            // 
            // studentSimple
            // 
            this.studentSimple.DataSetName = "StudentSimple";
            this.studentSimple.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sTUDENTTableAdapter
            // 
            this.sTUDENTTableAdapter.ClearBeforeFill = true;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(580, 350);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(661, 350);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // StudentSearchPopup
            // 
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.DataGridSplitter);
            this.MinimumSize = new System.Drawing.Size(745, 381);
            this.Name = "StudentSearchPopup";
            this.Size = new System.Drawing.Size(745, 381);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).EndInit();
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTUDENTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.studentSimple)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LabelCustom2;
        private System.Windows.Forms.Label LabelCustom3;
        private System.Windows.Forms.Label LabelCustom4;
        private System.Windows.Forms.Label LabelCustom5;
        private System.Windows.Forms.Button ClearButton;
        private EnterSensitiveTextBox textFName;
        private EnterSensitiveTextBox textMName;
        private EnterSensitiveTextBox textLName;
        private EnterSensitiveTextBox textCustom2;
        private EnterSensitiveTextBox textCustom3;
        private EnterSensitiveTextBox textCustom4;
        private EnterSensitiveTextBox textCustom5;
        private EnterSensitiveTextBox textSNo;
        private System.Windows.Forms.Label LabelCustom1;
        private EnterSensitiveTextBox textCustom1;
        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private Stars.DataSets.StudentSimple studentSimple;
        private UIThreadSafeBindingSource sTUDENTBindingSource;
        private Stars.DataSets.StudentSimpleTableAdapters.STUDENTTableAdapter sTUDENTTableAdapter;
        private System.Windows.Forms.Label LabelCustom6;
        private System.Windows.Forms.Label LabelCustom7;
        private System.Windows.Forms.Label LabelCustom8;
        private System.Windows.Forms.Label LabelCustom9;
        private System.Windows.Forms.Label LabelCustom10;
        private EnterSensitiveTextBox textCustom6;
        private EnterSensitiveTextBox textCustom7;
        private EnterSensitiveTextBox textCustom8;
        private EnterSensitiveTextBox textCustom9;
        private EnterSensitiveTextBox textCustom10;
        private StarsDataGridView dataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn eXTSTNDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gENDERDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dOBDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_6;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_7;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_8;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_9;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM_10;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
    }
}
