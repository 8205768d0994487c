/*
 * Works out commission amounts, line items and course dates for the offer items shown in this
 * window. RecalculateCommission draws on the _commissionInfo table and the _taxInfo list, and may
 * open AgentCommissionTaxOptionDialog through DoCommissionAlert, which saves the picked tax option
 * before the amount is finished. CreateLineItem builds a LineItem or CourseLineItem for each
 * product type, and course items also load their week start dates from the database. Course end
 * dates come from a database function that accepts up to four extra holiday ranges. The weekday
 * helpers either step over or count Saturdays and Sundays, and static copies let callers use them
 * without a window instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.FeeDetailTableAdapters;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using QueriesTableAdapter = SelnoVel.Stars.DataSets.OfferDetailTableAdapters.QueriesTableAdapter;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Loads the tax rate numbers linked to the item's product and joins them to the configured
        /// TAX_RATE table. A product rate with no matching configured rate is dropped by the join.
        /// Only rates in force today are kept, meaning VALID_FROM is on or before today and
        /// VALID_TO is null or on or after today.
        /// </summary>
        private static List<StarsConfiguration.DataAbstraction.TaxRateInfo> GetProductTaxRates(DataSets.OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            using (var adapter = ExtendedTableAdapter.NoTimeout(new P_GET_PRODUCT_TAX_RATESTableAdapter()))
                return
                    adapter.GetData(offerItemRow.PRODUCT_NO)
                        .Join(Globals.Configuration.DataTables.TAX_RATE, taxRate => taxRate.TAX_RATE_NO, rate => rate.TAX_RATE_NO,
                            (taxRate, rate) => new {taxRate, rate})
                        .Where(a => a.rate.VALID_FROM <= DateTime.Today && (a.rate.IsVALID_TONull() || a.rate.VALID_TO >= DateTime.Today))
                        .Select(a => new StarsConfiguration.DataAbstraction.TaxRateInfo(a.rate))
                    .ToList();
        }

        /// <summary>
        /// Opens a dialog asking if the commission should be included in the TAX, denies or sets commission to zero.
        /// </summary>
        /// <returns>True if TAX option selected.</returns>
        private bool DoCommissionAlert(DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWRow commissionRow)
        {
            var dlg = new AgentCommissionTaxOptionDialog(commissionRow);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The option is saved to the database before it is copied into the row.
                // RecalculateCommission checks IsTAX_OPTIONNull again right after this call, and
                // the copy is what makes the new choice apply on that same pass.
                ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter())
                    .P_SET_COMMISSION_TAX_OPTION(commissionRow.AGENT_COMMISSION_NO, dlg.SelectedTaxOption);
                commissionRow.TAX_OPTION = dlg.SelectedTaxOption;
                return true;
            }
            // Any other dialog result, such as a cancel, leaves the row and the database
            // unchanged. The caller then clears the item's commission agent.
            return false;
        }

        /// <summary>
        /// Sets COMMISSION_AMOUNT from the item's agent commission row, as either a flat amount or
        /// a percentage of the discounted price, and then may add tax to it. This method reads the
        /// item's AMOUNT, DISC_AMOUNT, TAX_AMOUNT and DISC_TAX_AMOUNT, so those must already be set
        /// when it is called. The cap and rounding at the end run even when the item has no agent
        /// commission.
        /// </summary>
        private void RecalculateCommission(SelnoVel.Stars.DataSets.OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            if (!offerItemRow.IsAGENT_COMMISSION_NONull())
            {
                // The row is looked up by number in the _commissionInfo table that this window
                // holds.
                var commissionRow = _commissionInfo.FindByAGENT_COMMISSION_NO(offerItemRow.AGENT_COMMISSION_NO);
                // A null or zero percentage means the flat RATE_AMOUNT is used. Otherwise the
                // percentage applies to the discounted price, with the discounted tax taken off
                // first when APPLY_BEFORE_TAX is set. For example, with AMOUNT 1000, DISC_AMOUNT
                // 100, TAX_AMOUNT 190, DISC_TAX_AMOUNT 19 and a rate of 10, the result is
                // 10*(900-171)/100 = 72.9 before tax, or 10*900/100 = 90 otherwise.
                if (commissionRow.IsRATE_PERCENTNull() || commissionRow.RATE_PERCENT == decimal.Zero)
                    offerItemRow.COMMISSION_AMOUNT = commissionRow.RATE_AMOUNT;
                else
                    offerItemRow.COMMISSION_AMOUNT = commissionRow.RATE_PERCENT*
                                                     (commissionRow.APPLY_BEFORE_TAX
                                                         ? offerItemRow.AMOUNT - offerItemRow.DISC_AMOUNT -
                                                           (offerItemRow.TAX_AMOUNT - offerItemRow.DISC_TAX_AMOUNT)
                                                         : offerItemRow.AMOUNT - offerItemRow.DISC_AMOUNT)/100;

                //if the offer item has a tax, recalculate the tax:
                if (_taxInfo != null && _taxInfo.Any())
                {
                    // With no tax option stored yet, the user is asked first, and the option
                    // picked applies on this pass.
                    if (commissionRow.IsTAX_OPTIONNull())
                    {
                        if (!DoCommissionAlert(commissionRow))
                        {
                            //no TAX option was selected by the user, commission agent cleared
                            offerItemRow.SetAGENT_COMMISSION_NONull();
                        }
                    }
                    // With option 1, each rate is added in list order. Flat amounts are added as
                    // they are, and percentages apply to the running total, so they compound. For
                    // example, 90 with two 10 percent rates becomes 99 and then 108.9. Any other
                    // option value leaves the amount without tax.
                    if (!commissionRow.IsTAX_OPTIONNull())
                        foreach (var taxRate in _taxInfo)
                            if (commissionRow.TAX_OPTION == 1) //1 - include commission into the TAX. 0 - skip commission for TAX
                                if (taxRate.RATE_AMOUNT != null)
                                    offerItemRow.COMMISSION_AMOUNT += taxRate.RATE_AMOUNT.Value;
                                else
                                    offerItemRow.COMMISSION_AMOUNT += offerItemRow.COMMISSION_AMOUNT*
                                                                      taxRate.RATE_PERCENT.Value/100;
                }
            }
            //if for some reason the commission amount is greater than price
            if (offerItemRow.COMMISSION_AMOUNT > offerItemRow.AMOUNT)
                offerItemRow.COMMISSION_AMOUNT = offerItemRow.AMOUNT;

            // The amount is rounded after the cap, so the rounded value can never be more than
            // AMOUNT rounded the same way.
            offerItemRow.COMMISSION_AMOUNT = offerItemRow.COMMISSION_AMOUNT.CurrencyRound(MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Turns an offer item into a LineItem whose Qty and UnitPrice depend on the product type.
        /// Every type shares the agent id, the student country, the create date and the notes.
        /// </summary>
        private LineItem CreateLineItem(DataSets.OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            var endDateWithHolidays = new DateTime();

            // Entries match on either the offer item number or the product number. When several
            // match, the last one wins. With no match, endDateWithHolidays stays at DateTime.MinValue.
            foreach (var item in holitems)
            {
                // Holiday entries in the holitems field match on either the offer item number or
                // the product number. Each matching entry makes its own pair of database queries
                // through GetEndDateWithHolidays.
                if (item.Course_NO == offerItemRow.OFFER_ITEM_NO || item.Course_NO == offerItemRow.PRODUCT_NO)
                {
                    endDateWithHolidays = GetEndDateWithHolidays(item, offerItemRow.FROM_DATE, offerItemRow.OFFER_ITEM_NO);
                }
            }

            // PRODUCT_TYPE_NO is cast straight to the enum. Any value without a case below falls
            // to the default branch and throws.
            switch ((StarsDB.Enums.ProductType)offerItemRow.PRODUCT_TYPE_NO)
            {
                case StarsDB.Enums.ProductType.AccomArrangement:
                    return new LineItem
                    {
                        AgentId = GetSelectedAgentId(),
                        CountryId = GetStudentCountryId(), //taken from student contact detials (preferrable billing)
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = 1,
                        UnitPrice = offerItemRow.AMOUNT
                    };
                // The period length is truncated to an int for Qty, but UnitPrice divides by the
                // full decimal length. For example, AMOUNT 300 with PERIOD_LENGTH 3 gives Qty 3
                // and UnitPrice 100.
                case StarsDB.Enums.ProductType.Insurance:
                    return new LineItem
                    {
                        AgentId = GetSelectedAgentId(),
                        CountryId = GetStudentCountryId(), //taken from student contact detials (preferrable billing)
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = (int) offerItemRow.PERIOD_LENGTH,
                        UnitPrice = offerItemRow.AMOUNT/offerItemRow.PERIOD_LENGTH
                    };
                // Priced the same way as Insurance, with the period length used as the quantity.
                case StarsDB.Enums.ProductType.Other:
                    return new LineItem
                    {
                        AgentId = GetSelectedAgentId(),
                        CountryId = GetStudentCountryId(), //taken from student contact detials (preferrable billing)
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = (int) offerItemRow.PERIOD_LENGTH,
                        UnitPrice = offerItemRow.AMOUNT/offerItemRow.PERIOD_LENGTH
                    };
                // A transfer is priced as a single unit at the item's full amount.
                case StarsDB.Enums.ProductType.AirportTransfer:
                    return new LineItem
                    {
                        AgentId = GetSelectedAgentId(),
                        CountryId = GetStudentCountryId(), //taken from student contact detials (preferrable billing)
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = 1,
                        UnitPrice = offerItemRow.AMOUNT
                    };
                case StarsDB.Enums.ProductType.Accommodation:
                    // This is a day count, not weeks. Qty holds the days, while the unit price is
                    // scaled to seven days: 700 over 14 days gives Qty 14 and UnitPrice 350. Equal
                    // dates count as one day, since a line item's Qty is at least 1.
                    var weeks = Math.Max(1, (offerItemRow.TO_DATE.Date - offerItemRow.FROM_DATE.Date).Days);
                    return new LineItem
                    {
                        AgentId = GetSelectedAgentId(),
                        CountryId = GetStudentCountryId(), //taken from student contact detials (preferrable billing)
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = weeks,
                        UnitPrice = offerItemRow.AMOUNT/(weeks)*7
                    };
                // A course is one unit priced at the full item amount. Its end date, module count
                // and week count stay null when the matching column is null.
                case StarsDB.Enums.ProductType.Course:
                    var lineItem = new CourseLineItem
                    {
                        AgentId = GetSelectedAgentId(),
                        CountryId = GetStudentCountryId(),
                        //taken from student contact detials (preferrable billing)
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = 1,
                        CourseStartDate = offerItemRow.FROM_DATE.Date,
                        CourseEndDate =
                            offerItemRow.IsTO_DATENull() ? (DateTime?) null : offerItemRow.TO_DATE,
                        CourseModules =
                            offerItemRow.IsMODULE_COUNTNull() ? (int?) null : (int) offerItemRow.MODULE_COUNT,
                        CourseWeeks =
                            offerItemRow.IsPERIOD_LENGTHNull() ? (int?) null : (int) offerItemRow.PERIOD_LENGTH
                    };
                    using (
                        var taAdapter =
                            ExtendedTableAdapter.NoTimeout(new GetCourseWeekStartDaysTableAdapter()))
                    using (
                        var qtaAdapter =
                            ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()))
                    {
                        // Week start dates are loaded only when the product maps to a course id
                        // and both the start date and the week count are known. In any other case
                        // WeekPrices is left as the initializer set it.
                        var crsId = qtaAdapter.GetCourseIdFromProductId(offerItemRow.PRODUCT_NO);
                        if (crsId != null && lineItem.CourseStartDate != null && lineItem.CourseWeeks != null)
                            using (
                                var taResult = taAdapter.GetData(crsId.Value, lineItem.CourseStartDate.Value,
                                    lineItem.CourseWeeks.Value))
                            {
                                // Each week start date the adapter returns gets a CourseWeekPrice
                                // with a price of 0.0m.
                                lineItem.WeekPrices = taResult.Select(
                                    x => new CourseWeekPrice(x.WeekStartDate, 0.0m));
                            }
                    }
                    ((LineItem) lineItem).UnitPrice = offerItemRow.AMOUNT;
                    // The cast above makes the assignment bind to LineItem's UnitPrice member.
                    return lineItem;
                default:
                    // ArgumentOutOfRangeException is thrown here without a parameter name or a
                    // message.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the fee rules text for a product, or null when the query gives DBNull. A null
        /// result also passes the string cast as null.
        /// </summary>
        private string GetFeeRules(Int32 productId)
        {
            using (var queriesAdapter = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()))
            {
                var result = queriesAdapter.GetFeeRulesForProduct(productId);
                if (result is DBNull) return null;
                return (string) result;
            }
        }

        /// <summary>
        /// Works out a course end date in two database round trips. The first reads the offer
        /// item's period length and its product's CRT_NO. The second passes those values, the start
        /// date and the holiday ranges to P_CALCULATE_COURSE_END_DATE_WH. The method returns
        /// DateTime.MinValue when the function yields no value.
        /// </summary>
        public DateTime GetEndDateWithHolidays(holidayItems holidayItems, DateTime dateStart, int OfferItemNo)
        {
            int CrseNo = 0;
            int courseLength = 0;
            using (var db = new StarsDB(true))
            {
                var strSql = "SELECT\r\n" +
               "                oi.PERIOD_LENGTH\r\n" +
               "                ,PRODUCT.CRT_NO\r\n" +
               "            FROM dbo.OFFER_ITEM oi\r\n" +
               "            INNER JOIN dbo.PRODUCT\r\n" +
               "                ON oi.PRODUCT_NO = PRODUCT.PRODUCT_NO\r\n" +
               "            WHERE oi.OFFER_ITEM_NO = @OfferItemNo";
                using (var dbCmd = db.NewCommand(strSql))
                {
                    dbCmd.Parameters.AddWithValue("@OfferItemNo", OfferItemNo);
                    using (var dbr = dbCmd.ExecuteReader())
                    {
                        // When no row matches, CrseNo and courseLength stay 0 and are still passed
                        // to the function. When several rows match, the last row read wins. Both
                        // columns are parsed from their string form with int.Parse.
                        while (dbr.Read())
                        {
                            var period = dbr["PERIOD_LENGTH"].ToString();
                            var crtno = dbr["CRT_NO"].ToString();
                            courseLength = int.Parse(period);
                            CrseNo = int.Parse(crtno);
                        }
                    }
                }
            }


            using (var db = new StarsDB(true))
            {
                var strSql = @"
    SELECT END_DATE 
    FROM dbo.P_CALCULATE_COURSE_END_DATE_WH(@CRT_NO, @START_DATE, @CRSE_LEN, @EXTRA_HOLIDAY_FROM1, @EXTRA_HOLIDAY_TO1, @EXTRA_HOLIDAY_FROM2, @EXTRA_HOLIDAY_TO2, @EXTRA_HOLIDAY_FROM3, @EXTRA_HOLIDAY_TO3, @EXTRA_HOLIDAY_FROM4, @EXTRA_HOLIDAY_TO4)";

                using (var dbCmd = db.NewCommand(strSql))
                {
                    dbCmd.Parameters.AddWithValue("@CRT_NO", CrseNo);
                    dbCmd.Parameters.AddWithValue("@START_DATE", dateStart);
                    dbCmd.Parameters.AddWithValue("@CRSE_LEN", courseLength);
                    // Each of the four from/to pairs uses DateTime.MinValue to mean it is not set,
                    // and such a value is sent as DBNull. Each value is tested on its own, so a
                    // range can reach the function with only one end given.
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_FROM1", holidayItems.hol1from != DateTime.MinValue ? holidayItems.hol1from : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_TO1", holidayItems.hol1to != DateTime.MinValue ? holidayItems.hol1to : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_FROM2", holidayItems.hol2from != DateTime.MinValue ? holidayItems.hol2from : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_TO2", holidayItems.hol2to != DateTime.MinValue ? holidayItems.hol2to : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_FROM3", holidayItems.hol3from != DateTime.MinValue ? holidayItems.hol3from : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_TO3", holidayItems.hol3to != DateTime.MinValue ? holidayItems.hol3to : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_FROM4", holidayItems.hol4from != DateTime.MinValue ? holidayItems.hol4from : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_TO4", holidayItems.hol4to != DateTime.MinValue ? holidayItems.hol4to : (object)DBNull.Value);
                    object result = dbCmd.ExecuteScalar();
                    // A null or DBNull result both end up as new DateTime(), which equals
                    // DateTime.MinValue. CreateLineItem also uses that value when no holiday entry
                    // matches.
                    if (result != null && result != DBNull.Value)
                    {
                        return Convert.ToDateTime(result);
                    }
                    else
                    {
                        return new DateTime();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same two queries and the same parameter rules as GetEndDateWithHolidays. It is
        /// static, so it needs no window instance.
        /// </summary>
        public static DateTime GetEndDateWithHolidaysStatic(holidayItems holidayItems, DateTime dateStart, int OfferItemNo)
        {
            int CrseNo = 0;
            int courseLength = 0;
            using (var db = new StarsDB(true))
            {
                var strSql = "SELECT\r\n" +
               "                oi.PERIOD_LENGTH\r\n" +
               "                ,PRODUCT.CRT_NO\r\n" +
               "            FROM dbo.OFFER_ITEM oi\r\n" +
               "            INNER JOIN dbo.PRODUCT\r\n" +
               "                ON oi.PRODUCT_NO = PRODUCT.PRODUCT_NO\r\n" +
               "            WHERE oi.OFFER_ITEM_NO = @OfferItemNo";
                using (var dbCmd = db.NewCommand(strSql))
                {
                    dbCmd.Parameters.AddWithValue("@OfferItemNo", OfferItemNo);
                    using (var dbr = dbCmd.ExecuteReader())
                    {
                        while (dbr.Read())
                        {
                            var period = dbr["PERIOD_LENGTH"].ToString();
                            var crtno = dbr["CRT_NO"].ToString();
                            courseLength = int.Parse(period);
                            CrseNo = int.Parse(crtno);
                        }
                    }
                }
            }


            using (var db = new StarsDB(true))
            {
                var strSql = @"
    SELECT END_DATE 
    FROM dbo.P_CALCULATE_COURSE_END_DATE_WH(@CRT_NO, @START_DATE, @CRSE_LEN, @EXTRA_HOLIDAY_FROM1, @EXTRA_HOLIDAY_TO1, @EXTRA_HOLIDAY_FROM2, @EXTRA_HOLIDAY_TO2, @EXTRA_HOLIDAY_FROM3, @EXTRA_HOLIDAY_TO3, @EXTRA_HOLIDAY_FROM4, @EXTRA_HOLIDAY_TO4)";

                using (var dbCmd = db.NewCommand(strSql))
                {
                    dbCmd.Parameters.AddWithValue("@CRT_NO", CrseNo);
                    dbCmd.Parameters.AddWithValue("@START_DATE", dateStart);
                    dbCmd.Parameters.AddWithValue("@CRSE_LEN", courseLength);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_FROM1", holidayItems.hol1from != DateTime.MinValue ? holidayItems.hol1from : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_TO1", holidayItems.hol1to != DateTime.MinValue ? holidayItems.hol1to : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_FROM2", holidayItems.hol2from != DateTime.MinValue ? holidayItems.hol2from : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_TO2", holidayItems.hol2to != DateTime.MinValue ? holidayItems.hol2to : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_FROM3", holidayItems.hol3from != DateTime.MinValue ? holidayItems.hol3from : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_TO3", holidayItems.hol3to != DateTime.MinValue ? holidayItems.hol3to : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_FROM4", holidayItems.hol4from != DateTime.MinValue ? holidayItems.hol4from : (object)DBNull.Value);
                    dbCmd.Parameters.AddWithValue("@EXTRA_HOLIDAY_TO4", holidayItems.hol4to != DateTime.MinValue ? holidayItems.hol4to : (object)DBNull.Value);
                    object result = dbCmd.ExecuteScalar();
                    if (result != null && result != DBNull.Value)
                    {
                        return Convert.ToDateTime(result);
                    }
                    else
                    {
                        return new DateTime();
                    }
                }
            }
        }

        /// <summary>
        /// Moves the date by the given number of weekdays in the direction of the sign. Each step
        /// keeps moving until it lands on a weekday, so Friday plus 1 gives Monday, and Saturday
        /// plus 1 also gives Monday. A count of 0 returns the date unchanged, even when it falls on
        /// a weekend. The time of day is kept.
        /// </summary>
        public DateTime AddBusinessDays(DateTime current, int days)
        {
            var sign = Math.Sign(days);
            var unsignedDays = Math.Abs(days);
            for (var i = 0; i < unsignedDays; i++)
            {
                do
                {
                    current = current.AddDays(sign);
                } while (current.DayOfWeek == DayOfWeek.Saturday ||
                         current.DayOfWeek == DayOfWeek.Sunday);
            }
            return current;
        }

        /// <summary>
        /// The static form of AddBusinessDays, with the same stepping rules.
        /// </summary>
        public static DateTime AddBusinessDaysStatic(DateTime current, int days)
        {
            var sign = Math.Sign(days);
            var unsignedDays = Math.Abs(days);
            for (var i = 0; i < unsignedDays; i++)
            {
                do
                {
                    current = current.AddDays(sign);
                } while (current.DayOfWeek == DayOfWeek.Saturday ||
                         current.DayOfWeek == DayOfWeek.Sunday);
            }
            return current;
        }


        /// <summary>
        /// Counts the weekdays from firstDay to lastDay, with both ends included and times ignored,
        /// and then subtracts the bank holidays. It throws when firstDay is after lastDay. Each
        /// full seven-day block removes two weekend days, and the days left over are checked for a
        /// Saturday, a Sunday or both.
        /// </summary>
        public int BusinessDaysUntil(DateTime firstDay, DateTime lastDay, params DateTime[] bankHolidays)
        {
            firstDay = firstDay.Date;
            lastDay = lastDay.Date;
            if (firstDay > lastDay)
                throw new ArgumentException("Incorrect last day " + lastDay.ToString());

            TimeSpan span = lastDay - firstDay;
            // The count starts as the number of calendar days, both ends included. For example, a
            // Monday to the Friday of the next week gives 12 days and one full week.
            int businessDays = span.Days + 1;
            int fullWeekCount = businessDays / 7;
            // find out if there are weekends during the time exceedng the full weeks
            if (businessDays > fullWeekCount * 7)
            {
                // we are here to find out if there is a 1-day or 2-days weekend
                // in the time interval remaining after subtracting the complete weeks
                int firstDayOfWeek = firstDay.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)firstDay.DayOfWeek;
                int lastDayOfWeek = lastDay.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)lastDay.DayOfWeek;
                // Sunday is numbered 7 here, after Saturday. A last day earlier in the week than the
                // first day is shifted by 7 so the leftover span reads as one run.
                if (lastDayOfWeek < firstDayOfWeek)
                    lastDayOfWeek += 7;
                // Worked cases: Friday to Monday gives first 5 and last 1, shifted to 8, so 4 days
                // minus 2 leaves 2. Sunday to Tuesday gives first 7 and last 9, so only the Sunday
                // comes off, and 3 days minus 1 leaves 2. For the Monday to Friday case, first 1
                // and last 5 remove nothing here, and 12 minus the full week's 2 leaves 10.
                if (firstDayOfWeek <= 6)
                {
                    if (lastDayOfWeek >= 7)// Both Saturday and Sunday are in the remaining time interval
                        businessDays -= 2;
                    else if (lastDayOfWeek >= 6)// Only Saturday is in the remaining time interval
                        businessDays -= 1;
                }
                else if (firstDayOfWeek <= 7 && lastDayOfWeek >= 7)// Only Sunday is in the remaining time interval
                    businessDays -= 1;
            }

            // subtract the weekends during the full weeks in the interval
            businessDays -= fullWeekCount + fullWeekCount;

            // subtract the number of bank holidays during the time interval
            foreach (DateTime bankHoliday in bankHolidays)
            {
                // Each bank holiday entry whose date falls inside the range takes one off the
                // count. This happens whatever weekday the entry falls on and however many times
                // the same date appears.
                DateTime bh = bankHoliday.Date;
                if (firstDay <= bh && bh <= lastDay)
                    --businessDays;
            }

            return businessDays;
        }

        /// <summary>
        /// Counts the weekdays from the date in from up to the date in to, with both ends included.
        /// It returns 0 when either date is DateTime.MinValue. For example, a Monday to the Friday
        /// of the same week gives 1 for the Friday plus 4 from the loop, which makes 5.
        /// </summary>
        public int GetWorkingDays(DateTime from, DateTime to)
        {
            int totalDays = 1;

            if (from == DateTime.MinValue || to == DateTime.MinValue)
            {
                return 0;
            }

            // The starting 1 counts to itself, and it is dropped when to falls on a weekend. The
            // loop below never reaches to, because it stops at the first date not earlier than to.
            if (to.DayOfWeek == DayOfWeek.Saturday || to.DayOfWeek == DayOfWeek.Sunday)
            { totalDays = 0; }

            // The loop compares full date-time values, and time of day is not stripped. When from
            // is on or after to, nothing is added, and the result is just the count for to, either
            // 1 or 0.
            for (var date = from; date < to; date = date.AddDays(1))
            {
                if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                    continue;
                totalDays++;
            }

            return totalDays;
        }

        /// <summary>
        /// The static form of GetWorkingDays, with the same counting rules.
        /// </summary>
        public static int GetWorkingDaysStatic(DateTime from, DateTime to)
        {
            int totalDays = 1;

            if (from == DateTime.MinValue || to == DateTime.MinValue)
            {
                return 0;
            }

            if (to.DayOfWeek == DayOfWeek.Saturday || to.DayOfWeek == DayOfWeek.Sunday)
            { totalDays = 0; }

            for (var date = from; date < to; date = date.AddDays(1))
            {
                if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                    continue;
                totalDays++;
            }

            return totalDays;
        }
    }
}
