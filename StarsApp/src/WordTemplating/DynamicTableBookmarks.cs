/*
 * Builds named sets of dynamic tables that fill repeating grids in Word templates, keyed by the
 * bookmark name a template uses. Static factory methods create an instance and register tables for
 * a tour group, an enrolment, an offer, a student or a family. When the tour-group path is given
 * an enrolment number, it also registers the enrolment tables. Each table is wired through events:
 * LoadTableData fetches or computes its rows, DynamicTableFieldGetterNeeded maps a template field
 * name to a formatter for one row, and TableGenerating, where handled, turns on split options
 * based on the fields the template uses. Enrolment and offer rows come from lazily cached tables
 * keyed by the stored enrolment or offer number, which must be set before any load reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters;
using SelnoVel.Stars.Avetmiss;
using System.Data.SqlClient;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// A dictionary to identify a particular GridData DynamicTable.
    /// </summary>
    internal class DynamicTableBookmarks : Dictionary<string, IDynamicTable>
    {
        /// <summary>
        /// The EnrolNo for the bookmarks, if present.
        /// </summary>
        private int? _enrolNo;
        /// <summary>
        /// The OfferNo for the bookmarks, if present.
        /// </summary>
        private int? _offerNo;

        /// <summary>
        /// A collection of InvoiceDetails and DueDetails options usable by all enrolment DynamicTables.
        /// </summary>
        private static readonly DynamicTableOption SplitByInvoiceOption = new DynamicTableOption("SPLITINVOICE", "SPLITINVOICES", "SPLITBYINVOICE");
        /// <summary>
        /// Alias spellings for the due-date split, shared by the two enrolment fee tables. When it
        /// is set, the due date becomes part of the grouping key, so each instalment date of a fee
        /// gets its own row instead of being summed into one.
        /// </summary>
        private static readonly DynamicTableOption SplitByDueDateOption = new DynamicTableOption("SPLITDUEDATE", "SPLITDUE", "SPLITDUEDATES", "INSTALLMENTS", "INSTALMENTS", "INSTALLMENT", "INSTALMENT", "INSTALL", "INSTAL");
        /// <summary>
        /// When set, agent-fee rows stay as their own lines, named from the fee and its parent fee,
        /// with their amount also reported as commission. When not set, they are folded into the
        /// parent fee's line.
        /// </summary>
        private static readonly DynamicTableOption NetOption = new DynamicTableOption("NET", "NETT", "COMBINECOMMISSION");
        /// <summary>
        /// Read only by the conflict check against Net in the fee tables. Agent rows are folded
        /// into their parent whenever Net is absent, whether or not this option is set.
        /// </summary>
        private static readonly DynamicTableOption GrossOption = new DynamicTableOption("GROSS", "SPLITCOMMISSION", "SEPARATECOMMISSION");
        /// <summary>
        /// Without this option, the enrolment fee tables drop any row whose summed amount is zero
        /// or below, so negative totals are removed as well as zero ones.
        /// </summary>
        private static readonly DynamicTableOption IncludeZeroRowsOption = new DynamicTableOption("INCLUDEZERO", "INCLUDEPAID");

        /// <summary>
        /// Keeps only transcript items whose outcome column was not null in the database.
        /// </summary>
        private static readonly DynamicTableOption OutcomeOnlyOption = new DynamicTableOption("OUTCOMEONLY", "OUTCOME", "OUTCOMESONLY", "OUTCOMES", "NOBLANK", "NONBLANK");
        /// <summary>
        /// Keeps only transcript items whose outcome is one of the four achieved, credited,
        /// recognised or satisfactory values tested in the transcript loader.
        /// </summary>
        private static readonly DynamicTableOption CompletedOnlyOption = new DynamicTableOption("COMPLETEDONLY", "FINISHEDONLY", "COMPLETED", "FINISHED", "ACHIEVEDONLY", "ACHIEVED", "ACHEIVEDONLY", "ACHEIVED", "PASS", "PASSING", "PASSONLY", "PASSINGONLY");
        /// <summary>
        /// Has no filtering effect of its own, because every item is already included by default.
        /// The transcript loader uses it only to reject its combination with OutcomeOnly or
        /// CompletedOnly.
        /// </summary>
        private static readonly DynamicTableOption AllModulesOption = new DynamicTableOption("ALL", "INCLUDEBLANK");

        /// <summary>
        /// Since the DynamicTable is a large object caching much memory until it is requested, we don't want to create this collection
        /// unless it is needed. If missing, the first bookmark requested will create the collection.
        /// </summary>
        private BookmarksDataSet.STUDENT_ACCOUNT_INSTALLMENTSDataTable _enrolStudentAccountInstallmentsTable;
        /// <summary>
        /// Since the DynamicTable is a large object caching much memory until it is requested, we don't want to create this collection
        /// unless it is needed. If missing, the first bookmark requested will create the collection.
        /// </summary>
        private BookmarksDataSet.DUEDataTable _enrolDueTable;

        /// <summary>
        /// Cached offer item rows, filled on the first read of OfferItemRows and reused by every
        /// later load of the offer table for this instance.
        /// </summary>
        private BookmarksDataSet.OFFER_ITEMDataTable _offerItemDataTable;
        /// <summary>
        /// Cached offer instalment rows, filled on the first read of OfferInstallmentRows and
        /// reused afterwards, including after an option change triggers a reload.
        /// </summary>
        private BookmarksDataSet.OFFER_INSTALMENTDataTable _offerInstallmentDataTable;

        /// <summary>
        /// Cached transcript items for the stored enrolment, filled on the first read of
        /// CourseModuleTranscriptItems.
        /// </summary>
        private List<CourseModuleTranscriptItem> _courseModuleTranscriptItemList;

        /// <summary>
        /// Private, so instances come only from the static factory methods, each of which registers
        /// its tables straight after construction.
        /// </summary>
        private DynamicTableBookmarks()
        {
        }

        /// <summary>
        /// A bookmark dictionary identifying a particular tour group's students grid.
        /// </summary>
        /// <param name="tourGroupNo">the tour's group no</param>
        /// <param name="enrolNo">the enrolment being queried</param>
        /// <returns>the bookmark dictionary</returns>
        public static DynamicTableBookmarks TourGroupBookmarks(int tourGroupNo, int? enrolNo)
        {
            var bookmarks = new DynamicTableBookmarks();
            // Registers the students grid and then, depending on enrolNo, either the enrolment
            // tables or the group's offer fee table.
            bookmarks.AddTourGroupBookmarks(tourGroupNo, enrolNo);
            return bookmarks;
        }

        /// <summary>
        /// The guard rejects an enrolment number that differs from one already stored, but this
        /// method does not store enrolNo itself; AddEnrolBookmarks does that. Dictionary.Add throws
        /// on a key that already exists, so each bookmark name can be registered only once per
        /// instance.
        /// </summary>
        private void AddTourGroupBookmarks(int tourGroupNo, int? enrolNo)
        {
            if (_enrolNo != null && _enrolNo != enrolNo) throw new InvalidOperationException("Bookmarks already exist for a different enrollment!");

            // No query runs here. Rows are fetched only when LoadTableData fires, so a template
            // that never uses this bookmark costs nothing.
            var tourGroup = new DynamicTable<BookmarksDataSet.TOUR_GROUP_STUDENTSRow>();
            tourGroup.LoadTableData += (o, e) =>
            {
                // NoTimeout is applied to the adapter before GetData. The adapter is disposed once
                // the rows are read, and the returned DataTable remains usable after that.
                using (var tableAdapter = new DataSets.BookmarksDataSetTableAdapters.TOUR_GROUP_STUDENTSTableAdapter().NoTimeout())
                {
                    e.TableData = tableAdapter.GetData(tourGroupNo);
                }
            };
            tourGroup.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // The field name is upper-cased with the invariant culture, so any casing in the
                // template matches. A name not listed leaves FieldGetter unassigned.
                switch(e.FieldName.ToUpperInvariant())
                {
                    case "LNAME":                               e.FieldGetter = row => row.LNAME; break;
                    case "FNAME":                               e.FieldGetter = row => row.FNAME; break;
                    // NAME and NAMELASTTHENFIRST give the same text. For example, LNAME 'B' and
                    // FNAME 'A' produce 'B, A'.
                    case "NAME":                                e.FieldGetter = row => row.LNAME + ", " + row.FNAME; break;
                    case "NAMELASTTHENFIRST":                   e.FieldGetter = row => row.LNAME + ", " + row.FNAME; break;
                    // The same row gives 'A B', with no comma.
                    case "NAMEFIRSTTHENLAST":                   e.FieldGetter = row => row.FNAME + " " + row.LNAME; break;
                    // Only the first character of GENDER is returned. A null or empty value yields
                    // null, so indexing never runs on an empty string.
                    case "GENDER":                              e.FieldGetter = row => String.IsNullOrEmpty(row.GENDER) ? null : row.GENDER[0].ToString(); break;
                    case "GENDERFULL":                          e.FieldGetter = row => row.GENDER; break;
                    // Uses the current culture's short date pattern. The lettered variants below
                    // pass the same DOB to the DateTimeFormats method with the matching letter.
                    case "DOB":                                 e.FieldGetter = row => row.DOB.ToShortDateString(); break;
                    case "DOBA":                                e.FieldGetter = row => DateTimeFormats.FormatA(row.DOB); break;
                    case "DOBB":                                e.FieldGetter = row => DateTimeFormats.FormatB(row.DOB); break;
                    case "DOBC":                                e.FieldGetter = row => DateTimeFormats.FormatC(row.DOB); break;
                    case "DOBD":                                e.FieldGetter = row => DateTimeFormats.FormatD(row.DOB); break;
                    case "DOBE":                                e.FieldGetter = row => DateTimeFormats.FormatE(row.DOB); break;
                    case "DOBF":                                e.FieldGetter = row => DateTimeFormats.FormatF(row.DOB); break;
                    case "DOBG":                                e.FieldGetter = row => DateTimeFormats.FormatG(row.DOB); break;
                    case "DOBH":                                e.FieldGetter = row => DateTimeFormats.FormatH(row.DOB); break;
                    case "DOBI":                                e.FieldGetter = row => DateTimeFormats.FormatI(row.DOB); break;
                    case "DOBJ":                                e.FieldGetter = row => DateTimeFormats.FormatJ(row.DOB); break;
                    case "DOBK":                                e.FieldGetter = row => DateTimeFormats.FormatK(row.DOB); break;
                    // The age is computed from DOB by Util.CalculateAge each time the field is
                    // read, not when the rows are loaded.
                    case "AGE":                                 e.FieldGetter = row => Util.CalculateAge(row.DOB); break;
                    case "NOTES":                               e.FieldGetter = row => row.NOTES; break;
                    
                    // Case labels that fall through share the next assignment, so every alias in a
                    // run returns the same column.
                    case "ACCOMFAMILYNAME":                     // alias
                    case "ACCOMSURNAME":                        // alias
                    case "ACCOMLAST":                           e.FieldGetter = row => row.FAMILY_NAME; break;
                    case "ACCOMFIRSTNAME":                      // alias
                    case "ACCOMFIRSTNAMES":                     // alias
                    case "ACCOMFIRST":                          e.FieldGetter = row => row.FIRST_NAMES; break;
                    case "ACCOMNAME":                           // alias
                    // FormattedProviderName and FormattedBedName below are read from the row
                    // rather than assembled in this switch.
                    case "ACCOMFULLNAME":                       e.FieldGetter = row => row.FormattedProviderName; break;
                    case "ACCOMBEDNO":                          // alias
                    case "ACCOMBEDNUM":                         // alias
                    case "ACCOMBEDNUMBER":                      e.FieldGetter = row => row.BED_NO; break;
                    case "ACCOMBEDDESC":                        e.FieldGetter = row => row.BED_DESC; break;
                    case "ACCOMBED":                            e.FieldGetter = row => row.FormattedBedName; break;
                    case "ACCOMPHONE":                          // alias
                    case "ACCOMPH":                             // alias
                    case "ACCOMTEL":                            e.FieldGetter = row => row.F_PHONE; break;
                    case "ACCOMEMAIL":                          e.FieldGetter = row => row.F_EMAIL; break;
                    case "ACCOMFATHER":                         // alias
                    case "ACCOMFATHERPHONE":                    // alias
                    case "ACCOMFATHERPH":                       // alias
                    case "ACCOMFATHERTEL":                      // alias
                    case "ACCOMDAD":                            // alias
                    case "ACCOMDADPHONE":                       // alias
                    case "ACCOMDADPH":                          // alias
                    case "ACCOMDADTEL":                         e.FieldGetter = row => row.F_FATHER_PH; break;
                    case "ACCOMMOTHER":                         // alias
                    case "ACCOMMOTHERPHONE":                    // alias
                    case "ACCOMMOTHERPH":                       // alias
                    case "ACCOMMOTHERTEL":                      // alias
                    case "ACCOMMOM":                            // alias
                    case "ACCOMMOMPHONE":                       // alias
                    case "ACCOMMOMPH":                          // alias
                    case "ACCOMMOMTEL":                         // alias
                    case "ACCOMMUM":                            // alias
                    case "ACCOMMUMPHONE":                       // alias
                    case "ACCOMMUMPH":                          // alias
                    case "ACCOMMUMTEL":                         e.FieldGetter = row => row.F_MOTHER_PH; break;
                    case "ACCOMADDRESS1":                       // alias
                    case "ACCOMADDRESSLINE1":                   // alias
                    case "ACCOMADDR1":                          // alias
                    case "ACCOMADDRLINE1":                      // alias
                    case "ACCOMLINE1":                          e.FieldGetter = row => row.F_ADDRESS1; break;
                    case "ACCOMADDRESS2":                       // alias
                    case "ACCOMADDRESSLINE2":                   // alias
                    case "ACCOMADDR2":                          // alias
                    case "ACCOMADDRLINE2":                      // alias
                    case "ACCOMLINE2":                          e.FieldGetter = row => row.F_ADDRESS2; break;
                    case "ACCOMADDRESSSUBURB":                  // alias
                    case "ACCOMADDRSUBURB":                     // alias
                    case "ACCOMSUBURB":                         // alias
                    case "ACCOMADDRESSCITY":                    // alias
                    case "ACCOMADDRCITY":                       // alias
                    case "ACCOMCITY":                           e.FieldGetter = row => row.F_SUBURB; break;
                    case "ACCOMADDRESSSTATE":                   // alias
                    case "ACCOMADDRSTATE":                      // alias
                    case "ACCOMSTATE":                          e.FieldGetter = row => row.F_STATE; break;
                    case "ACCOMADDRESSPOSTCODE":                // alias
                    case "ACCOMADDRPOSTCODE":                   // alias
                    case "ACCOMPOSTCODE":                       // alias
                    case "ACCOMADDRESSPCODE":                   // alias
                    case "ACCOMADDRPCODE":                      // alias
                    case "ACCOMPCODE":                          // alias
                    case "ACCOMADDRESSZIP":                     // alias
                    case "ACCOMADDRZIP":                        // alias
                    case "ACCOMZIP":                            e.FieldGetter = row => row.F_POSTCODE; break;
                    case "ACCOMADDRESS":                        // alias
                    case "ACCOMADDR":                           // alias
                    case "ACCOMADDRESSFULL":                    // alias
                    case "ACCOMADDRFULL":                       // alias
                    case "ACCOMFULLADDRESS":                    // alias
                    // Builds a multi-line address. Each non-empty street line ends with a line
                    // break, then suburb, state and postcode share the last line, separated by
                    // spaces. TrimEnd removes the trailing space or line break left by the last
                    // part written. For ADDRESS1 'A', an empty ADDRESS2, suburb 'S', state 'T' and
                    // postcode 'P', the result is 'A', a line break, then 'S T P'. With only
                    // ADDRESS1 set, it is just 'A'.
                    case "ACCOMFULLADDR":                       e.FieldGetter = row =>
                        {
                            var sb = new StringBuilder();
                            if (!String.IsNullOrEmpty(row.F_ADDRESS1)) { sb.AppendLine(row.F_ADDRESS1); }
                            if (!String.IsNullOrEmpty(row.F_ADDRESS2)) { sb.AppendLine(row.F_ADDRESS2); }
                            if (!String.IsNullOrEmpty(row.F_SUBURB)) { sb.Append(row.F_SUBURB); sb.Append(' '); }
                            if (!String.IsNullOrEmpty(row.F_STATE)) { sb.Append(row.F_STATE); sb.Append(' '); }
                            if (!String.IsNullOrEmpty(row.F_POSTCODE)) { sb.Append(row.F_POSTCODE); }
                            return sb.ToString().TrimEnd();
                        }; break;

                    // CLASS1 to CLASS8 map directly onto the eight CLASS_NAME columns of the row.
                    case "CLASS1":                              e.FieldGetter = row => row.CLASS_NAME_1; break;
                    case "CLASS2":                              e.FieldGetter = row => row.CLASS_NAME_2; break;
                    case "CLASS3":                              e.FieldGetter = row => row.CLASS_NAME_3; break;
                    case "CLASS4":                              e.FieldGetter = row => row.CLASS_NAME_4; break;
                    case "CLASS5":                              e.FieldGetter = row => row.CLASS_NAME_5; break;
                    case "CLASS6":                              e.FieldGetter = row => row.CLASS_NAME_6; break;
                    case "CLASS7":                              e.FieldGetter = row => row.CLASS_NAME_7; break;
                    case "CLASS8":                              e.FieldGetter = row => row.CLASS_NAME_8; break;

                    // CUSTOM1 to CUSTOM10 read the student's custom columns. The ACCOMCUSTOM
                    // series below reads the accommodation side's F_CUSTOM columns.
                    case "CUSTOM1":                             e.FieldGetter = row => row.CUSTOM_1; break;
                    case "CUSTOM2":                             e.FieldGetter = row => row.CUSTOM_2; break;
                    case "CUSTOM3":                             e.FieldGetter = row => row.CUSTOM_3; break;
                    case "CUSTOM4":                             e.FieldGetter = row => row.CUSTOM_4; break;
                    case "CUSTOM5":                             e.FieldGetter = row => row.CUSTOM_5; break;
                    case "CUSTOM6":                             e.FieldGetter = row => row.CUSTOM_6; break;
                    case "CUSTOM7":                             e.FieldGetter = row => row.CUSTOM_7; break;
                    case "CUSTOM8":                             e.FieldGetter = row => row.CUSTOM_8; break;
                    case "CUSTOM9":                             e.FieldGetter = row => row.CUSTOM_9; break;
                    case "CUSTOM10":                            e.FieldGetter = row => row.CUSTOM_10; break;

                    // Accommodation custom fields use the F_-prefixed columns, the same prefix as
                    // the other accommodation contact fields.
                    case "ACCOMCUSTOM1":                        e.FieldGetter = row => row.F_CUSTOM_1; break;
                    case "ACCOMCUSTOM2":                        e.FieldGetter = row => row.F_CUSTOM_2; break;
                    case "ACCOMCUSTOM3":                        e.FieldGetter = row => row.F_CUSTOM_3; break;
                    case "ACCOMCUSTOM4":                        e.FieldGetter = row => row.F_CUSTOM_4; break;
                    case "ACCOMCUSTOM5":                        e.FieldGetter = row => row.F_CUSTOM_5; break;
                    case "ACCOMCUSTOM6":                        e.FieldGetter = row => row.F_CUSTOM_6; break;
                    case "ACCOMCUSTOM7":                        e.FieldGetter = row => row.F_CUSTOM_7; break;
                    case "ACCOMCUSTOM8":                        e.FieldGetter = row => row.F_CUSTOM_8; break;
                    case "ACCOMCUSTOM9":                        e.FieldGetter = row => row.F_CUSTOM_9; break;
                    case "ACCOMCUSTOM10":                       e.FieldGetter = row => row.F_CUSTOM_10; break;

                    // Returns the F_MEMBERS column as stored.
                    case "ACCOMMEMBERS":                        e.FieldGetter = row => row.F_MEMBERS; break;
                }
            };
            // Registered before the branch, so the students grid exists whether or not an
            // enrolment is given.
            Add("TOURGROUPSTUDENTS", tourGroup);

            // if there is also a selected enrolment, load the enrol's fee due details
            if (enrolNo != null)
            {
                // Stores the enrolment number and adds FEESDUE, INVOICEDETAILS, MODULETRANSCRIPT
                // and GRID_ENROL_HOLIDAYS to this same dictionary, so one template can use both
                // group and enrolment grids.
                AddEnrolBookmarks(enrolNo.Value);
            }
            // otherwise load the details of the offer
            else
            {
                // Without an enrolment, the group's offer items are offered instead under
                // TOURGROUPOFFERFEES, loaded by tour group number.
                var tourGroupOfferFees = new DynamicTable<BookmarksDataSet.TOUR_GROUP_OFFER_ITEMSRow>();
                tourGroupOfferFees.LoadTableData += (o, e) =>
                {
                    using (var tableAdapter = new DataSets.BookmarksDataSetTableAdapters.TOUR_GROUP_OFFER_ITEMSTableAdapter().NoTimeout())
                    {
                        e.TableData = tableAdapter.GetData(tourGroupNo);
                    }
                };
                tourGroupOfferFees.DynamicTableFieldGetterNeeded += (o, e) =>
                {
                    // The field name is upper-cased here as well, so aliases match regardless of
                    // template casing.
                    switch(e.FieldName.ToUpperInvariant())
                    {
                        case "DESCRIPTION":
                        case "DESC":
                        case "DESCR":                       e.FieldGetter = row => row.DESCRIPTION; break;
                        case "TOTAL":
                        case "TOT":
                        case "TOTAL_AMOUNT":
                        // TOTAL is the amount net of discount. For example, AMOUNT 500 and
                        // DISC_AMOUNT 50 print as 450 in the current culture's currency format.
                        case "TOTALAMOUNT":                 e.FieldGetter = row => (row.AMOUNT - row.DISC_AMOUNT).ToString("c"); break;
                        case "COMMISSION":
                        case "COMM":
                        case "COMMISSION_AMOUNT":
                        case "COMM_AMOUNT":
                        // Commission is shown as stored on the row, not derived from the amount.
                        case "COMMAMOUNT":                  e.FieldGetter = row => row.COMMISSION_AMOUNT.ToString("c"); break;
                        case "DISCOUNT":
                        case "DISC":
                        case "DISC_AMOUNT":
                        case "DISCOUNT_AMOUNT":
                        case "DISCAMOUNT":
                        // Discount prints the stored DISC_AMOUNT on its own. TOTAL above already
                        // has it subtracted.
                        case "DISCOUNTAMOUNT":              e.FieldGetter = row => row.DISC_AMOUNT.ToString("c"); break;
                        case "TAX":
                        case "TAX_AMOUNT":
                        case "TAXAMOUNT":
                        case "GST":
                        case "GST_AMOUNT":
                        case "GSTAMOUNT":
                                                            e.FieldGetter = row => row.TAX_AMOUNT.ToString("c"); break;
                        case "QTY":
                        case "QUANTITY":
                                                            // Quantity is formatted with the current culture,
                                                            // like the other numeric fields.
                                                            e.FieldGetter = row => row.QTY.ToString(CultureInfo.CurrentCulture); break;
                        case "RATE":
                        case "UNITPRICE":
                        case "UNITRATE":
                        // The unit rate divides the discounted amount by QTY. For example, 450
                        // over a QTY of 3 gives 150, which is formatted by
                        // ToUnroundedCurrencyString.
                        case "UNIT":                        e.FieldGetter = row => ((row.AMOUNT - row.DISC_AMOUNT) / row.QTY).ToUnroundedCurrencyString(); break;
                    }
                };
                // This key is added only on the no-enrolment path, so TOURGROUPOFFERFEES and the
                // enrolment keys never coexist from this method.
                Add("TOURGROUPOFFERFEES", tourGroupOfferFees);
            }
        }

        /// <summary>
        /// The collection for the enrol's STUDENT_ACCOUNT_INSTALLMENTS table.
        /// Since the table is not normally cached, we query for it progressively when the first bookmark requiring it is requested in
        /// AddEnrolBookmarks.
        /// </summary>
        private IEnumerable<BookmarksDataSet.STUDENT_ACCOUNT_INSTALLMENTSRow> EnrolStudentAccountInstallmentsTable
        {
            // Returns null while no enrolment is stored. Otherwise it queries
            // STUDENT_ACCOUNT_INSTALLMENTS once for the stored number and keeps the table, so
            // later INVOICEDETAILS loads, including reloads after option changes, reuse the first
            // result.
            get
            {
                if (_enrolNo == null) { return null; }
                if (_enrolStudentAccountInstallmentsTable == null)
                {
                    using (var adapter = new STUDENT_ACCOUNT_INSTALLMENTSTableAdapter().NoTimeout())
                    {
                        // The stored enrolment number is read at query time, so AddEnrolBookmarks
                        // must have run before the first table load.
                        _enrolStudentAccountInstallmentsTable = adapter.GetData(_enrolNo.Value);
                    }
                }
                return _enrolStudentAccountInstallmentsTable;
            }
        }

        /// <summary>
        /// The collection for the enrol's DUE table.
        /// Since the table is not normally cached, we query for it progressively when the first bookmark requiring it is requested in
        /// AddEnrolBookmarks.
        /// </summary>
        private IEnumerable<BookmarksDataSet.DUERow> EnrolDueTable
        {
            // Same lazy pattern as the instalments property, but for the DUE table that feeds
            // FEESDUE. Null is returned while no enrolment is stored.
            get
            {
                if (_enrolNo == null) { return null; }
                if (_enrolDueTable == null)
                {
                    using (var adapter = new DUETableAdapter().NoTimeout())
                    {
                        _enrolDueTable = adapter.GetData(_enrolNo.Value);
                    }
                }
                return _enrolDueTable;
            }
        }

        /// <summary>
        /// The collection for the offer's OFFER_ITEM table.
        /// Since the table is not normally cached, we query for it progressively when the first bookmark requiring it is requested in
        /// AddOfferBookmarks.
        /// </summary>
        private IEnumerable<BookmarksDataSet.OFFER_ITEMRow> OfferItemRows
        {
            // Returns null until AddOfferBookmarks stores an offer number. It then loads the
            // offer's items once and reuses them for every OFFERFEES load.
            get
            {
                if (_offerNo == null) { return null; }
                if (_offerItemDataTable == null)
                {
                    using (var adapter = new OFFER_ITEMTableAdapter().NoTimeout())
                    {
                        _offerItemDataTable = adapter.GetData(_offerNo.Value);
                    }
                }
                return _offerItemDataTable;
            }
        }

        /// <summary>
        /// The collection for the offer's OFFER_INSTALMENT table.
        /// Since the table is not normally cached, we query for it progressively when the first bookmark requiring it is requested in
        /// AddOfferBookmarks.
        /// </summary>
        private IEnumerable<BookmarksDataSet.OFFER_INSTALMENTRow> OfferInstallmentRows
        {
            // Lazy, cached instalment rows for the stored offer. These are joined against
            // OfferItemRows in the OFFERFEES loader.
            get
            {
                if (_offerNo == null) { return null; }
                if (_offerInstallmentDataTable == null)
                {
                    using (var adapter = new OFFER_INSTALMENTTableAdapter().NoTimeout())
                    {
                        _offerInstallmentDataTable = adapter.GetData(_offerNo.Value);
                    }
                }
                return _offerInstallmentDataTable;
            }
        }

        /// <summary>
        /// The collection for the module transcript table.
        /// Since the table is not normally cached, we query for it progressively when the first bookmark requiring it is requested.
        /// </summary>
        private IEnumerable<CourseModuleTranscriptItem> CourseModuleTranscriptItems
        {
            // Runs one parameterised query joining the enrolment's module rows to their module
            // definitions. It builds the list on the first read, and later reads return the same
            // list without querying again.
            get
            {
                if (_enrolNo == null) { return null; }
                if (_courseModuleTranscriptItemList == null)
                {
                    _courseModuleTranscriptItemList = new List<CourseModuleTranscriptItem>();
                    using (var db = new StarsDB(true))
                    {
                        // The code column is the module's AVETMISS unit identifier cast to text
                        // when present, otherwise the module's own CODE.
                        using (var cmd = db.NewCommand(@"select coalesce(cast(cm.AVETMISS_MODULE_UOC_ID as nvarchar(255)), cm.CODE), cm.NAME, ecm.FINISHED_DATE, ecm.AVETMISS_OUTCOME from ENROL_COURSE_MODULES ecm join COURSE_MODULES cm on ecm.COURSE_MODULE_ID = cm.COURSE_MODULE_ID where ecm.ENROL_NO = @ENROL_NO"))
                        {
                            // The enrolment number is passed as a command parameter rather than
                            // placed into the SQL text.
                            cmd.Parameters.AddWithValue("ENROL_NO", _enrolNo.Value);
                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Column 3 is read as a 16-bit integer and cast into both
                                    // outcome enums, so Outcome and OutcomeB hold the same number
                                    // under different types. A null column leaves both null, and a
                                    // null finished date stays null.
                                    _courseModuleTranscriptItemList.Add(new CourseModuleTranscriptItem()
                                    {
                                        Code = reader.GetString(0),
                                        Name = reader.GetString(1),
                                        FinishedDate = !reader.IsDBNull(2) ? (DateTime?)reader.GetDateTime(2) : (DateTime?)null,
                                        Outcome = !reader.IsDBNull(3) ? (OutcomeIdentifierNational?)reader.GetInt16(3) : (OutcomeIdentifierNational?)null,
                                        OutcomeB = !reader.IsDBNull(3) ? (OutcomeIdentifierNationalB?)reader.GetInt16(3) : (OutcomeIdentifierNationalB?)null,
                                    });
                                }
                            }
                        }
                    }
                }
                return _courseModuleTranscriptItemList;
            }
        }

        /// <summary>
        /// A bookmark dictionary filling the bookmarks.
        /// </summary>
        /// <param name="enrolNo">the enrolment being queried</param>
        /// <returns>the bookmark dictionary</returns>
        public static DynamicTableBookmarks EnrolBookmarks(int enrolNo)
        {
            var bookmarks = new DynamicTableBookmarks();
            // Stores enrolNo and registers the four enrolment tables. No rows are read until one
            // of those tables loads.
            bookmarks.AddEnrolBookmarks(enrolNo);
            return bookmarks;
        }

        /// <summary>
        /// A bookmark dictionary filling the offer bookmarks.
        /// </summary>
        /// <param name="offerNo">the offer being queried</param>
        /// <returns>the bookmark dictionary</returns>
        public static DynamicTableBookmarks OfferBookmarks(int offerNo)
        {
            var bookmarks = new DynamicTableBookmarks();
            // Stores offerNo and registers OFFERFEES. Its rows are read only when the table loads.
            bookmarks.AddOfferBookmarks(offerNo);
            return bookmarks;
        }

        /// <summary>
        /// Sets _enrolNo, which the lazy EnrolDueTable, EnrolStudentAccountInstallmentsTable and
        /// CourseModuleTranscriptItems properties need before they return anything but null. A
        /// second call with the same number passes the guard, but the Add calls then throw because
        /// the keys already exist.
        /// </summary>
        private void AddEnrolBookmarks(int enrolNo)
        {
            if (_enrolNo != null && _enrolNo != enrolNo) throw new InvalidOperationException("Bookmarks already exist for a different enrollment!");
            _enrolNo = enrolNo;

            // The three tables registered here read the enrolment through the lazy properties, so
            // they depend on _enrolNo having been set above.
            Add("FEESDUE", EnrolFeesDueTable());
            Add("INVOICEDETAILS", EnrolInvoiceDetailsTable());
            Add("MODULETRANSCRIPT", EnrolModuleTranscriptTable());
            
            // The holiday table captures enrolNo in its load handler instead of reading _enrolNo.
            Add("GRID_ENROL_HOLIDAYS", EnrolHolidayTable(enrolNo));
       }

        /// <summary>
        /// Builds MODULETRANSCRIPT over the cached transcript items. Options are read inside
        /// LoadTableData, so the filters reflect whatever options are set at each load.
        /// </summary>
        private IDynamicTable EnrolModuleTranscriptTable()
        {
            // ReloadDataOnOptionsChanged is set because the rows depend on options that are read
            // only while loading.
            var table = new DynamicTable<CourseModuleTranscriptItem>(OutcomeOnlyOption, AllModulesOption, CompletedOnlyOption) { ReloadDataOnOptionsChanged = true };
            table.LoadTableData += (o, e) =>
            {
                var onlyOutcomes = table.IsOptionSet(OutcomeOnlyOption);
                var onlyCompleted = table.IsOptionSet(CompletedOnlyOption);
                var all = table.IsOptionSet(AllModulesOption);

                // OutcomeOnly and CompletedOnly may be combined, but either of them together with
                // All throws ArgumentException at load time, not when the options are set.
                if (onlyOutcomes && all) { throw new ArgumentException("Only one of the options 'OutcomeOnly' and 'All' can be specified at a time."); }
                if (onlyCompleted && all) { throw new ArgumentException("Only one of the options 'PassingOnly' and 'All' can be specified at a time."); }
                
                // The filters below wrap this sequence lazily. Nothing is enumerated until ToList,
                // and the cached list itself is never modified.
                IEnumerable<CourseModuleTranscriptItem> rows = CourseModuleTranscriptItems;

                if (onlyOutcomes)
                {
                    // only show rows with an outcome
                    rows = rows.Where(x => x.Outcome.HasValue);
                }

                // A null Outcome never equals any of the four values, so items without an outcome
                // are also dropped by this filter.
                if (onlyCompleted)
                {
                    // only show rows with a finished or completed outcome
                    rows = rows.Where(x => 
                        x.Outcome == OutcomeIdentifierNational.CompetencyAchieved || 
                        x.Outcome == OutcomeIdentifierNational.CreditTransfer || 
                        x.Outcome == OutcomeIdentifierNational.RecognitionGranted ||
                        x.Outcome == OutcomeIdentifierNational.NonAssessableSatisfactory
                        );
                }

                // Items without a finished date sort as DateTime.MaxValue and so come last. Ties,
                // including all unfinished items, are ordered by Code. For example, 'B' finished
                // at an earlier date, 'A' finished later and an unfinished 'C' come out as B, A,
                // C.
                rows = rows.OrderBy(x => x.FinishedDate ?? DateTime.MaxValue).ThenBy(x => x.Code);

                // ToList takes a snapshot, so the table keeps these rows even though the
                // underlying list stays cached on the instance.
                e.TableData = rows.ToList();
            };

            table.DynamicTableFieldGetterNeeded += (o, e) => 
            {
                // The name is matched exactly as passed here, without the upper-casing that the
                // tour-group and holiday switches apply.
                switch(e.FieldName)
                {
                    case "CODE":
                    case "MODULECODE":
                    case "SUBJECTCODE":
                    case "SUBJECTID":
                    case "MODULEID":
                                                            // Code holds the AVETMISS identifier text when the
                                                            // module has one, otherwise the module's CODE, as
                                                            // chosen by the transcript query.
                                                            e.FieldGetter = x => x.Code; break;
                    case "NAME":
                    case "MODULENAME":
                    case "SUBJECTNAME":
                    case "MODULE":
                    case "SUBJECT":
                    case "DESC":
                    case "DESCRIPTION":
                    case "TITLE":
                                                            e.FieldGetter = x => x.Name; break;
                    case "FINISHED":
                    case "FINISHEDDATE":
                    case "FINISH":
                    case "FINISHDATE":
                    case "COMPLETED":
                    case "COMPLETEDDATE":
                    case "COMPLETE":
                    case "COMPLETEDATE":
                    case "DATE":
                                                            // Returns null for an unfinished item instead of a
                                                            // date string, so the cell is left for the table to
                                                            // render as empty.
                                                            e.FieldGetter = row => row.FinishedDate == null ? null : row.FinishedDate.Value.ToShortDateString(); break;
                    case "FINISHEDA":
                    case "FINISHEDDATEA":
                    case "FINISHA":
                    case "FINISHDATEA":
                    case "COMPLETEDA":
                    case "COMPLETEDDATEA":
                    case "COMPLETEA":
                    case "COMPLETEDATEA":
                    case "DATEA":
                                                            // FormatA is called on the nullable date itself, so
                                                            // the lettered variants below are passed unfinished
                                                            // items as null rather than skipping them.
                                                            e.FieldGetter = row => row.FinishedDate.FormatA(); break;
                    case "FINISHEDB":
                    case "FINISHEDDATEB":
                    case "FINISHB":
                    case "FINISHDATEB":
                    case "COMPLETEDB":
                    case "COMPLETEDDATEB":
                    case "COMPLETEB":
                    case "COMPLETEDATEB":
                    case "DATEB":
                                                            e.FieldGetter = row => row.FinishedDate.FormatB(); break;
                    case "FINISHEDC":
                    case "FINISHEDDATEC":
                    case "FINISHC":
                    case "FINISHDATEC":
                    case "COMPLETEDC":
                    case "COMPLETEDDATEC":
                    case "COMPLETEC":
                    case "COMPLETEDATEC":
                    case "DATEC":
                                                            e.FieldGetter = row => row.FinishedDate.FormatC(); break;
                    case "FINISHEDD":
                    case "FINISHEDDATED":
                    case "FINISHD":
                    case "FINISHDATED":
                    case "COMPLETEDD":
                    case "COMPLETEDDATED":
                    case "COMPLETEDATED":
                    case "DATED":
                                                            e.FieldGetter = row => row.FinishedDate.FormatD(); break;
                    case "FINISHEDE":
                    case "FINISHEDDATEE":
                    case "FINISHE":
                    case "FINISHDATEE":
                    case "COMPLETEDE":
                    case "COMPLETEDDATEE":
                    case "COMPLETEE":
                    case "COMPLETEDATEE":
                    case "DATEE":
                                                            e.FieldGetter = row => row.FinishedDate.FormatE(); break;
                    case "FINISHEDF":
                    case "FINISHEDDATEF":
                    case "FINISHF":
                    case "FINISHDATEF":
                    case "COMPLETEDF":
                    case "COMPLETEDDATEF":
                    case "COMPLETEF":
                    case "COMPLETEDATEF":
                    case "DATEF":
                                                            e.FieldGetter = row => row.FinishedDate.FormatF(); break;
                    case "FINISHEDG":
                    case "FINISHEDDATEG":
                    case "FINISHG":
                    case "FINISHDATEG":
                    case "COMPLETEDG":
                    case "COMPLETEDDATEG":
                    case "COMPLETEG":
                    case "COMPLETEDATEG":
                    case "DATEG":
                                                            e.FieldGetter = row => row.FinishedDate.FormatG(); break;
                    case "FINISHEDH":
                    case "FINISHEDDATEH":
                    case "FINISHH":
                    case "FINISHDATEH":
                    case "COMPLETEDH":
                    case "COMPLETEDDATEH":
                    case "COMPLETEH":
                    case "COMPLETEDATEH":
                    case "DATEH":
                                                            e.FieldGetter = row => row.FinishedDate.FormatH(); break;
                    case "FINISHEDI":
                    case "FINISHEDDATEI":
                    case "FINISHI":
                    case "FINISHDATEI":
                    case "COMPLETEDI":
                    case "COMPLETEDDATEI":
                    case "COMPLETEI":
                    case "COMPLETEDATEI":
                    case "DATEI":
                                                            e.FieldGetter = row => row.FinishedDate.FormatI(); break;
                    case "FINISHEDJ":
                    case "FINISHEDDATEJ":
                    case "FINISHJ":
                    case "FINISHDATEJ":
                    case "COMPLETEDJ":
                    case "COMPLETEDDATEJ":
                    case "COMPLETEJ":
                    case "COMPLETEDATEJ":
                    case "DATEJ":
                                                            e.FieldGetter = row => row.FinishedDate.FormatJ(); break;
                    case "FINISHEDK":
                    case "FINISHEDDATEK":
                    case "FINISHK":
                    case "FINISHDATEK":
                    case "COMPLETEDK":
                    case "COMPLETEDDATEK":
                    case "COMPLETEK":
                    case "COMPLETEDATEK":
                    case "DATEK":
                                                            e.FieldGetter = row => row.FinishedDate.FormatK(); break;
                    case "OUTCOME":
                    case "MARK":
                    case "GRADE":
                    case "MARKS":
                    case "STATUS":
                    case "ACHIEVEMENT":
                    case "ACHEIVEMENT":
                    case "RESULT":
                    case "RESULTS":
                                                            // The getter returns the enum value itself, not a
                                                            // string. OUTCOMEB returns the same number typed as
                                                            // OutcomeIdentifierNationalB.
                                                            e.FieldGetter = x => x.Outcome; break;
                    case "OUTCOMEB":
                                                            e.FieldGetter = x => x.OutcomeB; break;
                }
            };

            return table;
        }

        /// <summary>
        /// Builds INVOICEDETAILS from every instalment on the enrolment's student account, whatever
        /// its due date. It sums amount, commission and balance per fee, optionally split by due
        /// date or invoice.
        /// </summary>
        private DynamicTable<InvoiceDetailsTableRow> EnrolInvoiceDetailsTable()
        {
            var invoiceDetails = new DynamicTable<InvoiceDetailsTableRow>(SplitByInvoiceOption, SplitByDueDateOption, NetOption, GrossOption, IncludeZeroRowsOption) { ReloadDataOnOptionsChanged = true };
            invoiceDetails.LoadTableData += (o, e) =>
            {
                // All five options are read once per load. Because ReloadDataOnOptionsChanged is
                // set, changing any of them leads to a fresh computation from the cached
                // instalments.
                bool splitByInvoice = invoiceDetails.IsOptionSet(SplitByInvoiceOption);
                bool splitByDueDate = invoiceDetails.IsOptionSet(SplitByDueDateOption);
                bool net = invoiceDetails.IsOptionSet(NetOption);
                bool gross = invoiceDetails.IsOptionSet(GrossOption);
                bool includeZeroRows = invoiceDetails.IsOptionSet(IncludeZeroRowsOption);
                // Net and Gross together are rejected when the rows load. With neither set, agent
                // fees are folded into their parent, just as with Gross.
                if (net && gross) { throw new ArgumentException("Only one of the options 'Net' and 'Gross' can be specified at a time."); }

                // Unless Net is set, each agent-fee instalment is relabelled with its parent fee's
                // number, name and display order so it merges into the parent's group, adding its
                // amount to both Amount and CommissionAmount. For example, a parent instalment of
                // 1000 and an agent instalment of c give one row of 1000 + c with commission c.
                // With Net, they give two rows: 1000 with commission 0, and c with commission c,
                // named from the agent fee and its parent.
                var dues = EnrolStudentAccountInstallmentsTable
                    // step 1: select Fee No, Name, Amount, Due Date, Invoice No from each instalment, for fees and parents of fees, ordered by DisplayOrder
                    .OrderBy(detail => detail.FEE_DEF_NO)   // reorder optional fees to have all selected 
                    .Select(detail => net || detail.FEE_DEF_NO != (int)StarsDB.Enums.Financial.FeeDefNo.Agent ?
                        // use item fields
                        new { 
                            FEE_NO          = detail.FEE_NO, 
                            Name            = detail.FEE_DEF_NO == (int)StarsDB.Enums.Financial.FeeDefNo.Agent ? detail.FEE_NAME + " - " + detail.PARENT_FEE_NAME : detail.FEE_NAME,
                            Amount          = detail.AMOUNT,
                            DueDate         = detail.DUE_DATE, 
                            InvoiceNo       = detail.INVOICE_NO,
                            CommissionAmount= detail.FEE_DEF_NO == (int)StarsDB.Enums.Financial.FeeDefNo.Agent ? detail.AMOUNT : 0M, // don't double-count commissions
                            DisplayOrder    = detail.DisplayOrder,
                            Balance         = detail.BALANCE,
                        } :
                        // use parent item fields
                        new {
                            FEE_NO          = detail.PARENT_FEE_NO, 
                            Name            = detail.PARENT_FEE_NAME,
                            Amount          = detail.AMOUNT,    // this is the amount of the item for commission purposes
                            DueDate         = detail.DUE_DATE, 
                            InvoiceNo       = detail.INVOICE_NO,
                            CommissionAmount= detail.AMOUNT,
                            DisplayOrder    = detail.ParentDisplayOrder,
                            Balance         = detail.BALANCE,
                        })
                    // step 2: group Fees by
                    //      #1 the Fee No
                    //      #2 the fee name
                    //      #3 the Due Date, if ungrouped
                    //      #4 the Invoice No, if ungrouped
                    .GroupBy(due =>  new {
                        FEE_NO      = due.FEE_NO,
                        Name        = due.Name, 
                        DueDateGroup= splitByDueDate ? (DateTime?)due.DueDate : null, 
                        InvoiceNoGroup = splitByInvoice ? (int?)due.InvoiceNo : null
                    })
                    // step 3: order the groups by due date, invoice no and sequence display order
                    .OrderBy(fees => fees.Key.DueDateGroup)
                    .ThenBy(fees => fees.Key.InvoiceNoGroup)
                    .ThenBy(fees => fees.Min(x => x.DisplayOrder))
                    // step 4: use the group detail to generate the InvoiceDetailsTableRow objects
                    .Select(fees => new InvoiceDetailsTableRow(
                        fees.Key.Name,                      // fee name
                        fees.First().InvoiceNo,             // invoice no
                        fees.First().DueDate,               // due date
                        fees.Sum(fee => fee.Amount),        // amount
                        fees.Sum(fee => fee.CommissionAmount),// commission amount
                        fees.Sum(fee => fee.Balance)        // balance
                    ))
                    // step 5: filter out zero-cents due lines, if require
                    .Where(dueLine => includeZeroRows || dueLine.Amount > 0);

                // With no split active, the due-date and invoice parts of the key are null, so all
                // instalments of a fee merge into one row showing the invoice and due date of the
                // group's first element. GroupBy keeps source order, so that element is the
                // earliest after the FEE_DEF_NO sort. Groups with equal keys fall back to their
                // smallest DisplayOrder. Rows summing to zero or less are dropped unless
                // IncludeZero is set.
                e.TableData = dues.ToList();
            };

            // Receives the field names the template uses. If a due-date or invoice-number column
            // is present, it turns on the matching split so each row has a single date or invoice
            // to show. Otherwise it leaves the splits alone, and rows stay merged per fee.
            invoiceDetails.TableGenerating += (o, e) =>
            {
                // if the user doesn't want invoice numbers or due dates, the splits can just be ignored
                var options = new List<DynamicTableOption>();
                if (e.FieldNames.Contains("DUE") || e.FieldNames.Contains("DUEDATE")) options.Add(SplitByDueDateOption);
                if (e.FieldNames.Contains("INVOICENO") || e.FieldNames.Contains("INVOICE") || e.FieldNames.Contains("INVOICENUMBER")) options.Add(SplitByInvoiceOption);
                // SetOptions is called only when at least one split applies, so a template without
                // those columns keeps whatever options it already had.
                if (options.Any()) invoiceDetails.SetOptions(options, false);
            };
                
            invoiceDetails.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // The name is matched exactly as passed here, without upper-casing.
                switch(e.FieldName)
                {
                    case "FEE":
                    case "FEENAME":
                    case "DESC":
                    case "DESCRIPTION":
                    case "NAME":                    e.FieldGetter = row => row.Name; break;
                    case "DUE":
                    // DueDate is the date of the group's first instalment, so on a merged row it
                    // shows only one of possibly several dates.
                    case "DUEDATE":                 e.FieldGetter = row => row.DueDate.ToShortDateString(); break;
                    case "DUEA":
                    case "DUEDATEA":                e.FieldGetter = row => DateTimeFormats.FormatA(row.DueDate); break;
                    case "DUEB":
                    case "DUEDATEB":                e.FieldGetter = row => DateTimeFormats.FormatB(row.DueDate); break;
                    case "DUEC":
                    case "DUEDATEC":                e.FieldGetter = row => DateTimeFormats.FormatC(row.DueDate); break;
                    case "DUED":
                    case "DUEDATED":                e.FieldGetter = row => DateTimeFormats.FormatD(row.DueDate); break;
                    case "DUEE":
                    case "DUEDATEE":                e.FieldGetter = row => DateTimeFormats.FormatE(row.DueDate); break;
                    case "DUEF":
                    case "DUEDATEF":                e.FieldGetter = row => DateTimeFormats.FormatF(row.DueDate); break;
                    case "DUEG":
                    case "DUEDATEG":                e.FieldGetter = row => DateTimeFormats.FormatG(row.DueDate); break;
                    case "DUEH":
                    case "DUEDATEH":                e.FieldGetter = row => DateTimeFormats.FormatH(row.DueDate); break;
                    case "DUEI":
                    case "DUEDATEI":                e.FieldGetter = row => DateTimeFormats.FormatI(row.DueDate); break;
                    case "DUEJ":
                    case "DUEDATEJ":                e.FieldGetter = row => DateTimeFormats.FormatJ(row.DueDate); break;
                    case "DUEK":
                    case "DUEDATEK":                e.FieldGetter = row => DateTimeFormats.FormatK(row.DueDate); break;
                    case "AMOUNT":
                    // The amount includes any folded-in agent amounts when Net is not set.
                    case "AMT":                     e.FieldGetter = row => row.Amount.ToString("c"); break;
                    case "INVOICENO":
                    case "INVOICE":
                    // InvoiceNo is an integer formatted with the current culture. It comes from
                    // the group's first instalment.
                    case "INVOICENUMBER":           e.FieldGetter = row => row.InvoiceNo.ToString(CultureInfo.CurrentCulture); break;
                    case "COMMISSION":
                    case "COMM":
                    case "COMMISSION_AMOUNT":
                    case "COMM_AMOUNT":
                    case "COMMAMOUNT":
                    // Commission is non-zero only on rows that contain agent-fee instalments.
                    case "AGENTFEE":                e.FieldGetter = row => row.CommissionAmount.ToString("c"); break;
                    case "BALANCE":
                    case "BAL":
                    case "REMAIN":
                    // Balance is the sum of BALANCE over the grouped instalments.
                    case "REMAINING":               e.FieldGetter = row => row.Balance.ToString("c"); break;
                }
            };
            return invoiceDetails;
        }

        /// <summary>
        /// Builds FEESDUE in the same way as INVOICEDETAILS, but from the DUE table. It counts only
        /// dues dated today or earlier and carries a quantity instead of a balance.
        /// </summary>
        private DynamicTable<FeesDueTableRow> EnrolFeesDueTable()
        {
            var feesDue = new DynamicTable<FeesDueTableRow>(SplitByInvoiceOption, SplitByDueDateOption, NetOption, GrossOption, IncludeZeroRowsOption) { ReloadDataOnOptionsChanged = true };
            feesDue.LoadTableData += (o, e) =>
            {
                bool splitByInvoice = feesDue.IsOptionSet(SplitByInvoiceOption);
                bool splitByDueDate = feesDue.IsOptionSet(SplitByDueDateOption);
                bool net = feesDue.IsOptionSet(NetOption);
                bool gross = feesDue.IsOptionSet(GrossOption);
                bool includeZeroRows = feesDue.IsOptionSet(IncludeZeroRowsOption);
                // The same Net and Gross conflict as INVOICEDETAILS, checked at load time.
                if (net && gross) { throw new ArgumentException("Only one of the options 'Net' and 'Gross' can be specified at a time."); }

                // The date filter runs before grouping, so a fee with one past and one future due
                // contributes only the past part. For example, 500 due yesterday and 500 due next
                // month give a row of 500. Agent dues folded into their parent add 0 to Qty, so
                // the parent's quantity is unchanged. With Net, the agent row keeps its own QTY.
                var dues = EnrolDueTable
                    .Where(due => due.DUE_DATE <= DateTime.Today)
                    // step 1: select Fee No, Name, Amount, Due Date, Invoice No from each instalment, for fees and parents of fees, ordered by DisplayOrder
                    .Select(due => net || due.FEE_DEF_NO != (int)StarsDB.Enums.Financial.FeeDefNo.Agent ?
                        // use item fields
                        new { 
                            FEE_NO          = due.FEE_NO, 
                            Name            = due.FEE_DEF_NO == (int)StarsDB.Enums.Financial.FeeDefNo.Agent ? due.COALESCE + " - " + due.PARENT_NAME : due.COALESCE,
                            Amount          = due.AMOUNT,
                            DueDate         = due.DUE_DATE, 
                            InvoiceNo       = due.INVOICE_NO,
                            Qty             = due.QTY,
                            CommissionAmount= due.FEE_DEF_NO == (int)StarsDB.Enums.Financial.FeeDefNo.Agent ? due.AMOUNT : 0M, // don't double-count commissions
                            DisplayOrder    = due.DisplayOrder
                        } :
                        // use parent item fields
                        new {
                            FEE_NO          = due.PARENT_FEE_NO, 
                            Name            = due.PARENT_NAME,
                            Amount          = due.AMOUNT,    // this is the amount of the item for commission purposes
                            DueDate         = due.DUE_DATE, 
                            InvoiceNo       = due.INVOICE_NO,
                            Qty             = 0,
                            CommissionAmount= due.AMOUNT,
                            DisplayOrder    = due.ParentDisplayOrder
                        })
                    // step 2: group Fees by
                    //      #1 the Fee No
                    //      #2 the fee name
                    //      #3 the Due Date, if ungrouped
                    //      #4 the Invoice No, if ungrouped
                    .GroupBy(due =>  new {
                        FEE_NO      = due.FEE_NO,
                        Name        = due.Name, 
                        DueDateGroup= splitByDueDate ? (DateTime?)due.DueDate : null, 
                        InvoiceNoGroup = splitByInvoice ? (int?)due.InvoiceNo : null
                    })
                    // step 3: order the groups by due date, invoice no and sequence display order
                    .OrderBy(fees => fees.Key.DueDateGroup)
                    .ThenBy(fees => fees.Key.InvoiceNoGroup)
                    .ThenBy(fees => fees.Min(x => x.DisplayOrder))
                    // step 4: use the group detail to generate the FeesDueTableRow objects
                    .Select(fees => new FeesDueTableRow(
                        fees.Key.Name,                      // fee name
                        fees.First().InvoiceNo,             // invoice no
                        fees.First().DueDate,               // due date
                        fees.Sum(fee => fee.Amount),        // amount
                        fees.Sum(fee => fee.CommissionAmount),// commission amount
                        fees.Sum(fee => fee.Qty)            // quantity
                    ))
                    // step 5: filter out zero-cents due lines, if require
                    .Where(dueLine => includeZeroRows || dueLine.Amount > 0);

                // Rows merge per fee unless a split is set, take the invoice and date of the
                // group's first due, and sum amount, commission and quantity. Rows summing to zero
                // or less are dropped unless IncludeZero is set.
                e.TableData = dues.ToList();
            };

            // Turns on the due-date or invoice split when the template shows those columns,
            // exactly as the INVOICEDETAILS handler does.
            feesDue.TableGenerating += (o, e) =>
            {
                // if the user doesn't want invoice numbers or due dates, the splits can just be ignored
                var options = new List<DynamicTableOption>();
                if (e.FieldNames.Contains("DUE") || e.FieldNames.Contains("DUEDATE")) options.Add(SplitByDueDateOption);
                if (e.FieldNames.Contains("INVOICENO") || e.FieldNames.Contains("INVOICE") || e.FieldNames.Contains("INVOICENUMBER")) options.Add(SplitByInvoiceOption);
                if (options.Any()) feesDue.SetOptions(options, false);
            };
                
            feesDue.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                switch(e.FieldName)
                {
                    case "FEE":
                    case "FEENAME":
                    case "DESC":
                    case "DESCRIPTION":
                    case "NAME":                        e.FieldGetter = row => row.Name; break;
                    case "DUE":
                    case "DUEDATE":                     e.FieldGetter = row => row.DueDate.ToShortDateString(); break;
                    case "DUEA":
                    case "DUEDATEA":                    e.FieldGetter = row => DateTimeFormats.FormatA(row.DueDate); break;
                    case "DUEB":
                    case "DUEDATEB":                    e.FieldGetter = row => DateTimeFormats.FormatB(row.DueDate); break;
                    case "DUEC":
                    case "DUEDATEC":                    e.FieldGetter = row => DateTimeFormats.FormatC(row.DueDate); break;
                    case "DUED":
                    case "DUEDATED":                    e.FieldGetter = row => DateTimeFormats.FormatD(row.DueDate); break;
                    case "DUEE":
                    case "DUEDATEE":                    e.FieldGetter = row => DateTimeFormats.FormatE(row.DueDate); break;
                    case "DUEF":
                    case "DUEDATEF":                    e.FieldGetter = row => DateTimeFormats.FormatF(row.DueDate); break;
                    case "DUEG":
                    case "DUEDATEG":                    e.FieldGetter = row => DateTimeFormats.FormatG(row.DueDate); break;
                    case "DUEH":
                    case "DUEDATEH":                    e.FieldGetter = row => DateTimeFormats.FormatH(row.DueDate); break;
                    case "DUEI":
                    case "DUEDATEI":                    e.FieldGetter = row => DateTimeFormats.FormatI(row.DueDate); break;
                    case "DUEJ":
                    case "DUEDATEJ":                    e.FieldGetter = row => DateTimeFormats.FormatJ(row.DueDate); break;
                    case "DUEK":
                    case "DUEDATEK":                    e.FieldGetter = row => DateTimeFormats.FormatK(row.DueDate); break;
                    case "AMOUNT":
                    case "AMT":                         e.FieldGetter = row => row.Amount.ToString("c"); break;
                    case "INVOICENO":
                    case "INVOICE":
                    case "INVOICENUMBER":               e.FieldGetter = row => row.InvoiceNo.ToString(CultureInfo.CurrentCulture); break;
                    case "QTY":
                    // Qty is the summed quantity of the grouped dues, formatted with the current
                    // culture.
                    case "QUANTITY":                    e.FieldGetter = row => row.Qty.ToString(CultureInfo.CurrentCulture); break;
                    case "COMMISSION":
                    case "COMM":
                    case "COMMISSION_AMOUNT":
                    case "COMM_AMOUNT":
                    case "COMMAMOUNT":
                    case "AGENTFEE":                    e.FieldGetter = row => row.CommissionAmount.ToString("c"); break;
                    case "RATE":
                    case "UNITPRICE":
                    case "UNITRATE":
                    // The unit price divides the summed amount by the summed quantity. For
                    // example, 1000 over a quantity of 4 gives 250, which is formatted by
                    // ToUnroundedCurrencyString.
                    case "UNIT":                        e.FieldGetter = row => (row.Amount / row.Qty).ToUnroundedCurrencyString(); break;
                }
            };
            return feesDue;
        }

        /// <summary>
        /// Builds GRID_ENROL_HOLIDAYS by querying ENROL_HOLIDAY for the captured enrolment number
        /// each time the table loads. Nothing is cached on the instance.
        /// </summary>
        private IDynamicTable EnrolHolidayTable(int enrolNo)
        {
            var table = new DynamicTable<EnrolHolidayTableRow>();
            table.LoadTableData += (o, e) =>
            {
                // Rows with a DELETE_DATE are excluded, and rows come out ordered by FROM_DATE.
                const string query = @"
                    SELECT ENROL_HOLIDAY_NO, ENROL_NO, OPTION_NO, NAME, FROM_DATE, TO_DATE, USER_NO, CREATE_DATE
                    FROM dbo.ENROL_HOLIDAY
                    WHERE ENROL_NO = @EnrolNo AND DELETE_DATE IS NULL
                    ORDER BY FROM_DATE";

                var result = new List<EnrolHolidayTableRow>();

                // The connection, command and reader are disposed in reverse order of creation
                // once all rows have been read.
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(query))
                {
                    // The enrolment number is bound as a parameter, never inserted into the SQL
                    // text.
                    cmd.Parameters.AddWithValue("@EnrolNo", enrolNo);

                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns are read by position, so these indexes must stay in step
                            // with the order of the SELECT list.
                            result.Add(new EnrolHolidayTableRow
                            {
                                EnrolHolidayNo = reader.GetInt32(0),
                                EnrolNo = reader.GetInt32(1),
                                OptionNo = reader.GetInt32(2),
                                Name = reader.GetString(3),
                                FromDate = reader.GetDateTime(4),
                                ToDate = reader.GetDateTime(5),
                                UserNo = reader.GetInt32(6),
                                CreateDate = reader.GetDateTime(7)
                            });
                        }
                    }
                }

                e.TableData = result;
            };

            table.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // The field name is upper-cased with the invariant culture before matching.
                switch (e.FieldName.ToUpperInvariant())
                {
                    case "ENROL_HOLIDAY_NO":
                    case "HOLIDAYNO":
                    case "ID":
                        // Numeric identifiers are formatted with the current culture.
                        e.FieldGetter = row => row.EnrolHolidayNo.ToString(CultureInfo.CurrentCulture);
                        break;
                    case "ENROL_NO":
                    case "ENROLNO":
                        e.FieldGetter = row => row.EnrolNo.ToString(CultureInfo.CurrentCulture);
                        break;
                    case "NAME":
                    case "DESCRIPTION":
                    case "DESC":
                    case "HOLIDAY_NAME":
                    case "HOLIDAYNAME":
                        e.FieldGetter = row => row.Name;
                        break;
                    case "FROM":
                    case "FROM_DATE":
                    case "FROMDATE":
                    case "START":
                    case "START_DATE":
                    case "STARTDATE":
                        // FROM and its aliases use the short date pattern. The lettered variants
                        // pass the same date to the matching DateTimeFormats method.
                        e.FieldGetter = row => row.FromDate.ToShortDateString();
                        break;
                    case "FROMA":
                    case "FROM_DATEA":
                    case "FROMDATEA":
                        e.FieldGetter = row => DateTimeFormats.FormatA(row.FromDate);
                        break;
                    case "FROMB":
                    case "FROM_DATEB":
                    case "FROMDATEB":
                        e.FieldGetter = row => DateTimeFormats.FormatB(row.FromDate);
                        break;
                    case "FROMC":
                    case "FROM_DATEC":
                    case "FROMDATEC":
                        e.FieldGetter = row => DateTimeFormats.FormatC(row.FromDate);
                        break;
                    case "FROMD":
                    case "FROM_DATED":
                    case "FROMDATED":
                        e.FieldGetter = row => DateTimeFormats.FormatD(row.FromDate);
                        break;
                    case "FROME":
                    case "FROM_DATEE":
                    case "FROMDATEE":
                        e.FieldGetter = row => DateTimeFormats.FormatE(row.FromDate);
                        break;
                    case "FROMF":
                    case "FROM_DATEF":
                    case "FROMDATEF":
                        e.FieldGetter = row => DateTimeFormats.FormatF(row.FromDate);
                        break;
                    case "FROMG":
                    case "FROM_DATEG":
                    case "FROMDATEG":
                        e.FieldGetter = row => DateTimeFormats.FormatG(row.FromDate);
                        break;
                    case "FROMH":
                    case "FROM_DATEH":
                    case "FROMDATEH":
                        e.FieldGetter = row => DateTimeFormats.FormatH(row.FromDate);
                        break;
                    case "FROMI":
                    case "FROM_DATEI":
                    case "FROMDATEI":
                        e.FieldGetter = row => DateTimeFormats.FormatI(row.FromDate);
                        break;
                    case "FROMJ":
                    case "FROM_DATEJ":
                    case "FROMDATEJ":
                        e.FieldGetter = row => DateTimeFormats.FormatJ(row.FromDate);
                        break;
                    case "FROMK":
                    case "FROM_DATEK":
                    case "FROMDATEK":
                        e.FieldGetter = row => DateTimeFormats.FormatK(row.FromDate);
                        break;
                    case "TO":
                    case "TO_DATE":
                    case "TODATE":
                    case "END":
                    case "END_DATE":
                    case "ENDDATE":
                        // TO and its aliases mirror the FROM handling, using ToDate.
                        e.FieldGetter = row => row.ToDate.ToShortDateString();
                        break;
                    case "TOA":
                    case "TO_DATEA":
                    case "TODATEA":
                        e.FieldGetter = row => DateTimeFormats.FormatA(row.ToDate);
                        break;
                    case "TOB":
                    case "TO_DATEB":
                    case "TODATEB":
                        e.FieldGetter = row => DateTimeFormats.FormatB(row.ToDate);
                        break;
                    case "TOC":
                    case "TO_DATEC":
                    case "TODATEC":
                        e.FieldGetter = row => DateTimeFormats.FormatC(row.ToDate);
                        break;
                    case "TOD":
                    case "TO_DATED":
                    case "TODATED":
                        e.FieldGetter = row => DateTimeFormats.FormatD(row.ToDate);
                        break;
                    case "TOE":
                    case "TO_DATEE":
                    case "TODATEE":
                        e.FieldGetter = row => DateTimeFormats.FormatE(row.ToDate);
                        break;
                    case "TOF":
                    case "TO_DATEF":
                    case "TODATEF":
                        e.FieldGetter = row => DateTimeFormats.FormatF(row.ToDate);
                        break;
                    case "TOG":
                    case "TO_DATEG":
                    case "TODATEG":
                        e.FieldGetter = row => DateTimeFormats.FormatG(row.ToDate);
                        break;
                    case "TOH":
                    case "TO_DATEH":
                    case "TODATEH":
                        e.FieldGetter = row => DateTimeFormats.FormatH(row.ToDate);
                        break;
                    case "TOI":
                    case "TO_DATEI":
                    case "TODATEI":
                        e.FieldGetter = row => DateTimeFormats.FormatI(row.ToDate);
                        break;
                    case "TOJ":
                    case "TO_DATEJ":
                    case "TODATEJ":
                        e.FieldGetter = row => DateTimeFormats.FormatJ(row.ToDate);
                        break;
                    case "TOK":
                    case "TO_DATEK":
                    case "TODATEK":
                        e.FieldGetter = row => DateTimeFormats.FormatK(row.ToDate);
                        break;
                    case "OPTION_NO":
                    case "OPTIONNO":
                        // OPTION_NO gives the raw number, while TYPE and its aliases below give
                        // its name.
                        e.FieldGetter = row => row.OptionNo.ToString(CultureInfo.CurrentCulture);
                        break;
                    case "TYPE":
                    case "OPTION":
                    case "HOLIDAY_TYPE":
                    case "HOLIDAYTYPE":
                        // The type text comes from EnrolHolidayTableRow.GetOptionName, keyed by
                        // the stored option number.
                        e.FieldGetter = row => EnrolHolidayTableRow.GetOptionName(row.OptionNo);
                        break;
                    case "USER_NO":
                    case "USERNO":
                        e.FieldGetter = row => row.UserNo.ToString(CultureInfo.CurrentCulture);
                        break;
                    case "CREATE_DATE":
                    case "CREATEDATE":
                    case "CREATED":
                        // The creation date is shown in the current culture's short date pattern,
                        // with no lettered variants.
                        e.FieldGetter = row => row.CreateDate.ToShortDateString();
                        break;
                }
            };

            return table;
        }

        /// <summary>
        /// A bookmark dictionary filling the student grid bookmarks.
        /// </summary>
        /// <param name="studentNo">the student being queried</param>
        /// <returns></returns>
        public static DynamicTableBookmarks StudentBookmarksWithGrids(int studentNo, IEnumerable<int> selectedEnrolNos = null, IEnumerable<int> selectedHomestayNos = null, IEnumerable<int> selectedAirportNos = null)
        {
            var bookmarks = new DynamicTableBookmarks();
            // Null selections are passed through unchanged to StudentDynamicGrids.
            bookmarks.AddStudentGrids(studentNo, selectedEnrolNos, selectedHomestayNos, selectedAirportNos);
            return bookmarks;
        }
        
        /// <summary>
        /// Registers eight student grids built by StudentDynamicGrids. Only the enrolment,
        /// accommodation and transfer grids receive a selection list. This path sets neither
        /// _enrolNo nor _offerNo.
        /// </summary>
        private void AddStudentGrids(int studentNo, IEnumerable<int> selectedEnrolNos, IEnumerable<int> selectedHomestayNos, IEnumerable<int> selectedAirportNos)
        {
            Add("GRID_ENROLLMENTS", StudentDynamicGrids.CreateEnrollmentsGrid(studentNo, selectedEnrolNos));
            Add("GRID_ACCOMMODATION", StudentDynamicGrids.CreateAccommodationGrid(studentNo, selectedHomestayNos));
            Add("GRID_TRANSFERS", StudentDynamicGrids.CreateTransfersGrid(studentNo, selectedAirportNos));
            Add("GRID_VISAS", StudentDynamicGrids.CreateVisasGrid(studentNo));
            Add("GRID_COE", StudentDynamicGrids.CreateCoeGrid(studentNo));
            Add("GRID_RESULTS", StudentDynamicGrids.CreateResultsGrid(studentNo));
            Add("GRID_CLASSES", StudentDynamicGrids.CreateClassesGrid(studentNo));
            Add("GRID_DOCUMENTS", StudentDynamicGrids.CreateDocumentsGrid(studentNo));
        }

        /// <summary>
        /// Stores the offer number used by OfferItemRows and OfferInstallmentRows and registers
        /// OFFERFEES. The guard follows the same rule as AddEnrolBookmarks.
        /// </summary>
        private void AddOfferBookmarks(int offerNo)
        {
            if (_offerNo != null && _offerNo != offerNo) throw new InvalidOperationException("Bookmarks already exist for a different offer!");
            _offerNo = offerNo;

            // These options are created on each call rather than shared. The due-date option
            // repeats the aliases of the static SplitByDueDateOption but is a separate object.
            var splitByItemOption = new DynamicTableOption("SPLITITEM", "SPLITITEMS", "SPLITBYITEM");
            var splitByDueDateOption = new DynamicTableOption("SPLITDUEDATE", "SPLITDUE", "SPLITDUEDATES", "INSTALLMENTS", "INSTALMENTS", "INSTALLMENT", "INSTALMENT", "INSTALL", "INSTAL");
            // Zero rows are shown by default on the offer table. HIDEZERO turns the filter on,
            // which is the reverse of IncludeZero on the enrolment tables.
            var hideZeroRowsOption = new DynamicTableOption("HIDEZERO", "HIDEFREE");

            var offerFees = new DynamicTable<OfferItemInstallmentTableRow>(splitByItemOption, splitByDueDateOption, hideZeroRowsOption) { ReloadDataOnOptionsChanged = true };
            offerFees.LoadTableData += (o, e) =>
            {
                // Options are read at each load, which is why the table is marked
                // ReloadDataOnOptionsChanged.
                bool splitByItems = offerFees.IsOptionSet(splitByItemOption);
                bool splitByDueDate = offerFees.IsOptionSet(splitByDueDateOption);
                bool includeZeroRows = !offerFees.IsOptionSet(hideZeroRowsOption);

                // Each instalment is joined to its offer item by OFFER_ITEM_NO, so an instalment
                // with no matching item is left out by the inner join.
                var lines = (from installment in OfferInstallmentRows
                             join offerItem in OfferItemRows on installment.OFFER_ITEM_NO equals offerItem.OFFER_ITEM_NO
                             let type = (StarsDB.Enums.ProductType)offerItem.TYPE_NO
                             select new
                             {
                                 // The item's discount is spread over its instalments in
                                 // proportion to each instalment's share of the item's discounted
                                 // total, rounded away from zero. For example, item AMOUNT 1000,
                                 // DISC_AMOUNT 100 and an instalment of 450 give 100 × 450 / 900 =
                                 // 50. A discounted total of zero gives a discount of zero rather
                                 // than a division. Qty is the item's PERIOD_LENGTH, except that
                                 // accommodation, accommodation arrangement and airport transfer
                                 // types count as 1.
                                 Description     = offerItem.DESCRIPTION,
                                 Amount          = installment.AMOUNT,
                                 CommissionAmount= installment.COMMISSION_AMOUNT,
                                 TaxAmount       = installment.TAX_AMOUNT,
                                 DueDate         = installment.DUE_DATE,
                                 OfferItemNo     = installment.OFFER_ITEM_NO,
                                 // spread the item's discount over its instalments
                                 DiscountAmount  = offerItem.AMOUNT - offerItem.DISC_AMOUNT == 0M ? 0M : (offerItem.DISC_AMOUNT * installment.AMOUNT / (offerItem.AMOUNT - offerItem.DISC_AMOUNT)).CurrencyRound(MidpointRounding.AwayFromZero),
                                 Qty             = type != StarsDB.Enums.ProductType.Accommodation && type != StarsDB.Enums.ProductType.AccomArrangement && type != StarsDB.Enums.ProductType.AirportTransfer ? offerItem.PERIOD_LENGTH : 1,
                                 GroupNo         = offerItem.GROUP_NO,
                                 DisplayOrder    = offerItem.DisplayOrder
                             })
                    // group the instalments by due date and item, if split
                    .GroupBy(detail => new {
                        DueDateGroup    = splitByDueDate ? (DateTime?)detail.DueDate : null,
                        OfferItemGroup  = splitByItems ? (int?)detail.OfferItemNo : null
                    })
                    .OrderBy(g => g.Key.DueDateGroup)
                    .ThenBy(g => g.Min(x => x.GroupNo))
                    .ThenBy(g => g.Min(x => x.DisplayOrder))
                    .Select(g => new OfferItemInstallmentTableRow(
                        g.First().Description,              // description
                        g.First().DueDate,                  // due date
                        g.Sum(x => x.Amount),               // amount
                        g.Sum(x => x.CommissionAmount),     // commission
                        g.Sum(x => x.DiscountAmount),       // discount
                        g.Sum(x => x.TaxAmount),            // tax
                        g.First().Qty                       // quantity
                    ))
                    .Where(line => includeZeroRows || line.Amount > 0);

                // With no split, both key parts are null and every instalment merges into one row.
                // That row takes its description, due date and quantity from the first element and
                // sums the money columns. Groups are ordered by due date, then smallest GroupNo,
                // then smallest DisplayOrder.
                e.TableData = lines.ToList();
            };

            // Description, quantity or unit-price columns force a per-item split, because those
            // values belong to a single item. A due column forces a per-date split.
            offerFees.TableGenerating += (o, e) =>
            {
                // if the user doesn't want item details or due dates, the splits can just be ignored
                var options = new List<DynamicTableOption>();
                if (e.FieldNames.Contains("DUE") || e.FieldNames.Contains("DUEDATE")) options.Add(splitByDueDateOption);
                if (e.FieldNames.Contains("DESCRIPTION") || e.FieldNames.Contains("DESC") || e.FieldNames.Contains("FEE") || e.FieldNames.Contains("FEENAME") || e.FieldNames.Contains("NAME")
                    || e.FieldNames.Contains("QTY") || e.FieldNames.Contains("QUANTITY")
                    || e.FieldNames.Contains("UNITPRICE") || e.FieldNames.Contains("UNIT") || e.FieldNames.Contains("RATE") || e.FieldNames.Contains("UNITRATE"))
                {
                    options.Add(splitByItemOption);
                }
                // SetOptions is called only when some split is needed, leaving other templates'
                // options as they were.
                if (options.Any()) offerFees.SetOptions(options, false);
            };

            offerFees.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // The name is matched exactly as passed here, without upper-casing.
                switch(e.FieldName)
                {
                    case "FEE":
                    case "FEENAME":
                    case "DESC":
                    case "DESCRIPTION":
                    // The description is that of the group's first item, which with a per-item
                    // split is the only item.
                    case "NAME":                        e.FieldGetter = row => row.Description; break;
                    case "DUE":
                    case "DUEDATE":                     e.FieldGetter = row => row.DueDate.ToShortDateString(); break;
                    case "DUEA":
                    case "DUEDATEA":                    e.FieldGetter = row => DateTimeFormats.FormatA(row.DueDate); break;
                    case "DUEB":
                    case "DUEDATEB":                    e.FieldGetter = row => DateTimeFormats.FormatB(row.DueDate); break;
                    case "DUEC":
                    case "DUEDATEC":                    e.FieldGetter = row => DateTimeFormats.FormatC(row.DueDate); break;
                    case "DUED":
                    case "DUEDATED":                    e.FieldGetter = row => DateTimeFormats.FormatD(row.DueDate); break;
                    case "DUEE":
                    case "DUEDATEE":                    e.FieldGetter = row => DateTimeFormats.FormatE(row.DueDate); break;
                    case "DUEF":
                    case "DUEDATEF":                    e.FieldGetter = row => DateTimeFormats.FormatF(row.DueDate); break;
                    case "DUEG":
                    case "DUEDATEG":                    e.FieldGetter = row => DateTimeFormats.FormatG(row.DueDate); break;
                    case "DUEH":
                    case "DUEDATEH":                    e.FieldGetter = row => DateTimeFormats.FormatH(row.DueDate); break;
                    case "DUEI":
                    case "DUEDATEI":                    e.FieldGetter = row => DateTimeFormats.FormatI(row.DueDate); break;
                    case "DUEJ":
                    case "DUEDATEJ":                    e.FieldGetter = row => DateTimeFormats.FormatJ(row.DueDate); break;
                    case "DUEK":
                    case "DUEDATEK":                    e.FieldGetter = row => DateTimeFormats.FormatK(row.DueDate); break;
                    case "AMOUNT":
                    case "AMT":                         e.FieldGetter = row => row.Amount.ToString("c"); break;
                    case "COMMISSION":
                    case "COMM":
                    case "COMMISSION_AMOUNT":
                    case "COMM_AMOUNT":
                    case "COMMAMOUNT":
                    case "AGENTFEE":                    e.FieldGetter = row => row.Commission.ToString("c"); break;
                    case "DISC":
                    case "DISCOUNT":
                    case "DISCOUNT_AMOUNT":
                    // Discount is the sum of the per-instalment shares worked out in the loader.
                    case "DISCOUNTAMOUNT":              e.FieldGetter = row => row.Discount.ToString("c"); break;
                    case "NET":
                    case "NETT":
                    case "NETAMOUNT":
                    case "NETTAMOUNT":
                    case "NET_AMOUNT":
                    // NET is the amount less commission. For example, 1000 with commission 150
                    // prints 850.
                    case "NETT_AMOUNT":                 e.FieldGetter = row => (row.Amount - row.Commission).ToString("c"); break;
                    case "TAX":
                    case "GST":
                    case "HST":
                    case "PST":
                    case "VAT":
                    // All tax aliases read the same summed TAX_AMOUNT.
                    case "SALESTAX":                    e.FieldGetter = row => row.Tax.ToString("c"); break;
                    case "QTY":
                    case "QUANTITY":                    e.FieldGetter = row => row.Qty.ToString(CultureInfo.CurrentCulture); break;
                    case "RATE":
                    case "UNITPRICE":
                    case "UNITRATE":
                    // Divides the summed amount by Qty, where Qty comes from the group's first
                    // element rather than being summed.
                    case "UNIT":                        e.FieldGetter = row => (row.Amount / row.Qty).ToUnroundedCurrencyString(); break;
                }
            };
            Add("OFFERFEES", offerFees);
        }

        /// <summary>
        /// A bookmark dictionary filling the family member bookmarks.
        /// </summary>
        /// <param name="familyNo">the family being queried</param>
        /// <returns></returns>
        public static DynamicTableBookmarks FamilyBookmarksWithDynamicTable(int familyNo)
        {
            var bookmarks = new DynamicTableBookmarks();
            // ProviderMemberTable reads no instance state. The family number is captured in its
            // load handler.
            bookmarks.Add("FAMILY_MEMBERS", bookmarks.ProviderMemberTable(familyNo));
            return bookmarks;
        }
        
        /// <summary>
        /// Builds FAMILY_MEMBERS by querying the family's members on every load, ordered by member
        /// number, with nothing cached.
        /// </summary>
        private IDynamicTable ProviderMemberTable(int familyNo)
        {
            var table = new DynamicTable<ProviderMemberTableRow>();
            
            table.LoadTableData += (o, e) =>
                {
                    
                    const string query = @"
                    SELECT FAM_MEMBER_NO, FAMILY_NO, NAME, FAM_POSITION, COMMENT, EMAIL, PHONE
                    FROM dbo.FAMILY_MEMBERS
                    WHERE FAMILY_NO = @FamilyNo
                    ORDER BY FAM_MEMBER_NO";
                    
                    var result = new List<ProviderMemberTableRow>();
                    
                    using (var db = new StarsDB(true))
                    using (var cmd = db.NewCommand(query))
                    {
                        // The family number is bound as a parameter rather than inserted into the
                        // query text.
                        cmd.Parameters.AddWithValue("@FamilyNo", familyNo);

                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Null text columns become empty strings, so the getters below
                                // never return null for them. The two numbers are read as non-null
                                // integers.
                                result.Add(new ProviderMemberTableRow
                                    {
                                        FamMemberNo = reader.GetInt32(0),
                                        FamilyNo = reader.GetInt32(1),
                                        Name = reader.IsDBNull(2) ? "": reader.GetString(2),
                                        Position = reader.IsDBNull(3) ? "": reader.GetString(3),
                                        Comment = reader.IsDBNull(4) ? "": reader.GetString(4),
                                        Email = reader.IsDBNull(5) ? "": reader.GetString(5),
                                        Phone = reader.IsDBNull(6) ? "": reader.GetString(6),
                                    });
                            }
                        }
                    }
                    
                    e.TableData = result;
                };
            
            table.DynamicTableFieldGetterNeeded += (o, e) => 
                {
                    // The field name is upper-cased with the invariant culture before matching, as
                    // in the holiday table.
                    switch (e.FieldName.ToUpperInvariant())
                    {
                        case "NAME":
                        case "MEMBERNAME":
                        case "MEMBER_NAME":
                        case "FULLNAME":
                            e.FieldGetter = row => row.Name;
                            break;
                        case "POSITION":
                        case "FAM_POSITION":
                        case "FAMPOSITION":
                        case "ROLE":
                        case "TITLE":
                            e.FieldGetter = row => row.Position;
                            break;
                        case "COMMENT":
                        case "COMMENTS":
                        case "NOTES":
                        case "NOTE":
                        case "DESCRIPTION":
                        case "DESC":
                            e.FieldGetter = row => row.Comment;
                            break;
                        case "EMAIL":
                        case "MAIL":
                        case "E_MAIL":
                        case "EMAILADDRESS":
                        case "EMAIL_ADDRESS":
                            e.FieldGetter = row => row.Email;
                            break;
                        case "PHONE":
                        case "PH":
                        case "TEL":
                        case "TELEPHONE":
                        case "MOBILE":
                        case "CELL":
                        case "CONTACT":
                        case "PHONENUMBER":
                        case "PHONE_NUMBER":
                            e.FieldGetter = row => row.Phone;
                            break;
                        case "FAM_MEMBER_NO":
                        case "FAMMEMBERNO":
                        case "MEMBERID":
                        case "MEMBER_ID":
                        case "ID":
                            // Member and family numbers are formatted with the current culture.
                            e.FieldGetter = row => row.FamMemberNo.ToString(CultureInfo.CurrentCulture);
                            break;
                        case "FAMILY_NO":
                        case "FAMILYNO":
                        case "PROVIDER_NO":
                        case "PROVIDERNO":
                            e.FieldGetter = row => row.FamilyNo.ToString(CultureInfo.CurrentCulture);
                            break;
                    }
                };
            return table;
        }
    }
}
