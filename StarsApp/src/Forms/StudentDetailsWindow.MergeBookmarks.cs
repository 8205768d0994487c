using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.WordTemplating;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    internal partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow, IWin32Window
    {
        /// <summary>
        /// Finds the enrolment whose agent or counselor a homestay letter should address, matching
        /// by overlapping dates.
        /// </summary>
        private int? FindEnrolmentByHomestayDateMatch()
        {
            // Use merge context only if it's set, otherwise try to get from selection
            var homestayNo = _mergeContextHomestayNo ?? GetFirstSelectedHomestayNo();
            if (!homestayNo.HasValue) return null;
            var homestay = studentDetail.HOMESTAY.FirstOrDefault(h => h.RowState != DataRowState.Deleted && h.HOMESTAY_NO == homestayNo.Value);
            if (homestay == null) return null;
            // An enrolment qualifies when it has an agent other than 1, is still live, and its
            // dates overlap the stay, both ends inclusive; a course ending on the check-in date
            // counts.
            var candidates = studentDetail.ENROL_SIMPLE
                .Where(e => e.RowState != DataRowState.Deleted && e.RowState != DataRowState.Detached && !e.IsAGENT_NONull() && e.AGENT_NO != StarsDB.Codes.DirectAgentNo && e.ST_DATE <= homestay.TO_DATE && e.END_DATE >= homestay.FROM_DATE)
                .ToList();
            // With no candidate the caller gets null, and with exactly one there is no prompt; the
            // picker appears only when the choice is ambiguous.
            if (candidates.Count == 0) return null;
            if (candidates.Count == 1) return candidates[0].ENROL_NO;
            using (var picker = new WordMergeContextSelector())
            {
                var items = candidates.Select(e => new MergeContextItem(e.ENROL_NO, string.Format("{0} ({1:d} - {2:d})", e.COURSE_NAME, e.ST_DATE, e.END_DATE))).ToList();
                picker.SetContext(items, null, null, true, false, false);
                picker.Text = "Select Enrolment for Agent/Counselor";
                // Cancelling the picker returns null, the same as finding no match.
                if (picker.ShowDialog() != DialogResult.OK) return null;
                return picker.SelectedEnrollmentNo;
            }
        }

        /// <summary>
        /// Finds the enrolment whose agent or counselor an airport transfer letter should address,
        /// matching by the transfer date.
        /// </summary>
        private int? FindEnrolmentByAirportDateMatch()
        {
            // Use merge context only if it's set, otherwise try to get from selection
            var airportNo = _mergeContextAirportNo ?? GetFirstSelectedAirportNo();
            if (!airportNo.HasValue) return null;

            var airport = studentDetail.AIRPORT.FirstOrDefault(a => a.RowState != DataRowState.Deleted && a.APU_NO == airportNo.Value);
            if (airport == null) return null;

            // Only the date part of the transfer time is compared, so a transfer at 23:00 on a
            // course's last day still matches.
            var candidates = studentDetail.ENROL_SIMPLE
                .Where(e => e.RowState != DataRowState.Deleted && e.RowState != DataRowState.Detached && !e.IsAGENT_NONull() && e.AGENT_NO != StarsDB.Codes.DirectAgentNo && e.ST_DATE <= airport.APU_DATE.Date && e.END_DATE >= airport.APU_DATE.Date)
                .ToList();
            if (candidates.Count == 0) return null;
            if (candidates.Count == 1) return candidates[0].ENROL_NO;

            using (var picker = new WordMergeContextSelector())
            {
                var items = candidates.Select(e => new MergeContextItem(e.ENROL_NO, string.Format("{0} ({1:d} - {2:d})", e.COURSE_NAME, e.ST_DATE, e.END_DATE))).ToList();
                picker.SetContext(items, null, null, true, false, false);
                picker.Text = "Select Enrolment for Agent/Counselor";
                if (picker.ShowDialog() != DialogResult.OK) return null;
                return picker.SelectedEnrollmentNo;
            }
        }

        /// <summary>
        /// Get the first selected row's offer number from OffersData.
        /// </summary>
        /// <returns>First selected OFFER_NO or null if none selected.</returns>
        private int? GetFirstSelectedOfferNo()
        {
            if (OffersData.SelectedRows.Count == 0) return null;
            // Only the first selected row is read, even when several are selected.
            var row = (SelnoVel.Stars.DataSets.StudentDetail.OFFERRow)((DataRowView)OffersData.SelectedRows[0].DataBoundItem).Row;
            return row.OFFER_NO;
        }

        /// <summary>
        /// Get the first selected row's homestay number from HomestayPlacementsData.
        /// </summary>
        /// <returns>First selected HOMESTAY_NO or null if none selected.</returns>
        private int? GetFirstSelectedHomestayNo()
        {
            if (HomestayPlacementsData.SelectedRows.Count == 0) return null;
            var row = (DataSets.StudentDetail.HOMESTAYRow)((DataRowView)HomestayPlacementsData.SelectedRows[0].DataBoundItem).Row;
            return row.HOMESTAY_NO;
        }

        /// <summary>
        /// Get the first selected row's airport number from AirportData.
        /// </summary>
        /// <returns>First selected APU_NO or null if none selected.</returns>
        private int? GetFirstSelectedAirportNo()
        {
            if (AirportData.SelectedRows.Count == 0) return null;
            var row = (DataSets.StudentDetail.AIRPORTRow)((DataRowView)AirportData.SelectedRows[0].DataBoundItem).Row;
            return row.APU_NO;
        }

        /// <summary>
        /// Get the first selected row's enrolment number from EnrolmentsData.
        /// </summary>
        /// <returns>First selected ENROL_NO or null if none selected.</returns>
        private int? GetFirstSelectedEnrolmentNo()
        {
            if (EnrolmentsData.SelectedRows.Count == 0) return null;
            var row = (DataSets.StudentDetail.ENROL_SIMPLERow)((DataRowView)EnrolmentsData.SelectedRows[0].DataBoundItem).Row;
            return row.ENROL_NO;
        }


        /// <summary>
        /// Sanitize filename for email attachments by replacing invalid characters.
        /// </summary>
        /// <param name="filename">Original filename.</param>
        /// <returns>Sanitized filename safe for email attachments.</returns>
        private string SanitizeFilenameForEmail(string filename)
        {
            // Replace invalid filesystem characters with '_'
            char[] invalidChars = Path.GetInvalidFileNameChars();
            // Characters are replaced one for one, so the name keeps its length; a null filename
            // throws.
            return new string(filename.Select(c => invalidChars.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// Generate bookmarks for mail merge operations based on current student context.
        /// </summary>
        /// <param name="fields">Optional template fields to include in bookmarks.</param>
        /// <returns>Bookmarks object with student, enrolment, offer, homestay, and airport data.</returns>
        private Bookmarks MakeBookmarks(TemplateFieldSet fields = null)
        {
            // Every branch below needs a student number, so an unsaved student is rejected before
            // any selection is read.
            if (!_studentNo.HasValue)
                throw new InvalidOperationException("Student must be saved before exporting bookmarks");

            // A merge context number set beforehand wins over the grid selection; the selection is
            // used only while its own tab is showing.
            var homestayNoToUse = _mergeContextHomestayNo;
            if (!homestayNoToUse.HasValue && _selectedTab == "HomestayPage" && HomestayPlacementsData.SelectedRows.Count >= 1)
            {
                var chkHomestay = (DataSets.StudentDetail.HOMESTAYRow)((DataRowView)HomestayPlacementsData.SelectedRows[0].DataBoundItem).Row;
                homestayNoToUse = chkHomestay.HOMESTAY_NO;
            }

            var airportNoToUse = _mergeContextAirportNo;
            if (!airportNoToUse.HasValue && _selectedTab == "AirportPage" && AirportData.SelectedRows.Count >= 1)
            {
                var chkAirport = (DataSets.StudentDetail.AIRPORTRow)((DataRowView)AirportData.SelectedRows[0].DataBoundItem).Row;
                airportNoToUse = chkAirport.APU_NO;
            }

            var enrolNoToUse = _mergeContextEnrolNo;
            if (!enrolNoToUse.HasValue && _selectedTab == "EnrolmentsPage" && EnrolmentsData.SelectedRows.Count >= 1)
            {
                var chkEnrolment = (DataSets.StudentDetail.ENROL_SIMPLERow)((DataRowView)EnrolmentsData.SelectedRows[0].DataBoundItem).Row;
                enrolNoToUse = chkEnrolment.ENROL_NO;
            }

            Bookmarks bookmarks;

            // The tab decides the branch, so a merge context number for another record type is
            // ignored here.
            if (_selectedTab == "HomestayPage" && homestayNoToUse.HasValue)
            {
                var homestay = studentDetail.HOMESTAY.FirstOrDefault(h => h.RowState != DataRowState.Deleted && h.HOMESTAY_NO == homestayNoToUse.Value);
                // Throws if the number is no longer in the HOMESTAY table, because FirstOrDefault
                // returns null and the row is used without a check.
                bookmarks = Bookmarks.HomestayBookmarks(
                    homestayNo: homestay.HOMESTAY_NO,
                    studentNo: _studentNo.Value,
                    enrolNo: !homestay.IsENROL_NONull() ? (int?)homestay.ENROL_NO : null,
                    offerNo: !homestay.IsOFFER_NONull() ? (int?)homestay.OFFER_NO : null
                );

                // Deleted and detached rows are skipped because reading their columns throws;
                // STATUS_NO 4 rows are also left out of matching.
                var airports = studentDetail.AIRPORT.Where(x => x.RowState != DataRowState.Deleted && x.RowState != DataRowState.Detached && x.STATUS_NO != (short)StarsDB.Enums.AirportStatus.Cancelled).ToList();

                if (airports.Any())
                {
                    // Arrival on the check-in date, or the next day up to 16:00
                    var apuArrForHomestays = airports.FirstOrDefault(x => homestay.FROM_DATE == x.APU_DATE.Date || (homestay.FROM_DATE.AddDays(1) == x.APU_DATE.Date && x.APU_DATE.Hour <= 16));

                    // Departure on the check-out date, the next day up to 16:00, or the day before after 14:00
                    var apuDepForHomestays = airports.FirstOrDefault(x => homestay.TO_DATE == x.APU_DATE.Date || (homestay.TO_DATE.AddDays(1) == x.APU_DATE.Date && x.APU_DATE.Hour <= 16) || (homestay.TO_DATE.AddDays(-1) == x.APU_DATE.Date && x.APU_DATE.Hour > 14));

                    // Determine staff pickup falling within the check-in/out range
                    var apuStaffWithinHomestays = airports.FirstOrDefault(x => (x.APU_DATE.Date >= homestay.FROM_DATE && x.APU_DATE.Date <= homestay.TO_DATE));

                    // Fallback to first available airport if none of the above match
                    var anyApu = airports.First();

                    // Preference order is arrival match, then departure match, then any transfer
                    // dated inside the stay, then the first live transfer regardless of date, so a
                    // homestay letter always gets airport fields when any non-cancelled transfer
                    // exists.
                    var airportToUseForHomestays = apuArrForHomestays ?? apuDepForHomestays ?? apuStaffWithinHomestays ?? anyApu;

                    bookmarks.AddAirportBookmarks(airportToUseForHomestays.APU_NO);
                }

            }
            else if (_selectedTab == "AirportPage" && airportNoToUse.HasValue)
            {
                // Throws if the number is not in the AIRPORT table, because FirstOrDefault can
                // return null.
                var airport = studentDetail.AIRPORT.FirstOrDefault(a => a.RowState != DataRowState.Deleted && a.APU_NO == airportNoToUse.Value);
                bookmarks = Bookmarks.AirportBookmarks(
                    airportNo: airport.APU_NO,
                    studentNo: airport.STUD_NO,
                    enrolNo: !airport.IsENROL_NONull() ? (int?)airport.ENROL_NO : null,
                    offerNo: !airport.IsOFFER_NONull() ? (int?)airport.OFFER_NO : null
                );

                // Same exclusions as the airport list in the homestay branch: no deleted, detached
                // or STATUS_NO 4 rows.
                var homestays = studentDetail.HOMESTAY.Where(x => x.RowState != DataRowState.Deleted
      && x.RowState != DataRowState.Detached && x.STATUS_NO != (int)StarsDB.Enums.HomestayStatus.Cancelled).ToList();

                if (homestays.Any())
                {
                    // Arrival on the check-in date, or the day after check-in up to 16:00
                    var homestayForAirportArr = homestays.FirstOrDefault(x => x.FROM_DATE == airport.APU_DATE.Date || (x.FROM_DATE.AddDays(1) == airport.APU_DATE.Date && airport.APU_DATE.Hour <= 16));

                    // Departure window: on the check-out date, the day after up to 16:59, or the
                    // day before from 15:00.
                    var homestayForAirportDep = homestays.FirstOrDefault(x => x.TO_DATE == airport.APU_DATE.Date || (x.TO_DATE.AddDays(1) == airport.APU_DATE.Date && airport.APU_DATE.Hour <= 16) || (x.TO_DATE.AddDays(-1) == airport.APU_DATE.Date && airport.APU_DATE.Hour > 14));

                    // Pickup/other movement that falls within stay
                    var homestaysWithinAirports = homestays.FirstOrDefault(x => (airport.APU_DATE.Date >= x.FROM_DATE && airport.APU_DATE.Date <= x.TO_DATE));

                    var anyHomeStay = homestays.First();

                    // Same preference order as the homestay branch, with the roles reversed: the
                    // selected transfer's date is tested against each live homestay's check-in and
                    // check-out.
                    var homestayForAirports = homestayForAirportArr ?? homestayForAirportDep ?? homestaysWithinAirports ?? anyHomeStay;

                    bookmarks.AddHomestayBookmarks(homestayForAirports.HOMESTAY_NO);
                }

            }
            else if (_selectedTab == "EnrolmentsPage" && enrolNoToUse.HasValue)
            {
                var enrolment = studentDetail.ENROL_SIMPLE.FirstOrDefault(e => e.ENROL_NO == enrolNoToUse.Value);
                bookmarks = Bookmarks.EnrolBookmarks(
                    enrolNo: enrolment.ENROL_NO,
                    studentNo: _studentNo.Value,
                    agentNo: !enrolment.IsAGENT_NONull() ? (int?)enrolment.AGENT_NO : null,
                    fields: fields
                );

                // Add class start information to bookmarks
                bookmarks.AddResultBookmarksByEnrol(enrolment.ENROL_NO);
            }
            else if (_selectedTab == "OffersPage" && OffersData.SelectedRows.Count == 1)
            {
                // we want to be explicit about it being wrong to call this method when we're working with offers.
                //  if we allow it to export the student data here and print it when we're iterating through offer item groups,
                //  then it will print it many many times over for offers with many item groups.
                throw new InvalidOperationException("Do not call this method to print an offer, iterate through offer item groups instead.");
            }
            else
            {
                // With no usable selection or context, only student-level fields are merged.
                bookmarks = Bookmarks.StudentBookmarks(_studentNo.Value);
            }

            return bookmarks;
        }

        /// <summary>
        /// Generate table bookmarks for mail merge operations based on current student context.
        /// </summary>
        /// <returns>TableBookmarks object with student, enrolment, homestay, or airport data.</returns>
        private TableBookmarks MakeTableBookmarks()
        {
            if (!_studentNo.HasValue)
                throw new InvalidOperationException("Student must be saved before exporting bookmarks");

            var homestayNoToUse = _mergeContextHomestayNo;
            if (!homestayNoToUse.HasValue && _selectedTab == "HomestayPage" && HomestayPlacementsData.SelectedRows.Count >= 1)
            {
                var chkHomestay = (DataSets.StudentDetail.HOMESTAYRow)((DataRowView)HomestayPlacementsData.SelectedRows[0].DataBoundItem).Row;
                homestayNoToUse = chkHomestay.HOMESTAY_NO;
            }

            var airportNoToUse = _mergeContextAirportNo;
            if (!airportNoToUse.HasValue && _selectedTab == "AirportPage" && AirportData.SelectedRows.Count >= 1)
            {
                var chkAirport = (DataSets.StudentDetail.AIRPORTRow)((DataRowView)AirportData.SelectedRows[0].DataBoundItem).Row;
                airportNoToUse = chkAirport.APU_NO;
            }

            var enrolNoToUse = _mergeContextEnrolNo;
            if (!enrolNoToUse.HasValue && _selectedTab == "EnrolmentsPage" && EnrolmentsData.SelectedRows.Count >= 1)
            {
                var chkEnrolment = (DataSets.StudentDetail.ENROL_SIMPLERow)((DataRowView)EnrolmentsData.SelectedRows[0].DataBoundItem).Row;
                enrolNoToUse = chkEnrolment.ENROL_NO;
            }

            TableBookmarks bookmarks;

            // Table fields also carry the family number so family tables can be filled; unlike
            // MakeBookmarks, no matching airport or homestay is added here.
            if (_selectedTab == "HomestayPage" && homestayNoToUse.HasValue)
            {
                // Throws if the number is no longer in the HOMESTAY table, because FirstOrDefault
                // can return null.
                var homestay = studentDetail.HOMESTAY.FirstOrDefault(h => h.RowState != DataRowState.Deleted && h.HOMESTAY_NO == homestayNoToUse.Value);
                bookmarks = TableBookmarks.HomestayTableBookmarks(
                    homestayNo: homestay.HOMESTAY_NO,
                    studentNo: _studentNo.Value,
                    familyNo: !homestay.IsFAMILY_NONull() ? (int?)homestay.FAMILY_NO : null,
                    enrolNo: !homestay.IsENROL_NONull() ? (int?)homestay.ENROL_NO : null,
                    offerNo: !homestay.IsOFFER_NONull() ? (int?)homestay.OFFER_NO : null
                );
            }
            else if (_selectedTab == "AirportPage" && airportNoToUse.HasValue)
            {
                var airport = studentDetail.AIRPORT.FirstOrDefault(a => a.RowState != DataRowState.Deleted && a.APU_NO == airportNoToUse.Value);
                bookmarks = TableBookmarks.AirportTableBookmarks(
                    airportNo: airport.APU_NO,
                    studentNo: airport.STUD_NO,
                    enrolNo: !airport.IsENROL_NONull() ? (int?)airport.ENROL_NO : null,
                    offerNo: !airport.IsOFFER_NONull() ? (int?)airport.OFFER_NO : null
                );
            }
            else if (_selectedTab == "EnrolmentsPage" && enrolNoToUse.HasValue)
            {
                var enrolment = studentDetail.ENROL_SIMPLE.FirstOrDefault(e => e.ENROL_NO == enrolNoToUse.Value);
                bookmarks = TableBookmarks.EnrolTableBookmarks(
                    enrolNo: enrolment.ENROL_NO,
                    studentNo: _studentNo.Value,
                    agentNo: !enrolment.IsAGENT_NONull() ? (int?)enrolment.AGENT_NO : null
                );

                // Class start results are added for enrolment tables too, matching MakeBookmarks.
                bookmarks.AddResultBookmarksByEnrol(enrolment.ENROL_NO);
            }
            else if (_selectedTab == "OffersPage" && OffersData.SelectedRows.Count == 1)
            {
                // we want to be explicit about it being wrong to call this method when we're working with offers.
                //  if we allow it to export the student data here and print it when we're iterating through offer item groups,
                //  then it will print it many many times over for offers with many item groups.
                throw new InvalidOperationException("Do not call this method to print an offer, iterate through offer item groups instead.");
            }
            else
            {
                bookmarks = TableBookmarks.StudentTableBookmarks(_studentNo.Value);
            }

            return bookmarks;
        }

        /// <summary>
        /// Create photo bookmarks for the last family referenced by the given bookmarks.
        /// </summary>
        /// <param name="bookmarks">Bookmarks object that may hold the last family number.</param>
        /// <returns>Family PhotoBookmarks, or null if no family is referenced.</returns>
        private PhotoBookmarks MakePhotoBookmarks(Bookmarks bookmarks)
        {
            // Photos are only produced when the bookmarks recorded a family; callers must handle
            // null.
            if (bookmarks.LastFamilyNo.HasValue)
                return PhotoBookmarks.FamilyPhotoBookmarks((bookmarks.LastFamilyNo.Value));

            return null;
        }
    }
}
