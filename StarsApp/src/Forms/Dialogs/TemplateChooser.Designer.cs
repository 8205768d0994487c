using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class TemplateChooser
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox listTemplates;
        private Panel panelButtons;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listTemplates = new ListBox();
            panelButtons = new Panel();
            buttonOK = new Button();
            buttonCancel = new Button();
            panelButtons.SuspendLayout();
            SuspendLayout();
            listTemplates.Dock = DockStyle.Fill;
            listTemplates.IntegralHeight = false;
            listTemplates.Name = "listTemplates";
            listTemplates.TabIndex = 0;
            listTemplates.DoubleClick += listTemplates_DoubleClick;
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(304, 40);
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(136, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(217, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(304, 281);
            Controls.Add(listTemplates);
            Controls.Add(panelButtons);
            MinimizeBox = false;
            Name = "TemplateChooser";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Choose Template";
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
