using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class HomestayNotesEditor
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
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
            textNotes = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Notes";
            textNotes.Location = new Point(110, 8);
            textNotes.Name = "textNotes";
            textNotes.Size = new Size(220, 60);
            textNotes.TabIndex = 0;
            textNotes.Multiline = true;
            textNotes.ScrollBars = ScrollBars.Vertical;
            buttonOK.Location = new Point(174, 78);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Location = new Point(255, 78);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += buttonCancel_Click;
            Controls.AddRange(new Control[] { label1, textNotes, buttonOK, buttonCancel });
            Name = "HomestayNotesEditor";
            Size = new Size(340, 109);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
