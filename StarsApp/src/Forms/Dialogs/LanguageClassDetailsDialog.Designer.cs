namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class LanguageClassDetailsDialog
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.textName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupClassInfo = new System.Windows.Forms.GroupBox();
            this.labelClassInfoNote = new System.Windows.Forms.Label();
            this.labelClassStart = new System.Windows.Forms.Label();
            this.labelClassFinish = new System.Windows.Forms.Label();
            this.dateClassStart = new System.Windows.Forms.DateTimePicker();
            this.timeClassStart = new System.Windows.Forms.DateTimePicker();
            this.dateClassFinish = new System.Windows.Forms.DateTimePicker();
            this.timeClassFinish = new System.Windows.Forms.DateTimePicker();
            this.labelClassCustom1 = new System.Windows.Forms.Label();
            this.textClassCustom1 = new System.Windows.Forms.TextBox();
            this.labelClassCustom2 = new System.Windows.Forms.Label();
            this.textClassCustom2 = new System.Windows.Forms.TextBox();
            this.labelClassCustom3 = new System.Windows.Forms.Label();
            this.textClassCustom3 = new System.Windows.Forms.TextBox();
            this.labelClassCustom4 = new System.Windows.Forms.Label();
            this.textClassCustom4 = new System.Windows.Forms.TextBox();
            this.labelClassCustom5 = new System.Windows.Forms.Label();
            this.textClassCustom5 = new System.Windows.Forms.TextBox();
            this.labelClassCustom6 = new System.Windows.Forms.Label();
            this.textClassCustom6 = new System.Windows.Forms.TextBox();
            this.labelClassCustom7 = new System.Windows.Forms.Label();
            this.textClassCustom7 = new System.Windows.Forms.TextBox();
            this.labelClassCustom8 = new System.Windows.Forms.Label();
            this.textClassCustom8 = new System.Windows.Forms.TextBox();
            this.labelClassCustom9 = new System.Windows.Forms.Label();
            this.textClassCustom9 = new System.Windows.Forms.TextBox();
            this.labelClassCustom10 = new System.Windows.Forms.Label();
            this.textClassCustom10 = new System.Windows.Forms.TextBox();
            this.TeachersDataGridView = new System.Windows.Forms.DataGridView();
            this.TeacherColumn = new FixedDataGridViewComboBoxColumn();
            this.SunHoursColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.MondayHoursColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.TuesdayHoursColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.WednesdayHoursColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.ThursdayHoursColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.FridayHoursColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.SaturdayHoursColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboSession = new ReadOnlyComboBox();
            this.comboRoom = new SelnoVel.Stars.PopupControls.ComboBox();
            this.comboLevel = new SelnoVel.Stars.PopupControls.ComboBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDateTimePickerColumn1 = new DataGridViewDateTimePickerColumn();
            this.dataGridViewDateTimePickerColumn2 = new DataGridViewDateTimePickerColumn();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupClassInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TeachersDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // textName
            // 
            this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textName.Location = new System.Drawing.Point(56, 10);
            this.textName.Margin = new System.Windows.Forms.Padding(2);
            this.textName.MaxLength = 60;
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(536, 20);
            this.textName.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 72);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Level";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 12);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Name";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 35);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Session";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 98);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Room";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(482, 391);
            this.button2.Margin = new System.Windows.Forms.Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 19);
            this.button2.TabIndex = 11;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(543, 391);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 19);
            this.button1.TabIndex = 12;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.TeachersDataGridView);
            this.groupBox1.Location = new System.Drawing.Point(9, 271);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(590, 116);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Teachers";
            // 
            // TeachersDataGridView
            // 
            this.TeachersDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.TeachersDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TeachersDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TeacherColumn,
            this.SunHoursColumn,
            this.MondayHoursColumn,
            this.TuesdayHoursColumn,
            this.WednesdayHoursColumn,
            this.ThursdayHoursColumn,
            this.FridayHoursColumn,
            this.SaturdayHoursColumn});
            this.TeachersDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TeachersDataGridView.Location = new System.Drawing.Point(2, 15);
            this.TeachersDataGridView.Margin = new System.Windows.Forms.Padding(2);
            this.TeachersDataGridView.Name = "TeachersDataGridView";
            this.TeachersDataGridView.RowTemplate.Height = 24;
            this.TeachersDataGridView.Size = new System.Drawing.Size(586, 99);
            this.TeachersDataGridView.TabIndex = 23;
            // 
            // TeacherColumn
            // 
            this.TeacherColumn.AllowNull = false;
            this.TeacherColumn.DataPropertyName = "TEACHER_NO";
            this.TeacherColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.TeacherColumn.HeaderText = "Teacher";
            this.TeacherColumn.Name = "TeacherColumn";
            this.TeacherColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TeacherColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // SunHoursColumn
            // 
            this.SunHoursColumn.DataPropertyName = "SUN_HOURS";
            dataGridViewCellStyle1.Format = "#0.####";
            this.SunHoursColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.SunHoursColumn.HeaderText = "Sun Hrs";
            this.SunHoursColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.SunHoursColumn.Name = "SunHoursColumn";
            this.SunHoursColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SunHoursColumn.Width = 90;
            // 
            // MondayHoursColumn
            // 
            this.MondayHoursColumn.DataPropertyName = "MON_HOURS";
            dataGridViewCellStyle2.Format = "#0.####";
            this.MondayHoursColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.MondayHoursColumn.HeaderText = "Mon Hrs";
            this.MondayHoursColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.MondayHoursColumn.Name = "MondayHoursColumn";
            this.MondayHoursColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MondayHoursColumn.Width = 90;
            // 
            // TuesdayHoursColumn
            // 
            this.TuesdayHoursColumn.DataPropertyName = "TUE_HOURS";
            dataGridViewCellStyle3.Format = "#0.####";
            this.TuesdayHoursColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.TuesdayHoursColumn.HeaderText = "Tue Hrs";
            this.TuesdayHoursColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.TuesdayHoursColumn.Name = "TuesdayHoursColumn";
            this.TuesdayHoursColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TuesdayHoursColumn.Width = 90;
            // 
            // WednesdayHoursColumn
            // 
            this.WednesdayHoursColumn.DataPropertyName = "WED_HOURS";
            dataGridViewCellStyle4.Format = "#0.####";
            this.WednesdayHoursColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.WednesdayHoursColumn.HeaderText = "Wed Hrs";
            this.WednesdayHoursColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.WednesdayHoursColumn.Name = "WednesdayHoursColumn";
            this.WednesdayHoursColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.WednesdayHoursColumn.Width = 90;
            // 
            // ThursdayHoursColumn
            // 
            this.ThursdayHoursColumn.DataPropertyName = "THU_HOURS";
            dataGridViewCellStyle5.Format = "#0.####";
            this.ThursdayHoursColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.ThursdayHoursColumn.HeaderText = "Thu Hrs";
            this.ThursdayHoursColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.ThursdayHoursColumn.Name = "ThursdayHoursColumn";
            this.ThursdayHoursColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ThursdayHoursColumn.Width = 90;
            // 
            // FridayHoursColumn
            // 
            this.FridayHoursColumn.DataPropertyName = "FRI_HOURS";
            dataGridViewCellStyle6.Format = "#0.####";
            this.FridayHoursColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.FridayHoursColumn.HeaderText = "Fri Hrs";
            this.FridayHoursColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.FridayHoursColumn.Name = "FridayHoursColumn";
            this.FridayHoursColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FridayHoursColumn.Width = 90;
            // 
            // SaturdayHoursColumn
            // 
            this.SaturdayHoursColumn.DataPropertyName = "SAT_HOURS";
            dataGridViewCellStyle7.Format = "#0.####";
            this.SaturdayHoursColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.SaturdayHoursColumn.HeaderText = "Sat Hrs";
            this.SaturdayHoursColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.SaturdayHoursColumn.Name = "SaturdayHoursColumn";
            this.SaturdayHoursColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SaturdayHoursColumn.Width = 90;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(153, 146);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(439, 21);
            this.comboBox1.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Moodle Learning Material";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Group for material visibility";
            this.label5.Visible = false;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(153, 173);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(439, 21);
            this.comboBox2.TabIndex = 27;
            this.comboBox2.Visible = false;
            // 
            // comboSession
            // 
            this.comboSession.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboSession.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboSession.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSession.FormattingEnabled = true;
            this.comboSession.Location = new System.Drawing.Point(56, 32);
            this.comboSession.Margin = new System.Windows.Forms.Padding(2);
            this.comboSession.Name = "comboSession";
            this.comboSession.Size = new System.Drawing.Size(536, 21);
            this.comboSession.TabIndex = 19;
            // 
            // comboRoom
            // 
            this.comboRoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboRoom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboRoom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoom.FormattingEnabled = true;
            this.comboRoom.Location = new System.Drawing.Point(56, 95);
            this.comboRoom.Margin = new System.Windows.Forms.Padding(2);
            this.comboRoom.Name = "comboRoom";
            this.comboRoom.Size = new System.Drawing.Size(536, 21);
            this.comboRoom.TabIndex = 21;
            // 
            // comboLevel
            // 
            this.comboLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLevel.FormattingEnabled = true;
            this.comboLevel.Location = new System.Drawing.Point(56, 70);
            this.comboLevel.Margin = new System.Windows.Forms.Padding(2);
            this.comboLevel.Name = "comboLevel";
            this.comboLevel.Size = new System.Drawing.Size(536, 21);
            this.comboLevel.TabIndex = 22;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Teacher";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewDateTimePickerColumn1
            // 
            this.dataGridViewDateTimePickerColumn1.HeaderText = "From";
            this.dataGridViewDateTimePickerColumn1.Name = "dataGridViewDateTimePickerColumn1";
            this.dataGridViewDateTimePickerColumn1.Nullable = false;
            // 
            // dataGridViewDateTimePickerColumn2
            // 
            this.dataGridViewDateTimePickerColumn2.HeaderText = "To";
            this.dataGridViewDateTimePickerColumn2.Name = "dataGridViewDateTimePickerColumn2";
            this.dataGridViewDateTimePickerColumn2.Nullable = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(150, 212);
            this.label6.MaximumSize = new System.Drawing.Size(200, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "ggg";
            this.label6.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 212);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Visible Topics";
            this.label8.Visible = false;
            // 
            // groupClassInfo
            // 
            this.groupClassInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupClassInfo.Controls.Add(this.labelClassInfoNote);
            this.groupClassInfo.Controls.Add(this.labelClassStart);
            this.groupClassInfo.Controls.Add(this.dateClassStart);
            this.groupClassInfo.Controls.Add(this.timeClassStart);
            this.groupClassInfo.Controls.Add(this.labelClassFinish);
            this.groupClassInfo.Controls.Add(this.dateClassFinish);
            this.groupClassInfo.Controls.Add(this.timeClassFinish);
            this.groupClassInfo.Controls.Add(this.labelClassCustom1);
            this.groupClassInfo.Controls.Add(this.textClassCustom1);
            this.groupClassInfo.Controls.Add(this.labelClassCustom2);
            this.groupClassInfo.Controls.Add(this.textClassCustom2);
            this.groupClassInfo.Controls.Add(this.labelClassCustom3);
            this.groupClassInfo.Controls.Add(this.textClassCustom3);
            this.groupClassInfo.Controls.Add(this.labelClassCustom4);
            this.groupClassInfo.Controls.Add(this.textClassCustom4);
            this.groupClassInfo.Controls.Add(this.labelClassCustom5);
            this.groupClassInfo.Controls.Add(this.textClassCustom5);
            this.groupClassInfo.Controls.Add(this.labelClassCustom6);
            this.groupClassInfo.Controls.Add(this.textClassCustom6);
            this.groupClassInfo.Controls.Add(this.labelClassCustom7);
            this.groupClassInfo.Controls.Add(this.textClassCustom7);
            this.groupClassInfo.Controls.Add(this.labelClassCustom8);
            this.groupClassInfo.Controls.Add(this.textClassCustom8);
            this.groupClassInfo.Controls.Add(this.labelClassCustom9);
            this.groupClassInfo.Controls.Add(this.textClassCustom9);
            this.groupClassInfo.Controls.Add(this.labelClassCustom10);
            this.groupClassInfo.Controls.Add(this.textClassCustom10);
            this.groupClassInfo.Location = new System.Drawing.Point(615, 9);
            this.groupClassInfo.Margin = new System.Windows.Forms.Padding(2);
            this.groupClassInfo.Name = "groupClassInfo";
            this.groupClassInfo.Padding = new System.Windows.Forms.Padding(2);
            this.groupClassInfo.Size = new System.Drawing.Size(366, 402);
            this.groupClassInfo.TabIndex = 30;
            this.groupClassInfo.TabStop = false;
            this.groupClassInfo.Text = "Class Information";
            // 
            // labelClassInfoNote
            // 
            this.labelClassInfoNote.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelClassInfoNote.Location = new System.Drawing.Point(8, 17);
            this.labelClassInfoNote.Name = "labelClassInfoNote";
            this.labelClassInfoNote.Size = new System.Drawing.Size(352, 40);
            this.labelClassInfoNote.TabIndex = 0;
            this.labelClassInfoNote.Text = "Information only - these fields are not connected to anything else in Stars. Enter a date, a time, or both; anything left blank stays blank.";
            // 
            // labelClassStart
            // 
            this.labelClassStart.AutoSize = true;
            this.labelClassStart.Location = new System.Drawing.Point(8, 64);
            this.labelClassStart.Name = "labelClassStart";
            this.labelClassStart.Size = new System.Drawing.Size(29, 13);
            this.labelClassStart.Text = "Start";
            // 
            // dateClassStart
            // 
            this.dateClassStart.Location = new System.Drawing.Point(60, 60);
            this.dateClassStart.Name = "dateClassStart";
            this.dateClassStart.ShowCheckBox = true;
            this.dateClassStart.Checked = false;
            this.dateClassStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateClassStart.Size = new System.Drawing.Size(110, 20);
            this.dateClassStart.TabIndex = 1;
            // 
            // timeClassStart
            // 
            this.timeClassStart.Location = new System.Drawing.Point(178, 60);
            this.timeClassStart.Name = "timeClassStart";
            this.timeClassStart.ShowCheckBox = true;
            this.timeClassStart.Checked = false;
            this.timeClassStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeClassStart.CustomFormat = "HH:mm";
            this.timeClassStart.ShowUpDown = true;
            this.timeClassStart.Size = new System.Drawing.Size(90, 20);
            this.timeClassStart.TabIndex = 2;
            // 
            // labelClassFinish
            // 
            this.labelClassFinish.AutoSize = true;
            this.labelClassFinish.Location = new System.Drawing.Point(8, 90);
            this.labelClassFinish.Name = "labelClassFinish";
            this.labelClassFinish.Size = new System.Drawing.Size(34, 13);
            this.labelClassFinish.Text = "Finish";
            // 
            // dateClassFinish
            // 
            this.dateClassFinish.Location = new System.Drawing.Point(60, 86);
            this.dateClassFinish.Name = "dateClassFinish";
            this.dateClassFinish.ShowCheckBox = true;
            this.dateClassFinish.Checked = false;
            this.dateClassFinish.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateClassFinish.Size = new System.Drawing.Size(110, 20);
            this.dateClassFinish.TabIndex = 3;
            // 
            // timeClassFinish
            // 
            this.timeClassFinish.Location = new System.Drawing.Point(178, 86);
            this.timeClassFinish.Name = "timeClassFinish";
            this.timeClassFinish.ShowCheckBox = true;
            this.timeClassFinish.Checked = false;
            this.timeClassFinish.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeClassFinish.CustomFormat = "HH:mm";
            this.timeClassFinish.ShowUpDown = true;
            this.timeClassFinish.Size = new System.Drawing.Size(90, 20);
            this.timeClassFinish.TabIndex = 4;
            // 
            // labelClassCustom1
            // 
            this.labelClassCustom1.AutoEllipsis = true;
            this.labelClassCustom1.Location = new System.Drawing.Point(8, 121);
            this.labelClassCustom1.Name = "labelClassCustom1";
            this.labelClassCustom1.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom1.Text = "";
            // 
            // textClassCustom1
            // 
            this.textClassCustom1.Location = new System.Drawing.Point(124, 118);
            this.textClassCustom1.MaxLength = 255;
            this.textClassCustom1.Name = "textClassCustom1";
            this.textClassCustom1.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom1.TabIndex = 5;
            // 
            // labelClassCustom2
            // 
            this.labelClassCustom2.AutoEllipsis = true;
            this.labelClassCustom2.Location = new System.Drawing.Point(8, 148);
            this.labelClassCustom2.Name = "labelClassCustom2";
            this.labelClassCustom2.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom2.Text = "";
            // 
            // textClassCustom2
            // 
            this.textClassCustom2.Location = new System.Drawing.Point(124, 145);
            this.textClassCustom2.MaxLength = 255;
            this.textClassCustom2.Name = "textClassCustom2";
            this.textClassCustom2.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom2.TabIndex = 6;
            // 
            // labelClassCustom3
            // 
            this.labelClassCustom3.AutoEllipsis = true;
            this.labelClassCustom3.Location = new System.Drawing.Point(8, 175);
            this.labelClassCustom3.Name = "labelClassCustom3";
            this.labelClassCustom3.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom3.Text = "";
            // 
            // textClassCustom3
            // 
            this.textClassCustom3.Location = new System.Drawing.Point(124, 172);
            this.textClassCustom3.MaxLength = 255;
            this.textClassCustom3.Name = "textClassCustom3";
            this.textClassCustom3.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom3.TabIndex = 7;
            // 
            // labelClassCustom4
            // 
            this.labelClassCustom4.AutoEllipsis = true;
            this.labelClassCustom4.Location = new System.Drawing.Point(8, 202);
            this.labelClassCustom4.Name = "labelClassCustom4";
            this.labelClassCustom4.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom4.Text = "";
            // 
            // textClassCustom4
            // 
            this.textClassCustom4.Location = new System.Drawing.Point(124, 199);
            this.textClassCustom4.MaxLength = 255;
            this.textClassCustom4.Name = "textClassCustom4";
            this.textClassCustom4.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom4.TabIndex = 8;
            // 
            // labelClassCustom5
            // 
            this.labelClassCustom5.AutoEllipsis = true;
            this.labelClassCustom5.Location = new System.Drawing.Point(8, 229);
            this.labelClassCustom5.Name = "labelClassCustom5";
            this.labelClassCustom5.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom5.Text = "";
            // 
            // textClassCustom5
            // 
            this.textClassCustom5.Location = new System.Drawing.Point(124, 226);
            this.textClassCustom5.MaxLength = 255;
            this.textClassCustom5.Name = "textClassCustom5";
            this.textClassCustom5.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom5.TabIndex = 9;
            // 
            // labelClassCustom6
            // 
            this.labelClassCustom6.AutoEllipsis = true;
            this.labelClassCustom6.Location = new System.Drawing.Point(8, 256);
            this.labelClassCustom6.Name = "labelClassCustom6";
            this.labelClassCustom6.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom6.Text = "";
            // 
            // textClassCustom6
            // 
            this.textClassCustom6.Location = new System.Drawing.Point(124, 253);
            this.textClassCustom6.MaxLength = 255;
            this.textClassCustom6.Name = "textClassCustom6";
            this.textClassCustom6.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom6.TabIndex = 10;
            // 
            // labelClassCustom7
            // 
            this.labelClassCustom7.AutoEllipsis = true;
            this.labelClassCustom7.Location = new System.Drawing.Point(8, 283);
            this.labelClassCustom7.Name = "labelClassCustom7";
            this.labelClassCustom7.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom7.Text = "";
            // 
            // textClassCustom7
            // 
            this.textClassCustom7.Location = new System.Drawing.Point(124, 280);
            this.textClassCustom7.MaxLength = 255;
            this.textClassCustom7.Name = "textClassCustom7";
            this.textClassCustom7.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom7.TabIndex = 11;
            // 
            // labelClassCustom8
            // 
            this.labelClassCustom8.AutoEllipsis = true;
            this.labelClassCustom8.Location = new System.Drawing.Point(8, 310);
            this.labelClassCustom8.Name = "labelClassCustom8";
            this.labelClassCustom8.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom8.Text = "";
            // 
            // textClassCustom8
            // 
            this.textClassCustom8.Location = new System.Drawing.Point(124, 307);
            this.textClassCustom8.MaxLength = 255;
            this.textClassCustom8.Name = "textClassCustom8";
            this.textClassCustom8.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom8.TabIndex = 12;
            // 
            // labelClassCustom9
            // 
            this.labelClassCustom9.AutoEllipsis = true;
            this.labelClassCustom9.Location = new System.Drawing.Point(8, 337);
            this.labelClassCustom9.Name = "labelClassCustom9";
            this.labelClassCustom9.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom9.Text = "";
            // 
            // textClassCustom9
            // 
            this.textClassCustom9.Location = new System.Drawing.Point(124, 334);
            this.textClassCustom9.MaxLength = 255;
            this.textClassCustom9.Name = "textClassCustom9";
            this.textClassCustom9.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom9.TabIndex = 13;
            // 
            // labelClassCustom10
            // 
            this.labelClassCustom10.AutoEllipsis = true;
            this.labelClassCustom10.Location = new System.Drawing.Point(8, 364);
            this.labelClassCustom10.Name = "labelClassCustom10";
            this.labelClassCustom10.Size = new System.Drawing.Size(112, 17);
            this.labelClassCustom10.Text = "";
            // 
            // textClassCustom10
            // 
            this.textClassCustom10.Location = new System.Drawing.Point(124, 361);
            this.textClassCustom10.MaxLength = 255;
            this.textClassCustom10.Name = "textClassCustom10";
            this.textClassCustom10.Size = new System.Drawing.Size(232, 20);
            this.textClassCustom10.TabIndex = 14;
            // 
            // LanguageClassDetailsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 420);
            this.Controls.Add(this.groupClassInfo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboSession);
            this.Controls.Add(this.comboRoom);
            this.Controls.Add(this.comboLevel);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1006, 459);
            this.Name = "LanguageClassDetailsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Class";
            this.groupBox1.ResumeLayout(false);
            this.groupClassInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TeachersDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ReadOnlyComboBox comboSession;
        private SelnoVel.Stars.PopupControls.ComboBox comboRoom;
        private SelnoVel.Stars.PopupControls.ComboBox comboLevel;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView TeachersDataGridView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupClassInfo;
        private System.Windows.Forms.Label labelClassInfoNote;
        private System.Windows.Forms.Label labelClassStart;
        private System.Windows.Forms.Label labelClassFinish;
        private System.Windows.Forms.DateTimePicker dateClassStart;
        private System.Windows.Forms.DateTimePicker timeClassStart;
        private System.Windows.Forms.DateTimePicker dateClassFinish;
        private System.Windows.Forms.DateTimePicker timeClassFinish;
        private System.Windows.Forms.Label labelClassCustom1;
        private System.Windows.Forms.TextBox textClassCustom1;
        private System.Windows.Forms.Label labelClassCustom2;
        private System.Windows.Forms.TextBox textClassCustom2;
        private System.Windows.Forms.Label labelClassCustom3;
        private System.Windows.Forms.TextBox textClassCustom3;
        private System.Windows.Forms.Label labelClassCustom4;
        private System.Windows.Forms.TextBox textClassCustom4;
        private System.Windows.Forms.Label labelClassCustom5;
        private System.Windows.Forms.TextBox textClassCustom5;
        private System.Windows.Forms.Label labelClassCustom6;
        private System.Windows.Forms.TextBox textClassCustom6;
        private System.Windows.Forms.Label labelClassCustom7;
        private System.Windows.Forms.TextBox textClassCustom7;
        private System.Windows.Forms.Label labelClassCustom8;
        private System.Windows.Forms.TextBox textClassCustom8;
        private System.Windows.Forms.Label labelClassCustom9;
        private System.Windows.Forms.TextBox textClassCustom9;
        private System.Windows.Forms.Label labelClassCustom10;
        private System.Windows.Forms.TextBox textClassCustom10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewDateTimePickerColumn dataGridViewDateTimePickerColumn1;
        private DataGridViewDateTimePickerColumn dataGridViewDateTimePickerColumn2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private FixedDataGridViewComboBoxColumn TeacherColumn;
        private DataGridViewRestrictedInputTextBoxColumn SunHoursColumn;
        private DataGridViewRestrictedInputTextBoxColumn MondayHoursColumn;
        private DataGridViewRestrictedInputTextBoxColumn TuesdayHoursColumn;
        private DataGridViewRestrictedInputTextBoxColumn WednesdayHoursColumn;
        private DataGridViewRestrictedInputTextBoxColumn ThursdayHoursColumn;
        private DataGridViewRestrictedInputTextBoxColumn FridayHoursColumn;
        private DataGridViewRestrictedInputTextBoxColumn SaturdayHoursColumn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
    }
}
