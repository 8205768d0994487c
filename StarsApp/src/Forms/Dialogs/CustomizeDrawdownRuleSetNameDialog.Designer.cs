using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class CustomizeDrawdownRuleSetNameDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelName;
        private TextBox textName;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelName = new Label();
            textName = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelName.AutoSize = true;
            labelName.Location = new Point(12, 15);
            labelName.Name = "labelName";
            labelName.Text = "Rule set name:";
            textName.Location = new Point(100, 12);
            textName.Name = "textName";
            textName.Size = new Size(232, 20);
            textName.TabIndex = 0;
            textName.TextChanged += textName_TextChanged;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(176, 44);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(257, 44);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(344, 79);
            Controls.AddRange(new Control[] { labelName, textName, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomizeDrawdownRuleSetNameDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Copy Drawdown Rule Set";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
