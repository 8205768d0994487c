/*
 * Gathers the data around one PRODUCT row in a typed ADO.NET data set. That data is the product
 * itself, its tax-rate links, the products it auto-includes, a list of course types and two
 * procedure results. The constructor creates six tables and relates CRSE_TYPE to PRODUCT through
 * CRT_NO, and PRODUCTRow.CRSE_TYPERow follows that relation. PRODUCT, PRODUCT_TAX_RATE and
 * ProductAutoInclude each have an adapter that selects by PRODUCT_NO and is set up for updates
 * through TableCommands. The course-type, week-start and tax-rate procedure adapters only read,
 * and QueriesTableAdapter runs one scalar procedure. Each select takes one product number, one
 * course type or one procedure call, so callers load the tables adapter by adapter.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class FeeDetail : TypedDataSet
    {
        /// <summary>
        /// All six tables are created before the relation, because Relate reaches their columns
        /// through the CRSE_TYPE and PRODUCT properties, which look the tables up by name.
        /// </summary>
        public FeeDetail() : base("FeeDetail",
            new CRSE_TYPEDataTable(),
            new GetCourseWeekStartDaysDataTable(),
            new P_GET_PRODUCT_TAX_RATESDataTable(),
            new PRODUCTDataTable(),
            new PRODUCT_TAX_RATEDataTable(),
            new ProductAutoIncludeDataTable())
        {
            // The relation name FK_PRODUCT_CRSE_TYPE is repeated as a string in
            // PRODUCTRow.CRSE_TYPERow, and both must change together. CRSE_TYPE.CRT_NO is the
            // parent column and PRODUCT.CRT_NO is the child.
            Relate("FK_PRODUCT_CRSE_TYPE", CRSE_TYPE.CRT_NOColumn, PRODUCT.CRT_NOColumn);
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public GetCourseWeekStartDaysDataTable GetCourseWeekStartDays => (GetCourseWeekStartDaysDataTable)Tables["GetCourseWeekStartDays"];
        public P_GET_PRODUCT_TAX_RATESDataTable P_GET_PRODUCT_TAX_RATES => (P_GET_PRODUCT_TAX_RATESDataTable)Tables["P_GET_PRODUCT_TAX_RATES"];
        public PRODUCTDataTable PRODUCT => (PRODUCTDataTable)Tables["PRODUCT"];
        public PRODUCT_TAX_RATEDataTable PRODUCT_TAX_RATE => (PRODUCT_TAX_RATEDataTable)Tables["PRODUCT_TAX_RATE"];
        public ProductAutoIncludeDataTable ProductAutoInclude => (ProductAutoIncludeDataTable)Tables["ProductAutoInclude"];

        public partial class CRSE_TYPEDataTable : TypedDataTable<CRSE_TYPERow>
        {
            /// <summary>
            /// This CRSE_TYPE table is its own nested class, separate from FacultyDetail's. It has
            /// five columns, one filled by a join, and its key flag is false.
            /// </summary>
            public CRSE_TYPEDataTable() : base("CRSE_TYPE") { }

            protected override void InitClass()
            {
                // CRT_NO is the key and the parent column of FK_PRODUCT_CRSE_TYPE.
                Key(false, Column("CRT_NO", typeof(int)));
                Column("CRT_NAME", typeof(string));
                Column("CRT_TYPE", typeof(short));
                Column("STATUS", typeof(short));
                // LOCATION_NAME comes from the adapter's LEFT JOIN and has no accessor or row
                // property, so read it through the row indexer. It holds DBNull for a course type
                // whose LOCATION_NO matches no LOCATION row.
                Column("LOCATION_NAME", typeof(string));
            }

            /// <summary>
            /// NewRow builds rows through this override, so rows filled into this table are
            /// CRSE_TYPERow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CRSE_TYPERow(builder);

            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
            public DataColumn CRT_TYPEColumn => Columns["CRT_TYPE"];
            public DataColumn STATUSColumn => Columns["STATUS"];
        }

        public partial class CRSE_TYPERow : TypedDataRow
        {
            internal CRSE_TYPERow(DataRowBuilder builder) : base(builder) { }

            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public short CRT_TYPE { get => GetValue<short>("CRT_TYPE"); set => this["CRT_TYPE"] = value; }
            public short STATUS { get => GetValue<short>("STATUS"); set => this["STATUS"] = value; }
            /// <summary>
            /// Only CRT_NO and STATUS have typed null checks.
            /// </summary>
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsSTATUSNull() => IsNull("STATUS");
        }

        public partial class GetCourseWeekStartDaysDataTable : TypedDataTable<GetCourseWeekStartDaysRow>
        {
            public GetCourseWeekStartDaysDataTable() : base("GetCourseWeekStartDays") { }

            protected override void InitClass()
            {
                // The table has a single DateTime column and declares no key, so any repeated
                // dates returned by the procedure stay as separate rows.
                Column("WeekStartDate", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new GetCourseWeekStartDaysRow(builder);

            public DataColumn WeekStartDateColumn => Columns["WeekStartDate"];
        }

        public partial class GetCourseWeekStartDaysRow : TypedDataRow
        {
            internal GetCourseWeekStartDaysRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The value is read as DateTime through GetValue, and there is no typed null check for
            /// it.
            /// </summary>
            public DateTime WeekStartDate { get => GetValue<DateTime>("WeekStartDate"); set => this["WeekStartDate"] = value; }
        }

        public partial class P_GET_PRODUCT_TAX_RATESDataTable : TypedDataTable<P_GET_PRODUCT_TAX_RATESRow>
        {
            public P_GET_PRODUCT_TAX_RATESDataTable() : base("P_GET_PRODUCT_TAX_RATES") { }

            protected override void InitClass()
            {
                // This single-column result of dbo.P_GET_PRODUCT_TAX_RATES is declared without a
                // key. It is a separate table from PRODUCT_TAX_RATE, although both carry
                // TAX_RATE_NO.
                Column("TAX_RATE_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_PRODUCT_TAX_RATESRow(builder);

            public DataColumn TAX_RATE_NOColumn => Columns["TAX_RATE_NO"];
        }

        public partial class P_GET_PRODUCT_TAX_RATESRow : TypedDataRow
        {
            internal P_GET_PRODUCT_TAX_RATESRow(DataRowBuilder builder) : base(builder) { }

            public int TAX_RATE_NO { get => GetValue<int>("TAX_RATE_NO"); set => this["TAX_RATE_NO"] = value; }
        }

        public partial class PRODUCTDataTable : TypedDataTable<PRODUCTRow>
        {
            public PRODUCTDataTable() : base("PRODUCT") { }

            protected override void InitClass()
            {
                // PRODUCT_NO is the key with the true flag, matching the true passed to
                // TableCommands in PRODUCTTableAdapter.
                Key(true, Column("PRODUCT_NO", typeof(int)));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
                Column("DISPLAY_NAME", typeof(string));
                Column("ITEM_NAME", typeof(string));
                // CRT_NO is the child column of FK_PRODUCT_CRSE_TYPE, so its value decides which
                // CRSE_TYPE row is this product's parent.
                Column("CRT_NO", typeof(int));
                Column("TYPE_NO", typeof(int));
                Column("STATUS_NO", typeof(short));
                Column("TAX_OPTION_NO", typeof(short));
                Column("PURCHASE_ITEM_NO", typeof(int));
                Column("RATE_1", typeof(decimal));
                Column("RATE_2", typeof(decimal));
                Column("RATE_3", typeof(decimal));
                Column("RATE_4", typeof(decimal));
                Column("WEB_PUBLISH", typeof(bool));
                Column("FeeRules", typeof(string));
                Column("USER_NO", typeof(int));
                // CATEGORY_NO and INSURANCE_TYPE are declared, selected and listed for
                // TableCommands, but neither has an accessor or row property. Reach them through
                // the row indexer by name.
                Column("CATEGORY_NO", typeof(int));
                Column("INSURANCE_TYPE", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PRODUCTRow(builder);

            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn DISPLAY_NAMEColumn => Columns["DISPLAY_NAME"];
            public DataColumn ITEM_NAMEColumn => Columns["ITEM_NAME"];
            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn TYPE_NOColumn => Columns["TYPE_NO"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            public DataColumn TAX_OPTION_NOColumn => Columns["TAX_OPTION_NO"];
            public DataColumn PURCHASE_ITEM_NOColumn => Columns["PURCHASE_ITEM_NO"];
            public DataColumn RATE_1Column => Columns["RATE_1"];
            public DataColumn RATE_2Column => Columns["RATE_2"];
            public DataColumn RATE_3Column => Columns["RATE_3"];
            public DataColumn RATE_4Column => Columns["RATE_4"];
            public DataColumn WEB_PUBLISHColumn => Columns["WEB_PUBLISH"];
            public DataColumn FeeRulesColumn => Columns["FeeRules"];
            public DataColumn USER_NOColumn => Columns["USER_NO"];

            /// <summary>
            /// The new row is detached until AddPRODUCTRow adds it to Rows, where it takes the
            /// state Added.
            /// </summary>
            public PRODUCTRow NewPRODUCTRow() => (PRODUCTRow)NewRow();
            public void AddPRODUCTRow(PRODUCTRow row) => Rows.Add(row);
        }

        public partial class PRODUCTRow : TypedDataRow
        {
            internal PRODUCTRow(DataRowBuilder builder) : base(builder) { }

            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public string DISPLAY_NAME { get => GetValue<string>("DISPLAY_NAME"); set => this["DISPLAY_NAME"] = value; }
            public string ITEM_NAME { get => GetValue<string>("ITEM_NAME"); set => this["ITEM_NAME"] = value; }
            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public int TYPE_NO { get => GetValue<int>("TYPE_NO"); set => this["TYPE_NO"] = value; }
            public short STATUS_NO { get => GetValue<short>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public short TAX_OPTION_NO { get => GetValue<short>("TAX_OPTION_NO"); set => this["TAX_OPTION_NO"] = value; }
            public int PURCHASE_ITEM_NO { get => GetValue<int>("PURCHASE_ITEM_NO"); set => this["PURCHASE_ITEM_NO"] = value; }
            public decimal RATE_1 { get => GetValue<decimal>("RATE_1"); set => this["RATE_1"] = value; }
            public decimal RATE_2 { get => GetValue<decimal>("RATE_2"); set => this["RATE_2"] = value; }
            public decimal RATE_3 { get => GetValue<decimal>("RATE_3"); set => this["RATE_3"] = value; }
            public decimal RATE_4 { get => GetValue<decimal>("RATE_4"); set => this["RATE_4"] = value; }
            public bool WEB_PUBLISH { get => GetValue<bool>("WEB_PUBLISH"); set => this["WEB_PUBLISH"] = value; }
            public string FeeRules { get => GetValue<string>("FeeRules"); set => this["FeeRules"] = value; }
            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            /// <summary>
            /// Typed null checks cover only PRODUCT_NO, NAME, CRT_NO and USER_NO.
            /// </summary>
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsUSER_NONull() => IsNull("USER_NO");
            /// <summary>
            /// The getter finds the parent through the named relation. A product whose CRT_NO
            /// matches no loaded CRSE_TYPE row has no parent in this data set, for example after
            /// FillActive leaves out an inactive course type. The setter uses DataRow.SetParentRow,
            /// which copies the parent's CRT_NO into this row's CRT_NO.
            /// </summary>
            public CRSE_TYPERow CRSE_TYPERow { get => ParentRow<CRSE_TYPERow>("FK_PRODUCT_CRSE_TYPE"); set => SetParentRow(value, Table.ParentRelations["FK_PRODUCT_CRSE_TYPE"]); }
        }

        public partial class PRODUCT_TAX_RATEDataTable : TypedDataTable<PRODUCT_TAX_RATERow>
        {
            public PRODUCT_TAX_RATEDataTable() : base("PRODUCT_TAX_RATE") { }

            protected override void InitClass()
            {
                Column("PRODUCT_NO", typeof(int));
                Column("TAX_RATE_NO", typeof(int));
                // The key spans both columns in this order, PRODUCT_NO then TAX_RATE_NO. That is
                // the order FindByPRODUCT_NOTAX_RATE_NO passes its values to Rows.Find.
                Key(false, Columns["PRODUCT_NO"], Columns["TAX_RATE_NO"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PRODUCT_TAX_RATERow(builder);

            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn TAX_RATE_NOColumn => Columns["TAX_RATE_NO"];
            /// <summary>
            /// PRODUCT_NO is taken from the given product row, and AddRow receives the values in
            /// column order. No relation links this table to PRODUCT, so the product row is read
            /// once and not tracked afterwards.
            /// </summary>
            public PRODUCT_TAX_RATERow AddPRODUCT_TAX_RATERow(PRODUCTRow parentPRODUCTRow, int TAX_RATE_NO) => AddRow(parentPRODUCTRow.PRODUCT_NO, TAX_RATE_NO);
            /// <summary>
            /// For example, FindByPRODUCT_NOTAX_RATE_NO(7, 3) looks for the row with PRODUCT_NO 7
            /// and TAX_RATE_NO 3. Rows.Find returns null when no row matches, and the cast passes
            /// that null through.
            /// </summary>
            public PRODUCT_TAX_RATERow FindByPRODUCT_NOTAX_RATE_NO(int PRODUCT_NO, int TAX_RATE_NO) => (PRODUCT_TAX_RATERow)Rows.Find(new object[] { PRODUCT_NO, TAX_RATE_NO });
        }

        public partial class PRODUCT_TAX_RATERow : TypedDataRow
        {
            internal PRODUCT_TAX_RATERow(DataRowBuilder builder) : base(builder) { }

            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public int TAX_RATE_NO { get => GetValue<int>("TAX_RATE_NO"); set => this["TAX_RATE_NO"] = value; }
            /// <summary>
            /// Only PRODUCT_NO has a typed null check and setter to null.
            /// </summary>
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
        }

        public partial class ProductAutoIncludeDataTable : TypedDataTable<ProductAutoIncludeRow>
        {
            public ProductAutoIncludeDataTable() : base("ProductAutoInclude") { }

            protected override void InitClass()
            {
                Column("PRODUCT_NO", typeof(int));
                Column("IncludePRODUCT_NO", typeof(int));
                // NAME is the included product's name, brought in by the adapter's join from
                // PRODUCT. It is not a column of ProductAutoInclude itself.
                Column("NAME", typeof(string));
                Column("QtyMultiplier", typeof(decimal));
                Column("QtyCalculationType", typeof(int));
                Column("DuplicateResolution", typeof(int));
                // The key spans PRODUCT_NO and IncludePRODUCT_NO, the same pair the adapter names
                // as the key for TableCommands.
                Key(false, Columns["PRODUCT_NO"], Columns["IncludePRODUCT_NO"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ProductAutoIncludeRow(builder);

            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn IncludePRODUCT_NOColumn => Columns["IncludePRODUCT_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn QtyMultiplierColumn => Columns["QtyMultiplier"];
            public DataColumn QtyCalculationTypeColumn => Columns["QtyCalculationType"];
            public DataColumn DuplicateResolutionColumn => Columns["DuplicateResolution"];

            /// <summary>
            /// The new row is detached until AddProductAutoIncludeRow adds it, and its NAME is set
            /// only if the caller sets it.
            /// </summary>
            public ProductAutoIncludeRow NewProductAutoIncludeRow() => (ProductAutoIncludeRow)NewRow();
            public void AddProductAutoIncludeRow(ProductAutoIncludeRow row) => Rows.Add(row);
        }

        public partial class ProductAutoIncludeRow : TypedDataRow
        {
            internal ProductAutoIncludeRow(DataRowBuilder builder) : base(builder) { }

            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public int IncludePRODUCT_NO { get => GetValue<int>("IncludePRODUCT_NO"); set => this["IncludePRODUCT_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public decimal QtyMultiplier { get => GetValue<decimal>("QtyMultiplier"); set => this["QtyMultiplier"] = value; }
            public int QtyCalculationType { get => GetValue<int>("QtyCalculationType"); set => this["QtyCalculationType"] = value; }
            public int DuplicateResolution { get => GetValue<int>("DuplicateResolution"); set => this["DuplicateResolution"] = value; }
            /// <summary>
            /// Typed null checks cover only PRODUCT_NO and NAME.
            /// </summary>
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
        }
    }
}

namespace SelnoVel.Stars.DataSets.FeeDetailTableAdapters
{
    public partial class CRSE_TYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Index 0 returns the course types with STATUS 0. Index 1 also returns the one whose
        /// CRT_NO is given, whatever its STATUS. For example, if a product points at CRT_NO 12 with
        /// STATUS 1, FillActiveOrCurrent(table, 12) includes it while FillActive leaves it out.
        /// Both commands LEFT JOIN LOCATION, so a course type without a matching location still
        /// appears, and both sort by CRT_NAME.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CT.CRT_NO, CT.CRT_NAME, CT.CRT_TYPE, CT.STATUS, L.LOCATION_NAME FROM CRSE_TYPE CT LEFT JOIN LOCATION L ON L.LOCATION_NO = CT.LOCATION_NO WHERE CT.STATUS = 0 ORDER BY CT.CRT_NAME"),
            Text("SELECT CT.CRT_NO, CT.CRT_NAME, CT.CRT_TYPE, CT.STATUS, L.LOCATION_NAME FROM CRSE_TYPE CT LEFT JOIN LOCATION L ON L.LOCATION_NO = CT.LOCATION_NO WHERE CT.STATUS = 0 OR CT.CRT_NO = @CRT_NO ORDER BY CT.CRT_NAME", P("@CRT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// This adapter has no InitAdapter override and no Update methods, so the table is only
        /// filled.
        /// </summary>
        public virtual int FillActive(FeeDetail.CRSE_TYPEDataTable dataTable) => FillWith(0, dataTable);
        /// <summary>
        /// Passes index 1 with the CRT_NO to keep in the list, usually the product's current
        /// CRT_NO.
        /// </summary>
        public virtual int FillActiveOrCurrent(FeeDetail.CRSE_TYPEDataTable dataTable, int CRT_NO) => FillWith(1, dataTable, CRT_NO);
    }

    public partial class GetCourseWeekStartDaysTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.GetCourseWeekStartDays", P("@COURSE_NO", SqlDbType.Int), P("@START_DATE", SqlDbType.DateTime), P("@WEEKS", SqlDbType.Int)),
        };

        /// <summary>
        /// Returns a new table on each call, and there is no Fill overload for loading into an
        /// existing table.
        /// </summary>
        public virtual FeeDetail.GetCourseWeekStartDaysDataTable GetData(int COURSE_NO, DateTime START_DATE, int WEEKS) => GetDataWith<FeeDetail.GetCourseWeekStartDaysDataTable>(0, COURSE_NO, START_DATE, WEEKS);
    }

    public partial class P_GET_PRODUCT_TAX_RATESTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_PRODUCT_TAX_RATES", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Passes the product number to the procedure and returns a new table. No key is declared,
        /// so rows are kept as returned.
        /// </summary>
        public virtual FeeDetail.P_GET_PRODUCT_TAX_RATESDataTable GetData(int PRODUCT_NO) => GetDataWith<FeeDetail.P_GET_PRODUCT_TAX_RATESDataTable>(0, PRODUCT_NO);
    }

    public partial class PRODUCTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT PRODUCT_NO, CODE, NAME, DISPLAY_NAME, ITEM_NAME, CRT_NO, TYPE_NO, STATUS_NO, TAX_OPTION_NO, PURCHASE_ITEM_NO, RATE_1, RATE_2, RATE_3, RATE_4, WEB_PUBLISH, FeeRules, USER_NO, CATEGORY_NO, INSURANCE_TYPE FROM PRODUCT WHERE PRODUCT_NO = @PRODUCT_NO", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// The list follows InitClass's column order. The Decimal rates and Bit WEB_PUBLISH
        /// correspond to the decimal and bool columns declared there.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "PRODUCT", "PRODUCT_NO", true,
            ("PRODUCT_NO", SqlDbType.Int), ("CODE", SqlDbType.NVarChar), ("NAME", SqlDbType.NVarChar), ("DISPLAY_NAME", SqlDbType.NVarChar), ("ITEM_NAME", SqlDbType.NVarChar), ("CRT_NO", SqlDbType.Int), ("TYPE_NO", SqlDbType.Int), ("STATUS_NO", SqlDbType.SmallInt), ("TAX_OPTION_NO", SqlDbType.SmallInt), ("PURCHASE_ITEM_NO", SqlDbType.Int), ("RATE_1", SqlDbType.Decimal), ("RATE_2", SqlDbType.Decimal), ("RATE_3", SqlDbType.Decimal), ("RATE_4", SqlDbType.Decimal), ("WEB_PUBLISH", SqlDbType.Bit), ("FeeRules", SqlDbType.NVarChar), ("USER_NO", SqlDbType.Int), ("CATEGORY_NO", SqlDbType.Int), ("INSURANCE_TYPE", SqlDbType.Int));

        /// <summary>
        /// Both methods run command 0 with one PRODUCT_NO.
        /// </summary>
        public virtual int Fill(FeeDetail.PRODUCTDataTable dataTable, int PRODUCT_NO) => FillWith(0, dataTable, PRODUCT_NO);
        public virtual FeeDetail.PRODUCTDataTable GetData(int PRODUCT_NO) => GetDataWith<FeeDetail.PRODUCTDataTable>(0, PRODUCT_NO);
        public virtual int Update(FeeDetail.PRODUCTDataTable dataTable) => UpdateRows(dataTable);
        /// <summary>
        /// Only the PRODUCT table is sent. Tax-rate and auto-include changes go through their own
        /// adapters.
        /// </summary>
        public virtual int Update(FeeDetail dataSet) => UpdateRows(dataSet.PRODUCT);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class PRODUCT_TAX_RATETableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT PRODUCT_NO, TAX_RATE_NO FROM PRODUCT_TAX_RATE WHERE PRODUCT_NO = @PRODUCT_NO", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// The key argument names both columns separated by a space, matching the composite key
        /// from InitClass. The flag is false, as it is there.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "PRODUCT_TAX_RATE", "PRODUCT_NO TAX_RATE_NO", false,
            ("PRODUCT_NO", SqlDbType.Int), ("TAX_RATE_NO", SqlDbType.Int));

        public virtual int Fill(FeeDetail.PRODUCT_TAX_RATEDataTable dataTable, int PRODUCT_NO) => FillWith(0, dataTable, PRODUCT_NO);
        public virtual FeeDetail.PRODUCT_TAX_RATEDataTable GetData(int PRODUCT_NO) => GetDataWith<FeeDetail.PRODUCT_TAX_RATEDataTable>(0, PRODUCT_NO);
        public virtual int Update(FeeDetail.PRODUCT_TAX_RATEDataTable dataTable) => UpdateRows(dataTable);
        /// <summary>
        /// Only the PRODUCT_TAX_RATE table of the data set is sent.
        /// </summary>
        public virtual int Update(FeeDetail dataSet) => UpdateRows(dataSet.PRODUCT_TAX_RATE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class ProductAutoIncludeTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT PAI.PRODUCT_NO, PAI.IncludePRODUCT_NO, P.NAME, PAI.QtyMultiplier, PAI.QtyCalculationType, PAI.DuplicateResolution FROM ProductAutoInclude PAI INNER JOIN PRODUCT P ON P.PRODUCT_NO = PAI.IncludePRODUCT_NO WHERE PAI.PRODUCT_NO = @PRODUCT_NO", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// NAME is not in this list, so the joined name is not among the columns given to
        /// TableCommands.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "ProductAutoInclude", "PRODUCT_NO IncludePRODUCT_NO", false,
            ("PRODUCT_NO", SqlDbType.Int), ("IncludePRODUCT_NO", SqlDbType.Int), ("QtyMultiplier", SqlDbType.Decimal), ("QtyCalculationType", SqlDbType.Int), ("DuplicateResolution", SqlDbType.Int));

        /// <summary>
        /// Both methods run command 0 for one owning PRODUCT_NO.
        /// </summary>
        public virtual int Fill(FeeDetail.ProductAutoIncludeDataTable dataTable, int PRODUCT_NO) => FillWith(0, dataTable, PRODUCT_NO);
        public virtual FeeDetail.ProductAutoIncludeDataTable GetData(int PRODUCT_NO) => GetDataWith<FeeDetail.ProductAutoIncludeDataTable>(0, PRODUCT_NO);
        public virtual int Update(FeeDetail.ProductAutoIncludeDataTable dataTable) => UpdateRows(dataTable);
        /// <summary>
        /// Only the ProductAutoInclude table of the data set is sent.
        /// </summary>
        public virtual int Update(FeeDetail dataSet) => UpdateRows(dataSet.ProductAutoInclude);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_IS_PRODUCT_IN_USE", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Runs command 0 and returns the scalar result as a plain object, which callers convert
        /// themselves. The int? parameter lets a null product number be passed.
        /// </summary>
        public virtual object P_IS_PRODUCT_IN_USE(int? PRODUCT_NO) => Scalar(0, PRODUCT_NO);
    }
}
