/*
 * Holds the data behind a schedule view. The P_GET_DEBIT_SCHEDULE_INFO table gets a SCHEDULE_NO
 * and a SCHEDULE_TYPE_NO for one debit number, and the Schedule table gets the student, custom,
 * insurance and payment columns that dbo.P_GET_SCHEDULE returns for one schedule number. The first
 * table's SCHEDULE_NO has the same name and int type as the Schedule adapter's parameter, and
 * IsSCHEDULE_NONull shows when there is no number to pass. Each adapter offers Fill, which loads a
 * table the caller holds, and GetData, which returns a table of the named type. These rows read
 * text through GetValue, so the Is...Null methods, or DataRow.IsNull, are how a caller tests a
 * column for NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class ScheduleView : TypedDataSet
    {
        /// <summary>
        /// The tables are registered under the names their constructors pass,
        /// P_GET_DEBIT_SCHEDULE_INFO and Schedule. The two properties below look the tables up by
        /// those names.
        /// </summary>
        public ScheduleView() : base("ScheduleView",
            new P_GET_DEBIT_SCHEDULE_INFODataTable(),
            new ScheduleDataTable())
        {
        }

        public P_GET_DEBIT_SCHEDULE_INFODataTable P_GET_DEBIT_SCHEDULE_INFO => (P_GET_DEBIT_SCHEDULE_INFODataTable)Tables["P_GET_DEBIT_SCHEDULE_INFO"];
        public ScheduleDataTable Schedule => (ScheduleDataTable)Tables["Schedule"];

        public partial class P_GET_DEBIT_SCHEDULE_INFODataTable : TypedDataTable<P_GET_DEBIT_SCHEDULE_INFORow>
        {
            public P_GET_DEBIT_SCHEDULE_INFODataTable() : base("P_GET_DEBIT_SCHEDULE_INFO") { }

            protected override void InitClass()
            {
                // Only SCHEDULE_NO has a NULL test on the row, so check IsSCHEDULE_NONull before
                // reading the number.
                Column("SCHEDULE_NO", typeof(int));
                Column("SCHEDULE_TYPE_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_DEBIT_SCHEDULE_INFORow(builder);

            public DataColumn SCHEDULE_NOColumn => Columns["SCHEDULE_NO"];
            public DataColumn SCHEDULE_TYPE_NOColumn => Columns["SCHEDULE_TYPE_NO"];
        }

        public partial class P_GET_DEBIT_SCHEDULE_INFORow : TypedDataRow
        {
            internal P_GET_DEBIT_SCHEDULE_INFORow(DataRowBuilder builder) : base(builder) { }

            public int SCHEDULE_NO { get => GetValue<int>("SCHEDULE_NO"); set => this["SCHEDULE_NO"] = value; }
            public int SCHEDULE_TYPE_NO { get => GetValue<int>("SCHEDULE_TYPE_NO"); set => this["SCHEDULE_TYPE_NO"] = value; }
            public bool IsSCHEDULE_NONull() => IsNull("SCHEDULE_NO");
        }

        public partial class ScheduleDataTable : TypedDataTable<ScheduleRow>
        {
            public ScheduleDataTable() : base("Schedule") { }

            /// <summary>
            /// PAY_AMOUNT is decimal, INSURANCE_TYPE and INSURANCE_MONTHS are int, and the date
            /// columns are DateTime. Each column named by a row property or an accessor below must
            /// be declared here, because both find their column by name.
            /// </summary>
            protected override void InitClass()
            {
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("DOB", typeof(DateTime));
                Column("GENDER", typeof(string));
                Column("StudentEmail", typeof(string));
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
                Column("INSURANCE_TYPE", typeof(int));
                Column("INSURANCE_FROM", typeof(DateTime));
                Column("INSURANCE_TO", typeof(DateTime));
                Column("INSURANCE_MONTHS", typeof(int));
                Column("PAY_AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ScheduleRow(builder);

            /// <summary>
            /// Each column declared above has an accessor, so code can refer to a column by its
            /// DataColumn as well as by its name.
            /// </summary>
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn DOBColumn => Columns["DOB"];
            public DataColumn GENDERColumn => Columns["GENDER"];
            public DataColumn StudentEmailColumn => Columns["StudentEmail"];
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
            public DataColumn INSURANCE_TYPEColumn => Columns["INSURANCE_TYPE"];
            public DataColumn INSURANCE_FROMColumn => Columns["INSURANCE_FROM"];
            public DataColumn INSURANCE_TOColumn => Columns["INSURANCE_TO"];
            public DataColumn INSURANCE_MONTHSColumn => Columns["INSURANCE_MONTHS"];
            public DataColumn PAY_AMOUNTColumn => Columns["PAY_AMOUNT"];
        }

        public partial class ScheduleRow : TypedDataRow
        {
            /// <summary>
            /// ScheduleRow derives from TypedDataRow, not ReportDataRow, so its string properties
            /// use GetValue&lt;string&gt; and lack GetText's reading of NULL as null.
            /// </summary>
            internal ScheduleRow(DataRowBuilder builder) : base(builder) { }

            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public DateTime DOB { get => GetValue<DateTime>("DOB"); set => this["DOB"] = value; }
            public string GENDER { get => GetValue<string>("GENDER"); set => this["GENDER"] = value; }
            public string StudentEmail { get => GetValue<string>("StudentEmail"); set => this["StudentEmail"] = value; }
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
            public int INSURANCE_TYPE { get => GetValue<int>("INSURANCE_TYPE"); set => this["INSURANCE_TYPE"] = value; }
            public DateTime INSURANCE_FROM { get => GetValue<DateTime>("INSURANCE_FROM"); set => this["INSURANCE_FROM"] = value; }
            public DateTime INSURANCE_TO { get => GetValue<DateTime>("INSURANCE_TO"); set => this["INSURANCE_TO"] = value; }
            public int INSURANCE_MONTHS { get => GetValue<int>("INSURANCE_MONTHS"); set => this["INSURANCE_MONTHS"] = value; }
            public decimal PAY_AMOUNT { get => GetValue<decimal>("PAY_AMOUNT"); set => this["PAY_AMOUNT"] = value; }
            /// <summary>
            /// Only some columns have an Is...Null method: the student number, both names, DOB,
            /// CUSTOM_3 and the four INSURANCE_ columns. For GENDER, StudentEmail, PAY_AMOUNT and
            /// the other CUSTOM_ columns, DataRow.IsNull with the column name makes the same test.
            /// </summary>
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsDOBNull() => IsNull("DOB");
            public bool IsCUSTOM_3Null() => IsNull("CUSTOM_3");
            /// <summary>
            /// Writes Convert.DBNull, which is DBNull.Value, so IsCUSTOM_3Null returns true
            /// afterwards. CUSTOM_3 is the only column with such a setter.
            /// </summary>
            public void SetCUSTOM_3Null() => this["CUSTOM_3"] = Convert.DBNull;
            public bool IsINSURANCE_TYPENull() => IsNull("INSURANCE_TYPE");
            public bool IsINSURANCE_FROMNull() => IsNull("INSURANCE_FROM");
            public bool IsINSURANCE_TONull() => IsNull("INSURANCE_TO");
            public bool IsINSURANCE_MONTHSNull() => IsNull("INSURANCE_MONTHS");
        }
    }
}

namespace SelnoVel.Stars.DataSets.ScheduleViewTableAdapters
{
    public partial class P_GET_DEBIT_SCHEDULE_INFOTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_DEBIT_SCHEDULE_INFO", P("@DEBIT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// DEBIT_NO is a plain int rather than a nullable one, so every call must give a debit
        /// number.
        /// </summary>
        public virtual int Fill(ScheduleView.P_GET_DEBIT_SCHEDULE_INFODataTable dataTable, int DEBIT_NO) => FillWith(0, dataTable, DEBIT_NO);
        public virtual ScheduleView.P_GET_DEBIT_SCHEDULE_INFODataTable GetData(int DEBIT_NO) => GetDataWith<ScheduleView.P_GET_DEBIT_SCHEDULE_INFODataTable>(0, DEBIT_NO);
    }

    public partial class ScheduleTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_SCHEDULE", P("@SCHEDULE_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// SCHEDULE_NO is a plain int, so when the debit info row's SCHEDULE_NO is NULL there is no
        /// value to call with. IsSCHEDULE_NONull shows that case beforehand.
        /// </summary>
        public virtual int Fill(ScheduleView.ScheduleDataTable dataTable, int SCHEDULE_NO) => FillWith(0, dataTable, SCHEDULE_NO);
        public virtual ScheduleView.ScheduleDataTable GetData(int SCHEDULE_NO) => GetDataWith<ScheduleView.ScheduleDataTable>(0, SCHEDULE_NO);
    }
}
