using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class SelectEnrolDialog
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGrid;
        private DataGridViewTextBoxColumn columnCourse;
        private DataGridViewTextBoxColumn columnStart;
        private DataGridViewTextBoxColumn columnEnd;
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
            dataGrid = new DataGridView();
            columnCourse = new DataGridViewTextBoxColumn();
            columnStart = new DataGridViewTextBoxColumn();
            columnEnd = new DataGridViewTextBoxColumn();
            panelButtons = new Panel();
            buttonOK = new Button();
            buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            panelButtons.SuspendLayout();
            SuspendLayout();
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGrid.Columns.AddRange(new DataGridViewColumn[] { columnCourse, columnStart, columnEnd });
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.MultiSelect = false;
            dataGrid.Name = "dataGrid";
            dataGrid.ReadOnly = true;
            dataGrid.RowHeadersVisible = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.TabIndex = 0;
            dataGrid.SelectionChanged += dataGrid_SelectionChanged;
            dataGrid.CellDoubleClick += dataGrid_CellDoubleClick;
            columnCourse.DataPropertyName = "COURSE_NAME";
            columnCourse.FillWeight = 200F;
            columnCourse.HeaderText = "Course";
            columnCourse.Name = "columnCourse";
            columnStart.DataPropertyName = "ST_DATE";
            columnStart.DefaultCellStyle.Format = "d";
            columnStart.HeaderText = "Start";
            columnStart.Name = "columnStart";
            columnEnd.DataPropertyName = "END_DATE";
            columnEnd.DefaultCellStyle.Format = "d";
            columnEnd.HeaderText = "End";
            columnEnd.Name = "columnEnd";
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(464, 40);
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Enabled = false;
            buttonOK.Location = new Point(296, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(377, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(464, 241);
            Controls.Add(dataGrid);
            Controls.Add(panelButtons);
            MinimizeBox = false;
            Name = "SelectEnrolDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select Enrolment";
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
