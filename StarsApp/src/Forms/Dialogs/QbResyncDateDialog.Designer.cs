using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class QbResyncDateDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelDate;
        private DateTimePicker datePicker;
        private CheckBox checkAccommodation;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelDate = new Label();
            datePicker = new DateTimePicker();
            checkAccommodation = new CheckBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelDate.AutoSize = true;
            labelDate.Location = new Point(12, 15);
            labelDate.Name = "labelDate";
            labelDate.Text = "Resync transactions from:";
            datePicker.Format = DateTimePickerFormat.Short;
            datePicker.Location = new Point(150, 12);
            datePicker.Name = "datePicker";
            datePicker.Size = new Size(110, 20);
            datePicker.TabIndex = 0;
            checkAccommodation.AutoSize = true;
            checkAccommodation.Location = new Point(15, 40);
            checkAccommodation.Name = "checkAccommodation";
            checkAccommodation.TabIndex = 1;
            checkAccommodation.Text = "Include accommodation payments";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(104, 70);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(185, 70);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(272, 105);
            Controls.AddRange(new Control[] { labelDate, datePicker, checkAccommodation, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "QbResyncDateDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Resync Student";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
