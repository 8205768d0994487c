/*
 * Builds a new invoice for one enrolment in a modal Windows Forms window, keeping every item only
 * in the in-memory OFFER_ITEM table of offerDetail until the user saves. The constructor loads
 * course-type defaults, the agent's commission rows and the agent's tax rates. Each New menu entry
 * then fills a detached row, opens the matching item dialog, runs the product's fee rules, adds
 * the row and appends any auto-included products. RunFeeRules turns a row into a LineItem with
 * CreateLineItem, runs the deserialized rules on it and writes the result back, then recalculates
 * tax and after that agent commission. EndEdit(true) inserts the invoice header, one detail line
 * per item in display order, and the airport, insurance and homestay bookings, then accepts the
 * changes so OnClosing does not prompt again; cancelling, or discarding at close, rejects every
 * pending row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.DataRepresentation;
using SelnoVel.Stars.DataSets;
using FeeDetailTableAdapters = SelnoVel.Stars.DataSets.FeeDetailTableAdapters;
using OfferDetailTableAdapters = SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using AgentDetailTableAdapters = SelnoVel.Stars.DataSets.AgentDetailTableAdapters;
using LanguageEnrolDetailTableAdapters = SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Properties;
using Util = SelnoVel.Stars.Util;

using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;

namespace SelnoVel.Stars.Forms
{
    using FacultyType = StarsDB.Enums.FacultyType;
    using ProductType = StarsDB.Enums.ProductType;
    using TaxOption = StarsDB.Enums.TaxOption;

    /// <summary>
    /// Items added here are held in offerDetail and reach the database only in EndEdit(true). The
    /// one earlier database write is the commission tax option stored by DoCommissionAlert, and
    /// cancelling the window does not undo it, because RejectChanges only affects the in-memory
    /// data set.
    /// </summary>
    internal class NewInvoiceWindow : ActionsWindow
    {
        /// <summary>
        /// Raised by OnChangesSaved only at the end of a successful save, after DialogResult has
        /// been set to OK and before the window closes.
        /// </summary>
        public event EventHandler ChangesSaved;
        /// <summary>
        /// The enrolment being invoiced. It selects the course-type defaults and the student for
        /// fee rules, and it is written into every booking row on save.
        /// </summary>
        private readonly int _enrolNo;
        /// <summary>
        /// Null means the enrolment has no agent. In that case PopulateAgentCommissionAndTaxInfo
        /// leaves both commission and tax info null. The value is also copied into every LineItem
        /// as AgentId for the fee rules.
        /// </summary>
        private int? _agentNo;
        /// <summary>
        /// Course start date. The accommodation, airport transfer and insurance handlers copy it
        /// into FROM_DATE as the item's starting date.
        /// </summary>
        private readonly DateTime _courseFrom;
        /// <summary>
        /// Course end date. When it is null, the accommodation and insurance handlers derive an end
        /// date from the start date instead.
        /// </summary>
        private readonly DateTime? _courseTo;

        /// <summary>
        /// Commission rows for the agent, or null without one. RecalculateCommission looks rows up
        /// in it by AGENT_COMMISSION_NO, and DoCommissionAlert updates a row's TAX_OPTION in place
        /// so later items reuse the choice. It is also handed to every item dialog.
        /// </summary>
        private OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable _commissionInfo;
        /// <summary>
        /// Agent tax rates that are applied to the commission, not to the item. It is null when
        /// there is no agent or the agent is not local, and an empty or null list skips commission
        /// tax entirely.
        /// </summary>
        private List<TaxRateInfo> _taxInfo;
        /// <summary>
        /// Faculty type passed to the dialogs that create new items. ModifyItem passes Language and
        /// ModuleLessons explicitly instead of this value.
        /// </summary>
        private readonly FacultyType _facultyType;
        /// <summary>
        /// Bottom group holding Save and Cancel. CheckSaveButton enables or disables Save in it by
        /// name.
        /// </summary>
        private ActionItemsGroup _actionsGroup;
        /// <summary>
        /// Bottom group holding the New drop-down, Modify, Delete, Move Up and Move Down.
        /// ItemDataGrid_SelectionChanged toggles these items by name.
        /// </summary>
        private ActionItemsGroup _itemsGroup;
        /// <summary>
        /// Taken from the second column of the course-type query and passed to every item dialog as
        /// its default location.
        /// </summary>
        private int _defaultLocationNo;
        /// <summary>
        /// Taken from CRT_NO, the first column of the course-type query, and passed to every item
        /// dialog as its default faculty.
        /// </summary>
        private int _defaultFacultyNo;
        /// <summary>
        /// Next OFFER_ITEM_NO to hand out. It only ever increases, so numbers stay unique within
        /// the window even after rows are deleted, which the dictionary built in EndEdit relies on.
        /// </summary>
        private int _nextOfferItemNo = 1;

        public NewInvoiceWindow(int enrolNo, DateTime courseFrom, DateTime? courseTo, int? agentNo, FacultyType facultyType = FacultyType.Language)
        {
            // InitializeComponent must run first, because it creates offerDetail, the binding
            // source and the grid that every later step in the constructor uses.
            InitializeComponent();
            Globals.SetStatus("Gathering Data...");
            // The whole data load runs inside this using block, and the status text is set back to
            // Ready only after the last query finishes.
            using (new WaitCursorWrapper())
            {
                _facultyType = facultyType;

                _enrolNo = enrolNo;
                _courseFrom = courseFrom;
                _courseTo = courseTo;
                _agentNo = agentNo;
                // The defaults must be loaded before any item dialog can open, because every
                // dialog is given them.
                GetDefaultsFromEnrollment();

                // Keeps the grid to the columns declared in InitializeComponent. Without it the
                // bound table would add one column per data column.
                ItemDataGrid.AutoGenerateColumns = false;
                // Sorting by group and then display order makes the grid follow the DisplayOrder
                // values kept by AddNewOfferItem, MoveUp and MoveDown. ResetBindings calls
                // elsewhere rely on this sort to re-order the rows.
                oFFERITEMBindingSource.Sort = "GROUP_NO, DisplayOrder";

                // InitializeActionItems creates _actionsGroup, so it has to run before
                // CheckSaveButton reads it below.
                InitializeActionItems();
                // Commission and tax data must be loaded before items are added, since every
                // dialog and the commission calculation read them.
                PopulateAgentCommissionAndTaxInfo();

                // The item table is still empty at this point, so HasErrors is true and Save
                // starts out disabled.
                CheckSaveButton();
                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// This reads the faculty and location of the enrolment's course type, which the item
        /// dialogs use as defaults. An enrolment that cannot be found stops the window from
        /// opening.
        /// </summary>
        private void GetDefaultsFromEnrollment()
        {
            using (var db = new StarsDB(true))
            {
                // Follows the enrolment to its course, product and course type. CRT_NO becomes the
                // default faculty number and LOCATION_NO the default location.
                using (var cmd = db.NewCommand("select crt.CRT_NO, crt.LOCATION_NO from ENROL e join COURSE c on e.COURSE_NO = c.COURSE_NO join PRODUCT p on c.PRODUCT_NO = p.PRODUCT_NO join CRSE_TYPE crt on p.CRT_NO = crt.CRT_NO where e.ENROL_NO = @enrolNo"))
                {
                    cmd.Parameters.AddWithValue("enrolNo", _enrolNo);

                    using(var reader = cmd.ExecuteReader())
                    {
                        // Only the first returned row is read. If no row comes back, the
                        // constructor throws and the window is never shown.
                        if(!reader.Read())
                        {
                            throw new InvalidOperationException("Cannot load enrollment data");
                        }

                        // GetInt32 throws on a database null, so a course type with no location
                        // also stops the window from opening.
                        _defaultFacultyNo = reader.GetInt32(0);
                        _defaultLocationNo = reader.GetInt32(1);
                    }
                }
            }
        }

        /// <summary>
        /// Every new item and every auto-include created from it gets group 0 through this value.
        /// As a result, the cross-group branches of MoveUp and MoveDown only find another group if
        /// some row carries a different GROUP_NO.
        /// </summary>
        private short GetCurrentGroupNo()
        {
            return 0; // Grouping not supported in this version
        }

        /// <summary>
        /// The null-conditional invoke makes raising the event a no-op when nothing has subscribed.
        /// </summary>
        protected virtual void OnChangesSaved()
        {
            ChangesSaved?.Invoke(this, EventArgs.Empty);
        }

        #region Action Items

        /// <summary>
        /// The New drop-down is built in code rather than in InitializeComponent. It is hosted in a
        /// ToolStrip so the Items group can take it as one item next to the Modify, Delete, Move Up
        /// and Move Down buttons.
        /// </summary>
        private void InitializeActionItems()
        {
            // Items - Top Actions
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            insuranceToolStripMenuItem = new ToolStripMenuItem();
            accommodationToolStripMenuItem = new ToolStripMenuItem();
            accommodationArrangementToolStripMenuItem = new ToolStripMenuItem();
            airportTransferToolStripMenuItem = new ToolStripMenuItem();
            otherToolStripMenuItem = new ToolStripMenuItem();

            // The ToolStrip is built around the drop-down button, which makes the button its only
            // item, and the hidden grip keeps it looking like a plain button inside the Items
            // group.
            toolStrip1 = new ToolStrip(toolStripDropDownButton1);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;

            // The menu order here sets the order shown to the user: insurance, accommodation,
            // placement, airport transfer, other. Each entry has its own click handler that builds
            // a row of that product type.
            toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[]
            {
                insuranceToolStripMenuItem,
                accommodationToolStripMenuItem,
                accommodationArrangementToolStripMenuItem,
                airportTransferToolStripMenuItem,
                otherToolStripMenuItem
            });
            toolStripDropDownButton1.Image = Resources.NEW_16;
            toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new Size(57, 22);
            toolStripDropDownButton1.Text = "New";

            insuranceToolStripMenuItem.Name = "insuranceToolStripMenuItem";
            insuranceToolStripMenuItem.Size = new Size(215, 22);
            insuranceToolStripMenuItem.Text = "Insurance";
            // All five menu handlers follow the same pattern, so a new product type needs both a
            // menu entry and a matching handler, plus cases in CreateLineItem,
            // UpdateRowFromLineItem and the two auto-include helpers.
            insuranceToolStripMenuItem.Click += insuranceToolStripMenuItem_Click;

            accommodationToolStripMenuItem.Name = "accommodationToolStripMenuItem";
            accommodationToolStripMenuItem.Size = new Size(215, 22);
            accommodationToolStripMenuItem.Text = "Accommodation";
            accommodationToolStripMenuItem.Click += accommodationToolStripMenuItem_Click;

            accommodationArrangementToolStripMenuItem.Name = "accommodationArrangementToolStripMenuItem";
            accommodationArrangementToolStripMenuItem.Size = new Size(215, 22);
            accommodationArrangementToolStripMenuItem.Text = "Accommodation Placement";
            accommodationArrangementToolStripMenuItem.Click += accommodationArrangementToolStripMenuItem_Click;

            airportTransferToolStripMenuItem.Name = "airportTransferToolStripMenuItem";
            airportTransferToolStripMenuItem.Size = new Size(215, 22);
            airportTransferToolStripMenuItem.Text = "Airport Transfer";
            airportTransferToolStripMenuItem.Click += airportTransferToolStripMenuItem_Click;

            otherToolStripMenuItem.Name = "otherToolStripMenuItem";
            otherToolStripMenuItem.Size = new Size(215, 22);
            otherToolStripMenuItem.Text = "Other";
            otherToolStripMenuItem.Click += otherToolStripMenuItem_Click;

            // Actions - Bottom Actions
            _actionsGroup = new ActionItemsGroup("Actions");

            // ActionsGroup_ActionItemClick and CheckSaveButton refer to these two buttons by the
            // item names "Save" and "Cancel".
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));

            // Actions is added to ActionItemsLayout before Items, and its click event is routed to
            // ActionsGroup_ActionItemClick.
            ActionItemsLayout.Controls.Add(_actionsGroup);
            _actionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            
            // Items - Bottom Actions
            _itemsGroup = new ActionItemsGroup("Items");

            _itemsGroup.AddItem(toolStrip1);
            _itemsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            _itemsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
            // The strings "Move Up" and "Move Down" must match the cases in
            // ItemsGroup_ActionItemClick and the names used by ItemDataGrid_SelectionChanged.
            _itemsGroup.AddItem(new ActionButton("Move Up"));
            _itemsGroup.AddItem(new ActionButton("Move Down"));

            // Start off in a disabled state
            _itemsGroup.DisableItem("Modify");
            _itemsGroup.DisableItem("Delete");
            _itemsGroup.DisableItem("Move Up");
            _itemsGroup.DisableItem("Move Down");

            ActionItemsLayout.Controls.Add(_itemsGroup);
            _itemsGroup.ActionItemClick += ItemsGroup_ActionItemClick;
        }

        /// <summary>
        /// The new row goes to the end of its group. DisplayOrder is one past the highest live
        /// order in that group, or 0 when the group is empty. Rows deleted in this window are
        /// ignored.
        /// </summary>
        private void AddNewOfferItem(OfferDetail.OFFER_ITEMRow newOfferItem)
        {
            // For example, live rows in group 0 with display orders 0 and 1 give the new row order
            // 2. An empty group gives 0 through DefaultIfEmpty.
            newOfferItem.DisplayOrder = offerDetail.OFFER_ITEM
                .Where(x => x.RowState != DataRowState.Deleted && x.GROUP_NO == newOfferItem.GROUP_NO).Select(x => x.DisplayOrder + 1).DefaultIfEmpty(0).Max();

            // OFFER_ITEM_NO is a window-local counter starting at 1. It is the key that links each
            // item to the invoice detail created for it when saving.
            newOfferItem.OFFER_ITEM_NO = _nextOfferItemNo++;

            // Both keys are set before the row joins the table, so the sorted binding view places
            // it correctly straight away.
            offerDetail.OFFER_ITEM.AddOFFER_ITEMRow(newOfferItem);
            // EndEdit closes any edit still open on the row, so the values set by the dialog and
            // the fee rules become its current values.
            newOfferItem.EndEdit();
            // The binding is reset so the grid re-sorts by group and display order after the new
            // row arrives.
            oFFERITEMBindingSource.ResetBindings(false);

            // The first added row makes HasErrors false and so enables Save.
            CheckSaveButton();
        }


        private void accommodationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Money fields are zeroed and text fields set to empty so the dialog and the fee rules
            // start from non-null values. The row stays detached until the dialog returns OK, so
            // cancelling the dialog leaves the table untouched.
            var row = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            row.PRODUCT_TYPE_NO = (int) ProductType.Accommodation;
            row.AMOUNT = row.COMMISSION_AMOUNT = row.DISC_AMOUNT = 0;
            row.TAX_AMOUNT = row.DISC_TAX_AMOUNT = 0;
            row.CREATE_DATE = DateTime.Now;
            row.DESCRIPTION = "";
            row.NOTES = "";
            row.GROUP_NO = GetCurrentGroupNo();
            row.FROM_DATE = _courseFrom;
            // Without a course end date, the item runs one month less a day. For example, a start
            // of 10 March gives an end of 9 April.
            row.TO_DATE = _courseTo ?? _courseFrom.AddMonths(1).AddDays(-1);
            try
            {
                // The dialog edits the detached row directly and can clear RunFeeRulesAfterClosing
                // to keep its own amounts instead of running the product's fee rules.
                var offerItemHomestayForm = new OfferItemHomestay(row, _commissionInfo, _taxInfo, _defaultLocationNo,
                    _defaultFacultyNo, _facultyType) {RunFeeRulesAfterClosing = true};
                if(offerItemHomestayForm.ShowDialog(this) == DialogResult.OK)
                {
                    // Fee rules run before the row is added. This means the amount, tax and
                    // commission are final before it appears in the grid or drives auto-includes.
                    if(offerItemHomestayForm.RunFeeRulesAfterClosing) RunFeeRules(row);

                    AddNewOfferItem(row);
                    // Auto-includes are added after the row is in the table. As a result, the
                    // skip-if-exists and combine-if-exists checks see this new row too.
                    AddAutoIncludes(row);
                }
            }
            catch(NoFeesException)
            {
                // NoFeesException can come from anywhere inside the try block. When it is raised
                // before AddNewOfferItem, the row is never added and only the message is shown.
                ShowNoFeesMessage("Accommodation");
            }
        }

        /// <summary>
        /// Chooses the advice by whether the current user may create fees.
        /// </summary>
        private void ShowNoFeesMessage(String FeeTypeDesc)
        {
            // The fee type name appears in both the message text and the caption, for example "No
            // Insurance Fees".
            MessageBox.Show(this, "Whoops, it looks like there are no " + FeeTypeDesc + " fees set up yet!\n\n" +
                (Globals.HasPermission(Permissions.UtilitiesFeesNew) ? "Go to Utilities>Fees to set one up." : "Please ask your manager to set one up."),
                "No " + FeeTypeDesc + " Fees", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void airportTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Airport transfer rows get a start date but no end date. CreateLineItem prices them
            // as a single unit.
            var airportRow = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            airportRow.PRODUCT_TYPE_NO = (int) ProductType.AirportTransfer;
            airportRow.AMOUNT = airportRow.COMMISSION_AMOUNT = airportRow.DISC_AMOUNT = 0;
            airportRow.TAX_AMOUNT = airportRow.DISC_TAX_AMOUNT = 0;
            airportRow.CREATE_DATE = DateTime.Now;
            airportRow.DESCRIPTION = "";
            airportRow.NOTES = "";
            // The four custom fields are passed unchanged to P_INSERT_AIRPORT_ENROL on save, so
            // they start as empty strings rather than nulls.
            airportRow.CUSTOM_1 = airportRow.CUSTOM_2 = airportRow.CUSTOM_3 = airportRow.CUSTOM_4 = "";
            airportRow.GROUP_NO = GetCurrentGroupNo();
            // FROM_DATE is the date saved with the airport booking in EndEdit.
            airportRow.FROM_DATE = _courseFrom;
            try
            {
                var airportform = new OfferItemAirport(airportRow, _commissionInfo, _taxInfo, _defaultLocationNo,
                    _defaultFacultyNo, _facultyType) {RunFeeRulesAfterClosing = true};
                if(airportform.ShowDialog(this) == DialogResult.OK)
                {
                    if(airportform.RunFeeRulesAfterClosing) RunFeeRules(airportRow);

                    AddNewOfferItem(airportRow);
                    AddAutoIncludes(airportRow);
                }
            }
            catch(NoFeesException)
            {
                ShowNoFeesMessage("Airport Transfer"); ;
            }
        }

        private void accommodationArrangementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Placement rows get no dates here. CreateLineItem treats the whole amount as one
            // unit, and EndEdit saves them with a period of 1.
            var arrangementRow = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            arrangementRow.PRODUCT_TYPE_NO = (int) ProductType.AccomArrangement;
            arrangementRow.AMOUNT = arrangementRow.COMMISSION_AMOUNT = arrangementRow.DISC_AMOUNT = 0;
            arrangementRow.TAX_AMOUNT = arrangementRow.DISC_TAX_AMOUNT = 0;
            arrangementRow.CREATE_DATE = DateTime.Now;
            arrangementRow.DESCRIPTION = "";
            arrangementRow.NOTES = "";
            arrangementRow.GROUP_NO = GetCurrentGroupNo();
            try
            {
                var arrangedform = new OfferItemAccomArr(arrangementRow, _commissionInfo, _taxInfo, _defaultLocationNo,
                    _defaultFacultyNo, _facultyType) {RunFeeRulesAfterClosing = true};
                if(arrangedform.ShowDialog(this) == DialogResult.OK)
                {
                    if(arrangedform.RunFeeRulesAfterClosing) RunFeeRules(arrangementRow);

                    AddNewOfferItem(arrangementRow);
                    AddAutoIncludes(arrangementRow);
                }
            }
            catch(NoFeesException)
            {
                ShowNoFeesMessage("Accommodation Arrangement");
            }
        }

        private void otherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Other rows carry a quantity in PERIOD_LENGTH. It is the one value besides the
            // insurance quantity that EndEdit saves as the period.
            var otherRow = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            otherRow.PRODUCT_TYPE_NO = (int) ProductType.Other;
            otherRow.AMOUNT = otherRow.COMMISSION_AMOUNT = otherRow.DISC_AMOUNT = 0;
            otherRow.TAX_AMOUNT = otherRow.DISC_TAX_AMOUNT = 0;
            otherRow.CREATE_DATE = DateTime.Now;
            otherRow.DESCRIPTION = "";
            otherRow.NOTES = "";
            // A starting quantity of 1 gives CreateLineItem a valid divisor if the fee rules run
            // before the dialog changes the quantity.
            otherRow.PERIOD_LENGTH = 1;
            otherRow.GROUP_NO = GetCurrentGroupNo();
            try
            {
                var otherform = new OfferItemOther(otherRow, _commissionInfo, this._taxInfo, _defaultLocationNo,
                    _defaultFacultyNo, _facultyType) {RunFeeRulesAfterClosing = true};
                if(otherform.ShowDialog(this) == DialogResult.OK)
                {
                    if(otherform.RunFeeRulesAfterClosing) RunFeeRules(otherRow);

                    AddNewOfferItem(otherRow);
                    AddAutoIncludes(otherRow);
                }
            }
            catch(NoFeesException)
            {
                ShowNoFeesMessage("Other"); ;
            }


        }

        private void insuranceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Insurance rows take both dates and a quantity, and the dates are saved with the
            // insurance booking in EndEdit.
            var row = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            row.PRODUCT_TYPE_NO = (int) ProductType.Insurance;
            row.AMOUNT = row.COMMISSION_AMOUNT = row.DISC_AMOUNT = 0;
            row.TAX_AMOUNT = row.DISC_TAX_AMOUNT = 0;
            row.CREATE_DATE = DateTime.Now;
            row.DESCRIPTION = "";
            row.NOTES = "";
            row.PERIOD_LENGTH = 1;
            row.GROUP_NO = GetCurrentGroupNo();
            row.FROM_DATE = _courseFrom;
            // AddMonths clamps to the end of the month. For example, a start of 31 January gives
            // 28 February in a non-leap year, and subtracting a day gives 27 February.
            row.TO_DATE = _courseTo ?? _courseFrom.AddMonths(1).AddDays(-1);
            try
            {
                var insuranceform = new OfferItemInsurance(row, _commissionInfo, _taxInfo, _defaultLocationNo,
                    _defaultFacultyNo, _facultyType) {RunFeeRulesAfterClosing = true};
                if(insuranceform.ShowDialog(this) == DialogResult.OK)
                {
                    if(insuranceform.RunFeeRulesAfterClosing) RunFeeRules(row);
                    AddNewOfferItem(row);
                    AddAutoIncludes(row);
                }
            }
            catch(NoFeesException)
            {
                ShowNoFeesMessage("Insurance");
            }
        }
        #endregion

        /// <summary>
        /// The student's country is read once for every line item built, and a null result is
        /// passed on to the fee rules unchanged.
        /// </summary>
        private int? GetStudentCountryId()
        {
            using(var adapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                return adapter.GetStudentCountryIdByEnrolNo(_enrolNo);
            }
        }

        /// <summary>
        /// The student number passed to FeeRuleExtendedDataProvider so fee rules can look up
        /// student data.
        /// </summary>
        private int GetStudentId()
        {
            using(var adapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                return adapter.GetStudentIdByEnrolNo(_enrolNo).Value;
            }
        }

        /// <summary>
        /// When a product has no fee rules, the row is left exactly as the dialog set it, including
        /// its tax and commission.
        /// </summary>
        private void RunFeeRules(OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            // The row is round-tripped through a LineItem: it is built from the row, the fee rules
            // run on it, and the results are written back with tax and commission recalculated.
            var feeRules = GetFeeRules(offerItemRow.PRODUCT_NO);

            // A null here comes from a database null in GetFeeRules. The row keeps every value the
            // dialog set.
            if(feeRules == null) return;

            var lineItem = CreateLineItem(offerItemRow);

            // The stored rule text is deserialized on every run, so changes to a product's rules
            // apply to the next item priced.
            var collection = Data.FeeRuleCollectionSerializer.Deserialize(feeRules);

            // Fee rules can depend on the agent, the student's country and the student.
            // GetStudentId dereferences the result, so an enrolment without a student throws here.
            collection.RunRules(lineItem, new FeeRuleExtendedDataProvider(GetStudentId()));

            // Writing the result back also recalculates tax and then commission, so callers do not
            // need to call either one separately.
            UpdateRowFromLineItem(offerItemRow, lineItem);
        }

        /// <summary>
        /// PERIOD_LENGTH is copied back from the line item quantity for every non-course type
        /// except accommodation, because accommodation derives its length from its dates.
        /// </summary>
        private void UpdateRowFromLineItem(OfferDetail.OFFER_ITEMRow offerItemRow, LineItem lineItem)
        {
            // Update standard properties

            switch((ProductType) offerItemRow.PRODUCT_TYPE_NO)
            {
                case ProductType.AccomArrangement:
                    // For quantity-based types the rules' quantity becomes the row's
                    // PERIOD_LENGTH. The cast to short assumes the quantity fits that column.
                    offerItemRow.PERIOD_LENGTH = (short) lineItem.Qty;
                    break;
                case ProductType.Insurance:
                    offerItemRow.PERIOD_LENGTH = (short) lineItem.Qty;
                    break;
                case ProductType.Other:
                    offerItemRow.PERIOD_LENGTH = (short) lineItem.Qty;
                    break;

                case ProductType.AirportTransfer:
                    offerItemRow.PERIOD_LENGTH = (short) lineItem.Qty;
                    break;

                case ProductType.Accommodation:
                    // Ignored for Accommodation - From/To dates have already been set, length is calculated from them.
                    break;
                // Course rows carry dates, module count and weeks on a CourseLineItem. A null
                // value from the rules clears the matching column rather than leaving the old
                // value in place.
                case ProductType.Course:
                    var courseLineItem = lineItem as CourseLineItem;

                    // CreateLineItem always builds a CourseLineItem for course rows, so this check
                    // only fails if the fee rules leave a different line item.
                    if(courseLineItem == null) throw new ArgumentException("line item should be a course");
                    if(courseLineItem.CourseStartDate.HasValue)
                        offerItemRow.FROM_DATE = courseLineItem.CourseStartDate.Value;
                    if(!courseLineItem.CourseEndDate.HasValue)
                        offerItemRow.SetTO_DATENull();
                    else offerItemRow.TO_DATE = courseLineItem.CourseEndDate.Value;
                    if(!courseLineItem.CourseModules.HasValue)
                        offerItemRow.SetMODULE_COUNTNull();
                    else offerItemRow.MODULE_COUNT = (short) courseLineItem.CourseModules.Value;
                    if(!courseLineItem.CourseWeeks.HasValue)
                        offerItemRow.SetPERIOD_LENGTHNull();
                    else offerItemRow.PERIOD_LENGTH = (short) courseLineItem.CourseWeeks.Value;

                    break;
                default:
                    // Any product type without a case here stops the recalculation with an
                    // exception before the row's money fields are touched.
                    throw new ArgumentOutOfRangeException();
            }

            // Notes and the create date are replaced with whatever the fee rules left on the line
            // item.
            offerItemRow.NOTES = lineItem.Notes;
            offerItemRow.CREATE_DATE = lineItem.CreateDate;
            // AMOUNT is rebuilt from the fee rule result as unit price times quantity. The tax
            // step below then turns it into a tax-inclusive total.
            offerItemRow.AMOUNT = (lineItem.UnitPrice * lineItem.Qty).CurrencyRound();
            // The discount is per unit from the rules, multiplied by the quantity. For example, 5
            // off per unit with a quantity of 3 gives 15 before rounding.
            offerItemRow.DISC_AMOUNT = lineItem.CalculateDiscount() * lineItem.Qty;

            // This is the inverse of the weekly scaling in CreateLineItem. Continuing that
            // example, 150 a week times 14 days gives 2100, and dividing by 7 brings it back to
            // 300 for the 14 days. Both AMOUNT and DISC_AMOUNT must be divided so their ratio is
            // unchanged.
            if(offerItemRow.PRODUCT_TYPE_NO == (int) ProductType.Accommodation)
            {
                // Fee rules calculate the weekly fee. Need to divide by 7 and pass the daily fee to invoice details.
                // This was chosen because otherwise fee rules would have to allow configuration of fee per day as well as per week for accommodation.
                offerItemRow.AMOUNT /= 7;
                offerItemRow.DISC_AMOUNT /= 7;
            }

            // Rounding happens after the division by 7 for accommodation, so only the final
            // per-item discount is rounded and not the weekly figure.
            offerItemRow.DISC_AMOUNT = offerItemRow.DISC_AMOUNT.CurrencyRound();

            // Tax must be worked out before commission, because the before-tax commission base
            // subtracts TAX_AMOUNT and DISC_TAX_AMOUNT.
            RecalculateTax(offerItemRow);
            RecalculateCommission(offerItemRow);
        }

        /// <summary>
        /// Tax comes from the product's own rates, not the agent's. The agent rates in _taxInfo
        /// only affect the commission.
        /// </summary>
        private void RecalculateTax(OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            var taxRates = GetProductTaxRates(offerItemRow);
            // The calculator is created with the product's rates valid today. An empty list still
            // reaches the calculator.
            var calculator = new TaxCalculator(taxRates);

            // The option decides whether AMOUNT is treated as the base that tax is added to, or as
            // a total that already holds the tax.
            TaxOption? taxOption = GetProductTaxOption(offerItemRow);

            // With no tax option, or a zero amount, both tax fields are cleared. This early return
            // also keeps a zero AMOUNT away from the discount-tax ratio below, which divides by
            // it.
            if(!taxOption.HasValue || offerItemRow.AMOUNT == 0)
            {
                offerItemRow.TAX_AMOUNT = 0;
                offerItemRow.DISC_TAX_AMOUNT = 0;

                return;
            }

            // Exclusive treats AMOUNT as the taxable base and adds tax on top. Inclusive treats
            // AMOUNT as the gross figure and extracts the tax from it. In both cases AMOUNT ends
            // up tax-inclusive.
            if(taxOption == TaxOption.Exclusive) calculator.TaxableAmount = offerItemRow.AMOUNT;
            else if(taxOption == TaxOption.Inclusive) calculator.TotalAmount = offerItemRow.AMOUNT;
            // For example, if the calculator gives tax 10 on an exclusive base of 100, TAX_AMOUNT
            // becomes 10 and AMOUNT becomes 110.
            offerItemRow.TAX_AMOUNT = calculator.TaxAmount;
            // After this line AMOUNT is always the base plus the tax, which is the form the grid
            // formatting and the commission base subtract from.
            offerItemRow.AMOUNT = calculator.TaxableAmount + calculator.TaxAmount;

            // Discount tax is the item's tax scaled by the discounted share of the gross amount.
            // For example, tax 10, discount 22 and amount 110 give 10 * (22 / 110) = 2.
            offerItemRow.DISC_TAX_AMOUNT =
                (offerItemRow.TAX_AMOUNT * (offerItemRow.DISC_AMOUNT / offerItemRow.AMOUNT)).CurrencyRound();
        }

        private static TaxOption? GetProductTaxOption(OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            using(var queries = new OfferDetailTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                var taxOptionRaw = queries.GetProductTaxOption(offerItemRow.PRODUCT_NO);
                // A null raw value means the product has no tax option, which makes RecalculateTax
                // clear both tax fields.
                return taxOptionRaw == null ? (TaxOption?) null : (TaxOption) taxOptionRaw;
            }
        }

        /// <summary>
        /// Only rates valid today are kept, and the configured tax rate table is joined to the
        /// product's assigned rates.
        /// </summary>
        private static List<TaxRateInfo> GetProductTaxRates(OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            List<TaxRateInfo> taxRates;
            // Unlike the agent rates in PopulateAgentCommissionAndTaxInfo, these rates are
            // filtered only by validity dates and not by DELETE_DATE. A product rate with no
            // matching configured rate is dropped by the inner join.
            using(var tableAdapter = new FeeDetailTableAdapters.P_GET_PRODUCT_TAX_RATESTableAdapter().NoTimeout())
                taxRates =
                    tableAdapter.GetData(offerItemRow.PRODUCT_NO)
                    .Join(Globals.Configuration.DataTables.TAX_RATE, taxRate => taxRate.TAX_RATE_NO, rate => rate.TAX_RATE_NO, (taxRate, rate) => new {taxRate, rate})
                    .Where(a => a.rate.VALID_FROM <= DateTime.Today && (a.rate.IsVALID_TONull() || a.rate.VALID_TO >= DateTime.Today))
                    .Select(a => new TaxRateInfo(a.rate))
                    .ToList();
            return taxRates;
        }

        /// <summary>
        /// Returns true only when the user picks a tax option and presses OK. The option is then
        /// saved to the database at once through P_SET_COMMISSION_TAX_OPTION, before the invoice
        /// itself is saved.
        /// </summary>
        private bool DoCommissionAlert(OfferDetail.P_LIST_AGENT_COMMISSION_NEWRow commissionRow)
        {
            var alert = new AgentCommissionTaxOptionDialog(commissionRow);
            if(alert.ShowDialog(this) == DialogResult.OK)
            {
                using(var adapter = new OfferDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    adapter.P_SET_COMMISSION_TAX_OPTION(commissionRow.AGENT_COMMISSION_NO, alert.SelectedTaxOption);
                }
                // Updating the cached row as well means RecalculateCommission's second null check
                // sees the new option in the same call.
                commissionRow.TAX_OPTION = alert.SelectedTaxOption;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Commission is a flat RATE_AMOUNT when no percentage is set, otherwise a percentage of
        /// the discounted amount. It is capped at AMOUNT and rounded. Rows with no agent commission
        /// number keep their existing COMMISSION_AMOUNT and are only capped and rounded.
        /// </summary>
        private void RecalculateCommission(OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            if(!offerItemRow.IsAGENT_COMMISSION_NONull())
            {
                // The row is looked up in the commission table loaded at start-up, so a rate
                // change in the database during the session is not seen here.
                var commissionRow = _commissionInfo.FindByAGENT_COMMISSION_NO(offerItemRow.AGENT_COMMISSION_NO);
                if(commissionRow.IsRATE_PERCENTNull() || commissionRow.RATE_PERCENT == 0)
                {
                    // A flat commission ignores the item amount. For example, a RATE_AMOUNT of 50
                    // gives 50 on any item, subject to the cap further down.
                    offerItemRow.COMMISSION_AMOUNT = commissionRow.RATE_AMOUNT;
                }
                else
                {
                    // The before-tax base removes the net tax after discount. For example, a rate
                    // of 10, amount 110, no discount and tax 10 give 10 * (110 - 10) / 100 = 10.
                    // Without APPLY_BEFORE_TAX the result would be 11.
                    offerItemRow.COMMISSION_AMOUNT = commissionRow.RATE_PERCENT *
                        (commissionRow.APPLY_BEFORE_TAX
                            ? offerItemRow.AMOUNT - offerItemRow.DISC_AMOUNT -
                            (offerItemRow.TAX_AMOUNT - offerItemRow.DISC_TAX_AMOUNT)
                            : offerItemRow.AMOUNT - offerItemRow.DISC_AMOUNT) / 100;
                }

                // Add tax
                if(_taxInfo != null && _taxInfo.Any())
                {
                    // When the agent's commission has no tax option yet, the user is asked to
                    // choose one. The choice is stored in the database and on the cached row, so
                    // later items will not ask again.
                    if(commissionRow.IsTAX_OPTIONNull())
                    {
                        bool continueToCalc = DoCommissionAlert(commissionRow);
                        if(!continueToCalc)
                        {
                            // Declining the dialog detaches the item from the agent commission, so
                            // later recalculations of this row skip commission entirely.
                            offerItemRow.SetAGENT_COMMISSION_NONull();
                        }
                    }
                    // This is checked again because DoCommissionAlert fills TAX_OPTION on OK.
                    // After a decline it stays null, and commission tax is skipped.
                    if(!commissionRow.IsTAX_OPTIONNull())
                    {
                        // The order of _taxInfo matters when flat and percentage rates are mixed.
                        // A commission of 10 with a flat 2 then 10 percent gives 13.2, while 10
                        // percent first then flat 2 gives 13.
                        foreach(var tax in _taxInfo)
                        {
                            // Each rate is added in turn. A flat rate adds its fixed value, and a
                            // percentage compounds on the running commission. For example, a
                            // commission of 10 with one 10 percent rate becomes 11.
                            if(commissionRow.TAX_OPTION == 1) // 1 = Calculate including tax
                            {
                                if(tax.RATE_AMOUNT.HasValue)
                                {
                                    offerItemRow.COMMISSION_AMOUNT += tax.RATE_AMOUNT.Value;
                                }
                                else
                                {
                                    offerItemRow.COMMISSION_AMOUNT += offerItemRow.COMMISSION_AMOUNT * tax.RATE_PERCENT.Value / 100;
                                }
                            }
                        }
                    }
                }
            }

            // Commission can never exceed the item's gross amount, including after tax has been
            // added to it.
            if(offerItemRow.COMMISSION_AMOUNT > offerItemRow.AMOUNT) offerItemRow.COMMISSION_AMOUNT = offerItemRow.AMOUNT;

            // Rounding happens after the cap, so a capped commission is rounded to currency too.
            offerItemRow.COMMISSION_AMOUNT = offerItemRow.COMMISSION_AMOUNT.CurrencyRound();
        }

        /// <summary>
        /// Builds the LineItem that the fee rules work on. Its Qty and UnitPrice multiply back to
        /// AMOUNT, which lets UpdateRowFromLineItem reverse the conversion.
        /// </summary>
        private LineItem CreateLineItem(OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            switch((ProductType) offerItemRow.PRODUCT_TYPE_NO)
            {
                case ProductType.AccomArrangement:
                    // Placements are one unit priced at the whole amount, so the rules see Qty 1
                    // and UnitPrice equal to AMOUNT.
                    return new LineItem
                    {
                        AgentId = _agentNo,
                        CountryId = GetStudentCountryId(),
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = 1,
                        UnitPrice = offerItemRow.AMOUNT
                    };

                // Insurance and Other spread AMOUNT over PERIOD_LENGTH units. Both new-item
                // handlers set PERIOD_LENGTH to 1 before the dialog opens, so a fresh row does not
                // divide by zero.
                case ProductType.Insurance:
                    // For example, an AMOUNT of 120 with PERIOD_LENGTH 3 gives Qty 3 and UnitPrice
                    // 40, and UpdateRowFromLineItem multiplies these back to 120.
                    return new LineItem
                    {
                        AgentId = _agentNo,
                        CountryId = GetStudentCountryId(),
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = offerItemRow.PERIOD_LENGTH,
                        UnitPrice = offerItemRow.AMOUNT / offerItemRow.PERIOD_LENGTH
                    };

                case ProductType.Other:
                    return new LineItem
                    {
                        AgentId = _agentNo,
                        CountryId = GetStudentCountryId(),
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = offerItemRow.PERIOD_LENGTH,
                        UnitPrice = offerItemRow.AMOUNT / offerItemRow.PERIOD_LENGTH
                    };

                case ProductType.AirportTransfer:
                    // Airport transfers, like placements, are priced as one unit whatever quantity
                    // the dialog shows.
                    return new LineItem
                    {
                        AgentId = _agentNo,
                        CountryId = GetStudentCountryId(),
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = 1,
                        UnitPrice = offerItemRow.AMOUNT
                    };

                case ProductType.Accommodation:
                    // Accommodation is priced per day, so the quantity is the number of nights
                    // between the dates and the unit price is scaled up to a weekly fee for the
                    // fee rules. For example, an amount of 300 over 14 days gives Qty 14 and
                    // UnitPrice 300 / 14 * 7 = 150 a week. Equal dates count as one day, since a
                    // line item's Qty is at least 1.
                    var qty = Math.Max(1, (offerItemRow.TO_DATE.Date - offerItemRow.FROM_DATE.Date).Days);
                    return new LineItem
                    {
                        AgentId = _agentNo,
                        CountryId = GetStudentCountryId(),
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = qty,
                        UnitPrice = offerItemRow.AMOUNT / qty * 7
                    };

                case ProductType.Course:
                    // Course line items carry the date part of FROM_DATE and TO_DATE along with
                    // module and week counts. Database nulls become null values, which
                    // UpdateRowFromLineItem turns back into nulls.
                    var courseLineItem = new CourseLineItem
                    {
                        AgentId = _agentNo,
                        CountryId = GetStudentCountryId(),
                        CreateDate = offerItemRow.CREATE_DATE,
                        Notes = offerItemRow.NOTES,
                        Qty = 1,
                        UnitPrice = offerItemRow.AMOUNT,
                        CourseStartDate = offerItemRow.FROM_DATE.Date,
                        CourseEndDate = offerItemRow.IsTO_DATENull() ? (DateTime?) null : offerItemRow.TO_DATE.Date,
                        CourseModules = offerItemRow.IsMODULE_COUNTNull()? (int?)null : offerItemRow.MODULE_COUNT,
                        CourseWeeks = offerItemRow.IsPERIOD_LENGTHNull() ? (int?)null : offerItemRow.PERIOD_LENGTH
                    };

                    return courseLineItem;

                default:
                    // Product types with no case here throw, which also stops RunFeeRules before
                    // any value is written back.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// A database null means the product has no fee rules, and null tells RunFeeRules to skip
        /// them.
        /// </summary>
        private string GetFeeRules(int productId)
        {
            using(var adapter = new OfferDetailTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                // The value comes back as an object. DBNull means no rules, and anything else is
                // cast to the serialized rule string.
                var val = adapter.GetFeeRulesForProduct(productId);

                if(val is DBNull) return null;

                return (string) val;
            }
        }

        /// <summary>
        /// The linked products depend on the new item's product, quantity and dates. The course
        /// weeks and modules are passed only when the item is a course, and a null period length
        /// counts as 1.
        /// </summary>
        private void AddAutoIncludes(OfferDetail.OFFER_ITEMRow newOfferItemRow)
        {
            var selectedProduct = (ProductType) newOfferItemRow.PRODUCT_TYPE_NO;

            // The query receives the triggering item's product, quantity, dates and, for courses
            // only, weeks and modules. The linked products and their prices depend on all of
            // these.
            using(var adapter = new OfferDetailTableAdapters.GetProductAutoIncludesTableAdapter().NoTimeout())
            using(var rows = adapter.GetData(
                newOfferItemRow.PRODUCT_NO,
                newOfferItemRow.IsPERIOD_LENGTHNull() ? 1 : newOfferItemRow.PERIOD_LENGTH,
                newOfferItemRow.IsFROM_DATENull() ? null : (DateTime?) newOfferItemRow.FROM_DATE,
                newOfferItemRow.IsTO_DATENull() ? null : (DateTime?) newOfferItemRow.TO_DATE,
                selectedProduct == ProductType.Course && !newOfferItemRow.IsPERIOD_LENGTHNull() ? (int?) newOfferItemRow.PERIOD_LENGTH : null,
                selectedProduct == ProductType.Course && !newOfferItemRow.IsMODULE_COUNTNull() ? (int?) newOfferItemRow.MODULE_COUNT : null)
            )
            {
                // Auto-include rows with no quantity are skipped.
                foreach(var autoInclude in rows.Where(x => !x.IsQtyNull()))
                {
                    bool createNew;
                    // DuplicateResolution decides what happens when the linked product is already
                    // on the invoice: add another row, add nothing, or merge into the existing
                    // row.
                    switch((StarsDBEnums.ProductAutoIncludeDuplicateResolution) autoInclude.DuplicateResolution)
                    {
                        case StarsDBEnums.ProductAutoIncludeDuplicateResolution.AddAnyway:
                            // AddAnyway always adds a separate row, even when the product is
                            // already on the invoice.
                            createNew = true;
                            break;
                        // When the product is already on the invoice, skip-if-exists adds nothing.
                        case StarsDBEnums.ProductAutoIncludeDuplicateResolution.DoNotAdd:
                            var existingOfferItemForm = GetFirstOfferItemForProduct(autoInclude.PRODUCT_NO);
                            createNew = existingOfferItemForm == null;
                            break;
                        case StarsDBEnums.ProductAutoIncludeDuplicateResolution.CombineQty:

                            // Combining merges into the row returned by
                            // GetFirstOfferItemForProduct, which can be the triggering item itself
                            // if it has the same product.
                            var existingOfferItemRow = GetFirstOfferItemForProduct(autoInclude.PRODUCT_NO);
                            if(existingOfferItemRow == null)
                            {
                                createNew = true;
                            }
                            else
                            {
                                createNew = false;
                                var productType = (ProductType) existingOfferItemRow.PRODUCT_TYPE_NO;
                                // Only products whose PERIOD_LENGTH is a plain count can be
                                // merged. Dated or per-course products would need their dates or
                                // durations combined, so they throw.
                                if(productType == ProductType.AccomArrangement || productType == ProductType.Accommodation || productType == ProductType.AirportTransfer || productType == ProductType.Course)
                                    throw new InvalidOperationException($"Unable to combine quantities for product of type {productType}");

                                // Merging adds the linked quantity and reprices the whole line at
                                // the auto-include's unit price. For example, taxable 90 and tax
                                // 10 for Qty 2 give 50 a unit; an existing length of 3 becomes 5,
                                // so the amount is 250 and the tax is 25. Discount and commission
                                // are cleared before the fee rules recompute them.
                                existingOfferItemRow.PERIOD_LENGTH += (short) autoInclude.Qty;
                                // When the product has fee rules, the RunFeeRules call below
                                // recomputes tax, discount and commission from AMOUNT. Without
                                // rules, the scaled AMOUNT and TAX_AMOUNT set here stay as they
                                // are.
                                existingOfferItemRow.COMMISSION_AMOUNT = 0;
                                existingOfferItemRow.DISC_AMOUNT = 0;
                                existingOfferItemRow.DISC_TAX_AMOUNT = 0;
                                existingOfferItemRow.AMOUNT = (autoInclude.TAXABLE_AMOUNT + autoInclude.TAX_AMOUNT) / autoInclude.Qty * existingOfferItemRow.PERIOD_LENGTH;
                                existingOfferItemRow.TAX_AMOUNT = autoInclude.TAX_AMOUNT / autoInclude.Qty * existingOfferItemRow.PERIOD_LENGTH;
                                // Dates are set before the description, because
                                // UpdateDescriptionFromAutoInclude reads the row's dates and
                                // lengths.
                                SetDatesAndDurationFromAutoInclude(autoInclude, existingOfferItemRow);
                                UpdateDescriptionFromAutoInclude(autoInclude, existingOfferItemRow);
                                RunFeeRules(existingOfferItemRow);
                            }
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    // New rows join the triggering item's group and are priced before
                    // AddNewOfferItem adds them. AddAutoIncludes is not called for them, so
                    // auto-includes of an auto-include are not followed.
                    if(createNew)
                    {
                        var newRow = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
                        newRow.PRODUCT_NO = autoInclude.PRODUCT_NO;
                        // The product type comes from the auto-include, so the date and
                        // description helpers below switch on that type, not on the triggering
                        // item's type.
                        newRow.PRODUCT_TYPE_NO = autoInclude.TYPE_NO;
                        newRow.COMMISSION_AMOUNT = 0;
                        newRow.DISC_AMOUNT = 0;
                        newRow.DISC_TAX_AMOUNT = 0;
                        // CREATE_DATELocal is set here, not CREATE_DATE as in the menu handlers.
                        newRow.CREATE_DATELocal = DateTime.Now;
                        newRow.NOTES = "";
                        newRow.GROUP_NO = newOfferItemRow.GROUP_NO;
                        // The gross starting amount is the auto-include's taxable amount plus its
                        // tax, matching the tax-inclusive form of AMOUNT used everywhere else.
                        newRow.AMOUNT = autoInclude.TAXABLE_AMOUNT + autoInclude.TAX_AMOUNT;
                        newRow.TAX_AMOUNT = autoInclude.TAX_AMOUNT;
                        // The auto-include supplies its own gross, tax and quantity. The fee rules
                        // may then replace them.
                        newRow.PERIOD_LENGTH = (short) autoInclude.Qty;

                        // Nothing here sets AGENT_COMMISSION_NO, so RecalculateCommission only
                        // caps and rounds the zero commission set above.
                        SetDatesAndDurationFromAutoInclude(autoInclude, newRow);
                        UpdateDescriptionFromAutoInclude(autoInclude, newRow);
                        RunFeeRules(newRow);
                        AddNewOfferItem(newRow);
                    }
                }
            }
        }

        /// <summary>
        /// Only insurance, accommodation and courses take dates from the auto-include. Language
        /// courses always take an end date, while module courses may have none.
        /// </summary>
        private static void SetDatesAndDurationFromAutoInclude(OfferDetail.GetProductAutoIncludesRow autoInclude, OfferDetail.OFFER_ITEMRow newRow)
        {
            // Dates come from the auto-include query row, not from the triggering item. Types with
            // an empty case keep whatever the row already holds.
            switch((ProductType) autoInclude.TYPE_NO)
            {
                case ProductType.AccomArrangement:
                    break;
                case ProductType.Insurance:
                    newRow.FROM_DATE = autoInclude.FromDate;
                    newRow.TO_DATE = autoInclude.ToDate;
                    break;
                case ProductType.Other:
                    break;

                case ProductType.AirportTransfer:
                    break;

                case ProductType.Accommodation:
                    newRow.FROM_DATE = autoInclude.FromDate;
                    newRow.TO_DATE = autoInclude.ToDate;
                    break;
                case ProductType.Course:
                    var facultyTypeNo = (FacultyType) autoInclude.CRT_TYPE;
                    switch(facultyTypeNo)
                    {
                        case FacultyType.Language:
                            newRow.FROM_DATE = autoInclude.FromDate;
                            newRow.TO_DATE = autoInclude.ToDate;
                            // Language courses take their week count into PERIOD_LENGTH, which the
                            // grid shows as weeks and AddAutoIncludes passes on as course weeks.
                            newRow.PERIOD_LENGTH = (short) autoInclude.CourseWeeks;
                            break;
                        case FacultyType.ModuleLessons:
                            newRow.FROM_DATE = autoInclude.FromDate;
                            if (autoInclude.IsToDateNull()) newRow.SetTO_DATENull();
                            else
                                newRow.TO_DATE = autoInclude.ToDate;
                            newRow.PERIOD_LENGTH = (short) autoInclude.CourseWeeks;
                            // Module courses also set MODULE_COUNT, which the module description
                            // and later course auto-includes read.
                            newRow.MODULE_COUNT = (short) autoInclude.CourseModules;
                            break;
                        default:
                            // Course types other than Language and ModuleLessons stop the
                            // auto-include with an exception.
                            throw new InvalidOperationException("Unsupported faculty type");
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Must run after SetDatesAndDurationFromAutoInclude, because several descriptions read the
        /// dates and lengths it sets on the row.
        /// </summary>
        private static void UpdateDescriptionFromAutoInclude(OfferDetail.GetProductAutoIncludesRow autoInclude, OfferDetail.OFFER_ITEMRow newRow)
        {
            switch((ProductType) autoInclude.TYPE_NO)
            {
                case ProductType.AccomArrangement:
                    newRow.DESCRIPTION = ItemDescriptionFormatter.FormatAccomArrDescription(autoInclude.CODE, autoInclude.DISPLAY_NAME);
                    break;
                case ProductType.Insurance:
                    // The insurance and other descriptions take the quantity from the auto-include
                    // query row.
                    newRow.DESCRIPTION = ItemDescriptionFormatter.FormatInsuranceDescription(autoInclude.CODE, autoInclude.DISPLAY_NAME, newRow.FROM_DATE, newRow.TO_DATE, autoInclude.Qty);
                    break;
                case ProductType.Other:
                    newRow.DESCRIPTION = ItemDescriptionFormatter.FormatOtherDescription(autoInclude.CODE, autoInclude.DISPLAY_NAME, autoInclude.Qty);
                    break;

                case ProductType.AirportTransfer:
                    newRow.DESCRIPTION = ItemDescriptionFormatter.FormatAirportDescription(autoInclude.CODE, autoInclude.DISPLAY_NAME);
                    break;

                case ProductType.Accommodation:
                    // The accommodation description splits the stay into whole weeks and leftover
                    // days. For example, 17 days gives 2 weeks and 3 days.
                    var timeSpan = newRow.TO_DATE - newRow.FROM_DATE;
                    newRow.DESCRIPTION = ItemDescriptionFormatter.FormatAccommodationDescription(autoInclude.CODE, autoInclude.DISPLAY_NAME, newRow.FROM_DATE, newRow.TO_DATE, timeSpan.Days / 7, timeSpan.Days % 7);
                    break;
                case ProductType.Course:
                    var facultyTypeNo = (FacultyType) autoInclude.CRT_TYPE;
                    switch(facultyTypeNo)
                    {
                        case FacultyType.Language:
                            // The Language description uses PERIOD_LENGTH with the unit text
                            // "Weeks" and includes the auto-include's CRICOS_CODE.
                            newRow.DESCRIPTION = ItemDescriptionFormatter.FormatCourseDescription(autoInclude.CODE, autoInclude.DISPLAY_NAME, newRow.FROM_DATE, newRow.TO_DATE, newRow.PERIOD_LENGTH, "Weeks", autoInclude.CRICOS_CODE);
                            break;
                        case FacultyType.ModuleLessons:
                            // A module course with no end date passes null, matching
                            // SetDatesAndDurationFromAutoInclude, which may leave TO_DATE null.
                            newRow.DESCRIPTION = ItemDescriptionFormatter.FormatModuleCourseDescription(autoInclude.CODE, autoInclude.DISPLAY_NAME,
                                newRow.FROM_DATE, newRow.IsTO_DATENull()? (DateTime?) null : newRow.TO_DATE ,
                                newRow.MODULE_COUNT, newRow.PERIOD_LENGTH, autoInclude.CRICOS_CODE);
                            break;
                        default:
                            throw new InvalidOperationException("Unsupported faculty type");
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The lowest group wins when several live rows share the product. Combining always merges
        /// into that row.
        /// </summary>
        private OfferDetail.OFFER_ITEMRow GetFirstOfferItemForProduct(int productNo)
        {
            // Deleted rows are excluded, so a product removed earlier in this window no longer
            // blocks DoNotAdd or attracts CombineQty.
            return offerDetail.OFFER_ITEM
                .Where(x => x.RowState != DataRowState.Deleted && x.PRODUCT_NO == productNo)
                .OrderBy(x => x.GROUP_NO)
                .FirstOrDefault();
        }

        /// <summary>
        /// A row first swaps display order with the next row in its group. Only non-course rows can
        /// then cross into the following group.
        /// </summary>
        private void MoveDown(OfferDetail.OFFER_ITEMRow selectedRow)
        {
            // Try to find another item in that group after this one
            var otherRow = offerDetail.OFFER_ITEM
                .Where(x => x.RowState != DataRowState.Deleted && x.GROUP_NO == selectedRow.GROUP_NO && x.DisplayOrder > selectedRow.DisplayOrder)
                .OrderBy(x => x.DisplayOrder)
                .FirstOrDefault();

            if(otherRow != null)
            {
                // Display orders can have gaps after deletions, so "next" means the next higher
                // order, not order plus one. For example, orders 2 and 5 simply swap.
                var displayOrder = otherRow.DisplayOrder;
                otherRow.DisplayOrder = selectedRow.DisplayOrder;
                selectedRow.DisplayOrder = displayOrder;
                return;
            }
            
            // If it's a course, we can't move it out of its own group. Bail out.
            if(selectedRow.PRODUCT_TYPE_NO == (int) ProductType.Course) return;

            // Is there another group after this one?
            var otherRowInOtherGroup = offerDetail.OFFER_ITEM
                .Where(x => x.RowState != DataRowState.Deleted && x.GROUP_NO > selectedRow.GROUP_NO)
                .OrderBy(x => x.GROUP_NO)
                .ThenBy(x => x.DisplayOrder)
                .FirstOrDefault();

            if (otherRowInOtherGroup != null)
            {
                // We can move in there
                selectedRow.DisplayOrder = otherRowInOtherGroup.DisplayOrder - 1;
                selectedRow.GROUP_NO = otherRowInOtherGroup.GROUP_NO;
            }
        }

        /// <summary>
        /// Mirrors MoveDown. A row swaps with the previous row in its group, and only non-course
        /// rows can then move into the preceding group.
        /// </summary>
        private void MoveUp(OfferDetail.OFFER_ITEMRow selectedRow)
        {
            // Try to find another item in that group before this one
            var otherRow = offerDetail.OFFER_ITEM
                .Where(x => x.RowState != DataRowState.Deleted && x.GROUP_NO == selectedRow.GROUP_NO && x.DisplayOrder < selectedRow.DisplayOrder)
                .OrderByDescending(x => x.DisplayOrder)
                .FirstOrDefault();

            if(otherRow != null)
            {
                var displayOrder = otherRow.DisplayOrder;
                otherRow.DisplayOrder = selectedRow.DisplayOrder;
                selectedRow.DisplayOrder = displayOrder;
                return;
            }

            // If it's a course, we can't move it out of its own group. Bail out.
            if(selectedRow.PRODUCT_TYPE_NO == (int) ProductType.Course) return;

            // Is there another group before this one?
            var otherRowInOtherGroup = offerDetail.OFFER_ITEM
                .Where(x => x.RowState != DataRowState.Deleted && x.GROUP_NO < selectedRow.GROUP_NO)
                .OrderByDescending(x => x.GROUP_NO)
                .ThenByDescending(x => x.DisplayOrder)
                .FirstOrDefault();

            if (otherRowInOtherGroup != null)
            {
                // We can move in there
                selectedRow.DisplayOrder = otherRowInOtherGroup.DisplayOrder + 1;
                selectedRow.GROUP_NO = otherRowInOtherGroup.GROUP_NO;
            }
        }

        #region ActionItem Events

        private void ItemsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // The action applies to the first selected row only. With nothing selected, the click
            // is ignored.
            if(ItemDataGrid.SelectedRows.Count == 0) return;

            // Don't try to modify or delete group rows.
            if(ItemDataGrid.SelectedRows[0].DataBoundItem is IGroupRow) return;

            // Grid rows are DataRowView objects over the OFFER_ITEM table, so the typed row is
            // taken from the view.
            var selectedRow = (OfferDetail.OFFER_ITEMRow) ((DataRowView) ItemDataGrid.SelectedRows[0].DataBoundItem).Row;

            switch(e.ItemName)
            {
                case "Modify":
                    ModifyItem(selectedRow);
                    break;
                case "Delete":
                    DeleteItem(selectedRow);
                    break;
                case "Move Up":
                    MoveUp(selectedRow);
                    break;
                case "Move Down":
                    MoveDown(selectedRow);
                    break;
            }

            // Resetting after every action makes the sorted grid pick up changed display orders
            // and group numbers straight away.
            oFFERITEMBindingSource.ResetBindings(false);
        }

        private void DeleteItem(OfferDetail.OFFER_ITEMRow selectedRow)
        {
            // Every row in this window was added since the last AcceptChanges, and Delete on such
            // a row detaches it. The item count therefore drops at once, which CheckSaveButton
            // relies on.
            selectedRow.Delete();

            CheckSaveButton();
        }

        /// <summary>
        /// Opens the dialog that matches the row's product type, then keeps or rolls back its
        /// edits. A Course row matches no case, so no dialog opens.
        /// </summary>
        private void ModifyItem(OfferDetail.OFFER_ITEMRow offerItem)
        {
            // BeginEdit lets a cancelled dialog restore every value it changed through CancelEdit.
            offerItem.BeginEdit();
            switch((ProductType) offerItem.PRODUCT_TYPE_NO)
            {
                case ProductType.Insurance:
                    var insuranceform = new OfferItemInsurance(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo,
                        _defaultFacultyNo, FacultyType.Language, FacultyType.ModuleLessons);
                    // Only Cancel rolls back. Any other dialog result is treated as accepted and
                    // may re-run the fee rules.
                    if(insuranceform.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        // Fee rules run while the edit is still open, so their changes are
                        // committed by the EndEdit that follows.
                        if(insuranceform.RunFeeRulesAfterClosing) RunFeeRules(offerItem);
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;

                case ProductType.AccomArrangement:
                    var arrangedform = new OfferItemAccomArr(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo,
                        _defaultFacultyNo, FacultyType.Language, FacultyType.ModuleLessons);
                    if(arrangedform.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        if(arrangedform.RunFeeRulesAfterClosing) RunFeeRules(offerItem);
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;
                case ProductType.Other:
                    var otherform = new OfferItemOther(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo,
                        _defaultFacultyNo, FacultyType.Language, FacultyType.ModuleLessons);
                    if(otherform.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        if(otherform.RunFeeRulesAfterClosing) RunFeeRules(offerItem);
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;

                case ProductType.AirportTransfer:
                    var airportform = new OfferItemAirport(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo,
                        _defaultFacultyNo, FacultyType.Language, FacultyType.ModuleLessons);
                    if(airportform.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        if(airportform.RunFeeRulesAfterClosing) RunFeeRules(offerItem);
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;

                case ProductType.Accommodation:
                    var homestayform = new OfferItemHomestay(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo,
                        _defaultFacultyNo, FacultyType.Language, FacultyType.ModuleLessons);
                    if(homestayform.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        if(homestayform.RunFeeRulesAfterClosing) RunFeeRules(offerItem);
                        offerItem.EndEdit();
                        oFFERITEMBindingSource.ResetBindings(false);
                    }
                    break;
            }
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch(e.ItemName)
            {
                case "Save":
                    // Save and Cancel both go through EndEdit, which always closes the window
                    // afterwards.
                    EndEdit(true);
                    break;
                case "Cancel":
                    EndEdit(false);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Called after the constructor, each addition and each deletion, so Save tracks whether
        /// any item exists.
        /// </summary>
        private void CheckSaveButton()
        {
            if(HasErrors())
                _actionsGroup.DisableItem("Save");
            else _actionsGroup.EnableItem("Save");
        }

        /// <summary>
        /// The only error this window checks is an empty item list. Save stays disabled until at
        /// least one item exists.
        /// </summary>
        private bool HasErrors()
        {
            // Count includes every row the table holds. Rows deleted in this window are detached
            // by Delete and no longer counted.
            return offerDetail.OFFER_ITEM.Count == 0;
        }

        /// <summary>
        /// Saving writes the header, the detail lines, then airport, insurance and homestay
        /// bookings, in that order. Either branch closes the window, which runs OnClosing.
        /// </summary>
        private void EndEdit(bool saveChanges)
        {
            if(saveChanges)
            {
                // The current user's number is sent as the creating user on the header, every
                // detail line and every booking.
                var agentUserNo = Globals.CurrentUser.UserNo;

                using(var adapter = new LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    var offerItemNoToInvoiceDetailNo = new Dictionary<int, int>();

                    // The invoice header is created first because every detail line needs its
                    // number.
                    var invoiceNo = adapter.P_INSERT_INVOICE_ENROL(_enrolNo, agentUserNo,
                        DateTime.Today);

                    // Detail lines are inserted in DisplayOrder order. GROUP_NO does not take part
                    // in the ordering.
                    foreach(var offerItem in
                        offerDetail.OFFER_ITEM.OrderBy(x => x.DisplayOrder))
                    {
                        // Only insurance and Other save their quantity. Every other type is saved
                        // with a period of 1, because its amount already covers the whole item.
                        var periodLength = (ProductType) offerItem.PRODUCT_TYPE_NO == ProductType.Insurance
                                               || (ProductType) offerItem.PRODUCT_TYPE_NO == ProductType.Other
                            ? offerItem.PERIOD_LENGTH
                            : (short) 1;

                        // The call returns the number of the new invoice detail line, which is
                        // recorded against the item's OFFER_ITEM_NO.
                        var createdInvoiceDetailNo = adapter.P_INSERT_IND_PRODUCT_WITH_DISC(
                            invoiceNo,
                            offerItem.AMOUNT,
                            offerItem.PRODUCT_NO,
                            offerItem.TAX_AMOUNT,
                            periodLength,
                            offerItem.COMMISSION_AMOUNT,
                            offerItem.DISC_AMOUNT,
                            Globals.CurrentUser.UserNo,
                            offerItem.DISC_TAX_AMOUNT,
                            DateTime.Today);

                        // This map lets the insurance records below point at the invoice detail
                        // line created for the same offer item.
                        offerItemNoToInvoiceDetailNo.Add(offerItem.OFFER_ITEM_NO, createdInvoiceDetailNo);
                    }

                    // Save airport transfer details
                    foreach(var row in
                        offerDetail.OFFER_ITEM.Where(
                            item => item.PRODUCT_TYPE_NO == (int) ProductType.AirportTransfer))
                    {
                        // Airport transfer bookings are saved without an invoice detail link.
                        adapter.P_INSERT_AIRPORT_ENROL(
                            _enrolNo,
                            row.FROM_DATE,
                            row.PRODUCT_NO,
                            agentUserNo,
                            row.NOTES,
                            row.CUSTOM_1,
                            row.CUSTOM_2,
                            row.CUSTOM_3,
                            row.CUSTOM_4);
                    }

                    // Save insurance
                    foreach(var row in
                        offerDetail.OFFER_ITEM.Where(
                            item => item.PRODUCT_TYPE_NO == (int) ProductType.Insurance))
                    {
                        // Every insurance row received an OFFER_ITEM_NO in AddNewOfferItem and a
                        // detail line in the loop above, so the dictionary lookup finds its detail
                        // number.
                        adapter.P_INSERT_INSURANCE_ENROL(
                            _enrolNo,
                            row.FROM_DATE,
                            row.TO_DATE,
                            row.PRODUCT_NO,
                            agentUserNo,
                            offerItemNoToInvoiceDetailNo[row.OFFER_ITEM_NO],
                            row.NOTES,
                            row.DESCRIPTION);
                    }

                    // Save homestay
                    foreach(var item in
                        offerDetail.OFFER_ITEM.Where(item => item.PRODUCT_TYPE_NO == (int) ProductType.Accommodation))
                    {
                        // CUSTOM_3 holds the requested bed number as text and is parsed to an int.
                        try
                        {
                            // A CUSTOM_3 that is not a valid integer makes int.Parse throw
                            // FormatException, which this catch does not handle.
                            adapter.P_INSERT_HOMESTAY_ENROL(
                                item.IsPROVIDER_CUSTOMER_NONull() ? (int?) null : item.PROVIDER_CUSTOMER_NO,
                                item.IsCUSTOM_3Null() ? (int?) null : int.Parse(item.CUSTOM_3),
                                item.FROM_DATE,
                                item.TO_DATE,
                                _enrolNo,
                                agentUserNo,
                                item.NOTES,
                                item.IsPRODUCT_NONull() ? (int?) null : item.PRODUCT_NO);
                        }
                        catch(SqlException ex)
                        {
                            // Only database errors that map to a user exception are handled.
                            // Anything else aborts the save.
                            var udEx = StarsDB.UserException.FromSqlException(ex);
                            if(udEx == null) throw;

                            // The message shown comes from the user exception built from the SQL
                            // error.
                            MessageBox.Show(this, udEx.Message, "Bed Taken! 🛌", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);

                            // The booking is retried once without the bed, so the stay is still
                            // recorded. A second failure propagates.
                            item.SetCUSTOM_3Null();

                            adapter.P_INSERT_HOMESTAY_ENROL(
                                item.IsPROVIDER_CUSTOMER_NONull() ? (int?) null : item.PROVIDER_CUSTOMER_NO,
                                item.IsCUSTOM_3Null() ? (int?) null : int.Parse(item.CUSTOM_3),
                                item.FROM_DATE,
                                item.TO_DATE,
                                _enrolNo,
                                agentUserNo,
                                item.NOTES,
                                item.IsPRODUCT_NONull() ? (int?) null : item.PRODUCT_NO);
                        }
                    }

                    // Accepting changes before Close means the closing handler sees no pending
                    // changes, so it does not prompt again.
                    offerDetail.AcceptChanges();
                    // DialogResult is set before Close, so the caller sees OK once the window has
                    // closed.
                    DialogResult = DialogResult.OK;
                    // Subscribers are notified while the window is still open, after the data set
                    // has been accepted.
                    OnChangesSaved();
                }

            }
            else
            {
                // Cancelling discards every added, changed and deleted row in this window.
                RollbackDataSet();

                // After RejectChanges the item table is empty, so OnClosing skips every prompt and
                // the window closes as cancelled.
                DialogResult = DialogResult.Cancel;
            }

            // Closing here runs OnClosing. After a save it finds no pending changes, and after a
            // cancel it finds no rows.
            Close();
        }

        private void RollbackDataSet()
        {
            // RejectChanges removes every row added since the last AcceptChanges, which is every
            // item created in this window.
            offerDetail.RejectChanges();
        }

        /// <summary>
        /// Closing with unsaved items asks whether to save, discard or stay. Choosing to save calls
        /// EndEdit, which closes the window again.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // An empty item table closes with no prompt at all.
            if(offerDetail.OFFER_ITEM.Count > 0)
            {
                // Visible, enabled child controls are validated before HasErrors is checked.
                this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);

                if(HasErrors())
                {
                    var result = MessageBox.Show(this, "Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?",
                        "Houston, We Have Problems! 🚀", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    // Yes discards everything and closes as cancelled, while No keeps the window
                    // open.
                    switch(result)
                    {
                        case DialogResult.Yes:
                            RollbackDataSet();
                            DialogResult = DialogResult.Cancel;
                            break;

                        case DialogResult.No:
                            e.Cancel = true;
                            return;
                    }
                }
                else
                {
                    // After a save, AcceptChanges has cleared the pending changes, so this prompt
                    // is skipped.
                    if(offerDetail.HasChanges())
                    {
                        var result = MessageBox.Show(this, "Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?", "Unsaved Goodies! 🎁",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                        switch(result)
                        {
                            case DialogResult.Yes:
                                EndEdit(true);
                                break;

                            case DialogResult.No:
                                RollbackDataSet();
                                DialogResult = DialogResult.Cancel;
                                break;

                            case DialogResult.Cancel:
                                e.Cancel = true; // Don't close
                                return;
                        }
                    }
                }
            }

            // The base call runs only when closing has not been cancelled above.
            base.OnClosing(e);
        }

        /// <summary>
        /// Three columns have no data property and show values worked out here. For example, AMOUNT
        /// 110, tax 10, discount 22 and discount tax 2 show Amount 100, Subtotal 80 and Total 88.
        /// </summary>
        private void ItemDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Format the amounts from being GST inclusive / exclusive to showing the amounts
            if(ItemDataGrid.Rows[e.RowIndex].DataBoundItem is IGroupRow) return;
            var offerItem =
                (OfferDetail.OFFER_ITEMRow) ((DataRowView) ItemDataGrid.Rows[e.RowIndex].DataBoundItem).Row;
            switch(ItemDataGrid.Columns[e.ColumnIndex].Name)
            {
                case nameof(aMOUNTDataGridViewTextBoxColumn):
                    // AMOUNT is stored tax-inclusive, so the Amount column shows it without the
                    // tax. The Subtotal column also removes the discount net of its tax.
                    e.Value = (offerItem.AMOUNT - offerItem.TAX_AMOUNT).ToString("c");
                    e.FormattingApplied = true;
                    break;

                case nameof(sUBAMOUNTDataGridViewTextBoxColumn):
                    // The subtotal is the net amount less the net discount: 110 - 10 - (22 - 2) =
                    // 80 in the example above.
                    e.Value = (offerItem.AMOUNT - offerItem.TAX_AMOUNT -
                               (offerItem.DISC_AMOUNT - offerItem.DISC_TAX_AMOUNT)).ToString("c");
                    e.FormattingApplied = true;
                    break;

                case nameof(tOTALAMOUNTDataGridViewTextBoxColumn):
                    // The Total column is the gross amount less the gross discount.
                    e.Value = (offerItem.AMOUNT - offerItem.DISC_AMOUNT).ToString("c");
                    e.FormattingApplied = true;
                    break;

                case nameof(pERIOD_LENGTHDataGridViewTextBoxColumn):

                    switch ((ProductType) offerItem.PRODUCT_TYPE_NO)
                    {
                        case ProductType.Course:
                            // Course rows show their length in weeks, with the count taken from
                            // PERIOD_LENGTH.
                            e.Value = offerItem.PERIOD_LENGTH.ToString() + Util.SmartPlural(offerItem.PERIOD_LENGTH, " week");
                            e.FormattingApplied = true;
                            break;
                        case ProductType.Insurance:
                        case ProductType.Other:
                            // Insurance and Other show the plain count in the current culture, the
                            // same value EndEdit saves as their period.
                            e.Value = offerItem.PERIOD_LENGTH.ToString(CultureInfo.CurrentCulture);
                            e.FormattingApplied = true;
                            break;

                        // Accommodation duration is shown from its dates, for example "2 weeks, 3
                        // days". A zero-day stay shows an empty cell.
                        case ProductType.Accommodation:
                            var timeSpan = offerItem.TO_DATE - offerItem.FROM_DATE;
                            var weeks = timeSpan.Days / 7;
                            var days = timeSpan.Days % 7;
                            e.Value = "";
                            if (weeks > 0) 
                            {
                                e.Value = weeks.ToString() + Util.SmartPlural(weeks, " week");
                                if (days > 0) e.Value += ", ";
                            }

                            if (days > 0) e.Value += days.ToString() + Util.SmartPlural(days, " day");
                            e.FormattingApplied = true;

                            break;

                        case ProductType.AccomArrangement:
                        case ProductType.AirportTransfer:
                            // Placements and airport transfers show a blank cell, since they are
                            // priced and saved as a single unit.
                            e.Value = "";
                            e.FormattingApplied = true;
                            break;
                    }
                    break;
            }
        }

        private void ItemDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Modify and Delete need exactly one selected row. Move Up and Move Down are not
            // disabled again here once they have been enabled.
            if(ItemDataGrid.SelectedRows.Count == 1)
            {
                _itemsGroup.EnableItem("Modify");
                _itemsGroup.EnableItem("Delete");
                _itemsGroup.EnableItem("Move Up");
                _itemsGroup.EnableItem("Move Down");
            }
            else
            {
                _itemsGroup.DisableItem("Modify");
                _itemsGroup.DisableItem("Delete");
            }
        }

        /// <summary>
        /// Commission and tax data exist only when there is an agent. Tax rates are loaded only for
        /// local agents and are limited to rates that are not deleted and valid today. Everything
        /// else leaves them null, which turns off commission tax.
        /// </summary>
        private void PopulateAgentCommissionAndTaxInfo()
        {
            if(_agentNo.HasValue)
            {
                using(var adapter =
                    new OfferDetailTableAdapters.P_LIST_AGENT_COMMISSION_NEWTableAdapter().NoTimeout())
                {
                    // The commission table is loaded once and kept for the whole window.
                    // DoCommissionAlert later updates rows in it directly.
                    _commissionInfo = adapter.GetData(_agentNo.Value);
                }

                using(var adapter =
                    new SelnoVel.Stars.DataSets.OfferDetailTableAdapters.P_GET_OFFER_AGENT_INFOTableAdapter().NoTimeout())
                {
                    // Single throws unless the agent info query returns exactly one row.
                    bool isLocal = adapter.GetDataByAgentNo(_agentNo.Value).Single().G_LOCAL;
                    if(isLocal)
                    {
                        using(var taxRateAdapter = new AgentDetailTableAdapters.AGENT_TAX_RATETableAdapter().NoTimeout())
                        {
                            // Each agent rate number is looked up in the configured tax rate
                            // table, and only rates that are not deleted and valid today are kept.
                            _taxInfo = taxRateAdapter.GetData(_agentNo.Value)
                                .Select(taxRate => Globals.Configuration.DataTables.TAX_RATE.FindByTAX_RATE_NO(taxRate.TAX_RATE_NO))
                                .Where(
                                    rate =>
                                    rate.IsDELETE_DATENull() && rate.VALID_FROM <= DateTime.Today &&
                                    (rate.IsVALID_TONull() || rate.VALID_TO >= DateTime.Today))
                                .Select(rate => new TaxRateInfo(rate))
                                .ToList();
                        }
                    }
                    else
                    {
                        // Non-local agents get no commission tax, because RecalculateCommission
                        // skips the tax step when _taxInfo is null.
                        _taxInfo = null;
                    }
                }
            }
            else
            {
                _commissionInfo = null;
                _taxInfo = null;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for components created with it, such as the error provider and the binding
        /// source, so Dispose releases them.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the component container before the base form cleans up its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the data set, the binding source and the read-only grid. The grid allows no user
        /// adds or deletes, so every change goes through the item dialogs. offerDetail has
        /// EnforceConstraints turned off, so its constraints are not checked while rows are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewInvoiceWindow));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.offerDetail = new SelnoVel.Stars.DataSets.OfferDetail();
            this.oFFERITEMBindingSource = new UIThreadSafeBindingSource(this.components);
            this.ItemDataGrid = new StarsDataGridView();
            this.dESCRIPTIONDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fROMDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tODATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pERIOD_LENGTHDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dISCAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sUBAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tAXAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tOTALAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offerDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oFFERITEMBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.ItemDataGrid);
            this.TopSplit.Size = new System.Drawing.Size(832, 453);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(832, 486);
            this.MainSplit.SplitterDistance = 453;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(757, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(757, 32);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 7;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.41085F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.8876F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.8876F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.18605F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.62791F));
            this.tableLayoutPanel6.Controls.Add(this.textBox18, 1, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // textBox18
            // 
            this.textBox18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel6.SetColumnSpan(this.textBox18, 3);
            this.textBox18.Location = new System.Drawing.Point(65, 40);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(15, 20);
            this.textBox18.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(311, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(38, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "Phone";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.33029F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.16286F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.34399F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.16286F));
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(54, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Code";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(51, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 1);
            this.label13.TabIndex = 0;
            this.label13.Text = "Name";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // offerDetail
            // 
            this.offerDetail.DataSetName = "OfferDetail";
            this.offerDetail.EnforceConstraints = false;
            this.offerDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // oFFERITEMBindingSource
            // 
            this.oFFERITEMBindingSource.DataMember = "OFFER_ITEM";
            this.oFFERITEMBindingSource.DataSource = this.offerDetail;
            // 
            // ItemDataGrid
            // 
            this.ItemDataGrid.AllowUserToAddRows = false;
            this.ItemDataGrid.AllowUserToDeleteRows = false;
            this.ItemDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.ItemDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ItemDataGrid.AutoGenerateColumns = false;
            this.ItemDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ItemDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ItemDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ItemDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dESCRIPTIONDataGridViewTextBoxColumn,
            this.fROMDATEDataGridViewTextBoxColumn,
            this.tODATEDataGridViewTextBoxColumn,
            this.pERIOD_LENGTHDataGridViewTextBoxColumn,
            this.aMOUNTDataGridViewTextBoxColumn,
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn,
            this.dISCAMOUNTDataGridViewTextBoxColumn,
            this.sUBAMOUNTDataGridViewTextBoxColumn,
            this.tAXAMOUNTDataGridViewTextBoxColumn,
            this.tOTALAMOUNTDataGridViewTextBoxColumn});
            this.ItemDataGrid.DataSource = this.oFFERITEMBindingSource;
            this.ItemDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemDataGrid.Identifier = StarsDataGridViewIdentifiers.NewInvoiceItems;
            this.ItemDataGrid.Location = new System.Drawing.Point(0, 0);
            this.ItemDataGrid.Name = "ItemDataGrid";
            this.ItemDataGrid.ReadOnly = true;
            this.ItemDataGrid.RowHeadersVisible = false;
            this.ItemDataGrid.RowHeadersWidth = 30;
            this.ItemDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ItemDataGrid.Size = new System.Drawing.Size(708, 453);
            this.ItemDataGrid.TabIndex = 1;
            this.ItemDataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ItemDataGrid_CellFormatting);
            this.ItemDataGrid.SelectionChanged += new System.EventHandler(this.ItemDataGrid_SelectionChanged);
            // 
            // dESCRIPTIONDataGridViewTextBoxColumn
            // 
            this.dESCRIPTIONDataGridViewTextBoxColumn.DataPropertyName = "DESCRIPTION";
            this.dESCRIPTIONDataGridViewTextBoxColumn.HeaderText = "Description";
            this.dESCRIPTIONDataGridViewTextBoxColumn.Name = "dESCRIPTIONDataGridViewTextBoxColumn";
            this.dESCRIPTIONDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fROMDATEDataGridViewTextBoxColumn
            // 
            this.fROMDATEDataGridViewTextBoxColumn.DataPropertyName = "FROM_DATE";
            dataGridViewCellStyle2.Format = "d";
            this.fROMDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.fROMDATEDataGridViewTextBoxColumn.HeaderText = "From Date";
            this.fROMDATEDataGridViewTextBoxColumn.Name = "fROMDATEDataGridViewTextBoxColumn";
            this.fROMDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tODATEDataGridViewTextBoxColumn
            // 
            this.tODATEDataGridViewTextBoxColumn.DataPropertyName = "TO_DATE";
            dataGridViewCellStyle3.Format = "d";
            this.tODATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.tODATEDataGridViewTextBoxColumn.HeaderText = "To Date";
            this.tODATEDataGridViewTextBoxColumn.Name = "tODATEDataGridViewTextBoxColumn";
            this.tODATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pERIOD_LENGTHDataGridViewTextBoxColumn
            // 
            this.pERIOD_LENGTHDataGridViewTextBoxColumn.DataPropertyName = "PERIOD_LENGTH";
            this.pERIOD_LENGTHDataGridViewTextBoxColumn.HeaderText = "Qty / Duration";
            this.pERIOD_LENGTHDataGridViewTextBoxColumn.Name = "pERIOD_LENGTHDataGridViewTextBoxColumn";
            this.pERIOD_LENGTHDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aMOUNTDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle4.Format = "c";
            this.aMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.aMOUNTDataGridViewTextBoxColumn.HeaderText = "Amount";
            this.aMOUNTDataGridViewTextBoxColumn.Name = "aMOUNTDataGridViewTextBoxColumn";
            this.aMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cOMMISSIONAMOUNTDataGridViewTextBoxColumn
            // 
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "COMMISSION_AMOUNT";
            dataGridViewCellStyle5.Format = "c";
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.HeaderText = "Commission";
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.Name = "cOMMISSIONAMOUNTDataGridViewTextBoxColumn";
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dISCAMOUNTDataGridViewTextBoxColumn
            // 
            this.dISCAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "DISC_AMOUNT";
            dataGridViewCellStyle6.Format = "c";
            this.dISCAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.dISCAMOUNTDataGridViewTextBoxColumn.HeaderText = "Discount";
            this.dISCAMOUNTDataGridViewTextBoxColumn.Name = "dISCAMOUNTDataGridViewTextBoxColumn";
            this.dISCAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sUBAMOUNTDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle7.Format = "c";
            this.sUBAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.sUBAMOUNTDataGridViewTextBoxColumn.HeaderText = "Subtotal";
            this.sUBAMOUNTDataGridViewTextBoxColumn.Name = "sUBAMOUNTDataGridViewTextBoxColumn";
            this.sUBAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tAXAMOUNTDataGridViewTextBoxColumn
            // 
            this.tAXAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "TAX_AMOUNT";
            dataGridViewCellStyle8.Format = "c";
            this.tAXAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.tAXAMOUNTDataGridViewTextBoxColumn.HeaderText = "Tax";
            this.tAXAMOUNTDataGridViewTextBoxColumn.Name = "tAXAMOUNTDataGridViewTextBoxColumn";
            this.tAXAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tOTALAMOUNTDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle9.Format = "c";
            this.tOTALAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.tOTALAMOUNTDataGridViewTextBoxColumn.HeaderText = "Total";
            this.tOTALAMOUNTDataGridViewTextBoxColumn.Name = "tOTALAMOUNTDataGridViewTextBoxColumn";
            this.tOTALAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // NewInvoiceWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(832, 486);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(645, 100);
            this.Name = "NewInvoiceWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Invoice";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offerDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oFFERITEMBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created in InitializeActionItems rather than InitializeComponent, together with the five
        /// menu items and toolStrip1 below.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem insuranceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accommodationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accommodationArrangementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem airportTransferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otherToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// The only store of invoice items until EndEdit writes them to the database.
        /// </summary>
        private SelnoVel.Stars.DataSets.OfferDetail offerDetail;
        /// <summary>
        /// Binds the grid to OFFER_ITEM, with the group and display-order sort applied in the
        /// constructor.
        /// </summary>
        private UIThreadSafeBindingSource oFFERITEMBindingSource;
        /// <summary>
        /// Read-only grid. Its selection drives the Items buttons and its cell formatting supplies
        /// the computed amount columns.
        /// </summary>
        private StarsDataGridView ItemDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dESCRIPTIONDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fROMDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tODATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pERIOD_LENGTHDataGridViewTextBoxColumn;
        /// <summary>
        /// The Amount, Subtotal and Total columns have no DataPropertyName, so their values come
        /// only from ItemDataGrid_CellFormatting.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOMMISSIONAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dISCAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sUBAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tAXAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tOTALAMOUNTDataGridViewTextBoxColumn;

        #endregion
    }
}
