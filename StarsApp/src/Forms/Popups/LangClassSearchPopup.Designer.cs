using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class LangClassSearchPopup
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelSearch;
        private Label labelLocation;
        private ComboBox comboLocation;
        private Label labelSession;
        private ComboBox comboSession;
        private DataGridView dataGrid;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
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
            panelSearch = new Panel();
            labelLocation = new Label();
            comboLocation = new ComboBox();
            labelSession = new Label();
            comboSession = new ComboBox();
            dataGrid = new DataGridView();
            column1 = new DataGridViewTextBoxColumn();
            column2 = new DataGridViewTextBoxColumn();
            column3 = new DataGridViewTextBoxColumn();
            column4 = new DataGridViewTextBoxColumn();
            column5 = new DataGridViewTextBoxColumn();
            column6 = new DataGridViewTextBoxColumn();
            panelButtons = new Panel();
            buttonOK = new Button();
            buttonCancel = new Button();
            panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            panelButtons.SuspendLayout();
            SuspendLayout();
            panelSearch.Controls.Add(labelLocation);
            panelSearch.Controls.Add(comboLocation);
            panelSearch.Controls.Add(labelSession);
            panelSearch.Controls.Add(comboSession);
            panelSearch.Dock = DockStyle.Top;
            panelSearch.Name = "panelSearch";
            panelSearch.Size = new Size(400, 30);
            labelLocation.AutoSize = true;
            labelLocation.Location = new Point(6, 9);
            labelLocation.Name = "labelLocation";
            labelLocation.Text = "Location:";
            comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLocation.Location = new Point(60, 5);
            comboLocation.Name = "comboLocation";
            comboLocation.Size = new Size(160, 21);
            comboLocation.TabIndex = 0;
            comboLocation.SelectedIndexChanged += combo_SelectedIndexChanged;
            labelSession.AutoSize = true;
            labelSession.Location = new Point(230, 9);
            labelSession.Name = "labelSession";
            labelSession.Text = "Session:";
            comboSession.DropDownStyle = ComboBoxStyle.DropDownList;
            comboSession.Location = new Point(284, 5);
            comboSession.Name = "comboSession";
            comboSession.Size = new Size(60, 21);
            comboSession.TabIndex = 1;
            comboSession.SelectedIndexChanged += combo_SelectedIndexChanged;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AutoGenerateColumns = false;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGrid.Columns.AddRange(new DataGridViewColumn[] { column1, column2, column3, column4, column5, column6 });
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.MultiSelect = false;
            dataGrid.Name = "dataGrid";
            dataGrid.ReadOnly = true;
            dataGrid.RowHeadersVisible = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.TabIndex = 1;
            dataGrid.SelectionChanged += dataGrid_SelectionChanged;
            dataGrid.CellDoubleClick += dataGrid_CellDoubleClick;
            column1.DataPropertyName = "CLASS_CODE";
            column1.HeaderText = "Class";
            column1.Name = "column1";
            column1.ReadOnly = true;
            column2.DataPropertyName = "LEVEL_NAME";
            column2.HeaderText = "Level";
            column2.Name = "column2";
            column2.ReadOnly = true;
            column3.DataPropertyName = "ROOM_CODE";
            column3.HeaderText = "Room";
            column3.Name = "column3";
            column3.ReadOnly = true;
            column4.DataPropertyName = "TEACHER_CODE";
            column4.HeaderText = "Teacher";
            column4.Name = "column4";
            column4.ReadOnly = true;
            column5.DataPropertyName = "STUD_COUNT";
            column5.HeaderText = "Students";
            column5.Name = "column5";
            column5.ReadOnly = true;
            column6.DataPropertyName = "ROOM_CAP";
            column6.HeaderText = "Capacity";
            column6.Name = "column6";
            column6.ReadOnly = true;
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(400, 34);
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.Enabled = false;
            buttonOK.Location = new Point(238, 6);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.Location = new Point(319, 6);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += buttonCancel_Click;
            Controls.Add(dataGrid);
            Controls.Add(panelButtons);
            Controls.Add(panelSearch);
            Name = "LangClassSearchPopup";
            Size = new Size(400, 300);
            panelSearch.ResumeLayout(false);
            panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
