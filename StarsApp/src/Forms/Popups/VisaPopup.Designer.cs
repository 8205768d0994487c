using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class VisaPopup
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ComboBox comboVisaType;
        private Label label2;
        private TextBox textVisaNo;
        private Label label3;
        private DateTimePicker dateFrom;
        private Label label4;
        private DateTimePicker dateTo;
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
            comboVisaType = new ComboBox();
            label2 = new Label();
            textVisaNo = new TextBox();
            label3 = new Label();
            dateFrom = new DateTimePicker();
            label4 = new Label();
            dateTo = new DateTimePicker();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Visa type";
            comboVisaType.Location = new Point(110, 8);
            comboVisaType.Name = "comboVisaType";
            comboVisaType.Size = new Size(220, 20);
            comboVisaType.TabIndex = 0;
            comboVisaType.DropDownStyle = ComboBoxStyle.DropDownList;
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "Visa No";
            textVisaNo.Location = new Point(110, 34);
            textVisaNo.Name = "textVisaNo";
            textVisaNo.Size = new Size(220, 20);
            textVisaNo.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "From";
            dateFrom.Location = new Point(110, 60);
            dateFrom.Name = "dateFrom";
            dateFrom.Size = new Size(220, 20);
            dateFrom.TabIndex = 2;
            dateFrom.Format = DateTimePickerFormat.Short;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "To";
            dateTo.Location = new Point(110, 86);
            dateTo.Name = "dateTo";
            dateTo.Size = new Size(220, 20);
            dateTo.TabIndex = 3;
            dateTo.Format = DateTimePickerFormat.Short;
            buttonOK.Location = new Point(174, 116);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 4;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Location = new Point(255, 116);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += buttonCancel_Click;
            Controls.AddRange(new Control[] { label1, comboVisaType, label2, textVisaNo, label3, dateFrom, label4, dateTo, buttonOK, buttonCancel });
            Name = "VisaPopup";
            Size = new Size(340, 147);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
