namespace SelnoVel.Stars.Forms.Popups
{
    partial class EnrolChangeWizardCalculatePopup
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioCustom = new System.Windows.Forms.RadioButton();
            this.radioAlternate = new System.Windows.Forms.RadioButton();
            this.radioDefault = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LengthLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CommissionPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.CommissionCustom = new System.Windows.Forms.RadioButton();
            this.CommissionDefault = new System.Windows.Forms.RadioButton();
            this.checkApplyCommission = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.comboCommission = new SelnoVel.Stars.PopupControls.ComboBox();
            this.textCustomCommission = new RestrictedInputTextBox();
            this.textDefaultCommission = new RestrictedInputTextBox();
            this.textTotal = new RestrictedInputTextBox();
            this.textTax = new RestrictedInputTextBox();
            this.textAmount = new RestrictedInputTextBox();
            this.textCustomRate = new RestrictedInputTextBox();
            this.textAlternateRate = new RestrictedInputTextBox();
            this.textDefaultRate = new RestrictedInputTextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.CommissionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Invoice Calculation";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textCustomRate);
            this.groupBox1.Controls.Add(this.textAlternateRate);
            this.groupBox1.Controls.Add(this.textDefaultRate);
            this.groupBox1.Controls.Add(this.radioCustom);
            this.groupBox1.Controls.Add(this.radioAlternate);
            this.groupBox1.Controls.Add(this.radioDefault);
            this.groupBox1.Location = new System.Drawing.Point(10, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(209, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Billing Rate";
            // 
            // radioCustom
            // 
            this.radioCustom.AutoSize = true;
            this.radioCustom.Location = new System.Drawing.Point(14, 69);
            this.radioCustom.Name = "radioCustom";
            this.radioCustom.Size = new System.Drawing.Size(76, 21);
            this.radioCustom.TabIndex = 0;
            this.radioCustom.Text = "Custom";
            this.radioCustom.UseVisualStyleBackColor = true;
            this.radioCustom.CheckedChanged += new System.EventHandler(this.BillingRateRadioButton_CheckedChanged);
            // 
            // radioAlternate
            // 
            this.radioAlternate.AutoSize = true;
            this.radioAlternate.Location = new System.Drawing.Point(14, 46);
            this.radioAlternate.Name = "radioAlternate";
            this.radioAlternate.Size = new System.Drawing.Size(86, 21);
            this.radioAlternate.TabIndex = 0;
            this.radioAlternate.Text = "Alternate";
            this.radioAlternate.UseVisualStyleBackColor = true;
            this.radioAlternate.CheckedChanged += new System.EventHandler(this.BillingRateRadioButton_CheckedChanged);
            // 
            // radioDefault
            // 
            this.radioDefault.AutoSize = true;
            this.radioDefault.Checked = true;
            this.radioDefault.Location = new System.Drawing.Point(14, 23);
            this.radioDefault.Name = "radioDefault";
            this.radioDefault.Size = new System.Drawing.Size(74, 21);
            this.radioDefault.TabIndex = 0;
            this.radioDefault.TabStop = true;
            this.radioDefault.Text = "Default";
            this.radioDefault.UseVisualStyleBackColor = true;
            this.radioDefault.CheckedChanged += new System.EventHandler(this.BillingRateRadioButton_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textTotal);
            this.groupBox2.Controls.Add(this.textTax);
            this.groupBox2.Controls.Add(this.textAmount);
            this.groupBox2.Location = new System.Drawing.Point(358, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(215, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Billing Amount";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Tax";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "Total";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Amount";
            // 
            // LengthLabel
            // 
            this.LengthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LengthLabel.Location = new System.Drawing.Point(216, 71);
            this.LengthLabel.Name = "LengthLabel";
            this.LengthLabel.Size = new System.Drawing.Size(136, 16);
            this.LengthLabel.TabIndex = 3;
            this.LengthLabel.Text = "x 99 weeks =";
            this.LengthLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CommissionPanel);
            this.groupBox3.Controls.Add(this.checkApplyCommission);
            this.groupBox3.Location = new System.Drawing.Point(12, 133);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(561, 76);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Agent Commission";
            // 
            // CommissionPanel
            // 
            this.CommissionPanel.Controls.Add(this.comboCommission);
            this.CommissionPanel.Controls.Add(this.label6);
            this.CommissionPanel.Controls.Add(this.textCustomCommission);
            this.CommissionPanel.Controls.Add(this.CommissionCustom);
            this.CommissionPanel.Controls.Add(this.textDefaultCommission);
            this.CommissionPanel.Controls.Add(this.CommissionDefault);
            this.CommissionPanel.Location = new System.Drawing.Point(165, 16);
            this.CommissionPanel.Name = "CommissionPanel";
            this.CommissionPanel.Size = new System.Drawing.Size(390, 59);
            this.CommissionPanel.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.label6.Location = new System.Drawing.Point(248, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 15);
            this.label6.TabIndex = 3;
            this.label6.Text = "ð";
            // 
            // CommissionCustom
            // 
            this.CommissionCustom.AutoSize = true;
            this.CommissionCustom.Location = new System.Drawing.Point(9, 27);
            this.CommissionCustom.Name = "CommissionCustom";
            this.CommissionCustom.Size = new System.Drawing.Size(128, 21);
            this.CommissionCustom.TabIndex = 0;
            this.CommissionCustom.Text = "Custom Amount";
            this.CommissionCustom.UseVisualStyleBackColor = true;
            this.CommissionCustom.CheckedChanged += new System.EventHandler(this.CommissionCustom_CheckedChanged);
            // 
            // CommissionDefault
            // 
            this.CommissionDefault.AutoSize = true;
            this.CommissionDefault.Checked = true;
            this.CommissionDefault.Location = new System.Drawing.Point(9, 4);
            this.CommissionDefault.Name = "CommissionDefault";
            this.CommissionDefault.Size = new System.Drawing.Size(108, 21);
            this.CommissionDefault.TabIndex = 0;
            this.CommissionDefault.TabStop = true;
            this.CommissionDefault.Text = "Default Rate";
            this.CommissionDefault.UseVisualStyleBackColor = true;
            this.CommissionDefault.CheckedChanged += new System.EventHandler(this.CommissionDefault_CheckedChanged);
            // 
            // checkApplyCommission
            // 
            this.checkApplyCommission.AutoSize = true;
            this.checkApplyCommission.Location = new System.Drawing.Point(16, 20);
            this.checkApplyCommission.Name = "checkApplyCommission";
            this.checkApplyCommission.Size = new System.Drawing.Size(144, 21);
            this.checkApplyCommission.TabIndex = 4;
            this.checkApplyCommission.Text = "Apply Commission";
            this.checkApplyCommission.UseVisualStyleBackColor = true;
            this.checkApplyCommission.CheckedChanged += new System.EventHandler(this.checkApplyCommission_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(475, 224);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(394, 224);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "Apply";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // comboCommission
            // 
            this.comboCommission.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboCommission.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboCommission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCommission.FormattingEnabled = true;
            this.comboCommission.Location = new System.Drawing.Point(123, 2);
            this.comboCommission.Name = "comboCommission";
            this.comboCommission.Size = new System.Drawing.Size(121, 24);
            this.comboCommission.TabIndex = 5;
            this.comboCommission.SelectedIndexChanged += new System.EventHandler(this.comboCommission_SelectedIndexChanged);
            // 
            // textCustomCommission
            // 
            this.textCustomCommission.InputType = RestrictedInputType.DecimalNonNegative;
            this.textCustomCommission.Location = new System.Drawing.Point(143, 27);
            this.textCustomCommission.Name = "textCustomCommission";
            this.textCustomCommission.Size = new System.Drawing.Size(100, 22);
            this.textCustomCommission.TabIndex = 2;
            this.textCustomCommission.TextChanged += new System.EventHandler(this.textCustomCommission_TextChanged);
            // 
            // textDefaultCommission
            // 
            this.textDefaultCommission.InputType = RestrictedInputType.Any;
            this.textDefaultCommission.Location = new System.Drawing.Point(267, 3);
            this.textDefaultCommission.Name = "textDefaultCommission";
            this.textDefaultCommission.ReadOnly = true;
            this.textDefaultCommission.Size = new System.Drawing.Size(100, 22);
            this.textDefaultCommission.TabIndex = 2;
            // 
            // textTotal
            // 
            this.textTotal.InputType = RestrictedInputType.Any;
            this.textTotal.Location = new System.Drawing.Point(83, 68);
            this.textTotal.Name = "textTotal";
            this.textTotal.ReadOnly = true;
            this.textTotal.Size = new System.Drawing.Size(100, 22);
            this.textTotal.TabIndex = 2;
            // 
            // textTax
            // 
            this.textTax.InputType = RestrictedInputType.Any;
            this.textTax.Location = new System.Drawing.Point(83, 45);
            this.textTax.Name = "textTax";
            this.textTax.ReadOnly = true;
            this.textTax.Size = new System.Drawing.Size(100, 22);
            this.textTax.TabIndex = 2;
            // 
            // textAmount
            // 
            this.textAmount.InputType = RestrictedInputType.Any;
            this.textAmount.Location = new System.Drawing.Point(83, 22);
            this.textAmount.Name = "textAmount";
            this.textAmount.ReadOnly = true;
            this.textAmount.Size = new System.Drawing.Size(100, 22);
            this.textAmount.TabIndex = 2;
            // 
            // textCustomRate
            // 
            this.textCustomRate.InputType = RestrictedInputType.DecimalNonNegative;
            this.textCustomRate.Location = new System.Drawing.Point(94, 68);
            this.textCustomRate.Name = "textCustomRate";
            this.textCustomRate.Size = new System.Drawing.Size(100, 22);
            this.textCustomRate.TabIndex = 2;
            this.textCustomRate.TextChanged += new System.EventHandler(this.textCustomRate_TextChanged);
            // 
            // textAlternateRate
            // 
            this.textAlternateRate.InputType = RestrictedInputType.Any;
            this.textAlternateRate.Location = new System.Drawing.Point(94, 45);
            this.textAlternateRate.Name = "textAlternateRate";
            this.textAlternateRate.ReadOnly = true;
            this.textAlternateRate.Size = new System.Drawing.Size(100, 22);
            this.textAlternateRate.TabIndex = 2;
            // 
            // textDefaultRate
            // 
            this.textDefaultRate.InputType = RestrictedInputType.Any;
            this.textDefaultRate.Location = new System.Drawing.Point(94, 22);
            this.textDefaultRate.Name = "textDefaultRate";
            this.textDefaultRate.ReadOnly = true;
            this.textDefaultRate.Size = new System.Drawing.Size(100, 22);
            this.textDefaultRate.TabIndex = 2;
            // 
            // EnrolChangeWizardCalculatePopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LengthLabel);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EnrolChangeWizardCalculatePopup";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(584, 263);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.CommissionPanel.ResumeLayout(false);
            this.CommissionPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioCustom;
        private System.Windows.Forms.RadioButton radioAlternate;
        private System.Windows.Forms.RadioButton radioDefault;
        private RestrictedInputTextBox textDefaultRate;
        private RestrictedInputTextBox textCustomRate;
        private RestrictedInputTextBox textAlternateRate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private RestrictedInputTextBox textTotal;
        private RestrictedInputTextBox textTax;
        private RestrictedInputTextBox textAmount;
        private System.Windows.Forms.Label LengthLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private SelnoVel.Stars.PopupControls.ComboBox comboCommission;
        private System.Windows.Forms.CheckBox checkApplyCommission;
        private System.Windows.Forms.Label label6;
        private RestrictedInputTextBox textCustomCommission;
        private System.Windows.Forms.RadioButton CommissionCustom;
        private RestrictedInputTextBox textDefaultCommission;
        private System.Windows.Forms.RadioButton CommissionDefault;
        private System.Windows.Forms.Panel CommissionPanel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
