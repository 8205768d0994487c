namespace SelnoVel.Stars.Forms.Dialogs
{
    public partial class WordMergeContextSelector
    {
        private System.Windows.Forms.Panel panelEnrollment;
        private System.Windows.Forms.ComboBox comboEnrollment;
        private System.Windows.Forms.Label labelEnrollment;
        private System.Windows.Forms.Panel panelHomestay;
        private System.Windows.Forms.ComboBox comboHomestay;
        private System.Windows.Forms.Label labelHomestay;
        private System.Windows.Forms.Panel panelTransfer;
        private System.Windows.Forms.ComboBox comboTransfer;
        private System.Windows.Forms.Label labelTransfer;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelInfo;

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
            this.panelEnrollment = new System.Windows.Forms.Panel();
            this.comboEnrollment = new System.Windows.Forms.ComboBox();
            this.labelEnrollment = new System.Windows.Forms.Label();
            this.panelHomestay = new System.Windows.Forms.Panel();
            this.comboHomestay = new System.Windows.Forms.ComboBox();
            this.labelHomestay = new System.Windows.Forms.Label();
            this.panelTransfer = new System.Windows.Forms.Panel();
            this.comboTransfer = new System.Windows.Forms.ComboBox();
            this.labelTransfer = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelInfo = new System.Windows.Forms.Label();
            this.panelEnrollment.SuspendLayout();
            this.panelHomestay.SuspendLayout();
            this.panelTransfer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEnrollment
            // 
            this.panelEnrollment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.panelEnrollment.Controls.Add(this.comboEnrollment);
            this.panelEnrollment.Controls.Add(this.labelEnrollment);
            this.panelEnrollment.Location = new System.Drawing.Point(12, 35);
            this.panelEnrollment.Name = "panelEnrollment";
            this.panelEnrollment.Size = new System.Drawing.Size(460, 50);
            this.panelEnrollment.TabIndex = 0;
            // 
            // comboEnrollment
            // 
            this.comboEnrollment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboEnrollment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEnrollment.FormattingEnabled = true;
            this.comboEnrollment.Location = new System.Drawing.Point(100, 12);
            this.comboEnrollment.Name = "comboEnrollment";
            this.comboEnrollment.Size = new System.Drawing.Size(350, 24);
            this.comboEnrollment.TabIndex = 1;
            // 
            // labelEnrollment
            // 
            this.labelEnrollment.AutoSize = true;
            this.labelEnrollment.Location = new System.Drawing.Point(10, 15);
            this.labelEnrollment.Name = "labelEnrollment";
            this.labelEnrollment.Size = new System.Drawing.Size(75, 17);
            this.labelEnrollment.TabIndex = 0;
            this.labelEnrollment.Text = "Enrollment:";
            // 
            // panelHomestay
            // 
            this.panelHomestay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.panelHomestay.Controls.Add(this.comboHomestay);
            this.panelHomestay.Controls.Add(this.labelHomestay);
            this.panelHomestay.Location = new System.Drawing.Point(12, 91);
            this.panelHomestay.Name = "panelHomestay";
            this.panelHomestay.Size = new System.Drawing.Size(460, 50);
            this.panelHomestay.TabIndex = 1;
            // 
            // comboHomestay
            // 
            this.comboHomestay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboHomestay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHomestay.FormattingEnabled = true;
            this.comboHomestay.Location = new System.Drawing.Point(100, 12);
            this.comboHomestay.Name = "comboHomestay";
            this.comboHomestay.Size = new System.Drawing.Size(350, 24);
            this.comboHomestay.TabIndex = 1;
            // 
            // labelHomestay
            // 
            this.labelHomestay.AutoSize = true;
            this.labelHomestay.Location = new System.Drawing.Point(10, 15);
            this.labelHomestay.Name = "labelHomestay";
            this.labelHomestay.Size = new System.Drawing.Size(71, 17);
            this.labelHomestay.TabIndex = 0;
            this.labelHomestay.Text = "Homestay:";
            // 
            // panelTransfer
            // 
            this.panelTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.panelTransfer.Controls.Add(this.comboTransfer);
            this.panelTransfer.Controls.Add(this.labelTransfer);
            this.panelTransfer.Location = new System.Drawing.Point(12, 147);
            this.panelTransfer.Name = "panelTransfer";
            this.panelTransfer.Size = new System.Drawing.Size(460, 50);
            this.panelTransfer.TabIndex = 2;
            // 
            // comboTransfer
            // 
            this.comboTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboTransfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTransfer.FormattingEnabled = true;
            this.comboTransfer.Location = new System.Drawing.Point(100, 12);
            this.comboTransfer.Name = "comboTransfer";
            this.comboTransfer.Size = new System.Drawing.Size(350, 24);
            this.comboTransfer.TabIndex = 1;
            // 
            // labelTransfer
            // 
            this.labelTransfer.AutoSize = true;
            this.labelTransfer.Location = new System.Drawing.Point(10, 15);
            this.labelTransfer.Name = "labelTransfer";
            this.labelTransfer.Size = new System.Drawing.Size(64, 17);
            this.labelTransfer.TabIndex = 0;
            this.labelTransfer.Text = "Transfer:";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(266, 210);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 30);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(372, 210);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 30);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "C&ancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.labelInfo.Location = new System.Drawing.Point(12, 9);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(460, 23);
            this.labelInfo.TabIndex = 5;
            this.labelInfo.Text = "Select which items to use for merge field data:";
            // 
            // WordMergeContextSelector
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 251);
            this.ControlBox = false;
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelTransfer);
            this.Controls.Add(this.panelHomestay);
            this.Controls.Add(this.panelEnrollment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WordMergeContextSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Merge Context";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.panelEnrollment.ResumeLayout(false);
            this.panelEnrollment.PerformLayout();
            this.panelHomestay.ResumeLayout(false);
            this.panelHomestay.PerformLayout();
            this.panelTransfer.ResumeLayout(false);
            this.panelTransfer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
