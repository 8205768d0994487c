namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class AddModuleStudentDialog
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
            this.checkShowAutomaticStudents = new System.Windows.Forms.CheckBox();
            this.panelAssignableStudents = new System.Windows.Forms.FlowLayoutPanel();
            this.linkWhatIsAutoAdd = new System.Windows.Forms.LinkLabel();
            this.dateAddUntil = new System.Windows.Forms.DateTimePicker();
            this.radioAddUntil = new System.Windows.Forms.RadioButton();
            this.radioAddFuture = new System.Windows.Forms.RadioButton();
            this.radioAddThis = new System.Windows.Forms.RadioButton();
            this.labelStudentDesc = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.groupStudent = new System.Windows.Forms.GroupBox();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.textSearch = new System.Windows.Forms.TextBox();
            this.buttonClearSearch = new System.Windows.Forms.Button();
            this.groupOption = new System.Windows.Forms.GroupBox();
            this.groupStudent.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.groupOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkShowAutomaticStudents
            // 
            this.checkShowAutomaticStudents.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.checkShowAutomaticStudents.AutoSize = true;
            this.checkShowAutomaticStudents.Location = new System.Drawing.Point(405, 5);
            this.checkShowAutomaticStudents.Name = "checkShowAutomaticStudents";
            this.checkShowAutomaticStudents.Size = new System.Drawing.Size(278, 21);
            this.checkShowAutomaticStudents.TabIndex = 1;
            this.checkShowAutomaticStudents.Text = "Show Automatically Filled and Unlimited";
            this.checkShowAutomaticStudents.UseVisualStyleBackColor = true;
            this.checkShowAutomaticStudents.CheckedChanged += new System.EventHandler(this.checkShowAutomaticStudents_CheckedChanged);
            this.checkShowAutomaticStudents.Resize += new System.EventHandler(this.checkShowAutomaticStudents_Resize);
            // 
            // panelAssignableStudents
            // 
            this.panelAssignableStudents.AutoScroll = true;
            this.panelAssignableStudents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAssignableStudents.Location = new System.Drawing.Point(3, 46);
            this.panelAssignableStudents.Name = "panelAssignableStudents";
            this.panelAssignableStudents.Size = new System.Drawing.Size(686, 175);
            this.panelAssignableStudents.TabIndex = 0;
            // 
            // linkWhatIsAutoAdd
            // 
            this.linkWhatIsAutoAdd.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.linkWhatIsAutoAdd.AutoSize = true;
            this.linkWhatIsAutoAdd.Location = new System.Drawing.Point(412, 44);
            this.linkWhatIsAutoAdd.Name = "linkWhatIsAutoAdd";
            this.linkWhatIsAutoAdd.Size = new System.Drawing.Size(89, 17);
            this.linkWhatIsAutoAdd.TabIndex = 4;
            this.linkWhatIsAutoAdd.TabStop = true;
            this.linkWhatIsAutoAdd.Text = "What is this?";
            this.linkWhatIsAutoAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWhatIsAutoAdd_LinkClicked);
            // 
            // dateAddUntil
            // 
            this.dateAddUntil.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateAddUntil.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateAddUntil.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateAddUntil.Location = new System.Drawing.Point(372, 99);
            this.dateAddUntil.Name = "dateAddUntil";
            this.dateAddUntil.Size = new System.Drawing.Size(136, 27);
            this.dateAddUntil.TabIndex = 3;
            this.dateAddUntil.ValueChanged += new System.EventHandler(this.dateAddUntil_ValueChanged);
            // 
            // radioAddUntil
            // 
            this.radioAddUntil.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radioAddUntil.AutoSize = true;
            this.radioAddUntil.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAddUntil.Location = new System.Drawing.Point(184, 99);
            this.radioAddUntil.Name = "radioAddUntil";
            this.radioAddUntil.Size = new System.Drawing.Size(182, 24);
            this.radioAddUntil.TabIndex = 2;
            this.radioAddUntil.Text = "Add to classes &until:";
            this.radioAddUntil.UseVisualStyleBackColor = true;
            this.radioAddUntil.CheckedChanged += new System.EventHandler(this.radioAddUntil_CheckedChanged);
            this.radioAddUntil.SizeChanged += new System.EventHandler(this.radioAddUntil_SizeChanged);
            // 
            // radioAddFuture
            // 
            this.radioAddFuture.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radioAddFuture.AutoSize = true;
            this.radioAddFuture.Checked = true;
            this.radioAddFuture.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAddFuture.Location = new System.Drawing.Point(184, 39);
            this.radioAddFuture.Name = "radioAddFuture";
            this.radioAddFuture.Size = new System.Drawing.Size(224, 24);
            this.radioAddFuture.TabIndex = 0;
            this.radioAddFuture.TabStop = true;
            this.radioAddFuture.Text = "Automatically &fill schedule";
            this.radioAddFuture.UseVisualStyleBackColor = true;
            this.radioAddFuture.SizeChanged += new System.EventHandler(this.radioAddFuture_SizeChanged);
            // 
            // radioAddThis
            // 
            this.radioAddThis.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radioAddThis.AutoSize = true;
            this.radioAddThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAddThis.Location = new System.Drawing.Point(184, 69);
            this.radioAddThis.Name = "radioAddThis";
            this.radioAddThis.Size = new System.Drawing.Size(213, 24);
            this.radioAddThis.TabIndex = 1;
            this.radioAddThis.Text = "Add to &this instance only";
            this.radioAddThis.UseVisualStyleBackColor = true;
            // 
            // labelStudentDesc
            // 
            this.labelStudentDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStudentDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStudentDesc.Location = new System.Drawing.Point(14, 233);
            this.labelStudentDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStudentDesc.Name = "labelStudentDesc";
            this.labelStudentDesc.Size = new System.Drawing.Size(686, 47);
            this.labelStudentDesc.TabIndex = 15;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(604, 440);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "C&ancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Location = new System.Drawing.Point(496, 440);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(100, 28);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "&Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // groupStudent
            // 
            this.groupStudent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupStudent.Controls.Add(this.panelAssignableStudents);
            this.groupStudent.Controls.Add(this.panelSearch);
            this.groupStudent.Location = new System.Drawing.Point(12, 6);
            this.groupStudent.Name = "groupStudent";
            this.groupStudent.Size = new System.Drawing.Size(692, 224);
            this.groupStudent.TabIndex = 0;
            this.groupStudent.TabStop = false;
            this.groupStudent.Text = "Step 1: Choose a Student";
            // 
            // panelSearch
            // 
            this.panelSearch.AutoSize = true;
            this.panelSearch.Controls.Add(this.checkShowAutomaticStudents);
            this.panelSearch.Controls.Add(this.textSearch);
            this.panelSearch.Controls.Add(this.buttonClearSearch);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(3, 18);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(686, 28);
            this.panelSearch.TabIndex = 7;
            this.panelSearch.Resize += new System.EventHandler(this.panelSearch_Resize);
            // 
            // textSearch
            // 
            this.textSearch.Location = new System.Drawing.Point(3, 3);
            this.textSearch.Name = "textSearch";
            this.textSearch.Size = new System.Drawing.Size(232, 22);
            this.textSearch.TabIndex = 5;
            this.textSearch.TextChanged += new System.EventHandler(this.textSearch_TextChanged);
            this.textSearch.Resize += new System.EventHandler(this.textSearch_Resize);
            // 
            // buttonClearSearch
            // 
            this.buttonClearSearch.AutoSize = true;
            this.buttonClearSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonClearSearch.Image = global::SelnoVel.Stars.Properties.Resources.CANCEL_16;
            this.buttonClearSearch.Location = new System.Drawing.Point(238, 3);
            this.buttonClearSearch.Name = "buttonClearSearch";
            this.buttonClearSearch.Size = new System.Drawing.Size(22, 22);
            this.buttonClearSearch.TabIndex = 6;
            this.buttonClearSearch.UseVisualStyleBackColor = true;
            this.buttonClearSearch.Click += new System.EventHandler(this.buttonClearSearch_Click);
            // 
            // groupOption
            // 
            this.groupOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupOption.Controls.Add(this.linkWhatIsAutoAdd);
            this.groupOption.Controls.Add(this.dateAddUntil);
            this.groupOption.Controls.Add(this.radioAddUntil);
            this.groupOption.Controls.Add(this.radioAddFuture);
            this.groupOption.Controls.Add(this.radioAddThis);
            this.groupOption.Enabled = false;
            this.groupOption.Location = new System.Drawing.Point(12, 283);
            this.groupOption.Name = "groupOption";
            this.groupOption.Size = new System.Drawing.Size(693, 150);
            this.groupOption.TabIndex = 1;
            this.groupOption.TabStop = false;
            this.groupOption.Text = "Step 2: Select an Option";
            // 
            // AddModuleStudentDialog
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(717, 481);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.groupOption);
            this.Controls.Add(this.groupStudent);
            this.Controls.Add(this.labelStudentDesc);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddModuleStudentDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Student";
            this.groupStudent.ResumeLayout(false);
            this.groupStudent.PerformLayout();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.groupOption.ResumeLayout(false);
            this.groupOption.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource studentBindingSource;
        private System.Windows.Forms.CheckBox checkShowAutomaticStudents;
        private System.Windows.Forms.FlowLayoutPanel panelAssignableStudents;
        private System.Windows.Forms.LinkLabel linkWhatIsAutoAdd;
        private System.Windows.Forms.DateTimePicker dateAddUntil;
        private System.Windows.Forms.RadioButton radioAddUntil;
        private System.Windows.Forms.RadioButton radioAddFuture;
        private System.Windows.Forms.RadioButton radioAddThis;
        private System.Windows.Forms.Label labelStudentDesc;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.GroupBox groupStudent;
        private System.Windows.Forms.GroupBox groupOption;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.TextBox textSearch;
        private System.Windows.Forms.Button buttonClearSearch;
    }
}
