using System;
using System.Collections.Generic;
using System.Data;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Student, family, enrolment and tour group fields. Like the other Add methods, each runs at
    /// most once per instance, because Dictionary.Add throws on a repeated name.
    /// </summary>
    partial class Bookmarks : Dictionary<string, object>
    {
        private static readonly string[] NumberedPostfixes = { "", "_1", "_2", "_3", "_4" };

        /// <summary>
        /// The same S_ names as AddFromTOUR_GROUP_STUDENTSRow, with their _1 to _4 copies, plus the
        /// student's contact and custom fields. The student number must match a row.
        /// </summary>
        public Bookmarks AddStudentBookmarks(int studentNo)
        {
            StudentDetail.STUDENTRow row;
            using (var adapter = new DataSets.StudentDetailTableAdapters.STUDENTTableAdapter().NoTimeout())
                row = adapter.GetData(studentNo)[0];

            string fname = row["FNAME"] as string, lname = row["LNAME"] as string, gender = row["GENDER"] as string, notes = row["NOTES"] as string;
            DateTime? dob = row.IsNull("DOB") ? (DateTime?)null : row.DOB;
            foreach (var postfix in NumberedPostfixes)
            {
                Add("S_NAME" + postfix, Util.FormatName(fname, row["MNAME"] as string, lname));
                Add("S_PER_FIRST_NAME" + postfix, fname);
                Add("S_PER_LAST_NAME" + postfix, lname);
                AddDateBookmarksIfNotNull("S_PER_DOB", postfix, dob);
                Add("S_PER_GENDER" + postfix, gender);
                Add("S_LNAME" + postfix, lname);
                Add("S_FNAME" + postfix, fname);
                AddDateBookmarksIfNotNull("S_DOB", postfix, dob);
                Add("S_GENDER" + postfix, gender);
                Add("S_NOTES" + postfix, notes);
                Add("S_AGE" + postfix, GetAgeSafe(dob));
                Add("S_GIVEN_NAMES" + postfix, fname);
                Add("S_STUDENT_NAME" + postfix, fname + (lname.IsNullOrEmpty() ? "" : " " + lname));
            }

            Add("S_NO", row["EXT_STN"] as string);
            Add("S_TITLE", row["TITLE"] as string);
            Add("S_MNAME", row["MNAME"] as string);
            Add("S_NICKNAME", row["NICKNAME"] as string);
            Add("S_EMAIL", row["EMAIL"] as string);
            Add("S_MOBILE", row["MOBILE"] as string);
            Add("S_COUNTRY_NAME", GetCountryNameSafe(row.IsNull("COUNTRY_NO") ? (int?)null : row.COUNTRY_NO));
            foreach (var column in new[] { "LADDR1", "LADDR2", "LADDR3", "LSUB", "LSTATE", "LPCODE", "L_PH", "OADDR1", "OADDR2", "OADDR3", "OSUB", "OSTATE", "OPCODE", "O_PH" })
                Add("S_" + column, row[column] as string);
            for (int i = 1; i <= 10; i++)
                Add("S_CUSTOM_" + i, row["CUSTOM_" + i] as string);

            // The visa query runs only for templates that use a visa field.
            if (_templateFields.UsesAny(StudentVisaTokens))
                AddVisaDetailFields(studentNo);

            return this;
        }

        /// <summary>
        /// Adds the provider's F_ fields and remembers the family as LastFamilyNo, so callers can
        /// add the family member fields afterwards.
        /// </summary>
        public Bookmarks AddFamilyBookmarks(int familyNo)
        {
            LastFamilyNo = familyNo;

            FamilyDetail.FAMILYRow row;
            using (var adapter = new DataSets.FamilyDetailTableAdapters.FAMILYTableAdapter().NoTimeout())
                row = adapter.GetData(familyNo)[0];

            foreach (var column in new[] { "FAMILY_NAME", "FIRST_NAMES", "PROVIDER_CODE", "ADDRESS1", "ADDRESS2", "SUBURB", "STATE", "POSTCODE", "PHONE", "MOBILE", "EMAIL", "NOTES" })
                Add("F_" + column, row[column] as string);
            return this;
        }

        /// <summary>
        /// Enrolment fields of a tour group member: number, course and dates. A null end date reads
        /// "Unlimited", as for offer courses.
        /// </summary>
        public Bookmarks AddTourGroupEnrolBookmarks(int enrolNo)
        {
            var table = new LanguageEnrolDetail.LANGUAGE_ENROL_DETAILDataTable();
            using (var adapter = new DataSets.LanguageEnrolDetailTableAdapters.LANGUAGE_ENROL_DETAILTableAdapter().NoTimeout())
                adapter.Fill(table, enrolNo);
            var row = table[0];

            Add("E_NO", enrolNo.ToString());
            Add("E_STUD_NO", row["STUD_NO_TEXT"] as string);
            Add("E_COURSE_NAME", row["COURSE_NAME"] as string);
            Add("E_CRSE_LEN", row.IsNull("CRSE_LEN") ? null : row.CRSE_LEN.ToString());
            AddDateBookmarks("E_ST_DATE", row.ST_DATE);
            if (row.IsNull("END_DATE"))
                AddDateBookmarksString("E_END_DATE", "Unlimited");
            else
                AddDateBookmarks("E_END_DATE", row.END_DATE);
            return this;
        }

        /// <summary>
        /// The tour group enrolment fields plus the campus and the created/modified audit fields.
        /// </summary>
        public Bookmarks AddEnrolBookmarks(int enrolNo)
        {
            AddTourGroupEnrolBookmarks(enrolNo);
            AddCampusFields(enrolNo);
            AddEnrolAuditFields(enrolNo);
            return this;
        }

        /// <summary>
        /// TG_ fields of the tour group. The agent's own fields are added by the caller.
        /// </summary>
        public Bookmarks AddTourGroupBookmarks(int tourGroupID, int? agentNo)
        {
            TourGroupDetail.TOUR_GROUPSRow row;
            using (var adapter = new DataSets.TourGroupDetailTableAdapters.TOUR_GROUPSTableAdapter().NoTimeout())
                row = adapter.GetData(tourGroupID)[0];

            Add("TG_ID", tourGroupID.ToString());
            Add("TG_NAME", row["NAME"] as string);
            Add("TG_STUDENT_COUNT", row["STUDENT_COUNT"].ToString());
            foreach (var column in new[] { "ST_DATE", "END_DATE", "COURSE_ST_DATE", "COURSE_END_DATE" })
                AddDateBookmarksIfNotNull("TG_" + column, row[column] as DateTime?);
            return this;
        }

        /// <summary>
        /// T_ fields of one airport transfer, the same names the offer and tour group airport
        /// bookmarks use.
        /// </summary>
        public Bookmarks AddAirportBookmarks(BookmarksDataSet.AIRPORTRow row)
        {
            AddDateBookmarks("T_APU_DATE", row.APU_DATE);
            Add("T_APU_DATE_S", string.Format("{0:d MMMM yyyy}", row.APU_DATE));
            Add("T_TIME", row.APU_DATE.ToString("HH:mm"));
            Add("T_NOTES", row["NOTES"] as string);
            Add("T_FLIGHT", row["FLIGHT"] as string);
            Add("T_PU_BY", row["PU_BY"] as string);
            Add("T_PU_FROM", row["PU_FROM"] as string);
            Add("T_PU_TO", row["PU_TO"] as string);
            return this;
        }

        /// <summary>
        /// H_ fields of one homestay, with the same duration text as the offer homestays, then the
        /// provider's fields when the homestay has a family.
        /// </summary>
        public Bookmarks AddHomestayBookmarks(BookmarksDataSet.HOMESTAYRow row)
        {
            AddDateBookmarks("H_FROM_DATE", row.FROM_DATE);
            AddDateBookmarks("H_TO_DATE", row.TO_DATE);
            Add("H_NOTES", row["NOTES"] as string);
            TimeSpan duration = row.TO_DATE - row.FROM_DATE;
            var durationWeeks = duration.Days / 7;
            var durationDays = duration.Days % 7;
            Add("H_DURATION", durationWeeks > 0 ? durationWeeks + Util.SmartPlural(durationWeeks, " week") + (durationDays > 0 ? ", " + durationDays + Util.SmartPlural(durationDays, " day") : "") : durationDays + Util.SmartPlural(durationDays, " day"));

            if (!row.IsNull("FAMILY_NO"))
                AddFamilyBookmarks((int)row["FAMILY_NO"]);
            return this;
        }
    }
}
