/*
 * Sets up and runs the enrolment detail window: summary rows for the invoice and transaction
 * grids, popups, combo and label bindings, permission-filtered action groups, result
 * add/modify/delete, and the modify/save/cancel cycle. BeginEdit unlocks the controls and swaps
 * Modify for Save and Cancel. EndEdit either commits the bound row, writes it through
 * UpdateDataSet and reloads, or rejects every pending change in the dataset, and then restores the
 * buttons. All of this works on the shared languageEnrolDetail dataset and reads
 * MODULE_ENROL_DETAIL[0] directly, so that table must already hold a row before any of these
 * methods run.
 */
using static SelnoVel.Stars.StarsDB;
using SelnoVel.Stars.Avetmiss;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Forms.Popups;
using static SelnoVel.Stars.StarsConfiguration;
using System.Linq;
using System;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.StarsDB.Enums.Financial;

namespace SelnoVel.Stars.Forms
{
    internal partial class ModuleEnrolmentDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Builds the grouping for both fee grids. Each grouper calls a key function per bound row,
        /// and rows that give equal keys share one header row. Invoice rows are keyed by invoice
        /// number and due date, so each instalment of an invoice gets its own header.
        /// </summary>
        void SetGrouping()
        {
            _invoiceGrouper = new DataGridViewGrouper(FeesInvoiceData);
            _invoiceGrouper.SetGroupOn(o =>
            {
                // The grouper passes each bound item as a DataRowView, so the cast to the typed
                // row only holds while the grid is bound to this result table.
                var r = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((System.Data.DataRowView)o).Row;
                return new InvoiceInstallmentInfo(r.INVOICE_NO, r.DUE_DATE);
            });
            _invoiceGrouper.ShowCount = false;
            _invoiceGrouper.DisplayGroupCell += InvoiceGrouper_DisplayGroupCell;

            _transactionGrouper = new DataGridViewGrouper(FeesTransactionsData);
            _transactionGrouper.SetGroupOn(o =>
            {
                var r = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((System.Data.DataRowView)o).Row;
                // The transaction key carries the date, the type and one reference field that
                // depends on the type. The other reference fields stay null.
                var t = (EnrolFeeTransactionType)r.TRANSACTION_TYPE;

                return new TransactionDetails
                {
                    Date = r.TRANSACTION_DATE,
                    TransactionType = t,
                    CreditType = t == EnrolFeeTransactionType.Credit ? (CreditRefNo?)r.CREDIT_TYPE_NO : null,
                    DebitType = t == EnrolFeeTransactionType.Debit ? (DebitRefNo?)r.DEBIT_TYPE_NO : null,
                    InvoiceNo = t == EnrolFeeTransactionType.Invoice ? (int?)r.INVOICE_NO : null,
                    ReceiptInfo = t == EnrolFeeTransactionType.Receipt ? (ReceiptInfo?)new ReceiptInfo
                    {
                        ReceiptNo = r.RECEIPT_NO,
                        Date = r.RECEIPT_REF_DATE,
                        ID = r.RECEIPT_REF_ID
                    } : null
                };
            });
            _transactionGrouper.ShowCount = false;
            // With the group name and the DisplayGroup text both blanked, a transaction header
            // shows only the per-column values set in TransactionGrouper_DisplayGroupCell.
            _transactionGrouper.ShowGroupName = false;
            _transactionGrouper.DisplayGroupCell += TransactionGrouper_DisplayGroupCell;
            _transactionGrouper.DisplayGroup += TransactionGrouper_DisplayGroup;
        }

        private void TransactionGrouper_DisplayGroup(object sender, GroupDisplayEventArgs e)
        {
            e.DisplayValue = "";
        }

        /// <summary>
        /// Fills each cell of a transaction header row by grid column name. Columns not listed here
        /// keep whatever value the grouper gives them by default.
        /// </summary>
        private void TransactionGrouper_DisplayGroupCell(object sender, GroupCellDisplayEventArgs e)
        {
            var key = (TransactionDetails)e.Key;

            switch (FeesTransactionsData.Columns[e.colIndex].Name)
            {
                case "tRANSACTIONDATEDataGridViewTextBoxColumn":
                    e.DisplayValue = key.Date.ToShortDateString();
                    break;
                case "activityColumn":
                    e.DisplayValue = key.ToString();
                    break;
                case "iNITDataGridViewTextBoxColumn2":
                    // The initials come from the first row in the group, and the cast expects that
                    // cell to hold a string or null.
                    e.DisplayValue = (string)e.groupedRows.First().Cells["iNITDataGridViewTextBoxColumn2"].Value;
                    break;
                case "referenceColumn":
                    e.DisplayValue = key.ReferenceString();
                    break;
                case "aMOUNTDataGridViewTextBoxColumn":
                case "rECEIVEDDataGridViewTextBoxColumn":
                case "cREDITDataGridViewTextBoxColumn":
                    // The "as decimal?" cast turns null or non-decimal cells into null, and Sum
                    // skips those. For example, cells of 120.00, DBNull and 30.50 add up to
                    // 150.50, shown in the current culture's currency format.
                    var sum = e.groupedRows.Sum(row => row.Cells[e.colIndex].Value as decimal?);
                    e.DisplayValue = sum.HasValue ? sum.Value.ToString("c") : "";
                    break;
                // Tax totals use the same nullable summing and currency formatting as the amount
                // columns above.
                case "TransactionTaxAmountColumn":
                    var taxSum = e.groupedRows.Sum(row => row.Cells[e.colIndex].Value as decimal?);
                    if (taxSum.HasValue)
                        e.DisplayValue = taxSum.Value.ToString("c");
                    else
                        e.DisplayValue = "";
                    break;
            }
        }

        /// <summary>
        /// Totals the money columns of an invoice header by parsing each cell's text with Currency
        /// number style. That lets already formatted values such as "$1,200.00" parse, so 1,200.00
        /// plus 50.25 shows as 1,250.25. Every cell in these columns must hold a value whose text
        /// parses as currency.
        /// </summary>
        private void InvoiceGrouper_DisplayGroupCell(object sender, GroupCellDisplayEventArgs e)
        {
            switch (FeesInvoiceData.Columns[e.colIndex].Name)
            {
                case "iNVOICEAMOUNTDataGridViewTextBoxColumn":
                case "rECEIVEDAMOUNTDataGridViewTextBoxColumn":
                case "cREDITAMOUNTDataGridViewTextBoxColumn":
                case "bALANCEDataGridViewTextBoxColumn":
                case "InvoiceTAX_AMOUNTColumn":
                case "DEBIT_AMOUNTColumn":
                    e.DisplayValue = string.Format("{0:c}", e.groupedRows.Sum(row => decimal.Parse(row.Cells[e.colIndex].Value.ToString(), System.Globalization.NumberStyles.Currency)));
                    break;
            }
        }

        /// <summary>
        /// Each popup wraps its content control, and the handlers are attached to the content
        /// because the content raises the OK and chosen events.
        /// </summary>
        private void InitializePopups()
        {
            LeavePopupContent = new SelnoVel.Stars.Forms.Popups.EnrolLeavePopup();
            LeavePopup = new Popup(LeavePopupContent);
            LeavePopupContent.OKClicked += LeavePopupContent_OKClicked;

            _resultTypesPopupContent = new ResultTypeChooserPopup();
            ResultTypesPopup = new Popup(_resultTypesPopupContent);
            _resultTypesPopupContent.ResultTypeChosen += ResultTypesPopupContent_ResultTypeChosen;
        }

        private void InitializeBindings()
        {
            // Passes the enrolment's current level number, or null when CLASS_TYPE_NO is DBNull,
            // so the level list is bound with that value included. MODULE_ENROL_DETAIL must
            // already be filled.
            Globals.Configuration.BindLevelComboBox(comboLevel, true, "(None)", true, true, languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsCLASS_TYPE_NONull() ? (int?)null : languageEnrolDetail.MODULE_ENROL_DETAIL[0].CLASS_TYPE_NO);
            comboLevel.SetConditionalFormatting(new ConditionalFormatCallback[] { i =>
            {
                // Inactive levels are drawn in grey text. Returning null keeps the default colour
                // for all other items.
                var item = (DataAbstraction.LevelInfoIdAsObject)i;

                return item.STATUS == StarsDB.Enums.LevelStatus.Inactive
                    ? (System.Drawing.Color?)System.Drawing.SystemColors.GrayText
                    : null;
            } });


            Globals.Configuration.BindLocationComboBox(comboLocation, false);

            // The ten caption labels take their text from the configured names of the enrolment
            // custom fields, so renaming a field in configuration relabels the form.
            DetailsCustomLabel1.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field1");
            DetailsCustomLabel2.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field2");
            DetailsCustomLabel3.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field3");
            DetailsCustomLabel4.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field4");
            DetailsCustomLabel5.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field5");
            DetailsCustomLabel6.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field6");
            DetailsCustomLabel7.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field7");
            DetailsCustomLabel8.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field8");
            DetailsCustomLabel9.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field9");
            DetailsCustomLabel10.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field10");

            var helper = new BindingHelper(this);
            helper.AddControlRange(comboLocation, comboLevel);

            // Both combos list their enum's members as key/value pairs with short keys, matching
            // the short AVETMISS columns saved in UpdateDataSet.
            comboAvetmissFundingSource.BindKvpList(Util.EnumToList<short>(typeof(Avetmiss.FundingSource), false, false));
            comboAvetmissStudyReason.BindKvpList(Util.EnumToList<short>(typeof(Avetmiss.StudyReason), false, false));
        }

        /// <summary>
        /// Builds the action panels. Most buttons are added only when the user holds the matching
        /// permission. The Operations, Fees, Leave, Results and Modules groups start hidden, and
        /// their selection-dependent items start disabled. Whole groups are added to the layout
        /// only when the section permission is held, and the order of the Controls.Add calls sets
        /// their order on screen. Click handlers are attached to every group, including groups that
        /// were not added.
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");

            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

            if (Globals.HasPermission(Permissions.ModuleEnrolmentModify))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

            OperationsGroup = new ActionItemsGroup("Operations");

            if (Globals.HasPermission(Permissions.ModuleEnrolmentModify))
                OperationsGroup.AddItem(new ActionButton("Extend/Change"));

            OperationsGroup.Visible = false;

            ViewGroup = new ActionItemsGroup("View");

            if (Globals.HasPermission(Permissions.Student))
                ViewGroup.AddItem(new ActionButton("Student"));
            if (Globals.HasPermission(Permissions.Agent))
                ViewGroup.AddItem(new ActionButton("Agent"));

            FeesGroup = new ActionItemsGroup("Fees");

            if (Globals.HasPermission(Permissions.ModuleEnrolmentFeesReceipt))
                FeesGroup.AddItem(new ActionButton("Receipt"));
            if (Globals.HasPermission(Permissions.ModuleEnrolmentFeesDebit))
                FeesGroup.AddItem(new ActionButton("Debit"));
            if (Globals.HasPermission(Permissions.ModuleEnrolmentFeesCredit))
                FeesGroup.AddItem(new ActionButton("Credit"));
            if (Globals.HasPermission(Permissions.ModuleEnrolmentFeesNewInvoice))
                FeesGroup.AddItem(new ActionButton("New Invoice"));
            FeesGroup.Visible = false;

            LeaveGroup = new ActionItemsGroup("Leave");

            if (Globals.HasPermission(Permissions.ModuleEnrolmentLeaveNew))
                LeaveGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            if (Globals.HasPermission(Permissions.ModuleEnrolmentLeaveModify))
                LeaveGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            if (Globals.HasPermission(Permissions.ModuleEnrolmentLeaveDelete))
                LeaveGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

            LeaveGroup.DisableItem("Modify");
            LeaveGroup.DisableItem("Delete");
            LeaveGroup.Visible = false;

            ResultsGroup = new ActionItemsGroup("Results");

            if (Globals.HasPermission(Permissions.ModuleEnrolmentResultsNew))
                ResultsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            if (Globals.HasPermission(Permissions.ModuleEnrolmentResultsModify))
                ResultsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            if (Globals.HasPermission(Permissions.ModuleEnrolmentResultsDelete))
                ResultsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

            ResultsGroup.DisableItem("Modify");
            ResultsGroup.DisableItem("Delete");
            ResultsGroup.Visible = false;

            ModulesGroup = new ActionItemsGroup("Modules");
            if (Globals.HasPermission(Permissions.ModuleEnrolmentModulesOutcome))
                ModulesGroup.AddItem(new ActionButton("RecordOutcome", "Record Outcome"));
            if (Globals.HasPermission(Permissions.ModuleEnrolmentModulesOutcome))
                ModulesGroup.AddItem(new ActionButton("DeleteOutcome", "Remove Outcome"));
            ModulesGroup.DisableItem("RecordOutcome");
            ModulesGroup.DisableItem("DeleteOutcome");
            ModulesGroup.Visible = false;

            ExportGroup = new ActionItemsGroup("Export");

            if (Globals.HasPermission(Permissions.WordMerge))
                ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Word));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            // QuickPrint is always added but starts hidden.
            ExportGroup.HideItem("QuickPrint");

            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionItemsLayout.Controls.Add(OperationsGroup);
            if (Globals.HasPermission(Permissions.ModuleEnrolmentFees))
                ActionItemsLayout.Controls.Add(FeesGroup);
            if (Globals.HasPermission(Permissions.ModuleEnrolmentLeave))
                ActionItemsLayout.Controls.Add(LeaveGroup);
            if (Globals.HasPermission(Permissions.ModuleEnrolmentResults))
                ActionItemsLayout.Controls.Add(ResultsGroup);
            if (Globals.HasPermission(Permissions.ModuleEnrolmentModules))
                ActionItemsLayout.Controls.Add(ModulesGroup);
            ActionItemsLayout.Controls.Add(ViewGroup);
            ActionItemsLayout.Controls.Add(ExportGroup);

            OutlookGroup = new ActionItemsGroup("Outlook");

            OutlookGroup.AddItem(new ActionButton(ActionButtonStyle.SendMail));

            ActionItemsLayout.Controls.Add(OutlookGroup);

            ExportGroup.ActionItemClick += ExportGroup_ActionItemClick;

            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            OperationsGroup.ActionItemClick += OperationsGroup_ActionItemClick;
            ViewGroup.ActionItemClick += ViewGroup_ActionItemClick;
            FeesGroup.ActionItemClick += FeesGroup_ActionItemClick;
            LeaveGroup.ActionItemClick += LeaveGroup_ActionItemClick;
            ResultsGroup.ActionItemClick += ResultsGroup_ActionItemClick;
            ModulesGroup.ActionItemClick += ModulesGroup_ActionItemClick;
            OutlookGroup.ActionItemClick += OutlookGroup_ActionItemClick;
        }

        /// <summary>
        /// Routes Modules clicks by item name, which must match the first argument given to the
        /// ActionButton constructors in InitializeActionItems.
        /// </summary>
        private void ModulesGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "RecordOutcome":
                    RecordModuleOutcome();
                    break;
                case "DeleteOutcome":
                    DeleteModuleOutcome();
                    break;
            }
        }

        /// <summary>
        /// Creates a new result for the chosen type. A stub row is inserted in the database first,
        /// so the editor works on a row with a real ENG_RESULT_NO. OK saves the edits and shows the
        /// row. Cancel deletes the stub from the database.
        /// </summary>
        private void ResultTypesPopupContent_ResultTypeChosen(object sender, EventArgs e)
        {
            var resultTypeNo = _resultTypesPopupContent.SelectedResultType;

            if (resultTypeNo is null)
                return;

            //Insert Stub
            var row = languageEnrolDetail.ENGLISH_RESULTS.NewENGLISH_RESULTSRow();
            // Text fields get empty strings and the date gets today. The row's properties then
            // hold values before the editor reads them, and the insert call below uses the same
            // empty values.
            row.RESULT_DATE = DateTime.Today;
            row.TEACHER = "";
            row.COMMENT = "";
            row.CLASS_NAME = "";
            row.CLASS_LEVEL = "";
            row.RESULT_TYPE_ID = (int)resultTypeNo;
            row.ENROL_NO = _enrolNo;

            using (var tableAdapter = new QueriesTableAdapter().NoTimeout())
            {
                // The insert returns the new key. It is stored on the still-detached row so the
                // later update or delete targets the right record.
                row.ENG_RESULT_NO = tableAdapter.P_INSERT_ENGLISH_RESULT(
                    _enrolNo, resultTypeNo, DateTime.Today, "", "",
                    Globals.CurrentUser.UserNo, "", "");
            }

            var window = new ResultEditor(languageEnrolDetail.RESULT_SCORES, row, languageEnrolDetail.MODULE_ENROL_DETAIL[0].LOCATION_NO);

            var result = window.ShowDialog(this);

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                using (var tableAdapter = new QueriesTableAdapter().NoTimeout())
                {
                    tableAdapter.P_UPDATE_ENGLISH_RESULT(row.ENG_RESULT_NO,
                        row.RESULT_DATE,
                        row.TEACHER,
                        row.COMMENT,
                        Globals.CurrentUser.UserNo,
                        row.CLASS_LEVEL,
                        row.CLASS_NAME);
                }

                // The row joins the table only after a successful save. AcceptChanges marks it
                // unchanged, so it is not seen by HasChanges or undone by a later RejectChanges.
                languageEnrolDetail.ENGLISH_RESULTS.AddENGLISH_RESULTSRow(row);
                languageEnrolDetail.ENGLISH_RESULTS.AcceptChanges();

                // Adds a view item for the saved row to the results list.
                AddResultsViewItem(row);
            }
            else if (result == DialogResult.Cancel)
            {
                using (var tableAdapter = new QueriesTableAdapter().NoTimeout())
                {
                    tableAdapter.P_DELETE_ENGLISH_RESULT(row.ENG_RESULT_NO);
                }
                languageEnrolDetail.ENGLISH_RESULTS.AcceptChanges();
            }
            //The record will be deleted if the user cancels, and never made available
        }

        private void ResultsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "New":
                    // The type popup opens anchored to the New button. Creation continues in
                    // ResultTypesPopupContent_ResultTypeChosen once a type is picked.
                    ResultTypesPopup.Show(((ActionItemsGroup)sender).GetItem("New"));
                    break;
                case "Modify":
                    if (SelectedResultViewItem == null)
                        return;

                    // The editor changes the bound row in place. On OK the values are sent to the
                    // database and AcceptChanges clears the row's modified state so the dataset no
                    // longer reports them as pending.
                    var result = SelectedResultViewItem.ResultsRow;
                    var window = new ResultEditor(languageEnrolDetail.RESULT_SCORES, result, languageEnrolDetail.MODULE_ENROL_DETAIL[0].LOCATION_NO);
                    var dialogResult = window.ShowDialog(this);

                    if (dialogResult == DialogResult.OK)
                    {
                        using (var tableAdapter = new QueriesTableAdapter().NoTimeout())
                        {
                            tableAdapter.P_UPDATE_ENGLISH_RESULT(result.ENG_RESULT_NO,
                                result.RESULT_DATE,
                                result.TEACHER,
                                result.COMMENT,
                                Globals.CurrentUser.UserNo,
                                result.CLASS_LEVEL,
                                result.CLASS_NAME);
                            languageEnrolDetail.ENGLISH_RESULTS.AcceptChanges();
                        }
                    }

                    break;

                case "Delete":
                    if (SelectedResultViewItem == null)
                        return;

                    // Button2 makes No the default answer, so pressing Enter does not delete.
                    var confirmResult = MessageBox.Show(this, "Once deleted, these results are gone for good. Are you sure?", "Delete Results? 🗑️", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                    if (confirmResult == DialogResult.Yes)
                    {
                        // The view item is removed first. The database row is then deleted by key,
                        // and the local row is deleted and accepted so it leaves the table
                        // outright rather than staying as a Deleted row. Finally the selection is
                        // cleared.
                        ResultsFlowLayout.Controls.Remove(SelectedResultViewItem);
                        using (var tableAdapter = new QueriesTableAdapter().NoTimeout())
                        {
                            tableAdapter.P_DELETE_ENGLISH_RESULT(SelectedResultViewItem.ResultsRow.ENG_RESULT_NO);
                        }
                        languageEnrolDetail.ENGLISH_RESULTS.FindByENG_RESULT_NO(SelectedResultViewItem.ResultsRow.ENG_RESULT_NO).Delete();
                        languageEnrolDetail.ENGLISH_RESULTS.AcceptChanges();
                        SelectedResultViewItem = null;
                        break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Enters edit mode: the editing flag is set, Modify is replaced by Save and Cancel, and
        /// Refresh is disabled until EndEdit enables it again.
        /// </summary>
        private void BeginEdit()
        {
            editing = true;

            ActionsGroup.RemoveItem("Modify");
            ActionsGroup.DisableItem("Refresh");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            SetReadOnly(false);
        }

        /// <summary>
        /// Ends edit mode. SaveChanges true writes and reloads, and false rolls back. Both paths
        /// then relock the controls and rebuild the Actions buttons.
        /// </summary>
        private void EndEdit(bool SaveChanges)
        {
            // CurrentOrDefault can give null, which the cancel path allows through "?.". The save
            // path calls EndEdit directly and so expects a current record.
            var CurrentRecord = (System.Data.DataRowView)CurrencyManagerExtensions.CurrentOrDefault(mODULEENROLDETAILBindingSource.CurrencyManager);
            if (SaveChanges)
            {
                // The agent employee is copied from the combo into the row by hand. No selection,
                // or a DBNull selected value, stores null.
                if (comboEmployee.SelectedIndex == -1 || comboEmployee.SelectedValue is DBNull)
                    languageEnrolDetail.MODULE_ENROL_DETAIL[0].SetAGENT_EMP_NONull();
                else
                    languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_EMP_NO = (int)comboEmployee.SelectedValue;

                // EndEdit pushes pending bound control values into the row, so HasChanges in
                // UpdateDataSet sees them.
                CurrentRecord.EndEdit();
                UpdateDataSet();
                // Reloads after saving, then refreshes the status text and caption from the new
                // data.
                Populate();
                SetStatusText();
                SetCaption();
            }
            else
            {
                // The pending edit is ended first so that RejectChanges then reverts it along with
                // all other unsaved changes.
                CurrentRecord?.EndEdit();
                RollbackDataSet();
                // The agent employee combo and email box are reset from the rolled-back row.
                SetSelectedAgentEmp();
                PopulateAgentEmailTextBox();
            }
            SetReadOnly(true);
            editing = false;

            //Restore the UI
            ActionsGroup.EnableItem("Refresh");
            ActionsGroup.RemoveItem("Cancel");
            ActionsGroup.RemoveItem("Save");
            // Modify is added back at the end of the group, and EnableOrDisableModifyButton then
            // sets its state.
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

            EnableOrDisableModifyButton();
        }

        private void RollbackDataSet()
        {
            // RejectChanges reverts every table in the dataset, not only the enrolment detail.
            languageEnrolDetail.RejectChanges();
        }


        private void UpdateDataSet()
        {
            // With no pending changes, nothing is sent to the database and ChangesSaved is not
            // raised.
            if (languageEnrolDetail.HasChanges())
            {
                var detail = languageEnrolDetail.MODULE_ENROL_DETAIL[0];

                // The arrived, notes, awarded and form-signed values come straight from their
                // controls. The other values come from row 0. Nullable columns are passed as null
                // when their Is...Null check is true.
                mODULE_ENROL_DETAILTableAdapter.Update1(
                    _enrolNo,
                    checkArrived.Checked,
                    DetailsNotes.Text,
                    detail.IsCLASS_TYPE_NONull() ? (int?)null : detail.CLASS_TYPE_NO,
                    null, null, null, null, null, null, null, null,
                    checkAwarded.Checked,
                    checkFormSigned.Checked,
                    detail.CUSTOM_1,
                    detail.CUSTOM_2,
                    detail.CUSTOM_3,
                    detail.CUSTOM_4,
                    detail.CUSTOM_5,
                    detail.CUSTOM_6,
                    detail.CUSTOM_7,
                    detail.CUSTOM_8,
                    detail.CUSTOM_9,
                    detail.CUSTOM_10,
                    detail.IsAVETMISS_FUNDING_SOURCENull() ? (short?)null : detail.AVETMISS_FUNDING_SOURCE,
                    detail.IsAVETMISS_STUDY_REASONNull() ? (short?)null : detail.AVETMISS_STUDY_REASON,
                    detail.IsAVETMISS_YEAR_COMPLETEDNull() ? (short?)null : detail.AVETMISS_YEAR_COMPLETED,
                    detail.AVETMISS_SPECIFICFUNDINGIDENTIFIER,
                    detail.IsAGENT_EMP_NONull() ? (int?)null : detail.AGENT_EMP_NO
                    );

                OnChangesSaved();
            }
        }

        /// <summary>
        /// The null-conditional call lets the event be raised when it has no subscribers.
        /// </summary>
        protected virtual void OnChangesSaved() => ChangesSaved?.Invoke(this, EventArgs.Empty);
    }
}
