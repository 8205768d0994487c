using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// The student diary: the agent diary window over the student notes, with the student diary
    /// permissions and entry dialog, and the student's last and first name where the agent
    /// window shows the agent name.
    /// </summary>
    internal class DiaryStudentWindow : DiaryAgentWindow
    {
        private DataGridViewTextBoxColumn LNAME;
        private DataGridViewTextBoxColumn FNAME;

        public DiaryStudentWindow()
            : base("Student Diary", DiaryType.Student, Permissions.DiaryStudentOwnDelete, Permissions.DiaryStudentOtherDelete, Permissions.DiaryStudentOwnModify, Permissions.DiaryStudentOtherModify)
        {
            InitializeComponent();
        }

        protected override DiaryEntryBase CreateDiaryEntry(DataSets.Diary.DIARYRow diaryRow, bool editable)
        {
            return new DiaryEntryStudent(diaryRow, editable);
        }

        /// <summary>
        /// What the student window's layout has other than the agent window's: the name columns,
        /// the grid's settings identifier, the code column's caption, the window's name and text,
        /// and no icon of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.LNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            int nameIndex = this.dataGrid.Columns.IndexOf(this.AGENT_NAME);
            this.dataGrid.Columns.Remove(this.AGENT_NAME);
            this.dataGrid.Columns.Insert(nameIndex, this.LNAME);
            this.dataGrid.Columns.Insert(nameIndex + 1, this.FNAME);
            this.dataGrid.Identifier = StarsDataGridViewIdentifiers.DiaryStudent;
            // 
            // cODEDataGridViewTextBoxColumn
            // 
            this.cODEDataGridViewTextBoxColumn.HeaderText = "Student No";
            // 
            // LNAME
            // 
            this.LNAME.DataPropertyName = "LNAME";
            this.LNAME.HeaderText = "Last Name";
            this.LNAME.Name = "LNAME";
            this.LNAME.ReadOnly = true;
            // 
            // FNAME
            // 
            this.FNAME.DataPropertyName = "FNAME";
            this.FNAME.HeaderText = "First Name";
            this.FNAME.Name = "FNAME";
            this.FNAME.ReadOnly = true;
            // 
            // DiaryStudentWindow
            // 
            this.Icon = global::SelnoVel.Stars.Properties.Resources.mainicon;
            this.Name = "DiaryStudentWindow";
            this.Text = "Diary - Student";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
