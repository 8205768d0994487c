using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class TaxRatePopup
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textCode;
        private Label label2;
        private ComboBox comboLocation;
        private Label label3;
        private TextBox textRate;
        private Label label4;
        private ComboBox comboRateType;
        private Label label5;
        private DateTimePicker dateFrom;
        private Label label6;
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
            textCode = new TextBox();
            label2 = new Label();
            comboLocation = new ComboBox();
            label3 = new Label();
            textRate = new TextBox();
            label4 = new Label();
            comboRateType = new ComboBox();
            label5 = new Label();
            dateFrom = new DateTimePicker();
            label6 = new Label();
            dateTo = new DateTimePicker();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Tax code";
            textCode.Location = new Point(110, 8);
            textCode.Name = "textCode";
            textCode.Size = new Size(220, 20);
            textCode.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "Location";
            comboLocation.Location = new Point(110, 34);
            comboLocation.Name = "comboLocation";
            comboLocation.Size = new Size(220, 20);
            comboLocation.TabIndex = 1;
            comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "Rate";
            textRate.Location = new Point(110, 60);
            textRate.Name = "textRate";
            textRate.Size = new Size(220, 20);
            textRate.TabIndex = 2;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "Rate type";
            comboRateType.Location = new Point(110, 86);
            comboRateType.Name = "comboRateType";
            comboRateType.Size = new Size(220, 20);
            comboRateType.TabIndex = 3;
            comboRateType.DropDownStyle = ComboBoxStyle.DropDownList;
            label5.AutoSize = true;
            label5.Location = new Point(8, 115);
            label5.Name = "label5";
            label5.Text = "Valid from";
            dateFrom.Location = new Point(110, 112);
            dateFrom.Name = "dateFrom";
            dateFrom.Size = new Size(220, 20);
            dateFrom.TabIndex = 4;
            dateFrom.Format = DateTimePickerFormat.Short;
            label6.AutoSize = true;
            label6.Location = new Point(8, 141);
            label6.Name = "label6";
            label6.Text = "Valid to";
            dateTo.Location = new Point(110, 138);
            dateTo.Name = "dateTo";
            dateTo.Size = new Size(220, 20);
            dateTo.TabIndex = 5;
            dateTo.Format = DateTimePickerFormat.Short;
            dateTo.ShowCheckBox = true;
            buttonOK.Location = new Point(174, 168);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 6;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Location = new Point(255, 168);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += buttonCancel_Click;
            Controls.AddRange(new Control[] { label1, textCode, label2, comboLocation, label3, textRate, label4, comboRateType, label5, dateFrom, label6, dateTo, buttonOK, buttonCancel });
            Name = "TaxRatePopup";
            Size = new Size(340, 199);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
