using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class ChangeRecurringStudentActionDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelClassDesc;
        private Label labelStudentDesc;
        private RadioButton radioAddThis;
        private RadioButton radioAddFuture;
        private RadioButton radioAddUntil;
        private DateTimePicker dateAddUntil;
        private RadioButton radioRemoveThis;
        private RadioButton radioRemoveFuture;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelClassDesc = new Label();
            labelStudentDesc = new Label();
            radioAddThis = new RadioButton();
            radioAddFuture = new RadioButton();
            radioAddUntil = new RadioButton();
            dateAddUntil = new DateTimePicker();
            radioRemoveThis = new RadioButton();
            radioRemoveFuture = new RadioButton();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelClassDesc.Location = new Point(12, 9);
            labelClassDesc.Name = "labelClassDesc";
            labelClassDesc.Size = new Size(400, 20);
            labelStudentDesc.Location = new Point(12, 32);
            labelStudentDesc.Name = "labelStudentDesc";
            labelStudentDesc.Size = new Size(400, 20);
            radioAddThis.AutoSize = true;
            radioAddThis.Location = new Point(30, 60);
            radioAddThis.Name = "radioAddThis";
            radioAddThis.TabIndex = 0;
            radioAddThis.Text = "Attend this lesson only";
            radioAddFuture.AutoSize = true;
            radioAddFuture.Location = new Point(30, 84);
            radioAddFuture.Name = "radioAddFuture";
            radioAddFuture.TabIndex = 1;
            radioAddFuture.Text = "Attend this and all future lessons";
            radioAddUntil.AutoSize = true;
            radioAddUntil.Location = new Point(30, 108);
            radioAddUntil.Name = "radioAddUntil";
            radioAddUntil.TabIndex = 2;
            radioAddUntil.Text = "Attend lessons until";
            dateAddUntil.Format = DateTimePickerFormat.Short;
            dateAddUntil.Location = new Point(180, 106);
            dateAddUntil.Name = "dateAddUntil";
            dateAddUntil.Size = new Size(110, 20);
            dateAddUntil.TabIndex = 3;
            dateAddUntil.ValueChanged += dateAddUntil_ValueChanged;
            radioRemoveThis.AutoSize = true;
            radioRemoveThis.Location = new Point(30, 132);
            radioRemoveThis.Name = "radioRemoveThis";
            radioRemoveThis.TabIndex = 4;
            radioRemoveThis.Text = "Remove from this lesson";
            radioRemoveFuture.AutoSize = true;
            radioRemoveFuture.Location = new Point(30, 156);
            radioRemoveFuture.Name = "radioRemoveFuture";
            radioRemoveFuture.TabIndex = 5;
            radioRemoveFuture.Text = "Remove from this and all future lessons";
            buttonOK.Location = new Point(256, 188);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 6;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(337, 188);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(424, 223);
            Controls.AddRange(new Control[] { labelClassDesc, labelStudentDesc, radioAddThis, radioAddFuture, radioAddUntil, dateAddUntil, radioRemoveThis, radioRemoveFuture, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangeRecurringStudentActionDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Recurring Class Assignment";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
