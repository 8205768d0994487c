using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    internal partial class LicenseKeyInput
    {
        private IContainer components = null;
        private Label label1;
        private TextBox textCompanyName;
        private Button buttonOK;
        private Label label2;
        private TextBox textKey;
        private Button buttonCancel;
        private Label labelCurrentExpiry;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false</param>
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
            label1 = new Label();
            textCompanyName = new TextBox();
            buttonOK = new Button();
            label2 = new Label();
            textKey = new TextBox();
            buttonCancel = new Button();
            labelCurrentExpiry = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(19, 11);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(102, 17);
            label1.TabIndex = 0;
            label1.Text = "Registered To:";
            // 
            // textCompanyName
            // 
            textCompanyName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textCompanyName.Location = new Point(123, 7);
            textCompanyName.Margin = new Padding(4);
            textCompanyName.Name = "textCompanyName";
            textCompanyName.Size = new Size(359, 22);
            textCompanyName.TabIndex = 0;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(275, 79);
            buttonOK.Margin = new Padding(4);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(100, 28);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "&OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(29, 43);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(89, 17);
            label2.TabIndex = 0;
            label2.Text = "License Key:";
            // 
            // textKey
            // 
            textKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textKey.Location = new Point(123, 39);
            textKey.Margin = new Padding(4);
            textKey.Name = "textKey";
            textKey.Size = new Size(359, 22);
            textKey.TabIndex = 1;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new Point(383, 79);
            buttonCancel.Margin = new Padding(4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 28);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "C&ancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
            // 
            // labelCurrentExpiry
            // 
            labelCurrentExpiry.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelCurrentExpiry.AutoSize = true;
            labelCurrentExpiry.Location = new Point(5, 85);
            labelCurrentExpiry.Margin = new Padding(4, 0, 4, 0);
            labelCurrentExpiry.Name = "labelCurrentExpiry";
            labelCurrentExpiry.Size = new Size(264, 17);
            labelCurrentExpiry.TabIndex = 0;
            labelCurrentExpiry.Text = "Your current license expires 02/32/1004.";
            labelCurrentExpiry.Visible = false;
            // 
            // LicenseKeyInput
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(501, 123);
            ControlBox = false;
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(textKey);
            Controls.Add(textCompanyName);
            Controls.Add(labelCurrentExpiry);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4);
            Name = "LicenseKeyInput";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Enter Registration Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
