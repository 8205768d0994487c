using System;
using System.Data.SqlClient;
using System.Linq;

namespace SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class LANGUAGE_ENROL_SIMPLETableAdapter : ExtendedTableAdapter {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;

        private global::System.Data.SqlClient.SqlTransaction _transaction;

        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public LANGUAGE_ENROL_SIMPLETableAdapter() {
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::System.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "LANGUAGE_ENROL_SIMPLE";
            tableMapping.ColumnMappings.Add("ENROL_NO", "ENROL_NO");
            tableMapping.ColumnMappings.Add("STUD_NO", "STUD_NO");
            tableMapping.ColumnMappings.Add("ARVD", "ARVD");
            tableMapping.ColumnMappings.Add("COURSE_CODE", "COURSE_CODE");
            tableMapping.ColumnMappings.Add("COURSE_NAME", "COURSE_NAME");
            tableMapping.ColumnMappings.Add("CLASS_TYPE_NO", "CLASS_TYPE_NO");
            tableMapping.ColumnMappings.Add("CRT_NAME", "CRT_NAME");
            tableMapping.ColumnMappings.Add("LOCATION_NO", "LOCATION_NO");
            tableMapping.ColumnMappings.Add("ST_DATE", "ST_DATE");
            tableMapping.ColumnMappings.Add("END_DATE", "END_DATE");
            tableMapping.ColumnMappings.Add("STATUS_NO", "STATUS_NO");
            tableMapping.ColumnMappings.Add("DOB", "DOB");
            tableMapping.ColumnMappings.Add("GENDER", "GENDER");
            tableMapping.ColumnMappings.Add("COUNTRY_NO", "COUNTRY_NO");
            tableMapping.ColumnMappings.Add("AGENT_NAME", "AGENT_NAME");
            tableMapping.ColumnMappings.Add("LANGUAGE_NO", "LANGUAGE_NO");
            tableMapping.ColumnMappings.Add("CUR_ATT", "CUR_ATT");
            tableMapping.ColumnMappings.Add("OVR_ATT", "OVR_ATT");
            tableMapping.ColumnMappings.Add("STUD_NO_TEXT", "STUD_NO_TEXT");
            tableMapping.ColumnMappings.Add("CLASS_1_NAME", "CLASS_1_NAME");
            tableMapping.ColumnMappings.Add("CLASS_2_NAME", "CLASS_2_NAME");
            tableMapping.ColumnMappings.Add("CLASS_3_NAME", "CLASS_3_NAME");
            tableMapping.ColumnMappings.Add("CLASS_4_NAME", "CLASS_4_NAME");
            tableMapping.ColumnMappings.Add("CLASS_5_NAME", "CLASS_5_NAME");
            tableMapping.ColumnMappings.Add("CLASS_6_NAME", "CLASS_6_NAME");
            tableMapping.ColumnMappings.Add("CLASS_7_NAME", "CLASS_7_NAME");
            tableMapping.ColumnMappings.Add("CLASS_8_NAME", "CLASS_8_NAME");
            tableMapping.ColumnMappings.Add("TEACHER_1", "TEACHER_1");
            tableMapping.ColumnMappings.Add("TEACHER_2", "TEACHER_2");
            tableMapping.ColumnMappings.Add("TEACHER_3", "TEACHER_3");
            tableMapping.ColumnMappings.Add("TEACHER_4", "TEACHER_4");
            tableMapping.ColumnMappings.Add("TEACHER_5", "TEACHER_5");
            tableMapping.ColumnMappings.Add("TEACHER_6", "TEACHER_6");
            tableMapping.ColumnMappings.Add("TEACHER_7", "TEACHER_7");
            tableMapping.ColumnMappings.Add("TEACHER_8", "TEACHER_8");
            tableMapping.ColumnMappings.Add("SESSION_1_CLASS", "SESSION_1_CLASS");
            tableMapping.ColumnMappings.Add("SESSION_2_CLASS", "SESSION_2_CLASS");
            tableMapping.ColumnMappings.Add("SESSION_3_CLASS", "SESSION_3_CLASS");
            tableMapping.ColumnMappings.Add("SESSION_4_CLASS", "SESSION_4_CLASS");
            tableMapping.ColumnMappings.Add("SESSION_5_CLASS", "SESSION_5_CLASS");
            tableMapping.ColumnMappings.Add("SESSION_6_CLASS", "SESSION_6_CLASS");
            tableMapping.ColumnMappings.Add("SESSION_7_CLASS", "SESSION_7_CLASS");
            tableMapping.ColumnMappings.Add("SESSION_8_CLASS", "SESSION_8_CLASS");
            tableMapping.ColumnMappings.Add("FNAME", "FNAME");
            tableMapping.ColumnMappings.Add("NICKNAME", "NICKNAME");
            tableMapping.ColumnMappings.Add("LNAME", "LNAME");
            tableMapping.ColumnMappings.Add("MNAME", "MNAME");
            tableMapping.ColumnMappings.Add("AGENT_NO", "AGENT_NO");
            tableMapping.ColumnMappings.Add("CUR_WK", "CUR_WK");
            tableMapping.ColumnMappings.Add("CRSE_LEN", "CRSE_LEN");
            tableMapping.ColumnMappings.Add("CLASS_1_YN", "CLASS_1_YN");
            tableMapping.ColumnMappings.Add("CLASS_2_YN", "CLASS_2_YN");
            tableMapping.ColumnMappings.Add("CLASS_3_YN", "CLASS_3_YN");
            tableMapping.ColumnMappings.Add("CLASS_4_YN", "CLASS_4_YN");
            tableMapping.ColumnMappings.Add("CLASS_5_YN", "CLASS_5_YN");
            tableMapping.ColumnMappings.Add("CLASS_6_YN", "CLASS_6_YN");
            tableMapping.ColumnMappings.Add("CLASS_7_YN", "CLASS_7_YN");
            tableMapping.ColumnMappings.Add("CLASS_8_YN", "CLASS_8_YN");
            tableMapping.ColumnMappings.Add("AMOUNT_DUE", "AMOUNT_DUE");
            tableMapping.ColumnMappings.Add("BALANCE", "BALANCE");
            tableMapping.ColumnMappings.Add("STUDENT_BALANCE", "STUDENT_BALANCE");
            tableMapping.ColumnMappings.Add("FORM_SIGNED", "FORM_SIGNED");
            tableMapping.ColumnMappings.Add("AWARDED", "AWARDED");
            tableMapping.ColumnMappings.Add("CUSTOM_1", "CUSTOM_1");
            tableMapping.ColumnMappings.Add("CUSTOM_2", "CUSTOM_2");
            tableMapping.ColumnMappings.Add("CUSTOM_3", "CUSTOM_3");
            tableMapping.ColumnMappings.Add("CUSTOM_4", "CUSTOM_4");
            tableMapping.ColumnMappings.Add("CUSTOM_5", "CUSTOM_5");
            tableMapping.ColumnMappings.Add("CUSTOM_6", "CUSTOM_6");
            tableMapping.ColumnMappings.Add("CUSTOM_7", "CUSTOM_7");
            tableMapping.ColumnMappings.Add("CUSTOM_8", "CUSTOM_8");
            tableMapping.ColumnMappings.Add("CUSTOM_9", "CUSTOM_9");
            tableMapping.ColumnMappings.Add("CUSTOM_10", "CUSTOM_10");
            tableMapping.ColumnMappings.Add("EMAIL", "EMAIL");
            tableMapping.ColumnMappings.Add("AGENT_EMAIL", "AGENT_EMAIL");
            tableMapping.ColumnMappings.Add("L_PH", "L_PH");
            tableMapping.ColumnMappings.Add("L_FAX", "L_FAX");
            tableMapping.ColumnMappings.Add("MOBILE", "MOBILE");
            tableMapping.ColumnMappings.Add("O_PH", "O_PH");
            tableMapping.ColumnMappings.Add("O_FAX", "O_FAX");
            tableMapping.ColumnMappings.Add("BIRTH_MONTH", "BIRTH_MONTH");
            tableMapping.ColumnMappings.Add("VISA_TYPES", "VISA_TYPES");
            tableMapping.ColumnMappings.Add("LatestAttendanceLetterLevel", "LatestAttendanceLetterLevel");
            tableMapping.ColumnMappings.Add("LatestAttendanceLetterDesc", "LatestAttendanceLetterDesc");
            tableMapping.ColumnMappings.Add("LatestAttendanceLetterDate", "LatestAttendanceLetterDate");
            tableMapping.ColumnMappings.Add("GroupFromDate", "GroupFromDate");
            tableMapping.ColumnMappings.Add("GroupToDate", "GroupToDate");
            tableMapping.ColumnMappings.Add("GroupCurrentAttendance", "GroupCurrentAttendance");
            tableMapping.ColumnMappings.Add("GroupOverallAttendance", "GroupOverallAttendance");
            tableMapping.ColumnMappings.Add("CURRENT_PERCENT", "CURRENT_PERCENT");
            tableMapping.ColumnMappings.Add("OVERALL_PERCENT", "OVERALL_PERCENT");
            tableMapping.ColumnMappings.Add("FROM_DATE", "FROM_DATE");
            tableMapping.ColumnMappings.Add("TO_DATE", "TO_DATE");
            tableMapping.ColumnMappings.Add("COE_Code", "COE_Code");
            tableMapping.ColumnMappings.Add("OS", "OS");
            tableMapping.ColumnMappings.Add("EMP_FullName", "EMP_FullName");
            tableMapping.ColumnMappings.Add("EMP_EMAIL", "EMP_EMAIL");
            tableMapping.ColumnMappings.Add("LADDR1", "LADDR1");
            tableMapping.ColumnMappings.Add("LADDR2", "LADDR2");
            tableMapping.ColumnMappings.Add("LADDR3", "LADDR3");
            tableMapping.ColumnMappings.Add("LSUB", "LSUB");
            tableMapping.ColumnMappings.Add("LSTATE", "LSTATE");
            tableMapping.ColumnMappings.Add("LPCODE", "LPCODE");
            tableMapping.ColumnMappings.Add("OADDR1", "OADDR1");
            tableMapping.ColumnMappings.Add("OADDR2", "OADDR2");
            tableMapping.ColumnMappings.Add("OADDR3", "OADDR3");
            tableMapping.ColumnMappings.Add("OSUB", "OSUB");
            tableMapping.ColumnMappings.Add("OSTATE", "OSTATE");
            tableMapping.ColumnMappings.Add("OPCODE", "OPCODE");
            this._adapter.TableMappings.Add(tableMapping);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::SelnoVel.Stars.Properties.Settings.Default.ConnectionString;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT ENROL_NO, L.STUD_NO, STUD_NO_TEXT, SN.NICKNAME, ARVD, COURSE_CODE, COURSE" +
                "_NAME, CLASS_TYPE_NO, CRT_NAME, LOCATION_NO, ST_DATE, END_DATE, L.STATUS_NO, L." +
                "DOB, L.GENDER, L.COUNTRY_NO, AGENT_NAME, AGENT_NO, L.LANGUAGE_NO, CUR_ATT, OVR_A" +
                "TT, CLASS_1_NAME, CLASS_2_NAME, CLASS_3_NAME, CLASS_4_NAME, CLASS_5_NAME, CLASS_" +
                "6_NAME, CLASS_7_NAME, CLASS_8_NAME, SESSION_1_CLASS, SESSION_2_CLASS, SESSION_3_" +
                "CLASS, SESSION_4_CLASS, SESSION_5_CLASS, SESSION_6_CLASS, SESSION_7_CLASS, SESSI" +
                "ON_8_CLASS,    CLASS_1_YN,\r\n    CLASS_2_YN,\r\n    CLASS_3_YN,\r\n    CLASS_4_YN,\r\n   " +
                " CLASS_5_YN,\r\n    CLASS_6_YN,\r\n    CLASS_7_YN,\r\n    CLASS_8_YN, BIRTH_MONTH, L.FNAME," +
                " L.LNAME, L.MNAME, CUR_WK, CRSE_LEN, AMOUNT_DUE, BALANCE, STUDENT_BALANCE, VISA_T" +
                "YPES, AWARDED, FORM_SIGNED,\r\nL.CUSTOM_1,\r\n    L.CUSTOM_2,\r\n    L.CUSTOM_3,\r\n    L.C" +
                "USTOM_4,\r\n    L.CUSTOM_5,\r\n    L.CUSTOM_6,\r\n    L.CUSTOM_7,\r\n    L.CUSTOM_8,\r\n    L" +
                ".CUSTOM_9,\r\n    L.CUSTOM_10,\r\nL.EMAIL, L.AGENT_EMAIL,  L.L_PH, L.L_FAX, L.MOBIL" +
                "E,\r\n             L.O_PH, L.O_FAX, L.LatestAttendanceLetterLevel,\r\n\tL.Latest" +
                "AttendanceLetterDesc,\r\n\tL.LatestAttendanceLetterDate,\r\n\tGroupFromDate,\r\n\tGrou" +
                "pToDate,\r\n\tGroupCurrentAttendance,\r\n\tGroupOverallAttendance, coe.CODE as COE" +
                "_Code, coe.CURRENT_PERCENT, coe.OVERALL_PERCENT, coe.FROM_DATE, coe.TO_DATE, \r\n " +
                " L.TEACHER_1,\r\n  L.TEACHER_2,\r\n  L.TEACHER_3,\r\n  L.TEACHER_4,\r\n  L.TEACHER_5,\r\n  L." +
                "TEACHER_6,\r\n  L.TEACHER_7,\r\n  L.TEACHER_8,\r\n  L.OS, L.EMP_FullName, L.EMP_EMAIL, " +
                "\r\n  L.LADDR1,\r\n\tL.LADDR2,\r\n\tL.LADDR3,\r\n\tL.LSUB,\r\n\tL.LSTATE,\r\n\tL.LPCODE,\r\n  L" +
                ".OADDR1,\r\n\tL.OADDR2,\r\n\tL.OADDR3,\r\n\tL.OSUB,\r\n\tL.OSTATE,\r\n\tL.OPCODE\r\nFROM LANG" +
                "UAGE_ENROL_SIMPLE L\r\nLEFT JOIN STUDENT SN ON SN.STUD_NO = L.STUD_NO\r\nleft join " +
                "ATTEND_TRACKING coe on L.STUD_NO = coe.STUD_NO and coe.STATUS_NO = 1 and coe.FROM" +
                "_DATE <= @COE_DATE and coe.TO_DATE >= @COE_DATE";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@COE_DATE", global::System.Data.SqlDbType.Date, 3, global::System.Data.ParameterDirection.Input, 0, 0, "FROM_DATE", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLEDataTable dataTable, string COE_DATE) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((COE_DATE == null)) {
                throw new global::System.ArgumentNullException("COE_DATE");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(COE_DATE));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLEDataTable GetData(string COE_DATE) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((COE_DATE == null)) {
                throw new global::System.ArgumentNullException("COE_DATE");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(COE_DATE));
            }
            LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLEDataTable dataTable = new LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLEDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        public int FillByStoredProcedure(LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLEDataTable dataTable, bool quickSearch, string StudentNo, string FirstName, string MiddleName, string LastName, int? Location, Forms.LanguageEnrolmentSearchDateOption DateOption, DateTime? FromDate, DateTime? ToDate, int? Level, bool? Arrived)
        {
            using (SqlCommand command = new SqlCommand("dbo.P_SEARCH_LANGUAGE_ENROL", this.Connection))
            {
                command.CommandType = global::System.Data.CommandType.StoredProcedure;
                command.CommandTimeout = 0; // First execution may take a long time (e.g. more than 30 seconds)

                int dateOption;
                switch (DateOption)
                {
                    case Forms.LanguageEnrolmentSearchDateOption.Starting:
                        dateOption = 0;
                        break;
                    case Forms.LanguageEnrolmentSearchDateOption.Current:
                        dateOption = 1;
                        break;
                    case Forms.LanguageEnrolmentSearchDateOption.Finishing:
                        dateOption = 2;
                        break;
                    case Forms.LanguageEnrolmentSearchDateOption.All:
                    default:
                        dateOption = 3;
                        break;
                }

                command.Parameters.AddWithValue("@QuickSearch", quickSearch ? 1 : 0);
                command.Parameters.AddWithValue("@DateOption", dateOption);
                command.Parameters.AddWithValue("@FromDate", FromDate.HasValue ? FromDate.Value.Date : (object)DBNull.Value);
                command.Parameters.AddWithValue("@ToDate", ToDate.HasValue ? ToDate.Value.Date : (object)DBNull.Value);

                command.Parameters.AddWithValue("@StudentNo", !string.IsNullOrEmpty(StudentNo) ? StudentNo : (object)DBNull.Value);
                command.Parameters.AddWithValue("@FirstName", !string.IsNullOrEmpty(FirstName) ? FirstName : (object)DBNull.Value);
                command.Parameters.AddWithValue("@MiddleName", !string.IsNullOrEmpty(MiddleName) ? MiddleName : (object)DBNull.Value);
                command.Parameters.AddWithValue("@LastName", !string.IsNullOrEmpty(LastName) ? LastName : (object)DBNull.Value);

                command.Parameters.AddWithValue("@LocationNo", Location.HasValue ? Location.Value : (object)DBNull.Value);
                command.Parameters.AddWithValue("@LevelNo", Level.HasValue ? Level.Value : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Arrived", Arrived.HasValue ? Arrived.Value : (object)DBNull.Value);

                if (ClearBeforeFill)
                {
                    dataTable.Clear();
                }

                using(SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    bool openedHere = false;
                    if (Connection.State != global::System.Data.ConnectionState.Open)
                    {
                        Connection.Open();
                        openedHere = true;
                    }

                    try
                    {
                        int returnValue = adapter.Fill(dataTable);

                        foreach (var dr in dataTable)
                            dr.Age = SelnoVel.Stars.Util.CalculateAge(dr.DOB);

                        return returnValue;
                    }
                    finally
                    {
                        if (openedHere)
                            Connection.Close();
                    }
                }
            }
        }
        
        public int FillBySearchCriteria(DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLEDataTable dataTable, string StudentNo, string FirstName, string MiddleName, string LastName, int? Location, Forms.LanguageEnrolmentSearchDateOption DateOption, System.DateTime? FromDate, System.DateTime? ToDate, int? Level, int? Session, int? ClassNo, bool? ClassAssigned, bool? Arrived, string Nickname = "") 
        {
            this.Adapter.SelectCommand = new SqlCommand() { CommandTimeout = 0 };
            this.Adapter.SelectCommand.Connection = Connection;
            this.Adapter.SelectCommand.CommandText = this.CommandCollection[0].CommandText;
            this.Adapter.SelectCommand.Parameters.AddWithValue("COE_DATE", DateTime.Today);

            if (!StudentNo.IsNullOrEmpty())
                this.Adapter.SelectCommand.AddWhereCriteria("L.STUD_NO_TEXT LIKE @SNO", "@SNO", "%" + StudentNo.EscapeStringForLikeExpression());

            if (!FirstName.IsNullOrEmpty())
                this.Adapter.SelectCommand.AddWhereCriteria("L.FNAME LIKE @FNAME", "@FNAME", FirstName.ToUpper().EscapeStringForLikeExpression() + "%");    

            if (!MiddleName.IsNullOrEmpty())
                this.Adapter.SelectCommand.AddWhereCriteria("L.MNAME LIKE @MNAME", "@MNAME", MiddleName.ToUpper().EscapeStringForLikeExpression() + "%");    

            if (!LastName.IsNullOrEmpty())
                this.Adapter.SelectCommand.AddWhereCriteria("L.LNAME LIKE @LNAME", "@LNAME", LastName.ToUpper().EscapeStringForLikeExpression() + "%");

            if (!string.IsNullOrWhiteSpace(Nickname))
                this.Adapter.SelectCommand.AddWhereCriteria("SN.NICKNAME IS NOT NULL AND UPPER(SN.NICKNAME) LIKE @NICK", "@NICK", "%" + Nickname.Trim().ToUpper().EscapeStringForLikeExpression() + "%");

            if (Location.HasValue)
                this.Adapter.SelectCommand.AddWhereCriteria("L.LOCATION_NO = @LNO", "@LNO", Location.Value);

            switch(DateOption)
            {   
                case Forms.LanguageEnrolmentSearchDateOption.Starting:
                {
                    if (!FromDate.HasValue)
                        throw new ArgumentNullException("FromDate", "FromDate cannot be null when DateOption is Starting");
                    this.Adapter.SelectCommand.AddWhereCriteria("L.ST_DATE >= @FROMDATE", "@FROMDATE", FromDate.Value.Date);
                        
                    if (ToDate.HasValue)
                        this.Adapter.SelectCommand.AddWhereCriteria("L.ST_DATE <= @TODATE", "@TODATE", ToDate.Value.Date);

                    this.Adapter.SelectCommand.AddWhereCriteria("L.STATUS_NO <> 6");

                    break;
                }
                case Forms.LanguageEnrolmentSearchDateOption.Current:
                {
                    if (!FromDate.HasValue)
                        FromDate = DateTime.Now;
                    this.Adapter.SelectCommand.AddWhereCriteria("L.ST_DATE <= @FROMDATE", "@FROMDATE", FromDate.Value.Date);
                    this.Adapter.SelectCommand.AddWhereCriteria("L.END_DATE >= @FROMDATE");

                    this.Adapter.SelectCommand.AddWhereCriteria("L.STATUS_NO <> 6");

                    break;
                }
                case Forms.LanguageEnrolmentSearchDateOption.Finishing:
                { 
                        if (!FromDate.HasValue)
                            throw new ArgumentNullException("FromDate", "FromDate cannot be null when DateOption is Ending");
                        this.Adapter.SelectCommand.AddWhereCriteria("L.END_DATE >= @FROMDATE", "@FROMDATE", FromDate.Value.Date);
                    
                    if (ToDate.HasValue)
                        this.Adapter.SelectCommand.AddWhereCriteria("L.END_DATE <= @TODATE", "@TODATE", ToDate.Value.Date);

                    this.Adapter.SelectCommand.AddWhereCriteria("L.STATUS_NO <> 6");

                    break;
                }
                case Forms.LanguageEnrolmentSearchDateOption.All:
                    break;
            }

            if(Level.HasValue)
                this.Adapter.SelectCommand.AddWhereCriteria("L.CLASS_TYPE_NO = @LEVNO", "@LEVNO", Level.Value);

            if(Arrived.HasValue)
                this.Adapter.SelectCommand.AddWhereCriteria("L.ARVD = @ARRVD", "@ARRVD", Arrived.Value);

            if (Session.HasValue)
            {
                this.Adapter.SelectCommand.AddWhereCriteria("L.CLASS_" + Session.Value.ToString() + "_YN = 1");

                if (ClassAssigned.HasValue)
                {
                    string expressionPart = "IS " + (ClassAssigned.Value ? "NOT NULL" : "NULL");

                    string classClause = "L.SESSION_" + Session.Value.ToString() + "_CLASS" + " " + expressionPart;

                    this.Adapter.SelectCommand.AddWhereCriteria(classClause);
                }
                else if (ClassNo.HasValue)
                {
                    string classVariable = "L.SESSION_" + Session.Value.ToString() + "_CLASS";
                    this.Adapter.SelectCommand.AddWhereCriteria(classVariable + " = @CLASSNO", "@CLASSNO", ClassNo.Value);    
                }
            }
            else
            {
                if (ClassAssigned.HasValue)
                {
                    string expressionPart = "IS " + (ClassAssigned.Value ? "NOT NULL" : "NULL");

                    string classClause = "(" + string.Join(" OR ", Enumerable.Range(1, 8).Select(x =>
                        "(L.SESSION_" + x.ToString() + "_CLASS " + expressionPart + " AND L.CLASS_" + x.ToString() + "_YN = 1)"
                    ).ToArray()) + ")";
                    
                    this.Adapter.SelectCommand.AddWhereCriteria(classClause);
                }
            }

            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);

            foreach (var dr in dataTable)
                dr.Age = SelnoVel.Stars.Util.CalculateAge(dr.DOB);

            return returnValue;
        }
    }
}
#pragma warning restore 1591
