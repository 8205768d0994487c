/*
 * Supports homestay placement lookups through four tables and their adapters. BED_CATEGORY and
 * CUSTOMER_CATEGORY are read whole by plain SELECTs with no filter. P_LIST_AVAILABLE_BEDS_FOR_FAM
 * and P_LIST_AVAILABLE_HOMESTAY_FAM are filled by stored procedures that take a date window plus
 * OFFER_ITEM_NO, HOMESTAY_NO and TOUR_GROUP_STUDENT_ID, and the bed list also takes a FAMILY_NO.
 * QueriesTableAdapter runs two more procedures with the same filters to check one bed or one
 * family, and returns a single untyped value. After a fill, the two procedure tables are keyed, so
 * rows can be found by FAM_BED_NO or FAMILY_NO.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class HomestayPlacement : TypedDataSet
    {
        /// <summary>
        /// Each table is registered under the name its property below passes to Tables. A table
        /// added under any other name would make its property return null.
        /// </summary>
        public HomestayPlacement() : base("HomestayPlacement",
            new BED_CATEGORYDataTable(),
            new CUSTOMER_CATEGORYDataTable(),
            new P_LIST_AVAILABLE_BEDS_FOR_FAMDataTable(),
            new P_LIST_AVAILABLE_HOMESTAY_FAMDataTable())
        {
        }

        public BED_CATEGORYDataTable BED_CATEGORY => (BED_CATEGORYDataTable)Tables["BED_CATEGORY"];
        public CUSTOMER_CATEGORYDataTable CUSTOMER_CATEGORY => (CUSTOMER_CATEGORYDataTable)Tables["CUSTOMER_CATEGORY"];
        public P_LIST_AVAILABLE_BEDS_FOR_FAMDataTable P_LIST_AVAILABLE_BEDS_FOR_FAM => (P_LIST_AVAILABLE_BEDS_FOR_FAMDataTable)Tables["P_LIST_AVAILABLE_BEDS_FOR_FAM"];
        public P_LIST_AVAILABLE_HOMESTAY_FAMDataTable P_LIST_AVAILABLE_HOMESTAY_FAM => (P_LIST_AVAILABLE_HOMESTAY_FAMDataTable)Tables["P_LIST_AVAILABLE_HOMESTAY_FAM"];

        public partial class BED_CATEGORYDataTable : TypedDataTable<BED_CATEGORYRow>
        {
            public BED_CATEGORYDataTable() : base("BED_CATEGORY") { }

            /// <summary>
            /// No Key call is made here, unlike the two procedure tables, so there is no FindBy
            /// method and a lookup by FAM_BED_NO has to scan the rows.
            /// </summary>
            protected override void InitClass()
            {
                Column("FAM_BED_NO", typeof(int));
                Column("CATEGORY_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new BED_CATEGORYRow(builder);

            public DataColumn FAM_BED_NOColumn => Columns["FAM_BED_NO"];
            public DataColumn CATEGORY_NOColumn => Columns["CATEGORY_NO"];
        }

        public partial class BED_CATEGORYRow : TypedDataRow
        {
            internal BED_CATEGORYRow(DataRowBuilder builder) : base(builder) { }

            public int FAM_BED_NO { get => GetValue<int>("FAM_BED_NO"); set => this["FAM_BED_NO"] = value; }
            public int CATEGORY_NO { get => GetValue<int>("CATEGORY_NO"); set => this["CATEGORY_NO"] = value; }
            /// <summary>
            /// FAM_BED_NO is exposed as a non-nullable int, which cannot report null itself, so
            /// test IsFAM_BED_NONull first when the column may hold DBNull.
            /// </summary>
            public bool IsFAM_BED_NONull() => IsNull("FAM_BED_NO");
            public void SetFAM_BED_NONull() => this["FAM_BED_NO"] = Convert.DBNull;
        }

        public partial class CUSTOMER_CATEGORYDataTable : TypedDataTable<CUSTOMER_CATEGORYRow>
        {
            public CUSTOMER_CATEGORYDataTable() : base("CUSTOMER_CATEGORY") { }

            /// <summary>
            /// Built like BED_CATEGORY: two int columns and no key.
            /// </summary>
            protected override void InitClass()
            {
                Column("CUSTOMER_NO", typeof(int));
                Column("CATEGORY_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CUSTOMER_CATEGORYRow(builder);

            public DataColumn CUSTOMER_NOColumn => Columns["CUSTOMER_NO"];
            public DataColumn CATEGORY_NOColumn => Columns["CATEGORY_NO"];
        }

        public partial class CUSTOMER_CATEGORYRow : TypedDataRow
        {
            internal CUSTOMER_CATEGORYRow(DataRowBuilder builder) : base(builder) { }

            public int CUSTOMER_NO { get => GetValue<int>("CUSTOMER_NO"); set => this["CUSTOMER_NO"] = value; }
            public int CATEGORY_NO { get => GetValue<int>("CATEGORY_NO"); set => this["CATEGORY_NO"] = value; }
            public bool IsCUSTOMER_NONull() => IsNull("CUSTOMER_NO");
            public void SetCUSTOMER_NONull() => this["CUSTOMER_NO"] = Convert.DBNull;
        }

        public partial class P_LIST_AVAILABLE_BEDS_FOR_FAMDataTable : TypedDataTable<P_LIST_AVAILABLE_BEDS_FOR_FAMRow>
        {
            public P_LIST_AVAILABLE_BEDS_FOR_FAMDataTable() : base("P_LIST_AVAILABLE_BEDS_FOR_FAM") { }

            protected override void InitClass()
            {
                // Key makes FAM_BED_NO the column that FindByFAM_BED_NO relies on, because
                // Rows.Find throws MissingPrimaryKeyException on a table without a primary key.
                Key(false, Column("FAM_BED_NO", typeof(int)));
                Column("BED_NO", typeof(int));
                Column("BED_DESC", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_AVAILABLE_BEDS_FOR_FAMRow(builder);

            public DataColumn FAM_BED_NOColumn => Columns["FAM_BED_NO"];
            public DataColumn BED_NOColumn => Columns["BED_NO"];
            public DataColumn BED_DESCColumn => Columns["BED_DESC"];
            /// <summary>
            /// The one-element array matches the one-column key, and Rows.Find returns null when no
            /// row has that FAM_BED_NO.
            /// </summary>
            public P_LIST_AVAILABLE_BEDS_FOR_FAMRow FindByFAM_BED_NO(int FAM_BED_NO) => (P_LIST_AVAILABLE_BEDS_FOR_FAMRow)Rows.Find(new object[] { FAM_BED_NO });
        }

        public partial class P_LIST_AVAILABLE_BEDS_FOR_FAMRow : TypedDataRow
        {
            internal P_LIST_AVAILABLE_BEDS_FOR_FAMRow(DataRowBuilder builder) : base(builder) { }

            public int FAM_BED_NO { get => GetValue<int>("FAM_BED_NO"); set => this["FAM_BED_NO"] = value; }
            public int BED_NO { get => GetValue<int>("BED_NO"); set => this["BED_NO"] = value; }
            public string BED_DESC { get => GetValue<string>("BED_DESC"); set => this["BED_DESC"] = value; }
            public bool IsFAM_BED_NONull() => IsNull("FAM_BED_NO");
            public void SetFAM_BED_NONull() => this["FAM_BED_NO"] = Convert.DBNull;
            /// <summary>
            /// BED_NO and BED_DESC have setters for DBNull but no Is...Null checks, so a reader
            /// should call IsNull with the column name.
            /// </summary>
            public void SetBED_NONull() => this["BED_NO"] = Convert.DBNull;
            public void SetBED_DESCNull() => this["BED_DESC"] = Convert.DBNull;
        }

        public partial class P_LIST_AVAILABLE_HOMESTAY_FAMDataTable : TypedDataTable<P_LIST_AVAILABLE_HOMESTAY_FAMRow>
        {
            public P_LIST_AVAILABLE_HOMESTAY_FAMDataTable() : base("P_LIST_AVAILABLE_HOMESTAY_FAM") { }

            protected override void InitClass()
            {
                // FAMILY_NO is the key behind FindByFAMILY_NO. CUSTOMER_NO is not a key, which is
                // why FindByCUSTOMER_NO scans instead.
                Key(false, Column("FAMILY_NO", typeof(int)));
                Column("CUSTOMER_NO", typeof(int));
                Column("FAMILY_NAME", typeof(string));
                Column("FIRST_NAMES", typeof(string));
                Column("EMAIL", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_AVAILABLE_HOMESTAY_FAMRow(builder);

            public DataColumn FAMILY_NOColumn => Columns["FAMILY_NO"];
            public DataColumn CUSTOMER_NOColumn => Columns["CUSTOMER_NO"];
            public DataColumn FAMILY_NAMEColumn => Columns["FAMILY_NAME"];
            public DataColumn FIRST_NAMESColumn => Columns["FIRST_NAMES"];
            public DataColumn EMAILColumn => Columns["EMAIL"];

            /// <summary>The provider family of a customer number, or null.</summary>
            public P_LIST_AVAILABLE_HOMESTAY_FAMRow FindByCUSTOMER_NO(int CUSTOMER_NO)
            {
                // Scans the rows in table order, so when two rows share a CUSTOMER_NO the first
                // one wins. Deleted rows are skipped because reading their current values throws
                // DeletedRowInaccessibleException. Rows with a null CUSTOMER_NO are skipped before
                // the int property is read. Example: for rows (FAMILY_NO 7, CUSTOMER_NO null), (8,
                // 42) and (9, 42), seeking 42 returns the row of family 8.
                foreach (P_LIST_AVAILABLE_HOMESTAY_FAMRow row in this)
                    if (row.RowState != DataRowState.Deleted && !row.IsNull("CUSTOMER_NO") && row.CUSTOMER_NO == CUSTOMER_NO)
                        return row;
                // An empty table, or one with no match, gives null, the same result Rows.Find
                // gives in FindByFAMILY_NO.
                return null;
            }
            /// <summary>
            /// A keyed lookup through the primary key on FAMILY_NO instead of a scan, returning
            /// null when no row matches.
            /// </summary>
            public P_LIST_AVAILABLE_HOMESTAY_FAMRow FindByFAMILY_NO(int FAMILY_NO) => (P_LIST_AVAILABLE_HOMESTAY_FAMRow)Rows.Find(new object[] { FAMILY_NO });
        }

        public partial class P_LIST_AVAILABLE_HOMESTAY_FAMRow : TypedDataRow
        {
            internal P_LIST_AVAILABLE_HOMESTAY_FAMRow(DataRowBuilder builder) : base(builder) { }

            public int FAMILY_NO { get => GetValue<int>("FAMILY_NO"); set => this["FAMILY_NO"] = value; }
            public int CUSTOMER_NO { get => GetValue<int>("CUSTOMER_NO"); set => this["CUSTOMER_NO"] = value; }
            public string FAMILY_NAME { get => GetValue<string>("FAMILY_NAME"); set => this["FAMILY_NAME"] = value; }
            public string FIRST_NAMES { get => GetValue<string>("FIRST_NAMES"); set => this["FIRST_NAMES"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public bool IsFAMILY_NONull() => IsNull("FAMILY_NO");
            public void SetFAMILY_NONull() => this["FAMILY_NO"] = Convert.DBNull;
            public bool IsCUSTOMER_NONull() => IsNull("CUSTOMER_NO");
            public void SetCUSTOMER_NONull() => this["CUSTOMER_NO"] = Convert.DBNull;
            public bool IsFAMILY_NAMENull() => IsNull("FAMILY_NAME");
            public void SetFAMILY_NAMENull() => this["FAMILY_NAME"] = Convert.DBNull;
            public void SetFIRST_NAMESNull() => this["FIRST_NAMES"] = Convert.DBNull;
            /// <summary>
            /// EMAIL has only a check and FIRST_NAMES only a setter. For the other half, call
            /// IsNull or assign Convert.DBNull through the indexer.
            /// </summary>
            public bool IsEMAILNull() => IsNull("EMAIL");
        }
    }
}

namespace SelnoVel.Stars.DataSets.HomestayPlacementTableAdapters
{
    public partial class BED_CATEGORYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The only command, so Fill and GetData both run this unfiltered read of every
        /// BED_CATEGORY row.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FAM_BED_NO, CATEGORY_NO FROM BED_CATEGORY"),
        };

        public virtual int Fill(HomestayPlacement.BED_CATEGORYDataTable dataTable) => FillWith(0, dataTable);
        /// <summary>
        /// Returns a BED_CATEGORYDataTable built by GetDataWith from the same command, whereas Fill
        /// loads into a table the caller supplies.
        /// </summary>
        public virtual HomestayPlacement.BED_CATEGORYDataTable GetData() => GetDataWith<HomestayPlacement.BED_CATEGORYDataTable>(0);
    }

    public partial class CUSTOMER_CATEGORYTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CUSTOMER_NO, CATEGORY_NO FROM CUSTOMER_CATEGORY"),
        };

        public virtual int Fill(HomestayPlacement.CUSTOMER_CATEGORYDataTable dataTable) => FillWith(0, dataTable);
        public virtual HomestayPlacement.CUSTOMER_CATEGORYDataTable GetData() => GetDataWith<HomestayPlacement.CUSTOMER_CATEGORYDataTable>(0);
    }

    public partial class P_LIST_AVAILABLE_BEDS_FOR_FAMTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Takes the same five filters as the family list and QueriesTableAdapter, with FAMILY_NO
        /// added in front.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_AVAILABLE_BEDS_FOR_FAM", P("@FAMILY_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@OFFER_ITEM_NO", SqlDbType.Int), P("@HOMESTAY_NO", SqlDbType.Int), P("@TOUR_GROUP_STUDENT_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// Values reach FillWith by position in the order the P(...) entries declare, so adding or
        /// reordering a procedure parameter means changing both lists together. Any value may be
        /// null.
        /// </summary>
        public virtual int Fill(HomestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAMDataTable dataTable, int? FAMILY_NO, DateTime? FROM_DATE, DateTime? TO_DATE, int? OFFER_ITEM_NO, int? HOMESTAY_NO, int? TOUR_GROUP_STUDENT_ID) => FillWith(0, dataTable, FAMILY_NO, FROM_DATE, TO_DATE, OFFER_ITEM_NO, HOMESTAY_NO, TOUR_GROUP_STUDENT_ID);
    }

    public partial class P_LIST_AVAILABLE_HOMESTAY_FAMTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Same filters as the bed list without FAMILY_NO. The result holds a row per family,
        /// carrying FAMILY_NO and CUSTOMER_NO for the two FindBy methods.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_AVAILABLE_HOMESTAY_FAM", P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@OFFER_ITEM_NO", SqlDbType.Int), P("@HOMESTAY_NO", SqlDbType.Int), P("@TOUR_GROUP_STUDENT_ID", SqlDbType.Int)),
        };

        public virtual int Fill(HomestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAMDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? OFFER_ITEM_NO, int? HOMESTAY_NO, int? TOUR_GROUP_STUDENT_ID) => FillWith(0, dataTable, FROM_DATE, TO_DATE, OFFER_ITEM_NO, HOMESTAY_NO, TOUR_GROUP_STUDENT_ID);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Each procedure's position in this array is the index the methods below pass to Scalar: 0
        /// runs P_IS_BED_AVAILABLE and 1 runs P_IS_FAMILY_AVAILABLE. Reordering the entries would
        /// swap which procedure each method calls.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_IS_BED_AVAILABLE", P("@FAM_BED_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@OFFER_ITEM_NO", SqlDbType.Int), P("@HOMESTAY_NO", SqlDbType.Int), P("@TOUR_GROUP_STUDENT_ID", SqlDbType.Int)),
            Procedure("dbo.P_IS_FAMILY_AVAILABLE", P("@FAMILY_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@OFFER_ITEM_NO", SqlDbType.Int), P("@HOMESTAY_NO", SqlDbType.Int), P("@TOUR_GROUP_STUDENT_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// Returns what Scalar yields as object with no conversion, so the caller must check for
        /// null or DBNull and cast before using it.
        /// </summary>
        public virtual object P_IS_BED_AVAILABLE(int? FAM_BED_NO, DateTime? FROM_DATE, DateTime? TO_DATE, int? OFFER_ITEM_NO, int? HOMESTAY_NO, int? TOUR_GROUP_STUDENT_ID) => Scalar(0, FAM_BED_NO, FROM_DATE, TO_DATE, OFFER_ITEM_NO, HOMESTAY_NO, TOUR_GROUP_STUDENT_ID);
        /// <summary>
        /// Checks a single family instead of a bed, with the same five filters following FAMILY_NO,
        /// and uses command 1.
        /// </summary>
        public virtual object P_IS_FAMILY_AVAILABLE(int? FAMILY_NO, DateTime? FROM_DATE, DateTime? TO_DATE, int? OFFER_ITEM_NO, int? HOMESTAY_NO, int? TOUR_GROUP_STUDENT_ID) => Scalar(1, FAMILY_NO, FROM_DATE, TO_DATE, OFFER_ITEM_NO, HOMESTAY_NO, TOUR_GROUP_STUDENT_ID);
    }
}
