using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class StudentNameEditor
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textTitle;
        private Label label2;
        private TextBox textFirstName;
        private Label label3;
        private TextBox textMiddleName;
        private Label label4;
        private TextBox textLastName;
        private Label label5;
        private TextBox textNickname;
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
            textTitle = new TextBox();
            label2 = new Label();
            textFirstName = new TextBox();
            label3 = new Label();
            textMiddleName = new TextBox();
            label4 = new Label();
            textLastName = new TextBox();
            label5 = new Label();
            textNickname = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Title";
            textTitle.Location = new Point(110, 8);
            textTitle.Name = "textTitle";
            textTitle.Size = new Size(220, 20);
            textTitle.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "First name";
            textFirstName.Location = new Point(110, 34);
            textFirstName.Name = "textFirstName";
            textFirstName.Size = new Size(220, 20);
            textFirstName.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "Middle name";
            textMiddleName.Location = new Point(110, 60);
            textMiddleName.Name = "textMiddleName";
            textMiddleName.Size = new Size(220, 20);
            textMiddleName.TabIndex = 2;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "Last name";
            textLastName.Location = new Point(110, 86);
            textLastName.Name = "textLastName";
            textLastName.Size = new Size(220, 20);
            textLastName.TabIndex = 3;
            label5.AutoSize = true;
            label5.Location = new Point(8, 115);
            label5.Name = "label5";
            label5.Text = "Preferred name";
            textNickname.Location = new Point(110, 112);
            textNickname.Name = "textNickname";
            textNickname.Size = new Size(220, 20);
            textNickname.TabIndex = 4;
            buttonOK.Location = new Point(174, 142);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 5;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Location = new Point(255, 142);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 6;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += buttonCancel_Click;
            Controls.AddRange(new Control[] { label1, textTitle, label2, textFirstName, label3, textMiddleName, label4, textLastName, label5, textNickname, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(340, 177);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StudentNameEditor";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Student Name";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
