#pragma warning disable 1591

namespace SelnoVel.Stars.DataSets.EnrolmentReportTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class P_ENROLMENT_REPORTTableAdapter : ExtendedTableAdapter {
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public int FillStarting(EnrolmentReport.P_ENROLMENT_REPORTDataTable dataTable, System.DateTime fromDate, System.DateTime toDate, int? facultyId, int? courseId, int? agentId, int? attendanceFilter, int? locationId, bool? arrivedFilter, bool filterByGroupAttendance, System.DateTime coeDate)
        {
            Adapter.SelectCommand = new System.Data.SqlClient.SqlCommand {
                Connection = this.Connection,
                CommandText = "SELECT ADDRESS_COUNTRY, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4, AGENT_CODE, AGENT_NAME, ARRIVED, AWARDED, CLASS_TYPE_NO, COUNTRY_NAME, COURSE_CODE, COURSE_NAME, CUR_ATT, CURRENT_WK, CUSTOM_1, CUSTOM_10, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, DOB, E_CUSTOM_1, E_CUSTOM_10, E_CUSTOM_2, E_CUSTOM_3, E_CUSTOM_4, E_CUSTOM_5, E_CUSTOM_6, E_CUSTOM_7, E_CUSTOM_8, E_CUSTOM_9, EMAIL, END_DATE, ENROL_NO, FACULTY_NAME, FAX, FNAME, FORM_SIGNED, GENDER, HOLIDAYS_IN_PERIOD, L_FAX, L_PH, LANGUAGE_DESC, LNAME, MNAME, MOBILE, O_FAX, O_PH, OFFER_DATE, OUT_LOC_NO, OUTSTANDING_FEES, BALANCE, STUDENT_BALANCE, OVERSEAS_STUDENT, OVR_ATT, PENDING_RE_ENROL, PHONE, RE_ENROL, REGION_NAME, SESSION_1, SESSION_2, SESSION_3, SESSION_4, SESSION_5, SESSION_6, SESSION_7, SESSION_8, START_DATE, STUD_NO_TEXT, TOTAL_WKS, VISA_TYPES, WEEKS_IN_PERIOD, MaxVisaExpiry, GroupFromDate, GroupToDate, GroupCurrentAttendance, GroupOverallAttendance, COE_Code, COE_From, COE_To, COE_CurrentAttendance, COE_OverallAttendance, LADDR1, LADDR2, LADDR3, LSUB, LSTATE, LPCODE, OADDR1, OADDR2, OADDR3, OSUB, OSTATE, OPCODE, O_COUNTRY_NAME,\r\n" +
                      "                      CON1_NAME, CON1_ADDRESS1, CON1_ADDRESS2, CON1_SUBURB, CON1_STATE, CON1_PHONE1, CON1_PHONE2, CON1_EMAIL, CON1_CONTACT_INFO, CON1_POSTCODE,\r\n" +
                      "                      CON2_NAME, CON2_ADDRESS1, CON2_ADDRESS2, CON2_SUBURB, CON2_STATE, CON2_PHONE1, CON2_PHONE2, CON2_EMAIL, CON2_CONTACT_INFO, CON2_POSTCODE, AUSI FROM dbo.EnrollmentReport_Starting(@PER_START_DATE, @PER_END_DATE, @COE_DATE) AS P_ENROLMENT_REPORT_1",
                CommandType = System.Data.CommandType.Text,
                CommandTimeout = 0
            };

            Adapter.SelectCommand.Parameters.AddWithValue("PER_START_DATE", fromDate);
            Adapter.SelectCommand.Parameters.AddWithValue("PER_END_DATE", toDate);
            Adapter.SelectCommand.Parameters.AddWithValue("COE_DATE", coeDate);
            SetAdditionalFilters(facultyId, courseId, agentId, attendanceFilter, locationId, arrivedFilter, filterByGroupAttendance);

            if (this.ClearBeforeFill == true) {
                dataTable.Clear();
            }

            var result = Adapter.Fill(dataTable);
            return result;
        }

        private void SetAdditionalFilters(int? facultyId, int? courseId, int? agentId, int? attendanceFilter, int? locationId, bool? arrivedFilter, bool filterByGroupAttendance)
        {
            if (facultyId.HasValue)
                Adapter.SelectCommand.AddWhereCriteria("CRT_NO = @CRT_NO", "CRT_NO", facultyId.Value);
            if (courseId.HasValue)
                Adapter.SelectCommand.AddWhereCriteria("COURSE_NO = @COURSE_NO", "COURSE_NO", courseId.Value);
            if (agentId.HasValue)
                Adapter.SelectCommand.AddWhereCriteria("AGENT_NO = @AGENT_NO", "AGENT_NO", agentId.Value);
            if (locationId.HasValue)
                Adapter.SelectCommand.AddWhereCriteria("OUT_LOC_NO = @LOCATION_NO", "LOCATION_NO", locationId.Value);
            if (attendanceFilter.HasValue)
                Adapter.SelectCommand.AddWhereCriteria(filterByGroupAttendance ? "GroupOverallAttendance < @ATTENDANCE_FILTER" : "OVR_ATT < @ATTENDANCE_FILTER", "ATTENDANCE_FILTER", attendanceFilter.Value);
            if (arrivedFilter.HasValue)
                Adapter.SelectCommand.AddWhereCriteria("ARRIVED = @ARRIVED_FILTER", "ARRIVED_FILTER", arrivedFilter.Value);
        }

        public int FillCurrent(EnrolmentReport.P_ENROLMENT_REPORTDataTable dataTable, System.DateTime fromDate, System.DateTime toDate, int? facultyId, int? courseId, int? agentId, int? attendanceFilter, int? locationId, bool? arrivedFilter, bool filterByGroupAttendance, System.DateTime coeDate)
        {
            Adapter.SelectCommand = new System.Data.SqlClient.SqlCommand {
                Connection = this.Connection,
                CommandText = "SELECT ADDRESS_COUNTRY, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4, AGENT_CODE, AGENT_NAME, ARRIVED, AWARDED, CLASS_TYPE_NO, COUNTRY_NAME, COURSE_CODE, COURSE_NAME, CUR_ATT, CURRENT_WK, CUSTOM_1, CUSTOM_10, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, DOB, E_CUSTOM_1, E_CUSTOM_10, E_CUSTOM_2, E_CUSTOM_3, E_CUSTOM_4, E_CUSTOM_5, E_CUSTOM_6, E_CUSTOM_7, E_CUSTOM_8, E_CUSTOM_9, EMAIL, END_DATE, ENROL_NO, FACULTY_NAME, FAX, FNAME, FORM_SIGNED, GENDER, HOLIDAYS_IN_PERIOD, L_FAX, L_PH, LANGUAGE_DESC, LNAME, MNAME, MOBILE, O_FAX, O_PH, OFFER_DATE, OUT_LOC_NO, OUTSTANDING_FEES, BALANCE, STUDENT_BALANCE, OVERSEAS_STUDENT, OVR_ATT, PENDING_RE_ENROL, PHONE, RE_ENROL, REGION_NAME, SESSION_1, SESSION_2, SESSION_3, SESSION_4, SESSION_5, SESSION_6, SESSION_7, SESSION_8, START_DATE, STUD_NO_TEXT, TOTAL_WKS, VISA_TYPES, WEEKS_IN_PERIOD, MaxVisaExpiry, GroupFromDate, GroupToDate, GroupCurrentAttendance, GroupOverallAttendance, COE_Code, COE_From, COE_To, COE_CurrentAttendance, COE_OverallAttendance, LADDR1, LADDR2, LADDR3, LSUB, LSTATE, LPCODE, OADDR1, OADDR2, OADDR3, OSUB, OSTATE, OPCODE, O_COUNTRY_NAME,\r\n" +
                      "                      CON1_NAME, CON1_ADDRESS1, CON1_ADDRESS2, CON1_SUBURB, CON1_STATE, CON1_PHONE1, CON1_PHONE2, CON1_EMAIL, CON1_CONTACT_INFO, CON1_POSTCODE,\r\n" +
                      "                      CON2_NAME, CON2_ADDRESS1, CON2_ADDRESS2, CON2_SUBURB, CON2_STATE, CON2_PHONE1, CON2_PHONE2, CON2_EMAIL, CON2_CONTACT_INFO, CON2_POSTCODE, AUSI FROM dbo.EnrollmentReport_Current(@PER_START_DATE, @PER_END_DATE, @COE_DATE) AS P_ENROLMENT_REPORT_1",
                CommandType = System.Data.CommandType.Text,
                CommandTimeout = 0
            };

            Adapter.SelectCommand.Parameters.AddWithValue("PER_START_DATE", fromDate);
            Adapter.SelectCommand.Parameters.AddWithValue("PER_END_DATE", toDate);
            Adapter.SelectCommand.Parameters.AddWithValue("COE_DATE", coeDate);
            SetAdditionalFilters(facultyId, courseId, agentId, attendanceFilter, locationId, arrivedFilter, filterByGroupAttendance);

            if (this.ClearBeforeFill == true) {
                dataTable.Clear();
            }

            var result = Adapter.Fill(dataTable);
            return result;
        }

        public int FillFinishing(EnrolmentReport.P_ENROLMENT_REPORTDataTable dataTable, System.DateTime fromDate, System.DateTime toDate, int? facultyId, int? courseId, int? agentId, int? attendanceFilter, int? locationId, bool? arrivedFilter, bool filterByGroupAttendance, System.DateTime coeDate)
        {
            Adapter.SelectCommand = new System.Data.SqlClient.SqlCommand {
                Connection = this.Connection,
                CommandText = "SELECT ADDRESS_COUNTRY, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4, AGENT_CODE, AGENT_NAME, ARRIVED, AWARDED, CLASS_TYPE_NO, COUNTRY_NAME, COURSE_CODE, COURSE_NAME, CUR_ATT, CURRENT_WK, CUSTOM_1, CUSTOM_10, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, DOB, E_CUSTOM_1, E_CUSTOM_10, E_CUSTOM_2, E_CUSTOM_3, E_CUSTOM_4, E_CUSTOM_5, E_CUSTOM_6, E_CUSTOM_7, E_CUSTOM_8, E_CUSTOM_9, EMAIL, END_DATE, ENROL_NO, FACULTY_NAME, FAX, FNAME, FORM_SIGNED, GENDER, HOLIDAYS_IN_PERIOD, L_FAX, L_PH, LANGUAGE_DESC, LNAME, MNAME, MOBILE, O_FAX, O_PH, OFFER_DATE, OUT_LOC_NO, OUTSTANDING_FEES, BALANCE, STUDENT_BALANCE, OVERSEAS_STUDENT, OVR_ATT, PENDING_RE_ENROL, PHONE, RE_ENROL, REGION_NAME, SESSION_1, SESSION_2, SESSION_3, SESSION_4, SESSION_5, SESSION_6, SESSION_7, SESSION_8, START_DATE, STUD_NO_TEXT, TOTAL_WKS, VISA_TYPES, WEEKS_IN_PERIOD, MaxVisaExpiry, GroupFromDate, GroupToDate, GroupCurrentAttendance, GroupOverallAttendance, COE_Code, COE_From, COE_To, COE_CurrentAttendance, COE_OverallAttendance, LADDR1, LADDR2, LADDR3, LSUB, LSTATE, LPCODE, OADDR1, OADDR2, OADDR3, OSUB, OSTATE, OPCODE, O_COUNTRY_NAME,\r\n" +
                      "                      CON1_NAME, CON1_ADDRESS1, CON1_ADDRESS2, CON1_SUBURB, CON1_STATE, CON1_PHONE1, CON1_PHONE2, CON1_EMAIL, CON1_CONTACT_INFO, CON1_POSTCODE,\r\n" +
                      "                      CON2_NAME, CON2_ADDRESS1, CON2_ADDRESS2, CON2_SUBURB, CON2_STATE, CON2_PHONE1, CON2_PHONE2, CON2_EMAIL, CON2_CONTACT_INFO, CON2_POSTCODE, AUSI FROM dbo.EnrollmentReport_Finishing(@PER_START_DATE, @PER_END_DATE, @COE_DATE) AS P_ENROLMENT_REPORT_1",
                CommandType = System.Data.CommandType.Text,
                CommandTimeout = 0
            };

            Adapter.SelectCommand.Parameters.AddWithValue("PER_START_DATE", fromDate);
            Adapter.SelectCommand.Parameters.AddWithValue("PER_END_DATE", toDate);
            Adapter.SelectCommand.Parameters.AddWithValue("COE_DATE", coeDate);
            SetAdditionalFilters(facultyId, courseId, agentId, attendanceFilter, locationId, arrivedFilter, filterByGroupAttendance);

            if (this.ClearBeforeFill == true) {
                dataTable.Clear();
            }

            var result = Adapter.Fill(dataTable);
            return result;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public P_ENROLMENT_REPORTTableAdapter() {
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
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
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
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
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "P_ENROLMENT_REPORT";
            tableMapping.ColumnMappings.Add("STUD_NO_TEXT", "STUD_NO_TEXT");
            tableMapping.ColumnMappings.Add("FACULTY_NAME", "FACULTY_NAME");
            tableMapping.ColumnMappings.Add("FNAME", "FNAME");
            tableMapping.ColumnMappings.Add("MNAME", "MNAME");
            tableMapping.ColumnMappings.Add("LNAME", "LNAME");
            tableMapping.ColumnMappings.Add("START_DATE", "START_DATE");
            tableMapping.ColumnMappings.Add("END_DATE", "END_DATE");
            tableMapping.ColumnMappings.Add("COURSE_NAME", "COURSE_NAME");
            tableMapping.ColumnMappings.Add("COURSE_CODE", "COURSE_CODE");
            tableMapping.ColumnMappings.Add("COUNTRY_NAME", "COUNTRY_NAME");
            tableMapping.ColumnMappings.Add("ENROL_NO", "ENROL_NO");
            tableMapping.ColumnMappings.Add("GENDER", "GENDER");
            tableMapping.ColumnMappings.Add("AGENT_CODE", "AGENT_CODE");
            tableMapping.ColumnMappings.Add("AGENT_NAME", "AGENT_NAME");
            tableMapping.ColumnMappings.Add("VISA_TYPES", "VISA_TYPES");
            tableMapping.ColumnMappings.Add("WEEKS_IN_PERIOD", "WEEKS_IN_PERIOD");
            tableMapping.ColumnMappings.Add("OUTSTANDING_FEES", "OUTSTANDING_FEES");
            tableMapping.ColumnMappings.Add("BALANCE", "BALANCE");
            tableMapping.ColumnMappings.Add("STUDENT_BALANCE", "STUDENT_BALANCE");
            tableMapping.ColumnMappings.Add("OFFER_DATE", "OFFER_DATE");
            tableMapping.ColumnMappings.Add("SESSION_1", "SESSION_1");
            tableMapping.ColumnMappings.Add("SESSION_2", "SESSION_2");
            tableMapping.ColumnMappings.Add("SESSION_3", "SESSION_3");
            tableMapping.ColumnMappings.Add("SESSION_4", "SESSION_4");
            tableMapping.ColumnMappings.Add("SESSION_5", "SESSION_5");
            tableMapping.ColumnMappings.Add("SESSION_6", "SESSION_6");
            tableMapping.ColumnMappings.Add("SESSION_7", "SESSION_7");
            tableMapping.ColumnMappings.Add("SESSION_8", "SESSION_8");
            tableMapping.ColumnMappings.Add("CUR_ATT", "CUR_ATT");
            tableMapping.ColumnMappings.Add("OVR_ATT", "OVR_ATT");
            tableMapping.ColumnMappings.Add("OVERSEAS_STUDENT", "OVERSEAS_STUDENT");
            tableMapping.ColumnMappings.Add("DOB", "DOB");
            tableMapping.ColumnMappings.Add("ADDRESS1", "ADDRESS1");
            tableMapping.ColumnMappings.Add("ADDRESS2", "ADDRESS2");
            tableMapping.ColumnMappings.Add("ADDRESS3", "ADDRESS3");
            tableMapping.ColumnMappings.Add("ADDRESS4", "ADDRESS4");
            tableMapping.ColumnMappings.Add("ADDRESS_COUNTRY", "ADDRESS_COUNTRY");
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
            tableMapping.ColumnMappings.Add("HOLIDAYS_IN_PERIOD", "HOLIDAYS_IN_PERIOD");
            tableMapping.ColumnMappings.Add("REGION_NAME", "REGION_NAME");
            tableMapping.ColumnMappings.Add("OUT_LOC_NO", "OUT_LOC_NO");
            tableMapping.ColumnMappings.Add("CLASS_TYPE_NO", "CLASS_TYPE_NO");
            tableMapping.ColumnMappings.Add("FAX", "FAX");
            tableMapping.ColumnMappings.Add("PHONE", "PHONE");
            tableMapping.ColumnMappings.Add("EMAIL", "EMAIL");
            tableMapping.ColumnMappings.Add("MOBILE", "MOBILE");
            tableMapping.ColumnMappings.Add("L_FAX", "L_FAX");
            tableMapping.ColumnMappings.Add("L_PH", "L_PH");
            tableMapping.ColumnMappings.Add("O_FAX", "O_FAX");
            tableMapping.ColumnMappings.Add("O_PH", "O_PH");
            tableMapping.ColumnMappings.Add("E_CUSTOM_1", "E_CUSTOM_1");
            tableMapping.ColumnMappings.Add("E_CUSTOM_2", "E_CUSTOM_2");
            tableMapping.ColumnMappings.Add("E_CUSTOM_3", "E_CUSTOM_3");
            tableMapping.ColumnMappings.Add("E_CUSTOM_4", "E_CUSTOM_4");
            tableMapping.ColumnMappings.Add("E_CUSTOM_5", "E_CUSTOM_5");
            tableMapping.ColumnMappings.Add("E_CUSTOM_6", "E_CUSTOM_6");
            tableMapping.ColumnMappings.Add("E_CUSTOM_7", "E_CUSTOM_7");
            tableMapping.ColumnMappings.Add("E_CUSTOM_8", "E_CUSTOM_8");
            tableMapping.ColumnMappings.Add("E_CUSTOM_9", "E_CUSTOM_9");
            tableMapping.ColumnMappings.Add("E_CUSTOM_10", "E_CUSTOM_10");
            tableMapping.ColumnMappings.Add("LANGUAGE_DESC", "LANGUAGE_DESC");
            tableMapping.ColumnMappings.Add("ARRIVED", "ARRIVED");
            tableMapping.ColumnMappings.Add("AWARDED", "AWARDED");
            tableMapping.ColumnMappings.Add("FORM_SIGNED", "FORM_SIGNED");
            tableMapping.ColumnMappings.Add("CURRENT_WK", "CURRENT_WK");
            tableMapping.ColumnMappings.Add("TOTAL_WKS", "TOTAL_WKS");
            tableMapping.ColumnMappings.Add("MaxVisaExpiry", "MaxVisaExpiry");
            tableMapping.ColumnMappings.Add("GroupFromDate", "GroupFromDate");
            tableMapping.ColumnMappings.Add("GroupToDate", "GroupToDate");
            tableMapping.ColumnMappings.Add("GroupCurrentAttendance", "GroupCurrentAttendance");
            tableMapping.ColumnMappings.Add("GroupOverallAttendance", "GroupOverallAttendance");

            tableMapping.ColumnMappings.Add("PENDING_RE_ENROL", "PENDING_RE_ENROL");
            tableMapping.ColumnMappings.Add("RE_ENROL", "RE_ENROL");
            tableMapping.ColumnMappings.Add("COE_Code", "COE_Code");
            tableMapping.ColumnMappings.Add("COE_From", "COE_From");
            tableMapping.ColumnMappings.Add("COE_To", "COE_To");
            tableMapping.ColumnMappings.Add("COE_CurrentAttendance", "COE_CurrentAttendance");
            tableMapping.ColumnMappings.Add("COE_OverallAttendance", "COE_OverallAttendance");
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
            tableMapping.ColumnMappings.Add("O_COUNTRY_NAME", "O_COUNTRY_NAME");
            tableMapping.ColumnMappings.Add("CON1_NAME", "CON1_NAME");
            tableMapping.ColumnMappings.Add("CON1_ADDRESS1", "CON1_ADDRESS1");
            tableMapping.ColumnMappings.Add("CON1_ADDRESS2", "CON1_ADDRESS2");
            tableMapping.ColumnMappings.Add("CON1_SUBURB", "CON1_SUBURB");
            tableMapping.ColumnMappings.Add("CON1_POSTCODE", "CON1_POSTCODE");
            tableMapping.ColumnMappings.Add("CON1_STATE", "CON1_STATE");
            tableMapping.ColumnMappings.Add("CON1_PHONE1", "CON1_PHONE1");
            tableMapping.ColumnMappings.Add("CON1_PHONE2", "CON1_PHONE2");
            tableMapping.ColumnMappings.Add("CON1_EMAIL", "CON1_EMAIL");
            tableMapping.ColumnMappings.Add("CON1_CONTACT_INFO", "CON1_CONTACT_INFO");
            tableMapping.ColumnMappings.Add("CON2_NAME", "CON2_NAME");
            tableMapping.ColumnMappings.Add("CON2_ADDRESS1", "CON2_ADDRESS1");
            tableMapping.ColumnMappings.Add("CON2_ADDRESS2", "CON2_ADDRESS2");
            tableMapping.ColumnMappings.Add("CON2_SUBURB", "CON2_SUBURB");
            tableMapping.ColumnMappings.Add("CON2_POSTCODE", "CON2_POSTCODE");
            tableMapping.ColumnMappings.Add("CON2_STATE", "CON2_STATE");
            tableMapping.ColumnMappings.Add("CON2_PHONE1", "CON2_PHONE1");
            tableMapping.ColumnMappings.Add("CON2_PHONE2", "CON2_PHONE2");
            tableMapping.ColumnMappings.Add("CON2_EMAIL", "CON2_EMAIL");
            tableMapping.ColumnMappings.Add("CON2_CONTACT_INFO", "CON2_CONTACT_INFO");
            tableMapping.ColumnMappings.Add("AUSI", "AUSI");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::SelnoVel.Stars.Properties.Settings.Default.ConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[3];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "\r\n                      SELECT ADDRESS_COUNTRY, ADDRESS1, ADDRESS2, ADDRESS3, ADDR" +
                "ESS4, AGENT_CODE, AGENT_NAME, ARRIVED, AWARDED, CLASS_TYPE_NO, COUNTRY_NAME, COUR" +
                "SE_CODE, COURSE_NAME, CUR_ATT, CURRENT_WK, CUSTOM_1, CUSTOM_10, CUSTOM_2, CUSTOM_" +
                "3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, DOB, E_CUSTOM_1, E_" +
                "CUSTOM_10, E_CUSTOM_2, E_CUSTOM_3, E_CUSTOM_4, E_CUSTOM_5, E_CUSTOM_6, E_CUSTOM_7," +
                " E_CUSTOM_8, E_CUSTOM_9, EMAIL, END_DATE, ENROL_NO, FACULTY_NAME, FAX, FNAME, FOR" +
                "M_SIGNED, GENDER, HOLIDAYS_IN_PERIOD, L_FAX, L_PH, LANGUAGE_DESC, LNAME, MNAME, MO" +
                "BILE, O_FAX, O_PH, OFFER_DATE, OUT_LOC_NO, OUTSTANDING_FEES, BALANCE, STUDENT_BALA" +
                "NCE, OVERSEAS_STUDENT, OVR_ATT, PENDING_RE_ENROL, PHONE, RE_ENROL, REGION_NAME, SE" +
                "SSION_1, SESSION_2, SESSION_3, SESSION_4, SESSION_5, SESSION_6, SESSION_7, SESSION" +
                "_8, START_DATE, STUD_NO_TEXT, TOTAL_WKS, VISA_TYPES, WEEKS_IN_PERIOD, MaxVisaExpir" +
                "y, GroupFromDate, GroupToDate, GroupCurrentAttendance, GroupOverallAttendance, COE" +
                "_Code, COE_From, COE_To, COE_CurrentAttendance, COE_OverallAttendance,\r\n             " +
                "         CON1_NAME, CON1_ADDRESS1, CON1_ADDRESS2, CON1_SUBURB, CON1_STATE," +
                " CON1_PHONE1, CON1_PHONE2, CON1_EMAIL, CON1_CONTACT_INFO, CON1_POSTCODE,\r\n           " +
                "           CON2_NAME, CON2_ADDRESS1, CON2_ADDRESS2, CON2_SUBURB, CON2_STATE, " +
                "CON2_PHONE1, CON2_PHONE2, CON2_EMAIL, CON2_CONTACT_INFO, CON2_POSTCODE FROM dbo.En" +
                "rollmentReport_Starting(@PER_START_DATE, @PER_END_DATE, @COE_DATE) AS P_ENROLMENT_" +
                "REPORT_1";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PER_START_DATE", global::System.Data.SqlDbType.DateTime, 1024, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PER_END_DATE", global::System.Data.SqlDbType.DateTime, 1024, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@COE_DATE", global::System.Data.SqlDbType.DateTime, 1024, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[1] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "\r\n                      SELECT ADDRESS_COUNTRY, ADDRESS1, ADDRESS2, ADDRESS3, ADDR" +
                "ESS4, AGENT_CODE, AGENT_NAME, ARRIVED, AWARDED, CLASS_TYPE_NO, COUNTRY_NAME, COUR" +
                "SE_CODE, COURSE_NAME, CUR_ATT, CURRENT_WK, CUSTOM_1, CUSTOM_10, CUSTOM_2, CUSTOM_" +
                "3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, DOB, E_CUSTOM_1, E_" +
                "CUSTOM_10, E_CUSTOM_2, E_CUSTOM_3, E_CUSTOM_4, E_CUSTOM_5, E_CUSTOM_6, E_CUSTOM_7," +
                " E_CUSTOM_8, E_CUSTOM_9, EMAIL, END_DATE, ENROL_NO, FACULTY_NAME, FAX, FNAME, FOR" +
                "M_SIGNED, GENDER, HOLIDAYS_IN_PERIOD, L_FAX, L_PH, LANGUAGE_DESC, LNAME, MNAME, MO" +
                "BILE, O_FAX, O_PH, OFFER_DATE, OUT_LOC_NO, OUTSTANDING_FEES, BALANCE, STUDENT_BALA" +
                "NCE, OVERSEAS_STUDENT, OVR_ATT, PENDING_RE_ENROL, PHONE, RE_ENROL, REGION_NAME, SE" +
                "SSION_1, SESSION_2, SESSION_3, SESSION_4, SESSION_5, SESSION_6, SESSION_7, SESSION" +
                "_8, START_DATE, STUD_NO_TEXT, TOTAL_WKS, VISA_TYPES, WEEKS_IN_PERIOD, MaxVisaExpir" +
                "y, GroupFromDate, GroupToDate, GroupCurrentAttendance, GroupOverallAttendance, COE" +
                "_Code, COE_From, COE_To, COE_CurrentAttendance, COE_OverallAttendance,\r\n             " +
                "         CON1_NAME, CON1_ADDRESS1, CON1_ADDRESS2, CON1_SUBURB, CON1_STATE," +
                " CON1_PHONE1, CON1_PHONE2, CON1_EMAIL, CON1_CONTACT_INFO, CON1_POSTCODE,\r\n           " +
                "           CON2_NAME, CON2_ADDRESS1, CON2_ADDRESS2, CON2_SUBURB, CON2_STATE, " +
                "CON2_PHONE1, CON2_PHONE2, CON2_EMAIL, CON2_CONTACT_INFO, CON2_POSTCODE FROM dbo.En" +
                "rollmentReport_Current(@PER_START_DATE, @PER_END_DATE, @COE_DATE) AS P_ENROLMENT_R" +
                "EPORT_1";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PER_START_DATE", global::System.Data.SqlDbType.DateTime, 1024, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PER_END_DATE", global::System.Data.SqlDbType.DateTime, 1024, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@COE_DATE", global::System.Data.SqlDbType.DateTime, 1024, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[2] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "\r\n                      SELECT ADDRESS_COUNTRY, ADDRESS1, ADDRESS2, ADDRESS3, ADDR" +
                "ESS4, AGENT_CODE, AGENT_NAME, ARRIVED, AWARDED, CLASS_TYPE_NO, COUNTRY_NAME, COUR" +
                "SE_CODE, COURSE_NAME, CUR_ATT, CURRENT_WK, CUSTOM_1, CUSTOM_10, CUSTOM_2, CUSTOM_" +
                "3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, DOB, E_CUSTOM_1, E_" +
                "CUSTOM_10, E_CUSTOM_2, E_CUSTOM_3, E_CUSTOM_4, E_CUSTOM_5, E_CUSTOM_6, E_CUSTOM_7," +
                " E_CUSTOM_8, E_CUSTOM_9, EMAIL, END_DATE, ENROL_NO, FACULTY_NAME, FAX, FNAME, FOR" +
                "M_SIGNED, GENDER, HOLIDAYS_IN_PERIOD, L_FAX, L_PH, LANGUAGE_DESC, LNAME, MNAME, MO" +
                "BILE, O_FAX, O_PH, OFFER_DATE, OUT_LOC_NO, OUTSTANDING_FEES, BALANCE, STUDENT_BALA" +
                "NCE, OVERSEAS_STUDENT, OVR_ATT, PENDING_RE_ENROL, PHONE, RE_ENROL, REGION_NAME, SE" +
                "SSION_1, SESSION_2, SESSION_3, SESSION_4, SESSION_5, SESSION_6, SESSION_7, SESSION" +
                "_8, START_DATE, STUD_NO_TEXT, TOTAL_WKS, VISA_TYPES, WEEKS_IN_PERIOD, MaxVisaExpir" +
                "y, GroupFromDate, GroupToDate, GroupCurrentAttendance, GroupOverallAttendance, COE" +
                "_Code, COE_From, COE_To, COE_CurrentAttendance, COE_OverallAttendance,\r\n             " +
                "         CON1_NAME, CON1_ADDRESS1, CON1_ADDRESS2, CON1_SUBURB, CON1_STATE," +
                " CON1_PHONE1, CON1_PHONE2, CON1_EMAIL, CON1_CONTACT_INFO, CON1_POSTCODE,\r\n           " +
                "           CON2_NAME, CON2_ADDRESS1, CON2_ADDRESS2, CON2_SUBURB, CON2_STATE, " +
                "CON2_PHONE1, CON2_PHONE2, CON2_EMAIL, CON2_CONTACT_INFO, CON2_POSTCODE FROM dbo.En" +
                "rollmentReport_Finishing(@PER_START_DATE, @PER_END_DATE, @COE_DATE) AS P_ENROLMENT" +
                "_REPORT_1";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PER_START_DATE", global::System.Data.SqlDbType.DateTime, 1024, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PER_END_DATE", global::System.Data.SqlDbType.DateTime, 1024, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@COE_DATE", global::System.Data.SqlDbType.DateTime, 1024, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int FillStarting(EnrolmentReport.P_ENROLMENT_REPORTDataTable dataTable, System.DateTime PER_START_DATE, System.DateTime PER_END_DATE, System.DateTime COE_DATE) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.DateTime)(PER_START_DATE));
            this.Adapter.SelectCommand.Parameters[1].Value = ((System.DateTime)(PER_END_DATE));
            this.Adapter.SelectCommand.Parameters[2].Value = ((System.DateTime)(COE_DATE));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual EnrolmentReport.P_ENROLMENT_REPORTDataTable GetStarting(System.DateTime PER_START_DATE, System.DateTime PER_END_DATE, System.DateTime COE_DATE) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.DateTime)(PER_START_DATE));
            this.Adapter.SelectCommand.Parameters[1].Value = ((System.DateTime)(PER_END_DATE));
            this.Adapter.SelectCommand.Parameters[2].Value = ((System.DateTime)(COE_DATE));
            EnrolmentReport.P_ENROLMENT_REPORTDataTable dataTable = new EnrolmentReport.P_ENROLMENT_REPORTDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillCurrent(EnrolmentReport.P_ENROLMENT_REPORTDataTable dataTable, System.DateTime PER_START_DATE, System.DateTime PER_END_DATE, System.DateTime COE_DATE) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.DateTime)(PER_START_DATE));
            this.Adapter.SelectCommand.Parameters[1].Value = ((System.DateTime)(PER_END_DATE));
            this.Adapter.SelectCommand.Parameters[2].Value = ((System.DateTime)(COE_DATE));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual EnrolmentReport.P_ENROLMENT_REPORTDataTable GetCurrent(System.DateTime PER_START_DATE, System.DateTime PER_END_DATE, System.DateTime COE_DATE) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.DateTime)(PER_START_DATE));
            this.Adapter.SelectCommand.Parameters[1].Value = ((System.DateTime)(PER_END_DATE));
            this.Adapter.SelectCommand.Parameters[2].Value = ((System.DateTime)(COE_DATE));
            EnrolmentReport.P_ENROLMENT_REPORTDataTable dataTable = new EnrolmentReport.P_ENROLMENT_REPORTDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillFinishing(EnrolmentReport.P_ENROLMENT_REPORTDataTable dataTable, System.DateTime PER_START_DATE, System.DateTime PER_END_DATE, System.DateTime COE_DATE) {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.DateTime)(PER_START_DATE));
            this.Adapter.SelectCommand.Parameters[1].Value = ((System.DateTime)(PER_END_DATE));
            this.Adapter.SelectCommand.Parameters[2].Value = ((System.DateTime)(COE_DATE));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual EnrolmentReport.P_ENROLMENT_REPORTDataTable GetFinishing(System.DateTime PER_START_DATE, System.DateTime PER_END_DATE, System.DateTime COE_DATE) {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.DateTime)(PER_START_DATE));
            this.Adapter.SelectCommand.Parameters[1].Value = ((System.DateTime)(PER_END_DATE));
            this.Adapter.SelectCommand.Parameters[2].Value = ((System.DateTime)(COE_DATE));
            EnrolmentReport.P_ENROLMENT_REPORTDataTable dataTable = new EnrolmentReport.P_ENROLMENT_REPORTDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
