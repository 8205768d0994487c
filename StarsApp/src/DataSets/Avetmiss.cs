/*
 * Defines a typed data set for AVETMISS reporting, with stored-procedure adapters that load and
 * record its data. The set has two tables: one row per enrollment, joining student, course,
 * company, location and language fields, and the module rows for a single enrollment.
 * AVETMISS_GET_ENROLLMENTSTableAdapter fills enrollment rows for a date range. Each row's int
 * ENROL_NO matches the int @ENROL_NO parameter that ENROL_COURSE_MODULESTableAdapter takes to load
 * that enrollment's modules. QueriesTableAdapter writes a language-number to ASCL-code pairing,
 * using the same int and short types as the LNG_ columns. Every typed table, row and adapter
 * reaches its columns and commands by string name, so a name must be spelled identically in each
 * place it appears.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class Avetmiss : TypedDataSet
    {
        /// <summary>
        /// The set name and both table instances go to the base constructor. The two properties
        /// below find the tables again by name in Tables, so those names must match the strings
        /// each table passes to its own base constructor.
        /// </summary>
        public Avetmiss() : base("Avetmiss",
            new AVETMISS_GET_ENROLLMENTSDataTable(),
            new ENROL_COURSE_MODULESDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by name on each access and casts it. If no table with this name is
        /// registered, the indexer yields null and the cast passes that null through rather than
        /// throwing.
        /// </summary>
        public AVETMISS_GET_ENROLLMENTSDataTable AVETMISS_GET_ENROLLMENTS => (AVETMISS_GET_ENROLLMENTSDataTable)Tables["AVETMISS_GET_ENROLLMENTS"];
        /// <summary>
        /// Uses the same by-name lookup and cast as the enrollment table property; the key must
        /// match the string in ENROL_COURSE_MODULESDataTable's constructor.
        /// </summary>
        public ENROL_COURSE_MODULESDataTable ENROL_COURSE_MODULES => (ENROL_COURSE_MODULESDataTable)Tables["ENROL_COURSE_MODULES"];

        public partial class AVETMISS_GET_ENROLLMENTSDataTable : TypedDataTable<AVETMISS_GET_ENROLLMENTSRow>
        {
            /// <summary>
            /// The name given here is the key that Avetmiss.AVETMISS_GET_ENROLLMENTS uses to find
            /// this table in the set's Tables collection.
            /// </summary>
            public AVETMISS_GET_ENROLLMENTSDataTable() : base("AVETMISS_GET_ENROLLMENTS") { }

            /// <summary>
            /// Declares each column by name and CLR type. The same name strings are used by the
            /// Column properties and by the row's accessors below, so renaming or retyping a column
            /// means changing all three places together.
            /// </summary>
            protected override void InitClass()
            {
                Column("AVETMISS_COUNTRY_OF_BIRTH", typeof(string));
                // Short columns like this one hold numeric codes. The row property reads them with
                // GetValue<short>, so a different type here needs a matching change to that type
                // argument and to the setter's parameter type.
                Column("AVETMISS_STATE", typeof(short));
                Column("C_AVETMISS_ANZSCO", typeof(int));
                Column("C_AVETMISS_QUAL_CRS_FIELD_OF_ED", typeof(short));
                Column("C_AVETMISS_QUAL_CRS_ID", typeof(string));
                Column("C_AVETMISS_QUAL_CRS_LEVEL_OF_ED", typeof(short));
                Column("C_AVETMISS_QUAL_CRS_RECOGNITION", typeof(short));
                // Bool columns are read back as non-nullable bool. Of these, only
                // S_AVETMISS_AT_SCHOOL_FLAG has an Is...Null helper on the row.
                Column("C_AVETMISS_VET_FLAG", typeof(bool));
                Column("C_NAME", typeof(string));
                Column("C_NOMINAL_HRS", typeof(decimal));
                Column("CMP_AVETMISS_ADDR1", typeof(string));
                Column("CMP_AVETMISS_ADDR2", typeof(string));
                Column("CMP_AVETMISS_CONTACT_NAME", typeof(string));
                Column("CMP_AVETMISS_EMAIL", typeof(string));
                Column("CMP_AVETMISS_FAX", typeof(string));
                Column("CMP_AVETMISS_IS_RTO", typeof(bool));
                Column("CMP_AVETMISS_LOCALITY", typeof(string));
                Column("CMP_AVETMISS_ORG_ID", typeof(string));
                Column("CMP_AVETMISS_ORG_TYPE", typeof(short));
                Column("CMP_AVETMISS_POSTCODE", typeof(string));
                Column("CMP_AVETMISS_STATE", typeof(short));
                Column("CMP_AVETMISS_TEL", typeof(string));
                Column("CMP_COMPANY_NAME", typeof(string));
                // DOB and the other DateTime columns come back from the row as non-nullable
                // DateTime, which cannot represent null. Callers should check the matching
                // Is...Null helper first wherever the procedure can return NULL.
                Column("DOB", typeof(DateTime));
                Column("E_AVETMISS_DATE_COMPLETED", typeof(DateTime));
                Column("E_AVETMISS_DATE_COMPLETED_YEAR_ONLY", typeof(bool));
                Column("E_AVETMISS_FUNDING_SOURCE", typeof(short));
                Column("E_AVETMISS_STUDY_REASON", typeof(short));
                Column("E_AVETMISS_YEAR_COMPL_CHG_DATE", typeof(DateTime));
                Column("E_AWARDED", typeof(bool));
                Column("E_END_DATE", typeof(DateTime));
                Column("E_SPECIFICFUNDINGIDENTIFIER", typeof(string));
                Column("E_ST_DATE", typeof(DateTime));
                // ENROL_NO is int, the same type as the @ENROL_NO SqlDbType.Int parameter of
                // ENROL_COURSE_MODULESTableAdapter. A value read from this column can therefore be
                // passed straight to that adapter's Fill or GetData.
                Column("ENROL_NO", typeof(int));
                Column("GENDER", typeof(string));
                Column("L_AVETMISS_COUNTRY", typeof(string));
                Column("L_AVETMISS_LOCALITY", typeof(string));
                Column("L_AVETMISS_POSTCODE", typeof(string));
                Column("L_AVETMISS_STATE", typeof(short));
                Column("L_LOCATION_NAME", typeof(string));
                Column("L_LOCATION_NO", typeof(int));
                // The short type here lines up with the SmallInt @AVETMISS_ASCL_CODE parameter of
                // QueriesTableAdapter.AVETMISS_RECORD_LANGUAGE_MAP, and LNG_LANGUAGE_NO's int
                // lines up with @LANGUAGE_NO.
                Column("LNG_AVETMISS_ASCL_CODE", typeof(short));
                Column("LNG_LANGUAGE_DESC", typeof(string));
                Column("LNG_LANGUAGE_NO", typeof(int));
                Column("S_AVETMISS_AT_SCHOOL_FLAG", typeof(bool));
                Column("S_AVETMISS_DISABILITIES", typeof(short));
                Column("S_AVETMISS_HIGHEST_SCHOOL", typeof(short));
                Column("S_AVETMISS_INDIGENOUS_STATUS", typeof(short));
                Column("S_AVETMISS_LABOUR_FORCE_STATUS", typeof(short));
                Column("S_AVETMISS_PRIOR_EDUCATIONS", typeof(short));
                Column("S_BUILDINGPROPERTYNAME", typeof(string));
                Column("S_EMAIL", typeof(string));
                Column("S_FLATUNITDETAILS", typeof(string));
                Column("S_FNAME", typeof(string));
                Column("S_L_PH", typeof(string));
                Column("S_LNAME", typeof(string));
                Column("S_LPCODE", typeof(string));
                Column("S_LSUB", typeof(string));
                Column("S_MNAME", typeof(string));
                Column("S_MOBILE", typeof(string));
                Column("S_OS", typeof(short));
                Column("S_POSTALDELIVERYBOX", typeof(string));
                Column("S_SCHOOL_TYPE_IDENTIFIER", typeof(short));
                Column("S_STREETNAME", typeof(string));
                Column("S_STREETNUMBER", typeof(string));
                Column("S_STUD_NO", typeof(int));
                Column("S_SURVEY_CONTACT_STATUS", typeof(short));
                Column("S_TITLE", typeof(string));
                Column("S_USI", typeof(string));
                Column("SC_CODE", typeof(string));
            }

            /// <summary>
            /// DataTable calls this override whenever it creates a row, so rows added through
            /// NewRow or loaded by a fill are AVETMISS_GET_ENROLLMENTSRow instances. Without it the
            /// typed properties would be unreachable by a cast.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AVETMISS_GET_ENROLLMENTSRow(builder);

            /// <summary>
            /// Each Column property repeats the name lookup on every access instead of caching the
            /// DataColumn. A name missing from InitClass gives null here rather than an exception.
            /// </summary>
            public DataColumn AVETMISS_COUNTRY_OF_BIRTHColumn => Columns["AVETMISS_COUNTRY_OF_BIRTH"];
            public DataColumn AVETMISS_STATEColumn => Columns["AVETMISS_STATE"];
            public DataColumn C_AVETMISS_ANZSCOColumn => Columns["C_AVETMISS_ANZSCO"];
            public DataColumn C_AVETMISS_QUAL_CRS_FIELD_OF_EDColumn => Columns["C_AVETMISS_QUAL_CRS_FIELD_OF_ED"];
            public DataColumn C_AVETMISS_QUAL_CRS_IDColumn => Columns["C_AVETMISS_QUAL_CRS_ID"];
            public DataColumn C_AVETMISS_QUAL_CRS_LEVEL_OF_EDColumn => Columns["C_AVETMISS_QUAL_CRS_LEVEL_OF_ED"];
            public DataColumn C_AVETMISS_QUAL_CRS_RECOGNITIONColumn => Columns["C_AVETMISS_QUAL_CRS_RECOGNITION"];
            public DataColumn C_AVETMISS_VET_FLAGColumn => Columns["C_AVETMISS_VET_FLAG"];
            public DataColumn C_NAMEColumn => Columns["C_NAME"];
            public DataColumn C_NOMINAL_HRSColumn => Columns["C_NOMINAL_HRS"];
            public DataColumn CMP_AVETMISS_ADDR1Column => Columns["CMP_AVETMISS_ADDR1"];
            public DataColumn CMP_AVETMISS_ADDR2Column => Columns["CMP_AVETMISS_ADDR2"];
            public DataColumn CMP_AVETMISS_CONTACT_NAMEColumn => Columns["CMP_AVETMISS_CONTACT_NAME"];
            public DataColumn CMP_AVETMISS_EMAILColumn => Columns["CMP_AVETMISS_EMAIL"];
            public DataColumn CMP_AVETMISS_FAXColumn => Columns["CMP_AVETMISS_FAX"];
            public DataColumn CMP_AVETMISS_IS_RTOColumn => Columns["CMP_AVETMISS_IS_RTO"];
            public DataColumn CMP_AVETMISS_LOCALITYColumn => Columns["CMP_AVETMISS_LOCALITY"];
            public DataColumn CMP_AVETMISS_ORG_IDColumn => Columns["CMP_AVETMISS_ORG_ID"];
            public DataColumn CMP_AVETMISS_ORG_TYPEColumn => Columns["CMP_AVETMISS_ORG_TYPE"];
            public DataColumn CMP_AVETMISS_POSTCODEColumn => Columns["CMP_AVETMISS_POSTCODE"];
            public DataColumn CMP_AVETMISS_STATEColumn => Columns["CMP_AVETMISS_STATE"];
            public DataColumn CMP_AVETMISS_TELColumn => Columns["CMP_AVETMISS_TEL"];
            public DataColumn CMP_COMPANY_NAMEColumn => Columns["CMP_COMPANY_NAME"];
            public DataColumn DOBColumn => Columns["DOB"];
            public DataColumn E_AVETMISS_DATE_COMPLETEDColumn => Columns["E_AVETMISS_DATE_COMPLETED"];
            public DataColumn E_AVETMISS_DATE_COMPLETED_YEAR_ONLYColumn => Columns["E_AVETMISS_DATE_COMPLETED_YEAR_ONLY"];
            public DataColumn E_AVETMISS_FUNDING_SOURCEColumn => Columns["E_AVETMISS_FUNDING_SOURCE"];
            public DataColumn E_AVETMISS_STUDY_REASONColumn => Columns["E_AVETMISS_STUDY_REASON"];
            public DataColumn E_AVETMISS_YEAR_COMPL_CHG_DATEColumn => Columns["E_AVETMISS_YEAR_COMPL_CHG_DATE"];
            public DataColumn E_AWARDEDColumn => Columns["E_AWARDED"];
            public DataColumn E_END_DATEColumn => Columns["E_END_DATE"];
            public DataColumn E_SPECIFICFUNDINGIDENTIFIERColumn => Columns["E_SPECIFICFUNDINGIDENTIFIER"];
            public DataColumn E_ST_DATEColumn => Columns["E_ST_DATE"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn GENDERColumn => Columns["GENDER"];
            public DataColumn L_AVETMISS_COUNTRYColumn => Columns["L_AVETMISS_COUNTRY"];
            public DataColumn L_AVETMISS_LOCALITYColumn => Columns["L_AVETMISS_LOCALITY"];
            public DataColumn L_AVETMISS_POSTCODEColumn => Columns["L_AVETMISS_POSTCODE"];
            public DataColumn L_AVETMISS_STATEColumn => Columns["L_AVETMISS_STATE"];
            public DataColumn L_LOCATION_NAMEColumn => Columns["L_LOCATION_NAME"];
            public DataColumn L_LOCATION_NOColumn => Columns["L_LOCATION_NO"];
            public DataColumn LNG_AVETMISS_ASCL_CODEColumn => Columns["LNG_AVETMISS_ASCL_CODE"];
            public DataColumn LNG_LANGUAGE_DESCColumn => Columns["LNG_LANGUAGE_DESC"];
            public DataColumn LNG_LANGUAGE_NOColumn => Columns["LNG_LANGUAGE_NO"];
            public DataColumn S_AVETMISS_AT_SCHOOL_FLAGColumn => Columns["S_AVETMISS_AT_SCHOOL_FLAG"];
            public DataColumn S_AVETMISS_DISABILITIESColumn => Columns["S_AVETMISS_DISABILITIES"];
            public DataColumn S_AVETMISS_HIGHEST_SCHOOLColumn => Columns["S_AVETMISS_HIGHEST_SCHOOL"];
            public DataColumn S_AVETMISS_INDIGENOUS_STATUSColumn => Columns["S_AVETMISS_INDIGENOUS_STATUS"];
            public DataColumn S_AVETMISS_LABOUR_FORCE_STATUSColumn => Columns["S_AVETMISS_LABOUR_FORCE_STATUS"];
            public DataColumn S_AVETMISS_PRIOR_EDUCATIONSColumn => Columns["S_AVETMISS_PRIOR_EDUCATIONS"];
            public DataColumn S_BUILDINGPROPERTYNAMEColumn => Columns["S_BUILDINGPROPERTYNAME"];
            public DataColumn S_EMAILColumn => Columns["S_EMAIL"];
            public DataColumn S_FLATUNITDETAILSColumn => Columns["S_FLATUNITDETAILS"];
            public DataColumn S_FNAMEColumn => Columns["S_FNAME"];
            public DataColumn S_L_PHColumn => Columns["S_L_PH"];
            public DataColumn S_LNAMEColumn => Columns["S_LNAME"];
            public DataColumn S_LPCODEColumn => Columns["S_LPCODE"];
            public DataColumn S_LSUBColumn => Columns["S_LSUB"];
            public DataColumn S_MNAMEColumn => Columns["S_MNAME"];
            public DataColumn S_MOBILEColumn => Columns["S_MOBILE"];
            public DataColumn S_OSColumn => Columns["S_OS"];
            public DataColumn S_POSTALDELIVERYBOXColumn => Columns["S_POSTALDELIVERYBOX"];
            public DataColumn S_SCHOOL_TYPE_IDENTIFIERColumn => Columns["S_SCHOOL_TYPE_IDENTIFIER"];
            public DataColumn S_STREETNAMEColumn => Columns["S_STREETNAME"];
            public DataColumn S_STREETNUMBERColumn => Columns["S_STREETNUMBER"];
            public DataColumn S_STUD_NOColumn => Columns["S_STUD_NO"];
            public DataColumn S_SURVEY_CONTACT_STATUSColumn => Columns["S_SURVEY_CONTACT_STATUS"];
            public DataColumn S_TITLEColumn => Columns["S_TITLE"];
            public DataColumn S_USIColumn => Columns["S_USI"];
            public DataColumn SC_CODEColumn => Columns["SC_CODE"];
        }

        public partial class AVETMISS_GET_ENROLLMENTSRow : TypedDataRow
        {
            /// <summary>
            /// Internal, so rows are created only inside this assembly, in practice through
            /// NewRowFromBuilder above.
            /// </summary>
            internal AVETMISS_GET_ENROLLMENTSRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// String getters pass through GetValue&lt;string&gt; with the column name. Setters
            /// write the boxed value into the row through the DataRow indexer, keyed by the same
            /// name.
            /// </summary>
            public string AVETMISS_COUNTRY_OF_BIRTH { get => GetValue<string>("AVETMISS_COUNTRY_OF_BIRTH"); set => this["AVETMISS_COUNTRY_OF_BIRTH"] = value; }
            /// <summary>
            /// The getter's type argument must match the column type declared in InitClass, here
            /// short. The setter takes a non-nullable short, so it can store a value but cannot
            /// clear the cell.
            /// </summary>
            public short AVETMISS_STATE { get => GetValue<short>("AVETMISS_STATE"); set => this["AVETMISS_STATE"] = value; }
            public int C_AVETMISS_ANZSCO { get => GetValue<int>("C_AVETMISS_ANZSCO"); set => this["C_AVETMISS_ANZSCO"] = value; }
            public short C_AVETMISS_QUAL_CRS_FIELD_OF_ED { get => GetValue<short>("C_AVETMISS_QUAL_CRS_FIELD_OF_ED"); set => this["C_AVETMISS_QUAL_CRS_FIELD_OF_ED"] = value; }
            public string C_AVETMISS_QUAL_CRS_ID { get => GetValue<string>("C_AVETMISS_QUAL_CRS_ID"); set => this["C_AVETMISS_QUAL_CRS_ID"] = value; }
            public short C_AVETMISS_QUAL_CRS_LEVEL_OF_ED { get => GetValue<short>("C_AVETMISS_QUAL_CRS_LEVEL_OF_ED"); set => this["C_AVETMISS_QUAL_CRS_LEVEL_OF_ED"] = value; }
            public short C_AVETMISS_QUAL_CRS_RECOGNITION { get => GetValue<short>("C_AVETMISS_QUAL_CRS_RECOGNITION"); set => this["C_AVETMISS_QUAL_CRS_RECOGNITION"] = value; }
            public bool C_AVETMISS_VET_FLAG { get => GetValue<bool>("C_AVETMISS_VET_FLAG"); set => this["C_AVETMISS_VET_FLAG"] = value; }
            public string C_NAME { get => GetValue<string>("C_NAME"); set => this["C_NAME"] = value; }
            /// <summary>
            /// This is the only decimal column in the enrollment table. Module HOURS in the other
            /// table is int, so arithmetic that combines the two needs a conversion.
            /// </summary>
            public decimal C_NOMINAL_HRS { get => GetValue<decimal>("C_NOMINAL_HRS"); set => this["C_NOMINAL_HRS"] = value; }
            public string CMP_AVETMISS_ADDR1 { get => GetValue<string>("CMP_AVETMISS_ADDR1"); set => this["CMP_AVETMISS_ADDR1"] = value; }
            public string CMP_AVETMISS_ADDR2 { get => GetValue<string>("CMP_AVETMISS_ADDR2"); set => this["CMP_AVETMISS_ADDR2"] = value; }
            public string CMP_AVETMISS_CONTACT_NAME { get => GetValue<string>("CMP_AVETMISS_CONTACT_NAME"); set => this["CMP_AVETMISS_CONTACT_NAME"] = value; }
            public string CMP_AVETMISS_EMAIL { get => GetValue<string>("CMP_AVETMISS_EMAIL"); set => this["CMP_AVETMISS_EMAIL"] = value; }
            public string CMP_AVETMISS_FAX { get => GetValue<string>("CMP_AVETMISS_FAX"); set => this["CMP_AVETMISS_FAX"] = value; }
            public bool CMP_AVETMISS_IS_RTO { get => GetValue<bool>("CMP_AVETMISS_IS_RTO"); set => this["CMP_AVETMISS_IS_RTO"] = value; }
            public string CMP_AVETMISS_LOCALITY { get => GetValue<string>("CMP_AVETMISS_LOCALITY"); set => this["CMP_AVETMISS_LOCALITY"] = value; }
            public string CMP_AVETMISS_ORG_ID { get => GetValue<string>("CMP_AVETMISS_ORG_ID"); set => this["CMP_AVETMISS_ORG_ID"] = value; }
            public short CMP_AVETMISS_ORG_TYPE { get => GetValue<short>("CMP_AVETMISS_ORG_TYPE"); set => this["CMP_AVETMISS_ORG_TYPE"] = value; }
            public string CMP_AVETMISS_POSTCODE { get => GetValue<string>("CMP_AVETMISS_POSTCODE"); set => this["CMP_AVETMISS_POSTCODE"] = value; }
            public short CMP_AVETMISS_STATE { get => GetValue<short>("CMP_AVETMISS_STATE"); set => this["CMP_AVETMISS_STATE"] = value; }
            public string CMP_AVETMISS_TEL { get => GetValue<string>("CMP_AVETMISS_TEL"); set => this["CMP_AVETMISS_TEL"] = value; }
            public string CMP_COMPANY_NAME { get => GetValue<string>("CMP_COMPANY_NAME"); set => this["CMP_COMPANY_NAME"] = value; }
            /// <summary>
            /// The row exposes DOB as non-nullable DateTime; IsDOBNull below reports whether the
            /// cell holds DBNull.
            /// </summary>
            public DateTime DOB { get => GetValue<DateTime>("DOB"); set => this["DOB"] = value; }
            public DateTime E_AVETMISS_DATE_COMPLETED { get => GetValue<DateTime>("E_AVETMISS_DATE_COMPLETED"); set => this["E_AVETMISS_DATE_COMPLETED"] = value; }
            public bool E_AVETMISS_DATE_COMPLETED_YEAR_ONLY { get => GetValue<bool>("E_AVETMISS_DATE_COMPLETED_YEAR_ONLY"); set => this["E_AVETMISS_DATE_COMPLETED_YEAR_ONLY"] = value; }
            public short E_AVETMISS_FUNDING_SOURCE { get => GetValue<short>("E_AVETMISS_FUNDING_SOURCE"); set => this["E_AVETMISS_FUNDING_SOURCE"] = value; }
            public short E_AVETMISS_STUDY_REASON { get => GetValue<short>("E_AVETMISS_STUDY_REASON"); set => this["E_AVETMISS_STUDY_REASON"] = value; }
            public DateTime E_AVETMISS_YEAR_COMPL_CHG_DATE { get => GetValue<DateTime>("E_AVETMISS_YEAR_COMPL_CHG_DATE"); set => this["E_AVETMISS_YEAR_COMPL_CHG_DATE"] = value; }
            public bool E_AWARDED { get => GetValue<bool>("E_AWARDED"); set => this["E_AWARDED"] = value; }
            public DateTime E_END_DATE { get => GetValue<DateTime>("E_END_DATE"); set => this["E_END_DATE"] = value; }
            public string E_SPECIFICFUNDINGIDENTIFIER { get => GetValue<string>("E_SPECIFICFUNDINGIDENTIFIER"); set => this["E_SPECIFICFUNDINGIDENTIFIER"] = value; }
            public DateTime E_ST_DATE { get => GetValue<DateTime>("E_ST_DATE"); set => this["E_ST_DATE"] = value; }
            /// <summary>
            /// The key used to load module rows. Check IsENROL_NONull before reading it when the
            /// procedure can leave it empty.
            /// </summary>
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public string GENDER { get => GetValue<string>("GENDER"); set => this["GENDER"] = value; }
            public string L_AVETMISS_COUNTRY { get => GetValue<string>("L_AVETMISS_COUNTRY"); set => this["L_AVETMISS_COUNTRY"] = value; }
            public string L_AVETMISS_LOCALITY { get => GetValue<string>("L_AVETMISS_LOCALITY"); set => this["L_AVETMISS_LOCALITY"] = value; }
            public string L_AVETMISS_POSTCODE { get => GetValue<string>("L_AVETMISS_POSTCODE"); set => this["L_AVETMISS_POSTCODE"] = value; }
            public short L_AVETMISS_STATE { get => GetValue<short>("L_AVETMISS_STATE"); set => this["L_AVETMISS_STATE"] = value; }
            public string L_LOCATION_NAME { get => GetValue<string>("L_LOCATION_NAME"); set => this["L_LOCATION_NAME"] = value; }
            public int L_LOCATION_NO { get => GetValue<int>("L_LOCATION_NO"); set => this["L_LOCATION_NO"] = value; }
            public short LNG_AVETMISS_ASCL_CODE { get => GetValue<short>("LNG_AVETMISS_ASCL_CODE"); set => this["LNG_AVETMISS_ASCL_CODE"] = value; }
            public string LNG_LANGUAGE_DESC { get => GetValue<string>("LNG_LANGUAGE_DESC"); set => this["LNG_LANGUAGE_DESC"] = value; }
            public int LNG_LANGUAGE_NO { get => GetValue<int>("LNG_LANGUAGE_NO"); set => this["LNG_LANGUAGE_NO"] = value; }
            public bool S_AVETMISS_AT_SCHOOL_FLAG { get => GetValue<bool>("S_AVETMISS_AT_SCHOOL_FLAG"); set => this["S_AVETMISS_AT_SCHOOL_FLAG"] = value; }
            public short S_AVETMISS_DISABILITIES { get => GetValue<short>("S_AVETMISS_DISABILITIES"); set => this["S_AVETMISS_DISABILITIES"] = value; }
            public short S_AVETMISS_HIGHEST_SCHOOL { get => GetValue<short>("S_AVETMISS_HIGHEST_SCHOOL"); set => this["S_AVETMISS_HIGHEST_SCHOOL"] = value; }
            public short S_AVETMISS_INDIGENOUS_STATUS { get => GetValue<short>("S_AVETMISS_INDIGENOUS_STATUS"); set => this["S_AVETMISS_INDIGENOUS_STATUS"] = value; }
            public short S_AVETMISS_LABOUR_FORCE_STATUS { get => GetValue<short>("S_AVETMISS_LABOUR_FORCE_STATUS"); set => this["S_AVETMISS_LABOUR_FORCE_STATUS"] = value; }
            public short S_AVETMISS_PRIOR_EDUCATIONS { get => GetValue<short>("S_AVETMISS_PRIOR_EDUCATIONS"); set => this["S_AVETMISS_PRIOR_EDUCATIONS"] = value; }
            public string S_BUILDINGPROPERTYNAME { get => GetValue<string>("S_BUILDINGPROPERTYNAME"); set => this["S_BUILDINGPROPERTYNAME"] = value; }
            public string S_EMAIL { get => GetValue<string>("S_EMAIL"); set => this["S_EMAIL"] = value; }
            public string S_FLATUNITDETAILS { get => GetValue<string>("S_FLATUNITDETAILS"); set => this["S_FLATUNITDETAILS"] = value; }
            public string S_FNAME { get => GetValue<string>("S_FNAME"); set => this["S_FNAME"] = value; }
            public string S_L_PH { get => GetValue<string>("S_L_PH"); set => this["S_L_PH"] = value; }
            public string S_LNAME { get => GetValue<string>("S_LNAME"); set => this["S_LNAME"] = value; }
            public string S_LPCODE { get => GetValue<string>("S_LPCODE"); set => this["S_LPCODE"] = value; }
            public string S_LSUB { get => GetValue<string>("S_LSUB"); set => this["S_LSUB"] = value; }
            public string S_MNAME { get => GetValue<string>("S_MNAME"); set => this["S_MNAME"] = value; }
            public string S_MOBILE { get => GetValue<string>("S_MOBILE"); set => this["S_MOBILE"] = value; }
            public short S_OS { get => GetValue<short>("S_OS"); set => this["S_OS"] = value; }
            public string S_POSTALDELIVERYBOX { get => GetValue<string>("S_POSTALDELIVERYBOX"); set => this["S_POSTALDELIVERYBOX"] = value; }
            public short S_SCHOOL_TYPE_IDENTIFIER { get => GetValue<short>("S_SCHOOL_TYPE_IDENTIFIER"); set => this["S_SCHOOL_TYPE_IDENTIFIER"] = value; }
            public string S_STREETNAME { get => GetValue<string>("S_STREETNAME"); set => this["S_STREETNAME"] = value; }
            public string S_STREETNUMBER { get => GetValue<string>("S_STREETNUMBER"); set => this["S_STREETNUMBER"] = value; }
            public int S_STUD_NO { get => GetValue<int>("S_STUD_NO"); set => this["S_STUD_NO"] = value; }
            public short S_SURVEY_CONTACT_STATUS { get => GetValue<short>("S_SURVEY_CONTACT_STATUS"); set => this["S_SURVEY_CONTACT_STATUS"] = value; }
            public string S_TITLE { get => GetValue<string>("S_TITLE"); set => this["S_TITLE"] = value; }
            public string S_USI { get => GetValue<string>("S_USI"); set => this["S_USI"] = value; }
            public string SC_CODE { get => GetValue<string>("SC_CODE"); set => this["SC_CODE"] = value; }
            /// <summary>
            /// Each helper asks the row whether the named cell holds DBNull. Helpers exist only for
            /// the columns listed here; any other column can still be tested by calling IsNull with
            /// its name directly.
            /// </summary>
            public bool IsAVETMISS_COUNTRY_OF_BIRTHNull() => IsNull("AVETMISS_COUNTRY_OF_BIRTH");
            public bool IsAVETMISS_STATENull() => IsNull("AVETMISS_STATE");
            public bool IsC_AVETMISS_ANZSCONull() => IsNull("C_AVETMISS_ANZSCO");
            public bool IsC_AVETMISS_QUAL_CRS_FIELD_OF_EDNull() => IsNull("C_AVETMISS_QUAL_CRS_FIELD_OF_ED");
            public bool IsC_AVETMISS_QUAL_CRS_LEVEL_OF_EDNull() => IsNull("C_AVETMISS_QUAL_CRS_LEVEL_OF_ED");
            public bool IsC_AVETMISS_QUAL_CRS_RECOGNITIONNull() => IsNull("C_AVETMISS_QUAL_CRS_RECOGNITION");
            public bool IsCMP_AVETMISS_STATENull() => IsNull("CMP_AVETMISS_STATE");
            /// <summary>
            /// Check this before reading DOB, since a DateTime property cannot carry null back to
            /// the caller.
            /// </summary>
            public bool IsDOBNull() => IsNull("DOB");
            public bool IsE_AVETMISS_DATE_COMPLETEDNull() => IsNull("E_AVETMISS_DATE_COMPLETED");
            public bool IsE_AVETMISS_FUNDING_SOURCENull() => IsNull("E_AVETMISS_FUNDING_SOURCE");
            public bool IsE_AVETMISS_STUDY_REASONNull() => IsNull("E_AVETMISS_STUDY_REASON");
            public bool IsE_AVETMISS_YEAR_COMPL_CHG_DATENull() => IsNull("E_AVETMISS_YEAR_COMPL_CHG_DATE");
            public bool IsE_END_DATENull() => IsNull("E_END_DATE");
            public bool IsE_SPECIFICFUNDINGIDENTIFIERNull() => IsNull("E_SPECIFICFUNDINGIDENTIFIER");
            /// <summary>
            /// Guards the ENROL_NO read that feeds ENROL_COURSE_MODULESTableAdapter.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsL_AVETMISS_COUNTRYNull() => IsNull("L_AVETMISS_COUNTRY");
            public bool IsL_AVETMISS_STATENull() => IsNull("L_AVETMISS_STATE");
            public bool IsLNG_AVETMISS_ASCL_CODENull() => IsNull("LNG_AVETMISS_ASCL_CODE");
            public bool IsS_AVETMISS_AT_SCHOOL_FLAGNull() => IsNull("S_AVETMISS_AT_SCHOOL_FLAG");
            public bool IsS_AVETMISS_HIGHEST_SCHOOLNull() => IsNull("S_AVETMISS_HIGHEST_SCHOOL");
            public bool IsS_AVETMISS_INDIGENOUS_STATUSNull() => IsNull("S_AVETMISS_INDIGENOUS_STATUS");
            public bool IsS_AVETMISS_LABOUR_FORCE_STATUSNull() => IsNull("S_AVETMISS_LABOUR_FORCE_STATUS");
            public bool IsS_SCHOOL_TYPE_IDENTIFIERNull() => IsNull("S_SCHOOL_TYPE_IDENTIFIER");
            /// <summary>
            /// This is the last enrollment null helper. No enrollment column has a Set...Null
            /// method, so clearing a cell here means assigning Convert.DBNull through the row
            /// indexer.
            /// </summary>
            public bool IsS_SURVEY_CONTACT_STATUSNull() => IsNull("S_SURVEY_CONTACT_STATUS");
        }

        public partial class ENROL_COURSE_MODULESDataTable : TypedDataTable<ENROL_COURSE_MODULESRow>
        {
            /// <summary>
            /// This name is the key used by Avetmiss.ENROL_COURSE_MODULES to find the table.
            /// </summary>
            public ENROL_COURSE_MODULESDataTable() : base("ENROL_COURSE_MODULES") { }

            /// <summary>
            /// Declares the module columns by name and type. The names are shared with the Column
            /// properties and the row accessors in this file.
            /// </summary>
            protected override void InitClass()
            {
                Column("AVETMISS_DELIVERY_MODE", typeof(short));
                // AVETMISS_FIELD_OF_ED is int here, while the enrollment table's
                // C_AVETMISS_QUAL_CRS_FIELD_OF_ED is short, so the two are read with different
                // GetValue type arguments.
                Column("AVETMISS_FIELD_OF_ED", typeof(int));
                Column("AVETMISS_MODULE_UOC_ID", typeof(string));
                Column("AVETMISS_OUTCOME", typeof(short));
                Column("AVETMISS_VET_FLAG", typeof(bool));
                Column("AVETMISS_VET_IN_SCHOOLS_FLAG", typeof(bool));
                Column("FINISHED_DATE", typeof(DateTime));
                // HOURS is int, unlike the decimal C_NOMINAL_HRS on the enrollment row.
                Column("HOURS", typeof(int));
                Column("NAME", typeof(string));
                Column("START_DATE", typeof(DateTime));
            }

            /// <summary>
            /// Makes every row this table creates an ENROL_COURSE_MODULESRow, so a cast to the
            /// typed row works after a fill.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ENROL_COURSE_MODULESRow(builder);

            /// <summary>
            /// Repeats the by-name column lookup on each access, the same pattern as the enrollment
            /// table.
            /// </summary>
            public DataColumn AVETMISS_DELIVERY_MODEColumn => Columns["AVETMISS_DELIVERY_MODE"];
            public DataColumn AVETMISS_FIELD_OF_EDColumn => Columns["AVETMISS_FIELD_OF_ED"];
            public DataColumn AVETMISS_MODULE_UOC_IDColumn => Columns["AVETMISS_MODULE_UOC_ID"];
            public DataColumn AVETMISS_OUTCOMEColumn => Columns["AVETMISS_OUTCOME"];
            public DataColumn AVETMISS_VET_FLAGColumn => Columns["AVETMISS_VET_FLAG"];
            public DataColumn AVETMISS_VET_IN_SCHOOLS_FLAGColumn => Columns["AVETMISS_VET_IN_SCHOOLS_FLAG"];
            public DataColumn FINISHED_DATEColumn => Columns["FINISHED_DATE"];
            public DataColumn HOURSColumn => Columns["HOURS"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn START_DATEColumn => Columns["START_DATE"];
        }

        public partial class ENROL_COURSE_MODULESRow : TypedDataRow
        {
            /// <summary>
            /// Internal constructor, reached through NewRowFromBuilder.
            /// </summary>
            internal ENROL_COURSE_MODULESRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The getter reads the short code through GetValue&lt;short&gt;; the setter boxes it
            /// into the cell of the same name.
            /// </summary>
            public short AVETMISS_DELIVERY_MODE { get => GetValue<short>("AVETMISS_DELIVERY_MODE"); set => this["AVETMISS_DELIVERY_MODE"] = value; }
            public int AVETMISS_FIELD_OF_ED { get => GetValue<int>("AVETMISS_FIELD_OF_ED"); set => this["AVETMISS_FIELD_OF_ED"] = value; }
            public string AVETMISS_MODULE_UOC_ID { get => GetValue<string>("AVETMISS_MODULE_UOC_ID"); set => this["AVETMISS_MODULE_UOC_ID"] = value; }
            public short AVETMISS_OUTCOME { get => GetValue<short>("AVETMISS_OUTCOME"); set => this["AVETMISS_OUTCOME"] = value; }
            /// <summary>
            /// The two VET flags are non-nullable bool on the row and have no Is...Null helpers.
            /// </summary>
            public bool AVETMISS_VET_FLAG { get => GetValue<bool>("AVETMISS_VET_FLAG"); set => this["AVETMISS_VET_FLAG"] = value; }
            public bool AVETMISS_VET_IN_SCHOOLS_FLAG { get => GetValue<bool>("AVETMISS_VET_IN_SCHOOLS_FLAG"); set => this["AVETMISS_VET_IN_SCHOOLS_FLAG"] = value; }
            /// <summary>
            /// Both date properties are non-nullable DateTime. Use IsFINISHED_DATENull and
            /// IsSTART_DATENull to detect an empty cell, and the Set...Null methods to clear one.
            /// </summary>
            public DateTime FINISHED_DATE { get => GetValue<DateTime>("FINISHED_DATE"); set => this["FINISHED_DATE"] = value; }
            public int HOURS { get => GetValue<int>("HOURS"); set => this["HOURS"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public DateTime START_DATE { get => GetValue<DateTime>("START_DATE"); set => this["START_DATE"] = value; }
            /// <summary>
            /// Tests for DBNull in the delivery mode cell. There is no matching setter to null, so
            /// clearing it means assigning Convert.DBNull through the indexer.
            /// </summary>
            public bool IsAVETMISS_DELIVERY_MODENull() => IsNull("AVETMISS_DELIVERY_MODE");
            public bool IsAVETMISS_FIELD_OF_EDNull() => IsNull("AVETMISS_FIELD_OF_ED");
            public bool IsAVETMISS_OUTCOMENull() => IsNull("AVETMISS_OUTCOME");
            /// <summary>
            /// Convert.DBNull is DBNull.Value, so this empties the outcome cell. The short setter
            /// above cannot do that, and afterwards IsAVETMISS_OUTCOMENull reports true.
            /// </summary>
            public void SetAVETMISS_OUTCOMENull() => this["AVETMISS_OUTCOME"] = Convert.DBNull;
            public bool IsFINISHED_DATENull() => IsNull("FINISHED_DATE");
            /// <summary>
            /// Clears the finished date the same way, since the DateTime setter accepts only a real
            /// date.
            /// </summary>
            public void SetFINISHED_DATENull() => this["FINISHED_DATE"] = Convert.DBNull;
            /// <summary>
            /// NAME is a string column, yet it still has a null test here: a DBNull cell and an
            /// empty string are different states.
            /// </summary>
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsSTART_DATENull() => IsNull("START_DATE");
            /// <summary>
            /// Clears the start date, the only way to store DBNull there through this row type.
            /// </summary>
            public void SetSTART_DATENull() => this["START_DATE"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.AvetmissTableAdapters
{
    public partial class AVETMISS_GET_ENROLLMENTSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.AVETMISS_GET_ENROLLMENTS", P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime)),
        };

        /// <summary>
        /// Fills the caller's existing table from command 0, with the two dates supplied in
        /// parameter order, and returns the int produced by FillWith.
        /// </summary>
        public virtual int Fill(Avetmiss.AVETMISS_GET_ENROLLMENTSDataTable dataTable, DateTime FROM_DATE, DateTime TO_DATE) => FillWith(0, dataTable, FROM_DATE, TO_DATE);
        /// <summary>
        /// Runs the same command 0 with the same dates but asks GetDataWith for a table of the
        /// typed enrollment class, which is returned to the caller instead of one being passed in.
        /// </summary>
        public virtual Avetmiss.AVETMISS_GET_ENROLLMENTSDataTable GetData(DateTime FROM_DATE, DateTime TO_DATE) => GetDataWith<Avetmiss.AVETMISS_GET_ENROLLMENTSDataTable>(0, FROM_DATE, TO_DATE);
    }

    public partial class ENROL_COURSE_MODULESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Single command at position 0, taking one SqlDbType.Int parameter that matches the int
        /// ENROL_NO column of the enrollment table.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.AVETMISS_GET_ENROL_COURSE_MODULES", P("@ENROL_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Loads the module rows for one enrollment into the given table, passing ENROL_NO as the
        /// only procedure argument.
        /// </summary>
        public virtual int Fill(Avetmiss.ENROL_COURSE_MODULESDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        /// <summary>
        /// Same procedure and argument as Fill, but GetDataWith supplies the
        /// ENROL_COURSE_MODULESDataTable that is returned.
        /// </summary>
        public virtual Avetmiss.ENROL_COURSE_MODULESDataTable GetData(int ENROL_NO) => GetDataWith<Avetmiss.ENROL_COURSE_MODULESDataTable>(0, ENROL_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Holds one command at position 0 that takes a language number and an ASCL code. Its Int
        /// and SmallInt types match the LNG_LANGUAGE_NO and LNG_AVETMISS_ASCL_CODE columns.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.AVETMISS_RECORD_LANGUAGE_MAP", P("@LANGUAGE_NO", SqlDbType.Int), P("@AVETMISS_ASCL_CODE", SqlDbType.SmallInt)),
        };

        /// <summary>
        /// Both arguments are nullable, so a caller may pass null for either one. How a null
        /// reaches the procedure, and what the int result counts, are decided by NonQuery for
        /// command 0.
        /// </summary>
        public virtual int AVETMISS_RECORD_LANGUAGE_MAP(int? LANGUAGE_NO, short? AVETMISS_ASCL_CODE) => NonQuery(0, LANGUAGE_NO, AVETMISS_ASCL_CODE);
    }
}
