using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class PaymentsMergeDialog
    {
        private System.ComponentModel.IContainer components = null;
        private RadioButton radioAllData;
        private RadioButton radioPaymentsOnly;
        private Button buttonOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            radioAllData = new RadioButton();
            radioPaymentsOnly = new RadioButton();
            buttonOK = new Button();
            SuspendLayout();
            radioAllData.AutoSize = true;
            radioAllData.Checked = true;
            radioAllData.Location = new Point(20, 16);
            radioAllData.Name = "radioAllData";
            radioAllData.TabIndex = 0;
            radioAllData.TabStop = true;
            radioAllData.Text = "All listed rows";
            radioPaymentsOnly.AutoSize = true;
            radioPaymentsOnly.Location = new Point(20, 40);
            radioPaymentsOnly.Name = "radioPaymentsOnly";
            radioPaymentsOnly.TabIndex = 1;
            radioPaymentsOnly.Text = "Payments only";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(137, 72);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            AcceptButton = buttonOK;
            ClientSize = new Size(224, 107);
            Controls.AddRange(new Control[] { radioAllData, radioPaymentsOnly, buttonOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PaymentsMergeDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Export";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
