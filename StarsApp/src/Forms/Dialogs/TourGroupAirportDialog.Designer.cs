using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class TourGroupAirportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private DateTimePicker dateTransfer;
        private Label label2;
        private TextBox textFlight;
        private Label label3;
        private TextBox textPickUpBy;
        private Label label4;
        private TextBox textFrom;
        private Label label5;
        private TextBox textTo;
        private Label label6;
        private TextBox textNotes;
        private Label labelStudents;
        private CheckedListBox listStudents;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            dateTransfer = new DateTimePicker();
            label2 = new Label();
            textFlight = new TextBox();
            label3 = new Label();
            textPickUpBy = new TextBox();
            label4 = new Label();
            textFrom = new TextBox();
            label5 = new Label();
            textTo = new TextBox();
            label6 = new Label();
            textNotes = new TextBox();
            labelStudents = new Label();
            listStudents = new CheckedListBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Date/time";
            dateTransfer.Location = new Point(110, 8);
            dateTransfer.Name = "dateTransfer";
            dateTransfer.Size = new Size(220, 20);
            dateTransfer.TabIndex = 0;
            dateTransfer.Format = DateTimePickerFormat.Custom;
            dateTransfer.CustomFormat = "d MMM yyyy h:mm tt";
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "Flight";
            textFlight.Location = new Point(110, 34);
            textFlight.Name = "textFlight";
            textFlight.Size = new Size(220, 20);
            textFlight.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "Pick up by";
            textPickUpBy.Location = new Point(110, 60);
            textPickUpBy.Name = "textPickUpBy";
            textPickUpBy.Size = new Size(220, 20);
            textPickUpBy.TabIndex = 2;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "From";
            textFrom.Location = new Point(110, 86);
            textFrom.Name = "textFrom";
            textFrom.Size = new Size(220, 20);
            textFrom.TabIndex = 3;
            label5.AutoSize = true;
            label5.Location = new Point(8, 115);
            label5.Name = "label5";
            label5.Text = "To";
            textTo.Location = new Point(110, 112);
            textTo.Name = "textTo";
            textTo.Size = new Size(220, 20);
            textTo.TabIndex = 4;
            label6.AutoSize = true;
            label6.Location = new Point(8, 141);
            label6.Name = "label6";
            label6.Text = "Notes";
            textNotes.Location = new Point(110, 138);
            textNotes.Name = "textNotes";
            textNotes.Size = new Size(220, 60);
            textNotes.TabIndex = 5;
            textNotes.Multiline = true;
            textNotes.ScrollBars = ScrollBars.Vertical;
            labelStudents.AutoSize = true;
            labelStudents.Location = new Point(340, 11);
            labelStudents.Name = "labelStudents";
            labelStudents.Text = "Students";
            listStudents.CheckOnClick = true;
            listStudents.IntegralHeight = false;
            listStudents.Location = new Point(340, 30);
            listStudents.Name = "listStudents";
            listStudents.Size = new Size(200, 190);
            listStudents.TabIndex = 6;
            buttonOK.Location = new Point(384, 230);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 6;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Location = new Point(465, 230);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labelStudents, listStudents, label1, dateTransfer, label2, textFlight, label3, textPickUpBy, label4, textFrom, label5, textTo, label6, textNotes, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(552, 265);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TourGroupAirportDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Airport Transfer";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
