namespace SelnoVel.Stars.Forms
{
    partial class LanguageEnrolmentBulkResult
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle startCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle endCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateAsOf = new AdvancedDateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboClass = new System.Windows.Forms.ComboBox();
            this.comboLevel = new System.Windows.Forms.ComboBox();
            this.comboTeacher = new System.Windows.Forms.ComboBox();
            this.splitComment = new System.Windows.Forms.SplitContainer();
            this.dataGrid = new StarsDataGridView();
            this.columnIgnore = new FixedDataGridViewCheckBoxColumn();
            this.columnStudNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStudent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCourse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWeeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textComment = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.MainSplit = new System.Windows.Forms.SplitContainer();
            this.checkAssignLevelAfter = new System.Windows.Forms.CheckBox();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.comboAssignLevelColumn = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).BeginInit();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitComment)).BeginInit();
            this.splitComment.Panel1.SuspendLayout();
            this.splitComment.Panel2.SuspendLayout();
            this.splitComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
            this.DataGridSplitter.Margin = new System.Windows.Forms.Padding(4);
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            this.DataGridSplitter.Panel2.Controls.Add(this.splitComment);
            this.DataGridSplitter.Size = new System.Drawing.Size(1111, 470);
            this.DataGridSplitter.SplitterDistance = 28;
            this.DataGridSplitter.SplitterWidth = 5;
            this.DataGridSplitter.TabIndex = 2;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 9;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.dateAsOf, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.label5, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboClass, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboLevel, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboTeacher, 7, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1111, 28);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Date";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(314, 5);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Class";
            // 
            // dateAsOf
            // 
            this.dateAsOf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateAsOf.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateAsOf.Location = new System.Drawing.Point(95, 4);
            this.dateAsOf.Margin = new System.Windows.Forms.Padding(4);
            this.dateAsOf.Name = "dateAsOf";
            this.dateAsOf.Size = new System.Drawing.Size(170, 22);
            this.dateAsOf.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(583, 5);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Level";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(833, 5);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "Teacher";
            // 
            // comboClass
            // 
            this.comboClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboClass.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboClass.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboClass.FormattingEnabled = true;
            this.comboClass.Location = new System.Drawing.Point(364, 4);
            this.comboClass.Margin = new System.Windows.Forms.Padding(4);
            this.comboClass.Name = "comboClass";
            this.comboClass.Size = new System.Drawing.Size(170, 24);
            this.comboClass.TabIndex = 6;
            // 
            // comboLevel
            // 
            this.comboLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLevel.FormattingEnabled = true;
            this.comboLevel.Location = new System.Drawing.Point(633, 4);
            this.comboLevel.Margin = new System.Windows.Forms.Padding(4);
            this.comboLevel.Name = "comboLevel";
            this.comboLevel.Size = new System.Drawing.Size(170, 24);
            this.comboLevel.TabIndex = 6;
            // 
            // comboTeacher
            // 
            this.comboTeacher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboTeacher.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboTeacher.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboTeacher.FormattingEnabled = true;
            this.comboTeacher.Location = new System.Drawing.Point(902, 4);
            this.comboTeacher.Margin = new System.Windows.Forms.Padding(4);
            this.comboTeacher.Name = "comboTeacher";
            this.comboTeacher.Size = new System.Drawing.Size(170, 24);
            this.comboTeacher.TabIndex = 6;
            // 
            // splitComment
            // 
            this.splitComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitComment.Location = new System.Drawing.Point(0, 0);
            this.splitComment.Margin = new System.Windows.Forms.Padding(4);
            this.splitComment.Name = "splitComment";
            this.splitComment.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitComment.Panel1.Controls.Add(this.dataGrid);
            this.splitComment.Panel2.Controls.Add(this.textComment);
            this.splitComment.Panel2.Controls.Add(this.label4);
            this.splitComment.Size = new System.Drawing.Size(1111, 437);
            this.splitComment.SplitterDistance = 329;
            this.splitComment.SplitterWidth = 5;
            this.splitComment.TabIndex = 1;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowColumnChooser = false;
            this.dataGrid.AllowGrouping = false;
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnIgnore,
            this.columnStudNo,
            this.columnStudent,
            this.columnCourse,
            this.columnStart,
            this.columnEnd,
            this.columnWeeks});
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = StarsDataGridViewIdentifiers.LanguageEnrolBulkResult;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 20;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(1111, 329);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellValueChanged);
            this.dataGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGrid_CurrentCellDirtyStateChanged);
            // 
            // columnIgnore
            // 
            this.columnIgnore.FalseValue = false;
            this.columnIgnore.FillWeight = 15F;
            this.columnIgnore.HeaderText = "Skip";
            this.columnIgnore.MinimumWidth = 35;
            this.columnIgnore.Name = "columnIgnore";
            this.columnIgnore.TrueValue = true;
            // 
            // columnStudNo
            // 
            this.columnStudNo.DataPropertyName = "STUD_NO_TEXT";
            this.columnStudNo.FillWeight = 30F;
            this.columnStudNo.HeaderText = "Stud No";
            this.columnStudNo.Name = "columnStudNo";
            this.columnStudNo.ReadOnly = true;
            // 
            // columnStudent
            // 
            this.columnStudent.DataPropertyName = "FullName";
            this.columnStudent.FillWeight = 74.94372F;
            this.columnStudent.HeaderText = "Student";
            this.columnStudent.Name = "columnStudent";
            this.columnStudent.ReadOnly = true;
            // 
            // columnCourse
            // 
            this.columnCourse.DataPropertyName = "COURSE_NAME";
            this.columnCourse.FillWeight = 74.94372F;
            this.columnCourse.HeaderText = "Course";
            this.columnCourse.Name = "columnCourse";
            this.columnCourse.ReadOnly = true;
            // 
            // columnStart
            // 
            this.columnStart.DataPropertyName = "ST_DATE";
            startCellStyle.Format = "d";
            this.columnStart.DefaultCellStyle = startCellStyle;
            this.columnStart.FillWeight = 52.46061F;
            this.columnStart.HeaderText = "Start";
            this.columnStart.Name = "columnStart";
            this.columnStart.ReadOnly = true;
            // 
            // columnEnd
            // 
            this.columnEnd.DataPropertyName = "END_DATE";
            endCellStyle.Format = "d";
            this.columnEnd.DefaultCellStyle = endCellStyle;
            this.columnEnd.FillWeight = 52.46061F;
            this.columnEnd.HeaderText = "End";
            this.columnEnd.Name = "columnEnd";
            this.columnEnd.ReadOnly = true;
            // 
            // columnWeeks
            // 
            this.columnWeeks.DataPropertyName = "CRSE_LEN";
            this.columnWeeks.FillWeight = 30F;
            this.columnWeeks.HeaderText = "Weeks";
            this.columnWeeks.Name = "columnWeeks";
            this.columnWeeks.ReadOnly = true;
            // 
            // textComment
            // 
            this.textComment.AcceptsReturn = true;
            this.textComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textComment.Location = new System.Drawing.Point(89, 0);
            this.textComment.Margin = new System.Windows.Forms.Padding(4);
            this.textComment.Multiline = true;
            this.textComment.Name = "textComment";
            this.textComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textComment.Size = new System.Drawing.Size(1022, 103);
            this.textComment.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.label4.Size = new System.Drawing.Size(89, 103);
            this.label4.TabIndex = 0;
            this.label4.Text = "Comments";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MainSplit
            // 
            this.MainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.MainSplit.IsSplitterFixed = true;
            this.MainSplit.Location = new System.Drawing.Point(0, 0);
            this.MainSplit.Margin = new System.Windows.Forms.Padding(4);
            this.MainSplit.Name = "MainSplit";
            this.MainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.MainSplit.Panel1.Controls.Add(this.DataGridSplitter);
            this.MainSplit.Panel2.Controls.Add(this.comboAssignLevelColumn);
            this.MainSplit.Panel2.Controls.Add(this.checkAssignLevelAfter);
            this.MainSplit.Panel2.Controls.Add(this.ButtonCancel);
            this.MainSplit.Panel2.Controls.Add(this.buttonPrint);
            this.MainSplit.Panel2.Controls.Add(this.ButtonOK);
            this.MainSplit.Panel2MinSize = 32;
            this.MainSplit.Size = new System.Drawing.Size(1111, 503);
            this.MainSplit.SplitterDistance = 470;
            this.MainSplit.SplitterWidth = 1;
            this.MainSplit.TabIndex = 3;
            // 
            // checkAssignLevelAfter
            // 
            this.checkAssignLevelAfter.AutoSize = true;
            this.checkAssignLevelAfter.Checked = true;
            this.checkAssignLevelAfter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAssignLevelAfter.Location = new System.Drawing.Point(336, 7);
            this.checkAssignLevelAfter.Name = "checkAssignLevelAfter";
            this.checkAssignLevelAfter.Size = new System.Drawing.Size(166, 21);
            this.checkAssignLevelAfter.TabIndex = 1;
            this.checkAssignLevelAfter.Text = "Assign new level from";
            this.checkAssignLevelAfter.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(1007, 4);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(100, 28);
            this.ButtonCancel.TabIndex = 0;
            this.ButtonCancel.Text = "C&ancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonPrint.Location = new System.Drawing.Point(8, 4);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(136, 28);
            this.buttonPrint.TabIndex = 0;
            this.buttonPrint.Text = "&Print Blank Form";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(897, 4);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 28);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "&OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // comboAssignLevelColumn
            // 
            this.comboAssignLevelColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAssignLevelColumn.FormattingEnabled = true;
            this.comboAssignLevelColumn.Location = new System.Drawing.Point(508, 5);
            this.comboAssignLevelColumn.Name = "comboAssignLevelColumn";
            this.comboAssignLevelColumn.Size = new System.Drawing.Size(176, 24);
            this.comboAssignLevelColumn.TabIndex = 2;
            // 
            // LanguageEnrolmentBulkResult
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(1111, 503);
            this.Controls.Add(this.MainSplit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageEnrolmentBulkResult";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Result Entry";
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).EndInit();
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.splitComment.Panel1.ResumeLayout(false);
            this.splitComment.Panel2.ResumeLayout(false);
            this.splitComment.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitComment)).EndInit();
            this.splitComment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private AdvancedDateTimePicker dateAsOf;
        private StarsDataGridView dataGrid;
        protected System.Windows.Forms.SplitContainer MainSplit;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboClass;
        private System.Windows.Forms.ComboBox comboLevel;
        private System.Windows.Forms.ComboBox comboTeacher;
        private FixedDataGridViewCheckBoxColumn columnIgnore;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStudNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStudent;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCourse;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnWeeks;
        private System.Windows.Forms.SplitContainer splitComment;
        private System.Windows.Forms.TextBox textComment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.CheckBox checkAssignLevelAfter;
        private System.Windows.Forms.ComboBox comboAssignLevelColumn;
    }
}
