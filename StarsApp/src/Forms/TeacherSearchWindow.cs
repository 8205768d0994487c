using System;
using System.Data;
using System.Linq;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LangClassesTableAdapters;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Lists the teachers, filtered in memory like the course and user searches. Teachers have no
    /// details window: with the modify permission they are edited in the grid, New adds a row, and
    /// Save writes the changes.
    /// </summary>
    internal class TeacherSearchWindow : ClassResourceSearchWindow
    {
        private readonly TEACHERTableAdapter tEACHERTableAdapter = new TEACHERTableAdapter();

        public TeacherSearchWindow()
            : base("Teacher", "TEACHER", Permissions.UtilitiesTeachersModify, Permissions.UtilitiesTeachersNew,
                   StarsDataGridViewIdentifiers.TeacherSearch,
                   // STATUS_NO 1 is active.
                   StatusColumn("sTATUSNOColumn", "STATUS_NO", 1, 2),
                   TableColumn("tEACHERCODEColumn", "TEACHER_CODE", "Code"),
                   TableColumn("tEACHEREMAILColumn", "TEACHER_EMAIL", "Email"),
                   TableColumn("tEACHERLEVELColumn", "TEACHER_LEVEL", "Level"))
        {
        }

        protected override DataRow NewRow()
        {
            var table = langClasses.TEACHER;
            var row = (LangClasses.TEACHERRow)table.NewRow();
            row.TEACHER_NO = Math.Min(0, table.Count == 0 ? 0 : table.Min(r => r.TEACHER_NO)) - 1;
            row.TEACHER_CODE = "";
            row.STATUS_NO = 1;
            return row;
        }

        protected override void FillTable() => tEACHERTableAdapter.Fill(langClasses.TEACHER);

        protected override void UpdateTable() => tEACHERTableAdapter.Update(langClasses.TEACHER);
    }
}
