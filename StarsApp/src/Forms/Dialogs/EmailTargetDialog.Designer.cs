using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class EmailTargetDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelMessage;
        private FlowLayoutPanel panelButtons;
        private Button buttonTarget1;
        private Button buttonTarget2;
        private Button buttonTarget3;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            panelButtons = new FlowLayoutPanel();
            buttonTarget1 = new Button();
            buttonTarget2 = new Button();
            buttonTarget3 = new Button();
            buttonCancel = new Button();
            panelButtons.SuspendLayout();
            SuspendLayout();
            labelMessage.Dock = DockStyle.Top;
            labelMessage.Name = "labelMessage";
            labelMessage.Padding = new Padding(8);
            labelMessage.Size = new System.Drawing.Size(344, 36);
            labelMessage.Text = "Who should the email be sent to?";
            panelButtons.Controls.Add(buttonTarget1);
            panelButtons.Controls.Add(buttonTarget2);
            panelButtons.Controls.Add(buttonTarget3);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Dock = DockStyle.Fill;
            panelButtons.Name = "panelButtons";
            panelButtons.Padding = new Padding(8, 0, 8, 0);
            buttonTarget1.Name = "buttonTarget1";
            buttonTarget1.Size = new System.Drawing.Size(75, 23);
            buttonTarget1.TabIndex = 0;
            buttonTarget1.Click += buttonTarget_Click;
            buttonTarget2.Name = "buttonTarget2";
            buttonTarget2.Size = new System.Drawing.Size(75, 23);
            buttonTarget2.TabIndex = 1;
            buttonTarget2.Click += buttonTarget_Click;
            buttonTarget3.Name = "buttonTarget3";
            buttonTarget3.Size = new System.Drawing.Size(75, 23);
            buttonTarget3.TabIndex = 2;
            buttonTarget3.Click += buttonTarget_Click;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Cancel";
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(344, 72);
            Controls.Add(panelButtons);
            Controls.Add(labelMessage);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EmailTargetDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Email";
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
