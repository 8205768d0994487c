using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class ABAProviderErrorDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelMessage;
        private TextBox textErrors;
        private Button buttonExclude;
        private Button buttonPayAnyway;
        private Button buttonGoBack;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            textErrors = new TextBox();
            buttonExclude = new Button();
            buttonPayAnyway = new Button();
            buttonGoBack = new Button();
            SuspendLayout();
            labelMessage.Location = new Point(12, 9);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new Size(360, 20);
            textErrors.Location = new Point(12, 32);
            textErrors.Multiline = true;
            textErrors.Name = "textErrors";
            textErrors.ReadOnly = true;
            textErrors.ScrollBars = ScrollBars.Vertical;
            textErrors.Size = new Size(360, 90);
            textErrors.TabStop = false;
            buttonExclude.Location = new Point(12, 132);
            buttonExclude.Name = "buttonExclude";
            buttonExclude.Size = new Size(110, 23);
            buttonExclude.TabIndex = 0;
            buttonExclude.Text = "&Exclude payee";
            buttonExclude.Click += buttonExclude_Click;
            buttonPayAnyway.Location = new Point(137, 132);
            buttonPayAnyway.Name = "buttonPayAnyway";
            buttonPayAnyway.Size = new Size(110, 23);
            buttonPayAnyway.TabIndex = 1;
            buttonPayAnyway.Text = "&Pay anyway";
            buttonPayAnyway.Click += buttonPayAnyway_Click;
            buttonGoBack.Location = new Point(262, 132);
            buttonGoBack.Name = "buttonGoBack";
            buttonGoBack.Size = new Size(110, 23);
            buttonGoBack.TabIndex = 2;
            buttonGoBack.Text = "&Go back and fix";
            buttonGoBack.Click += buttonGoBack_Click;
            ClientSize = new Size(384, 167);
            Controls.AddRange(new Control[] { labelMessage, textErrors, buttonExclude, buttonPayAnyway, buttonGoBack });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ABAProviderErrorDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bank Details Errors";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
