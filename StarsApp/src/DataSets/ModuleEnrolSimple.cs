/*
 * Defines a single-table typed dataset with one row per enrolment number and text columns for
 * contact and address details. Each row property reads its column by name through GetValue and
 * writes it through the indexer. ENROL_NO and EMAIL are the only columns with a null test.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class ModuleEnrolSimple : TypedDataSet
    {
        public ModuleEnrolSimple() : base("ModuleEnrolSimple",
            new MODULE_ENROL_SIMPLEDataTable())
        {
        }

        public MODULE_ENROL_SIMPLEDataTable MODULE_ENROL_SIMPLE => (MODULE_ENROL_SIMPLEDataTable)Tables["MODULE_ENROL_SIMPLE"];

        public partial class MODULE_ENROL_SIMPLEDataTable : TypedDataTable<MODULE_ENROL_SIMPLERow>
        {
            public MODULE_ENROL_SIMPLEDataTable() : base("MODULE_ENROL_SIMPLE") { }

            protected override void InitClass()
            {
                // ENROL_NO is registered as the table's key column, with false where the session
                // tables in ModuleCourseSessions pass true.
                Key(false, Column("ENROL_NO", typeof(int)));
                // The ten text columns after the key take part in no key or relation of their own.
                Column("COE_Code", typeof(string));
                Column("EMAIL", typeof(string));
                Column("L_PH", typeof(string));
                Column("MOBILE", typeof(string));
                Column("LADDR1", typeof(string));
                Column("LADDR2", typeof(string));
                Column("LADDR3", typeof(string));
                Column("LSUB", typeof(string));
                Column("LSTATE", typeof(string));
                Column("LPCODE", typeof(string));
            }

            /// <summary>
            /// Returning the typed row here is what lets the table hand out MODULE_ENROL_SIMPLERow
            /// instances with the properties below.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new MODULE_ENROL_SIMPLERow(builder);

            /// <summary>
            /// Each accessor looks up its column by the name given in InitClass, so the strings
            /// must match.
            /// </summary>
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn COE_CodeColumn => Columns["COE_Code"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn L_PHColumn => Columns["L_PH"];
            public DataColumn MOBILEColumn => Columns["MOBILE"];
            public DataColumn LADDR1Column => Columns["LADDR1"];
            public DataColumn LADDR2Column => Columns["LADDR2"];
            public DataColumn LADDR3Column => Columns["LADDR3"];
            public DataColumn LSUBColumn => Columns["LSUB"];
            public DataColumn LSTATEColumn => Columns["LSTATE"];
            public DataColumn LPCODEColumn => Columns["LPCODE"];
        }

        public partial class MODULE_ENROL_SIMPLERow : TypedDataRow
        {
            internal MODULE_ENROL_SIMPLERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// ENROL_NO is an int property, so callers should check IsENROL_NONull first when the
            /// column may hold DBNull.
            /// </summary>
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public string COE_Code { get => GetValue<string>("COE_Code"); set => this["COE_Code"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string L_PH { get => GetValue<string>("L_PH"); set => this["L_PH"] = value; }
            public string MOBILE { get => GetValue<string>("MOBILE"); set => this["MOBILE"] = value; }
            public string LADDR1 { get => GetValue<string>("LADDR1"); set => this["LADDR1"] = value; }
            public string LADDR2 { get => GetValue<string>("LADDR2"); set => this["LADDR2"] = value; }
            public string LADDR3 { get => GetValue<string>("LADDR3"); set => this["LADDR3"] = value; }
            public string LSUB { get => GetValue<string>("LSUB"); set => this["LSUB"] = value; }
            public string LSTATE { get => GetValue<string>("LSTATE"); set => this["LSTATE"] = value; }
            public string LPCODE { get => GetValue<string>("LPCODE"); set => this["LPCODE"] = value; }
            /// <summary>
            /// Only ENROL_NO and EMAIL have a null test, so nothing here lets a caller check the
            /// other string columns for null before reading them.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsEMAILNull() => IsNull("EMAIL");
        }
    }
}
