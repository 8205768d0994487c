/*
 * Gives the airport transfer code a typed AIRPORT table keyed on APU_NO, along with two write
 * procedures. Rows are read through AIRPORTRow's typed properties. Some nullable columns offer
 * IsXNull checks, and LOCATION_NO can be cleared with SetLOCATION_NONull. Changes are not written
 * back through the table. Instead, QueriesTableAdapter calls dbo.P_UPDATE_AIRPORT for a whole
 * record or dbo.P_UPDATE_AIRPORT_STATUS for the status alone, each with a USER_NO. FillBySearch in
 * AIRPORTTableAdapter fills this same table type.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class AirportTransfer : TypedDataSet
    {
        public AirportTransfer() : base("AirportTransfer",
            new AIRPORTDataTable())
        {
        }

        /// <summary>
        /// Returns null if the table was added under a name other than AIRPORT, because the string
        /// lookup then finds nothing.
        /// </summary>
        public AIRPORTDataTable AIRPORT => (AIRPORTDataTable)Tables["AIRPORT"];

        public partial class AIRPORTDataTable : TypedDataTable<AIRPORTRow>
        {
            public AIRPORTDataTable() : base("AIRPORT") { }

            protected override void InitClass()
            {
                // FindByAPU_NO goes through Rows.Find, which searches the table's primary key. It
                // therefore depends on this Key call marking APU_NO.
                Key(false, Column("APU_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("ENROL_NO", typeof(int));
                Column("APU_DATE", typeof(DateTime));
                Column("FLIGHT", typeof(string));
                Column("PU_BY", typeof(string));
                Column("PU_FROM", typeof(string));
                Column("PU_TO", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("NOTES", typeof(string));
                // STATUS_NO is short to match the SmallInt status parameters of the search and
                // update procedures. FillBySearch casts its status enum to short? on the way in.
                Column("STATUS_NO", typeof(short));
            }

            /// <summary>
            /// DataTable calls this for every row it creates, whether through NewRow or while
            /// loading. Every row here is therefore an AIRPORTRow, and the casts to that type hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AIRPORTRow(builder);

            public DataColumn APU_NOColumn => Columns["APU_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn APU_DATEColumn => Columns["APU_DATE"];
            public DataColumn FLIGHTColumn => Columns["FLIGHT"];
            public DataColumn PU_BYColumn => Columns["PU_BY"];
            public DataColumn PU_FROMColumn => Columns["PU_FROM"];
            public DataColumn PU_TOColumn => Columns["PU_TO"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            /// <summary>
            /// Rows.Find returns null when no row holds that APU_NO, so callers must check the
            /// result.
            /// </summary>
            public AIRPORTRow FindByAPU_NO(int APU_NO) => (AIRPORTRow)Rows.Find(new object[] { APU_NO });
        }

        public partial class AIRPORTRow : TypedDataRow
        {
            internal AIRPORTRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Getters read through GetValue with the type InitClass declared, and setters write
            /// through the row indexer. Columns with IsXNull helpers should be tested first, since
            /// a non-nullable int or DateTime can't carry an empty value.
            /// </summary>
            public int APU_NO { get => GetValue<int>("APU_NO"); set => this["APU_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public DateTime APU_DATE { get => GetValue<DateTime>("APU_DATE"); set => this["APU_DATE"] = value; }
            public string FLIGHT { get => GetValue<string>("FLIGHT"); set => this["FLIGHT"] = value; }
            public string PU_BY { get => GetValue<string>("PU_BY"); set => this["PU_BY"] = value; }
            public string PU_FROM { get => GetValue<string>("PU_FROM"); set => this["PU_FROM"] = value; }
            public string PU_TO { get => GetValue<string>("PU_TO"); set => this["PU_TO"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public short STATUS_NO { get => GetValue<short>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsFLIGHTNull() => IsNull("FLIGHT");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            /// <summary>
            /// The LOCATION_NO setter takes only an int, so this is how DBNull.Value gets written
            /// back into the column.
            /// </summary>
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.AirportTransferTableAdapters
{
    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_UPDATE_AIRPORT", P("@APU_NO", SqlDbType.Int), P("@PU_FROM", SqlDbType.NVarChar), P("@PU_TO", SqlDbType.NVarChar), P("@APU_DATE", SqlDbType.DateTime), P("@PU_BY", SqlDbType.NVarChar), P("@FLIGHT", SqlDbType.NVarChar), P("@STATUS_NO", SqlDbType.SmallInt), P("@NOTES", SqlDbType.NVarChar), P("@LOCATION_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_UPDATE_AIRPORT_STATUS", P("@APU_NO", SqlDbType.Int), P("@STATUS_NO", SqlDbType.SmallInt), P("@USER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// The arguments follow the parameter order declared for command 0, and nulls are allowed
        /// for every one of them. The int returned is whatever NonQuery yields for the procedure.
        /// </summary>
        public virtual int P_UPDATE_AIRPORT(int? APU_NO, string PU_FROM, string PU_TO, DateTime? APU_DATE, string PU_BY, string FLIGHT, short? STATUS_NO, string NOTES, int? LOCATION_NO, int? USER_NO) => NonQuery(0, APU_NO, PU_FROM, PU_TO, APU_DATE, PU_BY, FLIGHT, STATUS_NO, NOTES, LOCATION_NO, USER_NO);
        /// <summary>
        /// Sends only APU_NO, STATUS_NO and USER_NO, to command 1. It is a lighter call than
        /// P_UPDATE_AIRPORT when only the status changes.
        /// </summary>
        public virtual int P_UPDATE_AIRPORT_STATUS(int? APU_NO, short? STATUS_NO, int? USER_NO) => NonQuery(1, APU_NO, STATUS_NO, USER_NO);
    }
}
