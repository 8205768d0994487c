namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class ModuleLessonClassDialog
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
            this.label1 = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.dateDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.checkRecurring = new System.Windows.Forms.CheckBox();
            this.radioRecurringNoEnd = new System.Windows.Forms.RadioButton();
            this.radioRecurringEndBy = new System.Windows.Forms.RadioButton();
            this.dateRecurringEndBy = new System.Windows.Forms.DateTimePicker();
            this.panelRecurring = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.timeStart = new System.Windows.Forms.DateTimePicker();
            this.timeEnd = new System.Windows.Forms.DateTimePicker();
            this.comboRoom = new SelnoVel.Stars.ReadOnlyComboBox();
            this.comboTeacher = new SelnoVel.Stars.ReadOnlyComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupNewStudentOptions = new System.Windows.Forms.GroupBox();
            this.linkWhatIsAutoAdd = new System.Windows.Forms.LinkLabel();
            this.dateAddUntil = new System.Windows.Forms.DateTimePicker();
            this.radioAddUntil = new System.Windows.Forms.RadioButton();
            this.radioAddFuture = new System.Windows.Forms.RadioButton();
            this.radioAddThis = new System.Windows.Forms.RadioButton();
            this.labelStudentDesc = new System.Windows.Forms.Label();
            this.groupStudents = new System.Windows.Forms.GroupBox();
            this.dataGridStudents = new System.Windows.Forms.DataGridView();
            this.ColumnStudentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AttendanceColumn = new SelnoVel.Stars.DataGridViewImageListColumn();
            this.aSSIGNSTARTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAssignButton = new SelnoVel.Stars.FixedDataGridViewButtonColumn();
            this.pLISTMODULESTUDENTSBYCLASSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.buttonAddStudent = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fixedDataGridViewButtonColumn1 = new SelnoVel.Stars.FixedDataGridViewButtonColumn();
            this.contextMenuAttendance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AttendanceMenuItemPresent = new System.Windows.Forms.ToolStripMenuItem();
            this.AttendanceMenuItemAbsent = new System.Windows.Forms.ToolStripMenuItem();
            this.AttendanceMenuItemNotCounted = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLevel = new SelnoVel.Stars.ReadOnlyComboBox();
            this.buttonSaveAndNew = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.numericCapacity = new SelnoVel.Stars.AdvancedNumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelRecurring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.groupNewStudentOptions.SuspendLayout();
            this.groupStudents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStudents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTMODULESTUDENTSBYCLASSBindingSource)).BeginInit();
            this.contextMenuAttendance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCapacity)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Class Name";
            // 
            // textName
            // 
            this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textName.Location = new System.Drawing.Point(116, 10);
            this.textName.MaxLength = 100;
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(551, 22);
            this.textName.TabIndex = 0;
            this.textName.Enter += new System.EventHandler(this.textName_Enter);
            // 
            // dateDate
            // 
            this.dateDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDate.Location = new System.Drawing.Point(116, 50);
            this.dateDate.Name = "dateDate";
            this.dateDate.Size = new System.Drawing.Size(121, 22);
            this.dateDate.TabIndex = 1;
            this.dateDate.ValueChanged += new System.EventHandler(this.dateDate_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Date";
            // 
            // checkRecurring
            // 
            this.checkRecurring.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkRecurring.AutoSize = true;
            this.checkRecurring.Checked = true;
            this.checkRecurring.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRecurring.Location = new System.Drawing.Point(349, 50);
            this.checkRecurring.Name = "checkRecurring";
            this.checkRecurring.Size = new System.Drawing.Size(152, 21);
            this.checkRecurring.TabIndex = 7;
            this.checkRecurring.Text = "Recurring (Weekly)";
            this.checkRecurring.UseVisualStyleBackColor = true;
            this.checkRecurring.CheckedChanged += new System.EventHandler(this.checkRecurring_CheckedChanged);
            // 
            // radioRecurringNoEnd
            // 
            this.radioRecurringNoEnd.AutoSize = true;
            this.radioRecurringNoEnd.Checked = true;
            this.radioRecurringNoEnd.Location = new System.Drawing.Point(34, 3);
            this.radioRecurringNoEnd.Name = "radioRecurringNoEnd";
            this.radioRecurringNoEnd.Size = new System.Drawing.Size(107, 21);
            this.radioRecurringNoEnd.TabIndex = 0;
            this.radioRecurringNoEnd.TabStop = true;
            this.radioRecurringNoEnd.Text = "No end date";
            this.radioRecurringNoEnd.UseVisualStyleBackColor = true;
            this.radioRecurringNoEnd.CheckedChanged += new System.EventHandler(this.radioRecurringNoEnd_CheckedChanged);
            // 
            // radioRecurringEndBy
            // 
            this.radioRecurringEndBy.AutoSize = true;
            this.radioRecurringEndBy.Location = new System.Drawing.Point(34, 30);
            this.radioRecurringEndBy.Name = "radioRecurringEndBy";
            this.radioRecurringEndBy.Size = new System.Drawing.Size(77, 21);
            this.radioRecurringEndBy.TabIndex = 1;
            this.radioRecurringEndBy.Text = "End by:";
            this.radioRecurringEndBy.UseVisualStyleBackColor = true;
            this.radioRecurringEndBy.CheckedChanged += new System.EventHandler(this.radioRecurringEndBy_CheckedChanged);
            // 
            // dateRecurringEndBy
            // 
            this.dateRecurringEndBy.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateRecurringEndBy.Location = new System.Drawing.Point(127, 30);
            this.dateRecurringEndBy.Name = "dateRecurringEndBy";
            this.dateRecurringEndBy.Size = new System.Drawing.Size(121, 22);
            this.dateRecurringEndBy.TabIndex = 2;
            this.dateRecurringEndBy.ValueChanged += new System.EventHandler(this.dateRecurringEndBy_ValueChanged);
            // 
            // panelRecurring
            // 
            this.panelRecurring.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRecurring.Controls.Add(this.radioRecurringEndBy);
            this.panelRecurring.Controls.Add(this.radioRecurringNoEnd);
            this.panelRecurring.Controls.Add(this.dateRecurringEndBy);
            this.panelRecurring.Location = new System.Drawing.Point(349, 77);
            this.panelRecurring.Name = "panelRecurring";
            this.panelRecurring.Size = new System.Drawing.Size(317, 62);
            this.panelRecurring.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "Start Time";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "End Time";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(65, 167);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "Room";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(49, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "Teacher";
            // 
            // timeStart
            // 
            this.timeStart.CustomFormat = "h:mm tt";
            this.timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeStart.Location = new System.Drawing.Point(116, 78);
            this.timeStart.Name = "timeStart";
            this.timeStart.ShowUpDown = true;
            this.timeStart.Size = new System.Drawing.Size(121, 22);
            this.timeStart.TabIndex = 2;
            this.timeStart.ValueChanged += new System.EventHandler(this.timeStart_ValueChanged);
            // 
            // timeEnd
            // 
            this.timeEnd.CustomFormat = "h:mm tt";
            this.timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeEnd.Location = new System.Drawing.Point(116, 106);
            this.timeEnd.Name = "timeEnd";
            this.timeEnd.ShowUpDown = true;
            this.timeEnd.Size = new System.Drawing.Size(121, 22);
            this.timeEnd.TabIndex = 3;
            this.timeEnd.ValueChanged += new System.EventHandler(this.timeEnd_ValueChanged);
            // 
            // comboRoom
            // 
            this.comboRoom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboRoom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoom.FormattingEnabled = true;
            this.comboRoom.Location = new System.Drawing.Point(116, 164);
            this.comboRoom.Name = "comboRoom";
            this.comboRoom.Size = new System.Drawing.Size(204, 24);
            this.comboRoom.TabIndex = 5;
            // 
            // comboTeacher
            // 
            this.comboTeacher.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboTeacher.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTeacher.FormattingEnabled = true;
            this.comboTeacher.Location = new System.Drawing.Point(116, 194);
            this.comboTeacher.Name = "comboTeacher";
            this.comboTeacher.Size = new System.Drawing.Size(204, 24);
            this.comboTeacher.TabIndex = 6;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(458, 449);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 28);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(566, 449);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "C&ancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // groupNewStudentOptions
            // 
            this.groupNewStudentOptions.Controls.Add(this.linkWhatIsAutoAdd);
            this.groupNewStudentOptions.Controls.Add(this.dateAddUntil);
            this.groupNewStudentOptions.Controls.Add(this.radioAddUntil);
            this.groupNewStudentOptions.Controls.Add(this.radioAddFuture);
            this.groupNewStudentOptions.Controls.Add(this.radioAddThis);
            this.groupNewStudentOptions.Controls.Add(this.labelStudentDesc);
            this.groupNewStudentOptions.Location = new System.Drawing.Point(12, 228);
            this.groupNewStudentOptions.Name = "groupNewStudentOptions";
            this.groupNewStudentOptions.Size = new System.Drawing.Size(655, 214);
            this.groupNewStudentOptions.TabIndex = 9;
            this.groupNewStudentOptions.TabStop = false;
            this.groupNewStudentOptions.Text = "Add Student Options";
            this.groupNewStudentOptions.Visible = false;
            // 
            // linkWhatIsAutoAdd
            // 
            this.linkWhatIsAutoAdd.AutoSize = true;
            this.linkWhatIsAutoAdd.Location = new System.Drawing.Point(393, 92);
            this.linkWhatIsAutoAdd.Name = "linkWhatIsAutoAdd";
            this.linkWhatIsAutoAdd.Size = new System.Drawing.Size(89, 17);
            this.linkWhatIsAutoAdd.TabIndex = 11;
            this.linkWhatIsAutoAdd.TabStop = true;
            this.linkWhatIsAutoAdd.Text = "What is this?";
            this.linkWhatIsAutoAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWhatIsAutoAdd_LinkClicked);
            // 
            // dateAddUntil
            // 
            this.dateAddUntil.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateAddUntil.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateAddUntil.Location = new System.Drawing.Point(353, 147);
            this.dateAddUntil.Name = "dateAddUntil";
            this.dateAddUntil.Size = new System.Drawing.Size(136, 27);
            this.dateAddUntil.TabIndex = 10;
            this.dateAddUntil.ValueChanged += new System.EventHandler(this.dateAddUntil_ValueChanged);
            // 
            // radioAddUntil
            // 
            this.radioAddUntil.AutoSize = true;
            this.radioAddUntil.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAddUntil.Location = new System.Drawing.Point(165, 147);
            this.radioAddUntil.Name = "radioAddUntil";
            this.radioAddUntil.Size = new System.Drawing.Size(182, 24);
            this.radioAddUntil.TabIndex = 9;
            this.radioAddUntil.Text = "Add to classes &until:";
            this.radioAddUntil.UseVisualStyleBackColor = true;
            this.radioAddUntil.CheckedChanged += new System.EventHandler(this.radioAddUntil_CheckedChanged);
            // 
            // radioAddFuture
            // 
            this.radioAddFuture.AutoSize = true;
            this.radioAddFuture.Checked = true;
            this.radioAddFuture.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAddFuture.Location = new System.Drawing.Point(165, 87);
            this.radioAddFuture.Name = "radioAddFuture";
            this.radioAddFuture.Size = new System.Drawing.Size(224, 24);
            this.radioAddFuture.TabIndex = 7;
            this.radioAddFuture.TabStop = true;
            this.radioAddFuture.Text = "Automatically &fill schedule";
            this.radioAddFuture.UseVisualStyleBackColor = true;
            // 
            // radioAddThis
            // 
            this.radioAddThis.AutoSize = true;
            this.radioAddThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAddThis.Location = new System.Drawing.Point(165, 117);
            this.radioAddThis.Name = "radioAddThis";
            this.radioAddThis.Size = new System.Drawing.Size(213, 24);
            this.radioAddThis.TabIndex = 8;
            this.radioAddThis.Text = "Add to &this instance only";
            this.radioAddThis.UseVisualStyleBackColor = true;
            // 
            // labelStudentDesc
            // 
            this.labelStudentDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStudentDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStudentDesc.Location = new System.Drawing.Point(7, 21);
            this.labelStudentDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStudentDesc.Name = "labelStudentDesc";
            this.labelStudentDesc.Size = new System.Drawing.Size(641, 47);
            this.labelStudentDesc.TabIndex = 1;
            // 
            // groupStudents
            // 
            this.groupStudents.Controls.Add(this.dataGridStudents);
            this.groupStudents.Controls.Add(this.buttonAddStudent);
            this.groupStudents.Location = new System.Drawing.Point(12, 228);
            this.groupStudents.Name = "groupStudents";
            this.groupStudents.Size = new System.Drawing.Size(654, 214);
            this.groupStudents.TabIndex = 10;
            this.groupStudents.TabStop = false;
            this.groupStudents.Text = "Students";
            // 
            // dataGridStudents
            // 
            this.dataGridStudents.AllowUserToAddRows = false;
            this.dataGridStudents.AllowUserToDeleteRows = false;
            this.dataGridStudents.AllowUserToResizeColumns = false;
            this.dataGridStudents.AllowUserToResizeRows = false;
            this.dataGridStudents.AutoGenerateColumns = false;
            this.dataGridStudents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridStudents.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridStudents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridStudents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnStudentNo,
            this.lNAMEDataGridViewTextBoxColumn,
            this.AttendanceColumn,
            this.aSSIGNSTARTDataGridViewTextBoxColumn,
            this.ColumnAssignButton});
            this.dataGridStudents.DataSource = this.pLISTMODULESTUDENTSBYCLASSBindingSource;
            this.dataGridStudents.Location = new System.Drawing.Point(6, 21);
            this.dataGridStudents.MultiSelect = false;
            this.dataGridStudents.Name = "dataGridStudents";
            this.dataGridStudents.ReadOnly = true;
            this.dataGridStudents.RowHeadersVisible = false;
            this.dataGridStudents.RowTemplate.Height = 24;
            this.dataGridStudents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridStudents.Size = new System.Drawing.Size(642, 153);
            this.dataGridStudents.TabIndex = 0;
            this.dataGridStudents.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridStudents_CellClick);
            this.dataGridStudents.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridStudents_CellFormatting);
            this.dataGridStudents.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridStudents_CellToolTipTextNeeded);
            // 
            // ColumnStudentNo
            // 
            this.ColumnStudentNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnStudentNo.DataPropertyName = "STUD_NO_TEXT";
            this.ColumnStudentNo.HeaderText = "Stud No";
            this.ColumnStudentNo.Name = "ColumnStudentNo";
            this.ColumnStudentNo.ReadOnly = true;
            this.ColumnStudentNo.Width = 84;
            // 
            // lNAMEDataGridViewTextBoxColumn
            // 
            this.lNAMEDataGridViewTextBoxColumn.HeaderText = "Student";
            this.lNAMEDataGridViewTextBoxColumn.Name = "lNAMEDataGridViewTextBoxColumn";
            this.lNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // AttendanceColumn
            // 
            this.AttendanceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AttendanceColumn.DataPropertyName = "ABSENCE_COUNTED";
            this.AttendanceColumn.HeaderText = "Attendance";
            this.AttendanceColumn.ImageList = null;
            this.AttendanceColumn.Name = "AttendanceColumn";
            this.AttendanceColumn.ReadOnly = true;
            this.AttendanceColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AttendanceColumn.Width = 86;
            // 
            // aSSIGNSTARTDataGridViewTextBoxColumn
            // 
            this.aSSIGNSTARTDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.aSSIGNSTARTDataGridViewTextBoxColumn.HeaderText = "Assigned To";
            this.aSSIGNSTARTDataGridViewTextBoxColumn.Name = "aSSIGNSTARTDataGridViewTextBoxColumn";
            this.aSSIGNSTARTDataGridViewTextBoxColumn.ReadOnly = true;
            this.aSSIGNSTARTDataGridViewTextBoxColumn.Width = 103;
            // 
            // ColumnAssignButton
            // 
            this.ColumnAssignButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.ColumnAssignButton.HeaderText = "Change";
            this.ColumnAssignButton.Name = "ColumnAssignButton";
            this.ColumnAssignButton.ReadOnly = true;
            this.ColumnAssignButton.Text = "...";
            this.ColumnAssignButton.UseColumnTextForButtonValue = true;
            this.ColumnAssignButton.Width = 63;
            // 
            // buttonAddStudent
            // 
            this.buttonAddStudent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddStudent.Location = new System.Drawing.Point(263, 179);
            this.buttonAddStudent.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAddStudent.Name = "buttonAddStudent";
            this.buttonAddStudent.Size = new System.Drawing.Size(128, 28);
            this.buttonAddStudent.TabIndex = 1;
            this.buttonAddStudent.Text = "&Add Student...";
            this.buttonAddStudent.UseVisualStyleBackColor = true;
            this.buttonAddStudent.Click += new System.EventHandler(this.buttonAddStudent_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "STUD_NO_TEXT";
            this.dataGridViewTextBoxColumn1.HeaderText = "Stud No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Student";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 389;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.HeaderText = "Assigned To";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // fixedDataGridViewButtonColumn1
            // 
            this.fixedDataGridViewButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.fixedDataGridViewButtonColumn1.HeaderText = "Change";
            this.fixedDataGridViewButtonColumn1.Name = "fixedDataGridViewButtonColumn1";
            this.fixedDataGridViewButtonColumn1.Text = "...";
            this.fixedDataGridViewButtonColumn1.ToolTipText = "Click to change or remove this student";
            this.fixedDataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // contextMenuAttendance
            // 
            this.contextMenuAttendance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AttendanceMenuItemPresent,
            this.AttendanceMenuItemAbsent,
            this.AttendanceMenuItemNotCounted});
            this.contextMenuAttendance.Name = "contextMenuAttendance";
            this.contextMenuAttendance.Size = new System.Drawing.Size(224, 76);
            this.contextMenuAttendance.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuAttendance_Closed);
            // 
            // AttendanceMenuItemPresent
            // 
            this.AttendanceMenuItemPresent.Image = global::SelnoVel.Stars.Properties.Resources.checkmark;
            this.AttendanceMenuItemPresent.Name = "AttendanceMenuItemPresent";
            this.AttendanceMenuItemPresent.Size = new System.Drawing.Size(223, 24);
            this.AttendanceMenuItemPresent.Text = "&Present";
            this.AttendanceMenuItemPresent.Click += new System.EventHandler(this.AttendanceMenuItemPresent_Click);
            // 
            // AttendanceMenuItemAbsent
            // 
            this.AttendanceMenuItemAbsent.Image = global::SelnoVel.Stars.Properties.Resources.cross;
            this.AttendanceMenuItemAbsent.Name = "AttendanceMenuItemAbsent";
            this.AttendanceMenuItemAbsent.Size = new System.Drawing.Size(223, 24);
            this.AttendanceMenuItemAbsent.Text = "&Absent";
            this.AttendanceMenuItemAbsent.Click += new System.EventHandler(this.AttendanceMenuItemAbsent_Click);
            // 
            // AttendanceMenuItemNotCounted
            // 
            this.AttendanceMenuItemNotCounted.Image = global::SelnoVel.Stars.Properties.Resources.no_count_absence;
            this.AttendanceMenuItemNotCounted.Name = "AttendanceMenuItemNotCounted";
            this.AttendanceMenuItemNotCounted.Size = new System.Drawing.Size(223, 24);
            this.AttendanceMenuItemNotCounted.Text = "Absent (&Not Counted)";
            this.AttendanceMenuItemNotCounted.Click += new System.EventHandler(this.AttendanceMenuItemNotCounted_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(68, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Level";
            // 
            // comboLevel
            // 
            this.comboLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLevel.FormattingEnabled = true;
            this.comboLevel.Location = new System.Drawing.Point(116, 134);
            this.comboLevel.Name = "comboLevel";
            this.comboLevel.Size = new System.Drawing.Size(204, 24);
            this.comboLevel.TabIndex = 4;
            // 
            // buttonSaveAndNew
            // 
            this.buttonSaveAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSaveAndNew.Location = new System.Drawing.Point(13, 449);
            this.buttonSaveAndNew.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSaveAndNew.Name = "buttonSaveAndNew";
            this.buttonSaveAndNew.Size = new System.Drawing.Size(129, 28);
            this.buttonSaveAndNew.TabIndex = 11;
            this.buttonSaveAndNew.Text = "Save and &New";
            this.buttonSaveAndNew.UseVisualStyleBackColor = true;
            this.buttonSaveAndNew.Visible = false;
            this.buttonSaveAndNew.Click += new System.EventHandler(this.buttonSaveAndNew_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(346, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "Capacity";
            // 
            // numericCapacity
            // 
            this.numericCapacity.Location = new System.Drawing.Point(417, 197);
            this.numericCapacity.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericCapacity.Name = "numericCapacity";
            this.numericCapacity.Size = new System.Drawing.Size(117, 22);
            this.numericCapacity.TabIndex = 9;
            this.toolTip1.SetToolTip(this.numericCapacity, "Enter 0 for unlimited (default to room capacity)");
            this.numericCapacity.ValueFormatting += new System.EventHandler<SelnoVel.Stars.AdvancedNumericUpDownFormattingEventArgs>(this.numericCapacity_ValueFormatting);
            // 
            // ModuleLessonClassDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(679, 490);
            this.Controls.Add(this.numericCapacity);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSaveAndNew);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboTeacher);
            this.Controls.Add(this.panelRecurring);
            this.Controls.Add(this.comboRoom);
            this.Controls.Add(this.checkRecurring);
            this.Controls.Add(this.comboLevel);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.timeEnd);
            this.Controls.Add(this.timeStart);
            this.Controls.Add(this.dateDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupStudents);
            this.Controls.Add(this.groupNewStudentOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleLessonClassDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scheduled Lesson";
            this.panelRecurring.ResumeLayout(false);
            this.panelRecurring.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.groupNewStudentOptions.ResumeLayout(false);
            this.groupNewStudentOptions.PerformLayout();
            this.groupStudents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStudents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTMODULESTUDENTSBYCLASSBindingSource)).EndInit();
            this.contextMenuAttendance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericCapacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.DateTimePicker dateDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkRecurring;
        private System.Windows.Forms.RadioButton radioRecurringNoEnd;
        private System.Windows.Forms.RadioButton radioRecurringEndBy;
        private System.Windows.Forms.DateTimePicker dateRecurringEndBy;
        private System.Windows.Forms.Panel panelRecurring;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker timeStart;
        private System.Windows.Forms.DateTimePicker timeEnd;
        private SelnoVel.Stars.ReadOnlyComboBox comboRoom;
        private SelnoVel.Stars.ReadOnlyComboBox comboTeacher;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox groupNewStudentOptions;
        private System.Windows.Forms.Label labelStudentDesc;
        private System.Windows.Forms.LinkLabel linkWhatIsAutoAdd;
        private System.Windows.Forms.DateTimePicker dateAddUntil;
        private System.Windows.Forms.RadioButton radioAddUntil;
        private System.Windows.Forms.RadioButton radioAddFuture;
        private System.Windows.Forms.RadioButton radioAddThis;
        private System.Windows.Forms.GroupBox groupStudents;
        private System.Windows.Forms.DataGridView dataGridStudents;
        private SelnoVel.Stars.UIThreadSafeBindingSource pLISTMODULESTUDENTSBYCLASSBindingSource;
        private System.Windows.Forms.Button buttonAddStudent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private SelnoVel.Stars.FixedDataGridViewButtonColumn fixedDataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStudentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn lNAMEDataGridViewTextBoxColumn;
        private SelnoVel.Stars.DataGridViewImageListColumn AttendanceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aSSIGNSTARTDataGridViewTextBoxColumn;
        private SelnoVel.Stars.FixedDataGridViewButtonColumn ColumnAssignButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuAttendance;
        private System.Windows.Forms.ToolStripMenuItem AttendanceMenuItemPresent;
        private System.Windows.Forms.ToolStripMenuItem AttendanceMenuItemAbsent;
        private System.Windows.Forms.ToolStripMenuItem AttendanceMenuItemNotCounted;
        private SelnoVel.Stars.ReadOnlyComboBox comboLevel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSaveAndNew;
        private SelnoVel.Stars.AdvancedNumericUpDown numericCapacity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
