/*
 * Gives a typed view of per-weekday teacher hours for language classes as of a date, filled from
 * the stored procedure dbo.ListLANG_CLASSTeacherHours. The dataset holds one table, whose row
 * class maps each column to a typed property, and the adapter fills or returns that table for an
 * as-of date and an optional location. No key column is declared and only a fill path is defined
 * here, so the table is loaded and read, not written back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class LanguageClassTeacherHours : TypedDataSet
    {
        /// <summary>
        /// The one table passed in is the one the ListLANG_CLASSTeacherHours property looks up by
        /// the same name.
        /// </summary>
        public LanguageClassTeacherHours() : base("LanguageClassTeacherHours",
            new ListLANG_CLASSTeacherHoursDataTable())
        {
        }

        /// <summary>
        /// If no table of that name is in the dataset, Tables[...] gives null and the cast returns
        /// it unchanged.
        /// </summary>
        public ListLANG_CLASSTeacherHoursDataTable ListLANG_CLASSTeacherHours => (ListLANG_CLASSTeacherHoursDataTable)Tables["ListLANG_CLASSTeacherHours"];

        public partial class ListLANG_CLASSTeacherHoursDataTable : TypedDataTable<ListLANG_CLASSTeacherHoursRow>
        {
            public ListLANG_CLASSTeacherHoursDataTable() : base("ListLANG_CLASSTeacherHours") { }

            /// <summary>
            /// Columns are declared in alphabetical order rather than grouped by meaning, so their
            /// ordinals follow the alphabet: FRI_HOURS is column 0 and WED_HOURS column 13. Code
            /// that reads columns by position rather than by name depends on this order.
            /// </summary>
            protected override void InitClass()
            {
                Column("FRI_HOURS", typeof(decimal));
                Column("LANG_CLASS_CODE", typeof(string));
                Column("LANG_CLASS_NO", typeof(int));
                Column("LEVEL_NO", typeof(int));
                Column("LOCATION_NO", typeof(int));
                Column("MON_HOURS", typeof(decimal));
                Column("ROOM_NO", typeof(int));
                Column("SAT_HOURS", typeof(decimal));
                Column("SESSION_NO", typeof(int));
                Column("SUN_HOURS", typeof(decimal));
                Column("TEACHER_NO", typeof(int));
                Column("THU_HOURS", typeof(decimal));
                Column("TUE_HOURS", typeof(decimal));
                Column("WED_HOURS", typeof(decimal));
            }

            /// <summary>
            /// Each row created for this table, including those a fill adds, is a
            /// ListLANG_CLASSTeacherHoursRow, so casts to the typed row succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ListLANG_CLASSTeacherHoursRow(builder);

            /// <summary>
            /// Each property looks its column up by name on every call; an unknown name returns
            /// null rather than throwing.
            /// </summary>
            public DataColumn FRI_HOURSColumn => Columns["FRI_HOURS"];
            public DataColumn LANG_CLASS_CODEColumn => Columns["LANG_CLASS_CODE"];
            public DataColumn LANG_CLASS_NOColumn => Columns["LANG_CLASS_NO"];
            public DataColumn LEVEL_NOColumn => Columns["LEVEL_NO"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn MON_HOURSColumn => Columns["MON_HOURS"];
            public DataColumn ROOM_NOColumn => Columns["ROOM_NO"];
            public DataColumn SAT_HOURSColumn => Columns["SAT_HOURS"];
            public DataColumn SESSION_NOColumn => Columns["SESSION_NO"];
            public DataColumn SUN_HOURSColumn => Columns["SUN_HOURS"];
            public DataColumn TEACHER_NOColumn => Columns["TEACHER_NO"];
            public DataColumn THU_HOURSColumn => Columns["THU_HOURS"];
            public DataColumn TUE_HOURSColumn => Columns["TUE_HOURS"];
            public DataColumn WED_HOURSColumn => Columns["WED_HOURS"];
        }

        public partial class ListLANG_CLASSTeacherHoursRow : TypedDataRow
        {
            internal ListLANG_CLASSTeacherHoursRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Properties read through GetValue&lt;T&gt; by column name and write through the
            /// DataRow indexer. The row offers null checks for LEVEL_NO, LOCATION_NO, ROOM_NO and
            /// TEACHER_NO, so test those before reading their typed values.
            /// </summary>
            public decimal FRI_HOURS { get => GetValue<decimal>("FRI_HOURS"); set => this["FRI_HOURS"] = value; }
            public string LANG_CLASS_CODE { get => GetValue<string>("LANG_CLASS_CODE"); set => this["LANG_CLASS_CODE"] = value; }
            public int LANG_CLASS_NO { get => GetValue<int>("LANG_CLASS_NO"); set => this["LANG_CLASS_NO"] = value; }
            public int LEVEL_NO { get => GetValue<int>("LEVEL_NO"); set => this["LEVEL_NO"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public decimal MON_HOURS { get => GetValue<decimal>("MON_HOURS"); set => this["MON_HOURS"] = value; }
            public int ROOM_NO { get => GetValue<int>("ROOM_NO"); set => this["ROOM_NO"] = value; }
            public decimal SAT_HOURS { get => GetValue<decimal>("SAT_HOURS"); set => this["SAT_HOURS"] = value; }
            public int SESSION_NO { get => GetValue<int>("SESSION_NO"); set => this["SESSION_NO"] = value; }
            public decimal SUN_HOURS { get => GetValue<decimal>("SUN_HOURS"); set => this["SUN_HOURS"] = value; }
            public int TEACHER_NO { get => GetValue<int>("TEACHER_NO"); set => this["TEACHER_NO"] = value; }
            public decimal THU_HOURS { get => GetValue<decimal>("THU_HOURS"); set => this["THU_HOURS"] = value; }
            public decimal TUE_HOURS { get => GetValue<decimal>("TUE_HOURS"); set => this["TUE_HOURS"] = value; }
            public decimal WED_HOURS { get => GetValue<decimal>("WED_HOURS"); set => this["WED_HOURS"] = value; }
            /// <summary>
            /// Each Set...Null helper writes Convert.DBNull, the same value as DBNull.Value.
            /// </summary>
            public bool IsLEVEL_NONull() => IsNull("LEVEL_NO");
            public void SetLEVEL_NONull() => this["LEVEL_NO"] = Convert.DBNull;
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsROOM_NONull() => IsNull("ROOM_NO");
            public void SetROOM_NONull() => this["ROOM_NO"] = Convert.DBNull;
            public bool IsTEACHER_NONull() => IsNull("TEACHER_NO");
            public void SetTEACHER_NONull() => this["TEACHER_NO"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.LanguageClassTeacherHoursTableAdapters
{
    public partial class ListLANG_CLASSTeacherHoursTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Position 0 of this array is the command Fill and GetData run; it takes the as-of date
        /// first and the location second, the order both methods pass them in.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.ListLANG_CLASSTeacherHours", P("@AS_OF_DATE", SqlDbType.DateTime), P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// LOCATION_NO is an int? while AS_OF_DATE is not, so only the location may be passed as
        /// null.
        /// </summary>
        public virtual int Fill(LanguageClassTeacherHours.ListLANG_CLASSTeacherHoursDataTable dataTable, DateTime AS_OF_DATE, int? LOCATION_NO) => FillWith(0, dataTable, AS_OF_DATE, LOCATION_NO);
        /// <summary>
        /// Runs the same command as Fill but hands back a table typed as
        /// ListLANG_CLASSTeacherHoursDataTable instead of a count.
        /// </summary>
        public virtual LanguageClassTeacherHours.ListLANG_CLASSTeacherHoursDataTable GetData(DateTime AS_OF_DATE, int? LOCATION_NO) => GetDataWith<LanguageClassTeacherHours.ListLANG_CLASSTeacherHoursDataTable>(0, AS_OF_DATE, LOCATION_NO);
    }
}
