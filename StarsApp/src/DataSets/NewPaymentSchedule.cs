/*
 * Keeps a payment run in memory as four typed tables, with adapters that fill them from stored
 * procedures and a queries adapter that records payments. AgentFees and HOMESTAY_PAYMENTS are
 * filled for an as-of date and a location. GetAgentPayDetails and P_GET_FAMILY_PAY_DETAILS are
 * looked up by one agent or family number and carry the same ACCOUNT_NO, BSB_NO, PAYEE and
 * PAYMENT_TYPE columns as those two tables. QueriesTableAdapter does the writes:
 * InsertDebitSchedule hands back a debit number through an output parameter, and a homestay
 * payment is locked, marked paid or unlocked by its HOMESTAY_PAY_NO. No relations join the tables,
 * so each is filled and read on its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class NewPaymentSchedule : TypedDataSet
    {
        /// <summary>
        /// Registers the four tables under the names their own constructors pass to base. No
        /// relation or constraint is set up between them, so a change in one table never cascades
        /// to or is checked against another, and they can be filled in any order.
        /// </summary>
        public NewPaymentSchedule() : base("NewPaymentSchedule",
            new AgentFeesDataTable(),
            new GetAgentPayDetailsDataTable(),
            new HOMESTAY_PAYMENTSDataTable(),
            new P_GET_FAMILY_PAY_DETAILSDataTable())
        {
        }

        /// <summary>
        /// Each accessor finds its table by name and casts it, so the string here must equal the
        /// name the table's constructor passes to base. On a mismatch the collection lookup returns
        /// null, so the property gives null instead of failing when the data set is built.
        /// </summary>
        public AgentFeesDataTable AgentFees => (AgentFeesDataTable)Tables["AgentFees"];
        public GetAgentPayDetailsDataTable GetAgentPayDetails => (GetAgentPayDetailsDataTable)Tables["GetAgentPayDetails"];
        public HOMESTAY_PAYMENTSDataTable HOMESTAY_PAYMENTS => (HOMESTAY_PAYMENTSDataTable)Tables["HOMESTAY_PAYMENTS"];
        public P_GET_FAMILY_PAY_DETAILSDataTable P_GET_FAMILY_PAY_DETAILS => (P_GET_FAMILY_PAY_DETAILSDataTable)Tables["P_GET_FAMILY_PAY_DETAILS"];

        public partial class AgentFeesDataTable : TypedDataTable<AgentFeesRow>
        {
            public AgentFeesDataTable() : base("AgentFees") { }

            /// <summary>
            /// Declares the columns with the CLR types the procedure results are read into. No
            /// column is passed to Key, so AgentFees rows have no key and duplicate rows are kept.
            /// These names are the strings every column accessor and row property below looks up,
            /// so renaming a column means changing all of them together.
            /// </summary>
            protected override void InitClass()
            {
                Column("IND_NO", typeof(int));
                Column("INVOICE_NO", typeof(int));
                Column("STUD_NO_TEXT", typeof(string));
                Column("AGENT_NO", typeof(int));
                Column("FEE_CODE", typeof(string));
                Column("FEE_NAME", typeof(string));
                Column("Amount", typeof(decimal));
                Column("REMAIN_AMOUNT", typeof(decimal));
                Column("Pay", typeof(int));
                Column("ACCOUNT_NO", typeof(string));
                Column("BSB_NO", typeof(string));
                Column("PAYEE", typeof(string));
                Column("PAYMENT_TYPE", typeof(short));
            }

            /// <summary>
            /// Returns the typed row, so rows made for this table, whether by a fill or by NewRow,
            /// are AgentFeesRow instances and casts to that type succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AgentFeesRow(builder);

            /// <summary>
            /// Each column accessor looks its column up by the same string used in InitClass; a
            /// misspelt name gives null, not an error.
            /// </summary>
            public DataColumn IND_NOColumn => Columns["IND_NO"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn FEE_CODEColumn => Columns["FEE_CODE"];
            public DataColumn FEE_NAMEColumn => Columns["FEE_NAME"];
            public DataColumn AmountColumn => Columns["Amount"];
            public DataColumn REMAIN_AMOUNTColumn => Columns["REMAIN_AMOUNT"];
            public DataColumn PayColumn => Columns["Pay"];
            public DataColumn ACCOUNT_NOColumn => Columns["ACCOUNT_NO"];
            public DataColumn BSB_NOColumn => Columns["BSB_NO"];
            public DataColumn PAYEEColumn => Columns["PAYEE"];
            public DataColumn PAYMENT_TYPEColumn => Columns["PAYMENT_TYPE"];
        }

        public partial class AgentFeesRow : TypedDataRow
        {
            internal AgentFeesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property reads and writes its cell by column name. For a DBNull cell, what the
            /// getter returns is decided by GetValue, so test the IsXNull helpers below first for
            /// the columns that have them.
            /// </summary>
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public int IND_NO { get => GetValue<int>("IND_NO"); set => this["IND_NO"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string FEE_CODE { get => GetValue<string>("FEE_CODE"); set => this["FEE_CODE"] = value; }
            public string FEE_NAME { get => GetValue<string>("FEE_NAME"); set => this["FEE_NAME"] = value; }
            public decimal Amount { get => GetValue<decimal>("Amount"); set => this["Amount"] = value; }
            public decimal REMAIN_AMOUNT { get => GetValue<decimal>("REMAIN_AMOUNT"); set => this["REMAIN_AMOUNT"] = value; }
            public int Pay { get => GetValue<int>("Pay"); set => this["Pay"] = value; }
            public string ACCOUNT_NO { get => GetValue<string>("ACCOUNT_NO"); set => this["ACCOUNT_NO"] = value; }
            public string BSB_NO { get => GetValue<string>("BSB_NO"); set => this["BSB_NO"] = value; }
            public string PAYEE { get => GetValue<string>("PAYEE"); set => this["PAYEE"] = value; }
            public short PAYMENT_TYPE { get => GetValue<short>("PAYMENT_TYPE"); set => this["PAYMENT_TYPE"] = value; }
            /// <summary>
            /// Null checks exist only for IND_NO, STUD_NO_TEXT and AGENT_NO, and only AGENT_NO can
            /// be reset to null here. Convert.DBNull is the same value as DBNull.Value.
            /// </summary>
            public bool IsIND_NONull() => IsNull("IND_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
        }

        public partial class GetAgentPayDetailsDataTable : TypedDataTable<GetAgentPayDetailsRow>
        {
            public GetAgentPayDetailsDataTable() : base("GetAgentPayDetails") { }

            /// <summary>
            /// Holds the same payment columns as AgentFees (ACCOUNT_NO, BSB_NO, PAYEE,
            /// PAYMENT_TYPE) with the same CLR types, so values copy between the two tables' rows
            /// without conversion. This table is filled for one AGENT_NO, not for a date and
            /// location.
            /// </summary>
            protected override void InitClass()
            {
                Column("AGENT_NO", typeof(int));
                Column("AGENT_CODE", typeof(string));
                Column("AGENT_NAME", typeof(string));
                Column("ACCOUNT_NO", typeof(string));
                Column("BSB_NO", typeof(string));
                Column("PAYEE", typeof(string));
                Column("PAYMENT_TYPE", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new GetAgentPayDetailsRow(builder);

            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_CODEColumn => Columns["AGENT_CODE"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn ACCOUNT_NOColumn => Columns["ACCOUNT_NO"];
            public DataColumn BSB_NOColumn => Columns["BSB_NO"];
            public DataColumn PAYEEColumn => Columns["PAYEE"];
            public DataColumn PAYMENT_TYPEColumn => Columns["PAYMENT_TYPE"];
        }

        public partial class GetAgentPayDetailsRow : TypedDataRow
        {
            internal GetAgentPayDetailsRow(DataRowBuilder builder) : base(builder) { }

            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_CODE { get => GetValue<string>("AGENT_CODE"); set => this["AGENT_CODE"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string ACCOUNT_NO { get => GetValue<string>("ACCOUNT_NO"); set => this["ACCOUNT_NO"] = value; }
            public string BSB_NO { get => GetValue<string>("BSB_NO"); set => this["BSB_NO"] = value; }
            public string PAYEE { get => GetValue<string>("PAYEE"); set => this["PAYEE"] = value; }
            public short PAYMENT_TYPE { get => GetValue<short>("PAYMENT_TYPE"); set => this["PAYMENT_TYPE"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
        }

        public partial class HOMESTAY_PAYMENTSDataTable : TypedDataTable<HOMESTAY_PAYMENTSRow>
        {
            public HOMESTAY_PAYMENTSDataTable() : base("HOMESTAY_PAYMENTS") { }

            protected override void InitClass()
            {
                // HOMESTAY_PAY_NO is the only column in this data set that is passed to Key. It is
                // also the number QueriesTableAdapter passes as @HOMESTAY_PAY_NO to the lock,
                // unlock and mark-paid procedures.
                Key(false, Column("HOMESTAY_PAY_NO", typeof(int)));
                Column("IND_NO", typeof(int));
                Column("INVOICE_NO", typeof(int));
                Column("STUD_NO", typeof(int));
                Column("STUD_NO_TEXT", typeof(string));
                Column("FAMILY_NO", typeof(int));
                Column("FAMILY_NAME", typeof(string));
                Column("FIRST_NAMES", typeof(string));
                Column("PROVIDER_CODE", typeof(string));
                Column("NET_AMOUNT", typeof(decimal));
                Column("Pay", typeof(int));
                Column("PayAmount", typeof(decimal));
                Column("ACCOUNT_NO", typeof(string));
                Column("BSB_NO", typeof(string));
                Column("PAYEE", typeof(string));
                Column("PAYMENT_TYPE", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new HOMESTAY_PAYMENTSRow(builder);

            public DataColumn HOMESTAY_PAY_NOColumn => Columns["HOMESTAY_PAY_NO"];
            public DataColumn IND_NOColumn => Columns["IND_NO"];
            public DataColumn INVOICE_NOColumn => Columns["INVOICE_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FAMILY_NOColumn => Columns["FAMILY_NO"];
            public DataColumn FAMILY_NAMEColumn => Columns["FAMILY_NAME"];
            public DataColumn FIRST_NAMESColumn => Columns["FIRST_NAMES"];
            public DataColumn PROVIDER_CODEColumn => Columns["PROVIDER_CODE"];
            public DataColumn NET_AMOUNTColumn => Columns["NET_AMOUNT"];
            public DataColumn PayColumn => Columns["Pay"];
            public DataColumn PayAmountColumn => Columns["PayAmount"];
            public DataColumn ACCOUNT_NOColumn => Columns["ACCOUNT_NO"];
            public DataColumn BSB_NOColumn => Columns["BSB_NO"];
            public DataColumn PAYEEColumn => Columns["PAYEE"];
            public DataColumn PAYMENT_TYPEColumn => Columns["PAYMENT_TYPE"];
        }

        public partial class HOMESTAY_PAYMENTSRow : TypedDataRow
        {
            internal HOMESTAY_PAYMENTSRow(DataRowBuilder builder) : base(builder) { }

            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public int INVOICE_NO { get => GetValue<int>("INVOICE_NO"); set => this["INVOICE_NO"] = value; }
            public int HOMESTAY_PAY_NO { get => GetValue<int>("HOMESTAY_PAY_NO"); set => this["HOMESTAY_PAY_NO"] = value; }
            public int IND_NO { get => GetValue<int>("IND_NO"); set => this["IND_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int FAMILY_NO { get => GetValue<int>("FAMILY_NO"); set => this["FAMILY_NO"] = value; }
            public string FAMILY_NAME { get => GetValue<string>("FAMILY_NAME"); set => this["FAMILY_NAME"] = value; }
            public string FIRST_NAMES { get => GetValue<string>("FIRST_NAMES"); set => this["FIRST_NAMES"] = value; }
            public string PROVIDER_CODE { get => GetValue<string>("PROVIDER_CODE"); set => this["PROVIDER_CODE"] = value; }
            public decimal NET_AMOUNT { get => GetValue<decimal>("NET_AMOUNT"); set => this["NET_AMOUNT"] = value; }
            public int Pay { get => GetValue<int>("Pay"); set => this["Pay"] = value; }
            public decimal PayAmount { get => GetValue<decimal>("PayAmount"); set => this["PayAmount"] = value; }
            public string ACCOUNT_NO { get => GetValue<string>("ACCOUNT_NO"); set => this["ACCOUNT_NO"] = value; }
            public string BSB_NO { get => GetValue<string>("BSB_NO"); set => this["BSB_NO"] = value; }
            public string PAYEE { get => GetValue<string>("PAYEE"); set => this["PAYEE"] = value; }
            public short PAYMENT_TYPE { get => GetValue<short>("PAYMENT_TYPE"); set => this["PAYMENT_TYPE"] = value; }
            public bool IsIND_NONull() => IsNull("IND_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            /// <summary>
            /// FAMILY_NO has the same name as the argument of
            /// P_GET_FAMILY_PAY_DETAILSTableAdapter.GetData. Check IsFAMILY_NONull before using it
            /// for that lookup, because only this helper tells a null cell apart.
            /// </summary>
            public bool IsFAMILY_NONull() => IsNull("FAMILY_NO");
            public void SetFAMILY_NONull() => this["FAMILY_NO"] = Convert.DBNull;
            public bool IsFAMILY_NAMENull() => IsNull("FAMILY_NAME");
            public void SetFAMILY_NAMENull() => this["FAMILY_NAME"] = Convert.DBNull;
            public void SetFIRST_NAMESNull() => this["FIRST_NAMES"] = Convert.DBNull;
        }

        public partial class P_GET_FAMILY_PAY_DETAILSDataTable : TypedDataTable<P_GET_FAMILY_PAY_DETAILSRow>
        {
            public P_GET_FAMILY_PAY_DETAILSDataTable() : base("P_GET_FAMILY_PAY_DETAILS") { }

            protected override void InitClass()
            {
                // FAMILY_NAME, FIRST_NAMES and PROVIDER_CODE have the same types as the
                // HOMESTAY_PAYMENTS columns of those names, followed by the four payment columns.
                // There is no FAMILY_NO column, so a returned row can't be traced back to its
                // family number.
                Column("FAMILY_NAME", typeof(string));
                Column("FIRST_NAMES", typeof(string));
                Column("PROVIDER_CODE", typeof(string));
                Column("ACCOUNT_NO", typeof(string));
                Column("BSB_NO", typeof(string));
                Column("PAYEE", typeof(string));
                Column("PAYMENT_TYPE", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_FAMILY_PAY_DETAILSRow(builder);

            public DataColumn FAMILY_NAMEColumn => Columns["FAMILY_NAME"];
            public DataColumn FIRST_NAMESColumn => Columns["FIRST_NAMES"];
            public DataColumn PROVIDER_CODEColumn => Columns["PROVIDER_CODE"];
            public DataColumn ACCOUNT_NOColumn => Columns["ACCOUNT_NO"];
            public DataColumn BSB_NOColumn => Columns["BSB_NO"];
            public DataColumn PAYEEColumn => Columns["PAYEE"];
            public DataColumn PAYMENT_TYPEColumn => Columns["PAYMENT_TYPE"];
        }

        public partial class P_GET_FAMILY_PAY_DETAILSRow : TypedDataRow
        {
            internal P_GET_FAMILY_PAY_DETAILSRow(DataRowBuilder builder) : base(builder) { }

            public string FAMILY_NAME { get => GetValue<string>("FAMILY_NAME"); set => this["FAMILY_NAME"] = value; }
            public string FIRST_NAMES { get => GetValue<string>("FIRST_NAMES"); set => this["FIRST_NAMES"] = value; }
            public string PROVIDER_CODE { get => GetValue<string>("PROVIDER_CODE"); set => this["PROVIDER_CODE"] = value; }
            public string ACCOUNT_NO { get => GetValue<string>("ACCOUNT_NO"); set => this["ACCOUNT_NO"] = value; }
            public string BSB_NO { get => GetValue<string>("BSB_NO"); set => this["BSB_NO"] = value; }
            public string PAYEE { get => GetValue<string>("PAYEE"); set => this["PAYEE"] = value; }
            public short PAYMENT_TYPE { get => GetValue<short>("PAYMENT_TYPE"); set => this["PAYMENT_TYPE"] = value; }
            public bool IsFAMILY_NAMENull() => IsNull("FAMILY_NAME");
            public void SetFAMILY_NAMENull() => this["FAMILY_NAME"] = Convert.DBNull;
            public void SetFIRST_NAMESNull() => this["FIRST_NAMES"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.NewPaymentScheduleTableAdapters
{
    public partial class AgentFeesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The four procedure parameters are listed in the order FillAgent passes its arguments,
        /// and index 0 in FillAgent is this command's position in the array. Reordering either side
        /// binds values to the wrong parameters.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_AGENT_FEES_TO_PAY", P("@AS_OF_DATE", SqlDbType.DateTime), P("@LOCATION_NO", SqlDbType.Int), P("@EXCLUDE_CANCELLED", SqlDbType.Bit), P("@EXCLUDE_NOT_ARRIVED", SqlDbType.Bit)),
        };

        /// <summary>
        /// All four arguments are non-nullable, so every parameter receives a value; the two bools
        /// go to Bit parameters.
        /// </summary>
        public virtual int FillAgent(NewPaymentSchedule.AgentFeesDataTable dataTable, DateTime AS_OF_DATE, int LOCATION_NO, bool EXCLUDE_CANCELLED, bool EXCLUDE_NOT_ARRIVED) => FillWith(0, dataTable, AS_OF_DATE, LOCATION_NO, EXCLUDE_CANCELLED, EXCLUDE_NOT_ARRIVED);
    }

    public partial class GetAgentPayDetailsTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.GetAgentPayDetails", P("@AGENT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Looks up one agent by AGENT_NO through command 0. The returned table holds the PAYEE,
        /// ACCOUNT_NO and BSB_NO columns, whose names match arguments of InsertDebitSchedule.
        /// </summary>
        public virtual NewPaymentSchedule.GetAgentPayDetailsDataTable GetData(int AGENT_NO) => GetDataWith<NewPaymentSchedule.GetAgentPayDetailsDataTable>(0, AGENT_NO);
    }

    public partial class HOMESTAY_PAYMENTSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_HOMESTAY_PAYMENTS_TO_PAY", P("@AS_OF_DATE", SqlDbType.DateTime), P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Fill and GetData run the same command at index 0 with the same two arguments. Fill loads
        /// into a table the caller supplies, such as the HOMESTAY_PAYMENTS table of a
        /// NewPaymentSchedule, while GetData returns a table.
        /// </summary>
        public virtual int Fill(NewPaymentSchedule.HOMESTAY_PAYMENTSDataTable dataTable, DateTime AS_OF_DATE, int LOCATION_NO) => FillWith(0, dataTable, AS_OF_DATE, LOCATION_NO);
        public virtual NewPaymentSchedule.HOMESTAY_PAYMENTSDataTable GetData(DateTime AS_OF_DATE, int LOCATION_NO) => GetDataWith<NewPaymentSchedule.HOMESTAY_PAYMENTSDataTable>(0, AS_OF_DATE, LOCATION_NO);
    }

    public partial class P_GET_FAMILY_PAY_DETAILSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_FAMILY_PAY_DETAILS", P("@FAMILY_NO", SqlDbType.Int)),
        };

        public virtual NewPaymentSchedule.P_GET_FAMILY_PAY_DETAILSDataTable GetData(int FAMILY_NO) => GetDataWith<NewPaymentSchedule.P_GET_FAMILY_PAY_DETAILSDataTable>(0, FAMILY_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Each wrapper below picks its procedure by position in this array: 0 is
        /// P_INSERT_DEBIT_ITEM_PRORATE_TAX, 1 the lock, 2 mark-as-paid, 3 the unlock and 4
        /// InsertDebitSchedule. Inserting a command anywhere but the end shifts every later index.
        /// Within each command, the parameter order must match its wrapper's argument order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_INSERT_DEBIT_ITEM_PRORATE_TAX", P("@DEBIT_NO", SqlDbType.Int), P("@AMOUNT", SqlDbType.Decimal), P("@INVOICE_DETAIL_NO", SqlDbType.Int)),
            Procedure("dbo.P_LOCK_HOMESTAY_PAYMENT", P("@HOMESTAY_PAY_NO", SqlDbType.Int), P("@SESSION_TOKEN", SqlDbType.UniqueIdentifier)),
            Procedure("dbo.P_MARK_HOMESTAY_PAYMENT_AS_PAID", P("@HOMESTAY_PAY_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@DEBIT_ITEM_NO", SqlDbType.Int)),
            Procedure("dbo.P_UNLOCK_HOMESTAY_PAYMENT", P("@HOMESTAY_PAY_NO", SqlDbType.Int), P("@SESSION_TOKEN", SqlDbType.UniqueIdentifier)),
            Procedure("dbo.InsertDebitSchedule", P("@USER_NO", SqlDbType.Int), P("@DEBIT_TYPE_NO", SqlDbType.Int), P("@REFERENCE_NO", SqlDbType.Int), P("@STATUS_NO", SqlDbType.Int), P("@PAYEE_NO", SqlDbType.Int), P("@DEBIT_DATE", SqlDbType.DateTime), P("@MODE_NO", SqlDbType.Int), P("@PREVIOUS_DEBIT_NO", SqlDbType.Int), P("@PAYEE", SqlDbType.NVarChar), P("@ACCOUNT_NO", SqlDbType.NVarChar), P("@BSB_NO", SqlDbType.NVarChar), Out("@DEBIT_NO", SqlDbType.Int, ParameterDirection.Output)),
        };

        /// <summary>
        /// The result is unboxed straight to int, so the procedure must return a non-null int as
        /// its first value; a null or DBNull result makes the cast throw.
        /// </summary>
        public virtual int P_INSERT_DEBIT_ITEM_PRORATE_TAX(int? DEBIT_NO, decimal? AMOUNT, int? INVOICE_DETAIL_NO) => (int)Scalar(0, DEBIT_NO, AMOUNT, INVOICE_DETAIL_NO);
        /// <summary>
        /// Reads the procedure's scalar result as a bool. A null, DBNull or non-bit result throws
        /// at the cast instead of reading as false.
        /// </summary>
        public virtual bool P_LOCK_HOMESTAY_PAYMENT(int? HOMESTAY_PAY_NO, Guid? SESSION_TOKEN) => (bool)Scalar(1, HOMESTAY_PAY_NO, SESSION_TOKEN);
        /// <summary>
        /// Runs command 2 through NonQuery and returns that int, not a scalar value chosen by the
        /// procedure.
        /// </summary>
        public virtual int P_MARK_HOMESTAY_PAYMENT_AS_PAID(int? HOMESTAY_PAY_NO, int? USER_NO, int? DEBIT_ITEM_NO) => NonQuery(2, HOMESTAY_PAY_NO, USER_NO, DEBIT_ITEM_NO);
        public virtual int P_UNLOCK_HOMESTAY_PAYMENT(int? HOMESTAY_PAY_NO, Guid? SESSION_TOKEN) => NonQuery(3, HOMESTAY_PAY_NO, SESSION_TOKEN);

        /// <summary>The debit schedule a call of InsertDebitSchedule adds.</summary>
        public class DebitScheduleResult
        {
            /// <summary>
            /// Nullable because the output parameter is read back through an int? cast; null means
            /// no debit number came back.
            /// </summary>
            public int? DEBIT_NO { get; set; }
        }

        /// <summary>Adds a debit schedule (one payment run to a payee) and gives its debit number.</summary>
        public virtual DebitScheduleResult InsertDebitSchedule(int? USER_NO, int? DEBIT_TYPE_NO, int? REFERENCE_NO, int? STATUS_NO, int? PAYEE_NO, DateTime? DEBIT_DATE, int? MODE_NO, int? PREVIOUS_DEBIT_NO, string PAYEE, string ACCOUNT_NO, string BSB_NO)
        {
            // Runs command 4 first, because the @DEBIT_NO output parameter only holds the
            // procedure's value after the command has executed.
            NonQuery(4, USER_NO, DEBIT_TYPE_NO, REFERENCE_NO, STATUS_NO, PAYEE_NO, DEBIT_DATE, MODE_NO, PREVIOUS_DEBIT_NO, PAYEE, ACCOUNT_NO, BSB_NO);
            // Reads @DEBIT_NO from the same command index the call above used, and the int? cast
            // yields null when the value is null. The resulting number suits the @DEBIT_NO
            // argument of P_INSERT_DEBIT_ITEM_PRORATE_TAX, which has the same name.
            return new DebitScheduleResult { DEBIT_NO = (int?)ParameterValue(4, "@DEBIT_NO") };
        }
    }
}
