using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    partial class ImportModuleOutcomeWizard
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textFile;
        private Label label2;
        private ComboBox comboSheet;
        private Label label3;
        private ComboBox comboStudentNo;
        private Label label4;
        private ComboBox comboModule;
        private Label label5;
        private ComboBox comboOutcome;
        private Label label6;
        private ComboBox comboStarted;
        private Label label7;
        private ComboBox comboFinished;
        private Label label8;
        private TextBox textResult;
        private Button buttonImport;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            textFile = new TextBox();
            label2 = new Label();
            comboSheet = new ComboBox();
            label3 = new Label();
            comboStudentNo = new ComboBox();
            label4 = new Label();
            comboModule = new ComboBox();
            label5 = new Label();
            comboOutcome = new ComboBox();
            label6 = new Label();
            comboStarted = new ComboBox();
            label7 = new Label();
            comboFinished = new ComboBox();
            label8 = new Label();
            textResult = new TextBox();
            buttonImport = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "File";
            textFile.Location = new Point(110, 8);
            textFile.Name = "textFile";
            textFile.Size = new Size(400, 20);
            textFile.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(8, 37);
            label2.Name = "label2";
            label2.Text = "Sheet";
            comboSheet.Location = new Point(110, 34);
            comboSheet.Name = "comboSheet";
            comboSheet.Size = new Size(400, 20);
            comboSheet.TabIndex = 1;
            comboSheet.DropDownStyle = ComboBoxStyle.DropDownList;
            label3.AutoSize = true;
            label3.Location = new Point(8, 63);
            label3.Name = "label3";
            label3.Text = "Student No column";
            comboStudentNo.Location = new Point(110, 60);
            comboStudentNo.Name = "comboStudentNo";
            comboStudentNo.Size = new Size(400, 20);
            comboStudentNo.TabIndex = 2;
            comboStudentNo.DropDownStyle = ComboBoxStyle.DropDownList;
            label4.AutoSize = true;
            label4.Location = new Point(8, 89);
            label4.Name = "label4";
            label4.Text = "Module code column";
            comboModule.Location = new Point(110, 86);
            comboModule.Name = "comboModule";
            comboModule.Size = new Size(400, 20);
            comboModule.TabIndex = 3;
            comboModule.DropDownStyle = ComboBoxStyle.DropDownList;
            label5.AutoSize = true;
            label5.Location = new Point(8, 115);
            label5.Name = "label5";
            label5.Text = "Outcome column";
            comboOutcome.Location = new Point(110, 112);
            comboOutcome.Name = "comboOutcome";
            comboOutcome.Size = new Size(400, 20);
            comboOutcome.TabIndex = 4;
            comboOutcome.DropDownStyle = ComboBoxStyle.DropDownList;
            label6.AutoSize = true;
            label6.Location = new Point(8, 141);
            label6.Name = "label6";
            label6.Text = "Start date column";
            comboStarted.Location = new Point(110, 138);
            comboStarted.Name = "comboStarted";
            comboStarted.Size = new Size(400, 20);
            comboStarted.TabIndex = 5;
            comboStarted.DropDownStyle = ComboBoxStyle.DropDownList;
            label7.AutoSize = true;
            label7.Location = new Point(8, 167);
            label7.Name = "label7";
            label7.Text = "Finish date column";
            comboFinished.Location = new Point(110, 164);
            comboFinished.Name = "comboFinished";
            comboFinished.Size = new Size(400, 20);
            comboFinished.TabIndex = 6;
            comboFinished.DropDownStyle = ComboBoxStyle.DropDownList;
            label8.AutoSize = true;
            label8.Location = new Point(8, 193);
            label8.Name = "label8";
            label8.Text = "Result";
            textResult.Location = new Point(110, 190);
            textResult.Name = "textResult";
            textResult.Size = new Size(220, 60);
            textResult.TabIndex = 7;
            textResult.Multiline = true;
            textResult.ScrollBars = ScrollBars.Vertical;
            buttonImport.Location = new Point(354, 260);
            buttonImport.Name = "buttonImport";
            buttonImport.Size = new Size(75, 23);
            buttonImport.TabIndex = 8;
            buttonImport.Text = "Import";
            buttonImport.Click += buttonImport_Click;
            buttonCancel.Location = new Point(435, 260);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 9;
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            textFile.ReadOnly = true;
            textResult.ReadOnly = true;
            textResult.Size = new Size(400, 60);
            Controls.AddRange(new Control[] { label1, textFile, label2, comboSheet, label3, comboStudentNo, label4, comboModule, label5, comboOutcome, label6, comboStarted, label7, comboFinished, label8, textResult, buttonImport, buttonCancel });
            CancelButton = buttonCancel;
            ClientSize = new Size(520, 295);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportModuleOutcomeWizard";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import Module Outcomes";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
