/*
 * Builds a new invoice for a tour group enrolment. The user adds offer items of five kinds from
 * the New drop-down, and each kind is filled in by its own item dialog. The items collect as rows
 * in the in-memory TOUR_GROUP_OFFER_ITEMS table, which the grid shows read-only. The constructor
 * stores the enrolment and date context, builds the action buttons, and loads the agent commission
 * and tax rates that every item dialog receives. Modify and Delete act on the one selected row.
 * Save writes an invoice header, then one product per item, plus an airport record for each
 * transfer, and then closes the window. Closing with unsaved items asks whether to keep them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using static SelnoVel.Stars.StarsDB.Enums;
using System.ComponentModel;
using System.Globalization;
using SelnoVel.Stars.DataSets;
using System.Data;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Window for adding a new Invoice
    /// </summary>
    internal partial class TourGroupNewInvoiceWindow : ActionsWindow
    {
        int _enrolNo;
        int _tourGroupID;
        /// <summary>
        /// Null when the enrolment has no agent; PopulateAgentCommissionAndTaxInfo then leaves both
        /// commissionInfo and taxInfo null.
        /// </summary>
        int? _agentNo;
        /// <summary>
        /// Loaded once in the constructor and passed unchanged to every item dialog; null when
        /// there is no agent.
        /// </summary>
        DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable commissionInfo;
        /// <summary>
        /// Stays null when there is no agent or the agent's G_LOCAL flag is false; otherwise holds
        /// only the tax rates valid today.
        /// </summary>
        List<TaxRateInfo> taxInfo = null;

        ActionItemsGroup ActionsGroup;
        ActionItemsGroup ItemsGroup;
        System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        System.Windows.Forms.ToolStripMenuItem insuranceToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem accommodationToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem accommodationArrangementToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem airportTransferToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem otherToolStripMenuItem;
        System.Windows.Forms.ToolStrip toolStrip1;

        /// <summary>
        /// Gates CheckSaveButton and the close prompts. The constructor sets it before any call
        /// that reads it.
        /// </summary>
        bool editing = false;
        /// <summary>
        /// Local IDs for rows not yet saved. They start at 1 and increase on each add, and a
        /// deleted row's number is not reused.
        /// </summary>
        private int NextOfferItemNo = 1;

        DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter queriesTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter());
        // following fields passed in from constructor for convenience
        DateTime courseFrom;
        DateTime courseTo;
        DateTime? accomFrom;
        DateTime? accomTo;
        int numStudents;

        public event EventHandler ChangesSaved;

        /// <summary>
        /// The dates and student count are only stored here and read later by the item handlers.
        /// CheckSaveButton runs while the table is still empty, so Save starts disabled until the
        /// first item is added.
        /// </summary>
        public TourGroupNewInvoiceWindow(int enrolNo, DateTime CourseFrom, DateTime CourseTo, int? agentNo, DateTime? AccomFrom, DateTime? AccomTo, int numStudents, int tourGroupID)
        {
            InitializeComponent();
            // The status text is reset to "Ready" at the end of the block, after the agent queries
            // have run under the wait cursor.
            Globals.SetStatus("Gathering Data...");

            using (new WaitCursorWrapper())
            {
                this._enrolNo = enrolNo;
                this.courseFrom = CourseFrom;
                this.courseTo = CourseTo;                
                this._agentNo = agentNo;
                this.accomFrom = AccomFrom;
                this.accomTo = AccomTo;
                this.numStudents = numStudents;
                this._tourGroupID = tourGroupID;

                editing = true;
                ItemDataGrid.AutoGenerateColumns = false;
                InitializeActionItems();

                PopulateAgentCommissionAndTaxInfo();
                CheckSaveButton();
                // Accommodation fees need accommodation dates, so the option is offered only when
                // both an accommodation start and end were given.
                accommodationToolStripMenuItem.Enabled = accomFrom.HasValue && accomTo.HasValue;
                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Copying the delegate to a local first means a handler removed between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnChangesSaved()
        {
            EventHandler handler = ChangesSaved;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the New drop-down in code and places it inside the Items group. Handlers match
        /// the buttons by the strings "Save", "Cancel", "Modify" and "Delete", so renaming a button
        /// style breaks those switches.
        /// </summary>
        void InitializeActionItems()
        {
            #region Toolstrip
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.insuranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accommodationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accommodationArrangementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.airportTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // The tool strip is built around the drop-down button and then added to ItemsGroup as
            // one item, so the five menu entries appear beneath it.
            this.toolStrip1 = new System.Windows.Forms.ToolStrip(new ToolStripItem[] { toolStripDropDownButton1 });
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;

            //
            // toolStripDropDownButton1
            //
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.insuranceToolStripMenuItem,
                this.accommodationToolStripMenuItem,    
                this.accommodationArrangementToolStripMenuItem, 
                this.airportTransferToolStripMenuItem,
                this.otherToolStripMenuItem });
            this.toolStripDropDownButton1.Image = global::SelnoVel.Stars.Properties.Resources.NEW_16;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(57, 22);
            this.toolStripDropDownButton1.Text = "New";
            //
            // insuranceToolStripMenuItem
            //
            this.insuranceToolStripMenuItem.Name = "insuranceToolStripMenuItem";
            this.insuranceToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.insuranceToolStripMenuItem.Text = "Insurance";
            // Each menu entry has its own Click handler. ItemsGroup_ActionItemClick receives only
            // the Modify and Delete buttons.
            this.insuranceToolStripMenuItem.Click += new System.EventHandler(this.insuranceToolStripMenuItem_Click);
            // 
            // accommodationToolStripMenuItem
            // 
            this.accommodationToolStripMenuItem.Name = "accommodationToolStripMenuItem";
            this.accommodationToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.accommodationToolStripMenuItem.Text = "Accommodation";
            this.accommodationToolStripMenuItem.Click += new System.EventHandler(this.accommodationToolStripMenuItem_Click);
            // 
            // accommodationArrangementToolStripMenuItem
            // 
            this.accommodationArrangementToolStripMenuItem.Name = "accommodationArrangementToolStripMenuItem";
            this.accommodationArrangementToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.accommodationArrangementToolStripMenuItem.Text = "Accommodation Placement";
            this.accommodationArrangementToolStripMenuItem.Click += new System.EventHandler(this.accommodationArrangementToolStripMenuItem_Click);
            // 
            // airportTransferToolStripMenuItem
            // 
            this.airportTransferToolStripMenuItem.Name = "airportTransferToolStripMenuItem";
            this.airportTransferToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.airportTransferToolStripMenuItem.Text = "Airport Transfer";
            this.airportTransferToolStripMenuItem.Click += new System.EventHandler(this.airportTransferToolStripMenuItem_Click);
            // 
            // otherToolStripMenuItem
            // 
            this.otherToolStripMenuItem.Name = "otherToolStripMenuItem";
            this.otherToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.otherToolStripMenuItem.Text = "Other";
            this.otherToolStripMenuItem.Click += new System.EventHandler(this.otherToolStripMenuItem_Click);
            #endregion

            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            ItemsGroup = new ActionItemsGroup("Items");
            ItemsGroup.AddItem(toolStrip1);
            ItemsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            ItemsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
            // Modify and Delete stay disabled until ItemDataGrid_SelectionChanged sees exactly one
            // selected row.
            ItemsGroup.DisableItem("Modify"); ItemsGroup.DisableItem("Delete");
            ActionItemsLayout.Controls.Add(ItemsGroup);
            ItemsGroup.ActionItemClick += ItemsGroup_ActionItemClick;
        }

        /// <summary>
        /// Item dialogs raise NoFeesException when no fees of their type exist. The second line of
        /// the message depends on whether the current user may create fees.
        /// </summary>
        private void ShowNoFeesMessage(String FeeTypeDesc)
        {
            MessageBox.Show(this, "Whoops, it looks like there are no Tour Group fees set up yet!\n\n" +
                (Globals.HasPermission(Permissions.UtilitiesFeesNew) ? "Go to Utilities>Fees to set one up." : "Please ask your manager to set one up."),
                "No " + FeeTypeDesc + " Fees", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// A row from NewTOUR_GROUP_OFFER_ITEMSRow stays detached until this adds it. A dialog
        /// closed without OK simply drops the row, and the table is untouched. ResetBindings
        /// refreshes the grid. CheckSaveButton then enables Save, because the table now has at
        /// least one row.
        /// </summary>
        private void AddNewOfferItem(DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newOfferItem)
        {
            newOfferItem.TOUR_GROUP_OFFER_ITEM_ID = NextOfferItemNo++;
            offerDetail.TOUR_GROUP_OFFER_ITEMS.AddTOUR_GROUP_OFFER_ITEMSRow(newOfferItem);
            newOfferItem.EndEdit();
            oFFERITEMBindingSource.ResetBindings(false);
            CheckSaveButton();
        }

        private void accommodationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The five New handlers share one pattern: create a detached row, zero its amounts,
            // open the dialog for its type, and add the row only on OK.
            DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newOfferItem = offerDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
            newOfferItem.TYPE_NO = (int)ProductType.Accommodation;
            // All money fields start at zero. EndEdit and the grid formatting read them with no
            // null checks.
            newOfferItem.AMOUNT = newOfferItem.COMMISSION_AMOUNT = newOfferItem.DISC_AMOUNT = newOfferItem.TAX_AMOUNT = newOfferItem.DISC_TAX_AMOUNT = 0;
            newOfferItem.DESCRIPTION = "";
            // A group with zero students still gets quantity 1. For example, numStudents 0 gives
            // QTY 1, and numStudents 12 gives QTY 12. EndEdit later casts QTY to short.
            newOfferItem.QTY = numStudents >=1 ? numStudents : 1;

            try
            {
                // The casts assume accomFrom and accomTo have values. The Accommodation menu item
                // is enabled only when both have a value.
                var newInvoiceWindow = new TourGroupOfferItemHomestay(newOfferItem, commissionInfo, taxInfo, (DateTime)accomFrom, (DateTime)accomTo);
                // Only OK adds the row. Any other result discards it.
                if (newInvoiceWindow.ShowDialog(this) == DialogResult.OK)
                {
                    AddNewOfferItem(newOfferItem);
                }
            }
            catch (NoFeesException)
            {
                ShowNoFeesMessage("Accommodation");
            }
        }

        private void airportTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newOfferItem = offerDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
            newOfferItem.TYPE_NO = (int)ProductType.AirportTransfer;
            newOfferItem.AMOUNT = newOfferItem.COMMISSION_AMOUNT = newOfferItem.DISC_AMOUNT = newOfferItem.TAX_AMOUNT = newOfferItem.DISC_TAX_AMOUNT = 0;
            newOfferItem.DESCRIPTION = "";
            // The four text fields start empty. EndEdit passes them straight to the airport insert
            // for transfer items.
            newOfferItem.DATA_3 = newOfferItem.DATA_2 = newOfferItem.DATA_1 = newOfferItem.DATA_4 = "";
            // Stores the earlier of the accommodation start and the course start as a round-trip
            // "o" string. For example, course from the 10th and accommodation from the 8th gives
            // the 8th. EndEdit parses it back with the same "o" format, so the format must match
            // on both sides.
            newOfferItem.DATA_5 = ((accomFrom.HasValue && accomFrom.Value < courseFrom) ? accomFrom.Value : courseFrom).ToString("o");
            newOfferItem.QTY = numStudents >= 1 ? numStudents : 1;

            try
            {
                var newInvoiceWindow = new TourGroupOfferItemAirport(newOfferItem, commissionInfo, taxInfo);
                if (newInvoiceWindow.ShowDialog(this) == DialogResult.OK)
                {
                    AddNewOfferItem(newOfferItem);
                }
            }
            catch (NoFeesException)
            {
                ShowNoFeesMessage("Airport Transfer");
            }
        }

        private void accommodationArrangementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newOfferItem = offerDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
            newOfferItem.TYPE_NO = (int)ProductType.AccomArrangement;
            newOfferItem.AMOUNT = newOfferItem.COMMISSION_AMOUNT = newOfferItem.DISC_AMOUNT = newOfferItem.TAX_AMOUNT = newOfferItem.DISC_TAX_AMOUNT = 0;
            newOfferItem.DESCRIPTION = "";
            newOfferItem.QTY = numStudents >= 1 ? numStudents : 1;

            try
            {
                // Unlike the Accommodation dialog, this one gets no dates; it receives only the
                // row, the commission data and the tax rates.
                var newInvoiceWindow = new TourGroupOfferItemAccomArr(newOfferItem, commissionInfo, taxInfo);
                if (newInvoiceWindow.ShowDialog(this) == DialogResult.OK)
                {
                    AddNewOfferItem(newOfferItem);
                }
            }
            catch (NoFeesException)
            {
                ShowNoFeesMessage("Accommodation Arrangement");
            }
        }

        private void otherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newOfferItem = offerDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
            newOfferItem.TYPE_NO = (int)ProductType.Other;
            newOfferItem.AMOUNT = newOfferItem.COMMISSION_AMOUNT = newOfferItem.DISC_AMOUNT = newOfferItem.TAX_AMOUNT = newOfferItem.DISC_TAX_AMOUNT = 0;
            newOfferItem.DESCRIPTION = "";
            newOfferItem.QTY = numStudents >= 1 ? numStudents : 1;

            try
            {
                var newInvoiceWindow = new TourGroupOfferItemOther(newOfferItem, commissionInfo, taxInfo);
                if (newInvoiceWindow.ShowDialog(this) == DialogResult.OK)
                {
                    AddNewOfferItem(newOfferItem);
                }
            }
            catch (NoFeesException)
            {
                ShowNoFeesMessage("Other");
            }
        }

        private void insuranceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newOfferItem = offerDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
            newOfferItem.TYPE_NO = (int)ProductType.Insurance;
            newOfferItem.AMOUNT = newOfferItem.COMMISSION_AMOUNT = newOfferItem.DISC_AMOUNT = newOfferItem.TAX_AMOUNT = newOfferItem.DISC_TAX_AMOUNT = 0;
            newOfferItem.DESCRIPTION = "";
            newOfferItem.QTY = numStudents >= 1 ? numStudents : 1;

            try
            {
                var newInvoiceWindow = new TourGroupOfferItemInsurance(newOfferItem, commissionInfo, taxInfo);
                if (newInvoiceWindow.ShowDialog(this) == DialogResult.OK)
                {
                    AddNewOfferItem(newOfferItem);
                }
            }
            catch (NoFeesException)
            {
                ShowNoFeesMessage("Insurance");
            }
        }

        /// <summary>
        /// Handles only the Modify and Delete buttons, and only for the first selected row. With no
        /// selection, nothing happens.
        /// </summary>
        private void ItemsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            if (ItemDataGrid.SelectedRows.Count == 0) return;

            if (ItemDataGrid.SelectedRows[0].DataBoundItem is IGroupRow)
            {
            }
            else
            {
                // Grid rows bind through DataRowView, so the typed offer-item row is reached via
                // its Row property.
                DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow selectedRow = (DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow)((DataRowView)ItemDataGrid.SelectedRows[0].DataBoundItem).Row;

                switch (e.ItemName)
                {
                    case "Modify":
                        ModifyItem(selectedRow);
                        break;
                    case "Delete":
                        DeleteItem(selectedRow);
                        break;
                }
                // Refreshes the grid after either action so recalculated columns and removed rows
                // show at once.
                oFFERITEMBindingSource.ResetBindings(false);
            }

        }

        /// <summary>
        /// Every row here was added in this window and not yet accepted, so DataRow.Delete removes
        /// it from the table. The count drops, and CheckSaveButton disables Save again when the
        /// last row goes.
        /// </summary>
        private void DeleteItem(DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow selectedRow)
        {
            selectedRow.Delete();
            CheckSaveButton();
        }

        /// <summary>
        /// BeginEdit keeps the current values so CancelEdit can restore them if the dialog is
        /// cancelled. Any result other than Cancel commits the edit. A TYPE_NO outside the five
        /// cases leaves the edit open.
        /// </summary>
        private void ModifyItem(DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow offerItem)
        {
            offerItem.BeginEdit();

            switch ((ProductType)offerItem.TYPE_NO)
            {
                case ProductType.Insurance:
                    var editInsurance = new TourGroupOfferItemInsurance(offerItem, commissionInfo, taxInfo);
                    if (editInsurance.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;
                case ProductType.AccomArrangement:
                    var editAccomArrangement = new TourGroupOfferItemAccomArr(offerItem, commissionInfo, taxInfo);
                    if (editAccomArrangement.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;
                case ProductType.Other:
                    var editOther = new TourGroupOfferItemOther(offerItem, commissionInfo, taxInfo);
                    if (editOther.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;
                case ProductType.AirportTransfer:
                    var editAirport = new TourGroupOfferItemAirport(offerItem, commissionInfo, taxInfo);
                    if (editAirport.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;
                case ProductType.Accommodation:
                    // Accommodation rows can exist only when the menu item was enabled, which
                    // needs both dates. The fields are set only in the constructor, so the casts
                    // have values here.
                    var editAccommodation = new TourGroupOfferItemHomestay(offerItem, commissionInfo, taxInfo, (DateTime)accomFrom, (DateTime)accomTo);
                    if (editAccommodation.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Three of the columns have no DataPropertyName in the designer, so their text comes only
        /// from here. Columns are matched by Name, so renaming a column stops this formatting.
        /// </summary>
        private void ItemDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Group rows have no offer-item data to compute from, so they keep their default
            // formatting.
            if (ItemDataGrid.Rows[e.RowIndex].DataBoundItem is IGroupRow) return;
            DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow theRow = (DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow)((DataRowView)ItemDataGrid.Rows[e.RowIndex].DataBoundItem).Row;
            switch (ItemDataGrid.Columns[e.ColumnIndex].Name)
            {
                case "aMOUNTDataGridViewTextBoxColumn":
                    // The amounts include tax. For example, with AMOUNT 110, TAX_AMOUNT 10,
                    // DISC_AMOUNT 22 and DISC_TAX_AMOUNT 2, Amount shows 100.
                    e.Value = (theRow.AMOUNT - theRow.TAX_AMOUNT).ToString("c");
                    e.FormattingApplied = true;
                    break;
                case "sUBAMOUNTDataGridViewTextBoxColumn":
                    // With the same numbers, Subtotal shows 110 - 10 - (22 - 2) = 80, the net
                    // amount after the net discount.
                    e.Value = (theRow.AMOUNT - theRow.TAX_AMOUNT - (theRow.DISC_AMOUNT - theRow.DISC_TAX_AMOUNT)).ToString("c");
                    e.FormattingApplied = true;
                    break;
                case "tOTALAMOUNTDataGridViewTextBoxColumn":
                    // With the same numbers, Total shows 110 - 22 = 88, which includes tax.
                    e.Value = (theRow.AMOUNT - theRow.DISC_AMOUNT).ToString("c");
                    e.FormattingApplied = true;
                    break;
            }
        }

        void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Save":
                    EndEdit(true);
                    break;
                case "Cancel":
                    EndEdit(false);
                    break;
            }
        }

        /// <summary>
        /// Save is allowed whenever the table has at least one item. HasErrors holds no other rule.
        /// </summary>
        private void CheckSaveButton()
        {
            if (!editing) return;
            if (HasErrors())
                ActionsGroup.DisableItem("Save");
            else
                ActionsGroup.EnableItem("Save");
        }

        private bool HasErrors()
        {
            return (offerDetail.TOUR_GROUP_OFFER_ITEMS.Count == 0);
        }

        /// <summary>
        /// Both paths end in Close, which runs OnClosing. Before closing, the save path accepts
        /// changes and the cancel path rejects them. Either way, OnClosing finds nothing unsaved
        /// and shows no prompt.
        /// </summary>
        private void EndEdit(bool SaveChanges)
        {
            if (SaveChanges)
            {
                int userNo = Globals.CurrentUser.UserNo;
                DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter newInvoice = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter());
                // Creates the invoice header for the enrolment, dated today. The returned number
                // links every product inserted below.
                Int32 invoiceNo = newInvoice.P_INSERT_INVOICE_ENROL(_enrolNo, userNo, DateTime.Today);

                foreach (DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow offerItem in offerDetail.TOUR_GROUP_OFFER_ITEMS)
                {
                    // One product per item in table order, carrying the item's amount, tax,
                    // quantity, commission, discount and discount tax. The returned product number
                    // is needed for the airport record below.
                    Int32 IndProductNo = newInvoice.P_INSERT_IND_PRODUCT_WITH_DISC(invoiceNo,
                        offerItem.AMOUNT,
                        offerItem.PRODUCT_NO,
                        offerItem.TAX_AMOUNT,
                        (short)offerItem.QTY,
                        offerItem.COMMISSION_AMOUNT,
                        offerItem.DISC_AMOUNT,
                        Globals.CurrentUser.UserNo,
                        offerItem.DISC_TAX_AMOUNT,
                        DateTime.Today);

                    // Only airport transfers get an extra tour group airport record, linked to the
                    // product just inserted.
                    if (offerItem.TYPE_NO == (int)StarsDB.Enums.ProductType.AirportTransfer)
                    {
                        using (DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter queries = ExtendedTableAdapter.NoTimeout(new DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter()))
                        {
                            queries.P_INSERT_TOUR_GROUP_AIRPORT(
                                _tourGroupID,
                                DateTime.ParseExact(offerItem.DATA_5, "o", CultureInfo.InvariantCulture),
                                offerItem.DATA_1,
                                offerItem.DATA_2,
                                offerItem.DATA_3,
                                offerItem.DATA_4,
                                "",
                                null,
                                IndProductNo);
                        }
                    }
                }

                // Marks every row unchanged, so HasChanges is false when Close triggers OnClosing.
                offerDetail.AcceptChanges();

                DialogResult = DialogResult.OK;
                // Raised only after the database inserts complete. Subscribers can refresh their
                // own data then.
                OnChangesSaved();
            }
            else
            {
                // Removes every added row, so the table is empty when OnClosing runs and no prompt
                // appears.
                RollbackDataSet();
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            Close();
        }

        private void RollbackDataSet()
        {
            offerDetail.RejectChanges();
        }

        /// <summary>
        /// Prompts only while items remain in the table. A window closed after Save or Cancel has
        /// none, so it closes silently.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (editing && offerDetail.TOUR_GROUP_OFFER_ITEMS.Count > 0)
            {
                // Runs the validation of the visible, enabled child controls before the error
                // check below.
                this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                if (HasErrors())
                {
                    DialogResult discard = MessageBox.Show(this, "Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?", "Houston, We Have Problems! 🚀", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    switch (discard)
                    {
                        case System.Windows.Forms.DialogResult.Yes:
                            RollbackDataSet();
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            break;
                        case System.Windows.Forms.DialogResult.No:
                            e.Cancel = true;
                            return;
                    }
                }
                else
                {
                    // True while any added item remains unsaved. After a rollback or an accept it
                    // is false, and the window closes without asking.
                    if (offerDetail.HasChanges())
                    {
                        // changes have been made. ask to save.
                        DialogResult save = MessageBox.Show(this, "Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?", "Unsaved Goodies! 🎁", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                        switch (save)
                        {
                            case System.Windows.Forms.DialogResult.Yes:
                                // Saves and calls Close from inside this closing handler.
                                // DialogResult becomes OK.
                                EndEdit(true);
                                break;
                            case System.Windows.Forms.DialogResult.No:
                                // Roll back all changes made
                                RollbackDataSet();
                                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                break;
                            case System.Windows.Forms.DialogResult.Cancel:
                                // Cancelling the close keeps the window open with its items
                                // intact.
                                e.Cancel = true;
                                return;
                        }
                    }
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Modify and Delete each act on one row, so they are enabled only when exactly one row is
        /// selected.
        /// </summary>
        private void ItemDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (ItemDataGrid.SelectedRows.Count == 1)
            {
                ItemsGroup.EnableItem("Modify"); ItemsGroup.EnableItem("Delete");
            }
            else
            {
                ItemsGroup.DisableItem("Modify"); ItemsGroup.DisableItem("Delete");
            }
        }

        /// <summary>
        /// Sets commissionInfo and taxInfo before any item dialog opens. Each branch assigns
        /// taxInfo, so later calls replace the earlier values.
        /// </summary>
        private void PopulateAgentCommissionAndTaxInfo()
        {
            if (_agentNo != null)
            {
                using (var ta = ExtendedTableAdapter.NoTimeout(new SelnoVel.Stars.DataSets.OfferDetailTableAdapters.P_LIST_AGENT_COMMISSION_NEWTableAdapter()))
                {
                    commissionInfo = ta.GetData(_agentNo.Value);
                }
                using (var ta = ExtendedTableAdapter.NoTimeout(new SelnoVel.Stars.DataSets.OfferDetailTableAdapters.P_GET_OFFER_AGENT_INFOTableAdapter()))
                {
                    // Single requires exactly one agent info row and throws on none or several.
                    // G_LOCAL decides whether tax rates apply.
                    if (ta.GetDataByAgentNo(_agentNo.Value).Single().G_LOCAL)
                    {
                        using (var ta2 = ExtendedTableAdapter.NoTimeout(new DataSets.AgentDetailTableAdapters.AGENT_TAX_RATETableAdapter()))
                        {
                            // Maps each agent tax rate number to the configured TAX_RATE row. A
                            // rate is kept only if it is not deleted, has started by today, and
                            // either has no end or ends today or later. For example, a rate valid
                            // from the 1st to the 31st is kept on the 15th but dropped on the next
                            // day after the 31st.
                            taxInfo = (from taxRate in ta2.GetData(_agentNo.Value)
                                  select Globals.Configuration.DataTables.TAX_RATE.FindByTAX_RATE_NO(taxRate.TAX_RATE_NO) into rate
                                  where rate.IsDELETE_DATENull() && rate.VALID_FROM <= DateTime.Today && (rate.IsVALID_TONull() || rate.VALID_TO >= DateTime.Today)
                                  select new TaxRateInfo(rate)).ToList();
                        }
                    }
                    else
                    {
                        // Non-local agents get no tax rates. The item dialogs receive null.
                        taxInfo = null;
                    }
                }
            }
            else
            {
                // With no agent, both values are null. The item dialogs are built with null
                // commission and tax data.
                commissionInfo = null; taxInfo = null;
            }
        }

    } /* class TourGroupNewInvoiceWindow */
} /* namespace */
