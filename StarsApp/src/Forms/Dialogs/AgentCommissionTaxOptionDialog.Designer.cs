using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class AgentCommissionTaxOptionDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelMessage;
        private RadioButton radioIncludeTax;
        private RadioButton radioExcludeTax;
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
            radioIncludeTax = new RadioButton();
            radioExcludeTax = new RadioButton();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelMessage.Location = new Point(12, 9);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new Size(360, 40);
            labelMessage.Text = "This commission rate has no tax option set. How should tax be applied to this commission?";
            radioIncludeTax.AutoSize = true;
            radioIncludeTax.Checked = true;
            radioIncludeTax.Location = new Point(30, 56);
            radioIncludeTax.Name = "radioIncludeTax";
            radioIncludeTax.TabIndex = 0;
            radioIncludeTax.TabStop = true;
            radioIncludeTax.Text = "Commission plus tax";
            radioExcludeTax.AutoSize = true;
            radioExcludeTax.Location = new Point(30, 80);
            radioExcludeTax.Name = "radioExcludeTax";
            radioExcludeTax.TabIndex = 1;
            radioExcludeTax.Text = "Commission without tax";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(216, 112);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(297, 112);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(384, 147);
            Controls.AddRange(new Control[] { labelMessage, radioIncludeTax, radioExcludeTax, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AgentCommissionTaxOptionDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Commission Tax Option";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
