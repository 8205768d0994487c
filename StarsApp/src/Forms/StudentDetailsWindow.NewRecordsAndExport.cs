/*
 * Adds airport transfer, insurance and accommodation records to one of the student's enrolments,
 * and handles the export actions and the choice of which enrolment, homestay or transfer a merge
 * should use. Each New method builds a detached OFFER_ITEM row with zeroed amounts and hands it to
 * an editing dialog that fills it in. It then picks the target enrolment, optionally writes an
 * invoice and invoice line through _enrolQueriesTableAdapter, inserts the service record and
 * refreshes the affected grids. CheckAndResolveAmbiguousContext resets and then fills the three
 * _mergeContext fields from the Get helpers, which list only live, non-cancelled rows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.DataSets.AgentDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
    internal partial class StudentDetailsWindow
    {
        /// <summary>
        /// The tour-group guard runs first. All returns true on an empty collection, so a student
        /// with no enrolments also gets this message, and the later ENROL_SIMPLE[0] read never sees
        /// an empty list.
        /// </summary>
        private void NewAirport()
        {
            // Check if the student has non-tour-group enrollments
            if (studentDetail.ENROL_SIMPLE.All(x => x.CRT_TYPE == (int)FacultyType.TourGroup))
            {
                MessageBox.Show(this, "The student must have a non-tour-group enrollment to add an airport transfer.",
                    "Add Airport Transfer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The row comes from a throwaway table and is never added to it. It only carries
            // values to and from the dialog, so every column the later calls read is given a
            // non-null default here.
            var offer = new OfferDetail.OFFER_ITEMDataTable().NewOFFER_ITEMRow();
            offer.PRODUCT_TYPE_NO = (int) ProductType.AirportTransfer;
            offer.AMOUNT = offer.DISC_AMOUNT = offer.COMMISSION_AMOUNT = 0;
            offer.TAX_AMOUNT = offer.DISC_TAX_AMOUNT = 0;
            offer.CREATE_DATE = DateTime.Now;
            offer.DESCRIPTION = offer.NOTES = "";
            offer.FROM_DATE = DateTime.Today;
            offer.CUSTOM_1 = offer.CUSTOM_2 = offer.CUSTOM_3 = offer.CUSTOM_4 = "";
            
            // NewStudentAirport edits offer in place. Amounts, product, date, notes and custom
            // fields are read back from the same row after OK.
            using (var form = new NewStudentAirport(offer))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The first enrolment is the default, and the user is asked only when there is
                    // more than one. Cancelling that choice abandons everything, even though the
                    // transfer form was accepted.
                    int enrolNo = studentDetail.ENROL_SIMPLE[0].ENROL_NO;
                    int currentUser = Globals.CurrentUser.UserNo;

                    if (studentDetail.ENROL_SIMPLE.Count > 1)
                    {
                        var dialog = new SelectEnrolDialog(studentDetail.ENROL_SIMPLE);
                        if (dialog.ShowDialog() != DialogResult.OK)
                            return;
                        enrolNo = dialog.SelectedEnrolNo;
                    }

                    // An invoice is written only on request, with a quantity of 1 and a commission
                    // of 0. The new invoice number ties the product line to it.
                    if (form.RaiseInvoice)
                    {
                        int invoiceNo = _enrolQueriesTableAdapter.P_INSERT_INVOICE_ENROL(enrolNo, currentUser, DateTime.Today);
                        _enrolQueriesTableAdapter.P_INSERT_IND_PRODUCT_WITH_DISC(invoiceNo, offer.AMOUNT,
                            offer.PRODUCT_NO, offer.TAX_AMOUNT, (short) 1, 0, offer.DISC_AMOUNT, currentUser, offer.DISC_TAX_AMOUNT, DateTime.Today);
                    }

                    // The product number is stored on the transfer only when it was invoiced.
                    // Otherwise a null int? is passed, so an uninvoiced transfer carries no
                    // product.
                    _enrolQueriesTableAdapter.P_INSERT_AIRPORT_ENROL(enrolNo, offer.FROM_DATE,
                        form.RaiseInvoice ? offer.PRODUCT_NO : new int?(), currentUser, offer.NOTES, offer.CUSTOM_1, offer.CUSTOM_2, offer.CUSTOM_3, offer.CUSTOM_4);

                    // Both grids are refreshed because an invoice, if raised, belongs to the
                    // enrolment.
                    RepopulateAirport();
                    RepopulateEnrolments();
                }
            }
        }

        private void NewInsurance()
        {
            // Check if the student has non-tour-group enrollments
            if (studentDetail.ENROL_SIMPLE.All(x => x.CRT_TYPE == (int)FacultyType.TourGroup))
            {
                MessageBox.Show(this, "The student must have a non-tour-group enrollment to add insurance.",
                    "Add Insurance", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var offer = new OfferDetail.OFFER_ITEMDataTable().NewOFFER_ITEMRow();
            offer.PRODUCT_TYPE_NO = (int) ProductType.Insurance;
            
            offer.AMOUNT = offer.DISC_AMOUNT = offer.COMMISSION_AMOUNT = 0;
            offer.TAX_AMOUNT = offer.DISC_TAX_AMOUNT = 0;
            offer.CREATE_DATE = DateTime.Now;
            offer.DESCRIPTION = offer.NOTES = "";
            // PERIOD_LENGTH becomes the quantity on the invoice line below, so the default is one
            // period.
            offer.PERIOD_LENGTH = 1;
            if (studentDetail.ENROL_SIMPLE.Count == 0)
            {
                MessageBox.Show(this, "There is no enrolment to attach fees to. Please create a new offer instead.",
                    "New Insurance", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int enrolNo;
            int? agentNo;
            // With one enrolment, its number, start date and agent are used directly. Otherwise
            // the selection dialog supplies the same three values, and cancelling it ends the
            // method before anything is written.
            if (studentDetail.ENROL_SIMPLE.Count == 1)
            {
                enrolNo = studentDetail.ENROL_SIMPLE[0].ENROL_NO;
                offer.FROM_DATE = studentDetail.ENROL_SIMPLE[0].ST_DATE;
                agentNo = !studentDetail.ENROL_SIMPLE[0].IsAGENT_NONull() ? (int?) studentDetail.ENROL_SIMPLE[0].AGENT_NO : null;
            }
            else
            {
                using (var dialog = new SelectEnrolDialog(studentDetail.ENROL_SIMPLE))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    enrolNo = dialog.SelectedEnrolNo;
                    offer.FROM_DATE = dialog.SelectedEnrolStartDate;
                    agentNo = dialog.SelectedEnrolAgentNo;
                }
            }
            // The cover spans one month ending the day before the same date next month. For
            // example, 15 March gives 14 April, and 31 January gives the last day of February
            // minus one, because AddMonths clamps to month end.
            offer.TO_DATE = offer.FROM_DATE.AddMonths(1).AddDays(-1);

            DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable commissionRate;
            IList<TaxRateInfo> taxRates;
            // Commission and tax choices exist only for an agent-placed enrolment. Without an
            // agent, both arguments to the dialog are null.
            if (agentNo.HasValue)
            {
                using (var agentComTableAdapter =
                    ExtendedTableAdapter.NoTimeout(new DataSets.OfferDetailTableAdapters.P_LIST_AGENT_COMMISSION_NEWTableAdapter()))
                    commissionRate = agentComTableAdapter.GetData(agentNo.Value);
                // The agent's tax links are mapped to the configured TAX_RATE rows. Only rates
                // that are not deleted and valid today are kept, meaning VALID_FROM is on or
                // before today and VALID_TO is either null or on or after today.
                using (var agentTaxTableAdapter = ExtendedTableAdapter.NoTimeout(new AGENT_TAX_RATETableAdapter()))
                    taxRates =
                        agentTaxTableAdapter.GetData(agentNo.Value)
                            .Select(taxRate => Globals.Configuration.DataTables.TAX_RATE.FindByTAX_RATE_NO(taxRate.TAX_RATE_NO))
                            .Where(rate => rate.IsDELETE_DATENull() && rate.VALID_FROM <= DateTime.Today && (rate.IsVALID_TONull() || rate.VALID_TO >= DateTime.Today))
                            .Select(rate => new TaxRateInfo(rate))
                            .ToList();
            }
            else
            {
                commissionRate = null;
                taxRates = null;
            }
            // The location comes from the current user. The faculty list passed here is Language
            // and ModuleLessons.
            using (
                OfferItemInsurance insForm = new OfferItemInsurance(offer, commissionRate,
                    taxRates, Globals.CurrentUser.LocationNo, null,
                    new[] { FacultyType.Language, FacultyType.ModuleLessons }))
            {
                if (insForm.ShowDialog(this) != DialogResult.OK)
                    return;

                int currentUser = Globals.CurrentUser.UserNo;
                // Unlike airport and accommodation, insurance is always invoiced. The invoice line
                // number returned (invitem) is stored on the insurance record, linking the two.
                // Quantity and commission come from the form.
                int inv = _enrolQueriesTableAdapter.P_INSERT_INVOICE_ENROL(enrolNo, currentUser, DateTime.Today);
                int invitem = _enrolQueriesTableAdapter.P_INSERT_IND_PRODUCT_WITH_DISC(inv, offer.AMOUNT, offer.PRODUCT_NO,
                    offer.TAX_AMOUNT, offer.PERIOD_LENGTH, offer.COMMISSION_AMOUNT, offer.DISC_AMOUNT, currentUser, offer.DISC_TAX_AMOUNT, DateTime.Today);
                _enrolQueriesTableAdapter.P_INSERT_INSURANCE_ENROL(enrolNo, offer.FROM_DATE, offer.TO_DATE, offer.PRODUCT_NO, currentUser, invitem, offer.NOTES, offer.DESCRIPTION);
            }

            RepopulateInsurance();
            RepopulateEnrolments();
        }

        private void NewHomestay()
        {
            // Check if the student has non-tour-group enrollments
            if (studentDetail.ENROL_SIMPLE.All(x => x.CRT_TYPE == (int)FacultyType.TourGroup))
            {
                MessageBox.Show(this, "The student must have a non-tour-group enrollment to add an accommodation.",
                    "Add Accommodation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var offer = new OfferDetail.OFFER_ITEMDataTable().NewOFFER_ITEMRow();
            offer.PRODUCT_TYPE_NO = (int) ProductType.Accommodation;
            offer.AMOUNT = offer.DISC_AMOUNT = offer.COMMISSION_AMOUNT = 0;
            offer.TAX_AMOUNT = offer.DISC_TAX_AMOUNT = 0;
            offer.CREATE_DATE = DateTime.Now;
            offer.DESCRIPTION = offer.NOTES = "";
            // Both dates start at today, leaving the dialog to set the stay's actual range.
            offer.FROM_DATE = offer.TO_DATE = DateTime.Today;

            using (var form = new NewStudentHomestay(offer))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    int currentUser = Globals.CurrentUser.UserNo;
                    // Same enrolment choice as for airport transfers: the first by default, a
                    // dialog when there are several, and nothing written if it is cancelled.
                    int enrolNo = studentDetail.ENROL_SIMPLE[0].ENROL_NO;
                    if (studentDetail.ENROL_SIMPLE.Count > 1)
                    {
                        var dialog = new SelectEnrolDialog(studentDetail.ENROL_SIMPLE);
                        if (dialog.ShowDialog() != DialogResult.OK)
                            return;
                        enrolNo = dialog.SelectedEnrolNo;
                    }
                    if (form.RaiseInvoice)
                    {
                        int invoiceNo = _enrolQueriesTableAdapter.P_INSERT_INVOICE_ENROL(enrolNo, currentUser, DateTime.Today);
                        _enrolQueriesTableAdapter.P_INSERT_IND_PRODUCT_WITH_DISC(invoiceNo, offer.AMOUNT,
                            offer.PRODUCT_NO, offer.TAX_AMOUNT, (short) 1, 0, offer.DISC_AMOUNT, currentUser, offer.DISC_TAX_AMOUNT, DateTime.Today);
                        // The enrolments grid is refreshed right after invoicing, before the
                        // homestay insert. The new invoice therefore shows even if that insert
                        // throws.
                        RepopulateEnrolments();
                    }

                    try
                    {
                        // Each nullable column is turned into a null int? rather than read,
                        // because reading a null typed column would throw. CUSTOM_3 holds text
                        // that is parsed as an integer for the second argument.
                        _enrolQueriesTableAdapter.P_INSERT_HOMESTAY_ENROL(
                            !offer.IsPROVIDER_CUSTOMER_NONull() ? (int?) offer.PROVIDER_CUSTOMER_NO : null,
                            !offer.IsCUSTOM_3Null() ? (int?) int.Parse(offer.CUSTOM_3) : null,
                            offer.FROM_DATE, offer.TO_DATE, enrolNo, currentUser, offer.NOTES,
                            !offer.IsPRODUCT_NONull() ? (int?) offer.PRODUCT_NO : null);
                    }
                    catch (SqlException ex)
                    {
                        // FromSqlException returns null for errors it does not map, and those are
                        // rethrown with their original stack. A mapped error is shown to the user,
                        // and the insert is retried once with CUSTOM_3 cleared. If the retry
                        // fails, its exception propagates.
                        var ex2 = UserException.FromSqlException(ex);
                        if (ex2 == null) throw;
                        // the bed is not available, we need to deassign
                        MessageBox.Show(this, ex2.Message, "Bed unavailable", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        offer.SetCUSTOM_3Null();
                        _enrolQueriesTableAdapter.P_INSERT_HOMESTAY_ENROL(
                            !offer.IsPROVIDER_CUSTOMER_NONull() ? (int?) offer.PROVIDER_CUSTOMER_NO : null,
                            !offer.IsCUSTOM_3Null() ? (int?) int.Parse(offer.CUSTOM_3) : null,
                            offer.FROM_DATE, offer.TO_DATE, enrolNo, currentUser, offer.NOTES,
                            !offer.IsPRODUCT_NONull() ? (int?) offer.PRODUCT_NO : null);
                    }

                    // Only the homestay grid is refreshed here. The enrolments grid was already
                    // refreshed if an invoice was raised.
                    RepopulateHomestay();
                }
            }
        }

        /// <summary>
        /// Both exports need a saved student, which is what _studentNo having a value signals. Item
        /// names other than these two are ignored.
        /// </summary>
        private void ExportGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Word":
                    if (!_studentNo.HasValue)
                    {
                        MessageBox.Show(this, "You must save the student first before exporting to Word.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    DoWordMerge();
                    break;
                case "SendMail":
                    if (!_studentNo.HasValue)
                    {
                        MessageBox.Show(this, "You must save the student first before sending emails.", "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    DoEmailMerge();
                    break;
            }
        }

        /// <summary>
        /// Returns false only when the user cancels the selector. The three context fields are
        /// cleared first, so a previous merge's choices never carry over.
        /// </summary>
        private bool CheckAndResolveAmbiguousContext()
        {
            _mergeContextEnrolNo = null;
            _mergeContextHomestayNo = null;
            _mergeContextAirportNo = null;

            bool needsEnrolSelection = false;
            bool needsHomestaySelection = false;
            bool needsTransferSelection = false;

            // Check what needs selection
            if (_selectedTab != "EnrolmentsPage" &&
                _selectedTab != "HomestayPage" &&
                _selectedTab != "AirportPage" &&
                _selectedTab != "OffersPage")
            {
                // Generic context - need to list ALL available items
                var availableEnrolments = GetAvailableEnrollments();
                // On a tab with no specific context, every list is counted. Exactly one item is
                // auto-selected, more than one is flagged for the dialog, and none leaves the
                // field null. For example, 2 enrolments, 1 homestay and 0 transfers flag the
                // enrolment, pick the homestay and leave the transfer null.
                var availableHomestays = GetAvailableHomestays();
                var availableTransfers = GetAvailableTransfers();

                needsEnrolSelection = availableEnrolments.Count > 1;
                needsHomestaySelection = availableHomestays.Count > 1;
                needsTransferSelection = availableTransfers.Count > 1;

                // Auto-select single items
                if (availableEnrolments.Count == 1)
                    _mergeContextEnrolNo = availableEnrolments[0].Id;
                if (availableHomestays.Count == 1)
                    _mergeContextHomestayNo = availableHomestays[0].Id;
                if (availableTransfers.Count == 1)
                    _mergeContextAirportNo = availableTransfers[0].Id;
            }
            else
            {
                // Context-specific - only check selected items in that context
                if (_selectedTab == "EnrolmentsPage" && EnrolmentsData.SelectedRows.Count > 1)
                    needsEnrolSelection = true;
                else if (_selectedTab == "HomestayPage" && HomestayPlacementsData.SelectedRows.Count > 1)
                    needsHomestaySelection = true;
                else if (_selectedTab == "AirportPage" && AirportData.SelectedRows.Count > 1)
                    needsTransferSelection = true;
            }

            // Show dialog if needed
            if (needsEnrolSelection || needsHomestaySelection || needsTransferSelection)
            {
                // The lists are fetched again and passed in full together with the flags.
                using (var dialog = new WordMergeContextSelector())
                {
                    dialog.SetContext(
                        GetAvailableEnrollments(),
                        GetAvailableHomestays(),
                        GetAvailableTransfers(),
                        needsEnrolSelection,
                        needsHomestaySelection,
                        needsTransferSelection);

                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return false;

                    // Only values the dialog actually returns overwrite the fields, so items
                    // auto-selected above are kept when the dialog leaves that slot unset.
                    if (dialog.SelectedEnrollmentNo.HasValue)
                        _mergeContextEnrolNo = dialog.SelectedEnrollmentNo;
                    if (dialog.SelectedHomestayNo.HasValue)
                        _mergeContextHomestayNo = dialog.SelectedHomestayNo;
                    if (dialog.SelectedTransferNo.HasValue)
                        _mergeContextAirportNo = dialog.SelectedTransferNo;
                }
            }

            return true;
        }

        private List<MergeContextItem> GetAvailableEnrollments()
        {
            TraceEmailMerge($"GetAvailableEnrollments() - studentDetail.ENROL_SIMPLE.Count={studentDetail.ENROL_SIMPLE.Count}");
            var items = new List<MergeContextItem>();
            // Deleted and detached rows are skipped, since ADO.NET throws when the fields of a
            // deleted row are read. Each item shows course name and start–end dates in the current
            // culture's short date format.
            foreach (var row in studentDetail.ENROL_SIMPLE.Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached))
            {
                TraceEmailMerge($"  Row: ENROL_NO={row.ENROL_NO}, RowState={row.RowState}, COURSE_NAME={row.COURSE_NAME}");
                var description = $"{row.COURSE_NAME} ({row.ST_DATE:d} - {row.END_DATE:d})";
                items.Add(new MergeContextItem(row.ENROL_NO, description));
            }
            TraceEmailMerge($"  Returning {items.Count} items");
            return items;
        }

        private List<MergeContextItem> GetAvailableHomestays()
        {
            var items = new List<MergeContextItem>();
            // Cancelled placements are excluded as well as deleted or detached rows.
            foreach (var row in studentDetail.HOMESTAY.Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached && r.STATUS_NO != (int)StarsDB.Enums.HomestayStatus.Cancelled))
            {
                // A placement with no family name yet is labelled "(Unplaced)" instead of being
                // left out.
                var provider = row.IsFAMILY_NAMENull() ? "(Unplaced)" : row.FAMILY_NAME;
                var description = $"{provider} ({row.FROM_DATE:d} - {row.TO_DATE:d})";
                items.Add(new MergeContextItem(row.HOMESTAY_NO, description));
            }
            return items;
        }

        private List<MergeContextItem> GetAvailableTransfers()
        {
            var items = new List<MergeContextItem>();
            foreach (var row in studentDetail.AIRPORT.Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached && r.STATUS_NO != (short)StarsDB.Enums.AirportStatus.Cancelled))
            {
                // The flight is appended with a dash separator only when one is recorded.
                // Otherwise the description is just the pickup date and time in general format.
                var flight = row.IsFLIGHTNull() ? "" : " - " + row.FLIGHT;
                var description = $"{row.APU_DATE:g}{flight}";
                items.Add(new MergeContextItem(row.APU_NO, description));
            }
            return items;
        }
    }
}
