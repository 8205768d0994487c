/*
 * Holds one course's editing data in a typed dataset: the COURSE row, its module links and module
 * sessions, course types, a PRODUCT row with its tax rates and auto-included products, and the tax
 * type list. Each nested table declares its columns in InitClass and exposes typed rows whose
 * properties read and write those columns by name. The adapters in the second namespace fill each
 * table from SQL filtered by COURSE_NO, CourseId or PRODUCT_NO, or load whole lookup lists.
 * Adapters that define InitAdapter also offer Update overloads that write rows back, and
 * QueriesTableAdapter runs dbo.P_APPLY_COURSE_MODULES for one course.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class CourseDetail : TypedDataSet
    {
        /// <summary>
        /// The ten tables go to the base constructor first; the Relate calls after it reach columns
        /// through the table properties below, which look tables up by name, so they depend on
        /// those tables already being in the set under these names.
        /// </summary>
        public CourseDetail() : base("CourseDetail",
            new COURSEDataTable(),
            new COURSE_COURSE_MODULESDataTable(),
            new COURSE_MODULESDataTable(),
            new CRSE_TYPEDataTable(),
            new ModuleCourse_ModuleSessionsDataTable(),
            new ModuleSessionDataTable(),
            new PRODUCTDataTable(),
            new PRODUCT_TAX_RATEDataTable(),
            new ProductAutoIncludeDataTable(),
            new TAXTYPEDataTable())
        {
            // PRODUCTRow.CRSE_TYPERow reads this relation from PRODUCT's ParentRelations by this
            // exact name, so CRSE_TYPE.CRT_NO is the parent side and PRODUCT.CRT_NO the child;
            // renaming the string here without changing it there breaks that property.
            Relate("FK_PRODUCT_CRSE_TYPE", CRSE_TYPE.CRT_NOColumn, PRODUCT.CRT_NOColumn);
            Relate("FK_ModuleCourse_ModuleSessions_ModuleSession", ModuleSession.IdColumn, ModuleCourse_ModuleSessions.ModuleSessionIdColumn);
            // The link table ModuleCourse_ModuleSessions is tied to both ModuleSession (through
            // ModuleSessionId) and COURSE (through CourseId) by the two calls above and this one.
            Relate("FK_ModuleCourse_ModuleSessions_COURSE", COURSE.COURSE_NOColumn, ModuleCourse_ModuleSessions.CourseIdColumn);
        }

        /// <summary>
        /// Each property casts a lookup by table name; the string must match the name that table
        /// passes to its base constructor, because DataTableCollection yields null for an unknown
        /// name and the cast hands that null to the caller.
        /// </summary>
        public COURSEDataTable COURSE => (COURSEDataTable)Tables["COURSE"];
        public COURSE_COURSE_MODULESDataTable COURSE_COURSE_MODULES => (COURSE_COURSE_MODULESDataTable)Tables["COURSE_COURSE_MODULES"];
        public COURSE_MODULESDataTable COURSE_MODULES => (COURSE_MODULESDataTable)Tables["COURSE_MODULES"];
        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public ModuleCourse_ModuleSessionsDataTable ModuleCourse_ModuleSessions => (ModuleCourse_ModuleSessionsDataTable)Tables["ModuleCourse_ModuleSessions"];
        public ModuleSessionDataTable ModuleSession => (ModuleSessionDataTable)Tables["ModuleSession"];
        public PRODUCTDataTable PRODUCT => (PRODUCTDataTable)Tables["PRODUCT"];
        public PRODUCT_TAX_RATEDataTable PRODUCT_TAX_RATE => (PRODUCT_TAX_RATEDataTable)Tables["PRODUCT_TAX_RATE"];
        public ProductAutoIncludeDataTable ProductAutoInclude => (ProductAutoIncludeDataTable)Tables["ProductAutoInclude"];
        public TAXTYPEDataTable TAXTYPE => (TAXTYPEDataTable)Tables["TAXTYPE"];

        public partial class COURSEDataTable : TypedDataTable<COURSERow>
        {
            /// <summary>
            /// "COURSE" is the name the COURSE property above and COURSETableAdapter's
            /// Update(CourseDetail) overload rely on to find this table.
            /// </summary>
            public COURSEDataTable() : base("COURSE") { }

            /// <summary>
            /// Columns are declared here in the same order as the SELECT list and the TableCommands
            /// list in COURSETableAdapter; keeping the three in step is what lets a column be added
            /// safely.
            /// </summary>
            protected override void InitClass()
            {
                // Column returns the new DataColumn, so the key is set in the same statement as
                // its column. Key receives true only here and for PRODUCT's PRODUCT_NO, and those
                // are the same two tables whose adapters pass true to TableCommands.
                Key(true, Column("COURSE_NO", typeof(int)));
                Column("PRODUCT_NO", typeof(int));
                Column("COURSE_LEN", typeof(int));
                Column("MAXIMUM_LEN", typeof(short));
                Column("WEEK_FLAG", typeof(short));
                Column("HRS_WEEK", typeof(decimal));
                Column("MODULE_COUNT", typeof(int));
                Column("MODULE_MINUTES", typeof(int));
                Column("AVETMISS_VET_FLAG", typeof(bool));
                Column("CRICOS_CODE", typeof(string));
                Column("CRICOS_NAME", typeof(string));
                Column("CLASS_1_YN", typeof(bool));
                Column("CLASS_2_YN", typeof(bool));
                Column("CLASS_3_YN", typeof(bool));
                Column("CLASS_4_YN", typeof(bool));
                Column("CLASS_5_YN", typeof(bool));
                Column("CLASS_6_YN", typeof(bool));
                Column("CLASS_7_YN", typeof(bool));
                Column("CLASS_8_YN", typeof(bool));
                Column("RATE_OPTION_NO", typeof(short));
                Column("NOTES", typeof(string));
                Column("AVETMISS_ANZSCO", typeof(int));
                Column("AVETMISS_QUAL_CRS_FIELD_OF_ED", typeof(short));
                Column("AVETMISS_QUAL_CRS_ID", typeof(string));
                Column("AVETMISS_QUAL_CRS_LEVEL_OF_ED", typeof(short));
                Column("AVETMISS_QUAL_CRS_RECOGNITION", typeof(short));
            }

            /// <summary>
            /// Overriding NewRowFromBuilder is what makes NewRow produce COURSERow instances, which
            /// the cast in NewCOURSERow depends on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COURSERow(builder);

            /// <summary>
            /// Each accessor looks its column up by name on every call instead of holding a
            /// reference, so it returns null if the column name in InitClass is changed without
            /// changing it here.
            /// </summary>
            public DataColumn COURSE_NOColumn => Columns["COURSE_NO"];
            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn COURSE_LENColumn => Columns["COURSE_LEN"];
            public DataColumn MAXIMUM_LENColumn => Columns["MAXIMUM_LEN"];
            public DataColumn WEEK_FLAGColumn => Columns["WEEK_FLAG"];
            public DataColumn HRS_WEEKColumn => Columns["HRS_WEEK"];
            public DataColumn MODULE_COUNTColumn => Columns["MODULE_COUNT"];
            public DataColumn MODULE_MINUTESColumn => Columns["MODULE_MINUTES"];
            public DataColumn AVETMISS_VET_FLAGColumn => Columns["AVETMISS_VET_FLAG"];
            public DataColumn CRICOS_CODEColumn => Columns["CRICOS_CODE"];
            public DataColumn CRICOS_NAMEColumn => Columns["CRICOS_NAME"];
            public DataColumn CLASS_1_YNColumn => Columns["CLASS_1_YN"];
            public DataColumn CLASS_2_YNColumn => Columns["CLASS_2_YN"];
            public DataColumn CLASS_3_YNColumn => Columns["CLASS_3_YN"];
            public DataColumn CLASS_4_YNColumn => Columns["CLASS_4_YN"];
            public DataColumn CLASS_5_YNColumn => Columns["CLASS_5_YN"];
            public DataColumn CLASS_6_YNColumn => Columns["CLASS_6_YN"];
            public DataColumn CLASS_7_YNColumn => Columns["CLASS_7_YN"];
            public DataColumn CLASS_8_YNColumn => Columns["CLASS_8_YN"];
            public DataColumn RATE_OPTION_NOColumn => Columns["RATE_OPTION_NO"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn AVETMISS_ANZSCOColumn => Columns["AVETMISS_ANZSCO"];
            public DataColumn AVETMISS_QUAL_CRS_FIELD_OF_EDColumn => Columns["AVETMISS_QUAL_CRS_FIELD_OF_ED"];
            public DataColumn AVETMISS_QUAL_CRS_IDColumn => Columns["AVETMISS_QUAL_CRS_ID"];
            public DataColumn AVETMISS_QUAL_CRS_LEVEL_OF_EDColumn => Columns["AVETMISS_QUAL_CRS_LEVEL_OF_ED"];
            public DataColumn AVETMISS_QUAL_CRS_RECOGNITIONColumn => Columns["AVETMISS_QUAL_CRS_RECOGNITION"];

            /// <summary>
            /// NewCOURSERow creates a detached row with this table's schema; it becomes part of the
            /// table only when passed to AddCOURSERow, where Rows.Add applies whatever constraints
            /// the table carries.
            /// </summary>
            public COURSERow NewCOURSERow() => (COURSERow)NewRow();
            public void AddCOURSERow(COURSERow row) => Rows.Add(row);
        }

        public partial class COURSERow : TypedDataRow
        {
            internal COURSERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter names the same CLR type that InitClass gave the column, for example int
            /// for COURSE_LEN but short for MAXIMUM_LEN and WEEK_FLAG, and each setter writes
            /// through the row's string indexer.
            /// </summary>
            public int COURSE_NO { get => GetValue<int>("COURSE_NO"); set => this["COURSE_NO"] = value; }
            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public int COURSE_LEN { get => GetValue<int>("COURSE_LEN"); set => this["COURSE_LEN"] = value; }
            public short MAXIMUM_LEN { get => GetValue<short>("MAXIMUM_LEN"); set => this["MAXIMUM_LEN"] = value; }
            public short WEEK_FLAG { get => GetValue<short>("WEEK_FLAG"); set => this["WEEK_FLAG"] = value; }
            public decimal HRS_WEEK { get => GetValue<decimal>("HRS_WEEK"); set => this["HRS_WEEK"] = value; }
            public int MODULE_COUNT { get => GetValue<int>("MODULE_COUNT"); set => this["MODULE_COUNT"] = value; }
            public int MODULE_MINUTES { get => GetValue<int>("MODULE_MINUTES"); set => this["MODULE_MINUTES"] = value; }
            public bool AVETMISS_VET_FLAG { get => GetValue<bool>("AVETMISS_VET_FLAG"); set => this["AVETMISS_VET_FLAG"] = value; }
            public string CRICOS_CODE { get => GetValue<string>("CRICOS_CODE"); set => this["CRICOS_CODE"] = value; }
            public string CRICOS_NAME { get => GetValue<string>("CRICOS_NAME"); set => this["CRICOS_NAME"] = value; }
            public bool CLASS_1_YN { get => GetValue<bool>("CLASS_1_YN"); set => this["CLASS_1_YN"] = value; }
            public bool CLASS_2_YN { get => GetValue<bool>("CLASS_2_YN"); set => this["CLASS_2_YN"] = value; }
            public bool CLASS_3_YN { get => GetValue<bool>("CLASS_3_YN"); set => this["CLASS_3_YN"] = value; }
            public bool CLASS_4_YN { get => GetValue<bool>("CLASS_4_YN"); set => this["CLASS_4_YN"] = value; }
            public bool CLASS_5_YN { get => GetValue<bool>("CLASS_5_YN"); set => this["CLASS_5_YN"] = value; }
            public bool CLASS_6_YN { get => GetValue<bool>("CLASS_6_YN"); set => this["CLASS_6_YN"] = value; }
            public bool CLASS_7_YN { get => GetValue<bool>("CLASS_7_YN"); set => this["CLASS_7_YN"] = value; }
            public bool CLASS_8_YN { get => GetValue<bool>("CLASS_8_YN"); set => this["CLASS_8_YN"] = value; }
            public short RATE_OPTION_NO { get => GetValue<short>("RATE_OPTION_NO"); set => this["RATE_OPTION_NO"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public int AVETMISS_ANZSCO { get => GetValue<int>("AVETMISS_ANZSCO"); set => this["AVETMISS_ANZSCO"] = value; }
            public short AVETMISS_QUAL_CRS_FIELD_OF_ED { get => GetValue<short>("AVETMISS_QUAL_CRS_FIELD_OF_ED"); set => this["AVETMISS_QUAL_CRS_FIELD_OF_ED"] = value; }
            public string AVETMISS_QUAL_CRS_ID { get => GetValue<string>("AVETMISS_QUAL_CRS_ID"); set => this["AVETMISS_QUAL_CRS_ID"] = value; }
            public short AVETMISS_QUAL_CRS_LEVEL_OF_ED { get => GetValue<short>("AVETMISS_QUAL_CRS_LEVEL_OF_ED"); set => this["AVETMISS_QUAL_CRS_LEVEL_OF_ED"] = value; }
            public short AVETMISS_QUAL_CRS_RECOGNITION { get => GetValue<short>("AVETMISS_QUAL_CRS_RECOGNITION"); set => this["AVETMISS_QUAL_CRS_RECOGNITION"] = value; }
            /// <summary>
            /// DataRow.IsNull reports whether the column holds DBNull; callers can test it before
            /// reading the matching typed property.
            /// </summary>
            public bool IsCOURSE_NONull() => IsNull("COURSE_NO");
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            /// <summary>
            /// Writing Convert.DBNull, which is DBNull.Value, empties the column; the typed setter
            /// cannot do this because its parameter is a non-nullable int.
            /// </summary>
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsMAXIMUM_LENNull() => IsNull("MAXIMUM_LEN");
            public void SetMAXIMUM_LENNull() => this["MAXIMUM_LEN"] = Convert.DBNull;
            public bool IsHRS_WEEKNull() => IsNull("HRS_WEEK");
            public void SetHRS_WEEKNull() => this["HRS_WEEK"] = Convert.DBNull;
            public bool IsMODULE_COUNTNull() => IsNull("MODULE_COUNT");
            public void SetMODULE_COUNTNull() => this["MODULE_COUNT"] = Convert.DBNull;
            public void SetMODULE_MINUTESNull() => this["MODULE_MINUTES"] = Convert.DBNull;
        }

        public partial class COURSE_COURSE_MODULESDataTable : TypedDataTable<COURSE_COURSE_MODULESRow>
        {
            public COURSE_COURSE_MODULESDataTable() : base("COURSE_COURSE_MODULES") { }

            protected override void InitClass()
            {
                // CODE, NAME and HOURS in this table are filled by the adapter's join with
                // COURSE_MODULES, not stored in the link table itself.
                Column("COURSE_NO", typeof(int));
                Column("COURSE_MODULE_ID", typeof(int));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
                Column("HOURS", typeof(decimal));
                // Key comes after both Column calls because it fetches the columns back through
                // Columns[...], which returns null for a name not yet added; COURSE_NO and
                // COURSE_MODULE_ID together identify a row.
                Key(false, Columns["COURSE_NO"], Columns["COURSE_MODULE_ID"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COURSE_COURSE_MODULESRow(builder);

            public DataColumn COURSE_NOColumn => Columns["COURSE_NO"];
            public DataColumn COURSE_MODULE_IDColumn => Columns["COURSE_MODULE_ID"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn HOURSColumn => Columns["HOURS"];

            public COURSE_COURSE_MODULESRow NewCOURSE_COURSE_MODULESRow() => (COURSE_COURSE_MODULESRow)NewRow();
            public void AddCOURSE_COURSE_MODULESRow(COURSE_COURSE_MODULESRow row) => Rows.Add(row);
        }

        public partial class COURSE_COURSE_MODULESRow : TypedDataRow
        {
            internal COURSE_COURSE_MODULESRow(DataRowBuilder builder) : base(builder) { }

            public int COURSE_NO { get => GetValue<int>("COURSE_NO"); set => this["COURSE_NO"] = value; }
            public int COURSE_MODULE_ID { get => GetValue<int>("COURSE_MODULE_ID"); set => this["COURSE_MODULE_ID"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public decimal HOURS { get => GetValue<decimal>("HOURS"); set => this["HOURS"] = value; }
            public bool IsCOURSE_NONull() => IsNull("COURSE_NO");
            public bool IsNAMENull() => IsNull("NAME");
        }

        public partial class COURSE_MODULESDataTable : TypedDataTable<COURSE_MODULESRow>
        {
            public COURSE_MODULESDataTable() : base("COURSE_MODULES") { }

            /// <summary>
            /// Has the same CODE, NAME and HOURS columns as the joined part of
            /// COURSE_COURSE_MODULES, keyed on COURSE_MODULE_ID alone; its adapter loads every
            /// module ordered by CODE.
            /// </summary>
            protected override void InitClass()
            {
                Key(false, Column("COURSE_MODULE_ID", typeof(int)));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
                Column("HOURS", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COURSE_MODULESRow(builder);

            public DataColumn COURSE_MODULE_IDColumn => Columns["COURSE_MODULE_ID"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn HOURSColumn => Columns["HOURS"];
        }

        public partial class COURSE_MODULESRow : TypedDataRow
        {
            internal COURSE_MODULESRow(DataRowBuilder builder) : base(builder) { }

            public int COURSE_MODULE_ID { get => GetValue<int>("COURSE_MODULE_ID"); set => this["COURSE_MODULE_ID"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public decimal HOURS { get => GetValue<decimal>("HOURS"); set => this["HOURS"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
        }

        public partial class CRSE_TYPEDataTable : TypedDataTable<CRSE_TYPERow>
        {
            public CRSE_TYPEDataTable() : base("CRSE_TYPE") { }

            protected override void InitClass()
            {
                // CRT_NO is both the column FindByCRT_NO searches and the parent column of
                // FK_PRODUCT_CRSE_TYPE.
                Key(false, Column("CRT_NO", typeof(int)));
                Column("CRT_NAME", typeof(string));
                Column("CRT_TYPE", typeof(short));
                Column("STATUS", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CRSE_TYPERow(builder);

            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
            public DataColumn CRT_TYPEColumn => Columns["CRT_TYPE"];
            public DataColumn STATUSColumn => Columns["STATUS"];
            /// <summary>
            /// Rows.Find needs the table to have a primary key and throws
            /// MissingPrimaryKeyException without one. It returns null when no row has that CRT_NO,
            /// for instance a type with a non-zero STATUS after FillActive has filled the table.
            /// </summary>
            public CRSE_TYPERow FindByCRT_NO(int CRT_NO) => (CRSE_TYPERow)Rows.Find(new object[] { CRT_NO });
        }

        public partial class CRSE_TYPERow : TypedDataRow
        {
            internal CRSE_TYPERow(DataRowBuilder builder) : base(builder) { }

            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public short CRT_TYPE { get => GetValue<short>("CRT_TYPE"); set => this["CRT_TYPE"] = value; }
            public short STATUS { get => GetValue<short>("STATUS"); set => this["STATUS"] = value; }
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsSTATUSNull() => IsNull("STATUS");
        }

        public partial class ModuleCourse_ModuleSessionsDataTable : TypedDataTable<ModuleCourse_ModuleSessionsRow>
        {
            /// <summary>
            /// The table name here must match the name used by the ModuleCourse_ModuleSessions
            /// property and by the link adapter's Update(CourseDetail) overload.
            /// </summary>
            public ModuleCourse_ModuleSessionsDataTable() : base("ModuleCourse_ModuleSessions") { }

            protected override void InitClass()
            {
                Column("ModuleSessionId", typeof(int));
                Column("CourseId", typeof(int));
                // ModuleSessionId precedes CourseId in this key, and both
                // FindByModuleSessionIdCourseId and AddModuleCourse_ModuleSessionsRow pass their
                // values in that same order.
                Key(false, Columns["ModuleSessionId"], Columns["CourseId"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ModuleCourse_ModuleSessionsRow(builder);

            public DataColumn ModuleSessionIdColumn => Columns["ModuleSessionId"];
            public DataColumn CourseIdColumn => Columns["CourseId"];
            /// <summary>
            /// Reads the key from each parent row, Id then COURSE_NO, matching the column order in
            /// InitClass; a null parent throws NullReferenceException before AddRow runs. Example:
            /// session 4 and course 17 give a row with ModuleSessionId 4 and CourseId 17.
            /// </summary>
            public ModuleCourse_ModuleSessionsRow AddModuleCourse_ModuleSessionsRow(ModuleSessionRow parentModuleSessionRow, COURSERow parentCOURSERow) =>
                AddRow(parentModuleSessionRow.Id, parentCOURSERow.COURSE_NO);
            /// <summary>
            /// The key array follows the Key call's column order, so swapping the two arguments
            /// looks up a different pair; Find returns null when the pair is absent.
            /// </summary>
            public ModuleCourse_ModuleSessionsRow FindByModuleSessionIdCourseId(int ModuleSessionId, int CourseId) => (ModuleCourse_ModuleSessionsRow)Rows.Find(new object[] { ModuleSessionId, CourseId });
        }

        public partial class ModuleCourse_ModuleSessionsRow : TypedDataRow
        {
            internal ModuleCourse_ModuleSessionsRow(DataRowBuilder builder) : base(builder) { }

            public int ModuleSessionId { get => GetValue<int>("ModuleSessionId"); set => this["ModuleSessionId"] = value; }
            public int CourseId { get => GetValue<int>("CourseId"); set => this["CourseId"] = value; }
        }

        public partial class ModuleSessionDataTable : TypedDataTable<ModuleSessionRow>
        {
            public ModuleSessionDataTable() : base("ModuleSession") { }

            protected override void InitClass()
            {
                // Id is the column passed first to the Relate call for
                // FK_ModuleCourse_ModuleSessions_ModuleSession, linking each session to the link
                // table's ModuleSessionId.
                Key(false, Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ModuleSessionRow(builder);

            public DataColumn IdColumn => Columns["Id"];
            public DataColumn NameColumn => Columns["Name"];
        }

        public partial class ModuleSessionRow : TypedDataRow
        {
            internal ModuleSessionRow(DataRowBuilder builder) : base(builder) { }

            public int Id { get => GetValue<int>("Id"); set => this["Id"] = value; }
            public string Name { get => GetValue<string>("Name"); set => this["Name"] = value; }
        }

        public partial class PRODUCTDataTable : TypedDataTable<PRODUCTRow>
        {
            public PRODUCTDataTable() : base("PRODUCT") { }

            protected override void InitClass()
            {
                // PRODUCT_NO is the key here, and CRT_NO further down is the child column of
                // FK_PRODUCT_CRSE_TYPE.
                Key(true, Column("PRODUCT_NO", typeof(int)));
                Column("CODE", typeof(string));
                Column("NAME", typeof(string));
                Column("DISPLAY_NAME", typeof(string));
                Column("CRT_NO", typeof(int));
                Column("TYPE_NO", typeof(int));
                Column("STATUS_NO", typeof(short));
                Column("TAX_OPTION_NO", typeof(short));
                Column("RATE_1", typeof(decimal));
                Column("RATE_2", typeof(decimal));
                Column("MAXIMUM_COST", typeof(decimal));
                Column("WEB_PUBLISH", typeof(bool));
                Column("FeeRules", typeof(string));
                Column("USER_NO", typeof(int));
                Column("CATEGORY_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PRODUCTRow(builder);

            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn DISPLAY_NAMEColumn => Columns["DISPLAY_NAME"];
            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn TYPE_NOColumn => Columns["TYPE_NO"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            public DataColumn TAX_OPTION_NOColumn => Columns["TAX_OPTION_NO"];
            public DataColumn RATE_1Column => Columns["RATE_1"];
            public DataColumn RATE_2Column => Columns["RATE_2"];
            public DataColumn MAXIMUM_COSTColumn => Columns["MAXIMUM_COST"];
            public DataColumn WEB_PUBLISHColumn => Columns["WEB_PUBLISH"];
            public DataColumn FeeRulesColumn => Columns["FeeRules"];
            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn CATEGORY_NOColumn => Columns["CATEGORY_NO"];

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
            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public int TYPE_NO { get => GetValue<int>("TYPE_NO"); set => this["TYPE_NO"] = value; }
            public short STATUS_NO { get => GetValue<short>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public short TAX_OPTION_NO { get => GetValue<short>("TAX_OPTION_NO"); set => this["TAX_OPTION_NO"] = value; }
            public decimal RATE_1 { get => GetValue<decimal>("RATE_1"); set => this["RATE_1"] = value; }
            public decimal RATE_2 { get => GetValue<decimal>("RATE_2"); set => this["RATE_2"] = value; }
            public decimal MAXIMUM_COST { get => GetValue<decimal>("MAXIMUM_COST"); set => this["MAXIMUM_COST"] = value; }
            public bool WEB_PUBLISH { get => GetValue<bool>("WEB_PUBLISH"); set => this["WEB_PUBLISH"] = value; }
            public string FeeRules { get => GetValue<string>("FeeRules"); set => this["FeeRules"] = value; }
            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public int CATEGORY_NO { get => GetValue<int>("CATEGORY_NO"); set => this["CATEGORY_NO"] = value; }
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsMAXIMUM_COSTNull() => IsNull("MAXIMUM_COST");
            public void SetMAXIMUM_COSTNull() => this["MAXIMUM_COST"] = Convert.DBNull;
            public bool IsUSER_NONull() => IsNull("USER_NO");
            /// <summary>
            /// The getter resolves the CRSE_TYPE row through FK_PRODUCT_CRSE_TYPE. The setter uses
            /// DataRow.SetParentRow, which copies the parent's CRT_NO into this row's CRT_NO;
            /// Table.ParentRelations yields null for an unknown name, so the string must match the
            /// Relate call.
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
                // Each row pairs one product with one tax rate number, and that pair, in
                // PRODUCT_NO then TAX_RATE_NO order, is the key that FindByPRODUCT_NOTAX_RATE_NO
                // searches.
                Key(false, Columns["PRODUCT_NO"], Columns["TAX_RATE_NO"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PRODUCT_TAX_RATERow(builder);

            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn TAX_RATE_NOColumn => Columns["TAX_RATE_NO"];
            /// <summary>
            /// PRODUCT_NO is taken from the parent product row, so that row must already carry its
            /// number. Example: product 9 with tax rate 2 adds the pair (9, 2).
            /// </summary>
            public PRODUCT_TAX_RATERow AddPRODUCT_TAX_RATERow(PRODUCTRow parentPRODUCTRow, int TAX_RATE_NO) => AddRow(parentPRODUCTRow.PRODUCT_NO, TAX_RATE_NO);
            public PRODUCT_TAX_RATERow FindByPRODUCT_NOTAX_RATE_NO(int PRODUCT_NO, int TAX_RATE_NO) => (PRODUCT_TAX_RATERow)Rows.Find(new object[] { PRODUCT_NO, TAX_RATE_NO });
        }

        public partial class PRODUCT_TAX_RATERow : TypedDataRow
        {
            internal PRODUCT_TAX_RATERow(DataRowBuilder builder) : base(builder) { }

            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public int TAX_RATE_NO { get => GetValue<int>("TAX_RATE_NO"); set => this["TAX_RATE_NO"] = value; }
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
                Column("NAME", typeof(string));
                Column("QtyMultiplier", typeof(decimal));
                Column("QtyCalculationType", typeof(int));
                Column("DuplicateResolution", typeof(int));
                // PRODUCT_NO is the including product and IncludePRODUCT_NO the product it pulls
                // in, and the pair is the key. NAME holds the included product's name, which the
                // adapter's join reads from PRODUCT.
                Key(false, Columns["PRODUCT_NO"], Columns["IncludePRODUCT_NO"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ProductAutoIncludeRow(builder);

            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn IncludePRODUCT_NOColumn => Columns["IncludePRODUCT_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn QtyMultiplierColumn => Columns["QtyMultiplier"];
            public DataColumn QtyCalculationTypeColumn => Columns["QtyCalculationType"];
            public DataColumn DuplicateResolutionColumn => Columns["DuplicateResolution"];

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
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
        }

        public partial class TAXTYPEDataTable : TypedDataTable<TAXTYPERow>
        {
            public TAXTYPEDataTable() : base("TAXTYPE") { }

            protected override void InitClass()
            {
                // TAX_OPTION_NO is int here while PRODUCT.TAX_OPTION_NO is short, and no relation
                // joins the two tables, so code that matches them compares values of different
                // types.
                Key(false, Column("TAX_OPTION_NO", typeof(int)));
                Column("NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TAXTYPERow(builder);

            public DataColumn TAX_OPTION_NOColumn => Columns["TAX_OPTION_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
        }

        public partial class TAXTYPERow : TypedDataRow
        {
            internal TAXTYPERow(DataRowBuilder builder) : base(builder) { }

            public int TAX_OPTION_NO { get => GetValue<int>("TAX_OPTION_NO"); set => this["TAX_OPTION_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
        }
    }
}

namespace SelnoVel.Stars.DataSets.CourseDetailTableAdapters
{
    public partial class COURSETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The single command, index 0, reads one course by COURSE_NO, and Fill and GetData both
        /// use it; a number with no course matches no row.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT COURSE_NO, PRODUCT_NO, COURSE_LEN, MAXIMUM_LEN, WEEK_FLAG, HRS_WEEK, MODULE_COUNT, MODULE_MINUTES, AVETMISS_VET_FLAG, CRICOS_CODE, CRICOS_NAME, CLASS_1_YN, CLASS_2_YN, CLASS_3_YN, CLASS_4_YN, CLASS_5_YN, CLASS_6_YN, CLASS_7_YN, CLASS_8_YN, RATE_OPTION_NO, NOTES, AVETMISS_ANZSCO, AVETMISS_QUAL_CRS_FIELD_OF_ED, AVETMISS_QUAL_CRS_ID, AVETMISS_QUAL_CRS_LEVEL_OF_ED, AVETMISS_QUAL_CRS_RECOGNITION FROM COURSE WHERE COURSE_NO = @COURSE_NO", P("@COURSE_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// TableCommands receives the table name, the key column, the flag that is true here and
        /// for PRODUCT only, and every column with its SQL type in InitClass order. The short
        /// columns map to SmallInt and the bool columns map to Bit.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "COURSE", "COURSE_NO", true,
            ("COURSE_NO", SqlDbType.Int), ("PRODUCT_NO", SqlDbType.Int), ("COURSE_LEN", SqlDbType.Int), ("MAXIMUM_LEN", SqlDbType.SmallInt), ("WEEK_FLAG", SqlDbType.SmallInt), ("HRS_WEEK", SqlDbType.Decimal), ("MODULE_COUNT", SqlDbType.Int), ("MODULE_MINUTES", SqlDbType.Int), ("AVETMISS_VET_FLAG", SqlDbType.Bit), ("CRICOS_CODE", SqlDbType.NVarChar), ("CRICOS_NAME", SqlDbType.NVarChar), ("CLASS_1_YN", SqlDbType.Bit), ("CLASS_2_YN", SqlDbType.Bit), ("CLASS_3_YN", SqlDbType.Bit), ("CLASS_4_YN", SqlDbType.Bit), ("CLASS_5_YN", SqlDbType.Bit), ("CLASS_6_YN", SqlDbType.Bit), ("CLASS_7_YN", SqlDbType.Bit), ("CLASS_8_YN", SqlDbType.Bit), ("RATE_OPTION_NO", SqlDbType.SmallInt), ("NOTES", SqlDbType.NVarChar), ("AVETMISS_ANZSCO", SqlDbType.Int), ("AVETMISS_QUAL_CRS_FIELD_OF_ED", SqlDbType.SmallInt), ("AVETMISS_QUAL_CRS_ID", SqlDbType.NVarChar), ("AVETMISS_QUAL_CRS_LEVEL_OF_ED", SqlDbType.SmallInt), ("AVETMISS_QUAL_CRS_RECOGNITION", SqlDbType.SmallInt));

        public virtual int Fill(CourseDetail.COURSEDataTable dataTable, int COURSE_NO) => FillWith(0, dataTable, COURSE_NO);
        public virtual CourseDetail.COURSEDataTable GetData(int COURSE_NO) => GetDataWith<CourseDetail.COURSEDataTable>(0, COURSE_NO);
        /// <summary>
        /// All four Update overloads funnel into UpdateRows. They take the whole COURSE table, the
        /// COURSE table of a CourseDetail set (leaving its other tables alone), one row wrapped in
        /// an array, or an explicit row array.
        /// </summary>
        public virtual int Update(CourseDetail.COURSEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(CourseDetail dataSet) => UpdateRows(dataSet.COURSE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class COURSE_COURSE_MODULESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The INNER JOIN brings CODE, NAME and HOURS from COURSE_MODULES and leaves out any link
        /// row whose module is absent there; results are ordered by module CODE.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CCM.COURSE_NO, CCM.COURSE_MODULE_ID, CM.CODE, CM.NAME, CM.HOURS FROM COURSE_COURSE_MODULES CCM INNER JOIN COURSE_MODULES CM ON CM.COURSE_MODULE_ID = CCM.COURSE_MODULE_ID WHERE CCM.COURSE_NO = @COURSE_NO ORDER BY CM.CODE", P("@COURSE_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Only the two key columns are given to TableCommands, as a space-separated key list;
        /// CODE, NAME and HOURS reach the table through the join alone and are not part of the
        /// column list passed here.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "COURSE_COURSE_MODULES", "COURSE_NO COURSE_MODULE_ID", false,
            ("COURSE_NO", SqlDbType.Int), ("COURSE_MODULE_ID", SqlDbType.Int));

        public virtual int Fill(CourseDetail.COURSE_COURSE_MODULESDataTable dataTable, int COURSE_NO) => FillWith(0, dataTable, COURSE_NO);
        public virtual CourseDetail.COURSE_COURSE_MODULESDataTable GetData(int COURSE_NO) => GetDataWith<CourseDetail.COURSE_COURSE_MODULESDataTable>(0, COURSE_NO);
        public virtual int Update(CourseDetail.COURSE_COURSE_MODULESDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(CourseDetail dataSet) => UpdateRows(dataSet.COURSE_COURSE_MODULES);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class COURSE_MODULESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Loads every module with no filter, ordered by CODE; this adapter defines no InitAdapter
        /// or Update methods, only reads.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT COURSE_MODULE_ID, CODE, NAME, HOURS FROM COURSE_MODULES ORDER BY CODE"),
        };

        public virtual int Fill(CourseDetail.COURSE_MODULESDataTable dataTable) => FillWith(0, dataTable);
        public virtual CourseDetail.COURSE_MODULESDataTable GetData() => GetDataWith<CourseDetail.COURSE_MODULESDataTable>(0);
    }

    public partial class CRSE_TYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 keeps rows with STATUS = 0, and command 1 also keeps the row whose CRT_NO
        /// equals the parameter. Example: for types 3 (STATUS 0) and 5 (STATUS 1), FillActive loads
        /// 3, while FillActiveOrCurrent with 5 loads both 3 and 5, ordered by name.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CRT_NO, CRT_NAME, CRT_TYPE, STATUS FROM CRSE_TYPE WHERE STATUS = 0 ORDER BY CRT_NAME"),
            Text("SELECT CRT_NO, CRT_NAME, CRT_TYPE, STATUS FROM CRSE_TYPE WHERE STATUS = 0 OR CRT_NO = @CRT_NO ORDER BY CRT_NAME", P("@CRT_NO", SqlDbType.Int)),
        };

        public virtual int FillActive(CourseDetail.CRSE_TYPEDataTable dataTable) => FillWith(0, dataTable);
        public virtual CourseDetail.CRSE_TYPEDataTable GetActive() => GetDataWith<CourseDetail.CRSE_TYPEDataTable>(0);
        /// <summary>
        /// Index 1 is the second entry in the array above, so reordering that array changes which
        /// query each method runs.
        /// </summary>
        public virtual int FillActiveOrCurrent(CourseDetail.CRSE_TYPEDataTable dataTable, int CRT_NO) => FillWith(1, dataTable, CRT_NO);
    }

    public partial class ModuleCourse_ModuleSessionsTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Loads the session links for one course by CourseId; the key list "ModuleSessionId
        /// CourseId" follows the same column order as the table's Key call.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ModuleSessionId, CourseId FROM ModuleCourse_ModuleSessions WHERE CourseId = @CourseId", P("@CourseId", SqlDbType.Int)),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "ModuleCourse_ModuleSessions", "ModuleSessionId CourseId", false,
            ("ModuleSessionId", SqlDbType.Int), ("CourseId", SqlDbType.Int));

        public virtual int Fill(CourseDetail.ModuleCourse_ModuleSessionsDataTable dataTable, int CourseId) => FillWith(0, dataTable, CourseId);
        public virtual CourseDetail.ModuleCourse_ModuleSessionsDataTable GetData(int CourseId) => GetDataWith<CourseDetail.ModuleCourse_ModuleSessionsDataTable>(0, CourseId);
        public virtual int Update(CourseDetail.ModuleCourse_ModuleSessionsDataTable dataTable) => UpdateRows(dataTable);
        /// <summary>
        /// Writes only the link table of the given set; the COURSE and ModuleSession rows it refers
        /// to are saved or loaded by their own adapters.
        /// </summary>
        public virtual int Update(CourseDetail dataSet) => UpdateRows(dataSet.ModuleCourse_ModuleSessions);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class ModuleSessionTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Loads every session ordered by Name; this adapter only reads.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT Id, Name FROM ModuleSession ORDER BY Name"),
        };

        public virtual int Fill(CourseDetail.ModuleSessionDataTable dataTable) => FillWith(0, dataTable);
        public virtual CourseDetail.ModuleSessionDataTable GetData() => GetDataWith<CourseDetail.ModuleSessionDataTable>(0);
    }

    public partial class PRODUCTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads one product by PRODUCT_NO, with the same column list that PRODUCTDataTable
        /// declares and InitAdapter passes to TableCommands.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT PRODUCT_NO, CODE, NAME, DISPLAY_NAME, CRT_NO, TYPE_NO, STATUS_NO, TAX_OPTION_NO, RATE_1, RATE_2, MAXIMUM_COST, WEB_PUBLISH, FeeRules, USER_NO, CATEGORY_NO FROM PRODUCT WHERE PRODUCT_NO = @PRODUCT_NO", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// SQL types line up with PRODUCTDataTable: STATUS_NO and TAX_OPTION_NO are SmallInt for
        /// short, RATE_1, RATE_2 and MAXIMUM_COST are Decimal, and WEB_PUBLISH is Bit.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "PRODUCT", "PRODUCT_NO", true,
            ("PRODUCT_NO", SqlDbType.Int), ("CODE", SqlDbType.NVarChar), ("NAME", SqlDbType.NVarChar), ("DISPLAY_NAME", SqlDbType.NVarChar), ("CRT_NO", SqlDbType.Int), ("TYPE_NO", SqlDbType.Int), ("STATUS_NO", SqlDbType.SmallInt), ("TAX_OPTION_NO", SqlDbType.SmallInt), ("RATE_1", SqlDbType.Decimal), ("RATE_2", SqlDbType.Decimal), ("MAXIMUM_COST", SqlDbType.Decimal), ("WEB_PUBLISH", SqlDbType.Bit), ("FeeRules", SqlDbType.NVarChar), ("USER_NO", SqlDbType.Int), ("CATEGORY_NO", SqlDbType.Int));

        public virtual int Fill(CourseDetail.PRODUCTDataTable dataTable, int PRODUCT_NO) => FillWith(0, dataTable, PRODUCT_NO);
        public virtual CourseDetail.PRODUCTDataTable GetData(int PRODUCT_NO) => GetDataWith<CourseDetail.PRODUCTDataTable>(0, PRODUCT_NO);
        public virtual int Update(CourseDetail.PRODUCTDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(CourseDetail dataSet) => UpdateRows(dataSet.PRODUCT);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class PRODUCT_TAX_RATETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Loads every tax rate pairing for one product; both columns together are the key handed
        /// to TableCommands.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT PRODUCT_NO, TAX_RATE_NO FROM PRODUCT_TAX_RATE WHERE PRODUCT_NO = @PRODUCT_NO", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "PRODUCT_TAX_RATE", "PRODUCT_NO TAX_RATE_NO", false,
            ("PRODUCT_NO", SqlDbType.Int), ("TAX_RATE_NO", SqlDbType.Int));

        public virtual int Fill(CourseDetail.PRODUCT_TAX_RATEDataTable dataTable, int PRODUCT_NO) => FillWith(0, dataTable, PRODUCT_NO);
        public virtual CourseDetail.PRODUCT_TAX_RATEDataTable GetData(int PRODUCT_NO) => GetDataWith<CourseDetail.PRODUCT_TAX_RATEDataTable>(0, PRODUCT_NO);
        public virtual int Update(CourseDetail.PRODUCT_TAX_RATEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(CourseDetail dataSet) => UpdateRows(dataSet.PRODUCT_TAX_RATE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class ProductAutoIncludeTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The INNER JOIN on IncludePRODUCT_NO supplies the included product's NAME and leaves out
        /// rows whose included product is absent from PRODUCT; the filter is on the including
        /// product's number.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT PAI.PRODUCT_NO, PAI.IncludePRODUCT_NO, P.NAME, PAI.QtyMultiplier, PAI.QtyCalculationType, PAI.DuplicateResolution FROM ProductAutoInclude PAI INNER JOIN PRODUCT P ON P.PRODUCT_NO = PAI.IncludePRODUCT_NO WHERE PAI.PRODUCT_NO = @PRODUCT_NO", P("@PRODUCT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// NAME is the one table column left out of this list, since it comes from PRODUCT through
        /// the join; the other five are passed with the two product numbers as the key.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "ProductAutoInclude", "PRODUCT_NO IncludePRODUCT_NO", false,
            ("PRODUCT_NO", SqlDbType.Int), ("IncludePRODUCT_NO", SqlDbType.Int), ("QtyMultiplier", SqlDbType.Decimal), ("QtyCalculationType", SqlDbType.Int), ("DuplicateResolution", SqlDbType.Int));

        public virtual int Fill(CourseDetail.ProductAutoIncludeDataTable dataTable, int PRODUCT_NO) => FillWith(0, dataTable, PRODUCT_NO);
        public virtual CourseDetail.ProductAutoIncludeDataTable GetData(int PRODUCT_NO) => GetDataWith<CourseDetail.ProductAutoIncludeDataTable>(0, PRODUCT_NO);
        public virtual int Update(CourseDetail.ProductAutoIncludeDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(CourseDetail dataSet) => UpdateRows(dataSet.ProductAutoInclude);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class TAXTYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Loads every tax type ordered by TAX_OPTION_NO; this adapter only reads.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TAX_OPTION_NO, NAME FROM TAXTYPE ORDER BY TAX_OPTION_NO"),
        };

        public virtual int Fill(CourseDetail.TAXTYPEDataTable dataTable) => FillWith(0, dataTable);
        public virtual CourseDetail.TAXTYPEDataTable GetData() => GetDataWith<CourseDetail.TAXTYPEDataTable>(0);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_APPLY_COURSE_MODULES", P("@COURSE_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Runs the stored procedure as command 0 through NonQuery, so no table is filled.
        /// COURSE_NO is an int?, so null can be passed, and the int returned is whatever NonQuery
        /// reports.
        /// </summary>
        public virtual int P_APPLY_COURSE_MODULES(int? COURSE_NO) => NonQuery(0, COURSE_NO);
    }
}
