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
                Key(false, Column("COURSE_MODULE_ID", typeof(int)));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COURSE_MODULESRow(builder);

            public DataColumn COURSE_MODULE_IDColumn => Columns["COURSE_MODULE_ID"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
        }

        public partial class COURSE_MODULESRow : TypedDataRow
        {
            internal COURSE_MODULESRow(DataRowBuilder builder) : base(builder) { }

            public int COURSE_MODULE_ID { get => GetValue<int>("COURSE_MODULE_ID"); set => this["COURSE_MODULE_ID"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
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
            Text("SELECT COURSE_MODULE_ID, CODE, NAME FROM COURSE_MODULES ORDER BY CODE"),
        };

        public virtual int Fill(CourseModuleSimple.COURSE_MODULESDataTable dataTable) => FillWith(0, dataTable);
        public virtual CourseModuleSimple.COURSE_MODULESDataTable GetData() => GetDataWith<CourseModuleSimple.COURSE_MODULESDataTable>(0);
    }
}
