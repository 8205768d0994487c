namespace SelnoVel.Stars.Forms.Dialogs {
    partial class InstallmentsSplitFeeDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.labelDueDate = new System.Windows.Forms.Label();
            this.labelFeeName = new AutoFitLabel();
            this.labelFeeAmount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.NewFeesLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.linkDistributeFees = new System.Windows.Forms.LinkLabel();
            this.labelCourseDetail = new AutoFitLabel();
            this.etchedLine1 = new EtchedLine();
            this.panelDistribute = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textInstallmentTuitionMultipleWeeks = new RestrictedInputTextBox();
            this.dateEnd = new AdvancedDateTimePicker();
            this.dateStart = new AdvancedDateTimePicker();
            this.textInstallmentTuitionMultiplePayments = new RestrictedInputTextBox();
            this.radioInstallmentTuitionMultipleWeeks = new System.Windows.Forms.RadioButton();
            this.radioInstallmentTuitionMultiplePayments = new System.Windows.Forms.RadioButton();
            this.linkBackToManual = new System.Windows.Forms.LinkLabel();
            this.panelDistribute.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Original";
            // 
            // labelDueDate
            // 
            this.labelDueDate.Location = new System.Drawing.Point(16, 46);
            this.labelDueDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDueDate.Name = "labelDueDate";
            this.labelDueDate.Size = new System.Drawing.Size(117, 16);
            this.labelDueDate.TabIndex = 1;
            this.labelDueDate.Text = "Due 2/1/2009";
            // 
            // labelFeeName
            // 
            this.labelFeeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFeeName.Location = new System.Drawing.Point(141, 46);
            this.labelFeeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFeeName.Name = "labelFeeName";
            this.labelFeeName.Size = new System.Drawing.Size(268, 16);
            this.labelFeeName.TabIndex = 1;
            this.labelFeeName.Text = "This is a long fee name";
            this.labelFeeName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelFeeAmount
            // 
            this.labelFeeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFeeAmount.Location = new System.Drawing.Point(435, 46);
            this.labelFeeAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFeeAmount.Name = "labelFeeAmount";
            this.labelFeeAmount.Size = new System.Drawing.Size(99, 16);
            this.labelFeeAmount.TabIndex = 1;
            this.labelFeeAmount.Text = "$0.00";
            this.labelFeeAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 92);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "New";
            // 
            // NewFeesLayoutPanel
            // 
            this.NewFeesLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NewFeesLayoutPanel.AutoScroll = true;
            this.NewFeesLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.NewFeesLayoutPanel.Location = new System.Drawing.Point(16, 116);
            this.NewFeesLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this.NewFeesLayoutPanel.Name = "NewFeesLayoutPanel";
            this.NewFeesLayoutPanel.Size = new System.Drawing.Size(517, 207);
            this.NewFeesLayoutPanel.TabIndex = 3;
            this.NewFeesLayoutPanel.WrapContents = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(325, 330);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 28);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "&Ok";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(433, 330);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // linkDistributeFees
            // 
            this.linkDistributeFees.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkDistributeFees.AutoSize = true;
            this.linkDistributeFees.Location = new System.Drawing.Point(16, 336);
            this.linkDistributeFees.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkDistributeFees.Name = "linkDistributeFees";
            this.linkDistributeFees.Size = new System.Drawing.Size(248, 17);
            this.linkDistributeFees.TabIndex = 6;
            this.linkDistributeFees.TabStop = true;
            this.linkDistributeFees.Text = "Distribute instalments over date range";
            this.linkDistributeFees.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDistributeFees_LinkClicked);
            // 
            // labelCourseDetail
            // 
            this.labelCourseDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCourseDetail.Location = new System.Drawing.Point(96, 11);
            this.labelCourseDetail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCourseDetail.Name = "labelCourseDetail";
            this.labelCourseDetail.Size = new System.Drawing.Size(437, 20);
            this.labelCourseDetail.TabIndex = 7;
            this.labelCourseDetail.Text = "Some Course, 2/10/2009 - 5/9/2009";
            this.labelCourseDetail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // etchedLine1
            // 
            this.etchedLine1.DarkColor = System.Drawing.SystemColors.ControlDark;
            this.etchedLine1.LightColor = System.Drawing.SystemColors.ControlLightLight;
            this.etchedLine1.Location = new System.Drawing.Point(16, 79);
            this.etchedLine1.Margin = new System.Windows.Forms.Padding(4);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(517, 10);
            this.etchedLine1.TabIndex = 2;
            // 
            // panelDistribute
            // 
            this.panelDistribute.Controls.Add(this.label4);
            this.panelDistribute.Controls.Add(this.label5);
            this.panelDistribute.Controls.Add(this.textInstallmentTuitionMultipleWeeks);
            this.panelDistribute.Controls.Add(this.dateEnd);
            this.panelDistribute.Controls.Add(this.dateStart);
            this.panelDistribute.Controls.Add(this.textInstallmentTuitionMultiplePayments);
            this.panelDistribute.Controls.Add(this.radioInstallmentTuitionMultipleWeeks);
            this.panelDistribute.Controls.Add(this.radioInstallmentTuitionMultiplePayments);
            this.panelDistribute.Location = new System.Drawing.Point(16, 116);
            this.panelDistribute.Margin = new System.Windows.Forms.Padding(4);
            this.panelDistribute.Name = "panelDistribute";
            this.panelDistribute.Size = new System.Drawing.Size(517, 207);
            this.panelDistribute.TabIndex = 8;
            this.panelDistribute.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(217, 48);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "to";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(73, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(342, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "Distribute Instalments over Date Range";
            // 
            // textInstallmentTuitionMultipleWeeks
            // 
            this.textInstallmentTuitionMultipleWeeks.InputType = RestrictedInputType.IntegerNonNegative;
            this.textInstallmentTuitionMultipleWeeks.Location = new System.Drawing.Point(243, 146);
            this.textInstallmentTuitionMultipleWeeks.Margin = new System.Windows.Forms.Padding(4);
            this.textInstallmentTuitionMultipleWeeks.Name = "textInstallmentTuitionMultipleWeeks";
            this.textInstallmentTuitionMultipleWeeks.Size = new System.Drawing.Size(36, 22);
            this.textInstallmentTuitionMultipleWeeks.TabIndex = 3;
            this.textInstallmentTuitionMultipleWeeks.TextChanged += new System.EventHandler(this.textInstallmentTuitionMultipleWeeks_TextChanged);
            // 
            // dateEnd
            // 
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateEnd.Location = new System.Drawing.Point(312, 43);
            this.dateEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(128, 22);
            this.dateEnd.TabIndex = 1;
            this.dateEnd.ValueChanged += new System.EventHandler(this.dateEnd_ValueChanged);
            // 
            // dateStart
            // 
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateStart.Location = new System.Drawing.Point(77, 43);
            this.dateStart.Margin = new System.Windows.Forms.Padding(4);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(128, 22);
            this.dateStart.TabIndex = 1;
            this.dateStart.ValueChanged += new System.EventHandler(this.dateStart_ValueChanged);
            // 
            // textInstallmentTuitionMultiplePayments
            // 
            this.textInstallmentTuitionMultiplePayments.InputType = RestrictedInputType.IntegerNonNegative;
            this.textInstallmentTuitionMultiplePayments.Location = new System.Drawing.Point(203, 105);
            this.textInstallmentTuitionMultiplePayments.Margin = new System.Windows.Forms.Padding(4);
            this.textInstallmentTuitionMultiplePayments.Name = "textInstallmentTuitionMultiplePayments";
            this.textInstallmentTuitionMultiplePayments.Size = new System.Drawing.Size(59, 22);
            this.textInstallmentTuitionMultiplePayments.TabIndex = 3;
            this.textInstallmentTuitionMultiplePayments.TextChanged += new System.EventHandler(this.textInstallmentTuitionMultiplePayments_TextChanged);
            // 
            // radioInstallmentTuitionMultipleWeeks
            // 
            this.radioInstallmentTuitionMultipleWeeks.AutoSize = true;
            this.radioInstallmentTuitionMultipleWeeks.Location = new System.Drawing.Point(173, 148);
            this.radioInstallmentTuitionMultipleWeeks.Margin = new System.Windows.Forms.Padding(4);
            this.radioInstallmentTuitionMultipleWeeks.Name = "radioInstallmentTuitionMultipleWeeks";
            this.radioInstallmentTuitionMultipleWeeks.Size = new System.Drawing.Size(164, 21);
            this.radioInstallmentTuitionMultipleWeeks.TabIndex = 0;
            this.radioInstallmentTuitionMultipleWeeks.Text = "Every               weeks";
            this.radioInstallmentTuitionMultipleWeeks.UseVisualStyleBackColor = true;
            this.radioInstallmentTuitionMultipleWeeks.CheckedChanged += new System.EventHandler(this.radioInstallmentTuitionMultipleWeeks_CheckedChanged);
            // 
            // radioInstallmentTuitionMultiplePayments
            // 
            this.radioInstallmentTuitionMultiplePayments.AutoSize = true;
            this.radioInstallmentTuitionMultiplePayments.Checked = true;
            this.radioInstallmentTuitionMultiplePayments.Location = new System.Drawing.Point(176, 106);
            this.radioInstallmentTuitionMultiplePayments.Margin = new System.Windows.Forms.Padding(4);
            this.radioInstallmentTuitionMultiplePayments.Name = "radioInstallmentTuitionMultiplePayments";
            this.radioInstallmentTuitionMultiplePayments.Size = new System.Drawing.Size(162, 21);
            this.radioInstallmentTuitionMultiplePayments.TabIndex = 0;
            this.radioInstallmentTuitionMultiplePayments.TabStop = true;
            this.radioInstallmentTuitionMultiplePayments.Text = "                  payments";
            this.radioInstallmentTuitionMultiplePayments.UseVisualStyleBackColor = true;
            this.radioInstallmentTuitionMultiplePayments.CheckedChanged += new System.EventHandler(this.radioInstallmentTuitionMultiplePayments_CheckedChanged);
            // 
            // linkBackToManual
            // 
            this.linkBackToManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkBackToManual.AutoSize = true;
            this.linkBackToManual.Location = new System.Drawing.Point(16, 336);
            this.linkBackToManual.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkBackToManual.Name = "linkBackToManual";
            this.linkBackToManual.Size = new System.Drawing.Size(259, 17);
            this.linkBackToManual.TabIndex = 6;
            this.linkBackToManual.TabStop = true;
            this.linkBackToManual.Text = "Go back to manually allocating amounts";
            this.linkBackToManual.Visible = false;
            this.linkBackToManual.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBackToManual_LinkClicked);
            // 
            // InstallmentsSplitFeeDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(549, 373);
            this.Controls.Add(this.labelCourseDetail);
            this.Controls.Add(this.linkBackToManual);
            this.Controls.Add(this.linkDistributeFees);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.NewFeesLayoutPanel);
            this.Controls.Add(this.labelFeeName);
            this.Controls.Add(this.labelFeeAmount);
            this.Controls.Add(this.labelDueDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.etchedLine1);
            this.Controls.Add(this.panelDistribute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstallmentsSplitFeeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Split Fee";
            this.panelDistribute.ResumeLayout(false);
            this.panelDistribute.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private EtchedLine etchedLine1;
        private System.Windows.Forms.Label labelDueDate;
        private AutoFitLabel labelFeeName;
        private System.Windows.Forms.Label labelFeeAmount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel NewFeesLayoutPanel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.LinkLabel linkDistributeFees;
        private AutoFitLabel labelCourseDetail;
        private System.Windows.Forms.Panel panelDistribute;
        private RestrictedInputTextBox textInstallmentTuitionMultipleWeeks;
        private RestrictedInputTextBox textInstallmentTuitionMultiplePayments;
        private System.Windows.Forms.RadioButton radioInstallmentTuitionMultipleWeeks;
        private System.Windows.Forms.RadioButton radioInstallmentTuitionMultiplePayments;
        private AdvancedDateTimePicker dateStart;
        private AdvancedDateTimePicker dateEnd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkBackToManual;
    }
}
