using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class ClassListReport : TypedDataSet
    {
        /// <summary>
        /// Registers all three tables at construction, so the properties below can find them by
        /// name from the moment the set exists.
        /// </summary>
        public ClassListReport() : base("ClassListReport",
            new CRSE_TYPEDataTable(),
            new P_STUDENT_CLASS_LISTDataTable(),
            new P_STUDENT_CLASS_LIST_PORTRAITDataTable())
        {
        }

        /// <summary>
        /// Each property casts the table found under its string. The string must equal the name
        /// passed to that table's base constructor, or the property returns null.
        /// </summary>
        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_STUDENT_CLASS_LISTDataTable P_STUDENT_CLASS_LIST => (P_STUDENT_CLASS_LISTDataTable)Tables["P_STUDENT_CLASS_LIST"];
        public P_STUDENT_CLASS_LIST_PORTRAITDataTable P_STUDENT_CLASS_LIST_PORTRAIT => (P_STUDENT_CLASS_LIST_PORTRAITDataTable)Tables["P_STUDENT_CLASS_LIST_PORTRAIT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_STUDENT_CLASS_LISTDataTable : TypedDataTable<P_STUDENT_CLASS_LISTRow>
        {
            public P_STUDENT_CLASS_LISTDataTable() : base("P_STUDENT_CLASS_LIST") { }

            protected override void InitClass()
            {
                // These column names are the keys the row properties use with GetText, GetValue
                // and the indexer. Renaming one here without renaming it in the row class breaks
                // that property at run time, not at compile time.
                Column("CLASS1", typeof(string));
                Column("END_DATE", typeof(DateTime));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("STUD_NO_TEXT", typeof(string));
            }

            /// <summary>
            /// DataTable calls this override whenever it creates a row, so every row in this table
            /// is a P_STUDENT_CLASS_LISTRow and can be cast to one.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_STUDENT_CLASS_LISTRow(builder);
        }

        public partial class P_STUDENT_CLASS_LISTRow : ReportDataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly obtains rows only through
            /// the table.
            /// </summary>
            internal P_STUDENT_CLASS_LISTRow(DataRowBuilder builder) : base(builder) { }

            public string CLASS1 { get => GetText("CLASS1"); set => this["CLASS1"] = value; }
            /// <summary>
            /// The setter stores the value through the column indexer, so it must fit the DateTime
            /// type that InitClass declared for END_DATE.
            /// </summary>
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public string FNAME { get => GetText("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetText("LNAME"); set => this["LNAME"] = value; }
            public string STUD_NO_TEXT { get => GetText("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
        }

        public partial class P_STUDENT_CLASS_LIST_PORTRAITDataTable : TypedDataTable<P_STUDENT_CLASS_LIST_PORTRAITRow>
        {
            public P_STUDENT_CLASS_LIST_PORTRAITDataTable() : base("P_STUDENT_CLASS_LIST_PORTRAIT") { }

            protected override void InitClass()
            {
                // The first column is CLASSN here, where the other list uses CLASS1. Code that
                // handles both tables cannot share that column name.
                Column("CLASSN", typeof(string));
                Column("END_DATE", typeof(DateTime));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("STUD_NO_TEXT", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_STUDENT_CLASS_LIST_PORTRAITRow(builder);
        }

        public partial class P_STUDENT_CLASS_LIST_PORTRAITRow : ReportDataRow
        {
            internal P_STUDENT_CLASS_LIST_PORTRAITRow(DataRowBuilder builder) : base(builder) { }

            public string CLASSN { get => GetText("CLASSN"); set => this["CLASSN"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public string FNAME { get => GetText("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetText("LNAME"); set => this["LNAME"] = value; }
            public string STUD_NO_TEXT { get => GetText("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.ClassListReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        public virtual int Fill(ClassListReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_STUDENT_CLASS_LISTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The four parameters are declared in the order in which Fill passes DATE,
        /// STARTERS_OPTION, LOCATION_NO and CRT_NO.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_STUDENT_CLASS_LIST",
                P("@DATE", SqlDbType.DateTime),
                P("@STARTERS_OPTION", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(ClassListReport.P_STUDENT_CLASS_LISTDataTable dataTable, DateTime? DATE, int? STARTERS_OPTION, int? LOCATION_NO, int? CRT_NO) =>
            FillWith(0, dataTable, DATE, STARTERS_OPTION, LOCATION_NO, CRT_NO);
    }

    public partial class P_STUDENT_CLASS_LIST_PORTRAITTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// STARTERS_OPTION is SmallInt here, where the other list uses Int. Fill below therefore
        /// takes a short? for it, not an int?.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_STUDENT_CLASS_LIST_PORTRAIT",
                P("@DATE", SqlDbType.DateTime),
                P("@STARTERS_OPTION", SqlDbType.SmallInt),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Arguments go to FillWith in the same order as the parameters declared in
        /// InitCommandCollection.
        /// </summary>
        public virtual int Fill(ClassListReport.P_STUDENT_CLASS_LIST_PORTRAITDataTable dataTable, DateTime? DATE, short? STARTERS_OPTION, int? LOCATION_NO, int? CRT_NO) =>
            FillWith(0, dataTable, DATE, STARTERS_OPTION, LOCATION_NO, CRT_NO);
    }
}
