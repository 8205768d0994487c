/*
 * Maps the COURSE_MODULES table to a typed table and row, and reads and writes it through one
 * adapter. InitClass, both SELECT texts and the column-type pairs in InitAdapter name the same
 * eight columns in the same order, so a column change has to be made in all four places. Fill and
 * GetData load every module sorted by CODE. FillByCourseModuleId loads modules by id, and Update
 * hands edited rows to UpdateRows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class CourseModuleSimple : TypedDataSet
    {
        public CourseModuleSimple() : base("CourseModuleSimple",
            new COURSE_MODULESDataTable())
        {
        }

        public COURSE_MODULESDataTable COURSE_MODULES => (COURSE_MODULESDataTable)Tables["COURSE_MODULES"];

        public partial class COURSE_MODULESDataTable : TypedDataTable<COURSE_MODULESRow>
        {
            public COURSE_MODULESDataTable() : base("COURSE_MODULES") { }

            protected override void InitClass()
            {
                // Wrapping this column in Key makes COURSE_MODULE_ID the key column, the same
                // column FillByCourseModuleId filters on.
                Key(true, Column("COURSE_MODULE_ID", typeof(int)));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
                Column("HOURS", typeof(int));
                Column("AVETMISS_MODULE_UOC_ID", typeof(string));
                Column("AVETMISS_FIELD_OF_ED", typeof(int));
                Column("AVETMISS_VET_FLAG", typeof(bool));
                Column("AVETMISS_DELIVERY_MODE", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COURSE_MODULESRow(builder);

            public DataColumn COURSE_MODULE_IDColumn => Columns["COURSE_MODULE_ID"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            /// <summary>
            /// NewRow builds its row through NewRowFromBuilder above, which is why the cast to
            /// COURSE_MODULESRow holds. The row stays detached until it is passed to
            /// AddCOURSE_MODULESRow.
            /// </summary>
            public COURSE_MODULESRow NewCOURSE_MODULESRow() => (COURSE_MODULESRow)NewRow();
            public void AddCOURSE_MODULESRow(COURSE_MODULESRow row) => Rows.Add(row);
        }

        public partial class COURSE_MODULESRow : TypedDataRow
        {
            internal COURSE_MODULESRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Typed accessors cover only some columns. AVETMISS_MODULE_UOC_ID,
            /// AVETMISS_FIELD_OF_ED and AVETMISS_DELIVERY_MODE are reached through the row indexer
            /// by name.
            /// </summary>
            public int COURSE_MODULE_ID { get => GetValue<int>("COURSE_MODULE_ID"); set => this["COURSE_MODULE_ID"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public int HOURS { get => GetValue<int>("HOURS"); set => this["HOURS"] = value; }
            public bool AVETMISS_VET_FLAG { get => GetValue<bool>("AVETMISS_VET_FLAG"); set => this["AVETMISS_VET_FLAG"] = value; }
            /// <summary>
            /// NAME is the only column given a null test in this row class.
            /// </summary>
            public bool IsNAMENull() => IsNull("NAME");
        }
    }
}

namespace SelnoVel.Stars.DataSets.CourseModuleSimpleTableAdapters
{
    public partial class COURSE_MODULESTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT COURSE_MODULE_ID, CODE, NAME, HOURS, AVETMISS_MODULE_UOC_ID, AVETMISS_FIELD_OF_ED, AVETMISS_VET_FLAG, AVETMISS_DELIVERY_MODE FROM COURSE_MODULES ORDER BY CODE"),
            Text("SELECT COURSE_MODULE_ID, CODE, NAME, HOURS, AVETMISS_MODULE_UOC_ID, AVETMISS_FIELD_OF_ED, AVETMISS_VET_FLAG, AVETMISS_DELIVERY_MODE FROM COURSE_MODULES WHERE COURSE_MODULE_ID = @COURSE_MODULE_ID", P("@COURSE_MODULE_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// The pairs follow the InitClass order, with each CLR type matched to its SQL type: int to
        /// Int, string to NVarChar, bool to Bit and short to SmallInt.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "COURSE_MODULES", "COURSE_MODULE_ID", true,
            ("COURSE_MODULE_ID", SqlDbType.Int), ("CODE", SqlDbType.NVarChar), ("NAME", SqlDbType.NVarChar), ("HOURS", SqlDbType.Int), ("AVETMISS_MODULE_UOC_ID", SqlDbType.NVarChar), ("AVETMISS_FIELD_OF_ED", SqlDbType.Int), ("AVETMISS_VET_FLAG", SqlDbType.Bit), ("AVETMISS_DELIVERY_MODE", SqlDbType.SmallInt));

        public virtual int Fill(CourseModuleSimple.COURSE_MODULESDataTable dataTable) => FillWith(0, dataTable);
        public virtual CourseModuleSimple.COURSE_MODULESDataTable GetData() => GetDataWith<CourseModuleSimple.COURSE_MODULESDataTable>(0);
        public virtual int FillByCourseModuleId(CourseModuleSimple.COURSE_MODULESDataTable dataTable, int COURSE_MODULE_ID) => FillWith(1, dataTable, COURSE_MODULE_ID);
        public virtual int Update(CourseModuleSimple.COURSE_MODULESDataTable dataTable) => UpdateRows(dataTable);
    }
}
