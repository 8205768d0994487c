/*
 * Gathers the typed in-memory tables and SQL Server adapters used around a single enrolment:
 * student and course details, module and holiday records, English results and their scores, rates,
 * agent commissions, invoices, transactions and class options. The LanguageEnrolDetail dataset
 * owns nineteen tables, each with a row class that maps columns to typed properties. Most adapters
 * fill one of these tables for an ENROL_NO through a SELECT or a stored procedure. The holiday
 * adapter also writes rows back through Update, while MODULE_ENROL_DETAILTableAdapter.Update1 and
 * QueriesTableAdapter call procedures and statements directly with caller-supplied values. Every
 * adapter picks its command by position in its InitCommandCollection array, so that order is part
 * of what each method does.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class LanguageEnrolDetail : TypedDataSet
    {
        /// <summary>
        /// Every table is created here and handed to the base constructor. Each typed property
        /// below finds its table again by the name that table gives its own base constructor, so
        /// those two strings have to match.
        /// </summary>
        public LanguageEnrolDetail() : base("LanguageEnrolDetail",
            new AGENT_EMPSDataTable(),
            new ENGLISH_RESULTSDataTable(),
            new ENROL_COURSE_MODULESDataTable(),
            new ENROL_HOLIDAYDataTable(),
            new ENROL_PERIODDataTable(),
            new LANGUAGE_ENROL_DETAILDataTable(),
            new MODULE_ENROL_DETAILDataTable(),
            new ModuleBookingLogDataTable(),
            new P_GET_COMPANIES_FOR_ENROLDataTable(),
            new P_GET_COURSE_RATESDataTable(),
            new P_GET_COURSE_TAX_RATESDataTable(),
            new P_LIST_AGENT_COMMISSION_NEWDataTable(),
            new P_LIST_DUE_ENROLS_REL_BY_BANKDataTable(),
            new P_LIST_ENROL_ASSIGNED_MODULESDataTable(),
            new P_LIST_INVOICE_DETAILS_BY_ENROLDataTable(),
            new P_LIST_POSSIBLE_CLASSES_ENROLDataTable(),
            new P_LIST_TRANS_DETAILS_BY_ENROLDataTable(),
            new P_LIST_TRANSFER_TO_ENROLSDataTable(),
            new RESULT_SCORESDataTable())
        {
        }

        /// <summary>
        /// Each property returns null if its name is not found in Tables, and the cast passes that
        /// null on; nothing here creates a table on demand.
        /// </summary>
        public AGENT_EMPSDataTable AGENT_EMPS => (AGENT_EMPSDataTable)Tables["AGENT_EMPS"];
        public ENGLISH_RESULTSDataTable ENGLISH_RESULTS => (ENGLISH_RESULTSDataTable)Tables["ENGLISH_RESULTS"];
        public ENROL_COURSE_MODULESDataTable ENROL_COURSE_MODULES => (ENROL_COURSE_MODULESDataTable)Tables["ENROL_COURSE_MODULES"];
        public ENROL_HOLIDAYDataTable ENROL_HOLIDAY => (ENROL_HOLIDAYDataTable)Tables["ENROL_HOLIDAY"];
        public ENROL_PERIODDataTable ENROL_PERIOD => (ENROL_PERIODDataTable)Tables["ENROL_PERIOD"];
        public LANGUAGE_ENROL_DETAILDataTable LANGUAGE_ENROL_DETAIL => (LANGUAGE_ENROL_DETAILDataTable)Tables["LANGUAGE_ENROL_DETAIL"];
        public MODULE_ENROL_DETAILDataTable MODULE_ENROL_DETAIL => (MODULE_ENROL_DETAILDataTable)Tables["MODULE_ENROL_DETAIL"];
        public ModuleBookingLogDataTable ModuleBookingLog => (ModuleBookingLogDataTable)Tables["ModuleBookingLog"];
        public P_GET_COMPANIES_FOR_ENROLDataTable P_GET_COMPANIES_FOR_ENROL => (P_GET_COMPANIES_FOR_ENROLDataTable)Tables["P_GET_COMPANIES_FOR_ENROL"];
        public P_GET_COURSE_RATESDataTable P_GET_COURSE_RATES => (P_GET_COURSE_RATESDataTable)Tables["P_GET_COURSE_RATES"];
        public P_GET_COURSE_TAX_RATESDataTable P_GET_COURSE_TAX_RATES => (P_GET_COURSE_TAX_RATESDataTable)Tables["P_GET_COURSE_TAX_RATES"];
        public P_LIST_AGENT_COMMISSION_NEWDataTable P_LIST_AGENT_COMMISSION_NEW => (P_LIST_AGENT_COMMISSION_NEWDataTable)Tables["P_LIST_AGENT_COMMISSION_NEW"];
        public P_LIST_DUE_ENROLS_REL_BY_BANKDataTable P_LIST_DUE_ENROLS_REL_BY_BANK => (P_LIST_DUE_ENROLS_REL_BY_BANKDataTable)Tables["P_LIST_DUE_ENROLS_REL_BY_BANK"];
        public P_LIST_ENROL_ASSIGNED_MODULESDataTable P_LIST_ENROL_ASSIGNED_MODULES => (P_LIST_ENROL_ASSIGNED_MODULESDataTable)Tables["P_LIST_ENROL_ASSIGNED_MODULES"];
        public P_LIST_INVOICE_DETAILS_BY_ENROLDataTable P_LIST_INVOICE_DETAILS_BY_ENROL => (P_LIST_INVOICE_DETAILS_BY_ENROLDataTable)Tables["P_LIST_INVOICE_DETAILS_BY_ENROL"];
        public P_LIST_POSSIBLE_CLASSES_ENROLDataTable P_LIST_POSSIBLE_CLASSES_ENROL => (P_LIST_POSSIBLE_CLASSES_ENROLDataTable)Tables["P_LIST_POSSIBLE_CLASSES_ENROL"];
        public P_LIST_TRANS_DETAILS_BY_ENROLDataTable P_LIST_TRANS_DETAILS_BY_ENROL => (P_LIST_TRANS_DETAILS_BY_ENROLDataTable)Tables["P_LIST_TRANS_DETAILS_BY_ENROL"];
        public P_LIST_TRANSFER_TO_ENROLSDataTable P_LIST_TRANSFER_TO_ENROLS => (P_LIST_TRANSFER_TO_ENROLSDataTable)Tables["P_LIST_TRANSFER_TO_ENROLS"];
        public RESULT_SCORESDataTable RESULT_SCORES => (RESULT_SCORESDataTable)Tables["RESULT_SCORES"];

        public partial class AGENT_EMPSDataTable : TypedDataTable<AGENT_EMPSRow>
        {
            public AGENT_EMPSDataTable() : base("AGENT_EMPS") { }

            protected override void InitClass()
            {
                // FindByEMP_NO relies on this key: DataRowCollection.Find searches the table's
                // primary key and throws MissingPrimaryKeyException when there is none.
                Key(false, Column("EMP_NO", typeof(int)));
                Column("AGENT_NO", typeof(int));
                // FullName is not a stored column; the adapter's query builds it from the first
                // and last names.
                Column("FullName", typeof(string));
                Column("EMAIL", typeof(string));
            }

            /// <summary>
            /// Each row created for this table is an AGENT_EMPSRow, which is what the cast in
            /// FindByEMP_NO depends on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENT_EMPSRow(builder);

            public DataColumn EMP_NOColumn => Columns["EMP_NO"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn FullNameColumn => Columns["FullName"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            /// <summary>
            /// Rows.Find returns null when no row has that EMP_NO, and the cast keeps the null, so
            /// an unknown employee gives null rather than an exception.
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
            /// <summary>
            /// AGENT_NO can be tested and cleared to DBNull, while EMAIL can only be tested; read
            /// the check before the typed getter when a value may be missing.
            /// </summary>
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsEMAILNull() => IsNull("EMAIL");
        }

        public partial class ENGLISH_RESULTSDataTable : TypedDataTable<ENGLISH_RESULTSRow>
        {
            public ENGLISH_RESULTSDataTable() : base("ENGLISH_RESULTS") { }

            protected override void InitClass()
            {
                // ENG_RESULT_NO is the key that FindByENG_RESULT_NO searches, and RESULT_SCORES
                // rows point back to it through their own ENG_RESULT_NO.
                Key(false, Column("ENG_RESULT_NO", typeof(int)));
                Column("ENROL_NO", typeof(int));
                Column("RESULT_TYPE_ID", typeof(int));
                Column("RESULT_DATE", typeof(DateTime));
                Column("TEACHER", typeof(string));
                Column("COMMENT", typeof(string));
                Column("CLASS_LEVEL", typeof(string));
                Column("CLASS_NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ENGLISH_RESULTSRow(builder);

            public event ENGLISH_RESULTSRowChangeEventHandler ENGLISH_RESULTSRowChanged;
            /// <summary>
            /// The base RowChanged runs first, then ENGLISH_RESULTSRowChanged fires with the row
            /// cast to ENGLISH_RESULTSRow. The cast holds because NewRowFromBuilder creates only
            /// that type for this table.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); ENGLISH_RESULTSRowChanged?.Invoke(this, new ENGLISH_RESULTSRowChangeEvent((ENGLISH_RESULTSRow)e.Row, e.Action)); }

            public DataColumn ENG_RESULT_NOColumn => Columns["ENG_RESULT_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn RESULT_TYPE_IDColumn => Columns["RESULT_TYPE_ID"];
            public DataColumn RESULT_DATEColumn => Columns["RESULT_DATE"];
            public DataColumn TEACHERColumn => Columns["TEACHER"];
            public DataColumn COMMENTColumn => Columns["COMMENT"];
            public DataColumn CLASS_LEVELColumn => Columns["CLASS_LEVEL"];
            public DataColumn CLASS_NAMEColumn => Columns["CLASS_NAME"];

            /// <summary>
            /// NewRow builds a detached row through NewRowFromBuilder, hence the cast; the row
            /// joins the table only when it is passed to AddENGLISH_RESULTSRow.
            /// </summary>
            public ENGLISH_RESULTSRow NewENGLISH_RESULTSRow() => (ENGLISH_RESULTSRow)NewRow();
            /// <summary>
            /// Rows.Add marks the row Added and raises RowChanged with the Add action, and so the
            /// typed event as well.
            /// </summary>
            public void AddENGLISH_RESULTSRow(ENGLISH_RESULTSRow row) => Rows.Add(row);
            /// <summary>
            /// Returns null when no loaded row has that number.
            /// </summary>
            public ENGLISH_RESULTSRow FindByENG_RESULT_NO(int ENG_RESULT_NO) => (ENGLISH_RESULTSRow)Rows.Find(new object[] { ENG_RESULT_NO });
        }

        public partial class ENGLISH_RESULTSRow : TypedDataRow
        {
            internal ENGLISH_RESULTSRow(DataRowBuilder builder) : base(builder) { }

            public int ENG_RESULT_NO { get => GetValue<int>("ENG_RESULT_NO"); set => this["ENG_RESULT_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int RESULT_TYPE_ID { get => GetValue<int>("RESULT_TYPE_ID"); set => this["RESULT_TYPE_ID"] = value; }
            public DateTime RESULT_DATE { get => GetValue<DateTime>("RESULT_DATE"); set => this["RESULT_DATE"] = value; }
            public string TEACHER { get => GetValue<string>("TEACHER"); set => this["TEACHER"] = value; }
            public string COMMENT { get => GetValue<string>("COMMENT"); set => this["COMMENT"] = value; }
            public string CLASS_LEVEL { get => GetValue<string>("CLASS_LEVEL"); set => this["CLASS_LEVEL"] = value; }
            public string CLASS_NAME { get => GetValue<string>("CLASS_NAME"); set => this["CLASS_NAME"] = value; }
            /// <summary>
            /// ENROL_NO and COMMENT have null checks on this row; test them before reading the
            /// typed getters when the value may be absent.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsCOMMENTNull() => IsNull("COMMENT");
        }

        public delegate void ENGLISH_RESULTSRowChangeEventHandler(object sender, ENGLISH_RESULTSRowChangeEvent e);

        public class ENGLISH_RESULTSRowChangeEvent : EventArgs
        {
            public ENGLISH_RESULTSRowChangeEvent(ENGLISH_RESULTSRow row, DataRowAction action) { Row = row; Action = action; }

            public ENGLISH_RESULTSRow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class ENROL_COURSE_MODULESDataTable : TypedDataTable<ENROL_COURSE_MODULESRow>
        {
            public ENROL_COURSE_MODULESDataTable() : base("ENROL_COURSE_MODULES") { }

            protected override void InitClass()
            {
                // Module records for an enrolment, keyed on the pair of enrolment and course
                // module rather than on a single id.
                Column("ENROL_NO", typeof(int));
                Column("COURSE_MODULE_ID", typeof(int));
                Column("START_DATE", typeof(DateTime));
                Column("FINISHED_DATE", typeof(DateTime));
                // AVETMISS_OUTCOME is a short, matching the SmallInt @AVETMISS_OUTCOME of both
                // P_SET_ENROL_MODULE_OUTCOME commands in QueriesTableAdapter.
                Column("AVETMISS_OUTCOME", typeof(short));
                Column("MODIFIED_DATE", typeof(DateTime));
                // MODIFIED_BY_NAME comes from the USERS join in the adapter's query, not from
                // ENROL_COURSE_MODULES itself.
                Column("MODIFIED_BY_NAME", typeof(string));
                // The composite key is set after both its columns exist, because Columns[name]
                // returns null for a column not yet added; moving this line above the Column calls
                // would hand nulls to Key.
                Key(false, Columns["ENROL_NO"], Columns["COURSE_MODULE_ID"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ENROL_COURSE_MODULESRow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn COURSE_MODULE_IDColumn => Columns["COURSE_MODULE_ID"];
            public DataColumn START_DATEColumn => Columns["START_DATE"];
            public DataColumn FINISHED_DATEColumn => Columns["FINISHED_DATE"];
            public DataColumn AVETMISS_OUTCOMEColumn => Columns["AVETMISS_OUTCOME"];
            public DataColumn MODIFIED_DATEColumn => Columns["MODIFIED_DATE"];
            public DataColumn MODIFIED_BY_NAMEColumn => Columns["MODIFIED_BY_NAME"];
        }

        public partial class ENROL_COURSE_MODULESRow : TypedDataRow
        {
            internal ENROL_COURSE_MODULESRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int COURSE_MODULE_ID { get => GetValue<int>("COURSE_MODULE_ID"); set => this["COURSE_MODULE_ID"] = value; }
            public DateTime START_DATE { get => GetValue<DateTime>("START_DATE"); set => this["START_DATE"] = value; }
            public DateTime FINISHED_DATE { get => GetValue<DateTime>("FINISHED_DATE"); set => this["FINISHED_DATE"] = value; }
            public short AVETMISS_OUTCOME { get => GetValue<short>("AVETMISS_OUTCOME"); set => this["AVETMISS_OUTCOME"] = value; }
            public DateTime MODIFIED_DATE { get => GetValue<DateTime>("MODIFIED_DATE"); set => this["MODIFIED_DATE"] = value; }
            public string MODIFIED_BY_NAME { get => GetValue<string>("MODIFIED_BY_NAME"); set => this["MODIFIED_BY_NAME"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            /// <summary>
            /// Start date, finish date and outcome each have a null check and a DBNull setter, so a
            /// module's dates and outcome can be cleared on the row.
            /// </summary>
            public bool IsSTART_DATENull() => IsNull("START_DATE");
            public void SetSTART_DATENull() => this["START_DATE"] = Convert.DBNull;
            public bool IsFINISHED_DATENull() => IsNull("FINISHED_DATE");
            public void SetFINISHED_DATENull() => this["FINISHED_DATE"] = Convert.DBNull;
            public bool IsAVETMISS_OUTCOMENull() => IsNull("AVETMISS_OUTCOME");
            public void SetAVETMISS_OUTCOMENull() => this["AVETMISS_OUTCOME"] = Convert.DBNull;
        }

        public partial class ENROL_HOLIDAYDataTable : TypedDataTable<ENROL_HOLIDAYRow>
        {
            public ENROL_HOLIDAYDataTable() : base("ENROL_HOLIDAY") { }

            protected override void InitClass()
            {
                // ENROL_HOLIDAY_NO is the key that FindByENROL_HOLIDAY_NO searches, and it is also
                // the column name that InitAdapter passes after the table name.
                Key(true, Column("ENROL_HOLIDAY_NO", typeof(int)));
                Column("ENROL_NO", typeof(int));
                Column("NAME", typeof(string));
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                // OPTION_NO is a short, matching the SmallInt that InitAdapter declares for it.
                Column("OPTION_NO", typeof(short));
                Column("USER_NO", typeof(int));
                Column("CREATE_DATE", typeof(DateTime));
                // DELETE_DATE is loaded with the other columns and has a null check on the row;
                // the fill query does not filter on it, so rows that carry a delete date are
                // loaded too.
                Column("DELETE_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ENROL_HOLIDAYRow(builder);

            public DataColumn ENROL_HOLIDAY_NOColumn => Columns["ENROL_HOLIDAY_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn OPTION_NOColumn => Columns["OPTION_NO"];
            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn DELETE_DATEColumn => Columns["DELETE_DATE"];

            /// <summary>
            /// Creates a detached ENROL_HOLIDAYRow; it is not part of the table, and is not sent by
            /// Update, until AddENROL_HOLIDAYRow adds it.
            /// </summary>
            public ENROL_HOLIDAYRow NewENROL_HOLIDAYRow() => (ENROL_HOLIDAYRow)NewRow();
            /// <summary>
            /// Adding marks the row Added, so the next Update on this table passes it to the
            /// adapter as a new row.
            /// </summary>
            public void AddENROL_HOLIDAYRow(ENROL_HOLIDAYRow row) => Rows.Add(row);
            /// <summary>
            /// Returns null for a number not among the loaded rows.
            /// </summary>
            public ENROL_HOLIDAYRow FindByENROL_HOLIDAY_NO(int ENROL_HOLIDAY_NO) => (ENROL_HOLIDAYRow)Rows.Find(new object[] { ENROL_HOLIDAY_NO });
        }

        public partial class ENROL_HOLIDAYRow : TypedDataRow
        {
            internal ENROL_HOLIDAYRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_HOLIDAY_NO { get => GetValue<int>("ENROL_HOLIDAY_NO"); set => this["ENROL_HOLIDAY_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public short OPTION_NO { get => GetValue<short>("OPTION_NO"); set => this["OPTION_NO"] = value; }
            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public DateTime DELETE_DATE { get => GetValue<DateTime>("DELETE_DATE"); set => this["DELETE_DATE"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            /// <summary>
            /// SetTO_DATENull lets a holiday's end date be cleared to DBNull; the other nullable
            /// columns here have checks without a matching setter.
            /// </summary>
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
            public bool IsUSER_NONull() => IsNull("USER_NO");
            public bool IsDELETE_DATENull() => IsNull("DELETE_DATE");
        }

        public partial class ENROL_PERIODDataTable : TypedDataTable<ENROL_PERIODRow>
        {
            public ENROL_PERIODDataTable() : base("ENROL_PERIOD") { }

            protected override void InitClass()
            {
                // No key is declared for ENROL_PERIOD, so nothing in the table stops several rows
                // from sharing an ENROL_NO.
                Column("ENROL_NO", typeof(int));
                Column("TYPE_NO", typeof(int));
                Column("ENROL_LENGTH", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ENROL_PERIODRow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn TYPE_NOColumn => Columns["TYPE_NO"];
            public DataColumn ENROL_LENGTHColumn => Columns["ENROL_LENGTH"];
        }

        public partial class ENROL_PERIODRow : TypedDataRow
        {
            internal ENROL_PERIODRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int TYPE_NO { get => GetValue<int>("TYPE_NO"); set => this["TYPE_NO"] = value; }
            public int ENROL_LENGTH { get => GetValue<int>("ENROL_LENGTH"); set => this["ENROL_LENGTH"] = value; }
            /// <summary>
            /// ENROL_NO has a null check; TYPE_NO and ENROL_LENGTH are read straight through the
            /// typed getters.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
        }

        public partial class LANGUAGE_ENROL_DETAILDataTable : TypedDataTable<LANGUAGE_ENROL_DETAILRow>
        {
            public LANGUAGE_ENROL_DETAILDataTable() : base("LANGUAGE_ENROL_DETAIL") { }

            protected override void InitClass()
            {
                // ENROL_NO is the key, and the adapter's query selects a single ENROL_NO, so a
                // fill brings in that one enrolment's details.
                Key(false, Column("ENROL_NO", typeof(int)));
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("EMAIL", typeof(string));
                Column("COURSE_NO", typeof(int));
                Column("COURSE_NAME", typeof(string));
                Column("CRSE_LEN", typeof(int));
                // ST_DATE and CRSE_LEN have the same types as the @ST_DATE and @CRSE_LEN
                // parameters of P_CALCULATE_END_DATE_LANG_NEW in QueriesTableAdapter.
                Column("ST_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                Column("STATUS_NO", typeof(int));
                Column("AGENT_NO", typeof(int));
                Column("AGENT_NAME", typeof(string));
                Column("AGENT_EMAIL", typeof(string));
                Column("AGENT_EMP_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LANGUAGE_ENROL_DETAILRow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn COURSE_NOColumn => Columns["COURSE_NO"];
            public DataColumn COURSE_NAMEColumn => Columns["COURSE_NAME"];
            public DataColumn CRSE_LENColumn => Columns["CRSE_LEN"];
            public DataColumn ST_DATEColumn => Columns["ST_DATE"];
            public DataColumn END_DATEColumn => Columns["END_DATE"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn AGENT_EMAILColumn => Columns["AGENT_EMAIL"];
            public DataColumn AGENT_EMP_NOColumn => Columns["AGENT_EMP_NO"];
        }

        public partial class LANGUAGE_ENROL_DETAILRow : TypedDataRow
        {
            internal LANGUAGE_ENROL_DETAILRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public int COURSE_NO { get => GetValue<int>("COURSE_NO"); set => this["COURSE_NO"] = value; }
            public string COURSE_NAME { get => GetValue<string>("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            public int CRSE_LEN { get => GetValue<int>("CRSE_LEN"); set => this["CRSE_LEN"] = value; }
            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string AGENT_EMAIL { get => GetValue<string>("AGENT_EMAIL"); set => this["AGENT_EMAIL"] = value; }
            public int AGENT_EMP_NO { get => GetValue<int>("AGENT_EMP_NO"); set => this["AGENT_EMP_NO"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsEMAILNull() => IsNull("EMAIL");
            public bool IsCOURSE_NONull() => IsNull("COURSE_NO");
            public bool IsEND_DATENull() => IsNull("END_DATE");
            /// <summary>
            /// END_DATE, AGENT_NO and AGENT_EMP_NO can be cleared to DBNull on the row; the other
            /// nullable columns only have checks.
            /// </summary>
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsAGENT_EMAILNull() => IsNull("AGENT_EMAIL");
            public bool IsAGENT_EMP_NONull() => IsNull("AGENT_EMP_NO");
            public void SetAGENT_EMP_NONull() => this["AGENT_EMP_NO"] = Convert.DBNull;
        }

        public partial class MODULE_ENROL_DETAILDataTable : TypedDataTable<MODULE_ENROL_DETAILRow>
        {
            public MODULE_ENROL_DETAILDataTable() : base("MODULE_ENROL_DETAIL") { }

            protected override void InitClass()
            {
                // Like LANGUAGE_ENROL_DETAIL, this table is keyed on ENROL_NO and filled for one
                // enrolment. It adds module-course fields: class type, location, module count, ten
                // custom text fields, AVETMISS codes and two UTC timestamps.
                Key(false, Column("ENROL_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("EMAIL", typeof(string));
                Column("COURSE_NO", typeof(int));
                Column("COURSE_NAME", typeof(string));
                Column("CLASS_TYPE_NO", typeof(int));
                Column("LOCATION_NO", typeof(int));
                Column("AGENT_NO", typeof(int));
                Column("AGENT_NAME", typeof(string));
                Column("AGENT_EMAIL", typeof(string));
                Column("AGENT_EMP_NO", typeof(int));
                Column("ST_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                Column("CRSE_LEN", typeof(int));
                Column("MODULE_COUNT", typeof(int));
                Column("STATUS_NO", typeof(int));
                // CUSTOM_1 to CUSTOM_10 have the same names as the custom text parameters of
                // Update1, which sends them to P_UPDATE_MODULE_ENROL.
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
                // The three AVETMISS codes are shorts, matching the SmallInt parameters of
                // P_UPDATE_MODULE_ENROL; the funding identifier is text.
                Column("AVETMISS_FUNDING_SOURCE", typeof(short));
                Column("AVETMISS_STUDY_REASON", typeof(short));
                Column("AVETMISS_YEAR_COMPLETED", typeof(short));
                Column("AVETMISS_SPECIFICFUNDINGIDENTIFIER", typeof(string));
                Column("BOOKING_DATE", typeof(DateTime));
                Column("WHO_DATE", typeof(DateTime));
            }

            /// <summary>
            /// Each row created for this table is a MODULE_ENROL_DETAILRow, which carries the
            /// local-time helpers below.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new MODULE_ENROL_DETAILRow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn COURSE_NOColumn => Columns["COURSE_NO"];
            public DataColumn COURSE_NAMEColumn => Columns["COURSE_NAME"];
            public DataColumn CLASS_TYPE_NOColumn => Columns["CLASS_TYPE_NO"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_EMP_NOColumn => Columns["AGENT_EMP_NO"];
            public DataColumn ST_DATEColumn => Columns["ST_DATE"];
            public DataColumn END_DATEColumn => Columns["END_DATE"];
            public DataColumn CRSE_LENColumn => Columns["CRSE_LEN"];
            public DataColumn MODULE_COUNTColumn => Columns["MODULE_COUNT"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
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
            public DataColumn AVETMISS_FUNDING_SOURCEColumn => Columns["AVETMISS_FUNDING_SOURCE"];
            public DataColumn AVETMISS_STUDY_REASONColumn => Columns["AVETMISS_STUDY_REASON"];
            public DataColumn AVETMISS_YEAR_COMPLETEDColumn => Columns["AVETMISS_YEAR_COMPLETED"];
            public DataColumn AVETMISS_SPECIFICFUNDINGIDENTIFIERColumn => Columns["AVETMISS_SPECIFICFUNDINGIDENTIFIER"];
            public DataColumn BOOKING_DATEColumn => Columns["BOOKING_DATE"];
            public DataColumn WHO_DATEColumn => Columns["WHO_DATE"];
        }

        public partial class MODULE_ENROL_DETAILRow : TypedDataRow
        {
            internal MODULE_ENROL_DETAILRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public int COURSE_NO { get => GetValue<int>("COURSE_NO"); set => this["COURSE_NO"] = value; }
            public string COURSE_NAME { get => GetValue<string>("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            public int CLASS_TYPE_NO { get => GetValue<int>("CLASS_TYPE_NO"); set => this["CLASS_TYPE_NO"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public int AGENT_EMP_NO { get => GetValue<int>("AGENT_EMP_NO"); set => this["AGENT_EMP_NO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string AGENT_EMAIL { get => GetValue<string>("AGENT_EMAIL"); set => this["AGENT_EMAIL"] = value; }
            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public int CRSE_LEN { get => GetValue<int>("CRSE_LEN"); set => this["CRSE_LEN"] = value; }
            public int MODULE_COUNT { get => GetValue<int>("MODULE_COUNT"); set => this["MODULE_COUNT"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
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
            public short AVETMISS_FUNDING_SOURCE { get => GetValue<short>("AVETMISS_FUNDING_SOURCE"); set => this["AVETMISS_FUNDING_SOURCE"] = value; }
            public short AVETMISS_STUDY_REASON { get => GetValue<short>("AVETMISS_STUDY_REASON"); set => this["AVETMISS_STUDY_REASON"] = value; }
            public short AVETMISS_YEAR_COMPLETED { get => GetValue<short>("AVETMISS_YEAR_COMPLETED"); set => this["AVETMISS_YEAR_COMPLETED"] = value; }
            public string AVETMISS_SPECIFICFUNDINGIDENTIFIER { get => GetValue<string>("AVETMISS_SPECIFICFUNDINGIDENTIFIER"); set => this["AVETMISS_SPECIFICFUNDINGIDENTIFIER"] = value; }
            public DateTime BOOKING_DATE { get => GetValue<DateTime>("BOOKING_DATE"); set => this["BOOKING_DATE"] = value; }
            public DateTime WHO_DATE { get => GetValue<DateTime>("WHO_DATE"); set => this["WHO_DATE"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsCOURSE_NONull() => IsNull("COURSE_NO");
            /// <summary>
            /// CLASS_TYPE_NO can be cleared here; Update1 and SetEnrolLevel also take the class
            /// type as a nullable int.
            /// </summary>
            public bool IsCLASS_TYPE_NONull() => IsNull("CLASS_TYPE_NO");
            public void SetCLASS_TYPE_NONull() => this["CLASS_TYPE_NO"] = Convert.DBNull;
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_EMP_NONull() => IsNull("AGENT_EMP_NO");
            public void SetAGENT_EMP_NONull() => this["AGENT_EMP_NO"] = Convert.DBNull;
            public bool IsEND_DATENull() => IsNull("END_DATE");
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
            public bool IsMODULE_COUNTNull() => IsNull("MODULE_COUNT");
            public void SetMODULE_COUNTNull() => this["MODULE_COUNT"] = Convert.DBNull;
            /// <summary>
            /// CUSTOM_3 is the one custom field with a null check and setter on the row.
            /// </summary>
            public bool IsCUSTOM_3Null() => IsNull("CUSTOM_3");
            public void SetCUSTOM_3Null() => this["CUSTOM_3"] = Convert.DBNull;
            public bool IsAVETMISS_FUNDING_SOURCENull() => IsNull("AVETMISS_FUNDING_SOURCE");
            public bool IsAVETMISS_STUDY_REASONNull() => IsNull("AVETMISS_STUDY_REASON");
            public bool IsAVETMISS_YEAR_COMPLETEDNull() => IsNull("AVETMISS_YEAR_COMPLETED");

            /// <summary>BOOKING_DATE, stored in UTC, in local time.</summary>
            public DateTime BOOKING_DATELocal { get => DateTime.SpecifyKind(BOOKING_DATE, DateTimeKind.Utc).ToLocalTime(); set => BOOKING_DATE = value.ToUniversalTime(); }
            /// <summary>WHO_DATE, stored in UTC, in local time.</summary>
            public DateTime WHO_DATELocal { get => DateTime.SpecifyKind(WHO_DATE, DateTimeKind.Utc).ToLocalTime(); set => WHO_DATE = value.ToUniversalTime(); }
        }

        public partial class ModuleBookingLogDataTable : TypedDataTable<ModuleBookingLogRow>
        {
            public ModuleBookingLogDataTable() : base("ModuleBookingLog") { }

            /// <summary>
            /// No columns are declared and the row class defines no typed properties, so any
            /// columns this table holds are reached through the DataRow indexers by name.
            /// </summary>
            protected override void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ModuleBookingLogRow(builder);

        }

        public partial class ModuleBookingLogRow : TypedDataRow
        {
            internal ModuleBookingLogRow(DataRowBuilder builder) : base(builder) { }

        }

        public partial class P_GET_COMPANIES_FOR_ENROLDataTable : TypedDataTable<P_GET_COMPANIES_FOR_ENROLRow>
        {
            public P_GET_COMPANIES_FOR_ENROLDataTable() : base("P_GET_COMPANIES_FOR_ENROL") { }

            protected override void InitClass()
            {
                // A single-column list of company numbers from dbo.P_GET_COMPANIES_FOR_ENROL; with
                // no key, repeated numbers are kept.
                Column("COMPANY_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_COMPANIES_FOR_ENROLRow(builder);

            public DataColumn COMPANY_NOColumn => Columns["COMPANY_NO"];
        }

        public partial class P_GET_COMPANIES_FOR_ENROLRow : TypedDataRow
        {
            internal P_GET_COMPANIES_FOR_ENROLRow(DataRowBuilder builder) : base(builder) { }

            public int COMPANY_NO { get => GetValue<int>("COMPANY_NO"); set => this["COMPANY_NO"] = value; }
        }

        public partial class P_GET_COURSE_RATESDataTable : TypedDataTable<P_GET_COURSE_RATESRow>
        {
            public P_GET_COURSE_RATESDataTable() : base("P_GET_COURSE_RATES") { }

            protected override void InitClass()
            {
                // Rate rows for one course from dbo.P_GET_COURSE_RATES: a rate option, a tax
                // option, and a default and an alternate amount. No key is declared.
                Column("RATE_OPTION_NO", typeof(int));
                Column("TAX_OPTION_NO", typeof(int));
                Column("DEFAULT_RATE", typeof(decimal));
                Column("ALTERNATE_RATE", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_COURSE_RATESRow(builder);

            public DataColumn RATE_OPTION_NOColumn => Columns["RATE_OPTION_NO"];
            public DataColumn TAX_OPTION_NOColumn => Columns["TAX_OPTION_NO"];
            public DataColumn DEFAULT_RATEColumn => Columns["DEFAULT_RATE"];
            public DataColumn ALTERNATE_RATEColumn => Columns["ALTERNATE_RATE"];
        }

        public partial class P_GET_COURSE_RATESRow : TypedDataRow
        {
            internal P_GET_COURSE_RATESRow(DataRowBuilder builder) : base(builder) { }

            public int RATE_OPTION_NO { get => GetValue<int>("RATE_OPTION_NO"); set => this["RATE_OPTION_NO"] = value; }
            public int TAX_OPTION_NO { get => GetValue<int>("TAX_OPTION_NO"); set => this["TAX_OPTION_NO"] = value; }
            public decimal DEFAULT_RATE { get => GetValue<decimal>("DEFAULT_RATE"); set => this["DEFAULT_RATE"] = value; }
            public decimal ALTERNATE_RATE { get => GetValue<decimal>("ALTERNATE_RATE"); set => this["ALTERNATE_RATE"] = value; }
        }

        public partial class P_GET_COURSE_TAX_RATESDataTable : TypedDataTable<P_GET_COURSE_TAX_RATESRow>
        {
            public P_GET_COURSE_TAX_RATESDataTable() : base("P_GET_COURSE_TAX_RATES") { }

            protected override void InitClass()
            {
                // Tax rate numbers for one course from dbo.P_GET_COURSE_TAX_RATES, one int per row
                // and no key.
                Column("TAX_RATE_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_COURSE_TAX_RATESRow(builder);

            public DataColumn TAX_RATE_NOColumn => Columns["TAX_RATE_NO"];
        }

        public partial class P_GET_COURSE_TAX_RATESRow : TypedDataRow
        {
            internal P_GET_COURSE_TAX_RATESRow(DataRowBuilder builder) : base(builder) { }

            public int TAX_RATE_NO { get => GetValue<int>("TAX_RATE_NO"); set => this["TAX_RATE_NO"] = value; }
        }

        public partial class P_LIST_AGENT_COMMISSION_NEWDataTable : TypedDataTable<P_LIST_AGENT_COMMISSION_NEWRow>
        {
            public P_LIST_AGENT_COMMISSION_NEWDataTable() : base("P_LIST_AGENT_COMMISSION_NEW") { }

            protected override void InitClass()
            {
                // AGENT_COMMISSION_NO is the key that FindByAGENT_COMMISSION_NO searches.
                Key(false, Column("AGENT_COMMISSION_NO", typeof(int)));
                Column("RATE_AMOUNT", typeof(decimal));
                Column("RATE_PERCENT", typeof(decimal));
                Column("TAX_OPTION", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_AGENT_COMMISSION_NEWRow(builder);

            public DataColumn AGENT_COMMISSION_NOColumn => Columns["AGENT_COMMISSION_NO"];
            public DataColumn RATE_AMOUNTColumn => Columns["RATE_AMOUNT"];
            public DataColumn RATE_PERCENTColumn => Columns["RATE_PERCENT"];
            public DataColumn TAX_OPTIONColumn => Columns["TAX_OPTION"];
            /// <summary>
            /// Returns null when no loaded row has that commission number.
            /// </summary>
            public P_LIST_AGENT_COMMISSION_NEWRow FindByAGENT_COMMISSION_NO(int AGENT_COMMISSION_NO) => (P_LIST_AGENT_COMMISSION_NEWRow)Rows.Find(new object[] { AGENT_COMMISSION_NO });
        }

        public partial class P_LIST_AGENT_COMMISSION_NEWRow : TypedDataRow
        {
            internal P_LIST_AGENT_COMMISSION_NEWRow(DataRowBuilder builder) : base(builder) { }

            public int AGENT_COMMISSION_NO { get => GetValue<int>("AGENT_COMMISSION_NO"); set => this["AGENT_COMMISSION_NO"] = value; }
            public decimal RATE_AMOUNT { get => GetValue<decimal>("RATE_AMOUNT"); set => this["RATE_AMOUNT"] = value; }
            public decimal RATE_PERCENT { get => GetValue<decimal>("RATE_PERCENT"); set => this["RATE_PERCENT"] = value; }
            public short TAX_OPTION { get => GetValue<short>("TAX_OPTION"); set => this["TAX_OPTION"] = value; }
            public bool IsAGENT_COMMISSION_NONull() => IsNull("AGENT_COMMISSION_NO");
            public void SetAGENT_COMMISSION_NONull() => this["AGENT_COMMISSION_NO"] = Convert.DBNull;
            /// <summary>
            /// RATE_AMOUNT and RATE_PERCENT both have null checks and DBNull setters; test the
            /// check before reading either typed getter.
            /// </summary>
            public bool IsRATE_AMOUNTNull() => IsNull("RATE_AMOUNT");
            public void SetRATE_AMOUNTNull() => this["RATE_AMOUNT"] = Convert.DBNull;
            public bool IsRATE_PERCENTNull() => IsNull("RATE_PERCENT");
            public void SetRATE_PERCENTNull() => this["RATE_PERCENT"] = Convert.DBNull;
            public bool IsTAX_OPTIONNull() => IsNull("TAX_OPTION");
        }

        public partial class P_LIST_DUE_ENROLS_REL_BY_BANKDataTable : TypedDataTable<P_LIST_DUE_ENROLS_REL_BY_BANKRow>
        {
            public P_LIST_DUE_ENROLS_REL_BY_BANKDataTable() : base("P_LIST_DUE_ENROLS_REL_BY_BANK") { }

            protected override void InitClass()
            {
                // Rows from dbo.P_LIST_DUE_ENROLS_REL_BY_BANK, each an enrolment number and a
                // decimal amount, with no key.
                Column("ENROL_NO", typeof(int));
                Column("AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_DUE_ENROLS_REL_BY_BANKRow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
        }

        public partial class P_LIST_DUE_ENROLS_REL_BY_BANKRow : TypedDataRow
        {
            internal P_LIST_DUE_ENROLS_REL_BY_BANKRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
        }

        public partial class P_LIST_ENROL_ASSIGNED_MODULESDataTable : TypedDataTable<P_LIST_ENROL_ASSIGNED_MODULESRow>
        {
            public P_LIST_ENROL_ASSIGNED_MODULESDataTable() : base("P_LIST_ENROL_ASSIGNED_MODULES") { }

            protected override void InitClass()
            {
                // Lessons from dbo.P_LIST_ENROL_ASSIGNED_MODULES. ABSENCE_COUNTED is a short, and
                // EXCEPTION_FOR_DATE is the column with a null check on the row.
                Column("MODULE_LESSON_ID", typeof(int));
                Column("LESSON_DATE", typeof(DateTime));
                Column("EXCEPTION_FOR_DATE", typeof(DateTime));
                Column("ABSENCE_COUNTED", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_ENROL_ASSIGNED_MODULESRow(builder);

            public DataColumn MODULE_LESSON_IDColumn => Columns["MODULE_LESSON_ID"];
            public DataColumn LESSON_DATEColumn => Columns["LESSON_DATE"];
            public DataColumn EXCEPTION_FOR_DATEColumn => Columns["EXCEPTION_FOR_DATE"];
            public DataColumn ABSENCE_COUNTEDColumn => Columns["ABSENCE_COUNTED"];
        }

        public partial class P_LIST_ENROL_ASSIGNED_MODULESRow : TypedDataRow
        {
            internal P_LIST_ENROL_ASSIGNED_MODULESRow(DataRowBuilder builder) : base(builder) { }

            public int MODULE_LESSON_ID { get => GetValue<int>("MODULE_LESSON_ID"); set => this["MODULE_LESSON_ID"] = value; }
            public DateTime LESSON_DATE { get => GetValue<DateTime>("LESSON_DATE"); set => this["LESSON_DATE"] = value; }
            public DateTime EXCEPTION_FOR_DATE { get => GetValue<DateTime>("EXCEPTION_FOR_DATE"); set => this["EXCEPTION_FOR_DATE"] = value; }
            public short ABSENCE_COUNTED { get => GetValue<short>("ABSENCE_COUNTED"); set => this["ABSENCE_COUNTED"] = value; }
            public bool IsEXCEPTION_FOR_DATENull() => IsNull("EXCEPTION_FOR_DATE");
        }

        public partial class P_LIST_INVOICE_DETAILS_BY_ENROLDataTable : TypedDataTable<P_LIST_INVOICE_DETAILS_BY_ENROLRow>
        {
            public P_LIST_INVOICE_DETAILS_BY_ENROLDataTable() : base("P_LIST_INVOICE_DETAILS_BY_ENROL") { }

            protected override void InitClass()
            {
                // Results of dbo.P_LIST_INVOICE_DETAILS_BY_ENROL, one row per invoice detail.
                // Every amount, tax, credit, debit, balance, refundable and transferable value is
                // a decimal, and no key is declared.
                Column("INVOICE_DETAIL_NO", typeof(int));
                Column("INVOICE_NO", typeof(int));
                Column("PARENT_IND_NO", typeof(int));
                Column("FEE_DEF_NO", typeof(int));
                Column("FEE_NAME", typeof(string));
                Column("INVOICE_DATE", typeof(DateTime));
                Column("DUE_DATE", typeof(DateTime));
                Column("INVOICE_AMOUNT", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
                Column("CREDIT_AMOUNT", typeof(decimal));
                Column("DEBIT_AMOUNT", typeof(decimal));
                Column("TAX_DEBIT_AMOUNT", typeof(decimal));
                Column("RECEIVED_AMOUNT", typeof(decimal));
                Column("BALANCE", typeof(decimal));
                Column("TAX_BALANCE", typeof(decimal));
                Column("REFUNDABLE_AMOUNT", typeof(decimal));
                Column("REFUNDABLE_TAX_AMOUNT", typeof(decimal));
                Column("XFERABLE_AMOUNT", typeof(decimal));
                Column("XFERABLE_TAX_AMOUNT", typeof(decimal));
                Column("NonCancelInvoiceAmount", typeof(decimal));
                Column("NonCancelTaxAmount", typeof(decimal));
                Column("NonCancelCreditAmount", typeof(decimal));
                Column("NonDebitedBalance", typeof(decimal));
                Column("NonDebitedTaxBalance", typeof(decimal));
                Column("WIZARD_AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_INVOICE_DETAILS_BY_ENROLRow(builder);

            public DataColumn INVOICE_DETAIL_NOColumn => Columns["INVOICE_DETAIL_NO"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn PARENT_IND_NOColumn => Columns["PARENT_IND_NO"];
            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn FEE_NAMEColumn => Columns["FEE_NAME"];
            public DataColumn INVOICE_DATEColumn => Columns["INVOICE_DATE"];
            public DataColumn DUE_DATEColumn => Columns["DUE_DATE"];
            public DataColumn INVOICE_AMOUNTColumn => Columns["INVOICE_AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn CREDIT_AMOUNTColumn => Columns["CREDIT_AMOUNT"];
            public DataColumn DEBIT_AMOUNTColumn => Columns["DEBIT_AMOUNT"];
            public DataColumn TAX_DEBIT_AMOUNTColumn => Columns["TAX_DEBIT_AMOUNT"];
            public DataColumn RECEIVED_AMOUNTColumn => Columns["RECEIVED_AMOUNT"];
            public DataColumn BALANCEColumn => Columns["BALANCE"];
            public DataColumn TAX_BALANCEColumn => Columns["TAX_BALANCE"];
            public DataColumn REFUNDABLE_AMOUNTColumn => Columns["REFUNDABLE_AMOUNT"];
            public DataColumn REFUNDABLE_TAX_AMOUNTColumn => Columns["REFUNDABLE_TAX_AMOUNT"];
            public DataColumn XFERABLE_AMOUNTColumn => Columns["XFERABLE_AMOUNT"];
            public DataColumn XFERABLE_TAX_AMOUNTColumn => Columns["XFERABLE_TAX_AMOUNT"];
            public DataColumn NonCancelInvoiceAmountColumn => Columns["NonCancelInvoiceAmount"];
            public DataColumn NonCancelTaxAmountColumn => Columns["NonCancelTaxAmount"];
            public DataColumn NonCancelCreditAmountColumn => Columns["NonCancelCreditAmount"];
            public DataColumn NonDebitedBalanceColumn => Columns["NonDebitedBalance"];
            public DataColumn NonDebitedTaxBalanceColumn => Columns["NonDebitedTaxBalance"];
            public DataColumn WIZARD_AMOUNTColumn => Columns["WIZARD_AMOUNT"];
        }

        public partial class P_LIST_INVOICE_DETAILS_BY_ENROLRow : TypedDataRow
        {
            internal P_LIST_INVOICE_DETAILS_BY_ENROLRow(DataRowBuilder builder) : base(builder) { }

            public int INVOICE_DETAIL_NO { get => GetValue<int>("INVOICE_DETAIL_NO"); set => this["INVOICE_DETAIL_NO"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public int PARENT_IND_NO { get => GetValue<int>("PARENT_IND_NO"); set => this["PARENT_IND_NO"] = value; }
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public string FEE_NAME { get => GetValue<string>("FEE_NAME"); set => this["FEE_NAME"] = value; }
            public DateTime INVOICE_DATE { get => GetValue<DateTime>("INVOICE_DATE"); set => this["INVOICE_DATE"] = value; }
            public DateTime DUE_DATE { get => GetValue<DateTime>("DUE_DATE"); set => this["DUE_DATE"] = value; }
            public decimal INVOICE_AMOUNT { get => GetValue<decimal>("INVOICE_AMOUNT"); set => this["INVOICE_AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public decimal CREDIT_AMOUNT { get => GetValue<decimal>("CREDIT_AMOUNT"); set => this["CREDIT_AMOUNT"] = value; }
            public decimal DEBIT_AMOUNT { get => GetValue<decimal>("DEBIT_AMOUNT"); set => this["DEBIT_AMOUNT"] = value; }
            public decimal TAX_DEBIT_AMOUNT { get => GetValue<decimal>("TAX_DEBIT_AMOUNT"); set => this["TAX_DEBIT_AMOUNT"] = value; }
            public decimal RECEIVED_AMOUNT { get => GetValue<decimal>("RECEIVED_AMOUNT"); set => this["RECEIVED_AMOUNT"] = value; }
            public decimal BALANCE { get => GetValue<decimal>("BALANCE"); set => this["BALANCE"] = value; }
            public decimal TAX_BALANCE { get => GetValue<decimal>("TAX_BALANCE"); set => this["TAX_BALANCE"] = value; }
            public decimal REFUNDABLE_AMOUNT { get => GetValue<decimal>("REFUNDABLE_AMOUNT"); set => this["REFUNDABLE_AMOUNT"] = value; }
            public decimal REFUNDABLE_TAX_AMOUNT { get => GetValue<decimal>("REFUNDABLE_TAX_AMOUNT"); set => this["REFUNDABLE_TAX_AMOUNT"] = value; }
            public decimal XFERABLE_AMOUNT { get => GetValue<decimal>("XFERABLE_AMOUNT"); set => this["XFERABLE_AMOUNT"] = value; }
            public decimal XFERABLE_TAX_AMOUNT { get => GetValue<decimal>("XFERABLE_TAX_AMOUNT"); set => this["XFERABLE_TAX_AMOUNT"] = value; }
            public decimal NonCancelInvoiceAmount { get => GetValue<decimal>("NonCancelInvoiceAmount"); set => this["NonCancelInvoiceAmount"] = value; }
            public decimal NonCancelTaxAmount { get => GetValue<decimal>("NonCancelTaxAmount"); set => this["NonCancelTaxAmount"] = value; }
            public decimal NonCancelCreditAmount { get => GetValue<decimal>("NonCancelCreditAmount"); set => this["NonCancelCreditAmount"] = value; }
            public decimal NonDebitedBalance { get => GetValue<decimal>("NonDebitedBalance"); set => this["NonDebitedBalance"] = value; }
            public decimal NonDebitedTaxBalance { get => GetValue<decimal>("NonDebitedTaxBalance"); set => this["NonDebitedTaxBalance"] = value; }
            public decimal WIZARD_AMOUNT { get => GetValue<decimal>("WIZARD_AMOUNT"); set => this["WIZARD_AMOUNT"] = value; }
            /// <summary>
            /// PARENT_IND_NO and DUE_DATE have null checks. DUE_DATE has the same type as the
            /// due-date parameters of P_CHANGE_INV_INSTALL_DUE_DATE and
            /// P_DELETE_INVOICE_INSTALLMENT, which both take an INVOICE_DETAIL_NO and a date.
            /// </summary>
            public bool IsPARENT_IND_NONull() => IsNull("PARENT_IND_NO");
            public bool IsDUE_DATENull() => IsNull("DUE_DATE");
        }

        public partial class P_LIST_POSSIBLE_CLASSES_ENROLDataTable : TypedDataTable<P_LIST_POSSIBLE_CLASSES_ENROLRow>
        {
            public P_LIST_POSSIBLE_CLASSES_ENROLDataTable() : base("P_LIST_POSSIBLE_CLASSES_ENROL") { }

            protected override void InitClass()
            {
                // Class number and code pairs from dbo.P_LIST_POSSIBLE_CLASSES_ENROL, with no key.
                Column("LANG_CLASS_NO", typeof(int));
                Column("LANG_CLASS_CODE", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_POSSIBLE_CLASSES_ENROLRow(builder);

            public DataColumn LANG_CLASS_NOColumn => Columns["LANG_CLASS_NO"];
            public DataColumn LANG_CLASS_CODEColumn => Columns["LANG_CLASS_CODE"];
        }

        public partial class P_LIST_POSSIBLE_CLASSES_ENROLRow : TypedDataRow
        {
            internal P_LIST_POSSIBLE_CLASSES_ENROLRow(DataRowBuilder builder) : base(builder) { }

            public int LANG_CLASS_NO { get => GetValue<int>("LANG_CLASS_NO"); set => this["LANG_CLASS_NO"] = value; }
            public string LANG_CLASS_CODE { get => GetValue<string>("LANG_CLASS_CODE"); set => this["LANG_CLASS_CODE"] = value; }
        }

        public partial class P_LIST_TRANS_DETAILS_BY_ENROLDataTable : TypedDataTable<P_LIST_TRANS_DETAILS_BY_ENROLRow>
        {
            public P_LIST_TRANS_DETAILS_BY_ENROLDataTable() : base("P_LIST_TRANS_DETAILS_BY_ENROL") { }

            protected override void InitClass()
            {
                // Each row has a TRANSACTION_TYPE and separate INVOICE_NO, RECEIPT_NO, CREDIT_NO
                // and DEBIT_NO columns. These ints match the parameters of the change-date and
                // delete procedures in QueriesTableAdapter, such as P_CHANGE_RECEIPT_DATE and
                // P_DELETE_CREDIT.
                Column("TRANSACTION_TYPE", typeof(int));
                Column("TRANSACTION_DATE", typeof(DateTime));
                Column("IND_NO", typeof(int));
                Column("INVOICE_NO", typeof(int));
                Column("RECEIPT_NO", typeof(int));
                Column("CREDIT_NO", typeof(int));
                Column("DEBIT_NO", typeof(int));
                Column("CREDIT_TYPE_NO", typeof(int));
                Column("DEBIT_TYPE_NO", typeof(int));
                Column("RECEIPT_REF_ID", typeof(string));
                Column("RECEIPT_REF_DATE", typeof(DateTime));
                Column("AMOUNT", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
                Column("RECEIVED", typeof(decimal));
                Column("CREDIT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_TRANS_DETAILS_BY_ENROLRow(builder);

            public DataColumn TRANSACTION_TYPEColumn => Columns["TRANSACTION_TYPE"];
            public DataColumn TRANSACTION_DATEColumn => Columns["TRANSACTION_DATE"];
            public DataColumn IND_NOColumn => Columns["IND_NO"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn RECEIPT_NOColumn => Columns["RECEIPT_NO"];
            public DataColumn CREDIT_NOColumn => Columns["CREDIT_NO"];
            public DataColumn DEBIT_NOColumn => Columns["DEBIT_NO"];
            public DataColumn CREDIT_TYPE_NOColumn => Columns["CREDIT_TYPE_NO"];
            public DataColumn DEBIT_TYPE_NOColumn => Columns["DEBIT_TYPE_NO"];
            public DataColumn RECEIPT_REF_IDColumn => Columns["RECEIPT_REF_ID"];
            public DataColumn RECEIPT_REF_DATEColumn => Columns["RECEIPT_REF_DATE"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn RECEIVEDColumn => Columns["RECEIVED"];
            public DataColumn CREDITColumn => Columns["CREDIT"];
        }

        public partial class P_LIST_TRANS_DETAILS_BY_ENROLRow : TypedDataRow
        {
            internal P_LIST_TRANS_DETAILS_BY_ENROLRow(DataRowBuilder builder) : base(builder) { }

            public int TRANSACTION_TYPE { get => GetValue<int>("TRANSACTION_TYPE"); set => this["TRANSACTION_TYPE"] = value; }
            public DateTime TRANSACTION_DATE { get => GetValue<DateTime>("TRANSACTION_DATE"); set => this["TRANSACTION_DATE"] = value; }
            public int IND_NO { get => GetValue<int>("IND_NO"); set => this["IND_NO"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public int RECEIPT_NO { get => GetValue<int>("RECEIPT_NO"); set => this["RECEIPT_NO"] = value; }
            public int CREDIT_NO { get => GetValue<int>("CREDIT_NO"); set => this["CREDIT_NO"] = value; }
            public int DEBIT_NO { get => GetValue<int>("DEBIT_NO"); set => this["DEBIT_NO"] = value; }
            public int CREDIT_TYPE_NO { get => GetValue<int>("CREDIT_TYPE_NO"); set => this["CREDIT_TYPE_NO"] = value; }
            public int DEBIT_TYPE_NO { get => GetValue<int>("DEBIT_TYPE_NO"); set => this["DEBIT_TYPE_NO"] = value; }
            public string RECEIPT_REF_ID { get => GetValue<string>("RECEIPT_REF_ID"); set => this["RECEIPT_REF_ID"] = value; }
            public DateTime RECEIPT_REF_DATE { get => GetValue<DateTime>("RECEIPT_REF_DATE"); set => this["RECEIPT_REF_DATE"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public decimal RECEIVED { get => GetValue<decimal>("RECEIVED"); set => this["RECEIVED"] = value; }
            public decimal CREDIT { get => GetValue<decimal>("CREDIT"); set => this["CREDIT"] = value; }
            public bool IsIND_NONull() => IsNull("IND_NO");
            /// <summary>
            /// IND_NO and CREDIT_NO have null checks; read them before their typed getters when a
            /// transaction may lack either value.
            /// </summary>
            public bool IsCREDIT_NONull() => IsNull("CREDIT_NO");
        }

        public partial class P_LIST_TRANSFER_TO_ENROLSDataTable : TypedDataTable<P_LIST_TRANSFER_TO_ENROLSRow>
        {
            public P_LIST_TRANSFER_TO_ENROLSDataTable() : base("P_LIST_TRANSFER_TO_ENROLS") { }

            protected override void InitClass()
            {
                // Enrolments from dbo.P_LIST_TRANSFER_TO_ENROLS, each with a course name and a
                // decimal balance. ENROL_NO has the same type as @TRANSFER_ENROL_NO in
                // P_INSERT_DEBIT.
                Column("ENROL_NO", typeof(int));
                Column("COURSE_NAME", typeof(string));
                Column("BALANCE", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_TRANSFER_TO_ENROLSRow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn COURSE_NAMEColumn => Columns["COURSE_NAME"];
            public DataColumn BALANCEColumn => Columns["BALANCE"];
        }

        public partial class P_LIST_TRANSFER_TO_ENROLSRow : TypedDataRow
        {
            internal P_LIST_TRANSFER_TO_ENROLSRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public string COURSE_NAME { get => GetValue<string>("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            public decimal BALANCE { get => GetValue<decimal>("BALANCE"); set => this["BALANCE"] = value; }
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
        }

        public partial class RESULT_SCORESDataTable : TypedDataTable<RESULT_SCORESRow>
        {
            public RESULT_SCORESDataTable() : base("RESULT_SCORES") { }

            protected override void InitClass()
            {
                // RESULT_SCORES_ID is the key. Rows tie to ENGLISH_RESULTS through ENG_RESULT_NO,
                // which is also how the adapter's query finds them.
                Key(true, Column("RESULT_SCORES_ID", typeof(int)));
                Column("ENG_RESULT_NO", typeof(int));
                Column("RESULT_TYPE_FIELDS_ID", typeof(int));
                Column("GRP_CODE_NO", typeof(int));
                Column("LEVEL_NO", typeof(int));
                Column("FILLIN_TEXT", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RESULT_SCORESRow(builder);

            public event RESULT_SCORESRowChangeEventHandler RESULT_SCORESRowChanged;
            /// <summary>
            /// Same pattern as ENGLISH_RESULTS: base RowChanged first, then the typed event with
            /// the row cast to RESULT_SCORESRow for every row action.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); RESULT_SCORESRowChanged?.Invoke(this, new RESULT_SCORESRowChangeEvent((RESULT_SCORESRow)e.Row, e.Action)); }

            public DataColumn RESULT_SCORES_IDColumn => Columns["RESULT_SCORES_ID"];
            public DataColumn ENG_RESULT_NOColumn => Columns["ENG_RESULT_NO"];
            public DataColumn RESULT_TYPE_FIELDS_IDColumn => Columns["RESULT_TYPE_FIELDS_ID"];
            public DataColumn GRP_CODE_NOColumn => Columns["GRP_CODE_NO"];
            public DataColumn LEVEL_NOColumn => Columns["LEVEL_NO"];
            public DataColumn FILLIN_TEXTColumn => Columns["FILLIN_TEXT"];

            /// <summary>
            /// Creates a detached row that joins the table only through AddRESULT_SCORESRow.
            /// </summary>
            public RESULT_SCORESRow NewRESULT_SCORESRow() => (RESULT_SCORESRow)NewRow();
            public void AddRESULT_SCORESRow(RESULT_SCORESRow row) => Rows.Add(row);
        }

        public partial class RESULT_SCORESRow : TypedDataRow
        {
            internal RESULT_SCORESRow(DataRowBuilder builder) : base(builder) { }

            public int RESULT_SCORES_ID { get => GetValue<int>("RESULT_SCORES_ID"); set => this["RESULT_SCORES_ID"] = value; }
            public int ENG_RESULT_NO { get => GetValue<int>("ENG_RESULT_NO"); set => this["ENG_RESULT_NO"] = value; }
            public int RESULT_TYPE_FIELDS_ID { get => GetValue<int>("RESULT_TYPE_FIELDS_ID"); set => this["RESULT_TYPE_FIELDS_ID"] = value; }
            public int GRP_CODE_NO { get => GetValue<int>("GRP_CODE_NO"); set => this["GRP_CODE_NO"] = value; }
            public int LEVEL_NO { get => GetValue<int>("LEVEL_NO"); set => this["LEVEL_NO"] = value; }
            public string FILLIN_TEXT { get => GetValue<string>("FILLIN_TEXT"); set => this["FILLIN_TEXT"] = value; }
            /// <summary>
            /// GRP_CODE_NO and LEVEL_NO can be cleared on the row. In the database,
            /// SetResultScoreLevel writes the level on its own, and P_UPDATE_RESULT_SCORE writes
            /// the group code and fill-in text.
            /// </summary>
            public bool IsGRP_CODE_NONull() => IsNull("GRP_CODE_NO");
            public void SetGRP_CODE_NONull() => this["GRP_CODE_NO"] = Convert.DBNull;
            public bool IsLEVEL_NONull() => IsNull("LEVEL_NO");
            public void SetLEVEL_NONull() => this["LEVEL_NO"] = Convert.DBNull;
        }

        public delegate void RESULT_SCORESRowChangeEventHandler(object sender, RESULT_SCORESRowChangeEvent e);

        public class RESULT_SCORESRowChangeEvent : EventArgs
        {
            public RESULT_SCORESRowChangeEvent(RESULT_SCORESRow row, DataRowAction action) { Row = row; Action = action; }

            public RESULT_SCORESRow Row { get; }
            public DataRowAction Action { get; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters
{
    public partial class AGENT_EMPSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT EMP_NO, AGENT_NO, FIRST_NAME + ' ' + LAST_NAME AS FullName, EMAIL FROM AGENT_EMPS WHERE AGENT_NO = @AGENT_NO AND (STATUS_NO = 1 OR EMP_NO = @EMP_NO) ORDER BY FIRST_NAME, LAST_NAME", P("@AGENT_NO", SqlDbType.Int), P("@EMP_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Passing an EMP_NO keeps that employee in the list even when its STATUS_NO is not 1;
        /// passing null lists only STATUS_NO = 1 employees.
        /// </summary>
        public virtual int Fill(LanguageEnrolDetail.AGENT_EMPSDataTable dataTable, int AGENT_NO, int? EMP_NO) => FillWith(0, dataTable, AGENT_NO, EMP_NO);
        public virtual LanguageEnrolDetail.AGENT_EMPSDataTable GetData(int AGENT_NO, int? EMP_NO) => GetDataWith<LanguageEnrolDetail.AGENT_EMPSDataTable>(0, AGENT_NO, EMP_NO);
    }

    public partial class ENGLISH_RESULTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Every result of one enrolment, in no set order, since the query has no ORDER BY.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ENG_RESULT_NO, ENROL_NO, RESULT_TYPE_ID, RESULT_DATE, TEACHER, COMMENT, CLASS_LEVEL, CLASS_NAME FROM ENGLISH_RESULTS WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.ENGLISH_RESULTSDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.ENGLISH_RESULTSDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.ENGLISH_RESULTSDataTable>(0, ENROL_NO);
    }

    public partial class LANGUAGE_ENROL_DETAILTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads the same sixteen columns from LANGUAGE_ENROL_DETAIL, in the order InitClass
        /// declares them, for a single ENROL_NO.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ENROL_NO, STUD_NO_TEXT, FNAME, MNAME, LNAME, EMAIL, COURSE_NO, COURSE_NAME, CRSE_LEN, ST_DATE, END_DATE, STATUS_NO, AGENT_NO, AGENT_NAME, AGENT_EMAIL, AGENT_EMP_NO FROM LANGUAGE_ENROL_DETAIL WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.LANGUAGE_ENROL_DETAILDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
    }

    public partial class ENROL_COURSE_MODULESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The LEFT JOIN keeps module rows with no matching user, and MODIFIED_BY_NAME is then
        /// NULL; an inner join would drop those modules.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text(@"SELECT ECM.ENROL_NO, ECM.COURSE_MODULE_ID, ECM.START_DATE, ECM.FINISHED_DATE, ECM.AVETMISS_OUTCOME, ECM.MODIFIED_DATE, U.FNAME + ' ' + U.LNAME AS MODIFIED_BY_NAME
FROM ENROL_COURSE_MODULES ECM LEFT JOIN USERS U ON U.USER_NO = ECM.MODIFIED_USER_NO WHERE ECM.ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.ENROL_COURSE_MODULESDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.ENROL_COURSE_MODULESDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.ENROL_COURSE_MODULESDataTable>(0, ENROL_NO);
    }

    public partial class ENROL_HOLIDAYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Loads every holiday of the enrolment, including rows that have a DELETE_DATE, since the
        /// WHERE clause tests only ENROL_NO.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ENROL_HOLIDAY_NO, ENROL_NO, NAME, FROM_DATE, TO_DATE, OPTION_NO, USER_NO, CREATE_DATE, DELETE_DATE FROM ENROL_HOLIDAY WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// The nine columns follow InitClass order, with string NAME as NVarChar, short OPTION_NO
        /// as SmallInt, ints as Int and dates as DateTime.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "ENROL_HOLIDAY", "ENROL_HOLIDAY_NO", true,
            ("ENROL_HOLIDAY_NO", SqlDbType.Int), ("ENROL_NO", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("FROM_DATE", SqlDbType.DateTime), ("TO_DATE", SqlDbType.DateTime), ("OPTION_NO", SqlDbType.SmallInt), ("USER_NO", SqlDbType.Int), ("CREATE_DATE", SqlDbType.DateTime), ("DELETE_DATE", SqlDbType.DateTime));

        /// <summary>
        /// Both Fill and GetData run the SELECT at position 0 for the given enrolment.
        /// </summary>
        public virtual int Fill(LanguageEnrolDetail.ENROL_HOLIDAYDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.ENROL_HOLIDAYDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.ENROL_HOLIDAYDataTable>(0, ENROL_NO);
        public virtual int Update(LanguageEnrolDetail.ENROL_HOLIDAYDataTable dataTable) => UpdateRows(dataTable);
        /// <summary>
        /// Only the dataset's ENROL_HOLIDAY table is passed on; pending changes in other tables of
        /// the same dataset are left untouched.
        /// </summary>
        public virtual int Update(LanguageEnrolDetail dataSet) => UpdateRows(dataSet.ENROL_HOLIDAY);
        /// <summary>
        /// A single row is wrapped in a one-element array and goes through the same path as the
        /// array overload.
        /// </summary>
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class ENROL_PERIODTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Period rows of one enrolment; with no key on the table, each row the query returns is
        /// kept.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ENROL_NO, TYPE_NO, ENROL_LENGTH FROM ENROL_PERIOD WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.ENROL_PERIODDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.ENROL_PERIODDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.ENROL_PERIODDataTable>(0, ENROL_NO);
    }

    public partial class MODULE_ENROL_DETAILTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Position 0 is the SELECT that Fill and GetData use, and position 1 is the procedure
        /// behind Update1.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ENROL_NO, STUD_NO, STUD_NO_TEXT, FNAME, MNAME, LNAME, EMAIL, COURSE_NO, COURSE_NAME, CLASS_TYPE_NO, LOCATION_NO, AGENT_NO, AGENT_EMP_NO, AGENT_NAME, AGENT_EMAIL, ST_DATE, END_DATE, CRSE_LEN, MODULE_COUNT, STATUS_NO, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10, AVETMISS_FUNDING_SOURCE, AVETMISS_STUDY_REASON, AVETMISS_YEAR_COMPLETED, AVETMISS_SPECIFICFUNDINGIDENTIFIER, BOOKING_DATE, WHO_DATE FROM MODULE_ENROL_DETAIL WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
            Procedure("dbo.P_UPDATE_MODULE_ENROL", P("@ENROL_NO", SqlDbType.Int), P("@ARVD", SqlDbType.Bit), P("@NOTES", SqlDbType.NVarChar), P("@CLASS_TYPE_NO", SqlDbType.Int), P("@SESSION_1_CLASS", SqlDbType.Int), P("@SESSION_2_CLASS", SqlDbType.Int), P("@SESSION_3_CLASS", SqlDbType.Int), P("@SESSION_4_CLASS", SqlDbType.Int), P("@SESSION_5_CLASS", SqlDbType.Int), P("@SESSION_6_CLASS", SqlDbType.Int), P("@SESSION_7_CLASS", SqlDbType.Int), P("@SESSION_8_CLASS", SqlDbType.Int), P("@AWARDED", SqlDbType.Bit), P("@FORM_SIGNED", SqlDbType.Bit), P("@CUSTOM_1", SqlDbType.NVarChar), P("@CUSTOM_2", SqlDbType.NVarChar), P("@CUSTOM_3", SqlDbType.NVarChar), P("@CUSTOM_4", SqlDbType.NVarChar), P("@CUSTOM_5", SqlDbType.NVarChar), P("@CUSTOM_6", SqlDbType.NVarChar), P("@CUSTOM_7", SqlDbType.NVarChar), P("@CUSTOM_8", SqlDbType.NVarChar), P("@CUSTOM_9", SqlDbType.NVarChar), P("@CUSTOM_10", SqlDbType.NVarChar), P("@AVETMISS_FUNDING_SOURCE", SqlDbType.SmallInt), P("@AVETMISS_STUDY_REASON", SqlDbType.SmallInt), P("@AVETMISS_YEAR_COMPLETED", SqlDbType.SmallInt), P("@AVETMISS_SPECIFICFUNDINGIDENTIFIER", SqlDbType.NVarChar), P("@AGENT_EMP_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.MODULE_ENROL_DETAILDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.MODULE_ENROL_DETAILDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.MODULE_ENROL_DETAILDataTable>(0, ENROL_NO);
        /// <summary>
        /// The twenty-nine values go to NonQuery in the order of the procedure's P(...) list, so
        /// the two lists must stay aligned. ARVD, AWARDED and FORM_SIGNED are plain bools and
        /// cannot be passed as null, while the class, session, AVETMISS and agent employee values
        /// are nullable.
        /// </summary>
        public virtual int Update1(int ENROL_NO, bool ARVD, string NOTES, int? CLASS_TYPE_NO, int? SESSION_1_CLASS, int? SESSION_2_CLASS, int? SESSION_3_CLASS, int? SESSION_4_CLASS, int? SESSION_5_CLASS, int? SESSION_6_CLASS, int? SESSION_7_CLASS, int? SESSION_8_CLASS, bool AWARDED, bool FORM_SIGNED, string CUSTOM_1, string CUSTOM_2, string CUSTOM_3, string CUSTOM_4, string CUSTOM_5, string CUSTOM_6, string CUSTOM_7, string CUSTOM_8, string CUSTOM_9, string CUSTOM_10, short? AVETMISS_FUNDING_SOURCE, short? AVETMISS_STUDY_REASON, short? AVETMISS_YEAR_COMPLETED, string AVETMISS_SPECIFICFUNDINGIDENTIFIER, int? AGENT_EMP_NO) => NonQuery(1, ENROL_NO, ARVD, NOTES, CLASS_TYPE_NO, SESSION_1_CLASS, SESSION_2_CLASS, SESSION_3_CLASS, SESSION_4_CLASS, SESSION_5_CLASS, SESSION_6_CLASS, SESSION_7_CLASS, SESSION_8_CLASS, AWARDED, FORM_SIGNED, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10, AVETMISS_FUNDING_SOURCE, AVETMISS_STUDY_REASON, AVETMISS_YEAR_COMPLETED, AVETMISS_SPECIFICFUNDINGIDENTIFIER, AGENT_EMP_NO);
    }

    public partial class ModuleBookingLogTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The table's columns are those the procedure's result brings, because
        /// ModuleBookingLogDataTable declares none of its own.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.ListModuleBookingLog", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.ModuleBookingLogDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.ModuleBookingLogDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.ModuleBookingLogDataTable>(0, ENROL_NO);
    }

    public partial class P_GET_COMPANIES_FOR_ENROLTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Fills the company-number table for one enrolment from the procedure at position 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_COMPANIES_FOR_ENROL", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.P_GET_COMPANIES_FOR_ENROLDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.P_GET_COMPANIES_FOR_ENROLDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.P_GET_COMPANIES_FOR_ENROLDataTable>(0, ENROL_NO);
    }

    public partial class P_GET_COURSE_RATESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Course rates are looked up by COURSE_NO rather than by enrolment.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_COURSE_RATES", P("@COURSE_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.P_GET_COURSE_RATESDataTable dataTable, int COURSE_NO) => FillWith(0, dataTable, COURSE_NO);
        public virtual LanguageEnrolDetail.P_GET_COURSE_RATESDataTable GetData(int COURSE_NO) => GetDataWith<LanguageEnrolDetail.P_GET_COURSE_RATESDataTable>(0, COURSE_NO);
    }

    public partial class P_GET_COURSE_TAX_RATESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Tax rates are also looked up by COURSE_NO.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_COURSE_TAX_RATES", P("@COURSE_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.P_GET_COURSE_TAX_RATESDataTable dataTable, int COURSE_NO) => FillWith(0, dataTable, COURSE_NO);
        public virtual LanguageEnrolDetail.P_GET_COURSE_TAX_RATESDataTable GetData(int COURSE_NO) => GetDataWith<LanguageEnrolDetail.P_GET_COURSE_TAX_RATESDataTable>(0, COURSE_NO);
    }

    public partial class P_LIST_AGENT_COMMISSION_NEWTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Commission rows are selected by AGENT_NO, not by enrolment.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_AGENT_COMMISSION_NEW", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.P_LIST_AGENT_COMMISSION_NEWDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual LanguageEnrolDetail.P_LIST_AGENT_COMMISSION_NEWDataTable GetData(int AGENT_NO) => GetDataWith<LanguageEnrolDetail.P_LIST_AGENT_COMMISSION_NEWDataTable>(0, AGENT_NO);
    }

    public partial class P_LIST_DUE_ENROLS_REL_BY_BANKTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Takes two parameters, ENROL_NO then BANK_NO, which Fill and GetData pass in that order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_DUE_ENROLS_REL_BY_BANK", P("@ENROL_NO", SqlDbType.Int), P("@BANK_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.P_LIST_DUE_ENROLS_REL_BY_BANKDataTable dataTable, int ENROL_NO, int BANK_NO) => FillWith(0, dataTable, ENROL_NO, BANK_NO);
        public virtual LanguageEnrolDetail.P_LIST_DUE_ENROLS_REL_BY_BANKDataTable GetData(int ENROL_NO, int BANK_NO) => GetDataWith<LanguageEnrolDetail.P_LIST_DUE_ENROLS_REL_BY_BANKDataTable>(0, ENROL_NO, BANK_NO);
    }

    public partial class P_LIST_ENROL_ASSIGNED_MODULESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Fills the assigned-lesson table for one enrolment from the procedure at position 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_ENROL_ASSIGNED_MODULES", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.P_LIST_ENROL_ASSIGNED_MODULESDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.P_LIST_ENROL_ASSIGNED_MODULESDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.P_LIST_ENROL_ASSIGNED_MODULESDataTable>(0, ENROL_NO);
    }

    public partial class P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_INVOICE_DETAILS_BY_ENROL", P("@ENROL_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Unlike the other enrolment fills, ENROL_NO is an int? here, so the caller can pass null.
        /// </summary>
        public virtual int Fill(LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable dataTable, int? ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable GetData(int? ENROL_NO) => GetDataWith<LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable>(0, ENROL_NO);
    }

    public partial class P_LIST_POSSIBLE_CLASSES_ENROLTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Fills the class options for one enrolment from the procedure at position 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_POSSIBLE_CLASSES_ENROL", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.P_LIST_POSSIBLE_CLASSES_ENROLDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.P_LIST_POSSIBLE_CLASSES_ENROLDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.P_LIST_POSSIBLE_CLASSES_ENROLDataTable>(0, ENROL_NO);
    }

    public partial class P_LIST_TRANS_DETAILS_BY_ENROLTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Fills the transaction rows for one enrolment from the procedure at position 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_TRANS_DETAILS_BY_ENROL", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLDataTable>(0, ENROL_NO);
    }

    public partial class P_LIST_TRANSFER_TO_ENROLSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Fills the transfer targets for one enrolment from the procedure at position 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_TRANSFER_TO_ENROLS", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.P_LIST_TRANSFER_TO_ENROLSDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.P_LIST_TRANSFER_TO_ENROLSDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.P_LIST_TRANSFER_TO_ENROLSDataTable>(0, ENROL_NO);
    }

    public partial class RESULT_SCORESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// RESULT_SCORES holds only ENG_RESULT_NO, so the join through ENGLISH_RESULTS is what
        /// restricts scores to one enrolment's results.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT RS.RESULT_SCORES_ID, RS.ENG_RESULT_NO, RS.RESULT_TYPE_FIELDS_ID, RS.GRP_CODE_NO, RS.LEVEL_NO, RS.FILLIN_TEXT FROM RESULT_SCORES RS INNER JOIN ENGLISH_RESULTS ER ON ER.ENG_RESULT_NO = RS.ENG_RESULT_NO WHERE ER.ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
        };

        public virtual int Fill(LanguageEnrolDetail.RESULT_SCORESDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual LanguageEnrolDetail.RESULT_SCORESDataTable GetData(int ENROL_NO) => GetDataWith<LanguageEnrolDetail.RESULT_SCORESDataTable>(0, ENROL_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Each method below passes its own position in this array to Scalar or NonQuery:
        /// GetStudentCountryIdByEnrolNo uses 0, P_ADD_ENROL_PERIOD 2 and SetResultScoreLevel 35,
        /// across thirty-six commands. Inserting or removing an entry shifts every later command,
        /// so the numbers in the methods must move with it. These calls act on the database only;
        /// the dataset's loaded rows stay as they were until filled again.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT S.COUNTRY_NO FROM ENROL E INNER JOIN STUDENT S ON S.STUD_NO = E.STUD_NO WHERE E.ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
            Text("SELECT STUD_NO FROM ENROL WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int)),
            Procedure("dbo.P_ADD_ENROL_PERIOD", P("@ENROL_NO", SqlDbType.Int), P("@TYPE_NO", SqlDbType.Int), P("@CLIENT_UNIT_NO", SqlDbType.Int), P("@ST_DATE", SqlDbType.DateTime), P("@END_DATE", SqlDbType.DateTime), P("@ENROL_LENGTH", SqlDbType.Int), P("@REASON_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_CALCULATE_END_DATE_LANG_NEW", P("@ST_DATE", SqlDbType.DateTime), P("@CRSE_LEN", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int)),
            Procedure("dbo.P_CANCEL_OUTSTANDING_FEES_ENROL", P("@ENROL_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@CANCEL_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_CHANGE_CREDIT_DATE", P("@CREDIT_NO", SqlDbType.Int), P("@CREDIT_DATE", SqlDbType.DateTime), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_CHANGE_INV_INSTALL_DUE_DATE", P("@INVOICE_DETAIL_NO", SqlDbType.Int), P("@OLD_DUE_DATE", SqlDbType.DateTime), P("@NEW_DUE_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_CHANGE_RECEIPT_DATE", P("@RECEIPT_NO", SqlDbType.Int), P("@RECEIPT_DATE", SqlDbType.DateTime), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_CREDIT", P("@CREDIT_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_DEBIT", P("@DEBIT_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_ENGLISH_RESULT", P("@ENG_RESULT_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_INVOICE_INSTALLMENT", P("@INVOICE_DETAIL_NO", SqlDbType.Int), P("@DUE_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_DELETE_RECEIPT", P("@RECEIPT_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_EFFECTIVE_DD_RULES_ENROL", P("@ENROL_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_AIRPORT_ENROL", P("@ENROL_NO", SqlDbType.Int), P("@APU_DATE", SqlDbType.DateTime), P("@PRODUCT_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@NOTES", SqlDbType.NVarChar), P("@FLIGHT", SqlDbType.NVarChar), P("@PU_BY", SqlDbType.NVarChar), P("@PU_FROM", SqlDbType.NVarChar), P("@PU_TO", SqlDbType.NVarChar)),
            Procedure("dbo.P_INSERT_CREDIT", P("@INVOICE_DETAIL_NO", SqlDbType.Int), P("@TOTAL_AMOUNT", SqlDbType.Decimal), P("@ADDED_BY", SqlDbType.Int), P("@CREDIT_TYPE_NO", SqlDbType.Int), P("@DRAWDOWN_NO", SqlDbType.Int), P("@TAX_AMOUNT", SqlDbType.Decimal), P("@TRAN_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_INSERT_CREDIT_RECEIPT", P("@INVOICE_DETAIL_NO", SqlDbType.Int), P("@AMOUNT", SqlDbType.Decimal), P("@USER_NO", SqlDbType.Int), P("@CREDIT_TYPE_NO", SqlDbType.Int), P("@RECEIPT_NO", SqlDbType.Int), P("@TAX_AMOUNT", SqlDbType.Decimal)),
            Procedure("dbo.P_INSERT_DEBIT", P("@USER_NO", SqlDbType.Int), P("@DEBIT_OPTION", SqlDbType.Int), P("@INVOICE_DETAIL_NO", SqlDbType.Int), P("@DEBIT_TYPE_NO", SqlDbType.Int), P("@TRANSFER_ENROL_NO", SqlDbType.Int), P("@DEBIT_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_INSERT_DEBIT_ITEM", P("@DEBIT_NO", SqlDbType.Int), P("@AMOUNT", SqlDbType.Decimal), P("@TAX_AMOUNT", SqlDbType.Decimal), P("@INVOICE_DETAIL_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_ENGLISH_RESULT", P("@ENROL_NO", SqlDbType.Int), P("@RESULT_TYPE_ID", SqlDbType.Int), P("@RESULT_DATE", SqlDbType.DateTime), P("@TEACHER", SqlDbType.NVarChar), P("@COMMENT", SqlDbType.NVarChar), P("@USER_NO", SqlDbType.Int), P("@CLASS_LEVEL", SqlDbType.NVarChar), P("@CLASS_NAME", SqlDbType.NVarChar)),
            Procedure("dbo.P_INSERT_HOMESTAY_ENROL", P("@PROVIDER_CUSTOMER_NO", SqlDbType.Int), P("@FAM_BED_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@ENROL_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@NOTES", SqlDbType.NVarChar), P("@PRODUCT_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_IND_PRODUCT_WITH_DISC", P("@INVOICE_NO", SqlDbType.Int), P("@AMOUNT", SqlDbType.Decimal), P("@PRODUCT_NO", SqlDbType.Int), P("@TAX_AMOUNT", SqlDbType.Decimal), P("@QTY", SqlDbType.SmallInt), P("@COMMISSION_AMOUNT", SqlDbType.Decimal), P("@DISC_AMOUNT", SqlDbType.Decimal), P("@USER_NO", SqlDbType.Int), P("@DISC_TAX_AMOUNT", SqlDbType.Decimal), P("@INVOICE_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_INSERT_INSURANCE_ENROL", P("@ENROL_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@PRODUCT_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@INVOICE_DETAIL_NO", SqlDbType.Int), P("@NOTES", SqlDbType.NVarChar), P("@DESCRIPTION", SqlDbType.NVarChar)),
            Procedure("dbo.P_INSERT_INVOICE_DETAIL_ENROL", P("@INVOICE_NO", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int), P("@AMOUNT", SqlDbType.Decimal), P("@FEE_DEF_NO", SqlDbType.Int), P("@TAX_AMOUNT", SqlDbType.Decimal), P("@QTY", SqlDbType.SmallInt), P("@COMMISSION_AMOUNT", SqlDbType.Decimal)),
            Procedure("dbo.P_INSERT_INVOICE_ENROL", P("@ENROL_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@INVOICE_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_INSERT_RECEIPT", P("@BANK_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@RECEIPT_DATE", SqlDbType.DateTime), P("@ENTRY_DATE", SqlDbType.DateTime), P("@REFERENCE", SqlDbType.NVarChar)),
            Procedure("dbo.P_INSERT_RECEIPT_ITEM", P("@RECEIPT_NO", SqlDbType.Int), P("@PAYMENT_TYPE", SqlDbType.Int), P("@AMOUNT", SqlDbType.Decimal), P("@DETAILS", SqlDbType.NVarChar)),
            Procedure("dbo.P_IS_DD_IND_INCLUDE_COMMISSION", P("@INVOICE_DETAIL_NO", SqlDbType.Int)),
            Procedure("dbo.P_SET_ENROL_MODULE_OUTCOME", P("@ENROL_NO", SqlDbType.Int), P("@COURSE_MODULE_ID", SqlDbType.Int), P("@FINISHED_DATE", SqlDbType.DateTime), P("@AVETMISS_OUTCOME", SqlDbType.SmallInt), P("@USER_NO", SqlDbType.Int), P("@START_DATE", SqlDbType.DateTime), P("@SET_START_DATE", SqlDbType.Bit)),
            Procedure("dbo.P_SET_ENROL_MODULE_OUTCOME", P("@ENROL_NO", SqlDbType.Int), P("@COURSE_MODULE_ID", SqlDbType.Int), P("@FINISHED_DATE", SqlDbType.DateTime), P("@AVETMISS_OUTCOME", SqlDbType.SmallInt), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_UPDATE_ENGLISH_RESULT", P("@ENG_RESULT_NO", SqlDbType.Int), P("@RESULT_DATE", SqlDbType.DateTime), P("@TEACHER", SqlDbType.NVarChar), P("@COMMENT", SqlDbType.NVarChar), P("@USER_NO", SqlDbType.Int), P("@CLASS_LEVEL", SqlDbType.NVarChar), P("@CLASS_NAME", SqlDbType.NVarChar)),
            Procedure("dbo.P_UPDATE_OR_INSERT_IND_INSTALL", P("@INVOICE_DETAIL_NO", SqlDbType.Int), P("@DUE_DATE", SqlDbType.DateTime), P("@AMOUNT", SqlDbType.Decimal), P("@TAX_AMOUNT", SqlDbType.Decimal)),
            Procedure("dbo.P_INSERT_RESULT_SCORE", P("@RESULT_TYPE_FIELDS_ID", SqlDbType.Int), P("@ENG_RESULT_NO", SqlDbType.Int), P("@GRP_CODE_NO", SqlDbType.Int), P("@FILLIN_TEXT", SqlDbType.NVarChar), P("@LEVEL_NO", SqlDbType.Int)),
            Procedure("dbo.P_UPDATE_RESULT_SCORE", P("@RESULT_SCORES_ID", SqlDbType.Int), P("@GRP_CODE_NO", SqlDbType.Int), P("@FILLIN_TEXT", SqlDbType.NVarChar)),
            Text("UPDATE ENROL SET CLASS_TYPE_NO = @CLASS_TYPE_NO WHERE ENROL_NO = @ENROL_NO", P("@ENROL_NO", SqlDbType.Int), P("@CLASS_TYPE_NO", SqlDbType.Int)),
            Text("UPDATE RESULT_SCORES SET LEVEL_NO = @LEVEL_NO WHERE RESULT_SCORES_ID = @RESULT_SCORES_ID", P("@RESULT_SCORES_ID", SqlDbType.Int), P("@LEVEL_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Casting to int? accepts a boxed int or null; a DBNull result would throw
        /// InvalidCastException. The INNER JOIN means an enrolment whose student row is absent
        /// returns no row at all.
        /// </summary>
        public virtual int? GetStudentCountryIdByEnrolNo(int ENROL_NO) => (int?)Scalar(0, ENROL_NO);
        /// <summary>
        /// Same casting rule as GetStudentCountryIdByEnrolNo, reading STUD_NO straight from ENROL.
        /// </summary>
        public virtual int? GetStudentIdByEnrolNo(int ENROL_NO) => (int?)Scalar(1, ENROL_NO);
        /// <summary>
        /// All eight arguments are nullable and go to the procedure in the order of its P(...)
        /// list.
        /// </summary>
        public virtual int P_ADD_ENROL_PERIOD(int? ENROL_NO, int? TYPE_NO, int? CLIENT_UNIT_NO, DateTime? ST_DATE, DateTime? END_DATE, int? ENROL_LENGTH, int? REASON_NO, int? USER_NO) => NonQuery(2, ENROL_NO, TYPE_NO, CLIENT_UNIT_NO, ST_DATE, END_DATE, ENROL_LENGTH, REASON_NO, USER_NO);
        /// <summary>
        /// The result comes back untyped as object, so the caller decides how to convert it.
        /// </summary>
        public virtual object P_CALCULATE_END_DATE_LANG_NEW(DateTime? ST_DATE, int? CRSE_LEN, int? ENROL_NO) => Scalar(3, ST_DATE, CRSE_LEN, ENROL_NO);
        public virtual int P_CANCEL_OUTSTANDING_FEES_ENROL(int? ENROL_NO, int? USER_NO, DateTime? CANCEL_DATE) => NonQuery(4, ENROL_NO, USER_NO, CANCEL_DATE);
        public virtual int P_CHANGE_CREDIT_DATE(int? CREDIT_NO, DateTime? CREDIT_DATE, int? USER_NO) => NonQuery(5, CREDIT_NO, CREDIT_DATE, USER_NO);
        /// <summary>
        /// Takes both the old and the new due date alongside the invoice detail number.
        /// </summary>
        public virtual int P_CHANGE_INV_INSTALL_DUE_DATE(int? INVOICE_DETAIL_NO, DateTime? OLD_DUE_DATE, DateTime? NEW_DUE_DATE) => NonQuery(6, INVOICE_DETAIL_NO, OLD_DUE_DATE, NEW_DUE_DATE);
        public virtual int P_CHANGE_RECEIPT_DATE(int? RECEIPT_NO, DateTime? RECEIPT_DATE, int? USER_NO) => NonQuery(7, RECEIPT_NO, RECEIPT_DATE, USER_NO);
        public virtual int P_DELETE_CREDIT(int? CREDIT_NO, int? USER_NO) => NonQuery(8, CREDIT_NO, USER_NO);
        public virtual int P_DELETE_DEBIT(int? DEBIT_NO, int? USER_NO) => NonQuery(9, DEBIT_NO, USER_NO);
        /// <summary>
        /// The procedure deletes the result in the database only; the ENGLISH_RESULTS and
        /// RESULT_SCORES tables in memory keep their rows until refilled.
        /// </summary>
        public virtual int P_DELETE_ENGLISH_RESULT(int? ENG_RESULT_NO) => NonQuery(10, ENG_RESULT_NO);
        public virtual int P_DELETE_INVOICE_INSTALLMENT(int? INVOICE_DETAIL_NO, DateTime? DUE_DATE) => NonQuery(11, INVOICE_DETAIL_NO, DUE_DATE);
        public virtual int P_DELETE_RECEIPT(int? RECEIPT_NO, int? USER_NO) => NonQuery(12, RECEIPT_NO, USER_NO);
        /// <summary>
        /// The result is left as object for the caller to interpret.
        /// </summary>
        public virtual object P_GET_EFFECTIVE_DD_RULES_ENROL(int? ENROL_NO) => Scalar(13, ENROL_NO);
        public virtual int P_INSERT_AIRPORT_ENROL(int? ENROL_NO, DateTime? APU_DATE, int? PRODUCT_NO, int? USER_NO, string NOTES, string FLIGHT, string PU_BY, string PU_FROM, string PU_TO) => NonQuery(14, ENROL_NO, APU_DATE, PRODUCT_NO, USER_NO, NOTES, FLIGHT, PU_BY, PU_FROM, PU_TO);
        public virtual int P_INSERT_CREDIT(int? INVOICE_DETAIL_NO, decimal? TOTAL_AMOUNT, int? ADDED_BY, int? CREDIT_TYPE_NO, int? DRAWDOWN_NO, decimal? TAX_AMOUNT, DateTime? TRAN_DATE) => NonQuery(15, INVOICE_DETAIL_NO, TOTAL_AMOUNT, ADDED_BY, CREDIT_TYPE_NO, DRAWDOWN_NO, TAX_AMOUNT, TRAN_DATE);
        public virtual int P_INSERT_CREDIT_RECEIPT(int? INVOICE_DETAIL_NO, decimal? AMOUNT, int? USER_NO, int? CREDIT_TYPE_NO, int? RECEIPT_NO, decimal? TAX_AMOUNT) => NonQuery(16, INVOICE_DETAIL_NO, AMOUNT, USER_NO, CREDIT_TYPE_NO, RECEIPT_NO, TAX_AMOUNT);
        /// <summary>
        /// The (int) unboxing succeeds only for a boxed int: a null result throws
        /// NullReferenceException, and a DBNull or any other boxed type throws
        /// InvalidCastException. The resulting int has the type of P_INSERT_DEBIT_ITEM's DEBIT_NO.
        /// </summary>
        public virtual int P_INSERT_DEBIT(int? USER_NO, int? DEBIT_OPTION, int? INVOICE_DETAIL_NO, int? DEBIT_TYPE_NO, int? TRANSFER_ENROL_NO, DateTime? DEBIT_DATE) => (int)Scalar(17, USER_NO, DEBIT_OPTION, INVOICE_DETAIL_NO, DEBIT_TYPE_NO, TRANSFER_ENROL_NO, DEBIT_DATE);
        public virtual int P_INSERT_DEBIT_ITEM(int? DEBIT_NO, decimal? AMOUNT, decimal? TAX_AMOUNT, int? INVOICE_DETAIL_NO) => NonQuery(18, DEBIT_NO, AMOUNT, TAX_AMOUNT, INVOICE_DETAIL_NO);
        /// <summary>
        /// Unboxed to int under the same rule as P_INSERT_DEBIT; the value has the type of
        /// P_INSERT_RESULT_SCORE's ENG_RESULT_NO.
        /// </summary>
        public virtual int P_INSERT_ENGLISH_RESULT(int? ENROL_NO, int? RESULT_TYPE_ID, DateTime? RESULT_DATE, string TEACHER, string COMMENT, int? USER_NO, string CLASS_LEVEL, string CLASS_NAME) => (int)Scalar(19, ENROL_NO, RESULT_TYPE_ID, RESULT_DATE, TEACHER, COMMENT, USER_NO, CLASS_LEVEL, CLASS_NAME);
        public virtual int P_INSERT_HOMESTAY_ENROL(int? PROVIDER_CUSTOMER_NO, int? FAM_BED_NO, DateTime? FROM_DATE, DateTime? TO_DATE, int? ENROL_NO, int? USER_NO, string NOTES, int? PRODUCT_NO) => NonQuery(20, PROVIDER_CUSTOMER_NO, FAM_BED_NO, FROM_DATE, TO_DATE, ENROL_NO, USER_NO, NOTES, PRODUCT_NO);
        /// <summary>
        /// The result is unboxed to int under the same rule as P_INSERT_DEBIT.
        /// </summary>
        public virtual int P_INSERT_IND_PRODUCT_WITH_DISC(int? INVOICE_NO, decimal? AMOUNT, int? PRODUCT_NO, decimal? TAX_AMOUNT, short? QTY, decimal? COMMISSION_AMOUNT, decimal? DISC_AMOUNT, int? USER_NO, decimal? DISC_TAX_AMOUNT, DateTime? INVOICE_DATE) => (int)Scalar(21, INVOICE_NO, AMOUNT, PRODUCT_NO, TAX_AMOUNT, QTY, COMMISSION_AMOUNT, DISC_AMOUNT, USER_NO, DISC_TAX_AMOUNT, INVOICE_DATE);
        public virtual int P_INSERT_INSURANCE_ENROL(int? ENROL_NO, DateTime? FROM_DATE, DateTime? TO_DATE, int? PRODUCT_NO, int? USER_NO, int? INVOICE_DETAIL_NO, string NOTES, string DESCRIPTION) => NonQuery(22, ENROL_NO, FROM_DATE, TO_DATE, PRODUCT_NO, USER_NO, INVOICE_DETAIL_NO, NOTES, DESCRIPTION);
        public virtual int P_INSERT_INVOICE_DETAIL_ENROL(int? INVOICE_NO, int? ENROL_NO, decimal? AMOUNT, int? FEE_DEF_NO, decimal? TAX_AMOUNT, short? QTY, decimal? COMMISSION_AMOUNT) => NonQuery(23, INVOICE_NO, ENROL_NO, AMOUNT, FEE_DEF_NO, TAX_AMOUNT, QTY, COMMISSION_AMOUNT);
        /// <summary>
        /// The result is unboxed to int under the same rule as P_INSERT_DEBIT; it has the type of
        /// the INVOICE_NO taken by P_INSERT_INVOICE_DETAIL_ENROL and
        /// P_INSERT_IND_PRODUCT_WITH_DISC.
        /// </summary>
        public virtual int P_INSERT_INVOICE_ENROL(int? ENROL_NO, int? USER_NO, DateTime? INVOICE_DATE) => (int)Scalar(24, ENROL_NO, USER_NO, INVOICE_DATE);
        /// <summary>
        /// The result is unboxed to int under the same rule as P_INSERT_DEBIT; it has the type of
        /// P_INSERT_RECEIPT_ITEM's RECEIPT_NO.
        /// </summary>
        public virtual int P_INSERT_RECEIPT(int? BANK_NO, int? USER_NO, DateTime? RECEIPT_DATE, DateTime? ENTRY_DATE, string REFERENCE) => (int)Scalar(25, BANK_NO, USER_NO, RECEIPT_DATE, ENTRY_DATE, REFERENCE);
        public virtual int P_INSERT_RECEIPT_ITEM(int? RECEIPT_NO, int? PAYMENT_TYPE, decimal? AMOUNT, string DETAILS) => NonQuery(26, RECEIPT_NO, PAYMENT_TYPE, AMOUNT, DETAILS);
        /// <summary>
        /// The result is returned as object, untyped.
        /// </summary>
        public virtual object P_IS_DD_IND_INCLUDE_COMMISSION(int? INVOICE_DETAIL_NO) => Scalar(27, INVOICE_DETAIL_NO);
        public virtual int P_SET_ENROL_MODULE_OUTCOME(int? ENROL_NO, int? COURSE_MODULE_ID, DateTime? FINISHED_DATE, short? AVETMISS_OUTCOME, int? USER_NO, DateTime? START_DATE, bool? SET_START_DATE) => NonQuery(28, ENROL_NO, COURSE_MODULE_ID, FINISHED_DATE, AVETMISS_OUTCOME, USER_NO, START_DATE, SET_START_DATE);
        /// <summary>
        /// Calls the same procedure as the seven-argument overload, but without the start-date
        /// parameters.
        /// </summary>
        public virtual int P_SET_ENROL_MODULE_OUTCOME(int? ENROL_NO, int? COURSE_MODULE_ID, DateTime? FINISHED_DATE, short? AVETMISS_OUTCOME, int? USER_NO) => NonQuery(29, ENROL_NO, COURSE_MODULE_ID, FINISHED_DATE, AVETMISS_OUTCOME, USER_NO);
        public virtual int P_UPDATE_ENGLISH_RESULT(int? ENG_RESULT_NO, DateTime? RESULT_DATE, string TEACHER, string COMMENT, int? USER_NO, string CLASS_LEVEL, string CLASS_NAME) => NonQuery(30, ENG_RESULT_NO, RESULT_DATE, TEACHER, COMMENT, USER_NO, CLASS_LEVEL, CLASS_NAME);
        public virtual int P_UPDATE_OR_INSERT_IND_INSTALL(int? INVOICE_DETAIL_NO, DateTime? DUE_DATE, decimal? AMOUNT, decimal? TAX_AMOUNT) => NonQuery(31, INVOICE_DETAIL_NO, DUE_DATE, AMOUNT, TAX_AMOUNT);
        /// <summary>
        /// The (int) unboxing throws on a null or non-int result, as with P_INSERT_DEBIT.
        /// </summary>
        public virtual int P_INSERT_RESULT_SCORE(int? RESULT_TYPE_FIELDS_ID, int? ENG_RESULT_NO, int? GRP_CODE_NO, string FILLIN_TEXT, int? LEVEL_NO) => (int)Scalar(32, RESULT_TYPE_FIELDS_ID, ENG_RESULT_NO, GRP_CODE_NO, FILLIN_TEXT, LEVEL_NO);
        /// <summary>
        /// Writes the group code and fill-in text only; the score's level is changed separately
        /// through SetResultScoreLevel.
        /// </summary>
        public virtual int P_UPDATE_RESULT_SCORE(int? RESULT_SCORES_ID, int? GRP_CODE_NO, string FILLIN_TEXT) => NonQuery(33, RESULT_SCORES_ID, GRP_CODE_NO, FILLIN_TEXT);
        /// <summary>
        /// The values bind by the P(...) order, ENROL_NO then CLASS_TYPE_NO, even though the SQL
        /// text names them the other way round; inside the statement the names, not the positions,
        /// decide where each value goes.
        /// </summary>
        public virtual int SetEnrolLevel(int ENROL_NO, int? CLASS_TYPE_NO) => NonQuery(34, ENROL_NO, CLASS_TYPE_NO);
        /// <summary>
        /// As with SetEnrolLevel, values follow the P(...) order, RESULT_SCORES_ID then LEVEL_NO,
        /// and a null level is allowed.
        /// </summary>
        public virtual int SetResultScoreLevel(int RESULT_SCORES_ID, int? LEVEL_NO) => NonQuery(35, RESULT_SCORES_ID, LEVEL_NO);
    }
}
