/*
 * Checks, before an offer is accepted, that the holiday ranges written into each offer item's
 * description agree with the holiday dates saved for that item in the static holitems list. If
 * they differ, the user is warned and can continue or cancel. The description text is parsed into
 * date pairs, up to four saved pairs are collected per item, and the two are compared as sorted
 * lists by calendar date. The user's choice is logged. The rest of the file lets the user pick one
 * of the student's enrolments, switches the window into edit mode, and enables Save only while the
 * offer has a customer number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.IO;

using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.DataSets.Avetmiss;
using SelnoVel.Stars.DataSets.AvetmissTableAdapters;
using static SelnoVel.Stars.Utilities;
using SelnoVel.Stars.Forms.Dialogs;
using System.ServiceModel;
using Newtonsoft.Json;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;

namespace SelnoVel.Stars.Forms {
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Asks the user whether the holiday description text in each offer item matches the
        /// actual holiday dates saved for the offer item.
        /// If the two disagree, we tell the user and let them decide whether to continue.
        /// Returns true if the acceptance should proceed, false if the user wants to fix the discrepancy first.
        /// </summary>
        private bool ConfirmHolidayDescriptionMatchesActualDates()
        {
            try
            {
                List<string> mismatches = new List<string>();

                foreach (DataSets.OfferDetail.OFFER_ITEMRow offerItem in offerDetail.OFFER_ITEM)
                {
                    // Reading a column of a deleted DataRow throws, so deleted items must be
                    // skipped before the description is read.
                    if (offerItem.RowState == DataRowState.Deleted) continue;
                    // Items with no description are skipped entirely, so saved holidays on such an
                    // item are never reported.
                    if (offerItem.IsDESCRIPTIONNull()) continue;

                    List<Tuple<DateTime, DateTime>> descHolidays = ParseDescriptionHolidayDates(offerItem.DESCRIPTION);
                    List<Tuple<DateTime, DateTime>> actualHolidays = GetActualHolidayDatesForItem(offerItem.OFFER_ITEM_NO);

                    // Two empty lists count as a match, so an item with no holiday marker and no
                    // saved holidays passes silently.
                    if (HolidayDateSetsMatch(descHolidays, actualHolidays)) continue;

                    // Snip the description to something readable for the user.
                    string snippet = SafeTruncate(offerItem.DESCRIPTION, 80);

                    // Each mismatch becomes one multi-line entry, and an empty side is shown as
                    // placeholder text rather than a blank.
                    mismatches.Add(string.Format(
                        "Course: {0}\n" +
                        "  Description shows: {1}\n" +
                        "  Saved study break dates: {2}",
                        snippet,
                        descHolidays.Count == 0 ? "(no holiday in description)" : FormatHolidayDates(descHolidays),
                        actualHolidays.Count == 0 ? "(no study break saved on offer)" : FormatHolidayDates(actualHolidays)));
                }

                // With no mismatches, including when there are no offer items, the method returns
                // true without showing a dialog.
                if (mismatches.Count == 0) return true;

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("The description line and the saved study break dates do not match for the course(s) below.");
                sb.AppendLine();
                foreach (string m in mismatches)
                {
                    sb.AppendLine(m);
                    sb.AppendLine();
                }
                sb.AppendLine("If you continue, Stars will accept the offer using the SAVED study break dates (not what the description shows). " +
                              "The student's enrolment Leave tab will reflect the saved dates.");
                sb.AppendLine();
                sb.AppendLine("Click Yes to continue with the acceptance, or No to cancel and fix the discrepancy first.");

                // The default button is No (Button2), so pressing Enter cancels the acceptance
                // rather than continuing.
                DialogResult r = MessageBox.Show(this, sb.ToString(), "Holiday description does not match saved dates",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                // The log records the entries joined by " | ". Each WriteError call is wrapped in
                // try/catch so a logging failure cannot change the answer returned.
                String logDetail = string.Join(" | ", mismatches);
                if (r == DialogResult.Yes)
                {
                    try { ErrorLog.WriteError("User chose Continue despite holiday description mismatch:\n" + logDetail, "Accept Offer Holiday Mismatch Continue"); } catch { }
                    return true;
                }

                try { ErrorLog.WriteError("User cancelled Accept Offer due to holiday description mismatch:\n" + logDetail, "Accept Offer Holiday Mismatch Cancel"); } catch { }
                return false;
            }
            catch (Exception exc)
            {
                try { ErrorLog.DumpException(exc, "Accept Offer Holiday Mismatch Validation"); } catch { }
                // If we can't validate, fall through to the normal accept behaviour rather than block.
                return true;
            }
        }

        /// <summary>
        /// Pull "Holidays {DD/MM/YYYY to DD/MM/YYYY , DD/MM/YYYY to DD/MM/YYYY}" out of the offer description.
        /// Returns an empty list if the marker is missing or unparseable.
        /// </summary>
        private static List<Tuple<DateTime, DateTime>> ParseDescriptionHolidayDates(string description)
        {
            List<Tuple<DateTime, DateTime>> results = new List<Tuple<DateTime, DateTime>>();
            // Null or empty text yields an empty list, which HolidayDateSetsMatch treats as "no
            // holidays" rather than as an error.
            if (string.IsNullOrEmpty(description)) return results;

            // The search is ordinal and case-sensitive, and only the first "Holidays {" marker is
            // read. Any later marker is ignored.
            int start = description.IndexOf("Holidays {", StringComparison.Ordinal);
            if (start < 0) return results;
            int openBrace = description.IndexOf('{', start);
            int closeBrace = description.IndexOf('}', openBrace + 1);
            // A missing closing brace after the marker means no holidays are returned at all.
            if (openBrace < 0 || closeBrace < 0 || closeBrace <= openBrace) return results;

            string inner = description.Substring(openBrace + 1, closeBrace - openBrace - 1).Trim();
            if (string.IsNullOrEmpty(inner)) return results;

            // Each holiday is separated by a comma. Split on a literal
            // comma tolerant of stray whitespace.
            string[] parts = inner.Split(new string[] { " ,", ", ", "," }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string rawPart in parts)
            {
                string part = rawPart.Trim();
                // The value 4 below is the length of " to ". A part without " to " is dropped
                // silently.
                int toIdx = part.IndexOf(" to ", StringComparison.OrdinalIgnoreCase);
                if (toIdx < 0) continue;

                string fromStr = part.Substring(0, toIdx).Trim();
                string toStr = part.Substring(toIdx + 4).Trim();

                // A pair is kept only when both ends parse, so a malformed pair lowers the count
                // and makes the item a mismatch against its saved dates.
                if (TryParseStarsDate(fromStr, out DateTime from) && TryParseStarsDate(toStr, out DateTime to))
                    results.Add(Tuple.Create(from, to));
            }

            return results;
        }

        private static bool TryParseStarsDate(string s, out DateTime dt)
        {
            // Accept d/MM/yyyy (e.g. "9/03/2026") and its close variants.
            string[] formats = { "d/MM/yyyy", "dd/MM/yyyy", "d/M/yyyy", "dd/M/yyyy" };
            // DateTimeStyles.None rejects surrounding spaces, which is why the caller trims each
            // side first. Only four-digit years in day-first order are accepted.
            return DateTime.TryParseExact(s, formats, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out dt);
        }

        /// <summary>
        /// Pull the holiday windows for a given offer item from the static holitems list.
        /// </summary>
        private static List<Tuple<DateTime, DateTime>> GetActualHolidayDatesForItem(int offerItemNo)
        {
            List<Tuple<DateTime, DateTime>> results = new List<Tuple<DateTime, DateTime>>();
            // A saved pair is used only when both ends are later than DateTime.MinValue, which is
            // treated as "not set". A pair with only one end set is left out.
            foreach (holidayItems hol in holitems)
            {
                if (hol.OfferItemNO != offerItemNo) continue;

                if (hol.hol1from > DateTime.MinValue && hol.hol1to > DateTime.MinValue)
                    results.Add(Tuple.Create(hol.hol1from, hol.hol1to));
                if (hol.hol2from > DateTime.MinValue && hol.hol2to > DateTime.MinValue)
                    results.Add(Tuple.Create(hol.hol2from, hol.hol2to));
                if (hol.hol3from > DateTime.MinValue && hol.hol3to > DateTime.MinValue)
                    results.Add(Tuple.Create(hol.hol3from, hol.hol3to));
                if (hol.hol4from > DateTime.MinValue && hol.hol4to > DateTime.MinValue)
                    results.Add(Tuple.Create(hol.hol4from, hol.hol4to));

                // Only the first matching row is used.
                break;
            }
            return results;
        }

        /// <summary>
        /// Both lists are sorted by start and then end, so their order does not matter. The Date
        /// comparison ignores time of day, and duplicate ranges must occur the same number of times
        /// in each list.
        /// </summary>
        private static bool HolidayDateSetsMatch(List<Tuple<DateTime, DateTime>> a, List<Tuple<DateTime, DateTime>> b)
        {
            // Compare by date equality, ignoring order. Sets must be the same size.
            if (a.Count != b.Count) return false;

            var aSorted = a.OrderBy(t => t.Item1).ThenBy(t => t.Item2).ToList();
            var bSorted = b.OrderBy(t => t.Item1).ThenBy(t => t.Item2).ToList();

            for (int i = 0; i < aSorted.Count; i++)
            {
                if (aSorted[i].Item1.Date != bSorted[i].Item1.Date) return false;
                if (aSorted[i].Item2.Date != bSorted[i].Item2.Date) return false;
            }

            return true;
        }

        private static string FormatHolidayDates(List<Tuple<DateTime, DateTime>> dates)
        {
            // The output format matches the first format TryParseStarsDate accepts, so the dates
            // look the same as the description text would.
            return string.Join(", ", dates.Select(d => d.Item1.ToString("d/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)
                + " to " + d.Item2.ToString("d/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
        }

        private static string SafeTruncate(string s, int maxLen)
        {
            if (string.IsNullOrEmpty(s)) return string.Empty;
            // The result is at most maxLen characters. For example, with maxLen 80, a
            // 100-character string becomes 79 characters plus "…", which is 80 in total.
            return s.Length <= maxLen ? s : s.Substring(0, maxLen - 1) + "…";
        }

        /// <summary>
        /// Let the user pick one of the student's enrolments to anchor the accepted offer to.
        /// Returns the chosen ENROL_NO and its start/end dates, or null if the user cancelled.
        /// </summary>
        private EnrolInfo? ChooseEnrolToAttach()
        {
            // The first OFFER row must exist, because its CUSTOMER_NO selects the enrolments
            // listed. The adapter is wrapped with ExtendedTableAdapter.NoTimeout.
            using (DataSets.StudentDetailTableAdapters.ENROL_SIMPLETableAdapter ta =
                ExtendedTableAdapter.NoTimeout(new DataSets.StudentDetailTableAdapters.ENROL_SIMPLETableAdapter()))
            {
                using (StudentDetail.ENROL_SIMPLEDataTable enrolTable =
                    ta.GetDataByCustomerNo(offerDetail.OFFER[0].CUSTOMER_NO))
                {
                    using (SelectEnrolDialog dialog = new SelectEnrolDialog(enrolTable))
                    {
                        // Any dialog result other than OK, including closing the window, is
                        // treated as a cancel.
                        if (dialog.ShowDialog(this) != DialogResult.OK)
                            return null; // user cancelled

                        return new EnrolInfo
                        {
                            EnrolNo = dialog.SelectedEnrolNo,
                            StartDate = dialog.SelectedEnrolStartDate,
                            EndDate = dialog.SelectedEnrolEndDate
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Enters edit mode: instant search is turned on and the Modify action is replaced by Save
        /// and Cancel before the fields are made editable.
        /// </summary>
        private void BeginEdit()
        {
            _editing = true;
            _agentInstantSearcher.AutoSearchEnabled = true;
            _studentInstantSearcher.AutoSearchEnabled = true;

            _actionsGroup.RemoveItem("Modify");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));

            SetReadOnly(false);
        }

        private void CheckSaveButton()
        {
            // Outside edit mode no Save button is present, so this does nothing there.
            if (!_editing) return;
            if (HasErrors()) _actionsGroup.DisableItem("Save");
            else _actionsGroup.EnableItem("Save");
        }

        /// <summary>
        /// DateTime.MinValue is treated as the "no date" marker, as in
        /// GetActualHolidayDatesForItem, and becomes null. Any later value is returned unchanged.
        /// </summary>
        private DateTime? VerifyDateTime(DateTime t)
        {
            if (t > DateTime.MinValue) return t;
            return null;
        }

        private bool HasErrors()
        {
            // The only error checked is a missing customer number on the first offer row, which is
            // what CheckSaveButton uses to disable Save.
            return offerDetail.OFFER[0].IsCUSTOMER_NONull();
        }
    }
}
