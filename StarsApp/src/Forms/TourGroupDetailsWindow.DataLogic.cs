using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    internal partial class TourGroupDetailsWindow
    {
        /// <summary>
        /// Gets the invoice details DataTable from the language enrollment dataset.
        /// </summary>
        private LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable P_LIST_INVOICE_DETAILS_BY_ENROL => _languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL;

        /// <summary>
        /// Gets the transaction details DataTable from the language enrollment dataset.
        /// </summary>
        private LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLDataTable P_LIST_TRANS_DETAILS_BY_ENROL => _languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL;

        /// <summary>
        /// Saves all pending changes of the tour group, its offer items, airport records,
        /// students and airport-student assignments to the database.
        /// </summary>
        private void UpdateDataSet()
        {
            // Unbound control values are copied into the row before checking for changes, so edits
            // made only in those controls are still saved.
            SaveUnboundControls();

            if (tourGroupDetail.HasChanges())
            {
                // The group is saved first so that new child rows can take its database key.
                tOUR_GROUPSTableAdapter.Update(tourGroupDetail);

                // Child rows added without a parent are attached to the single group row. Deleted
                // rows are skipped because their fields cannot be read.
                foreach (TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow item in tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.Where(r => r.RowState != DataRowState.Deleted))
                    if (item.TOUR_GROUPSRow == null) item.TOUR_GROUPSRow = tourGroupDetail.TOUR_GROUPS[0];

                foreach (TourGroupDetail.TOUR_GROUP_AIRPORTRow airport in tourGroupDetail.TOUR_GROUP_AIRPORT.Where(r => r.RowState != DataRowState.Deleted))
                    if (airport.TOUR_GROUPSRow == null) airport.TOUR_GROUPSRow = tourGroupDetail.TOUR_GROUPS[0];

                foreach (TourGroupDetail.TOUR_GROUP_STUDENTSRow student in tourGroupDetail.TOUR_GROUP_STUDENTS.Where(r => r.RowState != DataRowState.Deleted))
                    if (student.TOUR_GROUPSRow == null) student.TOUR_GROUPSRow = tourGroupDetail.TOUR_GROUPS[0];

                // Added rows keyed by their temporary IDs, so references can be moved to the IDs assigned on saving.
                Dictionary<int, TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow> addedOfferItems = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS
                    .Where(x => x.RowState == DataRowState.Added)
                    .ToDictionary(x => x.TOUR_GROUP_OFFER_ITEM_ID, x => x);
                // These maps are built before any adapter runs, because saving replaces the
                // temporary IDs and the old keys would be lost. Keys must be unique among added
                // rows, or ToDictionary throws.
                Dictionary<int, TourGroupDetail.TOUR_GROUP_STUDENTSRow> addedStudents = tourGroupDetail.TOUR_GROUP_STUDENTS
                    .Where(x => x.RowState == DataRowState.Added)
                    .ToDictionary(x => x.TOUR_GROUP_STUDENT_ID, x => x);
                Dictionary<int, TourGroupDetail.TOUR_GROUP_AIRPORTRow> addedAirports = tourGroupDetail.TOUR_GROUP_AIRPORT
                    .Where(x => x.RowState == DataRowState.Added)
                    .ToDictionary(x => x.TOUR_GROUP_AIRPORT_ID, x => x);

                // Offer items are saved before airport rows because airport rows can point to
                // them.
                tOUR_GROUP_OFFER_ITEMSTableAdapter.Update(tourGroupDetail);

                // Each map still links the temporary ID to the same row object, which now holds
                // the saved ID. For example, an airport row holding offer item -1 is moved to the
                // ID the database gave that item, such as 512.
                foreach (TourGroupDetail.TOUR_GROUP_AIRPORTRow airport in tourGroupDetail.TOUR_GROUP_AIRPORT.Where(x => x.RowState != DataRowState.Deleted && !x.IsTOUR_GROUP_OFFER_ITEM_IDNull()))
                    if (addedOfferItems.ContainsKey(airport.TOUR_GROUP_OFFER_ITEM_ID))
                        airport.TOUR_GROUP_OFFER_ITEM_ID = addedOfferItems[airport.TOUR_GROUP_OFFER_ITEM_ID].TOUR_GROUP_OFFER_ITEM_ID;

                tOUR_GROUP_AIRPORTTableAdapter.Update(tourGroupDetail);
                // Both student updates run after the airport rows are saved and before assignments
                // are remapped; keep this order.
                tOUR_GROUP_STUDENTSTableAdapter.Update2(tourGroupDetail);
                tOUR_GROUP_STUDENTSTableAdapter.Update(tourGroupDetail);

                // Assignments are remapped only after both airports and students are saved,
                // because they reference both.
                foreach (TourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTSRow assignment in tourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTS.Where(x => x.RowState != DataRowState.Deleted))
                {
                    if (addedAirports.ContainsKey(assignment.TOUR_GROUP_AIRPORT_ID))
                        assignment.TOUR_GROUP_AIRPORT_ID = addedAirports[assignment.TOUR_GROUP_AIRPORT_ID].TOUR_GROUP_AIRPORT_ID;
                    if (addedStudents.ContainsKey(assignment.TOUR_GROUP_STUDENT_ID))
                        assignment.TOUR_GROUP_STUDENT_ID = addedStudents[assignment.TOUR_GROUP_STUDENT_ID].TOUR_GROUP_STUDENT_ID;
                }

                tOUR_GROUP_AIRPORT_STUDENTSTableAdapter.Update(tourGroupDetail);
                // Changes are accepted only after every adapter has run. If an exception is thrown
                // earlier, the changes stay pending and HasChanges still reports them.
                tourGroupDetail.AcceptChanges();
                OnChangesSaved();

                // On the first save of a new group, its ID is taken from the saved row and stored
                // in Tag, and the window reloads as an existing group.
                if (!_tourGroupID.HasValue)
                {
                    _tourGroupID = tourGroupDetail.TOUR_GROUPS[0].TOUR_GROUP_ID;
                    Tag = _tourGroupID;
                    Repopulate();
                }
            }
        }

        /// <summary>
        /// Raises the ChangesSaved event.
        /// </summary>
        protected virtual void OnChangesSaved()
        {
            ChangesSaved?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Loads tour group data from the database and populates all bound controls.
        /// Fills tables for tour groups, students, airport records, and airport-student assignments.
        /// Also populates documents, fees, and unbound control values.
        /// </summary>
        private void Populate()
        {
            // For an existing group, each table load goes through the helper, and any warning is
            // shown once at the end.
            if (_tourGroupID.HasValue)
            {
                _dataLoadHelper.TryLoad(() => tOUR_GROUPSTableAdapter.Fill(tourGroupDetail.TOUR_GROUPS, _tourGroupID.Value), "Tour Group Details");
                _dataLoadHelper.TryLoad(() => tOUR_GROUP_STUDENTSTableAdapter.Fill(tourGroupDetail.TOUR_GROUP_STUDENTS, _tourGroupID.Value), "Tour Group Students");
                _dataLoadHelper.TryLoad(() => tOUR_GROUP_AIRPORTTableAdapter.Fill(tourGroupDetail.TOUR_GROUP_AIRPORT, _tourGroupID.Value), "Tour Group Airport");
                _dataLoadHelper.TryLoad(() => tOUR_GROUP_AIRPORT_STUDENTSTableAdapter.Fill(tourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTS, _tourGroupID.Value), "Tour Group Airport Students");
                _documentInterface?.PopulateDocuments();
                PopulateFees();
                SetAgentIncentiveDueText();
                PopulateAgentCommissionAndTaxInfo();
            }
            else
            {
                // For a new group, a default row is created and editing starts, with Save
                // disabled.
                SetDefaultValues();
                BeginEdit();
                ActionsGroup.DisableItem("Save");
            }

            EnableOrDisableViewAgentButton();
            PopulateUnboundControls();
            HideOrShowAccomPage();
            CheckAcceptOfferEnabled();
            RefreshStatusActionItems();
            SetStatusText();
            SetCourseInfo();
            SetShrouds();
            _dataLoadHelper.ShowWarningIfNeeded();
        }

        /// <summary>
        /// Sets whether shroud panels should be visible for accommodation and classes.
        /// Displays warning messages if requirements are not met (e.g., save required, offer not accepted).
        /// </summary>
        private void SetShrouds()
        {
            // Classes and accommodation need a saved group that is not being edited. While the
            // group is an offer or a withdrawn offer, classes stay blocked but accommodation is open.
            if (_tourGroupID == null || editing)
            {
                ClassesShroudPanel.ShroudText = "Please save your changes before assigning classes.";
                ClassesShroudPanel.ShroudVisible = true;
                AccomShroudPanel.ShroudText = "Please save your changes before placing students.";
                AccomShroudPanel.ShroudVisible = true;
            }
            else if (tourGroupDetail.TOUR_GROUPS[0].STATUS == (byte)TourGroupStatus.Offer || tourGroupDetail.TOUR_GROUPS[0].STATUS == (byte)TourGroupStatus.OfferWithdrawn)
            {
                ClassesShroudPanel.ShroudText = "You must accept the offer to assign classes.";
                ClassesShroudPanel.ShroudVisible = true;
                AccomShroudPanel.ShroudVisible = false;
            }
            else
            {
                ClassesShroudPanel.ShroudVisible = false;
                AccomShroudPanel.ShroudVisible = false;
            }
        }

        /// <summary>
        /// Updates the course information display fields.
        /// Fetches course details from database including session schedule.
        /// Clears information if no tour group ID is set.
        /// </summary>
        private void SetCourseInfo()
        {
            if (_tourGroupID.HasValue)
            {
                using (var adapter = ExtendedTableAdapter.NoTimeout<P_GET_TOUR_GROUP_COURSE_INFOTableAdapter>(new P_GET_TOUR_GROUP_COURSE_INFOTableAdapter()))
                {
                    // Only the first row of the result is used; an empty result throws here.
                    TourGroupDetail.P_GET_TOUR_GROUP_COURSE_INFORow info = adapter.GetData(_tourGroupID.Value)[0];

                    if (info.IsCOURSE_NONull())
                    {
                        SetCourseInfo(null, null, null);
                        SetAllCourseSessions(false);
                    }
                    else
                    {
                        SetCourseInfo(info.COURSE_NAME, info.COURSE_NO, info.LOCATION_NO);
                        // Sessions 5 to 8 count only when the configuration enables eight
                        // sessions.
                        courseSessions[0] = info.CLASS_1_YN == 1;
                        courseSessions[1] = info.CLASS_2_YN == 1;
                        courseSessions[2] = info.CLASS_3_YN == 1;
                        courseSessions[3] = info.CLASS_4_YN == 1;
                        courseSessions[4] = info.CLASS_5_YN == 1 && Globals.Configuration.ClassSessions.EightSessions;
                        courseSessions[5] = info.CLASS_6_YN == 1 && Globals.Configuration.ClassSessions.EightSessions;
                        courseSessions[6] = info.CLASS_7_YN == 1 && Globals.Configuration.ClassSessions.EightSessions;
                        courseSessions[7] = info.CLASS_8_YN == 1 && Globals.Configuration.ClassSessions.EightSessions;
                    }
                }
            }
            else
            {
                SetCourseInfo(null, null, null);
                SetAllCourseSessions(false);
            }

            SetClassColumns();
        }

        /// <summary>
        /// Sets the course information fields.
        /// </summary>
        /// <param name="CourseName">The course name text.</param>
        /// <param name="CourseNo">The course number.</param>
        /// <param name="LocationNo">The location number.</param>
        private void SetCourseInfo(string CourseName, int? CourseNo, int? LocationNo)
        {
            DetailsCourseName.Text = CourseName;
            courseNo = CourseNo;
        }

        /// <summary>
        /// Initializes new tour group record with default values.
        /// Sets start/end dates to today, the initial status, the creating user and, for single-location setups, the location.
        /// </summary>
        private void SetDefaultValues()
        {
            TourGroupDetail.TOUR_GROUPSRow tourGroup = tourGroupDetail.TOUR_GROUPS.NewTOUR_GROUPSRow();
            // All four dates start as today, so the date-order checks pass for a new group.
            tourGroup.COURSE_END_DATE = tourGroup.COURSE_ST_DATE = tourGroup.END_DATE = tourGroup.ST_DATE = DateTime.Today;
            tourGroup.STATUS = (byte)TourGroupStatus.Offer;
            tourGroup.STUDENT_COUNT = 0;
            tourGroup.NAME = "";
            tourGroup.CREATE_TIME = DateTime.Now;
            tourGroup.CREATE_USER_NO = Globals.CurrentUser.UserNo;
            // Single-location setups take the first configured location; this throws if that table
            // is empty.
            if (!Globals.Configuration.MultiLocation) tourGroup.LOCATION_NO = Globals.Configuration.DataTables.LOCATION.First().LOCATION_NO;
            tourGroupDetail.TOUR_GROUPS.AddTOUR_GROUPSRow(tourGroup);
        }

        /// <summary>
        /// Enables or disables the "View Agent" button based on whether an agent is assigned.
        /// </summary>
        private void EnableOrDisableViewAgentButton()
        {
            // Agent number 1 counts as no agent.
            if (AgentNo == null || AgentNo == 1)
            {
                ViewGroup.DisableItem("Agent");
            }
            else
            {
                ViewGroup.EnableItem("Agent");
            }
        }

        /// <summary>
        /// Loads fee information, either from enrolment invoices or offer invoices.
        /// </summary>
        private void PopulateFees()
        {
            if (EnrolNo == null)
            {
                // Without an enrolment, fees come from the offer items, which requires
                // _tourGroupID to have a value.
                tOUR_GROUP_OFFER_ITEMSTableAdapter.Fill(tourGroupDetail.TOUR_GROUP_OFFER_ITEMS, _tourGroupID.Value);
                ShowOfferFees();
            }
            else
            {
                p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter.Fill(P_LIST_INVOICE_DETAILS_BY_ENROL, EnrolNo);
                p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter.Fill(P_LIST_TRANS_DETAILS_BY_ENROL, EnrolNo.Value);
                ShowEnrolFees();
            }
        }

        /// <summary>
        /// Refreshes fee information by repopulating from database.
        /// </summary>
        private void RepopulateFees()
        {
            // An unsaved group has no ID, so there are no fees to load.
            if (_tourGroupID.HasValue) PopulateFees();
        }
    }
}
