namespace SelnoVel.Stars
{
    partial class SplitFeePaymentControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dateDueDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.textAmount = new SelnoVel.Stars.RestrictedInputTextBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Due";
            // 
            // dateDueDate
            // 
            this.dateDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDueDate.Location = new System.Drawing.Point(61, 1);
            this.dateDueDate.Name = "dateDueDate";
            this.dateDueDate.Size = new System.Drawing.Size(90, 20);
            this.dateDueDate.TabIndex = 1;
            this.dateDueDate.ValueChanged += new System.EventHandler(this.dateDueDate_ValueChanged);
            // 
            // textAmount
            // 
            this.textAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textAmount.InputType = SelnoVel.Stars.RestrictedInputType.DecimalNonNegative;
            this.textAmount.Location = new System.Drawing.Point(164, 1);
            this.textAmount.Name = "textAmount";
            this.textAmount.Size = new System.Drawing.Size(100, 20);
            this.textAmount.TabIndex = 2;
            this.textAmount.TextChanged += new System.EventHandler(this.textAmount_TextChanged);
            this.textAmount.Validated += new System.EventHandler(this.textAmount_Validated);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = global::SelnoVel.Stars.Properties.Resources.CANCEL_16;
            this.buttonDelete.Location = new System.Drawing.Point(0, 0);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(24, 21);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // SplitFeePaymentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.textAmount);
            this.Controls.Add(this.dateDueDate);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(264, 21);
            this.Name = "SplitFeePaymentControl";
            this.Size = new System.Drawing.Size(264, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private AdvancedDateTimePicker dateDueDate;
        private RestrictedInputTextBox textAmount;
        private System.Windows.Forms.Button buttonDelete;
    }
}
