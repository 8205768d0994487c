/*
 * Searches airport transfer records and lets the user edit them, change their status, open the
 * linked student, print or export the results, and email the agents behind them through Outlook.
 * The constructor builds the designer layout, then the action groups, bindings and edit popup.
 * DoSearch fills the typed AIRPORT table that the grid shows through its binding source.
 * dataGrid_SelectionChanged enables or disables actions to match the selection. Edits go to the
 * database through queriesTableAdapter and are then copied into the cached row. Rows with a
 * negative APU_NO are offer-stage rows, and every edit path refuses them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.AirportTransferTableAdapters;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.OutlookIntegration;

namespace SelnoVel.Stars.Forms
{
    internal partial class AirportTransferSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Prints the grid as it is shown, under the title set in the constructor.
        /// </summary>
        private QuickPrinter _quickPrinter;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;
        private ActionItemsGroup _outlookGroup;
        private ActionItemsGroup ViewGroup;

        /// <summary>
        /// Sentinel key of the "(All)" status entry; InitializeBindings and ClearButton_Click
        /// select it, and DoSearch turns it into a null status filter.
        /// </summary>
        private const short StatusAllValue = -1;

        /// <summary>
        /// Drop-down host for airportPopupContent; both are created in InitializePopups and reused
        /// for every edit.
        /// </summary>
        private Popup airportPopup;
        private SelnoVel.Stars.Forms.Popups.AirportTransferPopup airportPopupContent;
        
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem confirmedToolStripMenuItem;
        private ToolStripMenuItem completedToolStripMenuItem;
        private ToolStripMenuItem cancelledToolStripMenuItem;
        private ToolStrip toolStrip1;
        /// <summary>
        /// APU_NO of the row being edited. ModifyAirport and dataGrid_CellDoubleClick set it before
        /// the popup opens, and airportPopupContent_OKClicked reads it, so it must be set before
        /// any call to Show.
        /// </summary>
        private int airportNo;

        /// <summary>
        /// Runs the stored-procedure updates used by the edit popup and the status menu, with the
        /// command timeout removed.
        /// </summary>
        private QueriesTableAdapter queriesTableAdapter = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter());

        public AirportTransferSearchWindow()
        {
            // Must run first, because every later step uses the controls, data set and adapter it
            // creates.
            InitializeComponent();

            // Runs after InitializeComponent, so the designer-created aIRPORTTableAdapter already
            // exists when the window is passed in.
            ExtendedTableAdapter.NoTimeoutAll(this);

            InitializeActionItems();
            InitializeBindings();
            InitializePopups();

            _quickPrinter = new QuickPrinter(dataGrid);
            _quickPrinter.Title = "Airport Transfer Search Results";
            // The location label and combo are visible only while the MultiLocation setting is
            // true.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void InitializePopups()
        {
            airportPopupContent = new SelnoVel.Stars.Forms.Popups.AirportTransferPopup();
            airportPopup = new Popup(airportPopupContent);
            // Only the popup's OK button saves an edit; closing the popup any other way leaves the
            // database and the grid unchanged.
            airportPopupContent.OKClicked += new EventHandler(airportPopupContent_OKClicked);
        }

        void airportPopupContent_OKClicked(object sender, EventArgs e)
        {
            // Finds the cached row by the stored key. If a search or Clear has since removed that
            // row, nothing is saved.
            var row = airportTransfer.AIRPORT.FindByAPU_NO(airportNo);
            if (row == null) return;

            // The database is written first. If this call throws, the cached row keeps its old
            // values.
            queriesTableAdapter.P_UPDATE_AIRPORT(
                airportNo,
                airportPopupContent.From,
                airportPopupContent.To,
                airportPopupContent.AirportTime,
                airportPopupContent.PickUpBy,
                airportPopupContent.Flight,
                (short)airportPopupContent.Status,
                airportPopupContent.Notes,
                airportPopupContent.LocationNo,
                Globals.CurrentUser.UserNo);

            // Copies the saved values into the cached row so the grid shows the edit without
            // another search.
            row.PU_FROM = airportPopupContent.From;
            row.PU_TO = airportPopupContent.To;
            row.PU_BY = airportPopupContent.PickUpBy;
            row.APU_DATE = airportPopupContent.AirportTime;
            row.NOTES = airportPopupContent.Notes;
            row.STATUS_NO = (short)airportPopupContent.Status;
            row.FLIGHT = airportPopupContent.Flight;
            row.LOCATION_NO = airportPopupContent.LocationNo;
        }

        private void InitializeBindings()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, false, null, true);

            // The date pickers are shown only while "Filter By Date" is checked, which matches
            // DoSearch ignoring the dates when it is unchecked.
            panelDate.DataBindings.Add("Visible", checkDateFilter, "Checked");

            // Builds the status list from the AirportStatus enum, then adds key 0 as "Offer" and
            // key -1 as "(All)". Picking "(All)" yields -1, which DoSearch sends as a null status.
            comboStatus.BindKvpList(ListExtensionMethods.AddKvp(ListExtensionMethods.AddKvp(Util.EnumToList<short>(typeof(AirportStatus), false, false), 0, "Offer"), -1, "(All)"));
            comboStatus.SelectedValue = (short)-1;

            
        var reloadProtector = new StarsConfiguration.ReloadProtector(this);

            reloadProtector.AddControlRange(comboLocation);
        }

        /// <summary>
        /// Sets status 2 on each selected row and saves it with the current user number. Offer rows
        /// show a message each and are skipped. For example, three selected rows with one offer row
        /// give one message and two updates.
        /// </summary>
        private void confirmedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int userNo = Globals.CurrentUser.UserNo;

            foreach (DataGridViewRow row in dataGrid.SelectedRows)
            {
                var record = (AirportTransfer.AIRPORTRow)((DataRowView)row.DataBoundItem).Row;
                if (IsOfferRow(record))
                {
                    OfferRowRefused();
                    continue;
                }

                // The cached row is changed before the database call, and that same value is then
                // passed to the call.
                record.STATUS_NO = 2;
                queriesTableAdapter.P_UPDATE_AIRPORT_STATUS(record.APU_NO, record.STATUS_NO, userNo);
            }
        }

        /// <summary>
        /// Same loop as the Confirmed handler, but with status 3.
        /// </summary>
        private void completedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int userNo = Globals.CurrentUser.UserNo;

            foreach (DataGridViewRow row in dataGrid.SelectedRows)
            {
                var record = (AirportTransfer.AIRPORTRow)((DataRowView)row.DataBoundItem).Row;
                if (IsOfferRow(record))
                {
                    OfferRowRefused();
                    continue;
                }

                record.STATUS_NO = 3;
                queriesTableAdapter.P_UPDATE_AIRPORT_STATUS(record.APU_NO, record.STATUS_NO, userNo);
            }
        }

        /// <summary>
        /// Same loop as the Confirmed handler, but with status 4.
        /// </summary>
        private void cancelledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int userNo = Globals.CurrentUser.UserNo;

            foreach (DataGridViewRow row in dataGrid.SelectedRows)
            {
                var record = (AirportTransfer.AIRPORTRow)((DataRowView)row.DataBoundItem).Row;
                if (IsOfferRow(record))
                {
                    OfferRowRefused();
                    continue;
                }

                record.STATUS_NO = 4;
                queriesTableAdapter.P_UPDATE_AIRPORT_STATUS(record.APU_NO, record.STATUS_NO, userNo);
            }
        }


        /// <summary>
        /// Builds the Actions, View, Export and Outlook groups. Permissions decide which items are
        /// added at all. Items that need a selection start disabled.
        /// </summary>
        private void InitializeActionItems()
        {
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            confirmedToolStripMenuItem = new ToolStripMenuItem();
            completedToolStripMenuItem = new ToolStripMenuItem();
            cancelledToolStripMenuItem = new ToolStripMenuItem();
            // The drop-down is wrapped in its own ToolStrip so that it can be added to
            // ActionsGroup like any other item.
            toolStrip1 = new ToolStrip(toolStripDropDownButton1);

            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;

            toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.confirmedToolStripMenuItem,
            this.completedToolStripMenuItem,
            this.cancelledToolStripMenuItem});

            toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new System.Drawing.Size(57, 22);
            toolStripDropDownButton1.Text = "Change Status";

            confirmedToolStripMenuItem.Name = "confirmedToolStripMenuItem";
            confirmedToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            confirmedToolStripMenuItem.Text = "Confirmed";
            confirmedToolStripMenuItem.Click += new System.EventHandler(this.confirmedToolStripMenuItem_Click);

            completedToolStripMenuItem.Name = "completedToolStripMenuItem";
            completedToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            completedToolStripMenuItem.Text = "Completed";
            completedToolStripMenuItem.Click += new System.EventHandler(this.completedToolStripMenuItem_Click);

            cancelledToolStripMenuItem.Name = "cancelledToolStripMenuItem";
            cancelledToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            cancelledToolStripMenuItem.Text = "Cancelled";
            cancelledToolStripMenuItem.Click += new System.EventHandler(this.cancelledToolStripMenuItem_Click);

            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            // The Modify button exists only with the AirportModify permission, and the Change
            // Status menu only with AirportChangeStatus.
            if (Globals.HasPermission(Permissions.AirportModify))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

            if (Globals.HasPermission(Permissions.AirportChangeStatus))
                ActionsGroup.AddItem(toolStrip1);

            // Stays disabled until dataGrid_SelectionChanged sees at least one selected row.
            toolStripDropDownButton1.Enabled = false; // No change status option by default.

            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroup_ActionItemClick);

            // Starts disabled; dataGrid_SelectionChanged enables it only when exactly one row is
            // selected and it is not an offer row.
            ActionsGroup.DisableItem("Modify");

            ViewGroup = new ActionItemsGroup("View");
            if(Globals.HasPermission(Permissions.Student))
                ViewGroup.AddItem(new ActionButton("Student"));

            // View and Export share the Actions handler, which tells items apart only by ItemName.
            ViewGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroup_ActionItemClick);
            ActionItemsLayout.Controls.Add(ViewGroup);

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ExportGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroup_ActionItemClick);
            ActionItemsLayout.Controls.Add(ExportGroup);

            _outlookGroup = new ActionItemsGroup("Outlook");
            _outlookGroup.AddItem(new ActionButton(ActionButtonStyle.SendMail));
            // Stays disabled until a row is selected.
            _outlookGroup.DisableItem("SendMail");
            _outlookGroup.ActionItemClick += new ActionItemClickEventHandler(OutlookGroup_ActionItemClick);
            ActionItemsLayout.Controls.Add(_outlookGroup);
        }

        private void OutlookGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "SendMail":
                    NewEmail();
                    break;
            }
        }

        /// <summary>
        /// Gathers the ENROL_NO of every selected row, looks up the matching agent employee and
        /// agent emails in one parameterised query, and opens an Outlook message addressed to them.
        /// </summary>
        private void NewEmail()
        {
            var recList = dataGrid.SelectedRows.Cast<DataGridViewRow>()
                .Select(row => (AirportTransfer.AIRPORTRow)((DataRowView)row.DataBoundItem).Row)
                .ToList();

            var enrIds = new List<int?>();

            const string sql = @"SELECT AGENT_EMPS.EMAIL AS Email_EMPS ,AGENT.EMAIL AS Email_Agent FROM dbo.ENROL 
                                   INNER JOIN dbo.AGENT ON ENROL.AGENT_NO = AGENT.AGENT_NO 
								   INNER JOIN dbo.AGENT_EMPS ON AGENT_EMPS.AGENT_NO = AGENT.AGENT_NO
								                             AND ENROL.AGENT_NO = AGENT_EMPS.AGENT_NO 
								                             AND ENROL.AGENT_EMP_NO = AGENT_EMPS.EMP_NO
                                 WHERE ENROL.ENROL_NO IN (";
            foreach (var rec in recList)
            {
                try
                {
                    // Any row whose ENROL_NO read or cast throws is left out of the query rather
                    // than stopping the email.
                    enrIds.Add((int)rec.ENROL_NO);
                }
                catch
                {
                }
            }

            // One placeholder is added per id, and the trailing 0 closes the list. Two ids give
            // "IN (@enrol0, @enrol1, 0);", and no ids give "IN (0);", so the SQL stays valid.
            string enrolRecordQuery = sql;
            for (int i = 0; i < enrIds.Count; i++)
                enrolRecordQuery += "@enrol" + i + ", ";
            enrolRecordQuery += "0);";

            var emailsEnrollTable = new DataTable();
            var emailAddrs = new List<MailAddress>(recList.Count);
            using (var conn = new StarsDB(true))
            {
                using (var cmd = conn.NewCommand(enrolRecordQuery))
                {
                    // Each parameter name matches its placeholder by index.
                    for (int i = 0; i < enrIds.Count; i++)
                        cmd.Parameters.AddWithValue("@enrol" + i, enrIds[i]);

                    var adapFill = new SqlDataAdapter(cmd);
                    adapFill.Fill(emailsEnrollTable);
                }
            }

            // Each result row adds at most one address. The employee email is used first, then the
            // agent email, and a row with both empty adds nothing.
            foreach (DataRow enrollRow in emailsEnrollTable.Rows)
            {
                try
                {
                    if (!string.IsNullOrEmpty(enrollRow["Email_EMPS"].ToString()))
                        emailAddrs.Add(new MailAddress(enrollRow["Email_EMPS"].ToString()));
                    else if (!string.IsNullOrEmpty(enrollRow["Email_Agent"].ToString()))
                        emailAddrs.Add(new MailAddress(enrollRow["Email_Agent"].ToString()));
                }
                catch (FormatException)
                {
                }
            }

            // Only COM failures from Outlook are caught here; a row with an invalid address string
            // is skipped in the loop above.
            try
            {
                // The message window is shown to the user; the mail object is disposed when the
                // using block ends.
                using (var mail = Mail.New(emailAddrs, false))
                    mail.ShowWindow();
            }
            catch (COMException e)
            {
                // The user sees the COM error text, and the exception is also written to the error
                // log.
                MessageBox.Show(this,
                    "Stars tried to chat with Outlook, but it's not responding. Make sure Outlook is running and try again!\n\nDetails: " + e.Message,
                    "Outlook Not Cooperating! 📧",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                ErrorLog.DumpException(e, "AirportTransfer, Send Email");
            }
        }

        private enum EmailTarget
        {
            Student,
            Agent
        }

        public enum EmailTargetResult
        {
            Target1,
            Target2,
            Cancel
        }

        /// <summary>
        /// Handles items from the Actions, View and Export groups by ItemName. Student and Modify
        /// act on CurrentRow, not on the whole selection.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Student":
                    if (dataGrid.CurrentRow != null)
                    {
                        ShowStudent(dataGrid.CurrentRow.Index);
                    }
                    break;
                case "Search":
                    DoSearch();
                    break;
                case "Modify":
                    if (dataGrid.CurrentRow != null)
                    {
                        ModifyAirport(dataGrid.CurrentRow.Index);
                    }
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                    {
                        excel.ExportData(dataGrid);
                        excel.ShowDocument();
                    }
                    break;


            }
        }

        /// <summary>
        /// Reuses an open StudentDetailsWindow for the same student and focuses it. Otherwise it
        /// opens a new one under a wait cursor as a child of this window's MDI parent. A negative
        /// index does nothing.
        /// </summary>
        private void ShowStudent(int rowIndex)
        {
             if (rowIndex >= 0)
             {
                    int studNo = ((AirportTransfer.AIRPORTRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row).STUD_NO;
					
                    StudentDetailsWindow document = Globals.FindWindow<StudentDetailsWindow>(studNo);

                    if (document == null)
                    {
                        using (new WaitCursorWrapper())
                        {
                            document = new StudentDetailsWindow(studNo);
                            document.MdiParent = this.MdiParent;
                            document.Show();
                        }
                    }
                    else
                    {
                        document.Focus();
                    }
                }
        }

        /// <summary>Offer rows carry a negative APU_NO and are not changed from this window.</summary>
        private static bool IsOfferRow(AirportTransfer.AIRPORTRow row)
        {
            // A null row returns false, so it is not treated as an offer row.
            return row != null && row.APU_NO < 0;
        }

        private void OfferRowRefused()
        {
            MessageBox.Show(this,
                "This transfer is still at the offer stage, so it can't be changed from here. Once the offer is accepted it becomes a normal airport transfer you can modify.",
                "Offer-stage transfer",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens the edit popup for the given row, anchored at the top right of the Modify button.
        /// airportNo is set first so that the OK handler can find the row.
        /// </summary>
        private void ModifyAirport(int rowIndex)
        {
            if (rowIndex >= 0)
            {
                var row = ((AirportTransfer.AIRPORTRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row);
                if (IsOfferRow(row))
                {
                    OfferRowRefused();
                    return;
                }
                airportNo = row.APU_NO;
                airportPopupContent.SetValues(row);
                airportPopup.Show(ActionsGroup.GetItem("Modify"), ActionsGroup.GetItemTopRight("Modify"), ToolStripDropDownDirection.Right);
            }
        }

        /// <summary>
        /// Any selection enables the status menu and the Outlook group. Exactly one selected row
        /// enables Student, and also Modify unless that row is an offer row. Any other count
        /// disables both.
        /// </summary>
        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count > 0)
            {
                toolStripDropDownButton1.Enabled = true;
                _outlookGroup.EnableAll();
            }
            else
            {
                toolStripDropDownButton1.Enabled = false;
                _outlookGroup.DisableAll();
            }

            if (dataGrid.SelectedRows.Count == 1)
            {
                var row = dataGrid.SelectedRows[0].DataBoundItem as DataRowView;
                // The as-cast returns null for an item that is not a DataRowView; in that case the
                // offer check is skipped and Modify is enabled.
                if (row != null && IsOfferRow((AirportTransfer.AIRPORTRow)row.Row))
                    ActionsGroup.DisableItem("Modify");
                else
                    ActionsGroup.EnableItem("Modify");
                ViewGroup.EnableItem("Student");
            }
            else
            {
                ActionsGroup.DisableItem("Modify");
                ViewGroup.DisableItem("Student");
            }
        }

        /// <summary>
        /// Refills the AIRPORT table from the current filters; the designer sets ClearBeforeFill,
        /// so earlier results are replaced, not appended.
        /// </summary>
        protected void DoSearch()
        {
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                // With "(All)" selected and the date box unchecked, the call passes null status,
                // null from, null to and the selected location number.
                aIRPORTTableAdapter.FillBySearch(
                    airportTransfer.AIRPORT,
                    (AirportStatus?)((short)comboStatus.SelectedValue == StatusAllValue ? null : (short?)comboStatus.SelectedValue),
                    !checkDateFilter.Checked ? (DateTime?)null : FromDatePicker.Value,
                    !checkDateFilter.Checked ? (DateTime?)null : ToDatePicker.Value,
                    (int)comboLocation.SelectedValue);
                Globals.SetStatus("Ready");
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Empties the results and resets status, dates and the date filter; the location
            // choice is kept.
            airportTransfer.Clear();
            comboStatus.SelectedValue = (short)-1;
            FromDatePicker.Value = ToDatePicker.Value = DateTime.Today;
            checkDateFilter.Checked = false;
        }

        /// <summary>
        /// Runs the same search as the Search action.
        /// </summary>
        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            DoSearch();
        }

        /// <summary>
        /// Needs the AirportModify permission. Header clicks (row index -1) are ignored. The popup
        /// is anchored at the clicked cell's top left.
        /// </summary>
        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && Globals.HasPermission(Permissions.AirportModify))
            {
                var row = ((AirportTransfer.AIRPORTRow)((DataRowView)dataGrid.Rows[e.RowIndex].DataBoundItem).Row);
                if (IsOfferRow(row))
                {
                    OfferRowRefused();
                    return;
                }
                airportNo = row.APU_NO;
                airportPopupContent.SetValues(row);
                airportPopup.Show(dataGrid, dataGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location, ToolStripDropDownDirection.Right);
            }
        }

        /// <summary>
        /// Shows the AirportStatus description instead of the raw number. The column is found by
        /// DataPropertyName, so this still works after the user reorders columns.
        /// </summary>
        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGrid.Columns[e.ColumnIndex].DataPropertyName == "STATUS_NO")
                e.ShowEnumDescription(typeof(AirportStatus));
        }
    }
}
