using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class FeeSimple : TypedDataSet
    {
        public FeeSimple() : base("FeeSimple",
            new PRODUCTDataTable())
        {
        }

        public PRODUCTDataTable PRODUCT => (PRODUCTDataTable)Tables["PRODUCT"];

        public partial class PRODUCTDataTable : TypedDataTable<PRODUCTRow>
        {
            public PRODUCTDataTable() : base("PRODUCT") { }

            protected override void InitClass()
            {
                Key(false, Column("PRODUCT_NO", typeof(int)));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
                Column("CRT_NO", typeof(int));
                Column("CRT_NAME", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("STATUS_NO", typeof(int));
                Column("TAX_OPTION_NO", typeof(int));
                Column("PURCHASE_ITEM_NO", typeof(int));
                Column("RATE_1", typeof(decimal));
                Column("RATE_2", typeof(decimal));
                Column("RATE_3", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PRODUCTRow(builder);

            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            public DataColumn TAX_OPTION_NOColumn => Columns["TAX_OPTION_NO"];
            public DataColumn PURCHASE_ITEM_NOColumn => Columns["PURCHASE_ITEM_NO"];
            public DataColumn RATE_1Column => Columns["RATE_1"];
            public DataColumn RATE_2Column => Columns["RATE_2"];
            public DataColumn RATE_3Column => Columns["RATE_3"];
            public PRODUCTRow FindByPRODUCT_NO(int PRODUCT_NO) => (PRODUCTRow)Rows.Find(new object[] { PRODUCT_NO });
        }

        public partial class PRODUCTRow : TypedDataRow
        {
            internal PRODUCTRow(DataRowBuilder builder) : base(builder) { }

            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public int TAX_OPTION_NO { get => GetValue<int>("TAX_OPTION_NO"); set => this["TAX_OPTION_NO"] = value; }
            public int PURCHASE_ITEM_NO { get => GetValue<int>("PURCHASE_ITEM_NO"); set => this["PURCHASE_ITEM_NO"] = value; }
            public decimal RATE_1 { get => GetValue<decimal>("RATE_1"); set => this["RATE_1"] = value; }
            public decimal RATE_2 { get => GetValue<decimal>("RATE_2"); set => this["RATE_2"] = value; }
            public decimal RATE_3 { get => GetValue<decimal>("RATE_3"); set => this["RATE_3"] = value; }
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.FeeSimpleTableAdapters
{
    public partial class PRODUCTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text(@"SELECT P.PRODUCT_NO, P.CODE, P.NAME, P.CRT_NO, CT.CRT_NAME, CT.LOCATION_NO, P.STATUS_NO, P.TAX_OPTION_NO, P.PURCHASE_ITEM_NO, P.RATE_1, P.RATE_2, P.RATE_3
FROM PRODUCT P INNER JOIN CRSE_TYPE CT ON CT.CRT_NO = P.CRT_NO WHERE P.TYPE_NO = @TYPE_NO AND (@CRT_TYPE IS NULL OR CT.CRT_TYPE = @CRT_TYPE) ORDER BY P.CODE", P("@TYPE_NO", SqlDbType.Int), P("@CRT_TYPE", SqlDbType.SmallInt)),
        };

        public virtual int FillByTypeNo(FeeSimple.PRODUCTDataTable dataTable, int TYPE_NO, short? CRT_TYPE) => FillWith(0, dataTable, TYPE_NO, CRT_TYPE);
    }
}
