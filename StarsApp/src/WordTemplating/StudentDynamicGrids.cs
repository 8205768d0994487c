/*
 * Builds per-student tables for the document template system. Each Create method takes a student
 * number, sets up a DynamicTable of its own row class with two event handlers, and returns it
 * without touching the database. The LoadTableData handler opens its own StarsDB connection, runs
 * a query for that student, applies the option flags it reads at that moment, and hands back a
 * list of rows in query order. The DynamicTableFieldGetterNeeded handler upper-cases a template
 * field name and maps it and its aliases to a lambda that turns one row into text. The option
 * objects are static and shared by all grids, while each selection set is captured separately for
 * the grid it was built for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// Provides ready-made <see cref="IDynamicTable"/> instances for common student-related
    /// grids used by the document generation template system.
    /// Each grid implements its own data loading and field-value lookup logic,
    /// so that template fields such as <c>&lt;&lt;EnrollmentGrid.COURSENAME&gt;&gt;</c>
    /// can be resolved against rows of live StarsDB data.
    /// </summary>
    internal static class StudentDynamicGrids
    {
        /// <summary>
        /// Optional filters that can be toggled on an instance of <see cref="IDynamicTable"/>
        /// by the template author. All filters apply within the context of the student whose
        /// data is being merged into the document.
        /// </summary>
        private static readonly DynamicTableOption ActiveOnlyOption = new DynamicTableOption(
            "ACTIVEONLY",
            "ACTIVE",
            "CURRENT",
            "CURRENTONLY");

        /// <summary>
        /// A shared instance registered on the enrollment, accommodation, transfer, visa, COE and
        /// classes grids. No load handler here tests it directly. When neither ACTIVEONLY nor
        /// SELECTEDONLY is set, the loops keep every row the query returns.
        /// </summary>
        private static readonly DynamicTableOption AllOption = new DynamicTableOption(
            "ALL",
            "INCLUDEALL",
            "SHOWALL");

        /// <summary>
        /// Only the three grids that take a caller-supplied list of record numbers register this
        /// option: enrollments, accommodation and transfers. The visa, COE, classes, results and
        /// documents grids cannot be narrowed by selection.
        /// </summary>
        private static readonly DynamicTableOption SelectedOnlyOption = new DynamicTableOption(
            "SELECTEDONLY",
            "SELECTED",
            "SELECTION");

        // ---------------------------------------------------------------
        // Enrollment grid row POCO
        // ---------------------------------------------------------------

        /// <summary>
        /// Represents a single enrollment row (course) for a student, pre-loaded from StarsDB.
        /// </summary>
        internal class EnrollmentGridRow
        {
            /// <summary>
            /// Primary key from ENROL_NO. The load loop checks it against the selection set when
            /// SELECTEDONLY is on; no template field exposes it.
            /// </summary>
            public int EnrolNo { get; set; }
            /// <summary>
            /// Read without a null check. The INNER JOIN to CRSE_TYPE means every returned
            /// enrollment has a course row behind it.
            /// </summary>
            public string CourseName { get; set; }
            /// <summary>
            /// Null when CRSE_CODE is NULL, because the reader maps DBNull to null for this column.
            /// </summary>
            public string CourseCode { get; set; }
            /// <summary>
            /// Non-nullable, so the load loop calls GetDateTime on STR_DATE directly. The query is
            /// expected to return a value for every enrollment.
            /// </summary>
            public DateTime StartDate { get; set; }
            /// <summary>
            /// Read the same way as StartDate from END_DATE, with no DBNull guard.
            /// </summary>
            public DateTime EndDate { get; set; }
            /// <summary>
            /// Raw STATUS_NO value. The active-only filter compares it numerically, and the STATUS
            /// field turns it into an EnrolmentStatus name only when the field is rendered.
            /// </summary>
            public short StatusNo { get; set; }
            /// <summary>
            /// Nullable because PERIOD_LENGTH may be NULL. The WEEKS field then renders null rather
            /// than zero.
            /// </summary>
            public int? Weeks { get; set; }
            public string Notes { get; set; }
            /// <summary>
            /// Null both when the enrollment has no LEVEL_NO match and when LEVEL_NAME is NULL,
            /// since LEVELS is LEFT JOINed.
            /// </summary>
            public string LevelName { get; set; }
        }

        /// <summary>
        /// Creates a dynamic grid of the student's enrollments (courses).
        /// Available fields (case-insensitive aliases in parentheses):
        /// COURSENAME (COURSE, NAME), COURSECODE (CODE),
        /// STARTDATE (START, FROM, FROMDATE) A-E,
        /// ENDDATE (END, TO, TODATE) A-E,
        /// STATUS, WEEKS (DURATION, LENGTH), NOTES, LEVEL (LEVELNAME).
        /// Options: ACTIVEONLY, ALL, SELECTEDONLY.
        /// </summary>
        public static IDynamicTable CreateEnrollmentsGrid(
            int studentNo,
            IEnumerable<int> selectedEnrolNos)
        {
            // The caller's numbers are copied into a HashSet once, when the grid is created. Later
            // changes to the caller's sequence have no effect, duplicates collapse, and each
            // per-row lookup is constant time. A null argument becomes an empty set, so
            // SELECTEDONLY with no selection loads zero rows.
            var selectedSet = selectedEnrolNos != null
                ? new HashSet<int>(selectedEnrolNos)
                : new HashSet<int>();

            // The filters are applied while reading rows inside LoadTableData, not in the field
            // getters. Rows already loaded therefore reflect the options in force at load time,
            // which is why ReloadDataOnOptionsChanged is turned on.
            var table = new DynamicTable<EnrollmentGridRow>(
                ActiveOnlyOption, AllOption, SelectedOnlyOption)
            {
                ReloadDataOnOptionsChanged = true
            };

            // The handler closes over table, studentNo and selectedSet. Each call builds a fresh
            // list, so a repeated load replaces the earlier rows instead of adding to them.
            table.LoadTableData += (o, e) =>
            {
                // Both flags are read at the start of every load, so a reload picks up whatever
                // options are set at that point.
                bool activeOnly = table.IsOptionSet(ActiveOnlyOption);
                bool selectedOnly = table.IsOptionSet(SelectedOnlyOption);
                var rows = new List<EnrollmentGridRow>();

                // A new StarsDB is created per load. The nested using blocks dispose the reader,
                // the command and the connection in reverse order, even if a read throws partway
                // through.
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(@"
                    SELECT e.ENROL_NO, c.CRSE_NAME, e.STR_DATE, e.END_DATE, e.STATUS_NO,
                           e.PERIOD_LENGTH, e.NOTES, c.CRSE_CODE, l.LEVEL_NAME
                    FROM ENROL e
                    JOIN CRSE_TYPE c ON e.CRSE_NO = c.CRSE_NO
                    LEFT JOIN LEVELS l ON e.LEVEL_NO = l.LEVEL_NO
                    WHERE e.STUD_NO = @StudentNo AND e.DELETE_DATE IS NULL
                    ORDER BY e.STR_DATE DESC"))
                {
                    // The student number goes in as a parameter rather than being spliced into the
                    // SQL text. AddWithValue infers the SQL type from the int argument.
                    cmd.Parameters.AddWithValue("StudentNo", studentNo);
                    // Rows arrive ordered by STR_DATE descending and are appended in read order,
                    // so the grid lists the most recently started enrollment first.
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The selection test runs before any other column is read, so skipped
                            // rows cost only the key read. With selection {5, 9}, a row with
                            // ENROL_NO 7 is dropped at this point.
                            int enrolNo = reader.GetInt32(0);
                            if (selectedOnly && !selectedSet.Contains(enrolNo))
                                continue;

                            // STATUS_NO must come back as a 16-bit integer, because
                            // SqlDataReader.GetInt16 does not convert other column types. The
                            // value is read before the row object exists because the active-only
                            // test needs it.
                            short statusNo = reader.GetInt16(4);
                            // Skip rows with status 40 when active-only is set.
                            if (activeOnly && statusNo == 40) continue;

                            // Columns 1 to 3 are read without IsDBNull checks. Columns 5 to 8 turn
                            // DBNull into null, so optional data never throws here.
                            rows.Add(new EnrollmentGridRow
                            {
                                EnrolNo = enrolNo,
                                CourseName = reader.GetString(1),
                                StartDate = reader.GetDateTime(2),
                                EndDate = reader.GetDateTime(3),
                                StatusNo = statusNo,
                                Weeks = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5),
                                Notes = reader.IsDBNull(6) ? null : reader.GetString(6),
                                CourseCode = reader.IsDBNull(7) ? null : reader.GetString(7),
                                LevelName = reader.IsDBNull(8) ? null : reader.GetString(8)
                            });
                        }
                    }
                }

                // An empty list, not null, is handed back when the student has no enrollments or
                // every row was filtered out.
                e.TableData = rows;
            };

            // Called once per distinct field name the template uses. The lambda assigned is typed
            // to EnrollmentGridRow, so it must match the row type the table was built with.
            table.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // ToUpperInvariant folds case without depending on the current culture, so a field
                // written as startDateB matches STARTDATEB. A name not listed falls out of the
                // switch and leaves e.FieldGetter as it was.
                switch (e.FieldName.ToUpperInvariant())
                {
                    // COURSE and NAME are aliases for the course name. Other grids give NAME a
                    // different meaning, because each grid resolves its own field names.
                    case "COURSENAME":
                    case "COURSE":
                    case "NAME":
                        e.FieldGetter = (EnrollmentGridRow r) => r.CourseName;
                        break;
                    case "COURSECODE":
                    case "CODE":
                        e.FieldGetter = (EnrollmentGridRow r) => r.CourseCode;
                        break;
                    case "STARTDATE":
                    case "START":
                    case "FROM":
                    case "FROMDATE":
                        // ToShortDateString formats with the current culture's short date pattern,
                        // so the output depends on the machine running the merge.
                        e.FieldGetter = (EnrollmentGridRow r) => r.StartDate.ToShortDateString();
                        break;
                    // The letter suffixes A to E select the matching DateTimeFormats method on the
                    // start date. FormatA is the only one that takes a second argument, here
                    // false.
                    case "STARTDATEA":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatA(r.StartDate, false);
                        break;
                    case "STARTDATEB":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatB(r.StartDate);
                        break;
                    case "STARTDATEC":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatC(r.StartDate);
                        break;
                    case "STARTDATED":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatD(r.StartDate);
                        break;
                    case "STARTDATEE":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatE(r.StartDate);
                        break;
                    // The END, TO and TODATE aliases and the lettered variants mirror the
                    // start-date cases exactly, but read EndDate.
                    case "ENDDATE":
                    case "END":
                    case "TO":
                    case "TODATE":
                        e.FieldGetter = (EnrollmentGridRow r) => r.EndDate.ToShortDateString();
                        break;
                    case "ENDDATEA":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatA(r.EndDate, false);
                        break;
                    case "ENDDATEB":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatB(r.EndDate);
                        break;
                    case "ENDDATEC":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatC(r.EndDate);
                        break;
                    case "ENDDATED":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatD(r.EndDate);
                        break;
                    case "ENDDATEE":
                        e.FieldGetter = (EnrollmentGridRow r) => DateTimeFormats.FormatE(r.EndDate);
                        break;
                    // The status number is cast to EnrolmentStatus and printed by name.
                    // Enum.ToString prints a number with no named member as its digits, so an
                    // unlisted status still renders, for example as 99.
                    case "STATUS":
                        e.FieldGetter = (EnrollmentGridRow r) =>
                        {
                            try
                            {
                                return ((EnrolmentStatus)r.StatusNo).ToString();
                            }
                            catch
                            {
                                return r.StatusNo.ToString();
                            }
                        };
                        break;
                    // WEEKS, DURATION and LENGTH all read the same Weeks value.
                    case "WEEKS":
                    case "DURATION":
                    case "LENGTH":
                        // The null-conditional call yields null when PERIOD_LENGTH was NULL.
                        // Otherwise, for example, 12 becomes "12".
                        e.FieldGetter = (EnrollmentGridRow r) => r.Weeks?.ToString();
                        break;
                    case "NOTES":
                        e.FieldGetter = (EnrollmentGridRow r) => r.Notes;
                        break;
                    case "LEVEL":
                    case "LEVELNAME":
                        e.FieldGetter = (EnrollmentGridRow r) => r.LevelName;
                        break;
                }
            };

            // Nothing has been queried yet. The SQL above runs only when the table raises
            // LoadTableData.
            return table;
        }

        // ---------------------------------------------------------------
        // Accommodation grid row POCO
        // ---------------------------------------------------------------

        /// <summary>Homestay statuses as the accommodation grid names them.</summary>
        internal enum AccommStatus : short
        {
            /// <summary>
            /// Each member takes its number from HomestayStatus. That keeps the values equal to the
            /// stored STATUS_NO, so the STATUS getter can compare them directly while printing this
            /// grid's own labels.
            /// </summary>
            Processing = (short)HomestayStatus.NotPlaced,
            Completed = (short)HomestayStatus.Placed,
            Cancelled = (short)HomestayStatus.Cancelled
        }

        /// <summary>
        /// Represents a single accommodation (homestay) row for a student, pre-loaded from StarsDB.
        /// </summary>
        internal class AccommodationGridRow
        {
            /// <summary>
            /// Primary key from HOMESTAY_NO. It is checked against the selection set and is not
            /// exposed as a field.
            /// </summary>
            public int HomestayNo { get; set; }
            /// <summary>
            /// Null when the homestay has no matching FAMILY row, because FAMILY is LEFT JOINed.
            /// The same holds for FirstNames and the contact and address properties below.
            /// </summary>
            public string FamilyName { get; set; }
            public string FirstNames { get; set; }
            /// <summary>
            /// FromDate and ToDate are non-nullable and are read without DBNull guards.
            /// </summary>
            public DateTime FromDate { get; set; }
            public DateTime ToDate { get; set; }
            /// <summary>
            /// Raw STATUS_NO. The STATUS field maps three values to Processing, Completed and
            /// Cancelled and prints any other value as digits.
            /// </summary>
            public short StatusNo { get; set; }
            /// <summary>
            /// Comes from FAMILY_BEDS through a LEFT JOIN on FAM_BED_NO, so it is null when no bed
            /// is linked.
            /// </summary>
            public string BedDesc { get; set; }
            public string Notes { get; set; }
            public string Phone { get; set; }
            public string Email { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Suburb { get; set; }
            public string State { get; set; }
            public string Postcode { get; set; }
        }

        /// <summary>
        /// Creates a dynamic grid of the student's accommodation (homestay) records.
        /// Available fields: FAMILYNAME (FAMILY, SURNAME), FIRSTNAMES (FIRSTNAME),
        /// NAME (FULLNAME, PROVIDERNAME), FROMDATE (FROM, START, STARTDATE) A-C,
        /// TODATE (TO, END, ENDDATE) A-C, STATUS, BED (BEDDESC, ROOM),
        /// NOTES, PHONE (PH, TEL), EMAIL, ADDRESS1, ADDRESS2, SUBURB,
        /// STATE, POSTCODE, ADDRESS (FULLADDRESS).
        /// Options: ACTIVEONLY, ALL, SELECTEDONLY.
        /// </summary>
        public static IDynamicTable CreateAccommodationGrid(
            int studentNo,
            IEnumerable<int> selectedHomestayNos)
        {
            // Same rule as the enrollment grid. The set is copied once at creation, and a null
            // argument becomes an empty set, so SELECTEDONLY then yields no rows.
            var selectedSet = selectedHomestayNos != null
                ? new HashSet<int>(selectedHomestayNos)
                : new HashSet<int>();

            // The same three options as the enrollment grid. Reloading on option change matters
            // because both filters run during the load.
            var table = new DynamicTable<AccommodationGridRow>(
                ActiveOnlyOption, AllOption, SelectedOnlyOption)
            {
                ReloadDataOnOptionsChanged = true
            };

            // Each load builds a fresh list from the current flags, the student number and the
            // selection set captured above.
            table.LoadTableData += (o, e) =>
            {
                bool activeOnly = table.IsOptionSet(ActiveOnlyOption);
                bool selectedOnly = table.IsOptionSet(SelectedOnlyOption);
                var rows = new List<AccommodationGridRow>();

                // Both joins are LEFT joins, so a homestay without a family or bed record still
                // appears, with those fields null. Soft-deleted homestays, those with a
                // DELETE_DATE, are excluded, and the newest FROM_DATE comes first.
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(@"
                    SELECT H.HOMESTAY_NO, F.FAMILY_NAME, F.FIRST_NAMES, H.FROM_DATE, H.TO_DATE,
                           H.STATUS_NO, FB.BED_DESC, H.NOTES, F.PHONE, F.EMAIL, F.ADDRESS1,
                           F.ADDRESS2, F.SUBURB, F.STATE, F.POSTCODE
                    FROM HOMESTAY H
                    LEFT JOIN FAMILY F ON H.FAMILY_NO = F.FAMILY_NO
                    LEFT JOIN FAMILY_BEDS FB ON H.FAM_BED_NO = FB.FAM_BED_NO
                    WHERE H.STUD_NO = @StudentNo AND H.DELETE_DATE IS NULL
                    ORDER BY H.FROM_DATE DESC"))
                {
                    // The student number is bound as a parameter, as in the other grids.
                    cmd.Parameters.AddWithValue("StudentNo", studentNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The key is read first so unselected homestays are skipped before
                            // anything else is read.
                            int homestayNo = reader.GetInt32(0);
                            if (selectedOnly && !selectedSet.Contains(homestayNo))
                                continue;

                            // STATUS_NO is at ordinal 5 in this query, and GetInt16 requires a
                            // 16-bit column.
                            short statusNo = reader.GetInt16(5);
                            // Skip rows with status 40 when active-only is set.
                            if (activeOnly && statusNo == 40) continue;

                            // Every column except the key, the two dates and the status goes
                            // through an IsDBNull guard, because the LEFT JOINs can leave them
                            // empty.
                            rows.Add(new AccommodationGridRow
                            {
                                HomestayNo = homestayNo,
                                FamilyName = reader.IsDBNull(1) ? null : reader.GetString(1),
                                FirstNames = reader.IsDBNull(2) ? null : reader.GetString(2),
                                FromDate = reader.GetDateTime(3),
                                ToDate = reader.GetDateTime(4),
                                StatusNo = statusNo,
                                BedDesc = reader.IsDBNull(6) ? null : reader.GetString(6),
                                Notes = reader.IsDBNull(7) ? null : reader.GetString(7),
                                Phone = reader.IsDBNull(8) ? null : reader.GetString(8),
                                Email = reader.IsDBNull(9) ? null : reader.GetString(9),
                                Address1 = reader.IsDBNull(10) ? null : reader.GetString(10),
                                Address2 = reader.IsDBNull(11) ? null : reader.GetString(11),
                                Suburb = reader.IsDBNull(12) ? null : reader.GetString(12),
                                State = reader.IsDBNull(13) ? null : reader.GetString(13),
                                Postcode = reader.IsDBNull(14) ? null : reader.GetString(14)
                            });
                        }
                    }
                }

                // An empty list is returned when nothing matched.
                e.TableData = rows;
            };

            table.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // Upper-cased once with invariant rules, so field names are matched
                // case-insensitively.
                switch (e.FieldName.ToUpperInvariant())
                {
                    // LASTNAME is accepted as well as the aliases listed in the summary above.
                    case "FAMILYNAME":
                    case "FAMILY":
                    case "SURNAME":
                    case "LASTNAME":
                        e.FieldGetter = (AccommodationGridRow r) => r.FamilyName;
                        break;
                    case "FIRSTNAMES":
                    case "FIRSTNAME":
                    case "FIRST":
                        e.FieldGetter = (AccommodationGridRow r) => r.FirstNames;
                        break;
                    case "NAME":
                    case "FULLNAME":
                    case "PROVIDERNAME":
                        // The full name is built by Util.FormatName from the first names and the
                        // family name, with null passed as the middle argument.
                        e.FieldGetter = (AccommodationGridRow r) =>
                            Util.FormatName(r.FirstNames, null, r.FamilyName);
                        break;
                    // Both FROM… and START… spellings land here. The lettered variants A to C
                    // below also accept either prefix, so ENDDATEA and TODATEA both resolve.
                    case "FROMDATE":
                    case "FROM":
                    case "START":
                    case "STARTDATE":
                        e.FieldGetter = (AccommodationGridRow r) => r.FromDate.ToShortDateString();
                        break;
                    case "FROMDATEA":
                    case "STARTDATEA":
                        e.FieldGetter = (AccommodationGridRow r) => DateTimeFormats.FormatA(r.FromDate, false);
                        break;
                    case "FROMDATEB":
                    case "STARTDATEB":
                        e.FieldGetter = (AccommodationGridRow r) => DateTimeFormats.FormatB(r.FromDate);
                        break;
                    case "FROMDATEC":
                    case "STARTDATEC":
                        e.FieldGetter = (AccommodationGridRow r) => DateTimeFormats.FormatC(r.FromDate);
                        break;
                    // The TO, END and ENDDATE aliases read ToDate and match the From cases one for
                    // one.
                    case "TODATE":
                    case "TO":
                    case "END":
                    case "ENDDATE":
                        e.FieldGetter = (AccommodationGridRow r) => r.ToDate.ToShortDateString();
                        break;
                    case "TODATEA":
                    case "ENDDATEA":
                        e.FieldGetter = (AccommodationGridRow r) => DateTimeFormats.FormatA(r.ToDate, false);
                        break;
                    case "TODATEB":
                    case "ENDDATEB":
                        e.FieldGetter = (AccommodationGridRow r) => DateTimeFormats.FormatB(r.ToDate);
                        break;
                    case "TODATEC":
                    case "ENDDATEC":
                        e.FieldGetter = (AccommodationGridRow r) => DateTimeFormats.FormatC(r.ToDate);
                        break;
                    // The switch compares the raw number with each AccommStatus value. A status
                    // equal to HomestayStatus.Placed prints "Completed", and an unlisted value
                    // such as 7 prints "7".
                    case "STATUS":
                        e.FieldGetter = (AccommodationGridRow r) =>
                        {
                            switch (r.StatusNo)
                            {
                                case (short)AccommStatus.Processing: return "Processing";
                                case (short)AccommStatus.Completed: return "Completed";
                                case (short)AccommStatus.Cancelled: return "Cancelled";
                                default: return r.StatusNo.ToString();
                            }
                        };
                        break;
                    // BED, BEDDESC and ROOM all return the FAMILY_BEDS description, which is null
                    // when no bed was joined.
                    case "BED":
                    case "BEDDESC":
                    case "ROOM":
                        e.FieldGetter = (AccommodationGridRow r) => r.BedDesc;
                        break;
                    case "NOTES":
                        e.FieldGetter = (AccommodationGridRow r) => r.Notes;
                        break;
                    // The contact and address fields that follow return the family's columns
                    // unchanged, with null wherever the LEFT JOIN found nothing.
                    case "PHONE":
                    case "PH":
                    case "TEL":
                        e.FieldGetter = (AccommodationGridRow r) => r.Phone;
                        break;
                    case "EMAIL":
                        e.FieldGetter = (AccommodationGridRow r) => r.Email;
                        break;
                    // ADDR1 and LINE1, and ADDR2 and LINE2 below, are extra aliases for the two
                    // street lines.
                    case "ADDRESS1":
                    case "ADDR1":
                    case "LINE1":
                        e.FieldGetter = (AccommodationGridRow r) => r.Address1;
                        break;
                    case "ADDRESS2":
                    case "ADDR2":
                    case "LINE2":
                        e.FieldGetter = (AccommodationGridRow r) => r.Address2;
                        break;
                    case "SUBURB":
                    case "CITY":
                        e.FieldGetter = (AccommodationGridRow r) => r.Suburb;
                        break;
                    case "STATE":
                        e.FieldGetter = (AccommodationGridRow r) => r.State;
                        break;
                    // PCODE and ZIP are also accepted for the postcode.
                    case "POSTCODE":
                    case "PCODE":
                    case "ZIP":
                        e.FieldGetter = (AccommodationGridRow r) => r.Postcode;
                        break;
                    // Combines the five address parts through FormatFullAddress, which drops empty
                    // parts and puts suburb, state and postcode on one line.
                    case "ADDRESS":
                    case "FULLADDRESS":
                        e.FieldGetter = (AccommodationGridRow r) =>
                            FormatFullAddress(r.Address1, r.Address2, r.Suburb, r.State, r.Postcode);
                        break;
                }
            };

            // The table is returned with no data loaded, as for the other grids.
            return table;
        }

        // ---------------------------------------------------------------
        // Airport Transfer grid row POCO
        // ---------------------------------------------------------------

        /// <summary>
        /// Represents a single airport transfer (pick-up / drop-off) row, pre-loaded from StarsDB.
        /// </summary>
        internal class TransferGridRow
        {
            /// <summary>
            /// Primary key from APU_NO. It is the number matched against selectedAirportNos.
            /// </summary>
            public int ApuNo { get; set; }
            /// <summary>
            /// Holds both date and time. The DATE fields show only the date part, while TIME and
            /// DATETIME use the clock time.
            /// </summary>
            public DateTime ApuDate { get; set; }
            public string Flight { get; set; }
            public string PickupBy { get; set; }
            /// <summary>
            /// PickupFrom and PickupTo are plain text from PU_FROM and PU_TO, and are null when
            /// those columns are NULL.
            /// </summary>
            public string PickupFrom { get; set; }
            public string PickupTo { get; set; }
            /// <summary>
            /// Raw STATUS_NO. The STATUS field prints it as an AirportStatus name.
            /// </summary>
            public short StatusNo { get; set; }
            public string Notes { get; set; }
        }

        /// <summary>
        /// Creates a dynamic grid of the student's airport transfers.
        /// Available fields: DATE (APUDATE, TRANSFERDATE) A-C, TIME, DATETIME,
        /// FLIGHT (FLIGHTNO, FLIGHTNUMBER), PICKUPBY (PUBY, BY, DRIVER),
        /// PICKUPFROM (FROM, PUFROM, ORIGIN), PICKUPTO (TO, PUTO, DESTINATION),
        /// STATUS, NOTES.
        /// Options: ACTIVEONLY, ALL, SELECTEDONLY.
        /// </summary>
        public static IDynamicTable CreateTransfersGrid(
            int studentNo,
            IEnumerable<int> selectedAirportNos)
        {
            // The selection is copied once into a set, and null becomes empty, as in the other
            // selectable grids.
            var selectedSet = selectedAirportNos != null
                ? new HashSet<int>(selectedAirportNos)
                : new HashSet<int>();

            // Registers the same three options and reloads on change, because the filtering
            // happens during the load.
            var table = new DynamicTable<TransferGridRow>(
                ActiveOnlyOption, AllOption, SelectedOnlyOption)
            {
                ReloadDataOnOptionsChanged = true
            };

            // Each load reads the current flags and rebuilds the list from scratch.
            table.LoadTableData += (o, e) =>
            {
                bool activeOnly = table.IsOptionSet(ActiveOnlyOption);
                bool selectedOnly = table.IsOptionSet(SelectedOnlyOption);
                var rows = new List<TransferGridRow>();

                // Reads every AIRPORT row for the student. Unlike most queries here, this one has
                // no DELETE_DATE filter. Rows are sorted newest transfer first.
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(@"
                    SELECT A.APU_NO, A.APU_DATE, A.FLIGHT, A.PU_BY, A.PU_FROM, A.PU_TO,
                           A.STATUS_NO, A.NOTES
                    FROM AIRPORT A
                    WHERE A.STUD_NO = @StudentNo
                    ORDER BY A.APU_DATE DESC"))
                {
                    // The student number is bound as a parameter.
                    cmd.Parameters.AddWithValue("StudentNo", studentNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Unselected transfers are dropped before any other column is read.
                            int apuNo = reader.GetInt32(0);
                            if (selectedOnly && !selectedSet.Contains(apuNo))
                                continue;

                            // STATUS_NO is at ordinal 6 here, and is read as a 16-bit integer for
                            // the active-only test.
                            short statusNo = reader.GetInt16(6);
                            // Skip rows with status 40 when active-only is set.
                            if (activeOnly && statusNo == 40) continue;

                            // The date is read unguarded, while flight, pickup details and notes
                            // map DBNull to null.
                            rows.Add(new TransferGridRow
                            {
                                ApuNo = apuNo,
                                ApuDate = reader.GetDateTime(1),
                                Flight = reader.IsDBNull(2) ? null : reader.GetString(2),
                                PickupBy = reader.IsDBNull(3) ? null : reader.GetString(3),
                                PickupFrom = reader.IsDBNull(4) ? null : reader.GetString(4),
                                PickupTo = reader.IsDBNull(5) ? null : reader.GetString(5),
                                StatusNo = statusNo,
                                Notes = reader.IsDBNull(7) ? null : reader.GetString(7)
                            });
                        }
                    }
                }

                // An empty list is returned when the student has no matching transfers.
                e.TableData = rows;
            };

            table.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // Names are matched after invariant upper-casing.
                switch (e.FieldName.ToUpperInvariant())
                {
                    case "DATE":
                    case "APUDATE":
                    case "TRANSFERDATE":
                        // Shows only the date part of ApuDate, using the current culture's short
                        // date pattern.
                        e.FieldGetter = (TransferGridRow r) => r.ApuDate.ToShortDateString();
                        break;
                    // DATEA to DATEC, and their APUDATE spellings, pass ApuDate to the matching
                    // DateTimeFormats method.
                    case "DATEA":
                    case "APUDATEA":
                        e.FieldGetter = (TransferGridRow r) => DateTimeFormats.FormatA(r.ApuDate, false);
                        break;
                    case "DATEB":
                    case "APUDATEB":
                        e.FieldGetter = (TransferGridRow r) => DateTimeFormats.FormatB(r.ApuDate);
                        break;
                    case "DATEC":
                    case "APUDATEC":
                        e.FieldGetter = (TransferGridRow r) => DateTimeFormats.FormatC(r.ApuDate);
                        break;
                    // HH gives a two-digit 24-hour hour, so a 2:05 pm pickup prints as 14:05. The
                    // colon becomes the current culture's time separator.
                    case "TIME":
                        e.FieldGetter = (TransferGridRow r) => r.ApuDate.ToString("HH:mm");
                        break;
                    // The standard "g" format is the current culture's short date followed by its
                    // short time.
                    case "DATETIME":
                        e.FieldGetter = (TransferGridRow r) => r.ApuDate.ToString("g");
                        break;
                    case "FLIGHT":
                    case "FLIGHTNO":
                    case "FLIGHTNUMBER":
                        e.FieldGetter = (TransferGridRow r) => r.Flight;
                        break;
                    case "PICKUPBY":
                    case "PUBY":
                    case "BY":
                    case "DRIVER":
                        e.FieldGetter = (TransferGridRow r) => r.PickupBy;
                        break;
                    // In this grid FROM means the pickup origin, not a date as it does in the
                    // other grids.
                    case "FROM":
                    case "PICKUPFROM":
                    case "PUFROM":
                    case "ORIGIN":
                        e.FieldGetter = (TransferGridRow r) => r.PickupFrom;
                        break;
                    case "TO":
                    case "PICKUPTO":
                    case "PUTO":
                    case "DESTINATION":
                        e.FieldGetter = (TransferGridRow r) => r.PickupTo;
                        break;
                    // Printed as an AirportStatus name. A number with no named member falls back
                    // to its digits through Enum.ToString.
                    case "STATUS":
                        e.FieldGetter = (TransferGridRow r) =>
                        {
                            try
                            {
                                return ((AirportStatus)r.StatusNo).ToString();
                            }
                            catch
                            {
                                return r.StatusNo.ToString();
                            }
                        };
                        break;
                    case "NOTES":
                        e.FieldGetter = (TransferGridRow r) => r.Notes;
                        break;
                }
            };

            // The table is returned unloaded.
            return table;
        }

        // ---------------------------------------------------------------
        // Visas grid row POCO
        // ---------------------------------------------------------------

        /// <summary>
        /// Represents a single customer visa row, pre-loaded from StarsDB.
        /// </summary>
        internal class VisaGridRow
        {
            /// <summary>
            /// Primary key from CUSTOMER_VISA_ID. This grid has no selection option that would use
            /// it.
            /// </summary>
            public int VisaId { get; set; }
            public string VisaCode { get; set; }
            public string VisaType { get; set; }
            /// <summary>
            /// FromDate and ToDate are nullable because the visa query guards both columns with
            /// IsDBNull.
            /// </summary>
            public DateTime? FromDate { get; set; }
            public DateTime? ToDate { get; set; }
        }

        /// <summary>
        /// Creates a dynamic grid of the student's customer visas.
        /// Available fields: CODE (VISACODE, VISA_CODE), TYPE (VISATYPE, VISA_TYPE),
        /// FROMDATE (FROM, START, STARTDATE, FROM_DATE) A-C,
        /// TODATE (TO, END, ENDDATE, EXPIRY, EXPIRYDATE, TO_DATE) A-C.
        /// Options: ACTIVEONLY (excludes expired), ALL.
        /// </summary>
        public static IDynamicTable CreateVisasGrid(int studentNo)
        {
            // Only ACTIVEONLY and ALL are registered. Visas can be narrowed by expiry but not by a
            // caller's selection.
            var table = new DynamicTable<VisaGridRow>(ActiveOnlyOption, AllOption)
            {
                ReloadDataOnOptionsChanged = true
            };

            // Reads the active flag at the start of each load and builds a fresh list.
            table.LoadTableData += (o, e) =>
            {
                bool activeOnly = table.IsOptionSet(ActiveOnlyOption);
                var rows = new List<VisaGridRow>();

                // Visas belong to the customer, so they are reached through the STUDENT row's
                // CUSTOMER_NO. A student with no linked customer, or with no visas, yields an
                // empty list. Soft-deleted visas are excluded.
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(@"
                    SELECT CV.CUSTOMER_VISA_ID, CV.VISA_CODE, CV.VISA_TYPE, CV.FROM_DATE, CV.TO_DATE
                    FROM CUSTOMER_VISA CV
                    JOIN STUDENT S ON CV.CUSTOMER_NO = S.CUSTOMER_NO
                    WHERE S.STUD_NO = @StudentNo AND CV.DELETE_DATE IS NULL
                    ORDER BY CV.FROM_DATE DESC"))
                {
                    // The student number is bound as a parameter.
                    cmd.Parameters.AddWithValue("StudentNo", studentNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Both dates are read before the row is built, because the expiry test
                            // needs ToDate.
                            DateTime? fromDate = reader.IsDBNull(3) ? (DateTime?)null : reader.GetDateTime(3);
                            // A visa with no end date is never treated as expired. The test is
                            // strict, so a visa ending yesterday is dropped and one ending today
                            // is kept. DateTime.Today is the local machine's date.
                            DateTime? toDate = reader.IsDBNull(4) ? (DateTime?)null : reader.GetDateTime(4);

                            // Filter out expired visas when active-only is set
                            if (activeOnly && toDate.HasValue && toDate.Value < DateTime.Today)
                                continue;

                            // The key, code and type are read only for rows that pass the filter.
                            rows.Add(new VisaGridRow
                            {
                                VisaId = reader.GetInt32(0),
                                VisaCode = reader.IsDBNull(1) ? null : reader.GetString(1),
                                VisaType = reader.IsDBNull(2) ? null : reader.GetString(2),
                                FromDate = fromDate,
                                ToDate = toDate
                            });
                        }
                    }
                }

                // An empty list is returned when no visas match.
                e.TableData = rows;
            };

            table.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                switch (e.FieldName.ToUpperInvariant())
                {
                    case "CODE":
                    case "VISACODE":
                    case "VISA_CODE":
                        e.FieldGetter = (VisaGridRow r) => r.VisaCode;
                        break;
                    case "TYPE":
                    case "VISATYPE":
                    case "VISA_TYPE":
                        e.FieldGetter = (VisaGridRow r) => r.VisaType;
                        break;
                    case "FROMDATE":
                    case "FROM":
                    case "START":
                    case "STARTDATE":
                    case "FROM_DATE":
                        // The null-conditional call returns null when FROM_DATE was NULL, so the
                        // field renders empty instead of throwing.
                        e.FieldGetter = (VisaGridRow r) => r.FromDate?.ToShortDateString();
                        break;
                    case "FROMDATEA":
                        // The lettered formats receive the nullable date directly, unlike the
                        // other grids, which pass a non-nullable date.
                        e.FieldGetter = (VisaGridRow r) => DateTimeFormats.FormatA(r.FromDate, false);
                        break;
                    case "FROMDATEB":
                        e.FieldGetter = (VisaGridRow r) => DateTimeFormats.FormatB(r.FromDate);
                        break;
                    case "FROMDATEC":
                        e.FieldGetter = (VisaGridRow r) => DateTimeFormats.FormatC(r.FromDate);
                        break;
                    // EXPIRY and EXPIRYDATE are aliases for the end date. Their lettered forms are
                    // listed next to TODATEA to TODATEC.
                    case "TODATE":
                    case "TO":
                    case "END":
                    case "ENDDATE":
                    case "EXPIRY":
                    case "EXPIRYDATE":
                    case "TO_DATE":
                        e.FieldGetter = (VisaGridRow r) => r.ToDate?.ToShortDateString();
                        break;
                    case "TODATEA":
                    case "EXPIRYDATEA":
                        e.FieldGetter = (VisaGridRow r) => DateTimeFormats.FormatA(r.ToDate, false);
                        break;
                    case "TODATEB":
                    case "EXPIRYDATEB":
                        e.FieldGetter = (VisaGridRow r) => DateTimeFormats.FormatB(r.ToDate);
                        break;
                    case "TODATEC":
                    case "EXPIRYDATEC":
                        e.FieldGetter = (VisaGridRow r) => DateTimeFormats.FormatC(r.ToDate);
                        break;
                }
            };

            // The table is returned unloaded.
            return table;
        }

        // ---------------------------------------------------------------
        // COE grid row POCO
        // ---------------------------------------------------------------

        /// <summary>
        /// Represents a single attendance tracking (COE) row for a student, pre-loaded from StarsDB.
        /// </summary>
        internal class CoeGridRow
        {
            /// <summary>
            /// Primary key from ATTEND_TRACKING_NO. It is not exposed as a field.
            /// </summary>
            public int AttendTrackingNo { get; set; }
            public string Code { get; set; }
            /// <summary>
            /// FromDate and ToDate are non-nullable. They are also the period passed to the
            /// attendance procedure.
            /// </summary>
            public DateTime FromDate { get; set; }
            public DateTime ToDate { get; set; }
            /// <summary>
            /// Raw STATUS_NO. The STATUS field only distinguishes 0 from every other value.
            /// </summary>
            public short StatusNo { get; set; }
            /// <summary>
            /// Both attendance values stay null until the second pass fills them, and they remain
            /// null when the procedure returns no row.
            /// </summary>
            public decimal? CurrentAttendance { get; set; }
            public decimal? OverallAttendance { get; set; }
        }

        /// <summary>
        /// Creates a dynamic grid of the student's attendance tracking records (COE).
        /// Available fields: CODE (COENO, COENUMBER, COE), FROMDATE (FROM, START, STARTDATE, FROM_DATE) A-B,
        /// TODATE (TO, END, ENDDATE, TO_DATE) A-B, STATUS,
        /// CUR_ATT (CURATT, CURRENTATTENDANCE, CURRENT),
        /// OVR_ATT (OVRATT, OVERALLATTENDANCE, OVERALL).
        /// Options: ACTIVEONLY (excludes status 40 and expired), ALL.
        /// </summary>
        public static IDynamicTable CreateCoeGrid(int studentNo)
        {
            // Only ACTIVEONLY and ALL are registered, with a reload on option change because the
            // filter runs during the load.
            var table = new DynamicTable<CoeGridRow>(ActiveOnlyOption, AllOption)
            {
                ReloadDataOnOptionsChanged = true
            };

            // Loading happens in two phases. The tracking rows are read and filtered first, and
            // only the survivors are enriched with attendance figures.
            table.LoadTableData += (o, e) =>
            {
                // Read once per load. The active filter here combines the status test with an
                // expiry test.
                bool activeOnly = table.IsOptionSet(ActiveOnlyOption);
                var rows = new List<CoeGridRow>();

                // 1. Load base tracking rows for the student
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(@"
                    SELECT ATTEND_TRACKING_NO, CODE, FROM_DATE, TO_DATE, STATUS_NO
                    FROM ATTEND_TRACKING
                    WHERE STUD_NO = @StudentNo
                    ORDER BY FROM_DATE DESC"))
                {
                    // The student number is bound as a parameter. This query has no DELETE_DATE
                    // condition.
                    cmd.Parameters.AddWithValue("StudentNo", studentNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Status and end date are read first because either can exclude the
                            // row. TO_DATE is read without a null guard, so it must hold a value.
                            short statusNo = reader.GetInt16(4);
                            DateTime toDate = reader.GetDateTime(3);

                            // Skip status 40 or expired records when active-only is set
                            if (activeOnly && (statusNo == 40 || toDate < DateTime.Today))
                                continue;

                            // The code is null-guarded. The dates and status come from the values
                            // read above or are read unguarded.
                            rows.Add(new CoeGridRow
                            {
                                AttendTrackingNo = reader.GetInt32(0),
                                Code = reader.IsDBNull(1) ? null : reader.GetString(1),
                                FromDate = reader.GetDateTime(2),
                                ToDate = toDate,
                                StatusNo = statusNo
                            });
                        }
                    }
                }

                // 2. For each row, fetch best-fit attendance percentages
                foreach (var row in rows)
                {
                    // Each remaining row gets its own connection and procedure call after the
                    // first reader has been disposed. Three rows mean three calls, and rows
                    // dropped by the active filter never reach the procedure.
                    using (var db = new StarsDB(true))
                    using (var cmd = db.NewCommand("P_GET_STUDENT_COE_BEST_FIT"))
                    {
                        // Setting StoredProcedure makes the command text the procedure name, with
                        // the parameters below bound by name.
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The student number and this row's own date range are passed, so each
                        // call asks for attendance over one tracking period.
                        cmd.Parameters.AddWithValue("STUD_NO", studentNo);
                        cmd.Parameters.AddWithValue("FROM_DATE", row.FromDate);
                        cmd.Parameters.AddWithValue("TO_DATE", row.ToDate);

                        using (var reader = cmd.ExecuteReader())
                        {
                            // Only the first result row is used. If the procedure returns no rows,
                            // both attendance values stay null.
                            if (reader.Read())
                            {
                                // Columns are located by name with GetOrdinal, so their position
                                // in the procedure's output does not matter. GetOrdinal throws if
                                // CUR_ATT or OVR_ATT is absent, and GetDecimal requires a
                                // decimal-typed column.
                                row.CurrentAttendance = reader.IsDBNull(reader.GetOrdinal("CUR_ATT")) ? (decimal?)null : reader.GetDecimal(reader.GetOrdinal("CUR_ATT"));
                                row.OverallAttendance = reader.IsDBNull(reader.GetOrdinal("OVR_ATT")) ? (decimal?)null : reader.GetDecimal(reader.GetOrdinal("OVR_ATT"));
                            }
                        }
                    }
                }

                // An empty list is returned when no tracking rows survive the filter.
                e.TableData = rows;
            };

            table.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // Names are matched after invariant upper-casing.
                switch (e.FieldName.ToUpperInvariant())
                {
                    case "CODE":
                    case "COENO":
                    case "COENUMBER":
                    case "COE":
                        e.FieldGetter = (CoeGridRow r) => r.Code;
                        break;
                    case "FROMDATE":
                    case "FROM":
                    case "START":
                    case "STARTDATE":
                    case "FROM_DATE":
                        e.FieldGetter = (CoeGridRow r) => r.FromDate.ToShortDateString();
                        break;
                    // Only A and B variants exist for the COE dates.
                    case "FROMDATEA":
                        e.FieldGetter = (CoeGridRow r) => DateTimeFormats.FormatA(r.FromDate, false);
                        break;
                    case "FROMDATEB":
                        e.FieldGetter = (CoeGridRow r) => DateTimeFormats.FormatB(r.FromDate);
                        break;
                    case "TODATE":
                    case "TO":
                    case "END":
                    case "ENDDATE":
                    case "TO_DATE":
                        e.FieldGetter = (CoeGridRow r) => r.ToDate.ToShortDateString();
                        break;
                    case "TODATEA":
                        e.FieldGetter = (CoeGridRow r) => DateTimeFormats.FormatA(r.ToDate, false);
                        break;
                    case "TODATEB":
                        e.FieldGetter = (CoeGridRow r) => DateTimeFormats.FormatB(r.ToDate);
                        break;
                    case "STATUS":
                        // Status 0 prints "Current". Every other number, including values the
                        // active filter would skip, prints "Completed".
                        e.FieldGetter = (CoeGridRow r) => r.StatusNo == 0 ? "Current" : "Completed";
                        break;
                    case "CUR_ATT":
                    case "CURATT":
                    case "CURRENTATTENDANCE":
                    case "CURRENT":
                        // The "0.0" pattern rounds to one decimal place, so 87.26 becomes 87.3
                        // followed by a percent sign. The decimal separator follows the current
                        // culture.
                        e.FieldGetter = (CoeGridRow r) => r.CurrentAttendance?.ToString("0.0") + "%";
                        break;
                    case "OVR_ATT":
                    case "OVRATT":
                    case "OVERALLATTENDANCE":
                    case "OVERALL":
                        // Formatted the same way as current attendance, from the overall figure.
                        e.FieldGetter = (CoeGridRow r) => r.OverallAttendance?.ToString("0.0") + "%";
                        break;
                }
            };

            // The table is returned unloaded.
            return table;
        }

        // ---------------------------------------------------------------
        // Results grid row POCO
        // ---------------------------------------------------------------

        /// <summary>
        /// Represents a single English result row, pre-loaded from StarsDB.
        /// </summary>
        internal class ResultGridRow
        {
            /// <summary>
            /// Primary key from ENG_RESULT_NO. No field exposes it.
            /// </summary>
            public int ResultNo { get; set; }
            public DateTime ResultDate { get; set; }
            /// <summary>
            /// Built in SQL as last name, comma, first name.
            /// </summary>
            public string Teacher { get; set; }
            public string Level { get; set; }
            public string ClassName { get; set; }
            public string Comment { get; set; }
            /// <summary>
            /// Score1 to Score8 and Overall are nullable decimals taken straight from the SCORE_n
            /// and OVERALL columns. Nothing here computes them.
            /// </summary>
            public decimal? Score1 { get; set; }
            public decimal? Score2 { get; set; }
            public decimal? Score3 { get; set; }
            public decimal? Score4 { get; set; }
            public decimal? Score5 { get; set; }
            public decimal? Score6 { get; set; }
            public decimal? Score7 { get; set; }
            public decimal? Score8 { get; set; }
            public decimal? Overall { get; set; }
        }

        /// <summary>
        /// Creates a dynamic grid of the student's English results.
        /// Available fields: DATE (RESULTDATE), DATEA-C, TEACHER,
        /// LEVEL (LEVELNAME), CLASS (CLASSNAME), COMMENT (COMMENTS, NOTES),
        /// SCORE1-SCORE8, OVERALL (TOTAL, AVERAGE).
        /// </summary>
        public static IDynamicTable CreateResultsGrid(int studentNo)
        {
            // No options are registered, so no option can filter this grid and every result for
            // the student is loaded.
            var table = new DynamicTable<ResultGridRow>();

            // Each load builds a fresh list. There are no flags to read.
            table.LoadTableData += (o, e) =>
            {
                var rows = new List<ResultGridRow>();

                // The LEFT JOINs keep results that lack a teacher, level or class. Under SQL
                // Server's default concatenation behaviour, a NULL in either name part makes
                // TEACHER NULL.
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(@"
                    SELECT ER.ENG_RESULT_NO, ER.RESULT_DATE, U.LNAME + ', ' + U.FNAME AS TEACHER,
                           L.LEVEL_NAME, C.CLASS_NAME, ER.COMMENT,
                           ER.SCORE_1, ER.SCORE_2, ER.SCORE_3, ER.SCORE_4, ER.SCORE_5,
                           ER.SCORE_6, ER.SCORE_7, ER.SCORE_8, ER.OVERALL
                    FROM ENGLISH_RESULTS ER
                    LEFT JOIN USERS U ON ER.USER_NO = U.USER_NO
                    LEFT JOIN LEVELS L ON ER.LEVEL_NO = L.LEVEL_NO
                    LEFT JOIN LANG_CLASS C ON ER.CLASS_NO = C.CLASS_NO
                    WHERE ER.STUD_NO = @StudentNo
                    ORDER BY ER.RESULT_DATE DESC"))
                {
                    // The student number is bound as a parameter. Results are listed newest first.
                    cmd.Parameters.AddWithValue("StudentNo", studentNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Only the key and the date are read unguarded. The score columns must
                            // be decimal-typed for GetDecimal to succeed.
                            rows.Add(new ResultGridRow
                            {
                                ResultNo = reader.GetInt32(0),
                                ResultDate = reader.GetDateTime(1),
                                Teacher = reader.IsDBNull(2) ? null : reader.GetString(2),
                                Level = reader.IsDBNull(3) ? null : reader.GetString(3),
                                ClassName = reader.IsDBNull(4) ? null : reader.GetString(4),
                                Comment = reader.IsDBNull(5) ? null : reader.GetString(5),
                                Score1 = reader.IsDBNull(6) ? (decimal?)null : reader.GetDecimal(6),
                                Score2 = reader.IsDBNull(7) ? (decimal?)null : reader.GetDecimal(7),
                                Score3 = reader.IsDBNull(8) ? (decimal?)null : reader.GetDecimal(8),
                                Score4 = reader.IsDBNull(9) ? (decimal?)null : reader.GetDecimal(9),
                                Score5 = reader.IsDBNull(10) ? (decimal?)null : reader.GetDecimal(10),
                                Score6 = reader.IsDBNull(11) ? (decimal?)null : reader.GetDecimal(11),
                                Score7 = reader.IsDBNull(12) ? (decimal?)null : reader.GetDecimal(12),
                                Score8 = reader.IsDBNull(13) ? (decimal?)null : reader.GetDecimal(13),
                                Overall = reader.IsDBNull(14) ? (decimal?)null : reader.GetDecimal(14)
                            });
                        }
                    }
                }

                e.TableData = rows;
            };

            table.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // Names are matched after invariant upper-casing.
                switch (e.FieldName.ToUpperInvariant())
                {
                    case "DATE":
                    case "RESULTDATE":
                        e.FieldGetter = (ResultGridRow r) => r.ResultDate.ToShortDateString();
                        break;
                    // The A to C variants pass ResultDate to the matching DateTimeFormats method.
                    case "DATEA":
                        e.FieldGetter = (ResultGridRow r) => DateTimeFormats.FormatA(r.ResultDate, false);
                        break;
                    case "DATEB":
                        e.FieldGetter = (ResultGridRow r) => DateTimeFormats.FormatB(r.ResultDate);
                        break;
                    case "DATEC":
                        e.FieldGetter = (ResultGridRow r) => DateTimeFormats.FormatC(r.ResultDate);
                        break;
                    case "TEACHER":
                        e.FieldGetter = (ResultGridRow r) => r.Teacher;
                        break;
                    case "LEVEL":
                    case "LEVELNAME":
                        e.FieldGetter = (ResultGridRow r) => r.Level;
                        break;
                    case "CLASS":
                    case "CLASSNAME":
                        e.FieldGetter = (ResultGridRow r) => r.ClassName;
                        break;
                    // NOTES is an alias for the result comment in this grid.
                    case "COMMENT":
                    case "COMMENTS":
                    case "NOTES":
                        e.FieldGetter = (ResultGridRow r) => r.Comment;
                        break;
                    // Each score is printed with the current culture and no fixed pattern. For
                    // example, 7.5 prints as "7,5" under a comma-decimal culture, and a missing
                    // score renders null.
                    case "SCORE1":
                        e.FieldGetter = (ResultGridRow r) => r.Score1?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        break;
                    case "SCORE2":
                        e.FieldGetter = (ResultGridRow r) => r.Score2?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        break;
                    case "SCORE3":
                        e.FieldGetter = (ResultGridRow r) => r.Score3?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        break;
                    case "SCORE4":
                        e.FieldGetter = (ResultGridRow r) => r.Score4?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        break;
                    case "SCORE5":
                        e.FieldGetter = (ResultGridRow r) => r.Score5?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        break;
                    case "SCORE6":
                        e.FieldGetter = (ResultGridRow r) => r.Score6?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        break;
                    case "SCORE7":
                        e.FieldGetter = (ResultGridRow r) => r.Score7?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        break;
                    case "SCORE8":
                        e.FieldGetter = (ResultGridRow r) => r.Score8?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        break;
                    // TOTAL and AVERAGE both return the stored OVERALL value unchanged.
                    case "OVERALL":
                    case "TOTAL":
                    case "AVERAGE":
                        e.FieldGetter = (ResultGridRow r) => r.Overall?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        break;
                }
            };

            // The table is returned unloaded.
            return table;
        }

        // ---------------------------------------------------------------
        // Classes grid row POCO
        // ---------------------------------------------------------------

        /// <summary>
        /// Represents a single language class row, pre-loaded from StarsDB.
        /// </summary>
        internal class ClassGridRow
        {
            /// <summary>
            /// Primary key from CLASS_NO. It is not exposed as a field.
            /// </summary>
            public int ClassNo { get; set; }
            public string ClassName { get; set; }
            /// <summary>
            /// Built in SQL as last name, comma, first name, and null when no teacher matches the
            /// LEFT JOIN.
            /// </summary>
            public string Teacher { get; set; }
            public string Room { get; set; }
            public string Level { get; set; }
            /// <summary>
            /// The session name. Rows are sorted by it first and then by class name.
            /// </summary>
            public string Session { get; set; }
        }

        /// <summary>
        /// Creates a dynamic grid of the student's classes.
        /// Available fields: CLASS (CLASSNAME, NAME), TEACHER (INSTRUCTOR),
        /// ROOM (LOCATION), LEVEL (LEVELNAME), SESSION (SESSIONNAME, PERIOD).
        /// </summary>
        public static IDynamicTable CreateClassesGrid(int studentNo)
        {
            // Registers ACTIVEONLY and ALL. In this grid the active test is passed into the SQL
            // instead of being applied in the read loop.
            var table = new DynamicTable<ClassGridRow>(ActiveOnlyOption, AllOption)
            {
                ReloadDataOnOptionsChanged = true
            };

            // Each load reads the flag and issues the query with it.
            table.LoadTableData += (o, e) =>
            {
                bool activeOnly = table.IsOptionSet(ActiveOnlyOption);
                var rows = new List<ClassGridRow>();

                // Classes are reached through the session each non-deleted enrollment is currently
                // in, via CUR_SESSION. DISTINCT collapses duplicate rows when several enrollments
                // share a session.
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(@"
                    SELECT DISTINCT C.CLASS_NO, C.CLASS_NAME, U.LNAME + ', ' + U.FNAME AS TEACHER,
                           C.ROOM, L.LEVEL_NAME, S.SESSION_NAME
                    FROM LANG_CLASS C
                    JOIN SESSION_x_CLASS SC ON C.CLASS_NO = SC.CLASS_NO
                    JOIN SESSIONS S ON SC.SESSION_NO = S.SESSION_NO
                    JOIN ENROL E ON SC.SESSION_NO = E.CUR_SESSION AND E.STUD_NO = @StudentNo AND E.DELETE_DATE IS NULL
                    LEFT JOIN USERS U ON C.TEACHER_NO = U.USER_NO
                    LEFT JOIN LEVELS L ON C.LEVEL_NO = L.LEVEL_NO
                    WHERE (@ActiveOnly = 0 OR (E.STR_DATE <= GETDATE() AND E.END_DATE >= GETDATE()))
                    ORDER BY S.SESSION_NAME, C.CLASS_NAME"))
                {
                    // The student number is bound as a parameter.
                    cmd.Parameters.AddWithValue("StudentNo", studentNo);
                    // The flag goes in as 1 or 0. With 0 the WHERE clause admits every row. With 1
                    // it keeps only enrollments whose start and end dates bracket the server's
                    // current date and time from GETDATE(), rather than the local DateTime.Today
                    // used by the visa and COE filters.
                    cmd.Parameters.AddWithValue("ActiveOnly", activeOnly ? 1 : 0);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Every column except the key is null-guarded.
                            rows.Add(new ClassGridRow
                            {
                                ClassNo = reader.GetInt32(0),
                                ClassName = reader.IsDBNull(1) ? null : reader.GetString(1),
                                Teacher = reader.IsDBNull(2) ? null : reader.GetString(2),
                                Room = reader.IsDBNull(3) ? null : reader.GetString(3),
                                Level = reader.IsDBNull(4) ? null : reader.GetString(4),
                                Session = reader.IsDBNull(5) ? null : reader.GetString(5)
                            });
                        }
                    }
                }

                // An empty list is returned when no classes match.
                e.TableData = rows;
            };

            table.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                switch (e.FieldName.ToUpperInvariant())
                {
                    // NAME means the class name in this grid.
                    case "CLASS":
                    case "CLASSNAME":
                    case "NAME":
                        e.FieldGetter = (ClassGridRow r) => r.ClassName;
                        break;
                    case "TEACHER":
                    case "INSTRUCTOR":
                        e.FieldGetter = (ClassGridRow r) => r.Teacher;
                        break;
                    case "ROOM":
                    case "LOCATION":
                        e.FieldGetter = (ClassGridRow r) => r.Room;
                        break;
                    case "LEVEL":
                    case "LEVELNAME":
                        e.FieldGetter = (ClassGridRow r) => r.Level;
                        break;
                    case "SESSION":
                    case "SESSIONNAME":
                    case "PERIOD":
                        e.FieldGetter = (ClassGridRow r) => r.Session;
                        break;
                }
            };

            // The table is returned unloaded.
            return table;
        }

        // ---------------------------------------------------------------
        // Documents grid row POCO
        // ---------------------------------------------------------------

        /// <summary>
        /// Represents a single student document row, pre-loaded from StarsDB.
        /// </summary>
        internal class DocumentGridRow
        {
            /// <summary>
            /// Primary key from STUDENT_DOCUMENT_ID. It is not exposed as a field.
            /// </summary>
            public int DocumentId { get; set; }
            public string Name { get; set; }
            public DateTime CreateDate { get; set; }
            /// <summary>
            /// Derived from the file name's extension during loading, not read from the database.
            /// </summary>
            public string Type { get; set; }
        }

        /// <summary>
        /// Creates a dynamic grid of the student's documents.
        /// Available fields: NAME (DOCNAME, FILENAME, DOCUMENT), CREATEDATE (DATE, CREATED) A-C,
        /// TYPE (FILETYPE, EXTENSION, EXT).
        /// </summary>
        public static IDynamicTable CreateDocumentsGrid(int studentNo)
        {
            // No options are registered, so every document for the student is loaded.
            var table = new DynamicTable<DocumentGridRow>();

            // Each load builds a fresh list.
            table.LoadTableData += (o, e) =>
            {
                var rows = new List<DocumentGridRow>();

                // Documents are listed newest first.
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(@"
                    SELECT STUDENT_DOCUMENT_ID, DOC_NAME, CREATE_DATE
                    FROM STUDENT_DOCUMENTS
                    WHERE STUD_NO = @StudentNo
                    ORDER BY CREATE_DATE DESC"))
                {
                    // The student number is bound as a parameter.
                    cmd.Parameters.AddWithValue("StudentNo", studentNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // DOC_NAME is read without a null guard, because the extension is
                            // derived from it on the next line.
                            string docName = reader.GetString(1);
                            // Path.GetExtension returns the text from the last dot onward. For
                            // example, "report.final.PDF" gives ".PDF", and a name with no dot
                            // gives an empty string.
                            string ext = System.IO.Path.GetExtension(docName);

                            // The dot is trimmed and the rest upper-cased, so ".pdf" becomes
                            // "PDF". A name with no extension gets a null Type.
                            rows.Add(new DocumentGridRow
                            {
                                DocumentId = reader.GetInt32(0),
                                Name = docName,
                                CreateDate = reader.GetDateTime(2),
                                Type = string.IsNullOrEmpty(ext) ? null : ext.TrimStart('.').ToUpperInvariant()
                            });
                        }
                    }
                }

                e.TableData = rows;
            };

            table.DynamicTableFieldGetterNeeded += (o, e) =>
            {
                // Names are matched after invariant upper-casing.
                switch (e.FieldName.ToUpperInvariant())
                {
                    case "NAME":
                    case "DOCNAME":
                    case "FILENAME":
                    case "DOCUMENT":
                        e.FieldGetter = (DocumentGridRow r) => r.Name;
                        break;
                    // CREATE_DATE, with its underscore, is accepted as well as the aliases listed
                    // in the summary above.
                    case "CREATEDATE":
                    case "DATE":
                    case "CREATED":
                    case "CREATE_DATE":
                        e.FieldGetter = (DocumentGridRow r) => r.CreateDate.ToShortDateString();
                        break;
                    case "CREATEDATEA":
                    case "DATEA":
                        e.FieldGetter = (DocumentGridRow r) => DateTimeFormats.FormatA(r.CreateDate, false);
                        break;
                    case "CREATEDATEB":
                    case "DATEB":
                        e.FieldGetter = (DocumentGridRow r) => DateTimeFormats.FormatB(r.CreateDate);
                        break;
                    case "CREATEDATEC":
                    case "DATEC":
                        e.FieldGetter = (DocumentGridRow r) => DateTimeFormats.FormatC(r.CreateDate);
                        break;
                    // All four names return the derived upper-case extension, or null when the
                    // file name has none.
                    case "TYPE":
                    case "FILETYPE":
                    case "EXTENSION":
                    case "EXT":
                        e.FieldGetter = (DocumentGridRow r) => r.Type;
                        break;
                }
            };

            // The table is returned unloaded.
            return table;
        }

        /// <summary>
        /// Joins address parts for the ADDRESS field. Each street line goes on its own line, then
        /// suburb, state and postcode go on one final line separated by spaces. Null or empty parts
        /// are skipped, so no blank lines or doubled spaces appear.
        /// </summary>
        private static string FormatFullAddress(string address1, string address2, string suburb,
            string state, string postcode)
        {
            var sb = new System.Text.StringBuilder();
            // AppendLine adds Environment.NewLine after each street line that is present.
            if (!string.IsNullOrEmpty(address1)) sb.AppendLine(address1);
            if (!string.IsNullOrEmpty(address2)) sb.AppendLine(address2);
            // Collects only the non-empty parts of the last line, so missing ones leave no gap.
            // For example, suburb S, no state and postcode P give "S P".
            var cityStatePostcode = new System.Collections.Generic.List<string>();
            if (!string.IsNullOrEmpty(suburb)) cityStatePostcode.Add(suburb);
            if (!string.IsNullOrEmpty(state)) cityStatePostcode.Add(state);
            if (!string.IsNullOrEmpty(postcode)) cityStatePostcode.Add(postcode);
            // This last line is appended without a newline. With all three parts empty, the text
            // ends after the street lines.
            if (cityStatePostcode.Count > 0) sb.Append(string.Join(" ", cityStatePostcode));
            // TrimEnd removes the trailing newline that remains when only street lines were
            // present. With a1 as the only part, the result is "a1", and with every part empty it
            // is an empty string.
            return sb.ToString().TrimEnd();
        }
    }
}
