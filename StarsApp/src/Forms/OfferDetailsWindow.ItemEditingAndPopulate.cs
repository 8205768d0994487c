/*
 * Loads an offer into the window, lets the user edit one offer item through a dialog chosen by
 * product type, keeps installments consistent with item amounts, and handles the window's action
 * buttons. Populate fills the offer, item and installment tables for an existing offer, or adds a
 * default row for a new one. It then loads agent commission and tax info and the offer's holiday
 * rows into holitems before refreshing unbound controls and action states. ModifyItem wraps each
 * dialog in BeginEdit/EndEdit/CancelEdit on the item row and then refreshes bindings and
 * installments. On Save with the advanced installment editor, AutoFixInstallments runs before
 * EndEdit(true) so saved installment totals match each item's net amounts.
 */
using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using System;
using System.Linq;
using SelnoVel.Stars.DataSets;
namespace SelnoVel.Stars.Forms
{
    partial class OfferDetailsWindow
    {
        /// <summary>
        /// Ensure there are installments for all offer items, and that they are "correct"
        /// </summary>
        /// <remarks>
        /// <para>Offer items without installment records get default installments generated automatically.</para>
        /// <para>Where the total of the installment amounts is out of sync with the item amounts, the installments are auto-corrected, since the total amount from the installments is the quantity we're invoicing from.</para>
        /// </remarks>
        private void AutoFixInstallments()
        {
            // get all offer items that aren't deleted
            var offerItems = offerDetail.OFFER_ITEM.Where(x => x.RowState != System.Data.DataRowState.Deleted).ToList();
            // Set whenever an installment row is created or changed, so the installment binding
            // source is refreshed only once and only when needed.
            var madeChanges = false;
            foreach (var item in offerItems)
            {
                // get populated amounts
                var itemAmount = item.AMOUNT - item.DISC_AMOUNT;
                // Tax is netted of discount tax just as the amount is netted of discount above,
                // while commission is taken as stored with no discount deduction.
                var itemTaxAmount = item.TAX_AMOUNT - item.DISC_TAX_AMOUNT;
                var itemCommission = item.COMMISSION_AMOUNT;

                // get instalments for this item
                var instalments = offerDetail.OFFER_INSTALMENT.Where(i => i.RowState != System.Data.DataRowState.Deleted && i.OFFER_ITEMRow == item).ToList();

                // if no instalments, create default
                if (!instalments.Any())
                {
                    // Rows created here get no ratio correction in this pass; the loop moves
                    // straight on to the next item.
                    CreateDefaultInstallments(item);
                    madeChanges = true;
                    continue;
                }

                // if a single instalment, correct if need to
                if (instalments.Count == 1)
                {
                    // A single installment must carry the whole item, so its three values are
                    // overwritten outright rather than scaled.
                    var i = instalments[0];
                    if (i.AMOUNT != itemAmount || i.TAX_AMOUNT != itemTaxAmount || i.COMMISSION_AMOUNT != itemCommission)
                    {
                        i.AMOUNT = itemAmount;
                        i.TAX_AMOUNT = itemTaxAmount;
                        i.COMMISSION_AMOUNT = itemCommission;
                        madeChanges = true;
                    }
                    continue;
                }

                // else multiple instalments
                var currentAmount = instalments.Sum(i => i.AMOUNT);
                // When all three sums already equal the item's values, the installments are left
                // as they are, however unevenly they are split.
                var currentTaxAmount = instalments.Sum(i => i.TAX_AMOUNT);
                var currentCommission = instalments.Sum(i => i.COMMISSION_AMOUNT);

                if (currentAmount != itemAmount || currentTaxAmount != itemTaxAmount || currentCommission != itemCommission)
                {
                    // Each installment keeps its share of the current amount total, falling back
                    // to an equal 1/n share when that total is zero. For example, an item amount
                    // of 120 with installments of 30, 30 and 40 (sum 100) gives ratios 0.3, 0.3,
                    // 0.4 and new amounts 36, 36 and 48. Tax is spread with the same amount ratio;
                    // it has no ratio of its own.
                    var defaultRatio = 1m / instalments.Count;
                    var amountRatios = instalments.Select(inst => new
                    {
                        inst = inst,
                        amountRatio = currentAmount == 0 ? defaultRatio : inst.AMOUNT / currentAmount,
                    });

                    // Commission uses its own current split, but when the current commission total
                    // is zero it follows the amount ratio instead. ToList fixes every ratio before
                    // any row is written.
                    var transformed = amountRatios.Select(a => new
                    {
                        a.inst,
                        a.amountRatio,
                        commissionRatio = currentCommission == 0 ? a.amountRatio : a.inst.COMMISSION_AMOUNT / currentCommission,
                    }).ToList();

                    foreach (var x in transformed)
                    {
                        x.inst.AMOUNT = (itemAmount * x.amountRatio).CurrencyRound();
                        x.inst.TAX_AMOUNT = (itemTaxAmount * x.amountRatio).CurrencyRound();
                        x.inst.COMMISSION_AMOUNT = (itemCommission * x.commissionRatio).CurrencyRound();
                    }

                    // adjust to align with total at end
                    var diffAmount = itemAmount - instalments.Sum(i => i.AMOUNT);
                    var diffTaxAmount = itemTaxAmount - instalments.Sum(i => i.TAX_AMOUNT);
                    var diffCommissionAmount = itemCommission - instalments.Sum(i => i.COMMISSION_AMOUNT);

                    var first = instalments.First();
                    first.AMOUNT += diffAmount;
                    first.TAX_AMOUNT += diffTaxAmount;
                    first.COMMISSION_AMOUNT += diffCommissionAmount;

                    madeChanges = true;
                }
            }

            // Passing false refreshes the displayed values only, since the table's schema has not
            // changed.
            if (madeChanges)
                oFFERINSTALMENTBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Opens the edit dialog matching the item's product type and applies its outcome. Cancel
        /// reverts the row, and OK commits it, refreshes notes and the item grid, and updates
        /// installments.
        /// </summary>
        private void ModifyItem(OfferDetail.OFFER_ITEMRow offerItem)
        {
            // Starting an edit here is what lets CancelEdit discard everything the dialog wrote
            // into the row.
            offerItem.BeginEdit();
            
            #region get list of holidays from offerItem date range
            try
            {
                // Holiday rows are queried only when holitems is empty. An offer with no holiday
                // rows therefore re-queries on every edit, while Populate's earlier load normally
                // makes this a no-op.
                if (holitems.Count == 0)
                {
                    string s = "SELECT * FROM OFFER_HOLIDAY_ITEM WHERE OFFER_NO = @OFFER_NO";

                    System.Data.DataTable dt = new System.Data.DataTable();
                    using (StarsDB Starsdbb = new StarsDB(true))
                    {
                        using (System.Data.SqlClient.SqlCommand SqlComm = Starsdbb.NewCommand(s))
                        {
                            SqlComm.Parameters.AddWithValue("@OFFER_NO", _offerNo.Value);
                            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(SqlComm);
                            da.Fill(dt);
                        }
                    }

                    // Columns are read by position: eight date columns paired as (2,6), (3,7),
                    // (4,8), (5,9), and column 10 parsed as an integer. Empty cells become default
                    // DateTime values through VerifyDateTime, and any parse or query error is
                    // swallowed by the empty catch, keeping rows added so far.
                    for (int i = 0; i < dt.Rows.Count; i++)
                        holitems.Add(new holidayItems(VerifyDateTime(dt.Rows[i][2].ToString()), VerifyDateTime(dt.Rows[i][6].ToString()),
                                                      VerifyDateTime(dt.Rows[i][3].ToString()), VerifyDateTime(dt.Rows[i][7].ToString()),
                                                      VerifyDateTime(dt.Rows[i][4].ToString()), VerifyDateTime(dt.Rows[i][8].ToString()),
                                                      VerifyDateTime(dt.Rows[i][5].ToString()), VerifyDateTime(dt.Rows[i][9].ToString()),
                                                      int.Parse(dt.Rows[i][10].ToString())));
                }
            }
            catch { }
            #endregion

            // The start date as it was before the dialog, handed to AdjustAffectedInstallments
            // after the row is committed.
            var oldFromDate = offerItem.IsFROM_DATENull() ? (DateTime?)null : offerItem.FROM_DATE;
            try
            {
                // Product types not listed in this switch open no dialog.
                switch ((StarsDB.Enums.ProductType)offerItem.PRODUCT_TYPE_NO)
                {
                    case StarsDB.Enums.ProductType.Course:
                        // The course dialog starts from the remembered default location and
                        // faculty, which are replaced after a successful edit so the next course
                        // dialog starts from the last chosen course.
                        var offerItemCourse = new OfferItemCourse(offerItem, this._commissionInfo, this._taxInfo, this._defaultLocationNo, this._defaultFacultyNo);
                        if (offerItemCourse.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                            offerItem.CancelEdit();
                        else
                        {
                            // A default DateTime acts as "no holiday-adjusted end date"; TO_DATE
                            // is overwritten only if a holiday entry produced a different value.
                            DateTime EndDate = new DateTime();

                            if (offerItemCourse.RunFeeRulesAfterClosing)
                                RunFeeRules(offerItem);
                            else
                            {

                                foreach (holidayItems hi in holitems)
                                {
                                    // An entry matches on either the offer item number or the
                                    // product number. If several match, the last one wins because
                                    // EndDate is overwritten on each match. Holiday adjustment
                                    // happens only when fee rules were not run.
                                    if (hi.Course_NO == offerItem.OFFER_ITEM_NO || hi.Course_NO == offerItem.PRODUCT_NO) 
                                        EndDate = GetEndDateWithHolidays(hi, offerItem.FROM_DATE, offerItem.OFFER_ITEM_NO);
                                }
                            
                            }

                            if (EndDate != new DateTime())
                                offerItem.TO_DATE = EndDate;
                            // The row is committed before the notes and grid refresh so they show
                            // the dialog's values.
                            offerItem.EndEdit();

                            PopulateNotesTextBox();
                            oFFERITEMBindingSource.ResetBindings(false);

                            // Only the course branch has a non-advanced fallback that checks
                            // automatic splitting; the other product branches leave installments
                            // alone unless the advanced editor is in use.
                            if (_installmentEditorType == InstallmentEditorTypes.Advanced)
                                AdjustAffectedInstallments(offerItem, oldFromDate);
                            else
                                this.CheckAutoSplitInstallmentsSetting(offerItem);

                            _defaultLocationNo = offerItemCourse.SelectedCourse.LOCATION_NO;
                            _defaultFacultyNo = offerItemCourse.SelectedCourse.CRT_NO;
                        }
                        break;
                    case StarsDB.Enums.ProductType.Insurance:
                        // Non-course dialogs also receive the two faculty types and do not update
                        // the remembered defaults afterwards.
                        var offerItemInsurance = new OfferItemInsurance(
                            offerItem,
                            _commissionInfo,
                            _taxInfo,
                            _defaultLocationNo,
                            _defaultFacultyNo,
                            FacultyType.Language,
                            FacultyType.ModuleLessons
                        );
                        if (offerItemInsurance.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                            offerItem.CancelEdit();
                        else
                        {
                            if (offerItemInsurance.RunFeeRulesAfterClosing)
                                RunFeeRules(offerItem);

                            offerItem.EndEdit();

                            PopulateNotesTextBox();
                            oFFERITEMBindingSource.ResetBindings(false);

                            if (_installmentEditorType == InstallmentEditorTypes.Advanced)
                                AdjustAffectedInstallments(offerItem, oldFromDate);
                        }
                        break;
                    case StarsDB.Enums.ProductType.AccomArrangement:
                        var offerItemAccomArr = new OfferItemAccomArr(
                            offerItem,
                            _commissionInfo,
                            _taxInfo,
                            _defaultLocationNo,
                            _defaultFacultyNo,
                            FacultyType.Language,
                            FacultyType.ModuleLessons
                        );
                        if (offerItemAccomArr.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                            offerItem.CancelEdit();
                        else
                        {
                            if (offerItemAccomArr.RunFeeRulesAfterClosing)
                                RunFeeRules(offerItem);

                            offerItem.EndEdit();

                            PopulateNotesTextBox();
                            oFFERITEMBindingSource.ResetBindings(false);

                            if (_installmentEditorType == InstallmentEditorTypes.Advanced)
                                AdjustAffectedInstallments(offerItem, oldFromDate);
                        }
                        break;
                    case StarsDB.Enums.ProductType.Other:
                        var offerItemOther = new OfferItemOther(
                            offerItem,
                            _commissionInfo,
                            _taxInfo,
                            _defaultLocationNo,
                            _defaultFacultyNo,
                            FacultyType.Language,
                            FacultyType.ModuleLessons
                        );
                        if (offerItemOther.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                            offerItem.CancelEdit();
                        else
                        {
                            if (offerItemOther.RunFeeRulesAfterClosing)
                                RunFeeRules(offerItem);

                            offerItem.EndEdit();

                            PopulateNotesTextBox();
                            oFFERITEMBindingSource.ResetBindings(false);

                            if (_installmentEditorType == InstallmentEditorTypes.Advanced)
                                AdjustAffectedInstallments(offerItem, oldFromDate);
                        }
                        break;
                    case StarsDB.Enums.ProductType.AirportTransfer:
                        var offerItemAirport = new OfferItemAirport(
                            offerItem,
                            _commissionInfo,
                            _taxInfo,
                            _defaultLocationNo,
                            _defaultFacultyNo,
                            FacultyType.Language,
                            FacultyType.ModuleLessons
                        );
                        if (offerItemAirport.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                            offerItem.CancelEdit();
                        else
                        {
                            if (offerItemAirport.RunFeeRulesAfterClosing)
                                RunFeeRules(offerItem);

                            offerItem.EndEdit();

                            PopulateNotesTextBox();
                            oFFERITEMBindingSource.ResetBindings(false);

                            if (_installmentEditorType == InstallmentEditorTypes.Advanced)
                                AdjustAffectedInstallments(offerItem, oldFromDate);
                        }
                        break;
                    case StarsDB.Enums.ProductType.Accommodation:
                        var offerItemHomestay = new OfferItemHomestay(
                            offerItem,
                            _commissionInfo,
                            _taxInfo,
                            _defaultLocationNo,
                            _defaultFacultyNo,
                            FacultyType.Language,
                            FacultyType.ModuleLessons
                        );
                        if (offerItemHomestay.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                            offerItem.CancelEdit();
                        else
                        {
                            if (offerItemHomestay.RunFeeRulesAfterClosing)
                                RunFeeRules(offerItem);

                            offerItem.EndEdit();

                            PopulateNotesTextBox();
                            oFFERITEMBindingSource.ResetBindings(false);
                            if (_installmentEditorType == InstallmentEditorTypes.Advanced)
                                AdjustAffectedInstallments(offerItem, oldFromDate);
                        }
                        break;
                }
            }
            catch (NoFeesException)
            {
                // Any NoFeesException raised by a dialog or by RunFeeRules ends the edit here with
                // this message.
                System.Windows.Forms.MessageBox.Show(
                    this,
                    "Uh oh. It looks like someone has made all the fees inactive! Try reactivating some or set up new ones, then try again.",
                    "Modify Item",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand
                );
            }
        }

        /// <summary>
        /// Returns the default DateTime for null or empty text. Otherwise it parses with the
        /// current culture, so unparseable text throws, which both holiday loaders catch.
        /// </summary>
        private DateTime VerifyDateTime(string t)
        {
            if (string.IsNullOrEmpty(t)) return new DateTime();
            else
                return DateTime.Parse(t);
        }
        #region Form Data Handling

        /// <summary>
        /// Loads all data for the window. Each table fill goes through the load helper with a
        /// label, and ShowWarningIfNeeded runs last after every load attempt.
        /// </summary>
        private void Populate()
        {
            _dataLoadHelper = new DataLoadHelper(this);

            if (_offerNo != null)
            {
                _dataLoadHelper.TryLoad(
                    () => oFFERTableAdapter.Fill(offerDetail.OFFER, _offerNo.Value),
                    "Offer Details"
                );
                _dataLoadHelper.TryLoad(
                    () => oFFER_ITEMTableAdapter.Fill(offerDetail.OFFER_ITEM, _offerNo.Value),
                    "Offer Items"
                );
                _dataLoadHelper.TryLoad(
                    () => oFFER_INSTALMENTTableAdapter.Fill(offerDetail.OFFER_INSTALMENT, _offerNo.Value),
                    "Instalments"
                );

                // Student info, agent employees, status and agent data are loaded only when the
                // offer row was found.
                if (offerDetail.OFFER.Count > 0)
                {
                    _dataLoadHelper.TryLoad(
                        () => p_GET_OFFER_STUDENT_INFOTableAdapter.FillByCustomerNo(
                            offerDetail.P_GET_OFFER_STUDENT_INFO,
                            offerDetail.OFFER[0].CUSTOMER_NO
                        ),
                        "Student Info"
                    );

                    PopulateAndSelectAgentEmps();
                    // Both fields start from the stored status; an offer already Accepted cannot
                    // be put back into edit mode.
                    originallySelectedStatus = selectedStatus = (OfferStatus)offerDetail.OFFER[0].STATUS_NO;

                    if (selectedStatus == OfferStatus.Accepted)
                    {
                        _actionsGroup.DisableItem("Modify");
                    }

                    // Must run before PopulateUnboundControls, which reads the agent info row this
                    // call fills.
                    PopulateAgentCommissionAndTaxInfo();

                    #region get all holidays from database and add to holitems
                    // Appends the offer's holiday rows to holitems, using the same column layout
                    // and empty catch as ModifyItem, so later item edits usually skip their own
                    // query.
                    try
                    {
                        string s = "SELECT * FROM OFFER_HOLIDAY_ITEM WHERE OFFER_NO = @OFFER_NO";

                        System.Data.DataTable dt = new System.Data.DataTable();
                        using (StarsDB Starsdbb = new StarsDB(true))
                        {
                            using (System.Data.SqlClient.SqlCommand SqlComm = Starsdbb.NewCommand(s))
                            {
                                SqlComm.Parameters.AddWithValue("@OFFER_NO", _offerNo.Value);
                                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(SqlComm);
                                da.Fill(dt);
                            }
                        }

                        for (int i = 0; i < dt.Rows.Count; i++)
                            holitems.Add(new holidayItems(VerifyDateTime(dt.Rows[i][2].ToString()), VerifyDateTime(dt.Rows[i][6].ToString()),
                                                          VerifyDateTime(dt.Rows[i][3].ToString()), VerifyDateTime(dt.Rows[i][7].ToString()),
                                                          VerifyDateTime(dt.Rows[i][4].ToString()), VerifyDateTime(dt.Rows[i][8].ToString()),
                                                          VerifyDateTime(dt.Rows[i][5].ToString()), VerifyDateTime(dt.Rows[i][9].ToString()),
                                                          int.Parse(dt.Rows[i][10].ToString())));
                    }
                    catch { }
                    #endregion
                }
            }
            else
            {
                // New Offer
                this.originallySelectedStatus = null;

                // A new offer gets one default row, so OFFER[0] is valid for the status read and
                // the checks that follow.
                var newRow = offerDetail.OFFER.NewOFFERRow();
                this.SetDefaultValues(newRow);
                offerDetail.OFFER.AddOFFERRow(newRow);

                selectedStatus = (OfferStatus)offerDetail.OFFER[0].STATUS_NO;

                // A new offer opens straight into edit mode, with Save disabled at first.
                BeginEdit();
                _actionsGroup.DisableItem("Save");
            }

            // These run for both new and existing offers; PopulateUnboundControls returns at once
            // for a new offer.
            PopulateUnboundControls();
            CheckAcceptOfferEnabled();
            EnableOrDisableActionItems();
            _dataLoadHelper.ShowWarningIfNeeded();
        }

        /// <summary>
        /// Accept Offer is enabled only when the offer has a customer, is not already Accepted, and
        /// has at least one item row; the result is also returned to the caller.
        /// </summary>
        private bool CheckAcceptOfferEnabled()
        {
            if (offerDetail.OFFER[0].IsCUSTOMER_NONull() || selectedStatus == OfferStatus.Accepted || !offerDetail.OFFER_ITEM.Any())
            {
                _actionsGroup.DisableItem("Accept Offer");
                return false;
            }

            _actionsGroup.EnableItem("Accept Offer");
            return true;
        }

        /// <summary>
        /// Commission and tax info come from the referring customer's agent. With no referring
        /// customer, both are cleared to null.
        /// </summary>
        private void PopulateAgentCommissionAndTaxInfo()
        {
            if (!offerDetail.OFFER[0].IsREF_CUSTOMER_NONull())
            {
                // Commission and tax info is obtained from the agent who is the Referring Customer
                p_GET_OFFER_AGENT_INFOTableAdapter.FillByCustomerNo(
                    offerDetail.P_GET_OFFER_AGENT_INFO,
                    offerDetail.OFFER[0].REF_CUSTOMER_NO
                );
                var agentInfoRow = offerDetail.P_GET_OFFER_AGENT_INFO[0];

                // Commission info is looked up by the agent number on the first agent info row.
                _commissionInfo = _commissionInfoTableAdapter.GetData(agentInfoRow.AGENT_NO);
                if (agentInfoRow.G_LOCAL)
                {
                    // For local agents, each linked tax rate is resolved from the configuration
                    // tables and kept only if it is not deleted and is valid today, meaning
                    // VALID_FROM is on or before today and VALID_TO is null or on or after today.
                    // A rate that ended yesterday is therefore dropped. Non-local agents get no
                    // tax info.
                    _taxInfo = _taxInfoTableAdapter.GetData(agentInfoRow.AGENT_NO)
                        .Select(taxRate => Globals.Configuration.DataTables.TAX_RATE.FindByTAX_RATE_NO(taxRate.TAX_RATE_NO))
                        .Where(rate =>
                            rate.IsDELETE_DATENull()
                            && rate.VALID_FROM <= DateTime.Today
                            && (rate.IsVALID_TONull() || rate.VALID_TO >= DateTime.Today)
                        )
                        .Select(rate => new StarsConfiguration.DataAbstraction.TaxRateInfo(rate))
                        .ToList();
                }
                else
                {
                    _taxInfo = null;
                }
            }
            else
            {
                _commissionInfo = null;
                _taxInfo = null;
            }
        }

        /// <summary>
        /// Reloads the agent employee list for the current referring customer, then selects the
        /// offer's employee and refreshes the agent email.
        /// </summary>
        private void PopulateAndSelectAgentEmps()
        {
            // Cleared first so employees of a previously selected agent never remain when the
            // referring customer changes or is removed.
            offerDetail.AGENT_EMPS.Clear();

            int? offerAgentEmps_NO = offerDetail.OFFER[0].IsAGENT_EMPS_NONull() ? (int?)offerDetail.OFFER[0].AGENT_EMPS_NO : null;

            if (!offerDetail.OFFER[0].IsREF_CUSTOMER_NONull())
                aGENT_EMPSTableAdapter
                    .Fill(offerDetail.AGENT_EMPS, offerDetail.OFFER[0].REF_CUSTOMER_NO, offerAgentEmps_NO);

            SetSelectedAgentEmp();
            PopulateAgentEmailTextBox();
        }

        private void SetSelectedAgentEmp()
        {
            int? offerAgentEmps_NO = offerDetail.OFFER[0].IsAGENT_EMPS_NONull() ? (int?)offerDetail.OFFER[0].AGENT_EMPS_NO : null;
            // The stored employee is selected only if it exists in the loaded list; otherwise the
            // combo is cleared with DBNull.
            if (offerAgentEmps_NO != null && offerDetail.AGENT_EMPS.FindByEMP_NO((int)offerAgentEmps_NO) != null)
                comboEmployee.SelectedValue = (int)offerAgentEmps_NO;
            else
                comboEmployee.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Fills controls that are not data-bound from the student info, offer and agent info rows;
        /// new offers have no such data yet.
        /// </summary>
        private void PopulateUnboundControls()
        {
            if (_offerNo == null) return;

            var row = (OfferDetail.P_GET_OFFER_STUDENT_INFORow)offerDetail.P_GET_OFFER_STUDENT_INFO[0];
            textSNo.Text = row.STUD_NO_TEXT;
            textSName.Text = Util.FormatName(
                row.FNAME,
                row.MNAME,
                row.LNAME
            );

            // "g" gives the current culture's short date and short time.
            textCreatedDate.Text = offerDetail.OFFER[0].CREATE_DATELocal.ToString("g");

            if (!offerDetail.OFFER[0].STATUS_CHANGE_DATELocal.HasValue) textChangeDate.Text = null;
            else
                textChangeDate.Text = offerDetail.OFFER[0].STATUS_CHANGE_DATELocal.Value.ToString("g");

            if (offerDetail.OFFER[0].IsSTATUS_CHANGE_USER_NONull()) textWho.Text = "";
            else
            {
                // The status-change user's initials come from a stored procedure call through a
                // no-timeout adapter, which is disposed after the call.
                using (var queriesTableAdapter = ExtendedTableAdapter.NoTimeout<DataSets.OfferDetailTableAdapters.QueriesTableAdapter>(new DataSets.OfferDetailTableAdapters.QueriesTableAdapter()))
                {
                    textWho.Text = (string)queriesTableAdapter.P_GET_USER_INIT(offerDetail.OFFER[0].STATUS_CHANGE_USER_NO);
                }
            }

            // Agent fields come from the agent info row loaded by
            // PopulateAgentCommissionAndTaxInfo; the email box is cleared only in the no-agent
            // branch.
            if (!offerDetail.OFFER[0].IsREF_CUSTOMER_NONull())
            {
                var agentRow = offerDetail.P_GET_OFFER_AGENT_INFO[0];
                comboAgent.SetDropDownListText(agentRow.AGENT_NAME);
                textAgentNotes.Text = agentRow.NOTES;
                textAgentCode.Text = agentRow.CODE;
                mmNameTextBox.Text = agentRow.MM_NAME;
            }
            else
            {
                comboAgent.SetDropDownListText("");
                textAgentNotes.Text = "";
                textAgentCode.Text = "";
                agentEmailTextBox.Text = null;
                mmNameTextBox.Text = null;
            }

            PopulateNotesTextBox();

            textOfferNo.Text = offerDetail.OFFER[0].OFFER_NO.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }


        private void SetDefaultValues(OfferDetail.OFFERRow newRow)
        {
            // The offer date is stored as today's date without a time part.
            newRow.OFFER_DATE = DateTime.Today.Date;
            newRow.STATUS_NO = 1; // new
        }

        /// <summary>
        /// Dispatches action bar clicks by item name; unknown names do nothing.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Modify":
                    this.BeginEdit();
                    break;
                case "Save":
                    // With the advanced editor, installments are corrected and the edit is always
                    // saved. Otherwise the save happens only if automatic installments were
                    // recreated successfully, so a failure keeps the window in edit mode.
                    if (_installmentEditorType == InstallmentEditorTypes.Advanced)
                    {
                        this.AutoFixInstallments();
                        this.EndEdit(true);
                    }
                    else if (TryRecreateAutomaticInstallments(null))
                        this.EndEdit(true);
                    break;
                case "Cancel":
                    this.EndEdit(false);
                    break;
                case "Accept Offer":
                    // Accepting needs confirmation and a holiday description check first.
                    if (DoAcceptOfferConfirmation())
                    {
                        if (ConfirmHolidayDescriptionMatchesActualDates())
                        {
                            // When some group lacks a course, the user must pick an enrolment to
                            // attach, and choosing none abandons the acceptance.
                            if (!AllGroupsHaveCourses())
                            {
                                var selectedEnrol = ChooseEnrolToAttach();
                                if (selectedEnrol != null)
                                    AcceptOffer(selectedEnrol);
                            }
                            else
                            {
                                AcceptOffer(null);
                            }
                        }
                    }
                    break;
            }
        }

        #endregion Form Data Handling

    }
}
