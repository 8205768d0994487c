using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class ChangeOperatingWeekDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelMessage;
        private Button buttonOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            buttonOK = new Button();
            SuspendLayout();
            labelMessage.Location = new Point(12, 12);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new Size(360, 100);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(297, 120);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            AcceptButton = buttonOK;
            ClientSize = new Size(384, 155);
            Controls.Add(labelMessage);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangeOperatingWeekDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Operating Week";
            ResumeLayout(false);
        }
    }
}
