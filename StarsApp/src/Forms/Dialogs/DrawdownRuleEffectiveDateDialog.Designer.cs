using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class DrawdownRuleEffectiveDateDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ComboBox comboType;
        private Label label2;
        private DateTimePicker dateEffective;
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
            comboType = new ComboBox();
            label2 = new Label();
            dateEffective = new DateTimePicker();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Applies to";
            comboType.Location = new Point(110, 8);
            comboType.Name = "comboType";
            comboType.Size = new Size(220, 20);
            comboType.TabIndex = 0;
            comboType.DropDownStyle = ComboBoxStyle.DropDownList;
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "Date";
            dateEffective.Location = new Point(110, 34);
            dateEffective.Name = "dateEffective";
            dateEffective.Size = new Size(220, 20);
            dateEffective.TabIndex = 1;
            dateEffective.Format = DateTimePickerFormat.Short;
            buttonOK.Location = new Point(174, 64);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonCancel.Location = new Point(255, 64);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { label1, comboType, label2, dateEffective, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(340, 99);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DrawdownRuleEffectiveDateDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Drawdown Rules Effective Date";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
