/*
 * Builds named text values, called bookmarks, from offer, course, receipt, student and agent data
 * by calling Add on this partial class. The static factories create a fresh Bookmarks and call
 * instance Add* methods on it, and those instance methods return this so calls can be chained.
 * Each date is spread over twelve lettered name variants by AddDateBookmarks, and
 * AddDateBookmarksString fills the same twelve names with one fixed text such as "Unlimited".
 * Course bookmarks are yielded lazily, one set per course row. Several queries read row [0], so
 * they expect at least one row for the key given.
 */
#pragma warning disable 1591
using System.Linq;

namespace SelnoVel.Stars
{
    internal partial class Bookmarks
    {
        /// <summary>
        /// Get the bookmarks for Course details of a specific offer - allows multiple courses to be printed
        /// </summary>
        /// <param name="offerNo">Offer number to get bookmarks for</param>
        /// <returns>A bookmark enumerator - one bookmark set per offer course item</returns>
        public static System.Collections.Generic.IEnumerable<Bookmarks> OfferCourseBookmarks(int offerNo)
        {
            // Loads every item of the offer through a table adapter with its command timeout
            // removed. Items of every product type come back, and the next line picks out the
            // courses.
            var offerItems = ExtendedTableAdapter.NoTimeout(new DataSets.BookmarksDataSetTableAdapters.OFFER_ITEMTableAdapter()).GetData(offerNo);
            // Keeps only course-type items, earliest FROM_DATE first. Because the method is an
            // iterator, neither this query nor the load above runs until the caller starts
            // enumerating.
            var CourseItems = from item in offerItems where item.TYPE_NO == (int)StarsDB.Enums.ProductType.Course orderby item.FROM_DATE select item;
            // fill data only for the courses requested
            foreach (DataSets.BookmarksDataSet.OFFER_ITEMRow courseRow in CourseItems)
            {
                // Each course row gets its own new Bookmarks, so values from one course never leak
                // into the next course's set.
                var mark = new Bookmarks();
                string lengthName;
                // Picks the length text. With no module count, or a count of 0, it uses weeks
                // only, e.g. PERIOD_LENGTH 12 gives "12" plus the Util.SmartPlural suffix for "
                // week". With modules and zero weeks it uses lessons only. With both, e.g. 10
                // modules and 12 weeks, it joins the lesson text and the week text with " or ".
                if (courseRow.IsMODULE_COUNTNull() || courseRow.MODULE_COUNT == 0)
                    lengthName = courseRow.PERIOD_LENGTH + Util.SmartPlural(courseRow.PERIOD_LENGTH, " week");
                else if (courseRow.PERIOD_LENGTH == 0)
                    lengthName = courseRow.MODULE_COUNT + Util.SmartPlural(courseRow.MODULE_COUNT, " lesson");
                else
                    lengthName = courseRow.MODULE_COUNT + Util.SmartPlural(courseRow.MODULE_COUNT, " lesson")
                        + " or " + courseRow.PERIOD_LENGTH + Util.SmartPlural(courseRow.PERIOD_LENGTH, " week");

                // Adds E_ST_DATE and its eleven lettered variants, formatted as dates without a
                // time.
                mark.AddDateBookmarks("E_ST_DATE", courseRow.FROM_DATE, false);
                // A null end date writes "Unlimited" under all twelve E_END_DATE names, so every
                // date variant a template uses still gets a value.
                if (courseRow.IsTO_DATENull())
                    mark.AddDateBookmarksString("E_END_DATE", "Unlimited");
                else
                    mark.AddDateBookmarks("E_END_DATE", courseRow.TO_DATE, false);

                // These short forms use the "d MMMM yyyy" pattern, so month names come from the
                // current culture.
                mark.Add("E_ST_DATE_SHORT", string.Format("{0:d MMMM yyyy}", courseRow.FROM_DATE));
                mark.Add("E_END_DATE_SHORT", courseRow.IsTO_DATENull() ? "Unlimited" : string.Format("{0:d MMMM yyyy}", courseRow.TO_DATE));
                // A period length of 0 is shown as "Unlimited" rather than as the number.
                mark.Add("E_CRSE_LEN", courseRow.PERIOD_LENGTH == 0 ? "Unlimited" : courseRow.PERIOD_LENGTH.ToString());

                mark.Add("E_COURSE_CODE", courseRow.CODE);
                mark.Add("E_COURSE_NAME", courseRow.NAME);
                mark.Add("E_DISPLAY_NAME", courseRow.DISPLAY_NAME);
                mark.Add("E_CRICOS_CODE", courseRow.CRICOS_CODE);
                mark.Add("E_CRICOS_NAME", courseRow.CRICOS_NAME);
                mark.Add("E_NOTES", courseRow.NOTES);
                mark.Add("E_FEE_NAME", courseRow.NAME);
                mark.Add("E_DESCRIPTION", courseRow.DESCRIPTION);

                mark.Add("E_FACULTY_NAME", courseRow.CRT_NAME);
                // The location is looked up twice, once for the code and once for the name, in the
                // configuration tables held in memory.
                mark.Add("E_LOCATION_CODE", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_CODE);
                mark.Add("E_LOCATION_NAME", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_NAME);
                // Company fields always come from the first configured company row, whatever the
                // course's location.
                mark.Add("E_COMPANY_CODE", Globals.Configuration.DataTables.COMPANY[0].COMPANY_CODE);
                mark.Add("E_COMPANY_NAME", Globals.Configuration.DataTables.COMPANY[0].COMPANY_NAME);

                // The hours bookmarks are only added when HRS_WEEK is set. Otherwise the names are
                // absent from the set.
                if (!courseRow.IsHRS_WEEKNull())
                {
                    mark.Add("E_HRS_WEEK", courseRow.HRS_WEEK.ToString());
                    // Total hours are weeks times hours per week, computed in decimal and
                    // formatted "0.#". For example 4 × 7.333 = 29.332 gives "29.3", and 12 × 20 =
                    // 240 gives "240". Zero weeks gives "Unlimited".
                    mark.Add("E_TOTAL_HOURS", courseRow.PERIOD_LENGTH == 0 ? "Unlimited" : ((decimal)courseRow.PERIOD_LENGTH * courseRow.HRS_WEEK).ToString("0.#", System.Globalization.CultureInfo.CurrentCulture));
                }

                mark.Add("E_LENGTH_NAME", lengthName);
                // E_FROM_DATE and E_TO_DATE carry the same values as E_ST_DATE and E_END_DATE
                // under a second set of names, with the same "Unlimited" rule for a null end date.
                mark.AddDateBookmarks("E_FROM_DATE", courseRow.FROM_DATE, false);
                if (courseRow.IsTO_DATENull())
                    mark.AddDateBookmarksString("E_TO_DATE", "Unlimited");
                else
                    mark.AddDateBookmarks("E_TO_DATE", courseRow.TO_DATE, false);

                mark.Add("E_CUSTOM_1", courseRow.ENROL_CUSTOM_1);
                mark.Add("E_CUSTOM_2", courseRow.ENROL_CUSTOM_2);
                mark.Add("E_CUSTOM_3", courseRow.ENROL_CUSTOM_3);
                mark.Add("E_CUSTOM_4", courseRow.ENROL_CUSTOM_4);
                mark.Add("E_CUSTOM_5", courseRow.ENROL_CUSTOM_5);
                mark.Add("E_CUSTOM_6", courseRow.ENROL_CUSTOM_6);
                mark.Add("E_CUSTOM_7", courseRow.ENROL_CUSTOM_7);
                mark.Add("E_CUSTOM_8", courseRow.ENROL_CUSTOM_8);
                mark.Add("E_CUSTOM_9", courseRow.ENROL_CUSTOM_9);
                mark.Add("E_CUSTOM_10", courseRow.ENROL_CUSTOM_10);

                // E_MODULES is written only when the module count is non-null, with 0 shown as
                // "Unlimited".
                if (!courseRow.IsMODULE_COUNTNull())
                    mark.Add("E_MODULES", courseRow.MODULE_COUNT == 0 ? "Unlimited" : courseRow.MODULE_COUNT.ToString());

                // Fetches the real start date with one query per course item. The cast to DateTime
                // expects the query to return a date, and the adapter is disposed right after the
                // call.
                System.DateTime realStartDate;
                using (var adapter = new DataSets.BookmarksDataSetTableAdapters.QueriesTableAdapter())
                    realStartDate = (System.DateTime)ExtendedTableAdapter.NoTimeout(adapter).P_GET_OFFER_ITEM_REAL_ST_DATE(courseRow.OFFER_ITEM_NO);
                mark.AddDateBookmarks("E_REAL_ST_DATE", realStartDate, false);

                // The first due date is added only when the row has one.
                if (!courseRow.IsDUE_DATENull())
                    mark.AddDateBookmarks("E_FIRST_DUE_DATE", courseRow.DUE_DATE, false);

                // Returns this course's set before the next row is read. A caller that stops early
                // never builds the remaining sets.
                yield return mark;
            }
        }

        /// <summary>
        /// Combines offer, student, optional agent and offer-item bookmarks into one set. The calls
        /// run in this order, so for any name added twice the Add behaviour of the class decides
        /// which value wins.
        /// </summary>
        public static Bookmarks OfferBookmarks(int offerNo, int StudentNo, int? AgentNo)
        {
            Bookmarks mark = new Bookmarks();
            mark.AddOfferBookmarks(offerNo);
            mark.AddStudentBookmarks(StudentNo);
            // No agent bookmarks are added when there is no agent or when the agent number is the
            // direct-agent code.
            if (AgentNo != null && AgentNo != StarsDB.Codes.DirectAgentNo)
                mark.AddAgentBookmarks((int)AgentNo);
            mark.AddOfferItemBookmarks(offerNo);
            return mark;
        }

        /// <summary>
        /// Student bookmarks followed by the student total bookmarks, in one new set.
        /// </summary>
        public static Bookmarks StudentBookmarks(int studentNo)
        {
            Bookmarks mark = new Bookmarks();
            mark.AddStudentBookmarks(studentNo);
            mark.AddStudentTotalBookmarks(studentNo);
            return mark;
        }

        /// <summary>
        /// Same as the overload with a postfix, but with a null postfix. Concatenating null adds
        /// nothing, so the names become just prefix plus letter.
        /// </summary>
        public Bookmarks AddDateBookmarks(string BookmarkNamePrefix, System.DateTime date, bool IncludeTime = false)
        {
            return AddDateBookmarks(BookmarkNamePrefix, null, date, IncludeTime);
        }

        public Bookmarks AddDateBookmarks(string BookmarkNamePrefix, string BookmarkNamePostfix, System.DateTime date, bool IncludeTime = false)
        {
            Add(BookmarkNamePrefix + BookmarkNamePostfix, string.Format("{0:" + (IncludeTime ? "G" : "d") + "}", date));
            Add(BookmarkNamePrefix + "A" + BookmarkNamePostfix, string.Format("{0:" + (IncludeTime ? "G" : "d") + "}", date));
            Add(BookmarkNamePrefix + "B" + BookmarkNamePostfix, string.Format("{0:dd/MM/yyyy}", date));
            Add(BookmarkNamePrefix + "C" + BookmarkNamePostfix, string.Format("{0:MM/dd/yyyy}", date));
            Add(BookmarkNamePrefix + "D" + BookmarkNamePostfix, string.Format("{0:d MMM yyyy}", date));
            Add(BookmarkNamePrefix + "E" + BookmarkNamePostfix, string.Format("{0:d MMMM yyyy}", date));
            Add(BookmarkNamePrefix + "F" + BookmarkNamePostfix, string.Format("{0:MMMM d, yyyy}", date));
            Add(BookmarkNamePrefix + "G" + BookmarkNamePostfix, string.Format("{0:MMMM d yyyy}", date));
            Add(BookmarkNamePrefix + "H" + BookmarkNamePostfix, string.Format("{0:dddd d MMMM yyyy}", date));
            Add(BookmarkNamePrefix + "I" + BookmarkNamePostfix, string.Format("{0:MMMM d yyyy}", date));
            Add(BookmarkNamePrefix + "J" + BookmarkNamePostfix, string.Format("{0:dd-MMM-yyyy}", date));
            Add(BookmarkNamePrefix + "K" + BookmarkNamePostfix, string.Format("{0:yyyy/MM/dd}", date));
            return this;
        }

        /// <summary>
        /// A null date adds nothing and returns this unchanged, so the date names are simply
        /// missing from the set.
        /// </summary>
        public Bookmarks AddDateBookmarksIfNotNull(string BookmarkNamePrefix, System.DateTime? date, bool IncludeTime = false)
        {
            return date.HasValue ? AddDateBookmarks(BookmarkNamePrefix, null, date.Value, IncludeTime) : this;
        }

        public Bookmarks AddDateBookmarksIfNotNull(string BookmarkNamePrefix, string BookmarkNamePostfix, System.DateTime? date, bool IncludeTime = false)
        {
            return date.HasValue ? AddDateBookmarks(BookmarkNamePrefix, BookmarkNamePostfix, date.Value, IncludeTime) : this;
        }

        /// <summary>
        /// Returns null both when no country number is given and when the number has no matching
        /// row in the configuration country table.
        /// </summary>
        private string GetCountryNameSafe(int? countryNo)
        {
            if (!countryNo.HasValue)
                return null;
            var countryRow = Globals.Configuration.DataTables.COUNTRY.FindByCOUNTRY_NO(countryNo.Value);
            return countryRow?.COUNTRY_NAME;
        }

        /// <summary>
        /// A missing date of birth gives an empty string rather than null. Otherwise the age is
        /// computed by Util.CalculateAge.
        /// </summary>
        private string GetAgeSafe(System.DateTime? dob)
        {
            if (!dob.HasValue)
                return "";
            return Util.CalculateAge(dob.Value).ToString();
        }
        #region BookmarkGenerator

        /// <summary>
        /// Writes one fixed value under the same twelve names that AddDateBookmarks produces, so a
        /// template field bound to any date variant shows the text. The postfix is the last
        /// parameter here, unlike in AddDateBookmarks.
        /// </summary>
        public Bookmarks AddDateBookmarksString(string BookmarkNamePrefix, string value, string BookmarkNamePostfix = null)
        {
            Add(BookmarkNamePrefix + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "A" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "B" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "C" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "D" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "E" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "F" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "G" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "H" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "I" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "J" + BookmarkNamePostfix, value);
            Add(BookmarkNamePrefix + "K" + BookmarkNamePostfix, value);
            return this;
        }

        /// <summary>
        /// Receipt Bookmark generator
        /// </summary>
        public Bookmarks AddReceiptBookmarks(int receiptNo)
        {
            // The cast expects the receipt date query to return a date for this receipt.
            System.DateTime receiptDate;
            using (var adapter = new DataSets.BookmarksDataSetTableAdapters.QueriesTableAdapter())
                receiptDate = (System.DateTime)ExtendedTableAdapter.NoTimeout(adapter).GetReceiptDate(receiptNo);

            decimal amount;
            // Sums all detail amounts for the receipt. A receipt with no detail rows gives 0.
            using (var adapter = new DataSets.BookmarksDataSetTableAdapters.RECEIPT_DETAILTableAdapter())
            using (var table = ExtendedTableAdapter.NoTimeout(adapter).GetData(receiptNo))
                amount = System.Linq.Enumerable.Sum(table, item => item.AMOUNT);

            DataSets.BookmarksDataSet.P_GET_RECEIPT_ENROL_DETAILRow result;
            using (var adapter = new DataSets.BookmarksDataSetTableAdapters.P_GET_RECEIPT_ENROL_DETAILTableAdapter())
            using (var table = ExtendedTableAdapter.NoTimeout(adapter).GetData(receiptNo))
            {
                // Only the first enrolment detail row is used, and the code expects at least one
                // row for the receipt.
                result = table[0];

                AddDateBookmarks("RECEIPT_ST_DATE", result.ST_DATE, false);
                if (result.IsEND_DATENull())
                    AddDateBookmarksString("RECEIPT_END_DATE", "Unlimited");
                else
                    AddDateBookmarks("RECEIPT_END_DATE", result.END_DATE, false);
                // RECEIPT_WEEKS is added only when the total course length is present.
                if (!result.IsTOTAL_CRSE_LENNull())
                    Add("RECEIPT_WEEKS", result.TOTAL_CRSE_LEN.ToString());
            }

            AddDateBookmarks("R_RECEIPT_DATE", receiptDate, false);
            // Formatted with "c", so the currency symbol and separators come from the current
            // culture.
            Add("RECEIPT_TOTAL", amount.ToString("c"));
            Add("R_RECEIPT_NO", receiptNo.ToString());
            return this;
        }

        /// <summary>
        /// Offer Bookmark generator.
        /// </summary>
        public Bookmarks AddOfferBookmarks(int offerNo)
        {
            // Reads the first offer row for the number given, and expects the offer to exist.
            var offerRow = ExtendedTableAdapter.NoTimeout(new DataSets.BookmarksDataSetTableAdapters.OFFERTableAdapter()).GetData(offerNo)[0];

            // Every offer field is written five times with the same value: under the plain name
            // and under the _1 to _4 suffixes, which are repeated in the blocks below.
            Add("O_OFFER_NO", offerRow.OFFER_NO.ToString());
            AddDateBookmarks("O_OFFER_DATE", offerRow.OFFER_DATE, false);
            // The creation date keeps its time part, so its plain and A variants use the general
            // date-time format.
            AddDateBookmarks("O_CREATE_DATE", offerRow.CREATE_DATE, true);
            if (!offerRow.IsSTATUS_CHANGE_DATENull())
                AddDateBookmarks("O_STATUS_CHANGE_DA", offerRow.STATUS_CHANGE_DATE, false);
            Add("O_STUD_NO", offerRow.STUD_NO_TEXT);

            Add("O_OFFER_NO_1", offerRow.OFFER_NO.ToString());
            // The postfix comes after the variant letter, giving names such as O_OFFER_DATEB_1.
            AddDateBookmarks("O_OFFER_DATE", "_1", offerRow.OFFER_DATE, false);
            AddDateBookmarks("O_CREATE_DATE", "_1", offerRow.CREATE_DATE, true);
            if (!offerRow.IsSTATUS_CHANGE_DATENull())
                AddDateBookmarks("O_STATUS_CHANGE_DA", "_1", offerRow.STATUS_CHANGE_DATE, false);
            Add("O_STUD_NO_1", offerRow.STUD_NO_TEXT);

            Add("O_OFFER_NO_2", offerRow.OFFER_NO.ToString());
            AddDateBookmarks("O_OFFER_DATE", "_2", offerRow.OFFER_DATE, false);
            AddDateBookmarks("O_CREATE_DATE", "_2", offerRow.CREATE_DATE, true);
            if (!offerRow.IsSTATUS_CHANGE_DATENull())
                AddDateBookmarks("O_STATUS_CHANGE_DA", "_2", offerRow.STATUS_CHANGE_DATE, false);
            Add("O_STUD_NO_2", offerRow.STUD_NO_TEXT);

            Add("O_OFFER_NO_3", offerRow.OFFER_NO.ToString());
            AddDateBookmarks("O_OFFER_DATE", "_3", offerRow.OFFER_DATE, false);
            AddDateBookmarks("O_CREATE_DATE", "_3", offerRow.CREATE_DATE, true);
            if (!offerRow.IsSTATUS_CHANGE_DATENull())
                AddDateBookmarks("O_STATUS_CHANGE_DA", "_3", offerRow.STATUS_CHANGE_DATE, false);
            Add("O_STUD_NO_3", offerRow.STUD_NO_TEXT);

            Add("O_OFFER_NO_4", offerRow.OFFER_NO.ToString());
            AddDateBookmarks("O_OFFER_DATE", "_4", offerRow.OFFER_DATE, false);
            AddDateBookmarks("O_CREATE_DATE", "_4", offerRow.CREATE_DATE, true);
            if (!offerRow.IsSTATUS_CHANGE_DATENull())
                AddDateBookmarks("O_STATUS_CHANGE_DA", "_4", offerRow.STATUS_CHANGE_DATE, false);
            Add("O_STUD_NO_4", offerRow.STUD_NO_TEXT);

            // Reads the first address row returned for the offer. Each address field is then
            // copied to the same five names as the offer fields.
            var addressRow = ExtendedTableAdapter.NoTimeout(new DataSets.BookmarksDataSetTableAdapters.P_GET_STUDENT_OFFER_ADDRESSTableAdapter()).GetData(offerNo)[0];

            Add("ATTENTION", addressRow.ATTENTION);
            Add("ATTENTION_1", addressRow.ATTENTION);
            Add("ATTENTION_2", addressRow.ATTENTION);
            Add("ATTENTION_3", addressRow.ATTENTION);
            Add("ATTENTION_4", addressRow.ATTENTION);

            Add("ADDR1", addressRow.ADDRESS1);
            Add("ADDR1_1", addressRow.ADDRESS1);
            Add("ADDR1_2", addressRow.ADDRESS1);
            Add("ADDR1_3", addressRow.ADDRESS1);
            Add("ADDR1_4", addressRow.ADDRESS1);

            Add("ADDR2", addressRow.ADDRESS2);
            Add("ADDR2_1", addressRow.ADDRESS2);
            Add("ADDR2_2", addressRow.ADDRESS2);
            Add("ADDR2_3", addressRow.ADDRESS2);
            Add("ADDR2_4", addressRow.ADDRESS2);

            Add("ADDR3", addressRow.ADDRESS3);
            Add("ADDR3_1", addressRow.ADDRESS3);
            Add("ADDR3_2", addressRow.ADDRESS3);
            Add("ADDR3_3", addressRow.ADDRESS3);
            Add("ADDR3_4", addressRow.ADDRESS3);

            Add("ADDR4", addressRow.ADDRESS4);
            Add("ADDR4_1", addressRow.ADDRESS4);
            Add("ADDR4_2", addressRow.ADDRESS4);
            Add("ADDR4_3", addressRow.ADDRESS4);
            Add("ADDR4_4", addressRow.ADDRESS4);

            Add("FAX", addressRow.FAX);
            Add("FAX_1", addressRow.FAX);
            Add("FAX_2", addressRow.FAX);
            Add("FAX_3", addressRow.FAX);
            Add("FAX_4", addressRow.FAX);

            Add("PHONE", addressRow.PHONE);
            Add("PHONE_1", addressRow.PHONE);
            Add("PHONE_2", addressRow.PHONE);
            Add("PHONE_3", addressRow.PHONE);
            Add("PHONE_4", addressRow.PHONE);

            using (var adapter = new DataSets.BookmarksDataSetTableAdapters.P_GET_INVOICE_NO_FOR_OFFERTableAdapter())
            {
                // Joins every invoice number for the offer with ", ", e.g. rows 101 and 102 give
                // "101, 102". An offer with no invoices gives an empty string.
                Add("INVOICE_NO", string.Join(", ", System.Linq.Enumerable.ToArray(
                    System.Linq.Enumerable.Select(
                        ExtendedTableAdapter.NoTimeout(adapter).GetData(offerNo),
                        x => x.INVOICE_NO.ToString()))));
            }

            // Any error while adding holiday dates is only written to debug output, so the offer
            // bookmarks built so far are still returned.
            try
            {
                AddOfferHolidayFields(offerNo);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Warning: Failed to add offer holiday fields: " + ex.Message);
            }

            return this;
        }

        /// <summary>
        /// Adds offer holiday date bookmarks (O_HOLIDAY_FROM_1, O_HOLIDAY_TO_1, etc.)
        /// </summary>
        private void AddOfferHolidayFields(int offerNo)
        {
            // Query the first holiday row for this offer
            const string query = @"
                SELECT TOP 1
                    FROM_DATE1, TO_DATE1,
                    FROM_DATE2, TO_DATE2,
                    FROM_DATE3, TO_DATE3,
                    FROM_DATE4, TO_DATE4
                FROM dbo.OFFER_HOLIDAY_ITEM
                WHERE OFFER_NO = @OfferNo";

            // The offer number is passed as a command parameter rather than placed into the SQL
            // text.
            using (var db = new StarsDB(true))
            using (var cmd = db.NewCommand(query))
            {
                cmd.Parameters.AddWithValue("@OfferNo", offerNo);
                using (var reader = cmd.ExecuteReader())
                {
                    // Only the first row is read. An offer with no holiday row gets no holiday
                    // bookmarks at all.
                    if (reader.Read())
                    {
                        // Add bookmarks for each holiday slot that has dates
                        if (!reader.IsDBNull(0)) AddDateBookmarks("O_HOLIDAY_FROM_1", reader.GetDateTime(0), false);
                        // Each column is checked on its own, so a slot can get a FROM date without
                        // a TO date, or the reverse.
                        if (!reader.IsDBNull(1)) AddDateBookmarks("O_HOLIDAY_TO_1", reader.GetDateTime(1), false);

                        if (!reader.IsDBNull(2)) AddDateBookmarks("O_HOLIDAY_FROM_2", reader.GetDateTime(2), false);
                        if (!reader.IsDBNull(3)) AddDateBookmarks("O_HOLIDAY_TO_2", reader.GetDateTime(3), false);

                        if (!reader.IsDBNull(4)) AddDateBookmarks("O_HOLIDAY_FROM_3", reader.GetDateTime(4), false);
                        if (!reader.IsDBNull(5)) AddDateBookmarks("O_HOLIDAY_TO_3", reader.GetDateTime(5), false);

                        if (!reader.IsDBNull(6)) AddDateBookmarks("O_HOLIDAY_FROM_4", reader.GetDateTime(6), false);
                        if (!reader.IsDBNull(7)) AddDateBookmarks("O_HOLIDAY_TO_4", reader.GetDateTime(7), false);

                        // Note: We don't add bookmarks if dates aren't set.
                    }
                }
            }
        }

        public Bookmarks AddStudentBookmarksByCustomerNo(int customerNo)
        {
            // Reading .Value throws InvalidOperationException when the query returns no student
            // number for the customer.
            return AddStudentBookmarks(ExtendedTableAdapter.NoTimeout(new DataSets.BookmarksDataSetTableAdapters.QueriesTableAdapter()).GetStudentNoByCustomerNo(customerNo).Value);
        }

        public Bookmarks AddAgentBookmarksByCustomerNo(int customerNo)
        {
            int? agentNo;
            using (var adapter = new DataSets.BookmarksDataSetTableAdapters.QueriesTableAdapter())
            {
                object result = ExtendedTableAdapter.NoTimeout(adapter).GetAgentNoByCustomerNo(customerNo);
                // A database null means no agent. Otherwise the result is unboxed as an int.
                agentNo = result is System.DBNull ? (int?)null : (int)result;
            }
            if (!agentNo.HasValue)
                return this;
            var agent = agentNo.Value;
            // The direct-agent code is treated like no agent, so the set is returned unchanged.
            return agent == StarsDB.Codes.DirectAgentNo ? this : AddAgentBookmarks(agent);
        }
        
        public Bookmarks AddAgentBookmarksByEnrolNo(int enrolNo)
        {
            int? agentNo;
            using (var adapter = new DataSets.BookmarksDataSetTableAdapters.QueriesTableAdapter())
            {
                object result = ExtendedTableAdapter.NoTimeout(adapter).GetAgentNoByEnrolNo(enrolNo);
                agentNo = result is System.DBNull ? (int?)null : (int)result;
            }
            // Uses the same rules as the customer-number version: a null result or the
            // direct-agent code adds nothing.
            return !agentNo.HasValue || agentNo.Value == StarsDB.Codes.DirectAgentNo ? this : AddAgentBookmarks(agentNo.Value);
        }
        #endregion BookmarkGenerator
    }
}
#pragma warning restore 1591
