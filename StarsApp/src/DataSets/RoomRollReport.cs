/*
 * Holds the room roll report's data: the faculty list behind the window's faculty box, and the
 * rows that dbo.P_ROOM_ROLL_REPORT returns for a date, session, location and faculty. Each row
 * carries the student's names, the student number and the HOL_SAT and HOL_SUN text columns. Each
 * table has its own adapter in the second namespace.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class RoomRollReport : TypedDataSet
    {
        public RoomRollReport() : base("RoomRollReport",
            new CRSE_TYPEDataTable(),
            new P_ROOM_ROLL_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_ROOM_ROLL_REPORTDataTable P_ROOM_ROLL_REPORT => (P_ROOM_ROLL_REPORTDataTable)Tables["P_ROOM_ROLL_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_ROOM_ROLL_REPORTDataTable : TypedDataTable<P_ROOM_ROLL_REPORTRow>
        {
            public P_ROOM_ROLL_REPORTDataTable() : base("P_ROOM_ROLL_REPORT") { }

            protected override void InitClass()
            {
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("STUD_NO_TEXT", typeof(string));
                Column("HOL_SAT", typeof(string));
                Column("HOL_SUN", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_ROOM_ROLL_REPORTRow(builder);

            /// <summary>
            /// HOL_SAT and HOL_SUN are reached only through these two accessors; the row type has
            /// no properties for them.
            /// </summary>
            public DataColumn HOL_SATColumn => Columns["HOL_SAT"];
            public DataColumn HOL_SUNColumn => Columns["HOL_SUN"];
        }

        public partial class P_ROOM_ROLL_REPORTRow : ReportDataRow
        {
            internal P_ROOM_ROLL_REPORTRow(DataRowBuilder builder) : base(builder) { }

            public string FNAME { get => GetText("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetText("LNAME"); set => this["LNAME"] = value; }
            public string STUD_NO_TEXT { get => GetText("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.RoomRollReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Uses the WithAll command, so the list opens with the (All) row ahead of the faculties
        /// sorted by CRT_NAME.
        /// </summary>
        public virtual int Fill(RoomRollReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_ROOM_ROLL_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ROOM_ROLL_REPORT",
                P("@DATE", SqlDbType.DateTime),
                P("@SESSION_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(RoomRollReport.P_ROOM_ROLL_REPORTDataTable dataTable, DateTime? DATE, int? SESSION_NO, int? LOCATION_NO, int? CRT_NO) =>
            FillWith(0, dataTable, DATE, SESSION_NO, LOCATION_NO, CRT_NO);
    }
}
