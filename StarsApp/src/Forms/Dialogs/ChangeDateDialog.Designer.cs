using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class ChangeDateDialog
    {
        private System.ComponentModel.IContainer components = null;
        private DateTimePicker datePicker;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            datePicker = new DateTimePicker();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            datePicker.Format = DateTimePickerFormat.Short;
            datePicker.Location = new System.Drawing.Point(12, 12);
            datePicker.Name = "datePicker";
            datePicker.Size = new System.Drawing.Size(200, 20);
            datePicker.TabIndex = 0;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(56, 44);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(137, 44);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(224, 79);
            Controls.Add(datePicker);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangeDateDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Date";
            ResumeLayout(false);
        }
    }
}
