/*
 * Handles the student details window's control events: it shows, hides and enables action groups
 * for the selected tab, formats and colours cells in the homestay payment and enrolment grids, and
 * opens or focuses the linked enrolment and offer windows on double-click. Text boxes with a
 * required-field flag are checked on each change while _editing is set, and CheckSaveButton is
 * called after each check. The AVETMISS disability and prior-education check lists are converted
 * to and from bit masks on the first STUDENT row, with LoadBitFlagComboBoxes reading what
 * SaveBitFlagComboBoxes writes. The student photo is fetched lazily on a BackgroundWorker, with
 * _isPhotoLoaded and photoLoading stopping a second load.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using System.Data.SqlClient;
using System.ComponentModel;
using SelnoVel.Stars.Synchronization.Quickbooks.Ux;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// This is the Details Window for the Student entity
    /// </summary>
    partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        /// <summary>
        /// For the homestay, airport and insurance tabs the Word export is enabled only when
        /// exactly one row of that tab's grid is selected, so zero or several selected rows disable
        /// it. The tab is matched by its control Name, so a renamed tab page falls into the default
        /// branch.
        /// </summary>
        private void EnableOrDisableWordExportButton()
        {
            switch (tabControl1.SelectedTab.Name)
            {
                case "HomestayPage":
                    if (HomestayPlacementsData.SelectedRows.Count == 1)
                        ExportGroup.EnableItem("Word");
                    else
                        ExportGroup.DisableItem("Word");
                    break;
                case "AirportPage":
                    if (AirportData.SelectedRows.Count == 1)
                        ExportGroup.EnableItem("Word");
                    else
                        ExportGroup.DisableItem("Word");
                    break;
                case "InsurancePage":
                    if (InsuranceData.SelectedRows.Count == 1)
                        ExportGroup.EnableItem("Word");
                    else
                        ExportGroup.DisableItem("Word");
                    break;
                // Any other tab, including ones with no case here, leaves Word export enabled
                // whatever is selected.
                default:
                    ExportGroup.EnableItem("Word");
                    break;
            }
        }

        /// <summary>
        /// Hides the action groups that belong to a tab page, keyed by page Name; the Homestay and
        /// Visa pages each own two groups, and unknown names touch nothing. The case list must
        /// match ShowActionItemsForTab, or a group shown on entering a tab stays visible after
        /// leaving it.
        /// </summary>
        private void HideActionItemsForTab(string pageName)
        {
            switch (pageName)
            {
                case "DiaryPage":
                    DiaryGroup.Visible = false;
                    break;
                case "HomestayPage":
                    HomestayGroup.Visible = false;
                    HomestayPaymentsGroup.Visible = false;
                    break;
                case "AddressPage":
                    AddressGroup.Visible = false;
                    break;
                case "AirportPage":
                    AirportGroup.Visible = false;
                    break;
                case "InsurancePage":
                    InsuranceGroup.Visible = false;
                    break;
                case "PhotoPage":
                    PhotoGroup.Visible = false;
                    break;
                case "VisaPage":
                    VisaGroup.Visible = false;
                    COEGroup.Visible = false;
                    break;
                case "SurveysPage":
                    SurveysGroup.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Counterpart of HideActionItemsForTab, making visible exactly the groups that one hides
        /// for the same page name.
        /// </summary>
        private void ShowActionItemsForTab(string pageName)
        {
            switch (pageName)
            {
                case "DiaryPage":
                    DiaryGroup.Visible = true;
                    break;
                case "HomestayPage":
                    HomestayGroup.Visible = true;
                    HomestayPaymentsGroup.Visible = true;
                    break;
                case "AddressPage":
                    AddressGroup.Visible = true;
                    break;
                case "AirportPage":
                    AirportGroup.Visible = true;
                    break;
                case "InsurancePage":
                    InsuranceGroup.Visible = true;
                    break;
                case "PhotoPage":
                    PhotoGroup.Visible = true;
                    break;
                case "VisaPage":
                    VisaGroup.Visible = true;
                    COEGroup.Visible = true;
                    break;
                case "SurveysPage":
                    SurveysGroup.Visible = true;
                    break;
            }
        }

        private void HomestayPaymentsGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Group header rows are bound to an IGroupRow rather than a DataRowView, so they are
            // skipped before the cast below, which would fail on them.
            if (HomestayPaymentsGrid.Rows[e.RowIndex].DataBoundItem is IGroupRow) return;
            var r = (StudentDetail.HOMESTAY_PAYMENTSRow)(((DataRowView)(HomestayPaymentsGrid.Rows[e.RowIndex].DataBoundItem)).Row);
            // Reading column values of a deleted DataRow throws, so deleted rows keep the grid's
            // default formatting.
            if (r.RowState == DataRowState.Deleted) return;

            switch (HomestayPaymentsGrid.Columns[e.ColumnIndex].Name)
            {
                case "PayProviderNameColumn":
                    // The provider column shows a name built from FIRST_NAMES and FAMILY_NAME;
                    // FormattingApplied stops the grid from formatting the value again.
                    e.Value = Util.FormatName(r.FIRST_NAMES, null, r.FAMILY_NAME);
                    e.FormattingApplied = true;
                    break;
            }
        }

        private void EnrolmentsData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs once per cell, so the status colouring at the end is applied to every column of
            // the row, not only the ones rewritten below.
            var r = (StudentDetail.ENROL_SIMPLERow)(((DataRowView)(EnrolmentsData.Rows[e.RowIndex].DataBoundItem)).Row);

            switch (((DataGridView)sender).Columns[e.ColumnIndex].Name)
            {
                case "lOCATIONNODataGridViewTextBoxColumn":
                    if (e.Value is System.DBNull)
                    {
                        e.Value = "";
                    }
                    else
                    {
                        // Location numbers are shown as the LOCATION_NAME of the matching row in
                        // the configuration's LOCATION table, so a LOCATION_NO of 3 shows the name
                        // of location 3.
                        e.Value = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO((Convert.ToInt32(e.Value))).LOCATION_NAME;
                    }
                    e.FormattingApplied = true;
                    break;
                case "sTATUSNODataGridViewTextBoxColumn3":
                    if (e.Value is System.DBNull)
                    {
                        e.Value = "";
                    }
                    else
                    {
                        // The text comes from the row's STATUS_NO through GetStatusText rather
                        // than from e.Value; a DBNull value still shows blank.
                        e.Value = GetStatusText(r);
                    }
                    e.FormattingApplied = true;
                    break;
                case "eNDDATEDataGridViewTextBoxColumn":
                    // A missing end date counts as open-ended only for Language courses and is
                    // shown as "Unlimited"; other course types without an end date, and all rows
                    // with one, keep the grid's own formatting.
                    bool foreverStudent;
                    if (e.Value is System.DBNull)
                    {
                        foreverStudent = r.CRT_TYPE == (int)StarsDB.Enums.FacultyType.Language;
                    }
                    else
                    {
                        foreverStudent = false;
                    }
                    if (foreverStudent)
                    {
                        e.Value = "Unlimited";
                        e.FormattingApplied = true;
                    }
                    break;
                case "CRSE_LENDataGridViewTextBoxColumn":
                    // For Language courses the length joins lessons and weeks: MODULE_COUNT 0 with
                    // CRSE_LEN 12 gives "12 Wks", 20 with 0 gives "20 Les", and 20 with 10 gives
                    // "20 Les / 10 Wks". Other course types show the stored value.
                    if (r.CRT_TYPE == (int)StarsDB.Enums.FacultyType.Language)
                    {
                        if (r.MODULE_COUNT == 0)
                        {
                            e.Value = r.CRSE_LEN + " Wks";
                        }
                        else
                        {
                            if (r.CRSE_LEN == 0)
                                e.Value = r.MODULE_COUNT + " Les";
                            else
                                e.Value = r.MODULE_COUNT + " Les / " + r.CRSE_LEN + " Wks";
                        }
                        e.FormattingApplied = true;
                    }
                    break;
            }

            // add colours
            // cancelled and querry grayed out
            switch ((StarsDB.Enums.EnrolmentStatus)r.STATUS_NO)
            {
                // Cancelled and Quotation rows get gray text, Current a yellow background and
                // OnLeave a light yellow one; only the cell style changes, never the value.
                case StarsDB.Enums.EnrolmentStatus.Cancelled:
                case StarsDB.Enums.EnrolmentStatus.Quotation:
                    e.CellStyle.ForeColor = Color.Gray;
                    break;
                case StarsDB.Enums.EnrolmentStatus.Current:
                    e.CellStyle.BackColor = Color.Yellow;
                    break;
                case StarsDB.Enums.EnrolmentStatus.OnLeave:
                    e.CellStyle.BackColor = Color.LightYellow;
                    break;
                default:
                    // Other statuses turn light green only when both group bounds are set and the
                    // enrolment lies inside them, with a null END_DATE taken as today. With bounds
                    // at weeks 1 and 20, an enrolment from week 3 to 15 is green but one from week
                    // 3 to 22 is not.
                    if (_enrolGroupEnd.HasValue && _enrolGroupStart.HasValue &&
                        (r.ST_DATE >= _enrolGroupStart.Value) && ((r.IsEND_DATENull() ? DateTime.Today : r.END_DATE) <= _enrolGroupEnd.Value))
                        e.CellStyle.BackColor = Color.LightGreen;
                    break;
            }
        }

        /// <summary>The enrolment's status as the enrolments grid shows it.</summary>
        private static string GetStatusText(StudentDetail.ENROL_SIMPLERow r)
        {
            // Casts STATUS_NO to EnrolmentStatus and uses that value's GetDescription text.
            return ((StarsDB.Enums.EnrolmentStatus)r.STATUS_NO).GetDescription();
        }

        /// <summary>
        /// Sets the class column headers from the configured session names and brings columns 5 to
        /// 8 in line with EightSessions. _eightSessionsColumnsAdded records whether those four
        /// columns are in the grid, so they are added or removed only when the setting and the grid
        /// disagree; calling again with no change only refreshes the headers.
        /// </summary>
        void SetColumnHeaders()
        {
            EnrolmentsData.Columns["cLASS1NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class1;
            EnrolmentsData.Columns["cLASS2NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class2;
            EnrolmentsData.Columns["cLASS3NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class3;
            EnrolmentsData.Columns["cLASS4NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class4;

            if (Globals.Configuration.ClassSessions.EightSessions != _eightSessionsColumnsAdded)
            {
                if (Globals.Configuration.ClassSessions.EightSessions == false)
                {
                    // Removal takes the columns out of the grid, while the designer fields used by
                    // the AddRange branch still refer to the same column objects, so they can be
                    // put back later.
                    EnrolmentsData.Columns.Remove("cLASS5NAMEDataGridViewTextBoxColumn");
                    EnrolmentsData.Columns.Remove("cLASS6NAMEDataGridViewTextBoxColumn");
                    EnrolmentsData.Columns.Remove("cLASS7NAMEDataGridViewTextBoxColumn");
                    EnrolmentsData.Columns.Remove("cLASS8NAMEDataGridViewTextBoxColumn");
                }
                else
                {
                    // AddRange appends the four columns at the end of the grid's column
                    // collection.
                    EnrolmentsData.Columns.AddRange(
                      this.cLASS5NAMEDataGridViewTextBoxColumn,
                      this.cLASS6NAMEDataGridViewTextBoxColumn,
                      this.cLASS7NAMEDataGridViewTextBoxColumn,
                      this.cLASS8NAMEDataGridViewTextBoxColumn);
                }
            }
            // Recorded after any add or remove, so the next call compares the setting with what
            // the grid now holds.
            _eightSessionsColumnsAdded = Globals.Configuration.ClassSessions.EightSessions;

            // Headers 5 to 8 are set only while those columns are present; once removed, looking
            // them up by name finds no column.
            if (_eightSessionsColumnsAdded)
            {
                EnrolmentsData.Columns["cLASS5NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class5;
                EnrolmentsData.Columns["cLASS6NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class6;
                EnrolmentsData.Columns["cLASS7NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class7;
                EnrolmentsData.Columns["cLASS8NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class8;
            }
        }

        private void ClassSessions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs on any ClassSessions property change, whichever property it was, so both
            // renamed sessions and a changed EightSessions setting reach the grid.
            SetColumnHeaders();
        }

        /// <summary>
        /// Opens (or focuses) the enrolment window for the double-clicked enrolment
        /// </summary>
        private void EnrolmentsData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A column header double-click has RowIndex -1 and no bound row.
            if (e.RowIndex < 0) return;

            var r = (StudentDetail.ENROL_SIMPLERow)(((DataRowView)(EnrolmentsData.Rows[e.RowIndex].DataBoundItem)).Row);

            int enrolNo = r.ENROL_NO;
            var course_type = (StarsDB.Enums.FacultyType)r.CRT_TYPE;
            // Language and TourGroup enrolments open the language enrolment window, ModuleLessons
            // the module window, and other course types do nothing. An already open window for the
            // same enrolment number is focused instead of opening a second one.
            switch (course_type)
            {
                case StarsDB.Enums.FacultyType.Language:
                case StarsDB.Enums.FacultyType.TourGroup:
                    var langEnrolWindow = Globals.FindWindow<LanguageEnrolmentDetailsWindow>(enrolNo);
                    if (langEnrolWindow == null)
                    {
                        langEnrolWindow = new LanguageEnrolmentDetailsWindow(enrolNo);
                        // The new window takes this window's MdiParent, so it opens inside the
                        // same main window.
                        langEnrolWindow.MdiParent = this.MdiParent;
                        langEnrolWindow.Show();
                    }
                    else
                    {
                        langEnrolWindow.Focus();
                    }
                    break;
                case StarsDB.Enums.FacultyType.ModuleLessons:
                    var moduleEnrolWindow = Globals.FindWindow<ModuleEnrolmentDetailsWindow>(enrolNo);
                    if (moduleEnrolWindow == null)
                    {
                        moduleEnrolWindow = new ModuleEnrolmentDetailsWindow(enrolNo);
                        moduleEnrolWindow.MdiParent = this.MdiParent;
                        moduleEnrolWindow.Show();
                    }
                    else
                    {
                        moduleEnrolWindow.Focus();
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the PRISMS logon page
        /// </summary>
        void LinkPRISMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The address is passed to Process.Start through a ProcessStartInfo, so the shell
            // opens the page with the system's default handler.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo = new System.Diagnostics.ProcessStartInfo("https://prisms.deewr.gov.au/Logon/Logon.aspx");
            p.Start();
        }

        /// <summary>
        /// Sets _addressCountryChosen to true to mark that the user has chosen a country and not tabbed into it
        /// </summary>
        void AddressCountry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is raised only by a user choice, not when the selection is
            // set in code, which is what lets this flag tell the two apart.
            _addressCountryChosen = true;
        }

        /// <summary>
        /// Modifies the diary if doubleclicked
        /// </summary>
        private void DiaryData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks are ignored; an entry can be modified by the user in its
            // USER_NO or by anyone holding DiaryStudentOtherModify, and other users' double-clicks
            // do nothing, with no message.
            if (e.RowIndex >= 0)
            {
                var r = (StudentDetail.DIARYRow)(((DataRowView)(DiaryData.Rows[e.RowIndex].DataBoundItem)).Row);
                if (r.USER_NO == Globals.CurrentUser.UserNo || Globals.HasPermission(Permissions.DiaryStudentOtherModify))
                    ModifyDiary(e.RowIndex);
            }
        }

        /// <summary>
        /// Creates the offer window if doubleclicked
        /// </summary>
        private void OffersData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks are ignored; an offer already open in an OfferDetailsWindow is
            // focused rather than opened twice.
            if (e.RowIndex < 0) return;

            var r = (StudentDetail.OFFERRow)(((DataRowView)(OffersData.Rows[e.RowIndex].DataBoundItem)).Row);
            int offerNo = r.OFFER_NO;

            var offerWindow = Globals.FindWindow<OfferDetailsWindow>(offerNo);
            if (offerWindow == null)
            {
                offerWindow = new OfferDetailsWindow(offerNo);
                offerWindow.MdiParent = this.MdiParent;
                offerWindow.Show();
            }
            else
            {
                offerWindow.Focus();
            }
        }

        /// <summary>
        /// Opens a change date dialog and changes the date on the selected homestay payment
        /// </summary>
        private void changeDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // HomestayPaymentsGrid_RowContextMenuStripNeeded stored the right-clicked payment row
            // in Tag, so this acts on that row; the dialog starts at its current PAY_DATE.
            var pay = (StudentDetail.HOMESTAY_PAYMENTSRow)changeDateToolStripMenuItem.Tag;

            ChangeDateDialog d = new ChangeDateDialog(pay.PAY_DATE);
            if (d.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // The date is changed by a stored procedure run with no command timeout, passing
                // the current user's number. The grid is then refilled by
                // RepopulateHomestayPayments rather than edited in place.
                using (QueriesTableAdapter dta = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()))
                {
                    dta.P_CHANGE_HOMESTAY_PAYMENT_DATE(pay.HOMESTAY_PAY_NO, d.SelectedDate, Globals.CurrentUser.UserNo);
                }
                RepopulateHomestayPayments();
            }
        }

        /// <summary>
        /// Enables or disables the changedate context menu based on whether the data row is an IGroupRow or not
        /// Also displays the menu strip
        /// </summary>
        private void HomestayPaymentsGrid_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Group header rows get no context menu. For a payment row, Change Date is enabled
            // only while the payment is unpaid, and the row is stored in the item's Tag for
            // changeDateToolStripMenuItem_Click.
            var wantedRow = HomestayPaymentsGrid.Rows[e.RowIndex].DataBoundItem;
            if (wantedRow is IGroupRow)
            {
                e.ContextMenuStrip = null;
                return;
            }

            var r = (StudentDetail.HOMESTAY_PAYMENTSRow)((DataRowView)wantedRow).Row;
            changeDateToolStripMenuItem.Enabled = !r.PAID;
            changeDateToolStripMenuItem.Tag = r;
            e.ContextMenuStrip = contextSchedulePayments;
        }

        /// <summary>
        /// Changes the error display if the email is blank when required
        /// </summary>
        private void DetailsEmail_TextChanged(object sender, EventArgs e)
        {
            // Each TextChanged handler below pairs its text box with its StudentRequiredFields
            // flag; the check itself is done in CheckRequiredField.
            CheckRequiredField(DetailsEmail, StarsDB.Enums.StudentRequiredFields.Email);
        }

        /// <summary>
        /// Changes the error display if the mobile phone is blank when required
        /// </summary>
        private void DetailsMobile_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsMobile, StarsDB.Enums.StudentRequiredFields.Mobile);
        }

        /// <summary>
        /// Changes the error display if the custom field 1 is blank when required
        /// </summary>
        private void DetailsCustom1_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom1, StarsDB.Enums.StudentRequiredFields.Custom1);
        }

        /// <summary>
        /// Changes the error display if the custom field 2 is blank when required
        /// </summary>
        private void DetailsCustom2_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom2, StarsDB.Enums.StudentRequiredFields.Custom2);
        }

        /// <summary>
        /// Changes the error display if the custom field 3 is blank when required
        /// </summary>
        private void DetailsCustom3_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom3, StarsDB.Enums.StudentRequiredFields.Custom3);
        }

        /// <summary>
        /// Changes the error display if the custom field 4 is blank when required
        /// </summary>
        private void DetailsCustom4_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom4, StarsDB.Enums.StudentRequiredFields.Custom4);
        }

        /// <summary>
        /// Changes the error display if the custom field 5 is blank when required
        /// </summary>
        private void DetailsCustom5_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom5, StarsDB.Enums.StudentRequiredFields.Custom5);
        }

        /// <summary>
        /// Changes the error display if the custom field 6 is blank when required
        /// </summary>
        private void DetailsCustom6_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom6, StarsDB.Enums.StudentRequiredFields.Custom6);
        }

        /// <summary>
        /// Changes the error display if the custom field 7 is blank when required
        /// </summary>
        private void DetailsCustom7_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom7, StarsDB.Enums.StudentRequiredFields.Custom7);
        }

        /// <summary>
        /// Changes the error display if the custom field 8 is blank when required
        /// </summary>
        private void DetailsCustom8_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom8, StarsDB.Enums.StudentRequiredFields.Custom8);
        }

        /// <summary>
        /// Changes the error display if the custom field 9 is blank when required
        /// </summary>
        private void DetailsCustom9_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom9, StarsDB.Enums.StudentRequiredFields.Custom9);
        }

        /// <summary>
        /// Changes the error display if the custom field 10 is blank when required
        /// </summary>
        private void DetailsCustom10_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredField(DetailsCustom10, StarsDB.Enums.StudentRequiredFields.Custom10);
        }

        /// <summary>
        /// Produces an error if the textbox is empty while required
        /// </summary>
        /// <param name="tb">The field to look at</param>
        /// <param name="flag">The requirement flag</param>
        private void CheckRequiredField(TextBox tb, StarsDB.Enums.StudentRequiredFields flag)
        {
            // Nothing happens while _editing is false: existing error marks stay as they are and
            // CheckSaveButton is not called.
            if (_editing)
            {
                // StudentRequiredFields is a flag set and a field counts as required when all bits
                // of its flag are set in the configuration. With Email and Mobile configured, an
                // empty mobile box is marked, while Custom1 gives no match and clears the mark. A
                // null message clears the error, and CheckSaveButton runs after every check.
                if (tb.Text.IsNullOrEmpty() && ((Globals.Configuration.StudentRequiredFields & flag) == flag))
                    errorProvider1.SetError(tb, "This field is required");
                else
                    errorProvider1.SetError(tb, null);
                CheckSaveButton();
            }
        }

        /// <summary>
        /// Aggregates the selected disability and prior education options
        /// into single bit flag values on the student row
        /// </summary>
        private void SaveBitFlagComboBoxes()
        {
            // Each wrapper item's Key is a bit value, and OR-ing the keys of the checked items
            // gives the stored mask, so keys 1 and 4 give 5 and nothing checked gives 0. The
            // lambda's compound assignment returns the new value, so each step is a plain OR.
            // Writes to the first STUDENT row, which must exist.
            studentDetail.STUDENT[0].AVETMISS_DISABILITIES = _avetmissDisabilitiesSelectionWrapper.Where(x => x.Selected).Aggregate<CheckedComboBoxObjectSelectionWrapper<KeyValuePair<short, string>>, short>(0, (a, x) => a |= x.Item.Key);
            studentDetail.STUDENT[0].AVETMISS_PRIOR_EDUCATIONS = _avetmissPriorEducationSelectionWrapper.Where(x => x.Selected).Aggregate<CheckedComboBoxObjectSelectionWrapper<KeyValuePair<short, string>>, short>(0, (a, x) => a |= x.Item.Key);
        }

        /// <summary>
        /// Loads (or sets the values of) the checkboxes for disabilities and educations
        /// </summary>
        private void LoadBitFlagComboBoxes()
        {
            // Reverses SaveBitFlagComboBoxes: an item is checked when all bits of its key are in
            // the stored mask, so mask 5 checks keys 1 and 4 and leaves 2 clear. A key of 0 would
            // always be checked, since any mask ANDed with 0 equals 0.
            foreach (var w in _avetmissDisabilitiesSelectionWrapper)
                w.Selected = ((studentDetail.STUDENT[0].AVETMISS_DISABILITIES & w.Item.Key) == w.Item.Key);
            foreach (var w in _avetmissPriorEducationSelectionWrapper)
                w.Selected = ((studentDetail.STUDENT[0].AVETMISS_PRIOR_EDUCATIONS & w.Item.Key) == w.Item.Key);
        }

        /// <summary>
        /// Opens a resync transactions dialog and calls the student's sql sync if accepted
        /// as well as optionally resyncing the students accommodation
        /// </summary>
        private void resyncThisStudentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // prompt for date
            using (var dialog = new QbResyncDateDialog())
            {
                // A cancelled dialog sends nothing. On OK the student number, the chosen date and
                // the ResyncAccommodation choice go to QB_RESET_STUD_TRANS, run with no command
                // timeout.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    using (QueriesTableAdapter dta = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()))
                    {
                        dta.QB_RESET_STUD_TRANS(_studentNo, dialog.SelectedDate, dialog.ResyncAccommodation);
                    }
                }
            }
        }

        /// <summary>
        /// Causes the student window to asyncronously load their photo
        /// </summary>
        private void PhotoImage_VisibleChanged(object sender, EventArgs e)
        {
            // The photo is fetched the first time the picture box becomes visible, and only when
            // it is neither loaded nor already loading.
            if (PhotoImage.Visible && !_isPhotoLoaded & !photoLoading)
                AsyncLoadPhoto();
        }

        /// <summary>
        /// Loads a student photo (if it exists) from blob storage or from the database
        /// </summary>
        void AsyncLoadPhoto()
        {
            // A student with no number has no stored photo, so the current Photo is shown and
            // marked loaded without starting a worker.
            if (!_studentNo.HasValue)
            {
                _isPhotoLoaded = true;
                PhotoImage.Image = Photo;
                return;
            }
            var bgWorker = new BackgroundWorker();

            // Runs on a thread-pool thread; it fetches and decodes the image and stores it in
            // fields, but does not set PhotoImage.Image itself.
            bgWorker.DoWork += (o, e) =>
            {
                Bitmap bitmap = null;
                if (Properties.Settings.Default.UsingAzure)
                {
                    // With UsingAzure set, the photo is found by its blob id and downloaded into
                    // memory; no blob id leaves bitmap null.
                    var blobId = _queriesTableAdapter.GetStudentPhotoBlobId(_studentNo.Value);
                    if (blobId.HasValue)
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            Azure.Storage.StudentPhotos.Instance.DownloadToStream(blobId.Value, memoryStream);

                            // The download leaves the stream at its end, and Image.FromStream
                            // reads from the current position, so the stream is rewound first.
                            memoryStream.Position = 0;

                            bitmap = (Bitmap)Image.FromStream(memoryStream);
                        }
                    }
                }
                else
                {
                    // Otherwise the raw image bytes come straight from the database; a null result
                    // means no photo.
                    var bytes = (byte[])_queriesTableAdapter.GetStudentPhoto(_studentNo.Value);
                    if (bytes != null)
                    {
                        using (var memoryStream = new MemoryStream(bytes))
                        {
                            bitmap = (Bitmap)Image.FromStream(memoryStream);
                        }
                    }
                }
                // If the window was disposed or a photo was marked loaded while this ran, the
                // result is dropped rather than written over it.
                if (IsDisposed || _isPhotoLoaded) return;

                // _originalPhoto and Photo are set to the same bitmap, which is null when no photo
                // is stored.
                _originalPhoto = Photo = bitmap;
                _isPhotoLoaded = true;
            };
            // Raised on the thread that started the worker. It clears photoLoading unless the
            // window is disposed; on a worker error it shows the cross image and then throws that
            // error on this thread.
            bgWorker.RunWorkerCompleted += (o, e) =>
            {
                if (IsDisposed) return;
                photoLoading = false;
                if (e.Error != null)
                {
                    PhotoImage.Image = Properties.Resources.cross;
                    throw e.Error;
                }
            };
            // Set before the worker starts, so further VisibleChanged events do not start a second
            // load while this one runs.
            photoLoading = true;
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The explicit IEntityDetailsWindow members expose the tab control and the action-items
        /// panel of this window.
        /// </summary>
        System.Windows.Forms.TabControl IEntityDetailsWindow.TabControl
        {
            get
            {
                return tabControl1;
            }
        }
        SelnoVel.Stars.VerticalFlowLayoutPanel IEntityDetailsWindow.ActionItemsLayout
        {
            get
            {
                return ActionItemsLayout;
            }
        }

        /// <summary>
        /// Null while _studentNo has no value.
        /// </summary>
        int? IEntityDetailsWindow.EntityId
        {
            get { return _studentNo; }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and may be null, so it is checked
            // before base.Dispose runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
