/*
 * Holds the offer window's helpers for item groups, the action panel, e-mail and instalment due
 * dates, all working on the shared offerDetail dataset and the two grids. Group helpers read
 * OFFER_ITEM and skip rows marked Deleted, so pending deletions never count toward a group.
 * InitializeActionItems builds the action groups once, gated by the user's permissions, and wires
 * each group's ActionItemClick to a handler that dispatches on the item name. Due-date changes
 * edit OFFER_INSTALMENT rows in place, merging rows that land on an existing date, and then
 * regroup the instalment grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using SelnoVel.Stars.Documents;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Properties;
using SelnoVel.Stars.Services.Client;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        #region Event Handling
        /// <summary>
        /// Raises ChangesSaved with empty arguments when anyone has subscribed.
        /// </summary>
        protected virtual void OnChangesSaved()
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot leave a null delegate to invoke.
            var handler = ChangesSaved;

            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion

        #region Grouping
        /// <summary>
        /// Returns the highest GROUP_NO among non-deleted items; DefaultIfEmpty makes an empty or
        /// fully deleted item table yield 0 instead of throwing, e.g. groups 1 and 3 give 3, no
        /// items give 0.
        /// </summary>
        private short GetMaxGroupNo()
        {
            return offerDetail.OFFER_ITEM.Where(offerItem => offerItem.RowState != DataRowState.Deleted)
                .Select(offerItem => offerItem.GROUP_NO).DefaultIfEmpty((short)0).Max();
        }

        /// <summary>
        /// Yields each distinct GROUP_NO once, in order of first appearance; the query is lazy, so
        /// it reflects the table at the time it is enumerated.
        /// </summary>
        private IEnumerable<short> GetGroupNos()
        {
            return offerDetail.OFFER_ITEM
                .Where(offerItem => offerItem.RowState != DataRowState.Deleted)
                .GroupBy(offerItem => offerItem.GROUP_NO)
                .Select(g => g.Key);
        }

        /// <summary>
        /// With no grid selection this falls back to the highest group number, so callers get a
        /// target group even when nothing is selected.
        /// </summary>
        private short GetCurrentGroupNo()
        {
            if (ItemDataGrid.SelectedRows.Count == 0) return GetMaxGroupNo();

            object dataBoundItem = ItemDataGrid.SelectedRows[0].DataBoundItem;

            // A selected grouping header carries its group number in Value, which must be a boxed
            // short for the unboxing cast to succeed.
            if (dataBoundItem is IGroupRow)
                return (short)((IGroupRow)dataBoundItem).Value;

            // Any other bound item is treated as a DataRowView over an OFFER_ITEM row, and that
            // row's own group is used.
            return ((OfferDetail.OFFER_ITEMRow)((DataRowView)dataBoundItem).Row).GROUP_NO;
        }

        /// <summary>
        /// True only when there is at least one group and every group has at least one item whose
        /// product type is Course.
        /// </summary>
        private bool AllGroupsHaveCourses()
        {
            IEnumerable<IGrouping<short, OfferDetail.OFFER_ITEMRow>> grouped =
                offerDetail.OFFER_ITEM.Where(offerItem => offerItem.RowState != DataRowState.Deleted)
                    .GroupBy(offerItem => offerItem.GROUP_NO);

            // Without this check an empty item table would return true, because All over no groups
            // succeeds; the sequence is lazy and is enumerated again by All.
            if (!grouped.Any()) return false;

            return grouped.All(g => g.Any(item => item.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course));
        }

        private bool GroupContainsCourse(short groupNo)
        {
            IEnumerable<int> selected =
                offerDetail.OFFER_ITEM.Where(
                    offerItem => offerItem.RowState != DataRowState.Deleted && offerItem.GROUP_NO == groupNo)
                    .Select(offerItem => offerItem.PRODUCT_TYPE_NO);

            // Checks only the product type numbers of the live items in the given group; an empty
            // group returns false.
            return selected.Any(typeNo => typeNo == 1);
        }

        /// <summary>
        /// Returns the first live Course item in the group, or null when the group has none.
        /// </summary>
        private OfferDetail.OFFER_ITEMRow GetGroupCourse(short groupNo)
        {
            return
                offerDetail.OFFER_ITEM.Where(
                    offerItem => offerItem.RowState != DataRowState.Deleted && offerItem.GROUP_NO == groupNo && offerItem.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course).FirstOrDefault();
        }
        #endregion

        /// <summary>
        /// Hides the base SetCaption with new, so calls made through an ActionsWindow reference
        /// still reach the base version; e.g. offer 1234 gives "Offer Details - 1234", an unsaved
        /// offer gives "Offer Details - (New)".
        /// </summary>
        private new void SetCaption()
        {
            Text = string.Format("Offer Details - {0}", _offerNo.HasValue ? _offerNo.Value.ToString(CultureInfo.CurrentCulture) : "(New)");
        }

        /// <summary>
        /// Builds the New drop-down with one menu entry per item kind, each wired to its own click
        /// handler, then adds the action groups to ActionItemsLayout in display order.
        /// </summary>
        private void InitializeActionItems()
        {
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            courseToolStripMenuItem = new ToolStripMenuItem();
            insuranceToolStripMenuItem = new ToolStripMenuItem();
            accommodationToolStripMenuItem = new ToolStripMenuItem();
            accommodationArrangementToolStripMenuItem = new ToolStripMenuItem();
            airportTransferToolStripMenuItem = new ToolStripMenuItem();
            otherToolStripMenuItem = new ToolStripMenuItem();

            // The drop-down button is hosted in its own ToolStrip so it can be added to the Items
            // group like an action button.
            toolStrip1 = new ToolStrip(toolStripDropDownButton1) { GripStyle = ToolStripGripStyle.Hidden };

            toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { courseToolStripMenuItem, insuranceToolStripMenuItem, accommodationToolStripMenuItem, accommodationArrangementToolStripMenuItem, airportTransferToolStripMenuItem, otherToolStripMenuItem });
            toolStripDropDownButton1.Image = Resources.NEW_16;
            toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new Size(57, 22);
            toolStripDropDownButton1.Text = "New";

            courseToolStripMenuItem.Name = "courseToolStripMenuItem";
            courseToolStripMenuItem.Size = new Size(215, 22);
            courseToolStripMenuItem.Text = "Course";
            courseToolStripMenuItem.Click += new EventHandler(courseToolStripMenuItem_Click);

            insuranceToolStripMenuItem.Name = "insuranceToolStripMenuItem";
            insuranceToolStripMenuItem.Size = new Size(215, 22);
            insuranceToolStripMenuItem.Text = "Insurance";
            insuranceToolStripMenuItem.Click += new EventHandler(insuranceToolStripMenuItem_Click);

            accommodationToolStripMenuItem.Name = "accommodationToolStripMenuItem";
            accommodationToolStripMenuItem.Size = new Size(215, 22);
            accommodationToolStripMenuItem.Text = "Accommodation";
            accommodationToolStripMenuItem.Click += new EventHandler(accommodationToolStripMenuItem_Click);

            accommodationArrangementToolStripMenuItem.Name = "accommodationArrangementToolStripMenuItem";
            accommodationArrangementToolStripMenuItem.Size = new Size(215, 22);
            accommodationArrangementToolStripMenuItem.Text = "Accommodation Placement";
            accommodationArrangementToolStripMenuItem.Click += new EventHandler(accommodationArrangementToolStripMenuItem_Click);

            airportTransferToolStripMenuItem.Name = "airportTransferToolStripMenuItem";
            airportTransferToolStripMenuItem.Size = new Size(215, 22);
            airportTransferToolStripMenuItem.Text = "Airport Transfer";
            airportTransferToolStripMenuItem.Click += new EventHandler(airportTransferToolStripMenuItem_Click);

            otherToolStripMenuItem.Name = "otherToolStripMenuItem";
            otherToolStripMenuItem.Size = new Size(215, 22);
            otherToolStripMenuItem.Text = "Other";
            otherToolStripMenuItem.Click += new EventHandler(otherToolStripMenuItem_Click);

            // Actions
            _actionsGroup = new ActionItemsGroup("Actions");
            // The first string given to an ActionButton is the name the click handlers match on,
            // and the second, when present, is the shown caption; renaming one means changing the
            // handler's case label too.
            if (Globals.HasPermission(Permissions.OfferModify)) _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            if (Globals.HasPermission(Permissions.OfferAccept)) _actionsGroup.AddItem(new ActionButton("Accept Offer"));
            ActionItemsLayout.Controls.Add(_actionsGroup);
            _actionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            // View
            _viewGroup = new ActionItemsGroup("View");
            _viewGroup.AddItem(new ActionButton("Enrolment", "Enrolment(s)"));
            if(Globals.HasPermission(Permissions.Student)) _viewGroup.AddItem(new ActionButton("Student"));
            if (Globals.HasPermission(Permissions.Agent)) _viewGroup.AddItem(new ActionButton("Agent"));

            // Enrolment starts disabled and has to be enabled elsewhere before it can be clicked.
            _viewGroup.DisableItem("Enrolment");
            ActionItemsLayout.Controls.Add(_viewGroup);
            _viewGroup.ActionItemClick += ViewGroup_ActionItemClick;

            // Items
            _itemsGroup = new ActionItemsGroup("Items");
            // The New drop-down and the Modify button share the OfferItemAddModify permission;
            // Move Up and Move Down are added for every user.
            if (Globals.HasPermission(Permissions.OfferItemAddModify)) _itemsGroup.AddItem(toolStrip1);
            if (Globals.HasPermission(Permissions.OfferItemAddModify)) _itemsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            if (Globals.HasPermission(Permissions.OfferItemDelete)) _itemsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
            _itemsGroup.AddItem(new ActionButton("Move Up"));
            _itemsGroup.AddItem(new ActionButton("Move Down"));
            // All item actions start disabled, and the whole group is placed in the layout only
            // for users with OfferModify, though its click handler is attached regardless.
            _itemsGroup.DisableAll();
            if (Globals.HasPermission(Permissions.OfferModify)) ActionItemsLayout.Controls.Add(_itemsGroup);
            _itemsGroup.ActionItemClick += ItemsGroup_ActionItemClick;

            // Installments
            _installmentsGroup = new ActionItemsGroup("Instalments");
            if (Globals.HasPermission(Permissions.OfferModify)) _installmentsGroup.AddItem(new ActionButton("Change Due Date", "Chg. Due Date"));
            if (Globals.HasPermission(Permissions.OfferModify)) _installmentsGroup.AddItem(new ActionButton("Split Fee"));
            _installmentsGroup.DisableAll();
            _installmentsGroup.Visible = false;
            if (Globals.HasPermission(Permissions.OfferModify)) ActionItemsLayout.Controls.Add(_installmentsGroup);
            _installmentsGroup.ActionItemClick += InstallmentsGroup_ActionItemClick;

            // Export
            _exportGroup = new ActionItemsGroup("Export");
            if (Globals.HasPermission(Permissions.WordMerge)) _exportGroup.AddItem(new ActionButton(ActionButtonStyle.Word));
            if (Globals.HasPermission(Permissions.EmailMerge)) _exportGroup.AddItem(new ActionButton("EmailMerge", "Email Merge") { Image = Resources.mail_write_48 });
            ActionItemsLayout.Controls.Add(_exportGroup);
            _exportGroup.ActionItemClick += ExportGroup_ActionItemClick;
        }

        /// <summary>
        /// Picks a recipient, looks up their name and address, checks the address with MailAddress
        /// and opens a new Outlook message for it; every failure shows a message box and returns
        /// without opening mail.
        /// </summary>
        private void NewEmail()
        {
            OfferDetail.OFFERRow offerRow = offerDetail.OFFER[0];
            // Agent is the starting value, so a dialog result outside the three handled cases
            // leaves the target at Agent.
            EmailTarget target = EmailTarget.Agent;

            // If this is a potential customer, there's no point asking who
            // they want to send an email to.

            if (offerRow.IsREF_CUSTOMER_NONull())
            {
                target = EmailTarget.Student;
            }
            else
            {
                // Target1 is the Agent choice and is the default; Cancel ends the method without
                // sending anything.
                switch (EmailTargetDialog.Show(this, "&Agent", "&Student", EmailTargetResult.Target1))
                {
                    case EmailTargetResult.Target1:
                        target = EmailTarget.Agent;
                        break;
                    case EmailTargetResult.Target2:
                        target = EmailTarget.Student;
                        break;
                    case EmailTargetResult.Cancel:
                        return;
                }
            }

            System.Net.Mail.MailAddress address;
            string targetEmail, targetName;

            switch (target)
            {
                case EmailTarget.Agent:
                    // REF_CUSTOMER_NO is non-null in this branch, because a null value already
                    // forced the Student target above.
                    if (offerDetail.OFFER[0].IsAGENT_EMPS_NONull())
                    {
                        // Get custom agent rep
                        using (var queriesTableAdapter = new QueriesTableAdapter().NoTimeout())
                        {
                            object email = queriesTableAdapter.P_GET_AGENT_EMAIL_CUST_NO(offerRow.REF_CUSTOMER_NO);

                            // Must be dbnull - P_GET_AGENT_EMAIL_CUST_NO returns object instead 
                            // of string.
                            targetEmail = email is DBNull ? null : (string)email;
                            // The name is cast straight to string, unlike the e-mail result, which
                            // is checked for DBNull.
                            targetName = (string)queriesTableAdapter.P_GET_AGENT_NAME_CUST_NO(offerRow.REF_CUSTOMER_NO);
                        }
                    }
                    else
                    {
                        // Get agent rep
                        OfferDetail.AGENT_EMPSRow rep = offerDetail.AGENT_EMPS.FindByEMP_NO(offerDetail.OFFER[0].AGENT_EMPS_NO);
                        targetEmail = rep.EMAIL;
                        targetName = rep.FullName;
                    }


                    // An empty or missing address stops here with the recipient's name in the
                    // message, before MailAddress is constructed.
                    if (string.IsNullOrEmpty(targetEmail))
                    {
                        MessageBox.Show(this, string.Format("There is no email address on file for {0}.", targetName), "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // MailAddress throws FormatException for a malformed address; that is reported
                    // and ends the method.
                    try
                    {
                        address = new System.Net.Mail.MailAddress(targetEmail, targetName);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show(this, string.Format("The email address for {0} is not valid.", targetName), "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case EmailTarget.Student:
                    using (var studentTableAdapter = new P_GET_STUDENT_NAME_CUST_NOTableAdapter().NoTimeout())
                    {
                        // Only the first row returned by the student lookup is used for the name.
                        using (OfferDetail.P_GET_STUDENT_NAME_CUST_NODataTable studentDataTable = studentTableAdapter.GetData(offerRow.CUSTOMER_NO))
                        {
                            OfferDetail.P_GET_STUDENT_NAME_CUST_NORow studentRow = studentDataTable[0];

                            targetName = studentRow.FNAME;
                            // A space is inserted only when both parts are non-empty, e.g. "Ana"
                            // and "Ruiz" give "Ana Ruiz", while an empty first name gives just
                            // "Ruiz".
                            if(!studentRow.FNAME.IsNullOrEmpty() && !studentRow.LNAME.IsNullOrEmpty()) targetName += " ";
                            targetName += studentRow.LNAME;
                        }
                    }

                    using (var tableAdapter = new QueriesTableAdapter().NoTimeout())
                    {
                        targetEmail = (string)tableAdapter.P_GET_STUDENT_EMAIL_CUST_NO(offerRow.CUSTOMER_NO);
                    }

                    // Same checks as the agent branch: a missing address or one that MailAddress
                    // rejects ends the method with a message.
                    if (targetEmail.IsNullOrEmpty())
                    {
                        MessageBox.Show(this, string.Format("There is no email address on file for {0}", targetName), "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    try
                    {
                        address = new System.Net.Mail.MailAddress(targetEmail, targetName);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show(this, string.Format("The email address for {0} is not valid.", targetName), "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                default:
                    // Only Agent and Student are assigned above, so this is reached only if
                    // another EmailTarget value is introduced.
                    throw new InvalidOperationException("Unsupported target");
            }

            try
            {
                // The mail wrapper is disposed right after its window is shown; COM failures are
                // shown to the user and logged, not rethrown.
                using (OutlookIntegration.Mail message = OutlookIntegration.Mail.New(address))
                {
                    message.ShowWindow();
                }
            }
            catch (System.Runtime.InteropServices.COMException exception)
            {
                MessageBox.Show(this, string.Format("Stars encountered an error when communicating with Outlook.\n\n{0}", exception.Message), "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLog.DumpException(exception, "Offer Detals, Send Email");
            }
        }

        /// <summary>
        /// Applies one chosen date to every instalment under a grouping header, starting the dialog
        /// at the group's current due date.
        /// </summary>
        private void ChangeInstallmentDueDate(IGroupRow groupRow)
        {
            var dialog = new ChangeDateDialog("Change Due Date", ((InstallmentsGroupData)groupRow.Value).DueDate);

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                foreach (DataRowView rowView in groupRow.Rows)
                    ChangeInstallmentRowDueDate((OfferDetail.OFFER_INSTALMENTRow)rowView.Row, dialog.SelectedDate);

                // Regrouping is needed because changed dates, or merged and deleted rows, alter
                // which rows belong under each header.
                _installmentsGrouper.ResetGrouping();
            }
        }

        /// <summary>
        /// Single-row version: the dialog starts at the row's own due date, and the grid is
        /// regrouped after the change.
        /// </summary>
        private void ChangeInstallmentDueDate(OfferDetail.OFFER_INSTALMENTRow row)
        {
            var dialog = new ChangeDateDialog("Change Due Date", row.DUE_DATE);

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                ChangeInstallmentRowDueDate(row, dialog.SelectedDate);
                _installmentsGrouper.ResetGrouping();
            }
        }

        /// <summary>
        /// Moves an instalment to a new due date, or folds it into another live instalment of the
        /// same offer item that already has that date, so this path never gives an item two
        /// instalments on the same date.
        /// </summary>
        private void ChangeInstallmentRowDueDate(OfferDetail.OFFER_INSTALMENTRow row, DateTime newDueDate)
        {
            // The search excludes the row itself and deleted rows, and compares the whole DateTime
            // value, so differing time parts do not match.
            OfferDetail.OFFER_INSTALMENTRow mergeRow = offerDetail.OFFER_INSTALMENT.FirstOrDefault(i => i != row && i.RowState != DataRowState.Deleted && i.OFFER_ITEMRow == row.OFFER_ITEMRow && i.DUE_DATE == newDueDate);

            if (mergeRow == null)
            {
                row.DUE_DATE = newDueDate;
            }
            else
            {
                // Merge example: A due on D1 for 100 and B due on D2 for 50; moving B to D1 leaves
                // A at 150, adds B's commission and tax to A, and deletes B.
                mergeRow.AMOUNT += row.AMOUNT;
                mergeRow.COMMISSION_AMOUNT += row.COMMISSION_AMOUNT;
                mergeRow.TAX_AMOUNT += row.TAX_AMOUNT;
                row.Delete();
            }
        }

        /// <summary>
        /// Dispatches instalment actions for exactly one selected grid row, which is either a
        /// grouping header or a single instalment row; any other selection count does nothing.
        /// </summary>
        private void InstallmentsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            if (InstalmentsDataGrid.SelectedRows.Count != 1) return;

            object item = InstalmentsDataGrid.SelectedRows[0].DataBoundItem;

            switch (e.ItemName)
            {
                case "Change Due Date":
                    if (item is IGroupRow)
                    {
                        var groupRow = (IGroupRow) item;

                        ChangeInstallmentDueDate(groupRow);
                    }
                    else
                    {
                        var instalmentRow = (OfferDetail.OFFER_INSTALMENTRow) ((DataRowView) item).Row;

                        ChangeInstallmentDueDate(instalmentRow);
                    }
                    break;
                case "Split Fee":
                    if (item is IGroupRow)
                    {
                        // The group's DataRowViews are turned into instalment rows and copied to a
                        // list, so the split works on a fixed set of rows rather than a lazy query
                        // over the group.
                        IEnumerable<OfferDetail.OFFER_INSTALMENTRow> selectedRows =
                            ((IGroupRow)item).Rows.Cast<DataRowView>().Select(r => (OfferDetail.OFFER_INSTALMENTRow)r.Row);

                        ChangeInstallmentSplitFee(selectedRows.ToList());
                    }
                    else
                    {
                        // A plain row is a DataRowView over an OFFER_INSTALMENT row and goes to
                        // the single-row overload.
                        var instalmentRow = (OfferDetail.OFFER_INSTALMENTRow) ((DataRowView) item).Row;

                        ChangeInstallmentSplitFee(instalmentRow);
                    }
                    break;
            }
        }
    }
}
