/*
 * Holds one offer in memory: the OFFER row, its OFFER_ITEM rows and their OFFER_INSTALMENT rows,
 * joined by two relations so code can walk from offer to items to instalments and back. Those
 * three tables load by OFFER_NO and are written back through Update, and their CREATE_DATE values
 * are converted to local time only through the Local properties. The other seven tables have no
 * Update and are lookups filled by customer, agent, product or offer number. QueriesTableAdapter
 * runs single-value queries and procedures, and InsertOFFER_ITEM writes one item on the queries
 * adapter's own connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class OfferDetail : TypedDataSet
    {
        /// <summary>
        /// Registers all ten tables. Only OFFER, OFFER_ITEM and OFFER_INSTALMENT are joined by the
        /// relations below; the other seven stand alone and are filled independently.
        /// </summary>
        public OfferDetail() : base("OfferDetail",
            new AGENT_EMPSDataTable(),
            new GetProductAutoIncludesDataTable(),
            new OFFERDataTable(),
            new OFFER_INSTALMENTDataTable(),
            new OFFER_ITEMDataTable(),
            new P_GET_ENROL_FOR_OFFERDataTable(),
            new P_GET_OFFER_AGENT_INFODataTable(),
            new P_GET_OFFER_STUDENT_INFODataTable(),
            new P_GET_STUDENT_NAME_CUST_NODataTable(),
            new P_LIST_AGENT_COMMISSION_NEWDataTable())
        {
            // Links OFFER.OFFER_NO to OFFER_ITEM.OFFER_NO under the name FK_OFFER_ITEM_OFFER.
            // OFFERRow.GetOFFER_ITEMRows and OFFER_ITEMRow.OFFERRow look the relation up by that
            // exact string.
            Relate("FK_OFFER_ITEM_OFFER", OFFER.OFFER_NOColumn, OFFER_ITEM.OFFER_NOColumn);
            // Adds the item-to-instalment relation through the ADO.NET collection directly, which
            // relies on a unique constraint on OFFER_ITEM_NO (creating one if none exists) and
            // puts a foreign key on OFFER_INSTALMENT.OFFER_ITEM_NO. With AcceptRejectRule.Cascade,
            // AcceptChanges or RejectChanges on an item row does the same to its instalments. The
            // foreign key's default update and delete rules are both Cascade, so a changed
            // OFFER_ITEM_NO carries to the instalments and deleting an item deletes them.
            Relations.Add("FK_OFFER_INST_OFFER_ITEM", OFFER_ITEM.OFFER_ITEM_NOColumn, OFFER_INSTALMENT.OFFER_ITEM_NOColumn).ChildKeyConstraint.AcceptRejectRule = AcceptRejectRule.Cascade;
        }

        /// <summary>
        /// Each accessor casts the table found by its name. If the name stops matching the table's
        /// own base name, the lookup returns null and so does the property.
        /// </summary>
        public AGENT_EMPSDataTable AGENT_EMPS => (AGENT_EMPSDataTable)Tables["AGENT_EMPS"];
        public GetProductAutoIncludesDataTable GetProductAutoIncludes => (GetProductAutoIncludesDataTable)Tables["GetProductAutoIncludes"];
        public OFFERDataTable OFFER => (OFFERDataTable)Tables["OFFER"];
        public OFFER_INSTALMENTDataTable OFFER_INSTALMENT => (OFFER_INSTALMENTDataTable)Tables["OFFER_INSTALMENT"];
        public OFFER_ITEMDataTable OFFER_ITEM => (OFFER_ITEMDataTable)Tables["OFFER_ITEM"];
        public P_GET_ENROL_FOR_OFFERDataTable P_GET_ENROL_FOR_OFFER => (P_GET_ENROL_FOR_OFFERDataTable)Tables["P_GET_ENROL_FOR_OFFER"];
        public P_GET_OFFER_AGENT_INFODataTable P_GET_OFFER_AGENT_INFO => (P_GET_OFFER_AGENT_INFODataTable)Tables["P_GET_OFFER_AGENT_INFO"];
        public P_GET_OFFER_STUDENT_INFODataTable P_GET_OFFER_STUDENT_INFO => (P_GET_OFFER_STUDENT_INFODataTable)Tables["P_GET_OFFER_STUDENT_INFO"];
        public P_GET_STUDENT_NAME_CUST_NODataTable P_GET_STUDENT_NAME_CUST_NO => (P_GET_STUDENT_NAME_CUST_NODataTable)Tables["P_GET_STUDENT_NAME_CUST_NO"];
        public P_LIST_AGENT_COMMISSION_NEWDataTable P_LIST_AGENT_COMMISSION_NEW => (P_LIST_AGENT_COMMISSION_NEWDataTable)Tables["P_LIST_AGENT_COMMISSION_NEW"];

        public partial class AGENT_EMPSDataTable : TypedDataTable<AGENT_EMPSRow>
        {
            public AGENT_EMPSDataTable() : base("AGENT_EMPS") { }

            protected override void InitClass()
            {
                // EMP_NO is passed to Key, and FindByEMP_NO depends on that:
                // DataRowCollection.Find searches the table's primary key and throws
                // MissingPrimaryKeyException when there is none.
                Key(false, Column("EMP_NO", typeof(int)));
                Column("AGENT_NO", typeof(int));
                // FullName is an alias for an expression in the AGENT_EMPS query, not a selected
                // column. With SQL Server's default null concatenation, a null FIRST_NAME or
                // LAST_NAME makes FullName null.
                Column("FullName", typeof(string));
                Column("EMAIL", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENT_EMPSRow(builder);

            public DataColumn EMP_NOColumn => Columns["EMP_NO"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn FullNameColumn => Columns["FullName"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            /// <summary>
            /// DataRowCollection.Find returns null when no row has that EMP_NO, and the cast keeps
            /// it null, so callers must check before using the row.
            /// </summary>
            public AGENT_EMPSRow FindByEMP_NO(int EMP_NO) => (AGENT_EMPSRow)Rows.Find(new object[] { EMP_NO });
        }

        public partial class AGENT_EMPSRow : TypedDataRow
        {
            internal AGENT_EMPSRow(DataRowBuilder builder) : base(builder) { }

            public int EMP_NO { get => GetValue<int>("EMP_NO"); set => this["EMP_NO"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string FullName { get => GetValue<string>("FullName"); set => this["FullName"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsEMAILNull() => IsNull("EMAIL");
        }

        public partial class GetProductAutoIncludesDataTable : TypedDataTable<GetProductAutoIncludesRow>
        {
            public GetProductAutoIncludesDataTable() : base("GetProductAutoIncludes") { }

            protected override void InitClass()
            {
                // No column is passed to Key, so rows from dbo.GetProductAutoIncludes are kept as
                // returned, duplicates included. DuplicateResolution is carried as plain data, and
                // nothing in this class acts on it.
                Column("PRODUCT_NO", typeof(int));
                Column("TYPE_NO", typeof(int));
                Column("CODE", typeof(string));
                Column("DISPLAY_NAME", typeof(string));
                Column("CRICOS_CODE", typeof(string));
                Column("CRT_TYPE", typeof(int));
                // FromDate and ToDate are plain DateTime columns with no UTC conversion property,
                // unlike the CREATE_DATE columns of the offer tables. PRODUCT_NO, ToDate and Qty
                // are the only columns here with null checks.
                Column("FromDate", typeof(DateTime));
                Column("ToDate", typeof(DateTime));
                Column("Qty", typeof(int));
                Column("CourseWeeks", typeof(int));
                Column("CourseModules", typeof(int));
                Column("DuplicateResolution", typeof(int));
                Column("TAXABLE_AMOUNT", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new GetProductAutoIncludesRow(builder);

            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn TYPE_NOColumn => Columns["TYPE_NO"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn DISPLAY_NAMEColumn => Columns["DISPLAY_NAME"];
            public DataColumn CRICOS_CODEColumn => Columns["CRICOS_CODE"];
            public DataColumn CRT_TYPEColumn => Columns["CRT_TYPE"];
            public DataColumn FromDateColumn => Columns["FromDate"];
            public DataColumn ToDateColumn => Columns["ToDate"];
            public DataColumn QtyColumn => Columns["Qty"];
            public DataColumn CourseWeeksColumn => Columns["CourseWeeks"];
            public DataColumn CourseModulesColumn => Columns["CourseModules"];
            public DataColumn DuplicateResolutionColumn => Columns["DuplicateResolution"];
            public DataColumn TAXABLE_AMOUNTColumn => Columns["TAXABLE_AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
        }

        public partial class GetProductAutoIncludesRow : TypedDataRow
        {
            internal GetProductAutoIncludesRow(DataRowBuilder builder) : base(builder) { }

            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public int TYPE_NO { get => GetValue<int>("TYPE_NO"); set => this["TYPE_NO"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string DISPLAY_NAME { get => GetValue<string>("DISPLAY_NAME"); set => this["DISPLAY_NAME"] = value; }
            public string CRICOS_CODE { get => GetValue<string>("CRICOS_CODE"); set => this["CRICOS_CODE"] = value; }
            public int CRT_TYPE { get => GetValue<int>("CRT_TYPE"); set => this["CRT_TYPE"] = value; }
            public DateTime FromDate { get => GetValue<DateTime>("FromDate"); set => this["FromDate"] = value; }
            public DateTime ToDate { get => GetValue<DateTime>("ToDate"); set => this["ToDate"] = value; }
            public int Qty { get => GetValue<int>("Qty"); set => this["Qty"] = value; }
            public int CourseWeeks { get => GetValue<int>("CourseWeeks"); set => this["CourseWeeks"] = value; }
            public int CourseModules { get => GetValue<int>("CourseModules"); set => this["CourseModules"] = value; }
            public int DuplicateResolution { get => GetValue<int>("DuplicateResolution"); set => this["DuplicateResolution"] = value; }
            public decimal TAXABLE_AMOUNT { get => GetValue<decimal>("TAXABLE_AMOUNT"); set => this["TAXABLE_AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsToDateNull() => IsNull("ToDate");
            public bool IsQtyNull() => IsNull("Qty");
        }

        public partial class OFFERDataTable : TypedDataTable<OFFERRow>
        {
            public OFFERDataTable() : base("OFFER") { }

            protected override void InitClass()
            {
                // OFFER_NO is passed to Key with true, the same flag value TableCommands gets for
                // this table in OFFERTableAdapter.InitAdapter. It is also the parent column of
                // FK_OFFER_ITEM_OFFER, through which GetOFFER_ITEMRows finds the items whose
                // OFFER_NO equals it.
                Key(true, Column("OFFER_NO", typeof(int)));
                Column("CUSTOMER_NO", typeof(int));
                Column("REF_CUSTOMER_NO", typeof(int));
                Column("AGENT_EMPS_NO", typeof(int));
                Column("OFFER_DATE", typeof(DateTime));
                Column("STATUS_NO", typeof(int));
                Column("USER_NO", typeof(int));
                // The plain CREATE_DATE property reads and writes the stored value with no
                // time-zone change. Use CREATE_DATELocal for display or user input, so UTC and
                // local times don't get mixed.
                Column("CREATE_DATE", typeof(DateTime));
                Column("STATUS_CHANGE_DATE", typeof(DateTime));
                Column("STATUS_CHANGE_USER_NO", typeof(int));
                // The two installment TYPE columns are short, matching the SmallInt entries given
                // to TableCommands, and each pairs with a string DATA column. All four can be set
                // back to null through the row helpers.
                Column("TUITION_INSTALLMENTS_TYPE", typeof(short));
                Column("TUITION_INSTALLMENTS_DATA", typeof(string));
                Column("OTHER_INSTALLMENTS_TYPE", typeof(short));
                Column("OTHER_INSTALLMENTS_DATA", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OFFERRow(builder);

            public DataColumn OFFER_NOColumn => Columns["OFFER_NO"];
            public DataColumn CUSTOMER_NOColumn => Columns["CUSTOMER_NO"];
            public DataColumn REF_CUSTOMER_NOColumn => Columns["REF_CUSTOMER_NO"];
            public DataColumn AGENT_EMPS_NOColumn => Columns["AGENT_EMPS_NO"];
            public DataColumn OFFER_DATEColumn => Columns["OFFER_DATE"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn STATUS_CHANGE_DATEColumn => Columns["STATUS_CHANGE_DATE"];
            public DataColumn STATUS_CHANGE_USER_NOColumn => Columns["STATUS_CHANGE_USER_NO"];
            public DataColumn TUITION_INSTALLMENTS_TYPEColumn => Columns["TUITION_INSTALLMENTS_TYPE"];
            public DataColumn TUITION_INSTALLMENTS_DATAColumn => Columns["TUITION_INSTALLMENTS_DATA"];
            public DataColumn OTHER_INSTALLMENTS_TYPEColumn => Columns["OTHER_INSTALLMENTS_TYPE"];
            public DataColumn OTHER_INSTALLMENTS_DATAColumn => Columns["OTHER_INSTALLMENTS_DATA"];

            /// <summary>
            /// NewOFFERRow gives a detached row with this table's columns. The row joins the table
            /// only when passed to AddOFFERRow, which throws if its OFFER_NO duplicates a row
            /// already under the key.
            /// </summary>
            public OFFERRow NewOFFERRow() => (OFFERRow)NewRow();
            public void AddOFFERRow(OFFERRow row) => Rows.Add(row);
        }

        public partial class OFFERRow : TypedDataRow
        {
            internal OFFERRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The string given to GetValue and to the indexer in each property must equal a name
            /// declared in InitClass. A misspelling is only caught at run time, when the DataRow
            /// indexer throws ArgumentException.
            /// </summary>
            public int OFFER_NO { get => GetValue<int>("OFFER_NO"); set => this["OFFER_NO"] = value; }
            public int CUSTOMER_NO { get => GetValue<int>("CUSTOMER_NO"); set => this["CUSTOMER_NO"] = value; }
            public int REF_CUSTOMER_NO { get => GetValue<int>("REF_CUSTOMER_NO"); set => this["REF_CUSTOMER_NO"] = value; }
            public int AGENT_EMPS_NO { get => GetValue<int>("AGENT_EMPS_NO"); set => this["AGENT_EMPS_NO"] = value; }
            public DateTime OFFER_DATE { get => GetValue<DateTime>("OFFER_DATE"); set => this["OFFER_DATE"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public DateTime STATUS_CHANGE_DATE { get => GetValue<DateTime>("STATUS_CHANGE_DATE"); set => this["STATUS_CHANGE_DATE"] = value; }
            public int STATUS_CHANGE_USER_NO { get => GetValue<int>("STATUS_CHANGE_USER_NO"); set => this["STATUS_CHANGE_USER_NO"] = value; }
            public short TUITION_INSTALLMENTS_TYPE { get => GetValue<short>("TUITION_INSTALLMENTS_TYPE"); set => this["TUITION_INSTALLMENTS_TYPE"] = value; }
            public string TUITION_INSTALLMENTS_DATA { get => GetValue<string>("TUITION_INSTALLMENTS_DATA"); set => this["TUITION_INSTALLMENTS_DATA"] = value; }
            public short OTHER_INSTALLMENTS_TYPE { get => GetValue<short>("OTHER_INSTALLMENTS_TYPE"); set => this["OTHER_INSTALLMENTS_TYPE"] = value; }
            public string OTHER_INSTALLMENTS_DATA { get => GetValue<string>("OTHER_INSTALLMENTS_DATA"); set => this["OTHER_INSTALLMENTS_DATA"] = value; }
            public bool IsOFFER_NONull() => IsNull("OFFER_NO");
            public bool IsCUSTOMER_NONull() => IsNull("CUSTOMER_NO");
            public void SetCUSTOMER_NONull() => this["CUSTOMER_NO"] = Convert.DBNull;
            public bool IsREF_CUSTOMER_NONull() => IsNull("REF_CUSTOMER_NO");
            public void SetREF_CUSTOMER_NONull() => this["REF_CUSTOMER_NO"] = Convert.DBNull;
            public bool IsAGENT_EMPS_NONull() => IsNull("AGENT_EMPS_NO");
            public void SetAGENT_EMPS_NONull() => this["AGENT_EMPS_NO"] = Convert.DBNull;
            public bool IsUSER_NONull() => IsNull("USER_NO");
            public bool IsSTATUS_CHANGE_DATENull() => IsNull("STATUS_CHANGE_DATE");
            public bool IsSTATUS_CHANGE_USER_NONull() => IsNull("STATUS_CHANGE_USER_NO");
            public bool IsTUITION_INSTALLMENTS_TYPENull() => IsNull("TUITION_INSTALLMENTS_TYPE");
            public void SetTUITION_INSTALLMENTS_TYPENull() => this["TUITION_INSTALLMENTS_TYPE"] = Convert.DBNull;
            public bool IsTUITION_INSTALLMENTS_DATANull() => IsNull("TUITION_INSTALLMENTS_DATA");
            public void SetTUITION_INSTALLMENTS_DATANull() => this["TUITION_INSTALLMENTS_DATA"] = Convert.DBNull;
            public bool IsOTHER_INSTALLMENTS_TYPENull() => IsNull("OTHER_INSTALLMENTS_TYPE");
            public void SetOTHER_INSTALLMENTS_TYPENull() => this["OTHER_INSTALLMENTS_TYPE"] = Convert.DBNull;
            public bool IsOTHER_INSTALLMENTS_DATANull() => IsNull("OTHER_INSTALLMENTS_DATA");
            public void SetOTHER_INSTALLMENTS_DATANull() => this["OTHER_INSTALLMENTS_DATA"] = Convert.DBNull;
            /// <summary>
            /// Follows FK_OFFER_ITEM_OFFER to the OFFER_ITEM rows whose OFFER_NO equals this row's.
            /// Only rows in the same data set are found, so items must first be filled into this
            /// OfferDetail's OFFER_ITEM table.
            /// </summary>
            public OFFER_ITEMRow[] GetOFFER_ITEMRows() => ChildRows<OFFER_ITEMRow>("FK_OFFER_ITEM_OFFER");

            /// <summary>CREATE_DATE, stored in UTC, in local time.</summary>
            public DateTime CREATE_DATELocal { get => DateTime.SpecifyKind(CREATE_DATE, DateTimeKind.Utc).ToLocalTime(); set => CREATE_DATE = value.ToUniversalTime(); }
            /// <summary>STATUS_CHANGE_DATE, stored in UTC, in local time; null when not set.</summary>
            public DateTime? STATUS_CHANGE_DATELocal
            {
                // Tests IsNull first, so a DBNull STATUS_CHANGE_DATE returns null and never
                // reaches the GetValue in STATUS_CHANGE_DATE. A set value gets the same
                // UTC-to-local conversion as CREATE_DATELocal.
                get => IsNull("STATUS_CHANGE_DATE") ? (DateTime?)null : DateTime.SpecifyKind(STATUS_CHANGE_DATE, DateTimeKind.Utc).ToLocalTime();
                // Null writes DBNull.Value and so clears the column; a value is converted with
                // ToUniversalTime first. The object cast lets both branches of the conditional
                // share one type.
                set => this["STATUS_CHANGE_DATE"] = value.HasValue ? (object)value.Value.ToUniversalTime() : DBNull.Value;
            }
        }

        public partial class OFFER_INSTALMENTDataTable : TypedDataTable<OFFER_INSTALMENTRow>
        {
            public OFFER_INSTALMENTDataTable() : base("OFFER_INSTALMENT") { }

            protected override void InitClass()
            {
                // OFFER_INSTALMENT_NO is the key column, passed with the same true flag that
                // TableCommands receives for OFFER_INSTALMENT.
                Key(true, Column("OFFER_INSTALMENT_NO", typeof(int)));
                // OFFER_ITEM_NO is the child column of FK_OFFER_INST_OFFER_ITEM. With constraints
                // enforced, a non-null value must match an OFFER_ITEM row in the same data set, or
                // adding the row throws InvalidConstraintException.
                Column("OFFER_ITEM_NO", typeof(int));
                Column("DUE_DATE", typeof(DateTime));
                Column("AMOUNT", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
                // AMOUNT, TAX_AMOUNT and COMMISSION_AMOUNT have the same names and decimal type as
                // money columns of OFFER_ITEM.
                Column("COMMISSION_AMOUNT", typeof(decimal));
                Column("CREATE_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OFFER_INSTALMENTRow(builder);

            public DataColumn OFFER_INSTALMENT_NOColumn => Columns["OFFER_INSTALMENT_NO"];
            public DataColumn OFFER_ITEM_NOColumn => Columns["OFFER_ITEM_NO"];
            public DataColumn DUE_DATEColumn => Columns["DUE_DATE"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn COMMISSION_AMOUNTColumn => Columns["COMMISSION_AMOUNT"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];

            /// <summary>
            /// A new instalment stays detached until AddOFFER_INSTALMENTRow. Set its OFFER_ITEM_NO,
            /// or its OFFER_ITEMRow, to an item already in OFFER_ITEM before adding it, so that it
            /// passes the foreign key check.
            /// </summary>
            public OFFER_INSTALMENTRow NewOFFER_INSTALMENTRow() => (OFFER_INSTALMENTRow)NewRow();
            public void AddOFFER_INSTALMENTRow(OFFER_INSTALMENTRow row) => Rows.Add(row);
        }

        public partial class OFFER_INSTALMENTRow : TypedDataRow
        {
            internal OFFER_INSTALMENTRow(DataRowBuilder builder) : base(builder) { }

            public int OFFER_INSTALMENT_NO { get => GetValue<int>("OFFER_INSTALMENT_NO"); set => this["OFFER_INSTALMENT_NO"] = value; }
            public int OFFER_ITEM_NO { get => GetValue<int>("OFFER_ITEM_NO"); set => this["OFFER_ITEM_NO"] = value; }
            public DateTime DUE_DATE { get => GetValue<DateTime>("DUE_DATE"); set => this["DUE_DATE"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public decimal COMMISSION_AMOUNT { get => GetValue<decimal>("COMMISSION_AMOUNT"); set => this["COMMISSION_AMOUNT"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public bool IsOFFER_ITEM_NONull() => IsNull("OFFER_ITEM_NO");
            public bool IsDUE_DATENull() => IsNull("DUE_DATE");
            /// <summary>
            /// The getter follows FK_OFFER_INST_OFFER_ITEM to the owning item. The setter calls
            /// SetParentRow, which copies the item's OFFER_ITEM_NO into this row; passing null sets
            /// OFFER_ITEM_NO to DBNull.
            /// </summary>
            public OFFER_ITEMRow OFFER_ITEMRow { get => ParentRow<OFFER_ITEMRow>("FK_OFFER_INST_OFFER_ITEM"); set => SetParentRow(value, Table.ParentRelations["FK_OFFER_INST_OFFER_ITEM"]); }

            /// <summary>CREATE_DATE, stored in UTC, in local time.</summary>
            public DateTime CREATE_DATELocal { get => DateTime.SpecifyKind(CREATE_DATE, DateTimeKind.Utc).ToLocalTime(); set => CREATE_DATE = value.ToUniversalTime(); }
        }

        public partial class OFFER_ITEMDataTable : TypedDataTable<OFFER_ITEMRow>
        {
            public OFFER_ITEMDataTable() : base("OFFER_ITEM") { }

            protected override void InitClass()
            {
                // OFFER_ITEM_NO is both this table's key and the parent column of
                // FK_OFFER_INST_OFFER_ITEM. Under that foreign key's Cascade update rule, when an
                // item's number changes, such as when an insert gives it the database's number,
                // its instalment rows take the new value too.
                Key(true, Column("OFFER_ITEM_NO", typeof(int)));
                // OFFER_NO ties the item to its offer through FK_OFFER_ITEM_OFFER; set it, or the
                // OFFERRow property, before Update so the item is stored with the right offer
                // number.
                Column("OFFER_NO", typeof(int));
                Column("PRODUCT_NO", typeof(int));
                Column("PRODUCT_TYPE_NO", typeof(int));
                // GROUP_NO and DisplayOrder are the sort keys of the OFFER_ITEM query, so items
                // arrive grouped and then in display order within each group. GROUP_NO is a short
                // and DisplayOrder an int.
                Column("GROUP_NO", typeof(short));
                Column("DisplayOrder", typeof(int));
                Column("DESCRIPTION", typeof(string));
                Column("NOTES", typeof(string));
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                Column("PERIOD_LENGTH", typeof(short));
                Column("MODULE_COUNT", typeof(short));
                Column("AMOUNT", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
                Column("DISC_AMOUNT", typeof(decimal));
                Column("DISC_TAX_AMOUNT", typeof(decimal));
                Column("COMMISSION_AMOUNT", typeof(decimal));
                Column("AGENT_COMMISSION_NO", typeof(int));
                Column("PROVIDER_CUSTOMER_NO", typeof(int));
                Column("CREATE_DATE", typeof(DateTime));
                // CUSTOM_1 to CUSTOM_4 and ENROL_CUSTOM_1 to ENROL_CUSTOM_10 are free strings sent
                // as NVarChar. Among them, only CUSTOM_3 has null helpers.
                Column("CUSTOM_1", typeof(string));
                Column("CUSTOM_2", typeof(string));
                Column("CUSTOM_3", typeof(string));
                Column("CUSTOM_4", typeof(string));
                Column("ENROL_CUSTOM_1", typeof(string));
                Column("ENROL_CUSTOM_2", typeof(string));
                Column("ENROL_CUSTOM_3", typeof(string));
                Column("ENROL_CUSTOM_4", typeof(string));
                Column("ENROL_CUSTOM_5", typeof(string));
                Column("ENROL_CUSTOM_6", typeof(string));
                Column("ENROL_CUSTOM_7", typeof(string));
                Column("ENROL_CUSTOM_8", typeof(string));
                Column("ENROL_CUSTOM_9", typeof(string));
                Column("ENROL_CUSTOM_10", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OFFER_ITEMRow(builder);

            public DataColumn OFFER_ITEM_NOColumn => Columns["OFFER_ITEM_NO"];
            public DataColumn OFFER_NOColumn => Columns["OFFER_NO"];
            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn PRODUCT_TYPE_NOColumn => Columns["PRODUCT_TYPE_NO"];
            public DataColumn GROUP_NOColumn => Columns["GROUP_NO"];
            public DataColumn DisplayOrderColumn => Columns["DisplayOrder"];
            public DataColumn DESCRIPTIONColumn => Columns["DESCRIPTION"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn PERIOD_LENGTHColumn => Columns["PERIOD_LENGTH"];
            public DataColumn MODULE_COUNTColumn => Columns["MODULE_COUNT"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn DISC_AMOUNTColumn => Columns["DISC_AMOUNT"];
            public DataColumn DISC_TAX_AMOUNTColumn => Columns["DISC_TAX_AMOUNT"];
            public DataColumn COMMISSION_AMOUNTColumn => Columns["COMMISSION_AMOUNT"];
            public DataColumn AGENT_COMMISSION_NOColumn => Columns["AGENT_COMMISSION_NO"];
            public DataColumn PROVIDER_CUSTOMER_NOColumn => Columns["PROVIDER_CUSTOMER_NO"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn CUSTOM_1Column => Columns["CUSTOM_1"];
            public DataColumn CUSTOM_2Column => Columns["CUSTOM_2"];
            public DataColumn CUSTOM_3Column => Columns["CUSTOM_3"];
            public DataColumn CUSTOM_4Column => Columns["CUSTOM_4"];
            public DataColumn ENROL_CUSTOM_1Column => Columns["ENROL_CUSTOM_1"];
            public DataColumn ENROL_CUSTOM_2Column => Columns["ENROL_CUSTOM_2"];
            public DataColumn ENROL_CUSTOM_3Column => Columns["ENROL_CUSTOM_3"];
            public DataColumn ENROL_CUSTOM_4Column => Columns["ENROL_CUSTOM_4"];
            public DataColumn ENROL_CUSTOM_5Column => Columns["ENROL_CUSTOM_5"];
            public DataColumn ENROL_CUSTOM_6Column => Columns["ENROL_CUSTOM_6"];
            public DataColumn ENROL_CUSTOM_7Column => Columns["ENROL_CUSTOM_7"];
            public DataColumn ENROL_CUSTOM_8Column => Columns["ENROL_CUSTOM_8"];
            public DataColumn ENROL_CUSTOM_9Column => Columns["ENROL_CUSTOM_9"];
            public DataColumn ENROL_CUSTOM_10Column => Columns["ENROL_CUSTOM_10"];

            /// <summary>
            /// Creating and attaching are separate steps, so every column, OFFER_NO included, can
            /// be set while the row is still detached. FindByOFFER_ITEM_NO returns null when no
            /// item has that number.
            /// </summary>
            public OFFER_ITEMRow NewOFFER_ITEMRow() => (OFFER_ITEMRow)NewRow();
            public void AddOFFER_ITEMRow(OFFER_ITEMRow row) => Rows.Add(row);
            public OFFER_ITEMRow FindByOFFER_ITEM_NO(int OFFER_ITEM_NO) => (OFFER_ITEMRow)Rows.Find(new object[] { OFFER_ITEM_NO });
        }

        public partial class OFFER_ITEMRow : TypedDataRow
        {
            internal OFFER_ITEMRow(DataRowBuilder builder) : base(builder) { }

            public int OFFER_ITEM_NO { get => GetValue<int>("OFFER_ITEM_NO"); set => this["OFFER_ITEM_NO"] = value; }
            public int OFFER_NO { get => GetValue<int>("OFFER_NO"); set => this["OFFER_NO"] = value; }
            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public int PRODUCT_TYPE_NO { get => GetValue<int>("PRODUCT_TYPE_NO"); set => this["PRODUCT_TYPE_NO"] = value; }
            public short GROUP_NO { get => GetValue<short>("GROUP_NO"); set => this["GROUP_NO"] = value; }
            public int DisplayOrder { get => GetValue<int>("DisplayOrder"); set => this["DisplayOrder"] = value; }
            public string DESCRIPTION { get => GetValue<string>("DESCRIPTION"); set => this["DESCRIPTION"] = value; }
            /// <summary>
            /// Unlike most string properties, NOTES is read with an as-cast, so a DBNull cell reads
            /// as null without going through GetValue.
            /// </summary>
            public string NOTES { get => this["NOTES"] as string; set => this["NOTES"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public short PERIOD_LENGTH { get => GetValue<short>("PERIOD_LENGTH"); set => this["PERIOD_LENGTH"] = value; }
            public short MODULE_COUNT { get => GetValue<short>("MODULE_COUNT"); set => this["MODULE_COUNT"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public decimal DISC_AMOUNT { get => GetValue<decimal>("DISC_AMOUNT"); set => this["DISC_AMOUNT"] = value; }
            public decimal DISC_TAX_AMOUNT { get => GetValue<decimal>("DISC_TAX_AMOUNT"); set => this["DISC_TAX_AMOUNT"] = value; }
            public decimal COMMISSION_AMOUNT { get => GetValue<decimal>("COMMISSION_AMOUNT"); set => this["COMMISSION_AMOUNT"] = value; }
            public int AGENT_COMMISSION_NO { get => GetValue<int>("AGENT_COMMISSION_NO"); set => this["AGENT_COMMISSION_NO"] = value; }
            public int PROVIDER_CUSTOMER_NO { get => GetValue<int>("PROVIDER_CUSTOMER_NO"); set => this["PROVIDER_CUSTOMER_NO"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public string CUSTOM_1 { get => GetValue<string>("CUSTOM_1"); set => this["CUSTOM_1"] = value; }
            public string CUSTOM_2 { get => GetValue<string>("CUSTOM_2"); set => this["CUSTOM_2"] = value; }
            public string CUSTOM_3 { get => GetValue<string>("CUSTOM_3"); set => this["CUSTOM_3"] = value; }
            public string CUSTOM_4 { get => GetValue<string>("CUSTOM_4"); set => this["CUSTOM_4"] = value; }
            public string ENROL_CUSTOM_1 { get => GetValue<string>("ENROL_CUSTOM_1"); set => this["ENROL_CUSTOM_1"] = value; }
            public string ENROL_CUSTOM_2 { get => GetValue<string>("ENROL_CUSTOM_2"); set => this["ENROL_CUSTOM_2"] = value; }
            public string ENROL_CUSTOM_3 { get => GetValue<string>("ENROL_CUSTOM_3"); set => this["ENROL_CUSTOM_3"] = value; }
            public string ENROL_CUSTOM_4 { get => GetValue<string>("ENROL_CUSTOM_4"); set => this["ENROL_CUSTOM_4"] = value; }
            public string ENROL_CUSTOM_5 { get => GetValue<string>("ENROL_CUSTOM_5"); set => this["ENROL_CUSTOM_5"] = value; }
            public string ENROL_CUSTOM_6 { get => GetValue<string>("ENROL_CUSTOM_6"); set => this["ENROL_CUSTOM_6"] = value; }
            public string ENROL_CUSTOM_7 { get => GetValue<string>("ENROL_CUSTOM_7"); set => this["ENROL_CUSTOM_7"] = value; }
            public string ENROL_CUSTOM_8 { get => GetValue<string>("ENROL_CUSTOM_8"); set => this["ENROL_CUSTOM_8"] = value; }
            public string ENROL_CUSTOM_9 { get => GetValue<string>("ENROL_CUSTOM_9"); set => this["ENROL_CUSTOM_9"] = value; }
            public string ENROL_CUSTOM_10 { get => GetValue<string>("ENROL_CUSTOM_10"); set => this["ENROL_CUSTOM_10"] = value; }
            public bool IsOFFER_ITEM_NONull() => IsNull("OFFER_ITEM_NO");
            public bool IsOFFER_NONull() => IsNull("OFFER_NO");
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsDESCRIPTIONNull() => IsNull("DESCRIPTION");
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
            public bool IsPERIOD_LENGTHNull() => IsNull("PERIOD_LENGTH");
            public void SetPERIOD_LENGTHNull() => this["PERIOD_LENGTH"] = Convert.DBNull;
            public bool IsMODULE_COUNTNull() => IsNull("MODULE_COUNT");
            public void SetMODULE_COUNTNull() => this["MODULE_COUNT"] = Convert.DBNull;
            public bool IsAGENT_COMMISSION_NONull() => IsNull("AGENT_COMMISSION_NO");
            public void SetAGENT_COMMISSION_NONull() => this["AGENT_COMMISSION_NO"] = Convert.DBNull;
            public bool IsPROVIDER_CUSTOMER_NONull() => IsNull("PROVIDER_CUSTOMER_NO");
            public bool IsCUSTOM_3Null() => IsNull("CUSTOM_3");
            public void SetCUSTOM_3Null() => this["CUSTOM_3"] = Convert.DBNull;
            /// <summary>
            /// Getter and setter both use the FK_OFFER_ITEM_OFFER name. Setting an OFFERRow copies
            /// its OFFER_NO into this item, and reading finds the OFFER row in the same data set
            /// with this item's OFFER_NO.
            /// </summary>
            public OFFERRow OFFERRow { get => ParentRow<OFFERRow>("FK_OFFER_ITEM_OFFER"); set => SetParentRow(value, Table.ParentRelations["FK_OFFER_ITEM_OFFER"]); }
            /// <summary>
            /// Lists this item's instalments through FK_OFFER_INST_OFFER_ITEM. These are the rows
            /// that the relation's Cascade rules delete with the item, and accept or reject with
            /// it.
            /// </summary>
            public OFFER_INSTALMENTRow[] GetOFFER_INSTALMENTRows() => ChildRows<OFFER_INSTALMENTRow>("FK_OFFER_INST_OFFER_ITEM");

            /// <summary>CREATE_DATE, stored in UTC, in local time.</summary>
            public DateTime CREATE_DATELocal { get => DateTime.SpecifyKind(CREATE_DATE, DateTimeKind.Utc).ToLocalTime(); set => CREATE_DATE = value.ToUniversalTime(); }
        }

        public partial class P_GET_ENROL_FOR_OFFERDataTable : TypedDataTable<P_GET_ENROL_FOR_OFFERRow>
        {
            public P_GET_ENROL_FOR_OFFERDataTable() : base("P_GET_ENROL_FOR_OFFER") { }

            protected override void InitClass()
            {
                // ENROL_NO is the only column with a null check; its name matches the @ENROL_NO
                // argument of P_CONVERT_OFFER in QueriesTableAdapter.
                Column("ENROL_NO", typeof(int));
                Column("CRT_TYPE", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_ENROL_FOR_OFFERRow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn CRT_TYPEColumn => Columns["CRT_TYPE"];
        }

        public partial class P_GET_ENROL_FOR_OFFERRow : TypedDataRow
        {
            internal P_GET_ENROL_FOR_OFFERRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int CRT_TYPE { get => GetValue<int>("CRT_TYPE"); set => this["CRT_TYPE"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
        }

        public partial class P_GET_OFFER_AGENT_INFODataTable : TypedDataTable<P_GET_OFFER_AGENT_INFORow>
        {
            public P_GET_OFFER_AGENT_INFODataTable() : base("P_GET_OFFER_AGENT_INFO") { }

            protected override void InitClass()
            {
                Column("AGENT_NO", typeof(int));
                Column("AGENT_NAME", typeof(string));
                Column("CODE", typeof(string));
                Column("MM_NAME", typeof(string));
                Column("NOTES", typeof(string));
                Column("G_LOCAL", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_OFFER_AGENT_INFORow(builder);

            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn MM_NAMEColumn => Columns["MM_NAME"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn G_LOCALColumn => Columns["G_LOCAL"];
        }

        public partial class P_GET_OFFER_AGENT_INFORow : TypedDataRow
        {
            internal P_GET_OFFER_AGENT_INFORow(DataRowBuilder builder) : base(builder) { }

            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            /// <summary>
            /// CODE, MM_NAME and NOTES use as-casts, so a DBNull cell reads as null. AGENT_NAME and
            /// G_LOCAL go through GetValue and have IsAGENT_NAMENull and IsG_LOCALNull to test
            /// first.
            /// </summary>
            public string CODE { get => this["CODE"] as string; set => this["CODE"] = value; }
            public string MM_NAME { get => this["MM_NAME"] as string; set => this["MM_NAME"] = value; }
            public string NOTES { get => this["NOTES"] as string; set => this["NOTES"] = value; }
            public bool G_LOCAL { get => GetValue<bool>("G_LOCAL"); set => this["G_LOCAL"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsG_LOCALNull() => IsNull("G_LOCAL");
        }

        public partial class P_GET_OFFER_STUDENT_INFODataTable : TypedDataTable<P_GET_OFFER_STUDENT_INFORow>
        {
            public P_GET_OFFER_STUDENT_INFODataTable() : base("P_GET_OFFER_STUDENT_INFO") { }

            protected override void InitClass()
            {
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_OFFER_STUDENT_INFORow(builder);

            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
        }

        public partial class P_GET_OFFER_STUDENT_INFORow : TypedDataRow
        {
            internal P_GET_OFFER_STUDENT_INFORow(DataRowBuilder builder) : base(builder) { }

            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            /// <summary>
            /// MNAME uses an as-cast, so a DBNull cell comes back as null. STUD_NO_TEXT, FNAME and
            /// LNAME go through GetValue, each with its own null check.
            /// </summary>
            public string MNAME { get => this["MNAME"] as string; set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
        }

        public partial class P_GET_STUDENT_NAME_CUST_NODataTable : TypedDataTable<P_GET_STUDENT_NAME_CUST_NORow>
        {
            public P_GET_STUDENT_NAME_CUST_NODataTable() : base("P_GET_STUDENT_NAME_CUST_NO") { }

            protected override void InitClass()
            {
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_STUDENT_NAME_CUST_NORow(builder);

            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
        }

        public partial class P_GET_STUDENT_NAME_CUST_NORow : TypedDataRow
        {
            internal P_GET_STUDENT_NAME_CUST_NORow(DataRowBuilder builder) : base(builder) { }

            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
        }

        public partial class P_LIST_AGENT_COMMISSION_NEWDataTable : TypedDataTable<P_LIST_AGENT_COMMISSION_NEWRow>
        {
            public P_LIST_AGENT_COMMISSION_NEWDataTable() : base("P_LIST_AGENT_COMMISSION_NEW") { }

            protected override void InitClass()
            {
                // AGENT_COMMISSION_NO is the key and shares its name with
                // OFFER_ITEM.AGENT_COMMISSION_NO and with the argument of
                // P_SET_COMMISSION_TAX_OPTION. No relation links it to OFFER_ITEM, so an item is
                // matched to its commission row through FindByAGENT_COMMISSION_NO.
                Key(false, Column("AGENT_COMMISSION_NO", typeof(int)));
                Column("CRT_NO", typeof(int));
                // RATE_AMOUNT and RATE_PERCENT are both decimal, and each can be null, with its
                // own check and reset helper.
                Column("RATE_AMOUNT", typeof(decimal));
                Column("RATE_PERCENT", typeof(decimal));
                // TAX_OPTION is a short, the same type P_SET_COMMISSION_TAX_OPTION takes, so a
                // row's value can be passed there without conversion.
                Column("TAX_OPTION", typeof(short));
                Column("APPLY_BEFORE_TAX", typeof(bool));
                Column("IsDefault", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_AGENT_COMMISSION_NEWRow(builder);

            public DataColumn AGENT_COMMISSION_NOColumn => Columns["AGENT_COMMISSION_NO"];
            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn RATE_AMOUNTColumn => Columns["RATE_AMOUNT"];
            public DataColumn RATE_PERCENTColumn => Columns["RATE_PERCENT"];
            public DataColumn TAX_OPTIONColumn => Columns["TAX_OPTION"];
            public DataColumn APPLY_BEFORE_TAXColumn => Columns["APPLY_BEFORE_TAX"];
            public DataColumn IsDefaultColumn => Columns["IsDefault"];
            /// <summary>
            /// Returns null when no row has that number, so check the result before reading rates
            /// from it.
            /// </summary>
            public P_LIST_AGENT_COMMISSION_NEWRow FindByAGENT_COMMISSION_NO(int AGENT_COMMISSION_NO) => (P_LIST_AGENT_COMMISSION_NEWRow)Rows.Find(new object[] { AGENT_COMMISSION_NO });
        }

        public partial class P_LIST_AGENT_COMMISSION_NEWRow : TypedDataRow
        {
            internal P_LIST_AGENT_COMMISSION_NEWRow(DataRowBuilder builder) : base(builder) { }

            public int AGENT_COMMISSION_NO { get => GetValue<int>("AGENT_COMMISSION_NO"); set => this["AGENT_COMMISSION_NO"] = value; }
            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public decimal RATE_AMOUNT { get => GetValue<decimal>("RATE_AMOUNT"); set => this["RATE_AMOUNT"] = value; }
            public decimal RATE_PERCENT { get => GetValue<decimal>("RATE_PERCENT"); set => this["RATE_PERCENT"] = value; }
            public short TAX_OPTION { get => GetValue<short>("TAX_OPTION"); set => this["TAX_OPTION"] = value; }
            public bool APPLY_BEFORE_TAX { get => GetValue<bool>("APPLY_BEFORE_TAX"); set => this["APPLY_BEFORE_TAX"] = value; }
            public bool IsDefault { get => GetValue<bool>("IsDefault"); set => this["IsDefault"] = value; }
            public bool IsAGENT_COMMISSION_NONull() => IsNull("AGENT_COMMISSION_NO");
            public void SetAGENT_COMMISSION_NONull() => this["AGENT_COMMISSION_NO"] = Convert.DBNull;
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsRATE_AMOUNTNull() => IsNull("RATE_AMOUNT");
            public void SetRATE_AMOUNTNull() => this["RATE_AMOUNT"] = Convert.DBNull;
            public bool IsRATE_PERCENTNull() => IsNull("RATE_PERCENT");
            public void SetRATE_PERCENTNull() => this["RATE_PERCENT"] = Convert.DBNull;
            public bool IsTAX_OPTIONNull() => IsNull("TAX_OPTION");
        }
    }
}

namespace SelnoVel.Stars.DataSets.OfferDetailTableAdapters
{
    public partial class AGENT_EMPSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT EMP_NO, AGENT_NO, FIRST_NAME + ' ' + LAST_NAME AS FullName, EMAIL FROM AGENT_EMPS WHERE AGENT_NO = @AGENT_NO AND (STATUS_NO = 1 OR EMP_NO = @EMP_NO) ORDER BY FIRST_NAME, LAST_NAME", P("@AGENT_NO", SqlDbType.Int), P("@EMP_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// EMP_NO is nullable. If a null reaches the query as SQL NULL, EMP_NO = NULL is never
        /// true, and only rows with STATUS_NO = 1 come back.
        /// </summary>
        public virtual int Fill(OfferDetail.AGENT_EMPSDataTable dataTable, int AGENT_NO, int? EMP_NO) => FillWith(0, dataTable, AGENT_NO, EMP_NO);
        public virtual OfferDetail.AGENT_EMPSDataTable GetData(int AGENT_NO, int? EMP_NO) => GetDataWith<OfferDetail.AGENT_EMPSDataTable>(0, AGENT_NO, EMP_NO);
    }

    public partial class GetProductAutoIncludesTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.GetProductAutoIncludes", P("@PRODUCT_NO", SqlDbType.Int), P("@QTY", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@COURSE_WEEKS", SqlDbType.Int), P("@COURSE_MODULES", SqlDbType.Int)),
        };

        /// <summary>
        /// PRODUCT_NO is required, while quantity, date range and course length are nullable. All
        /// six go in the parameter order declared for dbo.GetProductAutoIncludes.
        /// </summary>
        public virtual OfferDetail.GetProductAutoIncludesDataTable GetData(int PRODUCT_NO, int? QTY, DateTime? FROM_DATE, DateTime? TO_DATE, int? COURSE_WEEKS, int? COURSE_MODULES) => GetDataWith<OfferDetail.GetProductAutoIncludesDataTable>(0, PRODUCT_NO, QTY, FROM_DATE, TO_DATE, COURSE_WEEKS, COURSE_MODULES);
    }

    public partial class OFFERTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Selects the columns InitClass declares, in the same order, filtered on OFFER_NO, so Fill
        /// loads the offer with that number.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT OFFER_NO, CUSTOMER_NO, REF_CUSTOMER_NO, AGENT_EMPS_NO, OFFER_DATE, STATUS_NO, USER_NO, CREATE_DATE, STATUS_CHANGE_DATE, STATUS_CHANGE_USER_NO, TUITION_INSTALLMENTS_TYPE, TUITION_INSTALLMENTS_DATA, OTHER_INSTALLMENTS_TYPE, OTHER_INSTALLMENTS_DATA FROM OFFER WHERE OFFER_NO = @OFFER_NO", P("@OFFER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Gives the adapter the OFFER table name, its key column OFFER_NO, a true flag and every
        /// column with its SqlDbType. Each entry must name a column declared in InitClass with a
        /// matching type: int to Int, short to SmallInt, DateTime to DateTime, string to NVarChar.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "OFFER", "OFFER_NO", true,
            ("OFFER_NO", SqlDbType.Int), ("CUSTOMER_NO", SqlDbType.Int), ("REF_CUSTOMER_NO", SqlDbType.Int), ("AGENT_EMPS_NO", SqlDbType.Int), ("OFFER_DATE", SqlDbType.DateTime), ("STATUS_NO", SqlDbType.Int), ("USER_NO", SqlDbType.Int), ("CREATE_DATE", SqlDbType.DateTime), ("STATUS_CHANGE_DATE", SqlDbType.DateTime), ("STATUS_CHANGE_USER_NO", SqlDbType.Int), ("TUITION_INSTALLMENTS_TYPE", SqlDbType.SmallInt), ("TUITION_INSTALLMENTS_DATA", SqlDbType.NVarChar), ("OTHER_INSTALLMENTS_TYPE", SqlDbType.SmallInt), ("OTHER_INSTALLMENTS_DATA", SqlDbType.NVarChar));

        /// <summary>
        /// Only rows in the OFFER table of an OfferDetail take part in FK_OFFER_ITEM_OFFER, so fill
        /// that table when items need to reach their offer.
        /// </summary>
        public virtual int Fill(OfferDetail.OFFERDataTable dataTable, int OFFER_NO) => FillWith(0, dataTable, OFFER_NO);
        public virtual OfferDetail.OFFERDataTable GetData(int OFFER_NO) => GetDataWith<OfferDetail.OFFERDataTable>(0, OFFER_NO);
        /// <summary>
        /// Every overload ends in UpdateRows with rows of the OFFER table only. The OfferDetail
        /// overload writes dataSet.OFFER and leaves items and instalments to their own adapters;
        /// the single DataRow overload wraps the row in an array.
        /// </summary>
        public virtual int Update(OfferDetail.OFFERDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(OfferDetail dataSet) => UpdateRows(dataSet.OFFER);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class OFFER_INSTALMENTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT OI.OFFER_INSTALMENT_NO, OI.OFFER_ITEM_NO, OI.DUE_DATE, OI.AMOUNT, OI.TAX_AMOUNT, OI.COMMISSION_AMOUNT, OI.CREATE_DATE FROM OFFER_INSTALMENT OI INNER JOIN OFFER_ITEM I ON I.OFFER_ITEM_NO = OI.OFFER_ITEM_NO WHERE I.OFFER_NO = @OFFER_NO", P("@OFFER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Same pattern as the OFFER adapter: table OFFER_INSTALMENT, key OFFER_INSTALMENT_NO, and
        /// each money column given as Decimal to match the decimal columns in InitClass.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "OFFER_INSTALMENT", "OFFER_INSTALMENT_NO", true,
            ("OFFER_INSTALMENT_NO", SqlDbType.Int), ("OFFER_ITEM_NO", SqlDbType.Int), ("DUE_DATE", SqlDbType.DateTime), ("AMOUNT", SqlDbType.Decimal), ("TAX_AMOUNT", SqlDbType.Decimal), ("COMMISSION_AMOUNT", SqlDbType.Decimal), ("CREATE_DATE", SqlDbType.DateTime));

        /// <summary>
        /// Takes an OFFER_NO, not an OFFER_ITEM_NO, and loads every instalment of every item in
        /// that offer with one query.
        /// </summary>
        public virtual int Fill(OfferDetail.OFFER_INSTALMENTDataTable dataTable, int OFFER_NO) => FillWith(0, dataTable, OFFER_NO);
        public virtual OfferDetail.OFFER_INSTALMENTDataTable GetData(int OFFER_NO) => GetDataWith<OfferDetail.OFFER_INSTALMENTDataTable>(0, OFFER_NO);
        public virtual int Update(OfferDetail.OFFER_INSTALMENTDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(OfferDetail dataSet) => UpdateRows(dataSet.OFFER_INSTALMENT);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class OFFER_ITEMTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Uses the same OFFER_NO filter as the other offer queries, with ORDER BY GROUP_NO,
        /// DisplayOrder, so rows come into the table grouped and then in display order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT OFFER_ITEM_NO, OFFER_NO, PRODUCT_NO, PRODUCT_TYPE_NO, GROUP_NO, DisplayOrder, DESCRIPTION, NOTES, FROM_DATE, TO_DATE, PERIOD_LENGTH, MODULE_COUNT, AMOUNT, TAX_AMOUNT, DISC_AMOUNT, DISC_TAX_AMOUNT, COMMISSION_AMOUNT, AGENT_COMMISSION_NO, PROVIDER_CUSTOMER_NO, CREATE_DATE, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, ENROL_CUSTOM_1, ENROL_CUSTOM_2, ENROL_CUSTOM_3, ENROL_CUSTOM_4, ENROL_CUSTOM_5, ENROL_CUSTOM_6, ENROL_CUSTOM_7, ENROL_CUSTOM_8, ENROL_CUSTOM_9, ENROL_CUSTOM_10 FROM OFFER_ITEM WHERE OFFER_NO = @OFFER_NO ORDER BY GROUP_NO, DisplayOrder", P("@OFFER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Lists the item columns for the adapter in InitClass order. A new column must be added
        /// here, in InitClass and in the SELECT, so that all three stay in step.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "OFFER_ITEM", "OFFER_ITEM_NO", true,
            ("OFFER_ITEM_NO", SqlDbType.Int), ("OFFER_NO", SqlDbType.Int), ("PRODUCT_NO", SqlDbType.Int), ("PRODUCT_TYPE_NO", SqlDbType.Int), ("GROUP_NO", SqlDbType.SmallInt), ("DisplayOrder", SqlDbType.Int), ("DESCRIPTION", SqlDbType.NVarChar), ("NOTES", SqlDbType.NVarChar), ("FROM_DATE", SqlDbType.DateTime), ("TO_DATE", SqlDbType.DateTime), ("PERIOD_LENGTH", SqlDbType.SmallInt), ("MODULE_COUNT", SqlDbType.SmallInt), ("AMOUNT", SqlDbType.Decimal), ("TAX_AMOUNT", SqlDbType.Decimal), ("DISC_AMOUNT", SqlDbType.Decimal), ("DISC_TAX_AMOUNT", SqlDbType.Decimal), ("COMMISSION_AMOUNT", SqlDbType.Decimal), ("AGENT_COMMISSION_NO", SqlDbType.Int), ("PROVIDER_CUSTOMER_NO", SqlDbType.Int), ("CREATE_DATE", SqlDbType.DateTime), ("CUSTOM_1", SqlDbType.NVarChar), ("CUSTOM_2", SqlDbType.NVarChar), ("CUSTOM_3", SqlDbType.NVarChar), ("CUSTOM_4", SqlDbType.NVarChar), ("ENROL_CUSTOM_1", SqlDbType.NVarChar), ("ENROL_CUSTOM_2", SqlDbType.NVarChar), ("ENROL_CUSTOM_3", SqlDbType.NVarChar), ("ENROL_CUSTOM_4", SqlDbType.NVarChar), ("ENROL_CUSTOM_5", SqlDbType.NVarChar), ("ENROL_CUSTOM_6", SqlDbType.NVarChar), ("ENROL_CUSTOM_7", SqlDbType.NVarChar), ("ENROL_CUSTOM_8", SqlDbType.NVarChar), ("ENROL_CUSTOM_9", SqlDbType.NVarChar), ("ENROL_CUSTOM_10", SqlDbType.NVarChar));

        public virtual int Fill(OfferDetail.OFFER_ITEMDataTable dataTable, int OFFER_NO) => FillWith(0, dataTable, OFFER_NO);
        public virtual OfferDetail.OFFER_ITEMDataTable GetData(int OFFER_NO) => GetDataWith<OfferDetail.OFFER_ITEMDataTable>(0, OFFER_NO);
        public virtual int Update(OfferDetail.OFFER_ITEMDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(OfferDetail dataSet) => UpdateRows(dataSet.OFFER_ITEM);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class P_GET_ENROL_FOR_OFFERTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_ENROL_FOR_OFFER", P("@OFFER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// OFFER_NO is nullable here, unlike the offer queries above. The ENROL_NO and CRT_TYPE
        /// returned are read into P_GET_ENROL_FOR_OFFER.
        /// </summary>
        public virtual OfferDetail.P_GET_ENROL_FOR_OFFERDataTable GetData(int? OFFER_NO) => GetDataWith<OfferDetail.P_GET_ENROL_FOR_OFFERDataTable>(0, OFFER_NO);
    }

    public partial class P_GET_OFFER_AGENT_INFOTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Both procedures fill the same table: index 0 looks agents up by customer number and
        /// index 1 by agent number, so each must return the six columns InitClass declares.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_OFFER_AGENT_INFO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_OFFER_AGENT_INFO_BY_AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// FillByCustomerNo runs index 0 into a caller's table, while GetDataByAgentNo runs index 1
        /// and returns a table. Swapping the indexes would send a customer number to the agent
        /// procedure.
        /// </summary>
        public virtual int FillByCustomerNo(OfferDetail.P_GET_OFFER_AGENT_INFODataTable dataTable, int CUSTOMER_NO) => FillWith(0, dataTable, CUSTOMER_NO);
        public virtual OfferDetail.P_GET_OFFER_AGENT_INFODataTable GetDataByAgentNo(int AGENT_NO) => GetDataWith<OfferDetail.P_GET_OFFER_AGENT_INFODataTable>(1, AGENT_NO);
    }

    public partial class P_GET_OFFER_STUDENT_INFOTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_OFFER_STUDENT_INFO", P("@CUSTOMER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Loads STUD_NO_TEXT and the name columns for one CUSTOMER_NO into a caller's table; this
        /// adapter has no GetData.
        /// </summary>
        public virtual int FillByCustomerNo(OfferDetail.P_GET_OFFER_STUDENT_INFODataTable dataTable, int CUSTOMER_NO) => FillWith(0, dataTable, CUSTOMER_NO);
    }

    public partial class P_GET_STUDENT_NAME_CUST_NOTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_STUDENT_NAME_CUST_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Returns only FNAME and LNAME for a CUSTOMER_NO, fewer columns than
        /// P_GET_OFFER_STUDENT_INFO gives for the same argument.
        /// </summary>
        public virtual OfferDetail.P_GET_STUDENT_NAME_CUST_NODataTable GetData(int CUSTOMER_NO) => GetDataWith<OfferDetail.P_GET_STUDENT_NAME_CUST_NODataTable>(0, CUSTOMER_NO);
    }

    public partial class P_LIST_AGENT_COMMISSION_NEWTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_AGENT_COMMISSION_NEW", P("@AGENT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Fill and GetData share command 0 and AGENT_NO; their rows are what
        /// FindByAGENT_COMMISSION_NO searches.
        /// </summary>
        public virtual int Fill(OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable GetData(int AGENT_NO) => GetDataWith<OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable>(0, AGENT_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Each wrapper below picks its command by position, from 0 for the FeeRules query to 16
        /// for the COURSE_NO query at the end. A command added anywhere but the end shifts every
        /// index after it. The text queries bind their number as a parameter, not as part of the
        /// SQL string.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FeeRules FROM PRODUCT WHERE PRODUCT_NO = @PRODUCT_NO", P("@PRODUCT_NO", SqlDbType.Int)),
            Text("SELECT TAX_OPTION_NO FROM PRODUCT WHERE PRODUCT_NO = @PRODUCT_NO", P("@PRODUCT_NO", SqlDbType.Int)),
            Text("SELECT COUNTRY_NO FROM STUDENT WHERE CUSTOMER_NO = @CUSTOMER_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Procedure("dbo.P_CALCULATE_COURSE_END_DATE", P("@COURSE_NO", SqlDbType.Int), P("@ST_DATE", SqlDbType.DateTime), P("@CRSE_LEN", SqlDbType.Int)),
            Procedure("dbo.P_CONVERT_OFFER", P("@OFFER_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int), P("@GROUP_ENROL", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_HOMESTAY_OFFER_ITEM", P("@OFFER_ITEM_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_AGENT_EMAIL_CUST_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_AGENT_NAME_CUST_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_AGENT_NO_BY_CUSTOMER_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_STUD_NO_BY_CUSTOMER_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_STUDENT_EMAIL_CUST_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_USER_INIT", P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_HOMESTAY_OFFER_ITEM", P("@PROVIDER_CUSTOMER_NO", SqlDbType.Int), P("@FAM_BED_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@CUSTOMER_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@NOTES", SqlDbType.NVarChar), P("@OFFER_ITEM_NO", SqlDbType.Int)),
            Procedure("dbo.P_SET_COMMISSION_TAX_OPTION", P("@AGENT_COMMISSION_NO", SqlDbType.Int), P("@TAX_OPTION", SqlDbType.SmallInt)),
            Procedure("dbo.P_SET_OFFER_SAVED_FLAG", P("@OFFER_NO", SqlDbType.Int)),
            Procedure("dbo.P_UPDATE_HOMESTAY_OFFER_ITEM", P("@PROVIDER_CUSTOMER_NO", SqlDbType.Int), P("@FAM_BED_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@CUSTOMER_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@NOTES", SqlDbType.NVarChar), P("@OFFER_ITEM_NO", SqlDbType.Int)),
            Text("SELECT COURSE_NO FROM COURSE WHERE PRODUCT_NO = @PRODUCT_NO", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Returns the raw scalar as object with no cast, leaving the FeeRules type and any null
        /// handling to the caller.
        /// </summary>
        public virtual object GetFeeRulesForProduct(int PRODUCT_NO) => Scalar(0, PRODUCT_NO);
        /// <summary>
        /// The int? cast accepts a null result but throws if the value is DBNull or is boxed as
        /// another numeric type, such as a short.
        /// </summary>
        public virtual int? GetProductTaxOption(int PRODUCT_NO) => (int?)Scalar(1, PRODUCT_NO);
        /// <summary>
        /// Same cast rule as GetProductTaxOption: COUNTRY_NO must come back as a boxed int or as
        /// null.
        /// </summary>
        public virtual int? GetStudentCountryIdByCustomerNo(int CUSTOMER_NO) => (int?)Scalar(2, CUSTOMER_NO);
        public virtual object P_CALCULATE_COURSE_END_DATE(int? COURSE_NO, DateTime? ST_DATE, int? CRSE_LEN) => Scalar(3, COURSE_NO, ST_DATE, CRSE_LEN);
        /// <summary>
        /// Runs command 4 and returns NonQuery's int, not a number chosen by the procedure. Its
        /// ENROL_NO argument shares a name with the column that P_GET_ENROL_FOR_OFFER returns.
        /// </summary>
        public virtual int P_CONVERT_OFFER(int? OFFER_NO, int? USER_NO, int? ENROL_NO, int? GROUP_ENROL) => NonQuery(4, OFFER_NO, USER_NO, ENROL_NO, GROUP_ENROL);
        /// <summary>
        /// Deletes through the procedure by OFFER_ITEM_NO only; the matching row in an
        /// OfferDetail's OFFER_ITEM table is not touched here.
        /// </summary>
        public virtual int P_DELETE_HOMESTAY_OFFER_ITEM(int? OFFER_ITEM_NO) => NonQuery(5, OFFER_ITEM_NO);
        /// <summary>
        /// Commands 6 to 11 each take one number and return the raw scalar as object, leaving
        /// conversion and null checks to the caller.
        /// </summary>
        public virtual object P_GET_AGENT_EMAIL_CUST_NO(int? CUSTOMER_NO) => Scalar(6, CUSTOMER_NO);
        public virtual object P_GET_AGENT_NAME_CUST_NO(int? CUSTOMER_NO) => Scalar(7, CUSTOMER_NO);
        public virtual object P_GET_AGENT_NO_BY_CUSTOMER_NO(int? CUSTOMER_NO) => Scalar(8, CUSTOMER_NO);
        public virtual object P_GET_STUD_NO_BY_CUSTOMER_NO(int? CUSTOMER_NO) => Scalar(9, CUSTOMER_NO);
        public virtual object P_GET_STUDENT_EMAIL_CUST_NO(int? CUSTOMER_NO) => Scalar(10, CUSTOMER_NO);
        public virtual object P_GET_USER_INIT(int? USER_NO) => Scalar(11, USER_NO);
        /// <summary>
        /// Insert and update take the same eight arguments in the same order, with OFFER_ITEM_NO
        /// last, and differ only in command index (12 and 15). Keep the two lists in step when
        /// either procedure changes.
        /// </summary>
        public virtual int P_INSERT_HOMESTAY_OFFER_ITEM(int? PROVIDER_CUSTOMER_NO, int? FAM_BED_NO, DateTime? FROM_DATE, DateTime? TO_DATE, int? CUSTOMER_NO, int? USER_NO, string NOTES, int? OFFER_ITEM_NO) => NonQuery(12, PROVIDER_CUSTOMER_NO, FAM_BED_NO, FROM_DATE, TO_DATE, CUSTOMER_NO, USER_NO, NOTES, OFFER_ITEM_NO);
        /// <summary>
        /// TAX_OPTION is a nullable short to match its SmallInt parameter, the same type as the
        /// TAX_OPTION column of P_LIST_AGENT_COMMISSION_NEW.
        /// </summary>
        public virtual int P_SET_COMMISSION_TAX_OPTION(int? AGENT_COMMISSION_NO, short? TAX_OPTION) => NonQuery(13, AGENT_COMMISSION_NO, TAX_OPTION);
        /// <summary>
        /// Takes only OFFER_NO and returns NonQuery's int.
        /// </summary>
        public virtual int P_SET_OFFER_SAVED_FLAG(int? OFFER_NO) => NonQuery(14, OFFER_NO);
        public virtual int P_UPDATE_HOMESTAY_OFFER_ITEM(int? PROVIDER_CUSTOMER_NO, int? FAM_BED_NO, DateTime? FROM_DATE, DateTime? TO_DATE, int? CUSTOMER_NO, int? USER_NO, string NOTES, int? OFFER_ITEM_NO) => NonQuery(15, PROVIDER_CUSTOMER_NO, FAM_BED_NO, FROM_DATE, TO_DATE, CUSTOMER_NO, USER_NO, NOTES, OFFER_ITEM_NO);
        /// <summary>
        /// Index 16 is the last command. The int? cast accepts null but throws on DBNull or on a
        /// value boxed as any type other than int.
        /// </summary>
        public virtual int? GetCourseIdFromProductId(int PRODUCT_NO) => (int?)Scalar(16, PRODUCT_NO);

        /// <summary>Inserts a new offer item; its OFFER_ITEM_NO becomes the key the database gives it.</summary>
        public virtual int InsertOFFER_ITEM(OfferDetail.OFFER_ITEMRow row)
        {
            // A new OFFER_ITEMTableAdapter is made for this one write, and the using block
            // disposes it when Update returns or throws.
            using (OFFER_ITEMTableAdapter adapter = new OFFER_ITEMTableAdapter())
            {
                // Connection and Transaction are copied from this queries adapter before Update,
                // so the insert runs on the same connection and inside the same transaction as
                // this adapter's own commands.
                adapter.Connection = Connection;
                adapter.Transaction = Transaction;
                // Goes through the Update(DataRow) overload, which wraps the row in an array, and
                // passes its return value back unchanged.
                return adapter.Update(row);
            }
        }
    }
}
