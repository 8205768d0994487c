using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class HomestayProviderPopup
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelSearch;
        private Label labelSearch;
        private TextBox textSearch;
        private DataGridView dataGrid;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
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
            labelSearch = new Label();
            textSearch = new TextBox();
            dataGrid = new DataGridView();
            column1 = new DataGridViewTextBoxColumn();
            column2 = new DataGridViewTextBoxColumn();
            column3 = new DataGridViewTextBoxColumn();
            panelButtons = new Panel();
            buttonOK = new Button();
            buttonCancel = new Button();
            panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            panelButtons.SuspendLayout();
            SuspendLayout();
            panelSearch.Controls.Add(labelSearch);
            panelSearch.Controls.Add(textSearch);
            panelSearch.Dock = DockStyle.Top;
            panelSearch.Name = "panelSearch";
            panelSearch.Size = new Size(400, 30);
            labelSearch.AutoSize = true;
            labelSearch.Location = new Point(6, 9);
            labelSearch.Name = "labelSearch";
            labelSearch.Text = "Search:";
            textSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textSearch.Location = new Point(60, 5);
            textSearch.Name = "textSearch";
            textSearch.Size = new Size(334, 20);
            textSearch.TabIndex = 0;
            textSearch.TextChanged += textSearch_TextChanged;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AutoGenerateColumns = false;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGrid.Columns.AddRange(new DataGridViewColumn[] { column1, column2, column3 });
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.MultiSelect = false;
            dataGrid.Name = "dataGrid";
            dataGrid.ReadOnly = true;
            dataGrid.RowHeadersVisible = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.TabIndex = 1;
            dataGrid.SelectionChanged += dataGrid_SelectionChanged;
            dataGrid.CellDoubleClick += dataGrid_CellDoubleClick;
            column1.DataPropertyName = "FAMILY_NAME";
            column1.HeaderText = "Family name";
            column1.Name = "column1";
            column1.ReadOnly = true;
            column2.DataPropertyName = "FIRST_NAMES";
            column2.HeaderText = "First names";
            column2.Name = "column2";
            column2.ReadOnly = true;
            column3.DataPropertyName = "EMAIL";
            column3.HeaderText = "Email";
            column3.Name = "column3";
            column3.ReadOnly = true;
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
            Name = "HomestayProviderPopup";
            Size = new Size(400, 300);
            panelSearch.ResumeLayout(false);
            panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
