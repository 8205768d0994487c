/*
 * Lets users search offers by student number, names, status, agent, country, location and an
 * optional date range, then act on the rows found. DoSearch reads the filters, picks one
 * OFFER_SIMPLE adapter query by date option and refills the offerSimple dataset that the grid is
 * bound to. Grid selection enables or disables View/Modify, Word and Email Merge, and one handler
 * serves both button groups by item name. Word merge builds one combined document per template.
 * Email merge opens one BCC draft, a single customized Outlook draft, or a progress dialog, with
 * GetOfferRecipientEmail resolving each address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OfferSimpleTableAdapters;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using SelnoVel.Stars.Documents;
using SelnoVel.Stars.Email;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.OutlookIntegration;
using SelnoVel.Stars.Properties;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Built in the constructor over dataGrid once the grid exists. Only the QuickPrint action
        /// uses it, so it previews whatever rows the last search left in the grid.
        /// </summary>
        private QuickPrinter _quickPrinter;

        /// <summary>
        /// Holds Search and View/Modify, plus New when the user has the OfferNew permission. Its
        /// items are addressed by name strings, which must match the cases in
        /// ActionsGroup_ActionItemClick and the EnableItem/DisableItem calls in
        /// dataGrid_SelectionChanged.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Always holds QuickPrint and Excel, plus Word and Email Merge when the user has the
        /// matching permissions. It shares ActionsGroup's click handler, so a click arrives only as
        /// an item name.
        /// </summary>
        private ActionItemsGroup ExportGroup;

        /// <summary>
        /// Readonly and set in the constructor before PopulateAgents runs, because that method
        /// routes the agent load through it. It gathers failures from TryLoad so that one warning
        /// can be shown afterwards.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Added to the status combo as "(All)". DoSearch turns it into a null status, so it must
        /// differ from every OfferStatus value; otherwise that status could not be searched for on
        /// its own.
        /// </summary>
        private const int StatusAllValue = -1;

        /// <summary>
        /// Designer container. Both binding sources are created with it, and Dispose disposes it
        /// when the window is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Carries the outcome of GetOfferRecipientEmail and is built only through Succeeded and
        /// Failed. Success sets MailAddress and Address. Failure sets ErrorReason and Address and
        /// leaves MailAddress null, so callers read Success before touching MailAddress.
        /// </summary>
        private class OfferRecipientEmailResult
{
    /// <summary>
    /// Address is never null: failures store "" when no address was found, so callers can show it
    /// without a null check.
    /// </summary>
    public bool Success { get; private set; }
    /// <summary>
    /// Null on a failed result. DoEmailMergeCustomize and bulk mode use it only after Success is
    /// true.
    /// </summary>
    public MailAddress MailAddress { get; private set; }
    /// <summary>
    /// On success this equals MailAddress.Address. Bulk mode compares it case-insensitively to drop
    /// duplicates. On failure it carries the rejected text into the failure report.
    /// </summary>
    public string Address { get; private set; }
    /// <summary>
    /// Holds a short reason such as "Missing email" or "Invalid email format", and is null on
    /// success. It is shown in the customize error box and stored on each bulk failure entry.
    /// </summary>
    public string ErrorReason { get; private set; }

    /// <summary>
    /// mailAddress must not be null, since its Address property is read to fill Address.
    /// </summary>
    public static OfferRecipientEmailResult Succeeded(MailAddress mailAddress)
    {
        return new OfferRecipientEmailResult
        {
            Success = true,
            MailAddress = mailAddress,
            Address = mailAddress.Address
        };
    }

    /// <summary>
    /// The reason is stored unchanged. Example: Failed("Missing email", null) yields Success false,
    /// ErrorReason "Missing email" and MailAddress null.
    /// </summary>
    public static OfferRecipientEmailResult Failed(string reason, string address)
    {
        return new OfferRecipientEmailResult
        {
            Success = false,
            ErrorReason = reason,
            Address = address ?? ""
        };
    }
}

        /// <summary>
        /// Tiny helper for the context-sensitive email popup.
        /// Lets us know who they chose to email: the student or their agent.
        /// </summary>
        private enum EmailTarget { Student, Agent }

        public OfferSearchWindow()
        {
            // Order matters here. The designer controls must exist before the action items,
            // bindings and agent popup refer to them.
            InitializeComponent();

            // Initialize data load helper for friendly error handling
            _dataLoadHelper = new DataLoadHelper(this);

            // Must run before any search fills the grid, because dataGrid_SelectionChanged enables
            // and disables items in both of the groups created here.
            InitializeActionItems();

            // If setting the date option default changes the selected index,
            // comboDateOption_SelectedIndexChanged runs and sets the date pickers' visibility to
            // match.
            InitializeBindings();

            // Needs _dataLoadHelper, so that helper is created first. It also builds the agent
            // popup that comboAgent drops down.
            PopulateAgents();

            // Takes the grid directly, so it must be created after InitializeComponent has built
            // dataGrid.
            _quickPrinter = new QuickPrinter(dataGrid);
            // Title shown on the quick print preview of the results.
            _quickPrinter.Title = "Offer Search Results";

            // Location label and combo follow the MultiLocation setting, so single-location sites
            // never see the location filter.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            // Both controls bind Visible to the same MultiLocation property, so the label and the
            // combo always share one visibility.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        /// <summary>
        /// Fills the filter combos and sets their starting values. Location and country each get an
        /// added "(All)" entry, and DoSearch sends a DBNull selection in either combo as null.
        /// </summary>
        private void InitializeBindings()
        {
            // Location filter - hidden for single-location, shown for multi-location
            Globals.Configuration.BindLocationComboBox(comboLocation, addNull: true, nullString: "(All)");

            // Countries
            Globals.Configuration.BindCountryComboBox(comboCountry, true, "(All)");

            // Date Options
            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(OfferSearchDateOption)));
            // Opens with the "All" date option, so the date pickers start hidden, and with
            // Accepted as the default status filter.
            comboDateOption.SelectedValue = (int)OfferSearchDateOption.All;

            // Offer Statuses
            comboStatus.BindKvpList(
                Util.EnumToList<int>(typeof(StarsDB.Enums.OfferStatus))
                    .AddKvp(StatusAllValue, "(All)")
            );
            // Set after binding so that the item exists. ClearButton_Click does not reset it, so a
            // search after Clear still filters on the last chosen status.
            comboStatus.SelectedValue = (int)StarsDB.Enums.OfferStatus.Accepted;

            // The location and country combos are registered with the configuration reload
            // protector.
            var rp = new StarsConfiguration.ReloadProtector(this);
            rp.AddControlRange(
                comboLocation,
                comboCountry);
        }


        /// <summary>
        /// Builds both button groups. The item names used here ("Search", "New", "ViewModify",
        /// "QuickPrint", "Excel", "Word", "EmailMerge") are the keys for the click handler and for
        /// every EnableItem and DisableItem call in this window.
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            // Without OfferNew the New item is never added, so the "New" case of the click handler
            // cannot be reached from this group.
            if (Globals.HasPermission(Permissions.OfferNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            // View/Modify starts disabled and is enabled only when exactly one row is selected
            // (see dataGrid_SelectionChanged).
            ActionsGroup.DisableItem("ViewModify");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // Without the WordMerge permission the Word item is not added, so DoWordMerge cannot
            // be reached from the buttons.
            if (Globals.HasPermission(Permissions.WordMerge))
                ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Word));
            // This button is built from a name and caption instead of a style. The name
            // "EmailMerge" is what the handler switch and the selection code look for.
            if (Globals.HasPermission(Permissions.EmailMerge))
                ExportGroup.AddItem(new ActionButton("EmailMerge", "Email Merge")
                {
                    Image = Resources.mail_write_48
                });
            // Word and Email Merge start disabled until at least one row is selected. They exist
            // only when the user has the matching permission.
            ExportGroup.DisableItem("Word");
            ExportGroup.DisableItem("EmailMerge");
            // Both groups share one click handler, so item names must stay unique across them.
            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        /// <summary>
        /// Smart email dialog: personalizes greetings while tracking emailed students.
        ///
        /// Two types of clients:
        /// - Agency clients: Email their agent (with 1 student = personalize to student,
        ///   multiple students = BCC to agent)
        /// - Direct enrolments: No agent email available, email the student directly
        ///   (with context warning user)
        /// </summary>
        private void NewEmail()
        {
            // Extract selected student data
            var students = dataGrid.SelectedRows
                .Cast<DataGridViewRow>()
                .Select(row => (OfferSimple.OFFER_SIMPLERow)((DataRowView)row.DataBoundItem).Row)
                .ToList();

            // Agent is kept unless every selected row is a direct enrolment or the dialog returns
            // Student. With no rows selected, All is true for the empty list, so the target
            // becomes Student without asking.
            var userEmailTarget = EmailTarget.Agent; // Default to agent

            // Check if any selected students are direct enrolments (no agent)
            if (students.All(x => x.IsAGENT_NONull() || x.AGENT_NO == 1))
            {
                // All students are direct enrols - automatically use student
                userEmailTarget = EmailTarget.Student;
            }
            else
            {
                // Some or all students have agents - ask user
                switch (EmailTargetDialog.Show(this, "&Agent", "&Student", EmailTargetResult.Target1))
                {
                    // Target1 is the first label passed, "&Agent", and it is also the dialog's
                    // default choice.
                    case EmailTargetResult.Target1:
                        userEmailTarget = EmailTarget.Agent;
                        break;
                    case EmailTargetResult.Target2:
                        userEmailTarget = EmailTarget.Student;
                        break;
                    // Cancelling here leaves before any address work. Any result other than these
                    // three keeps the Agent default.
                    case EmailTargetResult.Cancel:
                        return;
                }
            }

            // Prefix and suffix of the multi-name warning built below. The single-name case writes
            // its own wording.
            const string addAddr = "The following students are direct enrolments: \n";
            const string addAddr2 = "\n\nAddress the email to these students instead?";

            // The capacity is only a starting size. Grouping can give fewer addresses than rows,
            // and the list still grows if needed.
            var addresses = new List<MailAddress>(students.Count);
            // Collects the display names of everyone skipped for a missing or malformed address.
            // After both loops, its contents decide whether to warn, ask or stop.
            var badStudents = new List<string>();

            // Only the agent path needs the direct-enrolment check, because the student path
            // already addresses every selected row to the student.
            if (userEmailTarget == EmailTarget.Agent)
            {
                // if the user wants to email agents,
                // we need to check if any of the selected students are direct enrolments
                var directEnrols = students
                    .Where(x => x.IsAGENT_NONull() || x.AGENT_NO == 1) // First, filter out those without agents
                    .GroupBy(x => new { x.FNAME, x.LNAME, x.EMAIL }) // we'll need these to create a MailAddress
                    .ToList();

                // Grouping by first name, last name and email means a student selected through two
                // offers counts once. Example: three rows for two such students give two groups.
                if (directEnrols.Any())
                {
                    string msgBoxText;

                    // Skip(1).Any() means two or more groups. That gives the bulleted list; a
                    // single group gets the one-line wording.
                    if (directEnrols.Skip(1).Any())
                    {
                        // More than one direct enrol, will need to make
                        // a list that is properly formatted
                        msgBoxText = addAddr;
                        // Each group becomes one tab-indented bullet line. The lines are joined
                        // with newlines and placed between addAddr and addAddr2.
                        msgBoxText += string.Join("\n", directEnrols.Select(x =>
                            "\t• " + Util.FormatName(x.Key.FNAME, null, x.Key.LNAME)
                            ).ToArray()
                        );
                        msgBoxText += addAddr2;
                    }
                    else
                    {
                        // Single is safe here, because this branch runs only when there is exactly
                        // one group.
                        msgBoxText = directEnrols
                                        .Select(x => Util.FormatName(x.Key.FNAME, null, x.Key.LNAME)).Single()
                                        + " is a direct enrolment.";
                        msgBoxText += "\n\nAddress the email to the student instead?";
                    }

                    // Button2 makes "No" the default. Pressing Enter keeps the agent-only
                    // recipients and leaves the direct enrolments out.
                    switch (MessageBox.Show(this, msgBoxText, "Send Email",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                    {
                        case DialogResult.Yes:
                            // Only the direct enrolments are added at this point. Their
                            // agency-client classmates are added by the agent loop below, so one
                            // email can mix students and agents.
                            foreach (var student in directEnrols)
                            {
                                // The email comes from the group key, so every offer in the group
                                // shares it.
                                var studEmail = student.Key.EMAIL;

                                // A student with no address is added to badStudents and skipped.
                                // The warning comes only after all loops have run.
                                if (studEmail.IsNullOrEmpty())
                                {
                                    badStudents.Add(Util.FormatName(student.Key.FNAME, null, student.Key.LNAME));
                                    continue;
                                }

                                try
                                {
                                    var name = student.Key.FNAME;
                                    // The space goes in only when both names are present. Example:
                                    // "Jane" + "Smith" gives "Jane Smith", while "Jane" + "" gives
                                    // "Jane".
                                    if (!student.Key.FNAME.IsNullOrEmpty() && !student.Key.LNAME.IsNullOrEmpty()) name += " ";
                                    name += student.Key.LNAME;

                                    // MailAddress throws FormatException for a malformed address.
                                    // The catch below turns that into a badStudents entry instead
                                    // of stopping the whole email.
                                    var mailAddress = new MailAddress(studEmail, name);
                                    addresses.Add(mailAddress);
                                }
                                catch (FormatException)
                                {
                                    badStudents.Add(Util.FormatName(student.Key.FNAME, null, student.Key.LNAME));
                                    continue;
                                }
                            }
                            break;
                        // No keeps the direct enrolments out of the email without adding them to
                        // badStudents, so they are not reported again later.
                        case DialogResult.No:
                            break;
                        // Cancel drops everything, including any addresses prepared so far.
                        case DialogResult.Cancel:
                            return;
                        default:
                            break;
                    }
                }
            }

            // At this point, the user definitely knows what they want to do
            // we need to prepare the MailAddresses and then send it off to outlook
            // Note: if we land here with agents, only the direct enrols will be
            // added to the addresses variable
            // Otherwise, addresses will include the students
            if (userEmailTarget == EmailTarget.Agent)
                // The all selected students are agency clients
                foreach (var agent in students
                .Where(x => !x.IsAGENT_NONull() && x.AGENT_NO != 1) // filter all students without agents
                .GroupBy(x => new { x.AGENT_NAME, x.AGENT_EMAIL, x.EMP_FullName, x.EMP_EMAIL }) // there might be some agent consultants listed which IsAGENT_NONull() won't catch
                )
                {
                    // Null and empty EMP_EMAIL mean different things. Null means no consultant, so
                    // the agency address is tried instead. Empty means a consultant exists with no
                    // address; that group is reported and gets no fallback to the agency.
                    if (agent.Key.EMP_EMAIL != null)
                    {
                        if (agent.Key.EMP_EMAIL == "")
                        {
                            // There is a consultant but no email address
                            badStudents.Add(agent.Key.EMP_FullName + " (" + agent.Key.AGENT_NAME + ")");
                            continue;
                        }

                        // Use agent's consultant email address
                        try
                        {
                            // Groups are keyed on agent name, agent email, consultant name and
                            // consultant email, so students who share one consultant produce one
                            // address. Example: five students with the same consultant add one
                            // entry.
                            addresses.Add(new MailAddress(agent.Key.EMP_EMAIL, agent.Key.EMP_FullName));
                        }
                        catch (FormatException)
                        {
                            // The consultant is reported as a name followed by the agency in
                            // parentheses, so the warning can tell apart two consultants with the
                            // same name.
                            badStudents.Add(agent.Key.EMP_FullName + " (" + agent.Key.AGENT_NAME + ")");
                            continue;
                        }

                    }
                    else
                    {
                        // There's no consultant details available
                        // we'll try to email the agent's address instead
                        if (agent.Key.AGENT_EMAIL.IsNullOrEmpty())
                        {
                            // With no consultant and no agency address, only the agency name can
                            // be reported.
                            badStudents.Add(agent.Key.AGENT_NAME);
                            continue;
                        }

                        try
                        {
                            // Uses the agency address, with the agency name as the display name.
                            addresses.Add(new MailAddress(agent.Key.AGENT_EMAIL, agent.Key.AGENT_NAME));
                        }
                        catch (FormatException)
                        {
                            // The format of the email isn't correct.
                            badStudents.Add(agent.Key.AGENT_NAME);
                            continue;
                        }
                    }
                }
            else if (userEmailTarget == EmailTarget.Student)
                foreach (var student in students
                .GroupBy(x => new { x.FNAME, x.LNAME, x.EMAIL })
                )
                {
                    // Student path. It uses the same name and email grouping as the
                    // direct-enrolment branch, so a student selected through several offers gets
                    // one address.
                    var studEmail = student.Key.EMAIL;

                    if (studEmail.IsNullOrEmpty())
                    {
                        badStudents.Add(Util.FormatName(student.Key.FNAME, null, student.Key.LNAME));
                        continue;
                    }

                    try
                    {
                        var name = student.Key.FNAME;
                        if (!student.Key.FNAME.IsNullOrEmpty() && !student.Key.LNAME.IsNullOrEmpty()) name += " ";
                        name += student.Key.LNAME;

                        var mailAddress = new MailAddress(studEmail, name);
                        addresses.Add(mailAddress);
                    }
                    catch (FormatException)
                    {
                        badStudents.Add(Util.FormatName(student.Key.FNAME, null, student.Key.LNAME));
                        continue;
                    }
                }

            // Runs once after both loops, with every skipped recipient already collected.
            if (badStudents.Any())
            {
                // Some students were missed
                if (addresses.Any())
                {
                    // n counts good addresses only. The bad ones are listed by name above the
                    // question.
                    var n = addresses.Count;
                    var names = string.Join("\n", badStudents.Select(x => "\t• " + x).ToArray());

                    // Example: 3 good addresses gives "Send mail to the other 3 recipients
                    // anyway?", using whatever SmartPlural returns for n.
                    var promptTail = $"Send mail to the other {n}{Util.SmartPlural(n, " recipient")} anyway?";

                    var message = $"The following recipients do not have a valid email address on file:\n";
                    message += names;
                    message += $"\n\n{promptTail}";

                    // No is the default button, so pressing Enter cancels the send and no draft
                    // opens.
                    if (MessageBox.Show(this, message, "Send Mail",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                        == DialogResult.No)
                        return;
                }
                else
                {
                    // One bad entry is named; two or more get the generic wording.
                    var message = badStudents.Skip(1).Any()
                        ? "None of the selected recipients have a valid email address on file."
                        : badStudents.Single() + " does not have a valid email address on file.";

                    // With no valid address at all, the draft is never opened.
                    MessageBox.Show(this, message, "Send Mail",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
            }

            // Everything should be checked at this point
            try
            {
                // The second argument is true only for two or more addresses. Example: one address
                // passes false, and three pass true.
                using (
                    var mail = Mail.New(addresses, addresses.Skip(1).Any()
                        //full bcc or not depends on the user choice
                        //this also triggers whether the e-mail is public or not
                        )
                )
                {
                    // The using block disposes the mail object once ShowWindow returns.
                    mail.ShowWindow();
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // Only a COMException from the Outlook calls is caught here. Its message goes to
                // the user and the exception goes to ErrorLog.
                MessageBox.Show(this, "Stars encountered an error when communicating with Outlook.\n\n" + ex.Message,
                    "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);

                ErrorLog.DumpException(ex, "Offer Search, Send Email");

                return;
            }
        }

        /// <summary>
        /// Loads the agent list and wires the agent popup into comboAgent. It must run after
        /// InitializeComponent, which creates comboAgent and the offerSimple dataset that the popup
        /// reads.
        /// </summary>
        private void PopulateAgents()
        {
            // Fills the agent table before the popup is built from it. A load failure is shown as
            // a warning, and the popup then opens with whatever rows loaded.
            _dataLoadHelper.TryLoad(() => this.aGENTTableAdapter.Fill(this.offerSimple.AGENT), "Agent List");
            _dataLoadHelper.ShowWarningIfNeeded();

            // The popup reads the same offerSimple.AGENT table that comboAgent's binding source
            // shows, so both see the rows loaded just above.
            agentPopup = new AgentSearchPopup(this.offerSimple.AGENT, showAll: true);
            // Replaces the null DropDownControl that the designer set.
            comboAgent.DropDownControl = agentPopup;
            comboAgent.DropDownPopup.Resizable = true;

            // Pressing OK in the popup writes the choice back into comboAgent through
            // agentPopup_OKClicked.
            agentPopup.OKClicked += agentPopup_OKClicked;

            // DBNull means no agent filter; DoSearch sends it as null.
            comboAgent.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Copies the popup's agent into comboAgent. Its ValueMember is AGENT_NO, so DoSearch reads
        /// the agent number from SelectedValue.
        /// </summary>
        private void agentPopup_OKClicked(object sender, EventArgs e)
        {
            int? agNo = agentPopup.SelectedAgent;
            // A popup closed with no agent selected clears the filter back to DBNull instead of
            // leaving the previous agent.
            comboAgent.SelectedValue = agNo.HasValue ? (object)agNo.Value : DBNull.Value;
        }

        /// <summary>
        /// One handler serves both groups. It branches on the item name only, so it does not know
        /// which group raised the click.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                // A null offer number opens the details window for a new offer. The window joins
                // the same MDI parent as this one.
                case "New":
                    // Create a new offer
                    var ow = new OfferDetailsWindow((int?)null);
                    ow.MdiParent = this.MdiParent;
                    ow.Show();
                    break;
                case "Search":
                    // Runs the same search as pressing Enter in a text box.
                    DoSearch();
                    break;
                case "ViewModify":
                    // Uses the grid's current row, not the selection. The button is enabled only
                    // when exactly one row is selected.
                    if (this.dataGrid.CurrentRow != null)
                    {
                        ShowOffer(this.dataGrid.CurrentRow.Index);
                    }
                    break;

                case "QuickPrint":
                    // Previews the rows currently shown in the grid.
                    _quickPrinter.DoPrintPreview(this, true);
                    break;

                case "Excel":
                    // Exports the grid into a new workbook and shows it. The document object is
                    // disposed when the using block ends.
                    using (var doc = ExcelDocument.NewWorkbook(1))
                    {
                        doc.ExportData(dataGrid);
                        doc.ShowDocument();
                    }
                    break;

                case "Word":
                    // DoWordMerge shows its own options dialog first, so nothing is sent to Word
                    // until the user confirms.
                    DoWordMerge();
                    break;

                case "EmailMerge":
                    // The button is disabled with no selection, but this guard also covers a click
                    // arriving after the selection has cleared.
                    if (this.dataGrid.SelectedRows.Count > 0)
                        DoEmailMerge();
                    break;
            }
        }

        /// <summary>
        /// Produces one combined document per selected template. The first offer that merges
        /// becomes the base document, and later offers are appended to it. A failed offer is
        /// recorded and skipped, so it is missing from the combined output.
        /// </summary>
        private void DoWordMerge()
        {
            // The dialog offers only offer templates.
            var dlg = new WordMergeOptionsDialog((short)StarsDB.Codes.WordTemplates.Offer);
            var dialogResult = dlg.ShowDialog(this);

            // Cancelling, or pressing OK with no template ticked, leaves without starting Word.
            if (dialogResult == DialogResult.OK && dlg.SelectedTemplates.Count > 0)
            {
                // The wait cursor stays for the whole run, including any PDF save dialogs.
                using (new WaitCursorWrapper())
                {
                    System.Diagnostics.Debug.WriteLine("[WordMerge-OfferSearch] Starting Word Merge");
                    System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Template count: {dlg.SelectedTemplates.Count}");
                    System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Selected offers: {dataGrid.SelectedRows.Count}");

                    Globals.SetStatus("Starting Microsoft Word...");

                    // One helper serves the whole run. Issues from every template and offer are
                    // gathered here and shown once at the end by ShowSummaryIfNeeded.
                    var mergeHelper = new WordMergeHelper(this);
                    // Read once, so every template in this run uses the same output format.
                    var outputFormat = dlg.SelectedOutputFormat;

                    // Counts templates for the trace output only.
                    int templateIndex = 0;
                    foreach (TEMPLATESRow template in dlg.SelectedTemplates)
                    {
                        templateIndex++;
                        System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] === Template {templateIndex}/{dlg.SelectedTemplates.Count}: {template.TEMPLATE_NAME} ===");

                        // The template file is disposed after its combined document has been
                        // output, before the next template starts.
                        using (var templateFile = Globals.TemplateProvider.GetTemplate(template))
                        {
                            System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Template loaded: {(templateFile != null ? "YES" : "NULL")}");

                            // Declared inside the template loop, so each template starts a fresh
                            // combined document. If no offer merges, it stays null and nothing is
                            // output for that template.
                            WordDocument combinedDoc = null;

                            int offerIndex = 0;
                            // Offers are processed in SelectedRows order, which sets their order
                            // in the combined document.
                            foreach (DataGridViewRow row in dataGrid.SelectedRows)
                            {
                                offerIndex++;
                                // Each grid row is bound through a DataRowView, so its Row is the
                                // typed OFFER_SIMPLE row.
                                var dataRow = (OfferSimple.OFFER_SIMPLERow)((DataRowView)row.DataBoundItem).Row;
                                // Null name parts are passed as empty strings. Typed DataSet
                                // accessors throw when a null column is read, so the Is...Null
                                // checks come first.
                                var studentName = Util.FormatName(dataRow.IsFNAMENull() ? "" : dataRow.FNAME, null, dataRow.IsLNAMENull() ? "" : dataRow.LNAME);
                                // Identifies the offer by student name and OFFER_NO in every issue
                                // recorded for it.
                                var errorContext = $"Offer: {studentName} ({dataRow.OFFER_NO})";

                                System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Processing offer {offerIndex}/{dataGrid.SelectedRows.Count}: {errorContext}");

                                WordDocument doc = null;

                                try
                                {
                                    System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Calling CreateWordDocument()...");
                                    // A new document is created from the template for every offer.
                                    // Each one either becomes the combined document or is merged
                                    // into it.
                                    doc = templateFile.CreateWordDocument();
                                    System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] CreateWordDocument() succeeded");
                                }
                                catch (Exception ex)
                                {
                                    System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] CreateWordDocument() FAILED: {ex.GetType().Name}: {ex.Message}");
                                    System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Stack trace: {ex.StackTrace}");

                                    mergeHelper.RecordIssue(errorContext,
                                        "Template's gone AWOL! Check it exists and isn't corrupted 📂", ex);
                                    // A template that cannot be opened for one offer is recorded
                                    // for the summary, and the loop moves on to the next offer.
                                    continue;
                                }

                                if (doc != null)
                                {
                                    // TryMerge runs the merge steps below and passes errorContext
                                    // for any issue it records.
                                    if (!mergeHelper.TryMerge(() =>
                                        {
                                            Globals.SetStatus($"Exporting {studentName}...");
                                            // Each repeat section is filled from a list of
                                            // bookmark sets for this offer, one list per section
                                            // name.
                                            doc.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(dataRow.OFFER_NO).ToList());

                                            doc.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(dataRow.OFFER_NO).ToList());
                                            doc.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(dataRow.OFFER_NO).ToList());

                                            // The agent number is passed as null when AGENT_NO is
                                            // null. bmark is kept because LastFamilyNo is read
                                            // from it below.
                                            var bmark = Bookmarks.OfferBookmarks(dataRow.OFFER_NO,
                                            dataRow.STUD_NO, dataRow.IsAGENT_NONull() ? (int?)null : dataRow.AGENT_NO);
                                            doc.DoBookmarkMerge(bmark);

                                            // Table bookmarks take the same offer, student and
                                            // agent numbers as the plain bookmarks.
                                            doc.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(dataRow.OFFER_NO,
                                                dataRow.STUD_NO, dataRow.IsAGENT_NONull() ? (int?)null : dataRow.AGENT_NO));

                                            // Family photos are merged only when the offer
                                            // bookmarks found a family number.
                                            if (bmark.LastFamilyNo != null) doc.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks((int)bmark.LastFamilyNo));
                                            doc.DoDynamicTableBookmarkMerge(WordTemplating.DynamicTableBookmarks.OfferBookmarks(dataRow.OFFER_NO));

                                            // Merge in this offer

                                            if (combinedDoc == null)
                                                combinedDoc = doc;
                                            else
                                                doc.MergeDocumentInto(combinedDoc, true);
                                        }, errorContext) && doc != null)
                                    {
                                        try { doc.ShowDocument(); } catch { }
                                    }
                                }
                            }

                            System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Outputting combined document for template {templateIndex}");
                            // Output the combined document for this template
                            if (combinedDoc != null)
                            {
                                try
                                {
                                    // Any format other than Pdf takes the Word branch.
                                    if (outputFormat == WordMergeOutputFormat.Pdf)
                                    {
                                        System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] PDF output - showing save dialog...");
                                        // For PDF, the combined document is closed whether or not
                                        // the save dialog is cancelled, so nothing is left open in
                                        // Word.
                                        using (var saveDlg = new SaveFileDialog())
                                        {
                                            // The title, filter and default name all carry the
                                            // template name, so with several templates the user
                                            // sees which document each save dialog is for.
                                            saveDlg.Title = "Save PDF - " + template.TEMPLATE_NAME;
                                            saveDlg.Filter = "PDF Files (*.pdf)|*.pdf";
                                            saveDlg.DefaultExt = "pdf";
                                            // Example: a template named "Offer Letter" suggests
                                            // "Offers - Offer Letter", saved with the .pdf default
                                            // extension.
                                            saveDlg.FileName = "Offers - " + template.TEMPLATE_NAME;

                                            if (saveDlg.ShowDialog(this) == DialogResult.OK)
                                            {
                                                System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Saving PDF to: {saveDlg.FileName}");
                                                combinedDoc.SaveAsPdf(saveDlg.FileName);
                                                System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] PDF saved successfully");
                                            }
                                        }
                                        System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Calling combinedDoc.Close()...");
                                        combinedDoc.Close();
                                        System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] combinedDoc.Close() completed");
                                        System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] *** WARNING: NO WaitForWordReady() CALL HERE - THIS IS THE BUG! ***");
                                    }
                                    else
                                    {
                                        System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Word output - calling ShowDocument()...");
                                        // In Word mode the combined document is shown and left
                                        // open for the user.
                                        combinedDoc.ShowDocument();
                                        System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] ShowDocument() completed - NOTE: NO WaitForWordReady here either!");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] EXCEPTION during output: {ex.GetType().Name}: {ex.Message}");
                                    // An output failure is filed under "Combined Document" rather
                                    // than under an offer, and the loop goes on to the next
                                    // template.
                                    mergeHelper.RecordIssue("Combined Document",
                                        "Word's being stubborn - couldn't process the final document! 📄", ex);
                                }
                            }

                            System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] Template {templateIndex} processing complete, moving to next template...");
                        }
                    }

                    System.Diagnostics.Debug.WriteLine($"[WordMerge-OfferSearch] All templates processed, showing summary");
                    // The status is reset before the summary, once all templates have been
                    // processed.
                    Globals.SetStatus("Ready");

                    // Show summary of any warnings/errors that occurred
                    mergeHelper.ShowSummaryIfNeeded();
                }
            }
        }

        /// <summary>
        /// Runs an email merge over the selected offers. The dialog decides the mode, templates,
        /// target and attachment format. Bulk opens one BCC draft, customize with one row calls
        /// DoEmailMergeCustomize, and any other case goes to EmailMergeProgressDialog.
        /// </summary>
        private void DoEmailMerge()
        {
            // Extract full offer simple rows
            var rows = this.dataGrid.SelectedRows
                .Cast<DataGridViewRow>()
                .Select(row => (OfferSimple.OFFER_SIMPLERow)((DataRowView)row.DataBoundItem).Row)
                .ToList();

            // Show the dialog
            using (var dialog = new EmailMergeOptionsDialog(rows.Count, StarsDB.Codes.WordTemplates.Offer))
            {
                // Set default target based on whether all have agents.
                if (rows.All(x => x.IsAGENT_NONull() || x.AGENT_NO == 1))
                {
                    // Uses the same direct-enrolment test as NewEmail. When every row has no agent
                    // or AGENT_NO 1, Student becomes the default target.
                    dialog.SetDefaultTarget(EmailMergeTarget.Student);
                }
                else
                {
                    dialog.SetDefaultTarget(EmailMergeTarget.Agent);
                }

                // Any result other than OK leaves without sending.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                // Build options based on dialog result
                var options = new SelnoVel.Stars.Email.EmailMergeOptions
                {
                    Mode = dialog.SelectedMode,
                    BodyTemplate = dialog.BodyTemplate,
                    AttachmentTemplates = dialog.AttachmentTemplates,
                    Target = dialog.SelectedTarget,
                    AttachmentFormat = dialog.SelectedAttachmentFormat
                };

                // Create email provider
                IEmailProvider emailProvider = new OutlookEmailProvider();

                // Handle BCC mode (bulk)
                if (options.Mode == EmailMergeMode.Bulk)
                {
                    // Holds the recipients with duplicates removed. The list below holds one entry
                    // for each row whose address could not be resolved.
                    var addresses = new List<MailAddress>();
                    var failures = new List<EmailMergeFailure>();

                    // Rows are walked in selection order, so the first row holding an address
                    // decides the display name kept for it.
                    foreach (var row in rows)
                    {
                        var emailResult = GetOfferRecipientEmail(row, options.Target);
                        if (emailResult.Success)
                        {
                            // The comparison ignores case, so two rows whose addresses differ only
                            // in letter case count as one. Example: three rows for one agent add
                            // one address.
                            if (!addresses.Any(r => r.Address.Equals(emailResult.Address, StringComparison.OrdinalIgnoreCase)))
                            {
                                addresses.Add(emailResult.MailAddress);
                            }
                        }
                        else
                        {
                            // StudentName is built from FNAME and LNAME directly. Email holds the
                            // rejected text, which Failed turns into "" when there was none.
                            failures.Add(new EmailMergeFailure
                            {
                                StudentName = Util.FormatName(row.FNAME, null, row.LNAME),
                                Email = emailResult.Address,
                                Reason = emailResult.ErrorReason
                            });
                        }
                    }

                    // Failures only cancel the send when nobody valid is left. With some valid
                    // addresses, the failed rows are collected but the draft still opens.
                    if (addresses.Count == 0 && failures.Count > 0)
                    {
                        // Shown only when every row failed. Nothing is opened.
                        MessageBox.Show(
                            this,
                            "No valid email addresses found for any of the selected recipients.",
                            "Email Merge",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    // Create single draft with all BCC addresses
                    var message = new EmailMessage
                    {
                        Bcc = addresses,
                        Subject = "",
                        HtmlBody = ""
                    };
                    // The draft carries only BCC recipients, with an empty subject and body for
                    // the user to fill in.
                    emailProvider.OpenDraft(message);
                }
                else if (dialog.CustomizeEmail && rows.Count == 1)
                {
                    // Customize mode with single recipient - process synchronously on UI thread
                    // so Outlook inspector can be shown properly
                    DoEmailMergeCustomize(rows[0], options, emailProvider);
                }
                else
                {
                    // Per-person non-customize mode - use progress dialog for async processing
                    using (var progressDialog = new EmailMergeProgressDialog())
                    {
                        // Per-person merging is handed to the progress dialog. Results are shown
                        // only when that dialog closes with OK.
                        progressDialog.SetOfferMergeData(rows, options);

                        if (progressDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // Receives the progress dialog's Result and is disposed once it
                            // closes.
                            using (var results = new EmailMergeResultDialog(progressDialog.Result))
                            {
                                results.ShowDialog(this);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Customize mode for a single email recipient.
        /// Runs synchronous on UI thread so Outlook inspector displays properly.
        /// </summary>
        private void DoEmailMergeCustomize(OfferSimple.OFFER_SIMPLERow row, SelnoVel.Stars.Email.EmailMergeOptions options, IEmailProvider emailProvider)
        {
            // Uses the same resolver as bulk mode, so the target chosen in the dialog decides
            // between student, agent and counselor.
            var emailResult = GetOfferRecipientEmail(row, options.Target);

            if (!emailResult.Success)
            {
                // The reason comes straight from GetOfferRecipientEmail, for example "Missing
                // email".
                MessageBox.Show(
                    this,
                    "Oops! Can't send email: " + emailResult.ErrorReason + " 😅",
                    "Email Merge",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Collect attachments
            var tempAttachments = new List<string>();
            // Falls back to the numeric STUD_NO when there is no text student number.
            var studentId = row.IsSTUD_NO_TEXTNull() ? row.STUD_NO.ToString() : row.STUD_NO_TEXT;
            // Null names become "" before formatting.
            var studentLastName = row.IsLNAMENull() ? "" : row.LNAME;
            var studentFirstName = row.IsFNAMENull() ? "" : row.FNAME;
            var studentFullName = Util.FormatName(studentFirstName, null, studentLastName);

            // Build descriptive email subject with template info regardless of attachment format
            var templateNames = new List<string>();
            // The body template, when present, is listed first in the subject. Attachment
            // templates follow in their dialog order.
            if (options.BodyTemplate != null)
                templateNames.Add(options.BodyTemplate.TEMPLATE_NAME);
            templateNames.AddRange(options.AttachmentTemplates.Select(t => t.TEMPLATE_NAME));
            // Example: templates "Offer Letter" and "Invoice" join to "Offer Letter - Invoice".
            // With no templates the string is empty.
            var templateString = string.Join(" - ", templateNames);
            // Example: id "1234", name "Jane Smith", body "Offer Letter" and one attachment
            // "Invoice" give "1234 - Jane Smith - Offer Letter - Invoice". The subject is built
            // even when there is no body template.
            var emailSubject = studentId + " - " + studentFullName + " - " + templateString;

            // Stays empty when there is no body template, so the draft then opens with an empty
            // body.
            string emailBody = "";

            try
            {
                // Create body as HTML
                if (options.BodyTemplate != null)
                {
                    // Declared outside the using block so the finally block can still close it
                    // when a merge step throws.
                    WordDocument bodyDoc = null;
                    try
                    {
                        // The template file stays open only while the body document is built.
                        using (var bodyTemplateFile = Globals.TemplateProvider.GetTemplate(options.BodyTemplate))
                        {
                            bodyDoc = bodyTemplateFile.CreateWordDocument();

                            bodyDoc.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(row.OFFER_NO).ToList());
                            bodyDoc.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(row.OFFER_NO).ToList());
                            bodyDoc.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(row.OFFER_NO).ToList());

                            // Kept in a variable because employee and family bookmarks are added
                            // to it before the merge.
                            var bodyBookmarks = Bookmarks.OfferBookmarks(row.OFFER_NO, row.STUD_NO, row.IsAGENT_NONull() ? (int?)null : row.AGENT_NO);

                            // Add agent employee details (for agency students)
                            try
                            {
                                // Any failure fetching the consultant is swallowed, and the body
                                // is still built without those bookmarks.
                                var employee = MergeDataHelper.GetAgentEmployeeByOfferNo(row.OFFER_NO);
                                if (employee != null)
                                    bodyBookmarks.AddAgentEmployeeBookmarks(employee);
                            }
                            catch { /* Ignore if no employee data */ }

                            // Add family member details (for homestay/host family)
                            try
                            {
                                // Family member bookmarks are added only when the offer bookmarks
                                // found a family number. Failures here are swallowed as well.
                                if (bodyBookmarks.LastFamilyNo != null)
                                    bodyBookmarks.AddFamilyMemberBookmarksByFamilyNo((int)bodyBookmarks.LastFamilyNo);
                            }
                            catch { /* Ignore if no family data */ }

                            // Plain bookmarks are merged only after the employee and family
                            // entries have been added.
                            bodyDoc.DoBookmarkMerge(bodyBookmarks);
                            bodyDoc.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(row.OFFER_NO,
                                row.STUD_NO, row.IsAGENT_NONull() ? (int?)null : row.AGENT_NO));

                            if (bodyBookmarks.LastFamilyNo != null)
                                bodyDoc.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks((int)bodyBookmarks.LastFamilyNo));
                            bodyDoc.DoDynamicTableBookmarkMerge(WordTemplating.DynamicTableBookmarks.OfferBookmarks(row.OFFER_NO));

                            // The subject line is removed from the document before its HTML is
                            // taken, so it does not show in the email body.
                            bodyDoc.ExtractAndRemoveSubjectLine();
                            // The HTML is read after the subject line has been removed and before
                            // the document is closed.
                            emailBody = bodyDoc.GetHtmlContent();
                            // Close, then wait for Word, then null the reference. The finally
                            // block closes only a document that did not get this far, so a
                            // document is never closed twice.
                            bodyDoc.Close();
                            WordDocument.WaitForWordReady();
                            bodyDoc = null;
                        }
                    }
                    finally
                    {
                        // A document is still set here only when a step above threw. Close errors
                        // are ignored, so the original exception carries on to the outer catch.
                        if (bodyDoc != null) { try { bodyDoc.Close(); } catch { } }
                    }
                }

                // Export attachments and collect file paths
                foreach (var template in options.AttachmentTemplates)
                {
                    // Follows the same pattern as bodyDoc. It is set to null after a normal close,
                    // so the finally block closes only a document left behind by a failure.
                    WordDocument doc = null;

                    try
                    {
                        // Each attachment template goes through the same bookmark steps as the
                        // body template.
                        using (var templateFile = Globals.TemplateProvider.GetTemplate(template))
                        {
                            doc = templateFile.CreateWordDocument();

                            // Merge bookmarks
                            doc.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(row.OFFER_NO).ToList());
                            doc.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(row.OFFER_NO).ToList());
                            doc.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(row.OFFER_NO).ToList());

                            // Built again for each attachment instead of being reused from the
                            // body.
                            var bmark = Bookmarks.OfferBookmarks(row.OFFER_NO, row.STUD_NO,
                                row.IsAGENT_NONull() ? (int?)null : row.AGENT_NO);

                            // Add agent employee details (for agency students)
                            try
                            {
                                // As for the body, a missing consultant is ignored.
                                var employee = MergeDataHelper.GetAgentEmployeeByOfferNo(row.OFFER_NO);
                                if (employee != null)
                                    bmark.AddAgentEmployeeBookmarks(employee);
                            }
                            catch { /* Ignore if no employee data */ }

                            // Add family member details (for homestay/host family)
                            try
                            {
                                if (bmark.LastFamilyNo != null)
                                    bmark.AddFamilyMemberBookmarksByFamilyNo((int)bmark.LastFamilyNo);
                            }
                            catch { /* Ignore if no family data */ }

                            doc.DoBookmarkMerge(bmark);
                            doc.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(row.OFFER_NO,
                                row.STUD_NO, row.IsAGENT_NONull() ? (int?)null : row.AGENT_NO));

                            if (bmark.LastFamilyNo != null)
                                doc.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks((int)bmark.LastFamilyNo));
                            doc.DoDynamicTableBookmarkMerge(WordTemplating.DynamicTableBookmarks.OfferBookmarks(row.OFFER_NO));

                            // Clean up header/footer before export
                            doc.ExtractAndRemoveSubjectLine();

                            // Create attachment with StudentID - Name - AttachmentName format
                            var attachmentFileName = SanitizeFilenameForEmail(studentId + " - " + studentFullName + " - " + template.TEMPLATE_NAME);
                        // Capped at 150 characters after sanitizing. Example: a 180-character name
                        // keeps its first 150 characters and then gets ".pdf" or ".docx".
                        if (attachmentFileName.Length > 150)
                            attachmentFileName = attachmentFileName.Substring(0, 150);

                        // Export based on attachment format preference
                        if (options.AttachmentFormat == EmailAttachmentFormat.Pdf || options.AttachmentFormat == EmailAttachmentFormat.Both)
                        {
                            // Export as PDF
                            try
                            {
                                // The file is saved to the user's temp folder under the sanitized
                                // name, so the attachment shows a readable name in the email.
                                var pdfPath = System.IO.Path.Combine(
                                    System.IO.Path.GetTempPath(),
                                    attachmentFileName + ".pdf");
                                doc.SaveAsPdf(pdfPath);
                                // Added only after a successful save, so a failed export leaves no
                                // path in the list.
                                tempAttachments.Add(pdfPath);
                            }
                            catch { /* Skip this attachment if export fails */ }
                        }

                        // Both adds a PDF and a Word file for the same template.
                        if (options.AttachmentFormat == EmailAttachmentFormat.Word || options.AttachmentFormat == EmailAttachmentFormat.Both)
                        {
                            // Export as Word document
                            try
                            {
                                var wordPath = System.IO.Path.Combine(
                                    System.IO.Path.GetTempPath(),
                                    attachmentFileName + ".docx");
                                doc.SaveAsWord(wordPath);
                                tempAttachments.Add(wordPath);
                            }
                            catch { /* Skip this attachment if export fails */ }
                        }

                        // Auto-save to Student Documents if configured
                        if (template.AutoSaveToDocuments)
                        {
                            // Auto-save failures are swallowed, so the draft still opens with its
                            // attachments.
                            try
                            {
                                // AutoSaveFormat 1 means Word. A null format, or any other value,
                                // saves as PDF.
                                bool isWord = !template.IsAutoSaveFormatNull() && template.AutoSaveFormat == 1;
                                // Built the same way as the attachment name. The "autosave_"
                                // prefix below keeps this temp copy apart from the attachment file
                                // of the same name.
                                var saveFileName = SanitizeFilenameForEmail(studentId + " - " + studentFullName + " - " + template.TEMPLATE_NAME);
                                if (saveFileName.Length > 150) saveFileName = saveFileName.Substring(0, 150);
                                var tempSavePath = System.IO.Path.Combine(
                                    System.IO.Path.GetTempPath(),
                                    "autosave_" + saveFileName + (isWord ? ".docx" : ".pdf"));
                                if (isWord)
                                    doc.SaveAsWord(tempSavePath);
                                else
                                    doc.SaveAsPdf(tempSavePath);
                                var autoExt = isWord ? ".docx" : ".pdf";
                                // The stored file is named without the prefix, with the extension
                                // matching the saved format.
                                EmailDocumentSaver.SaveFileToStudentDocuments(row.STUD_NO, tempSavePath, saveFileName + autoExt);
                                // Only the auto-save temp copy is removed here. The attachment
                                // files stay on disk because the Outlook draft refers to them.
                                try { System.IO.File.Delete(tempSavePath); } catch { }
                            }
                            catch { /* Continue if auto-save fails */ }
                        }

                            // Close, wait, then null, in the same order as for the body document.
                            doc.Close();
                            WordDocument.WaitForWordReady();
                            doc = null;
                        }
                    }
                    finally
                    {
                        // Ensure Word is closed even on early exit
                        if (doc != null) { try { doc.Close(); } catch { } }
                    }
                }

                // Auto-save the generated email to StudentDocuments
                try
                {
                    // The email is filed against the student before the draft opens. A failure
                    // here is only logged and does not stop the draft.
                    EmailDocumentSaver.SaveEmailToStudent(
                        row.STUD_NO,
                        emailSubject,
                        emailBody,
                        emailResult.Address,
                        tempAttachments);
                }
                catch (Exception saveEx)
                {
                    ErrorLog.DumpException(saveEx, "Email Merge - AutoSave");
                }

                // Create email message
                var message = new EmailMessage
                {
                    To = new List<MailAddress> { emailResult.MailAddress },
                    Subject = emailSubject,
                    HtmlBody = emailBody,
                    Attachments = tempAttachments
                };

                // Opening this immediately displays the email in Outlook for editing
                emailProvider.OpenDraft(message);
            }
            catch (System.Exception ex)
            {
                // Clean up temp attachment files on error
                foreach (var tempFile in tempAttachments)
                {
                    // Only files already exported are in the list, so cleanup deletes exactly the
                    // temp files this call created.
                    try { System.IO.File.Delete(tempFile); } catch { /* Ignore cleanup errors */ }
                }

                // The exception is logged before the message shown to the user is chosen.
                ErrorLog.DumpException(ex, "Email Merge Customize Offer");

                string errorMessage;
                // Matches Word automation disconnects by error code or message text and shows
                // retry advice. Every other error shows its own message.
                if (ex.Message.Contains("0x800706BE") || ex.Message.Contains("RPC") || ex.Message.Contains("remote procedure"))
                {
                    errorMessage = "Word got a bit tangled up there! 🎭\n\n" +
                        "This sometimes happens when Word is busy or had a hiccup.\n\n" +
                        "Try this:\n" +
                        "1. Close any open Word documents\n" +
                        "2. Give it another go!\n\n" +
                        "If it keeps happening, a quick restart of Word (or your PC) usually does the trick. 💪";
                }
                else
                {
                    errorMessage = "Something went wrong preparing the email: " + ex.Message + " 😅\n\n" +
                        "Give it another try - if it keeps happening, let your friendly admin know!";
                }

                MessageBox.Show(this, errorMessage, "Email Merge",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns "Email" for null or empty input. Each character not allowed in a file name
        /// becomes '_', and the result is trimmed. Example: "12 - A/B - Offer" becomes "12 - A_B -
        /// Offer".
        /// </summary>
        private static string SanitizeFilenameForEmail(string input)
        {
            if (string.IsNullOrEmpty(input))
                return "Email";

            // The invalid set comes from the platform, so it follows the file name rules of the
            // temp folder the files are saved in.
            var invalidChars = System.IO.Path.GetInvalidFileNameChars();
            var sb = new StringBuilder();

            foreach (char c in input)
            {
                // A character not in the invalid set is kept, and every other character becomes
                // one '_', so the length does not change before Trim.
                if (Array.IndexOf(invalidChars, c) < 0)
                    sb.Append(c);
                else
                    sb.Append('_');
            }

            // Trim runs last, so leading or trailing spaces from the joined parts are dropped.
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Works out one recipient for a row under the chosen merge target. It never throws for a
        /// bad address. Every failure comes back as a Failed result with a short reason, so bulk
        /// mode can list it and carry on.
        /// </summary>
        private OfferRecipientEmailResult GetOfferRecipientEmail(OfferSimple.OFFER_SIMPLERow row, EmailMergeTarget target)
        {
            // Both stay null until a target case fills them.
            string emailAddress = null;
            string displayName = null;

            switch (target)
            {
                case EmailMergeTarget.Student:
                    // A null EMAIL column becomes null, so the whitespace test below catches it.
                    emailAddress = row.IsEMAILNull() ? null : row.EMAIL;
                    displayName = Util.FormatName(row.FNAME, null, row.LNAME);

                    // Whitespace-only addresses count as missing too.
                    if (string.IsNullOrWhiteSpace(emailAddress))
                    {
                        // Example: an EMAIL of three spaces fails with "Missing email", and
                        // Address keeps the three spaces as given.
                        return OfferRecipientEmailResult.Failed("Missing email", emailAddress);
                    }
                    break;

                case EmailMergeTarget.Agent:
                    // Prefer employee email when present
                    if (!row.IsEMP_EMAILNull() && !string.IsNullOrWhiteSpace(row.EMP_EMAIL))
                    {
                        // A consultant address wins over the agency address whenever it has
                        // non-blank text.
                        emailAddress = row.EMP_EMAIL;
                        // "Counselor" is the fallback display name, and the Counselor case below
                        // tests for that same word.
                        displayName = row.IsEMP_FullNameNull() ? "Counselor" : row.EMP_FullName;
                    }
                    else
                    {
                        // Used when the consultant address is null or blank.
                        emailAddress = row.IsAGENT_EMAILNull() ? null : row.AGENT_EMAIL;
                        displayName = row.IsAGENT_NAMENull() ? "Agent" : row.AGENT_NAME;
                    }

                    if (string.IsNullOrWhiteSpace(emailAddress))
                    {
                        // A blank agent address is reported as a direct enrolment when the row has
                        // no agent, or AGENT_NO is 1. This matches the direct-enrolment test used
                        // everywhere else in this window.
                        if (row.IsAGENT_NONull() || row.AGENT_NO == 1)
                        {
                            return OfferRecipientEmailResult.Failed("Direct enrolment (no agent)", emailAddress);
                        }
                        else
                        {
                            return OfferRecipientEmailResult.Failed("Missing email", emailAddress);
                        }
                    }
                    break;

                case EmailMergeTarget.Counselor:
                    // The Counselor target uses only the consultant address, with no fallback to
                    // the agency.
                    emailAddress = row.IsEMP_EMAILNull() ? null : row.EMP_EMAIL;
                    displayName = row.IsEMP_FullNameNull() ? "Counselor" : row.EMP_FullName;

                    if (string.IsNullOrWhiteSpace(emailAddress))
                    {
                        // Display name "Counselor" is the fallback set just above when
                        // EMP_FullName is null. Seeing it here means no consultant is linked,
                        // which gives a different reason than a named consultant with no address.
                        if (string.IsNullOrWhiteSpace(displayName) || displayName == "Counselor")
                        {
                            return OfferRecipientEmailResult.Failed("No counselor assigned", emailAddress);
                        }
                        else
                        {
                            return OfferRecipientEmailResult.Failed("Missing email", emailAddress);
                        }
                    }
                    break;
            }

            try
            {
                // MailAddress is the real format check. Anything that passed the blank tests can
                // still land here as "Invalid email format".
                var mailAddress = new MailAddress(emailAddress, displayName);
                // Reached only with a non-blank address.
                return OfferRecipientEmailResult.Succeeded(mailAddress);
            }
            catch (FormatException)
            {
                // Address carries the text that MailAddress rejected, so the report shows what was
                // on file.
                return OfferRecipientEmailResult.Failed("Invalid email format", emailAddress);
            }
        }

        /// <summary>
        /// Opens or focuses the details window for the offer shown at rowIndex.
        /// </summary>
        private void ShowOffer(int rowIndex)
        {
            // A negative index comes from header cells, and the method then leaves without opening
            // anything.
            if (rowIndex < 0)
                return;

            // The index is a grid row. DataBoundItem maps it to its data row, which stays correct
            // after the grid has been sorted.
            int offerNo = ((OfferSimple.OFFER_SIMPLERow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row).OFFER_NO;

            // Reuses the details window already open for this offer and focuses it, instead of
            // opening a second one.
            var dw = Globals.FindWindow<OfferDetailsWindow>(offerNo);
            if (dw == null)
            {
                dw = new OfferDetailsWindow(offerNo);
                // Joins the same MDI parent as this window.
                dw.MdiParent = this.MdiParent;
                dw.Show();
            }
            else
            {
                dw.Focus();
            }
        }

        /// <summary>
        /// Runs after every selection change, keeping the buttons in step with the rows that a
        /// click handler will act on.
        /// </summary>
        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Word and Email Merge work on any number of selected rows. View/Modify needs exactly
            // one.
            if (this.dataGrid.SelectedRows.Count > 0)
            {
                ExportGroup.EnableItem("Word");
                ExportGroup.EnableItem("EmailMerge");
            }
            else
            {
                ExportGroup.DisableItem("Word");
                ExportGroup.DisableItem("EmailMerge");
            }

            if (this.dataGrid.SelectedRows.Count == 1)
            {
                ActionsGroup.EnableItem("ViewModify");
            }
            else
            {
                ActionsGroup.DisableItem("ViewModify");
            }
        }

        /// <summary>
        /// Refills offerSimple.OFFER_SIMPLE with one adapter query, and the binding shows the
        /// result in the grid.
        /// </summary>
        protected void DoSearch()
        {
            using (new WaitCursorWrapper())
            {
                // Shown while the query runs. It is set back to "Ready" once the query returns.
                Globals.SetStatus("Gathering Data...");
                // Each date option picks its own adapter query. Course uses the product start date
                // with BC.Product. Accommodation and Airport share FillBySearchProductDate, told
                // apart only by BC.Homestay and BC.Airport. "All" ignores the date pickers.
                switch ((OfferSearchDateOption)comboDateOption.SelectedValue)
                {
                    case OfferSearchDateOption.All:
                        // The text boxes are passed as typed. StatusAllValue and a DBNull agent,
                        // location or country each become null.
                        offerSimpleTableAdapterOFFER_SIMPLE.FillBySearch(offerSimple.OFFER_SIMPLE,
                            this.textSNo.Text, this.textFName.Text, this.textMName.Text, this.textLName.Text,
                            (int)comboStatus.SelectedValue == StatusAllValue ? (int?)null : (int)comboStatus.SelectedValue,
                            comboAgent.SelectedValue is DBNull ? (int?)null : (int?)comboAgent.SelectedValue,
                            comboLocation.SelectedValue is DBNull ? (int?)null : (int?)comboLocation.SelectedValue,
                            comboCountry.SelectedValue is DBNull ? (int?)null : (int?)comboCountry.SelectedValue
                        );
                        break;
                    case OfferSearchDateOption.Offer:
                        // The date pickers' values are passed only for the four dated options.
                        // With All they are ignored, even when set.
                        offerSimpleTableAdapterOFFER_SIMPLE.FillBySearchOfferDate(offerSimple.OFFER_SIMPLE,
                            this.textSNo.Text, this.textFName.Text, this.textMName.Text, this.textLName.Text,
                            this.FromDatePicker.Value, this.ToDatePicker.Value,
                            (int)comboStatus.SelectedValue == StatusAllValue ? (int?)null : (int)comboStatus.SelectedValue,
                            comboAgent.SelectedValue is DBNull ? (int?)null : (int?)comboAgent.SelectedValue,
                            comboLocation.SelectedValue is DBNull ? (int?)null : (int?)comboLocation.SelectedValue,
                            comboCountry.SelectedValue is DBNull ? (int?)null : (int?)comboCountry.SelectedValue
                        );
                        break;
                    case OfferSearchDateOption.Course:
                        offerSimpleTableAdapterOFFER_SIMPLE.FillBySearchProductStartDate(offerSimple.OFFER_SIMPLE,
                            this.textSNo.Text, this.textFName.Text, this.textMName.Text, this.textLName.Text,
                            this.FromDatePicker.Value, this.ToDatePicker.Value,
                            (int)comboStatus.SelectedValue == StatusAllValue ? (int?)null : (int)comboStatus.SelectedValue,
                            comboAgent.SelectedValue is DBNull ? (int?)null : (int?)comboAgent.SelectedValue,
                            (int)StarsDB.Enums.ProductType.Course,
                            comboLocation.SelectedValue is DBNull ? (int?)null : (int?)comboLocation.SelectedValue,
                            comboCountry.SelectedValue is DBNull ? (int?)null : (int?)comboCountry.SelectedValue
                        );
                        break;
                    case OfferSearchDateOption.Accommodation:
                        offerSimpleTableAdapterOFFER_SIMPLE.FillBySearchProductDate(offerSimple.OFFER_SIMPLE,
                            this.textSNo.Text, this.textFName.Text, this.textMName.Text, this.textLName.Text,
                            this.FromDatePicker.Value, this.ToDatePicker.Value,
                            (int)comboStatus.SelectedValue == StatusAllValue ? (int?)null : (int)comboStatus.SelectedValue,
                            comboAgent.SelectedValue is DBNull ? (int?)null : (int?)comboAgent.SelectedValue,
                            (int)StarsDB.Enums.ProductType.Accommodation,
                            comboLocation.SelectedValue is DBNull ? (int?)null : (int?)comboLocation.SelectedValue,
                            comboCountry.SelectedValue is DBNull ? (int?)null : (int?)comboCountry.SelectedValue
                        );
                        break;
                    case OfferSearchDateOption.Airport:
                        offerSimpleTableAdapterOFFER_SIMPLE.FillBySearchProductDate(offerSimple.OFFER_SIMPLE,
                            this.textSNo.Text, this.textFName.Text, this.textMName.Text, this.textLName.Text,
                            this.FromDatePicker.Value, this.ToDatePicker.Value,
                            (int)comboStatus.SelectedValue == StatusAllValue ? (int?)null : (int)comboStatus.SelectedValue,
                            comboAgent.SelectedValue is DBNull ? (int?)null : (int?)comboAgent.SelectedValue,
                            (int)StarsDB.Enums.ProductType.AirportTransfer,
                            comboLocation.SelectedValue is DBNull ? (int?)null : (int?)comboLocation.SelectedValue,
                            comboCountry.SelectedValue is DBNull ? (int?)null : (int?)comboCountry.SelectedValue
                        );
                        break;
                }

                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Empties the results and resets the text, date option, agent and country filters.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Clearing does not reset the status or location filters.
            offerSimple.OFFER_SIMPLE.Clear();
            textFName.Text = "";
            textMName.Text = "";
            textLName.Text = "";
            textSNo.Text = "";
            // When this changes the index, comboDateOption_SelectedIndexChanged hides the date
            // pickers again.
            comboDateOption.SelectedValue = (int)OfferSearchDateOption.All;
            comboAgent.SelectedValue = DBNull.Value;
            comboCountry.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// The designer wires this to Enter in all four text boxes, so pressing Enter in any of
        /// them runs a search.
        /// </summary>
        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the header.
            if (e.RowIndex >= 0)
                ShowOffer(e.RowIndex);
        }

        private void comboDateOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo is being bound, and SelectedValue cannot be cast
            // then.
            if (this.comboDateOption.SelectedIndex == -1)
                return;

            // The cast is safe here, because the guard above rules out an empty selection.
            OfferSearchDateOption dateOption = (OfferSearchDateOption)this.comboDateOption.SelectedValue;

            switch (dateOption)
            {
                // The four dated options show both pickers; "All" hides them because its query
                // takes no dates.
                case OfferSearchDateOption.Offer:
                case OfferSearchDateOption.Course:
                case OfferSearchDateOption.Accommodation:
                case OfferSearchDateOption.Airport:
                    this.FromDateLabel.Visible = true;
                    this.FromDatePicker.Visible = true;
                    this.ToDateLabel.Visible = true;
                    this.ToDatePicker.Visible = true;
                    break;
                case OfferSearchDateOption.All:
                    this.FromDateLabel.Visible = false;
                    this.FromDatePicker.Visible = false;
                    this.ToDateLabel.Visible = false;
                    this.ToDatePicker.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container, and with it the components registered there, before the
        /// base class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfferSearchWindow));
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.textFName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textMName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textLName = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.textSNo = new SelnoVel.Stars.EnterSensitiveTextBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comboDateOption = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboStatus = new System.Windows.Forms.ComboBox();
            this.comboCountry = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ToDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.ToDateLabel = new System.Windows.Forms.Label();
            this.FromDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDateLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboAgent = new SelnoVel.Stars.PopupComboBox();
            this.aGENTBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.offerSimple = new SelnoVel.Stars.DataSets.OfferSimple();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.oFFERNODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oFFERDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNITDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTATUSNODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTUDNOTEXTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aGENTNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gENDERDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dOBDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOUNTRYNODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fIRSTCOURSENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COURSE_STARTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COURSE_ENDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AGENT_EMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMP_FullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMP_EMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_PHColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_FAXColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MOBILEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_PHColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_FAXColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oFFERSIMPLEBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).BeginInit();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aGENTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offerSimple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oFFERSIMPLEBindingSource)).BeginInit();
            this.SuspendLayout();
            //
            // TopSplit
            //
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            this.TopSplit.Size = new System.Drawing.Size(1136, 424);
            this.TopSplit.SplitterWidth = 7;
            //
            // MainSplit
            //
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(1136, 457);
            this.MainSplit.SplitterDistance = 424;
            //
            // CloseButton
            //
            this.CloseButton.Location = new System.Drawing.Point(1036, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            //
            // StatusBar
            //
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(1036, 32);
            //
            // DataGridSplitter
            //
            this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
            this.DataGridSplitter.Margin = new System.Windows.Forms.Padding(4);
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // DataGridSplitter.Panel1
            //
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            //
            // DataGridSplitter.Panel2
            //
            this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
            this.DataGridSplitter.Size = new System.Drawing.Size(1009, 424);
            this.DataGridSplitter.SplitterDistance = 127;
            this.DataGridSplitter.SplitterWidth = 5;
            this.DataGridSplitter.TabIndex = 1;
            //
            // tableLayoutPanel4
            //
            this.tableLayoutPanel4.ColumnCount = 8;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelLocation, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.textFName, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.textMName, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.textLName, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.textSNo, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboDateOption, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label7, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.label8, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.comboStatus, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.comboCountry, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.panel1, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.label9, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.comboAgent, 3, 4);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1009, 127);
            this.tableLayoutPanel4.TabIndex = 0;
            //
            // label1
            //
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Student No";
            //
            // label2
            //
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 29);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "First Name";
            //
            // label3
            //
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 54);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Middle Name";
            //
            // label4
            //
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 79);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Last Name";
            //
            // labelLocation
            //
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(42, 105);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(58, 16);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            //
            // comboLocation
            //
            this.comboLocation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(108, 104);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(179, 24);
            this.comboLocation.TabIndex = 4;
            //
            // textFName
            //
            this.textFName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textFName.Location = new System.Drawing.Point(108, 29);
            this.textFName.Margin = new System.Windows.Forms.Padding(4);
            this.textFName.Name = "textFName";
            this.textFName.Size = new System.Drawing.Size(179, 22);
            this.textFName.TabIndex = 1;
            this.textFName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            //
            // textMName
            //
            this.textMName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textMName.Location = new System.Drawing.Point(108, 54);
            this.textMName.Margin = new System.Windows.Forms.Padding(4);
            this.textMName.Name = "textMName";
            this.textMName.Size = new System.Drawing.Size(179, 22);
            this.textMName.TabIndex = 2;
            this.textMName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            //
            // textLName
            //
            this.textLName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textLName.Location = new System.Drawing.Point(108, 79);
            this.textLName.Margin = new System.Windows.Forms.Padding(4);
            this.textLName.Name = "textLName";
            this.textLName.Size = new System.Drawing.Size(179, 22);
            this.textLName.TabIndex = 3;
            this.textLName.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            //
            // textSNo
            //
            this.textSNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textSNo.Location = new System.Drawing.Point(108, 4);
            this.textSNo.Margin = new System.Windows.Forms.Padding(4);
            this.textSNo.Name = "textSNo";
            this.textSNo.Size = new System.Drawing.Size(179, 22);
            this.textSNo.TabIndex = 0;
            this.textSNo.EnterPressed += new System.EventHandler(this.anEnterSensitiveText_EnterPressed);
            //
            // ClearButton
            //
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Location = new System.Drawing.Point(917, 11);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.ClearButton.Name = "ClearButton";
            this.tableLayoutPanel4.SetRowSpan(this.ClearButton, 2);
            this.ClearButton.Size = new System.Drawing.Size(85, 28);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            //
            // label6
            //
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(313, 4);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Date Option";
            //
            // comboDateOption
            //
            this.comboDateOption.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboDateOption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboDateOption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboDateOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateOption.FormattingEnabled = true;
            this.comboDateOption.Location = new System.Drawing.Point(399, 4);
            this.comboDateOption.Margin = new System.Windows.Forms.Padding(4);
            this.comboDateOption.Name = "comboDateOption";
            this.comboDateOption.Size = new System.Drawing.Size(179, 24);
            this.comboDateOption.TabIndex = 4;
            this.comboDateOption.SelectedIndexChanged += new System.EventHandler(this.comboDateOption_SelectedIndexChanged);
            //
            // label7
            //
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(347, 54);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Status";
            //
            // label8
            //
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(339, 79);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Country";
            //
            // comboStatus
            //
            this.comboStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStatus.FormattingEnabled = true;
            this.comboStatus.Location = new System.Drawing.Point(399, 54);
            this.comboStatus.Margin = new System.Windows.Forms.Padding(4);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Size = new System.Drawing.Size(179, 24);
            this.comboStatus.TabIndex = 4;
            //
            // comboCountry
            //
            this.comboCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCountry.FormattingEnabled = true;
            this.comboCountry.Location = new System.Drawing.Point(399, 79);
            this.comboCountry.Margin = new System.Windows.Forms.Padding(4);
            this.comboCountry.Name = "comboCountry";
            this.comboCountry.Size = new System.Drawing.Size(179, 24);
            this.comboCountry.TabIndex = 4;
            //
            // panel1
            //
            this.tableLayoutPanel4.SetColumnSpan(this.panel1, 4);
            this.panel1.Controls.Add(this.ToDatePicker);
            this.panel1.Controls.Add(this.ToDateLabel);
            this.panel1.Controls.Add(this.FromDatePicker);
            this.panel1.Controls.Add(this.FromDateLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(291, 25);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(489, 25);
            this.panel1.TabIndex = 5;
            //
            // ToDatePicker
            //
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDatePicker.Location = new System.Drawing.Point(305, 2);
            this.ToDatePicker.Margin = new System.Windows.Forms.Padding(4);
            this.ToDatePicker.Name = "ToDatePicker";
            this.ToDatePicker.Size = new System.Drawing.Size(128, 22);
            this.ToDatePicker.TabIndex = 1;
            //
            // ToDateLabel
            //
            this.ToDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ToDateLabel.AutoSize = true;
            this.ToDateLabel.Location = new System.Drawing.Point(273, 4);
            this.ToDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ToDateLabel.Name = "ToDateLabel";
            this.ToDateLabel.Size = new System.Drawing.Size(24, 16);
            this.ToDateLabel.TabIndex = 0;
            this.ToDateLabel.Text = "To";
            //
            // FromDatePicker
            //
            this.FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDatePicker.Location = new System.Drawing.Point(139, 2);
            this.FromDatePicker.Margin = new System.Windows.Forms.Padding(4);
            this.FromDatePicker.Name = "FromDatePicker";
            this.FromDatePicker.Size = new System.Drawing.Size(128, 22);
            this.FromDatePicker.TabIndex = 1;
            //
            // FromDateLabel
            //
            this.FromDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FromDateLabel.AutoSize = true;
            this.FromDateLabel.Location = new System.Drawing.Point(95, 4);
            this.FromDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FromDateLabel.Name = "FromDateLabel";
            this.FromDateLabel.Size = new System.Drawing.Size(38, 16);
            this.FromDateLabel.TabIndex = 0;
            this.FromDateLabel.Text = "From";
            //
            // label9
            //
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(349, 105);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Agent";
            //
            // comboAgent
            //
            this.comboAgent.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboAgent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboAgent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tableLayoutPanel4.SetColumnSpan(this.comboAgent, 3);
            this.comboAgent.DataSource = this.aGENTBindingSource;
            this.comboAgent.DisplayMember = "AGENT_NAME";
            this.comboAgent.DropDownControl = null;
            this.comboAgent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAgent.Enabled = true;
            this.comboAgent.FormattingEnabled = true;
            this.comboAgent.Location = new System.Drawing.Point(399, 104);
            this.comboAgent.Margin = new System.Windows.Forms.Padding(4);
            this.comboAgent.Name = "comboAgent";
            this.comboAgent.Size = new System.Drawing.Size(377, 24);
            this.comboAgent.TabIndex = 4;
            this.comboAgent.ValueMember = "AGENT_NO";
            //
            // aGENTBindingSource
            //
            this.aGENTBindingSource.DataMember = "AGENT";
            this.aGENTBindingSource.DataSource = this.offerSimple;
            //
            // offerSimple
            //
            this.offerSimple.DataSetName = "OfferSimple";
            this.offerSimple.EnforceConstraints = false;
            this.offerSimple.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // dataGrid
            //
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.oFFERNODataGridViewTextBoxColumn,
            this.oFFERDATEDataGridViewTextBoxColumn,
            this.iNITDataGridViewTextBoxColumn,
            this.sTATUSNODataGridViewTextBoxColumn,
            this.sTUDNOTEXTDataGridViewTextBoxColumn,
            this.fNAMEDataGridViewTextBoxColumn,
            this.mNAMEDataGridViewTextBoxColumn,
            this.lNAMEDataGridViewTextBoxColumn,
            this.aGENTNAMEDataGridViewTextBoxColumn,
            this.gENDERDataGridViewTextBoxColumn,
            this.dOBDataGridViewTextBoxColumn,
            this.cOUNTRYNODataGridViewTextBoxColumn,
            this.fIRSTCOURSENAMEDataGridViewTextBoxColumn,
            this.COURSE_STARTColumn,
            this.COURSE_ENDColumn,
            this.AgeColumn,
            this.EMAILColumn,
            this.AGENT_EMAILColumn,
            this.EMP_FullNameColumn,
            this.EMP_EMAILColumn,
            this.L_PHColumn,
            this.L_FAXColumn,
            this.MOBILEColumn,
            this.O_PHColumn,
            this.O_FAXColumn});
            this.dataGrid.DataSource = this.oFFERSIMPLEBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.OfferSearch;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidth = 51;
            this.dataGrid.RowTemplate.Height = 20;
            this.dataGrid.RowTemplate.ReadOnly = true;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(1009, 292);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            //
            // oFFERNODataGridViewTextBoxColumn
            //
            this.oFFERNODataGridViewTextBoxColumn.DataPropertyName = "OFFER_NO";
            this.oFFERNODataGridViewTextBoxColumn.HeaderText = "Offer No";
            this.oFFERNODataGridViewTextBoxColumn.MinimumWidth = 6;
            this.oFFERNODataGridViewTextBoxColumn.Name = "oFFERNODataGridViewTextBoxColumn";
            this.oFFERNODataGridViewTextBoxColumn.ReadOnly = true;
            //
            // oFFERDATEDataGridViewTextBoxColumn
            //
            this.oFFERDATEDataGridViewTextBoxColumn.DataPropertyName = "OFFER_DATE";
            dataGridViewCellStyle2.Format = "d";
            this.oFFERDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.oFFERDATEDataGridViewTextBoxColumn.HeaderText = "Offer Date";
            this.oFFERDATEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.oFFERDATEDataGridViewTextBoxColumn.Name = "oFFERDATEDataGridViewTextBoxColumn";
            this.oFFERDATEDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // iNITDataGridViewTextBoxColumn
            //
            this.iNITDataGridViewTextBoxColumn.DataPropertyName = "INIT";
            this.iNITDataGridViewTextBoxColumn.HeaderText = "Who";
            this.iNITDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.iNITDataGridViewTextBoxColumn.Name = "iNITDataGridViewTextBoxColumn";
            this.iNITDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // sTATUSNODataGridViewTextBoxColumn
            //
            this.sTATUSNODataGridViewTextBoxColumn.DataPropertyName = "STATUS_NO";
            this.sTATUSNODataGridViewTextBoxColumn.HeaderText = "Status";
            this.sTATUSNODataGridViewTextBoxColumn.MinimumWidth = 6;
            this.sTATUSNODataGridViewTextBoxColumn.Name = "sTATUSNODataGridViewTextBoxColumn";
            this.sTATUSNODataGridViewTextBoxColumn.ReadOnly = true;
            //
            // sTUDNOTEXTDataGridViewTextBoxColumn
            //
            this.sTUDNOTEXTDataGridViewTextBoxColumn.DataPropertyName = "STUD_NO_TEXT";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.HeaderText = "Student No";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.sTUDNOTEXTDataGridViewTextBoxColumn.Name = "sTUDNOTEXTDataGridViewTextBoxColumn";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // fNAMEDataGridViewTextBoxColumn
            //
            this.fNAMEDataGridViewTextBoxColumn.DataPropertyName = "FNAME";
            this.fNAMEDataGridViewTextBoxColumn.HeaderText = "First Name";
            this.fNAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.fNAMEDataGridViewTextBoxColumn.Name = "fNAMEDataGridViewTextBoxColumn";
            this.fNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // mNAMEDataGridViewTextBoxColumn
            //
            this.mNAMEDataGridViewTextBoxColumn.DataPropertyName = "MNAME";
            this.mNAMEDataGridViewTextBoxColumn.HeaderText = "Middle Name";
            this.mNAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.mNAMEDataGridViewTextBoxColumn.Name = "mNAMEDataGridViewTextBoxColumn";
            this.mNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // lNAMEDataGridViewTextBoxColumn
            //
            this.lNAMEDataGridViewTextBoxColumn.DataPropertyName = "LNAME";
            this.lNAMEDataGridViewTextBoxColumn.HeaderText = "Last Name";
            this.lNAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.lNAMEDataGridViewTextBoxColumn.Name = "lNAMEDataGridViewTextBoxColumn";
            this.lNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // aGENTNAMEDataGridViewTextBoxColumn
            //
            this.aGENTNAMEDataGridViewTextBoxColumn.DataPropertyName = "AGENT_NAME";
            this.aGENTNAMEDataGridViewTextBoxColumn.HeaderText = "Agent";
            this.aGENTNAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.aGENTNAMEDataGridViewTextBoxColumn.Name = "aGENTNAMEDataGridViewTextBoxColumn";
            this.aGENTNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // gENDERDataGridViewTextBoxColumn
            //
            this.gENDERDataGridViewTextBoxColumn.DataPropertyName = "GENDER";
            this.gENDERDataGridViewTextBoxColumn.HeaderText = "Gender";
            this.gENDERDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.gENDERDataGridViewTextBoxColumn.Name = "gENDERDataGridViewTextBoxColumn";
            this.gENDERDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // dOBDataGridViewTextBoxColumn
            //
            this.dOBDataGridViewTextBoxColumn.DataPropertyName = "DOB";
            dataGridViewCellStyle3.Format = "d";
            this.dOBDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.dOBDataGridViewTextBoxColumn.HeaderText = "DOB";
            this.dOBDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.dOBDataGridViewTextBoxColumn.Name = "dOBDataGridViewTextBoxColumn";
            this.dOBDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // cOUNTRYNODataGridViewTextBoxColumn
            //
            this.cOUNTRYNODataGridViewTextBoxColumn.DataPropertyName = "COUNTRY_NO";
            this.cOUNTRYNODataGridViewTextBoxColumn.HeaderText = "Country";
            this.cOUNTRYNODataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cOUNTRYNODataGridViewTextBoxColumn.Name = "cOUNTRYNODataGridViewTextBoxColumn";
            this.cOUNTRYNODataGridViewTextBoxColumn.ReadOnly = true;
            //
            // fIRSTCOURSENAMEDataGridViewTextBoxColumn
            //
            this.fIRSTCOURSENAMEDataGridViewTextBoxColumn.DataPropertyName = "FIRST_COURSE_NAME";
            this.fIRSTCOURSENAMEDataGridViewTextBoxColumn.HeaderText = "Course";
            this.fIRSTCOURSENAMEDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.fIRSTCOURSENAMEDataGridViewTextBoxColumn.Name = "fIRSTCOURSENAMEDataGridViewTextBoxColumn";
            this.fIRSTCOURSENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // COURSE_STARTColumn
            //
            this.COURSE_STARTColumn.DataPropertyName = "COURSE_START";
            dataGridViewCellStyle4.Format = "d";
            this.COURSE_STARTColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.COURSE_STARTColumn.HeaderText = "Course Start";
            this.COURSE_STARTColumn.MinimumWidth = 6;
            this.COURSE_STARTColumn.Name = "COURSE_STARTColumn";
            this.COURSE_STARTColumn.ReadOnly = true;
            //
            // COURSE_ENDColumn
            //
            this.COURSE_ENDColumn.DataPropertyName = "COURSE_END";
            dataGridViewCellStyle5.Format = "d";
            this.COURSE_ENDColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.COURSE_ENDColumn.HeaderText = "Course End";
            this.COURSE_ENDColumn.MinimumWidth = 6;
            this.COURSE_ENDColumn.Name = "COURSE_ENDColumn";
            this.COURSE_ENDColumn.ReadOnly = true;
            //
            // AgeColumn
            //
            this.AgeColumn.HeaderText = "Age";
            this.AgeColumn.MinimumWidth = 6;
            this.AgeColumn.Name = "AgeColumn";
            this.AgeColumn.ReadOnly = true;
            //
            // EMAILColumn
            //
            this.EMAILColumn.DataPropertyName = "EMAIL";
            this.EMAILColumn.HeaderText = "Email";
            this.EMAILColumn.MinimumWidth = 6;
            this.EMAILColumn.Name = "EMAILColumn";
            this.EMAILColumn.ReadOnly = true;
            this.EMAILColumn.Visible = false;
            //
            // AGENT_EMAILColumn
            //
            this.AGENT_EMAILColumn.DataPropertyName = "AGENT_EMAIL";
            this.AGENT_EMAILColumn.HeaderText = "Agent Email";
            this.AGENT_EMAILColumn.MinimumWidth = 6;
            this.AGENT_EMAILColumn.Name = "AGENT_EMAILColumn";
            this.AGENT_EMAILColumn.ReadOnly = true;
            this.AGENT_EMAILColumn.Visible = false;
            //
            // EMP_FullNameColumn
            //
            this.EMP_FullNameColumn.DataPropertyName = "EMP_FullName";
            this.EMP_FullNameColumn.HeaderText = "Agent Employee";
            this.EMP_FullNameColumn.MinimumWidth = 6;
            this.EMP_FullNameColumn.Name = "EMP_FullNameColumn";
            this.EMP_FullNameColumn.ReadOnly = true;
            this.EMP_FullNameColumn.Visible = false;
            //
            // EMP_EMAILColumn
            //
            this.EMP_EMAILColumn.DataPropertyName = "EMP_EMAIL";
            this.EMP_EMAILColumn.HeaderText = "Agent Employee Email";
            this.EMP_EMAILColumn.MinimumWidth = 6;
            this.EMP_EMAILColumn.Name = "EMP_EMAILColumn";
            this.EMP_EMAILColumn.ReadOnly = true;
            this.EMP_EMAILColumn.Visible = false;
            //
            // L_PHColumn
            //
            this.L_PHColumn.DataPropertyName = "L_PH";
            this.L_PHColumn.HeaderText = "Local Phone";
            this.L_PHColumn.MinimumWidth = 6;
            this.L_PHColumn.Name = "L_PHColumn";
            this.L_PHColumn.ReadOnly = true;
            this.L_PHColumn.Visible = false;
            //
            // L_FAXColumn
            //
            this.L_FAXColumn.DataPropertyName = "L_FAX";
            this.L_FAXColumn.HeaderText = "Local Fax";
            this.L_FAXColumn.MinimumWidth = 6;
            this.L_FAXColumn.Name = "L_FAXColumn";
            this.L_FAXColumn.ReadOnly = true;
            this.L_FAXColumn.Visible = false;
            //
            // MOBILEColumn
            //
            this.MOBILEColumn.DataPropertyName = "MOBILE";
            this.MOBILEColumn.HeaderText = "Mobile";
            this.MOBILEColumn.MinimumWidth = 6;
            this.MOBILEColumn.Name = "MOBILEColumn";
            this.MOBILEColumn.ReadOnly = true;
            this.MOBILEColumn.Visible = false;
            //
            // O_PHColumn
            //
            this.O_PHColumn.DataPropertyName = "O_PH";
            this.O_PHColumn.HeaderText = "Other Phone";
            this.O_PHColumn.MinimumWidth = 6;
            this.O_PHColumn.Name = "O_PHColumn";
            this.O_PHColumn.ReadOnly = true;
            this.O_PHColumn.Visible = false;
            //
            // O_FAXColumn
            //
            this.O_FAXColumn.DataPropertyName = "O_FAX";
            this.O_FAXColumn.HeaderText = "Other Fax";
            this.O_FAXColumn.MinimumWidth = 6;
            this.O_FAXColumn.Name = "O_FAXColumn";
            this.O_FAXColumn.ReadOnly = true;
            this.O_FAXColumn.Visible = false;
            //
            // oFFERSIMPLEBindingSource
            //
            this.oFFERSIMPLEBindingSource.DataMember = "OFFER_SIMPLE";
            this.oFFERSIMPLEBindingSource.DataSource = this.offerSimple;
            //
            // OfferSearchWindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1136, 457);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(1141, 285);
            this.Name = "OfferSearchWindow";
            this.Text = "Offer Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).EndInit();
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aGENTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offerSimple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oFFERSIMPLEBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region Data Sets, Adapters, Binders

        /// <summary>
        /// Holds the AGENT and OFFER_SIMPLE tables. The grid and comboAgent bind to it through the
        /// two binding sources.
        /// </summary>
        private DataSets.OfferSimple offerSimple;

        /// <summary>
        /// Both adapters are wrapped with NoTimeout, so long searches and agent loads are not cut
        /// off by a command timeout.
        /// </summary>
        private AGENTTableAdapter aGENTTableAdapter =
            ExtendedTableAdapter.NoTimeout<AGENTTableAdapter>(new AGENTTableAdapter());

        /// <summary>
        /// Used only by DoSearch.
        /// </summary>
        private OFFER_SIMPLETableAdapter offerSimpleTableAdapterOFFER_SIMPLE =
            ExtendedTableAdapter.NoTimeout<OFFER_SIMPLETableAdapter>(new OFFER_SIMPLETableAdapter());
        #endregion

        /// <summary>
        /// Created in PopulateAgents, not by the designer.
        /// </summary>
        private AgentSearchPopup agentPopup;

        private TableLayoutPanel tableLayoutPanel4;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label labelLocation;
        private Button ClearButton;
        private ComboBox comboLocation;
        private EnterSensitiveTextBox textFName;
        private EnterSensitiveTextBox textMName;
        private EnterSensitiveTextBox textLName;
        private EnterSensitiveTextBox textSNo;
        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private StarsDataGridView dataGrid;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboDateOption;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboStatus;
        private System.Windows.Forms.ComboBox comboCountry;
        /// <summary>
        /// Bound to aGENTBindingSource, showing AGENT_NAME and using AGENT_NO as the value.
        /// </summary>
        private PopupComboBox comboAgent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label FromDateLabel;
        private SelnoVel.Stars.AdvancedDateTimePicker ToDatePicker;
        private System.Windows.Forms.Label ToDateLabel;
        private SelnoVel.Stars.AdvancedDateTimePicker FromDatePicker;
        private UIThreadSafeBindingSource aGENTBindingSource;
        private UIThreadSafeBindingSource oFFERSIMPLEBindingSource;
        private DataGridViewTextBoxColumn oFFERNODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn oFFERDATEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sTATUSNODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sTUDNOTEXTDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn aGENTNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gENDERDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dOBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cOUNTRYNODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fIRSTCOURSENAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn COURSE_STARTColumn;
        private DataGridViewTextBoxColumn COURSE_ENDColumn;
        private DataGridViewTextBoxColumn AgeColumn;
        private DataGridViewTextBoxColumn EMAILColumn;
        private DataGridViewTextBoxColumn AGENT_EMAILColumn;
        private DataGridViewTextBoxColumn EMP_FullNameColumn;
        private DataGridViewTextBoxColumn EMP_EMAILColumn;
        private DataGridViewTextBoxColumn L_PHColumn;
        private DataGridViewTextBoxColumn L_FAXColumn;
        private DataGridViewTextBoxColumn MOBILEColumn;
        private DataGridViewTextBoxColumn O_PHColumn;
        private DataGridViewTextBoxColumn O_FAXColumn;

        /// <summary>
        /// Branches on DataPropertyName rather than the column index, so the formatting still
        /// applies after the user reorders columns.
        /// </summary>
        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (dataGrid.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "STATUS_NO":
                    // Shows the OfferStatus description instead of the stored number.
                    e.ShowEnumDescription(typeof(StarsDB.Enums.OfferStatus));
                    break;
                case "COUNTRY_NO":
                    // Shows the country name instead of its number.
                    if (e.Value is int)
                    {
                        e.Value = Globals.Configuration.DataTables.COUNTRY.FindByCOUNTRY_NO((int)e.Value).COUNTRY_NAME;
                        // FormattingApplied tells the grid that the value needs no further
                        // formatting.
                        e.FormattingApplied = true;
                    }
                    break;
            }
        }
    }
}
