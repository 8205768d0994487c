/*
 * Gathers the table data that document templates fill in: each entry maps a table token to a list
 * of rows, and each row is an ordered list of column-name and display-string pairs. The static
 * factories create an instance through the private constructor, which captures the template field
 * set, and then call the Add* methods that fit the document. Each Add* method loads rows through
 * typed table adapters or a SQL command, reshapes them in memory with LINQ, formats them as
 * strings and stores each grid with the dictionary's Add. Since Add rejects an existing key, no
 * two calls on one instance may write the same token.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters;
using SelnoVel.Stars.DataSets;
using Queries = SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters.QueriesTableAdapter;
using SelnoVel.Stars.WordTemplating;
using static SelnoVel.Stars.DataSets.TourGroupDetail;
using SelnoVel.Stars.Business;

namespace SelnoVel.Stars
{
    partial class TableBookmarks : Dictionary<string, List<List<KeyValuePair<string, string>>>>
    {
        // table tokens filled by AddEnrolTables
        private static readonly string[] EnrolTableTokens = new[]
        {
            "GRID_INVOICE_NET",
            "GRID_INVOICE_GROSS",
            "GRID_INVOICE_NET_2",
            "GRID_INVOICE_GROSS_2",
            "GRID_INV_DUE_NET",
            "GRID_INV_DUE_GROSS",
            "GRID_ACCT_INSTAL_NET",
            "GRID_ACCT_INSTAL_GROSS",
            "E_TRANSCRIPT",
            "ENROL_HOLIDAY",
        };

        /// <summary>
        /// Only AddEnrolTables, AddAgentTables and AddStudentTables consult this set before
        /// querying. The offer, tour group offer, family, homestay, result and receipt methods
        /// build their grids whatever it holds. A method that returns early leaves its tokens
        /// absent from the dictionary, rather than present with no rows.
        /// </summary>
        private readonly TemplateFieldSet _t;

        /// <summary>
        /// The field set is read once here, so every Add* call on this instance checks the same
        /// template even if the ambient set changes later. With no ambient set registered, All is
        /// used and every table loads.
        /// </summary>
        private TableBookmarks()
        {
            // fetch the ambient field set once, not per Add(); fall back to All only when nothing is registered.
            var ambient = Bookmarks.GetAmbientTemplateFields();
            _t = ambient ?? TemplateFieldSet.All;
        }

        /// <summary>
        /// Builds only PROVIDER_MEMBERS. When the row has no family number, nothing is queried and
        /// the returned dictionary is empty, so the caller sees no tables at all.
        /// </summary>
        public static TableBookmarks FromTOUR_GROUP_STUDENTSRow(TOUR_GROUP_STUDENTSRow row)
        {
            var mailMergeTables = new TableBookmarks();

            // no point querying bookmarks table if person has no family (excl students, eg tour delegate)
            if (! row.IsFAMILY_NONull())
                mailMergeTables.AddFamilyBookmarks(row.FAMILY_NO);

            return mailMergeTables;
        }

        /// <summary>
        /// Returns an instance holding only RECEIPT_DETAILS. AddReceiptTables does not consult the
        /// field set, so the receipt query runs for every template.
        /// </summary>
        public static TableBookmarks ReceiptTableBookmarks(int receiptNo)
        {
            var tableBookmark = new TableBookmarks();
            tableBookmark.AddReceiptTables(receiptNo);
            return tableBookmark;
        }

        /// <summary>
        /// Unlike FromTOUR_GROUP_STUDENTSRow there is no null check here, because the family number
        /// is always supplied. The result can still be empty if loading the members raises
        /// ConstraintException.
        /// </summary>
        public static TableBookmarks FamilyTableBookmarks(int familyNo)
        {
            var tableBookmark = new TableBookmarks();
            tableBookmark.AddFamilyBookmarks(familyNo);
            return tableBookmark;
        }

        /// <summary>
        /// The airport number is not used in building these tables.
        /// </summary>
        public static TableBookmarks AirportTableBookmarks(int airportNo, int studentNo, int? enrolNo, int? offerNo)
        {
            // build datasource
            var tableBookmark = new TableBookmarks();
            // The student, enrolment and offer methods write disjoint token sets, so any
            // combination of the optional numbers can share one dictionary without a duplicate-key
            // error.
            tableBookmark.AddStudentTables(studentNo);

            // With no enrolment number, none of the enrolment grids are added, and a template
            // using them finds no table for those tokens.
            if (enrolNo.HasValue)
                tableBookmark.AddEnrolTables(enrolNo.Value);

            if (offerNo.HasValue)
                tableBookmark.AddOfferTables(offerNo.Value);

            return tableBookmark;
        }

        /// <summary>
        /// Homestay payments are added first, then student tables, then the optional family,
        /// enrolment and offer tables. Each token is written once per instance.
        /// </summary>
        public static TableBookmarks HomestayTableBookmarks(int homestayNo, int studentNo, int? familyNo, int? enrolNo, int? offerNo)
        {
            // build datasource
            var tableBookmark = new TableBookmarks();
            // AddHomestayTables is not gated by the field set, so the payments query runs for
            // every homestay document, even when the template lacks HOMESTAY_PAYMENTS.
            tableBookmark.AddHomestayTables(homestayNo);
            tableBookmark.AddStudentTables(studentNo);

            // PROVIDER_MEMBERS is the only family token, and no other call here writes it, so
            // adding it after the student tables cannot collide.
            if (familyNo.HasValue)
                tableBookmark.AddFamilyBookmarks(familyNo.Value);

            if (enrolNo.HasValue)
                tableBookmark.AddEnrolTables(enrolNo.Value);

            if (offerNo.HasValue)
                tableBookmark.AddOfferTables(offerNo.Value);

            return tableBookmark;
        }

        /// <summary>
        /// Combines the enrolment grids, the student account grid and, for agents other than number
        /// 1, the agent grid. All three are gated by the same captured field set, so a template
        /// using none of their tokens yields an empty dictionary with no queries run.
        /// </summary>
        public static TableBookmarks EnrolTableBookmarks(int enrolNo, int studentNo, int? agentNo)
        {
            // build datasource
            var tableBookmark = new TableBookmarks();
            tableBookmark.AddEnrolTables(enrolNo);
            tableBookmark.AddStudentTables(studentNo);

            // Agent number 1 never gets the agent grid here. OfferTableBookmarks has no such
            // exclusion.
            if (agentNo.HasValue
                && agentNo != 1)
                tableBookmark.AddAgentTables(agentNo.Value);

            return tableBookmark;
        }

        /// <summary>
        /// When an enrolment number is given, the tour group number is never read and the tour
        /// group offer grids are not built.
        /// </summary>
        public static TableBookmarks TourGroupTableBookmarks(int tourGroupID, int? enrolNo, int? agentNo)
        {
            // build datasource
            var tableBookmark = new TableBookmarks();

            // Enrol and tour group offer tables are alternatives because both emit overlapping
            // tokens into the same dictionary.
            if (enrolNo.HasValue)
                tableBookmark.AddEnrolTables(enrolNo.Value);
            else
                tableBookmark.AddTourGroupOfferTables(tourGroupID);

            // A null agent number also skips the grid, because HasValue is checked before the
            // comparison.
            if (agentNo.HasValue
                && agentNo != 1)
                tableBookmark.AddAgentTables(agentNo.Value);

            return tableBookmark;
        }

        /// <summary>
        /// The result is empty, with no query run, when the template does not use AGENTGRID6,
        /// because AddAgentTables returns first.
        /// </summary>
        public static TableBookmarks AgentTableBookmarks(int agentNo)
        {
            // build datasource
            var tableBookmark = new TableBookmarks();
            tableBookmark.AddAgentTables(agentNo);

            return tableBookmark;
        }

        /// <summary>
        /// Likewise, the result is empty unless the template uses STUDENT_ACCOUNT.
        /// </summary>
        public static TableBookmarks StudentTableBookmarks(int studentNo)
        {
            var bookmarks = new TableBookmarks();
            bookmarks.AddStudentTables(studentNo);

            return bookmarks;
        }

        /// <summary>
        /// The offer grids are built for every template, since AddOfferTables has no field-set
        /// check. Only the student and agent grids depend on the template.
        /// </summary>
        public static TableBookmarks OfferTableBookmarks(int offerNo, int studentNo, int? agentNo)
        {
            // build datasource
            var tableBookmark = new TableBookmarks();
            tableBookmark.AddOfferTables(offerNo);
            tableBookmark.AddStudentTables(studentNo);

            if (agentNo.HasValue)
                tableBookmark.AddAgentTables(agentNo.Value);

            return tableBookmark;
        }

        /// <summary>
        /// Builds the same grids as OfferTableBookmarks, except that the student and agent are
        /// named by customer number. Each is resolved to its own number before its grid is built.
        /// </summary>
        public static TableBookmarks OfferTableBookmarksByCustomerNo(int offerNo, int studentCustomerNo, int? agentCustomerNo)
        {
            // build datasource
            var tableBookmark = new TableBookmarks();
            tableBookmark.AddOfferTables(offerNo);
            // A failure in this lookup comes after the offer grids are already added, but the
            // half-built instance is never returned to the caller.
            tableBookmark.AddStudentTablesByCustomerNo(studentCustomerNo);

            if (agentCustomerNo.HasValue)
                tableBookmark.AddAgentTablesByCustomerNo(agentCustomerNo.Value);

            return tableBookmark;
        }

        /// <summary>
        /// The customer number must map to a student. Otherwise .Value on the null result throws
        /// InvalidOperationException.
        /// </summary>
        public TableBookmarks AddStudentTablesByCustomerNo(int customerNo)
        {
            var queries = new Queries().NoTimeout();
            // The lookup runs before AddStudentTables checks the field set, so it queries the
            // database even when the template does not use STUDENT_ACCOUNT.
            var studentNo = queries.GetStudentNoByCustomerNo(customerNo).Value;

            return AddStudentTables(studentNo);
        }

        /// <summary>
        /// The customer number must map to an agent, or the cast to int fails.
        /// </summary>
        public TableBookmarks AddAgentTablesByCustomerNo(int customerNo)
        {
            var queries = new Queries().NoTimeout();
            // As with the student lookup, this query runs before AddAgentTables checks for
            // AGENTGRID6. The scalar result is cast straight to int before use.
            var agentNo = (int)queries.GetAgentNoByCustomerNo(customerNo);
            return AddAgentTables(agentNo);
        }

        /// <summary>
        /// Adds PROVIDER_MEMBERS, with one row per family member. A null position or comment
        /// becomes an empty string.
        /// </summary>
        public TableBookmarks AddFamilyBookmarks(int familyNo)
        {
            // add contact details
            try
            {
                // The adapter and the filled table are both disposed when the block ends. Only the
                // copied strings outlive it in the dictionary.
                using (var adapter = new FAMILY_MEMBERSTableAdapter().NoTimeout())
                using (BookmarksDataSet.FAMILY_MEMBERSDataTable contactDetails = adapter.GetData(familyNo))
                {
                    // Sized to the member count, giving one row list per member in the order the
                    // adapter returned them.
                    var providerMembers = new List<List<KeyValuePair<string, string>>>(contactDetails.Count);

                    foreach (var contactDetail in contactDetails)
                    {
                        // The COMMENT column is published under the key COMMENTS. NAME is copied
                        // without the null check that the other two columns get.
                        var detailFields = new List<KeyValuePair<string, string>>(3)
                                               {
                                                   new KeyValuePair<string, string>("NAME", contactDetail.NAME),
                                                   new KeyValuePair<string, string>("POSITION", contactDetail.IsFAM_POSITIONNull()? "" : contactDetail.FAM_POSITION),
                                                   new KeyValuePair<string, string>("COMMENTS", contactDetail.IsCOMMENTNull()? "" : contactDetail.COMMENT),
                                               };
                        providerMembers.Add(detailFields);
                    }

                    // A ConstraintException thrown anywhere in the try block before this Add jumps
                    // to the empty catch, so PROVIDER_MEMBERS is left absent rather than added
                    // with no rows. An ArgumentException from a duplicate key is not caught and
                    // reaches the caller.
                    Add("PROVIDER_MEMBERS", providerMembers);
                }
            }
            catch (ConstraintException) { }

            return this;
        }

        /// <summary>
        /// Adds HOMESTAY_PAYMENTS. A payment counts as "Paid" exactly when it has a schedule
        /// number.
        /// </summary>
        public TableBookmarks AddHomestayTables(int homestayNo)
        {
            // The filled table is not sorted here, so payment rows keep the order the adapter
            // returns.
            BookmarksDataSet.HOMESTAY_PAYMENTSDataTable data = new HOMESTAY_PAYMENTSTableAdapter().NoTimeout().GetData(homestayNo);

            // transform
            var paymentRecords = new List<List<KeyValuePair<string, string>>>(data.Count);

            foreach (BookmarksDataSet.HOMESTAY_PAYMENTSRow row in data)
            {
                // PAY_DATE uses the current culture's short date. Each end of the period is
                // written as day, abbreviated month and four-digit year, and the two ends are
                // joined by " - ". NET_AMOUNT uses the current culture's currency format.
                var paymentDetails = new List<KeyValuePair<string, string>>(4)
                                         {
                                             new KeyValuePair<string, string>("PAY_DATE", string.Format("{0:d}", row.PAY_DATE)),
                                             new KeyValuePair<string, string>("DESCRIPTION", string.Format("{0:d-MMM-yyyy} - {1:d-MMM-yyyy}", row.PERIOD_FROM, row.PERIOD_TO)),
                                             new KeyValuePair<string, string>("STATUS", row.IsSCHEDULE_NONull()? "Not Paid" : "Paid"),
                                             new KeyValuePair<string, string>("NET_AMOUNT", string.Format("{0:c}", row.NET_AMOUNT)),
                                         };
                paymentRecords.Add(paymentDetails);
            }

            // The table is added even when the homestay has no payments, giving a token with zero
            // rows.
            Add("HOMESTAY_PAYMENTS", paymentRecords);

            return this;
        }

        /// <summary>
        /// Runs synchronously despite its name, and returns one item per holiday row of the offer.
        /// Any of the eight dates may be null.
        /// </summary>
        public List<OfferHolidayItem> GetOfferHolidayItemsAsync(int offerNo)
        {
            // Items are filled in reader order. The query has no ORDER BY, so item order, and with
            // it the period numbers assigned later, follows whatever order the server returns.
            var offerHolidays = new List<OfferHolidayItem>();

            // The reader ordinals below depend on this column order: 0 to 3 are FROM_DATE1 to
            // FROM_DATE4 and 4 to 7 are TO_DATE1 to TO_DATE4, so adding or moving a column means
            // renumbering them. The inner join to OFFER returns nothing for an offer number with
            // no OFFER row.
            string sql = @"
            SELECT
              OFFER_HOLIDAY_ITEM.FROM_DATE1,
              OFFER_HOLIDAY_ITEM.FROM_DATE2,
              OFFER_HOLIDAY_ITEM.FROM_DATE3,
              OFFER_HOLIDAY_ITEM.FROM_DATE4,
              OFFER_HOLIDAY_ITEM.TO_DATE1,
              OFFER_HOLIDAY_ITEM.TO_DATE2,
              OFFER_HOLIDAY_ITEM.TO_DATE3,
              OFFER_HOLIDAY_ITEM.TO_DATE4
            FROM dbo.OFFER_HOLIDAY_ITEM
            INNER JOIN dbo.OFFER
              ON OFFER_HOLIDAY_ITEM.OFFER_NO = OFFER.OFFER_NO
            WHERE OFFER.OFFER_NO = @OfferNo";

            // The reader, the command and the StarsDB instance are disposed in reverse order when
            // their blocks end, even if reading throws.
            using (var starsDB = new StarsDB(true))
            using (var holidayQuery = starsDB.NewCommand(sql))
            {
                // The offer number is passed as a parameter value rather than spliced into the SQL
                // text.
                holidayQuery.Parameters.AddWithValue("@OfferNo", offerNo);

                using (var reader = holidayQuery.ExecuteReader())
                {
                    // Each row read becomes one item. A row whose eight dates are all NULL still
                    // produces an item, which MapToHolidayGridTemplate then skips entirely.
                    while (reader.Read())
                    {
                        // Each NULL column becomes a null DateTime?, so an item can carry any mix
                        // of filled and empty slots. MapToHolidayGridTemplate decides which pairs
                        // are usable.
                        var offerHoliday = new OfferHolidayItem
                        {
                            FromDate1 = reader.IsDBNull(0) ? (DateTime?)null : reader.GetDateTime(0),
                            FromDate2 = reader.IsDBNull(1) ? (DateTime?)null : reader.GetDateTime(1),
                            FromDate3 = reader.IsDBNull(2) ? (DateTime?)null : reader.GetDateTime(2),
                            FromDate4 = reader.IsDBNull(3) ? (DateTime?)null : reader.GetDateTime(3),
                            ToDate1 = reader.IsDBNull(4) ? (DateTime?)null : reader.GetDateTime(4),
                            ToDate2 = reader.IsDBNull(5) ? (DateTime?)null : reader.GetDateTime(5),
                            ToDate3 = reader.IsDBNull(6) ? (DateTime?)null : reader.GetDateTime(6),
                            ToDate4 = reader.IsDBNull(7) ? (DateTime?)null : reader.GetDateTime(7),
                        };

                        offerHolidays.Add(offerHoliday);
                    }
                }
            }

            // An offer with no holiday rows yields an empty list, not null.
            return offerHolidays;
        }

        /// <summary>
        /// Turns each holiday row's four optional from/to slots into numbered periods. A slot is
        /// used only when both of its dates are present. The counter runs across all rows and never
        /// skips a number. Example: row 1 fills slots 1 and 3 and row 2 fills slot 1, giving Period
        /// 1, 2 and 3.
        /// </summary>
        public List<OfferHolidayItemLine> MapToHolidayGridTemplate(List<OfferHolidayItem> offerHolidayItems)
        {
            var offerHolidayLines = new List<OfferHolidayItemLine>();

            // Declared outside the loop so numbering carries from one holiday row into the next
            // instead of restarting at 1.
            int periodNo = 1;

            foreach (var offerHolidayItem in offerHolidayItems)
            {
                // A slot with only one of its two dates is skipped without consuming a number. In
                // the summary example, row 1's incomplete slot 2 is why its slot 3 becomes Period
                // 2.
                if (offerHolidayItem.FromDate1.HasValue && offerHolidayItem.ToDate1.HasValue)
                {
                    offerHolidayLines.Add(new OfferHolidayItemLine
                    {
                        Description = $"Period {periodNo}",
                        From = offerHolidayItem.FromDate1.Value,
                        To = offerHolidayItem.ToDate1.Value
                    });
                    // Incremented only after a line is added, so the next usable slot gets the
                    // next number.
                    periodNo++;
                }

                // The same both-dates test repeats for slots 2, 3 and 4, always in slot order
                // within a row.
                if (offerHolidayItem.FromDate2.HasValue && offerHolidayItem.ToDate2.HasValue)
                {
                    offerHolidayLines.Add(new OfferHolidayItemLine
                    {
                        Description = $"Period {periodNo}",
                        From = offerHolidayItem.FromDate2.Value,
                        To = offerHolidayItem.ToDate2.Value
                    });
                    periodNo++;
                }

                if (offerHolidayItem.FromDate3.HasValue && offerHolidayItem.ToDate3.HasValue)
                {
                    offerHolidayLines.Add(new OfferHolidayItemLine
                    {
                        Description = $"Period {periodNo}",
                        From = offerHolidayItem.FromDate3.Value,
                        To = offerHolidayItem.ToDate3.Value
                    });
                    periodNo++;
                }

                if (offerHolidayItem.FromDate4.HasValue && offerHolidayItem.ToDate4.HasValue)
                {
                    offerHolidayLines.Add(new OfferHolidayItemLine
                    {
                        Description = $"Period {periodNo}",
                        From = offerHolidayItem.FromDate4.Value,
                        To = offerHolidayItem.ToDate4.Value
                    });
                    periodNo++;
                }
            }

            // An empty input list, or items with no complete pair, gives an empty result.
            // AddOfferTables then adds GRID_HOLIDAY with no rows.
            return offerHolidayLines;
        }

        /// <summary>
        /// Builds the offer grids. Item grids list every item, ordered by group, then display
        /// order. Grids with the _INST suffix list one row per instalment joined to its item,
        /// ordered by due date, then group, then display order. Because this is an inner join,
        /// items without instalments never appear in _INST grids, and instalments whose item is not
        /// in the item data are dropped. In the item grids, TOTAL_AMOUNT is the amount net of
        /// discount. Example: AMOUNT 1000 with DISC_AMOUNT 100 shows 900.
        /// </summary>
        public TableBookmarks AddOfferTables(int offerNo)
        {
            // Every grid below is built inside this block from the two tables loaded here. The
            // holiday periods are the only data read elsewhere.
            using (var adapter = new OFFER_ITEMTableAdapter().NoTimeout())
            using (BookmarksDataSet.OFFER_ITEMDataTable items = adapter.GetData(offerNo))
            using (var instalmentAdapter = new OFFER_INSTALMENTTableAdapter().NoTimeout())
            using (BookmarksDataSet.OFFER_INSTALMENTDataTable instalments = instalmentAdapter.GetData(offerNo))
            {
                // Materialised once so every item grid below follows the same order: group number
                // first, then display order within the group.
                var rows = items.OrderBy(i => i.GROUP_NO).ThenBy(i=>i.DisplayOrder).ToList();
                // Each instalment is paired with the item sharing its OFFER_ITEM_NO. Only the
                // item's group, type and description are kept, together with the instalment's date
                // and money columns. The item's group and display order only break ties between
                // instalments due on the same date.
                var invoiceLines = instalments
                    .Join(items, installment => installment.OFFER_ITEM_NO, item => item.OFFER_ITEM_NO,
                          (installment, item) => new { installment, item })
                    .OrderBy(a => a.installment.DUE_DATE)
                    .ThenBy(a => a.item.GROUP_NO)
                    .ThenBy(a => a.item.DisplayOrder)
                    .Select(a => new
                                     {
                                         a.item.GROUP_NO,
                                         a.item.TYPE_NO,
                                         a.item.DESCRIPTION,
                                         a.installment.DUE_DATE,
                                         a.installment.AMOUNT,
                                         a.installment.COMMISSION_AMOUNT,
                                         a.installment.TAX_AMOUNT,
                                     })
                    .ToList();


                // gross table
                var offerRows = new List<List<KeyValuePair<string, string>>>(rows.Count);
                // OFFER_TABLE_1 is the plain item grid: one row per item, with its description and
                // discounted total.
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(2)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };
                    offerRows.Add(recordFields);
                }                
                Add("OFFER_TABLE_1", offerRows);


                // Invoice table
                var offerInstalments = new List<List<KeyValuePair<string, string>>>(invoiceLines.Count);
                foreach (var line in invoiceLines)
                {
                    // In every _INST grid, TOTAL_AMOUNT is the instalment's own AMOUNT with no
                    // discount subtracted, unlike the item grids. DUE_DATE uses the current
                    // culture's short date.
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", line.DESCRIPTION),                                               
                                               new KeyValuePair<string, string>("DUE_DATE", line.DUE_DATE.ToShortDateString()),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", line.AMOUNT)),
                                           };
                    offerInstalments.Add(recordFields);
                }
                Add("OFFER_TABLE_1_INST", offerInstalments);


                // Table with commission - Gross
                var gridWithCommission = new List<List<KeyValuePair<string, string>>>(rows.Count);
                // OFFER_TABLE_1_3COL adds the item's COMMISSION_AMOUNT between the description and
                // the discounted total.
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                    {
                        new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                        new KeyValuePair<string, string>("COMMISSION_AMOUNT", string.Format("{0:c}", record.COMMISSION_AMOUNT)),
                        new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                    };

                    gridWithCommission.Add(recordFields);
                }

                // Holiday periods are read through a separate connection while the adapters above
                // are still open.
                var offerHolidayItems = GetOfferHolidayItemsAsync(offerNo);
                // Converts the raw slot rows into numbered periods before they are formatted for
                // GRID_HOLIDAY.
                var offerHolidayLines = MapToHolidayGridTemplate(offerHolidayItems);

                // The list grows past its initial capacity of 2 when there are more periods.
                var holidayLines = new List<List<KeyValuePair<string, string>>>(2);

                foreach (var line in offerHolidayLines)
                {
                    // FROM_DATE and TO_DATE use the day, abbreviated month and four-digit year
                    // pattern, the same one used in the homestay period description.
                    var lineFields = new List<KeyValuePair<string, string>>(3)
                                     {
                                         new KeyValuePair<string, string>("DESCRIPTION", line.Description),                                               
                                         new KeyValuePair<string, string>("FROM_DATE", string.Format("{0:d-MMM-yyyy}", line.From)),
                                         new KeyValuePair<string, string>("TO_DATE", string.Format("{0:d-MMM-yyyy}", line.To))
                                     };
                    holidayLines.Add(lineFields);
                }

                // Added even when the offer has no usable holiday periods, so the token is present
                // with zero rows.
                Add("GRID_HOLIDAY", holidayLines);

                // Gross
                Add("OFFER_TABLE_1_3COL", gridWithCommission);


                // Invoice
                var invoiceLinesWithCommission = new List<List<KeyValuePair<string, string>>>(invoiceLines.Count);

                // OFFER_TABLE_1_3COL_INST mirrors OFFER_TABLE_1_INST, with the instalment's
                // commission added before its total.
                foreach (var line in invoiceLines)
                {
                    var lineFields = new List<KeyValuePair<string, string>>(4)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", line.DESCRIPTION),
                                               new KeyValuePair<string, string>("DUE_DATE", line.DUE_DATE.ToShortDateString()),
                                               new KeyValuePair<string, string>("COMMISSION_AMOUNT", string.Format("{0:c}", line.COMMISSION_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", line.AMOUNT)),
                                           };
                    invoiceLinesWithCommission.Add(lineFields);
                }
                Add("OFFER_TABLE_1_3COL_INST", invoiceLinesWithCommission);

                // DW Table with Tax - with commission gross
                var grossWithCommissionTax = new List<List<KeyValuePair<string, string>>>(rows.Count);

                // OFFER_TABLE_2 holds the description, commission, discount and discounted total
                // for each item.
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(4)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("COMMISSION_AMOUNT", string.Format("{0:c}", record.COMMISSION_AMOUNT)),
                                               new KeyValuePair<string, string>("DISC_AMOUNT", string.Format("{0:c}", record.DISC_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };
                    grossWithCommissionTax.Add(recordFields);
                }

                Add("OFFER_TABLE_2", grossWithCommissionTax);

                // Offer table with discount gross
                var offerRowsWithDiscount = new List<List<KeyValuePair<string, string>>>(rows.Count);

                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(2)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };
                    offerRowsWithDiscount.Add(recordFields);
                }

                // OFFER_TABLE_3 carries exactly the same columns and values as OFFER_TABLE_1. The
                // two differ only in token.
                Add("OFFER_TABLE_3", offerRowsWithDiscount);

                // Discount table gross
                var grossWithDiscount = new List<List<KeyValuePair<string, string>>>(invoiceLines.Count);

                foreach (var line in invoiceLines)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", line.DESCRIPTION),
                                               new KeyValuePair<string, string>("DUE_DATE", line.DUE_DATE.ToShortDateString()),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", line.AMOUNT)),
                                           };
                    grossWithDiscount.Add(recordFields);
                }
                   // OFFER_TABLE_3_INST likewise matches OFFER_TABLE_1_INST field for field.
                   Add("OFFER_TABLE_3_INST", grossWithDiscount);     

                // Discount Tax table
                var discountTax3Cols = new List<List<KeyValuePair<string, string>>>(rows.Count);
                // OFFER_TABLE_4 shows each item's discount beside its discounted total. Example:
                // AMOUNT 250 with DISC_AMOUNT 25 gives DISC_AMOUNT 25 and TOTAL_AMOUNT 225, each
                // in currency format.
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("DISC_AMOUNT", string.Format("{0:c}", record.DISC_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };
                    discountTax3Cols.Add(recordFields);
                }
                Add("OFFER_TABLE_4", discountTax3Cols);

                // Tax table - with discount
                var taxTable = new List<List<KeyValuePair<string, string>>>(rows.Count);
                // OFFER_TABLE_5 pairs each item's TAX_AMOUNT with the discounted total. The tax is
                // shown but not added into the total.
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("TAX_AMOUNT", string.Format("{0:c}", record.TAX_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };                    
                    taxTable.Add(recordFields);
                }
                Add("OFFER_TABLE_5", taxTable);

                // Tax table - with discount gross
                var taxTableGross = new List<List<KeyValuePair<string, string>>>(invoiceLines.Count);
                // OFFER_TABLE_5_INST takes TAX_AMOUNT from the instalment, not from the item.
                foreach (var line in invoiceLines)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(4)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", line.DESCRIPTION),
                                               new KeyValuePair<string, string>("DUE_DATE", line.DUE_DATE.ToShortDateString()),
                                               new KeyValuePair<string, string>("TAX_AMOUNT", string.Format("{0:c}", line.TAX_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", line.AMOUNT)),
                                           };
                    taxTableGross.Add(recordFields);
                }
                   Add("OFFER_TABLE_5_INST", taxTableGross);

                // DW Table with Net - 5 Columns
                var netAllData = new List<List<KeyValuePair<string, string>>>(rows.Count);
                // OFFER_TABLE_6 has four columns per item: description, discount, tax and
                // discounted total.
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("DISC_AMOUNT", string.Format("{0:c}", record.DISC_AMOUNT)),
                                               new KeyValuePair<string, string>("TAX_AMOUNT", string.Format("{0:c}", record.TAX_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT)),
                                           };
                    netAllData.Add(recordFields);
                }

                Add("OFFER_TABLE_6", netAllData);
            }

            // Every token above is added whether or not its source rows exist. A second call on
            // the same instance, or a later AddTourGroupOfferTables, therefore throws on the first
            // duplicate key.
            return this;
        }

        /// <summary>
        /// Builds the same item grids as AddOfferTables from the tour group's offer items, ordered
        /// only by display order. It adds no instalment or holiday grids, and adds
        /// TOUR_OFFER_TABLE_QTY.
        /// </summary>
        public TableBookmarks AddTourGroupOfferTables(int tourGroupID)
        {
            using (var adapter = new TOUR_GROUP_OFFER_ITEMSTableAdapter().NoTimeout())
            {
                // Sorted by display order alone. Unlike AddOfferTables there is no group ordering,
                // so items from different groups are mixed together by display order.
                var rows = adapter.GetData(tourGroupID).OrderBy(i => i.DisplayOrder).ToList();


                // gross table
                var offerRows = new List<List<KeyValuePair<string, string>>>(rows.Count);
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(2)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };
                    offerRows.Add(recordFields);
                }
                // OFFER_TABLE_1 and the other item tokens below share their names with
                // AddOfferTables, so only one of the two methods may run on an instance.
                Add("OFFER_TABLE_1", offerRows);

                // gross table with commission
                var gridWithCommission = new List<List<KeyValuePair<string, string>>>(rows.Count);
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                    {
                        new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                        new KeyValuePair<string, string>("COMMISSION_AMOUNT", string.Format("{0:c}", record.COMMISSION_AMOUNT)),
                        new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                    };

                    gridWithCommission.Add(recordFields);
                }
                Add("OFFER_TABLE_1_3COL", gridWithCommission);

                // DW Table with Tax - with commission
                var grossCommissionTax = new List<List<KeyValuePair<string, string>>>(rows.Count);

                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(4)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("COMMISSION_AMOUNT", string.Format("{0:c}", record.COMMISSION_AMOUNT)),
                                               new KeyValuePair<string, string>("DISC_AMOUNT", string.Format("{0:c}", record.DISC_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };
                    grossCommissionTax.Add(recordFields);
                }

                // Same four columns as OFFER_TABLE_2 in AddOfferTables: description, commission,
                // discount and discounted total.
                Add("OFFER_TABLE_2", grossCommissionTax);

                // Offer table with discount 
                var rowsWithDiscount = new List<List<KeyValuePair<string, string>>>(rows.Count);

                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(2)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };
                    rowsWithDiscount.Add(recordFields);
                }

                // Same columns and values as OFFER_TABLE_1 above, under a second token.
                Add("OFFER_TABLE_3", rowsWithDiscount);

                // Discount Tax table
                var grossDiscount = new List<List<KeyValuePair<string, string>>>(rows.Count);
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("DISC_AMOUNT", string.Format("{0:c}", record.DISC_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };
                    grossDiscount.Add(recordFields);
                }
                Add("OFFER_TABLE_4", grossDiscount);

                // Tax table - with discount
                var taxTable = new List<List<KeyValuePair<string, string>>>(rows.Count);
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("TAX_AMOUNT", string.Format("{0:c}", record.TAX_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT))
                                           };                    
                    taxTable.Add(recordFields);
                }
                Add("OFFER_TABLE_5", taxTable);

                // DW Table with Net - 5 Columns
                var netAllData = new List<List<KeyValuePair<string, string>>>(rows.Count);
                foreach (var record in rows)
                {
                    var recordFields = new List<KeyValuePair<string, string>>(3)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("DISC_AMOUNT", string.Format("{0:c}", record.DISC_AMOUNT)),
                                               new KeyValuePair<string, string>("TAX_AMOUNT", string.Format("{0:c}", record.TAX_AMOUNT)),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT)),
                                           };
                    netAllData.Add(recordFields);
                }
                Add("OFFER_TABLE_6", netAllData);

                // Rate/RO/Qty table
                var rateQtyData = new List<List<KeyValuePair<string, string>>>(rows.Count);
                // RATE is the discounted total divided by quantity and is left unrounded. Example:
                // (1200 - 200) / 4 gives 250.
                foreach (var record in rows)
                {
                    // QTY is the item quantity as text. RATE is formatted by
                    // ToUnroundedCurrencyString rather than the {0:c} pattern used for
                    // TOTAL_AMOUNT.
                    var recordFields = new List<KeyValuePair<string, string>>(4)
                                           {
                                               new KeyValuePair<string, string>("DESCRIPTION", record.DESCRIPTION),
                                               new KeyValuePair<string, string>("QTY", record.QTY.ToString()),
                                               new KeyValuePair<string, string>("RATE", ((record.AMOUNT - record.DISC_AMOUNT) / record.QTY).ToUnroundedCurrencyString()),
                                               new KeyValuePair<string, string>("TOTAL_AMOUNT", string.Format("{0:c}", record.AMOUNT - record.DISC_AMOUNT)),
                                           };
                    rateQtyData.Add(recordFields);
                }
                // TOUR_OFFER_TABLE_QTY exists only here. AddOfferTables has no quantity grid.
                Add("TOUR_OFFER_TABLE_QTY", rateQtyData);
            }

            return this;
        }

        /// <summary>
        /// Fills every token in EnrolTableTokens from the enrolment's dues, account instalments,
        /// English results and holidays. A new token added below must also be listed in
        /// EnrolTableTokens, or a template that uses only that token gets nothing.
        /// </summary>
        public TableBookmarks AddEnrolTables(int enrolNo)
        {
            // Only do the (heavy) loads when the template uses one of the enrol tables.
            if (!_t.UsesAny(EnrolTableTokens))
                return this;

            // Every grid below comes from two loaded tables: due rows for the invoice grids and
            // account instalment rows for the account grids. Due rows feed two paths. dueRecords
            // keeps only positive amounts and drives the NET grids and GRID_INV_DUE_NET. invoices
            // takes every due row, remaps child fees (FEE_DEF_NO 2) to their parent fee number,
            // name and display order, and feeds the GROSS grids, which drop non-positive totals
            // only after summing.
            BookmarksDataSet.DUEDataTable dueData;

            using (var dueAdapter = new DUETableAdapter().NoTimeout())
            {
                // The filled table is kept after the adapter is disposed, because it is read
                // several times below.
                dueData = dueAdapter.GetData(enrolNo);
            }

            // Bookmarks should not include fees with amount <= 0 (credits / discounts will contain 0 - could be negative in future if tour late invoice penalty discount included here, we should exclude those)
            var dueRecords = dueData.Where(d => d.AMOUNT > 0).ToList();

            // Grids with net fees
            var netRecords = dueRecords
                .GroupBy(due => new
                {
                    due.FEE_NO,
                    Name = due.FEE_DEF_NO == 2 ? due.COALESCE + " - " + due.PARENT_NAME : due.COALESCE,
                    due.FEE_DEF_NO
                })
                .OrderBy(fees => fees.Min(x => x.INVOICE_NO))
                .ThenBy(fees => fees.Min(x=>x.DisplayOrder))
                .Select(fees => new
                {
                    fees.Key.Name,
                    Amount = fees.Sum(fee => fee.AMOUNT),
                    fees.Key.FEE_DEF_NO
                })
                .ToList();

            // Gross fees
            var grossRecords = dueRecords
                .GroupBy(due => new
                                    {
                                        due.FEE_NO,
                                        due.INVOICE_NO,
                                        Name = due.FEE_DEF_NO == 2 ? due.COALESCE + " - " + due.PARENT_NAME : due.COALESCE,
                                        due.FEE_DEF_NO
                                    })
                .OrderBy(fees => fees.Key.INVOICE_NO)
                .ThenBy(fees => fees.Min(x => x.DisplayOrder))
                .Select(fees => new
                                    {
                                        InvoiceNo = fees.Key.INVOICE_NO,
                                        fees.Key.Name,
                                        Amount = fees.Sum(fee => fee.AMOUNT),
                                        fees.Key.FEE_DEF_NO
                                    })
                .ToList();

            // if no due dates, bookmarks will be empty and blank labels will append after main word doc after merge!
            var invoices = dueData
                .Select(due => due.FEE_DEF_NO != 2
                                   ? new
                                         {
                                             due.FEE_NO,
                                             Name = due.COALESCE,
                                             Amount = due.AMOUNT,
                                             DueDate = due.DUE_DATE,
                                             InvoiceNo = due.INVOICE_NO,
                                             DisplayOrder = due.DisplayOrder,
                                         }
                                   : new
                                         {
                                             FEE_NO = due.PARENT_FEE_NO,
                                             Name = due.PARENT_NAME,
                                             Amount = due.AMOUNT,
                                             DueDate = due.DUE_DATE,
                                             InvoiceNo = due.INVOICE_NO,
                                             DisplayOrder = due.ParentDisplayOrder,
                                         }
                )
                .ToList();

            // total invoice per due date (exc credits, discounts)
            var grossInvoices = invoices
                .GroupBy(due => new
                                    {
                                        due.FEE_NO,
                                        due.Name,
                                        due.DueDate
                                    })
                .OrderBy(fees => fees.Key.DueDate)
                .ThenBy(fees => fees.Min(x => x.DisplayOrder))
                .Select(fees => new
                                    {
                                        fees.Key.Name,
                                        fees.Key.DueDate,
                                        Amount = fees.Sum(fee => fee.Amount)
                                    })
                .Where(dueLine => dueLine.Amount > 0)
                .ToList();

            // full invoice for grid display
            var grossInvoiceGrid = invoices
                .GroupBy(due => new
                {
                    due.FEE_NO,
                    due.Name,
                })
                .Select(fees => new
                {
                    fees.Key.Name,
                    Amount = fees.Sum(fee => fee.Amount)
                })
                .Where(dueLine => dueLine.Amount > 0)
                .ToList();

            // total invoice per due date with discounts (incl credit invoices) 
            var grossInvoicesWithDiscount = invoices
                .GroupBy(due => new
                {
                    due.InvoiceNo,
                    due.FEE_NO,
                    due.Name
                })
                .Select(fees => new
                {
                    fees.Key.InvoiceNo,
                    fees.Key.Name,
                    Amount = fees.Sum(fee => fee.Amount)
                })
                .Where(invLine => invLine.Amount > 0)
                .ToList();

            // account installment data
            BookmarksDataSet.STUDENT_ACCOUNT_INSTALLMENTSDataTable accountData;

            using (var sAccountAdapter = new STUDENT_ACCOUNT_INSTALLMENTSTableAdapter().NoTimeout())
            {
                // Also loaded by enrolment. Both the net and gross account grids come from this
                // one table.
                accountData = sAccountAdapter.GetData(enrolNo);
            }

            // Child fee rows (FEE_DEF_NO 2) take the parent's fee number, name and display order,
            // so the gross grid groups them under the parent. The sort happens before grouping,
            // and GroupBy keeps the order in which each key first appears. As a result, gross rows
            // come out by due date, invoice number, then display order.
            var accountRows = accountData
                .Select(detail =>detail.FEE_DEF_NO != 2
                                    ? new
                                          {
                                              detail.INVOICE_DATE,
                                              detail.DUE_DATE,
                                              detail.INVOICE_NO,
                                              FEE_NAME = detail.FEE_NAME,
                                              detail.AMOUNT,
                                              detail.DEBIT_AMOUNT,
                                              detail.CREDIT_AMOUNT,
                                              detail.BALANCE,
                                              detail.OVERDUE_AMOUNT,
                                              detail.FEE_NO,
                                              DisplayOrder= detail.DisplayOrder
                                          }
                                    : new
                                          {
                                              detail.INVOICE_DATE,
                                              detail.DUE_DATE,
                                              detail.INVOICE_NO,
                                              FEE_NAME = detail.PARENT_FEE_NAME,
                                              detail.AMOUNT,
                                              detail.DEBIT_AMOUNT,
                                              detail.CREDIT_AMOUNT,
                                              detail.BALANCE,
                                              detail.OVERDUE_AMOUNT,
                                              FEE_NO = detail.PARENT_FEE_NO,
                                              DisplayOrder= detail.ParentDisplayOrder
                                          }
                )
                .OrderBy(g => g.DUE_DATE)
                .ThenBy(g => g.INVOICE_NO)
                .ThenBy(g=> g.DisplayOrder)
                .ToList();

            // Groups are keyed on invoice date, due date, invoice, fee name and fee, and all money
            // columns are summed. Example: parent 300 and child -30 on the same invoice and due
            // date give AMOUNT 270.
            var grossAccount = accountRows
                .GroupBy(gross => new
                                      {
                                          gross.INVOICE_DATE,
                                          gross.DUE_DATE,
                                          gross.INVOICE_NO,
                                          FEE_NAME = gross.FEE_NAME,
                                          gross.FEE_NO
                                      })
                .Select(g => new
                {
                    g.Key.DUE_DATE,
                    g.Key.INVOICE_NO,
                    g.Key.FEE_NAME,
                    g.Key.INVOICE_DATE,
                    AMOUNT = g.Sum(item => item.AMOUNT),
                    DEBIT_AMOUNT = g.Sum(item => item.DEBIT_AMOUNT),
                    CREDIT_AMOUNT = g.Sum(item => item.CREDIT_AMOUNT),
                    OVERDUE_AMOUNT = g.Sum(item => item.OVERDUE_AMOUNT),
                    BALANCE = g.Sum(item => item.BALANCE)
                })
                .ToList();

            // GRID_INVOICE_NET shows one row per fee across all invoices, taken from positive dues
            // only. Child fees (FEE_DEF_NO 2) keep their own row, named "child - parent". Example:
            // a fee with 100 on invoice 10 and 50 on invoice 11 gives a single row of 150. Rows
            // are ordered by the fee's lowest invoice number, then its lowest display order.
            var netOL1 = new List<List<KeyValuePair<string, string>>>(netRecords.Count);

            // The netRecords key holds the composed name and FEE_DEF_NO as well as the fee number,
            // so rows that share a fee number but not a name stay separate. A child's name is its
            // COALESCE value, a dash and the parent name.
            foreach (var line in netRecords)
            {
                // FEE_NAME is the grouped name, not the raw column. AMOUNT uses the current
                // culture's currency format.
                var fields = new List<KeyValuePair<string, string>>(2)
                {
                    new KeyValuePair<string, string>("FEE_NAME", line.Name),                    
                    new KeyValuePair<string, string>("AMOUNT", string.Format("{0:c}", line.Amount)),
                };
                netOL1.Add(fields);
            }
            // Added even when the enrolment has no positive dues, as a table with zero rows.
            Add("GRID_INVOICE_NET", netOL1);

            // GRID_INVOICE_GROSS comes from all dues, including zero and negative ones. Each child
            // fee is folded into its parent fee and name. Example: parent 500 plus a child line of
            // -50 gives one row of 450, and a fee whose total is 0 or less is dropped. There is no
            // explicit sort, so rows follow the order in which each fee first appears in the due
            // data.
            var grossOL1 = new List<List<KeyValuePair<string, string>>>(netRecords.Count);

            // grossInvoiceGrid groups on the parent-mapped fee number and name only. Every invoice
            // and due date of a fee therefore collapses into one row before the zero-or-less
            // filter runs.
            foreach (var line in grossInvoiceGrid)
            {
                var fields = new List<KeyValuePair<string, string>>(2)
                {
                    new KeyValuePair<string, string>("FEE_NAME", line.Name),                    
                    new KeyValuePair<string, string>("AMOUNT", string.Format("{0:c}", line.Amount)),
                };
                grossOL1.Add(fields);
            }
            Add("GRID_INVOICE_GROSS", grossOL1);

            // GRID_INVOICE_NET_2 splits the net grid by invoice. In the example above, the fee
            // shows as two rows, 100 on invoice 10 and 50 on invoice 11, ordered by invoice
            // number.
            var netOL2 = new List<List<KeyValuePair<string, string>>>(netRecords.Count);

            // Rows come from grossRecords, whose key adds INVOICE_NO to the net grouping. Ties
            // within one invoice are ordered by the group's lowest display order.
            foreach (var line in grossRecords)
            {
                // INVOICE_NO is the number's default ToString text.
                var fields = new List<KeyValuePair<string, string>>(3)
                {
                    new KeyValuePair<string, string>("INVOICE_NO", line.InvoiceNo.ToString()),
                    new KeyValuePair<string, string>("FEE_NAME", line.Name),                    
                    new KeyValuePair<string, string>("AMOUNT", string.Format("{0:c}", line.Amount)),
                };
                netOL2.Add(fields);
            }
            Add("GRID_INVOICE_NET_2", netOL2);

            // GRID_INVOICE_GROSS_2 folds children into parents per invoice and drops any
            // invoice-fee total of 0 or less. Rows follow first appearance in the due data.
            var grossOL2 = new List<List<KeyValuePair<string, string>>>(netRecords.Count);

            // grossInvoicesWithDiscount keys on invoice, parent-mapped fee and name. Example:
            // invoice 10 with a parent line of 300 and a child line of -30 gives one row of 270,
            // and a credit invoice whose only line for a fee is -100 gives no row.
            foreach (var line in grossInvoicesWithDiscount)
            {
                var fields = new List<KeyValuePair<string, string>>(3)
                {
                    new KeyValuePair<string, string>("INVOICE_NO", line.InvoiceNo.ToString()),
                    new KeyValuePair<string, string>("FEE_NAME", line.Name),                    
                    new KeyValuePair<string, string>("AMOUNT", string.Format("{0:c}", line.Amount)),
                };
                grossOL2.Add(fields);
            }
            Add("GRID_INVOICE_GROSS_2", grossOL2);

            
            // GRID_INV_DUE_NET has one row per positive due line, unsummed, in the order the
            // adapter returned them.
            var netOL3 = new List<List<KeyValuePair<string, string>>>(dueRecords.Count);

            foreach (var due in dueRecords)
            {
                // FEE_NAME uses the same child naming as GRID_INVOICE_NET, and DUE_DATE uses the
                // current culture's short date. Nothing is summed, so a fee due on three dates
                // gives three rows.
                var fields = new List<KeyValuePair<string, string>>(3)
                {
                    new KeyValuePair<string, string>("FEE_NAME", due.FEE_DEF_NO == 2 ? due.COALESCE + " - " + due.PARENT_NAME : due.COALESCE),
                    new KeyValuePair<string, string>("DUE_DATE", string.Format("{0:d}", due.DUE_DATE)),
                    new KeyValuePair<string, string>("AMOUNT", string.Format("{0:c}", due.AMOUNT))
                };
                netOL3.Add(fields);
            }
            Add("GRID_INV_DUE_NET", netOL3);

            // GRID_INV_DUE_GROSS folds children into parents and sums per fee and due date. Rows
            // are ordered by due date, then display order, and totals of 0 or less are dropped.
            // When every due is filtered out, the table is still added with no rows.
            var grossOL3 = new List<List<KeyValuePair<string, string>>>(dueRecords.Count);

            // The grouping key includes the due date. A parent fee of 400 due as two instalments
            // of 200 on different dates gives two rows of 200, and a child line of -20 due on the
            // first date turns that row into 180.
            foreach (var due in grossInvoices)
            {
                var fields = new List<KeyValuePair<string, string>>(3)
                {
                    new KeyValuePair<string, string>("FEE_NAME", due.Name),
                    new KeyValuePair<string, string>("DUE_DATE", string.Format("{0:d}", due.DueDate)),
                    new KeyValuePair<string, string>("AMOUNT", string.Format("{0:c}", due.Amount))
                };
                grossOL3.Add(fields);
            }
            Add("GRID_INV_DUE_GROSS", grossOL3);


            // account instalments
            var netOL4 = new List<List<KeyValuePair<string, string>>>(accountData.Count);

            // This loop walks accountData directly, not accountRows. Rows keep the adapter's
            // order, nothing is summed, and each child fee keeps its own row, named with the child
            // name, a dash and the parent name.
            foreach (BookmarksDataSet.STUDENT_ACCOUNT_INSTALLMENTSRow item in accountData)
            {
                // Dates use the current culture's short date, and each money column uses the "c"
                // currency format.
                var fields = new List<KeyValuePair<string, string>>(8)
                                 {
                                     new KeyValuePair<string, string>("INVOICE_DATE", item.INVOICE_DATE.ToShortDateString()),
                                     new KeyValuePair<string, string>("DUE_DATE", item.DUE_DATE.ToShortDateString()),
                                     new KeyValuePair<string, string>("INVOICE_NO", item.INVOICE_NO.ToString()),
                                     new KeyValuePair<string, string>("FEE_NAME", item.FEE_DEF_NO == 2 ? item.FEE_NAME + " - " + item.PARENT_FEE_NAME : item.FEE_NAME),
                                     new KeyValuePair<string, string>("AMOUNT", item.AMOUNT.ToString("c")),
                                     new KeyValuePair<string, string>("DEBIT_AMOUNT", item.DEBIT_AMOUNT.ToString("c")),
                                     new KeyValuePair<string, string>("CREDIT_AMOUNT", item.CREDIT_AMOUNT.ToString("c")),
                                     new KeyValuePair<string, string>("BALANCE", item.BALANCE.ToString("c")),
                                     new KeyValuePair<string, string>("OVERDUE_AMOUNT", item.OVERDUE_AMOUNT.ToString("c")),
                                 };
                netOL4.Add(fields);
            }
            Add("GRID_ACCT_INSTAL_NET", netOL4);

            // Sized from accountData, but it receives one row per grouped line, which can be
            // fewer.
            var grossOL4 = new List<List<KeyValuePair<string, string>>>(accountData.Count);

            // Rows carry the same nine keys as the net grid. For a folded child fee, FEE_NAME is
            // the parent's name alone, with no dash suffix.
            foreach (var item in grossAccount)
            {
                var fields = new List<KeyValuePair<string, string>>(8)
                                 {
                                     new KeyValuePair<string, string>("INVOICE_DATE", item.INVOICE_DATE.ToShortDateString()),
                                     new KeyValuePair<string, string>("DUE_DATE", item.DUE_DATE.ToShortDateString()),
                                     new KeyValuePair<string, string>("INVOICE_NO", item.INVOICE_NO.ToString()),
                                     new KeyValuePair<string, string>("FEE_NAME", item.FEE_NAME),
                                     new KeyValuePair<string, string>("AMOUNT", item.AMOUNT.ToString("c")),
                                     new KeyValuePair<string, string>("DEBIT_AMOUNT", item.DEBIT_AMOUNT.ToString("c")),
                                     new KeyValuePair<string, string>("CREDIT_AMOUNT", item.CREDIT_AMOUNT.ToString("c")),
                                     new KeyValuePair<string, string>("BALANCE", item.BALANCE.ToString("c")),
                                     new KeyValuePair<string, string>("OVERDUE_AMOUNT", item.OVERDUE_AMOUNT.ToString("c")),
                                 };
                grossOL4.Add(fields);
            }
            // Both account grids are added even when the enrolment has no instalments.
            Add("GRID_ACCT_INSTAL_GROSS", grossOL4);



            // eTranscript
            BookmarksDataSet.ENGLISH_RESULTSDataTable englishRecords;
            BookmarksDataSet.RESULT_REPORTDataTable results;

            // Results and their report lines are both loaded by enrolment and matched in memory on
            // ENG_RESULT_NO below.
            using (var adapter = new ENGLISH_RESULTSTableAdapter().NoTimeout())
            {
                englishRecords = adapter.GetDataByEnrol(enrolNo);
            }

            using (var adapter = new RESULT_REPORTTableAdapter().NoTimeout())
            {
                results = adapter.GetDataByEnrol(enrolNo);
            }

            // Each English result gets one row. SCORES lists that result's report lines as "name:
            // value", one per line, and is empty when no report lines match.
            var transcriptData = new List<List<KeyValuePair<string, string>>>(englishRecords.Count);

            // Transcript rows follow the adapter's order for English results.
            foreach (var item in englishRecords)
            {
                // Each result scans the whole report table for its own lines and keeps their table
                // order. Example: a line named Reading with value 7 and one named Writing with
                // value 6 become "Reading: 7" and "Writing: 6" on two lines.
                var scores = string.Join(Environment.NewLine, results.Where(s => s.ENG_RESULT_NO == item.ENG_RESULT_NO).Select(s => s.RESULT_NAME + ": " + s.RESULT_VALUE).ToArray());

                // DATE uses the current culture's short date. RESULT_TYPE, LEVEL and COMMENT are
                // copied unchanged from the result row.
                var fields = new List<KeyValuePair<string, string>>(5)
                                 {
                                     new KeyValuePair<string, string>("DATE", item.RESULT_DATE.ToShortDateString()),
                                     new KeyValuePair<string, string>("RESULT_TYPE", item.RESULT_TYPE_DESC),
                                     new KeyValuePair<string, string>("LEVEL", item.CLASS_LEVEL),
                                     new KeyValuePair<string, string>("SCORES", scores),
                                     new KeyValuePair<string, string>("COMMENT", item.COMMENT),
                                 };

                transcriptData.Add(fields);
            }

            Add("E_TRANSCRIPT", transcriptData);


            // Deleted holidays are excluded, and rows come out in start-date order.
            const string sql = @"
                SELECT NAME, FROM_DATE, TO_DATE
                FROM dbo.ENROL_HOLIDAY
                WHERE ENROL_NO = @EnrolNo AND DELETE_DATE IS NULL
                ORDER BY FROM_DATE";

            // This opens its own connection, separate from the table adapters used above.
            var holidays = new List<List<KeyValuePair<string, string>>>();

            using (var starsDB = new StarsDB(true))
            using (var holidayQuery = starsDB.NewCommand(sql))
            {
                // Parameterised in the same way as the offer holiday query.
                holidayQuery.Parameters.AddWithValue("@EnrolNo", enrolNo);

                using (var reader = holidayQuery.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Ordinals 0, 1 and 2 follow the SELECT list NAME, FROM_DATE, TO_DATE.
                        // Both dates use the current culture's short format.
                        var fields = new List<KeyValuePair<string, string>>(3)
                                         {
                                             new KeyValuePair<string, string>("NAME", reader.GetString(0)),
                                             new KeyValuePair<string, string>("FROM_DATE", reader.GetDateTime(1).ToShortDateString()),
                                             new KeyValuePair<string, string>("TO_DATE", reader.GetDateTime(2).ToShortDateString())
                                         };
                        holidays.Add(fields);
                    }
                }
            }

            // Added even when no holidays match, as an empty table.
            Add("ENROL_HOLIDAY", holidays);

            return this;
        }

        /// <summary>
        /// Adds RESULT_FIELDS, with one name and value row per report line of the result.
        /// </summary>
        public TableBookmarks AddResultBookmarks(int resultNo)
        {
            // Not gated by the field set. The report lines keep the adapter's order.
            BookmarksDataSet.RESULT_REPORTDataTable results = new RESULT_REPORTTableAdapter().NoTimeout().GetData(resultNo);

            var rows = new List<List<KeyValuePair<string, string>>>(results.Count);

            foreach (BookmarksDataSet.RESULT_REPORTRow row in results)
            {
                var recordFields = new List<KeyValuePair<string, string>>(2)
                                       {
                                           new KeyValuePair<string, string>("RESULT_NAME", row.RESULT_NAME),
                                           new KeyValuePair<string, string>("RESULT_VALUE", row.RESULT_VALUE),
                                       };
                rows.Add(recordFields);
            }
            
            // AddResultBookmarksByEnrol also writes this token through this method, so only one
            // result can be added to an instance.
            Add("RESULT_FIELDS", rows);

            return this;
        }

        /// <summary>
        /// When the enrolment has no result, nothing is added and RESULT_FIELDS stays absent.
        /// </summary>
        public TableBookmarks AddResultBookmarksByEnrol(int enrolNo)
        {
            // The queries adapter is disposed when the block ends, including on the early return
            // below.
            using (var queries = new Queries().NoTimeout())
            {
                // Returns the enrolment's result number, or null when there is none.
                var resultNoObj = queries.P_GET_ENROL_LAST_RESULT(enrolNo);
                if (resultNoObj == null) return this;
                // The result is unboxed to int and handed to AddResultBookmarks, which adds
                // RESULT_FIELDS.
                return AddResultBookmarks((int)resultNoObj);
            }
        }

        /// <summary>
        /// Agent dues are computed as of today's date, so the same document can show different rows
        /// on different days.
        /// </summary>
        public TableBookmarks AddAgentTables(int agentNo)
        {
            // Only run the query when the template uses the grid token.
            if (!_t.Uses("AGENTGRID6")) return this;

            // DateTime.Today is the local date with no time part, passed as the query's second
            // argument.
            BookmarksDataSet.AGENT_DUEDataTable agentDue = new AGENT_DUETableAdapter().NoTimeout().GetData(agentNo, DateTime.Today);

            // transform
            var dueRecords = new List<List<KeyValuePair<string, string>>>(agentDue.Count);

            // Rows keep the adapter's order.
            foreach (BookmarksDataSet.AGENT_DUERow row in agentDue)
            {
                // ST_DATE and END_DATE use the current culture's short date. AMOUNT comes from
                // AMOUNT_DUE, and EXT_STN carries STUD_NO_TEXT unchanged.
                var dueFields = new List<KeyValuePair<string, string>>(6)
                                    {
                                        new KeyValuePair<string, string>("EXT_STN", row.STUD_NO_TEXT),
                                        new KeyValuePair<string, string>("STU_NAME", Util.FormatName(row.FNAME, row.MNAME, row.LNAME)),
                                        new KeyValuePair<string, string>("ST_DATE", string.Format("{0:d}", row.ST_DATE)),
                                        new KeyValuePair<string, string>("END_DATE", string.Format("{0:d}", row.END_DATE)),
                                        new KeyValuePair<string, string>("COURSE_NAME", row.COURSE_NAME),
                                        new KeyValuePair<string, string>("AMOUNT", string.Format("{0:c}", row.AMOUNT_DUE)),
                                    };
                dueRecords.Add(dueFields);
            }

            // Added even when the agent has no dues, as an empty table.
            Add("AGENTGRID6", dueRecords);

            return this;
        }

        /// <summary>
        /// Adds STUDENT_ACCOUNT, one row per invoiced instalment of all the student's enrolments
        /// in invoice date order, with the running balance the view carries.
        /// </summary>
        public TableBookmarks AddStudentTables(int studentNo)
        {
            // When the token is unused, the student's account is never queried.
            if (!_t.Uses("STUDENT_ACCOUNT")) return this;

            var accountRows = new List<StudentAccountData>();
            // Columns are read by name as untyped values. Each "as" cast turns DBNull, or a value
            // boxed as another type, into null, and calling ToString on a DBNull INVOICE_NO gives
            // an empty string.
            using (var adapter = new STUDENT_ACCOUNT_INSTALLMENTSTableAdapter().NoTimeout())
                foreach (var row in adapter.GetDataByStudentNo(studentNo))
                    accountRows.Add(new StudentAccountData
                    {
                        EDATE = row["INVOICE_DATE"] as DateTime?,
                        ACTIVITY = row["FEE_NAME"] as string,
                        REFERENCE = row["INVOICE_NO"].ToString(),
                        AMOUNT = row["AMOUNT"] as decimal?,
                        INV_AMOUNT = row["DEBIT_AMOUNT"] as decimal?,
                        CREDIT_AMOUNT = row["CREDIT_AMOUNT"] as decimal?,
                        BALANCE_AMOUNT = row["BALANCE"] as decimal?,
                    });

            // string.Format renders a null argument as an empty string, so a missing date or
            // amount prints blank instead of failing.
            Add("STUDENT_ACCOUNT", accountRows.Select(data => new List<KeyValuePair<string, string>>(7)
            {
                new KeyValuePair<string, string>("EDATE", string.Format("{0:d}", data.EDATE)),
                new KeyValuePair<string, string>("ACTIVITY", data.ACTIVITY),
                new KeyValuePair<string, string>("REFERENCE", data.REFERENCE),
                new KeyValuePair<string, string>("AMOUNT", string.Format("{0:c}", data.AMOUNT)),
                new KeyValuePair<string, string>("INV_AMOUNT", string.Format("{0:c}", data.INV_AMOUNT)),
                new KeyValuePair<string, string>("CREDIT_AMOUNT", string.Format("{0:c}", data.CREDIT_AMOUNT)),
                new KeyValuePair<string, string>("BALANCE_AMOUNT", string.Format("{0:c}", data.BALANCE_AMOUNT)),
            }).ToList());

            return this;
        }

        /// <summary>
        /// Adds RECEIPT_DETAILS, one row per receipt line with its amount.
        /// </summary>
        public TableBookmarks AddReceiptTables(int receiptNo)
        {
            // The ToList call runs inside the using block, so every receipt line is copied into a
            // one-column row before the adapter and its table are disposed.
            using (var adapter = new RECEIPT_DETAILTableAdapter().NoTimeout())
            using (var details = adapter.GetData(receiptNo))
                Add("RECEIPT_DETAILS", details.Select(row => new List<KeyValuePair<string, string>>(1)
                {
                    new KeyValuePair<string, string>("AMOUNT", string.Format("{0:c}", row.AMOUNT)),
                }).ToList());

            return this;
        }

        /// <summary>
        /// Holds one account row between reading and formatting. Every field is nullable, so
        /// missing database values survive as null and print blank.
        /// </summary>
        private class StudentAccountData
        {
            /// <summary>
            /// Holds the INVOICE_DATE column.
            /// </summary>
            public DateTime? EDATE { get; set; }

            /// <summary>
            /// Holds the FEE_NAME column.
            /// </summary>
            public string ACTIVITY { get; set; }

            /// <summary>
            /// Holds the invoice number as text.
            /// </summary>
            public string REFERENCE { get; set; }

            public decimal? AMOUNT { get; set; }

            /// <summary>
            /// Holds the DEBIT_AMOUNT column.
            /// </summary>
            public decimal? INV_AMOUNT { get; set; }

            public decimal? CREDIT_AMOUNT { get; set; }

            /// <summary>
            /// Holds the BALANCE column.
            /// </summary>
            public decimal? BALANCE_AMOUNT { get; set; }
        }
    }
}
