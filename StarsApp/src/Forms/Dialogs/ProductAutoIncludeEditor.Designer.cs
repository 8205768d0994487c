using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class ProductAutoIncludeEditor
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private PopupComboBox comboProduct;
        private Label label2;
        private NumericUpDown numericQty;
        private Label label3;
        private ComboBox comboCalculation;
        private Label label4;
        private ComboBox comboDuplicate;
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
            comboProduct = new PopupComboBox();
            label2 = new Label();
            numericQty = new NumericUpDown();
            label3 = new Label();
            comboCalculation = new ComboBox();
            label4 = new Label();
            comboDuplicate = new ComboBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Fee";
            comboProduct.Location = new Point(110, 8);
            comboProduct.Name = "comboProduct";
            comboProduct.Size = new Size(220, 20);
            comboProduct.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "Quantity";
            numericQty.Location = new Point(110, 34);
            numericQty.Name = "numericQty";
            numericQty.Size = new Size(220, 20);
            numericQty.TabIndex = 1;
            numericQty.DecimalPlaces = 2;
            numericQty.Maximum = 9999;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "Calculation";
            comboCalculation.Location = new Point(110, 60);
            comboCalculation.Name = "comboCalculation";
            comboCalculation.Size = new Size(220, 20);
            comboCalculation.TabIndex = 2;
            comboCalculation.DropDownStyle = ComboBoxStyle.DropDownList;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "If already included";
            comboDuplicate.Location = new Point(110, 86);
            comboDuplicate.Name = "comboDuplicate";
            comboDuplicate.Size = new Size(220, 20);
            comboDuplicate.TabIndex = 3;
            comboDuplicate.DropDownStyle = ComboBoxStyle.DropDownList;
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
            Controls.AddRange(new Control[] { label1, comboProduct, label2, numericQty, label3, comboCalculation, label4, comboDuplicate, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(340, 151);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProductAutoIncludeEditor";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Automatically Included Fee";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
