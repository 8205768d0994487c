/*
 * Supports drawdown processing. It lists the CRSE_TYPE rows with STATUS 0, the rows
 * P_LIST_NEW_DRAWDOWNABLES returns for a LOCATION_NO and CRT_NO, and the numbers of previous
 * drawdowns. QueriesTableAdapter holds the writes. P_INSERT_DRAWDOWN takes a date, a user, a
 * CRT_NO and a LOCATION_NO, and its result is cast to int. P_INSERT_DRAWDOWN_DETAILS takes a
 * DRAWDOWN_NO, an IND_NO and every amount column a drawdownable row carries, so a listed row can
 * be written out as a detail line. P_GET_LAST_DRAWDOWN_NO is looked up by the same LOCATION_NO and
 * CRT_NO pair.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class Drawdowns : TypedDataSet
    {
        public Drawdowns() : base("Drawdowns",
            new CRSE_TYPEDataTable(),
            new P_LIST_NEW_DRAWDOWNABLESDataTable(),
            new P_LIST_PREVIOUS_DRAWDOWNSDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_LIST_NEW_DRAWDOWNABLESDataTable P_LIST_NEW_DRAWDOWNABLES => (P_LIST_NEW_DRAWDOWNABLESDataTable)Tables["P_LIST_NEW_DRAWDOWNABLES"];
        public P_LIST_PREVIOUS_DRAWDOWNSDataTable P_LIST_PREVIOUS_DRAWDOWNS => (P_LIST_PREVIOUS_DRAWDOWNSDataTable)Tables["P_LIST_PREVIOUS_DRAWDOWNS"];

        public partial class CRSE_TYPEDataTable : TypedDataTable<CRSE_TYPERow>
        {
            public CRSE_TYPEDataTable() : base("CRSE_TYPE") { }

            protected override void InitClass()
            {
                Key(false, Column("CRT_NO", typeof(int)));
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

        public partial class P_LIST_NEW_DRAWDOWNABLESDataTable : TypedDataTable<P_LIST_NEW_DRAWDOWNABLESRow>
        {
            public P_LIST_NEW_DRAWDOWNABLESDataTable() : base("P_LIST_NEW_DRAWDOWNABLES") { }

            /// <summary>
            /// The table has eleven decimal amount columns and two int columns.
            /// P_INSERT_DRAWDOWN_DETAILS takes IND_NO and all eleven amounts but not FEE_DEF_NO, so
            /// a value held only in FEE_DEF_NO is not saved with a detail line.
            /// </summary>
            protected override void InitClass()
            {
                Column("IND_NO", typeof(int));
                Column("FEE_DEF_NO", typeof(int));
                Column("INV_AMOUNT", typeof(decimal));
                Column("CXL_AMOUNT", typeof(decimal));
                Column("ADJ_INV_AMOUNT", typeof(decimal));
                Column("CRED_AMOUNT", typeof(decimal));
                Column("DEB_AMOUNT", typeof(decimal));
                Column("ADJ_CRED_AMOUNT", typeof(decimal));
                Column("DRAWED_AMOUNT", typeof(decimal));
                Column("DRAWABLE_AMOUNT", typeof(decimal));
                Column("TOTAL_DRAWABLE", typeof(decimal));
                // In P_INSERT_DRAWDOWN_DETAILS, DRAW_AMOUNT is the third parameter, straight after
                // IND_NO, rather than in this column order. When copying a row across, match the
                // arguments by name, not by position.
                Column("DRAW_AMOUNT", typeof(decimal));
                Column("COMM_CREDITED", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_NEW_DRAWDOWNABLESRow(builder);

            public DataColumn IND_NOColumn => Columns["IND_NO"];
            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn INV_AMOUNTColumn => Columns["INV_AMOUNT"];
            public DataColumn CXL_AMOUNTColumn => Columns["CXL_AMOUNT"];
            public DataColumn ADJ_INV_AMOUNTColumn => Columns["ADJ_INV_AMOUNT"];
            public DataColumn CRED_AMOUNTColumn => Columns["CRED_AMOUNT"];
            public DataColumn DEB_AMOUNTColumn => Columns["DEB_AMOUNT"];
            public DataColumn ADJ_CRED_AMOUNTColumn => Columns["ADJ_CRED_AMOUNT"];
            public DataColumn DRAWED_AMOUNTColumn => Columns["DRAWED_AMOUNT"];
            public DataColumn DRAWABLE_AMOUNTColumn => Columns["DRAWABLE_AMOUNT"];
            public DataColumn TOTAL_DRAWABLEColumn => Columns["TOTAL_DRAWABLE"];
            public DataColumn DRAW_AMOUNTColumn => Columns["DRAW_AMOUNT"];
            public DataColumn COMM_CREDITEDColumn => Columns["COMM_CREDITED"];
        }

        public partial class P_LIST_NEW_DRAWDOWNABLESRow : TypedDataRow
        {
            internal P_LIST_NEW_DRAWDOWNABLESRow(DataRowBuilder builder) : base(builder) { }

            public int IND_NO { get => GetValue<int>("IND_NO"); set => this["IND_NO"] = value; }
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public decimal INV_AMOUNT { get => GetValue<decimal>("INV_AMOUNT"); set => this["INV_AMOUNT"] = value; }
            public decimal CXL_AMOUNT { get => GetValue<decimal>("CXL_AMOUNT"); set => this["CXL_AMOUNT"] = value; }
            public decimal ADJ_INV_AMOUNT { get => GetValue<decimal>("ADJ_INV_AMOUNT"); set => this["ADJ_INV_AMOUNT"] = value; }
            public decimal CRED_AMOUNT { get => GetValue<decimal>("CRED_AMOUNT"); set => this["CRED_AMOUNT"] = value; }
            public decimal DEB_AMOUNT { get => GetValue<decimal>("DEB_AMOUNT"); set => this["DEB_AMOUNT"] = value; }
            public decimal ADJ_CRED_AMOUNT { get => GetValue<decimal>("ADJ_CRED_AMOUNT"); set => this["ADJ_CRED_AMOUNT"] = value; }
            public decimal DRAWED_AMOUNT { get => GetValue<decimal>("DRAWED_AMOUNT"); set => this["DRAWED_AMOUNT"] = value; }
            public decimal DRAWABLE_AMOUNT { get => GetValue<decimal>("DRAWABLE_AMOUNT"); set => this["DRAWABLE_AMOUNT"] = value; }
            public decimal TOTAL_DRAWABLE { get => GetValue<decimal>("TOTAL_DRAWABLE"); set => this["TOTAL_DRAWABLE"] = value; }
            public decimal DRAW_AMOUNT { get => GetValue<decimal>("DRAW_AMOUNT"); set => this["DRAW_AMOUNT"] = value; }
            public decimal COMM_CREDITED { get => GetValue<decimal>("COMM_CREDITED"); set => this["COMM_CREDITED"] = value; }
            /// <summary>
            /// IND_NO is the only column of this row with a null check. The amount getters read
            /// plain decimal.
            /// </summary>
            public bool IsIND_NONull() => IsNull("IND_NO");
        }

        public partial class P_LIST_PREVIOUS_DRAWDOWNSDataTable : TypedDataTable<P_LIST_PREVIOUS_DRAWDOWNSRow>
        {
            public P_LIST_PREVIOUS_DRAWDOWNSDataTable() : base("P_LIST_PREVIOUS_DRAWDOWNS") { }

            /// <summary>
            /// The table has a single column and no key. Each row holds just a DRAWDOWN_NO, the
            /// number that P_GET_DRAWDOWN_METADATA and P_LIST_DRAWDOWN_DETAILS in DrawdownsReport
            /// take as their argument.
            /// </summary>
            protected override void InitClass()
            {
                Column("DRAWDOWN_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_PREVIOUS_DRAWDOWNSRow(builder);

            public DataColumn DRAWDOWN_NOColumn => Columns["DRAWDOWN_NO"];
        }

        public partial class P_LIST_PREVIOUS_DRAWDOWNSRow : TypedDataRow
        {
            internal P_LIST_PREVIOUS_DRAWDOWNSRow(DataRowBuilder builder) : base(builder) { }

            public int DRAWDOWN_NO { get => GetValue<int>("DRAWDOWN_NO"); set => this["DRAWDOWN_NO"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.DrawdownsTableAdapters
{
    public partial class CRSE_TYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Only CRSE_TYPE rows with STATUS 0 are returned, sorted by CRT_NAME rather than by
        /// number.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CRT_NO, CRT_NAME FROM CRSE_TYPE WHERE STATUS = 0 ORDER BY CRT_NAME"),
        };

        public virtual int Fill(Drawdowns.CRSE_TYPEDataTable dataTable) => FillWith(0, dataTable);
        public virtual Drawdowns.CRSE_TYPEDataTable GetData() => GetDataWith<Drawdowns.CRSE_TYPEDataTable>(0);
    }

    public partial class P_LIST_NEW_DRAWDOWNABLESTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_NEW_DRAWDOWNABLES", P("@LOCATION_NO", SqlDbType.Int), P("@CRT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// LOCATION_NO and CRT_NO are passed in that order, matching the two parameters declared
        /// for the procedure above. Both are nullable here.
        /// </summary>
        public virtual int Fill(Drawdowns.P_LIST_NEW_DRAWDOWNABLESDataTable dataTable, int? LOCATION_NO, int? CRT_NO) => FillWith(0, dataTable, LOCATION_NO, CRT_NO);
        public virtual Drawdowns.P_LIST_NEW_DRAWDOWNABLESDataTable GetData(int? LOCATION_NO, int? CRT_NO) => GetDataWith<Drawdowns.P_LIST_NEW_DRAWDOWNABLESDataTable>(0, LOCATION_NO, CRT_NO);
    }

    public partial class P_LIST_PREVIOUS_DRAWDOWNSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The procedure takes no parameters, so Fill and GetData pass nothing but the index.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_PREVIOUS_DRAWDOWNS"),
        };

        public virtual int Fill(Drawdowns.P_LIST_PREVIOUS_DRAWDOWNSDataTable dataTable) => FillWith(0, dataTable);
        public virtual Drawdowns.P_LIST_PREVIOUS_DRAWDOWNSDataTable GetData() => GetDataWith<Drawdowns.P_LIST_PREVIOUS_DRAWDOWNSDataTable>(0);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The methods below reach these three commands by index 0, 1 and 2 in this order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_LAST_DRAWDOWN_NO", P("@LOCATION_NO", SqlDbType.Int), P("@CRT_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_DRAWDOWN", P("@DRAWDOWN_DATE", SqlDbType.DateTime), P("@USER_NO", SqlDbType.Int), P("@CRT_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_DRAWDOWN_DETAILS", P("@DRAWDOWN_NO", SqlDbType.Int), P("@IND_NO", SqlDbType.Int), P("@DRAW_AMOUNT", SqlDbType.Decimal), P("@INV_AMOUNT", SqlDbType.Decimal), P("@CXL_AMOUNT", SqlDbType.Decimal), P("@ADJ_INV_AMOUNT", SqlDbType.Decimal), P("@CRED_AMOUNT", SqlDbType.Decimal), P("@DEB_AMOUNT", SqlDbType.Decimal), P("@ADJ_CRED_AMOUNT", SqlDbType.Decimal), P("@DRAWED_AMOUNT", SqlDbType.Decimal), P("@DRAWABLE_AMOUNT", SqlDbType.Decimal), P("@TOTAL_DRAWABLE", SqlDbType.Decimal), P("@COMM_CREDITED", SqlDbType.Decimal)),
        };

        /// <summary>
        /// The int? cast lets a null scalar come back as null. The insert methods cast to int
        /// instead.
        /// </summary>
        public virtual int? P_GET_LAST_DRAWDOWN_NO(int? LOCATION_NO, int? CRT_NO) => (int?)Scalar(0, LOCATION_NO, CRT_NO);
        /// <summary>
        /// The arguments run CRT_NO then LOCATION_NO, the reverse of P_GET_LAST_DRAWDOWN_NO and of
        /// the listing procedure, so take care when passing them positionally.
        /// </summary>
        public virtual int P_INSERT_DRAWDOWN(DateTime? DRAWDOWN_DATE, int? USER_NO, int? CRT_NO, int? LOCATION_NO) => (int)Scalar(1, DRAWDOWN_DATE, USER_NO, CRT_NO, LOCATION_NO);
        /// <summary>
        /// Thirteen values go to command 2 in its declared order: DRAWDOWN_NO, IND_NO, then
        /// DRAW_AMOUNT ahead of the remaining amounts. Every value is nullable.
        /// </summary>
        public virtual int P_INSERT_DRAWDOWN_DETAILS(int? DRAWDOWN_NO, int? IND_NO, decimal? DRAW_AMOUNT, decimal? INV_AMOUNT, decimal? CXL_AMOUNT, decimal? ADJ_INV_AMOUNT, decimal? CRED_AMOUNT, decimal? DEB_AMOUNT, decimal? ADJ_CRED_AMOUNT, decimal? DRAWED_AMOUNT, decimal? DRAWABLE_AMOUNT, decimal? TOTAL_DRAWABLE, decimal? COMM_CREDITED) => NonQuery(2, DRAWDOWN_NO, IND_NO, DRAW_AMOUNT, INV_AMOUNT, CXL_AMOUNT, ADJ_INV_AMOUNT, CRED_AMOUNT, DEB_AMOUNT, ADJ_CRED_AMOUNT, DRAWED_AMOUNT, DRAWABLE_AMOUNT, TOTAL_DRAWABLE, COMM_CREDITED);
    }
}
