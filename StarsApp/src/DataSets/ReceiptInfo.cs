/*
 * Defines an in-memory schema for one receipt and loads it from SQL Server. A dataset holds three
 * tables with typed row accessors, and three adapters each fill one of those tables for a given
 * receipt number. Each adapter builds a single command, two calling stored procedures and one
 * running a parameterized SELECT, and its Fill or GetData passes RECEIPT_NO into that command.
 * Tables are registered by name and looked up by name again, and row properties read columns by
 * string key, so table names, column names and those keys must stay in step. A renamed column
 * fails only at run time.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class ReceiptInfo : TypedDataSet
    {
        /// <summary>
        /// The table instances are handed to the base constructor, and the properties below fetch
        /// them back by the name each table passes to its own base constructor, so those strings
        /// must match.
        /// </summary>
        public ReceiptInfo() : base("ReceiptInfo",
            new CREDITDataTable(),
            new RECEIPTDataTable(),
            new RECEIPT_ITEMDataTable())
        {
        }

        /// <summary>
        /// The name indexer of Tables yields null when no table has this name, and the cast throws
        /// InvalidCastException if the table found is of another type.
        /// </summary>
        public CREDITDataTable CREDIT => (CREDITDataTable)Tables["CREDIT"];
        public RECEIPTDataTable RECEIPT => (RECEIPTDataTable)Tables["RECEIPT"];
        public RECEIPT_ITEMDataTable RECEIPT_ITEM => (RECEIPT_ITEMDataTable)Tables["RECEIPT_ITEM"];

        public partial class CREDITDataTable : TypedDataTable<CREDITRow>
        {
            public CREDITDataTable() : base("CREDIT") { }

            protected override void InitClass()
            {
                // No Key call is made on this table, unlike RECEIPT, so one receipt number can
                // appear on several credit rows.
                Column("RECEIPT_NO", typeof(int));
                Column("INVOICE_NO", typeof(int));
                Column("FEE_NAME", typeof(string));
                Column("AMOUNT", typeof(decimal));
            }

            /// <summary>
            /// Overriding this makes new rows and filled rows CREDITRow instances, which lets
            /// callers cast rows from this table to CREDITRow and use its typed properties.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CREDITRow(builder);

            public DataColumn RECEIPT_NOColumn => Columns["RECEIPT_NO"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn FEE_NAMEColumn => Columns["FEE_NAME"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
        }

        public partial class CREDITRow : TypedDataRow
        {
            internal CREDITRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property reads through GetValue with the column's CLR type and writes through
            /// the untyped indexer, both keyed by the column name. A misspelled name or mismatched
            /// type only surfaces when the property is used.
            /// </summary>
            public int RECEIPT_NO { get => GetValue<int>("RECEIPT_NO"); set => this["RECEIPT_NO"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public string FEE_NAME { get => GetValue<string>("FEE_NAME"); set => this["FEE_NAME"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
        }

        public partial class RECEIPTDataTable : TypedDataTable<RECEIPTRow>
        {
            public RECEIPTDataTable() : base("RECEIPT") { }

            protected override void InitClass()
            {
                // The result of Column is passed to Key only here, so RECEIPT_NO is the one column
                // in this dataset wrapped that way. CREDIT and RECEIPT_ITEM carry RECEIPT_NO as a
                // plain column.
                Key(false, Column("RECEIPT_NO", typeof(int)));
                Column("BANK_NO", typeof(int));
                Column("INIT", typeof(string));
                Column("RECEIPT_DATE", typeof(DateTime));
                Column("REFERENCE_DATE", typeof(DateTime));
                Column("REFERENCE_ID", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RECEIPTRow(builder);

            public DataColumn RECEIPT_NOColumn => Columns["RECEIPT_NO"];
            public DataColumn BANK_NOColumn => Columns["BANK_NO"];
            public DataColumn INITColumn => Columns["INIT"];
            public DataColumn RECEIPT_DATEColumn => Columns["RECEIPT_DATE"];
            public DataColumn REFERENCE_DATEColumn => Columns["REFERENCE_DATE"];
            public DataColumn REFERENCE_IDColumn => Columns["REFERENCE_ID"];
        }

        public partial class RECEIPTRow : TypedDataRow
        {
            internal RECEIPTRow(DataRowBuilder builder) : base(builder) { }

            public int RECEIPT_NO { get => GetValue<int>("RECEIPT_NO"); set => this["RECEIPT_NO"] = value; }
            public int BANK_NO { get => GetValue<int>("BANK_NO"); set => this["BANK_NO"] = value; }
            public string INIT { get => GetValue<string>("INIT"); set => this["INIT"] = value; }
            public DateTime RECEIPT_DATE { get => GetValue<DateTime>("RECEIPT_DATE"); set => this["RECEIPT_DATE"] = value; }
            public DateTime REFERENCE_DATE { get => GetValue<DateTime>("REFERENCE_DATE"); set => this["REFERENCE_DATE"] = value; }
            public string REFERENCE_ID { get => GetValue<string>("REFERENCE_ID"); set => this["REFERENCE_ID"] = value; }
            /// <summary>
            /// Convert.DBNull is DBNull.Value, the ADO.NET marker for a database NULL. BANK_NO is
            /// the only column in this dataset given a setter for it.
            /// </summary>
            public void SetBANK_NONull() => this["BANK_NO"] = Convert.DBNull;
        }

        public partial class RECEIPT_ITEMDataTable : TypedDataTable<RECEIPT_ITEMRow>
        {
            public RECEIPT_ITEMDataTable() : base("RECEIPT_ITEM") { }

            protected override void InitClass()
            {
                // As in CREDIT, there is no Key call here, so several item rows can share one
                // RECEIPT_NO.
                Column("RECEIPT_NO", typeof(int));
                Column("PAY_TYPE_NO", typeof(int));
                Column("DETAIL", typeof(string));
                Column("AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RECEIPT_ITEMRow(builder);

            public DataColumn RECEIPT_NOColumn => Columns["RECEIPT_NO"];
            public DataColumn PAY_TYPE_NOColumn => Columns["PAY_TYPE_NO"];
            public DataColumn DETAILColumn => Columns["DETAIL"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
        }

        public partial class RECEIPT_ITEMRow : TypedDataRow
        {
            internal RECEIPT_ITEMRow(DataRowBuilder builder) : base(builder) { }

            public int RECEIPT_NO { get => GetValue<int>("RECEIPT_NO"); set => this["RECEIPT_NO"] = value; }
            public int PAY_TYPE_NO { get => GetValue<int>("PAY_TYPE_NO"); set => this["PAY_TYPE_NO"] = value; }
            public string DETAIL { get => GetValue<string>("DETAIL"); set => this["DETAIL"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.ReceiptInfoTableAdapters
{
    public partial class CREDITTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_RECEIPT_CREDITS", P("@RECEIPT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Fill loads into a table the caller supplies and returns FillWith's int result. GetData
        /// has GetDataWith produce a CREDITDataTable instead, and both run command 0.
        /// </summary>
        public virtual int Fill(ReceiptInfo.CREDITDataTable dataTable, int RECEIPT_NO) => FillWith(0, dataTable, RECEIPT_NO);
        public virtual ReceiptInfo.CREDITDataTable GetData(int RECEIPT_NO) => GetDataWith<ReceiptInfo.CREDITDataTable>(0, RECEIPT_NO);
    }

    public partial class RECEIPTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_RECEIPT_INFO", P("@RECEIPT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(ReceiptInfo.RECEIPTDataTable dataTable, int RECEIPT_NO) => FillWith(0, dataTable, RECEIPT_NO);
        public virtual ReceiptInfo.RECEIPTDataTable GetData(int RECEIPT_NO) => GetDataWith<ReceiptInfo.RECEIPTDataTable>(0, RECEIPT_NO);
    }

    public partial class RECEIPT_ITEMTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT RECEIPT_NO, PAY_TYPE_NO, DETAIL, AMOUNT FROM RECEIPT_ITEM WHERE RECEIPT_NO = @RECEIPT_NO", P("@RECEIPT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(ReceiptInfo.RECEIPT_ITEMDataTable dataTable, int RECEIPT_NO) => FillWith(0, dataTable, RECEIPT_NO);
        public virtual ReceiptInfo.RECEIPT_ITEMDataTable GetData(int RECEIPT_NO) => GetDataWith<ReceiptInfo.RECEIPT_ITEMDataTable>(0, RECEIPT_NO);
    }
}
