using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class AirportTransferPopup
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private DateTimePicker dateTime;
        private Label label2;
        private TextBox textFlight;
        private Label label3;
        private TextBox textFrom;
        private Label label4;
        private TextBox textTo;
        private Label label5;
        private TextBox textPickUpBy;
        private Label label6;
        private ComboBox comboLocation;
        private Label label7;
        private ComboBox comboStatus;
        private Label label8;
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
            dateTime = new DateTimePicker();
            label2 = new Label();
            textFlight = new TextBox();
            label3 = new Label();
            textFrom = new TextBox();
            label4 = new Label();
            textTo = new TextBox();
            label5 = new Label();
            textPickUpBy = new TextBox();
            label6 = new Label();
            comboLocation = new ComboBox();
            label7 = new Label();
            comboStatus = new ComboBox();
            label8 = new Label();
            textNotes = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Date/time";
            dateTime.Location = new Point(110, 8);
            dateTime.Name = "dateTime";
            dateTime.Size = new Size(220, 20);
            dateTime.TabIndex = 0;
            dateTime.Format = DateTimePickerFormat.Custom;
            dateTime.CustomFormat = "d MMM yyyy h:mm tt";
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
            label3.Text = "From";
            textFrom.Location = new Point(110, 60);
            textFrom.Name = "textFrom";
            textFrom.Size = new Size(220, 20);
            textFrom.TabIndex = 2;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "To";
            textTo.Location = new Point(110, 86);
            textTo.Name = "textTo";
            textTo.Size = new Size(220, 20);
            textTo.TabIndex = 3;
            label5.AutoSize = true;
            label5.Location = new Point(8, 115);
            label5.Name = "label5";
            label5.Text = "Pick up by";
            textPickUpBy.Location = new Point(110, 112);
            textPickUpBy.Name = "textPickUpBy";
            textPickUpBy.Size = new Size(220, 20);
            textPickUpBy.TabIndex = 4;
            label6.AutoSize = true;
            label6.Location = new Point(8, 141);
            label6.Name = "label6";
            label6.Text = "Location";
            comboLocation.Location = new Point(110, 138);
            comboLocation.Name = "comboLocation";
            comboLocation.Size = new Size(220, 20);
            comboLocation.TabIndex = 5;
            comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            label7.AutoSize = true;
            label7.Location = new Point(8, 167);
            label7.Name = "label7";
            label7.Text = "Status";
            comboStatus.Location = new Point(110, 164);
            comboStatus.Name = "comboStatus";
            comboStatus.Size = new Size(220, 20);
            comboStatus.TabIndex = 6;
            comboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            label8.AutoSize = true;
            label8.Location = new Point(8, 193);
            label8.Name = "label8";
            label8.Text = "Notes";
            textNotes.Location = new Point(110, 190);
            textNotes.Name = "textNotes";
            textNotes.Size = new Size(220, 60);
            textNotes.TabIndex = 7;
            textNotes.Multiline = true;
            textNotes.ScrollBars = ScrollBars.Vertical;
            buttonOK.Location = new Point(174, 260);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 8;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Location = new Point(255, 260);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 9;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += buttonCancel_Click;
            Controls.AddRange(new Control[] { label1, dateTime, label2, textFlight, label3, textFrom, label4, textTo, label5, textPickUpBy, label6, comboLocation, label7, comboStatus, label8, textNotes, buttonOK, buttonCancel });
            Name = "AirportTransferPopup";
            Size = new Size(340, 291);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
