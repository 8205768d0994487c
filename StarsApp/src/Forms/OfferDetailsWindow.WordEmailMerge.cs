/*
 * Turns the current offer's Word templates into finished documents and gives them to the user in
 * three ways. They can go out as PDFs attached to one new Outlook mail, as PDFs saved to chosen
 * paths or documents opened in Word, or as an Outlook draft whose HTML body and attachments come
 * from merged templates. Every path reads the offer row at offerDetail.OFFER[0], and each first
 * saves the offer through TrySaveOffer when the window is in edit mode, stopping if that save
 * fails. In the two Word-merge paths a failure on one template is recorded on a WordMergeHelper
 * and the loop moves on; the email path instead abandons the whole draft on an unexpected error,
 * though it ignores failed saves of single attachment files. Documents that are not left open for
 * the user are closed and followed by WordDocument.WaitForWordReady before Word is used again.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.WordTemplating;
using SelnoVel.Stars;
using SelnoVel.Stars.Data;

using SelnoVel.Stars.OutlookIntegration;
using System.ServiceModel;
using System.Linq.Expressions;
using SelnoVel.Stars.Forms.Dialogs;
using System.Diagnostics;
using System.Data.SqlClient;
using SelnoVel.Stars.Avetmiss;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        #region Word/Email Merge

        /// <summary>
        /// Resolves agent and student addresses, lets the user pick templates and recipients,
        /// renders each template to a PDF in a private temp folder and attaches them all to one
        /// Outlook mail. It returns early with no mail if an address is malformed, the chooser is
        /// cancelled, no template is picked or the offer fails to save.
        /// </summary>
        private void DoWordMergeAndAttach()
        {
            // Both stay null when no usable address is found, and null disables the matching
            // recipient checkbox in the chooser dialog further down.
            MailAddress studentEmail = null;
            MailAddress agentEmail = null;
            // These two locals are reused: they first hold the agent's address and name, then are
            // overwritten with the student's.
            string email;
            string name;

            // Everything below works against the first offer row loaded into offerDetail.
            var offerRow = offerDetail.OFFER[0];
            // An agent address is looked up only when the offer has a REF_CUSTOMER_NO; otherwise
            // agentEmail stays null and the agent cannot be chosen.
            if (!offerRow.IsREF_CUSTOMER_NONull())
            {
                // With no AGENT_EMPS_NO on the offer, name and address come from stored procedures
                // keyed on REF_CUSTOMER_NO; with one, they come from the matching AGENT_EMPS row
                // already loaded in the dataset.
                if (offerDetail.OFFER[0].IsAGENT_EMPS_NONull())
                {
                    using (var adapter = new DataSets.OfferDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                    {
                        object eMailResult = adapter.P_GET_AGENT_EMAIL_CUST_NO(offerRow.REF_CUSTOMER_NO);

                        // A DBNull result becomes null so the IsNullOrEmpty check below skips
                        // building an address instead of failing the string cast.
                        email = eMailResult is DBNull ? null : (string)eMailResult;
                        name = (string)adapter.P_GET_AGENT_NAME_CUST_NO(offerRow.REF_CUSTOMER_NO);
                    }
                }
                else
                {
                    // FindByEMP_NO looks the employee up by key in the AGENT_EMPS table already
                    // held in offerDetail.
                    var agentRow = offerDetail.AGENT_EMPS.FindByEMP_NO(offerDetail.OFFER[0].AGENT_EMPS_NO);

                    email = agentRow.EMAIL;
                    name = agentRow.FullName;
                }

                // A missing or empty agent address is not an error; it only leaves the agent
                // unavailable as a recipient.
                if (!string.IsNullOrEmpty(email))
                {
                    try
                    {
                        // MailAddress checks the format; a malformed address throws
                        // FormatException, and the whole operation stops after telling the user
                        // whose address is bad.
                        agentEmail = new MailAddress(email, name);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show(this, "The email address for " + name + " is not valid.", "Send Mail",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            // The student's display name is built from FNAME and LNAME of the first row returned
            // for the offer's CUSTOMER_NO.
            using (var adapter = new DataSets.OfferDetailTableAdapters.P_GET_STUDENT_NAME_CUST_NOTableAdapter().NoTimeout())
            using (var table = adapter.GetData(offerRow.CUSTOMER_NO))
            {
                var row = table[0];

                name = row.FNAME;

                // A separating space is added only when both parts are present: FNAME "Ann" and
                // LNAME "Lee" give "Ann Lee", while an empty FNAME gives just "Lee".
                if (!StringExtensionMethods.IsNullOrEmpty(row.FNAME) && !StringExtensionMethods.IsNullOrEmpty(row.LNAME))
                    name += " ";

                name += row.LNAME;
            }

            // The student's address is fetched separately from the name, keyed on the same
            // CUSTOMER_NO.
            using (var adapter = new DataSets.OfferDetailTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                email = (string)adapter.P_GET_STUDENT_EMAIL_CUST_NO(offerRow.CUSTOMER_NO);
            }

            // Same rule as for the agent: no address leaves studentEmail null, while a malformed
            // one aborts the operation.
            if (!StringExtensionMethods.IsNullOrEmpty(email))
            {
                try
                {
                    studentEmail = new MailAddress(email, name);
                }
                catch (FormatException)
                {
                    MessageBox.Show(this, "The email address for " + name + " is not valid.", "Send Mail",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
            }

            // Each recipient checkbox is enabled only when its MailAddress was built above.
            using (var dialog = new TemplateChooserForAttachAndSend((short)TemplateType.Offer)
            {
                StudentRecipientEnabled = studentEmail != null,
                AgentRecipientEnabled = agentEmail != null
            })
            {
                // Work proceeds only on OK with at least one template selected; cancelling here
                // happens before any save or rendering.
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedTemplates.Any())
                {
                    using (new WaitCursorWrapper())
                    {
                        // Edit mode is captured before saving so that the prompt after the merge
                        // follows the state the window was in when the merge started.
                        bool setOfferMade = _editing;

                        if (_editing)
                        {
                            // The offer is saved before anything is rendered; if saving fails,
                            // nothing is rendered, attached or sent.
                            if (!TrySaveOffer())
                            {
                                return;
                            }
                        }

                        // All PDFs for this run are written into one new folder under the system
                        // temp path.
                        var path = Path.GetTempPath();

                        string dir;

                        // Random names are drawn until one is not already taken by a file under
                        // the temp root, giving this run its own folder.
                        do
                        {
                            dir = Path.GetRandomFileName();
                        }
                        while (File.Exists(Path.Combine(path, dir)));

                        path = Path.Combine(path, dir);

                        Directory.CreateDirectory(path);

                        // Characters not allowed in file names are replaced with '_' when each PDF
                        // name is derived from a template's FriendlyName.
                        var badChars = Path.GetInvalidFileNameChars();
                        var recipientList = new List<MailAddress>();

                        // Recipients are added as ticked in the dialog, agent first and student
                        // second.
                        if (dialog.AgentRecipientSelected)
                            recipientList.Add(agentEmail);

                        if (dialog.StudentRecipientSelected)
                            recipientList.Add(studentEmail);

                        // One helper collects issues across all templates so they can be shown
                        // together at the end.
                        WordMergeHelper helper = new WordMergeHelper(this);

                        try
                        {
                            // The mail item is created before any rendering and disposed right
                            // after ShowWindow, so every attachment has to be added inside this
                            // block.
                            using (Mail mail = Mail.New(recipientList, false))
                            {
                                foreach (var template in dialog.SelectedTemplates)
                                {
                                    // The status text is reset at the start of each template.
                                    Globals.SetStatus("Starting Microsoft Word...");

                                    // targetInfo labels any issue recorded for this template, for
                                    // example "Offer #42 - Welcome Letter".
                                    var targetInfo = string.Format("Offer #{0} - {1}", _offerNo, template.FriendlyName);
                                    // A FriendlyName of "Terms/Conditions" becomes
                                    // "Terms_Conditions.pdf", since '/' is an invalid file name
                                    // character on Windows.
                                    var fileName = new string(template.FriendlyName.Select(x => badChars.Contains(x) ? '_' : x).ToArray())
                                        + ".pdf";

                                    // Stem and extension are split once so any collision suffix
                                    // lands before ".pdf".
                                    var ext = Path.GetExtension(fileName);
                                    var fileNoExt = Path.GetFileNameWithoutExtension(fileName);
                                    var targetFile = Path.Combine(path, fileName);

                                    // If templates produce the same file name, a counter suffix is
                                    // added: a second "Welcome.pdf" is written as "Welcome
                                    // (1).pdf", a third as "Welcome (2).pdf". The counter restarts
                                    // at 1 for each template, but the File.Exists check skips
                                    // numbers already taken.
                                    int i = 1;

                                    while (File.Exists(targetFile))
                                    {
                                        fileName = string.Format("{0} ({1}){2}", fileNoExt, i++, ext);
                                        targetFile = Path.Combine(path, fileName);
                                    }

                                    // When ExportToWord returns null, nothing is saved or attached
                                    // for that template.
                                    var document = ExportToWord(template, helper, targetInfo);

                                    if (document != null)
                                    {
                                        try
                                        {

                                            // The PDF is written before Close so the file on disk
                                            // holds the merged output; both the auto-save and the
                                            // attachment read that same file.
                                            document.SaveAsPdf(targetFile);
                                            document.Close();

                                            // Give Word time to fully release the document before next operation

                                            WordDocument.WaitForWordReady();

                                            // SaveToStudentDocuments can throw, for example when
                                            // the offer has no student; that reaches the catch
                                            // below, and the PDF is then not attached.
                                            if (template.AutoSaveToDocuments)
                                                SaveToStudentDocuments(targetFile);

                                            mail.AddAttachment(targetFile);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure on one template is recorded under its
                                            // targetInfo and the loop continues with the next
                                            // template.
                                            helper.RecordIssue(targetInfo, "PDF had a tantrum - couldn't save or attach it! 📎", ex);
                                        }

                                    }
                                }

                                // The mail is shown once after all templates, carrying whichever
                                // PDFs were attached successfully.
                                mail.ShowWindow();
                            }
                        }
                        catch (COMException ex)
                        {
                            MessageBox.Show(this, "Stars encountered an error when communicating with Outlook.\n\n"
                                + ex.Message, "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            ErrorLog.DumpException(ex, "Student Details, Send Email");
                        }
                        finally
                        {
                            // The temp folder and its PDFs are removed whatever happened before;
                            // any error while deleting is ignored.
                            try
                            {
                                Directory.Delete(path, true);
                            }
                            catch
                            {
                            }
                        }

                        // This runs after cleanup, and only if the window was in edit mode when
                        // the merge began.
                        if (setOfferMade)
                            PromptForSetOfferMade();

                        Globals.SetStatus("Ready");

                        // Shows the issues recorded during the loop, if there were any.
                        helper.ShowSummaryIfNeeded();
                    }
                }
            }
        }

        /// <summary>
        /// Copies a file into the current student's documents. Depending on the UsingAzure setting,
        /// it either uploads the file through Azure.Storage.StudentDocuments and records the
        /// returned key, or stores the bytes with the database row. It throws NotSupportedException
        /// when the offer has no CUSTOMER_NO.
        /// </summary>
        private void SaveToStudentDocuments(string path)
        {
            if (offerDetail.OFFER[0].IsCUSTOMER_NONull())
                throw new NotSupportedException("No student is selected.");

            int studNo;

            using (var adapter = new DataSets.OfferDetailTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                // The document procedures take the student number, so it is resolved from the
                // offer's customer number first.
                studNo = (int)adapter.P_GET_STUD_NO_BY_CUSTOMER_NO(offerDetail.OFFER[0].CUSTOMER_NO);
            }

            if (Properties.Settings.Default.UsingAzure)
            {
                // key stays null until the upload returns, so the catch can tell whether an
                // uploaded file needs removing.
                Guid? key = null;

                try
                {
                    var statusText = "Uploading file...";

                    using (var stream = File.OpenRead(path))
                    {
                        // The upload runs under LongRunningOperationDialog; any exception the
                        // operation raised is exposed on dialog.Exception and rethrown here to
                        // reach the cleanup below.
                        using (var dialog = new LongRunningOperationDialog(statusText,
                            () => key = Azure.Storage.StudentDocuments.Instance.Create(stream)))
                        {
                            dialog.ShowDialog(this);

                            if (dialog.Exception != null)
                                throw dialog.Exception;
                        }
                    }

                    using (var adapter = new DataSets.StudentDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                    {
                        // The database row records the file name, the storage key and the file
                        // length in bytes cast to int.
                        adapter.P_ADD_STUDENT_DOCUMENT(studNo, Path.GetFileName(path), key.Value, (int)new FileInfo(path).Length);
                    }
                }
                catch
                {
                    // If the database insert fails after a successful upload, the uploaded file is
                    // deleted so no unreferenced file remains, and the original exception is
                    // rethrown.
                    if (key != null)
                    {
                        Azure.Storage.StudentDocuments.Instance.Delete(key.Value);
                    }

                    throw;
                }
            }
            else
            {
                // Without Azure, the whole file is read into memory and stored as bytes with the
                // document row.
                var contents = File.ReadAllBytes(path);

                using (var adapter = new DataSets.StudentDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    adapter.P_ADD_STUDENT_DOCUMENT(studNo, Path.GetFileName(path), contents);
                }
            }
        }

        /// <summary>
        /// Merges the chosen offer templates and, per template, either saves a PDF to a user-picked
        /// path or opens the document in Word, writing a detailed trace throughout. Tracing starts
        /// after the options dialog is accepted and is closed in a finally block on every exit,
        /// including the early return after a failed save.
        /// </summary>
        private void DoWordMerge()
        {
            var options = new WordMergeOptionsDialog((short)TemplateType.Offer);

            // Nothing happens, not even tracing, unless the user confirms with at least one
            // template.
            if (options.ShowDialog(this) == DialogResult.OK && options.SelectedTemplates.Count > 0)
            {
                InitializeWordMergeTracing();
                try
                {
                    using (new WaitCursorWrapper())
                    {
                        bool setOfferMade = _editing;

                        if (_editing)
                        {
                            if (!TrySaveOffer())
                            {
                                return;
                            }
                        }
                        Trace($"Starting Word Merge for Offer #{_offerNo}");
                        Trace($"Template count: {options.SelectedTemplates.Count}");

                        Globals.SetStatus("Starting Microsoft Word...");

                        WordMergeHelper helper = new WordMergeHelper(this);
                        // offerInfo labels every issue recorded in this run, for example "Offer
                        // #42".
                        string offerInfo = string.Format("Offer #{0}", _offerNo);
                        // The output format and the student name box text are read once before the
                        // loop; the name seeds each suggested PDF file name.
                        var outputFormat = options.SelectedOutputFormat;
                        var targetTextBoxText = textSName.Text;
                        int templateIndex = 0;

                        foreach (var template in options.SelectedTemplates)
                        {
                            templateIndex++;
                            Trace($"=== Template {templateIndex}/{options.SelectedTemplates.Count}: {template.TEMPLATE_NAME} ===");
                            Trace($"Output format: {outputFormat}");

                            Trace("Calling ExportToWord...");
                            // A null result skips the template; only a returned document goes on
                            // to saving or display.
                            var document = ExportToWord(template, helper, offerInfo);
                            Trace($"ExportToWord returned: {(document != null ? "SUCCESS" : "NULL/FAILED")}");

                            if (document != null)
                            {
                                try
                                {
                                    // The PDF path asks for a file path for each template;
                                    // cancelling that dialog skips saving, but the document is
                                    // still closed.
                                    if (outputFormat == WordMergeOutputFormat.Pdf)
                                    {
                                        Trace("PDF path - showing save dialog...");
                                        using (var dialog = new SaveFileDialog())
                                        {
                                            dialog.Title = "Save PDF - " + template.TEMPLATE_NAME;
                                            dialog.Filter = "PDF Files (*.pdf)|*.pdf";
                                            dialog.DefaultExt = "pdf";
                                            // The suggested name combines the name box, offer
                                            // number and template name, for example "Ann Lee Offer
                                            // 42 - Welcome".
                                            dialog.FileName = $"{targetTextBoxText} Offer {_offerNo} - {template.TEMPLATE_NAME}";

                                            if (dialog.ShowDialog(this) == DialogResult.OK)
                                            {
                                                Trace("Saving PDF to: " + dialog.FileName);
                                                document.SaveAsPdf(dialog.FileName);
                                                Trace("PDF saved successfully");

                                                // Auto-save happens only when the user actually
                                                // saved the PDF, and it reads the file just written.
                                                if (template.AutoSaveToDocuments)
                                                {
                                                    SaveToStudentDocuments(dialog.FileName);
                                                }
                                            }
                                        }

                                        // Close and the Word-ready wait happen only on the PDF
                                        // path; on the Word path the document stays open for the
                                        // user.
                                        Trace("Calling document.Close()...");
                                        document.Close();
                                        Trace("document.Close() completed");

                                        Trace("Calling WaitForWordReady()...");
                                        WordDocument.WaitForWordReady();
                                        Trace("WaitForWordReady() completed");
                                    }
                                    else
                                    {
                                        Trace("Word output path - showing document...");
                                        // Auto-save runs before the document is handed to the user
                                        // with ShowDocument.
                                        if (template.AutoSaveToDocuments)
                                        {
                                            AutoSaveDocument(document, template);
                                        }

                                        document.ShowDocument();
                                        Trace("ShowDocument() completed - NOTE: NO WaitForWordReady here!");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The exception type, message and stack trace go to the trace
                                    // before the issue is recorded for the summary.
                                    Trace("EXCEPTION: " + ex.GetType().Name + ": " + ex.Message);
                                    Trace("Stack trace: " + ex.StackTrace);
                                    helper.RecordIssue(offerInfo, "Word's being stubborn - couldn't process the document! 📄", ex);
                                }
                            }

                            Trace($"Template {templateIndex} processing complete");
                        }

                        // This runs only if the window was in edit mode when the merge began.
                        if (setOfferMade)
                            PromptForSetOfferMade();

                        Globals.SetStatus("Ready");

                        helper.ShowSummaryIfNeeded();
                    }
                }
                finally
                {
                    // Tracing is closed on every exit from the merge, normal or not.
                    CloseWordMergeTracing();
                }
            }
        }

        /// <summary>
        /// Performs email merge using the unified merge options dialog.
        /// </summary>
        private void DoEmailMerge()
        {
            var row = offerDetail.OFFER[0];

            // Both an offer number and a CUSTOMER_NO are required; without them there is nothing
            // to merge against or address.
            if (!_offerNo.HasValue || row.IsCUSTOMER_NONull())
            {
                MessageBox.Show(this, "Please save the offer with a student before using Email Merge.", "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            bool setOfferMade = _editing;
            if (_editing)
            {
                // A failed save stops the operation before the options dialog opens.
                if (!TrySaveOffer())
                    return;
            }

            using (var dialog = new EmailMergeOptionsDialog(1, (int)TemplateType.Offer))
            {
                // Set Agent as default if offer is via agent, otherwise Student
                if (row.IsREF_CUSTOMER_NONull())
                {
                    dialog.SetDefaultTarget(Email.EmailMergeTarget.Student);
                }
                else
                {
                    dialog.SetDefaultTarget(Email.EmailMergeTarget.Agent);
                }

                // Cancelling the options dialog ends the operation, although the offer may already
                // have been saved above.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                // The dialog's choices are copied into one options object that the later steps
                // read.
                var options = new Email.EmailMergeOptions
                {
                    Mode = dialog.SelectedMode,
                    BodyTemplate = dialog.BodyTemplate,
                    AttachmentTemplates = dialog.AttachmentTemplates,
                    Target = dialog.SelectedTarget,
                    AttachmentFormat = dialog.SelectedAttachmentFormat
                };

                var emailProvider = new Email.OutlookEmailProvider();

                if (options.Mode == Email.EmailMergeMode.Bulk)
                {
                    // Bulk mode: just show the email window with recipients, no merge
                    var recipientResult = GetOfferRecipientEmail(row, options.Target);
                    // If no address can be resolved for the chosen target, the reason is shown and
                    // no draft opens.
                    if (!recipientResult.Success)
                    {
                        MessageBox.Show(this, "Cannot send email: " + recipientResult.ErrorReason, "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The single recipient goes into Bcc rather than To, and the subject and body
                    // are left empty for the user to fill in.
                    var email = new Email.EmailMessage
                    {
                        Bcc = new List<MailAddress> { recipientResult.MailAddress },
                        Subject = "",
                        HtmlBody = ""
                    };

                    emailProvider.OpenDraft(email);
                }
                else
                {
                    // Single mode: do merge and attach
                    if (dialog.CustomizeEmail)
                    {
                        // CustomizeEmail builds a pre-filled draft the user can edit before
                        // sending.
                        DoEmailMergeCustomize(row, options);
                    }
                    else
                    {
                        // Otherwise the merge is handed to DoEmailMergeSend together with the
                        // provider created above.
                        DoEmailMergeSend(row, options, emailProvider);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one Outlook draft for one recipient. It renders an optional body template to HTML
        /// and renders each attachment template to temporary PDF and/or Word files. It then saves
        /// the email record to the student's documents and opens the draft. Any unexpected error
        /// deletes the temp files gathered so far, is logged, and is shown to the user with wording
        /// chosen by the message text.
        /// </summary>
        private void DoEmailMergeCustomize(DataSets.OfferDetail.OFFERRow row, Email.EmailMergeOptions options)
        {
            var recipientResult = GetOfferRecipientEmail(row, options.Target);
            if (!recipientResult.Success)
            {
                MessageBox.Show(this, "Oops! Can't send email: " + recipientResult.ErrorReason, "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // tempFiles collects every attachment file written; it becomes the draft's attachment
            // list and is what the error path deletes.
            var tempFiles = new List<string>();

            // Get student number and name for attachment naming: StudentNumber - StudentName - TemplateName

            var studentNumber = !row.IsCUSTOMER_NONull() ? GetStudentNumber(row.CUSTOMER_NO) : "";
            var studentName = !row.IsCUSTOMER_NONull() ? GetStudentNameForSubject(row.CUSTOMER_NO) : "";

            // On the path from DoEmailMerge, CUSTOMER_NO has already been checked as set, so
            // reading it here does not hit a null column.
            var studentNoForSave = GetStudentNoFromCustomerNo(row.CUSTOMER_NO);

            // Determine which template to use for subject/body
            // Prefer the dedicated body template, otherwise use first attachment template
            var bodyTemplateSource = options.BodyTemplate ?? options.AttachmentTemplates.FirstOrDefault();
            // With neither a body template nor any attachment template, the name is empty and the
            // subject ends in " - ".
            var offerTemplateName = bodyTemplateSource?.TEMPLATE_NAME ?? "";

            // Add helpful indicator when multiple templates are selected
            if (options.AttachmentTemplates.Count > 0 && options.BodyTemplate != null)
                offerTemplateName = $"{bodyTemplateSource.TEMPLATE_NAME} (+{options.AttachmentTemplates.Count} attachment{(options.AttachmentTemplates.Count == 1 ? "" : "s")})";
            else if (options.AttachmentTemplates.Count > 1)
                offerTemplateName = $"{bodyTemplateSource.TEMPLATE_NAME} (+{options.AttachmentTemplates.Count - 1} more)";

            // For example, student number 1001, name "Ann Lee" and template "Welcome" give "1001 -
            // Ann Lee - Welcome".
            var subject = $"{studentNumber} - {studentName} - {offerTemplateName}";
            var body = "";

            // agentNo is null for an offer without a REF_CUSTOMER_NO, and that null is passed on
            // to the bookmark builders.
            int? agentNo = !row.IsREF_CUSTOMER_NONull() ? GetAgentNoFromCustomerNo(row.REF_CUSTOMER_NO) : null;

            try
            {
                // Render body template first (if specified)
                if (options.BodyTemplate != null)
                {
                    WordDocument tempBodyDocument = null;
                    try
                    {
                        // The body template goes through the same merge steps, in the same order,
                        // as the attachments: repeat sections, plain bookmarks, table bookmarks,
                        // family photos, dynamic tables, then removal of the subject line.
                        using (var templateFile = Globals.TemplateProvider.GetTemplate(options.BodyTemplate))
                        {
                            tempBodyDocument = templateFile.CreateWordDocument();
                            tempBodyDocument.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(row.OFFER_NO).ToList());
                            tempBodyDocument.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(row.OFFER_NO).ToList());
                            tempBodyDocument.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(row.OFFER_NO).ToList());
                            // Offer bookmarks take the offer number, the student number resolved
                            // from CUSTOMER_NO, and agentNo.
                            var offer = Bookmarks.OfferBookmarks(row.OFFER_NO, GetStudentNoFromCustomerNo(row.CUSTOMER_NO), agentNo);

                            // Agent-employee and family-member bookmarks are optional; failures
                            // are swallowed so the rest of the merge can finish. They are added to
                            // offer before DoBookmarkMerge runs with it.
                            try
                            {
                                var agentEmployee = MergeDataHelper.GetAgentEmployeeByOfferNo(row.OFFER_NO);
                                if (agentEmployee != null)
                                    offer.AddAgentEmployeeBookmarks(agentEmployee);
                            }
                            catch { }

                            try
                            {
                                if (offer.LastFamilyNo.HasValue)
                                    offer.AddFamilyMemberBookmarksByFamilyNo(offer.LastFamilyNo.Value);
                            }
                            catch { }

                            tempBodyDocument.DoBookmarkMerge(offer);
                            tempBodyDocument.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(row.OFFER_NO, GetStudentNoFromCustomerNo(row.CUSTOMER_NO), agentNo));

                            // Family photos are merged only when the offer bookmarks found a
                            // LastFamilyNo.
                            if (offer.LastFamilyNo.HasValue)
                                tempBodyDocument.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(offer.LastFamilyNo.Value));

                            tempBodyDocument.DoDynamicTableBookmarkMerge(DynamicTableBookmarks.OfferBookmarks(row.OFFER_NO));
                            // Any subject line is removed before the HTML is read, so it does not
                            // appear in the body; the draft's subject is still the string built
                            // above.
                            tempBodyDocument.ExtractAndRemoveSubjectLine();
                            body = tempBodyDocument.GetHtmlContent();
                            tempBodyDocument.Close();
                            WordDocument.WaitForWordReady();
                            // Setting the variable to null after a clean close tells the finally
                            // block not to close the document a second time.
                            tempBodyDocument = null;
                        }
                    }
                    finally
                    {
                        if (tempBodyDocument != null)
                        {
                            // This is reached only when something failed mid-merge; the document
                            // is closed and any error from closing is ignored so the original
                            // exception keeps propagating.
                            try { tempBodyDocument.Close(); } catch { }
                        }
                    }
                }

                // Render each attachment template to PDF or Word
                foreach (var template in options.AttachmentTemplates)
                {
                    WordDocument tempDocument = null;
                    try
                    {
                        // Each attachment template gets its own document, merged exactly as the
                        // body was.
                        using (var templateFile = Globals.TemplateProvider.GetTemplate(template))
                        {
                            tempDocument = templateFile.CreateWordDocument();
                            tempDocument.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(row.OFFER_NO).ToList());
                            tempDocument.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(row.OFFER_NO).ToList());
                            tempDocument.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(row.OFFER_NO).ToList());
                            var offer = Bookmarks.OfferBookmarks(row.OFFER_NO, GetStudentNoFromCustomerNo(row.CUSTOMER_NO), agentNo);

                            try
                            {
                                var agentEmployee = MergeDataHelper.GetAgentEmployeeByOfferNo(row.OFFER_NO);
                                if (agentEmployee != null)
                                    offer.AddAgentEmployeeBookmarks(agentEmployee);
                            }
                            catch { }

                            try
                            {
                                if (offer.LastFamilyNo.HasValue)
                                    offer.AddFamilyMemberBookmarksByFamilyNo(offer.LastFamilyNo.Value);
                            }
                            catch { }

                            tempDocument.DoBookmarkMerge(offer);
                            tempDocument.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(row.OFFER_NO, GetStudentNoFromCustomerNo(row.CUSTOMER_NO), agentNo));

                            if (offer.LastFamilyNo.HasValue)
                                tempDocument.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(offer.LastFamilyNo.Value));

                            tempDocument.DoDynamicTableBookmarkMerge(DynamicTableBookmarks.OfferBookmarks(row.OFFER_NO));
                            tempDocument.ExtractAndRemoveSubjectLine();

                            // Generate temp file(s) for attachment based on format choice
                            var safeName = SanitizeFilenameForEmail($"{studentNumber} - {studentName} - {template.TEMPLATE_NAME}");

                            // Names longer than 150 characters are cut to their first 150 before
                            // the extension is added, so a 180-character name becomes a
                            // 150-character stem plus ".pdf".
                            if (safeName.Length > 150) safeName = safeName.Substring(0, 150);

                            // Both means a PDF and a Word file are written from the same merged
                            // document. A failed save is ignored, and that file is then simply not
                            // added to tempFiles.
                            if (options.AttachmentFormat == Email.EmailAttachmentFormat.Pdf ||
                                options.AttachmentFormat == Email.EmailAttachmentFormat.Both)
                            {
                                try
                                {
                                    // The readable name, placed directly in the temp root, becomes
                                    // the attachment's file name.
                                    var tempPdfPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), safeName + ".pdf");
                                    tempDocument.SaveAsPdf(tempPdfPath);
                                    tempFiles.Add(tempPdfPath);
                                }
                                catch { }
                            }

                            if (options.AttachmentFormat == Email.EmailAttachmentFormat.Word ||
                                options.AttachmentFormat == Email.EmailAttachmentFormat.Both)
                            {
                                try
                                {
                                    var tempDocxPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), safeName + ".docx");
                                    tempDocument.SaveAsWord(tempDocxPath);
                                    tempFiles.Add(tempDocxPath);
                                }
                                catch { }
                            }

                            // Auto-save to Documents if template setting is enabled
                            if (template.AutoSaveToDocuments)
                            {
                                // Any failure during auto-save is ignored, so the draft is still
                                // prepared.
                                try
                                {
                                    // AutoSaveFormat 1 selects Word; a null or any other value
                                    // selects PDF.
                                    var saveFormat = (!template.IsAutoSaveFormatNull() && template.AutoSaveFormat == 1) ? "docx" : "pdf";
                                    var autoSaveExt = saveFormat == "docx" ? ".docx" : ".pdf";
                                    var saveSafeName = SanitizeFilenameForEmail($"{studentNumber} - {studentName} - {template.TEMPLATE_NAME}");
                                    if (saveSafeName.Length > 150) saveSafeName = saveSafeName.Substring(0, 150);

                                    // The autosave_ prefix keeps this copy apart from the
                                    // attachment file with the same name, so deleting it
                                    // afterwards leaves the attachment in place.
                                    var tempSavePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "autosave_" + saveSafeName + autoSaveExt);
                                    if (saveFormat == "docx")
                                        tempDocument.SaveAsWord(tempSavePath);
                                    else
                                        tempDocument.SaveAsPdf(tempSavePath);

                                    var autoSaveFilename = saveSafeName + autoSaveExt;
                                    Documents.EmailDocumentSaver.SaveFileToStudentDocuments(studentNoForSave, tempSavePath, autoSaveFilename);

                                    // Delete the temp file once it has been saved
                                    try { System.IO.File.Delete(tempSavePath); } catch { }
                                }
                                catch
                                {
                                }
                            }

                            // A clean close is followed by the Word-ready wait before the next
                            // template, and the null tells the finally block the document is
                            // already closed.
                            tempDocument.Close();
                            WordDocument.WaitForWordReady();
                            tempDocument = null;
                        }
                    }
                    finally
                    {
                        if (tempDocument != null)
                        {
                            try { tempDocument.Close(); } catch { }
                        }
                    }
                }

                // Save the email itself to student documents
                try
                {
                    // The email record, with subject, HTML body, recipient address and attachment
                    // files, is saved for the student before the draft opens; a failure here is
                    // only logged.
                    Documents.EmailDocumentSaver.SaveEmailToStudent(
                        studentNoForSave,
                        subject,
                        body,
                        recipientResult.Address,
                        tempFiles);
                }
                catch (Exception emailSaveEx)
                {
                    ErrorLog.DumpException(emailSaveEx, "Email Merge - AutoSave");
                }

                // Build email message and open in Outlook
                var email = new Email.EmailMessage
                {
                    To = new List<MailAddress> { recipientResult.MailAddress },
                    Subject = subject,
                    HtmlBody = body,
                    Attachments = tempFiles
                };

                // The draft opens with the recipient in To. On success the temp files are left in
                // place, because they are the draft's attachments.
                var provider = new Email.OutlookEmailProvider();
                provider.OpenDraft(email);
            }
            catch (Exception ex)
            {
                // Attachment files written before the error are deleted before the error is
                // reported.
                foreach (var tempFile in tempFiles)
                {
                    try { System.IO.File.Delete(tempFile); } catch { }
                }

                ErrorLog.DumpException(ex, "Email Merge - Customize");
                
                string errorMessage;
                // Messages containing any of these markers get advice about closing or restarting
                // Word; all other errors show their raw message.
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
                    errorMessage = $"Something went wrong preparing the email: {ex.Message} 😅\n\n" +
                        "Give it another try - if it keeps happening, let your friendly admin know!";
                }
                
                MessageBox.Show(this, errorMessage,
                    "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
