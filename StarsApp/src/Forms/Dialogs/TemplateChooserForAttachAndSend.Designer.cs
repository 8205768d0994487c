using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class TemplateChooserForAttachAndSend
    {
        private System.ComponentModel.IContainer components = null;
        private CheckedListBox listTemplates;
        private Panel panelButtons;
        private CheckBox checkStudent;
        private CheckBox checkAgent;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listTemplates = new CheckedListBox();
            panelButtons = new Panel();
            checkStudent = new CheckBox();
            checkAgent = new CheckBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            panelButtons.SuspendLayout();
            SuspendLayout();
            listTemplates.CheckOnClick = true;
            listTemplates.Dock = DockStyle.Fill;
            listTemplates.IntegralHeight = false;
            listTemplates.Name = "listTemplates";
            listTemplates.TabIndex = 0;
            panelButtons.Controls.Add(checkStudent);
            panelButtons.Controls.Add(checkAgent);
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(384, 64);
            checkStudent.AutoSize = true;
            checkStudent.Location = new Point(12, 8);
            checkStudent.Name = "checkStudent";
            checkStudent.TabIndex = 1;
            checkStudent.Text = "Send to the student";
            checkAgent.AutoSize = true;
            checkAgent.Location = new Point(180, 8);
            checkAgent.Name = "checkAgent";
            checkAgent.TabIndex = 2;
            checkAgent.Text = "Send to the agent";
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(216, 34);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(297, 34);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(384, 301);
            Controls.Add(listTemplates);
            Controls.Add(panelButtons);
            MinimizeBox = false;
            Name = "TemplateChooserForAttachAndSend";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Attach and Send";
            panelButtons.ResumeLayout(false);
            panelButtons.PerformLayout();
            ResumeLayout(false);
        }
    }
}
