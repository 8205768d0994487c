/*
 * Holds the system's setup and reference data in memory: twenty-two tables, seven named relations
 * between them, typed rows for each, and table adapters for every table except RESULT_GROUP. A
 * QueriesTableAdapter adds stored-procedure counts and in-use checks. A screen fills the tables it
 * needs through an adapter's Fill or GetData, edits the typed rows, and saves them with that
 * adapter's Update overloads; ATTENDANCE_WARNING_LEVEL's adapter is the only one with no Update.
 * Table, column and relation names are plain strings that must agree between the dataset
 * constructor, the typed rows, the adapters' SQL and their TableCommands lists.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class SystemConfiguration : TypedDataSet
    {
        /// <summary>
        /// Each table instance is created here and handed to the base before the body runs. That
        /// order is what lets the Relate calls below reach the tables through the typed properties,
        /// which find them by name.
        /// </summary>
        public SystemConfiguration() : base("SystemConfiguration",
            new ATTENDANCE_WARNING_LEVELDataTable(),
            new BANK_ACCOUNTDataTable(),
            new CLASS_TYPEDataTable(),
            new COMPANYDataTable(),
            new COUNTRYDataTable(),
            new FEE_CATEGORYDataTable(),
            new HOLIDAYDataTable(),
            new LANGUAGEDataTable(),
            new LOCATIONDataTable(),
            new LOOKUP_CODEDataTable(),
            new MARKETING_MANAGERDataTable(),
            new REGIONDataTable(),
            new RESULT_GROUPDataTable(),
            new RESULT_GRP_CODESDataTable(),
            new RESULT_TYPEDataTable(),
            new RESULT_TYPE_FIELDSDataTable(),
            new SURVEY_GROUPDataTable(),
            new SURVEY_GROUP_VALUESDataTable(),
            new SURVEY_TYPEDataTable(),
            new SURVEY_TYPE_FIELDSDataTable(),
            new TAX_RATEDataTable(),
            new TEMPLATESDataTable())
        {
            // Each call gives a relation name, then the parent's key column, then the child's
            // column, as the row accessors show: COUNTRYRow.REGIONRow reads "FK_COUNTRY_REGION" as
            // a parent link. A COUNTRY row with REGION_NO 4 is thus tied to the REGION row whose
            // REGION_NO is 4. Renaming a relation here means renaming the matching string in the
            // row class.
            Relate("FK_COUNTRY_REGION", REGION.REGION_NOColumn, COUNTRY.REGION_NOColumn);
            Relate("FK_RESULT_GRP_CODES_RESULT_GROUP", RESULT_GROUP.RESULT_GROUP_NOColumn, RESULT_GRP_CODES.RESULT_GROUP_NOColumn);
            Relate("FK_RESULT_TYPE_FIELDS_RESULT_TYPE", RESULT_TYPE.RESULT_TYPE_IDColumn, RESULT_TYPE_FIELDS.RESULT_TYPE_IDColumn);
            // RESULT_TYPE_FIELDS has two parents, RESULT_TYPE and RESULT_GROUP, which is why its
            // row class carries both a RESULT_TYPERow and a RESULT_GROUPRow accessor.
            Relate("FK_RESULT_TYPE_FIELDS_RESULT_GROUP", RESULT_GROUP.RESULT_GROUP_NOColumn, RESULT_TYPE_FIELDS.RESULT_GROUP_NOColumn);
            Relate("FK_SURVEY_TYPE_FIELDS_SURVEY_TYPE", SURVEY_TYPE.SURVEY_TYPE_IDColumn, SURVEY_TYPE_FIELDS.SURVEY_TYPE_IDColumn);
            // Neither SURVEY_GROUPRow nor SURVEY_GROUP_VALUESRow has a typed accessor for this
            // relation, so it is reached through DataRow.GetChildRows or GetParentRow with this
            // name.
            Relate("FK_SURVEY_GROUP_VALUES_GROUP", SURVEY_GROUP.SURVEY_GROUP_IDColumn, SURVEY_GROUP_VALUES.SURVEY_GROUP_IDColumn);
            // TAX_RATE rows hang off LOCATION, but TEMPLATES, which also has a LOCATION_NO, is not
            // related to LOCATION by any call here.
            Relate("FK_TAX_RATE_LOCATION", LOCATION.LOCATION_NOColumn, TAX_RATE.LOCATION_NOColumn);
        }

        /// <summary>
        /// Every table property looks its table up by name on each access; a missing name comes
        /// back as null through the cast rather than throwing.
        /// </summary>
        public ATTENDANCE_WARNING_LEVELDataTable ATTENDANCE_WARNING_LEVEL => (ATTENDANCE_WARNING_LEVELDataTable)Tables["ATTENDANCE_WARNING_LEVEL"];
        public BANK_ACCOUNTDataTable BANK_ACCOUNT => (BANK_ACCOUNTDataTable)Tables["BANK_ACCOUNT"];
        public CLASS_TYPEDataTable CLASS_TYPE => (CLASS_TYPEDataTable)Tables["CLASS_TYPE"];
        public COMPANYDataTable COMPANY => (COMPANYDataTable)Tables["COMPANY"];
        public COUNTRYDataTable COUNTRY => (COUNTRYDataTable)Tables["COUNTRY"];
        public FEE_CATEGORYDataTable FEE_CATEGORY => (FEE_CATEGORYDataTable)Tables["FEE_CATEGORY"];
        public HOLIDAYDataTable HOLIDAY => (HOLIDAYDataTable)Tables["HOLIDAY"];
        public LANGUAGEDataTable LANGUAGE => (LANGUAGEDataTable)Tables["LANGUAGE"];
        public LOCATIONDataTable LOCATION => (LOCATIONDataTable)Tables["LOCATION"];
        public LOOKUP_CODEDataTable LOOKUP_CODE => (LOOKUP_CODEDataTable)Tables["LOOKUP_CODE"];
        public MARKETING_MANAGERDataTable MARKETING_MANAGER => (MARKETING_MANAGERDataTable)Tables["MARKETING_MANAGER"];
        public REGIONDataTable REGION => (REGIONDataTable)Tables["REGION"];
        public RESULT_GROUPDataTable RESULT_GROUP => (RESULT_GROUPDataTable)Tables["RESULT_GROUP"];
        public RESULT_GRP_CODESDataTable RESULT_GRP_CODES => (RESULT_GRP_CODESDataTable)Tables["RESULT_GRP_CODES"];
        public RESULT_TYPEDataTable RESULT_TYPE => (RESULT_TYPEDataTable)Tables["RESULT_TYPE"];
        public RESULT_TYPE_FIELDSDataTable RESULT_TYPE_FIELDS => (RESULT_TYPE_FIELDSDataTable)Tables["RESULT_TYPE_FIELDS"];
        public SURVEY_GROUPDataTable SURVEY_GROUP => (SURVEY_GROUPDataTable)Tables["SURVEY_GROUP"];
        public SURVEY_GROUP_VALUESDataTable SURVEY_GROUP_VALUES => (SURVEY_GROUP_VALUESDataTable)Tables["SURVEY_GROUP_VALUES"];
        public SURVEY_TYPEDataTable SURVEY_TYPE => (SURVEY_TYPEDataTable)Tables["SURVEY_TYPE"];
        public SURVEY_TYPE_FIELDSDataTable SURVEY_TYPE_FIELDS => (SURVEY_TYPE_FIELDSDataTable)Tables["SURVEY_TYPE_FIELDS"];
        public TAX_RATEDataTable TAX_RATE => (TAX_RATEDataTable)Tables["TAX_RATE"];
        public TEMPLATESDataTable TEMPLATES => (TEMPLATESDataTable)Tables["TEMPLATES"];

        public partial class ATTENDANCE_WARNING_LEVELDataTable : TypedDataTable<ATTENDANCE_WARNING_LEVELRow>
        {
            public ATTENDANCE_WARNING_LEVELDataTable() : base("ATTENDANCE_WARNING_LEVEL") { }

            /// <summary>
            /// No column is passed to Key, and the table has neither a FindBy method nor any Update
            /// on its adapter, so it is only ever read.
            /// </summary>
            protected override void InitClass()
            {
                Column("LEVEL_NUMBER", typeof(int));
                Column("DESCRIPTION", typeof(string));
            }

            /// <summary>
            /// As in every table of this dataset, the override makes NewRow and filling create the
            /// typed row class. The casts in the NewXRow and FindByX methods and in the typed
            /// change events rely on that.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ATTENDANCE_WARNING_LEVELRow(builder);

            public DataColumn LEVEL_NUMBERColumn => Columns["LEVEL_NUMBER"];
            public DataColumn DESCRIPTIONColumn => Columns["DESCRIPTION"];
        }

        public partial class ATTENDANCE_WARNING_LEVELRow : TypedDataRow
        {
            internal ATTENDANCE_WARNING_LEVELRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// LEVEL_NUMBER and DESCRIPTION both have IsNull checks and no setters to clear them;
            /// the adapter returns the rows ordered by LEVEL_NUMBER.
            /// </summary>
            public int LEVEL_NUMBER { get => GetValue<int>("LEVEL_NUMBER"); set => this["LEVEL_NUMBER"] = value; }
            public string DESCRIPTION { get => GetValue<string>("DESCRIPTION"); set => this["DESCRIPTION"] = value; }
            public bool IsLEVEL_NUMBERNull() => IsNull("LEVEL_NUMBER");
            public bool IsDESCRIPTIONNull() => IsNull("DESCRIPTION");
        }

        public partial class BANK_ACCOUNTDataTable : TypedDataTable<BANK_ACCOUNTRow>
        {
            public BANK_ACCOUNTDataTable() : base("BANK_ACCOUNT") { }

            protected override void InitClass()
            {
                // BANK_NO is the key. Only BANK_NAME and COMPANY_NO besides it get typed column
                // and row accessors, so ACCOUNT_NO and TRUST are reached through the DataRow
                // indexer by name.
                Key(true, Column("BANK_NO", typeof(int)));
                Column("BANK_NAME", typeof(string));
                Column("ACCOUNT_NO", typeof(string));
                Column("TRUST", typeof(short));
                Column("COMPANY_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new BANK_ACCOUNTRow(builder);

            public DataColumn BANK_NOColumn => Columns["BANK_NO"];
            public DataColumn BANK_NAMEColumn => Columns["BANK_NAME"];
            public DataColumn COMPANY_NOColumn => Columns["COMPANY_NO"];

            /// <summary>
            /// Creates a detached row that belongs to this table but is not in it. The table has no
            /// Add helper, so the row joins through Rows.Add, and until then FindByBANK_NO cannot
            /// see it.
            /// </summary>
            public BANK_ACCOUNTRow NewBANK_ACCOUNTRow() => (BANK_ACCOUNTRow)NewRow();
            /// <summary>
            /// Rows.Find searches the table's primary key and returns null when no row has that
            /// BANK_NO; the cast passes the null on, so callers must check for it.
            /// </summary>
            public BANK_ACCOUNTRow FindByBANK_NO(int BANK_NO) => (BANK_ACCOUNTRow)Rows.Find(new object[] { BANK_NO });
        }

        public partial class BANK_ACCOUNTRow : TypedDataRow
        {
            internal BANK_ACCOUNTRow(DataRowBuilder builder) : base(builder) { }

            public int BANK_NO { get => GetValue<int>("BANK_NO"); set => this["BANK_NO"] = value; }
            public string BANK_NAME { get => GetValue<string>("BANK_NAME"); set => this["BANK_NAME"] = value; }
            public int COMPANY_NO { get => GetValue<int>("COMPANY_NO"); set => this["COMPANY_NO"] = value; }
            /// <summary>
            /// Stores DBNull in the key column. The row has no IsBANK_NONull, so the test is
            /// IsNull("BANK_NO").
            /// </summary>
            public void SetBANK_NONull() => this["BANK_NO"] = Convert.DBNull;
        }

        public partial class CLASS_TYPEDataTable : TypedDataTable<CLASS_TYPERow>
        {
            public CLASS_TYPEDataTable() : base("CLASS_TYPE") { }

            protected override void InitClass()
            {
                // CLASS_TYPE_NO is the key; STATUS is a short here and is sent as SmallInt by the
                // adapter, and the two types must stay in step.
                Key(true, Column("CLASS_TYPE_NO", typeof(int)));
                Column("CLASS_TYPE_DESC", typeof(string));
                Column("STATUS", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CLASS_TYPERow(builder);

            public DataColumn CLASS_TYPE_NOColumn => Columns["CLASS_TYPE_NO"];
            public DataColumn CLASS_TYPE_DESCColumn => Columns["CLASS_TYPE_DESC"];
            public DataColumn STATUSColumn => Columns["STATUS"];
            /// <summary>
            /// Returns null when no loaded row has the given number. The table offers no NewRow
            /// helper, so new rows come from NewRow with a cast.
            /// </summary>
            public CLASS_TYPERow FindByCLASS_TYPE_NO(int CLASS_TYPE_NO) => (CLASS_TYPERow)Rows.Find(new object[] { CLASS_TYPE_NO });
        }

        public partial class CLASS_TYPERow : TypedDataRow
        {
            internal CLASS_TYPERow(DataRowBuilder builder) : base(builder) { }

            public int CLASS_TYPE_NO { get => GetValue<int>("CLASS_TYPE_NO"); set => this["CLASS_TYPE_NO"] = value; }
            public string CLASS_TYPE_DESC { get => GetValue<string>("CLASS_TYPE_DESC"); set => this["CLASS_TYPE_DESC"] = value; }
            public short STATUS { get => GetValue<short>("STATUS"); set => this["STATUS"] = value; }
            public bool IsCLASS_TYPE_NONull() => IsNull("CLASS_TYPE_NO");
            /// <summary>
            /// The key and the description can both be cleared to DBNull, while STATUS can only be
            /// tested.
            /// </summary>
            public void SetCLASS_TYPE_NONull() => this["CLASS_TYPE_NO"] = Convert.DBNull;
            public bool IsCLASS_TYPE_DESCNull() => IsNull("CLASS_TYPE_DESC");
            public void SetCLASS_TYPE_DESCNull() => this["CLASS_TYPE_DESC"] = Convert.DBNull;
            public bool IsSTATUSNull() => IsNull("STATUS");
        }

        public partial class COMPANYDataTable : TypedDataTable<COMPANYRow>
        {
            public COMPANYDataTable() : base("COMPANY") { }

            protected override void InitClass()
            {
                // Eighteen columns are declared, but only COMPANY_NO, COMPANY_CODE and
                // COMPANY_NAME get typed accessors. The provider and AVETMISS columns, two of them
                // bool and two short, are read and written by name.
                Key(true, Column("COMPANY_NO", typeof(int)));
                Column("COMPANY_CODE", typeof(string));
                Column("COMPANY_NAME", typeof(string));
                Column("PROVIDER_CODE", typeof(string));
                Column("PROVIDER_NAME", typeof(string));
                Column("AVETMISS_ENABLE", typeof(bool));
                Column("AVETMISS_ORG_ID", typeof(string));
                Column("AVETMISS_ORG_TYPE", typeof(short));
                Column("AVETMISS_IS_RTO", typeof(bool));
                Column("AVETMISS_CONTACT_NAME", typeof(string));
                Column("AVETMISS_EMAIL", typeof(string));
                Column("AVETMISS_TEL", typeof(string));
                Column("AVETMISS_FAX", typeof(string));
                Column("AVETMISS_ADDR1", typeof(string));
                Column("AVETMISS_ADDR2", typeof(string));
                Column("AVETMISS_LOCALITY", typeof(string));
                Column("AVETMISS_POSTCODE", typeof(string));
                Column("AVETMISS_STATE", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COMPANYRow(builder);

            public DataColumn COMPANY_NOColumn => Columns["COMPANY_NO"];
            public DataColumn COMPANY_CODEColumn => Columns["COMPANY_CODE"];
            public DataColumn COMPANY_NAMEColumn => Columns["COMPANY_NAME"];
        }

        public partial class COMPANYRow : TypedDataRow
        {
            internal COMPANYRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// No IsNull helpers exist on this row, so a missing code or name is tested with
            /// DataRow.IsNull and the column name.
            /// </summary>
            public int COMPANY_NO { get => GetValue<int>("COMPANY_NO"); set => this["COMPANY_NO"] = value; }
            public string COMPANY_CODE { get => GetValue<string>("COMPANY_CODE"); set => this["COMPANY_CODE"] = value; }
            public string COMPANY_NAME { get => GetValue<string>("COMPANY_NAME"); set => this["COMPANY_NAME"] = value; }
        }

        public partial class COUNTRYDataTable : TypedDataTable<COUNTRYRow>
        {
            public COUNTRYDataTable() : base("COUNTRY") { }

            protected override void InitClass()
            {
                // REGION_NO is the child side of FK_COUNTRY_REGION. The row can clear it, which
                // leaves the country with no region row.
                Key(true, Column("COUNTRY_NO", typeof(int)));
                Column("COUNTRY_NAME", typeof(string));
                Column("REGION_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COUNTRYRow(builder);

            public DataColumn COUNTRY_NOColumn => Columns["COUNTRY_NO"];
            public DataColumn COUNTRY_NAMEColumn => Columns["COUNTRY_NAME"];
            public DataColumn REGION_NOColumn => Columns["REGION_NO"];

            /// <summary>
            /// Returns a detached COUNTRYRow; its REGIONRow link only resolves once the row is
            /// added and a REGION row with the same REGION_NO is loaded into this dataset.
            /// </summary>
            public COUNTRYRow NewCOUNTRYRow() => (COUNTRYRow)NewRow();
            /// <summary>
            /// Returns null when the number is not among the loaded rows. Rows.Find only looks at
            /// rows already in memory, never at the database.
            /// </summary>
            public COUNTRYRow FindByCOUNTRY_NO(int COUNTRY_NO) => (COUNTRYRow)Rows.Find(new object[] { COUNTRY_NO });
        }

        public partial class COUNTRYRow : TypedDataRow
        {
            internal COUNTRYRow(DataRowBuilder builder) : base(builder) { }

            public int COUNTRY_NO { get => GetValue<int>("COUNTRY_NO"); set => this["COUNTRY_NO"] = value; }
            public string COUNTRY_NAME { get => GetValue<string>("COUNTRY_NAME"); set => this["COUNTRY_NAME"] = value; }
            public int REGION_NO { get => GetValue<int>("REGION_NO"); set => this["REGION_NO"] = value; }
            public bool IsCOUNTRY_NONull() => IsNull("COUNTRY_NO");
            public void SetCOUNTRY_NONull() => this["COUNTRY_NO"] = Convert.DBNull;
            public bool IsREGION_NONull() => IsNull("REGION_NO");
            public void SetREGION_NONull() => this["REGION_NO"] = Convert.DBNull;
            /// <summary>
            /// Reading follows FK_COUNTRY_REGION to the REGION row with the same REGION_NO. Writing
            /// goes through DataRow.SetParentRow, which copies the given region's REGION_NO into
            /// this row; assigning null sets REGION_NO to DBNull.
            /// </summary>
            public REGIONRow REGIONRow { get => ParentRow<REGIONRow>("FK_COUNTRY_REGION"); set => SetParentRow(value, Table.ParentRelations["FK_COUNTRY_REGION"]); }
        }

        public partial class FEE_CATEGORYDataTable : TypedDataTable<FEE_CATEGORYRow>
        {
            public FEE_CATEGORYDataTable() : base("FEE_CATEGORY") { }

            protected override void InitClass()
            {
                // FEE_CATEGORY_ID is the key; EARN_OPTION and EARN_PAID are shorts that the
                // adapter sends as SmallInt, and their values are not interpreted here.
                Key(true, Column("FEE_CATEGORY_ID", typeof(int)));
                Column("NAME", typeof(string));
                Column("EARN_OPTION", typeof(short));
                Column("EARN_PAID", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FEE_CATEGORYRow(builder);

            /// <summary>
            /// Raised for every change that DataTable reports through OnRowChanged, including rows
            /// added by a fill and rows committed by AcceptChanges; the event's Action tells which.
            /// </summary>
            public event FEE_CATEGORYRowChangeEventHandler FEE_CATEGORYRowChanged;
            /// <summary>
            /// base.OnRowChanged runs first, so untyped RowChanged handlers see the change before
            /// FEE_CATEGORYRowChanged subscribers. When nobody subscribes, the null-conditional
            /// call skips the invoke and its arguments, so no event object is built.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); FEE_CATEGORYRowChanged?.Invoke(this, new FEE_CATEGORYRowChangeEvent((FEE_CATEGORYRow)e.Row, e.Action)); }

            public DataColumn FEE_CATEGORY_IDColumn => Columns["FEE_CATEGORY_ID"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn EARN_OPTIONColumn => Columns["EARN_OPTION"];
            public DataColumn EARN_PAIDColumn => Columns["EARN_PAID"];

            /// <summary>
            /// Returns a detached row; the table has no Add helper, so it is attached with
            /// Rows.Add.
            /// </summary>
            public FEE_CATEGORYRow NewFEE_CATEGORYRow() => (FEE_CATEGORYRow)NewRow();
        }

        public partial class FEE_CATEGORYRow : TypedDataRow
        {
            internal FEE_CATEGORYRow(DataRowBuilder builder) : base(builder) { }

            public int FEE_CATEGORY_ID { get => GetValue<int>("FEE_CATEGORY_ID"); set => this["FEE_CATEGORY_ID"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public short EARN_OPTION { get => GetValue<short>("EARN_OPTION"); set => this["EARN_OPTION"] = value; }
            public short EARN_PAID { get => GetValue<short>("EARN_PAID"); set => this["EARN_PAID"] = value; }
            /// <summary>
            /// The key can be tested and cleared; NAME can only be tested, and the earn columns
            /// have no null helpers.
            /// </summary>
            public bool IsFEE_CATEGORY_IDNull() => IsNull("FEE_CATEGORY_ID");
            public void SetFEE_CATEGORY_IDNull() => this["FEE_CATEGORY_ID"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
        }

        /// <summary>
        /// Typed counterpart of DataRowChangeEventHandler; the table passes itself as sender.
        /// </summary>
        public delegate void FEE_CATEGORYRowChangeEventHandler(object sender, FEE_CATEGORYRowChangeEvent e);

        /// <summary>
        /// Carries the typed row and the DataRowAction taken from the ADO.NET event. Both are set
        /// once in the constructor and cannot change afterwards.
        /// </summary>
        public class FEE_CATEGORYRowChangeEvent : EventArgs
        {
            public FEE_CATEGORYRowChangeEvent(FEE_CATEGORYRow row, DataRowAction action) { Row = row; Action = action; }

            public FEE_CATEGORYRow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class HOLIDAYDataTable : TypedDataTable<HOLIDAYRow>
        {
            public HOLIDAYDataTable() : base("HOLIDAY") { }

            protected override void InitClass()
            {
                // Nine columns keyed by HOLIDAY_NO. The adapter reads every row, whether or not
                // DELETE_DATE is set, so any filtering on that date is left to code using the
                // table.
                Key(true, Column("HOLIDAY_NO", typeof(int)));
                Column("NAME", typeof(string));
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                Column("OPTION_NO", typeof(short));
                Column("CRT_NO", typeof(int));
                Column("USER_NO", typeof(int));
                Column("CREATE_DATE", typeof(DateTime));
                Column("DELETE_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new HOLIDAYRow(builder);

            /// <summary>
            /// NAME is declared but has no column accessor and no row property, unlike the date,
            /// option and user columns listed here.
            /// </summary>
            public DataColumn HOLIDAY_NOColumn => Columns["HOLIDAY_NO"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn OPTION_NOColumn => Columns["OPTION_NO"];
            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn DELETE_DATEColumn => Columns["DELETE_DATE"];
        }

        public partial class HOLIDAYRow : TypedDataRow
        {
            internal HOLIDAYRow(DataRowBuilder builder) : base(builder) { }

            public int HOLIDAY_NO { get => GetValue<int>("HOLIDAY_NO"); set => this["HOLIDAY_NO"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public short OPTION_NO { get => GetValue<short>("OPTION_NO"); set => this["OPTION_NO"] = value; }
            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public DateTime DELETE_DATE { get => GetValue<DateTime>("DELETE_DATE"); set => this["DELETE_DATE"] = value; }
            /// <summary>
            /// FROM_DATE can be tested but not cleared, while TO_DATE can be both; DELETE_DATE is
            /// the only other date with a null test.
            /// </summary>
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsUSER_NONull() => IsNull("USER_NO");
            public bool IsDELETE_DATENull() => IsNull("DELETE_DATE");
        }

        public partial class LANGUAGEDataTable : TypedDataTable<LANGUAGERow>
        {
            public LANGUAGEDataTable() : base("LANGUAGE") { }

            protected override void InitClass()
            {
                // LANGUAGE_NO is the key and LANGUAGE_DESC the only other column; the adapter
                // returns languages sorted by description.
                Key(true, Column("LANGUAGE_NO", typeof(int)));
                Column("LANGUAGE_DESC", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LANGUAGERow(builder);

            public DataColumn LANGUAGE_NOColumn => Columns["LANGUAGE_NO"];
            public DataColumn LANGUAGE_DESCColumn => Columns["LANGUAGE_DESC"];

            /// <summary>
            /// Builds a detached LANGUAGERow; add it with Rows.Add before FindByLANGUAGE_NO can
            /// return it.
            /// </summary>
            public LANGUAGERow NewLANGUAGERow() => (LANGUAGERow)NewRow();
            /// <summary>
            /// A null return means no loaded language has that number.
            /// </summary>
            public LANGUAGERow FindByLANGUAGE_NO(int LANGUAGE_NO) => (LANGUAGERow)Rows.Find(new object[] { LANGUAGE_NO });
        }

        public partial class LANGUAGERow : TypedDataRow
        {
            internal LANGUAGERow(DataRowBuilder builder) : base(builder) { }

            public int LANGUAGE_NO { get => GetValue<int>("LANGUAGE_NO"); set => this["LANGUAGE_NO"] = value; }
            public string LANGUAGE_DESC { get => GetValue<string>("LANGUAGE_DESC"); set => this["LANGUAGE_DESC"] = value; }
            public bool IsLANGUAGE_NONull() => IsNull("LANGUAGE_NO");
            public void SetLANGUAGE_NONull() => this["LANGUAGE_NO"] = Convert.DBNull;
        }

        public partial class LOCATIONDataTable : TypedDataTable<LOCATIONRow>
        {
            public LOCATIONDataTable() : base("LOCATION") { }

            protected override void InitClass()
            {
                // Nine columns keyed by LOCATION_NO. Only the number, code and name get typed
                // accessors; the AVETMISS columns, TimeZoneId and LANVAVIA_DeliverySiteCode are
                // reached by name.
                Key(true, Column("LOCATION_NO", typeof(int)));
                Column("LOCATION_CODE", typeof(string));
                Column("LOCATION_NAME", typeof(string));
                Column("AVETMISS_LOCALITY", typeof(string));
                Column("AVETMISS_POSTCODE", typeof(string));
                Column("AVETMISS_STATE", typeof(short));
                Column("AVETMISS_COUNTRY", typeof(string));
                Column("TimeZoneId", typeof(string));
                Column("LANVAVIA_DeliverySiteCode", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LOCATIONRow(builder);

            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn LOCATION_CODEColumn => Columns["LOCATION_CODE"];
            public DataColumn LOCATION_NAMEColumn => Columns["LOCATION_NAME"];

            public LOCATIONRow NewLOCATIONRow() => (LOCATIONRow)NewRow();
            /// <summary>
            /// LOCATION is the parent of TAX_RATE through FK_TAX_RATE_LOCATION, so the
            /// TAX_RATERow.LOCATIONRow link resolves to the same row this method would return for
            /// that number.
            /// </summary>
            public LOCATIONRow FindByLOCATION_NO(int LOCATION_NO) => (LOCATIONRow)Rows.Find(new object[] { LOCATION_NO });
        }

        public partial class LOCATIONRow : TypedDataRow
        {
            internal LOCATIONRow(DataRowBuilder builder) : base(builder) { }

            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public string LOCATION_CODE { get => GetValue<string>("LOCATION_CODE"); set => this["LOCATION_CODE"] = value; }
            public string LOCATION_NAME { get => GetValue<string>("LOCATION_NAME"); set => this["LOCATION_NAME"] = value; }
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
        }

        public partial class LOOKUP_CODEDataTable : TypedDataTable<LOOKUP_CODERow>
        {
            public LOOKUP_CODEDataTable() : base("LOOKUP_CODE") { }

            protected override void InitClass()
            {
                // Each row carries a LOOKUP_TYPE_NO beside its own key. The adapter sorts by it
                // and then by NAME, so rows sharing a type arrive together.
                Key(true, Column("LOOKUP_CODE_NO", typeof(int)));
                Column("LOOKUP_TYPE_NO", typeof(int));
                Column("NAME", typeof(string));
                Column("CREATE_DATE", typeof(DateTime));
                Column("DELETE_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LOOKUP_CODERow(builder);

            public DataColumn LOOKUP_CODE_NOColumn => Columns["LOOKUP_CODE_NO"];
            public DataColumn LOOKUP_TYPE_NOColumn => Columns["LOOKUP_TYPE_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];

            /// <summary>
            /// Returns a detached row; the table has no Add helper for it.
            /// </summary>
            public LOOKUP_CODERow NewLOOKUP_CODERow() => (LOOKUP_CODERow)NewRow();
            public LOOKUP_CODERow FindByLOOKUP_CODE_NO(int LOOKUP_CODE_NO) => (LOOKUP_CODERow)Rows.Find(new object[] { LOOKUP_CODE_NO });
        }

        public partial class LOOKUP_CODERow : TypedDataRow
        {
            internal LOOKUP_CODERow(DataRowBuilder builder) : base(builder) { }

            public int LOOKUP_CODE_NO { get => GetValue<int>("LOOKUP_CODE_NO"); set => this["LOOKUP_CODE_NO"] = value; }
            public int LOOKUP_TYPE_NO { get => GetValue<int>("LOOKUP_TYPE_NO"); set => this["LOOKUP_TYPE_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            /// <summary>
            /// LOOKUP_TYPE_NO can be cleared but has no IsNull helper, and NAME has only a test.
            /// </summary>
            public void SetLOOKUP_TYPE_NONull() => this["LOOKUP_TYPE_NO"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
        }

        public partial class MARKETING_MANAGERDataTable : TypedDataTable<MARKETING_MANAGERRow>
        {
            public MARKETING_MANAGERDataTable() : base("MARKETING_MANAGER") { }

            protected override void InitClass()
            {
                // MARKETING_MANAGER_ID is the key and NAME the only other column;
                // QueriesTableAdapter can report whether a given ID is in use.
                Key(true, Column("MARKETING_MANAGER_ID", typeof(int)));
                Column("NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new MARKETING_MANAGERRow(builder);

            public DataColumn MARKETING_MANAGER_IDColumn => Columns["MARKETING_MANAGER_ID"];
            public DataColumn NAMEColumn => Columns["NAME"];

            /// <summary>
            /// Returns a detached row, attached later with Rows.Add since no Add helper exists.
            /// </summary>
            public MARKETING_MANAGERRow NewMARKETING_MANAGERRow() => (MARKETING_MANAGERRow)NewRow();
        }

        public partial class MARKETING_MANAGERRow : TypedDataRow
        {
            internal MARKETING_MANAGERRow(DataRowBuilder builder) : base(builder) { }

            public int MARKETING_MANAGER_ID { get => GetValue<int>("MARKETING_MANAGER_ID"); set => this["MARKETING_MANAGER_ID"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public bool IsMARKETING_MANAGER_IDNull() => IsNull("MARKETING_MANAGER_ID");
            public void SetMARKETING_MANAGER_IDNull() => this["MARKETING_MANAGER_ID"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
        }

        public partial class REGIONDataTable : TypedDataTable<REGIONRow>
        {
            public REGIONDataTable() : base("REGION") { }

            protected override void InitClass()
            {
                // REGION_NO is the key and the parent side of FK_COUNTRY_REGION.
                Key(true, Column("REGION_NO", typeof(int)));
                Column("REGION_NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new REGIONRow(builder);

            /// <summary>
            /// Raised from OnRowDeleted, after a row has been deleted. The row is then in the
            /// Deleted state and ADO.NET refuses reads of its current values, so a handler needing
            /// REGION_NO of a loaded row reads it through the indexer that takes a DataRowVersion.
            /// </summary>
            public event REGIONRowChangeEventHandler REGIONRowDeleted;
            /// <summary>
            /// Only deletions get a typed event on this table; base.OnRowDeleted raises the untyped
            /// RowDeleted event before the typed one.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e) { base.OnRowDeleted(e); REGIONRowDeleted?.Invoke(this, new REGIONRowChangeEvent((REGIONRow)e.Row, e.Action)); }

            public DataColumn REGION_NOColumn => Columns["REGION_NO"];
            public DataColumn REGION_NAMEColumn => Columns["REGION_NAME"];
        }

        public partial class REGIONRow : TypedDataRow
        {
            internal REGIONRow(DataRowBuilder builder) : base(builder) { }

            public int REGION_NO { get => GetValue<int>("REGION_NO"); set => this["REGION_NO"] = value; }
            public string REGION_NAME { get => GetValue<string>("REGION_NAME"); set => this["REGION_NAME"] = value; }
            public bool IsREGION_NONull() => IsNull("REGION_NO");
            public void SetREGION_NONull() => this["REGION_NO"] = Convert.DBNull;
        }

        /// <summary>
        /// Typed handler shape shared by the REGIONRowDeleted event; the sender is the REGION
        /// table.
        /// </summary>
        public delegate void REGIONRowChangeEventHandler(object sender, REGIONRowChangeEvent e);

        /// <summary>
        /// Holds the deleted row and the action reported with it, both fixed at construction.
        /// </summary>
        public class REGIONRowChangeEvent : EventArgs
        {
            public REGIONRowChangeEvent(REGIONRow row, DataRowAction action) { Row = row; Action = action; }

            public REGIONRow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class RESULT_GROUPDataTable : TypedDataTable<RESULT_GROUPRow>
        {
            public RESULT_GROUPDataTable() : base("RESULT_GROUP") { }

            protected override void InitClass()
            {
                // RESULT_GROUP_NO is the key and the parent of two relations, to RESULT_GRP_CODES
                // and to RESULT_TYPE_FIELDS. No adapter in this code reads or writes this table.
                Key(true, Column("RESULT_GROUP_NO", typeof(int)));
                Column("RESULT_GROUP_DESC", typeof(string));
                Column("STATUS", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RESULT_GROUPRow(builder);

            public event RESULT_GROUPRowChangeEventHandler RESULT_GROUPRowChanged;
            /// <summary>
            /// Same order as in FEE_CATEGORY: untyped RowChanged handlers first, then
            /// RESULT_GROUPRowChanged with the row cast to RESULT_GROUPRow.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); RESULT_GROUPRowChanged?.Invoke(this, new RESULT_GROUPRowChangeEvent((RESULT_GROUPRow)e.Row, e.Action)); }

            public DataColumn RESULT_GROUP_NOColumn => Columns["RESULT_GROUP_NO"];
            public DataColumn RESULT_GROUP_DESCColumn => Columns["RESULT_GROUP_DESC"];
            public DataColumn STATUSColumn => Columns["STATUS"];
            public RESULT_GROUPRow FindByRESULT_GROUP_NO(int RESULT_GROUP_NO) => (RESULT_GROUPRow)Rows.Find(new object[] { RESULT_GROUP_NO });
        }

        public partial class RESULT_GROUPRow : TypedDataRow
        {
            internal RESULT_GROUPRow(DataRowBuilder builder) : base(builder) { }

            public int RESULT_GROUP_NO { get => GetValue<int>("RESULT_GROUP_NO"); set => this["RESULT_GROUP_NO"] = value; }
            public string RESULT_GROUP_DESC { get => GetValue<string>("RESULT_GROUP_DESC"); set => this["RESULT_GROUP_DESC"] = value; }
            public short STATUS { get => GetValue<short>("STATUS"); set => this["STATUS"] = value; }
            public bool IsSTATUSNull() => IsNull("STATUS");
            /// <summary>
            /// Follows FK_RESULT_GRP_CODES_RESULT_GROUP from this group's RESULT_GROUP_NO to the
            /// code rows carrying the same number; only codes already loaded into RESULT_GRP_CODES
            /// are found.
            /// </summary>
            public RESULT_GRP_CODESRow[] GetRESULT_GRP_CODESRows() => ChildRows<RESULT_GRP_CODESRow>("FK_RESULT_GRP_CODES_RESULT_GROUP");
        }

        public delegate void RESULT_GROUPRowChangeEventHandler(object sender, RESULT_GROUPRowChangeEvent e);

        public class RESULT_GROUPRowChangeEvent : EventArgs
        {
            public RESULT_GROUPRowChangeEvent(RESULT_GROUPRow row, DataRowAction action) { Row = row; Action = action; }

            public RESULT_GROUPRow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class RESULT_GRP_CODESDataTable : TypedDataTable<RESULT_GRP_CODESRow>
        {
            public RESULT_GRP_CODESDataTable() : base("RESULT_GRP_CODES") { }

            protected override void InitClass()
            {
                // GRP_CODE_NO is the key; RESULT_GROUP_NO links each code to its group, and the
                // adapter sorts codes by group and then by RESULT_CODE.
                Key(true, Column("GRP_CODE_NO", typeof(int)));
                Column("RESULT_GROUP_NO", typeof(int));
                Column("RESULT_CODE", typeof(string));
                Column("RESULT_DESC", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RESULT_GRP_CODESRow(builder);

            public DataColumn GRP_CODE_NOColumn => Columns["GRP_CODE_NO"];
            public DataColumn RESULT_GROUP_NOColumn => Columns["RESULT_GROUP_NO"];
            public DataColumn RESULT_CODEColumn => Columns["RESULT_CODE"];
            public DataColumn RESULT_DESCColumn => Columns["RESULT_DESC"];
            /// <summary>
            /// Returns null when no loaded code has that number.
            /// </summary>
            public RESULT_GRP_CODESRow FindByGRP_CODE_NO(int GRP_CODE_NO) => (RESULT_GRP_CODESRow)Rows.Find(new object[] { GRP_CODE_NO });
        }

        public partial class RESULT_GRP_CODESRow : TypedDataRow
        {
            internal RESULT_GRP_CODESRow(DataRowBuilder builder) : base(builder) { }

            public int GRP_CODE_NO { get => GetValue<int>("GRP_CODE_NO"); set => this["GRP_CODE_NO"] = value; }
            public int RESULT_GROUP_NO { get => GetValue<int>("RESULT_GROUP_NO"); set => this["RESULT_GROUP_NO"] = value; }
            public string RESULT_CODE { get => GetValue<string>("RESULT_CODE"); set => this["RESULT_CODE"] = value; }
            public string RESULT_DESC { get => GetValue<string>("RESULT_DESC"); set => this["RESULT_DESC"] = value; }
            public bool IsGRP_CODE_NONull() => IsNull("GRP_CODE_NO");
            public void SetGRP_CODE_NONull() => this["GRP_CODE_NO"] = Convert.DBNull;
            /// <summary>
            /// Reading finds the group whose RESULT_GROUP_NO equals this code's. Setting copies a
            /// group's number into this row through DataRow.SetParentRow, and null clears it to
            /// DBNull.
            /// </summary>
            public RESULT_GROUPRow RESULT_GROUPRow { get => ParentRow<RESULT_GROUPRow>("FK_RESULT_GRP_CODES_RESULT_GROUP"); set => SetParentRow(value, Table.ParentRelations["FK_RESULT_GRP_CODES_RESULT_GROUP"]); }
        }

        public partial class RESULT_TYPEDataTable : TypedDataTable<RESULT_TYPERow>
        {
            public RESULT_TYPEDataTable() : base("RESULT_TYPE") { }

            protected override void InitClass()
            {
                // RESULT_TYPE_ID is the key and the parent side of
                // FK_RESULT_TYPE_FIELDS_RESULT_TYPE.
                Key(true, Column("RESULT_TYPE_ID", typeof(int)));
                Column("DESCRIPTION", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RESULT_TYPERow(builder);

            public DataColumn RESULT_TYPE_IDColumn => Columns["RESULT_TYPE_ID"];
            public DataColumn DESCRIPTIONColumn => Columns["DESCRIPTION"];

            public RESULT_TYPERow NewRESULT_TYPERow() => (RESULT_TYPERow)NewRow();
            /// <summary>
            /// Rows.Add attaches a detached row from NewRESULT_TYPERow. A RESULT_TYPE_ID already
            /// held by another row breaks the primary key's uniqueness, and ADO.NET then throws
            /// ConstraintException.
            /// </summary>
            public void AddRESULT_TYPERow(RESULT_TYPERow row) => Rows.Add(row);
            public RESULT_TYPERow FindByRESULT_TYPE_ID(int RESULT_TYPE_ID) => (RESULT_TYPERow)Rows.Find(new object[] { RESULT_TYPE_ID });
        }

        public partial class RESULT_TYPERow : TypedDataRow
        {
            internal RESULT_TYPERow(DataRowBuilder builder) : base(builder) { }

            public int RESULT_TYPE_ID { get => GetValue<int>("RESULT_TYPE_ID"); set => this["RESULT_TYPE_ID"] = value; }
            public string DESCRIPTION { get => GetValue<string>("DESCRIPTION"); set => this["DESCRIPTION"] = value; }
            public bool IsDESCRIPTIONNull() => IsNull("DESCRIPTION");
            /// <summary>
            /// Returns the field rows whose RESULT_TYPE_ID matches this type's, through the
            /// relation; fields not yet loaded are not included.
            /// </summary>
            public RESULT_TYPE_FIELDSRow[] GetRESULT_TYPE_FIELDSRows() => ChildRows<RESULT_TYPE_FIELDSRow>("FK_RESULT_TYPE_FIELDS_RESULT_TYPE");
        }

        public partial class RESULT_TYPE_FIELDSDataTable : TypedDataTable<RESULT_TYPE_FIELDSRow>
        {
            public RESULT_TYPE_FIELDSDataTable() : base("RESULT_TYPE_FIELDS") { }

            protected override void InitClass()
            {
                // Six columns keyed by RESULT_TYPE_FIELDS_ID. RESULT_TYPE_ID and RESULT_GROUP_NO
                // are both child keys, and DISPLAY_POSITION sets the order within a type when the
                // adapter reads.
                Key(true, Column("RESULT_TYPE_FIELDS_ID", typeof(int)));
                Column("RESULT_TYPE_ID", typeof(int));
                Column("RESULT_GROUP_NO", typeof(int));
                Column("NAME", typeof(string));
                Column("FIELD_TYPE", typeof(short));
                Column("DISPLAY_POSITION", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RESULT_TYPE_FIELDSRow(builder);

            public DataColumn RESULT_TYPE_FIELDS_IDColumn => Columns["RESULT_TYPE_FIELDS_ID"];
            public DataColumn RESULT_TYPE_IDColumn => Columns["RESULT_TYPE_ID"];
            public DataColumn RESULT_GROUP_NOColumn => Columns["RESULT_GROUP_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn FIELD_TYPEColumn => Columns["FIELD_TYPE"];
            public DataColumn DISPLAY_POSITIONColumn => Columns["DISPLAY_POSITION"];

            public RESULT_TYPE_FIELDSRow NewRESULT_TYPE_FIELDSRow() => (RESULT_TYPE_FIELDSRow)NewRow();
            /// <summary>
            /// Attaches a detached field row; the same key uniqueness applies as for
            /// AddRESULT_TYPERow.
            /// </summary>
            public void AddRESULT_TYPE_FIELDSRow(RESULT_TYPE_FIELDSRow row) => Rows.Add(row);
            public RESULT_TYPE_FIELDSRow FindByRESULT_TYPE_FIELDS_ID(int RESULT_TYPE_FIELDS_ID) => (RESULT_TYPE_FIELDSRow)Rows.Find(new object[] { RESULT_TYPE_FIELDS_ID });
        }

        public partial class RESULT_TYPE_FIELDSRow : TypedDataRow
        {
            internal RESULT_TYPE_FIELDSRow(DataRowBuilder builder) : base(builder) { }

            public int RESULT_TYPE_FIELDS_ID { get => GetValue<int>("RESULT_TYPE_FIELDS_ID"); set => this["RESULT_TYPE_FIELDS_ID"] = value; }
            public int RESULT_TYPE_ID { get => GetValue<int>("RESULT_TYPE_ID"); set => this["RESULT_TYPE_ID"] = value; }
            public int RESULT_GROUP_NO { get => GetValue<int>("RESULT_GROUP_NO"); set => this["RESULT_GROUP_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public short FIELD_TYPE { get => GetValue<short>("FIELD_TYPE"); set => this["FIELD_TYPE"] = value; }
            public short DISPLAY_POSITION { get => GetValue<short>("DISPLAY_POSITION"); set => this["DISPLAY_POSITION"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
            /// <summary>
            /// Each field row resolves to its result type through RESULT_TYPE_ID, and the next
            /// property resolves it to its group through RESULT_GROUP_NO. Both parents must be
            /// loaded in this dataset for the links to return rows.
            /// </summary>
            public RESULT_TYPERow RESULT_TYPERow { get => ParentRow<RESULT_TYPERow>("FK_RESULT_TYPE_FIELDS_RESULT_TYPE"); set => SetParentRow(value, Table.ParentRelations["FK_RESULT_TYPE_FIELDS_RESULT_TYPE"]); }
            public RESULT_GROUPRow RESULT_GROUPRow { get => ParentRow<RESULT_GROUPRow>("FK_RESULT_TYPE_FIELDS_RESULT_GROUP"); set => SetParentRow(value, Table.ParentRelations["FK_RESULT_TYPE_FIELDS_RESULT_GROUP"]); }
        }

        public partial class SURVEY_GROUPDataTable : TypedDataTable<SURVEY_GROUPRow>
        {
            public SURVEY_GROUPDataTable() : base("SURVEY_GROUP") { }

            protected override void InitClass()
            {
                // SURVEY_GROUP_ID is the key and the parent of FK_SURVEY_GROUP_VALUES_GROUP.
                Key(true, Column("SURVEY_GROUP_ID", typeof(int)));
                Column("DESCRIPTION", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SURVEY_GROUPRow(builder);

            public event SURVEY_GROUPRowChangeEventHandler SURVEY_GROUPRowChanged;
            /// <summary>
            /// Raises SURVEY_GROUPRowChanged after the untyped RowChanged event, with the same
            /// Action the base reported.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); SURVEY_GROUPRowChanged?.Invoke(this, new SURVEY_GROUPRowChangeEvent((SURVEY_GROUPRow)e.Row, e.Action)); }

            public DataColumn SURVEY_GROUP_IDColumn => Columns["SURVEY_GROUP_ID"];
            public DataColumn DESCRIPTIONColumn => Columns["DESCRIPTION"];
            /// <summary>
            /// Returns null when no loaded group has that ID.
            /// </summary>
            public SURVEY_GROUPRow FindBySURVEY_GROUP_ID(int SURVEY_GROUP_ID) => (SURVEY_GROUPRow)Rows.Find(new object[] { SURVEY_GROUP_ID });
        }

        public partial class SURVEY_GROUPRow : TypedDataRow
        {
            internal SURVEY_GROUPRow(DataRowBuilder builder) : base(builder) { }

            public int SURVEY_GROUP_ID { get => GetValue<int>("SURVEY_GROUP_ID"); set => this["SURVEY_GROUP_ID"] = value; }
            public string DESCRIPTION { get => GetValue<string>("DESCRIPTION"); set => this["DESCRIPTION"] = value; }
            public bool IsDESCRIPTIONNull() => IsNull("DESCRIPTION");
        }

        /// <summary>
        /// Typed handler shape for SURVEY_GROUPRowChanged; the sender is the table.
        /// </summary>
        public delegate void SURVEY_GROUPRowChangeEventHandler(object sender, SURVEY_GROUPRowChangeEvent e);

        /// <summary>
        /// Carries the typed row and its DataRowAction, both set only in the constructor.
        /// </summary>
        public class SURVEY_GROUPRowChangeEvent : EventArgs
        {
            public SURVEY_GROUPRowChangeEvent(SURVEY_GROUPRow row, DataRowAction action) { Row = row; Action = action; }

            public SURVEY_GROUPRow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class SURVEY_GROUP_VALUESDataTable : TypedDataTable<SURVEY_GROUP_VALUESRow>
        {
            public SURVEY_GROUP_VALUESDataTable() : base("SURVEY_GROUP_VALUES") { }

            protected override void InitClass()
            {
                // SURVEY_GROUP_VALUE_ID is the key and SURVEY_GROUP_ID the child key; CODE is the
                // one column here without a column accessor.
                Key(true, Column("SURVEY_GROUP_VALUE_ID", typeof(int)));
                Column("SURVEY_GROUP_ID", typeof(int));
                Column("DESCRIPTION", typeof(string));
                Column("CODE", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SURVEY_GROUP_VALUESRow(builder);

            public DataColumn SURVEY_GROUP_VALUE_IDColumn => Columns["SURVEY_GROUP_VALUE_ID"];
            public DataColumn SURVEY_GROUP_IDColumn => Columns["SURVEY_GROUP_ID"];
            public DataColumn DESCRIPTIONColumn => Columns["DESCRIPTION"];
            public SURVEY_GROUP_VALUESRow FindBySURVEY_GROUP_VALUE_ID(int SURVEY_GROUP_VALUE_ID) => (SURVEY_GROUP_VALUESRow)Rows.Find(new object[] { SURVEY_GROUP_VALUE_ID });
        }

        public partial class SURVEY_GROUP_VALUESRow : TypedDataRow
        {
            internal SURVEY_GROUP_VALUESRow(DataRowBuilder builder) : base(builder) { }

            public int SURVEY_GROUP_VALUE_ID { get => GetValue<int>("SURVEY_GROUP_VALUE_ID"); set => this["SURVEY_GROUP_VALUE_ID"] = value; }
            public int SURVEY_GROUP_ID { get => GetValue<int>("SURVEY_GROUP_ID"); set => this["SURVEY_GROUP_ID"] = value; }
            public string DESCRIPTION { get => GetValue<string>("DESCRIPTION"); set => this["DESCRIPTION"] = value; }
            public bool IsDESCRIPTIONNull() => IsNull("DESCRIPTION");
            /// <summary>
            /// Unlike the other text properties, CODE checks IsNull itself and returns null for an
            /// empty column instead of calling GetValue, so callers can read it without a separate
            /// test.
            /// </summary>
            public string CODE { get => IsNull("CODE") ? null : GetValue<string>("CODE"); set => this["CODE"] = value; }
        }

        public partial class SURVEY_TYPEDataTable : TypedDataTable<SURVEY_TYPERow>
        {
            public SURVEY_TYPEDataTable() : base("SURVEY_TYPE") { }

            protected override void InitClass()
            {
                // SURVEY_TYPE_ID is the key and the parent of FK_SURVEY_TYPE_FIELDS_SURVEY_TYPE.
                Key(true, Column("SURVEY_TYPE_ID", typeof(int)));
                Column("DESCRIPTION", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SURVEY_TYPERow(builder);

            public DataColumn SURVEY_TYPE_IDColumn => Columns["SURVEY_TYPE_ID"];
            public DataColumn DESCRIPTIONColumn => Columns["DESCRIPTION"];

            public SURVEY_TYPERow NewSURVEY_TYPERow() => (SURVEY_TYPERow)NewRow();
            /// <summary>
            /// Adds a row built by NewSURVEY_TYPERow; a repeated SURVEY_TYPE_ID makes Rows.Add
            /// throw, as with the other keyed tables.
            /// </summary>
            public void AddSURVEY_TYPERow(SURVEY_TYPERow row) => Rows.Add(row);
            public SURVEY_TYPERow FindBySURVEY_TYPE_ID(int SURVEY_TYPE_ID) => (SURVEY_TYPERow)Rows.Find(new object[] { SURVEY_TYPE_ID });
        }

        public partial class SURVEY_TYPERow : TypedDataRow
        {
            internal SURVEY_TYPERow(DataRowBuilder builder) : base(builder) { }

            public int SURVEY_TYPE_ID { get => GetValue<int>("SURVEY_TYPE_ID"); set => this["SURVEY_TYPE_ID"] = value; }
            public string DESCRIPTION { get => GetValue<string>("DESCRIPTION"); set => this["DESCRIPTION"] = value; }
            public bool IsDESCRIPTIONNull() => IsNull("DESCRIPTION");
            /// <summary>
            /// Field rows of this survey type already loaded in SURVEY_TYPE_FIELDS, found through
            /// their SURVEY_TYPE_ID.
            /// </summary>
            public SURVEY_TYPE_FIELDSRow[] GetSURVEY_TYPE_FIELDSRows() => ChildRows<SURVEY_TYPE_FIELDSRow>("FK_SURVEY_TYPE_FIELDS_SURVEY_TYPE");
        }

        public partial class SURVEY_TYPE_FIELDSDataTable : TypedDataTable<SURVEY_TYPE_FIELDSRow>
        {
            public SURVEY_TYPE_FIELDSDataTable() : base("SURVEY_TYPE_FIELDS") { }

            protected override void InitClass()
            {
                // SURVEY_GROUP_ID is a plain int column. No relation in the constructor links it
                // to SURVEY_GROUP, so the row has no accessor for the group.
                Key(true, Column("SURVEY_TYPE_FIELDS_ID", typeof(int)));
                Column("SURVEY_TYPE_ID", typeof(int));
                Column("SURVEY_GROUP_ID", typeof(int));
                Column("NAME", typeof(string));
                Column("FIELD_TYPE", typeof(short));
                Column("DISPLAY_POSITION", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SURVEY_TYPE_FIELDSRow(builder);

            public DataColumn SURVEY_TYPE_FIELDS_IDColumn => Columns["SURVEY_TYPE_FIELDS_ID"];
            public DataColumn SURVEY_TYPE_IDColumn => Columns["SURVEY_TYPE_ID"];
            public DataColumn SURVEY_GROUP_IDColumn => Columns["SURVEY_GROUP_ID"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn FIELD_TYPEColumn => Columns["FIELD_TYPE"];
            public DataColumn DISPLAY_POSITIONColumn => Columns["DISPLAY_POSITION"];
            public SURVEY_TYPE_FIELDSRow FindBySURVEY_TYPE_FIELDS_ID(int SURVEY_TYPE_FIELDS_ID) => (SURVEY_TYPE_FIELDSRow)Rows.Find(new object[] { SURVEY_TYPE_FIELDS_ID });
        }

        public partial class SURVEY_TYPE_FIELDSRow : TypedDataRow
        {
            internal SURVEY_TYPE_FIELDSRow(DataRowBuilder builder) : base(builder) { }

            public int SURVEY_TYPE_FIELDS_ID { get => GetValue<int>("SURVEY_TYPE_FIELDS_ID"); set => this["SURVEY_TYPE_FIELDS_ID"] = value; }
            public int SURVEY_TYPE_ID { get => GetValue<int>("SURVEY_TYPE_ID"); set => this["SURVEY_TYPE_ID"] = value; }
            public int SURVEY_GROUP_ID { get => GetValue<int>("SURVEY_GROUP_ID"); set => this["SURVEY_GROUP_ID"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public short FIELD_TYPE { get => GetValue<short>("FIELD_TYPE"); set => this["FIELD_TYPE"] = value; }
            public short DISPLAY_POSITION { get => GetValue<short>("DISPLAY_POSITION"); set => this["DISPLAY_POSITION"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
            /// <summary>
            /// Resolves through SURVEY_TYPE_ID to the loaded survey type; setting it copies that
            /// type's ID into this row, and null clears it to DBNull.
            /// </summary>
            public SURVEY_TYPERow SURVEY_TYPERow { get => ParentRow<SURVEY_TYPERow>("FK_SURVEY_TYPE_FIELDS_SURVEY_TYPE"); set => SetParentRow(value, Table.ParentRelations["FK_SURVEY_TYPE_FIELDS_SURVEY_TYPE"]); }
        }

        public partial class TAX_RATEDataTable : TypedDataTable<TAX_RATERow>
        {
            public TAX_RATEDataTable() : base("TAX_RATE") { }

            protected override void InitClass()
            {
                // Eight columns keyed by TAX_RATE_NO. The two rates are decimals, the three dates
                // bound the rate's use, and LOCATION_NO makes the row a child of LOCATION.
                Key(true, Column("TAX_RATE_NO", typeof(int)));
                Column("CODE", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("RATE_AMOUNT", typeof(decimal));
                Column("RATE_PERCENT", typeof(decimal));
                Column("VALID_FROM", typeof(DateTime));
                Column("VALID_TO", typeof(DateTime));
                Column("DELETE_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TAX_RATERow(builder);

            public DataColumn TAX_RATE_NOColumn => Columns["TAX_RATE_NO"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn RATE_AMOUNTColumn => Columns["RATE_AMOUNT"];
            public DataColumn RATE_PERCENTColumn => Columns["RATE_PERCENT"];
            public DataColumn VALID_FROMColumn => Columns["VALID_FROM"];
            public DataColumn VALID_TOColumn => Columns["VALID_TO"];
            public DataColumn DELETE_DATEColumn => Columns["DELETE_DATE"];

            public TAX_RATERow NewTAX_RATERow() => (TAX_RATERow)NewRow();
            /// <summary>
            /// Attaches a row built by NewTAX_RATERow; TAX_RATE_NO must be unique among the loaded
            /// rows for Rows.Add to accept it.
            /// </summary>
            public void AddTAX_RATERow(TAX_RATERow row) => Rows.Add(row);
            public TAX_RATERow FindByTAX_RATE_NO(int TAX_RATE_NO) => (TAX_RATERow)Rows.Find(new object[] { TAX_RATE_NO });
        }

        public partial class TAX_RATERow : TypedDataRow
        {
            internal TAX_RATERow(DataRowBuilder builder) : base(builder) { }

            public int TAX_RATE_NO { get => GetValue<int>("TAX_RATE_NO"); set => this["TAX_RATE_NO"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public decimal RATE_AMOUNT { get => GetValue<decimal>("RATE_AMOUNT"); set => this["RATE_AMOUNT"] = value; }
            public decimal RATE_PERCENT { get => GetValue<decimal>("RATE_PERCENT"); set => this["RATE_PERCENT"] = value; }
            public DateTime VALID_FROM { get => GetValue<DateTime>("VALID_FROM"); set => this["VALID_FROM"] = value; }
            public DateTime VALID_TO { get => GetValue<DateTime>("VALID_TO"); set => this["VALID_TO"] = value; }
            public DateTime DELETE_DATE { get => GetValue<DateTime>("DELETE_DATE"); set => this["DELETE_DATE"] = value; }
            /// <summary>
            /// LOCATION_NO, both rate columns and VALID_TO can each be cleared to DBNull.
            /// VALID_FROM cannot be cleared through this class, and DELETE_DATE can only be tested.
            /// </summary>
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsRATE_AMOUNTNull() => IsNull("RATE_AMOUNT");
            public void SetRATE_AMOUNTNull() => this["RATE_AMOUNT"] = Convert.DBNull;
            public bool IsRATE_PERCENTNull() => IsNull("RATE_PERCENT");
            public void SetRATE_PERCENTNull() => this["RATE_PERCENT"] = Convert.DBNull;
            public bool IsVALID_TONull() => IsNull("VALID_TO");
            public void SetVALID_TONull() => this["VALID_TO"] = Convert.DBNull;
            public bool IsDELETE_DATENull() => IsNull("DELETE_DATE");
            /// <summary>
            /// Follows FK_TAX_RATE_LOCATION from this rate's LOCATION_NO to the loaded LOCATION row
            /// with the same number. Setting it copies that location's number in, and null clears
            /// LOCATION_NO.
            /// </summary>
            public LOCATIONRow LOCATIONRow { get => ParentRow<LOCATIONRow>("FK_TAX_RATE_LOCATION"); set => SetParentRow(value, Table.ParentRelations["FK_TAX_RATE_LOCATION"]); }
        }

        public partial class TEMPLATESDataTable : TypedDataTable<TEMPLATESRow>
        {
            public TEMPLATESDataTable() : base("TEMPLATES") { }

            protected override void InitClass()
            {
                // Nine columns keyed by TEMPLATE_NO. AZURE_BLOB_ID is a Guid column that the
                // adapter sends as UniqueIdentifier, and LOCATION_NO is not linked to LOCATION by
                // any relation.
                Key(true, Column("TEMPLATE_NO", typeof(int)));
                Column("TEMPLATE_NAME", typeof(string));
                Column("TEMPLATE_TYPE", typeof(short));
                Column("WORD_NAME", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("WARNING_MESSAGE", typeof(string));
                Column("AutoSaveToDocuments", typeof(bool));
                Column("AutoSaveFormat", typeof(int));
                Column("AZURE_BLOB_ID", typeof(Guid));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TEMPLATESRow(builder);

            public DataColumn TEMPLATE_NOColumn => Columns["TEMPLATE_NO"];
            public DataColumn TEMPLATE_NAMEColumn => Columns["TEMPLATE_NAME"];
            public DataColumn TEMPLATE_TYPEColumn => Columns["TEMPLATE_TYPE"];
            public DataColumn WORD_NAMEColumn => Columns["WORD_NAME"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn WARNING_MESSAGEColumn => Columns["WARNING_MESSAGE"];
            public DataColumn AutoSaveToDocumentsColumn => Columns["AutoSaveToDocuments"];
            public DataColumn AutoSaveFormatColumn => Columns["AutoSaveFormat"];
            public DataColumn AZURE_BLOB_IDColumn => Columns["AZURE_BLOB_ID"];
            /// <summary>
            /// Returns null when no loaded template has that number.
            /// </summary>
            public TEMPLATESRow FindByTEMPLATE_NO(int TEMPLATE_NO) => (TEMPLATESRow)Rows.Find(new object[] { TEMPLATE_NO });
        }

        public partial class TEMPLATESRow : TypedDataRow, WordTemplating.ITemplateInfo
        {
            internal TEMPLATESRow(DataRowBuilder builder) : base(builder) { }

            public int TEMPLATE_NO { get => GetValue<int>("TEMPLATE_NO"); set => this["TEMPLATE_NO"] = value; }
            public string TEMPLATE_NAME { get => GetValue<string>("TEMPLATE_NAME"); set => this["TEMPLATE_NAME"] = value; }
            public short TEMPLATE_TYPE { get => GetValue<short>("TEMPLATE_TYPE"); set => this["TEMPLATE_TYPE"] = value; }
            public string WORD_NAME { get => GetValue<string>("WORD_NAME"); set => this["WORD_NAME"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public string WARNING_MESSAGE { get => GetValue<string>("WARNING_MESSAGE"); set => this["WARNING_MESSAGE"] = value; }
            public bool AutoSaveToDocuments { get => GetValue<bool>("AutoSaveToDocuments"); set => this["AutoSaveToDocuments"] = value; }
            public int AutoSaveFormat { get => GetValue<int>("AutoSaveFormat"); set => this["AutoSaveFormat"] = value; }
            /// <summary>
            /// Exposed as a non-nullable Guid; the ITemplateInfo view below turns an empty column
            /// into a null Guid? instead.
            /// </summary>
            public Guid AZURE_BLOB_ID { get => GetValue<Guid>("AZURE_BLOB_ID"); set => this["AZURE_BLOB_ID"] = value; }
            /// <summary>
            /// LOCATION_NO and AZURE_BLOB_ID can be tested and cleared, and AutoSaveFormat can only
            /// be tested.
            /// </summary>
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsAutoSaveFormatNull() => IsNull("AutoSaveFormat");
            public bool IsAZURE_BLOB_IDNull() => IsNull("AZURE_BLOB_ID");
            public void SetAZURE_BLOB_IDNull() => this["AZURE_BLOB_ID"] = Convert.DBNull;

            // The template as the Word templating reads it: from Azure blob storage when it has a blob id.
            Guid? WordTemplating.ITemplateInfo.AzureBlobId { get => IsAZURE_BLOB_IDNull() ? (Guid?)null : AZURE_BLOB_ID; set => this["AZURE_BLOB_ID"] = (object)value ?? DBNull.Value; }
            /// <summary>
            /// An explicit interface member, so it is reachable only through ITemplateInfo; it
            /// reads and writes WORD_NAME.
            /// </summary>
            string WordTemplating.ITemplateInfo.FileName { get => WORD_NAME; set => WORD_NAME = value; }
            /// <summary>
            /// Public, so it works on the row directly as well as wherever ITemplateInfo expects
            /// it; it reads and writes TEMPLATE_NAME.
            /// </summary>
            public string FriendlyName { get => TEMPLATE_NAME; set => TEMPLATE_NAME = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters
{
    public partial class ATTENDANCE_WARNING_LEVELTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads both columns sorted by LEVEL_NUMBER. There is no InitAdapter here, so no insert,
        /// update or delete commands are prepared.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT LEVEL_NUMBER, DESCRIPTION FROM ATTENDANCE_WARNING_LEVEL ORDER BY LEVEL_NUMBER"),
        };

        /// <summary>
        /// Fill loads command 0 into a table the caller owns, while GetData runs the same command
        /// into a table of the requested type and returns it.
        /// </summary>
        public virtual int Fill(SystemConfiguration.ATTENDANCE_WARNING_LEVELDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.ATTENDANCE_WARNING_LEVELDataTable GetData() => GetDataWith<SystemConfiguration.ATTENDANCE_WARNING_LEVELDataTable>(0);
    }

    public partial class BANK_ACCOUNTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 reads every account and command 1 only those of one company. Both sort by
        /// BANK_NAME, and the index passed to FillWith picks the entry in this array.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT BANK_NO, BANK_NAME, ACCOUNT_NO, TRUST, COMPANY_NO FROM BANK_ACCOUNT ORDER BY BANK_NAME"),
            Text("SELECT BANK_NO, BANK_NAME, ACCOUNT_NO, TRUST, COMPANY_NO FROM BANK_ACCOUNT WHERE COMPANY_NO = @COMPANY_NO ORDER BY BANK_NAME", P("@COMPANY_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Names the table, its key column BANK_NO and every column with its SQL type, in the order
        /// of the SELECT list. int goes to Int, short to SmallInt and string to NVarChar, matching
        /// BANK_ACCOUNTDataTable's column types.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "BANK_ACCOUNT", "BANK_NO", true,
            ("BANK_NO", SqlDbType.Int), ("BANK_NAME", SqlDbType.NVarChar), ("ACCOUNT_NO", SqlDbType.NVarChar), ("TRUST", SqlDbType.SmallInt), ("COMPANY_NO", SqlDbType.Int));

        public virtual int Fill(SystemConfiguration.BANK_ACCOUNTDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.BANK_ACCOUNTDataTable GetData() => GetDataWith<SystemConfiguration.BANK_ACCOUNTDataTable>(0);
        public virtual int FillByCompany(SystemConfiguration.BANK_ACCOUNTDataTable dataTable, int COMPANY_NO) => FillWith(1, dataTable, COMPANY_NO);
        /// <summary>
        /// All four Update overloads end in UpdateRows. The DataRow forms accept rows of any table,
        /// so only BANK_ACCOUNT rows belong in them.
        /// </summary>
        public virtual int Update(SystemConfiguration.BANK_ACCOUNTDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.BANK_ACCOUNT);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class CLASS_TYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads class types sorted by CLASS_TYPE_DESC rather than by key.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CLASS_TYPE_NO, CLASS_TYPE_DESC, STATUS FROM CLASS_TYPE ORDER BY CLASS_TYPE_DESC"),
        };

        /// <summary>
        /// Lists the three columns in SELECT order, with STATUS as SmallInt to match the short
        /// column.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "CLASS_TYPE", "CLASS_TYPE_NO", true,
            ("CLASS_TYPE_NO", SqlDbType.Int), ("CLASS_TYPE_DESC", SqlDbType.NVarChar), ("STATUS", SqlDbType.SmallInt));

        public virtual int Fill(SystemConfiguration.CLASS_TYPEDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.CLASS_TYPEDataTable GetData() => GetDataWith<SystemConfiguration.CLASS_TYPEDataTable>(0);
        public virtual int Update(SystemConfiguration.CLASS_TYPEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.CLASS_TYPE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class COMPANYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 reads every company and command 1 the one with the lowest COMPANY_NO. Both
        /// select the same eighteen columns in the same order as COMPANYDataTable declares them.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT COMPANY_NO, COMPANY_CODE, COMPANY_NAME, PROVIDER_CODE, PROVIDER_NAME, AVETMISS_ENABLE, AVETMISS_ORG_ID, AVETMISS_ORG_TYPE, AVETMISS_IS_RTO, AVETMISS_CONTACT_NAME, AVETMISS_EMAIL, AVETMISS_TEL, AVETMISS_FAX, AVETMISS_ADDR1, AVETMISS_ADDR2, AVETMISS_LOCALITY, AVETMISS_POSTCODE, AVETMISS_STATE FROM COMPANY ORDER BY COMPANY_NO"),
            Text("SELECT TOP 1 COMPANY_NO, COMPANY_CODE, COMPANY_NAME, PROVIDER_CODE, PROVIDER_NAME, AVETMISS_ENABLE, AVETMISS_ORG_ID, AVETMISS_ORG_TYPE, AVETMISS_IS_RTO, AVETMISS_CONTACT_NAME, AVETMISS_EMAIL, AVETMISS_TEL, AVETMISS_FAX, AVETMISS_ADDR1, AVETMISS_ADDR2, AVETMISS_LOCALITY, AVETMISS_POSTCODE, AVETMISS_STATE FROM COMPANY ORDER BY COMPANY_NO"),
        };

        /// <summary>
        /// Carries all eighteen columns. The two bool columns map to Bit and the two short columns
        /// to SmallInt, so a type change in InitClass needs the matching change here.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "COMPANY", "COMPANY_NO", true,
            ("COMPANY_NO", SqlDbType.Int), ("COMPANY_CODE", SqlDbType.NVarChar), ("COMPANY_NAME", SqlDbType.NVarChar), ("PROVIDER_CODE", SqlDbType.NVarChar), ("PROVIDER_NAME", SqlDbType.NVarChar), ("AVETMISS_ENABLE", SqlDbType.Bit), ("AVETMISS_ORG_ID", SqlDbType.NVarChar), ("AVETMISS_ORG_TYPE", SqlDbType.SmallInt), ("AVETMISS_IS_RTO", SqlDbType.Bit), ("AVETMISS_CONTACT_NAME", SqlDbType.NVarChar), ("AVETMISS_EMAIL", SqlDbType.NVarChar), ("AVETMISS_TEL", SqlDbType.NVarChar), ("AVETMISS_FAX", SqlDbType.NVarChar), ("AVETMISS_ADDR1", SqlDbType.NVarChar), ("AVETMISS_ADDR2", SqlDbType.NVarChar), ("AVETMISS_LOCALITY", SqlDbType.NVarChar), ("AVETMISS_POSTCODE", SqlDbType.NVarChar), ("AVETMISS_STATE", SqlDbType.SmallInt));

        public virtual int Fill(SystemConfiguration.COMPANYDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.COMPANYDataTable GetData() => GetDataWith<SystemConfiguration.COMPANYDataTable>(0);
        /// <summary>
        /// Runs command 1. With companies numbered 5 and 2 it loads only company 2, the first row
        /// by COMPANY_NO.
        /// </summary>
        public virtual int FillFirst(SystemConfiguration.COMPANYDataTable dataTable) => FillWith(1, dataTable);
        public virtual int Update(SystemConfiguration.COMPANYDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.COMPANY);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class COUNTRYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads countries sorted by name. FK_COUNTRY_REGION only resolves if REGION is filled into
        /// the same dataset, which this query does not do.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT COUNTRY_NO, COUNTRY_NAME, REGION_NO FROM COUNTRY ORDER BY COUNTRY_NAME"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "COUNTRY", "COUNTRY_NO", true,
            ("COUNTRY_NO", SqlDbType.Int), ("COUNTRY_NAME", SqlDbType.NVarChar), ("REGION_NO", SqlDbType.Int));

        public virtual int Fill(SystemConfiguration.COUNTRYDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.COUNTRYDataTable GetData() => GetDataWith<SystemConfiguration.COUNTRYDataTable>(0);
        public virtual int Update(SystemConfiguration.COUNTRYDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.COUNTRY);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class FEE_CATEGORYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads fee categories sorted by NAME; QueriesTableAdapter.P_GET_FEE_CATEGORY_COUNT takes
        /// the same FEE_CATEGORY_ID.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FEE_CATEGORY_ID, NAME, EARN_OPTION, EARN_PAID FROM FEE_CATEGORY ORDER BY NAME"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "FEE_CATEGORY", "FEE_CATEGORY_ID", true,
            ("FEE_CATEGORY_ID", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("EARN_OPTION", SqlDbType.SmallInt), ("EARN_PAID", SqlDbType.SmallInt));

        public virtual int Fill(SystemConfiguration.FEE_CATEGORYDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.FEE_CATEGORYDataTable GetData() => GetDataWith<SystemConfiguration.FEE_CATEGORYDataTable>(0);
        public virtual int Update(SystemConfiguration.FEE_CATEGORYDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.FEE_CATEGORY);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class HOLIDAYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads every holiday sorted by FROM_DATE, with no date or DELETE_DATE filter.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT HOLIDAY_NO, NAME, FROM_DATE, TO_DATE, OPTION_NO, CRT_NO, USER_NO, CREATE_DATE, DELETE_DATE FROM HOLIDAY ORDER BY FROM_DATE"),
        };

        /// <summary>
        /// The four DateTime columns map to DateTime and the option to SmallInt, in the same order
        /// as HOLIDAYDataTable's columns.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "HOLIDAY", "HOLIDAY_NO", true,
            ("HOLIDAY_NO", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("FROM_DATE", SqlDbType.DateTime), ("TO_DATE", SqlDbType.DateTime), ("OPTION_NO", SqlDbType.SmallInt), ("CRT_NO", SqlDbType.Int), ("USER_NO", SqlDbType.Int), ("CREATE_DATE", SqlDbType.DateTime), ("DELETE_DATE", SqlDbType.DateTime));

        public virtual int Fill(SystemConfiguration.HOLIDAYDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.HOLIDAYDataTable GetData() => GetDataWith<SystemConfiguration.HOLIDAYDataTable>(0);
        public virtual int Update(SystemConfiguration.HOLIDAYDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.HOLIDAY);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class LANGUAGETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads languages sorted by LANGUAGE_DESC.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT LANGUAGE_NO, LANGUAGE_DESC FROM LANGUAGE ORDER BY LANGUAGE_DESC"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "LANGUAGE", "LANGUAGE_NO", true,
            ("LANGUAGE_NO", SqlDbType.Int), ("LANGUAGE_DESC", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfiguration.LANGUAGEDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.LANGUAGEDataTable GetData() => GetDataWith<SystemConfiguration.LANGUAGEDataTable>(0);
        public virtual int Update(SystemConfiguration.LANGUAGEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.LANGUAGE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class LOCATIONTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 reads every location sorted by name, while command 1 takes the single row with
        /// the lowest LOCATION_NO.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT LOCATION_NO, LOCATION_CODE, LOCATION_NAME, AVETMISS_LOCALITY, AVETMISS_POSTCODE, AVETMISS_STATE, AVETMISS_COUNTRY, TimeZoneId, LANVAVIA_DeliverySiteCode FROM LOCATION ORDER BY LOCATION_NAME"),
            Text("SELECT TOP 1 LOCATION_NO, LOCATION_CODE, LOCATION_NAME, AVETMISS_LOCALITY, AVETMISS_POSTCODE, AVETMISS_STATE, AVETMISS_COUNTRY, TimeZoneId, LANVAVIA_DeliverySiteCode FROM LOCATION ORDER BY LOCATION_NO"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "LOCATION", "LOCATION_NO", true,
            ("LOCATION_NO", SqlDbType.Int), ("LOCATION_CODE", SqlDbType.NVarChar), ("LOCATION_NAME", SqlDbType.NVarChar), ("AVETMISS_LOCALITY", SqlDbType.NVarChar), ("AVETMISS_POSTCODE", SqlDbType.NVarChar), ("AVETMISS_STATE", SqlDbType.SmallInt), ("AVETMISS_COUNTRY", SqlDbType.NVarChar), ("TimeZoneId", SqlDbType.NVarChar), ("LANVAVIA_DeliverySiteCode", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfiguration.LOCATIONDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.LOCATIONDataTable GetData() => GetDataWith<SystemConfiguration.LOCATIONDataTable>(0);
        /// <summary>
        /// Runs command 1. With locations 3 "Alpha" and 1 "Zeta", Fill puts Alpha first, but
        /// FillSingle loads only Zeta, because number 1 is lowest.
        /// </summary>
        public virtual int FillSingle(SystemConfiguration.LOCATIONDataTable dataTable) => FillWith(1, dataTable);
        public virtual int Update(SystemConfiguration.LOCATIONDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.LOCATION);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class LOOKUP_CODETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Sorts by LOOKUP_TYPE_NO and then NAME, so rows sharing a type arrive together and
        /// alphabetically within it.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT LOOKUP_CODE_NO, LOOKUP_TYPE_NO, NAME, CREATE_DATE, DELETE_DATE FROM LOOKUP_CODE ORDER BY LOOKUP_TYPE_NO, NAME"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "LOOKUP_CODE", "LOOKUP_CODE_NO", true,
            ("LOOKUP_CODE_NO", SqlDbType.Int), ("LOOKUP_TYPE_NO", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("CREATE_DATE", SqlDbType.DateTime), ("DELETE_DATE", SqlDbType.DateTime));

        public virtual int Fill(SystemConfiguration.LOOKUP_CODEDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.LOOKUP_CODEDataTable GetData() => GetDataWith<SystemConfiguration.LOOKUP_CODEDataTable>(0);
        public virtual int Update(SystemConfiguration.LOOKUP_CODEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.LOOKUP_CODE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class MARKETING_MANAGERTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads managers sorted by NAME; whether one is in use is asked through
        /// QueriesTableAdapter.P_IS_MARKETING_MANAGER_IN_USE.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT MARKETING_MANAGER_ID, NAME FROM MARKETING_MANAGER ORDER BY NAME"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "MARKETING_MANAGER", "MARKETING_MANAGER_ID", true,
            ("MARKETING_MANAGER_ID", SqlDbType.Int), ("NAME", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfiguration.MARKETING_MANAGERDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.MARKETING_MANAGERDataTable GetData() => GetDataWith<SystemConfiguration.MARKETING_MANAGERDataTable>(0);
        public virtual int Update(SystemConfiguration.MARKETING_MANAGERDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.MARKETING_MANAGER);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class REGIONTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads regions sorted by name; filling this table is what lets COUNTRYRow.REGIONRow
        /// resolve.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT REGION_NO, REGION_NAME FROM REGION ORDER BY REGION_NAME"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "REGION", "REGION_NO", true,
            ("REGION_NO", SqlDbType.Int), ("REGION_NAME", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfiguration.REGIONDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.REGIONDataTable GetData() => GetDataWith<SystemConfiguration.REGIONDataTable>(0);
        public virtual int Update(SystemConfiguration.REGIONDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.REGION);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class RESULT_GRP_CODESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Sorts codes by group and then by code. The RESULT_GROUPRow links need RESULT_GROUP rows
        /// in the same dataset, and no adapter here loads that table.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT GRP_CODE_NO, RESULT_GROUP_NO, RESULT_CODE, RESULT_DESC FROM RESULT_GRP_CODES ORDER BY RESULT_GROUP_NO, RESULT_CODE"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "RESULT_GRP_CODES", "GRP_CODE_NO", true,
            ("GRP_CODE_NO", SqlDbType.Int), ("RESULT_GROUP_NO", SqlDbType.Int), ("RESULT_CODE", SqlDbType.NVarChar), ("RESULT_DESC", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfiguration.RESULT_GRP_CODESDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.RESULT_GRP_CODESDataTable GetData() => GetDataWith<SystemConfiguration.RESULT_GRP_CODESDataTable>(0);
        public virtual int Update(SystemConfiguration.RESULT_GRP_CODESDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.RESULT_GRP_CODES);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class RESULT_TYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads result types sorted by DESCRIPTION; QueriesTableAdapter.P_IS_RESULT_TYPE_IN_USE
        /// checks one ID.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT RESULT_TYPE_ID, DESCRIPTION FROM RESULT_TYPE ORDER BY DESCRIPTION"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "RESULT_TYPE", "RESULT_TYPE_ID", true,
            ("RESULT_TYPE_ID", SqlDbType.Int), ("DESCRIPTION", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfiguration.RESULT_TYPEDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.RESULT_TYPEDataTable GetData() => GetDataWith<SystemConfiguration.RESULT_TYPEDataTable>(0);
        public virtual int Update(SystemConfiguration.RESULT_TYPEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.RESULT_TYPE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class RESULT_TYPE_FIELDSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Sorts by RESULT_TYPE_ID and then DISPLAY_POSITION. Fields of type 1 at positions 2 and 1
        /// therefore come back as position 1, then 2, before any field of type 2.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT RESULT_TYPE_FIELDS_ID, RESULT_TYPE_ID, RESULT_GROUP_NO, NAME, FIELD_TYPE, DISPLAY_POSITION FROM RESULT_TYPE_FIELDS ORDER BY RESULT_TYPE_ID, DISPLAY_POSITION"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "RESULT_TYPE_FIELDS", "RESULT_TYPE_FIELDS_ID", true,
            ("RESULT_TYPE_FIELDS_ID", SqlDbType.Int), ("RESULT_TYPE_ID", SqlDbType.Int), ("RESULT_GROUP_NO", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("FIELD_TYPE", SqlDbType.SmallInt), ("DISPLAY_POSITION", SqlDbType.SmallInt));

        public virtual int Fill(SystemConfiguration.RESULT_TYPE_FIELDSDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.RESULT_TYPE_FIELDSDataTable GetData() => GetDataWith<SystemConfiguration.RESULT_TYPE_FIELDSDataTable>(0);
        public virtual int Update(SystemConfiguration.RESULT_TYPE_FIELDSDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.RESULT_TYPE_FIELDS);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class SURVEY_GROUPTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads survey groups sorted by DESCRIPTION.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT SURVEY_GROUP_ID, DESCRIPTION FROM SURVEY_GROUP ORDER BY DESCRIPTION"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "SURVEY_GROUP", "SURVEY_GROUP_ID", true,
            ("SURVEY_GROUP_ID", SqlDbType.Int), ("DESCRIPTION", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfiguration.SURVEY_GROUPDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.SURVEY_GROUPDataTable GetData() => GetDataWith<SystemConfiguration.SURVEY_GROUPDataTable>(0);
        public virtual int Update(SystemConfiguration.SURVEY_GROUPDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.SURVEY_GROUP);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class SURVEY_GROUP_VALUESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Sorts values by their group and then DESCRIPTION, and reads CODE, which the row returns
        /// as null when empty.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT SURVEY_GROUP_VALUE_ID, SURVEY_GROUP_ID, DESCRIPTION, CODE FROM SURVEY_GROUP_VALUES ORDER BY SURVEY_GROUP_ID, DESCRIPTION"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "SURVEY_GROUP_VALUES", "SURVEY_GROUP_VALUE_ID", true,
            ("SURVEY_GROUP_VALUE_ID", SqlDbType.Int), ("SURVEY_GROUP_ID", SqlDbType.Int), ("DESCRIPTION", SqlDbType.NVarChar), ("CODE", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfiguration.SURVEY_GROUP_VALUESDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.SURVEY_GROUP_VALUESDataTable GetData() => GetDataWith<SystemConfiguration.SURVEY_GROUP_VALUESDataTable>(0);
        public virtual int Update(SystemConfiguration.SURVEY_GROUP_VALUESDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.SURVEY_GROUP_VALUES);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class SURVEY_TYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads survey types sorted by DESCRIPTION; QueriesTableAdapter.P_IS_SURVEY_TYPE_IN_USE
        /// checks one ID.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT SURVEY_TYPE_ID, DESCRIPTION FROM SURVEY_TYPE ORDER BY DESCRIPTION"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "SURVEY_TYPE", "SURVEY_TYPE_ID", true,
            ("SURVEY_TYPE_ID", SqlDbType.Int), ("DESCRIPTION", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfiguration.SURVEY_TYPEDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.SURVEY_TYPEDataTable GetData() => GetDataWith<SystemConfiguration.SURVEY_TYPEDataTable>(0);
        public virtual int Update(SystemConfiguration.SURVEY_TYPEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.SURVEY_TYPE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class SURVEY_TYPE_FIELDSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Sorts by SURVEY_TYPE_ID and then DISPLAY_POSITION, the same scheme as
        /// RESULT_TYPE_FIELDS.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT SURVEY_TYPE_FIELDS_ID, SURVEY_TYPE_ID, SURVEY_GROUP_ID, NAME, FIELD_TYPE, DISPLAY_POSITION FROM SURVEY_TYPE_FIELDS ORDER BY SURVEY_TYPE_ID, DISPLAY_POSITION"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "SURVEY_TYPE_FIELDS", "SURVEY_TYPE_FIELDS_ID", true,
            ("SURVEY_TYPE_FIELDS_ID", SqlDbType.Int), ("SURVEY_TYPE_ID", SqlDbType.Int), ("SURVEY_GROUP_ID", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("FIELD_TYPE", SqlDbType.SmallInt), ("DISPLAY_POSITION", SqlDbType.SmallInt));

        public virtual int Fill(SystemConfiguration.SURVEY_TYPE_FIELDSDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.SURVEY_TYPE_FIELDSDataTable GetData() => GetDataWith<SystemConfiguration.SURVEY_TYPE_FIELDSDataTable>(0);
        public virtual int Update(SystemConfiguration.SURVEY_TYPE_FIELDSDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.SURVEY_TYPE_FIELDS);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class TAX_RATETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads every tax rate sorted by CODE, with no filter on VALID_FROM, VALID_TO or
        /// DELETE_DATE, so choosing the current rate is left to code using the table.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TAX_RATE_NO, CODE, LOCATION_NO, RATE_AMOUNT, RATE_PERCENT, VALID_FROM, VALID_TO, DELETE_DATE FROM TAX_RATE ORDER BY CODE"),
        };

        /// <summary>
        /// Both rates go as Decimal and the three dates as DateTime, matching the decimal and
        /// DateTime columns of TAX_RATEDataTable.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "TAX_RATE", "TAX_RATE_NO", true,
            ("TAX_RATE_NO", SqlDbType.Int), ("CODE", SqlDbType.NVarChar), ("LOCATION_NO", SqlDbType.Int), ("RATE_AMOUNT", SqlDbType.Decimal), ("RATE_PERCENT", SqlDbType.Decimal), ("VALID_FROM", SqlDbType.DateTime), ("VALID_TO", SqlDbType.DateTime), ("DELETE_DATE", SqlDbType.DateTime));

        public virtual int Fill(SystemConfiguration.TAX_RATEDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.TAX_RATEDataTable GetData() => GetDataWith<SystemConfiguration.TAX_RATEDataTable>(0);
        public virtual int Update(SystemConfiguration.TAX_RATEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.TAX_RATE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class TEMPLATESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads every template sorted by TEMPLATE_NAME, including AZURE_BLOB_ID, which the
        /// ITemplateInfo view reads.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TEMPLATE_NO, TEMPLATE_NAME, TEMPLATE_TYPE, WORD_NAME, LOCATION_NO, WARNING_MESSAGE, AutoSaveToDocuments, AutoSaveFormat, AZURE_BLOB_ID FROM TEMPLATES ORDER BY TEMPLATE_NAME"),
        };

        /// <summary>
        /// AZURE_BLOB_ID maps to UniqueIdentifier for the Guid column and AutoSaveToDocuments to
        /// Bit for the bool.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "TEMPLATES", "TEMPLATE_NO", true,
            ("TEMPLATE_NO", SqlDbType.Int), ("TEMPLATE_NAME", SqlDbType.NVarChar), ("TEMPLATE_TYPE", SqlDbType.SmallInt), ("WORD_NAME", SqlDbType.NVarChar), ("LOCATION_NO", SqlDbType.Int), ("WARNING_MESSAGE", SqlDbType.NVarChar), ("AutoSaveToDocuments", SqlDbType.Bit), ("AutoSaveFormat", SqlDbType.Int), ("AZURE_BLOB_ID", SqlDbType.UniqueIdentifier));

        public virtual int Fill(SystemConfiguration.TEMPLATESDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfiguration.TEMPLATESDataTable GetData() => GetDataWith<SystemConfiguration.TEMPLATESDataTable>(0);
        public virtual int Update(SystemConfiguration.TEMPLATESDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfiguration dataSet) => UpdateRows(dataSet.TEMPLATES);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Eight stored procedures, each taking one nullable int ID. Each method below passes its
        /// position in this array to Scalar, so the order here fixes which procedure each method
        /// runs.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_BED_CATEGORY_COUNT", P("@LOOKUP_CODE_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_CUSTOMER_CATEGORY_COUNT", P("@LOOKUP_CODE_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_DIARY_CATEGORY_COUNT", P("@LOOKUP_CODE_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_FEE_CATEGORY_COUNT", P("@FEE_CATEGORY_ID", SqlDbType.Int)),
            Procedure("dbo.P_GET_VISA_CATEGORY_COUNT", P("@LOOKUP_CODE_NO", SqlDbType.Int)),
            Procedure("dbo.P_IS_MARKETING_MANAGER_IN_USE", P("@MARKETING_MANAGER_ID", SqlDbType.Int)),
            Procedure("dbo.P_IS_RESULT_TYPE_IN_USE", P("@RESULT_TYPE_ID", SqlDbType.Int)),
            Procedure("dbo.P_IS_SURVEY_TYPE_IN_USE", P("@SURVEY_TYPE_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// The five count methods unbox Scalar's result with an int cast, which needs a boxed int;
        /// a null, DBNull or long result throws instead of returning a count.
        /// </summary>
        public virtual int P_GET_BED_CATEGORY_COUNT(int? LOOKUP_CODE_NO) => (int)Scalar(0, LOOKUP_CODE_NO);
        public virtual int P_GET_CUSTOMER_CATEGORY_COUNT(int? LOOKUP_CODE_NO) => (int)Scalar(1, LOOKUP_CODE_NO);
        public virtual int P_GET_DIARY_CATEGORY_COUNT(int? LOOKUP_CODE_NO) => (int)Scalar(2, LOOKUP_CODE_NO);
        public virtual int P_GET_FEE_CATEGORY_COUNT(int? FEE_CATEGORY_ID) => (int)Scalar(3, FEE_CATEGORY_ID);
        public virtual int P_GET_VISA_CATEGORY_COUNT(int? LOOKUP_CODE_NO) => (int)Scalar(4, LOOKUP_CODE_NO);
        /// <summary>
        /// The three in-use checks return Scalar's object unchanged, leaving its type and meaning
        /// to the caller.
        /// </summary>
        public virtual object P_IS_MARKETING_MANAGER_IN_USE(int? MARKETING_MANAGER_ID) => Scalar(5, MARKETING_MANAGER_ID);
        public virtual object P_IS_RESULT_TYPE_IN_USE(int? RESULT_TYPE_ID) => Scalar(6, RESULT_TYPE_ID);
        public virtual object P_IS_SURVEY_TYPE_IN_USE(int? SURVEY_TYPE_ID) => Scalar(7, SURVEY_TYPE_ID);
    }
}
