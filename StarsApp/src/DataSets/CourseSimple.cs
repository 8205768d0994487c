using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class CourseSimple : TypedDataSet
    {
        public CourseSimple() : base("CourseSimple",
            new COURSEDataTable(),
            new CRSE_TYPEDataTable())
        {
        }

        public COURSEDataTable COURSE => (COURSEDataTable)Tables["COURSE"];
        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];

        public partial class COURSEDataTable : TypedDataTable<COURSERow>
        {
            public COURSEDataTable() : base("COURSE") { }

            protected override void InitClass()
            {
                Key(false, Column("COURSE_NO", typeof(int)));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
                Column("DISPLAY_NAME", typeof(string));
                Column("COURSE_LEN", typeof(int));
                Column("CRT_NO", typeof(int));
                Column("CRT_NAME", typeof(string));
                Column("CRT_TYPE", typeof(short));
                Column("LOCATION_NO", typeof(int));
                Column("MODULE_COUNT", typeof(int));
                Column("MODULE_MINUTES", typeof(string));
                Column("HRS_WEEK", typeof(decimal));
                Column("RATE_1", typeof(decimal));
                Column("RATE_2", typeof(decimal));
                Column("STATUS_NO", typeof(int));
                Column("WEEK_FLAG", typeof(short));
                Column("CRICOS_CODE", typeof(string));
                Column("CRICOS_NAME", typeof(string));
                Column("PRODUCT_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COURSERow(builder);

            public DataColumn COURSE_NOColumn => Columns["COURSE_NO"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn DISPLAY_NAMEColumn => Columns["DISPLAY_NAME"];
            public DataColumn COURSE_LENColumn => Columns["COURSE_LEN"];
            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
            public DataColumn CRT_TYPEColumn => Columns["CRT_TYPE"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn MODULE_COUNTColumn => Columns["MODULE_COUNT"];
            public DataColumn MODULE_MINUTESColumn => Columns["MODULE_MINUTES"];
            public DataColumn HRS_WEEKColumn => Columns["HRS_WEEK"];
            public DataColumn RATE_1Column => Columns["RATE_1"];
            public DataColumn RATE_2Column => Columns["RATE_2"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            public DataColumn WEEK_FLAGColumn => Columns["WEEK_FLAG"];
            public DataColumn CRICOS_CODEColumn => Columns["CRICOS_CODE"];
            public DataColumn CRICOS_NAMEColumn => Columns["CRICOS_NAME"];
            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public void RemoveCOURSERow(COURSERow row) => Rows.Remove(row);
            public COURSERow FindByCOURSE_NO(int COURSE_NO) => (COURSERow)Rows.Find(new object[] { COURSE_NO });
        }

        public partial class COURSERow : TypedDataRow
        {
            internal COURSERow(DataRowBuilder builder) : base(builder) { }

            public int COURSE_NO { get => GetValue<int>("COURSE_NO"); set => this["COURSE_NO"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public string DISPLAY_NAME { get => GetValue<string>("DISPLAY_NAME"); set => this["DISPLAY_NAME"] = value; }
            public int COURSE_LEN { get => GetValue<int>("COURSE_LEN"); set => this["COURSE_LEN"] = value; }
            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public short CRT_TYPE { get => GetValue<short>("CRT_TYPE"); set => this["CRT_TYPE"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public int MODULE_COUNT { get => GetValue<int>("MODULE_COUNT"); set => this["MODULE_COUNT"] = value; }
            public string MODULE_MINUTES { get => GetValue<string>("MODULE_MINUTES"); set => this["MODULE_MINUTES"] = value; }
            public decimal HRS_WEEK { get => GetValue<decimal>("HRS_WEEK"); set => this["HRS_WEEK"] = value; }
            public decimal RATE_1 { get => GetValue<decimal>("RATE_1"); set => this["RATE_1"] = value; }
            public decimal RATE_2 { get => GetValue<decimal>("RATE_2"); set => this["RATE_2"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public short WEEK_FLAG { get => GetValue<short>("WEEK_FLAG"); set => this["WEEK_FLAG"] = value; }
            public string CRICOS_CODE { get => GetValue<string>("CRICOS_CODE"); set => this["CRICOS_CODE"] = value; }
            public string CRICOS_NAME { get => GetValue<string>("CRICOS_NAME"); set => this["CRICOS_NAME"] = value; }
            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public bool IsCOURSE_NONull() => IsNull("COURSE_NO");
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsMODULE_COUNTNull() => IsNull("MODULE_COUNT");
            public void SetMODULE_COUNTNull() => this["MODULE_COUNT"] = Convert.DBNull;
            public void SetMODULE_MINUTESNull() => this["MODULE_MINUTES"] = Convert.DBNull;
            public bool IsHRS_WEEKNull() => IsNull("HRS_WEEK");
            public void SetHRS_WEEKNull() => this["HRS_WEEK"] = Convert.DBNull;
        }

        public partial class CRSE_TYPEDataTable : TypedDataTable<CRSE_TYPERow>
        {
            public CRSE_TYPEDataTable() : base("CRSE_TYPE") { }

            protected override void InitClass()
            {
                Column("CRT_NO", typeof(int));
                Column("CRT_NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CRSE_TYPERow(builder);

            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
        }

        public partial class CRSE_TYPERow : TypedDataRow
        {
            internal CRSE_TYPERow(DataRowBuilder builder) : base(builder) { }

            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public bool IsCRT_NONull() => IsNull("CRT_NO");
        }
    }
}

namespace SelnoVel.Stars.DataSets.CourseSimpleTableAdapters
{
    public partial class COURSETableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text(@"SELECT C.COURSE_NO, P.CODE, P.NAME, P.DISPLAY_NAME, C.COURSE_LEN, P.CRT_NO, CT.CRT_NAME, CT.CRT_TYPE, CT.LOCATION_NO, C.MODULE_COUNT, C.MODULE_MINUTES, C.HRS_WEEK, P.RATE_1, P.RATE_2, P.STATUS_NO, C.WEEK_FLAG, C.CRICOS_CODE, C.CRICOS_NAME, C.PRODUCT_NO
FROM COURSE C INNER JOIN PRODUCT P ON P.PRODUCT_NO = C.PRODUCT_NO INNER JOIN CRSE_TYPE CT ON CT.CRT_NO = P.CRT_NO ORDER BY P.CODE"),
        };

        public virtual int Fill(CourseSimple.COURSEDataTable dataTable) => FillWith(0, dataTable);
        public virtual CourseSimple.COURSEDataTable GetData() => GetDataWith<CourseSimple.COURSEDataTable>(0);
    }

    public partial class CRSE_TYPETableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text(@"SELECT NULL AS CRT_NO, '' AS CRT_NAME UNION ALL
SELECT CRT_NO, CRT_NAME FROM CRSE_TYPE WHERE LOCATION_NO = @LOCATION_NO ORDER BY CRT_NAME", P("@LOCATION_NO", SqlDbType.Int)),
        };

        public virtual int FillByLocationWithNull(CourseSimple.CRSE_TYPEDataTable dataTable, int LOCATION_NO) => FillWith(0, dataTable, LOCATION_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_COPY_COURSE", P("@COURSE_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
        };

        public virtual int P_COPY_COURSE(int? COURSE_NO, int? USER_NO) => (int)Scalar(0, COURSE_NO, USER_NO);
    }
}
