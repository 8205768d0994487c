using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class EmailMergeProgressDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelStatus;
        private ProgressBar progressBar;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelStatus = new Label();
            progressBar = new ProgressBar();
            buttonCancel = new Button();
            SuspendLayout();
            labelStatus.AutoEllipsis = true;
            labelStatus.Location = new Point(12, 9);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(360, 20);
            labelStatus.Text = "Preparing emails...";
            progressBar.Location = new Point(12, 32);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(360, 20);
            buttonCancel.Location = new Point(297, 62);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 0;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += buttonCancel_Click;
            ClientSize = new Size(384, 97);
            ControlBox = false;
            Controls.AddRange(new Control[] { labelStatus, progressBar, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "EmailMergeProgressDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Email Merge";
            ResumeLayout(false);
        }
    }
}
