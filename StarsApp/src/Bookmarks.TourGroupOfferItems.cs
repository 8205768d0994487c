/*
 * Builds template bookmark values for a tour group's offer items and for an airport pickup, as
 * string keys added to this dictionary. AddTourGroupOfferItemBookmarks loads the group's offer
 * item rows once and sums money totals over all of them. It then fills one section of keys each
 * from the first course row, the first other-fee row and the earliest airport transfer row. Most
 * values go under a base key and again under the suffixes _1 to _4, so a template can show the
 * same value in several places. AddAirportBookmarksByEnrolNo picks one airport record for an
 * enrolment by how near its pickup is to now, and hands it to the row overload of
 * AddAirportBookmarks. Dictionary.Add throws on a duplicate key, so calling the tour group method
 * twice on one instance fails on the first repeated key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters;

namespace SelnoVel.Stars
{
    partial class Bookmarks : Dictionary<string, object>
    {
        /// <summary>
        /// Adds total, course (E_), fee (H_) and transfer (T_) keys for the offer items of the
        /// given tour group. None of these keys may already be in the dictionary. It returns this,
        /// so calls can be chained.
        /// </summary>
        public Bookmarks AddTourGroupOfferItemBookmarks(int tourGroupId)
        {
            BookmarksDataSet.TOUR_GROUP_OFFER_ITEMSDataTable dt = null;
            // The using block disposes only the adapter. The filled table in dt stays usable after
            // it for all the sums and queries below.
            using (var ta = ExtendedTableAdapter.NoTimeout(new TOUR_GROUP_OFFER_ITEMSTableAdapter()))
            {
                dt = ta.GetData(tourGroupId);
            }

            // Calculation for totals
            var comAmt = dt.Sum(row => row.COMMISSION_AMOUNT);
            // Each total is a sum over every row, so a table with no rows gives zero for all six
            // totals, and those keys are still added.
            var discAmt = dt.Sum(row => row.DISC_AMOUNT);
            var taxAmt = dt.Sum(row => row.TAX_AMOUNT - row.DISC_TAX_AMOUNT);
            // Example for a single row with AMOUNT 1100, TAX 100, DISC 110, DISC_TAX 10 and
            // COMMISSION 200. Tax is 100-10 = 90, sub is 1100-110-90 = 900, total is 1100-110 =
            // 990 and nett is 1100-200-110 = 790. So sub plus tax always equals total.
            var subAmt = dt.Sum(row => row.AMOUNT - row.DISC_AMOUNT - (row.TAX_AMOUNT - row.DISC_TAX_AMOUNT));
            var ttlAmt = dt.Sum(row => row.AMOUNT - row.DISC_AMOUNT);
            var ntAmt = dt.Sum(row => row.AMOUNT - row.COMMISSION_AMOUNT - row.DISC_AMOUNT);


            // Begin adding bookmarks
            // Add totals.
            Add("O_COMMISSION_AMOUN", string.Format("{0:c}", comAmt));
            // The "{0:c}" format uses the current culture's currency symbol and decimals. The
            // suffixed keys carry the same text as the base key.
            Add("O_COMMISSION_AMOUN_1", string.Format("{0:c}", comAmt));
            Add("O_COMMISSION_AMOUN_2", string.Format("{0:c}", comAmt));
            Add("O_COMMISSION_AMOUN_3", string.Format("{0:c}", comAmt));
            Add("O_COMMISSION_AMOUN_4", string.Format("{0:c}", comAmt));
            Add("O_DISC_AMOUNT", string.Format("{0:c}", discAmt));
            Add("O_DISC_AMOUNT_1", string.Format("{0:c}", discAmt));
            Add("O_DISC_AMOUNT_2", string.Format("{0:c}", discAmt));
            Add("O_DISC_AMOUNT_3", string.Format("{0:c}", discAmt));
            Add("O_DISC_AMOUNT_4", string.Format("{0:c}", discAmt));
            Add("O_TAX_AMOUNT", string.Format("{0:c}", taxAmt));
            Add("O_TAX_AMOUNT_1", string.Format("{0:c}", taxAmt));
            Add("O_TAX_AMOUNT_2", string.Format("{0:c}", taxAmt));
            Add("O_TAX_AMOUNT_3", string.Format("{0:c}", taxAmt));
            Add("O_TAX_AMOUNT_4", string.Format("{0:c}", taxAmt));
            Add("O_SUB_AMOUNT", string.Format("{0:c}", subAmt));
            Add("O_SUB_AMOUNT_1", string.Format("{0:c}", subAmt));
            Add("O_SUB_AMOUNT_2", string.Format("{0:c}", subAmt));
            Add("O_SUB_AMOUNT_3", string.Format("{0:c}", subAmt));
            Add("O_SUB_AMOUNT_4", string.Format("{0:c}", subAmt));
            Add("O_TOTAL_AMOUNT", string.Format("{0:c}", ttlAmt));
            Add("O_TOTAL_AMOUNT_1", string.Format("{0:c}", ttlAmt));
            Add("O_TOTAL_AMOUNT_2", string.Format("{0:c}", ttlAmt));
            Add("O_TOTAL_AMOUNT_3", string.Format("{0:c}", ttlAmt));
            Add("O_TOTAL_AMOUNT_4", string.Format("{0:c}", ttlAmt));
            Add("O_NETT_AMOUNT", string.Format("{0:c}", ntAmt));
            Add("O_NETT_AMOUNT_1", string.Format("{0:c}", ntAmt));
            Add("O_NETT_AMOUNT_2", string.Format("{0:c}", ntAmt));
            Add("O_NETT_AMOUNT_3", string.Format("{0:c}", ntAmt));
            Add("O_NETT_AMOUNT_4", string.Format("{0:c}", ntAmt));


            // Add course information
            var cosItem = (from item in dt where item.TYPE_NO == (int)StarsDB.Enums.ProductType.Course select item);
            // Only the first course row, in the order the adapter returned the rows, is used. When
            // there is no course row, none of the E_ keys is added.
            if (cosItem.Any())
            {
                var row = cosItem.First();
                Add("E_COURSE_CODE", row.CODE);
                Add("E_COURSE_CODE_1", row.CODE);
                Add("E_COURSE_CODE_2", row.CODE);
                Add("E_COURSE_CODE_3", row.CODE);
                Add("E_COURSE_CODE_4", row.CODE);
                Add("E_COURSE_NAME", row.NAME);
                Add("E_COURSE_NAME_1", row.NAME);
                Add("E_COURSE_NAME_2", row.NAME);
                Add("E_COURSE_NAME_3", row.NAME);
                Add("E_COURSE_NAME_4", row.NAME);
                Add("E_DISPLAY_NAME", row.DISPLAY_NAME);
                Add("E_DISPLAY_NAME_1", row.DISPLAY_NAME);
                Add("E_DISPLAY_NAME_2", row.DISPLAY_NAME);
                Add("E_DISPLAY_NAME_3", row.DISPLAY_NAME);
                Add("E_DISPLAY_NAME_4", row.DISPLAY_NAME);
                Add("E_CRICOS_CODE", row.CRICOS_CODE);
                Add("E_CRICOS_CODE_1", row.CRICOS_CODE);
                Add("E_CRICOS_CODE_2", row.CRICOS_CODE);
                Add("E_CRICOS_CODE_3", row.CRICOS_CODE);
                Add("E_CRICOS_CODE_4", row.CRICOS_CODE);
                Add("E_CRICOS_NAME", row.CRICOS_NAME);
                Add("E_CRICOS_NAME_1", row.CRICOS_NAME);
                Add("E_CRICOS_NAME_2", row.CRICOS_NAME);
                Add("E_CRICOS_NAME_3", row.CRICOS_NAME);
                Add("E_CRICOS_NAME_4", row.CRICOS_NAME);
                // The fee name reuses the course NAME column, so E_FEE_NAME always matches
                // E_COURSE_NAME.
                Add("E_FEE_NAME", row.NAME);
                Add("E_FEE_NAME_1", row.NAME);
                Add("E_FEE_NAME_2", row.NAME);
                Add("E_FEE_NAME_3", row.NAME);
                Add("E_FEE_NAME_4", row.NAME);
                Add("E_DESCRIPTION", row.DESCRIPTION);
                Add("E_DESCRIPTION_1", row.DESCRIPTION);
                Add("E_DESCRIPTION_2", row.DESCRIPTION);
                Add("E_DESCRIPTION_3", row.DESCRIPTION);
                Add("E_DESCRIPTION_4", row.DESCRIPTION);
                Add("E_FACULTY_NAME", row.CRT_NAME);
                Add("E_FACULTY_NAME_1", row.CRT_NAME);
                Add("E_FACULTY_NAME_2", row.CRT_NAME);
                Add("E_FACULTY_NAME_3", row.CRT_NAME);
                Add("E_FACULTY_NAME_4", row.CRT_NAME);
                // Each line does a fresh primary-key lookup in the cached LOCATION table. A
                // LOCATION_NO with no matching row makes the typed Find return null, and reading
                // the column then throws.
                Add("E_LOCATION_CODE", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_CODE);
                Add("E_LOCATION_CODE_1", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_CODE);
                Add("E_LOCATION_CODE_2", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_CODE);
                Add("E_LOCATION_CODE_3", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_CODE);
                Add("E_LOCATION_CODE_4", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_CODE);
                Add("E_LOCATION_NAME", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_NAME);
                Add("E_LOCATION_NAME_1", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_NAME);
                Add("E_LOCATION_NAME_2", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_NAME);
                Add("E_LOCATION_NAME_3", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_NAME);
                Add("E_LOCATION_NAME_4", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(row.LOCATION_NO).LOCATION_NAME);
                // Company values come from the first row of the configuration COMPANY table,
                // whatever the offer items hold. An empty table makes the index throw.
                Add("E_COMPANY_CODE", Globals.Configuration.DataTables.COMPANY[0].COMPANY_CODE);
                Add("E_COMPANY_CODE_1", Globals.Configuration.DataTables.COMPANY[0].COMPANY_CODE);
                Add("E_COMPANY_CODE_2", Globals.Configuration.DataTables.COMPANY[0].COMPANY_CODE);
                Add("E_COMPANY_CODE_3", Globals.Configuration.DataTables.COMPANY[0].COMPANY_CODE);
                Add("E_COMPANY_CODE_4", Globals.Configuration.DataTables.COMPANY[0].COMPANY_CODE);
                Add("E_COMPANY_NAME", Globals.Configuration.DataTables.COMPANY[0].COMPANY_NAME);
                Add("E_COMPANY_NAME_1", Globals.Configuration.DataTables.COMPANY[0].COMPANY_NAME);
                Add("E_COMPANY_NAME_2", Globals.Configuration.DataTables.COMPANY[0].COMPANY_NAME);
                Add("E_COMPANY_NAME_3", Globals.Configuration.DataTables.COMPANY[0].COMPANY_NAME);
                Add("E_COMPANY_NAME_4", Globals.Configuration.DataTables.COMPANY[0].COMPANY_NAME);
                // The typed HRS_WEEK getter throws on a database null, so the check is needed.
                // With a null value, none of the E_HRS_WEEK keys is added.
                if (!row.IsHRS_WEEKNull())
                {
                    Add("E_HRS_WEEK", row.HRS_WEEK.ToString());
                    Add("E_HRS_WEEK_1", row.HRS_WEEK.ToString());
                    Add("E_HRS_WEEK_2", row.HRS_WEEK.ToString());
                    Add("E_HRS_WEEK_3", row.HRS_WEEK.ToString());
                    Add("E_HRS_WEEK_4", row.HRS_WEEK.ToString());
                }
                // Quantity is added only under the base key, with no _1 to _4 copies. The same
                // holds for H_QTY and T_QTY.
                Add("E_QTY", row.QTY.ToString());
            }



            // Add fee information
            var feeItem = (from item in dt where item.TYPE_NO == (int)StarsDB.Enums.ProductType.Other select item);
            // Only the first row of the Other product type is used. Without one, no H_ keys are
            // added.
            if (feeItem.Any())
            {
                var row = feeItem.First();
                Add("H_FEE_NAME", row.NAME);
                Add("H_FEE_NAME_1", row.NAME);
                Add("H_FEE_NAME_2", row.NAME);
                Add("H_FEE_NAME_3", row.NAME);
                Add("H_FEE_NAME_4", row.NAME);
                Add("H_DESCRIPTION", row.DESCRIPTION);
                Add("H_DESCRIPTION_1", row.DESCRIPTION);
                Add("H_DESCRIPTION_2", row.DESCRIPTION);
                Add("H_DESCRIPTION_3", row.DESCRIPTION);
                Add("H_DESCRIPTION_4", row.DESCRIPTION);
                Add("H_QTY", row.QTY.ToString());
            }


            // Add transfer information
            var transfItem = (from item in dt where item.TYPE_NO == (int)StarsDB.Enums.ProductType.AirportTransfer orderby DateTime.ParseExact(item.DATA_5, "o", CultureInfo.InvariantCulture) select item);
            // The orderby parses DATA_5 of every transfer row in the round-trip "o" format, so the
            // first row is the earliest pickup. If any transfer row's DATA_5 is not in that exact
            // format, ParseExact throws a FormatException as soon as Any() enumerates the query.
            if (transfItem.Any())
            {
                var row = transfItem.First();
                // The chosen row's DATA_5 is parsed again, because the query yields rows rather
                // than the parsed dates.
                var puDate = DateTime.ParseExact(row.DATA_5, "o", CultureInfo.InvariantCulture);
                // T_APU_DATE date bookmarks are added once with no suffix and once for each of _1
                // to _4, all from the same pickup DateTime.
                AddDateBookmarks("T_APU_DATE", puDate, false); AddDateBookmarks("T_APU_DATE", "_1", puDate, false); AddDateBookmarks("T_APU_DATE", "_2", puDate, false); AddDateBookmarks("T_APU_DATE", "_3", puDate, false); AddDateBookmarks("T_APU_DATE", "_4", puDate, false);
                Add("T_FEE_NAME", row.NAME);
                Add("T_FEE_NAME_1", row.NAME);
                Add("T_FEE_NAME_2", row.NAME);
                Add("T_FEE_NAME_3", row.NAME);
                Add("T_FEE_NAME_4", row.NAME);
                Add("T_DESCRIPTION", row.DESCRIPTION);
                Add("T_DESCRIPTION_1", row.DESCRIPTION);
                Add("T_DESCRIPTION_2", row.DESCRIPTION);
                Add("T_DESCRIPTION_3", row.DESCRIPTION);
                Add("T_DESCRIPTION_4", row.DESCRIPTION);
                // Gives the day without a leading zero, the month name in the current culture and
                // a four-digit year.
                Add("T_APU_DATE_S", string.Format("{0:d MMMM yyyy}", puDate));
                Add("T_APU_DATE_S_1", string.Format("{0:d MMMM yyyy}", puDate));
                Add("T_APU_DATE_S_2", string.Format("{0:d MMMM yyyy}", puDate));
                Add("T_APU_DATE_S_3", string.Format("{0:d MMMM yyyy}", puDate));
                Add("T_APU_DATE_S_4", string.Format("{0:d MMMM yyyy}", puDate));
                // HH is the 24-hour clock, so a 3:05 pm pickup shows as 15:05.
                Add("T_TIME", puDate.ToString("HH:mm"));
                Add("T_TIME_1", puDate.ToString("HH:mm"));
                Add("T_TIME_2", puDate.ToString("HH:mm"));
                Add("T_TIME_3", puDate.ToString("HH:mm"));
                Add("T_TIME_4", puDate.ToString("HH:mm"));
                // The generic DATA_1 to DATA_4 columns of a transfer row hold the flight,
                // picked-up-by, from and to values, in that order.
                Add("T_FLIGHT", row.DATA_1);
                Add("T_FLIGHT_1", row.DATA_1);
                Add("T_FLIGHT_2", row.DATA_1);
                Add("T_FLIGHT_3", row.DATA_1);
                Add("T_FLIGHT_4", row.DATA_1);
                Add("T_PU_BY", row.DATA_2);
                Add("T_PU_BY_1", row.DATA_2);
                Add("T_PU_BY_2", row.DATA_2);
                Add("T_PU_BY_3", row.DATA_2);
                Add("T_PU_BY_4", row.DATA_2);
                Add("T_PU_FROM", row.DATA_3);
                Add("T_PU_FROM_1", row.DATA_3);
                Add("T_PU_FROM_2", row.DATA_3);
                Add("T_PU_FROM_3", row.DATA_3);
                Add("T_PU_FROM_4", row.DATA_3);
                Add("T_PU_TO", row.DATA_4);
                Add("T_PU_TO_1", row.DATA_4);
                Add("T_PU_TO_2", row.DATA_4);
                Add("T_PU_TO_3", row.DATA_4);
                Add("T_PU_TO_4", row.DATA_4);
                Add("T_QTY", row.QTY.ToString());
            }

            // Returns this, so callers can chain further bookmark methods.
            return this;
        }

        /// <summary>
        /// Uses the first row returned for the airport number. An empty result makes the [0] index
        /// throw before any key is added.
        /// </summary>
        public Bookmarks AddAirportBookmarks(int airportNo)
        {
            return AddAirportBookmarks(ExtendedTableAdapter.NoTimeout(new AIRPORTTableAdapter()).GetData(airportNo)[0]);
        }

        public Bookmarks AddAirportBookmarksByEnrolNo(int enrolNo)
        {
            // Loads every airport record linked to the enrolment. Cancelled ones are dropped next,
            // so they can never be chosen.
            var dt = ExtendedTableAdapter.NoTimeout(new AIRPORTTableAdapter()).GetDataByEnrolNo(enrolNo);
            var airports = dt.Where(x => x.STATUS_NO != (short)StarsDB.Enums.AirportStatus.Cancelled).ToList();
            // With no active airport record, the dictionary is left unchanged and returned as is.
            if (airports.Count == 0)
                return this;

            // The five candidates are tried in order of preference: an upcoming pickup within the
            // next 7 days (the soonest), a past pickup within the last 7 days (the latest), any
            // later pickup (the soonest), then any earlier pickup (the latest). DateTime.Now is
            // read again for each row, so the window edges move slightly during the scan.
            var closestOutToday = airports.Where(x => x.APU_DATE >= DateTime.Now && x.APU_DATE < DateTime.Now.AddDays(7)).OrderBy(x => x.APU_DATE).FirstOrDefault();
            var closestInToday = airports.Where(x => x.APU_DATE <= DateTime.Now && x.APU_DATE > DateTime.Now.AddDays(-7)).OrderByDescending(x => x.APU_DATE).FirstOrDefault();
            var closestOut = airports.Where(x => x.APU_DATE > DateTime.Now).OrderBy(x => x.APU_DATE).FirstOrDefault();
            var closestIn = airports.Where(x => x.APU_DATE < DateTime.Now).OrderByDescending(x => x.APU_DATE).FirstOrDefault();
            // The first remaining record in adapter order, used only when none of the four
            // time-based picks found a row.
            var lastAirport = airports.First();

            // Example with pickups at now+10 days and now-2 days: no pickup falls in the next 7
            // days, so the -2 day record wins over the +10 day one. With pickups at now+10 and
            // now-20 days, the +10 day record wins.
            var airport = closestOutToday ?? closestInToday ?? closestOut ?? closestIn ?? lastAirport;

            return AddAirportBookmarks(airport);
        }
    }
}
