/*
 * Resolves who a mail-merge email goes to from the student details window, and sends one finished
 * message. The active tab in _selectedTab decides which record is looked up. The merge-context
 * fields _mergeContextHomestayNo and _mergeContextEnrolNo take priority over grid selections, and
 * the in-memory studentDetail dataset supplies the links between homestays, offers and enrolments.
 * Counselor, provider and provider member addresses are then read from the database and returned
 * as a RecipientResult: either an address with a display name, or a failure with a message for the
 * user. Agent resolution runs through GetAgentNoForLookup, which on tabs other than offers and
 * accommodation calls GetEnrolmentForAgentLookup; that call may ask the user to pick an enrolment.
 * SendEmailDirectlyAsync sends a prepared message, records it against the student and reports the
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Microsoft.Reporting.WinForms;
using DataSets = SelnoVel.Stars.DataSets;
using BookmarksDataSetTableAdapters = SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters;
using Control = System.Windows.Forms.Control;
using SelnoVel.Stars.Email;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
    partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        /// <summary>
        /// Gets the email address for the counselor/agent.
        /// Looks up the counselor assigned on the offer (OFFER → AGENT_EMPS_NO) among the agent's employees.
        /// </summary>
        private RecipientResult GetCounselorEmail()
        {
            // Despite its name, enrolNo holds an offer number here: it is matched against OFFER_NO
            // and passed to the offer adapter below.
            int? enrolNo = null;

            // Determine which ID to use based on the active tab

            if (_selectedTab == "OffersPage")
            {
                // Use the currently selected offer from the Offers page
                enrolNo = GetFirstSelectedOfferNo();
            }
            else if (_selectedTab == "HomestayPage")
            {
                // Use merge context if set, otherwise first selected Homestay
                int? homestayNo = _mergeContextHomestayNo ?? GetFirstSelectedHomestayNo();
                // On the accommodation tab the merge-context homestay wins over the grid
                // selection. A placement with no OFFER_NO leaves enrolNo null and ends at the "No
                // offer found" failure below.
                if (homestayNo.HasValue)
                {
                    // Find the homestay's OFFER_NO to look up the agent
                    var homestay = studentDetail.HOMESTAY.FirstOrDefault(h => h.RowState != DataRowState.Deleted && h.HOMESTAY_NO == homestayNo.Value);
                    // The null check must come before reading OFFER_NO, because reading a null
                    // column of a typed DataRow throws instead of returning a default.
                    if (homestay != null && !homestay.IsOFFER_NONull())
                        enrolNo = homestay.OFFER_NO;
                }
            }
            else
            {
                // Every other tab fails here, before any database access.
                return RecipientResult.Fail("Counselor email is only available on the Offers or Accommodation tabs. 📧");
            }

            if (!enrolNo.HasValue)
                return RecipientResult.Fail("No offer found. The counselor is assigned per-offer.");

            // The offer is read from the database by number. The nested using blocks dispose the
            // adapter and the table on every return path, including the early failure returns
            // inside them.
            using (var offerTableAdapter = new DataSets.OfferDetailTableAdapters.OFFERTableAdapter().NoTimeout())
            using (var offerData = offerTableAdapter.GetData(enrolNo.Value))
            {
                // An offer number with no stored row fails here; when rows exist, only the first
                // is used.
                if (offerData.Count == 0)
                    return RecipientResult.Fail("Could not find offer details.");

                var offerRow = offerData[0];
                // AGENT_EMPS_NO names one employee of the agent, so a null value means no
                // counselor is assigned. It is checked before the read for the same typed-row
                // reason as above.
                if (offerRow.IsAGENT_EMPS_NONull())
                    return RecipientResult.Fail("No counselor is assigned to this offer. 👤\n\nAssign a counselor in the offer details.");

                int agentEmpsNo = offerRow.AGENT_EMPS_NO;

                // Use the offer's own agent when known, otherwise the agent for the current context
                var offerForAgent = studentDetail.OFFER.FirstOrDefault(o => o.OFFER_NO == enrolNo.Value);
                // The agent comes from the offer's own AGENT_NO in the in-memory OFFER table when
                // set, otherwise from GetAgentNoForLookup. Example: offer 12 loaded with AGENT_NO
                // 5 gives agent 5; if offer 12 is not in studentDetail, the tab-based fallback
                // decides.
                var agentNo = (offerForAgent != null && !offerForAgent.IsAGENT_NONull()) ? (int?)offerForAgent.AGENT_NO : GetAgentNoForLookup();
                if (!agentNo.HasValue)
                    return RecipientResult.Fail("No agent found for this offer.");

                // Load the agent's employees to find the specific counselor
                using (var adapter = new DataSets.AgentProfileTableAdapters.AGENT_EMPSTableAdapter().NoTimeout())
                using (var agent_emps = new DataSets.AgentProfile())
                {
                    // All employees of the resolved agent are loaded, and the counselor is matched
                    // by EMP_NO. A counselor number that is not among this agent's employees ends
                    // in the "Could not find" failure.
                    adapter.Fill(agent_emps.AGENT_EMPS, agentNo.Value);
                    var counselor = agent_emps.AGENT_EMPS.FirstOrDefault(e => e.EMP_NO == agentEmpsNo);

                    if (counselor == null)
                        return RecipientResult.Fail("Could not find the assigned counselor's details.");

                    // Null and whitespace-only addresses are both treated as missing.
                    if (counselor.IsEMAILNull() || string.IsNullOrWhiteSpace(counselor.EMAIL))
                        return RecipientResult.Fail("The assigned counselor doesn't have an email address recorded. 👤\n\nCheck the agent employee details.");

                    // Null name parts become empty strings before formatting, and the middle
                    // argument is passed as null.
                    string recipientName = Util.FormatName(
                        counselor.IsFIRST_NAMENull() ? "" : counselor.FIRST_NAME,
                        null,
                        counselor.IsLAST_NAMENull() ? "" : counselor.LAST_NAME);
                    return RecipientResult.Ok(counselor.EMAIL, recipientName);
                }
            }
        }

        /// <summary>
        /// Gets the email address of the housing provider for the current homestay placement.
        /// </summary>
        private RecipientResult GetProviderEmail()
        {
            // Only the accommodation tab has a placement to take a provider from.
            if (_selectedTab != "HomestayPage")
                return RecipientResult.Fail("Provider email is only available on the Accommodation tab.");

            // The homestay is chosen as for the counselor: the merge context first, then the first
            // selected row.
            int? homestayNo = _mergeContextHomestayNo ?? GetFirstSelectedHomestayNo();
            if (!homestayNo.HasValue)
                return RecipientResult.Fail("No accommodation placement selected.");

            var homestay = studentDetail.HOMESTAY.FirstOrDefault(h => h.RowState != DataRowState.Deleted && h.HOMESTAY_NO == homestayNo.Value);
            // A homestay that is missing or deleted in memory gets the same message as a placement
            // with no FAMILY_NO.
            if (homestay == null || homestay.IsFAMILY_NONull())
                return RecipientResult.Fail("This placement doesn't have a provider assigned yet. 🏠");

            // The provider record is loaded from the database by FAMILY_NO into a new table, and
            // only its first row is used.
            using (var adapter = new DataSets.BookmarksDataSetTableAdapters.FAMILYTableAdapter().NoTimeout())
            {
                var familyData = new DataSets.BookmarksDataSet.FAMILYDataTable();
                adapter.Fill(familyData, homestay.FAMILY_NO);

                if (familyData.Count == 0)
                    return RecipientResult.Fail("Could not find provider details.");

                var family = familyData[0];
                // FAMILY_NAME appears in the failure message and is also the display name on
                // success.
                if (family.IsEMAILNull() || string.IsNullOrWhiteSpace(family.EMAIL))
                    return RecipientResult.Fail("Provider '" + family.FAMILY_NAME + "' doesn't have an email address recorded. 📧");

                return RecipientResult.Ok(family.EMAIL, family.FAMILY_NAME);
            }
        }

        /// <summary>
        /// Gets the email address(es) of provider member(s) from the current homestay placement.
        /// Shows a selection dialog to pick the member(s).
        /// </summary>
        private RecipientResult GetProviderMemberEmail()
        {
            // Same tab and placement checks as GetProviderEmail, but members come from the family
            // detail tables.
            if (_selectedTab != "HomestayPage")
                return RecipientResult.Fail("Provider member email is only available on the Accommodation tab.");

            int? homestayNo = _mergeContextHomestayNo ?? GetFirstSelectedHomestayNo();
            if (!homestayNo.HasValue)
                return RecipientResult.Fail("No accommodation placement selected.");

            var homestay = studentDetail.HOMESTAY.FirstOrDefault(h => h.RowState != DataRowState.Deleted && h.HOMESTAY_NO == homestayNo.Value);
            if (homestay == null || homestay.IsFAMILY_NONull())
                return RecipientResult.Fail("This placement doesn't have a provider assigned yet. 🏠");

            // Only ConstraintException is caught here; Fill raises it when the loaded rows break
            // the dataset's constraints. Any other exception reaches the caller.
            try
            {
                using (var adapter = new DataSets.FamilyDetailTableAdapters.FAMILY_MEMBERSTableAdapter().NoTimeout())
                {
                    var familyDetail = new DataSets.FamilyDetail();
                    adapter.Fill(familyDetail.FAMILY_MEMBERS, homestay.FAMILY_NO);

                    // Deleted rows are filtered out, so only live members are offered in the
                    // dialog.
                    var members = familyDetail.FAMILY_MEMBERS
                        .Where(m => m.RowState != System.Data.DataRowState.Deleted)
                        .ToList();

                    if (members.Count == 0)
                        return RecipientResult.Fail("No provider members found. 👥\n\nAdd family members in the provider's Family Members section.");

                    // Show selection dialog
                    var selectedMembers = ShowMemberSelectionDialog(members);
                    // A null result from the dialog (cancel, or OK with nothing selected) and an
                    // empty list give the same failure.
                    if (selectedMembers == null || selectedMembers.Count == 0)
                        return RecipientResult.Fail("No member selected.");

                    // The whole selection fails if any chosen member lacks an address. Example:
                    // picking Ann (with email) and Bob (without) fails and names only "Bob".
                    var membersWithoutEmail = selectedMembers.Where(m => m.IsEMAILNull() || string.IsNullOrWhiteSpace(m.EMAIL)).ToList();
                    if (membersWithoutEmail.Count > 0)
                    {
                        // NAME is null-checked here, as in the dialog.
                        string missingNames = string.Join(", ", membersWithoutEmail.Select(m => m.IsNAMENull() ? "" : m.NAME));
                        return RecipientResult.Fail("The following members don't have email addresses: " + missingNames + " 📧\n\nAdd their email in the provider's Family Members section.");
                    }

                    // Combine emails (for multiple selection)
                    string combinedEmails = string.Join("; ", selectedMembers.Select(m => m.EMAIL));
                    string combinedNames = string.Join(", ", selectedMembers.Select(m => m.IsNAMENull() ? "" : m.NAME));
                    return RecipientResult.Ok(combinedEmails, combinedNames);
                }
            }
            catch (System.Data.ConstraintException)
            {
                return RecipientResult.Fail("Could not load provider member details. 😕\n\nThere may be a data issue - try using Provider target instead.");
            }
        }

        /// <summary>
        /// Shows a dialog to let the user select which provider member(s) to email.
        /// </summary>
        private List<DataSets.FamilyDetail.FAMILY_MEMBERSRow> ShowMemberSelectionDialog(List<DataSets.FamilyDetail.FAMILY_MEMBERSRow> members)
        {
            // The dialog is built in code. The using block disposes the form and its controls
            // after the modal closes; the returned data rows are not controls, so they stay
            // usable.
            using (var dialog = new Form())
            {
                dialog.Text = "Select Provider Member(s)";
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.FormBorderStyle = FormBorderStyle.Sizable;
                dialog.MaximizeBox = true;
                dialog.MinimizeBox = false;
                dialog.Size = new Size(550, 350);
                dialog.MinimumSize = new Size(450, 250);

                var label = new Label
                {
                    Text = "Select one or more family members to send the email to:",
                    Location = new Point(12, 12),
                    AutoSize = true
                };

                // The grid is read-only with full-row multi-select, and anchored on all sides so
                // it grows with the resizable dialog.
                var grid = new DataGridView
                {
                    Location = new Point(12, 35),
                    Size = new Size(510, 220),
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                    MultiSelect = true,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    AllowUserToResizeRows = false,
                    RowHeadersVisible = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                    BackgroundColor = System.Drawing.SystemColors.Window
                };

                grid.Columns.Add("Name", "Name");
                grid.Columns.Add("Position", "Position");
                grid.Columns.Add("Email", "Email");
                // In Fill mode the weights 30/25/45 share the width proportionally: of 510 px that
                // is roughly 153, 128 and 230 px before borders.
                grid.Columns["Name"].FillWeight = 30;
                grid.Columns["Position"].FillWeight = 25;
                grid.Columns["Email"].FillWeight = 45;

                foreach (var member in members)
                {
                    string name = member.IsNAMENull() ? "" : member.NAME;
                    string position = member.IsFAM_POSITIONNull() ? "" : member.FAM_POSITION;
                    // "(no email)" is for display only. The row kept in Tag still has the null
                    // EMAIL, so GetProviderMemberEmail's own check catches it.
                    string email = member.IsEMAILNull() ? "(no email)" : member.EMAIL;
                    int rowIndex = grid.Rows.Add(name, position, email);
                    // Tag links each grid row back to its FAMILY_MEMBERSRow, which is how the
                    // selection is turned back into data rows.
                    grid.Rows[rowIndex].Tag = member;
                }

                // The first row is preselected, so pressing Enter or OK right away picks the first
                // member.
                if (grid.Rows.Count > 0)
                    grid.Rows[0].Selected = true;

                var okButton = new Button
                {
                    Text = "OK",
                    DialogResult = DialogResult.OK,
                    Size = new Size(75, 28),
                    Anchor = AnchorStyles.Bottom | AnchorStyles.Right
                };
                // The buttons are placed from ClientSize at creation and anchored bottom-right to
                // stay in the corner on resize. With 75 px widths, offsets of 170 and 87 leave an
                // 8 px gap between them and a 12 px right margin.
                okButton.Location = new Point(dialog.ClientSize.Width - 170, dialog.ClientSize.Height - 40);

                var cancelButton = new Button
                {
                    Text = "Cancel",
                    DialogResult = DialogResult.Cancel,
                    Size = new Size(75, 28),
                    Anchor = AnchorStyles.Bottom | AnchorStyles.Right
                };
                cancelButton.Location = new Point(dialog.ClientSize.Width - 87, dialog.ClientSize.Height - 40);

                dialog.Controls.AddRange(new Control[] { label, grid, okButton, cancelButton });
                // These map Enter and Escape to the buttons, whose DialogResult values close the
                // modal with OK or Cancel.
                dialog.AcceptButton = okButton;
                dialog.CancelButton = cancelButton;

                // An OK with no rows selected falls through to null, just like Cancel.
                if (dialog.ShowDialog(this) == DialogResult.OK && grid.SelectedRows.Count > 0)
                {
                    var selected = new List<DataSets.FamilyDetail.FAMILY_MEMBERSRow>();
                    foreach (DataGridViewRow row in grid.SelectedRows)
                    {
                        var member = (DataSets.FamilyDetail.FAMILY_MEMBERSRow)row.Tag;
                        selected.Add(member);
                    }
                    return selected;
                }

                return null;
            }
        }

        /// <summary>
        /// Sends an email directly using the email provider API.
        /// </summary>
        private async void SendEmailDirectlyAsync(
            IEmailProvider emailProvider,
            EmailMessage message,
            int studentNo,
            string subject,
            string htmlBody,
            string recipientEmail,
            List<string> attachmentPaths)
        {
            // Because the method is async void, callers cannot await it or see its exceptions, so
            // every failure has to be handled inside it.
            try
            {
                Globals.SetStatus("Sending email...");

                // After the await, the code continues in the window's synchronization context,
                // which is why the message boxes and status calls below can touch the UI.
                var sendResult = await emailProvider.SendAsync(message);

                if (sendResult.Success)
                {
                    // Save email to student's email record
                    try
                    {
                        // The email is recorded only after a successful send, with the HTML body
                        // and attachment paths. If saving throws, the empty catch swallows it and
                        // the success message still appears.
                        Documents.EmailDocumentSaver.SaveEmailToStudent(
                            studentNo,
                            subject,
                            htmlBody, // Save HTML body for record keeping
                            recipientEmail,
                            attachmentPaths);
                    }
                    catch
                    {
                        // Non-critical - don't fail the whole operation if saving fails
                    }

                    MessageBox.Show(this,
                        "Email sent successfully! 🎉",
                        "Email Merge",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // A send that returns Success false shows the provider's ErrorMessage instead
                    // of an exception text.
                    MessageBox.Show(this,
                        "Couldn't send email: " + sendResult.ErrorMessage + " 😞",
                        "Email Merge",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // This reset runs after either branch, but an exception skips it; that is why the
                // catch block resets the status too.
                Globals.SetStatus("Ready");
            }
            catch (Exception ex)
            {
                // The exception is logged before the user sees any message.
                ErrorLog.DumpException(ex, "Email Merge - Send");

                string errorMessage;
                // A message containing that code or the substrings "RPC" or "remote procedure"
                // gets the advice to retry with Outlook open; any other exception shows its raw
                // message and suggests the Customize option.
                if (ex.Message.Contains("0x800706BE") || ex.Message.Contains("RPC") || ex.Message.Contains("remote procedure"))
                {
                    errorMessage = "Outlook got a bit tangled up there! 🎭\n\n" +
                        "This sometimes happens when Outlook is busy.\n\n" +
                        "Try this:\n" +
                        "1. Make sure Outlook is open\n" +
                        "2. Give it another go!\n\n" +
                        "If it keeps happening, try restarting Outlook. 💪";
                }
                else
                {
                    errorMessage = "Something went wrong sending the email: " + ex.Message + " 😅\n\n" +
                        "You might want to try the 'Customize' option instead to open the email in Outlook for manual sending.";
                }

                MessageBox.Show(this, errorMessage, "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Gets the agent number for the current lookup context.
        /// </summary>
        private int? GetAgentNoForLookup()
        {
            // Determine the context from the selected tab
            TraceEmailMerge("GetAgentNoForLookup() - _selectedTab='" + _selectedTab + "'");

            // On the offers tab only the selected offer's AGENT_NO is used; there is no enrolment
            // fallback.
            if (_selectedTab == "OffersPage")
            {
                var offerNo = GetFirstSelectedOfferNo();
                TraceEmailMerge(string.Format("  OffersPage: offerNo={0}", offerNo));
                if (offerNo.HasValue)
                {
                    var offerRow = studentDetail.OFFER.FirstOrDefault(o => o.OFFER_NO == offerNo.Value);
                    if (offerRow != null && !offerRow.IsAGENT_NONull())
                    {
                        TraceEmailMerge(string.Format("  Found offer with AGENT_NO={0}", offerRow.AGENT_NO));
                        return offerRow.AGENT_NO;
                    }
                }
                TraceEmailMerge("  No agent on this offer - returning null");
                return null;
            }
            else if (_selectedTab == "HomestayPage")
            {
                // On the accommodation tab the enrolment's agent is tried before the offer's.
                // Example: a homestay with ENROL_NO 7, whose enrolment has no agent, and OFFER_NO
                // 3, whose offer has AGENT_NO 9, returns 9.
                int? homestayNo = _mergeContextHomestayNo ?? GetFirstSelectedHomestayNo();
                TraceEmailMerge(string.Format("  HomestayPage: homestayNo={0}", homestayNo));
                if (homestayNo.HasValue)
                {
                    // Deleted homestay rows are skipped, so a placement removed but not yet saved
                    // gives null.
                    var homestay = studentDetail.HOMESTAY.FirstOrDefault(h => h.RowState != DataRowState.Deleted && h.HOMESTAY_NO == homestayNo.Value);
                    if (homestay != null)
                    {
                        // Try to find agent via Enrolment first
                        if (!homestay.IsENROL_NONull())
                        {
                            var enrolRow = studentDetail.ENROL_SIMPLE.FirstOrDefault(e => e.ENROL_NO == homestay.ENROL_NO);
                            if (enrolRow != null && !enrolRow.IsAGENT_NONull())
                            {
                                TraceEmailMerge(string.Format("  Found enrolment {0} with AGENT_NO={1}",
                                    homestay.ENROL_NO, enrolRow.AGENT_NO));
                                return enrolRow.AGENT_NO;
                            }
                        }

                        // Try to find agent via Offer if not found above
                        if (!homestay.IsOFFER_NONull())
                        {
                            var offerRow = studentDetail.OFFER.FirstOrDefault(o => o.OFFER_NO == homestay.OFFER_NO);
                            if (offerRow != null && !offerRow.IsAGENT_NONull())
                            {
                                TraceEmailMerge(string.Format("  Found offer {0} with AGENT_NO={1}",
                                    homestay.OFFER_NO, offerRow.AGENT_NO));
                                return offerRow.AGENT_NO;
                            }
                        }
                    }
                }
                TraceEmailMerge("  No agent found for this homestay - returning null");
                return null;
            }
            else
            {
                // EnrolmentsPage or other: get the enrolment number and look up its agent
                TraceEmailMerge("  Calling GetEnrolmentForAgentLookup()...");
                // Other tabs leave the choice of enrolment to GetEnrolmentForAgentLookup, which
                // may show a picker.
                var enrolNoForAgent = GetEnrolmentForAgentLookup();
                TraceEmailMerge(string.Format("  GetEnrolmentForAgentLookup returned: {0}", enrolNoForAgent));
                if (!enrolNoForAgent.HasValue)
                {
                    return null;
                }

                var enrolRow = studentDetail.ENROL_SIMPLE.FirstOrDefault(e => e.ENROL_NO == enrolNoForAgent.Value);
                // A missing enrolment row and a null AGENT_NO both give null, which callers report
                // as "no agent".
                if (enrolRow == null || enrolRow.IsAGENT_NONull())
                {
                    TraceEmailMerge(string.Format("  Enrolment {0} has no agent - returning null", enrolNoForAgent));
                    return null;
                }

                TraceEmailMerge(string.Format("  Returning AGENT_NO={0}", enrolRow.AGENT_NO));
                return enrolRow.AGENT_NO;
            }
        }

        /// <summary>
        /// Gets the enrolment number to use for "Agent" lookups (agent email, agent member email).
        /// </summary>
        private int? GetEnrolmentForAgentLookup()
        {
            TraceEmailMerge(string.Format(
                "GetEnrolmentForAgentLookup() - _selectedTab='{0}', _mergeContextEnrolNo={1}",
                _selectedTab, _mergeContextEnrolNo));

            // On the enrolments tab the merge-context enrolment wins over the first selected row.
            if (_selectedTab == "EnrolmentsPage")
            {
                var result = _mergeContextEnrolNo ?? GetFirstSelectedEnrolmentNo();
                TraceEmailMerge(string.Format("  EnrolmentsPage: returning {0}", result));
                return result;
            }
            else if (_selectedTab == "HomestayPage")
            {
                // Homestay tab: try to find a specific enrolment via date matching
                TraceEmailMerge("  HomestayPage: calling FindEnrolmentByHomestayDateMatch()");
                // The accommodation and airport tabs use date-matching helpers and do not consult
                // _mergeContextEnrolNo at this point.
                return FindEnrolmentByHomestayDateMatch();
            }
            else if (_selectedTab == "AirportPage")
            {
                TraceEmailMerge("  AirportPage: calling FindEnrolmentByAirportDateMatch()");
                return FindEnrolmentByAirportDateMatch();
            }
            else
            {
                // Fallback for OffersPage and other tabs
                if (_mergeContextEnrolNo.HasValue)
                {
                    TraceEmailMerge(string.Format("  Using _mergeContextEnrolNo={0}", _mergeContextEnrolNo));
                    return _mergeContextEnrolNo;
                }
                TraceEmailMerge("  Calling GetAvailableEnrollments()...");
                var availableEnrols = GetAvailableEnrollments();
                TraceEmailMerge(string.Format("  GetAvailableEnrollments() returned {0} items", availableEnrols.Count));
                foreach (var e in availableEnrols)
                    TraceEmailMerge(string.Format("    - Id={0}, DisplayText='{1}'", e.Id, e.DisplayText));

                // With no enrolments the result is null; with exactly one it is chosen without
                // asking; with several the user picks one.
                if (availableEnrols.Count == 0)
                {
                    TraceEmailMerge("  No enrolments found - returning null");
                    return null;
                }
                if (availableEnrols.Count == 1)
                {
                    TraceEmailMerge(string.Format("  Single enrolment - returning {0}", availableEnrols[0].Id));
                    return availableEnrols[0].Id;
                }
                TraceEmailMerge("  Multiple enrolments - showing picker dialog");
                // The picker is shown modally with no owner argument. Its using block disposes it
                // once the selected number has been read.
                using (var selector = new WordMergeContextSelector())
                {
                    selector.SetContext(availableEnrols, null, null, true, false, false);
                    selector.Text = "Select Enrolment for Agent Lookup";

                    // Cancelling the picker returns null, so the agent lookup fails instead of
                    // guessing an enrolment.
                    if (selector.ShowDialog() == DialogResult.OK)
                    {
                        TraceEmailMerge(string.Format("  Picker selected: {0}", selector.SelectedEnrollmentNo));
                        return selector.SelectedEnrollmentNo;
                    }
                    TraceEmailMerge("  Picker cancelled - returning null");
                    return null;
                }
            }
        }
    }
}
