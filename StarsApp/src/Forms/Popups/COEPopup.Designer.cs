using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class COEPopup
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textCOENo;
        private Label label2;
        private DateTimePicker dateFrom;
        private Label label3;
        private DateTimePicker dateTo;
        private Label label4;
        private ComboBox comboStatus;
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
            textCOENo = new TextBox();
            label2 = new Label();
            dateFrom = new DateTimePicker();
            label3 = new Label();
            dateTo = new DateTimePicker();
            label4 = new Label();
            comboStatus = new ComboBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "eCoE No";
            textCOENo.Location = new Point(110, 8);
            textCOENo.Name = "textCOENo";
            textCOENo.Size = new Size(220, 20);
            textCOENo.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "From";
            dateFrom.Location = new Point(110, 34);
            dateFrom.Name = "dateFrom";
            dateFrom.Size = new Size(220, 20);
            dateFrom.TabIndex = 1;
            dateFrom.Format = DateTimePickerFormat.Short;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "To";
            dateTo.Location = new Point(110, 60);
            dateTo.Name = "dateTo";
            dateTo.Size = new Size(220, 20);
            dateTo.TabIndex = 2;
            dateTo.Format = DateTimePickerFormat.Short;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "Status";
            comboStatus.Location = new Point(110, 86);
            comboStatus.Name = "comboStatus";
            comboStatus.Size = new Size(220, 20);
            comboStatus.TabIndex = 3;
            comboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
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
            Controls.AddRange(new Control[] { label1, textCOENo, label2, dateFrom, label3, dateTo, label4, comboStatus, buttonOK, buttonCancel });
            Name = "COEPopup";
            Size = new Size(340, 147);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
