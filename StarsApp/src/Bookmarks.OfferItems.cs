/*
 * Fills this dictionary with named text entries for one offer, to be used as bookmarks. It reads
 * the offer's item rows and the offer's header row, and it asks for agent details. It then adds
 * currency totals summed over every item. After that come three independent sections, each built
 * from a single row: the first course item, the first accommodation item and the earliest
 * airport-transfer item. Most entries are added under a base key and again with the suffixes _1 to
 * _4, all holding the same value. If Add is the inherited Dictionary.Add, a key already present
 * throws, so the instance must not already hold these keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace SelnoVel.Stars
{
    partial class Bookmarks : Dictionary<string, object>
    {

               /// <summary>
               /// Builds every bookmark for offerNo into this instance and returns this instance.
               /// Offer-level totals are always added. Course, accommodation and transfer entries
               /// are added only when the offer has at least one item of that product type.
               /// </summary>
               public Bookmarks AddOfferItemBookmarks(int offerNo)
        {
// Stays false when the offer header row is missing or its G_LOCAL column is null. When false,
// POSSIBLEAGENTGST is 0.
bool gst=false;
            // The item table stays open for the whole method, because every LINQ query below
            // enumerates it lazily, inside this using block.
            using (var offerItemTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.BookmarksDataSetTableAdapters.OFFER_ITEMTableAdapter()))
            using (var offerItemDataTable = offerItemTableAdapter.GetData(offerNo))
            {
                // A null result only skips the four agent and agency entries. Nothing else depends
                // on it.
                var agentOfferDetails = GetAgentOfferDetailsAsync(offerNo);
                // These two usings have no braces, so the header adapter and its table cover just
                // the single gst assignment and are disposed straight after it.
                using (var offerTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.BookmarksDataSetTableAdapters.OFFERTableAdapter()))
                using(var offerDataTable = offerTableAdapter.GetData(offerNo))
                gst = offerDataTable.Count>0 && !offerDataTable[0].IsG_LOCALNull() ? offerDataTable[0].G_LOCAL : false;
            // Each total sums over all item rows of every product type. An offer with no items
            // gives 0 for every sum.
            decimal commissionAmount = offerItemDataTable.Sum(row => row.COMMISSION_AMOUNT);
            decimal discountAmount = offerItemDataTable.Sum(row =>row.DISC_AMOUNT );
            // Tax is taken net of the discount's tax. For example, AMOUNT 110, DISC_AMOUNT 10,
            // TAX_AMOUNT 10 and DISC_TAX_AMOUNT 1 give a tax of 9.
            decimal taxAmount = offerItemDataTable.Sum(row => row.TAX_AMOUNT - row.DISC_TAX_AMOUNT);
            // Amount less discount less net tax. The row above gives 110 - 10 - 9 = 91.
            decimal rawSubtotal = offerItemDataTable.Sum(row => row.AMOUNT - row.DISC_AMOUNT - (row.TAX_AMOUNT - row.DISC_TAX_AMOUNT));
            // Amount less discount, with tax still included. The same row gives 100.
            decimal afterDiscSubtotal = offerItemDataTable.Sum(row => row.AMOUNT - row.DISC_AMOUNT);
            // Amount less commission and discount, with tax not removed. With COMMISSION_AMOUNT
            // 20, the same row gives 110 - 20 - 10 = 80.
            decimal rawTotal = offerItemDataTable.Sum(row => row.AMOUNT - row.COMMISSION_AMOUNT - row.DISC_AMOUNT);
            decimal originalAmount = offerItemDataTable.Sum(row => row.AMOUNT);
           

            // Divides each row's commission by 11, sums the quotients, and rounds the sum once
            // with CurrencyRound away from zero. It does not round per row. Commissions of 55 and
            // 22 give 5 + 2 = 7. When gst is false the value is 0.
            decimal possibleAgentGST = gst?DecimalExtensionMethods.CurrencyRound(offerItemDataTable.Sum(row => row.COMMISSION_AMOUNT / 11), MidpointRounding.AwayFromZero):0;
                    // The agent entries are added only when details came back.
                    if (agentOfferDetails!=null)
                    {
                        Add("O_AGENT_EMP_NAME", agentOfferDetails.AgentEmpName);
                        Add("O_AGENT_EMP_EMAIL", agentOfferDetails.EmpEmail);
                        Add("O_AGENCY_NAME", agentOfferDetails.AgentName);
                        Add("O_AGENCY_EMAIL", agentOfferDetails.AgencyEmail);
                    }
                    // The "c" format and "{0:c}" give the same output: a currency string in the
                    // current culture.
                    Add("O_ORIGINAL_AMOUNT", originalAmount.ToString("c"));
                    // The key name O_COMMISSION_AMOUN is used exactly as written. Each money key
                    // below also gets _1 to _4 copies holding the same string.
                    Add("O_COMMISSION_AMOUN", string.Format("{0:c}", commissionAmount));
                    Add("O_COMMISSION_AMOUN_1", string.Format("{0:c}", commissionAmount));
                    Add("O_COMMISSION_AMOUN_2", string.Format("{0:c}", commissionAmount));
                    Add("O_COMMISSION_AMOUN_3", string.Format("{0:c}", commissionAmount));
                    Add("O_COMMISSION_AMOUN_4", string.Format("{0:c}", commissionAmount));
                    // POSSIBLEAGENTGST is added only under its base key, with no suffixed copies.
                    Add("POSSIBLEAGENTGST", possibleAgentGST.ToString("c"));
                    Add("O_DISC_AMOUNT", string.Format("{0:c}", discountAmount));
                    Add("O_DISC_AMOUNT_1", string.Format("{0:c}", discountAmount));
                    Add("O_DISC_AMOUNT_2", string.Format("{0:c}", discountAmount));
                    Add("O_DISC_AMOUNT_3", string.Format("{0:c}", discountAmount));
                    Add("O_DISC_AMOUNT_4", string.Format("{0:c}", discountAmount));
                    Add("O_TAX_AMOUNT", string.Format("{0:c}", taxAmount));
                    Add("O_TAX_AMOUNT_1", string.Format("{0:c}", taxAmount));
                    Add("O_TAX_AMOUNT_2", string.Format("{0:c}", taxAmount));
                    Add("O_TAX_AMOUNT_3", string.Format("{0:c}", taxAmount));
                    Add("O_TAX_AMOUNT_4", string.Format("{0:c}", taxAmount));
                    Add("O_SUB_AMOUNT", string.Format("{0:c}", rawSubtotal));
                    Add("O_SUB_AMOUNT_1", string.Format("{0:c}", rawSubtotal));
                    Add("O_SUB_AMOUNT_2", string.Format("{0:c}", rawSubtotal));
                    Add("O_SUB_AMOUNT_3", string.Format("{0:c}", rawSubtotal));
                    Add("O_SUB_AMOUNT_4", string.Format("{0:c}", rawSubtotal));
                    // O_TOTAL_AMOUNT takes the after-discount figure, with tax included, not the
                    // nett figure.
                    Add("O_TOTAL_AMOUNT", string.Format("{0:c}", afterDiscSubtotal));
                    Add("O_TOTAL_AMOUNT_1", string.Format("{0:c}", afterDiscSubtotal));
                    Add("O_TOTAL_AMOUNT_2", string.Format("{0:c}", afterDiscSubtotal));
                    Add("O_TOTAL_AMOUNT_3", string.Format("{0:c}", afterDiscSubtotal));
                    Add("O_TOTAL_AMOUNT_4", string.Format("{0:c}", afterDiscSubtotal));
                    // O_NETT_AMOUNT takes amount less commission and discount.
                    Add("O_NETT_AMOUNT", string.Format("{0:c}", rawTotal));
                    Add("O_NETT_AMOUNT_1", string.Format("{0:c}", rawTotal));
                    Add("O_NETT_AMOUNT_2", string.Format("{0:c}", rawTotal));
                    Add("O_NETT_AMOUNT_3", string.Format("{0:c}", rawTotal));
                    Add("O_NETT_AMOUNT_4", string.Format("{0:c}", rawTotal));
                // This is a deferred query. Any, Sum, Max, Min and First each run it again over
                // the item table.
                var courseRows = offerItemDataTable.Where(item => item.TYPE_NO == (int)StarsDB.Enums.ProductType.Course);
                if (courseRows.Any())
                {
                    // The weeks are summed across all course rows, but the result is null if any
                    // row lacks PERIOD_LENGTH. Rows of 12 and 10 weeks give 22.
                    var totalLength=!courseRows.Any(x=>x.IsPERIOD_LENGTHNull())?(int?)courseRows.Sum(x=>x.PERIOD_LENGTH):null;
                    // Hours are summed as PERIOD_LENGTH times HRS_WEEK per row, and the result is
                    // null if either column is null on any row. For example, 12 × 20 + 10 × 15 =
                    // 390.
                    var totalHours=!courseRows.Any(x=>x.IsPERIOD_LENGTHNull() || x.IsHRS_WEEKNull())?(decimal?)courseRows.Sum(x=>x.PERIOD_LENGTH * x.HRS_WEEK):null;
                    // The latest TO_DATE is taken only when every course row has one. A single
                    // open-ended row makes the overall end "Unlimited".
                    var courseEnd=!courseRows.Any(x=>x.IsTO_DATENull())?(DateTime?)courseRows.Max(x=>x.TO_DATE):null;

                    // The overall start is the earliest FROM_DATE among the course rows.
                    AddDateBookmarks("E_OVERALL_ST_DATE", courseRows.Min(x => x.FROM_DATE));
                    if (courseEnd!=null)
                        AddDateBookmarks("E_OVERALL_END_DATE", courseRows.Max(x => x.TO_DATE));
                    else
                        AddDateBookmarksString("E_OVERALL_END_DATE", "Unlimited");
                    // When totalLength has a value but totalHours is null, because some HRS_WEEK
                    // is null, E_OVERALL_TOTAL_HOURS is added with a null value.
                    if (totalLength == null)
                    {
                        Add("E_OVERALL_WEEKS", "Unlimited");
                        Add("E_OVERALL_WEEKS_NAME", "Unlimited weeks");
                        Add("E_OVERALL_TOTAL_HOURS", "Unlimited");
                    }
                    else
                    {
                        Add("E_OVERALL_WEEKS", totalLength.ToString());
                        // The count is followed by whatever Util.SmartPlural returns for the count
                        // and " week".
                        Add("E_OVERALL_WEEKS_NAME", totalLength.ToString() + Util.SmartPlural(totalLength.Value, " week"));
                        // The "0.#" format drops a zero fraction and keeps at most one decimal
                        // place, so 390 becomes "390" and 37.5 becomes "37.5".
                        Add("E_OVERALL_TOTAL_HOURS", totalHours.HasValue ? totalHours.Value.ToString("0.#") : null);
                    }
                    // Per-course entries come from the first course row in table order. No
                    // ordering is applied here, unlike the transfer rows.
                    var courseRow=courseRows.First();
                    AddDateBookmarks("E_ST_DATE", courseRow.FROM_DATE);
                    // The date overload takes the suffix as its middle argument. The string
                    // overload below takes the suffix last.
                    AddDateBookmarks("E_ST_DATE", "_1", courseRow.FROM_DATE);
                    AddDateBookmarks("E_ST_DATE", "_2", courseRow.FROM_DATE);
                    AddDateBookmarks("E_ST_DATE", "_3", courseRow.FROM_DATE);
                    AddDateBookmarks("E_ST_DATE", "_4", courseRow.FROM_DATE);
                    // The row's own TO_DATE decides this. A null gives "Unlimited" instead of a
                    // date.
                    if (courseRow.IsTO_DATENull())
                    {
                        AddDateBookmarksString("E_END_DATE", "Unlimited");
                        AddDateBookmarksString("E_END_DATE", "Unlimited", "_1");
                        AddDateBookmarksString("E_END_DATE", "Unlimited", "_2");
                        AddDateBookmarksString("E_END_DATE", "Unlimited", "_3");
                        AddDateBookmarksString("E_END_DATE", "Unlimited", "_4");
                    }
                    else
                    {
                        AddDateBookmarks("E_END_DATE", courseRow.TO_DATE);
                        AddDateBookmarks("E_END_DATE", "_1", courseRow.TO_DATE);
                        AddDateBookmarks("E_END_DATE", "_2", courseRow.TO_DATE);
                        AddDateBookmarks("E_END_DATE", "_3", courseRow.TO_DATE);
                        AddDateBookmarks("E_END_DATE", "_4", courseRow.TO_DATE);
                    }
                 // "d MMMM yyyy" writes the day without a leading zero, the full month name in the
                 // current culture, and a four-digit year.
                 Add("E_ST_DATE_SHORT", string.Format("{0:d MMMM yyyy}", courseRow.FROM_DATE));
                 Add("E_ST_DATE_SHORT_1", string.Format("{0:d MMMM yyyy}", courseRow.FROM_DATE));
                 Add("E_ST_DATE_SHORT_2", string.Format("{0:d MMMM yyyy}", courseRow.FROM_DATE));
                 Add("E_ST_DATE_SHORT_3", string.Format("{0:d MMMM yyyy}", courseRow.FROM_DATE));
                 Add("E_ST_DATE_SHORT_4", string.Format("{0:d MMMM yyyy}", courseRow.FROM_DATE));
                    if (courseRow.IsTO_DATENull())
                    {
                        Add("E_END_DATE_SHORT", "Unlimited");
                        Add("E_END_DATE_SHORT_1", "Unlimited");
                        Add("E_END_DATE_SHORT_2", "Unlimited");
                        Add("E_END_DATE_SHORT_3", "Unlimited");
                        Add("E_END_DATE_SHORT_4", "Unlimited");
                    }
                    else
                    {
                        Add("E_END_DATE_SHORT", string.Format("{0:d MMMM yyyy}", courseRow.TO_DATE));
                        Add("E_END_DATE_SHORT_1", string.Format("{0:d MMMM yyyy}", courseRow.TO_DATE));
                        Add("E_END_DATE_SHORT_2", string.Format("{0:d MMMM yyyy}", courseRow.TO_DATE));
                        Add("E_END_DATE_SHORT_3", string.Format("{0:d MMMM yyyy}", courseRow.TO_DATE));
                        Add("E_END_DATE_SHORT_4", string.Format("{0:d MMMM yyyy}", courseRow.TO_DATE));
                    }
                    // A PERIOD_LENGTH of 0 is shown as "Unlimited". Any other value is written as
                    // the plain number.
                    var courseLength = (courseRow.PERIOD_LENGTH == 0 ? "Unlimited" : courseRow.PERIOD_LENGTH.ToString());
                    Add("E_CRSE_LEN", courseLength);
                    Add("E_CRSE_LEN_1", courseLength);
                    Add("E_CRSE_LEN_2", courseLength);
                    Add("E_CRSE_LEN_3", courseLength);
                    Add("E_CRSE_LEN_4", courseLength);
                    Add("E_COURSE_CODE", courseRow.CODE);
                    Add("E_COURSE_CODE_1", courseRow.CODE);
                    Add("E_COURSE_CODE_2", courseRow.CODE);
                    Add("E_COURSE_CODE_3", courseRow.CODE);
                    Add("E_COURSE_CODE_4", courseRow.CODE);
                    Add("E_COURSE_NAME", courseRow.NAME);
                    Add("E_COURSE_NAME_1", courseRow.NAME);
                    Add("E_COURSE_NAME_2", courseRow.NAME);
                    Add("E_COURSE_NAME_3", courseRow.NAME);
                    Add("E_COURSE_NAME_4", courseRow.NAME);
                    Add("E_DISPLAY_NAME", courseRow.DISPLAY_NAME);
                    Add("E_DISPLAY_NAME_1", courseRow.DISPLAY_NAME);
                    Add("E_DISPLAY_NAME_2", courseRow.DISPLAY_NAME);
                    Add("E_DISPLAY_NAME_3", courseRow.DISPLAY_NAME);
                    Add("E_DISPLAY_NAME_4", courseRow.DISPLAY_NAME);
                    Add("E_CRICOS_CODE", courseRow.CRICOS_CODE);
                    Add("E_CRICOS_CODE_1", courseRow.CRICOS_CODE);
                    Add("E_CRICOS_CODE_2", courseRow.CRICOS_CODE);
                    Add("E_CRICOS_CODE_3", courseRow.CRICOS_CODE);
                    Add("E_CRICOS_CODE_4", courseRow.CRICOS_CODE);
                    Add("E_CRICOS_NAME", courseRow.CRICOS_NAME);
                    Add("E_CRICOS_NAME_1", courseRow.CRICOS_NAME);
                    Add("E_CRICOS_NAME_2", courseRow.CRICOS_NAME);
                    Add("E_CRICOS_NAME_3", courseRow.CRICOS_NAME);
                    Add("E_CRICOS_NAME_4", courseRow.CRICOS_NAME);
                    Add("E_NOTES", courseRow.NOTES);
                    Add("E_NOTES_1", courseRow.NOTES);
                    Add("E_NOTES_2", courseRow.NOTES);
                    Add("E_NOTES_3", courseRow.NOTES);
                    Add("E_NOTES_4", courseRow.NOTES);
                    // E_FEE_NAME repeats the same NAME value as E_COURSE_NAME.
                    Add("E_FEE_NAME", courseRow.NAME);
                    Add("E_FEE_NAME_1", courseRow.NAME);
                    Add("E_FEE_NAME_2", courseRow.NAME);
                    Add("E_FEE_NAME_3", courseRow.NAME);
                    Add("E_FEE_NAME_4", courseRow.NAME);
                    Add("E_DESCRIPTION", courseRow.DESCRIPTION);
                    Add("E_DESCRIPTION_1", courseRow.DESCRIPTION);
                    Add("E_DESCRIPTION_2", courseRow.DESCRIPTION);
                    Add("E_DESCRIPTION_3", courseRow.DESCRIPTION);
                    Add("E_DESCRIPTION_4", courseRow.DESCRIPTION);
                    // The faculty keys take the CRT_NAME column.
                    Add("E_FACULTY_NAME", courseRow.CRT_NAME);
                    Add("E_FACULTY_NAME_1", courseRow.CRT_NAME);
                    Add("E_FACULTY_NAME_2", courseRow.CRT_NAME);
                    Add("E_FACULTY_NAME_3", courseRow.CRT_NAME);
                    Add("E_FACULTY_NAME_4", courseRow.CRT_NAME);
                    // The location row is looked up again for each of these ten keys. Every lookup
                    // uses the same LOCATION_NO, so all of them give the same row.
                    Add("E_LOCATION_CODE", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_CODE);
                    Add("E_LOCATION_CODE_1", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_CODE);
                    Add("E_LOCATION_CODE_2", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_CODE);
                    Add("E_LOCATION_CODE_3", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_CODE);
                    Add("E_LOCATION_CODE_4", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_CODE);
                    Add("E_LOCATION_NAME", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_NAME);
                    Add("E_LOCATION_NAME_1", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_NAME);
                    Add("E_LOCATION_NAME_2", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_NAME);
                    Add("E_LOCATION_NAME_3", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_NAME);
                    Add("E_LOCATION_NAME_4", Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(courseRow.LOCATION_NO).LOCATION_NAME);
                    // Company values always come from the first row of the configured COMPANY
                    // table.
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
                    // When HRS_WEEK is null, no E_HRS_WEEK key and no E_TOTAL_HOURS key is added.
                    if (!courseRow.IsHRS_WEEKNull())
                    {
                        Add("E_HRS_WEEK", "" + courseRow.HRS_WEEK);
                        Add("E_HRS_WEEK_1", "" + courseRow.HRS_WEEK);
                        Add("E_HRS_WEEK_2", "" + courseRow.HRS_WEEK);
                        Add("E_HRS_WEEK_3", "" + courseRow.HRS_WEEK);
                        Add("E_HRS_WEEK_4", "" + courseRow.HRS_WEEK);
                        // E_TOTAL_HOURS has no suffixed copies. A 12-week course at 20 hours gives
                        // "240", and a PERIOD_LENGTH of 0 gives "Unlimited".
                        Add("E_TOTAL_HOURS", courseRow.PERIOD_LENGTH == 0 ? "Unlimited" : (courseRow.PERIOD_LENGTH * courseRow.HRS_WEEK).ToString("0.#"));
                    }
                                        string courseLengthString;
                    // A null or zero MODULE_COUNT gives weeks only. A PERIOD_LENGTH of 0 then
                    // still gives "0" followed by SmartPlural's text.
                    if (courseRow.IsMODULE_COUNTNull() || courseRow.MODULE_COUNT == 0)
                    {
                        courseLengthString = courseRow.PERIOD_LENGTH + Util.SmartPlural(courseRow.PERIOD_LENGTH," week");
                    }
                    else if (courseRow.PERIOD_LENGTH == 0)
                    {
                        courseLengthString = courseRow.MODULE_COUNT + Util.SmartPlural(courseRow.MODULE_COUNT," lesson");
                    }
                    else
                    {
                        // With both counts set, 8 modules and 12 weeks give "8", the lesson text,
                        // " or ", "12", and the week text.
                        courseLengthString = courseRow.MODULE_COUNT + Util.SmartPlural(courseRow.MODULE_COUNT," lesson") + " or " + courseRow.PERIOD_LENGTH +Util.SmartPlural(courseRow.PERIOD_LENGTH," week");
                    }
                    Add("E_LENGTH_NAME", courseLengthString);
                    Add("E_LENGTH_NAME_1", courseLengthString);
                    Add("E_LENGTH_NAME_2", courseLengthString);
                    Add("E_LENGTH_NAME_3", courseLengthString);
                    Add("E_LENGTH_NAME_4", courseLengthString);
                    // E_MODULES is added only when MODULE_COUNT is not null, and a 0 is shown as
                    // "Unlimited".
                    if (!courseRow.IsMODULE_COUNTNull())
                        Add("E_MODULES", courseRow.MODULE_COUNT == 0 ? "Unlimited" : courseRow.MODULE_COUNT.ToString());
                    // E_FROM_DATE carries the same date as E_ST_DATE under another key.
                    AddDateBookmarks("E_FROM_DATE", courseRow.FROM_DATE);
                    AddDateBookmarks("E_FROM_DATE", "_1", courseRow.FROM_DATE);
                    AddDateBookmarks("E_FROM_DATE", "_2", courseRow.FROM_DATE);
                    AddDateBookmarks("E_FROM_DATE", "_3", courseRow.FROM_DATE);
                    AddDateBookmarks("E_FROM_DATE", "_4", courseRow.FROM_DATE);
                    // This mirrors the E_END_DATE branch: a null TO_DATE gives "Unlimited".
                    if (courseRow.IsTO_DATENull())
                    {
                        AddDateBookmarksString("E_TO_DATE", "Unlimited");
                        AddDateBookmarksString("E_TO_DATE", "Unlimited", "_1");
                        AddDateBookmarksString("E_TO_DATE", "Unlimited", "_2");
                        AddDateBookmarksString("E_TO_DATE", "Unlimited", "_3");
                        AddDateBookmarksString("E_TO_DATE", "Unlimited", "_4");
                    }
                    else
                    {
                        AddDateBookmarks("E_TO_DATE", courseRow.TO_DATE);
                        AddDateBookmarks("E_TO_DATE", "_1", courseRow.TO_DATE);
                        AddDateBookmarks("E_TO_DATE", "_2", courseRow.TO_DATE);
                        AddDateBookmarks("E_TO_DATE", "_3", courseRow.TO_DATE);
                        AddDateBookmarks("E_TO_DATE", "_4", courseRow.TO_DATE);
                    }
                    // The ten enrolment custom fields are added only under their base keys, with
                    // no suffixed copies.
                    Add("E_CUSTOM_1", courseRow.ENROL_CUSTOM_1);
                    Add("E_CUSTOM_2", courseRow.ENROL_CUSTOM_2);
                    Add("E_CUSTOM_3", courseRow.ENROL_CUSTOM_3);
                    Add("E_CUSTOM_4", courseRow.ENROL_CUSTOM_4);
                    Add("E_CUSTOM_5", courseRow.ENROL_CUSTOM_5);
                    Add("E_CUSTOM_6", courseRow.ENROL_CUSTOM_6);
                    Add("E_CUSTOM_7", courseRow.ENROL_CUSTOM_7);
                    Add("E_CUSTOM_8", courseRow.ENROL_CUSTOM_8);
                    Add("E_CUSTOM_9", courseRow.ENROL_CUSTOM_9);
                    Add("E_CUSTOM_10", courseRow.ENROL_CUSTOM_10);
                    using (var queriesTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.BookmarksDataSetTableAdapters.QueriesTableAdapter()))
                    {
                       // This calls the stored procedure for the first course row's OFFER_ITEM_NO.
                       // Its return value is unboxed straight to DateTime.
                       DateTime fecha = (DateTime)queriesTableAdapter.P_GET_OFFER_ITEM_REAL_ST_DATE(courseRow.OFFER_ITEM_NO);
                        AddDateBookmarks("E_REAL_ST_DATE", fecha);
                    }

                    // The first due date is optional, and its key is left out when DUE_DATE is
                    // null.
                    if (!courseRow.IsDUE_DATENull())
                        AddDateBookmarks("E_FIRST_DUE_DATE", courseRow.DUE_DATE);
                                    }
                // These are the rows of the Accommodation product type.
                var extraChargesRows = offerItemDataTable.Where(item => item.TYPE_NO == (int)StarsDB.Enums.ProductType.Accommodation);
                if (extraChargesRows.Any())
                {
                    // Entries come from the first accommodation row in table order.
                    var extraRow=extraChargesRows.First();
                    AddDateBookmarks("H_FROM_DATE", extraRow.FROM_DATE);
                    AddDateBookmarks("H_FROM_DATE", "_1", extraRow.FROM_DATE);
                    AddDateBookmarks("H_FROM_DATE", "_2", extraRow.FROM_DATE);
                    AddDateBookmarks("H_FROM_DATE", "_3", extraRow.FROM_DATE);
                    AddDateBookmarks("H_FROM_DATE", "_4", extraRow.FROM_DATE);
                    // Unlike the course section, TO_DATE is used here without a null check.
                    AddDateBookmarks("H_TO_DATE", extraRow.TO_DATE);
                    AddDateBookmarks("H_TO_DATE", "_1", extraRow.TO_DATE);
                    AddDateBookmarks("H_TO_DATE", "_2", extraRow.TO_DATE);
                    AddDateBookmarks("H_TO_DATE", "_3", extraRow.TO_DATE);
                    AddDateBookmarks("H_TO_DATE", "_4", extraRow.TO_DATE);
                    Add("H_NOTES", extraRow.NOTES);
                    Add("H_NOTES_1", extraRow.NOTES);
                    Add("H_NOTES_2", extraRow.NOTES);
                    Add("H_NOTES_3", extraRow.NOTES);
                    Add("H_NOTES_4", extraRow.NOTES);
                    Add("H_FEE_NAME", extraRow.NAME);
                    Add("H_FEE_NAME_1", extraRow.NAME);
                    Add("H_FEE_NAME_2", extraRow.NAME);
                    Add("H_FEE_NAME_3", extraRow.NAME);
                    Add("H_FEE_NAME_4", extraRow.NAME);
                    Add("H_DESCRIPTION", extraRow.DESCRIPTION);
                    Add("H_DESCRIPTION_1", extraRow.DESCRIPTION);
                    Add("H_DESCRIPTION_2", extraRow.DESCRIPTION);
                    Add("H_DESCRIPTION_3", extraRow.DESCRIPTION);
                    Add("H_DESCRIPTION_4", extraRow.DESCRIPTION);
                    // Only the whole Days of the span are used, so any time-of-day part is dropped
                    // before splitting into weeks and leftover days.
                    var period = extraRow.TO_DATE - extraRow.FROM_DATE;
                    var weeks = period.Days / 7;
                    var days = period.Days % 7;

                    // A span of 17 days gives "2 weeks 3 days", 14 days gives "2 weeks", 5 days
                    // gives "5 days" and 7 days gives "1 weeks". The word "weeks" is always
                    // plural.
                    Add("H_DURATION", weeks > 0 ? weeks + " weeks" + (days > 0 ? " " + days + " days" : "") : days + " days");
                    Add("H_DURATION_1", weeks > 0 ? weeks + " weeks" + (days > 0 ? " " + days + " days" : "") : days + " days");
                    Add("H_DURATION_2", weeks > 0 ? weeks + " weeks" + (days > 0 ? " " + days + " days" : "") : days + " days");
                    Add("H_DURATION_3", weeks > 0 ? weeks + " weeks" + (days > 0 ? " " + days + " days" : "") : days + " days");
                    Add("H_DURATION_4", weeks > 0 ? weeks + " weeks" + (days > 0 ? " " + days + " days" : "") : days + " days");


                    // Family entries for the provider are added only when a PROVIDER_CUSTOMER_NO
                    // is set.
                    if (!extraRow.IsPROVIDER_CUSTOMER_NONull())
                        AddFamilyBookmarksByCustomerNo(extraRow.PROVIDER_CUSTOMER_NO);


                }
                // The transfer rows are sorted by FROM_DATE, so the first one is the earliest
                // transfer, unlike the course and accommodation picks.
                var transferRows = offerItemDataTable.Where(item => item.TYPE_NO == (int)StarsDB.Enums.ProductType.AirportTransfer).OrderBy(item => item.FROM_DATE);
                if (transferRows.Any())
                {
                    var transferRow = transferRows.First();


                    // FROM_DATE serves as the pickup date here and as the time source for T_TIME
                    // below.
                    AddDateBookmarks("T_APU_DATE", transferRow.FROM_DATE);
                    AddDateBookmarks("T_APU_DATE", "_1", transferRow.FROM_DATE);
                    AddDateBookmarks("T_APU_DATE", "_2", transferRow.FROM_DATE);
                    AddDateBookmarks("T_APU_DATE", "_3", transferRow.FROM_DATE);
                    AddDateBookmarks("T_APU_DATE", "_4", transferRow.FROM_DATE);
                    Add("T_NOTES", transferRow.NOTES);
                    Add("T_NOTES_1", transferRow.NOTES);
                    Add("T_NOTES_2", transferRow.NOTES);
                    Add("T_NOTES_3", transferRow.NOTES);
                    Add("T_NOTES_4", transferRow.NOTES);
                    Add("T_FEE_NAME", transferRow.NAME);
                    Add("T_FEE_NAME_1", transferRow.NAME);
                    Add("T_FEE_NAME_2", transferRow.NAME);
                    Add("T_FEE_NAME_3", transferRow.NAME);
                    Add("T_FEE_NAME_4", transferRow.NAME);
                    Add("T_DESCRIPTION", transferRow.DESCRIPTION);
                    Add("T_DESCRIPTION_1", transferRow.DESCRIPTION);
                    Add("T_DESCRIPTION_2", transferRow.DESCRIPTION);
                    Add("T_DESCRIPTION_3", transferRow.DESCRIPTION);
                    Add("T_DESCRIPTION_4", transferRow.DESCRIPTION);
                    // T_APU_DATE_S writes the same day in the "d MMMM yyyy" form.
                    Add("T_APU_DATE_S", string.Format("{0:d MMMM yyyy}", transferRow.FROM_DATE));
                    Add("T_APU_DATE_S_1", string.Format("{0:d MMMM yyyy}", transferRow.FROM_DATE));
                    Add("T_APU_DATE_S_2", string.Format("{0:d MMMM yyyy}", transferRow.FROM_DATE));
                    Add("T_APU_DATE_S_3", string.Format("{0:d MMMM yyyy}", transferRow.FROM_DATE));
                    Add("T_APU_DATE_S_4", string.Format("{0:d MMMM yyyy}", transferRow.FROM_DATE));
                    // "HH:mm" gives a 24-hour clock time with leading zeros, taken from
                    // FROM_DATE's time of day.
                    Add("T_TIME", transferRow.FROM_DATE.ToString("HH:mm"));
                    Add("T_TIME_1", transferRow.FROM_DATE.ToString("HH:mm"));
                    Add("T_TIME_2", transferRow.FROM_DATE.ToString("HH:mm"));
                    Add("T_TIME_3", transferRow.FROM_DATE.ToString("HH:mm"));
                    Add("T_TIME_4", transferRow.FROM_DATE.ToString("HH:mm"));
                    // The generic custom columns map in order: CUSTOM_1 to flight, CUSTOM_2 to
                    // pick-up by, CUSTOM_3 to from, and CUSTOM_4 to to.
                    Add("T_FLIGHT", transferRow.CUSTOM_1);
                    Add("T_FLIGHT_1", transferRow.CUSTOM_1);
                    Add("T_FLIGHT_2", transferRow.CUSTOM_1);
                    Add("T_FLIGHT_3", transferRow.CUSTOM_1);
                    Add("T_FLIGHT_4", transferRow.CUSTOM_1);

                    Add("T_PU_BY", transferRow.CUSTOM_2);
                    Add("T_PU_BY_1", transferRow.CUSTOM_2);
                    Add("T_PU_BY_2", transferRow.CUSTOM_2);
                    Add("T_PU_BY_3", transferRow.CUSTOM_2);
                    Add("T_PU_BY_4", transferRow.CUSTOM_2);
                    Add("T_PU_FROM", transferRow.CUSTOM_3);
                    Add("T_PU_FROM_1", transferRow.CUSTOM_3);
                    Add("T_PU_FROM_2", transferRow.CUSTOM_3);
                    Add("T_PU_FROM_3", transferRow.CUSTOM_3);
                    Add("T_PU_FROM_4", transferRow.CUSTOM_3);
                    Add("T_PU_TO", transferRow.CUSTOM_4);
                    Add("T_PU_TO_1", transferRow.CUSTOM_4);
                    Add("T_PU_TO_2", transferRow.CUSTOM_4);
                    Add("T_PU_TO_3", transferRow.CUSTOM_4);
                    Add("T_PU_TO_4", transferRow.CUSTOM_4);
                }
            }
            // Returns the same instance that now holds every added entry, so calls can be chained.
            return this;
        }


      
   
    }


}
