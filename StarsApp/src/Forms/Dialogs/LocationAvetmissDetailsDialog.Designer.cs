using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class LocationAvetmissDetailsDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textLocality;
        private Label label2;
        private TextBox textPostcode;
        private Label label3;
        private ComboBox comboState;
        private Label label4;
        private ComboBox comboCountry;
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
            textLocality = new TextBox();
            label2 = new Label();
            textPostcode = new TextBox();
            label3 = new Label();
            comboState = new ComboBox();
            label4 = new Label();
            comboCountry = new ComboBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Suburb/locality";
            textLocality.Location = new Point(110, 8);
            textLocality.Name = "textLocality";
            textLocality.Size = new Size(220, 20);
            textLocality.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "Postcode";
            textPostcode.Location = new Point(110, 34);
            textPostcode.Name = "textPostcode";
            textPostcode.Size = new Size(220, 20);
            textPostcode.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "State";
            comboState.Location = new Point(110, 60);
            comboState.Name = "comboState";
            comboState.Size = new Size(220, 20);
            comboState.TabIndex = 2;
            comboState.DropDownStyle = ComboBoxStyle.DropDownList;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "Country";
            comboCountry.Location = new Point(110, 86);
            comboCountry.Name = "comboCountry";
            comboCountry.Size = new Size(220, 20);
            comboCountry.TabIndex = 3;
            comboCountry.DropDownStyle = ComboBoxStyle.DropDownList;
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
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { label1, textLocality, label2, textPostcode, label3, comboState, label4, comboCountry, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(340, 151);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LocationAvetmissDetailsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Location AVETMISS Details";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
