/*
 * Backs the tour group details window: it reloads the group and its airport tables, switches the
 * fee panels and the action groups as tabs change, and runs the action buttons, including the
 * offer status changes. It also exports the current grid to Excel, merges Word templates for
 * receipts, the whole group or selected students, and builds the fee transaction right-click menu.
 * Most steps read shared state: `_tourGroupID`, the single row `tourGroupDetail.TOUR_GROUPS[0]`,
 * `EnrolNo`, the `editing` flag and `selectedTab`, which holds the last tab name so the old tab's
 * action items can be hidden before the new tab's are shown. The context menu handler stores the
 * clicked row in each menu item's `Tag`, and the click handlers read it back from there.
 */
using System;
using System.Data;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.WordTemplating;
using static SelnoVel.Stars.StarsDB.Enums.Financial;

namespace SelnoVel.Stars.Forms
{
    internal partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        #region Main

        #region Views
        /// <summary>
        /// Reloads both airport tables for the current group. With no group id the tables keep
        /// whatever they already hold.
        /// </summary>
        private void RepopulateAirport()
        {
            if (_tourGroupID.HasValue)
            {
                // The group's airport rows and the per-student airport rows are filled from the
                // same id, so the two tables match after every reload.
                tOUR_GROUP_AIRPORTTableAdapter.Fill(tourGroupDetail.TOUR_GROUP_AIRPORT, _tourGroupID.Value);
                tOUR_GROUP_AIRPORT_STUDENTSTableAdapter.Fill(tourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTS, _tourGroupID.Value);
            }
        }

        /// <summary>
        /// Shows the offer fee panel and hides the enrolment split panel; `ShowEnrolFees` below
        /// does the reverse, so exactly one fee panel is visible after either call.
        /// </summary>
        private void ShowOfferFees()
        {
            FeesEnrolSplitPanel.Visible = false;
            FeesOfferPanel.Visible = true;
        }

        private void ShowEnrolFees()
        {
            FeesEnrolSplitPanel.Visible = true;
            FeesOfferPanel.Visible = false;
        }

        #endregion

        /// <summary>
        /// Reloads the header row, then refreshes the controls that depend on it. `SetStatusText`
        /// must run before `SetCaption`, because the caption copies `DetailsStatus.Text`.
        /// </summary>
        private void RepopulateMainView()
        {
            // Without a group id nothing is filled, and the calls below still read
            // `TOUR_GROUPS[0]`, so they depend on a row already being in the table.
            if (_tourGroupID.HasValue) tOUR_GROUPSTableAdapter.Fill(tourGroupDetail.TOUR_GROUPS, _tourGroupID.Value);

            SetStatusText();
            SetCaption();
            EnableOrDisableViewAgentButton();
            PopulateUnboundControls();
            HideOrShowAccomPage();
        }

        private void SetStatusText()
        {
            // STATUS is stored as an int; casting it to the status enum and calling
            // `GetDescription` gives the text shown in the status label.
            DetailsStatus.Text = ((StarsDB.Enums.TourGroupStatus)tourGroupDetail.TOUR_GROUPS[0].STATUS).GetDescription();
        }

        private void SetCaption()
        {
            // Built from the two labels: a tour name "Spring" with status text "Offer" gives "Tour
            // Group Details - Spring (Offer)".
            this.Text = "Tour Group Details - " + DetailsTourName.Text + " (" + DetailsStatus.Text + ")";
        }

        #endregion // Main

        #region Action Buttons

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Dispatches on the item name, so these strings must match the action item names
            // exactly; an unmatched name does nothing here, and only the focus reset after the
            // switch runs.
            switch (e.ItemName)
            {
                case "Modify": BeginEdit(); break;
                case "Save": EndEdit(SaveChanges: true); break;
                case "Cancel": EndEdit(SaveChanges: false); break;
                // Refresh is ignored while editing, so reloaded data cannot overwrite unsaved
                // edits.
                case "Refresh": if (!editing) Repopulate(); break;
                case "Accept Offer": DoAcceptOffer(); break;
                case "Withdraw Offer": WithdrawOffer(); break;
                case "Reinstate Offer": ReinstateOffer(); break;
            }
            // Hack around the fact that setting an input control (e.g. a NumericUpDown) read-only causes EditControls() to set focus on the
            // button, which assumes that actionsGroup has sensible InitialFocus set. To fix this we need to set up actionsGroup correctly
            // *and* make sure focus is set as normal.
            if (!IsDisposed) SetInitialFocus();
        }

        /// <summary>
        /// Only a group whose status is Offer can be withdrawn; any other status leaves the row
        /// unchanged and makes no database call.
        /// </summary>
        private void WithdrawOffer()
        {
            if (tourGroupDetail.TOUR_GROUPS[0].STATUS == (int)StarsDB.Enums.TourGroupStatus.Offer)
                SetTourGroupStatus(StarsDB.Enums.TourGroupStatus.OfferWithdrawn);
        }

        /// <summary>
        /// The inverse of `WithdrawOffer`: only OfferWithdrawn goes back to Offer.
        /// </summary>
        private void ReinstateOffer()
        {
            if (tourGroupDetail.TOUR_GROUPS[0].STATUS == (int)StarsDB.Enums.TourGroupStatus.OfferWithdrawn)
                SetTourGroupStatus(StarsDB.Enums.TourGroupStatus.Offer);
        }

        /// <summary>
        /// Writes the new status to the in-memory row first. Outside edit mode it is saved at once
        /// through a query, and the row is then marked unchanged. In edit mode the change stays
        /// pending with the other edits until Save. Either way the status action items, the Accept
        /// Offer button and the status label are refreshed to match.
        /// </summary>
        private void SetTourGroupStatus(StarsDB.Enums.TourGroupStatus newStatus)
        {
            tourGroupDetail.TOUR_GROUPS[0].STATUS = (int)newStatus;
            if (!editing)
            {
                // The adapter is wrapped so its commands run without a timeout, and it is disposed
                // as soon as the single status update finishes.
                using (var queriesAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter()))
                {
                    queriesAdapter.SetTourGroupStatus(tourGroupDetail.TOUR_GROUPS[0].TOUR_GROUP_ID, tourGroupDetail.TOUR_GROUPS[0].STATUS);
                }
                // `AcceptChanges` marks the row as matching the database after the direct write,
                // so a later save through the table adapter does not send the status again.
                tourGroupDetail.TOUR_GROUPS[0].AcceptChanges();
            }
            RefreshStatusActionItems();
            CheckAcceptOfferEnabled();
            SetStatusText();
        }

        #endregion // Action Buttons

        #region Fees

        /// <summary>
        /// The Transactions and Invoices buttons act as a radio pair: clicking the one already
        /// checked returns early, and otherwise each click checks its own button, shows its panel
        /// and clears the other pair.
        /// </summary>
        private void TransactionsButton_Click(object sender, EventArgs e)
        {
            if (TransactionsButton.Checked) return;
            TransactionsButton.Checked = true;
            FeesTransactionsPanel.Visible = true;
            InvoicesButton.Checked = false;
            FeesInvoicePanel.Visible = false;
        }

        private void InvoicesButton_Click(object sender, EventArgs e)
        {
            if (InvoicesButton.Checked) return;
            TransactionsButton.Checked = false;
            FeesTransactionsPanel.Visible = false;
            InvoicesButton.Checked = true;
            FeesInvoicePanel.Visible = true;
        }

        #endregion // Fees

        #region TabControl Switching

        /// <summary>
        /// Hides the action items that belong to the tab being left. Fees hides both `FeesGroup`
        /// and `ItemsGroup`, because which of the two was shown depended on `EnrolNo`. DetailsPage
        /// hides only the Excel item.
        /// </summary>
        private void HideActionItemsForTab(string PageName)
        {
            switch (PageName)
            {
                case "DetailsPage": ExportGroup.HideItem("Excel"); break;
                case "FeesPage":
                    FeesGroup.Visible = false;
                    ItemsGroup.Visible = false;
                    break;
                case "AccommodationPage": // Homestay
                    HomestayGroup.Visible = false;
                    ExportGroup.HideItem("Excel");
                    break;
                case "AirportPage":
                    AirportGroup.Visible = false;
                    ExportGroup.HideItem("Excel");
                    break;
                case "StudentsPage":
                    StudentsGroup.Visible = false;
                    ExportGroup.HideItem("Excel");
                    break;
                case "ClassesPage":
                    ClassesGroup.Visible = false;
                    ExportGroup.HideItem("Excel");
                    break;
            }
        }

        /// <summary>
        /// Shows the action items for the tab being entered. On FeesPage, `FeesGroup` is shown when
        /// there is an enrolment number, and `ItemsGroup` otherwise. Tabs not listed, such as
        /// DetailsPage, show nothing, so the Excel item stays hidden there.
        /// </summary>
        private void ShowActionItemsForTab(string PageName)
        {
            switch (PageName)
            {
                case "FeesPage":
                    if (EnrolNo.HasValue)
                        FeesGroup.Visible = true;
                    else
                        ItemsGroup.Visible = true;
                    break;
                case "AccommodationPage":
                    HomestayGroup.Visible = true;   // Homestay
                    ExportGroup.ShowItem("Excel");
                    break;
                case "AirportPage":
                    AirportGroup.Visible = true;   // Airport
                    ExportGroup.ShowItem("Excel");
                    break;
                case "StudentsPage":
                    StudentsGroup.Visible = true;   // Students
                    ExportGroup.ShowItem("Excel");
                    break;
                case "ClassesPage":
                    ClassesGroup.Visible = true;   // Classes
                    ExportGroup.ShowItem("Excel");
                    break;
            }
        }

        /// <summary>
        /// Hiding must come before showing. Going from Airport to Students, Excel is hidden and
        /// then shown again; in the reverse order it would be shown and then hidden, leaving
        /// Students without Excel.
        /// </summary>
        private void SwitchActionItems(string OldPageName, string NewPageName)
        {
            HideActionItemsForTab(OldPageName);
            ShowActionItemsForTab(NewPageName);
        }

        #endregion //TabControl Switching

        #region TabControl Events

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // `selectedTab` still holds the old tab name at this point, and it is updated only
            // after the switch, so the next change knows which items to hide.
            SwitchActionItems(selectedTab, tabControl1.SelectedTab.Name);
            selectedTab = tabControl1.SelectedTab.Name;
            SetInitialFocus();
        }

        private void tabControl1_VisibleChanged(object sender, EventArgs e)
        {

            // Re-syncs the action items when the tab selected while the control was hidden differs
            // from the last recorded name. When they are equal, nothing is hidden or shown.
            if (selectedTab != tabControl1.SelectedTab.Name)
            {
                SwitchActionItems(selectedTab, tabControl1.SelectedTab.Name);
                SetInitialFocus();
            }

        }

        #endregion /// TabControl Events

        #region FeesTransactionsData DataGridView Events

        private void FeesInvoiceData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void FeesTransactionsData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }
        #endregion //FeesTransactionsData DataGridView Events
        #region ExportGroup
        private void ExportGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // The Word item starts a template merge; the Excel item exports the grid of the
            // current tab.
            switch (e.ItemName)
            {
                case "Word":
                    DoWordMerge();
                    break;
                case "Excel":
                    ExcelExport();
                    break;
            }
        }
        private void ExcelExport()
        {
            System.Windows.Forms.DataGridView dataGrid;
            // The grid is chosen by tab name. Only these four tabs export; any other tab throws.
            // `ShowActionItemsForTab` shows the Excel item only for these same four tabs.
            switch (tabControl1.SelectedTab.Name)
            {
                case "AccommodationPage":
                    dataGrid = AccomDataGrid;
                    break;
                case "ClassesPage":
                    dataGrid = ClassesDataGridView;
                    break;
                case "AirportPage":
                    dataGrid = AirportDataGridView;
                    break;
                case "StudentsPage":
                    dataGrid = StudentsDataGridView;
                    break;
                default:
                    throw new InvalidOperationException("Unable to export from current page: " + tabControl1.SelectedTab.Name);
            }
            // Creates a workbook with one sheet, fills it from the grid and shows it; the workbook
            // object is disposed when the using block ends.
            using (var excelDoc = ExcelDocument.NewWorkbook(initialSheets: 1))
            {
                excelDoc.ExportData(dataGrid);
                excelDoc.ShowDocument();
            }
        }
        #endregion //ExportGroup

        #region Receipts
        /// <summary>
        /// Asks for a receipt template and returns without starting Word if the user cancels or
        /// picks none. Otherwise it merges the receipt's bookmarks, the group's table bookmarks and
        /// the receipt's own tables into one document and shows it. Failures are recorded in the
        /// merge helper and summarised at the end instead of being thrown.
        /// </summary>
        private void PrintReceipt(int receiptNo)
        {
            var templateChooser = new SelnoVel.Stars.Forms.Dialogs.TemplateChooser((short)TemplateType.Receipt);
            if (templateChooser == null || templateChooser.ShowDialog(this) != DialogResult.OK || templateChooser.SelectedTemplate == null)
                return;

            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Starting Microsoft Word...");
                var mergeHelper = new WordMergeHelper(owner: this);

                using (var templateFile = Globals.TemplateProvider.GetTemplate(templateChooser.SelectedTemplate))
                {
                    WordDocument document = null;
                    string description = string.Format("Receipt #{0}", receiptNo);

                    // If the template cannot be opened, the failure is recorded and `document`
                    // stays null. The merge is then skipped, but the status reset and the summary
                    // below still run.
                    try { document = templateFile.CreateWordDocument(); }
                    catch (Exception x) { mergeHelper.RecordIssue(description, "Template's gone AWOL! Check it exists and isn't corrupted 📂", x); }

                    if (document != null)
                    {
                        bool success = mergeHelper.TryMerge(() =>
                        {
                            Globals.SetStatus("Exporting Data...");

                            // `EnrolNo` and `_tourGroupID` are cast to int, so both must have
                            // values; receipt printing is reached only from the fee transaction
                            // menu.
                            document.DoBookmarkMerge(
                                Bookmarks.TourGroupReceiptBookmarks((int)EnrolNo, (int)_tourGroupID, receiptNo, AgentNo)
                            );

                            document.DoTableBookmarkMerge(MakeTableBookmarks());

                            document.DoTableBookmarkMerge(
                                TableBookmarks.ReceiptTableBookmarks(receiptNo))
                            ;
                        }, description);
                        // The document is shown whether or not `TryMerge` reported success; a
                        // failure to show it is recorded as a separate issue under the same
                        // description.
                        try { document.ShowDocument(); }
                        catch (Exception x) { mergeHelper.RecordIssue(description, "Word's being stubborn - couldn't show the document! 📄", x); }
                    }
                }
                // Runs after the template file has been disposed, so the status bar returns to
                // Ready and any recorded issues are shown once.
                Globals.SetStatus("Ready");
                mergeHelper.ShowSummaryIfNeeded();
            }
        }
        #endregion // Receipts

        #region StarsDB
        private void DoWordMerge()
        {
            // The Airport tab throws before any dialog opens. The other tabs choose the template
            // category: Accommodation uses student accommodation templates, and the rest use
            // enrolment templates when there is an enrolment number and offer templates otherwise.
            if (selectedTab == "AirportPage") { throw new NotImplementedException(); }
            short category;
            if (selectedTab == "AccommodationPage")
                category = (short)TemplateType.StudentAccomodation;
            else if (selectedTab == "AirportPage")
                category = (short)TemplateType.Transfer;

            else if (EnrolNo != null)
                category = (short)TemplateType.StudentEnrolment;
            else
                category = (short)TemplateType.Offer;

            var dlg = new WordMergeOptionsDialog(category);
            // The dialog returns the chosen templates and the output format; cancelling or
            // choosing no template ends the merge here.
            if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK || dlg.SelectedTemplates.Count <= 0)
                return;
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Starting Microsoft Word...");
                var mergeHelper = new WordMergeHelper(owner: this);   // This will keep track of errors and display a summary

                var outputFormat = dlg.SelectedOutputFormat;

                // Each template yields one combined document. With several rows selected on
                // Students or Accommodation, each student is merged separately and appended;
                // otherwise a single merge runs for one selected student or for the whole group.
                foreach (var templateRow in dlg.SelectedTemplates)
                {
                    using (var templateFile = Globals.TemplateProvider.GetTemplate(templateRow))
                    {
                        WordDocument combinedDocument = null;

                        // Only a selection of more than one row takes this path; exactly one
                        // selected row falls to the single-merge branch below.
                        if (selectedTab == "StudentsPage" && StudentsDataGridView.SelectedRows.Count > 1)
                        {
                            foreach (DataGridViewRow row in StudentsDataGridView.SelectedRows)
                            {
                                // Each grid row is bound to a `DataRowView` over a
                                // TOUR_GROUP_STUDENTS row; the Accommodation grid is cast to the
                                // same row type below.
                                TourGroupDetail.TOUR_GROUP_STUDENTSRow studentRow = (TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)row.DataBoundItem).Row;
                                // Null first or last names become "" before formatting, and no
                                // middle name is passed, so a student with only a last name still
                                // gets a display name.
                                string displayName = Util.FormatName(studentRow.IsFNAMENull() ? "" : studentRow.FNAME,
                                                      null, studentRow.IsLNAMENull() ? "" : studentRow.LNAME);

                                string description = "Tour Group: " + displayName;
                                // `combinedDocument` is passed in and returned on each pass, so
                                // the first successful merge becomes the combined document and
                                // later students are appended to it.
                                combinedDocument = DoSingleDocumentMerge(templateFile, studentRow, combinedDocument, mergeHelper, description);
                            }
                        }
                        else if (selectedTab == "AccommodationPage" && AccomDataGrid.SelectedRows.Count > 1)
                        {
                            foreach (DataGridViewRow row in AccomDataGrid.SelectedRows)
                            {
                                TourGroupDetail.TOUR_GROUP_STUDENTSRow studentRow = (TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)row.DataBoundItem).Row;
                                string displayName = Util.FormatName(studentRow.IsFNAMENull() ? "" : studentRow.FNAME,
                                                      null, studentRow.IsLNAMENull() ? "" : studentRow.LNAME);

                                string description = "Tour Group: " + displayName;
                                combinedDocument = DoSingleDocumentMerge(templateFile, studentRow, combinedDocument, mergeHelper, description);
                            }
                        }
                        else
                        {
                            // Any other tab, or no selected row, leaves `studentRow` null, and the
                            // merge then uses group-level data only.
                            TourGroupDetail.TOUR_GROUP_STUDENTSRow studentRow = null;
                            if (selectedTab == "StudentsPage" && StudentsDataGridView.SelectedRows.Count == 1)
                            {
                                studentRow = (TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)StudentsDataGridView.SelectedRows[0].DataBoundItem).Row;
                            }
                            else if (selectedTab == "AccommodationPage" && AccomDataGrid.SelectedRows.Count == 1)
                            {
                                studentRow = (TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)AccomDataGrid.SelectedRows[0].DataBoundItem).Row;
                            }

                            // For group id 12 this gives "Tour Group #12"; it is replaced with
                            // "Tour Group: " plus the student's name when a single student is
                            // merged.
                            string description = string.Format("Tour Group #{0}", _tourGroupID);
                            if (studentRow != null)
                            {
                                string displayName = Util.FormatName(studentRow.IsFNAMENull() ? "" : studentRow.FNAME,
                                                      null, studentRow.IsLNAMENull() ? "" : studentRow.LNAME);
                                description = "Tour Group: " + displayName;
                            }

                            combinedDocument = DoSingleDocumentMerge(templateFile, studentRow, combinedDocument, mergeHelper, description);
                        }

                        // Null when every merge for this template failed, for example because the
                        // template could not be opened, so there is nothing to save or show.
                        if (combinedDocument != null)
                        {
                            try
                            {
                                // For PDF the user chooses a path. If the save dialog is cancelled
                                // nothing is saved, but the Word document is still closed. Any
                                // other format is shown in Word instead.
                                if (outputFormat == WordMergeOutputFormat.Pdf)
                                {
                                    using (var saveFileDialog = new SaveFileDialog())
                                    {
                                        // http://msdn.microsoft.com/en-us/library/ms646843.aspx
                                        saveFileDialog.Title = "Save PDF - " + templateRow.TEMPLATE_NAME;
                                        saveFileDialog.Filter = "PDF Files (*.pdf)|*.pdf";
                                        saveFileDialog.DefaultExt = "pdf";
                                        // For group 12 and a template named "Welcome" the
                                        // suggested name is "Tour Group 12 - Welcome", and
                                        // `DefaultExt` adds ".pdf".
                                        saveFileDialog.FileName = string.Format("Tour Group {0} - {1}",
                                            _tourGroupID, templateRow.TEMPLATE_NAME);

                                        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                                        {
                                            combinedDocument.SaveAsPdf(saveFileDialog.FileName);
                                        }
                                    }

                                    combinedDocument.Close();
                                }
                                else combinedDocument.ShowDocument();
                            }
                            catch (Exception x) { mergeHelper.RecordIssue("Combined Document", "Word's being stubborn - couldn't process the final document! 📄", x); }
                        }
                    }
                }

                // Runs once after all templates, so issues from every template appear in one
                // summary.
                Globals.SetStatus("Ready");
                mergeHelper.ShowSummaryIfNeeded();
            }
        }

        /// <summary>
        /// Creates one document from the template and merges group data into it, plus student data
        /// when `studentRow` is set. It then either makes that document the combined one or appends
        /// it to the existing combined document after a page break. It returns the combined
        /// document; if the template cannot be opened, the incoming combined document is returned
        /// unchanged, so pages already merged are kept.
        /// </summary>
        private WordDocument DoSingleDocumentMerge(Stars.WordTemplating.TemplateFile template, TourGroupDetail.TOUR_GROUP_STUDENTSRow studentRow, WordDocument combinedDoc, WordMergeHelper mergeHelper, string itemDescription)
        {
            WordDocument document = null;

            try { document = template.CreateWordDocument(); }
            catch (Exception x) { mergeHelper.RecordIssue(itemDescription, "Template's gone AWOL! Check it exists and isn't corrupted 📂", x); return combinedDoc; }


            if (document != null)
            {
                bool success = mergeHelper.TryMerge(() =>
                {
                    Globals.SetStatus("Exporting Data...");

                    // The accommodation and airport repeat sections are filled only when there is
                    // no enrolment number.
                    if (!EnrolNo.HasValue)
                    {
                        document.DoRepeatSectionMerge("AccommodationData", MakeHomestayBookmarks());
                        document.DoRepeatSectionMerge("AirportData", MakeAirportBookmarks());
                    }

                    // The group bookmarks are extended with the student's fields when a student is
                    // given. The same object is passed to `MakePhotoBookmarks`, which reads
                    // `LastFamilyNo` from it.
                    Bookmarks tourGroupBookmarks = MakeBookmarks();
                    if (studentRow != null)
                        tourGroupBookmarks.AddFromTOUR_GROUP_STUDENTSRow(studentRow);

                    document.DoBookmarkMerge(tourGroupBookmarks);
                    document.DoTableBookmarkMerge(MakeTableBookmarks());
                    if (studentRow != null)
                        document.DoTableBookmarkMerge(TableBookmarks.FromTOUR_GROUP_STUDENTSRow(studentRow));

                    PhotoBookmarks photobookmarks = MakePhotoBookmarks(tourGroupBookmarks);
                    if (photobookmarks != null) document.DoPhotoBookmarkMerge(photobookmarks);
                    DynamicTableBookmarks dtBookmarks = MakeDynamicTableBookmarks();
                    if (dtBookmarks != null) document.DoDynamicTableBookmarkMerge(new[] { dtBookmarks });

                    // Assigning the captured parameter inside the lambda changes the `combinedDoc`
                    // value returned below; the first document becomes the combined one, and later
                    // ones are merged into it after a page break.
                    if (combinedDoc == null) combinedDoc = document;
                    else document.MergeDocumentInto(combinedDoc, appendPageBreak: true);
                }, itemDescription);

                // When the merge fails, the partial document is shown on its own, and any error
                // from showing it is ignored.
                if (!success)
                {
                    try { document.ShowDocument(); }
                    catch {}
                }
            }

            return combinedDoc;
        }

        private Bookmarks MakeBookmarks()
        {
            // The agent number is passed as null when AGENT_NO is DBNull, and as the stored value
            // otherwise.
            var bookmarks = Bookmarks.TourGroupBookmarks(EnrolNo, (int)_tourGroupID,
                (tourGroupDetail.TOUR_GROUPS[0].IsAGENT_NONull()) ? null : (int?)tourGroupDetail.TOUR_GROUPS[0].AGENT_NO);

            // Bookmarks are built first, but the Airport tab then throws instead of returning
            // them.
            if (selectedTab == "AirportPage")
            {
                throw new NotImplementedException();
            }

            return bookmarks;
        }

        /// <summary>
        /// Builds the dynamic table bookmarks from the group id and the optional enrolment number;
        /// the int cast requires `_tourGroupID` to have a value.
        /// </summary>
        private DynamicTableBookmarks MakeDynamicTableBookmarks()
            => DynamicTableBookmarks.TourGroupBookmarks((int)_tourGroupID, EnrolNo);

        private TableBookmarks MakeTableBookmarks()
        {
            // Uses the same null-agent rule as `MakeBookmarks`.
            var bookmarks = TableBookmarks.TourGroupTableBookmarks((int)_tourGroupID, EnrolNo,
                (tourGroupDetail.TOUR_GROUPS[0].IsAGENT_NONull()) ? null : (int?)tourGroupDetail.TOUR_GROUPS[0].AGENT_NO);

            if (selectedTab == "AirportPage")
            {
                throw new NotImplementedException();
            }

            return bookmarks;
        }

        private PhotoBookmarks MakePhotoBookmarks(Bookmarks bookmarks)
        {
            // Family photos are merged only when the bookmarks carry a family number; a null
            // return tells the caller to skip the photo merge.
            if (bookmarks.LastFamilyNo != null) return PhotoBookmarks.FamilyPhotoBookmarks((int)bookmarks.LastFamilyNo);
            return null;
        }

        #endregion StarsDB

        #region Fees Transactions Right Click Menu
        /// <summary>
        /// Builds the right-click menu for a fee transaction row. A grouped row is an `IGroupRow`
        /// whose `Value` is a `TransactionDetails`; a plain row is a `DataRowView` over a
        /// transaction row. One menu object is shared by every row, so each branch sets the items
        /// it uses, and values left by an earlier right-click remain on items a branch does not
        /// touch.
        /// </summary>
        private void FeesTransactionsData_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            var dataItem = FeesTransactionsData.Rows[e.RowIndex].DataBoundItem;
            if (dataItem is IGroupRow)
            {
                var groupRow = (IGroupRow)dataItem;
                var tag = (TransactionDetails)groupRow.Value;

                switch (tag.TransactionType)
                {
                    case StarsDB.Enums.EnrolFeeTransactionType.Credit:
                        // Grouped credit rows get no menu at all.
                        e.ContextMenuStrip = null;
                        break;
                    case StarsDB.Enums.EnrolFeeTransactionType.Debit:
                        e.ContextMenuStrip = this.TransactionContextMenu;
                        changeDateToolStripMenuItem.Enabled = false;
                        printToolStripMenuItem.Visible = false;
                        receiptInfoToolStripMenuItem.Visible = false;
                        if (Globals.HasPermission(Permissions.TourGroupEnrolmentFeesDebitDelete))
                        {
                            // A transfer debit is labelled "Delete Transfer"; any other debit is
                            // labelled "Delete Debit".
                            if (tag.DebitType.Value == DebitRefNo.Transfer)
                                deleteToolStripMenuItem.Text = "Delete Transfer";
                            else
                                deleteToolStripMenuItem.Text = "Delete Debit";
                            // The group row itself is stored in the tag, so the delete handler can
                            // take its first underlying row.
                            deleteToolStripMenuItem.Tag = groupRow;
                            deleteToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            deleteToolStripMenuItem.Enabled = false;
                        }
                        break;
                    case StarsDB.Enums.EnrolFeeTransactionType.Receipt:
                        e.ContextMenuStrip = this.TransactionContextMenu;
                        changeDateToolStripMenuItem.Tag = groupRow;
                        changeDateToolStripMenuItem.Enabled = true;
                        printToolStripMenuItem.Tag = groupRow;
                        printToolStripMenuItem.Visible = true;
                        // The receipt info item is tagged with the receipt number rather than with
                        // a row, unlike the other items.
                        receiptInfoToolStripMenuItem.Tag = tag.ReceiptInfo.Value.ReceiptNo;
                        receiptInfoToolStripMenuItem.Visible = true;
                        if (Globals.HasPermission(Permissions.TourGroupEnrolmentFeesReceiptDelete))
                        {
                            deleteToolStripMenuItem.Text = "Delete Receipt";
                            deleteToolStripMenuItem.Tag = groupRow;
                            deleteToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            deleteToolStripMenuItem.Enabled = false;
                        }
                        break;
                    default:
                        e.ContextMenuStrip = null;
                        break;
                }
            }
            else
            {
                // A non-group row is a `DataRowView` whose row is a P_LIST_TRANS_DETAILS_BY_ENROL
                // row; TRANSACTION_TYPE is stored as an int and cast to the enum below.
                LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transactionRow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)dataItem).Row;
                switch ((StarsDB.Enums.EnrolFeeTransactionType)transactionRow.TRANSACTION_TYPE)
                {
                    case StarsDB.Enums.EnrolFeeTransactionType.Credit:
                        e.ContextMenuStrip = this.TransactionContextMenu;
                        changeDateToolStripMenuItem.Tag = transactionRow;
                        changeDateToolStripMenuItem.Enabled = true;
                        printToolStripMenuItem.Visible = false;
                        receiptInfoToolStripMenuItem.Visible = false;
                        // Plain credit rows, unlike grouped ones, can have their date changed and
                        // can be deleted with the credit delete permission; transfer credits are
                        // labelled "Delete Transfer".
                        if (Globals.HasPermission(Permissions.TourGroupEnrolmentFeesCreditDelete))
                        {
                            if (transactionRow.CREDIT_TYPE_NO == (int)CreditRefNo.Transfer) deleteToolStripMenuItem.Text = "Delete Transfer";
                            else deleteToolStripMenuItem.Text = "Delete Credit";
                            deleteToolStripMenuItem.Tag = transactionRow;
                            deleteToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            deleteToolStripMenuItem.Enabled = false;
                        }
                        break;
                    case StarsDB.Enums.EnrolFeeTransactionType.Debit:
                        e.ContextMenuStrip = this.TransactionContextMenu;
                        // Debit dates cannot be changed, so the item is disabled, and debits have
                        // no print or receipt info entry.
                        changeDateToolStripMenuItem.Enabled = false;
                        printToolStripMenuItem.Visible = false;
                        receiptInfoToolStripMenuItem.Visible = false;
                        if (Globals.HasPermission(Permissions.TourGroupEnrolmentFeesDebitDelete))
                        {
                            if (transactionRow.DEBIT_TYPE_NO == (int)DebitRefNo.Transfer) deleteToolStripMenuItem.Text = "Delete Transfer";
                            else deleteToolStripMenuItem.Text = "Delete Debit";
                            deleteToolStripMenuItem.Tag = transactionRow;
                            deleteToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            deleteToolStripMenuItem.Enabled = false;
                        }
                        break;
                    case StarsDB.Enums.EnrolFeeTransactionType.Receipt:
                        e.ContextMenuStrip = this.TransactionContextMenu;
                        changeDateToolStripMenuItem.Tag = transactionRow;
                        changeDateToolStripMenuItem.Enabled = true;
                        printToolStripMenuItem.Tag = transactionRow;
                        printToolStripMenuItem.Visible = true;
                        receiptInfoToolStripMenuItem.Tag = transactionRow.RECEIPT_NO;
                        receiptInfoToolStripMenuItem.Visible = true;
                        if (Globals.HasPermission(Permissions.TourGroupEnrolmentFeesReceiptDelete))
                        {
                            deleteToolStripMenuItem.Text = "Delete Receipt";
                            deleteToolStripMenuItem.Tag = transactionRow;
                            deleteToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            deleteToolStripMenuItem.Enabled = false;
                        }
                        break;
                    default:
                        e.ContextMenuStrip = null;
                        break;
                }
            }
        }
        /// <summary>
        /// The tag is either a group row, in which case the receipt number comes from its first
        /// underlying row, or the transaction row itself.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (printToolStripMenuItem.Tag is IGroupRow)
            {
                var groupRow = (IGroupRow)printToolStripMenuItem.Tag;
                var transactionRow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)groupRow.Rows.First()).Row;
                PrintReceipt(transactionRow.RECEIPT_NO);
            }
            else
            {
                var transactionRow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)printToolStripMenuItem.Tag;
                PrintReceipt(transactionRow.RECEIPT_NO);
            }
        }
        /// <summary>
        /// After deleting, the fee data is reloaded so the grid no longer shows the removed
        /// transaction.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (deleteToolStripMenuItem.Tag is IGroupRow)
            {
                var groupRow = (IGroupRow)deleteToolStripMenuItem.Tag;
                var transactionRow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)groupRow.Rows.First()).Row;
                DeleteTransactionGroupContaining(transactionRow);
                RepopulateFees();
            }
            else 
            { 
                var transactionRow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)deleteToolStripMenuItem.Tag;
                DeleteTransaction(transactionRow);
                RepopulateFees();
            }

        }

        /// <summary>
        /// As in the print and delete handlers, a group tag is resolved to its first underlying
        /// row, and the fees are reloaded after the change.
        /// </summary>
        private void changeDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (changeDateToolStripMenuItem.Tag is IGroupRow)
            {
                var groupRow = (IGroupRow)changeDateToolStripMenuItem.Tag;
                var transactionRow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)groupRow.Rows.First()).Row;
                ChangeTransactionDateGroupContaining(transactionRow);
                RepopulateFees();
            }
            else
            {
                var transactionRow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)changeDateToolStripMenuItem.Tag;
                ChangeTransactionDate(transactionRow);
                RepopulateFees();
            }
        }

        /// <summary>
        /// The dialog opens on the transaction's current date. Only receipts and credits are
        /// updated; any other type does nothing after the dialog closes with OK.
        /// </summary>
        private void ChangeTransactionDate(LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transactionRow)
        {
            var dlg = new ChangeDateDialog(transactionRow.TRANSACTION_DATE);
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            switch ((StarsDB.Enums.EnrolFeeTransactionType)transactionRow.TRANSACTION_TYPE)
            {
                case StarsDB.Enums.EnrolFeeTransactionType.Receipt: ChangeReceiptDate(transactionRow.RECEIPT_NO, dlg.SelectedDate); break;
                case StarsDB.Enums.EnrolFeeTransactionType.Credit: ChangeCreditDate(transactionRow.CREDIT_NO, dlg.SelectedDate); break;
            }
        }

        /// <summary>
        /// Receives the first row of a group and applies the same rules, so the receipt or credit
        /// number is taken from that row.
        /// </summary>
        private void ChangeTransactionDateGroupContaining(LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transactionRow)
        {
            var dlg = new ChangeDateDialog(transactionRow.TRANSACTION_DATE);
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            switch ((StarsDB.Enums.EnrolFeeTransactionType)transactionRow.TRANSACTION_TYPE)
            {
                case StarsDB.Enums.EnrolFeeTransactionType.Receipt: ChangeReceiptDate(transactionRow.RECEIPT_NO, dlg.SelectedDate); break;
                case StarsDB.Enums.EnrolFeeTransactionType.Credit: ChangeCreditDate(transactionRow.CREDIT_NO, dlg.SelectedDate); break;
            }
        }

        /// <summary>
        /// Dispatches the delete on the transaction type, using the receipt, debit or credit number
        /// from the row; any other type is ignored.
        /// </summary>
        private void DeleteTransaction(LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transactionRow)
        {
            switch ((StarsDB.Enums.EnrolFeeTransactionType)transactionRow.TRANSACTION_TYPE)
            {
                case StarsDB.Enums.EnrolFeeTransactionType.Receipt: DeleteReceipt(transactionRow.RECEIPT_NO); break;
                case StarsDB.Enums.EnrolFeeTransactionType.Debit: DeleteDebit(transactionRow.DEBIT_NO); break;
                case StarsDB.Enums.EnrolFeeTransactionType.Credit: DeleteCredit(transactionRow.CREDIT_NO); break;
            }
        }

        /// <summary>
        /// For a group, the receipt, debit or credit to delete is taken from the group's first row,
        /// which the caller passes in.
        /// </summary>
        private void DeleteTransactionGroupContaining(LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transactionRow)
        {
            switch ((StarsDB.Enums.EnrolFeeTransactionType)transactionRow.TRANSACTION_TYPE)
            {
                case StarsDB.Enums.EnrolFeeTransactionType.Receipt: DeleteReceipt(transactionRow.RECEIPT_NO); break;
                case StarsDB.Enums.EnrolFeeTransactionType.Debit: DeleteDebit(transactionRow.DEBIT_NO); break;
                case StarsDB.Enums.EnrolFeeTransactionType.Credit: DeleteCredit(transactionRow.CREDIT_NO); break;
            }
        }
        #endregion //Fees Transactions Right Click Menu
    }
}
