/*
 * Writes automatic diary entries against a student and looks up the student and visa details
 * behind an enrolment. Both methods catch every exception, so callers never see a failure.
 * TryWrite returns without writing and TryGetEnrolStudentInfo returns null. TryWrite reads the
 * shared Globals configuration and current user to decide whether to write and whom to credit.
 * TryGetEnrolStudentInfo runs one SQL query and packs the first row into an EnrolStudentInfo.
 */
using System;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars
{
    internal static class AutoDiary
    {
        /// <summary>
        /// Stops when auto diary is switched off or no user is signed in. It then builds the
        /// summary and body and inserts the row through a stored-procedure adapter with no command
        /// timeout.
        /// </summary>
        internal static void TryWrite(int studNo, string summary, string notes)
        {
            try
            {
                // A null configuration does not block the write. Only a loaded configuration with
                // AutoDiaryEnabled false stops it.
                if (Globals.Configuration != null && !Globals.Configuration.AutoDiaryEnabled)
                    return;

                UserInfo user = Globals.CurrentUser;
                if (user == null)
                    return;

                // The name credited falls back from DisplayName to UserName, and then to "user #"
                // plus the user number. For example, a user 42 with neither name set is credited
                // as "user #42".
                string performedBy = !string.IsNullOrEmpty(user.DisplayName)
                    ? user.DisplayName
                    : user.UserName;
                if (string.IsNullOrEmpty(performedBy))
                    performedBy = "user #" + user.UserNo;

                // The prefix takes 6 characters, so any summary longer than 94 characters is cut
                // to make the line exactly 100 characters.
                string summaryLine = "Auto: " + summary;
                if (summaryLine.Length > 100)
                    summaryLine = summaryLine.Substring(0, 100);

                // The credit line goes after a blank line under the caller's notes. It is stamped
                // with the local time as day/month/year and 24-hour time.
                string text = notes
                    + "\r\n\r\nAuto entry by Stars — action performed by " + performedBy
                    + " on " + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + ".";

                using (DataSets.DiaryTableAdapters.QueriesTableAdapter qta = ExtendedTableAdapter.NoTimeout(new DataSets.DiaryTableAdapters.QueriesTableAdapter()))
                {
                    int? diaryNo;
                    // The new diary number comes back through diaryNo but is not used.
                    qta.P_INSERT_DIARY_BY_STUD_NO(DateTime.Now, false, summaryLine, text, user.UserNo, null, studNo, out diaryNo);
                }
            }
            catch
            {
                // Swallow: the host action is more important than getting a diary row.
            }
        }

        /// <summary>
        /// Returns null both when the enrolment has no matching row and when anything fails, so
        /// callers cannot tell the two apart.
        /// </summary>
        internal static EnrolStudentInfo TryGetEnrolStudentInfo(int enrolNo)
        {
            try
            {
                // The inner joins drop an enrolment whose student or customer row is missing, and
                // that ends in a null result. OUTER APPLY keeps the row when the visa function
                // returns nothing, and ISNULL then turns it into an empty string. The visa
                // function gets today's date as both bounds. Under SQL Server's default null
                // handling, a NULL first or last name makes the whole concatenation NULL, and the
                // name becomes empty.
                using (StarsDB db = new StarsDB(true))
                using (System.Data.SqlClient.SqlCommand cmd = db.NewCommand(@"
                    SELECT E.STUD_NO, ISNULL(C.CODE, '') AS CODE,
                           ISNULL(S.FNAME + ' ' + S.LNAME, '') AS STUDENT_NAME,
                           ISNULL(VT.VISA_TYPES, '') AS VISA_TYPES
                    FROM ENROL E
                    INNER JOIN STUDENT S ON S.STUD_NO = E.STUD_NO
                    INNER JOIN CUSTOMER C ON C.CUSTOMER_NO = S.CUSTOMER_NO
                    OUTER APPLY dbo.P_GET_CUSTOMER_VISA_TYPES(S.CUSTOMER_NO, CAST(GETDATE() AS date), CAST(GETDATE() AS date)) VT
                    WHERE E.ENROL_NO = @ENROL_NO"))
                {
                    cmd.Parameters.AddWithValue("@ENROL_NO", enrolNo);
                    using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read.
                        if (!reader.Read())
                            return null;

                        // The string columns are wrapped in ISNULL in the query, so GetString does
                        // not meet DBNull here.
                        string visaTypes = reader.GetString(3);
                        return new EnrolStudentInfo
                        {
                            StudNo = reader.GetInt32(0),
                            StudentNumber = reader.GetString(1),
                            StudentName = reader.GetString(2),
                            VisaTypes = visaTypes,
                            // Example: "Australian Citizen, Permanent Resident, Student Visa"
                            HasCurrentStudentVisa = visaTypes.IndexOf("student", StringComparison.OrdinalIgnoreCase) >= 0
                        };
                    }
                }
            }
            catch
            {
                // Catching everything here means a failed connection or query looks the same as
                // "not found".
                return null;
            }
        }

        /// <summary>
        /// Plain result holder filled from one query row. StudentNumber holds the customer CODE
        /// column, not the STUD_NO key.
        /// </summary>
        internal sealed class EnrolStudentInfo
        {
            public int StudNo;
            public string StudentNumber;
            public string StudentName;
            public string VisaTypes;
            /// <summary>
            /// True when VisaTypes contains "student" anywhere, ignoring case, so a type such as
            /// "Student Visa" sets it.
            /// </summary>
            public bool HasCurrentStudentVisa;
        }
    }
}
