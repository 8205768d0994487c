/*
 * Models eighteen stored-procedure result sets as a typed DataSet. Each nested table class
 * declares a fixed column schema in InitClass, and its NewRowFromBuilder override makes every row
 * an instance of the paired row class, whose properties read and write cells by column name. Each
 * table adapter wraps one stored procedure and either fills a table the caller passes in or
 * returns a typed table. A separate queries adapter exposes 44 procedures that return an int or an
 * untyped scalar. Every link between these layers is a string name or an array position, so a
 * rename or reorder must be repeated wherever it is spelled.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class QBIntegration : TypedDataSet
    {
        /// <summary>
        /// Hands the base the set name and one fresh instance of each of the eighteen table
        /// classes. Each table's own constructor supplies the name that the accessor properties
        /// below look up. A new table class therefore needs an instance here, a matching name in
        /// its constructor, and an accessor.
        /// </summary>
        public QBIntegration() : base("QBIntegration",
            new QB_GET_AGENT_EXTENDED_INFODataTable(),
            new QB_GET_DEBIT_ITEMSDataTable(),
            new QB_GET_DELETED_CREDITSDataTable(),
            new QB_GET_DELETED_DEBITSDataTable(),
            new QB_GET_DELETED_HS_PAYSDataTable(),
            new QB_GET_DELETED_RECEIPTSDataTable(),
            new QB_GET_DIRTY_CREDITSDataTable(),
            new QB_GET_DIRTY_DEBITSDataTable(),
            new QB_GET_DIRTY_HS_PAYSDataTable(),
            new QB_GET_DIRTY_INVOICESDataTable(),
            new QB_GET_DIRTY_RECEIPTSDataTable(),
            new QB_GET_EXISTING_RECEIPT_INVOICEDataTable(),
            new QB_GET_INVOICE_DETAILSDataTable(),
            new QB_GET_PRODUCT_EXTENDED_INFODataTable(),
            new QB_GET_RECEIPT_CREDITSDataTable(),
            new QB_GET_STUDENT_EXTENDED_INFODataTable(),
            new QB_GET_TRANSFER_CREDITSDataTable(),
            new QB_UNEARNED_FEESDataTable())
        {
        }

        /// <summary>
        /// Each accessor looks its table up by name on every access and casts it to the concrete
        /// class. The string must equal the name passed in that table class's constructor. A table
        /// of another class stored under the same name would make the explicit cast throw
        /// InvalidCastException.
        /// </summary>
        public QB_GET_AGENT_EXTENDED_INFODataTable QB_GET_AGENT_EXTENDED_INFO => (QB_GET_AGENT_EXTENDED_INFODataTable)Tables["QB_GET_AGENT_EXTENDED_INFO"];
        public QB_GET_DEBIT_ITEMSDataTable QB_GET_DEBIT_ITEMS => (QB_GET_DEBIT_ITEMSDataTable)Tables["QB_GET_DEBIT_ITEMS"];
        public QB_GET_DELETED_CREDITSDataTable QB_GET_DELETED_CREDITS => (QB_GET_DELETED_CREDITSDataTable)Tables["QB_GET_DELETED_CREDITS"];
        public QB_GET_DELETED_DEBITSDataTable QB_GET_DELETED_DEBITS => (QB_GET_DELETED_DEBITSDataTable)Tables["QB_GET_DELETED_DEBITS"];
        public QB_GET_DELETED_HS_PAYSDataTable QB_GET_DELETED_HS_PAYS => (QB_GET_DELETED_HS_PAYSDataTable)Tables["QB_GET_DELETED_HS_PAYS"];
        public QB_GET_DELETED_RECEIPTSDataTable QB_GET_DELETED_RECEIPTS => (QB_GET_DELETED_RECEIPTSDataTable)Tables["QB_GET_DELETED_RECEIPTS"];
        public QB_GET_DIRTY_CREDITSDataTable QB_GET_DIRTY_CREDITS => (QB_GET_DIRTY_CREDITSDataTable)Tables["QB_GET_DIRTY_CREDITS"];
        public QB_GET_DIRTY_DEBITSDataTable QB_GET_DIRTY_DEBITS => (QB_GET_DIRTY_DEBITSDataTable)Tables["QB_GET_DIRTY_DEBITS"];
        public QB_GET_DIRTY_HS_PAYSDataTable QB_GET_DIRTY_HS_PAYS => (QB_GET_DIRTY_HS_PAYSDataTable)Tables["QB_GET_DIRTY_HS_PAYS"];
        /// <summary>
        /// Callers who want QB_GET_DIRTY_INVOICESRow objects go through this accessor. The rows
        /// come back typed only because QB_GET_DIRTY_INVOICESDataTable overrides NewRowFromBuilder.
        /// </summary>
        public QB_GET_DIRTY_INVOICESDataTable QB_GET_DIRTY_INVOICES => (QB_GET_DIRTY_INVOICESDataTable)Tables["QB_GET_DIRTY_INVOICES"];
        public QB_GET_DIRTY_RECEIPTSDataTable QB_GET_DIRTY_RECEIPTS => (QB_GET_DIRTY_RECEIPTSDataTable)Tables["QB_GET_DIRTY_RECEIPTS"];
        public QB_GET_EXISTING_RECEIPT_INVOICEDataTable QB_GET_EXISTING_RECEIPT_INVOICE => (QB_GET_EXISTING_RECEIPT_INVOICEDataTable)Tables["QB_GET_EXISTING_RECEIPT_INVOICE"];
        public QB_GET_INVOICE_DETAILSDataTable QB_GET_INVOICE_DETAILS => (QB_GET_INVOICE_DETAILSDataTable)Tables["QB_GET_INVOICE_DETAILS"];
        public QB_GET_PRODUCT_EXTENDED_INFODataTable QB_GET_PRODUCT_EXTENDED_INFO => (QB_GET_PRODUCT_EXTENDED_INFODataTable)Tables["QB_GET_PRODUCT_EXTENDED_INFO"];
        public QB_GET_RECEIPT_CREDITSDataTable QB_GET_RECEIPT_CREDITS => (QB_GET_RECEIPT_CREDITSDataTable)Tables["QB_GET_RECEIPT_CREDITS"];
        public QB_GET_STUDENT_EXTENDED_INFODataTable QB_GET_STUDENT_EXTENDED_INFO => (QB_GET_STUDENT_EXTENDED_INFODataTable)Tables["QB_GET_STUDENT_EXTENDED_INFO"];
        public QB_GET_TRANSFER_CREDITSDataTable QB_GET_TRANSFER_CREDITS => (QB_GET_TRANSFER_CREDITSDataTable)Tables["QB_GET_TRANSFER_CREDITS"];
        /// <summary>
        /// Unlike the other seventeen table names, this one has no GET in it. The string still has
        /// to match the one in QB_UNEARNED_FEESDataTable's constructor exactly.
        /// </summary>
        public QB_UNEARNED_FEESDataTable QB_UNEARNED_FEES => (QB_UNEARNED_FEESDataTable)Tables["QB_UNEARNED_FEES"];

        public partial class QB_GET_AGENT_EXTENDED_INFODataTable : TypedDataTable<QB_GET_AGENT_EXTENDED_INFORow>
        {
            /// <summary>
            /// The name passed here is the key the dataset's QB_GET_AGENT_EXTENDED_INFO accessor
            /// looks up, so the two strings must stay identical.
            /// </summary>
            public QB_GET_AGENT_EXTENDED_INFODataTable() : base("QB_GET_AGENT_EXTENDED_INFO") { }

            /// <summary>
            /// Declares ten columns, every one typed string, so no property of this table's rows
            /// converts to a number or a date. The base hook receives each name with its CLR type.
            /// These names are also the keys used by the column accessors and row properties below,
            /// so a rename must touch all three places.
            /// </summary>
            protected override void InitClass()
            {
                // Four address lines are declared here, while the student info table further down
                // has only ADDR1 to ADDR3.
                Column("ADDR1", typeof(string));
                Column("ADDR2", typeof(string));
                Column("ADDR3", typeof(string));
                Column("ADDR4", typeof(string));
                Column("COUNTRY_NAME", typeof(string));
                Column("EMAIL", typeof(string));
                Column("FAX", typeof(string));
                Column("MOBILE", typeof(string));
                Column("NOTES", typeof(string));
                Column("PH", typeof(string));
            }

            /// <summary>
            /// DataTable calls this override whenever it builds a row, including through NewRow.
            /// Returning the typed row class is what lets callers cast rows to
            /// QB_GET_AGENT_EXTENDED_INFORow and use its properties. Returning a plain DataRow here
            /// would make those casts fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_AGENT_EXTENDED_INFORow(builder);

            /// <summary>
            /// Each column accessor is expression-bodied, so it repeats the name lookup in Columns
            /// on every access instead of holding the DataColumn. A caller in a tight loop can read
            /// it once into a local.
            /// </summary>
            public DataColumn ADDR1Column => Columns["ADDR1"];
            public DataColumn ADDR2Column => Columns["ADDR2"];
            public DataColumn ADDR3Column => Columns["ADDR3"];
            public DataColumn ADDR4Column => Columns["ADDR4"];
            public DataColumn COUNTRY_NAMEColumn => Columns["COUNTRY_NAME"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn FAXColumn => Columns["FAX"];
            public DataColumn MOBILEColumn => Columns["MOBILE"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn PHColumn => Columns["PH"];
        }

        public partial class QB_GET_AGENT_EXTENDED_INFORow : TypedDataRow
        {
            /// <summary>
            /// Internal, so only code in this assembly, such as the table's NewRowFromBuilder
            /// override, constructs these rows; outside code gets them from the table.
            /// </summary>
            internal QB_GET_AGENT_EXTENDED_INFORow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The getter hands the column name to the base GetValue&lt;string&gt;, and the setter
            /// assigns through the row's string indexer. Because the name is a literal, a
            /// misspelling still compiles and shows up only at run time.
            /// </summary>
            public string ADDR1 { get => GetValue<string>("ADDR1"); set => this["ADDR1"] = value; }
            public string ADDR2 { get => GetValue<string>("ADDR2"); set => this["ADDR2"] = value; }
            public string ADDR3 { get => GetValue<string>("ADDR3"); set => this["ADDR3"] = value; }
            public string ADDR4 { get => GetValue<string>("ADDR4"); set => this["ADDR4"] = value; }
            public string COUNTRY_NAME { get => GetValue<string>("COUNTRY_NAME"); set => this["COUNTRY_NAME"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string FAX { get => GetValue<string>("FAX"); set => this["FAX"] = value; }
            public string MOBILE { get => GetValue<string>("MOBILE"); set => this["MOBILE"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public string PH { get => GetValue<string>("PH"); set => this["PH"] = value; }
            /// <summary>
            /// EMAIL is the only column of this row with a null check. For the other nine, a caller
            /// has to test through the base IsNull with the column name.
            /// </summary>
            public bool IsEMAILNull() => IsNull("EMAIL");
        }

        public partial class QB_GET_DEBIT_ITEMSDataTable : TypedDataTable<QB_GET_DEBIT_ITEMSRow>
        {
            /// <summary>
            /// The name passed here must stay equal to the string in the dataset's
            /// QB_GET_DEBIT_ITEMS accessor.
            /// </summary>
            public QB_GET_DEBIT_ITEMSDataTable() : base("QB_GET_DEBIT_ITEMS") { }

            /// <summary>
            /// Declares nineteen columns of five CLR types. DateTime covers the two ACCOM_PAY dates
            /// and decimal covers AMOUNT and TAX_AMOUNT. The numbered keys are int, QB_DIRTY is
            /// bool, and the names, codes and QB ids are strings.
            /// </summary>
            protected override void InitClass()
            {
                // ACCOM_PAY_FROM and ACCOM_PAY_TO are DateTime columns, and the row class gives
                // neither of them a null check.
                Column("ACCOM_PAY_FROM", typeof(DateTime));
                Column("ACCOM_PAY_TO", typeof(DateTime));
                // AGENT_NAME with AGENT_NO and TG_AGENT_NAME with TG_AGENT_NO form two separate
                // name-and-number pairs. The row class gives null checks to both numbers but to
                // only the first name.
                Column("AGENT_NAME", typeof(string));
                Column("AGENT_NO", typeof(int));
                // AMOUNT and TAX_AMOUNT are kept as separate decimal columns, and neither has a
                // null check in the row class.
                Column("AMOUNT", typeof(decimal));
                Column("COMPANY_NAME", typeof(string));
                Column("COMPANY_NO", typeof(int));
                // DEBIT_ITEM_NO and QB_TXNLINEID share their names with the two parameters of
                // QueriesTableAdapter.QB_ASSOCIATE_DEBIT_ITEM. DEBIT_ITEM_NO alone is the
                // parameter of QB_CLEAR_DEBIT_ITEM_DIRTY.
                Column("DEBIT_ITEM_NO", typeof(int));
                Column("FNAME", typeof(string));
                // HOMESTAY_PAY_NO is also a column of the dirty homestay pays table. Here it has
                // no null check.
                Column("HOMESTAY_PAY_NO", typeof(int));
                Column("ITEM_CODE", typeof(string));
                Column("LNAME", typeof(string));
                // QB_BILL_TXNID has no null check in the row class, unlike QB_TXNLINEID two
                // columns below.
                Column("QB_BILL_TXNID", typeof(string));
                // QB_DIRTY is a bool with no null check, so a database null here has no bool value
                // to come back as through the typed property.
                Column("QB_DIRTY", typeof(bool));
                Column("QB_TXNLINEID", typeof(string));
                Column("STUD_NO", typeof(int));
                Column("TAX_AMOUNT", typeof(decimal));
                Column("TG_AGENT_NAME", typeof(string));
                Column("TG_AGENT_NO", typeof(int));
            }

            /// <summary>
            /// Makes every row this table builds a QB_GET_DEBIT_ITEMSRow, which the typed
            /// properties depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DEBIT_ITEMSRow(builder);

            /// <summary>
            /// These accessors repeat the Columns lookup by name on each access, as in the other
            /// tables.
            /// </summary>
            public DataColumn ACCOM_PAY_FROMColumn => Columns["ACCOM_PAY_FROM"];
            public DataColumn ACCOM_PAY_TOColumn => Columns["ACCOM_PAY_TO"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn COMPANY_NAMEColumn => Columns["COMPANY_NAME"];
            public DataColumn COMPANY_NOColumn => Columns["COMPANY_NO"];
            public DataColumn DEBIT_ITEM_NOColumn => Columns["DEBIT_ITEM_NO"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn HOMESTAY_PAY_NOColumn => Columns["HOMESTAY_PAY_NO"];
            public DataColumn ITEM_CODEColumn => Columns["ITEM_CODE"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn QB_BILL_TXNIDColumn => Columns["QB_BILL_TXNID"];
            public DataColumn QB_DIRTYColumn => Columns["QB_DIRTY"];
            public DataColumn QB_TXNLINEIDColumn => Columns["QB_TXNLINEID"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn TG_AGENT_NAMEColumn => Columns["TG_AGENT_NAME"];
            public DataColumn TG_AGENT_NOColumn => Columns["TG_AGENT_NO"];
        }

        public partial class QB_GET_DEBIT_ITEMSRow : TypedDataRow
        {
            internal QB_GET_DEBIT_ITEMSRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// DateTime cannot hold null, and no IsACCOM_PAY_FROMNull exists. The row class
            /// therefore offers no typed way to tell a database null from a date for either
            /// ACCOM_PAY column.
            /// </summary>
            public DateTime ACCOM_PAY_FROM { get => GetValue<DateTime>("ACCOM_PAY_FROM"); set => this["ACCOM_PAY_FROM"] = value; }
            public DateTime ACCOM_PAY_TO { get => GetValue<DateTime>("ACCOM_PAY_TO"); set => this["ACCOM_PAY_TO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            /// <summary>
            /// AGENT_NO is the only column of this row with both a null check and a null setter.
            /// Call IsAGENT_NONull first, since the int property has no value of its own that
            /// stands for a database null.
            /// </summary>
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public string COMPANY_NAME { get => GetValue<string>("COMPANY_NAME"); set => this["COMPANY_NAME"] = value; }
            public int COMPANY_NO { get => GetValue<int>("COMPANY_NO"); set => this["COMPANY_NO"] = value; }
            public int DEBIT_ITEM_NO { get => GetValue<int>("DEBIT_ITEM_NO"); set => this["DEBIT_ITEM_NO"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public int HOMESTAY_PAY_NO { get => GetValue<int>("HOMESTAY_PAY_NO"); set => this["HOMESTAY_PAY_NO"] = value; }
            public string ITEM_CODE { get => GetValue<string>("ITEM_CODE"); set => this["ITEM_CODE"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string QB_BILL_TXNID { get => GetValue<string>("QB_BILL_TXNID"); set => this["QB_BILL_TXNID"] = value; }
            public bool QB_DIRTY { get => GetValue<bool>("QB_DIRTY"); set => this["QB_DIRTY"] = value; }
            public string QB_TXNLINEID { get => GetValue<string>("QB_TXNLINEID"); set => this["QB_TXNLINEID"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public string TG_AGENT_NAME { get => GetValue<string>("TG_AGENT_NAME"); set => this["TG_AGENT_NAME"] = value; }
            public int TG_AGENT_NO { get => GetValue<int>("TG_AGENT_NO"); set => this["TG_AGENT_NO"] = value; }
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// Convert.DBNull is DBNull.Value, so this stores a database null in AGENT_NO. It is
            /// the only way through this class to clear that column, since the int setter accepts
            /// only numbers.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsQB_TXNLINEIDNull() => IsNull("QB_TXNLINEID");
            /// <summary>
            /// STUD_NO and TG_AGENT_NO get null checks, while COMPANY_NO, DEBIT_ITEM_NO and
            /// HOMESTAY_PAY_NO do not.
            /// </summary>
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsTG_AGENT_NONull() => IsNull("TG_AGENT_NO");
        }

        public partial class QB_GET_DELETED_CREDITSDataTable : TypedDataTable<QB_GET_DELETED_CREDITSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_DELETED_CREDITS accessor.
            /// </summary>
            public QB_GET_DELETED_CREDITSDataTable() : base("QB_GET_DELETED_CREDITS") { }

            /// <summary>
            /// Declares three columns: two bool flags and the QB transaction id. QB_TXNID is the
            /// only value QueriesTableAdapter.QB_CLEAR_DELETED_CREDIT takes.
            /// </summary>
            protected override void InitClass()
            {
                // IsAgentCredit and IsCheck use mixed case, unlike the upper-case names elsewhere
                // in this set. Every literal that refers to them in this file spells them the same
                // way.
                Column("IsAgentCredit", typeof(bool));
                Column("IsCheck", typeof(bool));
                Column("QB_TXNID", typeof(string));
            }

            /// <summary>
            /// Makes each built row a QB_GET_DELETED_CREDITSRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DELETED_CREDITSRow(builder);

            public DataColumn IsAgentCreditColumn => Columns["IsAgentCredit"];
            public DataColumn IsCheckColumn => Columns["IsCheck"];
            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
        }

        public partial class QB_GET_DELETED_CREDITSRow : TypedDataRow
        {
            internal QB_GET_DELETED_CREDITSRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// IsAgentCredit exists only in this table. The deleted debits table carries IsCheck
            /// and QB_TXNID but not this flag.
            /// </summary>
            public bool IsAgentCredit { get => GetValue<bool>("IsAgentCredit"); set => this["IsAgentCredit"] = value; }
            public bool IsCheck { get => GetValue<bool>("IsCheck"); set => this["IsCheck"] = value; }
            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            /// <summary>
            /// QB_TXNID is the only column here with a null check; the two bool flags have none.
            /// </summary>
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
        }

        public partial class QB_GET_DELETED_DEBITSDataTable : TypedDataTable<QB_GET_DELETED_DEBITSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_DELETED_DEBITS accessor.
            /// </summary>
            public QB_GET_DELETED_DEBITSDataTable() : base("QB_GET_DELETED_DEBITS") { }

            /// <summary>
            /// Same schema as the deleted credits table without IsAgentCredit. Its QB_TXNID is the
            /// single parameter of QueriesTableAdapter.QB_CLEAR_DELETED_DEBIT.
            /// </summary>
            protected override void InitClass()
            {
                Column("IsCheck", typeof(bool));
                Column("QB_TXNID", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DELETED_DEBITSRow(builder);

            public DataColumn IsCheckColumn => Columns["IsCheck"];
            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
        }

        public partial class QB_GET_DELETED_DEBITSRow : TypedDataRow
        {
            internal QB_GET_DELETED_DEBITSRow(DataRowBuilder builder) : base(builder) { }

            public bool IsCheck { get => GetValue<bool>("IsCheck"); set => this["IsCheck"] = value; }
            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            /// <summary>
            /// As in the deleted credits row, the transaction id has the only null check; IsCheck
            /// has none.
            /// </summary>
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
        }

        public partial class QB_GET_DELETED_HS_PAYSDataTable : TypedDataTable<QB_GET_DELETED_HS_PAYSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_DELETED_HS_PAYS accessor.
            /// </summary>
            public QB_GET_DELETED_HS_PAYSDataTable() : base("QB_GET_DELETED_HS_PAYS") { }

            /// <summary>
            /// Declares a single column, QB_TXNID. QB_CLEAR_DELETED_HS_PAY and
            /// QB_DELETE_AND_IGNORE_HS_PAY in QueriesTableAdapter both take exactly this one value.
            /// </summary>
            protected override void InitClass()
            {
                Column("QB_TXNID", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DELETED_HS_PAYSRow(builder);

            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
        }

        public partial class QB_GET_DELETED_HS_PAYSRow : TypedDataRow
        {
            internal QB_GET_DELETED_HS_PAYSRow(DataRowBuilder builder) : base(builder) { }

            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            /// <summary>
            /// A row whose QB_TXNID is null carries no other data, so this check tells whether the
            /// row holds anything at all.
            /// </summary>
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
        }

        public partial class QB_GET_DELETED_RECEIPTSDataTable : TypedDataTable<QB_GET_DELETED_RECEIPTSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_DELETED_RECEIPTS accessor.
            /// </summary>
            public QB_GET_DELETED_RECEIPTSDataTable() : base("QB_GET_DELETED_RECEIPTS") { }

            /// <summary>
            /// Declares three columns. QB_TXNID is the value QB_DELETE_RECEIPT and
            /// QB_DEL_RECEIPT_INVOICES take, and RECEIPT_NO and VENDOR_NAME travel alongside it.
            /// </summary>
            protected override void InitClass()
            {
                Column("QB_TXNID", typeof(string));
                Column("RECEIPT_NO", typeof(int));
                Column("VENDOR_NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DELETED_RECEIPTSRow(builder);

            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
            public DataColumn RECEIPT_NOColumn => Columns["RECEIPT_NO"];
            public DataColumn VENDOR_NAMEColumn => Columns["VENDOR_NAME"];
        }

        public partial class QB_GET_DELETED_RECEIPTSRow : TypedDataRow
        {
            internal QB_GET_DELETED_RECEIPTSRow(DataRowBuilder builder) : base(builder) { }

            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            /// <summary>
            /// RECEIPT_NO is an int with no null check, and VENDOR_NAME below has none either; only
            /// QB_TXNID can be tested for null here.
            /// </summary>
            public int RECEIPT_NO { get => GetValue<int>("RECEIPT_NO"); set => this["RECEIPT_NO"] = value; }
            public string VENDOR_NAME { get => GetValue<string>("VENDOR_NAME"); set => this["VENDOR_NAME"] = value; }
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
        }

        public partial class QB_GET_DIRTY_CREDITSDataTable : TypedDataTable<QB_GET_DIRTY_CREDITSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_DIRTY_CREDITS accessor.
            /// </summary>
            public QB_GET_DIRTY_CREDITSDataTable() : base("QB_GET_DIRTY_CREDITS") { }

            /// <summary>
            /// Declares twenty-four columns, the widest schema in this set. It holds the credit's
            /// number, date, type and two amounts, person and company names and numbers, two agent
            /// pairs, invoice fields, FEE_DEF_NO, PRODUCT_NO and two sets of QB ids with edit
            /// sequences.
            /// </summary>
            protected override void InitClass()
            {
                Column("AGENT_NAME", typeof(string));
                Column("AGENT_NO", typeof(int));
                // AMOUNT and TAX_AMOUNT are separate decimal columns; the row class gives neither
                // a null check.
                Column("AMOUNT", typeof(decimal));
                Column("COMPANY_NAME", typeof(string));
                Column("COMPANY_NO", typeof(int));
                Column("CREDIT_DATE", typeof(DateTime));
                Column("CREDIT_NO", typeof(int));
                // CREDIT_TYPE_NO and FEE_DEF_NO are ints without null checks. FEE_DEF_NO is also a
                // column of the invoice details and unearned fees tables.
                Column("CREDIT_TYPE_NO", typeof(int));
                Column("FEE_DEF_NO", typeof(int));
                Column("FNAME", typeof(string));
                // INVOICE_NO is an int with no null check, while INVOICE_TXNID next to it has one.
                Column("INVOICE_NO", typeof(int));
                Column("INVOICE_TXNID", typeof(string));
                Column("ITEM_CODE", typeof(string));
                Column("LNAME", typeof(string));
                // PRODUCT_NO has both a null check and a null setter in the row class. The same
                // name is the parameter of the QB_GET_PRODUCT_EXTENDED_INFO adapter.
                Column("PRODUCT_NO", typeof(int));
                // Two id-and-sequence pairs sit here: QB_TXNID with QB_EDITSEQUENCE, and
                // QB_CHECK_TXNID with QB_CHECK_EDITSEQUENCE. QB_ASSOCIATE_CREDIT and
                // QB_ASSOCIATE_CREDIT_CHECK both declare plain @QB_TXNID and @QB_EDITSEQUENCE
                // parameters. The parameter names therefore do not show which pair a caller should
                // send to which procedure.
                Column("QB_CHECK_EDITSEQUENCE", typeof(string));
                Column("QB_CHECK_TXNID", typeof(string));
                Column("QB_EDITSEQUENCE", typeof(string));
                // QB_INVOICE_IGNORED also appears in the receipt credits and transfer credits
                // tables. In all three it is a bool with no null check.
                Column("QB_INVOICE_IGNORED", typeof(bool));
                Column("QB_TXNID", typeof(string));
                Column("STUD_NO", typeof(int));
                Column("TAX_AMOUNT", typeof(decimal));
                Column("TG_AGENT_NAME", typeof(string));
                Column("TG_AGENT_NO", typeof(int));
            }

            /// <summary>
            /// Makes each built row a QB_GET_DIRTY_CREDITSRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DIRTY_CREDITSRow(builder);

            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn COMPANY_NAMEColumn => Columns["COMPANY_NAME"];
            public DataColumn COMPANY_NOColumn => Columns["COMPANY_NO"];
            public DataColumn CREDIT_DATEColumn => Columns["CREDIT_DATE"];
            public DataColumn CREDIT_NOColumn => Columns["CREDIT_NO"];
            public DataColumn CREDIT_TYPE_NOColumn => Columns["CREDIT_TYPE_NO"];
            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn INVOICE_TXNIDColumn => Columns["INVOICE_TXNID"];
            public DataColumn ITEM_CODEColumn => Columns["ITEM_CODE"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn QB_CHECK_EDITSEQUENCEColumn => Columns["QB_CHECK_EDITSEQUENCE"];
            public DataColumn QB_CHECK_TXNIDColumn => Columns["QB_CHECK_TXNID"];
            public DataColumn QB_EDITSEQUENCEColumn => Columns["QB_EDITSEQUENCE"];
            public DataColumn QB_INVOICE_IGNOREDColumn => Columns["QB_INVOICE_IGNORED"];
            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn TG_AGENT_NAMEColumn => Columns["TG_AGENT_NAME"];
            public DataColumn TG_AGENT_NOColumn => Columns["TG_AGENT_NO"];
        }

        public partial class QB_GET_DIRTY_CREDITSRow : TypedDataRow
        {
            internal QB_GET_DIRTY_CREDITSRow(DataRowBuilder builder) : base(builder) { }

            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public string COMPANY_NAME { get => GetValue<string>("COMPANY_NAME"); set => this["COMPANY_NAME"] = value; }
            public int COMPANY_NO { get => GetValue<int>("COMPANY_NO"); set => this["COMPANY_NO"] = value; }
            public DateTime CREDIT_DATE { get => GetValue<DateTime>("CREDIT_DATE"); set => this["CREDIT_DATE"] = value; }
            /// <summary>
            /// CREDIT_NO is one of this row's int columns with a null check. The int property
            /// cannot return a null, so IsCREDIT_NONull is how to tell whether the cell holds one.
            /// </summary>
            public int CREDIT_NO { get => GetValue<int>("CREDIT_NO"); set => this["CREDIT_NO"] = value; }
            public int CREDIT_TYPE_NO { get => GetValue<int>("CREDIT_TYPE_NO"); set => this["CREDIT_TYPE_NO"] = value; }
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public string INVOICE_TXNID { get => GetValue<string>("INVOICE_TXNID"); set => this["INVOICE_TXNID"] = value; }
            public string ITEM_CODE { get => GetValue<string>("ITEM_CODE"); set => this["ITEM_CODE"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public string QB_CHECK_EDITSEQUENCE { get => GetValue<string>("QB_CHECK_EDITSEQUENCE"); set => this["QB_CHECK_EDITSEQUENCE"] = value; }
            public string QB_CHECK_TXNID { get => GetValue<string>("QB_CHECK_TXNID"); set => this["QB_CHECK_TXNID"] = value; }
            public string QB_EDITSEQUENCE { get => GetValue<string>("QB_EDITSEQUENCE"); set => this["QB_EDITSEQUENCE"] = value; }
            public bool QB_INVOICE_IGNORED { get => GetValue<bool>("QB_INVOICE_IGNORED"); set => this["QB_INVOICE_IGNORED"] = value; }
            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public string TG_AGENT_NAME { get => GetValue<string>("TG_AGENT_NAME"); set => this["TG_AGENT_NAME"] = value; }
            public int TG_AGENT_NO { get => GetValue<int>("TG_AGENT_NO"); set => this["TG_AGENT_NO"] = value; }
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// SetAGENT_NONull and SetPRODUCT_NONull are the two null setters of this row; both
            /// store DBNull.Value.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsCREDIT_NONull() => IsNull("CREDIT_NO");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsINVOICE_TXNIDNull() => IsNull("INVOICE_TXNID");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            /// <summary>
            /// All four QB id and sequence columns have null checks, so each pair can be tested on
            /// its own.
            /// </summary>
            public bool IsQB_CHECK_EDITSEQUENCENull() => IsNull("QB_CHECK_EDITSEQUENCE");
            public bool IsQB_CHECK_TXNIDNull() => IsNull("QB_CHECK_TXNID");
            public bool IsQB_EDITSEQUENCENull() => IsNull("QB_EDITSEQUENCE");
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
            /// <summary>
            /// STUD_NO and TG_AGENT_NO have null checks, while COMPANY_NO, CREDIT_TYPE_NO,
            /// FEE_DEF_NO and INVOICE_NO do not.
            /// </summary>
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsTG_AGENT_NONull() => IsNull("TG_AGENT_NO");
        }

        public partial class QB_GET_DIRTY_DEBITSDataTable : TypedDataTable<QB_GET_DIRTY_DEBITSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_DIRTY_DEBITS accessor.
            /// </summary>
            public QB_GET_DIRTY_DEBITSDataTable() : base("QB_GET_DIRTY_DEBITS") { }

            /// <summary>
            /// Declares eleven columns. They hold the debit's date, number, type and payee, two QB
            /// id-and-sequence pairs, a bool for deleted items, and two more ints, REF_TYPE and
            /// SCHEDULE_NO.
            /// </summary>
            protected override void InitClass()
            {
                Column("DEBIT_DATE", typeof(DateTime));
                // DEBIT_NO has no null check. The same name is the parameter of the
                // QB_GET_DEBIT_ITEMS and QB_GET_TRANSFER_CREDITS adapters and of the debit
                // procedures in QueriesTableAdapter.
                Column("DEBIT_NO", typeof(int));
                Column("DEBIT_TYPE_NO", typeof(int));
                Column("PAYEE", typeof(string));
                // QB_ASSOCIATE_DEBIT_CHECK and QB_ASSOCIATE_DEBIT both declare plain @QB_TXNID and
                // @QB_EDITSEQUENCE parameters. Choosing between the check pair here and the plain
                // pair below rests on the caller, not on the parameter names.
                Column("QB_CHECK_EDITSEQUENCE", typeof(string));
                Column("QB_CHECK_TXNID", typeof(string));
                Column("QB_EDITSEQUENCE", typeof(string));
                // QB_ITEMS_DELETED also appears in the dirty invoices table; in both it is a bool
                // with no null check.
                Column("QB_ITEMS_DELETED", typeof(bool));
                Column("QB_TXNID", typeof(string));
                // REF_TYPE has no null check, while SCHEDULE_NO right after it has one.
                Column("REF_TYPE", typeof(int));
                Column("SCHEDULE_NO", typeof(int));
            }

            /// <summary>
            /// Makes each built row a QB_GET_DIRTY_DEBITSRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DIRTY_DEBITSRow(builder);

            public DataColumn DEBIT_DATEColumn => Columns["DEBIT_DATE"];
            public DataColumn DEBIT_NOColumn => Columns["DEBIT_NO"];
            public DataColumn DEBIT_TYPE_NOColumn => Columns["DEBIT_TYPE_NO"];
            public DataColumn PAYEEColumn => Columns["PAYEE"];
            public DataColumn QB_CHECK_EDITSEQUENCEColumn => Columns["QB_CHECK_EDITSEQUENCE"];
            public DataColumn QB_CHECK_TXNIDColumn => Columns["QB_CHECK_TXNID"];
            public DataColumn QB_EDITSEQUENCEColumn => Columns["QB_EDITSEQUENCE"];
            public DataColumn QB_ITEMS_DELETEDColumn => Columns["QB_ITEMS_DELETED"];
            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
            public DataColumn REF_TYPEColumn => Columns["REF_TYPE"];
            public DataColumn SCHEDULE_NOColumn => Columns["SCHEDULE_NO"];
        }

        public partial class QB_GET_DIRTY_DEBITSRow : TypedDataRow
        {
            internal QB_GET_DIRTY_DEBITSRow(DataRowBuilder builder) : base(builder) { }

            public DateTime DEBIT_DATE { get => GetValue<DateTime>("DEBIT_DATE"); set => this["DEBIT_DATE"] = value; }
            public int DEBIT_NO { get => GetValue<int>("DEBIT_NO"); set => this["DEBIT_NO"] = value; }
            public int DEBIT_TYPE_NO { get => GetValue<int>("DEBIT_TYPE_NO"); set => this["DEBIT_TYPE_NO"] = value; }
            public string PAYEE { get => GetValue<string>("PAYEE"); set => this["PAYEE"] = value; }
            public string QB_CHECK_EDITSEQUENCE { get => GetValue<string>("QB_CHECK_EDITSEQUENCE"); set => this["QB_CHECK_EDITSEQUENCE"] = value; }
            public string QB_CHECK_TXNID { get => GetValue<string>("QB_CHECK_TXNID"); set => this["QB_CHECK_TXNID"] = value; }
            public string QB_EDITSEQUENCE { get => GetValue<string>("QB_EDITSEQUENCE"); set => this["QB_EDITSEQUENCE"] = value; }
            public bool QB_ITEMS_DELETED { get => GetValue<bool>("QB_ITEMS_DELETED"); set => this["QB_ITEMS_DELETED"] = value; }
            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            public int REF_TYPE { get => GetValue<int>("REF_TYPE"); set => this["REF_TYPE"] = value; }
            public int SCHEDULE_NO { get => GetValue<int>("SCHEDULE_NO"); set => this["SCHEDULE_NO"] = value; }
            public bool IsQB_CHECK_EDITSEQUENCENull() => IsNull("QB_CHECK_EDITSEQUENCE");
            public bool IsQB_CHECK_TXNIDNull() => IsNull("QB_CHECK_TXNID");
            public bool IsQB_EDITSEQUENCENull() => IsNull("QB_EDITSEQUENCE");
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
            /// <summary>
            /// SCHEDULE_NO is the only int column of this row with a null check; DEBIT_NO,
            /// DEBIT_TYPE_NO and REF_TYPE have none.
            /// </summary>
            public bool IsSCHEDULE_NONull() => IsNull("SCHEDULE_NO");
        }

        public partial class QB_GET_DIRTY_HS_PAYSDataTable : TypedDataTable<QB_GET_DIRTY_HS_PAYSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_DIRTY_HS_PAYS accessor.
            /// </summary>
            public QB_GET_DIRTY_HS_PAYSDataTable() : base("QB_GET_DIRTY_HS_PAYS") { }

            /// <summary>
            /// Declares fifteen columns. They hold one decimal amount, four DateTime columns, the
            /// pay and student numbers, first and last names, item code, payee, a bool dirty flag
            /// and three QB strings.
            /// </summary>
            protected override void InitClass()
            {
                Column("AMOUNT", typeof(decimal));
                Column("CREATE_DATE", typeof(DateTime));
                Column("FNAME", typeof(string));
                // HOMESTAY_PAY_NO is the key parameter of QB_ASSOCIATE_HS_PAY,
                // QB_CLEAR_HS_PAY_DIRTY and QB_SET_HS_PAY_EDITSEQUENCE. It has no null check here.
                Column("HOMESTAY_PAY_NO", typeof(int));
                Column("ITEM_CODE", typeof(string));
                Column("LNAME", typeof(string));
                Column("PAY_DATE", typeof(DateTime));
                Column("PAYEE", typeof(string));
                // PERIOD_FROM and PERIOD_TO, like CREATE_DATE and PAY_DATE, are DateTime with no
                // null checks.
                Column("PERIOD_FROM", typeof(DateTime));
                Column("PERIOD_TO", typeof(DateTime));
                Column("QB_DIRTY", typeof(bool));
                // QB_EDITSEQUENCE, QB_TXNID and QB_TXNLINEID share their names with the three
                // string parameters of QB_ASSOCIATE_HS_PAY. Each has a null check in the row
                // class.
                Column("QB_EDITSEQUENCE", typeof(string));
                Column("QB_TXNID", typeof(string));
                Column("QB_TXNLINEID", typeof(string));
                Column("STUD_NO", typeof(int));
            }

            /// <summary>
            /// Makes each built row a QB_GET_DIRTY_HS_PAYSRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DIRTY_HS_PAYSRow(builder);

            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn HOMESTAY_PAY_NOColumn => Columns["HOMESTAY_PAY_NO"];
            public DataColumn ITEM_CODEColumn => Columns["ITEM_CODE"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn PAY_DATEColumn => Columns["PAY_DATE"];
            public DataColumn PAYEEColumn => Columns["PAYEE"];
            public DataColumn PERIOD_FROMColumn => Columns["PERIOD_FROM"];
            public DataColumn PERIOD_TOColumn => Columns["PERIOD_TO"];
            public DataColumn QB_DIRTYColumn => Columns["QB_DIRTY"];
            public DataColumn QB_EDITSEQUENCEColumn => Columns["QB_EDITSEQUENCE"];
            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
            public DataColumn QB_TXNLINEIDColumn => Columns["QB_TXNLINEID"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
        }

        public partial class QB_GET_DIRTY_HS_PAYSRow : TypedDataRow
        {
            internal QB_GET_DIRTY_HS_PAYSRow(DataRowBuilder builder) : base(builder) { }

            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public int HOMESTAY_PAY_NO { get => GetValue<int>("HOMESTAY_PAY_NO"); set => this["HOMESTAY_PAY_NO"] = value; }
            public string ITEM_CODE { get => GetValue<string>("ITEM_CODE"); set => this["ITEM_CODE"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public DateTime PAY_DATE { get => GetValue<DateTime>("PAY_DATE"); set => this["PAY_DATE"] = value; }
            public string PAYEE { get => GetValue<string>("PAYEE"); set => this["PAYEE"] = value; }
            public DateTime PERIOD_FROM { get => GetValue<DateTime>("PERIOD_FROM"); set => this["PERIOD_FROM"] = value; }
            public DateTime PERIOD_TO { get => GetValue<DateTime>("PERIOD_TO"); set => this["PERIOD_TO"] = value; }
            public bool QB_DIRTY { get => GetValue<bool>("QB_DIRTY"); set => this["QB_DIRTY"] = value; }
            public string QB_EDITSEQUENCE { get => GetValue<string>("QB_EDITSEQUENCE"); set => this["QB_EDITSEQUENCE"] = value; }
            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            public string QB_TXNLINEID { get => GetValue<string>("QB_TXNLINEID"); set => this["QB_TXNLINEID"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsQB_EDITSEQUENCENull() => IsNull("QB_EDITSEQUENCE");
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
            public bool IsQB_TXNLINEIDNull() => IsNull("QB_TXNLINEID");
            /// <summary>
            /// STUD_NO can be tested for null, but HOMESTAY_PAY_NO, AMOUNT and the four dates
            /// cannot through this class.
            /// </summary>
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
        }

        public partial class QB_GET_DIRTY_INVOICESDataTable : TypedDataTable<QB_GET_DIRTY_INVOICESRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_DIRTY_INVOICES accessor.
            /// </summary>
            public QB_GET_DIRTY_INVOICESDataTable() : base("QB_GET_DIRTY_INVOICES") { }

            /// <summary>
            /// Declares sixteen columns. They hold the invoice number and date, person, company,
            /// agent and TG agent fields, a TG_NAME string, two bool flags, and the QB id and edit
            /// sequence.
            /// </summary>
            protected override void InitClass()
            {
                Column("AGENT_NAME", typeof(string));
                Column("AGENT_NO", typeof(int));
                Column("COMPANY_NAME", typeof(string));
                Column("COMPANY_NO", typeof(int));
                Column("FNAME", typeof(string));
                Column("INVOICE_DATE", typeof(DateTime));
                // INVOICE_NO is the parameter of the QB_GET_INVOICE_DETAILS adapter. It is also
                // the parameter of QB_ASSOCIATE_INVOICE, QB_CLEAR_INVOICE_DIRTY, QB_IGNORE_INVOICE
                // and QB_SET_INVOICE_EDITSEQUENCE. It has no null check here.
                Column("INVOICE_NO", typeof(int));
                Column("LNAME", typeof(string));
                Column("QB_EDITSEQUENCE", typeof(string));
                // QB_IGNORED and QB_ITEMS_DELETED are bools with no null checks. The credits
                // tables carry a column named QB_INVOICE_IGNORED instead.
                Column("QB_IGNORED", typeof(bool));
                Column("QB_ITEMS_DELETED", typeof(bool));
                Column("QB_TXNID", typeof(string));
                Column("STUD_NO", typeof(int));
                Column("TG_AGENT_NAME", typeof(string));
                Column("TG_AGENT_NO", typeof(int));
                // TG_NAME appears only in this table and has a null check in the row class.
                Column("TG_NAME", typeof(string));
            }

            /// <summary>
            /// Makes each built row a QB_GET_DIRTY_INVOICESRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DIRTY_INVOICESRow(builder);

            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn COMPANY_NAMEColumn => Columns["COMPANY_NAME"];
            public DataColumn COMPANY_NOColumn => Columns["COMPANY_NO"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn INVOICE_DATEColumn => Columns["INVOICE_DATE"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn QB_EDITSEQUENCEColumn => Columns["QB_EDITSEQUENCE"];
            public DataColumn QB_IGNOREDColumn => Columns["QB_IGNORED"];
            public DataColumn QB_ITEMS_DELETEDColumn => Columns["QB_ITEMS_DELETED"];
            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn TG_AGENT_NAMEColumn => Columns["TG_AGENT_NAME"];
            public DataColumn TG_AGENT_NOColumn => Columns["TG_AGENT_NO"];
            public DataColumn TG_NAMEColumn => Columns["TG_NAME"];
        }

        public partial class QB_GET_DIRTY_INVOICESRow : TypedDataRow
        {
            internal QB_GET_DIRTY_INVOICESRow(DataRowBuilder builder) : base(builder) { }

            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string COMPANY_NAME { get => GetValue<string>("COMPANY_NAME"); set => this["COMPANY_NAME"] = value; }
            public int COMPANY_NO { get => GetValue<int>("COMPANY_NO"); set => this["COMPANY_NO"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public DateTime INVOICE_DATE { get => GetValue<DateTime>("INVOICE_DATE"); set => this["INVOICE_DATE"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string QB_EDITSEQUENCE { get => GetValue<string>("QB_EDITSEQUENCE"); set => this["QB_EDITSEQUENCE"] = value; }
            public bool QB_IGNORED { get => GetValue<bool>("QB_IGNORED"); set => this["QB_IGNORED"] = value; }
            public bool QB_ITEMS_DELETED { get => GetValue<bool>("QB_ITEMS_DELETED"); set => this["QB_ITEMS_DELETED"] = value; }
            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string TG_AGENT_NAME { get => GetValue<string>("TG_AGENT_NAME"); set => this["TG_AGENT_NAME"] = value; }
            public int TG_AGENT_NO { get => GetValue<int>("TG_AGENT_NO"); set => this["TG_AGENT_NO"] = value; }
            public string TG_NAME { get => GetValue<string>("TG_NAME"); set => this["TG_NAME"] = value; }
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// AGENT_NO is the only column of this row that can be cleared to DBNull.Value through
            /// a typed member.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsQB_EDITSEQUENCENull() => IsNull("QB_EDITSEQUENCE");
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsTG_AGENT_NONull() => IsNull("TG_AGENT_NO");
            /// <summary>
            /// Null checks here cover AGENT_NAME, AGENT_NO, FNAME, LNAME, the two QB strings,
            /// STUD_NO, TG_AGENT_NO and TG_NAME. COMPANY_NAME, COMPANY_NO, INVOICE_NO and
            /// TG_AGENT_NAME have none.
            /// </summary>
            public bool IsTG_NAMENull() => IsNull("TG_NAME");
        }

        public partial class QB_GET_DIRTY_RECEIPTSDataTable : TypedDataTable<QB_GET_DIRTY_RECEIPTSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_DIRTY_RECEIPTS accessor.
            /// </summary>
            public QB_GET_DIRTY_RECEIPTSDataTable() : base("QB_GET_DIRTY_RECEIPTS") { }

            /// <summary>
            /// Declares thirteen columns. They hold two decimal amounts, two pay type numbers, a
            /// DETAIL string, three bool dirty flags, the QB id and edit sequence, the receipt date
            /// and number, and RITEM_NO.
            /// </summary>
            protected override void InitClass()
            {
                // AMOUNT and QB_AMOUNT are both decimal, and PAY_TYPE_NO and QB_PAY_TYPE_NO are
                // both int. QB_ADD_RECEIPT and QB_UPDATE_RECEIPT take their pay type under the
                // QB_PAY_TYPE_NO name.
                Column("AMOUNT", typeof(decimal));
                Column("DETAIL", typeof(string));
                Column("PAY_TYPE_NO", typeof(int));
                Column("QB_AMOUNT", typeof(decimal));
                // QB_CREDITS_DIRTY, QB_DIRTY and RITEM_QB_DIRTY are three separate bool flags
                // without null checks. QB_CLEAR_RECEIPT_DIRTY takes only RECEIPT_NO.
                Column("QB_CREDITS_DIRTY", typeof(bool));
                Column("QB_DIRTY", typeof(bool));
                Column("QB_EDITSEQUENCE", typeof(string));
                Column("QB_PAY_TYPE_NO", typeof(int));
                Column("QB_TXNID", typeof(string));
                Column("RECEIPT_DATE", typeof(DateTime));
                Column("RECEIPT_NO", typeof(int));
                // RITEM_NO shares its name with the @RITEM_NO parameter of QB_ADD_RECEIPT.
                // QB_UPDATE_RECEIPT takes no such number.
                Column("RITEM_NO", typeof(int));
                Column("RITEM_QB_DIRTY", typeof(bool));
            }

            /// <summary>
            /// Makes each built row a QB_GET_DIRTY_RECEIPTSRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_DIRTY_RECEIPTSRow(builder);

            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn DETAILColumn => Columns["DETAIL"];
            public DataColumn PAY_TYPE_NOColumn => Columns["PAY_TYPE_NO"];
            public DataColumn QB_AMOUNTColumn => Columns["QB_AMOUNT"];
            public DataColumn QB_CREDITS_DIRTYColumn => Columns["QB_CREDITS_DIRTY"];
            public DataColumn QB_DIRTYColumn => Columns["QB_DIRTY"];
            public DataColumn QB_EDITSEQUENCEColumn => Columns["QB_EDITSEQUENCE"];
            public DataColumn QB_PAY_TYPE_NOColumn => Columns["QB_PAY_TYPE_NO"];
            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
            public DataColumn RECEIPT_DATEColumn => Columns["RECEIPT_DATE"];
            public DataColumn RECEIPT_NOColumn => Columns["RECEIPT_NO"];
            public DataColumn RITEM_NOColumn => Columns["RITEM_NO"];
            public DataColumn RITEM_QB_DIRTYColumn => Columns["RITEM_QB_DIRTY"];
        }

        public partial class QB_GET_DIRTY_RECEIPTSRow : TypedDataRow
        {
            internal QB_GET_DIRTY_RECEIPTSRow(DataRowBuilder builder) : base(builder) { }

            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public string DETAIL { get => GetValue<string>("DETAIL"); set => this["DETAIL"] = value; }
            public int PAY_TYPE_NO { get => GetValue<int>("PAY_TYPE_NO"); set => this["PAY_TYPE_NO"] = value; }
            public decimal QB_AMOUNT { get => GetValue<decimal>("QB_AMOUNT"); set => this["QB_AMOUNT"] = value; }
            public bool QB_CREDITS_DIRTY { get => GetValue<bool>("QB_CREDITS_DIRTY"); set => this["QB_CREDITS_DIRTY"] = value; }
            public bool QB_DIRTY { get => GetValue<bool>("QB_DIRTY"); set => this["QB_DIRTY"] = value; }
            public string QB_EDITSEQUENCE { get => GetValue<string>("QB_EDITSEQUENCE"); set => this["QB_EDITSEQUENCE"] = value; }
            public int QB_PAY_TYPE_NO { get => GetValue<int>("QB_PAY_TYPE_NO"); set => this["QB_PAY_TYPE_NO"] = value; }
            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            public DateTime RECEIPT_DATE { get => GetValue<DateTime>("RECEIPT_DATE"); set => this["RECEIPT_DATE"] = value; }
            public int RECEIPT_NO { get => GetValue<int>("RECEIPT_NO"); set => this["RECEIPT_NO"] = value; }
            public int RITEM_NO { get => GetValue<int>("RITEM_NO"); set => this["RITEM_NO"] = value; }
            public bool RITEM_QB_DIRTY { get => GetValue<bool>("RITEM_QB_DIRTY"); set => this["RITEM_QB_DIRTY"] = value; }
            public bool IsQB_EDITSEQUENCENull() => IsNull("QB_EDITSEQUENCE");
            /// <summary>
            /// Only the two QB strings have null checks in this row; every other column, including
            /// DETAIL, lacks one.
            /// </summary>
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
        }

        public partial class QB_GET_EXISTING_RECEIPT_INVOICEDataTable : TypedDataTable<QB_GET_EXISTING_RECEIPT_INVOICERow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_EXISTING_RECEIPT_INVOICE accessor.
            /// </summary>
            public QB_GET_EXISTING_RECEIPT_INVOICEDataTable() : base("QB_GET_EXISTING_RECEIPT_INVOICE") { }

            /// <summary>
            /// Declares five columns. QB_TXNID, INVOICE_NO and AMOUNT share their names with the
            /// three parameters of QB_ADD_RECEIPT_INVOICE. The adapter fills this table from a
            /// single RECEIPT_NO.
            /// </summary>
            protected override void InitClass()
            {
                Column("AMOUNT", typeof(decimal));
                Column("INVOICE_NO", typeof(int));
                // INVOICE_TXNID and QB_TXNID are separate QB ids in one row, and each has its own
                // null check.
                Column("INVOICE_TXNID", typeof(string));
                Column("QB_EDITSEQUENCE", typeof(string));
                Column("QB_TXNID", typeof(string));
            }

            /// <summary>
            /// Makes each built row a QB_GET_EXISTING_RECEIPT_INVOICERow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_EXISTING_RECEIPT_INVOICERow(builder);

            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn INVOICE_TXNIDColumn => Columns["INVOICE_TXNID"];
            public DataColumn QB_EDITSEQUENCEColumn => Columns["QB_EDITSEQUENCE"];
            public DataColumn QB_TXNIDColumn => Columns["QB_TXNID"];
        }

        public partial class QB_GET_EXISTING_RECEIPT_INVOICERow : TypedDataRow
        {
            internal QB_GET_EXISTING_RECEIPT_INVOICERow(DataRowBuilder builder) : base(builder) { }

            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public string INVOICE_TXNID { get => GetValue<string>("INVOICE_TXNID"); set => this["INVOICE_TXNID"] = value; }
            public string QB_EDITSEQUENCE { get => GetValue<string>("QB_EDITSEQUENCE"); set => this["QB_EDITSEQUENCE"] = value; }
            public string QB_TXNID { get => GetValue<string>("QB_TXNID"); set => this["QB_TXNID"] = value; }
            public bool IsINVOICE_TXNIDNull() => IsNull("INVOICE_TXNID");
            public bool IsQB_EDITSEQUENCENull() => IsNull("QB_EDITSEQUENCE");
            /// <summary>
            /// INVOICE_NO and AMOUNT have no null checks; the three string columns all do.
            /// </summary>
            public bool IsQB_TXNIDNull() => IsNull("QB_TXNID");
        }

        public partial class QB_GET_INVOICE_DETAILSDataTable : TypedDataTable<QB_GET_INVOICE_DETAILSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_INVOICE_DETAILS accessor.
            /// </summary>
            public QB_GET_INVOICE_DETAILSDataTable() : base("QB_GET_INVOICE_DETAILS") { }

            /// <summary>
            /// Declares ten columns. They hold two decimal amounts, a decimal quantity, an item
            /// code, a bool dirty flag, the QB line id, and four ints: CREDIT_NO, FEE_DEF_NO,
            /// IND_NO and PRODUCT_NO.
            /// </summary>
            protected override void InitClass()
            {
                Column("AMOUNT", typeof(decimal));
                // CREDIT_NO has a null check here. Together with QB_TXNLINEID it shares names with
                // two of the three parameters of QB_ASSOCIATE_DISCOUNT, which also takes a
                // QB_TXNID this table does not carry.
                Column("CREDIT_NO", typeof(int));
                Column("FEE_DEF_NO", typeof(int));
                // IND_NO is the key parameter of QB_ASSOCIATE_IND and QB_CLEAR_IND_DIRTY, and it
                // has a null check in the row class.
                Column("IND_NO", typeof(int));
                Column("ITEM_CODE", typeof(string));
                Column("PRODUCT_NO", typeof(int));
                Column("QB_DIRTY", typeof(bool));
                Column("QB_TXNLINEID", typeof(string));
                // QTY is decimal, so it can hold fractional quantities, and it has a null check.
                Column("QTY", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
            }

            /// <summary>
            /// Makes each built row a QB_GET_INVOICE_DETAILSRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_INVOICE_DETAILSRow(builder);

            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn CREDIT_NOColumn => Columns["CREDIT_NO"];
            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn IND_NOColumn => Columns["IND_NO"];
            public DataColumn ITEM_CODEColumn => Columns["ITEM_CODE"];
            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn QB_DIRTYColumn => Columns["QB_DIRTY"];
            public DataColumn QB_TXNLINEIDColumn => Columns["QB_TXNLINEID"];
            public DataColumn QTYColumn => Columns["QTY"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
        }

        public partial class QB_GET_INVOICE_DETAILSRow : TypedDataRow
        {
            internal QB_GET_INVOICE_DETAILSRow(DataRowBuilder builder) : base(builder) { }

            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public int CREDIT_NO { get => GetValue<int>("CREDIT_NO"); set => this["CREDIT_NO"] = value; }
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public int IND_NO { get => GetValue<int>("IND_NO"); set => this["IND_NO"] = value; }
            public string ITEM_CODE { get => GetValue<string>("ITEM_CODE"); set => this["ITEM_CODE"] = value; }
            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public bool QB_DIRTY { get => GetValue<bool>("QB_DIRTY"); set => this["QB_DIRTY"] = value; }
            public string QB_TXNLINEID { get => GetValue<string>("QB_TXNLINEID"); set => this["QB_TXNLINEID"] = value; }
            public decimal QTY { get => GetValue<decimal>("QTY"); set => this["QTY"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public bool IsCREDIT_NONull() => IsNull("CREDIT_NO");
            public bool IsIND_NONull() => IsNull("IND_NO");
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            /// <summary>
            /// PRODUCT_NO is the only column of this row with a null setter; it stores
            /// DBNull.Value.
            /// </summary>
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsQB_TXNLINEIDNull() => IsNull("QB_TXNLINEID");
            /// <summary>
            /// Null checks cover CREDIT_NO, IND_NO, PRODUCT_NO, QB_TXNLINEID and QTY. AMOUNT,
            /// TAX_AMOUNT, FEE_DEF_NO, ITEM_CODE and QB_DIRTY have none.
            /// </summary>
            public bool IsQTYNull() => IsNull("QTY");
        }

        public partial class QB_GET_PRODUCT_EXTENDED_INFODataTable : TypedDataTable<QB_GET_PRODUCT_EXTENDED_INFORow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_PRODUCT_EXTENDED_INFO accessor.
            /// </summary>
            public QB_GET_PRODUCT_EXTENDED_INFODataTable() : base("QB_GET_PRODUCT_EXTENDED_INFO") { }

            /// <summary>
            /// Declares seven columns. They hold two decimal amounts, two description strings, the
            /// IS_PURCHASED bool, a TAX_CODE string and a TAX_OPTION int.
            /// </summary>
            protected override void InitClass()
            {
                Column("AMOUNT", typeof(decimal));
                Column("DESCR", typeof(string));
                Column("IS_PURCHASED", typeof(bool));
                Column("PURCHASE_AMOUNT", typeof(decimal));
                Column("PURCHASE_DESC", typeof(string));
                Column("TAX_CODE", typeof(string));
                // TAX_OPTION holds the only null check of this row; AMOUNT, PURCHASE_AMOUNT and
                // IS_PURCHASED are value types without one.
                Column("TAX_OPTION", typeof(int));
            }

            /// <summary>
            /// Makes each built row a QB_GET_PRODUCT_EXTENDED_INFORow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_PRODUCT_EXTENDED_INFORow(builder);

            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn DESCRColumn => Columns["DESCR"];
            public DataColumn IS_PURCHASEDColumn => Columns["IS_PURCHASED"];
            public DataColumn PURCHASE_AMOUNTColumn => Columns["PURCHASE_AMOUNT"];
            public DataColumn PURCHASE_DESCColumn => Columns["PURCHASE_DESC"];
            public DataColumn TAX_CODEColumn => Columns["TAX_CODE"];
            public DataColumn TAX_OPTIONColumn => Columns["TAX_OPTION"];
        }

        public partial class QB_GET_PRODUCT_EXTENDED_INFORow : TypedDataRow
        {
            internal QB_GET_PRODUCT_EXTENDED_INFORow(DataRowBuilder builder) : base(builder) { }

            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public string DESCR { get => GetValue<string>("DESCR"); set => this["DESCR"] = value; }
            public bool IS_PURCHASED { get => GetValue<bool>("IS_PURCHASED"); set => this["IS_PURCHASED"] = value; }
            public decimal PURCHASE_AMOUNT { get => GetValue<decimal>("PURCHASE_AMOUNT"); set => this["PURCHASE_AMOUNT"] = value; }
            public string PURCHASE_DESC { get => GetValue<string>("PURCHASE_DESC"); set => this["PURCHASE_DESC"] = value; }
            public string TAX_CODE { get => GetValue<string>("TAX_CODE"); set => this["TAX_CODE"] = value; }
            public int TAX_OPTION { get => GetValue<int>("TAX_OPTION"); set => this["TAX_OPTION"] = value; }
            public bool IsTAX_OPTIONNull() => IsNull("TAX_OPTION");
        }

        public partial class QB_GET_RECEIPT_CREDITSDataTable : TypedDataTable<QB_GET_RECEIPT_CREDITSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_RECEIPT_CREDITS accessor. Its adapter
            /// fills it from a RECEIPT_NO.
            /// </summary>
            public QB_GET_RECEIPT_CREDITSDataTable() : base("QB_GET_RECEIPT_CREDITS") { }

            /// <summary>
            /// Declares eleven columns, identical in name and type to the transfer credits table.
            /// Only the adapter parameter differs: RECEIPT_NO here and DEBIT_NO there.
            /// </summary>
            protected override void InitClass()
            {
                Column("AMOUNT", typeof(decimal));
                Column("COMPANY_NAME", typeof(string));
                Column("COMPANY_NO", typeof(int));
                Column("FNAME", typeof(string));
                Column("INVOICE_NO", typeof(int));
                // INVOICE_TXNID has a null check, while INVOICE_NO before it does not.
                Column("INVOICE_TXNID", typeof(string));
                Column("LNAME", typeof(string));
                Column("QB_INVOICE_IGNORED", typeof(bool));
                Column("STUD_NO", typeof(int));
                Column("TG_AGENT_NAME", typeof(string));
                Column("TG_AGENT_NO", typeof(int));
            }

            /// <summary>
            /// Makes each built row a QB_GET_RECEIPT_CREDITSRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_RECEIPT_CREDITSRow(builder);

            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn COMPANY_NAMEColumn => Columns["COMPANY_NAME"];
            public DataColumn COMPANY_NOColumn => Columns["COMPANY_NO"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn INVOICE_TXNIDColumn => Columns["INVOICE_TXNID"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn QB_INVOICE_IGNOREDColumn => Columns["QB_INVOICE_IGNORED"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn TG_AGENT_NAMEColumn => Columns["TG_AGENT_NAME"];
            public DataColumn TG_AGENT_NOColumn => Columns["TG_AGENT_NO"];
        }

        public partial class QB_GET_RECEIPT_CREDITSRow : TypedDataRow
        {
            internal QB_GET_RECEIPT_CREDITSRow(DataRowBuilder builder) : base(builder) { }

            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public string COMPANY_NAME { get => GetValue<string>("COMPANY_NAME"); set => this["COMPANY_NAME"] = value; }
            public int COMPANY_NO { get => GetValue<int>("COMPANY_NO"); set => this["COMPANY_NO"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public string INVOICE_TXNID { get => GetValue<string>("INVOICE_TXNID"); set => this["INVOICE_TXNID"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public bool QB_INVOICE_IGNORED { get => GetValue<bool>("QB_INVOICE_IGNORED"); set => this["QB_INVOICE_IGNORED"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string TG_AGENT_NAME { get => GetValue<string>("TG_AGENT_NAME"); set => this["TG_AGENT_NAME"] = value; }
            public int TG_AGENT_NO { get => GetValue<int>("TG_AGENT_NO"); set => this["TG_AGENT_NO"] = value; }
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsINVOICE_TXNIDNull() => IsNull("INVOICE_TXNID");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            /// <summary>
            /// The null checks here match the transfer credits row exactly: FNAME, INVOICE_TXNID,
            /// LNAME, STUD_NO and TG_AGENT_NO.
            /// </summary>
            public bool IsTG_AGENT_NONull() => IsNull("TG_AGENT_NO");
        }

        public partial class QB_GET_STUDENT_EXTENDED_INFODataTable : TypedDataTable<QB_GET_STUDENT_EXTENDED_INFORow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_STUDENT_EXTENDED_INFO accessor.
            /// </summary>
            public QB_GET_STUDENT_EXTENDED_INFODataTable() : base("QB_GET_STUDENT_EXTENDED_INFO") { }

            /// <summary>
            /// Declares fifteen columns, all string. They include STUD_NO_TEXT, which is a string,
            /// unlike the int STUD_NO columns of the other tables.
            /// </summary>
            protected override void InitClass()
            {
                Column("ADDR1", typeof(string));
                Column("ADDR2", typeof(string));
                Column("ADDR3", typeof(string));
                Column("COUNTRY_NAME", typeof(string));
                Column("EMAIL", typeof(string));
                Column("FAX", typeof(string));
                Column("MNAME", typeof(string));
                Column("MOBILE", typeof(string));
                Column("NOTES", typeof(string));
                // PCODE, STATE and SUB sit alongside three address lines; the agent info table has
                // none of these three.
                Column("PCODE", typeof(string));
                Column("PH", typeof(string));
                Column("STATE", typeof(string));
                Column("STUD_NO_TEXT", typeof(string));
                Column("SUB", typeof(string));
                Column("TITLE", typeof(string));
            }

            /// <summary>
            /// Makes each built row a QB_GET_STUDENT_EXTENDED_INFORow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_STUDENT_EXTENDED_INFORow(builder);

            public DataColumn ADDR1Column => Columns["ADDR1"];
            public DataColumn ADDR2Column => Columns["ADDR2"];
            public DataColumn ADDR3Column => Columns["ADDR3"];
            public DataColumn COUNTRY_NAMEColumn => Columns["COUNTRY_NAME"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn FAXColumn => Columns["FAX"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn MOBILEColumn => Columns["MOBILE"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn PCODEColumn => Columns["PCODE"];
            public DataColumn PHColumn => Columns["PH"];
            public DataColumn STATEColumn => Columns["STATE"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn SUBColumn => Columns["SUB"];
            public DataColumn TITLEColumn => Columns["TITLE"];
        }

        public partial class QB_GET_STUDENT_EXTENDED_INFORow : TypedDataRow
        {
            internal QB_GET_STUDENT_EXTENDED_INFORow(DataRowBuilder builder) : base(builder) { }

            public string ADDR1 { get => GetValue<string>("ADDR1"); set => this["ADDR1"] = value; }
            public string ADDR2 { get => GetValue<string>("ADDR2"); set => this["ADDR2"] = value; }
            public string ADDR3 { get => GetValue<string>("ADDR3"); set => this["ADDR3"] = value; }
            public string COUNTRY_NAME { get => GetValue<string>("COUNTRY_NAME"); set => this["COUNTRY_NAME"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string FAX { get => GetValue<string>("FAX"); set => this["FAX"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string MOBILE { get => GetValue<string>("MOBILE"); set => this["MOBILE"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public string PCODE { get => GetValue<string>("PCODE"); set => this["PCODE"] = value; }
            public string PH { get => GetValue<string>("PH"); set => this["PH"] = value; }
            public string STATE { get => GetValue<string>("STATE"); set => this["STATE"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string SUB { get => GetValue<string>("SUB"); set => this["SUB"] = value; }
            public string TITLE { get => GetValue<string>("TITLE"); set => this["TITLE"] = value; }
            public bool IsEMAILNull() => IsNull("EMAIL");
            /// <summary>
            /// Only EMAIL and STUD_NO_TEXT have null checks among the fifteen string columns.
            /// </summary>
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
        }

        public partial class QB_GET_TRANSFER_CREDITSDataTable : TypedDataTable<QB_GET_TRANSFER_CREDITSRow>
        {
            /// <summary>
            /// The name passed here must match the QB_GET_TRANSFER_CREDITS accessor. Its adapter
            /// fills it from a DEBIT_NO.
            /// </summary>
            public QB_GET_TRANSFER_CREDITSDataTable() : base("QB_GET_TRANSFER_CREDITS") { }

            /// <summary>
            /// Declares the same eleven columns, in the same order and types, as the receipt
            /// credits table, so a change to one schema likely needs the same change in the other.
            /// </summary>
            protected override void InitClass()
            {
                Column("AMOUNT", typeof(decimal));
                Column("COMPANY_NAME", typeof(string));
                Column("COMPANY_NO", typeof(int));
                Column("FNAME", typeof(string));
                Column("INVOICE_NO", typeof(int));
                Column("INVOICE_TXNID", typeof(string));
                Column("LNAME", typeof(string));
                Column("QB_INVOICE_IGNORED", typeof(bool));
                Column("STUD_NO", typeof(int));
                Column("TG_AGENT_NAME", typeof(string));
                Column("TG_AGENT_NO", typeof(int));
            }

            /// <summary>
            /// Makes each built row a QB_GET_TRANSFER_CREDITSRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_GET_TRANSFER_CREDITSRow(builder);

            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn COMPANY_NAMEColumn => Columns["COMPANY_NAME"];
            public DataColumn COMPANY_NOColumn => Columns["COMPANY_NO"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn INVOICE_TXNIDColumn => Columns["INVOICE_TXNID"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn QB_INVOICE_IGNOREDColumn => Columns["QB_INVOICE_IGNORED"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn TG_AGENT_NAMEColumn => Columns["TG_AGENT_NAME"];
            public DataColumn TG_AGENT_NOColumn => Columns["TG_AGENT_NO"];
        }

        public partial class QB_GET_TRANSFER_CREDITSRow : TypedDataRow
        {
            internal QB_GET_TRANSFER_CREDITSRow(DataRowBuilder builder) : base(builder) { }

            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public string COMPANY_NAME { get => GetValue<string>("COMPANY_NAME"); set => this["COMPANY_NAME"] = value; }
            public int COMPANY_NO { get => GetValue<int>("COMPANY_NO"); set => this["COMPANY_NO"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public string INVOICE_TXNID { get => GetValue<string>("INVOICE_TXNID"); set => this["INVOICE_TXNID"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public bool QB_INVOICE_IGNORED { get => GetValue<bool>("QB_INVOICE_IGNORED"); set => this["QB_INVOICE_IGNORED"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string TG_AGENT_NAME { get => GetValue<string>("TG_AGENT_NAME"); set => this["TG_AGENT_NAME"] = value; }
            public int TG_AGENT_NO { get => GetValue<int>("TG_AGENT_NO"); set => this["TG_AGENT_NO"] = value; }
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsINVOICE_TXNIDNull() => IsNull("INVOICE_TXNID");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            /// <summary>
            /// These null checks mirror the receipt credits row; COMPANY_NO, INVOICE_NO and AMOUNT
            /// have none.
            /// </summary>
            public bool IsTG_AGENT_NONull() => IsNull("TG_AGENT_NO");
        }

        public partial class QB_UNEARNED_FEESDataTable : TypedDataTable<QB_UNEARNED_FEESRow>
        {
            /// <summary>
            /// The name passed here must match the QB_UNEARNED_FEES accessor.
            /// </summary>
            public QB_UNEARNED_FEESDataTable() : base("QB_UNEARNED_FEES") { }

            /// <summary>
            /// Declares three columns: FEE_DEF_NO and two decimal totals, UNEARNED_PAID and
            /// UNEARNED_UNPAID.
            /// </summary>
            protected override void InitClass()
            {
                Column("FEE_DEF_NO", typeof(int));
                Column("UNEARNED_PAID", typeof(decimal));
                Column("UNEARNED_UNPAID", typeof(decimal));
            }

            /// <summary>
            /// Makes each built row a QB_UNEARNED_FEESRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new QB_UNEARNED_FEESRow(builder);

            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn UNEARNED_PAIDColumn => Columns["UNEARNED_PAID"];
            public DataColumn UNEARNED_UNPAIDColumn => Columns["UNEARNED_UNPAID"];
        }

        public partial class QB_UNEARNED_FEESRow : TypedDataRow
        {
            internal QB_UNEARNED_FEESRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// None of the three properties has a null check, and all three are value types. A
            /// database null in any of them has no typed value to come back as.
            /// </summary>
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public decimal UNEARNED_PAID { get => GetValue<decimal>("UNEARNED_PAID"); set => this["UNEARNED_PAID"] = value; }
            public decimal UNEARNED_UNPAID { get => GetValue<decimal>("UNEARNED_UNPAID"); set => this["UNEARNED_UNPAID"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.QBIntegrationTableAdapters
{
    public partial class QB_GET_AGENT_EXTENDED_INFOTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_AGENT_EXTENDED_INFO", P("@AGENT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Fill loads rows into a table the caller supplies and returns FillWith's int result.
        /// GetData takes no table and returns one typed through its generic argument. Both send
        /// AGENT_NO as the single value.
        /// </summary>
        public virtual int Fill(QBIntegration.QB_GET_AGENT_EXTENDED_INFODataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual QBIntegration.QB_GET_AGENT_EXTENDED_INFODataTable GetData(int AGENT_NO) => GetDataWith<QBIntegration.QB_GET_AGENT_EXTENDED_INFODataTable>(0, AGENT_NO);
    }

    public partial class QB_GET_DEBIT_ITEMSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DEBIT_ITEMS", P("@DEBIT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Both methods pass DEBIT_NO as the only value for command 0.
        /// </summary>
        public virtual int Fill(QBIntegration.QB_GET_DEBIT_ITEMSDataTable dataTable, int DEBIT_NO) => FillWith(0, dataTable, DEBIT_NO);
        public virtual QBIntegration.QB_GET_DEBIT_ITEMSDataTable GetData(int DEBIT_NO) => GetDataWith<QBIntegration.QB_GET_DEBIT_ITEMSDataTable>(0, DEBIT_NO);
    }

    public partial class QB_GET_DELETED_CREDITSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single command at index 0 with no parameters, so Fill and GetData pass only the index
        /// and, for Fill, the table.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DELETED_CREDITS"),
        };

        public virtual int Fill(QBIntegration.QB_GET_DELETED_CREDITSDataTable dataTable) => FillWith(0, dataTable);
        public virtual QBIntegration.QB_GET_DELETED_CREDITSDataTable GetData() => GetDataWith<QBIntegration.QB_GET_DELETED_CREDITSDataTable>(0);
    }

    public partial class QB_GET_DELETED_DEBITSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single parameterless command at index 0, the same shape as the deleted credits adapter.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DELETED_DEBITS"),
        };

        public virtual int Fill(QBIntegration.QB_GET_DELETED_DEBITSDataTable dataTable) => FillWith(0, dataTable);
        public virtual QBIntegration.QB_GET_DELETED_DEBITSDataTable GetData() => GetDataWith<QBIntegration.QB_GET_DELETED_DEBITSDataTable>(0);
    }

    public partial class QB_GET_DELETED_HS_PAYSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single parameterless command at index 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DELETED_HS_PAYS"),
        };

        public virtual int Fill(QBIntegration.QB_GET_DELETED_HS_PAYSDataTable dataTable) => FillWith(0, dataTable);
        public virtual QBIntegration.QB_GET_DELETED_HS_PAYSDataTable GetData() => GetDataWith<QBIntegration.QB_GET_DELETED_HS_PAYSDataTable>(0);
    }

    public partial class QB_GET_DELETED_RECEIPTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single parameterless command at index 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DELETED_RECEIPTS"),
        };

        public virtual int Fill(QBIntegration.QB_GET_DELETED_RECEIPTSDataTable dataTable) => FillWith(0, dataTable);
        public virtual QBIntegration.QB_GET_DELETED_RECEIPTSDataTable GetData() => GetDataWith<QBIntegration.QB_GET_DELETED_RECEIPTSDataTable>(0);
    }

    public partial class QB_GET_DIRTY_CREDITSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single parameterless command at index 0. The result feeds the widest table in this set.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DIRTY_CREDITS"),
        };

        public virtual int Fill(QBIntegration.QB_GET_DIRTY_CREDITSDataTable dataTable) => FillWith(0, dataTable);
        public virtual QBIntegration.QB_GET_DIRTY_CREDITSDataTable GetData() => GetDataWith<QBIntegration.QB_GET_DIRTY_CREDITSDataTable>(0);
    }

    public partial class QB_GET_DIRTY_DEBITSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single parameterless command at index 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DIRTY_DEBITS"),
        };

        public virtual int Fill(QBIntegration.QB_GET_DIRTY_DEBITSDataTable dataTable) => FillWith(0, dataTable);
        public virtual QBIntegration.QB_GET_DIRTY_DEBITSDataTable GetData() => GetDataWith<QBIntegration.QB_GET_DIRTY_DEBITSDataTable>(0);
    }

    public partial class QB_GET_DIRTY_HS_PAYSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single parameterless command at index 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DIRTY_HS_PAYS"),
        };

        public virtual int Fill(QBIntegration.QB_GET_DIRTY_HS_PAYSDataTable dataTable) => FillWith(0, dataTable);
        public virtual QBIntegration.QB_GET_DIRTY_HS_PAYSDataTable GetData() => GetDataWith<QBIntegration.QB_GET_DIRTY_HS_PAYSDataTable>(0);
    }

    public partial class QB_GET_DIRTY_INVOICESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single parameterless command at index 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DIRTY_INVOICES"),
        };

        public virtual int Fill(QBIntegration.QB_GET_DIRTY_INVOICESDataTable dataTable) => FillWith(0, dataTable);
        public virtual QBIntegration.QB_GET_DIRTY_INVOICESDataTable GetData() => GetDataWith<QBIntegration.QB_GET_DIRTY_INVOICESDataTable>(0);
    }

    public partial class QB_GET_DIRTY_RECEIPTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single parameterless command at index 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_DIRTY_RECEIPTS"),
        };

        public virtual int Fill(QBIntegration.QB_GET_DIRTY_RECEIPTSDataTable dataTable) => FillWith(0, dataTable);
        public virtual QBIntegration.QB_GET_DIRTY_RECEIPTSDataTable GetData() => GetDataWith<QBIntegration.QB_GET_DIRTY_RECEIPTSDataTable>(0);
    }

    public partial class QB_GET_EXISTING_RECEIPT_INVOICETableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_EXISTING_RECEIPT_INVOICE", P("@RECEIPT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(QBIntegration.QB_GET_EXISTING_RECEIPT_INVOICEDataTable dataTable, int RECEIPT_NO) => FillWith(0, dataTable, RECEIPT_NO);
        public virtual QBIntegration.QB_GET_EXISTING_RECEIPT_INVOICEDataTable GetData(int RECEIPT_NO) => GetDataWith<QBIntegration.QB_GET_EXISTING_RECEIPT_INVOICEDataTable>(0, RECEIPT_NO);
    }

    public partial class QB_GET_INVOICE_DETAILSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_INVOICE_DETAILS", P("@INVOICE_NO", SqlDbType.Int)),
        };

        public virtual int Fill(QBIntegration.QB_GET_INVOICE_DETAILSDataTable dataTable, int INVOICE_NO) => FillWith(0, dataTable, INVOICE_NO);
        public virtual QBIntegration.QB_GET_INVOICE_DETAILSDataTable GetData(int INVOICE_NO) => GetDataWith<QBIntegration.QB_GET_INVOICE_DETAILSDataTable>(0, INVOICE_NO);
    }

    public partial class QB_GET_PRODUCT_EXTENDED_INFOTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_PRODUCT_EXTENDED_INFO", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(QBIntegration.QB_GET_PRODUCT_EXTENDED_INFODataTable dataTable, int PRODUCT_NO) => FillWith(0, dataTable, PRODUCT_NO);
        public virtual QBIntegration.QB_GET_PRODUCT_EXTENDED_INFODataTable GetData(int PRODUCT_NO) => GetDataWith<QBIntegration.QB_GET_PRODUCT_EXTENDED_INFODataTable>(0, PRODUCT_NO);
    }

    public partial class QB_GET_RECEIPT_CREDITSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_RECEIPT_CREDITS", P("@RECEIPT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(QBIntegration.QB_GET_RECEIPT_CREDITSDataTable dataTable, int RECEIPT_NO) => FillWith(0, dataTable, RECEIPT_NO);
        public virtual QBIntegration.QB_GET_RECEIPT_CREDITSDataTable GetData(int RECEIPT_NO) => GetDataWith<QBIntegration.QB_GET_RECEIPT_CREDITSDataTable>(0, RECEIPT_NO);
    }

    public partial class QB_GET_STUDENT_EXTENDED_INFOTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_STUDENT_EXTENDED_INFO", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(QBIntegration.QB_GET_STUDENT_EXTENDED_INFODataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual QBIntegration.QB_GET_STUDENT_EXTENDED_INFODataTable GetData(int STUD_NO) => GetDataWith<QBIntegration.QB_GET_STUDENT_EXTENDED_INFODataTable>(0, STUD_NO);
    }

    public partial class QB_GET_TRANSFER_CREDITSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_GET_TRANSFER_CREDITS", P("@DEBIT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(QBIntegration.QB_GET_TRANSFER_CREDITSDataTable dataTable, int DEBIT_NO) => FillWith(0, dataTable, DEBIT_NO);
        public virtual QBIntegration.QB_GET_TRANSFER_CREDITSDataTable GetData(int DEBIT_NO) => GetDataWith<QBIntegration.QB_GET_TRANSFER_CREDITSDataTable>(0, DEBIT_NO);
    }

    public partial class QB_UNEARNED_FEESTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.QB_UNEARNED_FEES", P("@REPORT_DATE", SqlDbType.DateTime), P("@CURRENT_STUDENTS", SqlDbType.Int), P("@FUTURE_STUDENTS", SqlDbType.Int), P("@PAST_STUDENTS", SqlDbType.Int), P("@INCLUDE_TUITION", SqlDbType.Int), P("@INCLUDE_ACCOMMODATION", SqlDbType.Int), P("@INCLUDE_INSURANCE", SqlDbType.Int), P("@INCLUDE_OTHER", SqlDbType.Int), P("@CRT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(QBIntegration.QB_UNEARNED_FEESDataTable dataTable, DateTime REPORT_DATE, int CURRENT_STUDENTS, int FUTURE_STUDENTS, int PAST_STUDENTS, int INCLUDE_TUITION, int INCLUDE_ACCOMMODATION, int INCLUDE_INSURANCE, int INCLUDE_OTHER, int? CRT_NO) => FillWith(0, dataTable, REPORT_DATE, CURRENT_STUDENTS, FUTURE_STUDENTS, PAST_STUDENTS, INCLUDE_TUITION, INCLUDE_ACCOMMODATION, INCLUDE_INSURANCE, INCLUDE_OTHER, CRT_NO);
        /// <summary>
        /// Takes the same nine values in the same order as Fill, so any reordering has to be done
        /// in both signatures and in the parameter list together.
        /// </summary>
        public virtual QBIntegration.QB_UNEARNED_FEESDataTable GetData(DateTime REPORT_DATE, int CURRENT_STUDENTS, int FUTURE_STUDENTS, int PAST_STUDENTS, int INCLUDE_TUITION, int INCLUDE_ACCOMMODATION, int INCLUDE_INSURANCE, int INCLUDE_OTHER, int? CRT_NO) => GetDataWith<QBIntegration.QB_UNEARNED_FEESDataTable>(0, REPORT_DATE, CURRENT_STUDENTS, FUTURE_STUDENTS, PAST_STUDENTS, INCLUDE_TUITION, INCLUDE_ACCOMMODATION, INCLUDE_INSURANCE, INCLUDE_OTHER, CRT_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Declares 44 procedures, and each wrapper below picks its command by array position.
        /// Inserting or removing an entry shifts every later index and would make wrappers run the
        /// wrong procedure. For example, dbo.QB_UPDATE_RECEIPT is the 44th entry, index 43, the
        /// number QB_UPDATE_RECEIPT passes.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.ClearAccessToken", P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_MIN_INVOICE_DATE"),
            Procedure("dbo.QB_ADD_RECEIPT", P("@QB_TXNID", SqlDbType.NVarChar), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar), P("@RITEM_NO", SqlDbType.Int), P("@AMOUNT", SqlDbType.Decimal), P("@QB_PAY_TYPE_NO", SqlDbType.Int), P("@RECEIPT_DATE", SqlDbType.DateTime)),
            Procedure("dbo.QB_ADD_RECEIPT_INVOICE", P("@QB_TXNID", SqlDbType.NVarChar), P("@INVOICE_NO", SqlDbType.Int), P("@AMOUNT", SqlDbType.Decimal)),
            Procedure("dbo.QB_ASSOCIATE_CREDIT", P("@CREDIT_NO", SqlDbType.Int), P("@QB_TXNID", SqlDbType.NVarChar), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_ASSOCIATE_CREDIT_CHECK", P("@CREDIT_NO", SqlDbType.Int), P("@QB_TXNID", SqlDbType.NVarChar), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_ASSOCIATE_DEBIT", P("@DEBIT_NO", SqlDbType.Int), P("@QB_TXNID", SqlDbType.NVarChar), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_ASSOCIATE_DEBIT_CHECK", P("@DEBIT_NO", SqlDbType.Int), P("@QB_TXNID", SqlDbType.NVarChar), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_ASSOCIATE_INVOICE", P("@INVOICE_NO", SqlDbType.Int), P("@QB_TXNID", SqlDbType.NVarChar), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_ASSOCIATE_DEBIT_ITEM", P("@DEBIT_ITEM_NO", SqlDbType.Int), P("@QB_TXNLINEID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_ASSOCIATE_DISCOUNT", P("@CREDIT_NO", SqlDbType.Int), P("@QB_TXNID", SqlDbType.NVarChar), P("@QB_TXNLINEID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_ASSOCIATE_HS_PAY", P("@HOMESTAY_PAY_NO", SqlDbType.Int), P("@QB_TXNID", SqlDbType.NVarChar), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar), P("@QB_TXNLINEID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_ASSOCIATE_IND", P("@IND_NO", SqlDbType.Int), P("@QB_TXNLINEID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_CLEAR_CREDIT_DIRTY", P("@CREDIT_NO", SqlDbType.Int)),
            Procedure("dbo.QB_CLEAR_DEBIT_DIRTY", P("@DEBIT_NO", SqlDbType.Int)),
            Procedure("dbo.QB_CLEAR_DEBIT_ITEM_DIRTY", P("@DEBIT_ITEM_NO", SqlDbType.Int)),
            Procedure("dbo.QB_CLEAR_HS_PAY_DIRTY", P("@HOMESTAY_PAY_NO", SqlDbType.Int)),
            Procedure("dbo.QB_CLEAR_IND_DIRTY", P("@IND_NO", SqlDbType.Int)),
            Procedure("dbo.QB_CLEAR_INVOICE_DIRTY", P("@INVOICE_NO", SqlDbType.Int)),
            Procedure("dbo.QB_CLEAR_RECEIPT_DIRTY", P("@RECEIPT_NO", SqlDbType.Int)),
            Procedure("dbo.QB_CLEAR_DELETED_CREDIT", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_CLEAR_DELETED_DEBIT", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_CLEAR_DELETED_HS_PAY", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_DELETE_AND_IGNORE_HS_PAY", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_DELETE_RECEIPT", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_DEL_RECEIPT_INVOICES", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_IGNORE_CREDIT", P("@CREDIT_NO", SqlDbType.Int)),
            Procedure("dbo.QB_IGNORE_INVOICE", P("@INVOICE_NO", SqlDbType.Int)),
            Procedure("dbo.QB_IGNORE_TRANS_BEFORE", P("@IGNORE_BEFORE", SqlDbType.DateTime)),
            Procedure("dbo.QB_IS_CREDIT_CHECK_TXNID_IN_USE", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_IS_CREDIT_TXNID_IN_USE", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_IS_DEBIT_CHECK_TXNID_IN_USE", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_IS_DEBIT_TXNID_IN_USE", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_IS_HS_PAY_TXNID_IN_USE", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_IS_INVOICE_TXNID_IN_USE", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_IS_RECEIPT_TXNID_IN_USE", P("@QB_TXNID", SqlDbType.NVarChar)),
            Procedure("dbo.QB_RESET_SYNC"),
            Procedure("dbo.QB_SET_CREDIT_CHK_EDITSEQUENCE", P("@CREDIT_NO", SqlDbType.Int), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_SET_CREDIT_EDITSEQUENCE", P("@CREDIT_NO", SqlDbType.Int), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_SET_DEBIT_CHECK_EDITSEQUENCE", P("@DEBIT_NO", SqlDbType.Int), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_SET_DEBIT_EDITSEQUENCE", P("@DEBIT_NO", SqlDbType.Int), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_SET_HS_PAY_EDITSEQUENCE", P("@HOMESTAY_PAY_NO", SqlDbType.Int), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_SET_INVOICE_EDITSEQUENCE", P("@INVOICE_NO", SqlDbType.Int), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar)),
            Procedure("dbo.QB_UPDATE_RECEIPT", P("@QB_TXNID", SqlDbType.NVarChar), P("@QB_EDITSEQUENCE", SqlDbType.NVarChar), P("@QB_PAY_TYPE_NO", SqlDbType.Int), P("@RECEIPT_DATE", SqlDbType.DateTime)),
        };

        /// <summary>
        /// Index 0 is dbo.ClearAccessToken; the int returned is whatever NonQuery reports.
        /// </summary>
        public virtual int ClearAccessToken(int USER_NO) => NonQuery(0, USER_NO);
        /// <summary>
        /// Index 1 takes no parameters and returns Scalar's object unconverted, so the caller has
        /// to convert it to a date or handle a non-date result.
        /// </summary>
        public virtual object P_GET_MIN_INVOICE_DATE() => Scalar(1);
        /// <summary>
        /// Index 2 sends six values in the declared order: QB_TXNID, QB_EDITSEQUENCE, RITEM_NO,
        /// AMOUNT, QB_PAY_TYPE_NO and RECEIPT_DATE. The nullable types let a caller pass null for
        /// the last four.
        /// </summary>
        public virtual int QB_ADD_RECEIPT(string QB_TXNID, string QB_EDITSEQUENCE, int? RITEM_NO, decimal? AMOUNT, int? QB_PAY_TYPE_NO, DateTime? RECEIPT_DATE) => NonQuery(2, QB_TXNID, QB_EDITSEQUENCE, RITEM_NO, AMOUNT, QB_PAY_TYPE_NO, RECEIPT_DATE);
        /// <summary>
        /// Index 3 sends the QB_TXNID, INVOICE_NO and AMOUNT triple, the same names the existing
        /// receipt invoice table carries as columns.
        /// </summary>
        public virtual int QB_ADD_RECEIPT_INVOICE(string QB_TXNID, int? INVOICE_NO, decimal? AMOUNT) => NonQuery(3, QB_TXNID, INVOICE_NO, AMOUNT);
        /// <summary>
        /// Indices 4 to 8 each send a record number followed by QB_TXNID and QB_EDITSEQUENCE. The
        /// CHECK variants at 5 and 7 use the same parameter names as their plain counterparts.
        /// </summary>
        public virtual int QB_ASSOCIATE_CREDIT(int? CREDIT_NO, string QB_TXNID, string QB_EDITSEQUENCE) => NonQuery(4, CREDIT_NO, QB_TXNID, QB_EDITSEQUENCE);
        public virtual int QB_ASSOCIATE_CREDIT_CHECK(int? CREDIT_NO, string QB_TXNID, string QB_EDITSEQUENCE) => NonQuery(5, CREDIT_NO, QB_TXNID, QB_EDITSEQUENCE);
        public virtual int QB_ASSOCIATE_DEBIT(int? DEBIT_NO, string QB_TXNID, string QB_EDITSEQUENCE) => NonQuery(6, DEBIT_NO, QB_TXNID, QB_EDITSEQUENCE);
        public virtual int QB_ASSOCIATE_DEBIT_CHECK(int? DEBIT_NO, string QB_TXNID, string QB_EDITSEQUENCE) => NonQuery(7, DEBIT_NO, QB_TXNID, QB_EDITSEQUENCE);
        public virtual int QB_ASSOCIATE_INVOICE(int? INVOICE_NO, string QB_TXNID, string QB_EDITSEQUENCE) => NonQuery(8, INVOICE_NO, QB_TXNID, QB_EDITSEQUENCE);
        /// <summary>
        /// Index 9 links a debit item number to a QB line id; unlike the record-level associations,
        /// it sends no transaction id or edit sequence.
        /// </summary>
        public virtual int QB_ASSOCIATE_DEBIT_ITEM(int? DEBIT_ITEM_NO, string QB_TXNLINEID) => NonQuery(9, DEBIT_ITEM_NO, QB_TXNLINEID);
        /// <summary>
        /// Index 10 sends CREDIT_NO, QB_TXNID and QB_TXNLINEID, mixing a transaction id and a line
        /// id in one call.
        /// </summary>
        public virtual int QB_ASSOCIATE_DISCOUNT(int? CREDIT_NO, string QB_TXNID, string QB_TXNLINEID) => NonQuery(10, CREDIT_NO, QB_TXNID, QB_TXNLINEID);
        /// <summary>
        /// Index 11 is the only association with four values: HOMESTAY_PAY_NO, QB_TXNID,
        /// QB_EDITSEQUENCE and QB_TXNLINEID, in that order.
        /// </summary>
        public virtual int QB_ASSOCIATE_HS_PAY(int? HOMESTAY_PAY_NO, string QB_TXNID, string QB_EDITSEQUENCE, string QB_TXNLINEID) => NonQuery(11, HOMESTAY_PAY_NO, QB_TXNID, QB_EDITSEQUENCE, QB_TXNLINEID);
        /// <summary>
        /// Index 12 links an IND_NO to a QB line id, using the same two names as the invoice
        /// details columns.
        /// </summary>
        public virtual int QB_ASSOCIATE_IND(int? IND_NO, string QB_TXNLINEID) => NonQuery(12, IND_NO, QB_TXNLINEID);
        /// <summary>
        /// Indices 13 to 19 each take a single nullable record number, one procedure per record
        /// kind.
        /// </summary>
        public virtual int QB_CLEAR_CREDIT_DIRTY(int? CREDIT_NO) => NonQuery(13, CREDIT_NO);
        public virtual int QB_CLEAR_DEBIT_DIRTY(int? DEBIT_NO) => NonQuery(14, DEBIT_NO);
        public virtual int QB_CLEAR_DEBIT_ITEM_DIRTY(int? DEBIT_ITEM_NO) => NonQuery(15, DEBIT_ITEM_NO);
        public virtual int QB_CLEAR_HS_PAY_DIRTY(int? HOMESTAY_PAY_NO) => NonQuery(16, HOMESTAY_PAY_NO);
        public virtual int QB_CLEAR_IND_DIRTY(int? IND_NO) => NonQuery(17, IND_NO);
        public virtual int QB_CLEAR_INVOICE_DIRTY(int? INVOICE_NO) => NonQuery(18, INVOICE_NO);
        public virtual int QB_CLEAR_RECEIPT_DIRTY(int? RECEIPT_NO) => NonQuery(19, RECEIPT_NO);
        /// <summary>
        /// Indices 20 to 25 each take only a QB_TXNID string, matching the single id column of the
        /// deleted-record tables.
        /// </summary>
        public virtual int QB_CLEAR_DELETED_CREDIT(string QB_TXNID) => NonQuery(20, QB_TXNID);
        public virtual int QB_CLEAR_DELETED_DEBIT(string QB_TXNID) => NonQuery(21, QB_TXNID);
        public virtual int QB_CLEAR_DELETED_HS_PAY(string QB_TXNID) => NonQuery(22, QB_TXNID);
        public virtual int QB_DELETE_AND_IGNORE_HS_PAY(string QB_TXNID) => NonQuery(23, QB_TXNID);
        public virtual int QB_DELETE_RECEIPT(string QB_TXNID) => NonQuery(24, QB_TXNID);
        public virtual int QB_DEL_RECEIPT_INVOICES(string QB_TXNID) => NonQuery(25, QB_TXNID);
        /// <summary>
        /// Indices 26 and 27 each take one nullable record number.
        /// </summary>
        public virtual int QB_IGNORE_CREDIT(int? CREDIT_NO) => NonQuery(26, CREDIT_NO);
        public virtual int QB_IGNORE_INVOICE(int? INVOICE_NO) => NonQuery(27, INVOICE_NO);
        public virtual int QB_IGNORE_TRANS_BEFORE(DateTime? IGNORE_BEFORE) => NonQuery(28, IGNORE_BEFORE);
        /// <summary>
        /// The seven TXNID_IN_USE wrappers, indices 29 to 35, each send one QB_TXNID and return
        /// Scalar's object unconverted. Callers have to turn the result into a usable value
        /// themselves.
        /// </summary>
        public virtual object QB_IS_CREDIT_CHECK_TXNID_IN_USE(string QB_TXNID) => Scalar(29, QB_TXNID);
        public virtual object QB_IS_CREDIT_TXNID_IN_USE(string QB_TXNID) => Scalar(30, QB_TXNID);
        public virtual object QB_IS_DEBIT_CHECK_TXNID_IN_USE(string QB_TXNID) => Scalar(31, QB_TXNID);
        public virtual object QB_IS_DEBIT_TXNID_IN_USE(string QB_TXNID) => Scalar(32, QB_TXNID);
        public virtual object QB_IS_HS_PAY_TXNID_IN_USE(string QB_TXNID) => Scalar(33, QB_TXNID);
        public virtual object QB_IS_INVOICE_TXNID_IN_USE(string QB_TXNID) => Scalar(34, QB_TXNID);
        public virtual object QB_IS_RECEIPT_TXNID_IN_USE(string QB_TXNID) => Scalar(35, QB_TXNID);
        /// <summary>
        /// Index 36 takes no parameters.
        /// </summary>
        public virtual int QB_RESET_SYNC() => NonQuery(36);
        /// <summary>
        /// Indices 37 to 42 each send a record number and a new QB_EDITSEQUENCE. The credit check
        /// variant is spelled CHK while the debit one is spelled CHECK, and the method names follow
        /// the procedure names exactly.
        /// </summary>
        public virtual int QB_SET_CREDIT_CHK_EDITSEQUENCE(int? CREDIT_NO, string QB_EDITSEQUENCE) => NonQuery(37, CREDIT_NO, QB_EDITSEQUENCE);
        public virtual int QB_SET_CREDIT_EDITSEQUENCE(int? CREDIT_NO, string QB_EDITSEQUENCE) => NonQuery(38, CREDIT_NO, QB_EDITSEQUENCE);
        public virtual int QB_SET_DEBIT_CHECK_EDITSEQUENCE(int? DEBIT_NO, string QB_EDITSEQUENCE) => NonQuery(39, DEBIT_NO, QB_EDITSEQUENCE);
        public virtual int QB_SET_DEBIT_EDITSEQUENCE(int? DEBIT_NO, string QB_EDITSEQUENCE) => NonQuery(40, DEBIT_NO, QB_EDITSEQUENCE);
        public virtual int QB_SET_HS_PAY_EDITSEQUENCE(int? HOMESTAY_PAY_NO, string QB_EDITSEQUENCE) => NonQuery(41, HOMESTAY_PAY_NO, QB_EDITSEQUENCE);
        public virtual int QB_SET_INVOICE_EDITSEQUENCE(int? INVOICE_NO, string QB_EDITSEQUENCE) => NonQuery(42, INVOICE_NO, QB_EDITSEQUENCE);
        /// <summary>
        /// Index 43, the last entry, sends QB_TXNID, QB_EDITSEQUENCE, QB_PAY_TYPE_NO and
        /// RECEIPT_DATE. Unlike QB_ADD_RECEIPT, it sends no RITEM_NO or AMOUNT.
        /// </summary>
        public virtual int QB_UPDATE_RECEIPT(string QB_TXNID, string QB_EDITSEQUENCE, int? QB_PAY_TYPE_NO, DateTime? RECEIPT_DATE) => NonQuery(43, QB_TXNID, QB_EDITSEQUENCE, QB_PAY_TYPE_NO, RECEIPT_DATE);
    }
}
