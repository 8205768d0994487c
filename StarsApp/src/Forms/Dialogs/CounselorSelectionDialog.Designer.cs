using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class CounselorSelectionDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelMessage;
        private CheckedListBox listCounselors;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            listCounselors = new CheckedListBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelMessage.AutoSize = true;
            labelMessage.Location = new Point(12, 9);
            labelMessage.Name = "labelMessage";
            labelMessage.Text = "Send the email to these counselors:";
            listCounselors.CheckOnClick = true;
            listCounselors.IntegralHeight = false;
            listCounselors.Location = new Point(12, 28);
            listCounselors.Name = "listCounselors";
            listCounselors.Size = new Size(360, 200);
            listCounselors.TabIndex = 0;
            buttonOK.Location = new Point(216, 238);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(297, 238);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(384, 273);
            Controls.AddRange(new Control[] { labelMessage, listCounselors, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CounselorSelectionDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select Counselors";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
