using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class InsurancePopup
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private DateTimePicker dateFrom;
        private Label label2;
        private DateTimePicker dateTo;
        private Label label3;
        private TextBox textNotes;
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
            dateFrom = new DateTimePicker();
            label2 = new Label();
            dateTo = new DateTimePicker();
            label3 = new Label();
            textNotes = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "From";
            dateFrom.Location = new Point(110, 8);
            dateFrom.Name = "dateFrom";
            dateFrom.Size = new Size(220, 20);
            dateFrom.TabIndex = 0;
            dateFrom.Format = DateTimePickerFormat.Short;
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "To";
            dateTo.Location = new Point(110, 34);
            dateTo.Name = "dateTo";
            dateTo.Size = new Size(220, 20);
            dateTo.TabIndex = 1;
            dateTo.Format = DateTimePickerFormat.Short;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "Notes";
            textNotes.Location = new Point(110, 60);
            textNotes.Name = "textNotes";
            textNotes.Size = new Size(220, 60);
            textNotes.TabIndex = 2;
            textNotes.Multiline = true;
            textNotes.ScrollBars = ScrollBars.Vertical;
            buttonOK.Location = new Point(174, 130);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Location = new Point(255, 130);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += buttonCancel_Click;
            Controls.AddRange(new Control[] { label1, dateFrom, label2, dateTo, label3, textNotes, buttonOK, buttonCancel });
            Name = "InsurancePopup";
            Size = new Size(340, 161);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
