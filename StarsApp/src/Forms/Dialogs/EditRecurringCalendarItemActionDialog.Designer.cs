using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class EditRecurringCalendarItemActionDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelMessage;
        private RadioButton radioChangeThis;
        private RadioButton radioChangeFuture;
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
            radioChangeThis = new RadioButton();
            radioChangeFuture = new RadioButton();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelMessage.Location = new Point(12, 9);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new Size(300, 20);
            labelMessage.Text = "This is a recurring class. What do you want to change?";
            radioChangeThis.AutoSize = true;
            radioChangeThis.Checked = true;
            radioChangeThis.Location = new Point(30, 36);
            radioChangeThis.Name = "radioChangeThis";
            radioChangeThis.TabIndex = 0;
            radioChangeThis.TabStop = true;
            radioChangeThis.Text = "This class only";
            radioChangeFuture.AutoSize = true;
            radioChangeFuture.Location = new Point(30, 60);
            radioChangeFuture.Name = "radioChangeFuture";
            radioChangeFuture.TabIndex = 1;
            radioChangeFuture.Text = "This and all future classes";
            buttonOK.Location = new Point(156, 92);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(237, 92);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(324, 127);
            Controls.AddRange(new Control[] { labelMessage, radioChangeThis, radioChangeFuture, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditRecurringCalendarItemActionDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Recurring Class";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
