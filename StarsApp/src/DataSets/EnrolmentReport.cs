using System;
using System.Data;

namespace SelnoVel.Stars.DataSets
{
    public partial class EnrolmentReport : TypedDataSet
    {
        public EnrolmentReport() : base("EnrolmentReport",
            new CRSE_TYPEDataTable(),
            new P_ENROLMENT_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_ENROLMENT_REPORTDataTable P_ENROLMENT_REPORT => (P_ENROLMENT_REPORTDataTable)Tables["P_ENROLMENT_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        /// <summary>The columns the EnrollmentReport_Starting, _Current and _Finishing functions return (P_ENROLMENT_REPORTTableAdapter).</summary>
        public partial class P_ENROLMENT_REPORTDataTable : TypedDataTable<P_ENROLMENT_REPORTRow>
        {
            /// <summary>
            /// Names are separated by single spaces, with none at either end, because Split(' ')
            /// turns a doubled or trailing space into an empty name. The order here is the table's
            /// column order.
            /// </summary>
            private const string ColumnNames =
                "ADDRESS_COUNTRY ADDRESS1 ADDRESS2 ADDRESS3 ADDRESS4 AGENT_CODE AGENT_NAME ARRIVED AWARDED CLASS_TYPE_NO COUNTRY_NAME COURSE_CODE COURSE_NAME CUR_ATT CURRENT_WK " +
                "CUSTOM_1 CUSTOM_10 CUSTOM_2 CUSTOM_3 CUSTOM_4 CUSTOM_5 CUSTOM_6 CUSTOM_7 CUSTOM_8 CUSTOM_9 DOB E_CUSTOM_1 E_CUSTOM_10 E_CUSTOM_2 E_CUSTOM_3 E_CUSTOM_4 E_CUSTOM_5 E_CUSTOM_6 E_CUSTOM_7 E_CUSTOM_8 E_CUSTOM_9 " +
                "EMAIL END_DATE ENROL_NO FACULTY_NAME FAX FNAME FORM_SIGNED GENDER HOLIDAYS_IN_PERIOD L_FAX L_PH LANGUAGE_DESC LNAME MNAME MOBILE O_FAX O_PH OFFER_DATE OUT_LOC_NO " +
                "OUTSTANDING_FEES BALANCE STUDENT_BALANCE OVERSEAS_STUDENT OVR_ATT PENDING_RE_ENROL PHONE RE_ENROL REGION_NAME SESSION_1 SESSION_2 SESSION_3 SESSION_4 SESSION_5 SESSION_6 SESSION_7 SESSION_8 " +
                "START_DATE STUD_NO_TEXT TOTAL_WKS VISA_TYPES WEEKS_IN_PERIOD MaxVisaExpiry GroupFromDate GroupToDate GroupCurrentAttendance GroupOverallAttendance COE_Code COE_From COE_To COE_CurrentAttendance COE_OverallAttendance " +
                "LADDR1 LADDR2 LADDR3 LSUB LSTATE LPCODE OADDR1 OADDR2 OADDR3 OSUB OSTATE OPCODE O_COUNTRY_NAME " +
                "CON1_NAME CON1_ADDRESS1 CON1_ADDRESS2 CON1_SUBURB CON1_STATE CON1_PHONE1 CON1_PHONE2 CON1_EMAIL CON1_CONTACT_INFO CON1_POSTCODE " +
                "CON2_NAME CON2_ADDRESS1 CON2_ADDRESS2 CON2_SUBURB CON2_STATE CON2_PHONE1 CON2_PHONE2 CON2_EMAIL CON2_CONTACT_INFO CON2_POSTCODE AUSI";

            /// <summary>
            /// Each list starts and ends with a space and is searched for " NAME ", so only whole
            /// names match. Without the padding, RE_ENROL would also be found inside
            /// PENDING_RE_ENROL. Contains is ordinal and case-sensitive, so names such as
            /// MaxVisaExpiry must keep their exact casing.
            /// </summary>
            private const string Dates = " DOB END_DATE OFFER_DATE START_DATE MaxVisaExpiry GroupFromDate GroupToDate COE_From COE_To ";
            private const string Numbers = " CLASS_TYPE_NO CURRENT_WK ENROL_NO HOLIDAYS_IN_PERIOD OUT_LOC_NO TOTAL_WKS ";
            private const string Amounts = " WEEKS_IN_PERIOD CUR_ATT OVR_ATT OUTSTANDING_FEES BALANCE STUDENT_BALANCE GroupCurrentAttendance GroupOverallAttendance COE_CurrentAttendance COE_OverallAttendance ";
            private const string Flags = " ARRIVED AWARDED FORM_SIGNED OVERSEAS_STUDENT PENDING_RE_ENROL RE_ENROL ";

            public P_ENROLMENT_REPORTDataTable() : base("P_ENROLMENT_REPORT") { }

            protected override void InitClass()
            {
                foreach (string name in ColumnNames.Split(' '))
                {
                    string key = " " + name + " ";
                    // The lists are tried in the order dates, ints, decimals, flags, so a name in
                    // two lists gets the first type. A name in none becomes a string column.
                    Column(name, Dates.Contains(key) ? typeof(DateTime) : Numbers.Contains(key) ? typeof(int) : Amounts.Contains(key) ? typeof(decimal) : Flags.Contains(key) ? typeof(bool) : typeof(string));
                }
            }

            /// <summary>
            /// Makes NewRow create P_ENROLMENT_REPORTRow instances for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_ENROLMENT_REPORTRow(builder);
        }

        public partial class P_ENROLMENT_REPORTRow : TypedDataRow
        {
            internal P_ENROLMENT_REPORTRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.EnrolmentReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        public virtual int Fill(EnrolmentReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }
}
