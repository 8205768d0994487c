/*
 * Builds the search window's action panels and composes an Outlook email to the people behind the
 * selected enrolment rows. InitializeActionItems fills four button groups (Actions, Operations,
 * View, Export), adding many buttons only when the user has the matching permission, starting most
 * of them disabled and wiring each group's click handler. NewEmail reads the selected grid rows
 * and asks whether to write to agents, students or counselors. It then gathers valid addresses
 * into one list and labels for unreachable recipients into another, and offers to save the
 * unreachable list to a file before opening the compose window. OperationsGroup_ActionItemClick
 * handles the Operations group, whose only button opens the results-type popup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.OutlookIntegration;
using SelnoVel.Stars.Services;
using SelnoVel.Stars.Services.Client;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Data;

namespace SelnoVel.Stars.Forms
{
    partial class LanguageEnrolmentSearchWindow 
    {
        /// <summary>
        /// Builds all four groups and adds them to ActionItemsLayout in the order Actions,
        /// Operations, View, Export, which is also their order on screen.
        /// </summary>
        private void InitializeActionItems()
        { 
            _actionsGroup = new ActionItemsGroup("Actions");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            _actionsGroup.AddItem(new ActionButton("Clear", "Clear"));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            // Marks groups
            if(Globals.HasPermission(Permissions.LangEnrolmentMarkArrived))
                _actionsGroup.AddItem(new ActionButton("Mark Arrived"));
            if(Globals.HasPermission(Permissions.LangEnrolmentMarkArrived))
                _actionsGroup.AddItem(new ActionButton("Mark Unarrived"));
            if (Globals.HasPermission(Permissions.LangEnrolmentMarkAwarded))
                _actionsGroup.AddItem(new ActionButton("Mark Awarded"));
            if (Globals.HasPermission(Permissions.LangEnrolmentMarkAwarded))
                _actionsGroup.AddItem(new ActionButton("Mark Unawarded"));
            if(Globals.HasPermission(Permissions.LangEnrolmentMarkFormSigned))
                _actionsGroup.AddItem(new ActionButton("Mark Signed"));
            if(Globals.HasPermission(Permissions.LangEnrolmentMarkFormSigned))
                _actionsGroup.AddItem(new ActionButton("Mark Unsigned"));
            if(Globals.HasPermission(Permissions.LangEnrolmentRecordAttendanceWarning))
                _actionsGroup.AddItem(new ActionButton("Record Warning Letter") {Name="AttendanceWarning"});
            if(Globals.HasPermission(Permissions.LangEnrolmentAssignClass))
                _actionsGroup.AddItem(new ActionButton("Assign Class"));
            if (Globals.HasPermission(Permissions.LangEnrolmentAssignClass))
                _actionsGroup.AddItem(new ActionButton("Change Course Name"));
            if (Globals.HasPermission(Permissions.LangEnrolmentAssignClass))
                _actionsGroup.AddItem(new ActionButton("Add To Moodle"));
            if (Globals.HasPermission(Permissions.LangEnrolmentAssignClass))
                _actionsGroup.AddItem(new  ActionButton("Set Inactive in Moodle"));
            // Runs whether or not the user holds LangEnrolmentAssignClass, although toolStrip1 is
            // only added to the group under that permission.
            InitializeUnassignClassButton();
            if (Globals.HasPermission(Permissions.LangEnrolmentAssignClass))
                _actionsGroup.AddItem(toolStrip1);
            // DisableItem is called for every marking, class and Moodle button here, whether or
            // not the permission checks above actually added it.
            _actionsGroup.DisableItem("Mark Arrived");
            _actionsGroup.DisableItem("Mark Unarrived");
            _actionsGroup.DisableItem("Mark Awarded");
            _actionsGroup.DisableItem("Mark Unawarded");
            _actionsGroup.DisableItem("Mark Signed");
            _actionsGroup.DisableItem("Mark Unsigned");
            _actionsGroup.DisableItem("Assign Class");
            // The warning-letter button is addressed by the Name set on it, AttendanceWarning, not
            // by its caption.
            _actionsGroup.DisableItem("AttendanceWarning");
            _actionsGroup.DisableItem("Change Course Name");
            _actionsGroup.DisableItem("Add To Moodle");
            _actionsGroup.DisableItem("Set Inactive in Moodle");
            unassignDropDownButton.Enabled = false;
            // The group is placed in the layout before the two import buttons below are added;
            // those two are never disabled in this method.
            ActionItemsLayout.Controls.Add(_actionsGroup);
            _actionsGroup.AddItem(new ActionButton("Import Module Outcome"));
            if(Globals.HasPermission(Permissions.DiaryStudentNew))
                _actionsGroup.AddItem(new ActionButton("Import Diary Entries"));

            // The same handler is attached to the Export group further down, so it receives item
            // names from both groups.
            _actionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            // The button created from ActionButtonStyle.ViewModify is disabled through the name
            // ViewModify.
            _actionsGroup.DisableItem("ViewModify");

            _operationsGroup = new ActionItemsGroup("Operations");
            if (Globals.HasPermission(Permissions.LangEnrolmentResultsNew))
                _operationsGroup.AddItem(new ActionButton("Results"));
            ActionItemsLayout.Controls.Add(_operationsGroup);
            // DisableItem runs even when the Results button was not added for lack of
            // LangEnrolmentResultsNew.
            _operationsGroup.DisableItem("Results");

            _operationsGroup.ActionItemClick += OperationsGroup_ActionItemClick;

            _viewGroup = new ActionItemsGroup("View");
            if(Globals.HasPermission(Permissions.Student))
                _viewGroup.AddItem(new ActionButton("Student"));
            // disable buttons
            _viewGroup.DisableAll();
            ActionItemsLayout.Controls.Add(_viewGroup);
            _viewGroup.ActionItemClick += ViewGroup_ActionItemClick;
	    
	        _exportGroup = new ActionItemsGroup("Export");
            _exportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            _exportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            if(Globals.HasPermission(Permissions.WordMerge))
                _exportGroup.AddItem(new ActionButton(ActionButtonStyle.Word));
            if(Globals.HasPermission(Permissions.EmailMerge))
                _exportGroup.AddItem(new ActionButton("EmailMerge", "Email Merge") {Image = Properties.Resources.mail_write_48});
            _exportGroup.AddItem(new ActionButton("PrismsContacts", "PRISMS Contacts"));
            _exportGroup.DisableItem("Word");
            _exportGroup.DisableItem("EmailMerge");
            // Export clicks go to ActionsGroup_ActionItemClick, not to a handler of their own.
            _exportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(_exportGroup);

            // A null or empty _token keeps both Moodle buttons disabled; this check runs after
            // every other button has been set up.
            if (string.IsNullOrEmpty(_token))
            {
                _actionsGroup.DisableItem("Add To Moodle");
                _actionsGroup.DisableItem("Set Inactive in Moodle");
            }
        }

        /// <summary>
        /// Collects recipients from the selected rows and always ends by trying to open an Outlook
        /// compose window, unless the user cancels one of the prompts.
        /// </summary>
        private void NewEmail()
        {
	        // Each selected grid row is cast through its bound DataRowView to a typed
	        // LANGUAGE_ENROL_SIMPLE row, so the grid must be bound to that table.
	        List<LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow> selectedRows = dataGrid.SelectedRows.Cast<DataGridViewRow>().Select(row => (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow) ((DataRowView) row.DataBoundItem).Row).ToList();

	        var emailTarget = EmailTarget.Agent; // If all are AGENT_NO = 1, don't even ask. Just email the student(s).

	        // A null AGENT_NO counts as a direct enrolment just like AGENT_NO 1. With no rows
	        // selected, All returns true, so the target becomes Student and the result is an empty
	        // compose window.
	        if (selectedRows.All(x => x.IsAGENT_NONull() || x.AGENT_NO == 1))
	        {
		        emailTarget = EmailTarget.Student;
	        }
	        else
	        {
		        {
			        // Agent (Target1) is preselected only when every selected enrolment has not
			        // started yet or has already ended. For example, a single course starting
			        // tomorrow preselects Agent, while a course running today preselects Student.
			        EmailTargetResult defaultResult = 
				        selectedRows.All(x => x.ST_DATE > DateTime.Today || x.END_DATE < DateTime.Today)
				        ? EmailTargetResult.Target1 : EmailTargetResult.Target2;

			        // The three captions map in order to Target1 Agent, Target2 Student and
			        // Target3 Counselor.
			        switch (EmailTargetDialog.Show(this, "&Agent", "&Student", "&Counselor", defaultResult))
			        {
				        case EmailTargetResult.Target1:
				        {
					        emailTarget = EmailTarget.Agent;
					        break;
				        }
				        case EmailTargetResult.Target2:
				        {
					        emailTarget = EmailTarget.Student;
					        break;
				        }
				        case EmailTargetResult.Target3:
				        {
					        emailTarget = EmailTarget.Counselor;
					        break;
				        }
				        case EmailTargetResult.Cancel:
				        {
					        return;
				        }
			        }
                }
	        }

	        // addresses holds the recipients that parsed as valid MailAddress values, and noEmails
	        // holds readable labels for those that could not be reached. Both lists are filled
	        // across the direct-enrolment prompt and the switch below.
	        List<MailAddress> addresses = new List<MailAddress>(selectedRows.Count);
	        List<string> noEmails = new List<string>();

	        // Direct enrolments have no agent to write to, so in agent mode the user is asked
	        // whether to address those students directly.
	        if (emailTarget == EmailTarget.Agent)
	        {
		        // Direct enrolments are grouped by student and email. A student selected through
		        // several enrolments is then listed and addressed only once.
		        var directEnrolments = selectedRows
			        .Where(x => x.IsAGENT_NONull() || x.AGENT_NO == 1)
			        .GroupBy(x => new { x.EMAIL, x.STUD_NO, x.FNAME, x.LNAME }).ToList();

		        if (directEnrolments.Any())
		        {
			        string msg;

			        // Skip(1).Any() is true when there are at least two groups, which chooses the
			        // plural wording without counting every group.
			        if (directEnrolments.Skip(1).Any())
			        {
				        msg = "The following students are direct enrolments: \n";
				        msg += string.Join("\n", directEnrolments.Select(x => "\t• " + Util.FormatName(x.Key.FNAME, null, x.Key.LNAME)).ToArray());
				        msg += "\n\nAddress the email to these students instead?";
			        }
			        else
			        {
				        // This branch is reached only with exactly one group, so Single returns
				        // that group's formatted name.
				        msg = directEnrolments.Select(x => Util.FormatName(x.Key.FNAME, null, x.Key.LNAME)).Single() + " is a direct enrolment.";
				        msg += "\n\nAddress the email to the student instead?";
			        }

			        // No is the default button. Yes adds the direct students to addresses; No
			        // leaves them out, since the agent loop below also excludes them; Cancel
			        // leaves without composing anything.
			        switch (MessageBox.Show(this, msg, "Send Email", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
			        {
				        case DialogResult.Yes:
				        {
					        foreach (var grp in directEnrolments)
					        {
						        var email = grp.Key.EMAIL;

						        if (email.IsNullOrEmpty())
						        {
							        noEmails.Add(Util.FormatName(grp.Key.FNAME, null, grp.Key.LNAME));
						        }
						        else
						        {
							        try
							        {
								        string displayName = grp.Key.FNAME;
								        // The space is added only when both names are present, so
								        // first and last names are joined with a space, while a
								        // row with only a last name gives just that name.
								        if (!grp.Key.FNAME.IsNullOrEmpty() && !grp.Key.LNAME.IsNullOrEmpty())
									        displayName += " ";
								        displayName += grp.Key.LNAME;

								        // The MailAddress constructor throws FormatException for a
								        // malformed address; the catch moves that student to
								        // noEmails instead of stopping the whole email.
								        addresses.Add(new MailAddress(email, displayName));
							        }
							        catch (FormatException)
							        {
								        noEmails.Add(Util.FormatName(grp.Key.FNAME, null, grp.Key.LNAME));
							        }
						        }
					        }

					        break;
				        }
				        case DialogResult.No:
				        {
					        break;
				        }
				        case DialogResult.Cancel:
				        {
					        return;
				        }
			        }
		        }
	        }

	        switch (emailTarget)
	        {
		        case EmailTarget.Agent:
			        {
				        // Only agent enrolments are grouped, keyed by agent and counselor, so
				        // several students sharing the same agent and counselor give a single
				        // recipient.
				        var agentGroups = selectedRows
					        .Where(x => !x.IsAGENT_NONull() && !(x.AGENT_NO == 1))
					        .GroupBy(x => new { x.AGENT_NAME, x.AGENT_EMAIL, x.EMP_FullName, x.EMP_EMAIL }).ToList();

					        foreach (var grp in agentGroups)
					        {
						        // A non-null EMP_EMAIL sends the email to the counselor employee
						        // rather than the agency. An empty EMP_EMAIL is treated as missing
						        // and labelled with the counselor and agent names; it does not
						        // fall back to the agent address.
						        if (!(grp.Key.EMP_EMAIL is null))
						        {
							        if (grp.Key.EMP_EMAIL == "")
							        {
								        noEmails.Add(grp.Key.EMP_FullName + " (" + grp.Key.AGENT_NAME + ")");
							        }
							        else
							        {
								        try
								        {
									        addresses.Add(new MailAddress(grp.Key.EMP_EMAIL, grp.Key.EMP_FullName));
								        }
								        catch (FormatException)
								        {
									        noEmails.Add(grp.Key.EMP_FullName + " (" + grp.Key.AGENT_NAME + ")");
								        }
							        }
						        }
						        else
						        {
							        // The agency's own address is used only when EMP_EMAIL is
							        // null.
							        if (grp.Key.AGENT_EMAIL.IsNullOrEmpty())
							        {
								        noEmails.Add(grp.Key.AGENT_NAME);
							        }
							        else
							        {
								        try
								        {
									        addresses.Add(new MailAddress(grp.Key.AGENT_EMAIL, grp.Key.AGENT_NAME));
								        }
								        catch (FormatException)
								        {
									        noEmails.Add(grp.Key.AGENT_NAME);
								        }
							        }
						        }
					        }

					        break;
			        }
		        case EmailTarget.Student:
			        {
				        // Every selected row is used here, including agent enrolments, and
				        // grouping by name and email means one address per student however many of
				        // their enrolments are selected.
				        var studentGroups = selectedRows.GroupBy(x => new { x.FNAME, x.LNAME, x.EMAIL });

				        foreach (var grp in studentGroups)
				        {
					        var email = grp.Key.EMAIL;

					        if (email.IsNullOrEmpty())
					        {
						        noEmails.Add(Util.FormatName(grp.Key.FNAME, null, grp.Key.LNAME));
					        }
					        else
					        {
						        try
						        {
							        string displayName = grp.Key.FNAME;
							        if (!grp.Key.FNAME.IsNullOrEmpty() && !grp.Key.LNAME.IsNullOrEmpty())
								        displayName += " ";
							        displayName += grp.Key.LNAME;

							        addresses.Add(new MailAddress(email, displayName));
						        }
						        catch (FormatException)
						        {
                                    noEmails.Add(Util.FormatName(grp.Key.FNAME, null, grp.Key.LNAME));
                                }
					        }
				        }

				        break;
			        }
		        case EmailTarget.Counselor:
			        {
				        // The grouping key includes the student and agent, so a counselor who
				        // handles several selected students is added once per student. A null
				        // AGENT_NAME becomes an empty string so that it can sit in the key and be
				        // tested below.
				        var groups = selectedRows.GroupBy(x => new { x.EMP_FullName, x.EMP_EMAIL, x.FNAME, x.LNAME, AgentName = x.IsAGENT_NAMENull() ? "" : x.AGENT_NAME });

				        foreach (var grp in groups)
				        {
					        if (grp.Key.EMP_EMAIL.IsNullOrEmpty())
					        {
						        var studentName = Util.FormatName(grp.Key.FNAME, null, grp.Key.LNAME);
						        var agentName = !grp.Key.AgentName.IsNullOrEmpty() ? " - " + grp.Key.AgentName : "";

						        // With a counselor the label reads counselor, student and agent
						        // joined by dashes; without one it reads the student name, then
						        // "(no counselor assigned)", then the agent part if any.
						        noEmails.Add(!grp.Key.EMP_FullName.IsNullOrEmpty() ? grp.Key.EMP_FullName + " - " + studentName + agentName : studentName + " (no counselor assigned)" + agentName);
					        }
					        else
					        {
						        try
						        {
							        // A null EMP_FullName falls back to the display name
							        // "Counselor".
							        addresses.Add(new MailAddress(grp.Key.EMP_EMAIL, grp.Key.EMP_FullName ?? "Counselor"));
						        }
						        catch (FormatException)
						        {
							        var studentName = Util.FormatName(grp.Key.FNAME, null, grp.Key.LNAME);
							        var agentName = !grp.Key.AgentName.IsNullOrEmpty() ? " - " + grp.Key.AgentName : "";
							        noEmails.Add(grp.Key.EMP_FullName + " - " + studentName + agentName + " (invalid email format)");
						        }
					        }
				        }

				        break;
			        }
	        }

	        // Unreachable recipients are reported before composing. The count of those who will
	        // still get the email is shown only when some valid addresses exist.
	        if (noEmails.Any())
	        {
		        string noEmailsFormatted = string.Join("\n", noEmails.Select(x => "• " + x).ToArray());
		        int count = addresses.Count;
		        string message;
		        if (addresses.Any())
			        message = string.Format("The following {0} recipient(s) do not have a valid email address on file:\n\n{1}\n\nWould you like to export this list to a file?\n\n(The email will still be sent to the other {2} recipient(s))", noEmails.Count, noEmailsFormatted, count);
		        else
			        message = string.Format("The following {0} recipient(s) do not have a valid email address on file:\n\n{1}\n\nWould you like to export this list to a file?", noEmails.Count, noEmailsFormatted);

		        // Answering No skips the export and goes straight on to composing the email.
		        if (MessageBox.Show(this, message, "Send Mail - Missing Email Addresses", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		        {
			        using (SaveFileDialog sfd = new SaveFileDialog())
			        {
				        sfd.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
				        sfd.DefaultExt = "txt";
				        // The current date and time are put in the default file name, so exports
				        // made at different times get different names.
				        sfd.FileName = string.Format("Missing_Emails_{0:yyyy-MM-dd_HHmmss}.txt", DateTime.Now);
				        sfd.Title = "Export Missing Email Addresses";

				        if (sfd.ShowDialog(this) == DialogResult.OK)
				        {
					        try
					        {
						        string exportContent = string.Format("Missing/Invalid Email Addresses - Exported {0:yyyy-MM-dd HH:mm:ss}\n", DateTime.Now);
						        // The enum name of the chosen target (Agent, Student or Counselor)
						        // is written into the file header.
						        exportContent += string.Format("Email Target: {0}\n", emailTarget);
						        exportContent += new string('-', 60) + "\n\n";
						        exportContent += string.Join("\n", noEmails);
						        // A write failure is reported in the catch below, and the email is
						        // still composed afterwards.
						        System.IO.File.WriteAllText(sfd.FileName, exportContent);
					        }
					        catch (Exception ex)
					        {
						        MessageBox.Show(this, "Oops, the export didn't quite make it. If the file is open in another program, close it and try again!\n\nDetails: " + ex.Message, "Export Hiccup! 📁", MessageBoxButtons.OK, MessageBoxIcon.Error);
					        }
				        }
			        }
		        }
	        }

	        try
	        {
		        // The second argument to Mail.New is true only when there are two or more
		        // addresses.
		        if (addresses.Any())
                {
			        using (OutlookIntegration.Mail mail = OutlookIntegration.Mail.New(addresses, addresses.Skip(1).Any()))
				        mail.ShowWindow();
		        }
		        else
		        {
			        // With no valid addresses a blank compose window still opens, so the user can
			        // address it by hand.
			        using (OutlookIntegration.Mail mail = OutlookIntegration.Mail.New(new List<MailAddress>(), false))
				        mail.ShowWindow();
		        }
	        }
	        catch (System.Runtime.InteropServices.COMException ex)
	        {
                MessageBox.Show(this, "Stars encountered an error when communicating with Outlook.\n\n" + ex.Message, "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLog.DumpException(ex, "Enrollment Search, Send Email");
	        }
        }

        /// <summary>
        /// Only the Results item is handled; its popup is shown anchored at the Results button
        /// fetched from the group that raised the click.
        /// </summary>
        private void OperationsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Results":
                    _resultTypesPopup.Show(((ActionItemsGroup)sender).GetItem("Results"));
                    return;
            }
        }
    }
}
