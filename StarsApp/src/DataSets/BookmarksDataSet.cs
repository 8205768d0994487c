/*
 * Holds twenty-four independent tables that the merge fields draw on, each pairing a typed
 * DataTable with a typed row class, plus an adapter per table that loads it. A table class
 * declares its columns in InitClass, makes its own row type through NewRowFromBuilder and exposes
 * columns by name. Its row class reads through GetValue, writes through the indexer, and has
 * IsXNull or SetXNull helpers for some columns. No relations link the tables, so callers join them
 * through shared numbers such as ENROL_NO, OFFER_NO or TOUR_GROUP_ID. Each adapter lists commands
 * in InitCommandCollection and picks one by position; QueriesTableAdapter returns single values.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class BookmarksDataSet : TypedDataSet
    {
        /// <summary>
        /// Every table the properties below look up must appear in this list under the same name. A
        /// table left out here makes its property return null, and a new table needs both an entry
        /// here and a property.
        /// </summary>
        public BookmarksDataSet() : base("BookmarksDataSet",
            new AGENTDataTable(),
            new AGENT_DUEDataTable(),
            new AIRPORTDataTable(),
            new CREDITDataTable(),
            new DUEDataTable(),
            new ENGLISH_RESULTSDataTable(),
            new FAMILYDataTable(),
            new FAMILY_MEMBERSDataTable(),
            new HOMESTAYDataTable(),
            new HOMESTAY_PAYMENTSDataTable(),
            new INVOICE_DETAILSDataTable(),
            new LANG_CLASSDataTable(),
            new OFFERDataTable(),
            new OFFER_INSTALMENTDataTable(),
            new OFFER_ITEMDataTable(),
            new P_GET_INVOICE_NO_FOR_OFFERDataTable(),
            new P_GET_RECEIPT_ENROL_DETAILDataTable(),
            new P_GET_STUDENT_OFFER_ADDRESSDataTable(),
            new RECEIPT_DETAILDataTable(),
            new RESULT_REPORTDataTable(),
            new STUDENT_ACCOUNT_INSTALLMENTSDataTable(),
            new TOUR_GROUP_OFFER_ITEMSDataTable(),
            new TOUR_GROUP_STUDENTSDataTable(),
            new TOUR_GROUPSDataTable())
        {
        }

        /// <summary>
        /// Each property finds its table by name and casts it. When no table of that name was
        /// added, the lookup gives null and the cast passes that null on, so the failure shows up
        /// later as a NullReferenceException at the caller.
        /// </summary>
        public AGENTDataTable AGENT => (AGENTDataTable)Tables["AGENT"];
        public AGENT_DUEDataTable AGENT_DUE => (AGENT_DUEDataTable)Tables["AGENT_DUE"];
        public AIRPORTDataTable AIRPORT => (AIRPORTDataTable)Tables["AIRPORT"];
        public CREDITDataTable CREDIT => (CREDITDataTable)Tables["CREDIT"];
        public DUEDataTable DUE => (DUEDataTable)Tables["DUE"];
        public ENGLISH_RESULTSDataTable ENGLISH_RESULTS => (ENGLISH_RESULTSDataTable)Tables["ENGLISH_RESULTS"];
        public FAMILYDataTable FAMILY => (FAMILYDataTable)Tables["FAMILY"];
        public FAMILY_MEMBERSDataTable FAMILY_MEMBERS => (FAMILY_MEMBERSDataTable)Tables["FAMILY_MEMBERS"];
        public HOMESTAYDataTable HOMESTAY => (HOMESTAYDataTable)Tables["HOMESTAY"];
        public HOMESTAY_PAYMENTSDataTable HOMESTAY_PAYMENTS => (HOMESTAY_PAYMENTSDataTable)Tables["HOMESTAY_PAYMENTS"];
        public INVOICE_DETAILSDataTable INVOICE_DETAILS => (INVOICE_DETAILSDataTable)Tables["INVOICE_DETAILS"];
        public LANG_CLASSDataTable LANG_CLASS => (LANG_CLASSDataTable)Tables["LANG_CLASS"];
        public OFFERDataTable OFFER => (OFFERDataTable)Tables["OFFER"];
        public OFFER_INSTALMENTDataTable OFFER_INSTALMENT => (OFFER_INSTALMENTDataTable)Tables["OFFER_INSTALMENT"];
        public OFFER_ITEMDataTable OFFER_ITEM => (OFFER_ITEMDataTable)Tables["OFFER_ITEM"];
        public P_GET_INVOICE_NO_FOR_OFFERDataTable P_GET_INVOICE_NO_FOR_OFFER => (P_GET_INVOICE_NO_FOR_OFFERDataTable)Tables["P_GET_INVOICE_NO_FOR_OFFER"];
        public P_GET_RECEIPT_ENROL_DETAILDataTable P_GET_RECEIPT_ENROL_DETAIL => (P_GET_RECEIPT_ENROL_DETAILDataTable)Tables["P_GET_RECEIPT_ENROL_DETAIL"];
        public P_GET_STUDENT_OFFER_ADDRESSDataTable P_GET_STUDENT_OFFER_ADDRESS => (P_GET_STUDENT_OFFER_ADDRESSDataTable)Tables["P_GET_STUDENT_OFFER_ADDRESS"];
        public RECEIPT_DETAILDataTable RECEIPT_DETAIL => (RECEIPT_DETAILDataTable)Tables["RECEIPT_DETAIL"];
        public RESULT_REPORTDataTable RESULT_REPORT => (RESULT_REPORTDataTable)Tables["RESULT_REPORT"];
        public STUDENT_ACCOUNT_INSTALLMENTSDataTable STUDENT_ACCOUNT_INSTALLMENTS => (STUDENT_ACCOUNT_INSTALLMENTSDataTable)Tables["STUDENT_ACCOUNT_INSTALLMENTS"];
        public TOUR_GROUP_OFFER_ITEMSDataTable TOUR_GROUP_OFFER_ITEMS => (TOUR_GROUP_OFFER_ITEMSDataTable)Tables["TOUR_GROUP_OFFER_ITEMS"];
        public TOUR_GROUP_STUDENTSDataTable TOUR_GROUP_STUDENTS => (TOUR_GROUP_STUDENTSDataTable)Tables["TOUR_GROUP_STUDENTS"];
        public TOUR_GROUPSDataTable TOUR_GROUPS => (TOUR_GROUPSDataTable)Tables["TOUR_GROUPS"];

        public partial class AGENTDataTable : TypedDataTable<AGENTRow>
        {
            /// <summary>
            /// The name passed to the base constructor is the key the dataset's AGENT property
            /// looks up, so renaming one means renaming the other.
            /// </summary>
            public AGENTDataTable() : base("AGENT") { }

            /// <summary>
            /// Declares the same columns, in the same order, as the SELECT list in
            /// AGENTTableAdapter. A column added to the query needs a matching line here, plus a
            /// row property if typed access is wanted.
            /// </summary>
            protected override void InitClass()
            {
                // AGENT_NO is the key column and the one both AGENT queries filter on. Rows.Find
                // on this table searches it.
                Key(false, Column("AGENT_NO", typeof(int)));
                Column("AGENT_NAME", typeof(string));
                Column("CODE", typeof(string));
                Column("ABN", typeof(string));
                Column("EMAIL", typeof(string));
                Column("FAX", typeof(string));
                Column("PHONE", typeof(string));
                Column("MOBILE", typeof(string));
                Column("WWW", typeof(string));
                Column("NOTES", typeof(string));
                Column("COUNTRY_NO", typeof(int));
                Column("CREATE_DATE", typeof(DateTime));
                // Both due amounts are decimal, the type the AMOUNT_DUE and INCENTIVE_DUE row
                // properties unbox. Values read from the database must arrive as decimal for those
                // getters to work.
                Column("AMOUNT_DUE", typeof(decimal));
                Column("INCENTIVE_DUE", typeof(decimal));
                Column("ADDRESS1", typeof(string));
                Column("ADDRESS2", typeof(string));
                Column("ADDRESS3", typeof(string));
                Column("ADDRESS4", typeof(string));
                Column("ADDRESS1_TWO", typeof(string));
                Column("ADDRESS2_TWO", typeof(string));
                Column("ADDRESS3_TWO", typeof(string));
                Column("ADDRESS4_TWO", typeof(string));
                Column("CUSTOM_1", typeof(string));
                Column("CUSTOM_2", typeof(string));
                Column("CUSTOM_3", typeof(string));
                Column("CUSTOM_4", typeof(string));
                Column("CUSTOM_5", typeof(string));
                Column("CUSTOM_6", typeof(string));
                Column("CUSTOM_7", typeof(string));
                Column("CUSTOM_8", typeof(string));
                Column("CUSTOM_9", typeof(string));
                Column("CUSTOM_10", typeof(string));
            }

            /// <summary>
            /// DataTable calls this whenever it creates a row, so every row in AGENT is an
            /// AGENTRow. A cast from DataRow to AGENTRow on this table's rows therefore cannot
            /// fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENTRow(builder);

            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn ABNColumn => Columns["ABN"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn FAXColumn => Columns["FAX"];
            public DataColumn PHONEColumn => Columns["PHONE"];
            public DataColumn MOBILEColumn => Columns["MOBILE"];
            public DataColumn WWWColumn => Columns["WWW"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn COUNTRY_NOColumn => Columns["COUNTRY_NO"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn AMOUNT_DUEColumn => Columns["AMOUNT_DUE"];
            public DataColumn INCENTIVE_DUEColumn => Columns["INCENTIVE_DUE"];
            public DataColumn ADDRESS1Column => Columns["ADDRESS1"];
            public DataColumn ADDRESS2Column => Columns["ADDRESS2"];
            public DataColumn ADDRESS3Column => Columns["ADDRESS3"];
            public DataColumn ADDRESS4Column => Columns["ADDRESS4"];
            public DataColumn ADDRESS1_TWOColumn => Columns["ADDRESS1_TWO"];
            public DataColumn ADDRESS2_TWOColumn => Columns["ADDRESS2_TWO"];
            public DataColumn ADDRESS3_TWOColumn => Columns["ADDRESS3_TWO"];
            public DataColumn ADDRESS4_TWOColumn => Columns["ADDRESS4_TWO"];
            public DataColumn CUSTOM_1Column => Columns["CUSTOM_1"];
            public DataColumn CUSTOM_2Column => Columns["CUSTOM_2"];
            public DataColumn CUSTOM_3Column => Columns["CUSTOM_3"];
            public DataColumn CUSTOM_4Column => Columns["CUSTOM_4"];
            public DataColumn CUSTOM_5Column => Columns["CUSTOM_5"];
            public DataColumn CUSTOM_6Column => Columns["CUSTOM_6"];
            public DataColumn CUSTOM_7Column => Columns["CUSTOM_7"];
            public DataColumn CUSTOM_8Column => Columns["CUSTOM_8"];
            public DataColumn CUSTOM_9Column => Columns["CUSTOM_9"];
            public DataColumn CUSTOM_10Column => Columns["CUSTOM_10"];
        }

        public partial class AGENTRow : TypedDataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly can't create rows
            /// directly. They come from AGENTDataTable through NewRow or a load, which routes
            /// through NewRowFromBuilder.
            /// </summary>
            internal AGENTRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter reads with the type declared in InitClass, and each setter writes
            /// through the indexer. A value whose type the column can't take fails at the indexer,
            /// not here.
            /// </summary>
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string ABN { get => GetValue<string>("ABN"); set => this["ABN"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string FAX { get => GetValue<string>("FAX"); set => this["FAX"] = value; }
            public string PHONE { get => GetValue<string>("PHONE"); set => this["PHONE"] = value; }
            public string MOBILE { get => GetValue<string>("MOBILE"); set => this["MOBILE"] = value; }
            public string WWW { get => GetValue<string>("WWW"); set => this["WWW"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public int COUNTRY_NO { get => GetValue<int>("COUNTRY_NO"); set => this["COUNTRY_NO"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public decimal AMOUNT_DUE { get => GetValue<decimal>("AMOUNT_DUE"); set => this["AMOUNT_DUE"] = value; }
            public decimal INCENTIVE_DUE { get => GetValue<decimal>("INCENTIVE_DUE"); set => this["INCENTIVE_DUE"] = value; }
            public string ADDRESS1 { get => GetValue<string>("ADDRESS1"); set => this["ADDRESS1"] = value; }
            public string ADDRESS2 { get => GetValue<string>("ADDRESS2"); set => this["ADDRESS2"] = value; }
            public string ADDRESS3 { get => GetValue<string>("ADDRESS3"); set => this["ADDRESS3"] = value; }
            public string ADDRESS4 { get => GetValue<string>("ADDRESS4"); set => this["ADDRESS4"] = value; }
            public string ADDRESS1_TWO { get => GetValue<string>("ADDRESS1_TWO"); set => this["ADDRESS1_TWO"] = value; }
            public string ADDRESS2_TWO { get => GetValue<string>("ADDRESS2_TWO"); set => this["ADDRESS2_TWO"] = value; }
            public string ADDRESS3_TWO { get => GetValue<string>("ADDRESS3_TWO"); set => this["ADDRESS3_TWO"] = value; }
            public string ADDRESS4_TWO { get => GetValue<string>("ADDRESS4_TWO"); set => this["ADDRESS4_TWO"] = value; }
            public string CUSTOM_1 { get => GetValue<string>("CUSTOM_1"); set => this["CUSTOM_1"] = value; }
            public string CUSTOM_2 { get => GetValue<string>("CUSTOM_2"); set => this["CUSTOM_2"] = value; }
            public string CUSTOM_3 { get => GetValue<string>("CUSTOM_3"); set => this["CUSTOM_3"] = value; }
            public string CUSTOM_4 { get => GetValue<string>("CUSTOM_4"); set => this["CUSTOM_4"] = value; }
            public string CUSTOM_5 { get => GetValue<string>("CUSTOM_5"); set => this["CUSTOM_5"] = value; }
            public string CUSTOM_6 { get => GetValue<string>("CUSTOM_6"); set => this["CUSTOM_6"] = value; }
            public string CUSTOM_7 { get => GetValue<string>("CUSTOM_7"); set => this["CUSTOM_7"] = value; }
            public string CUSTOM_8 { get => GetValue<string>("CUSTOM_8"); set => this["CUSTOM_8"] = value; }
            public string CUSTOM_9 { get => GetValue<string>("CUSTOM_9"); set => this["CUSTOM_9"] = value; }
            public string CUSTOM_10 { get => GetValue<string>("CUSTOM_10"); set => this["CUSTOM_10"] = value; }
            /// <summary>
            /// Only some columns have IsXNull or SetXNull helpers. For the others, IsNull with the
            /// column name performs the same test, and assigning Convert.DBNull through the indexer
            /// clears them.
            /// </summary>
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// Writes DBNull.Value, which the int setter can't express, so this is the only typed
            /// way to empty AGENT_NO.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsEMAILNull() => IsNull("EMAIL");
            public bool IsCOUNTRY_NONull() => IsNull("COUNTRY_NO");
            /// <summary>
            /// COUNTRY_NO is an int column, so clearing it needs DBNull.Value rather than a number
            /// such as 0, which would read back as a real country number.
            /// </summary>
            public void SetCOUNTRY_NONull() => this["COUNTRY_NO"] = Convert.DBNull;
            public bool IsCUSTOM_3Null() => IsNull("CUSTOM_3");
            public void SetCUSTOM_3Null() => this["CUSTOM_3"] = Convert.DBNull;
        }

        public partial class AGENT_DUEDataTable : TypedDataTable<AGENT_DUERow>
        {
            /// <summary>
            /// The name here must match the AGENT_DUE property's lookup in the dataset.
            /// </summary>
            public AGENT_DUEDataTable() : base("AGENT_DUE") { }

            protected override void InitClass()
            {
                // AGENT_DUE declares no Key column, so repeated rows are accepted and Rows.Find
                // can't be used on it. STUD_NO_TEXT is a string here, unlike the int STUD_NO other
                // tables carry.
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("COURSE_NAME", typeof(string));
                Column("ST_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                // AMOUNT_DUE is decimal. Nothing in this table totals it, so any sum over the rows
                // is left to the code that reads them.
                Column("AMOUNT_DUE", typeof(decimal));
            }

            /// <summary>
            /// Makes each AGENT_DUE row an AGENT_DUERow, so the typed properties below are
            /// reachable after a cast.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENT_DUERow(builder);

            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn COURSE_NAMEColumn => Columns["COURSE_NAME"];
            public DataColumn ST_DATEColumn => Columns["ST_DATE"];
            public DataColumn END_DATEColumn => Columns["END_DATE"];
            public DataColumn AMOUNT_DUEColumn => Columns["AMOUNT_DUE"];
        }

        public partial class AGENT_DUERow : TypedDataRow
        {
            internal AGENT_DUERow(DataRowBuilder builder) : base(builder) { }

            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string COURSE_NAME { get => GetValue<string>("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public decimal AMOUNT_DUE { get => GetValue<decimal>("AMOUNT_DUE"); set => this["AMOUNT_DUE"] = value; }
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            /// <summary>
            /// END_DATE is the one date in this row with both an IsNull test and a SetNull helper.
            /// Readers should test it before calling the END_DATE getter, since a DateTime can't
            /// hold an empty value.
            /// </summary>
            public bool IsEND_DATENull() => IsNull("END_DATE");
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
        }

        public partial class AIRPORTDataTable : TypedDataTable<AIRPORTRow>
        {
            /// <summary>
            /// This is a separate AIRPORT table from AirportTransfer.AIRPORT. It declares fewer
            /// columns and stores STATUS_NO as int rather than short, so its rows can't be cast to
            /// the other table's row type.
            /// </summary>
            public AIRPORTDataTable() : base("AIRPORT") { }

            protected override void InitClass()
            {
                // APU_NO is the key. AIRPORTTableAdapter's first query filters on it, and its
                // second query filters on ENROL_NO.
                Key(false, Column("APU_NO", typeof(int)));
                Column("ENROL_NO", typeof(int));
                Column("APU_DATE", typeof(DateTime));
                // STATUS_NO is int here, which the STATUS_NO row property unboxes. A value that
                // reaches this column as short will fail the int cast in GetValue<int>.
                Column("STATUS_NO", typeof(int));
                Column("FLIGHT", typeof(string));
                Column("PU_BY", typeof(string));
                Column("PU_FROM", typeof(string));
                Column("PU_TO", typeof(string));
                Column("NOTES", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AIRPORTRow(builder);

            /// <summary>
            /// Only four of the nine columns have accessor properties. FLIGHT, PU_BY, PU_FROM,
            /// PU_TO and NOTES are reached through Columns[name] or the row's string indexer.
            /// </summary>
            public DataColumn APU_NOColumn => Columns["APU_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn APU_DATEColumn => Columns["APU_DATE"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
        }

        public partial class AIRPORTRow : TypedDataRow
        {
            internal AIRPORTRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The row likewise offers typed properties for only the first four columns; the text
            /// columns are read with the indexer by name.
            /// </summary>
            public int APU_NO { get => GetValue<int>("APU_NO"); set => this["APU_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public DateTime APU_DATE { get => GetValue<DateTime>("APU_DATE"); set => this["APU_DATE"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            /// <summary>
            /// ENROL_NO can be empty even though its property is an int, so test this before
            /// reading ENROL_NO.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
        }

        public partial class CREDITDataTable : TypedDataTable<CREDITRow>
        {
            public CREDITDataTable() : base("CREDIT") { }

            protected override void InitClass()
            {
                // CREDIT_NO is the key. ENROL_NO and STUD_NO are the two columns
                // CREDITTableAdapter filters on, one per query.
                Key(false, Column("CREDIT_NO", typeof(int)));
                Column("ENROL_NO", typeof(int));
                Column("STUD_NO", typeof(int));
                Column("AMOUNT", typeof(decimal));
                Column("CREDIT_TYPE_NO", typeof(int));
            }

            /// <summary>
            /// Every CREDIT row is a CREDITRow, which is what the typed AMOUNT and number
            /// properties rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CREDITRow(builder);

            public DataColumn CREDIT_NOColumn => Columns["CREDIT_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn CREDIT_TYPE_NOColumn => Columns["CREDIT_TYPE_NO"];
        }

        public partial class CREDITRow : TypedDataRow
        {
            internal CREDITRow(DataRowBuilder builder) : base(builder) { }

            public int CREDIT_NO { get => GetValue<int>("CREDIT_NO"); set => this["CREDIT_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public int CREDIT_TYPE_NO { get => GetValue<int>("CREDIT_TYPE_NO"); set => this["CREDIT_TYPE_NO"] = value; }
            /// <summary>
            /// CREDIT_NO is the key, yet it has a null test. A row built in memory before its
            /// number is assigned may still hold DBNull in it.
            /// </summary>
            public bool IsCREDIT_NONull() => IsNull("CREDIT_NO");
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
        }

        public partial class DUEDataTable : TypedDataTable<DUERow>
        {
            public DUEDataTable() : base("DUE") { }

            protected override void InitClass()
            {
                // DUE declares no Key column, so FEE_NO values may repeat and Rows.Find can't be
                // used. Lookups by fee have to scan the rows or use Select.
                Column("FEE_NO", typeof(int));
                Column("ENROL_NO", typeof(int));
                Column("STUD_NO", typeof(int));
                Column("INVOICE_NO", typeof(int));
                Column("FEE_DEF_NO", typeof(int));
                // COALESCE is a plain string column here, listed under that same name in
                // DUETableAdapter's SELECT. Renaming it on one side alone would break the pairing.
                Column("COALESCE", typeof(string));
                Column("PARENT_FEE_NO", typeof(int));
                Column("PARENT_NAME", typeof(string));
                // AMOUNT is decimal and QTY is int. Nothing here multiplies them, so a line total
                // is left to whoever reads the row.
                Column("AMOUNT", typeof(decimal));
                Column("QTY", typeof(int));
                Column("DUE_DATE", typeof(DateTime));
                // DisplayOrder and ParentDisplayOrder are plain ints. Neither DUE query has an
                // ORDER BY, so any ordering by them is up to the code that reads the table.
                Column("DisplayOrder", typeof(int));
                Column("ParentDisplayOrder", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DUERow(builder);

            public DataColumn FEE_NOColumn => Columns["FEE_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn COALESCEColumn => Columns["COALESCE"];
            public DataColumn PARENT_FEE_NOColumn => Columns["PARENT_FEE_NO"];
            public DataColumn PARENT_NAMEColumn => Columns["PARENT_NAME"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn QTYColumn => Columns["QTY"];
            public DataColumn DUE_DATEColumn => Columns["DUE_DATE"];
            public DataColumn DisplayOrderColumn => Columns["DisplayOrder"];
            public DataColumn ParentDisplayOrderColumn => Columns["ParentDisplayOrder"];
        }

        public partial class DUERow : TypedDataRow
        {
            internal DUERow(DataRowBuilder builder) : base(builder) { }

            public int FEE_NO { get => GetValue<int>("FEE_NO"); set => this["FEE_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public string COALESCE { get => GetValue<string>("COALESCE"); set => this["COALESCE"] = value; }
            public int PARENT_FEE_NO { get => GetValue<int>("PARENT_FEE_NO"); set => this["PARENT_FEE_NO"] = value; }
            public string PARENT_NAME { get => GetValue<string>("PARENT_NAME"); set => this["PARENT_NAME"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public int QTY { get => GetValue<int>("QTY"); set => this["QTY"] = value; }
            public DateTime DUE_DATE { get => GetValue<DateTime>("DUE_DATE"); set => this["DUE_DATE"] = value; }
            public int DisplayOrder { get => GetValue<int>("DisplayOrder"); set => this["DisplayOrder"] = value; }
            public int ParentDisplayOrder { get => GetValue<int>("ParentDisplayOrder"); set => this["ParentDisplayOrder"] = value; }
            /// <summary>
            /// ENROL_NO and STUD_NO can each be empty, as DUE holds rows fetched either by
            /// enrolment or by student. Test before reading them as int.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            /// <summary>
            /// QTY and DUE_DATE may be empty. Check them here before their int and DateTime getters
            /// are used.
            /// </summary>
            public bool IsQTYNull() => IsNull("QTY");
            public bool IsDUE_DATENull() => IsNull("DUE_DATE");
        }

        public partial class ENGLISH_RESULTSDataTable : TypedDataTable<ENGLISH_RESULTSRow>
        {
            public ENGLISH_RESULTSDataTable() : base("ENGLISH_RESULTS") { }

            protected override void InitClass()
            {
                // ENG_RESULT_NO is the key. ENGLISH_RESULTSTableAdapter fetches either one result
                // by this number or all results of an enrolment.
                Key(false, Column("ENG_RESULT_NO", typeof(int)));
                Column("ENROL_NO", typeof(int));
                Column("RESULT_DATE", typeof(DateTime));
                Column("RESULT_TYPE_DESC", typeof(string));
                Column("CLASS_NAME", typeof(string));
                Column("CLASS_LEVEL", typeof(string));
                Column("TEACHER", typeof(string));
                Column("COMMENT", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ENGLISH_RESULTSRow(builder);

            /// <summary>
            /// Raised after every row change, carrying the row already cast to ENGLISH_RESULTSRow
            /// together with the DataRowAction.
            /// </summary>
            public event ENGLISH_RESULTSRowChangeEventHandler ENGLISH_RESULTSRowChanged;
            /// <summary>
            /// base.OnRowChanged runs first, so the untyped RowChanged handlers see the change
            /// before the typed ones do. The cast can't fail because NewRowFromBuilder makes every
            /// row here an ENGLISH_RESULTSRow. With no subscriber, the ?. skips the call and the
            /// event object is never built.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); ENGLISH_RESULTSRowChanged?.Invoke(this, new ENGLISH_RESULTSRowChangeEvent((ENGLISH_RESULTSRow)e.Row, e.Action)); }

            public DataColumn ENG_RESULT_NOColumn => Columns["ENG_RESULT_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn RESULT_DATEColumn => Columns["RESULT_DATE"];
            public DataColumn RESULT_TYPE_DESCColumn => Columns["RESULT_TYPE_DESC"];
            public DataColumn CLASS_NAMEColumn => Columns["CLASS_NAME"];
            public DataColumn CLASS_LEVELColumn => Columns["CLASS_LEVEL"];
            public DataColumn TEACHERColumn => Columns["TEACHER"];
            public DataColumn COMMENTColumn => Columns["COMMENT"];
        }

        public partial class ENGLISH_RESULTSRow : TypedDataRow
        {
            internal ENGLISH_RESULTSRow(DataRowBuilder builder) : base(builder) { }

            public int ENG_RESULT_NO { get => GetValue<int>("ENG_RESULT_NO"); set => this["ENG_RESULT_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public DateTime RESULT_DATE { get => GetValue<DateTime>("RESULT_DATE"); set => this["RESULT_DATE"] = value; }
            public string RESULT_TYPE_DESC { get => GetValue<string>("RESULT_TYPE_DESC"); set => this["RESULT_TYPE_DESC"] = value; }
            public string CLASS_NAME { get => GetValue<string>("CLASS_NAME"); set => this["CLASS_NAME"] = value; }
            public string CLASS_LEVEL { get => GetValue<string>("CLASS_LEVEL"); set => this["CLASS_LEVEL"] = value; }
            public string TEACHER { get => GetValue<string>("TEACHER"); set => this["TEACHER"] = value; }
            public string COMMENT { get => GetValue<string>("COMMENT"); set => this["COMMENT"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            /// <summary>
            /// COMMENT is the one text column in this row with a null test. An empty comment
            /// arrives as DBNull, not as an empty string.
            /// </summary>
            public bool IsCOMMENTNull() => IsNull("COMMENT");
        }

        /// <summary>
        /// Handler shape for ENGLISH_RESULTSRowChanged: the sender is the table, and the event
        /// object carries the row and the action.
        /// </summary>
        public delegate void ENGLISH_RESULTSRowChangeEventHandler(object sender, ENGLISH_RESULTSRowChangeEvent e);

        public class ENGLISH_RESULTSRowChangeEvent : EventArgs
        {
            /// <summary>
            /// Row and Action are set once here and are read-only afterwards, so handlers can't
            /// alter what other handlers see.
            /// </summary>
            public ENGLISH_RESULTSRowChangeEvent(ENGLISH_RESULTSRow row, DataRowAction action) { Row = row; Action = action; }

            public ENGLISH_RESULTSRow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class FAMILYDataTable : TypedDataTable<FAMILYRow>
        {
            public FAMILYDataTable() : base("FAMILY") { }

            protected override void InitClass()
            {
                // FAMILY_NO is the key. FAMILY_MEMBERS shares it without a declared relation, so
                // members are matched to a family by comparing this number.
                Key(false, Column("FAMILY_NO", typeof(int)));
                Column("FAMILY_NAME", typeof(string));
                Column("EMAIL", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FAMILYRow(builder);

            public DataColumn FAMILY_NOColumn => Columns["FAMILY_NO"];
            public DataColumn FAMILY_NAMEColumn => Columns["FAMILY_NAME"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
        }

        public partial class FAMILYRow : TypedDataRow
        {
            internal FAMILYRow(DataRowBuilder builder) : base(builder) { }

            public int FAMILY_NO { get => GetValue<int>("FAMILY_NO"); set => this["FAMILY_NO"] = value; }
            public string FAMILY_NAME { get => GetValue<string>("FAMILY_NAME"); set => this["FAMILY_NAME"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            /// <summary>
            /// FAMILY_NO, FAMILY_NAME and EMAIL each have a null test, since any of them may come
            /// back empty.
            /// </summary>
            public bool IsFAMILY_NONull() => IsNull("FAMILY_NO");
            public void SetFAMILY_NONull() => this["FAMILY_NO"] = Convert.DBNull;
            public bool IsFAMILY_NAMENull() => IsNull("FAMILY_NAME");
            public void SetFAMILY_NAMENull() => this["FAMILY_NAME"] = Convert.DBNull;
            public bool IsEMAILNull() => IsNull("EMAIL");
        }

        public partial class FAMILY_MEMBERSDataTable : TypedDataTable<FAMILY_MEMBERSRow>
        {
            public FAMILY_MEMBERSDataTable() : base("FAMILY_MEMBERS") { }

            protected override void InitClass()
            {
                // FAMILY_MEMBERS declares no Key column, so a family can have any number of member
                // rows and duplicates are kept. FAMILY_NO is what links them to the FAMILY table.
                Column("FAMILY_NO", typeof(int));
                Column("NAME", typeof(string));
                Column("FAM_POSITION", typeof(string));
                Column("COMMENT", typeof(string));
            }

            /// <summary>
            /// Every member row is a FAMILY_MEMBERSRow, so typed reads of NAME, FAM_POSITION and
            /// COMMENT work after a cast.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FAMILY_MEMBERSRow(builder);

            public DataColumn FAMILY_NOColumn => Columns["FAMILY_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn FAM_POSITIONColumn => Columns["FAM_POSITION"];
            public DataColumn COMMENTColumn => Columns["COMMENT"];
        }

        public partial class FAMILY_MEMBERSRow : TypedDataRow
        {
            internal FAMILY_MEMBERSRow(DataRowBuilder builder) : base(builder) { }

            public int FAMILY_NO { get => GetValue<int>("FAMILY_NO"); set => this["FAMILY_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public string FAM_POSITION { get => GetValue<string>("FAM_POSITION"); set => this["FAM_POSITION"] = value; }
            public string COMMENT { get => GetValue<string>("COMMENT"); set => this["COMMENT"] = value; }
            public bool IsFAMILY_NONull() => IsNull("FAMILY_NO");
            public void SetFAMILY_NONull() => this["FAMILY_NO"] = Convert.DBNull;
            /// <summary>
            /// NAME, FAM_POSITION and COMMENT all have null tests. Text fields may be missing, and
            /// a merge field built from them should test before reading.
            /// </summary>
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsFAM_POSITIONNull() => IsNull("FAM_POSITION");
            public bool IsCOMMENTNull() => IsNull("COMMENT");
        }

        public partial class HOMESTAYDataTable : TypedDataTable<HOMESTAYRow>
        {
            public HOMESTAYDataTable() : base("HOMESTAY") { }

            protected override void InitClass()
            {
                // HOMESTAY_NO is the key. The adapter fetches either one stay by this number or
                // all stays of an enrolment.
                Key(false, Column("HOMESTAY_NO", typeof(int)));
                Column("ENROL_NO", typeof(int));
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                Column("STATUS_NO", typeof(int));
                Column("FAMILY_NO", typeof(int));
                // FAMILY_NO and NOTES are declared but have no accessor or row property below.
                // They are read through Columns[name] or the row indexer; FAMILY_NO leads to
                // FAMILY and FAMILY_MEMBERS.
                Column("NOTES", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new HOMESTAYRow(builder);

            public DataColumn HOMESTAY_NOColumn => Columns["HOMESTAY_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
        }

        public partial class HOMESTAYRow : TypedDataRow
        {
            internal HOMESTAYRow(DataRowBuilder builder) : base(builder) { }

            public int HOMESTAY_NO { get => GetValue<int>("HOMESTAY_NO"); set => this["HOMESTAY_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            /// <summary>
            /// STATUS_NO is int in this table, as it is in this dataset's AIRPORT table.
            /// </summary>
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public bool IsHOMESTAY_NONull() => IsNull("HOMESTAY_NO");
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            /// <summary>
            /// TO_DATE can be cleared, for instance for a stay with no end yet. Readers must test
            /// IsTO_DATENull before using TO_DATE.
            /// </summary>
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
        }

        public partial class HOMESTAY_PAYMENTSDataTable : TypedDataTable<HOMESTAY_PAYMENTSRow>
        {
            public HOMESTAY_PAYMENTSDataTable() : base("HOMESTAY_PAYMENTS") { }

            protected override void InitClass()
            {
                // HOMESTAY_PAYMENTS declares no Key column. Many payment rows can share one
                // HOMESTAY_NO, which is the column their only query filters on.
                Column("HOMESTAY_PAY_NO", typeof(int));
                Column("HOMESTAY_NO", typeof(int));
                Column("PAY_DATE", typeof(DateTime));
                Column("PERIOD_FROM", typeof(DateTime));
                Column("PERIOD_TO", typeof(DateTime));
                // NET_AMOUNT is decimal. PERIOD_FROM and PERIOD_TO bound the period a payment
                // covers, and nothing here checks that one comes before the other.
                Column("NET_AMOUNT", typeof(decimal));
                Column("SCHEDULE_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new HOMESTAY_PAYMENTSRow(builder);

            public DataColumn HOMESTAY_PAY_NOColumn => Columns["HOMESTAY_PAY_NO"];
            public DataColumn HOMESTAY_NOColumn => Columns["HOMESTAY_NO"];
            public DataColumn PAY_DATEColumn => Columns["PAY_DATE"];
            public DataColumn PERIOD_FROMColumn => Columns["PERIOD_FROM"];
            public DataColumn PERIOD_TOColumn => Columns["PERIOD_TO"];
            public DataColumn NET_AMOUNTColumn => Columns["NET_AMOUNT"];
            public DataColumn SCHEDULE_NOColumn => Columns["SCHEDULE_NO"];
        }

        public partial class HOMESTAY_PAYMENTSRow : TypedDataRow
        {
            internal HOMESTAY_PAYMENTSRow(DataRowBuilder builder) : base(builder) { }

            public int HOMESTAY_PAY_NO { get => GetValue<int>("HOMESTAY_PAY_NO"); set => this["HOMESTAY_PAY_NO"] = value; }
            public int HOMESTAY_NO { get => GetValue<int>("HOMESTAY_NO"); set => this["HOMESTAY_NO"] = value; }
            public DateTime PAY_DATE { get => GetValue<DateTime>("PAY_DATE"); set => this["PAY_DATE"] = value; }
            public DateTime PERIOD_FROM { get => GetValue<DateTime>("PERIOD_FROM"); set => this["PERIOD_FROM"] = value; }
            public DateTime PERIOD_TO { get => GetValue<DateTime>("PERIOD_TO"); set => this["PERIOD_TO"] = value; }
            public decimal NET_AMOUNT { get => GetValue<decimal>("NET_AMOUNT"); set => this["NET_AMOUNT"] = value; }
            public int SCHEDULE_NO { get => GetValue<int>("SCHEDULE_NO"); set => this["SCHEDULE_NO"] = value; }
            public bool IsHOMESTAY_NONull() => IsNull("HOMESTAY_NO");
            /// <summary>
            /// SCHEDULE_NO may be empty, so test it before reading the int property.
            /// </summary>
            public bool IsSCHEDULE_NONull() => IsNull("SCHEDULE_NO");
        }

        public partial class INVOICE_DETAILSDataTable : TypedDataTable<INVOICE_DETAILSRow>
        {
            public INVOICE_DETAILSDataTable() : base("INVOICE_DETAILS") { }

            protected override void InitClass()
            {
                // INVOICE_DETAILS declares no Key column. Its rows come from either of two
                // queries, by enrolment or by student, so the same detail can appear once per
                // fetch and no dedupe is done.
                Column("INVOICE_DETAIL_NO", typeof(int));
                Column("ENROL_NO", typeof(int));
                Column("STUD_NO", typeof(int));
                Column("FEE_DEF_NO", typeof(int));
                Column("AMOUNT", typeof(decimal));
                // TAX_AMOUNT is kept apart from AMOUNT, and nothing here adds the two. A total
                // with tax is AMOUNT plus TAX_AMOUNT, computed by the reader.
                Column("TAX_AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new INVOICE_DETAILSRow(builder);

            public DataColumn INVOICE_DETAIL_NOColumn => Columns["INVOICE_DETAIL_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
        }

        public partial class INVOICE_DETAILSRow : TypedDataRow
        {
            internal INVOICE_DETAILSRow(DataRowBuilder builder) : base(builder) { }

            public int INVOICE_DETAIL_NO { get => GetValue<int>("INVOICE_DETAIL_NO"); set => this["INVOICE_DETAIL_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
        }

        public partial class LANG_CLASSDataTable : TypedDataTable<LANG_CLASSRow>
        {
            public LANG_CLASSDataTable() : base("LANG_CLASS") { }

            protected override void InitClass()
            {
                // LANG_CLASS_NO is the key and the only filter of LANG_CLASSTableAdapter.
                Key(false, Column("LANG_CLASS_NO", typeof(int)));
                Column("LANG_CLASS_CODE", typeof(string));
                Column("CLASS_TYPE_DESC", typeof(string));
                Column("ROOM_DESC", typeof(string));
                Column("TEACHER_CODE", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LANG_CLASSRow(builder);

            public DataColumn LANG_CLASS_NOColumn => Columns["LANG_CLASS_NO"];
            public DataColumn LANG_CLASS_CODEColumn => Columns["LANG_CLASS_CODE"];
            public DataColumn CLASS_TYPE_DESCColumn => Columns["CLASS_TYPE_DESC"];
            public DataColumn ROOM_DESCColumn => Columns["ROOM_DESC"];
            public DataColumn TEACHER_CODEColumn => Columns["TEACHER_CODE"];
        }

        public partial class LANG_CLASSRow : TypedDataRow
        {
            internal LANG_CLASSRow(DataRowBuilder builder) : base(builder) { }

            public int LANG_CLASS_NO { get => GetValue<int>("LANG_CLASS_NO"); set => this["LANG_CLASS_NO"] = value; }
            public string LANG_CLASS_CODE { get => GetValue<string>("LANG_CLASS_CODE"); set => this["LANG_CLASS_CODE"] = value; }
            public string CLASS_TYPE_DESC { get => GetValue<string>("CLASS_TYPE_DESC"); set => this["CLASS_TYPE_DESC"] = value; }
            public string ROOM_DESC { get => GetValue<string>("ROOM_DESC"); set => this["ROOM_DESC"] = value; }
            public string TEACHER_CODE { get => GetValue<string>("TEACHER_CODE"); set => this["TEACHER_CODE"] = value; }
            /// <summary>
            /// The three description columns can each be read as null or cleared. A class may lack
            /// a type, room or teacher, and merge output must handle that.
            /// </summary>
            public bool IsCLASS_TYPE_DESCNull() => IsNull("CLASS_TYPE_DESC");
            public void SetCLASS_TYPE_DESCNull() => this["CLASS_TYPE_DESC"] = Convert.DBNull;
            public bool IsROOM_DESCNull() => IsNull("ROOM_DESC");
            public void SetROOM_DESCNull() => this["ROOM_DESC"] = Convert.DBNull;
            public bool IsTEACHER_CODENull() => IsNull("TEACHER_CODE");
            public void SetTEACHER_CODENull() => this["TEACHER_CODE"] = Convert.DBNull;
        }

        public partial class OFFERDataTable : TypedDataTable<OFFERRow>
        {
            public OFFERDataTable() : base("OFFER") { }

            protected override void InitClass()
            {
                // OFFER_NO is the key. OFFER_INSTALMENT and OFFER_ITEM both carry it, and each is
                // filled by OFFER_NO through its own adapter.
                Key(false, Column("OFFER_NO", typeof(int)));
                Column("STUD_NO_TEXT", typeof(string));
                Column("OFFER_DATE", typeof(DateTime));
                Column("CREATE_DATE", typeof(DateTime));
                Column("STATUS_CHANGE_DATE", typeof(DateTime));
                // G_LOCAL is bool. IsG_LOCALNull lets a reader tell an unset flag from false
                // before the getter unboxes it.
                Column("G_LOCAL", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OFFERRow(builder);

            public DataColumn OFFER_NOColumn => Columns["OFFER_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn OFFER_DATEColumn => Columns["OFFER_DATE"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn STATUS_CHANGE_DATEColumn => Columns["STATUS_CHANGE_DATE"];
            public DataColumn G_LOCALColumn => Columns["G_LOCAL"];
        }

        public partial class OFFERRow : TypedDataRow
        {
            internal OFFERRow(DataRowBuilder builder) : base(builder) { }

            public int OFFER_NO { get => GetValue<int>("OFFER_NO"); set => this["OFFER_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public DateTime OFFER_DATE { get => GetValue<DateTime>("OFFER_DATE"); set => this["OFFER_DATE"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public DateTime STATUS_CHANGE_DATE { get => GetValue<DateTime>("STATUS_CHANGE_DATE"); set => this["STATUS_CHANGE_DATE"] = value; }
            public bool G_LOCAL { get => GetValue<bool>("G_LOCAL"); set => this["G_LOCAL"] = value; }
            public bool IsOFFER_NONull() => IsNull("OFFER_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsSTATUS_CHANGE_DATENull() => IsNull("STATUS_CHANGE_DATE");
            /// <summary>
            /// Without this test, an empty G_LOCAL can't be told apart from a real value, because
            /// the bool getter has no third state.
            /// </summary>
            public bool IsG_LOCALNull() => IsNull("G_LOCAL");
        }

        public partial class OFFER_INSTALMENTDataTable : TypedDataTable<OFFER_INSTALMENTRow>
        {
            public OFFER_INSTALMENTDataTable() : base("OFFER_INSTALMENT") { }

            protected override void InitClass()
            {
                // OFFER_INSTALMENT declares no Key column, so an offer's instalment rows may
                // repeat OFFER_ITEM_NO. Its query fetches all instalments of one offer.
                Column("OFFER_ITEM_NO", typeof(int));
                Column("OFFER_NO", typeof(int));
                Column("DUE_DATE", typeof(DateTime));
                Column("AMOUNT", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
                // COMMISSION_AMOUNT sits beside AMOUNT and TAX_AMOUNT as a separate decimal.
                // Nothing here derives one from another.
                Column("COMMISSION_AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OFFER_INSTALMENTRow(builder);

            public DataColumn OFFER_ITEM_NOColumn => Columns["OFFER_ITEM_NO"];
            public DataColumn OFFER_NOColumn => Columns["OFFER_NO"];
            public DataColumn DUE_DATEColumn => Columns["DUE_DATE"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn COMMISSION_AMOUNTColumn => Columns["COMMISSION_AMOUNT"];
        }

        public partial class OFFER_INSTALMENTRow : TypedDataRow
        {
            internal OFFER_INSTALMENTRow(DataRowBuilder builder) : base(builder) { }

            public int OFFER_ITEM_NO { get => GetValue<int>("OFFER_ITEM_NO"); set => this["OFFER_ITEM_NO"] = value; }
            public int OFFER_NO { get => GetValue<int>("OFFER_NO"); set => this["OFFER_NO"] = value; }
            public DateTime DUE_DATE { get => GetValue<DateTime>("DUE_DATE"); set => this["DUE_DATE"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public decimal COMMISSION_AMOUNT { get => GetValue<decimal>("COMMISSION_AMOUNT"); set => this["COMMISSION_AMOUNT"] = value; }
            public bool IsOFFER_ITEM_NONull() => IsNull("OFFER_ITEM_NO");
            public bool IsOFFER_NONull() => IsNull("OFFER_NO");
            /// <summary>
            /// DUE_DATE may be empty, so test it before the DateTime getter is used.
            /// </summary>
            public bool IsDUE_DATENull() => IsNull("DUE_DATE");
        }

        public partial class OFFER_ITEMDataTable : TypedDataTable<OFFER_ITEMRow>
        {
            public OFFER_ITEMDataTable() : base("OFFER_ITEM") { }

            protected override void InitClass()
            {
                // OFFER_ITEM_NO is the key. OFFER_INSTALMENT rows refer to it through their own
                // OFFER_ITEM_NO column, with no declared relation.
                Key(false, Column("OFFER_ITEM_NO", typeof(int)));
                Column("OFFER_NO", typeof(int));
                Column("TYPE_NO", typeof(int));
                Column("GROUP_NO", typeof(int));
                Column("DisplayOrder", typeof(int));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
                Column("DISPLAY_NAME", typeof(string));
                Column("DESCRIPTION", typeof(string));
                Column("NOTES", typeof(string));
                Column("CRT_NAME", typeof(string));
                Column("CRICOS_CODE", typeof(string));
                Column("CRICOS_NAME", typeof(string));
                // LOCATION_NO, the three dates and the three length columns can each be empty,
                // which is why the row has null tests and SetNull helpers for most of them.
                Column("LOCATION_NO", typeof(int));
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                Column("DUE_DATE", typeof(DateTime));
                Column("PERIOD_LENGTH", typeof(int));
                // HRS_WEEK is decimal, while PERIOD_LENGTH and MODULE_COUNT are int. Fractional
                // hours survive, but lengths and counts are whole numbers.
                Column("HRS_WEEK", typeof(decimal));
                Column("MODULE_COUNT", typeof(int));
                // AMOUNT, TAX_AMOUNT, DISC_AMOUNT, DISC_TAX_AMOUNT and COMMISSION_AMOUNT are
                // separate decimals. Nothing here nets a discount against an amount, so a price
                // after discount is computed by the reader.
                Column("AMOUNT", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
                Column("DISC_AMOUNT", typeof(decimal));
                Column("DISC_TAX_AMOUNT", typeof(decimal));
                Column("COMMISSION_AMOUNT", typeof(decimal));
                Column("PROVIDER_CUSTOMER_NO", typeof(int));
                Column("CUSTOM_1", typeof(string));
                Column("CUSTOM_2", typeof(string));
                Column("CUSTOM_3", typeof(string));
                Column("CUSTOM_4", typeof(string));
                // ENROL_CUSTOM_1 through ENROL_CUSTOM_10 are a second set of custom text columns,
                // kept apart from CUSTOM_1 through CUSTOM_4.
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

            /// <summary>
            /// Every row here is an OFFER_ITEMRow, which the typed properties and null helpers
            /// below rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OFFER_ITEMRow(builder);

            public DataColumn OFFER_ITEM_NOColumn => Columns["OFFER_ITEM_NO"];
            public DataColumn OFFER_NOColumn => Columns["OFFER_NO"];
            public DataColumn TYPE_NOColumn => Columns["TYPE_NO"];
            public DataColumn GROUP_NOColumn => Columns["GROUP_NO"];
            public DataColumn DisplayOrderColumn => Columns["DisplayOrder"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn DISPLAY_NAMEColumn => Columns["DISPLAY_NAME"];
            public DataColumn DESCRIPTIONColumn => Columns["DESCRIPTION"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
            public DataColumn CRICOS_CODEColumn => Columns["CRICOS_CODE"];
            public DataColumn CRICOS_NAMEColumn => Columns["CRICOS_NAME"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn DUE_DATEColumn => Columns["DUE_DATE"];
            public DataColumn PERIOD_LENGTHColumn => Columns["PERIOD_LENGTH"];
            public DataColumn HRS_WEEKColumn => Columns["HRS_WEEK"];
            public DataColumn MODULE_COUNTColumn => Columns["MODULE_COUNT"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn DISC_AMOUNTColumn => Columns["DISC_AMOUNT"];
            public DataColumn DISC_TAX_AMOUNTColumn => Columns["DISC_TAX_AMOUNT"];
            public DataColumn COMMISSION_AMOUNTColumn => Columns["COMMISSION_AMOUNT"];
            public DataColumn PROVIDER_CUSTOMER_NOColumn => Columns["PROVIDER_CUSTOMER_NO"];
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
        }

        public partial class OFFER_ITEMRow : TypedDataRow
        {
            internal OFFER_ITEMRow(DataRowBuilder builder) : base(builder) { }

            public int OFFER_ITEM_NO { get => GetValue<int>("OFFER_ITEM_NO"); set => this["OFFER_ITEM_NO"] = value; }
            public int OFFER_NO { get => GetValue<int>("OFFER_NO"); set => this["OFFER_NO"] = value; }
            public int TYPE_NO { get => GetValue<int>("TYPE_NO"); set => this["TYPE_NO"] = value; }
            public int GROUP_NO { get => GetValue<int>("GROUP_NO"); set => this["GROUP_NO"] = value; }
            public int DisplayOrder { get => GetValue<int>("DisplayOrder"); set => this["DisplayOrder"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public string DISPLAY_NAME { get => GetValue<string>("DISPLAY_NAME"); set => this["DISPLAY_NAME"] = value; }
            public string DESCRIPTION { get => GetValue<string>("DESCRIPTION"); set => this["DESCRIPTION"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public string CRICOS_CODE { get => GetValue<string>("CRICOS_CODE"); set => this["CRICOS_CODE"] = value; }
            public string CRICOS_NAME { get => GetValue<string>("CRICOS_NAME"); set => this["CRICOS_NAME"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public DateTime DUE_DATE { get => GetValue<DateTime>("DUE_DATE"); set => this["DUE_DATE"] = value; }
            public int PERIOD_LENGTH { get => GetValue<int>("PERIOD_LENGTH"); set => this["PERIOD_LENGTH"] = value; }
            public decimal HRS_WEEK { get => GetValue<decimal>("HRS_WEEK"); set => this["HRS_WEEK"] = value; }
            public int MODULE_COUNT { get => GetValue<int>("MODULE_COUNT"); set => this["MODULE_COUNT"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public decimal DISC_AMOUNT { get => GetValue<decimal>("DISC_AMOUNT"); set => this["DISC_AMOUNT"] = value; }
            public decimal DISC_TAX_AMOUNT { get => GetValue<decimal>("DISC_TAX_AMOUNT"); set => this["DISC_TAX_AMOUNT"] = value; }
            public decimal COMMISSION_AMOUNT { get => GetValue<decimal>("COMMISSION_AMOUNT"); set => this["COMMISSION_AMOUNT"] = value; }
            public int PROVIDER_CUSTOMER_NO { get => GetValue<int>("PROVIDER_CUSTOMER_NO"); set => this["PROVIDER_CUSTOMER_NO"] = value; }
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
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsDESCRIPTIONNull() => IsNull("DESCRIPTION");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            /// <summary>
            /// The LOCATION_NO setter takes only an int, so this writes DBNull.Value to mark an
            /// item with no location.
            /// </summary>
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
            public bool IsDUE_DATENull() => IsNull("DUE_DATE");
            public bool IsPERIOD_LENGTHNull() => IsNull("PERIOD_LENGTH");
            /// <summary>
            /// PERIOD_LENGTH, HRS_WEEK and MODULE_COUNT each get a SetNull helper. Their typed
            /// setters can't take a missing value, and 0 would read as a real length or count.
            /// </summary>
            public void SetPERIOD_LENGTHNull() => this["PERIOD_LENGTH"] = Convert.DBNull;
            public bool IsHRS_WEEKNull() => IsNull("HRS_WEEK");
            public void SetHRS_WEEKNull() => this["HRS_WEEK"] = Convert.DBNull;
            public bool IsMODULE_COUNTNull() => IsNull("MODULE_COUNT");
            public void SetMODULE_COUNTNull() => this["MODULE_COUNT"] = Convert.DBNull;
            /// <summary>
            /// PROVIDER_CUSTOMER_NO can be empty, so test it before reading the int property.
            /// </summary>
            public bool IsPROVIDER_CUSTOMER_NONull() => IsNull("PROVIDER_CUSTOMER_NO");
            public bool IsCUSTOM_3Null() => IsNull("CUSTOM_3");
            public void SetCUSTOM_3Null() => this["CUSTOM_3"] = Convert.DBNull;
        }

        public partial class P_GET_INVOICE_NO_FOR_OFFERDataTable : TypedDataTable<P_GET_INVOICE_NO_FOR_OFFERRow>
        {
            public P_GET_INVOICE_NO_FOR_OFFERDataTable() : base("P_GET_INVOICE_NO_FOR_OFFER") { }

            protected override void InitClass()
            {
                // P_GET_INVOICE_NO_FOR_OFFER has one column, holding what
                // dbo.P_GET_INVOICE_NO_FOR_OFFER returns for an offer.
                Column("INVOICE_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_INVOICE_NO_FOR_OFFERRow(builder);

            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
        }

        public partial class P_GET_INVOICE_NO_FOR_OFFERRow : TypedDataRow
        {
            internal P_GET_INVOICE_NO_FOR_OFFERRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// There is no null test for INVOICE_NO. A reader wanting one uses IsNull("INVOICE_NO")
            /// before the int getter.
            /// </summary>
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
        }

        public partial class P_GET_RECEIPT_ENROL_DETAILDataTable : TypedDataTable<P_GET_RECEIPT_ENROL_DETAILRow>
        {
            public P_GET_RECEIPT_ENROL_DETAILDataTable() : base("P_GET_RECEIPT_ENROL_DETAIL") { }

            protected override void InitClass()
            {
                // P_GET_RECEIPT_ENROL_DETAIL holds the start date, end date and TOTAL_CRSE_LEN of
                // the procedure's result for one receipt.
                Column("ST_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                Column("TOTAL_CRSE_LEN", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_RECEIPT_ENROL_DETAILRow(builder);

            public DataColumn ST_DATEColumn => Columns["ST_DATE"];
            public DataColumn END_DATEColumn => Columns["END_DATE"];
            public DataColumn TOTAL_CRSE_LENColumn => Columns["TOTAL_CRSE_LEN"];
        }

        public partial class P_GET_RECEIPT_ENROL_DETAILRow : TypedDataRow
        {
            internal P_GET_RECEIPT_ENROL_DETAILRow(DataRowBuilder builder) : base(builder) { }

            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public int TOTAL_CRSE_LEN { get => GetValue<int>("TOTAL_CRSE_LEN"); set => this["TOTAL_CRSE_LEN"] = value; }
            /// <summary>
            /// END_DATE and TOTAL_CRSE_LEN may be empty, so test them before their DateTime and int
            /// getters.
            /// </summary>
            public bool IsEND_DATENull() => IsNull("END_DATE");
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
            public bool IsTOTAL_CRSE_LENNull() => IsNull("TOTAL_CRSE_LEN");
        }

        public partial class P_GET_STUDENT_OFFER_ADDRESSDataTable : TypedDataTable<P_GET_STUDENT_OFFER_ADDRESSRow>
        {
            public P_GET_STUDENT_OFFER_ADDRESSDataTable() : base("P_GET_STUDENT_OFFER_ADDRESS") { }

            protected override void InitClass()
            {
                // P_GET_STUDENT_OFFER_ADDRESS holds the seven text lines
                // dbo.P_GET_STUDENT_OFFER_ADDRESS returns for one offer.
                Column("ATTENTION", typeof(string));
                Column("ADDRESS1", typeof(string));
                Column("ADDRESS2", typeof(string));
                Column("ADDRESS3", typeof(string));
                Column("ADDRESS4", typeof(string));
                Column("PHONE", typeof(string));
                Column("FAX", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_STUDENT_OFFER_ADDRESSRow(builder);

            public DataColumn ATTENTIONColumn => Columns["ATTENTION"];
            public DataColumn ADDRESS1Column => Columns["ADDRESS1"];
            public DataColumn ADDRESS2Column => Columns["ADDRESS2"];
            public DataColumn ADDRESS3Column => Columns["ADDRESS3"];
            public DataColumn ADDRESS4Column => Columns["ADDRESS4"];
            public DataColumn PHONEColumn => Columns["PHONE"];
            public DataColumn FAXColumn => Columns["FAX"];
        }

        public partial class P_GET_STUDENT_OFFER_ADDRESSRow : TypedDataRow
        {
            internal P_GET_STUDENT_OFFER_ADDRESSRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// This row has no null tests. An empty address line arrives as DBNull, so IsNull with
            /// the column name is the way to spot one before reading.
            /// </summary>
            public string ATTENTION { get => GetValue<string>("ATTENTION"); set => this["ATTENTION"] = value; }
            public string ADDRESS1 { get => GetValue<string>("ADDRESS1"); set => this["ADDRESS1"] = value; }
            public string ADDRESS2 { get => GetValue<string>("ADDRESS2"); set => this["ADDRESS2"] = value; }
            public string ADDRESS3 { get => GetValue<string>("ADDRESS3"); set => this["ADDRESS3"] = value; }
            public string ADDRESS4 { get => GetValue<string>("ADDRESS4"); set => this["ADDRESS4"] = value; }
            public string PHONE { get => GetValue<string>("PHONE"); set => this["PHONE"] = value; }
            public string FAX { get => GetValue<string>("FAX"); set => this["FAX"] = value; }
        }

        public partial class RECEIPT_DETAILDataTable : TypedDataTable<RECEIPT_DETAILRow>
        {
            public RECEIPT_DETAILDataTable() : base("RECEIPT_DETAIL") { }

            protected override void InitClass()
            {
                // RECEIPT_DETAIL declares no Key column, so one RECEIPT_NO may have many rows. A
                // receipt's total is the sum of their AMOUNT values, which nothing here computes.
                Column("RECEIPT_NO", typeof(int));
                Column("AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RECEIPT_DETAILRow(builder);

            public DataColumn RECEIPT_NOColumn => Columns["RECEIPT_NO"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
        }

        public partial class RECEIPT_DETAILRow : TypedDataRow
        {
            internal RECEIPT_DETAILRow(DataRowBuilder builder) : base(builder) { }

            public int RECEIPT_NO { get => GetValue<int>("RECEIPT_NO"); set => this["RECEIPT_NO"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
        }

        public partial class RESULT_REPORTDataTable : TypedDataTable<RESULT_REPORTRow>
        {
            public RESULT_REPORTDataTable() : base("RESULT_REPORT") { }

            protected override void InitClass()
            {
                // RESULT_REPORT is a list of name and value pairs, both text, tied to one result
                // by ENG_RESULT_NO and to an enrolment by ENROL_NO.
                Column("ENG_RESULT_NO", typeof(int));
                Column("ENROL_NO", typeof(int));
                Column("RESULT_NAME", typeof(string));
                Column("RESULT_VALUE", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RESULT_REPORTRow(builder);

            public DataColumn ENG_RESULT_NOColumn => Columns["ENG_RESULT_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn RESULT_NAMEColumn => Columns["RESULT_NAME"];
            public DataColumn RESULT_VALUEColumn => Columns["RESULT_VALUE"];
        }

        public partial class RESULT_REPORTRow : TypedDataRow
        {
            internal RESULT_REPORTRow(DataRowBuilder builder) : base(builder) { }

            public int ENG_RESULT_NO { get => GetValue<int>("ENG_RESULT_NO"); set => this["ENG_RESULT_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public string RESULT_NAME { get => GetValue<string>("RESULT_NAME"); set => this["RESULT_NAME"] = value; }
            public string RESULT_VALUE { get => GetValue<string>("RESULT_VALUE"); set => this["RESULT_VALUE"] = value; }
            /// <summary>
            /// ENROL_NO may be empty, so test it before reading it as int.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
        }

        public partial class STUDENT_ACCOUNT_INSTALLMENTSDataTable : TypedDataTable<STUDENT_ACCOUNT_INSTALLMENTSRow>
        {
            public STUDENT_ACCOUNT_INSTALLMENTSDataTable() : base("STUDENT_ACCOUNT_INSTALLMENTS") { }

            protected override void InitClass()
            {
                // STUDENT_ACCOUNT_INSTALLMENTS declares no Key column. The same fee can appear on
                // several rows, and rows for different enrolments sit side by side when filled by
                // student.
                Column("ENROL_NO", typeof(int));
                Column("FEE_NO", typeof(int));
                Column("FEE_DEF_NO", typeof(int));
                Column("FEE_NAME", typeof(string));
                Column("PARENT_FEE_NO", typeof(int));
                Column("PARENT_FEE_NAME", typeof(string));
                Column("INVOICE_NO", typeof(int));
                Column("INVOICE_DATE", typeof(DateTime));
                Column("DUE_DATE", typeof(DateTime));
                Column("DisplayOrder", typeof(int));
                Column("ParentDisplayOrder", typeof(int));
                // AMOUNT, DEBIT_AMOUNT, CREDIT_AMOUNT, BALANCE, TAX_BALANCE and OVERDUE_AMOUNT
                // arrive as computed decimals. Nothing in this table recomputes BALANCE from
                // debits and credits.
                Column("AMOUNT", typeof(decimal));
                Column("DEBIT_AMOUNT", typeof(decimal));
                Column("CREDIT_AMOUNT", typeof(decimal));
                Column("BALANCE", typeof(decimal));
                Column("TAX_BALANCE", typeof(decimal));
                Column("OVERDUE_AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new STUDENT_ACCOUNT_INSTALLMENTSRow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn FEE_NOColumn => Columns["FEE_NO"];
            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn FEE_NAMEColumn => Columns["FEE_NAME"];
            public DataColumn PARENT_FEE_NOColumn => Columns["PARENT_FEE_NO"];
            public DataColumn PARENT_FEE_NAMEColumn => Columns["PARENT_FEE_NAME"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn INVOICE_DATEColumn => Columns["INVOICE_DATE"];
            public DataColumn DUE_DATEColumn => Columns["DUE_DATE"];
            public DataColumn DisplayOrderColumn => Columns["DisplayOrder"];
            public DataColumn ParentDisplayOrderColumn => Columns["ParentDisplayOrder"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn DEBIT_AMOUNTColumn => Columns["DEBIT_AMOUNT"];
            public DataColumn CREDIT_AMOUNTColumn => Columns["CREDIT_AMOUNT"];
            public DataColumn BALANCEColumn => Columns["BALANCE"];
            public DataColumn TAX_BALANCEColumn => Columns["TAX_BALANCE"];
            public DataColumn OVERDUE_AMOUNTColumn => Columns["OVERDUE_AMOUNT"];
        }

        public partial class STUDENT_ACCOUNT_INSTALLMENTSRow : TypedDataRow
        {
            internal STUDENT_ACCOUNT_INSTALLMENTSRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int FEE_NO { get => GetValue<int>("FEE_NO"); set => this["FEE_NO"] = value; }
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public string FEE_NAME { get => GetValue<string>("FEE_NAME"); set => this["FEE_NAME"] = value; }
            public int PARENT_FEE_NO { get => GetValue<int>("PARENT_FEE_NO"); set => this["PARENT_FEE_NO"] = value; }
            public string PARENT_FEE_NAME { get => GetValue<string>("PARENT_FEE_NAME"); set => this["PARENT_FEE_NAME"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public DateTime INVOICE_DATE { get => GetValue<DateTime>("INVOICE_DATE"); set => this["INVOICE_DATE"] = value; }
            public DateTime DUE_DATE { get => GetValue<DateTime>("DUE_DATE"); set => this["DUE_DATE"] = value; }
            public int DisplayOrder { get => GetValue<int>("DisplayOrder"); set => this["DisplayOrder"] = value; }
            public int ParentDisplayOrder { get => GetValue<int>("ParentDisplayOrder"); set => this["ParentDisplayOrder"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public decimal DEBIT_AMOUNT { get => GetValue<decimal>("DEBIT_AMOUNT"); set => this["DEBIT_AMOUNT"] = value; }
            public decimal CREDIT_AMOUNT { get => GetValue<decimal>("CREDIT_AMOUNT"); set => this["CREDIT_AMOUNT"] = value; }
            public decimal BALANCE { get => GetValue<decimal>("BALANCE"); set => this["BALANCE"] = value; }
            public decimal TAX_BALANCE { get => GetValue<decimal>("TAX_BALANCE"); set => this["TAX_BALANCE"] = value; }
            public decimal OVERDUE_AMOUNT { get => GetValue<decimal>("OVERDUE_AMOUNT"); set => this["OVERDUE_AMOUNT"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            /// <summary>
            /// DUE_DATE may be empty, so test it before reading the DateTime.
            /// </summary>
            public bool IsDUE_DATENull() => IsNull("DUE_DATE");
        }

        public partial class TOUR_GROUP_OFFER_ITEMSDataTable : TypedDataTable<TOUR_GROUP_OFFER_ITEMSRow>
        {
            public TOUR_GROUP_OFFER_ITEMSDataTable() : base("TOUR_GROUP_OFFER_ITEMS") { }

            protected override void InitClass()
            {
                // TOUR_GROUP_OFFER_ITEMS declares no Key column. Its query fetches all items of
                // one tour group by TOUR_GROUP_ID.
                Column("TOUR_GROUP_ID", typeof(int));
                Column("TYPE_NO", typeof(int));
                Column("DisplayOrder", typeof(int));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
                Column("DISPLAY_NAME", typeof(string));
                Column("DESCRIPTION", typeof(string));
                Column("CRT_NAME", typeof(string));
                Column("CRICOS_CODE", typeof(string));
                Column("CRICOS_NAME", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("HRS_WEEK", typeof(decimal));
                // QTY is decimal here, while DUE declares its QTY as int. The two properties unbox
                // different types and can't share code that assumes one of them.
                Column("QTY", typeof(decimal));
                Column("AMOUNT", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
                Column("DISC_AMOUNT", typeof(decimal));
                Column("DISC_TAX_AMOUNT", typeof(decimal));
                Column("COMMISSION_AMOUNT", typeof(decimal));
                // DATA_1 through DATA_5 are free text columns, read as strings with no null tests.
                Column("DATA_1", typeof(string));
                Column("DATA_2", typeof(string));
                Column("DATA_3", typeof(string));
                Column("DATA_4", typeof(string));
                Column("DATA_5", typeof(string));
            }

            /// <summary>
            /// Every row here is a TOUR_GROUP_OFFER_ITEMSRow, so the typed reads below hold after a
            /// cast.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TOUR_GROUP_OFFER_ITEMSRow(builder);

            public DataColumn TOUR_GROUP_IDColumn => Columns["TOUR_GROUP_ID"];
            public DataColumn TYPE_NOColumn => Columns["TYPE_NO"];
            public DataColumn DisplayOrderColumn => Columns["DisplayOrder"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn DISPLAY_NAMEColumn => Columns["DISPLAY_NAME"];
            public DataColumn DESCRIPTIONColumn => Columns["DESCRIPTION"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
            public DataColumn CRICOS_CODEColumn => Columns["CRICOS_CODE"];
            public DataColumn CRICOS_NAMEColumn => Columns["CRICOS_NAME"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn HRS_WEEKColumn => Columns["HRS_WEEK"];
            public DataColumn QTYColumn => Columns["QTY"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn DISC_AMOUNTColumn => Columns["DISC_AMOUNT"];
            public DataColumn DISC_TAX_AMOUNTColumn => Columns["DISC_TAX_AMOUNT"];
            public DataColumn COMMISSION_AMOUNTColumn => Columns["COMMISSION_AMOUNT"];
            public DataColumn DATA_1Column => Columns["DATA_1"];
            public DataColumn DATA_2Column => Columns["DATA_2"];
            public DataColumn DATA_3Column => Columns["DATA_3"];
            public DataColumn DATA_4Column => Columns["DATA_4"];
            public DataColumn DATA_5Column => Columns["DATA_5"];
        }

        public partial class TOUR_GROUP_OFFER_ITEMSRow : TypedDataRow
        {
            internal TOUR_GROUP_OFFER_ITEMSRow(DataRowBuilder builder) : base(builder) { }

            public int TOUR_GROUP_ID { get => GetValue<int>("TOUR_GROUP_ID"); set => this["TOUR_GROUP_ID"] = value; }
            public int TYPE_NO { get => GetValue<int>("TYPE_NO"); set => this["TYPE_NO"] = value; }
            public int DisplayOrder { get => GetValue<int>("DisplayOrder"); set => this["DisplayOrder"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public string DISPLAY_NAME { get => GetValue<string>("DISPLAY_NAME"); set => this["DISPLAY_NAME"] = value; }
            public string DESCRIPTION { get => GetValue<string>("DESCRIPTION"); set => this["DESCRIPTION"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public string CRICOS_CODE { get => GetValue<string>("CRICOS_CODE"); set => this["CRICOS_CODE"] = value; }
            public string CRICOS_NAME { get => GetValue<string>("CRICOS_NAME"); set => this["CRICOS_NAME"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public decimal HRS_WEEK { get => GetValue<decimal>("HRS_WEEK"); set => this["HRS_WEEK"] = value; }
            public decimal QTY { get => GetValue<decimal>("QTY"); set => this["QTY"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public decimal DISC_AMOUNT { get => GetValue<decimal>("DISC_AMOUNT"); set => this["DISC_AMOUNT"] = value; }
            public decimal DISC_TAX_AMOUNT { get => GetValue<decimal>("DISC_TAX_AMOUNT"); set => this["DISC_TAX_AMOUNT"] = value; }
            public decimal COMMISSION_AMOUNT { get => GetValue<decimal>("COMMISSION_AMOUNT"); set => this["COMMISSION_AMOUNT"] = value; }
            public string DATA_1 { get => GetValue<string>("DATA_1"); set => this["DATA_1"] = value; }
            public string DATA_2 { get => GetValue<string>("DATA_2"); set => this["DATA_2"] = value; }
            public string DATA_3 { get => GetValue<string>("DATA_3"); set => this["DATA_3"] = value; }
            public string DATA_4 { get => GetValue<string>("DATA_4"); set => this["DATA_4"] = value; }
            public string DATA_5 { get => GetValue<string>("DATA_5"); set => this["DATA_5"] = value; }
            public bool IsTOUR_GROUP_IDNull() => IsNull("TOUR_GROUP_ID");
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsDESCRIPTIONNull() => IsNull("DESCRIPTION");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            /// <summary>
            /// LOCATION_NO and HRS_WEEK can be cleared to DBNull.Value. Their typed setters can't
            /// express a missing value.
            /// </summary>
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsHRS_WEEKNull() => IsNull("HRS_WEEK");
            public void SetHRS_WEEKNull() => this["HRS_WEEK"] = Convert.DBNull;
            public bool IsQTYNull() => IsNull("QTY");
        }

        public partial class TOUR_GROUP_STUDENTSDataTable : TypedDataTable<TOUR_GROUP_STUDENTSRow>
        {
            public TOUR_GROUP_STUDENTSDataTable() : base("TOUR_GROUP_STUDENTS") { }

            protected override void InitClass()
            {
                // TOUR_GROUP_STUDENTS declares no Key column. All students of a tour group come
                // back together for one TOUR_GROUP_ID, and duplicates are kept.
                Column("TOUR_GROUP_ID", typeof(int));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("GENDER", typeof(string));
                Column("DOB", typeof(DateTime));
                Column("NOTES", typeof(string));
                Column("CUSTOM_1", typeof(string));
                Column("CUSTOM_2", typeof(string));
                Column("CUSTOM_3", typeof(string));
                Column("CUSTOM_4", typeof(string));
                Column("CUSTOM_5", typeof(string));
                Column("CUSTOM_6", typeof(string));
                Column("CUSTOM_7", typeof(string));
                Column("CUSTOM_8", typeof(string));
                Column("CUSTOM_9", typeof(string));
                Column("CUSTOM_10", typeof(string));
                // CLASS_NAME_1 through CLASS_NAME_8 hold up to eight class names per student. Each
                // has a SetNull helper, so unused slots can be emptied.
                Column("CLASS_NAME_1", typeof(string));
                Column("CLASS_NAME_2", typeof(string));
                Column("CLASS_NAME_3", typeof(string));
                Column("CLASS_NAME_4", typeof(string));
                Column("CLASS_NAME_5", typeof(string));
                Column("CLASS_NAME_6", typeof(string));
                Column("CLASS_NAME_7", typeof(string));
                Column("CLASS_NAME_8", typeof(string));
                // FAMILY_NAME and FIRST_NAMES feed FormattedProviderName. With first names "X Y"
                // and family name "Z" it gives "X Y Z". With no first names it gives "Z", and with
                // both empty it gives an empty string; the trailing Trim removes the space left
                // when the family name is missing.
                Column("FAMILY_NAME", typeof(string));
                Column("FIRST_NAMES", typeof(string));
                // BED_NO and BED_DESC feed FormattedBedName. With BED_NO empty it gives an empty
                // string, whatever the description holds. With only BED_DESC empty it gives the
                // number, such as "3". With both present it gives the number, a spaced hyphen and
                // the description.
                Column("BED_NO", typeof(int));
                Column("BED_DESC", typeof(string));
                // The F_ columns carry the host family's address, phones, email, members and ten
                // custom fields beside each student, so each row can fill a merge field without a
                // join.
                Column("F_ADDRESS1", typeof(string));
                Column("F_ADDRESS2", typeof(string));
                Column("F_SUBURB", typeof(string));
                Column("F_STATE", typeof(string));
                Column("F_POSTCODE", typeof(string));
                Column("F_PHONE", typeof(string));
                Column("F_FATHER_PH", typeof(string));
                Column("F_MOTHER_PH", typeof(string));
                Column("F_EMAIL", typeof(string));
                Column("F_MEMBERS", typeof(string));
                Column("F_CUSTOM_1", typeof(string));
                Column("F_CUSTOM_2", typeof(string));
                Column("F_CUSTOM_3", typeof(string));
                Column("F_CUSTOM_4", typeof(string));
                Column("F_CUSTOM_5", typeof(string));
                Column("F_CUSTOM_6", typeof(string));
                Column("F_CUSTOM_7", typeof(string));
                Column("F_CUSTOM_8", typeof(string));
                Column("F_CUSTOM_9", typeof(string));
                Column("F_CUSTOM_10", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TOUR_GROUP_STUDENTSRow(builder);

            /// <summary>
            /// Raised after every row change, carrying the typed row and its DataRowAction.
            /// </summary>
            public event TOUR_GROUP_STUDENTSRowChangeEventHandler TOUR_GROUP_STUDENTSRowChanged;
            /// <summary>
            /// The base handler runs first, then the typed event, and the ?. skips building the
            /// event object when nobody subscribes.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); TOUR_GROUP_STUDENTSRowChanged?.Invoke(this, new TOUR_GROUP_STUDENTSRowChangeEvent((TOUR_GROUP_STUDENTSRow)e.Row, e.Action)); }
            /// <summary>
            /// Raised before a row is deleted. DataTable calls OnRowDeleting while the row's values
            /// can still be read.
            /// </summary>
            public event TOUR_GROUP_STUDENTSRowChangeEventHandler TOUR_GROUP_STUDENTSRowDeleting;
            /// <summary>
            /// Follows the same order as OnRowChanged: the untyped RowDeleting handlers first, then
            /// the typed ones.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e) { base.OnRowDeleting(e); TOUR_GROUP_STUDENTSRowDeleting?.Invoke(this, new TOUR_GROUP_STUDENTSRowChangeEvent((TOUR_GROUP_STUDENTSRow)e.Row, e.Action)); }

            public DataColumn TOUR_GROUP_IDColumn => Columns["TOUR_GROUP_ID"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn GENDERColumn => Columns["GENDER"];
            public DataColumn DOBColumn => Columns["DOB"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn CUSTOM_1Column => Columns["CUSTOM_1"];
            public DataColumn CUSTOM_2Column => Columns["CUSTOM_2"];
            public DataColumn CUSTOM_3Column => Columns["CUSTOM_3"];
            public DataColumn CUSTOM_4Column => Columns["CUSTOM_4"];
            public DataColumn CUSTOM_5Column => Columns["CUSTOM_5"];
            public DataColumn CUSTOM_6Column => Columns["CUSTOM_6"];
            public DataColumn CUSTOM_7Column => Columns["CUSTOM_7"];
            public DataColumn CUSTOM_8Column => Columns["CUSTOM_8"];
            public DataColumn CUSTOM_9Column => Columns["CUSTOM_9"];
            public DataColumn CUSTOM_10Column => Columns["CUSTOM_10"];
            public DataColumn CLASS_NAME_1Column => Columns["CLASS_NAME_1"];
            public DataColumn CLASS_NAME_2Column => Columns["CLASS_NAME_2"];
            public DataColumn CLASS_NAME_3Column => Columns["CLASS_NAME_3"];
            public DataColumn CLASS_NAME_4Column => Columns["CLASS_NAME_4"];
            public DataColumn CLASS_NAME_5Column => Columns["CLASS_NAME_5"];
            public DataColumn CLASS_NAME_6Column => Columns["CLASS_NAME_6"];
            public DataColumn CLASS_NAME_7Column => Columns["CLASS_NAME_7"];
            public DataColumn CLASS_NAME_8Column => Columns["CLASS_NAME_8"];
            public DataColumn FAMILY_NAMEColumn => Columns["FAMILY_NAME"];
            public DataColumn FIRST_NAMESColumn => Columns["FIRST_NAMES"];
            public DataColumn BED_NOColumn => Columns["BED_NO"];
            public DataColumn BED_DESCColumn => Columns["BED_DESC"];
            public DataColumn F_ADDRESS1Column => Columns["F_ADDRESS1"];
            public DataColumn F_ADDRESS2Column => Columns["F_ADDRESS2"];
            public DataColumn F_SUBURBColumn => Columns["F_SUBURB"];
            public DataColumn F_STATEColumn => Columns["F_STATE"];
            public DataColumn F_POSTCODEColumn => Columns["F_POSTCODE"];
            public DataColumn F_PHONEColumn => Columns["F_PHONE"];
            public DataColumn F_FATHER_PHColumn => Columns["F_FATHER_PH"];
            public DataColumn F_MOTHER_PHColumn => Columns["F_MOTHER_PH"];
            public DataColumn F_EMAILColumn => Columns["F_EMAIL"];
            public DataColumn F_MEMBERSColumn => Columns["F_MEMBERS"];
            public DataColumn F_CUSTOM_1Column => Columns["F_CUSTOM_1"];
            public DataColumn F_CUSTOM_2Column => Columns["F_CUSTOM_2"];
            public DataColumn F_CUSTOM_3Column => Columns["F_CUSTOM_3"];
            public DataColumn F_CUSTOM_4Column => Columns["F_CUSTOM_4"];
            public DataColumn F_CUSTOM_5Column => Columns["F_CUSTOM_5"];
            public DataColumn F_CUSTOM_6Column => Columns["F_CUSTOM_6"];
            public DataColumn F_CUSTOM_7Column => Columns["F_CUSTOM_7"];
            public DataColumn F_CUSTOM_8Column => Columns["F_CUSTOM_8"];
            public DataColumn F_CUSTOM_9Column => Columns["F_CUSTOM_9"];
            public DataColumn F_CUSTOM_10Column => Columns["F_CUSTOM_10"];
        }

        public partial class TOUR_GROUP_STUDENTSRow : TypedDataRow
        {
            internal TOUR_GROUP_STUDENTSRow(DataRowBuilder builder) : base(builder) { }

            public int TOUR_GROUP_ID { get => GetValue<int>("TOUR_GROUP_ID"); set => this["TOUR_GROUP_ID"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string GENDER { get => GetValue<string>("GENDER"); set => this["GENDER"] = value; }
            public DateTime DOB { get => GetValue<DateTime>("DOB"); set => this["DOB"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public string CUSTOM_1 { get => GetValue<string>("CUSTOM_1"); set => this["CUSTOM_1"] = value; }
            public string CUSTOM_2 { get => GetValue<string>("CUSTOM_2"); set => this["CUSTOM_2"] = value; }
            public string CUSTOM_3 { get => GetValue<string>("CUSTOM_3"); set => this["CUSTOM_3"] = value; }
            public string CUSTOM_4 { get => GetValue<string>("CUSTOM_4"); set => this["CUSTOM_4"] = value; }
            public string CUSTOM_5 { get => GetValue<string>("CUSTOM_5"); set => this["CUSTOM_5"] = value; }
            public string CUSTOM_6 { get => GetValue<string>("CUSTOM_6"); set => this["CUSTOM_6"] = value; }
            public string CUSTOM_7 { get => GetValue<string>("CUSTOM_7"); set => this["CUSTOM_7"] = value; }
            public string CUSTOM_8 { get => GetValue<string>("CUSTOM_8"); set => this["CUSTOM_8"] = value; }
            public string CUSTOM_9 { get => GetValue<string>("CUSTOM_9"); set => this["CUSTOM_9"] = value; }
            public string CUSTOM_10 { get => GetValue<string>("CUSTOM_10"); set => this["CUSTOM_10"] = value; }
            public string CLASS_NAME_1 { get => GetValue<string>("CLASS_NAME_1"); set => this["CLASS_NAME_1"] = value; }
            public string CLASS_NAME_2 { get => GetValue<string>("CLASS_NAME_2"); set => this["CLASS_NAME_2"] = value; }
            public string CLASS_NAME_3 { get => GetValue<string>("CLASS_NAME_3"); set => this["CLASS_NAME_3"] = value; }
            public string CLASS_NAME_4 { get => GetValue<string>("CLASS_NAME_4"); set => this["CLASS_NAME_4"] = value; }
            public string CLASS_NAME_5 { get => GetValue<string>("CLASS_NAME_5"); set => this["CLASS_NAME_5"] = value; }
            public string CLASS_NAME_6 { get => GetValue<string>("CLASS_NAME_6"); set => this["CLASS_NAME_6"] = value; }
            public string CLASS_NAME_7 { get => GetValue<string>("CLASS_NAME_7"); set => this["CLASS_NAME_7"] = value; }
            public string CLASS_NAME_8 { get => GetValue<string>("CLASS_NAME_8"); set => this["CLASS_NAME_8"] = value; }
            public string FAMILY_NAME { get => GetValue<string>("FAMILY_NAME"); set => this["FAMILY_NAME"] = value; }
            public string FIRST_NAMES { get => GetValue<string>("FIRST_NAMES"); set => this["FIRST_NAMES"] = value; }
            public int BED_NO { get => GetValue<int>("BED_NO"); set => this["BED_NO"] = value; }
            public string BED_DESC { get => GetValue<string>("BED_DESC"); set => this["BED_DESC"] = value; }
            public string F_ADDRESS1 { get => GetValue<string>("F_ADDRESS1"); set => this["F_ADDRESS1"] = value; }
            public string F_ADDRESS2 { get => GetValue<string>("F_ADDRESS2"); set => this["F_ADDRESS2"] = value; }
            public string F_SUBURB { get => GetValue<string>("F_SUBURB"); set => this["F_SUBURB"] = value; }
            public string F_STATE { get => GetValue<string>("F_STATE"); set => this["F_STATE"] = value; }
            public string F_POSTCODE { get => GetValue<string>("F_POSTCODE"); set => this["F_POSTCODE"] = value; }
            public string F_PHONE { get => GetValue<string>("F_PHONE"); set => this["F_PHONE"] = value; }
            public string F_FATHER_PH { get => GetValue<string>("F_FATHER_PH"); set => this["F_FATHER_PH"] = value; }
            public string F_MOTHER_PH { get => GetValue<string>("F_MOTHER_PH"); set => this["F_MOTHER_PH"] = value; }
            public string F_EMAIL { get => GetValue<string>("F_EMAIL"); set => this["F_EMAIL"] = value; }
            public string F_MEMBERS { get => GetValue<string>("F_MEMBERS"); set => this["F_MEMBERS"] = value; }
            public string F_CUSTOM_1 { get => GetValue<string>("F_CUSTOM_1"); set => this["F_CUSTOM_1"] = value; }
            public string F_CUSTOM_2 { get => GetValue<string>("F_CUSTOM_2"); set => this["F_CUSTOM_2"] = value; }
            public string F_CUSTOM_3 { get => GetValue<string>("F_CUSTOM_3"); set => this["F_CUSTOM_3"] = value; }
            public string F_CUSTOM_4 { get => GetValue<string>("F_CUSTOM_4"); set => this["F_CUSTOM_4"] = value; }
            public string F_CUSTOM_5 { get => GetValue<string>("F_CUSTOM_5"); set => this["F_CUSTOM_5"] = value; }
            public string F_CUSTOM_6 { get => GetValue<string>("F_CUSTOM_6"); set => this["F_CUSTOM_6"] = value; }
            public string F_CUSTOM_7 { get => GetValue<string>("F_CUSTOM_7"); set => this["F_CUSTOM_7"] = value; }
            public string F_CUSTOM_8 { get => GetValue<string>("F_CUSTOM_8"); set => this["F_CUSTOM_8"] = value; }
            public string F_CUSTOM_9 { get => GetValue<string>("F_CUSTOM_9"); set => this["F_CUSTOM_9"] = value; }
            public string F_CUSTOM_10 { get => GetValue<string>("F_CUSTOM_10"); set => this["F_CUSTOM_10"] = value; }
            public bool IsTOUR_GROUP_IDNull() => IsNull("TOUR_GROUP_ID");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsDOBNull() => IsNull("DOB");
            public bool IsCUSTOM_3Null() => IsNull("CUSTOM_3");
            public void SetCUSTOM_3Null() => this["CUSTOM_3"] = Convert.DBNull;
            /// <summary>
            /// Each SetCLASS_NAME_nNull writes DBNull.Value into one class slot, so a student
            /// dropped from a class can have that slot emptied.
            /// </summary>
            public void SetCLASS_NAME_1Null() => this["CLASS_NAME_1"] = Convert.DBNull;
            public void SetCLASS_NAME_2Null() => this["CLASS_NAME_2"] = Convert.DBNull;
            public void SetCLASS_NAME_3Null() => this["CLASS_NAME_3"] = Convert.DBNull;
            public void SetCLASS_NAME_4Null() => this["CLASS_NAME_4"] = Convert.DBNull;
            public void SetCLASS_NAME_5Null() => this["CLASS_NAME_5"] = Convert.DBNull;
            public void SetCLASS_NAME_6Null() => this["CLASS_NAME_6"] = Convert.DBNull;
            public void SetCLASS_NAME_7Null() => this["CLASS_NAME_7"] = Convert.DBNull;
            public void SetCLASS_NAME_8Null() => this["CLASS_NAME_8"] = Convert.DBNull;
            public bool IsFAMILY_NAMENull() => IsNull("FAMILY_NAME");
            public void SetFAMILY_NAMENull() => this["FAMILY_NAME"] = Convert.DBNull;
            public void SetFIRST_NAMESNull() => this["FIRST_NAMES"] = Convert.DBNull;
            /// <summary>
            /// BED_NO and BED_DESC can be cleared independently. FormattedBedName then shows just
            /// the number, or nothing once BED_NO is empty.
            /// </summary>
            public void SetBED_NONull() => this["BED_NO"] = Convert.DBNull;
            public void SetBED_DESCNull() => this["BED_DESC"] = Convert.DBNull;

            /// <summary>The bed as the accommodation merge field shows it: its number and description.</summary>
            public string FormattedBedName => IsNull("BED_NO") ? "" : IsNull("BED_DESC") ? BED_NO.ToString() : BED_NO + " - " + BED_DESC;

            /// <summary>The provider's first names and family name.</summary>
            public string FormattedProviderName => ((IsNull("FIRST_NAMES") ? "" : FIRST_NAMES + " ") + (IsNull("FAMILY_NAME") ? "" : FAMILY_NAME)).Trim();
        }

        /// <summary>
        /// Handler shape shared by TOUR_GROUP_STUDENTSRowChanged and
        /// TOUR_GROUP_STUDENTSRowDeleting.
        /// </summary>
        public delegate void TOUR_GROUP_STUDENTSRowChangeEventHandler(object sender, TOUR_GROUP_STUDENTSRowChangeEvent e);

        public class TOUR_GROUP_STUDENTSRowChangeEvent : EventArgs
        {
            /// <summary>
            /// Row and Action are fixed at construction. The same event type serves both the change
            /// and the deleting event.
            /// </summary>
            public TOUR_GROUP_STUDENTSRowChangeEvent(TOUR_GROUP_STUDENTSRow row, DataRowAction action) { Row = row; Action = action; }

            public TOUR_GROUP_STUDENTSRow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class TOUR_GROUPSDataTable : TypedDataTable<TOUR_GROUPSRow>
        {
            public TOUR_GROUPSDataTable() : base("TOUR_GROUPS") { }

            protected override void InitClass()
            {
                // TOUR_GROUP_ID is the key here. TOUR_GROUP_OFFER_ITEMS and TOUR_GROUP_STUDENTS
                // share it, with no declared relation.
                Key(false, Column("TOUR_GROUP_ID", typeof(int)));
                Column("ACCOM_ST_DATE", typeof(DateTime));
                Column("ACCOM_END_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TOUR_GROUPSRow(builder);

            public DataColumn TOUR_GROUP_IDColumn => Columns["TOUR_GROUP_ID"];
            public DataColumn ACCOM_ST_DATEColumn => Columns["ACCOM_ST_DATE"];
            public DataColumn ACCOM_END_DATEColumn => Columns["ACCOM_END_DATE"];
        }

        public partial class TOUR_GROUPSRow : TypedDataRow
        {
            internal TOUR_GROUPSRow(DataRowBuilder builder) : base(builder) { }

            public int TOUR_GROUP_ID { get => GetValue<int>("TOUR_GROUP_ID"); set => this["TOUR_GROUP_ID"] = value; }
            public DateTime ACCOM_ST_DATE { get => GetValue<DateTime>("ACCOM_ST_DATE"); set => this["ACCOM_ST_DATE"] = value; }
            public DateTime ACCOM_END_DATE { get => GetValue<DateTime>("ACCOM_END_DATE"); set => this["ACCOM_END_DATE"] = value; }
            public bool IsTOUR_GROUP_IDNull() => IsNull("TOUR_GROUP_ID");
            public bool IsACCOM_ST_DATENull() => IsNull("ACCOM_ST_DATE");
            /// <summary>
            /// Either accommodation date can be cleared, so test it before reading it as DateTime.
            /// </summary>
            public void SetACCOM_ST_DATENull() => this["ACCOM_ST_DATE"] = Convert.DBNull;
            public bool IsACCOM_END_DATENull() => IsNull("ACCOM_END_DATE");
            public void SetACCOM_END_DATENull() => this["ACCOM_END_DATE"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters
{
    public partial class AGENTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Both commands carry the same query text. GetData runs command 0 and Fill runs command 1,
        /// so a change to the column list or filter must be made in both, and both must keep the
        /// columns of AGENTDataTable.InitClass.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT AGENT_NO, AGENT_NAME, CODE, ABN, EMAIL, FAX, PHONE, MOBILE, WWW, NOTES, COUNTRY_NO, CREATE_DATE, AMOUNT_DUE, INCENTIVE_DUE, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4, ADDRESS1_TWO, ADDRESS2_TWO, ADDRESS3_TWO, ADDRESS4_TWO, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10 FROM AGENT WHERE AGENT_NO = @AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
            Text("SELECT AGENT_NO, AGENT_NAME, CODE, ABN, EMAIL, FAX, PHONE, MOBILE, WWW, NOTES, COUNTRY_NO, CREATE_DATE, AMOUNT_DUE, INCENTIVE_DUE, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4, ADDRESS1_TWO, ADDRESS2_TWO, ADDRESS3_TWO, ADDRESS4_TWO, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10 FROM AGENT WHERE AGENT_NO = @AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// GetData hands back a table of the adapter's type, while Fill loads into the table the
        /// caller passes, such as the dataset's AGENT table.
        /// </summary>
        public virtual BookmarksDataSet.AGENTDataTable GetData(int AGENT_NO) => GetDataWith<BookmarksDataSet.AGENTDataTable>(0, AGENT_NO);
        public virtual int Fill(BookmarksDataSet.AGENTDataTable dataTable, int AGENT_NO) => FillWith(1, dataTable, AGENT_NO);
    }

    public partial class AGENT_DUETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Calls dbo.AGENT_DUE with an agent number and an as-of date, in that declared order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.AGENT_DUE", P("@AGENT_NO", SqlDbType.Int), P("@AS_OF_DATE", SqlDbType.DateTime)),
        };

        /// <summary>
        /// Both parameters are non-nullable, so the procedure always gets an agent number and a
        /// date.
        /// </summary>
        public virtual BookmarksDataSet.AGENT_DUEDataTable GetData(int AGENT_NO, DateTime AS_OF_DATE) => GetDataWith<BookmarksDataSet.AGENT_DUEDataTable>(0, AGENT_NO, AS_OF_DATE);
    }

    public partial class AIRPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 finds one pickup by APU_NO, and command 1 finds all pickups of an enrolment.
        /// Their parameter names differ, but each matches the name in its own SQL text, which is
        /// how SQL Server binds it.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT APU_NO, ENROL_NO, APU_DATE, STATUS_NO, FLIGHT, PU_BY, PU_FROM, PU_TO, NOTES FROM AIRPORT WHERE APU_NO = @APU_NO", P("@APU_NO", SqlDbType.Int)),
            Text("SELECT APU_NO, ENROL_NO, APU_DATE, STATUS_NO, FLIGHT, PU_BY, PU_FROM, PU_TO, NOTES FROM AIRPORT WHERE ENROL_NO = @EnrolNo", P("@EnrolNo", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.AIRPORTDataTable GetData(int APU_NO) => GetDataWith<BookmarksDataSet.AIRPORTDataTable>(0, APU_NO);
        public virtual BookmarksDataSet.AIRPORTDataTable GetDataByEnrolNo(int EnrolNo) => GetDataWith<BookmarksDataSet.AIRPORTDataTable>(1, EnrolNo);
    }

    public partial class CREDITTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 filters credits by enrolment and command 1 by student. Both return the columns
        /// of CREDITDataTable in its declared order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CREDIT_NO, ENROL_NO, STUD_NO, AMOUNT, CREDIT_TYPE_NO FROM CREDIT WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
            Text("SELECT CREDIT_NO, ENROL_NO, STUD_NO, AMOUNT, CREDIT_TYPE_NO FROM CREDIT WHERE STUD_NO = @StudentNo", P("@StudentNo", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.CREDITDataTable GetData(int ENROL_NO) => GetDataWith<BookmarksDataSet.CREDITDataTable>(0, ENROL_NO);
        /// <summary>
        /// Uses command 1, so the credits of every enrolment of that student come back together.
        /// </summary>
        public virtual BookmarksDataSet.CREDITDataTable GetDataByStudentNo(int StudentNo) => GetDataWith<BookmarksDataSet.CREDITDataTable>(1, StudentNo);
    }

    public partial class DUETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 filters by ENROL_NO and command 1 by STUD_NO. Neither has an ORDER BY, so row
        /// order is whatever SQL Server returns, and DisplayOrder must be sorted on explicitly if
        /// order matters.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FEE_NO, ENROL_NO, STUD_NO, INVOICE_NO, FEE_DEF_NO, COALESCE, PARENT_FEE_NO, PARENT_NAME, AMOUNT, QTY, DUE_DATE, DisplayOrder, ParentDisplayOrder FROM DUE WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
            Text("SELECT FEE_NO, ENROL_NO, STUD_NO, INVOICE_NO, FEE_DEF_NO, COALESCE, PARENT_FEE_NO, PARENT_NAME, AMOUNT, QTY, DUE_DATE, DisplayOrder, ParentDisplayOrder FROM DUE WHERE STUD_NO = @StudentNo", P("@StudentNo", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.DUEDataTable GetData(int ENROL_NO) => GetDataWith<BookmarksDataSet.DUEDataTable>(0, ENROL_NO);
        /// <summary>
        /// Uses command 1 and returns the student's dues across all enrolments.
        /// </summary>
        public virtual BookmarksDataSet.DUEDataTable GetDataByStudentNo(int StudentNo) => GetDataWith<BookmarksDataSet.DUEDataTable>(1, StudentNo);
    }

    public partial class ENGLISH_RESULTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 fetches one result by its key, and command 1 fetches every result of an
        /// enrolment.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ENG_RESULT_NO, ENROL_NO, RESULT_DATE, RESULT_TYPE_DESC, CLASS_NAME, CLASS_LEVEL, TEACHER, COMMENT FROM ENGLISH_RESULTS WHERE ENG_RESULT_NO = @ENG_RESULT_NO", P("@ENG_RESULT_NO", SqlDbType.Int)),
            Text("SELECT ENG_RESULT_NO, ENROL_NO, RESULT_DATE, RESULT_TYPE_DESC, CLASS_NAME, CLASS_LEVEL, TEACHER, COMMENT FROM ENGLISH_RESULTS WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.ENGLISH_RESULTSDataTable GetData(int ENG_RESULT_NO) => GetDataWith<BookmarksDataSet.ENGLISH_RESULTSDataTable>(0, ENG_RESULT_NO);
        /// <summary>
        /// Uses command 1. The rows share ENROL_NO, and each can be matched to RESULT_REPORT rows
        /// by ENG_RESULT_NO.
        /// </summary>
        public virtual BookmarksDataSet.ENGLISH_RESULTSDataTable GetDataByEnrol(int ENROL_NO) => GetDataWith<BookmarksDataSet.ENGLISH_RESULTSDataTable>(1, ENROL_NO);
    }

    public partial class FAMILYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The only command selects the one family with this FAMILY_NO.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FAMILY_NO, FAMILY_NAME, EMAIL FROM FAMILY WHERE FAMILY_NO = @FAMILY_NO", P("@FAMILY_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// FAMILY has only a Fill, so the caller provides the table to load, for instance the
        /// dataset's FAMILY table.
        /// </summary>
        public virtual int Fill(BookmarksDataSet.FAMILYDataTable dataTable, int FAMILY_NO) => FillWith(0, dataTable, FAMILY_NO);
    }

    public partial class FAMILY_MEMBERSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The query returns every member row of one family.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FAMILY_NO, NAME, FAM_POSITION, COMMENT FROM FAMILY_MEMBERS WHERE FAMILY_NO = @FAMILY_NO", P("@FAMILY_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.FAMILY_MEMBERSDataTable GetData(int FAMILY_NO) => GetDataWith<BookmarksDataSet.FAMILY_MEMBERSDataTable>(0, FAMILY_NO);
    }

    public partial class HOMESTAYTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT HOMESTAY_NO, ENROL_NO, FROM_DATE, TO_DATE, STATUS_NO, FAMILY_NO, NOTES FROM HOMESTAY WHERE HOMESTAY_NO = @HOMESTAY_NO", P("@HOMESTAY_NO", SqlDbType.Int)),
            Text("SELECT HOMESTAY_NO, ENROL_NO, FROM_DATE, TO_DATE, STATUS_NO, FAMILY_NO, NOTES FROM HOMESTAY WHERE ENROL_NO = @EnrolNo", P("@EnrolNo", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.HOMESTAYDataTable GetData(int HOMESTAY_NO) => GetDataWith<BookmarksDataSet.HOMESTAYDataTable>(0, HOMESTAY_NO);
        /// <summary>
        /// Uses command 1, so one enrolment's several stays come back in one table.
        /// </summary>
        public virtual BookmarksDataSet.HOMESTAYDataTable GetDataByEnrolNo(int EnrolNo) => GetDataWith<BookmarksDataSet.HOMESTAYDataTable>(1, EnrolNo);
    }

    public partial class HOMESTAY_PAYMENTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The query fetches every payment of one stay. HOMESTAY_NO ties them to the stay.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT HOMESTAY_PAY_NO, HOMESTAY_NO, PAY_DATE, PERIOD_FROM, PERIOD_TO, NET_AMOUNT, SCHEDULE_NO FROM HOMESTAY_PAYMENTS WHERE HOMESTAY_NO = @HOMESTAY_NO", P("@HOMESTAY_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.HOMESTAY_PAYMENTSDataTable GetData(int HOMESTAY_NO) => GetDataWith<BookmarksDataSet.HOMESTAY_PAYMENTSDataTable>(0, HOMESTAY_NO);
    }

    public partial class INVOICE_DETAILSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 filters invoice details by enrolment and command 1 by student.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT INVOICE_DETAIL_NO, ENROL_NO, STUD_NO, FEE_DEF_NO, AMOUNT, TAX_AMOUNT FROM INVOICE_DETAILS WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
            Text("SELECT INVOICE_DETAIL_NO, ENROL_NO, STUD_NO, FEE_DEF_NO, AMOUNT, TAX_AMOUNT FROM INVOICE_DETAILS WHERE STUD_NO = @StudentNo", P("@StudentNo", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.INVOICE_DETAILSDataTable GetData(int ENROL_NO) => GetDataWith<BookmarksDataSet.INVOICE_DETAILSDataTable>(0, ENROL_NO);
        /// <summary>
        /// Uses command 1 and returns the student's detail lines across all enrolments.
        /// </summary>
        public virtual BookmarksDataSet.INVOICE_DETAILSDataTable GetDataByStudentNo(int StudentNo) => GetDataWith<BookmarksDataSet.INVOICE_DETAILSDataTable>(1, StudentNo);
    }

    public partial class LANG_CLASSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The query selects one class by its number.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT LANG_CLASS_NO, LANG_CLASS_CODE, CLASS_TYPE_DESC, ROOM_DESC, TEACHER_CODE FROM LANG_CLASS WHERE LANG_CLASS_NO = @LANG_CLASS_NO", P("@LANG_CLASS_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.LANG_CLASSDataTable GetData(int LANG_CLASS_NO) => GetDataWith<BookmarksDataSet.LANG_CLASSDataTable>(0, LANG_CLASS_NO);
    }

    public partial class OFFERTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The query selects one offer by OFFER_NO. OFFER_ITEM and OFFER_INSTALMENT load that
        /// offer's lines through their own adapters.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT OFFER_NO, STUD_NO_TEXT, OFFER_DATE, CREATE_DATE, STATUS_CHANGE_DATE, G_LOCAL FROM OFFER WHERE OFFER_NO = @OFFER_NO", P("@OFFER_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.OFFERDataTable GetData(int OFFER_NO) => GetDataWith<BookmarksDataSet.OFFERDataTable>(0, OFFER_NO);
    }

    public partial class OFFER_INSTALMENTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The query returns every instalment of one offer, with no ORDER BY. Sort by DUE_DATE
        /// explicitly if the sequence matters.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT OFFER_ITEM_NO, OFFER_NO, DUE_DATE, AMOUNT, TAX_AMOUNT, COMMISSION_AMOUNT FROM OFFER_INSTALMENT WHERE OFFER_NO = @OFFER_NO", P("@OFFER_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.OFFER_INSTALMENTDataTable GetData(int OFFER_NO) => GetDataWith<BookmarksDataSet.OFFER_INSTALMENTDataTable>(0, OFFER_NO);
    }

    public partial class OFFER_ITEMTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The SELECT list matches OFFER_ITEMDataTable.InitClass column for column, so a new column
        /// has to be added in both places.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT OFFER_ITEM_NO, OFFER_NO, TYPE_NO, GROUP_NO, DisplayOrder, CODE, NAME, DISPLAY_NAME, DESCRIPTION, NOTES, CRT_NAME, CRICOS_CODE, CRICOS_NAME, LOCATION_NO, FROM_DATE, TO_DATE, DUE_DATE, PERIOD_LENGTH, HRS_WEEK, MODULE_COUNT, AMOUNT, TAX_AMOUNT, DISC_AMOUNT, DISC_TAX_AMOUNT, COMMISSION_AMOUNT, PROVIDER_CUSTOMER_NO, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, ENROL_CUSTOM_1, ENROL_CUSTOM_2, ENROL_CUSTOM_3, ENROL_CUSTOM_4, ENROL_CUSTOM_5, ENROL_CUSTOM_6, ENROL_CUSTOM_7, ENROL_CUSTOM_8, ENROL_CUSTOM_9, ENROL_CUSTOM_10 FROM OFFER_ITEM WHERE OFFER_NO = @OFFER_NO", P("@OFFER_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.OFFER_ITEMDataTable GetData(int OFFER_NO) => GetDataWith<BookmarksDataSet.OFFER_ITEMDataTable>(0, OFFER_NO);
    }

    public partial class P_GET_INVOICE_NO_FOR_OFFERTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The procedure's result fills the one INVOICE_NO column of
        /// P_GET_INVOICE_NO_FOR_OFFERDataTable.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_INVOICE_NO_FOR_OFFER", P("@OFFER_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.P_GET_INVOICE_NO_FOR_OFFERDataTable GetData(int OFFER_NO) => GetDataWith<BookmarksDataSet.P_GET_INVOICE_NO_FOR_OFFERDataTable>(0, OFFER_NO);
    }

    public partial class P_GET_RECEIPT_ENROL_DETAILTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The procedure's result for a receipt fills ST_DATE, END_DATE and TOTAL_CRSE_LEN.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_RECEIPT_ENROL_DETAIL", P("@RECEIPT_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.P_GET_RECEIPT_ENROL_DETAILDataTable GetData(int RECEIPT_NO) => GetDataWith<BookmarksDataSet.P_GET_RECEIPT_ENROL_DETAILDataTable>(0, RECEIPT_NO);
    }

    public partial class P_GET_STUDENT_OFFER_ADDRESSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The procedure's result for an offer fills the seven address and contact columns.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_STUDENT_OFFER_ADDRESS", P("@OFFER_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.P_GET_STUDENT_OFFER_ADDRESSDataTable GetData(int OFFER_NO) => GetDataWith<BookmarksDataSet.P_GET_STUDENT_OFFER_ADDRESSDataTable>(0, OFFER_NO);
    }

    public partial class RECEIPT_DETAILTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The query returns every detail line of one receipt.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT RECEIPT_NO, AMOUNT FROM RECEIPT_DETAIL WHERE RECEIPT_NO = @RECEIPT_NO", P("@RECEIPT_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.RECEIPT_DETAILDataTable GetData(int RECEIPT_NO) => GetDataWith<BookmarksDataSet.RECEIPT_DETAILDataTable>(0, RECEIPT_NO);
    }

    public partial class RESULT_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 fetches the pairs of one result, and command 1 fetches the pairs of every
        /// result of an enrolment.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ENG_RESULT_NO, ENROL_NO, RESULT_NAME, RESULT_VALUE FROM RESULT_REPORT WHERE ENG_RESULT_NO = @ENG_RESULT_NO", P("@ENG_RESULT_NO", SqlDbType.Int)),
            Text("SELECT ENG_RESULT_NO, ENROL_NO, RESULT_NAME, RESULT_VALUE FROM RESULT_REPORT WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.RESULT_REPORTDataTable GetData(int ENG_RESULT_NO) => GetDataWith<BookmarksDataSet.RESULT_REPORTDataTable>(0, ENG_RESULT_NO);
        public virtual BookmarksDataSet.RESULT_REPORTDataTable GetDataByEnrol(int ENROL_NO) => GetDataWith<BookmarksDataSet.RESULT_REPORTDataTable>(1, ENROL_NO);
    }

    public partial class STUDENT_ACCOUNT_INSTALLMENTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 returns one enrolment's instalments with no ORDER BY. Command 1 covers every
        /// enrolment of a student through a subquery on ENROL and sorts by INVOICE_DATE, then
        /// DisplayOrder.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ENROL_NO, FEE_NO, FEE_DEF_NO, FEE_NAME, PARENT_FEE_NO, PARENT_FEE_NAME, INVOICE_NO, INVOICE_DATE, DUE_DATE, DisplayOrder, ParentDisplayOrder, AMOUNT, DEBIT_AMOUNT, CREDIT_AMOUNT, BALANCE, TAX_BALANCE, OVERDUE_AMOUNT FROM STUDENT_ACCOUNT_INSTALLMENTS WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
            Text("SELECT ENROL_NO, FEE_NO, FEE_DEF_NO, FEE_NAME, PARENT_FEE_NO, PARENT_FEE_NAME, INVOICE_NO, INVOICE_DATE, DUE_DATE, DisplayOrder, ParentDisplayOrder, AMOUNT, DEBIT_AMOUNT, CREDIT_AMOUNT, BALANCE, TAX_BALANCE, OVERDUE_AMOUNT FROM STUDENT_ACCOUNT_INSTALLMENTS WHERE ENROL_NO IN (SELECT ENROL_NO FROM ENROL WHERE STUD_NO = @StudentNo) ORDER BY INVOICE_DATE, DisplayOrder", P("@StudentNo", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.STUDENT_ACCOUNT_INSTALLMENTSDataTable GetData(int ENROL_NO) => GetDataWith<BookmarksDataSet.STUDENT_ACCOUNT_INSTALLMENTSDataTable>(0, ENROL_NO);
        /// <summary>
        /// Uses command 1. Rows from several enrolments arrive interleaved by invoice date, so
        /// ENROL_NO tells them apart.
        /// </summary>
        public virtual BookmarksDataSet.STUDENT_ACCOUNT_INSTALLMENTSDataTable GetDataByStudentNo(int StudentNo) => GetDataWith<BookmarksDataSet.STUDENT_ACCOUNT_INSTALLMENTSDataTable>(1, StudentNo);
    }

    public partial class TOUR_GROUP_OFFER_ITEMSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The query returns every offer item of one tour group.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TOUR_GROUP_ID, TYPE_NO, DisplayOrder, CODE, NAME, DISPLAY_NAME, DESCRIPTION, CRT_NAME, CRICOS_CODE, CRICOS_NAME, LOCATION_NO, HRS_WEEK, QTY, AMOUNT, TAX_AMOUNT, DISC_AMOUNT, DISC_TAX_AMOUNT, COMMISSION_AMOUNT, DATA_1, DATA_2, DATA_3, DATA_4, DATA_5 FROM TOUR_GROUP_OFFER_ITEMS WHERE TOUR_GROUP_ID = @TOUR_GROUP_ID", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.TOUR_GROUP_OFFER_ITEMSDataTable GetData(int TOUR_GROUP_ID) => GetDataWith<BookmarksDataSet.TOUR_GROUP_OFFER_ITEMSDataTable>(0, TOUR_GROUP_ID);
    }

    public partial class TOUR_GROUP_STUDENTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The SELECT list matches TOUR_GROUP_STUDENTSDataTable.InitClass in name and order,
        /// including the host family F_ columns.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TOUR_GROUP_ID, FNAME, LNAME, GENDER, DOB, NOTES, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10, CLASS_NAME_1, CLASS_NAME_2, CLASS_NAME_3, CLASS_NAME_4, CLASS_NAME_5, CLASS_NAME_6, CLASS_NAME_7, CLASS_NAME_8, FAMILY_NAME, FIRST_NAMES, BED_NO, BED_DESC, F_ADDRESS1, F_ADDRESS2, F_SUBURB, F_STATE, F_POSTCODE, F_PHONE, F_FATHER_PH, F_MOTHER_PH, F_EMAIL, F_MEMBERS, F_CUSTOM_1, F_CUSTOM_2, F_CUSTOM_3, F_CUSTOM_4, F_CUSTOM_5, F_CUSTOM_6, F_CUSTOM_7, F_CUSTOM_8, F_CUSTOM_9, F_CUSTOM_10 FROM TOUR_GROUP_STUDENTS WHERE TOUR_GROUP_ID = @TOUR_GROUP_ID", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.TOUR_GROUP_STUDENTSDataTable GetData(int TOUR_GROUP_ID) => GetDataWith<BookmarksDataSet.TOUR_GROUP_STUDENTSDataTable>(0, TOUR_GROUP_ID);
    }

    public partial class TOUR_GROUPSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The query returns the accommodation dates of one tour group.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TOUR_GROUP_ID, ACCOM_ST_DATE, ACCOM_END_DATE FROM TOUR_GROUPS WHERE TOUR_GROUP_ID = @TOUR_GROUP_ID", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        public virtual BookmarksDataSet.TOUR_GROUPSDataTable GetData(int TOUR_GROUP_ID) => GetDataWith<BookmarksDataSet.TOUR_GROUPSDataTable>(0, TOUR_GROUP_ID);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Holds single-value lookups rather than tables. Each method passes the position of its
        /// command in this array, so inserting a command shifts every later number.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT AGENT_NO FROM AGENT WHERE CUSTOMER_NO = @CUSTOMER_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Text("SELECT AGENT_NO FROM ENROL WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
            Text("SELECT FAMILY_NO FROM FAMILY WHERE CUSTOMER_NO = @CUSTOMER_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Text("SELECT RECEIPT_DATE FROM RECEIPT WHERE RECEIPT_NO = @RECEIPT_NO", P("@RECEIPT_NO", SqlDbType.Int)),
            Text("SELECT STUD_NO FROM STUDENT WHERE CUSTOMER_NO = @CUSTOMER_NO", P("@CUSTOMER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_ENROL_LAST_RESULT", P("@ENROL_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_OFFER_ITEM_REAL_ST_DATE", P("@OFFER_ITEM_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Returns the scalar as object, so callers must test for null or DBNull.Value themselves
        /// before using it as a number.
        /// </summary>
        public virtual object GetAgentNoByCustomerNo(int CUSTOMER_NO) => Scalar(0, CUSTOMER_NO);
        public virtual object GetAgentNoByEnrolNo(int ENROL_NO) => Scalar(1, ENROL_NO);
        /// <summary>
        /// The cast to int? succeeds when Scalar yields a boxed int or null. Any other object,
        /// DBNull among them, makes it throw InvalidCastException.
        /// </summary>
        public virtual int? GetFamilyNoByCustomerNo(int CUSTOMER_NO) => (int?)Scalar(2, CUSTOMER_NO);
        /// <summary>
        /// RECEIPT_DATE comes back as object, so callers cast or test it themselves.
        /// </summary>
        public virtual object GetReceiptDate(int RECEIPT_NO) => Scalar(3, RECEIPT_NO);
        /// <summary>
        /// This uses the same int? cast as GetFamilyNoByCustomerNo, with the same rule for what
        /// Scalar may yield.
        /// </summary>
        public virtual int? GetStudentNoByCustomerNo(int CUSTOMER_NO) => (int?)Scalar(4, CUSTOMER_NO);
        /// <summary>
        /// ENROL_NO is nullable here, unlike in the table adapters, and the procedure's first value
        /// is returned as a plain object.
        /// </summary>
        public virtual object P_GET_ENROL_LAST_RESULT(int? ENROL_NO) => Scalar(5, ENROL_NO);
        /// <summary>
        /// Returns the procedure's value as object, so the caller converts it to a date.
        /// </summary>
        public virtual object P_GET_OFFER_ITEM_REAL_ST_DATE(int? OFFER_ITEM_NO) => Scalar(6, OFFER_ITEM_NO);
    }
}
