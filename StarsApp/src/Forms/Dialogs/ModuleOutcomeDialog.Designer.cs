using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class ModuleOutcomeDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelOutcome;
        private ComboBox comboOutcome;
        private Label labelStarted;
        private DateTimePicker dateStarted;
        private Label labelFinished;
        private DateTimePicker dateFinished;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelOutcome = new Label();
            comboOutcome = new ComboBox();
            labelStarted = new Label();
            dateStarted = new DateTimePicker();
            labelFinished = new Label();
            dateFinished = new DateTimePicker();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelOutcome.AutoSize = true;
            labelOutcome.Location = new Point(12, 15);
            labelOutcome.Name = "labelOutcome";
            labelOutcome.Text = "Outcome:";
            comboOutcome.DropDownStyle = ComboBoxStyle.DropDownList;
            comboOutcome.Location = new Point(90, 12);
            comboOutcome.Name = "comboOutcome";
            comboOutcome.Size = new Size(330, 21);
            comboOutcome.TabIndex = 0;
            labelStarted.AutoSize = true;
            labelStarted.Location = new Point(12, 43);
            labelStarted.Name = "labelStarted";
            labelStarted.Text = "Started:";
            dateStarted.Format = DateTimePickerFormat.Short;
            dateStarted.Location = new Point(90, 40);
            dateStarted.Name = "dateStarted";
            dateStarted.ShowCheckBox = true;
            dateStarted.Size = new Size(130, 20);
            dateStarted.TabIndex = 1;
            labelFinished.AutoSize = true;
            labelFinished.Location = new Point(12, 71);
            labelFinished.Name = "labelFinished";
            labelFinished.Text = "Finished:";
            dateFinished.Format = DateTimePickerFormat.Short;
            dateFinished.Location = new Point(90, 68);
            dateFinished.Name = "dateFinished";
            dateFinished.Size = new Size(130, 20);
            dateFinished.TabIndex = 2;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(264, 100);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(345, 100);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(432, 135);
            Controls.AddRange(new Control[] { labelOutcome, comboOutcome, labelStarted, dateStarted, labelFinished, dateFinished, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ModuleOutcomeDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Module Outcome";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
