using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    partial class SurveyEditor
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelTop;
        private Label labelDate;
        private DateTimePicker dateSurvey;
        private Label labelComments;
        private TextBox textComments;
        private TableLayoutPanel tableFields;
        private Panel panelButtons;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panelTop = new Panel();
            labelDate = new Label();
            dateSurvey = new DateTimePicker();
            labelComments = new Label();
            textComments = new TextBox();
            tableFields = new TableLayoutPanel();
            panelButtons = new Panel();
            buttonOK = new Button();
            buttonCancel = new Button();
            panelTop.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();
            panelTop.Controls.Add(labelDate);
            panelTop.Controls.Add(dateSurvey);
            panelTop.Controls.Add(labelComments);
            panelTop.Controls.Add(textComments);
            panelTop.Dock = DockStyle.Top;
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(424, 96);
            labelDate.AutoSize = true;
            labelDate.Location = new Point(12, 15);
            labelDate.Name = "labelDate";
            labelDate.Text = "Date";
            dateSurvey.Format = DateTimePickerFormat.Short;
            dateSurvey.Location = new Point(100, 12);
            dateSurvey.Name = "dateSurvey";
            dateSurvey.Size = new Size(120, 20);
            dateSurvey.TabIndex = 0;
            labelComments.AutoSize = true;
            labelComments.Location = new Point(12, 41);
            labelComments.Name = "labelComments";
            labelComments.Text = "Comments";
            textComments.Location = new Point(100, 38);
            textComments.Multiline = true;
            textComments.Name = "textComments";
            textComments.Size = new Size(312, 50);
            textComments.TabIndex = 1;
            tableFields.AutoScroll = true;
            tableFields.ColumnCount = 2;
            tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableFields.Dock = DockStyle.Fill;
            tableFields.Name = "tableFields";
            tableFields.Padding = new Padding(8, 0, 8, 0);
            tableFields.TabIndex = 2;
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(424, 40);
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.Location = new Point(256, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(337, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(424, 401);
            Controls.Add(tableFields);
            Controls.Add(panelButtons);
            Controls.Add(panelTop);
            MinimizeBox = false;
            Name = "SurveyEditor";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Survey";
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
