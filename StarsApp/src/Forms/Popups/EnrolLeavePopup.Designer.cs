using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class EnrolLeavePopup
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private DateTimePicker dateFrom;
        private Label label2;
        private DateTimePicker dateTo;
        private Label label3;
        private ComboBox comboOption;
        private Label label4;
        private TextBox textComment;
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
            comboOption = new ComboBox();
            label4 = new Label();
            textComment = new TextBox();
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
            label3.Text = "Option";
            comboOption.Location = new Point(110, 60);
            comboOption.Name = "comboOption";
            comboOption.Size = new Size(220, 20);
            comboOption.TabIndex = 2;
            comboOption.DropDownStyle = ComboBoxStyle.DropDownList;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "Comment";
            textComment.Location = new Point(110, 86);
            textComment.Name = "textComment";
            textComment.Size = new Size(220, 20);
            textComment.TabIndex = 3;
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
            Controls.AddRange(new Control[] { label1, dateFrom, label2, dateTo, label3, comboOption, label4, textComment, buttonOK, buttonCancel });
            Name = "EnrolLeavePopup";
            Size = new Size(340, 147);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
