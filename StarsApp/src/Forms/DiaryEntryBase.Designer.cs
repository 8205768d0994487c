using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    partial class DiaryEntryBase
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private DateTimePicker dateDiary;
        private Label label2;
        private ComboBox comboCategory;
        private Label label3;
        private TextBox textSummary;
        private Label label4;
        private TextBox textNotes;
        private Label label5;
        private CheckBox checkAttention;
        private CheckedListBox listAttention;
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
            dateDiary = new DateTimePicker();
            label2 = new Label();
            comboCategory = new ComboBox();
            label3 = new Label();
            textSummary = new TextBox();
            label4 = new Label();
            textNotes = new TextBox();
            label5 = new Label();
            checkAttention = new CheckBox();
            listAttention = new CheckedListBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Date";
            dateDiary.Location = new Point(110, 8);
            dateDiary.Name = "dateDiary";
            dateDiary.Size = new Size(220, 20);
            dateDiary.TabIndex = 0;
            dateDiary.Format = DateTimePickerFormat.Custom;
            dateDiary.CustomFormat = "d MMM yyyy h:mm tt";
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "Category";
            comboCategory.Location = new Point(110, 34);
            comboCategory.Name = "comboCategory";
            comboCategory.Size = new Size(220, 20);
            comboCategory.TabIndex = 1;
            comboCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "Summary";
            textSummary.Location = new Point(110, 60);
            textSummary.Name = "textSummary";
            textSummary.Size = new Size(220, 20);
            textSummary.TabIndex = 2;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "Notes";
            textNotes.Location = new Point(110, 86);
            textNotes.Name = "textNotes";
            textNotes.Size = new Size(220, 60);
            textNotes.TabIndex = 3;
            textNotes.Multiline = true;
            textNotes.ScrollBars = ScrollBars.Vertical;
            label5.AutoSize = true;
            label5.Location = new Point(8, 215);
            label5.Name = "label5";
            label5.Text = "Attention";
            checkAttention.Location = new Point(110, 212);
            checkAttention.Name = "checkAttention";
            checkAttention.Size = new Size(220, 20);
            checkAttention.TabIndex = 4;
            checkAttention.CheckedChanged += checkAttention_CheckedChanged;
            textNotes.Size = new Size(220, 120);
            listAttention.CheckOnClick = true;
            listAttention.IntegralHeight = false;
            listAttention.Location = new Point(340, 8);
            listAttention.Name = "listAttention";
            listAttention.Size = new Size(180, 236);
            listAttention.TabIndex = 5;
            buttonOK.Location = new Point(364, 252);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 5;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Location = new Point(445, 252);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 6;
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { listAttention, label1, dateDiary, label2, comboCategory, label3, textSummary, label4, textNotes, label5, checkAttention, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(530, 287);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DiaryEntryBase";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Diary Entry";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
