using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class EmailMergeResultDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelSummary;
        private DataGridView dataGrid;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnEmail;
        private DataGridViewTextBoxColumn columnReason;
        private Panel panelButtons;
        private Button buttonOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelSummary = new Label();
            dataGrid = new DataGridView();
            columnName = new DataGridViewTextBoxColumn();
            columnEmail = new DataGridViewTextBoxColumn();
            columnReason = new DataGridViewTextBoxColumn();
            panelButtons = new Panel();
            buttonOK = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            panelButtons.SuspendLayout();
            SuspendLayout();
            labelSummary.Dock = DockStyle.Top;
            labelSummary.Name = "labelSummary";
            labelSummary.Padding = new Padding(8, 8, 8, 0);
            labelSummary.Size = new Size(544, 30);
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AutoGenerateColumns = false;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGrid.Columns.AddRange(new DataGridViewColumn[] { columnName, columnEmail, columnReason });
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.Name = "dataGrid";
            dataGrid.ReadOnly = true;
            dataGrid.RowHeadersVisible = false;
            dataGrid.TabIndex = 0;
            columnName.DataPropertyName = "StudentName";
            columnName.HeaderText = "Name";
            columnName.Name = "columnName";
            columnEmail.DataPropertyName = "Email";
            columnEmail.HeaderText = "Email";
            columnEmail.Name = "columnEmail";
            columnReason.DataPropertyName = "Reason";
            columnReason.FillWeight = 200F;
            columnReason.HeaderText = "Reason";
            columnReason.Name = "columnReason";
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(544, 40);
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(457, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            AcceptButton = buttonOK;
            ClientSize = new Size(544, 281);
            Controls.Add(dataGrid);
            Controls.Add(panelButtons);
            Controls.Add(labelSummary);
            MinimizeBox = false;
            Name = "EmailMergeResultDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Email Merge Results";
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
