/*
 * Finishes an edit of the offer shown in the window, either writing the offer, its items,
 * installments, break items and homestay bookings to the database, or discarding the edits. Saving
 * goes in a fixed order: the offer row, deleted installments, modified and deleted offer items,
 * added offer items one at a time, added and modified installments, then break items through a
 * stored procedure and homestay bookings through query calls chosen by the old and new offer
 * status. The holitems list is shared state: its offer item and course numbers are remapped as new
 * keys come back, and it is reloaded from OFFER_HOLIDAY_ITEM afterwards. Both paths end by making
 * the form read-only and swapping the Save and Cancel actions for a Modify action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using StarsDB = SelnoVel.Stars.StarsDB;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// When saveChanges is true, the edit is committed and persisted, then the window is
        /// repopulated. When it is false, the edit is rolled back, or the window closes if the
        /// offer was never saved.
        /// </summary>
        private void EndEdit(Boolean saveChanges)
        {
            // The save path reads currentOffer.Row without a null check, so it needs a current
            // offer row. The cancel path uses a null-conditional call and accepts none.
            var currentOffer = (DataRowView)oFFERBindingSource.CurrencyManager.CurrentOrDefault();

            if (saveChanges)
            {
                var offer = (OfferDetail.OFFERRow)currentOffer.Row;
                var currentUserNo = Globals.CurrentUser.UserNo;

                // No selection (index -1) and a bound DBNull value are handled the same way: both
                // clear the agent employee column instead of casting to int.
                if (comboEmployee.SelectedIndex == -1 || comboEmployee.SelectedValue is DBNull)
                    offerDetail.OFFER[0].SetAGENT_EMPS_NONull();
                else
                    offerDetail.OFFER[0].AGENT_EMPS_NO = (int)comboEmployee.SelectedValue;

                // USER_NO is filled only while it is null, so an offer that already has a user
                // keeps it and only a first save stamps the current user.
                if (offer.IsUSER_NONull())
                    offer.USER_NO = currentUserNo;

                // With the advanced editor, all four simple installment columns are nulled.
                // Otherwise tuition and other installments are set independently from their own
                // radio groups.
                if (_installmentEditorType == OfferDetailsWindow.InstallmentEditorTypes.Advanced)
                {
                    offer.SetTUITION_INSTALLMENTS_TYPENull();
                    offer.SetOTHER_INSTALLMENTS_TYPENull();
                    offer.SetTUITION_INSTALLMENTS_DATANull();
                    offer.SetOTHER_INSTALLMENTS_DATANull();
                }
                else
                {
                    // If neither the single nor the multiple radio is checked, the tuition type
                    // and data columns keep whatever values they already held.
                    if (radioInstallmentTuitionSingle.Checked)
                    {
                        // Codes 0 and 1 store no data, so the data column is nulled to keep an old
                        // value from lingering with the new type.
                        if (radioInstallmentTuitionSingleEach.Checked)
                        {
                            offer.TUITION_INSTALLMENTS_TYPE = 0;
                            offer.SetTUITION_INSTALLMENTS_DATANull();
                        }
                        else if (radioInstallmentTuitionSingleEarliest.Checked)
                        {
                            offer.TUITION_INSTALLMENTS_TYPE = 1;
                            offer.SetTUITION_INSTALLMENTS_DATANull();
                        }
                        else if (radioInstallmentTuitionSingleSpecific.Checked)
                        {
                            offer.TUITION_INSTALLMENTS_TYPE = 2;
                            // The date part is written with the invariant short date pattern, so a
                            // date picked on any machine is stored as MM/dd/yyyy.
                            offer.TUITION_INSTALLMENTS_DATA = dateInstallmentTuitionSingleDate.Value.Date.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    else if (radioInstallmentTuitionMultiple.Checked)
                    {
                        if (radioInstallmentTuitionMultiplePayments.Checked)
                        {
                            offer.TUITION_INSTALLMENTS_TYPE = 3;
                            // The text box contents are stored exactly as typed. Nothing here
                            // checks that they form a number.
                            offer.TUITION_INSTALLMENTS_DATA = textInstallmentTuitionMultiplePayments.Text;
                        }
                        else if (radioInstallmentTuitionMultipleWeeks.Checked)
                        {
                            offer.TUITION_INSTALLMENTS_TYPE = 4;
                            offer.TUITION_INSTALLMENTS_DATA = textInstallmentTuitionMultipleWeeks.Text;
                        }
                    }

                    // Mirrors the tuition block above with the same codes 0 to 4, but writes the
                    // OTHER_ columns from the Other radio groups.
                    if (radioInstallmentOtherSingle.Checked)
                    {
                        if (radioInstallmentOtherSingleEach.Checked)
                        {
                            offer.OTHER_INSTALLMENTS_TYPE = 0;
                            offer.SetOTHER_INSTALLMENTS_DATANull();
                        }
                        else if (radioInstallmentOtherSingleEarliest.Checked)
                        {
                            offer.OTHER_INSTALLMENTS_TYPE = 1;
                            offer.SetOTHER_INSTALLMENTS_DATANull();
                        }
                        else if (radioInstallmentOtherSingleSpecific.Checked)
                        {
                            offer.OTHER_INSTALLMENTS_TYPE = 2;
                            offer.OTHER_INSTALLMENTS_DATA = dateInstallmentOtherSingleDate.Value.Date.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    else if (radioInstallmentOtherMultiple.Checked)
                    {
                        if (radioInstallmentOtherMultiplePayments.Checked)
                        {
                            offer.OTHER_INSTALLMENTS_TYPE = 3;
                            offer.OTHER_INSTALLMENTS_DATA = textInstallmentOtherMultiplePayments.Text;
                        }
                        else if (radioInstallmentOtherMultipleWeeks.Checked)
                        {
                            offer.OTHER_INSTALLMENTS_TYPE = 4;
                            offer.OTHER_INSTALLMENTS_DATA = textInstallmentOtherMultipleWeeks.Text;
                        }
                    }
                }


                // Commits the pending edit on the row so that its new values become its Current
                // version before any row state is read below.
                offer.EndEdit();

                // The installments grid is unbound and its grouper disposed while rows change
                // state during the save. The finally block below rebinds the grid and calls
                // InitializeInstallmentsGrouping, so both happen even when the save throws.
                InstalmentsDataGrid.SuspendLayout();

                InstalmentsDataGrid.DataSource = null;

                _installmentsGrouper.Dispose();
                _installmentsGrouper = null;

                try
                {
                    using (var q = new QueriesTableAdapter().NoTimeout())
                    {

                        // Deleted rows only expose their Original version, so reading Current on
                        // them would throw. The product type is read from whichever version is
                        // available. Accommodation marks homestay items here.
                        var homestayOfferItems = offerDetail.OFFER_ITEM.Where(offerItem => offerItem.Field<Int32>("PRODUCT_TYPE_NO", offerItem.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current) == (int)StarsDB.Enums.ProductType.Accommodation);
                        // homestayOfferItems is a deferred query, so each ToList re-runs it
                        // against the row states at that moment. This list is taken before any
                        // adapter update removes deleted rows from the table.
                        var deletedOfferItems = homestayOfferItems.Where(offerItem => offerItem.RowState == DataRowState.Deleted).ToList();
                        foreach (var oi in deletedOfferItems)
                        {
                            // The number is read from the Original version, because a deleted row
                            // has no Current one. This call runs before
                            // oFFER_ITEMTableAdapter.Update, which drops successfully deleted rows
                            // from the table.
                            q.P_DELETE_HOMESTAY_OFFER_ITEM(oi.Field<Int32>("OFFER_ITEM_NO", DataRowVersion.Original));
                        }

                        currentOffer.EndEdit();
                        // Any pending change anywhere in the dataset, not only a status change,
                        // stamps the status change date and user.
                        if (offerDetail.HasChanges())
                        {
                            offerDetail.OFFER[0].STATUS_CHANGE_DATELocal = DateTime.Now;
                            offerDetail.OFFER[0].STATUS_CHANGE_USER_NO = currentUserNo;
                        }

                        oFFERTableAdapter.Update(offerDetail);
                        // Added offer items are captured here and held back from the offer item
                        // adapter. Each is inserted alone below so that its new number can be read
                        // back.
                        var tmpOfferItems = offerDetail.OFFER_ITEM.Where(offerItem => offerItem.RowState == DataRowState.Added).ToList();
                        //old installments to remove
                        oFFER_INSTALMENTTableAdapter.Update(offerDetail.OFFER_INSTALMENT
                            .Where(row => row.RowState == DataRowState.Deleted).Cast<DataRow>().ToArray());

                        // With the rule set to None, AcceptChanges on an offer item no longer
                        // cascades to its installment rows. This lets those rows stay Added or
                        // Modified until they are sent below. The rule is set back to Cascade once
                        // they are saved.
                        offerDetail.Relations["FK_OFFER_INST_OFFER_ITEM"].ChildKeyConstraint.AcceptRejectRule = System.Data.AcceptRejectRule.None;

                        foreach (var offerItem in tmpOfferItems)
                        {
                            // Assigning the parent row copies the offer row's current key into
                            // each new item before it is inserted.
                            offerItem.OFFERRow = offer;
                        }

                        // These three lists must be taken before the AcceptChanges calls below
                        // turn added rows into Unchanged ones.
                        var newOfferItems = homestayOfferItems.Where(offerItem => offerItem.RowState == DataRowState.Added).ToList();
                        var modifiedOfferItems = homestayOfferItems.Where(offerItem => offerItem.RowState == DataRowState.Modified).ToList();
                        var unchangedOfferItems = homestayOfferItems.Where(offerItem => offerItem.RowState == DataRowState.Unchanged).ToList();
                        // Only modified and deleted items go through the adapter. Added items are
                        // inserted one at a time in the loop that follows.
                        var changedOfferItems = offerDetail.OFFER_ITEM.Where(offerItem => offerItem.RowState == DataRowState.Modified || offerItem.RowState == DataRowState.Deleted).Cast<DataRow>().ToArray();
                        oFFER_ITEMTableAdapter.Update(changedOfferItems);

                        foreach (var offerItem in tmpOfferItems)
                        {
                            // Records the number the row had before the insert, so that break
                            // items pointing at that number can be moved to the number the row
                            // holds afterwards.
                            var oldOfferItemNo = offerItem.OFFER_ITEM_NO;
                            q.InsertOFFER_ITEM(offerItem);
                            // Marks the inserted row Unchanged so that it is not sent again.
                            // Because of the None rule set above, its installment rows keep their
                            // own states.
                            offerItem.AcceptChanges();

                            foreach (var h in holitems)
                            {
                                if (h.OfferItemNO == oldOfferItemNo)
                                    h.OfferItemNO = offerItem.OFFER_ITEM_NO;
                            }
                        }

                        // Runs after the offer item inserts so that new installments refer to
                        // items that already exist in the database.
                        oFFER_INSTALMENTTableAdapter.Update(offerDetail.OFFER_INSTALMENT.Where(row => row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified).Cast<DataRow>().ToArray());

                        offerDetail.Relations["FK_OFFER_INST_OFFER_ITEM"].ChildKeyConstraint.AcceptRejectRule = System.Data.AcceptRejectRule.Cascade;

                        // For each break item, Course_NO is compared with column 3 of every offer
                        // item and replaced by that row's column 0 on a match. Later rows are
                        // compared with the replaced value. A value in those columns that is not
                        // an integer throws out of this method after the finally block has run.
                        foreach (var h in holitems)
                        {
                            foreach (DataRow row in offerDetail.OFFER_ITEM.Rows)
                            {
                                if (h.Course_NO == Int32.Parse(row[3].ToString()))
                                {
                                    h.Course_NO = Int32.Parse(row[0].ToString());
                                }
                            }
                        }

                        // Read after the adapter updates, so a newly inserted offer supplies its
                        // stored number here.
                        int ofNo = offer.OFFER_NO;


                        using (var conn = new StarsDB(true))
                        {
                            // Each break item is saved in its own try block. A failure shows a
                            // message and the loop goes on to the next item.
                            foreach (holidayItems hlItem in holitems)
                            {
                                //try update holiday dates if the enddate was not changed
                                try
                                {
                                    // If no new end date is worked out, calculatedEndDate stays MinValue and null
                                    // is sent as @CALCULATED_DATE.
                                    DateTime calculatedEndDate = DateTime.MinValue;
                                    using (var cmd = conn.NewCommand("dbo.[OFFER_HOLIDAY_ITEM_ADD_UPDATE]"))
                                    {
                                        // A break with a default end date sends that date as is.
                                        // Without one, the end date is worked out from the
                                        // matching course item.
                                        if (!hlItem.TO_DATE_DEFAULT.HasValue)
                                        {
                                            DateTime courseFromDate = DateTime.MinValue;
                                            int coursePeriodLength = 0;
                                            // Falls back to the first item when no item matches.
                                            // This throws if the offer has no items, and the catch
                                            // below then reports it and skips this break.
                                            OfferDetail.OFFER_ITEMRow courseItem = offerDetail.OFFER_ITEM[0];

                                            // Finds the offer item whose number equals the break's
                                            // Course_NO, which was remapped above for newly
                                            // inserted items.
                                            foreach (OfferDetail.OFFER_ITEMRow candidateItem in offerDetail.OFFER_ITEM)
                                            {
                                                if (candidateItem.OFFER_ITEM_NO == hlItem.Course_NO)
                                                {
                                                    courseFromDate = candidateItem.FROM_DATE;
                                                    coursePeriodLength = candidateItem.PERIOD_LENGTH;
                                                    courseItem = candidateItem;
                                                    break;
                                                }
                                            }

                                            // MinValue means no offer item matched the break's
                                            // course number, so nothing is calculated and calculatedEndDate
                                            // stays MinValue.
                                            if (courseFromDate != DateTime.MinValue)
                                            {

                                                DataTable table = new DataTable();
                                                int holidayWorkingDays = 0;
                                                using (var conn2 = new StarsDB(true))
                                                {
                                                    // Loads every holiday row with no DELETE_DATE. This
                                                    // query runs again for each break item that needs a
                                                    // calculated date.
                                                    using (var cmd2 = conn.NewCommand("SELECT * FROM HOLIDAY WHERE DELETE_DATE IS NULL"))
                                                    {
                                                        var adapter = new SqlDataAdapter(cmd2);
                                                        adapter.Fill(table);
                                                    }
                                                }
                                                foreach (DataRow dataRow in table.Rows)
                                                {
                                                    // Adds the working days of all four break ranges to
                                                    // the course start date. Any holiday whose range
                                                    // contains that date adds its own working days to
                                                    // holidayWorkingDays. The end date itself comes from
                                                    // GetEndDateWithHolidays.
                                                    DateTime extendedDate = AddBusinessDays(courseFromDate, GetWorkingDays(hlItem.hol1from, hlItem.hol1to) + GetWorkingDays(hlItem.hol2from, hlItem.hol2to) + GetWorkingDays(hlItem.hol3from, hlItem.hol3to) + GetWorkingDays(hlItem.hol4from, hlItem.hol4to));
                                                    // Columns 4 and 5 are parsed with the current
                                                    // culture. Example: a holiday whose range ends on
                                                    // some day is tested against the day after it as the
                                                    // upper bound.
                                                    DateTime holidayFrom = DateTime.Parse(dataRow[4].ToString());
                                                    DateTime holidayTo = DateTime.Parse(dataRow[5].ToString());
                                                    if (Between(extendedDate, holidayFrom, holidayTo.AddDays(1)))
                                                        holidayWorkingDays += GetWorkingDays(DateTime.Parse(dataRow[4].ToString()), DateTime.Parse(dataRow[5].ToString()));
                                                }

                                                var queriesAdapter = new QueriesTableAdapter().NoTimeout();
                                                var courseEndDate = (DateTime)queriesAdapter.P_CALCULATE_COURSE_END_DATE(null, courseFromDate, coursePeriodLength);
                                                // Uses the matched course item's start date and
                                                // number. With no match, the code does not reach
                                                // this line.
                                                calculatedEndDate = GetEndDateWithHolidays(hlItem, courseItem.FROM_DATE, courseItem.OFFER_ITEM_NO);
                                            }
                                        }
                                        else
                                        {
                                            calculatedEndDate = hlItem.TO_DATE_DEFAULT.Value;
                                        }

                                        // The stored procedure receives all four break ranges
                                        // whether or not they are filled. VerifyDateTime decides
                                        // what each range value becomes.
                                        cmd.Parameters.AddWithValue("@OFFER_NO", ofNo);
                                        cmd.Parameters.AddWithValue("@FROM_DATE1", VerifyDateTime(hlItem.hol1from)).IsNullable = true; ;
                                        cmd.Parameters.AddWithValue("@FROM_DATE2", VerifyDateTime(hlItem.hol2from)).IsNullable = true;
                                        cmd.Parameters.AddWithValue("@FROM_DATE3", VerifyDateTime(hlItem.hol3from)).IsNullable = true;
                                        cmd.Parameters.AddWithValue("@FROM_DATE4", VerifyDateTime(hlItem.hol4from)).IsNullable = true;
                                        cmd.Parameters.AddWithValue("@TO_DATE1", VerifyDateTime(hlItem.hol1to)).IsNullable = true;
                                        cmd.Parameters.AddWithValue("@TO_DATE2", VerifyDateTime(hlItem.hol2to)).IsNullable = true;
                                        cmd.Parameters.AddWithValue("@TO_DATE3", VerifyDateTime(hlItem.hol3to)).IsNullable = true;
                                        cmd.Parameters.AddWithValue("@TO_DATE4", VerifyDateTime(hlItem.hol4to)).IsNullable = true;
                                        // A positive OfferItemNO is sent as the position. With
                                        // zero or less, the course number is sent instead.
                                        cmd.Parameters.AddWithValue("@POSITION_NO", hlItem.OfferItemNO > 0 ? hlItem.OfferItemNO : hlItem.Course_NO).IsNullable = true; ;
                                        // MinValue is sent as DBNull, so a break whose end date
                                        // could not be worked out gets a null calculated date.
                                        cmd.Parameters.AddWithValue("@CALCULATED_DATE", calculatedEndDate == DateTime.MinValue ? (object)DBNull.Value : calculatedEndDate).IsNullable = true;
                                        cmd.CommandType = CommandType.StoredProcedure;

                                        cmd.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(this, "A break item could not be saved: " + ex.Message, "Save Offer",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }

                            // Rebuilds holitems from the database after the break items are saved.
                            // For an offer saved for the first time, _offerNo has no value yet, so
                            // .Value throws, the empty catch swallows it, and holitems stays an
                            // empty list until the reload at the end of the method.
                            try
                            {
                                holitems = new List<holidayItems>();
                                string sql = "SELECT * FROM OFFER_HOLIDAY_ITEM WHERE OFFER_NO = @OFFER_NO";
                                int offerNo = _offerNo.Value;
                                DataTable table = new DataTable();
                                using (var conn2 = new StarsDB(true))
                                {
                                    using (var cmd = conn2.NewCommand(sql))
                                    {
                                        cmd.Parameters.AddWithValue("@OFFER_NO", offerNo);
                                        var adapter = new SqlDataAdapter(cmd);
                                        adapter.Fill(table);
                                    }
                                }

                                // Columns are passed in the order 2, 6, 3, 7, 4, 8, 5, 9. Column
                                // 10 must parse as an integer. A row that fails stops the loop,
                                // and the rows already read are kept.
                                for (int i = 0; i < table.Rows.Count; i++)
                                    holitems.Add(new holidayItems(VerifyDateTime(table.Rows[i][2].ToString()),
                                                                    VerifyDateTime(table.Rows[i][6].ToString()),
                                                                    VerifyDateTime(table.Rows[i][3].ToString()),
                                                                    VerifyDateTime(table.Rows[i][7].ToString()),
                                                                    VerifyDateTime(table.Rows[i][4].ToString()),
                                                                    VerifyDateTime(table.Rows[i][8].ToString()),
                                                                    VerifyDateTime(table.Rows[i][5].ToString()),
                                                                    VerifyDateTime(table.Rows[i][9].ToString()),
                                                                    Int32.Parse(table.Rows[i][10].ToString())));
                            }
                            catch { }
                        }

                        // New homestay items are booked only when the offer's new status is
                        // neither Declined nor Withdrawn.
                        if (selectedStatus != StarsDB.Enums.OfferStatus.Declined && selectedStatus != StarsDB.Enums.OfferStatus.Withdrawn)
                        {
                            foreach (var newOfferItem in newOfferItems)
                            {
                                try
                                {
                                    // CUSTOM_3 is parsed as an int. A non-numeric value throws a
                                    // FormatException, which this catch does not handle.
                                    q.P_INSERT_HOMESTAY_OFFER_ITEM(newOfferItem.IsPROVIDER_CUSTOMER_NONull() ? (int?)null : newOfferItem.PROVIDER_CUSTOMER_NO,
                                        newOfferItem.IsCUSTOM_3Null() ? (int?)null : int.Parse(newOfferItem.CUSTOM_3),
                                        newOfferItem.FROM_DATE,
                                        newOfferItem.TO_DATE,
                                        offer.CUSTOMER_NO,
                                        currentUserNo,
                                        newOfferItem.NOTES,
                                        newOfferItem.OFFER_ITEM_NO);

                                }
                                catch (SqlException exp)
                                {
                                    // Only SQL errors that map to a user error are handled. Any
                                    // other SQL error is rethrown and ends the save.
                                    var usrError = StarsDB.UserException.FromSqlException(exp);
                                    if (usrError == null)
                                        throw;

                                    MessageBox.Show(this, usrError.Message, "Bed unavailable",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                    // After the message, CUSTOM_3 is cleared and the booking is
                                    // retried with a null value. A failure on the retry is not
                                    // caught here.
                                    newOfferItem.SetCUSTOM_3Null();

                                    q.P_INSERT_HOMESTAY_OFFER_ITEM(newOfferItem.IsPROVIDER_CUSTOMER_NONull() ? (int?)null : newOfferItem.PROVIDER_CUSTOMER_NO,
                                        newOfferItem.IsCUSTOM_3Null() ? (int?)null : int.Parse(newOfferItem.CUSTOM_3),
                                        newOfferItem.FROM_DATE,
                                        newOfferItem.TO_DATE,
                                        offer.CUSTOMER_NO,
                                        currentUserNo,
                                        newOfferItem.NOTES,
                                        newOfferItem.OFFER_ITEM_NO);

                                }
                            }
                        }

                        // Status transitions for existing homestay items: active to active updates
                        // modified items, active to declined or withdrawn deletes them, and
                        // declined or withdrawn to active re-inserts them. When both statuses are
                        // declined or withdrawn, nothing is done.
                        if (selectedStatus != StarsDB.Enums.OfferStatus.Declined && selectedStatus != StarsDB.Enums.OfferStatus.Withdrawn && originallySelectedStatus != StarsDB.Enums.OfferStatus.Declined && originallySelectedStatus != StarsDB.Enums.OfferStatus.Withdrawn)
                        {
                            foreach (var modifiedOfferItem in modifiedOfferItems)
                            {
                                try
                                {
                                    q.P_UPDATE_HOMESTAY_OFFER_ITEM(modifiedOfferItem.IsPROVIDER_CUSTOMER_NONull() ? (int?)null : modifiedOfferItem.PROVIDER_CUSTOMER_NO,
                                        modifiedOfferItem.IsCUSTOM_3Null() ? (int?)null : int.Parse(modifiedOfferItem.CUSTOM_3),
                                        modifiedOfferItem.FROM_DATE,
                                        modifiedOfferItem.TO_DATE,
                                        offer.CUSTOMER_NO,
                                        currentUserNo,
                                        modifiedOfferItem.NOTES,
                                        modifiedOfferItem.OFFER_ITEM_NO);

                                }
                                catch (SqlException exp)
                                {
                                    var usrError = StarsDB.UserException.FromSqlException(exp);
                                    if (usrError == null)
                                        throw;

                                    MessageBox.Show(this, usrError.Message, "Bed unavailable",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


                                    modifiedOfferItem.SetCUSTOM_3Null();

                                    q.P_UPDATE_HOMESTAY_OFFER_ITEM(modifiedOfferItem.IsPROVIDER_CUSTOMER_NONull() ? (int?)null : modifiedOfferItem.PROVIDER_CUSTOMER_NO,
                                        modifiedOfferItem.IsCUSTOM_3Null() ? (int?)null : int.Parse(modifiedOfferItem.CUSTOM_3),
                                        modifiedOfferItem.FROM_DATE,
                                        modifiedOfferItem.TO_DATE,
                                        offer.CUSTOMER_NO,
                                        currentUserNo,
                                        modifiedOfferItem.NOTES,
                                        modifiedOfferItem.OFFER_ITEM_NO);

                                }
                            }
                        }
                        else if ((selectedStatus == StarsDB.Enums.OfferStatus.Declined || selectedStatus == StarsDB.Enums.OfferStatus.Withdrawn) && originallySelectedStatus != StarsDB.Enums.OfferStatus.Declined && originallySelectedStatus != StarsDB.Enums.OfferStatus.Withdrawn)
                        {
                            // Both modified and unchanged homestay items are removed, because the
                            // whole offer is leaving an active status.
                            foreach (var offerItem in modifiedOfferItems.Concat(unchangedOfferItems))
                            {
                                q.P_DELETE_HOMESTAY_OFFER_ITEM(offerItem.OFFER_ITEM_NO);
                            }
                        }
                        else if (selectedStatus != StarsDB.Enums.OfferStatus.Declined && selectedStatus != StarsDB.Enums.OfferStatus.Withdrawn && (originallySelectedStatus == StarsDB.Enums.OfferStatus.Declined || originallySelectedStatus == StarsDB.Enums.OfferStatus.Withdrawn))
                        {
                            // Uses the insert call, not the update, because the bookings were
                            // deleted when the offer left an active status. Failures are handled
                            // with the same clear-and-retry rule as above.
                            foreach (var modifiedOfferItem in modifiedOfferItems.Concat(unchangedOfferItems))
                            {
                                try
                                {
                                    q.P_INSERT_HOMESTAY_OFFER_ITEM(modifiedOfferItem.IsPROVIDER_CUSTOMER_NONull() ? (int?)null : modifiedOfferItem.PROVIDER_CUSTOMER_NO,
                                        modifiedOfferItem.IsCUSTOM_3Null() ? (int?)null : int.Parse(modifiedOfferItem.CUSTOM_3),
                                        modifiedOfferItem.FROM_DATE,
                                        modifiedOfferItem.TO_DATE,
                                        offer.CUSTOMER_NO,
                                        currentUserNo,
                                        modifiedOfferItem.NOTES,
                                        modifiedOfferItem.OFFER_ITEM_NO);

                                }
                                catch (SqlException exp)
                                {
                                    var usrError = StarsDB.UserException.FromSqlException(exp);
                                    if (usrError == null)
                                        throw;

                                    MessageBox.Show(this, usrError.Message, "Bed unavailable",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


                                    modifiedOfferItem.SetCUSTOM_3Null();

                                    q.P_INSERT_HOMESTAY_OFFER_ITEM(modifiedOfferItem.IsPROVIDER_CUSTOMER_NONull() ? (int?)null : modifiedOfferItem.PROVIDER_CUSTOMER_NO,
                                        modifiedOfferItem.IsCUSTOM_3Null() ? (int?)null : int.Parse(modifiedOfferItem.CUSTOM_3),
                                        modifiedOfferItem.FROM_DATE,
                                        modifiedOfferItem.TO_DATE,
                                        offer.CUSTOMER_NO,
                                        currentUserNo,
                                        modifiedOfferItem.NOTES,
                                        modifiedOfferItem.OFFER_ITEM_NO);
                                }
                            }
                        }
                        // Marks every remaining row Unchanged once all tables and bookings are
                        // written.
                        offerDetail.AcceptChanges();

                        // Runs last inside the try, so the saved flag is set only when every step
                        // before it succeeded.
                        q.P_SET_OFFER_SAVED_FLAG(offerDetail.OFFER[0].OFFER_NO);
                    }
                }
                catch (DBConcurrencyException)
                {
                    // Only a concurrency conflict is caught here. Execution then still reaches
                    // OnChangesSaved and Populate. Any other exception leaves the method once the
                    // finally block has run.
                    MessageBox.Show(this, "This offer has been modified from another location and " +
                        "your changes may not have been saved properly. Please check and modify the appropriate details again.", "Save Offer",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                finally
                {
                    SetInstallmentsSorting();

                    InstalmentsDataGrid.DataSource = oFFERINSTALMENTBindingSource;
                    InitializeInstallmentsGrouping();

                    InstalmentsDataGrid.ResumeLayout();
                }

                OnChangesSaved();

                // A first save has no offer number until now. Storing it here also lets the
                // closing reload of break items find the rows for this offer.
                if (!_offerNo.HasValue)
                {
                    _offerNo = offerDetail.OFFER[0].OFFER_NO;

                    Tag = _offerNo;

                    SetCaption();
                }

                // Reloads the window from the database, then refreshes the item bindings' values
                // without rebuilding their metadata.
                Populate();

                oFFERITEMBindingSource.ResetBindings(false);
            }
            else
            {
                // Cancelling an offer that was never saved closes the window and returns, skipping
                // the read-only and action-button steps below.
                if (!_offerNo.HasValue)
                {
                    _editing = false;

                    Close();
                    return;
                }

                currentOffer?.EndEdit();

                // Grouping is removed before the rollback and set again afterwards, items on
                // GROUP_NO and installments through SetInstallmentsGroupOn.
                _itemsGrouper.RemoveGrouping();
                _installmentsGrouper.RemoveGrouping();

                RollbackDataSet();

                // After the rollback, the agent selection and agent e-mail box are set again to
                // match the restored row.
                SetSelectedAgentEmp();
                PopulateAgentEmailTextBox();

                _itemsGrouper.SetGroupOn("GROUP_NO");

                SetInstallmentsSorting();
                InstalmentsDataGrid.DataSource = oFFERINSTALMENTBindingSource;
                SetInstallmentsGroupOn();
                InitializeInstallmentsPage();
            }

            // Shared by a successful or concurrency-failed save and by cancelling a saved offer:
            // the form leaves edit mode and offers a single Modify action.
            SetReadOnly(true);

            _agentInstantSearcher.AutoSearchEnabled = false;
            _studentInstantSearcher.AutoSearchEnabled = false;

            _editing = false;

            _actionsGroup.RemoveItem("Cancel");
            _actionsGroup.RemoveItem("Save");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));


            // Runs on both paths, so after a first save this reload, not the earlier one, fills
            // holitems. Any failure leaves the list empty or partly filled, and the exception is
            // swallowed.
            try
            {
                holitems = new List<holidayItems>();
                string sql = "SELECT * FROM OFFER_HOLIDAY_ITEM WHERE OFFER_NO = @OFFER_NO";
                int offerNo = _offerNo.Value;
                DataTable table = new DataTable();
                using (var conn2 = new StarsDB(true))
                {
                    using (var cmd = conn2.NewCommand(sql))
                    {
                        cmd.Parameters.AddWithValue("@OFFER_NO", offerNo);
                        var adapter = new SqlDataAdapter(cmd);
                        adapter.Fill(table);
                    }
                }

                for (int i = 0; i < table.Rows.Count; i++)
                    holitems.Add(new holidayItems(VerifyDateTime(table.Rows[i][2].ToString()),
                                                    VerifyDateTime(table.Rows[i][6].ToString()),
                                                    VerifyDateTime(table.Rows[i][3].ToString()),
                                                    VerifyDateTime(table.Rows[i][7].ToString()),
                                                    VerifyDateTime(table.Rows[i][4].ToString()),
                                                    VerifyDateTime(table.Rows[i][8].ToString()),
                                                    VerifyDateTime(table.Rows[i][5].ToString()),
                                                    VerifyDateTime(table.Rows[i][9].ToString()),
                                                    Int32.Parse(table.Rows[i][10].ToString())));
            }
            catch { }
        }
        
    }

}
