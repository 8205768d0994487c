/*
 * Drives the actions of a scheduled-lesson enrolment window, loading every table for one enrolment
 * number into the shared languageEnrolDetail dataset and refreshing the parts that dialogs and
 * wizards change. Populate fills the tables, then sets the derived controls from
 * MODULE_ENROL_DETAIL[0]. Most handlers and helpers read that first row, so they assume Populate
 * found it. Action-group clicks open wizards, detail windows or the leave popup and then refill
 * only the affected tables. SetReadOnly and OnClosing work with the editing flag to switch between
 * viewing and editing and to resolve unsaved changes. Tab changes show and hide action groups
 * using the stored selectedTab name, and receipts print through a Word bookmark merge.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Forms.Wizards;
using SelnoVel.Stars.Services;
using static SelnoVel.Stars.Util;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Forms
{
    internal partial class ModuleEnrolmentDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Switches every editable control between view and edit mode from one flag. In read-only
        /// mode the SendMail action is available, and the agent's email text box replaces the
        /// employee combo, with the label text following suit; in edit mode the reverse holds.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
            this.DetailsNotes.ReadOnly = readOnly;
            this.checkArrived.Enabled = !readOnly;
            this.checkAwarded.Enabled = !readOnly;
            this.checkFormSigned.Enabled = !readOnly;
            this.DetailsCustom1.ReadOnly = readOnly;
            this.DetailsCustom2.ReadOnly = readOnly;
            this.DetailsCustom3.ReadOnly = readOnly;
            this.DetailsCustom4.ReadOnly = readOnly;
            this.DetailsCustom5.ReadOnly = readOnly;
            this.DetailsCustom6.ReadOnly = readOnly;
            this.DetailsCustom7.ReadOnly = readOnly;
            this.DetailsCustom8.ReadOnly = readOnly;
            this.DetailsCustom9.ReadOnly = readOnly;
            this.DetailsCustom10.ReadOnly = readOnly;
            this.comboLevel.ReadOnly = readOnly;

            if (readOnly)
                this.OutlookGroup.EnableItem("SendMail");
            else
                this.OutlookGroup.DisableItem("SendMail");

            this.comboEmployee.Visible = !readOnly;
            this.agentEmailTextBox.Visible = readOnly;
            this.labelEmailOrEmployee.Text = readOnly ? "Email" : "Employee";

            this.comboAvetmissFundingSource.ReadOnly = readOnly;
            this.comboAvetmissStudyReason.ReadOnly = readOnly;
            this.textAvetmissYearCompleted.ReadOnly = readOnly;
            this.AvetmissSpecificFundingIdentifier.ReadOnly = readOnly;
        }

        private bool HasErrors()
        {
            return false;
        }

        /// <summary>
        /// Only a window in edit mode is checked before closing; otherwise it closes straight
        /// through to the base handler.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.editing)
            {
                // Validation runs and the current row view's edit is ended first, so values still
                // held in bound controls reach the DataRow before HasChanges is tested.
                // CurrentOrDefault may give no row, and the null-conditional call then skips
                // EndEdit.
                this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                ((DataRowView)this.mODULEENROLDETAILBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();

                if (this.HasErrors())
                {
                    // Yes rolls back and lets the window close; No sets Cancel and returns before
                    // base.OnClosing, keeping the window open.
                    DialogResult result = MessageBox.Show(this, "Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?", "Houston, We Have Problems! 🚀", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            this.RollbackDataSet();
                            break;

                        case DialogResult.No:
                            e.Cancel = true;
                            return;
                    }
                }
                else
                {
                    if (this.languageEnrolDetail.HasChanges())
                    {
                        // Yes saves through UpdateDataSet and No rolls back, and either way the
                        // window then closes; Cancel keeps it open by returning before the base
                        // call.
                        DialogResult result = MessageBox.Show(this, "Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?", "Unsaved Goodies! 🎁", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        switch (result)
                        {
                            case DialogResult.Yes:
                                this.UpdateDataSet();
                                break;

                            case DialogResult.No:
                                this.RollbackDataSet();
                                break;

                            case DialogResult.Cancel:
                                e.Cancel = true;
                                return;
                        }
                    }
                }
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Each fees action opens a modal wizard or window over the invoice list, and only an OK
        /// result triggers RepopulateFees to refill the invoice and transaction tables.
        /// </summary>
        private void FeesGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Receipt":
                    // The boolean argument is true only when the enrolment has an agent and that
                    // agent is not the direct-agent code; a null agent counts as false.
                    ReceiptWizard receiptWizard = new ReceiptWizard(languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL, languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() ? false : languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO != StarsDB.Codes.DirectAgentNo, languageEnrolDetail.MODULE_ENROL_DETAIL[0].ENROL_NO);
                    if (receiptWizard.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RepopulateFees();
                    }
                    break;

                case "Debit":
                    DebitWizard debitWizard = new DebitWizard(languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL, _enrolNo, languageEnrolDetail.MODULE_ENROL_DETAIL[0].COURSE_NAME, languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() ? false : languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO != StarsDB.Codes.DirectAgentNo);
                    if (debitWizard.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RepopulateFees();
                    }
                    break;

                case "Credit":
                    // Unlike the other fees actions, the credit wizard receives the raw agent
                    // number, including the direct-agent code, and gets null only when no agent is
                    // set.
                    CreditWizard creditWizard = new CreditWizard(languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL, languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() ? (int?)null : languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO);
                    if (creditWizard.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RepopulateFees();
                    }
                    break;

                case "New Invoice":
                    // The end date and the agent are passed as nullable values: a null END_DATE
                    // becomes null, and so does an agent that is either missing or the
                    // direct-agent code.
                    NewInvoiceWindow newInvoiceWindow = new NewInvoiceWindow(_enrolNo, languageEnrolDetail.MODULE_ENROL_DETAIL[0].ST_DATE, languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsEND_DATENull() ? (DateTime?)null : languageEnrolDetail.MODULE_ENROL_DETAIL[0].END_DATE, languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() || languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO == StarsDB.Codes.DirectAgentNo ? (int?)null : languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO, StarsDB.Enums.FacultyType.ModuleLessons);
                    if (newInvoiceWindow.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        RepopulateFees();
                    break;
            }
        }

        /// <summary>
        /// Each view action reuses an already open detail window for the same number, found through
        /// Globals.FindWindow, and only brings it to the front; otherwise it opens a new MDI child
        /// under this window's parent.
        /// </summary>
        private void ViewGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Student":
                    int stud_no = languageEnrolDetail.MODULE_ENROL_DETAIL[0].STUD_NO;
                    StudentDetailsWindow studentWindow = Globals.FindWindow<StudentDetailsWindow>(stud_no);

                    if (studentWindow == null)
                    {
                        studentWindow = new StudentDetailsWindow(stud_no);
                        studentWindow.MdiParent = this.MdiParent;
                        studentWindow.Show();
                    }
                    else
                    {
                        studentWindow.Focus();
                    }
                    break;

                case "Course":
                    int course_no = languageEnrolDetail.MODULE_ENROL_DETAIL[0].COURSE_NO;
                    CourseDetailsWindow courseWindow = Globals.FindWindow<CourseDetailsWindow>(course_no);

                    if (courseWindow == null)
                    {
                        courseWindow = new CourseDetailsWindow(course_no);
                        courseWindow.MdiParent = this.MdiParent;
                        courseWindow.Show();
                    }
                    else
                    {
                        courseWindow.Focus();
                    }
                    break;

                case "Agent":
                    // The agent window opens only for a non-null agent number other than 1; any
                    // other case does nothing.
                    int? agent_no = languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() ? (int?)null : languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO;

                    if (agent_no != null && agent_no != 1)
                    {
                        var agentWindow = Globals.FindWindow<AgentDetailsWindow>(agent_no.Value);

                        if (agentWindow == null)
                        {
                            agentWindow = new AgentDetailsWindow(agent_no);
                            agentWindow.MdiParent = this.MdiParent;
                            agentWindow.Show();
                        }
                        else
                        {
                            agentWindow.Focus();
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        private void OperationsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Extend/Change":
                    // The wizard works on the same dataset and enrolment number. After OK the
                    // whole window reloads, and the status is set before the caption because
                    // SetCaption reads DetailsStatus.Text.
                    ModuleEnrolChangeWizard wizard = new ModuleEnrolChangeWizard(this.languageEnrolDetail, this._enrolNo);
                    if (wizard.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        Populate();
                        SetStatusText();
                        SetCaption();
                    }

                    break;
            }
        }

        /// <summary>
        /// LeaveNo records which holiday row the popup is editing: null means a new row, a number
        /// means the existing row with that key. LeavePopupContent_OKClicked reads it later.
        /// </summary>
        private void LeaveGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "New":
                    LeaveNo = null;
                    LeavePopupContent.SetDefaultValues();
                    LeavePopup.Show(LeaveGroup.GetItem("New"), this.LeaveGroup.GetItemTopRight("New"), ToolStripDropDownDirection.Right);
                    break;
                case "Modify":
                    // Modify and Delete act on the first selected grid row only and do nothing
                    // when no row is selected.
                    if (LeaveData.SelectedRows.Count == 0) return;
                    var holiday = (LanguageEnrolDetail.ENROL_HOLIDAYRow)((DataRowView)LeaveData.SelectedRows[0].DataBoundItem).Row;
                    LeaveNo = holiday.ENROL_HOLIDAY_NO;
                    LeavePopupContent.SetValues(holiday);
                    LeavePopup.Show(LeaveGroup.GetItem("Modify"), this.LeaveGroup.GetItemTopRight("Modify"), ToolStripDropDownDirection.Right);
                    break;
                case "Delete":
                    if (LeaveData.SelectedRows.Count == 0) return;
                    holiday = (LanguageEnrolDetail.ENROL_HOLIDAYRow)((DataRowView)LeaveData.SelectedRows[0].DataBoundItem).Row;
                    // Delete stamps DELETE_DATE instead of removing the row. The adapter's Update
                    // writes that change, and the main row and holiday list are then refilled.
                    holiday.DELETE_DATE = DateTime.UtcNow;
                    this.eNROL_HOLIDAYTableAdapter.Update(languageEnrolDetail);
                    RepopulateMainView();
                    RepopulateLeave();
                    break;
            }
        }

        /// <summary>
        /// Applies the popup's values to a holiday row and saves it. With LeaveNo set, the row with
        /// that key is edited in place; with LeaveNo null, a new row is created and added with a
        /// CREATE_DATE. Both dates are cut to their date part, so a time picked in the popup is
        /// dropped.
        /// </summary>
        private void LeavePopupContent_OKClicked(object sender, EventArgs e)
        {
            if (LeaveNo != null)
            {
                var holiday = languageEnrolDetail.ENROL_HOLIDAY.FindByENROL_HOLIDAY_NO(LeaveNo.Value);
                holiday.OPTION_NO = (short)LeavePopupContent.LeaveOption;
                holiday.NAME = LeavePopupContent.Comment;
                holiday.FROM_DATE = LeavePopupContent.FromDate.Date;
                holiday.TO_DATE = LeavePopupContent.ToDate.Date;
                holiday.ENROL_NO = _enrolNo;
                holiday.USER_NO = Globals.CurrentUser.UserNo;
            }
            else
            {
                var holiday = languageEnrolDetail.ENROL_HOLIDAY.NewENROL_HOLIDAYRow();
                holiday.OPTION_NO = (short)LeavePopupContent.LeaveOption;
                holiday.NAME = LeavePopupContent.Comment;
                holiday.FROM_DATE = LeavePopupContent.FromDate.Date;
                holiday.TO_DATE = LeavePopupContent.ToDate.Date;
                holiday.ENROL_NO = _enrolNo;
                holiday.USER_NO = Globals.CurrentUser.UserNo;
                holiday.CREATE_DATE = DateTime.UtcNow;
                languageEnrolDetail.ENROL_HOLIDAY.AddENROL_HOLIDAYRow(holiday);
            }

            // One Update call writes the added or modified row. The main row, the enrolment
            // periods and the holiday list are then refilled so all three show the saved state.
            this.eNROL_HOLIDAYTableAdapter.Update(languageEnrolDetail);
            RepopulateMainView();

            RepopulateChanges();
            RepopulateLeave();
        }

        /// <summary>
        /// Builds a fresh DataLoadHelper for each load. Each TryLoad runs one fill under a section
        /// name, so a failing table does not stop the later fills, and ShowWarningIfNeeded reports
        /// the collected failures at the end.
        /// </summary>
        private void Populate()
        {
            this._dataLoadHelper = new DataLoadHelper(this);

            _dataLoadHelper.TryLoad(() => this.mODULE_ENROL_DETAILTableAdapter.Fill(this.languageEnrolDetail.MODULE_ENROL_DETAIL, this._enrolNo), "Enrolment Details");
            _dataLoadHelper.TryLoad(() => this.eNROL_PERIODTableAdapter.Fill(this.languageEnrolDetail.ENROL_PERIOD, this._enrolNo), "Enrolment Periods");
            _dataLoadHelper.TryLoad(() => this.p_LIST_ENROL_ASSIGNED_MODULESTableAdapter.Fill(this.languageEnrolDetail.P_LIST_ENROL_ASSIGNED_MODULES, this._enrolNo), "Assigned Modules");
            _dataLoadHelper.TryLoad(() => this.eNGLISH_RESULTSTableAdapter.Fill(this.languageEnrolDetail.ENGLISH_RESULTS, this._enrolNo), "English Results");
            _dataLoadHelper.TryLoad(() => this.rESULT_SCORESTableAdapter.Fill(this.languageEnrolDetail.RESULT_SCORES, this._enrolNo), "Result Scores");

            // Runs after English results and result scores are filled, since the results page is
            // built from those tables.
            PopulateResultsPage();

            _dataLoadHelper.TryLoad(() => this.p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter.Fill(this.languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL, this._enrolNo), "Invoice Details");
            _dataLoadHelper.TryLoad(() => this.p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter.Fill(this.languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL, this._enrolNo), "Transaction Details");

            _dataLoadHelper.TryLoad(() => this.eNROL_HOLIDAYTableAdapter.Fill(languageEnrolDetail.ENROL_HOLIDAY, _enrolNo), "Holidays");

            _dataLoadHelper.TryLoad(() => this.eNROL_COURSE_MODULESTableAdapter.Fill(this.languageEnrolDetail.ENROL_COURSE_MODULES, this._enrolNo), "Course Modules");


            // Every helper below indexes MODULE_ENROL_DETAIL[0], so they run only when the
            // enrolment row was actually loaded.
            if (languageEnrolDetail.MODULE_ENROL_DETAIL.Count > 0)
                EnableOrDisableViewAgentButton();

            if (languageEnrolDetail.MODULE_ENROL_DETAIL.Count > 0)
            {
                PopulateAndSelectAgentEmps();
                SetModuleLengthText();
                EnableOrDisableModifyButton();
                PopulateUnboundControls();
            }

            _dataLoadHelper.ShowWarningIfNeeded();
        }

        /// <summary>
        /// The employee list is cleared first, so an enrolment with no agent or with the
        /// direct-agent code ends up with an empty list. Otherwise the list is filled for the
        /// agent, with the enrolment's current employee number, or null, passed along. The
        /// selection and email box are then set from the result.
        /// </summary>
        private void PopulateAndSelectAgentEmps()
        {

            languageEnrolDetail.AGENT_EMPS.Clear();

            var empNo = !languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_EMP_NONull() ? languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_EMP_NO : (int?)null;

            if (!languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() && languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO != StarsDB.Codes.DirectAgentNo)
                aGENT_EMPSTableAdapter.Fill(languageEnrolDetail.AGENT_EMPS, languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO, empNo);

            SetSelectedAgentEmp();
            PopulateAgentEmailTextBox();
        }

        private void SetSelectedAgentEmp()
        {
            // The stored employee is selected only if that number is present in the filled list;
            // otherwise the combo is set to DBNull.Value, leaving no employee selected.
            var empNo = !languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_EMP_NONull() ? languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_EMP_NO : (int?)null;

            if (empNo != null && languageEnrolDetail.AGENT_EMPS.FindByEMP_NO(empNo.Value) != null)
                comboEmployee.SelectedValue = empNo.Value;
            else
                comboEmployee.SelectedValue = DBNull.Value;
        }



        private void PopulateUnboundControls()
        {
            // The dates are shown through the row's local-time properties in the "g" format,
            // general date with short time.
            DetailsWhen.Text = languageEnrolDetail.MODULE_ENROL_DETAIL[0].WHO_DATELocal.ToString("g");
            textBox5.Text = languageEnrolDetail.MODULE_ENROL_DETAIL[0].BOOKING_DATELocal.ToString("g");
        }

        /// <summary>
        /// Modify is disabled only when the enrolment is cancelled and the configuration forbids
        /// changes to cancelled enrolments; every other status keeps it enabled.
        /// </summary>
        private void EnableOrDisableModifyButton()
        {
            if (this.languageEnrolDetail.MODULE_ENROL_DETAIL[0].STATUS_NO == (byte)StarsDB.Enums.EnrolmentStatus.Cancelled && !Globals.Configuration.AllowChangesToCanceledEnrollments)
            {
                this.ActionsGroup.DisableItem("Modify");
            }
            else
            {
                this.ActionsGroup.EnableItem("Modify");
            }
        }

        private void SetModuleLengthText()
        {

            // Shows the number of assigned lessons dated on or before today, over all assigned
            // lessons, then the allowed module count. For example, 3 past lessons out of 10
            // assigned with MODULE_COUNT 12 gives "3/10 of 12", and MODULE_COUNT 0 gives "3/10 of
            // Unlimited".
            this.textDetailsLength.Text = this.languageEnrolDetail.P_LIST_ENROL_ASSIGNED_MODULES.Count(x => x.LESSON_DATE <= DateTime.Today) + "/" + this.languageEnrolDetail.P_LIST_ENROL_ASSIGNED_MODULES.Count + (this.languageEnrolDetail.MODULE_ENROL_DETAIL[0].MODULE_COUNT == 0 ? " of Unlimited" : " of " + this.languageEnrolDetail.MODULE_ENROL_DETAIL[0].MODULE_COUNT);
        }

        /// <summary>
        /// The Agent view action is enabled only for a real agent; a missing agent or the
        /// direct-agent code disables it.
        /// </summary>
        private void EnableOrDisableViewAgentButton()
        {
            if (this.languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() || this.languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO == StarsDB.Codes.DirectAgentNo)
            {
                this.ViewGroup.DisableItem("Agent");
            }
            else
            {
                this.ViewGroup.EnableItem("Agent");
            }
        }

        /// <summary>
        /// Refills both fee grids from the database after a wizard has changed invoices or
        /// transactions.
        /// </summary>
        private void RepopulateFees()
        {
            this.p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter.Fill(this.languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL, this._enrolNo);
            this.p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter.Fill(this.languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL, this._enrolNo);
        }

        /// <summary>
        /// Refills the main enrolment row and then refreshes what is derived from it. The status
        /// text goes before the caption because SetCaption copies DetailsStatus.Text.
        /// </summary>
        private void RepopulateMainView()
        {
            this.mODULE_ENROL_DETAILTableAdapter.Fill(this.languageEnrolDetail.MODULE_ENROL_DETAIL, this._enrolNo);
            this.SetStatusText();
            this.SetCaption();
            this.EnableOrDisableViewAgentButton();
        }

        private void RepopulateChanges()
        {
            this.eNROL_PERIODTableAdapter.Fill(this.languageEnrolDetail.ENROL_PERIOD, this._enrolNo);
        }

        private void RepopulateLeave()
        {
            this.eNROL_HOLIDAYTableAdapter.Fill(languageEnrolDetail.ENROL_HOLIDAY, _enrolNo);
        }

        private void SetStatusText()
        {
            // The stored STATUS_NO byte is cast to the enrolment status enum and shown through its
            // description.
            this.DetailsStatus.Text = ((StarsDB.Enums.EnrolmentStatus)this.languageEnrolDetail.MODULE_ENROL_DETAIL[0].STATUS_NO).GetDescription();
        }

        private void SetCaption()
        {
            var row = this.languageEnrolDetail.MODULE_ENROL_DETAIL[0];
            // Combines the student number text, the formatted full name, the course name and the
            // status text currently shown in DetailsStatus.
            this.Text = "Scheduled Lesson Enrol Details - " + row.STUD_NO_TEXT + " " + Util.FormatName(row.FNAME, row.MNAME, row.LNAME) + " - " + row.COURSE_NAME + " " + this.DetailsStatus.Text;
        }

        /// <summary>
        /// Modify starts editing. Save and Cancel both end it, with true keeping the changes and
        /// false discarding them.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Modify":
                    this.BeginEdit();
                    break;
                case "Save":
                    this.EndEdit(true);
                    break;
                case "Cancel":
                    this.EndEdit(false);
                    break;
                case "Refresh":
                    // Refresh is ignored while editing, so a reload cannot overwrite edits that
                    // have not been saved.
                    if (!this.editing)
                        this.Repopulate();
                    break;
            }
        }

        private void TransactionsButton_Click(object sender, EventArgs e)
        {
            // Transactions and Invoices act as a two-way toggle: clicking the already checked
            // button does nothing, and otherwise checks and panel visibility are swapped together.
            if (this.TransactionsButton.Checked)
                return;

            this.TransactionsButton.Checked = true;
            this.FeesTransactionsPanel.Visible = true;
            this.InvoicesButton.Checked = false;
            this.FeesInvoicePanel.Visible = false;
        }

        private void InvoicesButton_Click(object sender, EventArgs e)
        {
            if (this.InvoicesButton.Checked)
                return;

            this.TransactionsButton.Checked = false;
            this.FeesTransactionsPanel.Visible = false;
            this.InvoicesButton.Checked = true;
            this.FeesInvoicePanel.Visible = true;
        }

        /// <summary>
        /// Hides the action groups or items that belong to the tab being left.
        /// ShowActionItemsForTab holds the mirror-image cases, so the two must be kept in step when
        /// a tab is added.
        /// </summary>
        private void HideActionItemsForTab(string pageName)
        {
            switch (pageName)
            {
                case "DetailsPage":
                case "ChangesPage":
                    this.OperationsGroup.Visible = false;
                    break;
                case "FeesPage":
                    this.OperationsGroup.Visible = false;
                    this.FeesGroup.Visible = false;
                    break;
                case "LeavePage":
                    this.LeaveGroup.Visible = false;
                    break;
                case "ClassesPage":
                    this.ExportGroup.HideItem("QuickPrint");
                    break;

                case "ResultsPage":
                    this.ResultsGroup.Visible = false;
                    break;

                case "ModulesPage":
                    this.ModulesGroup.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Shows the groups or items for the tab being entered, mirroring HideActionItemsForTab
        /// case for case; unlisted tab names change nothing.
        /// </summary>
        private void ShowActionItemsForTab(string pageName)
        {
            switch (pageName)
            {
                case "DetailsPage":
                case "ChangesPage":
                    this.OperationsGroup.Visible = true;
                    break;
                case "FeesPage":
                    this.OperationsGroup.Visible = true;
                    this.FeesGroup.Visible = true;
                    break;
                case "LeavePage":
                    this.LeaveGroup.Visible = true;
                    break;
                case "ClassesPage":
                    this.ExportGroup.ShowItem("QuickPrint");
                    break;

                case "ResultsPage":
                    this.ResultsGroup.Visible = true;
                    break;

                case "ModulesPage":
                    this.ModulesGroup.Visible = true;
                    break;
            }
        }

        private void SwitchActionItems(string OldPageName, string NewPageName)
        {
            // Details and Changes both use only OperationsGroup, so moving between them skips the
            // hide-and-show and the group stays visible.
            if ((OldPageName == "DetailsPage" && NewPageName == "ChangesPage") || (OldPageName == "ChangesPage" && NewPageName == "DetailsPage"))
                return;

            HideActionItemsForTab(OldPageName);
            ShowActionItemsForTab(NewPageName);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // selectedTab still holds the previous tab here, so the switch must run before it is
            // overwritten with the new name.
            SwitchActionItems(this.selectedTab, this.tabControl1.SelectedTab.Name);
            this.selectedTab = this.tabControl1.SelectedTab.Name;
        }

        private void tabControl1_VisibleChanged(object sender, EventArgs e)
        {
            // When visibility changes and the current tab no longer matches the stored name, the
            // groups are switched from the stored tab to the current one; selectedTab itself is
            // not updated here.
            if (this.selectedTab != this.tabControl1.SelectedTab.Name)
                SwitchActionItems(this.selectedTab, this.tabControl1.SelectedTab.Name);
        }

        private void LeaveData_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the leave Modify and Delete actions in step with the grid selection; their
            // handlers also return early when nothing is selected.
            if (LeaveData.SelectedRows.Count == 0)
            {
                this.LeaveGroup.DisableItem("Modify");
                this.LeaveGroup.DisableItem("Delete");
            }
            else
            {
                this.LeaveGroup.EnableItem("Modify");
                this.LeaveGroup.EnableItem("Delete");
            }
        }

        private void comboLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void FeesInvoiceData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void FeesTransactionsData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void ExportGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                // Word runs the mail merge, and QuickPrint opens a print preview through the class
                // quick printer.
                case "Word":
                    DoWordMerge();
                    break;
                case "QuickPrint":
                    classQuickPrinter.DoPrintPreview(this, true);
                    break;
            }
        }

        /// <summary>
        /// Lets the user pick a receipt template, then merges receipt data into a Word document and
        /// shows it. Failures are recorded on the WordMergeHelper rather than thrown, and any
        /// recorded issues are summarised at the end.
        /// </summary>
        private void PrintReceipt(int receiptNo)
        {
            var chooser = new TemplateChooser((short)SelnoVel.Stars.TemplateType.Receipt);
            if (chooser.ShowDialog(this) == DialogResult.OK && chooser.SelectedTemplate != null)
            {
                using (new WaitCursorWrapper())
                {
                    Globals.SetStatus("Starting Microsoft Word...");

                    var mergeHelper = new WordMergeHelper(this);
                    using (var templateFile = Globals.TemplateProvider.GetTemplate(chooser.SelectedTemplate))
                    {
                        WordDocument document = null;
                        // The context names the receipt in each recorded issue, for example
                        // "Receipt #42".
                        var context = string.Format("Receipt #{0}", receiptNo);

                        try
                        {
                            // If the document cannot be created, the issue is recorded and
                            // document stays null, so the merge and display below are skipped.
                            document = templateFile.CreateWordDocument();
                        }
                        catch (Exception ex)
                        {
                            mergeHelper.RecordIssue(context, "Template's gone AWOL! Check it exists and isn't corrupted 📂", ex);
                        }

                        if (document != null)
                        {
                            bool success = mergeHelper.TryMerge(() =>
                            {
                                Globals.SetStatus("Exporting Data...");
                                // Bookmarks are filled from the enrolment, student, receipt and
                                // nullable agent numbers, then the receipt's table bookmarks are
                                // merged. TryMerge records any failure under the context.
                                document.DoBookmarkMerge(Bookmarks.ReceiptBookmarks(this._enrolNo, languageEnrolDetail.MODULE_ENROL_DETAIL[0].STUD_NO, receiptNo, languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() ? (int?)null : languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO));
                                document.DoTableBookmarkMerge(TableBookmarks.ReceiptTableBookmarks(receiptNo));
                            }, context);

                            try
                            {
                                // The document is shown after the merge attempt whether or not the
                                // merge reported success; a failure to show is recorded like the
                                // others.
                                document.ShowDocument();
                            }
                            catch (Exception ex)
                            {
                                mergeHelper.RecordIssue(context, "Word's being stubborn - couldn't show the document! 📄", ex);
                            }
                        }
                    }
                    // The status is reset and the summary shown after the template file has been
                    // disposed, still under the wait cursor.
                    Globals.SetStatus("Ready");
                    mergeHelper.ShowSummaryIfNeeded();
                }
            }
        }
    }
}
