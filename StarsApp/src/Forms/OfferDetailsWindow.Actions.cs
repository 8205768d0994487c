/*
 * Sends one offer as an email merge and exports offer documents for the offer details window.
 * DoEmailMergeSend finds the recipient through GetOfferRecipientEmail and builds the subject from
 * the student code, the "Last, First" name and the template names. It renders the optional body
 * template to HTML and each attachment template to temporary PDF and/or Word files, sends them
 * through the given IEmailProvider, records the sent mail for the student and then deletes the
 * temporary files. ExportToWord fills a template from the window's loaded offer through the Make*
 * builders, which need a saved offer number. AddNewOfferItem, PopulateNotesTextBox and
 * LoadExtraConfig keep the item grid, notes box and invoice due days in step with the loaded data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static SelnoVel.Stars.Bookmarks;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using SelnoVel.Stars.Email;
using SelnoVel.Stars.Lanvavia;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Resolves the recipient first and stops with a message box before any template work if no
        /// usable address is found. Everything after that runs inside one try, so Word, database
        /// and send failures all end in a message box instead of escaping this async void method.
        /// Temporary attachments are always deleted in the finally block.
        /// </summary>
        private async void DoEmailMergeSend(OfferDetail.OFFERRow row, EmailMergeOptions options, IEmailProvider emailProvider)
        {
            var emailResult = GetOfferRecipientEmail(row, options.Target);
            if (emailResult.Success == false)
            {
                MessageBox.Show(this,
                    $"Oops! Can't send email: {emailResult.ErrorReason} 😅",
                    "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var attachmentPaths = new List<string>();
            string subject;
            string htmlBody = "";

            // Each of these three values costs a separate database query. When the offer has no
            // customer they fall back to "", "" and 0, so the subject and file names start with "
            // -  - " and merges run with student number 0.
            var studentNumber = (!row.IsCUSTOMER_NONull()) ? GetStudentNumber(row.CUSTOMER_NO) : "";
            var studentNameForSubject = (!row.IsCUSTOMER_NONull()) ? GetStudentNameForSubject(row.CUSTOMER_NO) : "";
            int studNo = (!row.IsCUSTOMER_NONull()) ? GetStudentNoFromCustomerNo(row.CUSTOMER_NO) : 0;

            // The body template names the email when one is set. Otherwise the first attachment
            // does. With no templates at all this is null and the template part of the subject is
            // empty.
            SystemConfiguration.TEMPLATESRow primaryTemplate = options.BodyTemplate ??
                options.AttachmentTemplates.FirstOrDefault();

            string templateNames = primaryTemplate?.TEMPLATE_NAME ?? "";
            // Example: a body "Offer" with 2 attachments gives "Offer (+2 attachments)". No body
            // and three attachments "A", "B", "C" gives "A (+2 more)". No body and a single
            // attachment gives just its name.
            if (options.AttachmentTemplates.Count > 0 && options.BodyTemplate != null)
                templateNames = $"{primaryTemplate.TEMPLATE_NAME} (+{options.AttachmentTemplates.Count} attachment{(options.AttachmentTemplates.Count == 1 ? "" : "s")})";
            else if (options.AttachmentTemplates.Count > 1)
                templateNames = $"{primaryTemplate.TEMPLATE_NAME} (+{options.AttachmentTemplates.Count - 1} more)";

            // Gives "<code> - <last>, <first> - <template names>". The same prefix starts every
            // attachment file name below, so the email and its files line up.
            subject = studentNumber + " - " + studentNameForSubject + " - " + templateNames;

            try
            {
                // The wait cursor covers both the synchronous Word work and the awaited send.
                using (new WaitCursorWrapper())
                {
                    Globals.SetStatus("Preparing email...");

                    if (options.BodyTemplate != null)
                    {
                        // bodyDoc is set back to null only after a clean Close. The finally block
                        // therefore closes the document only when an exception left it open.
                        WordDocument bodyDoc = null;
                        try
                        {
                            using (TemplateFile template = Globals.TemplateProvider.GetTemplate(options.BodyTemplate))
                            {
                                bodyDoc = template.CreateWordDocument();
                                // The agent number is looked up from the referring customer, or
                                // stays null for direct offers. It feeds both the plain and the
                                // table bookmarks.
                                int? agentNo = (!row.IsREF_CUSTOMER_NONull()) ? GetAgentNoFromCustomerNo(row.REF_CUSTOMER_NO) : (int?)null;

                                // These merge steps run in the same order as in the attachment
                                // loop and in ExportToWord. Keep the three in step so the body and
                                // the attachments render the same fields.
                                bodyDoc.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(row.OFFER_NO).ToList());
                                bodyDoc.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(row.OFFER_NO).ToList());
                                bodyDoc.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(row.OFFER_NO).ToList());

                                var bookmarks = Bookmarks.OfferBookmarks(row.OFFER_NO, studNo, agentNo);
                                bodyDoc.DoBookmarkMerge(bookmarks);
                                bodyDoc.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(row.OFFER_NO, studNo, agentNo));

                                // LastFamilyNo is filled while the offer bookmarks are built.
                                // Family photos are merged only when the offer has a homestay
                                // family.
                                if (bookmarks.LastFamilyNo != null)
                                    bodyDoc.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(bookmarks.LastFamilyNo.Value));

                                bodyDoc.DoDynamicTableBookmarkMerge(new[] { DynamicTableBookmarks.OfferBookmarks(row.OFFER_NO) });

                                // The subject line is only removed from the body here. The email
                                // subject is still the one built above.
                                bodyDoc.ExtractAndRemoveSubjectLine();
                                // The HTML is read before Close, since the document is no longer
                                // usable afterwards. WaitForWordReady then gives Word a pause
                                // before the next template is opened.
                                htmlBody = bodyDoc.GetHtmlContent();
                                bodyDoc.Close();

                                WordDocument.WaitForWordReady(2000);
                                bodyDoc = null;
                            }
                        }
                        finally
                        {
                            if (bodyDoc != null)
                            {
                                try { bodyDoc.Close(); } catch { }
                            }
                        }
                    }

                    // Each attachment template gets its own document and goes through the same
                    // merge as the body. Every file written here is added to attachmentPaths, so
                    // the outer finally removes it even if a later template fails.
                    foreach (var templateRow in options.AttachmentTemplates)
                    {
                        WordDocument document = null;
                        try
                        {
                            using (TemplateFile template = Globals.TemplateProvider.GetTemplate(templateRow))
                            {
                                document = template.CreateWordDocument();
                                int? agentNo = (!row.IsREF_CUSTOMER_NONull()) ? GetAgentNoFromCustomerNo(row.REF_CUSTOMER_NO) : (int?)null;

                                document.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(row.OFFER_NO).ToList());
                                document.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(row.OFFER_NO).ToList());
                                document.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(row.OFFER_NO).ToList());

                                var bookmarks = Bookmarks.OfferBookmarks(row.OFFER_NO, studNo, agentNo);
                                document.DoBookmarkMerge(bookmarks);
                                document.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(row.OFFER_NO, studNo, agentNo));

                                if (bookmarks.LastFamilyNo != null)
                                    document.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(bookmarks.LastFamilyNo.Value));

                                document.DoDynamicTableBookmarkMerge(new[] { DynamicTableBookmarks.OfferBookmarks(row.OFFER_NO) });

                                document.ExtractAndRemoveSubjectLine();

                                // The file name is the subject prefix plus this template's name,
                                // with invalid characters replaced and the result cut to 150
                                // characters. The cut keeps the temp path from growing without
                                // bound when names are long.
                                string safeTemplateName = SanitizeFilenameForEmail(
                                    studentNumber + " - " + studentNameForSubject + " - " + templateRow.TEMPLATE_NAME);
                                if (safeTemplateName.Length > 150)
                                    safeTemplateName = safeTemplateName.Substring(0, 150);

                                // Both writes a PDF and a .docx with the same base name, so one
                                // template can add two attachments.
                                if (options.AttachmentFormat == EmailAttachmentFormat.Pdf || options.AttachmentFormat == EmailAttachmentFormat.Both)
                                {
                                    try
                                    {
                                        var pdfPath = System.IO.Path.Combine(
                                            System.IO.Path.GetTempPath(), safeTemplateName + ".pdf");
                                        document.SaveAsPdf(pdfPath);
                                        attachmentPaths.Add(pdfPath);
                                    }
                                    catch { throw; }
                                }

                                if (options.AttachmentFormat == EmailAttachmentFormat.Word || options.AttachmentFormat == EmailAttachmentFormat.Both)
                                {
                                    try
                                    {
                                        var wordPath = System.IO.Path.Combine(
                                            System.IO.Path.GetTempPath(), safeTemplateName + ".docx");
                                        document.SaveAsWord(wordPath);
                                        attachmentPaths.Add(wordPath);
                                    }
                                    catch { throw; }
                                }

                                // The auto-save copy uses its own "autosave_" file so it never
                                // replaces an attachment path that is still waiting to be sent.
                                // AutoSaveFormat 1 means Word; any other value, or null, means
                                // PDF. Any failure here is swallowed, so the email still goes out,
                                // and the temporary copy is deleted once the student documents
                                // have it.
                                if (templateRow.AutoSaveToDocuments)
                                {
                                    try
                                    {
                                        bool saveAsWord = !templateRow.IsAutoSaveFormatNull() && templateRow.AutoSaveFormat == 1;
                                        string autoSaveName = SanitizeFilenameForEmail(
                                            studentNumber + " - " + studentNameForSubject + " - " + templateRow.TEMPLATE_NAME);
                                        if (autoSaveName.Length > 150) autoSaveName = autoSaveName.Substring(0, 150);
                                        var autoSavePath = System.IO.Path.Combine(
                                            System.IO.Path.GetTempPath(),
                                            "autosave_" + autoSaveName + (saveAsWord ? ".docx" : ".pdf"));

                                        if (saveAsWord) document.SaveAsWord(autoSavePath);
                                        else document.SaveAsPdf(autoSavePath);

                                        string extension = saveAsWord ? ".docx" : ".pdf";
                                        Documents.EmailDocumentSaver.SaveFileToStudentDocuments(studNo, autoSavePath, autoSaveName + extension);
                                        try { System.IO.File.Delete(autoSavePath); } catch { }
                                    }
                                    catch { }
                                }

                                // The document is closed and the reference cleared on success, so
                                // the finally block below closes it only after an exception.
                                document.Close();
                                WordDocument.WaitForWordReady(2000);
                                document = null;
                            }
                        }
                        finally
                        {
                            if (document != null)
                            {
                                try { document.Close(); } catch { }
                            }
                        }
                        document = null;
                    }

                    Globals.SetStatus("Sending email...");

                    // The email has exactly one recipient, the resolved address with the display
                    // name attached where one was found.
                    var email = new EmailMessage
                    {
                        To = new List<System.Net.Mail.MailAddress> { emailResult.MailAddress },
                        Subject = subject,
                        HtmlBody = htmlBody,
                        Attachments = attachmentPaths
                    };

                    // The temporary files must still exist while the provider sends them. They are
                    // deleted only in the outer finally, after this await has finished.
                    var sendResult = await emailProvider.SendAsync(email);

                    if (sendResult.Success)
                    {
                        try
                        {
                            // The sent email is logged against studNo, which is 0 when the offer
                            // has no customer. A logging failure is ignored so the success message
                            // still appears.
                            Documents.EmailDocumentSaver.SaveEmailToStudent(
                                studNo, subject, htmlBody, emailResult.Address, attachmentPaths);
                        }
                        catch { }

                        MessageBox.Show(this,
                            "Email sent successfully! 🎉",
                            "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this,
                            $"Couldn't send email: {sendResult.ErrorMessage} 😞",
                            "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The status goes back to "Ready" only on this path. After an exception the
                    // last status text is left as it was.
                    Globals.SetStatus("Ready");
                }
            }
            catch (Exception ex)
            {
                // The exception is logged before the message is chosen, so the full detail is kept
                // even when the user sees the friendlier text.
                ErrorLog.DumpException(ex, "Email Merge - Send");

                string errorMessage;
                // Messages containing "0x800706BE", "RPC" or "remote procedure" get Word-specific
                // advice. Every other error shows its own message text.
                if (ex.Message.Contains("0x800706BE") || ex.Message.Contains("RPC") || ex.Message.Contains("remote procedure"))
                    errorMessage = "Word got a bit tangled up there! 🎭\n\nThis sometimes happens when Word is busy or had a hiccup.\n\nTry this:\n1. Close any open Word documents\n2. Give it another go!\n\nIf it keeps happening, a quick restart of Word (or your PC) usually does the trick. 💪";
                else
                    errorMessage = $"Something went wrong sending the email: {ex.Message} 😅\n\nGive it another try - if it keeps happening, let your friendly admin know!";

                MessageBox.Show(this, errorMessage,
                    "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on every outcome, including a failure partway through the templates.
                // Deleting a file that was never written or is locked is ignored.
                foreach (var path in attachmentPaths)
                {
                    try { System.IO.File.Delete(path); } catch { }
                }
            }
        }

        /// <summary>
        /// Picks the address for the chosen target and builds a MailAddress, or returns a failure
        /// with a short reason shown to the user. An address that is empty or only whitespace
        /// counts as missing.
        /// </summary>
        private OfferRecipientEmailResult GetOfferRecipientEmail(OfferDetail.OFFERRow row, EmailMergeTarget target)
        {
            string emailAddress = null;
            string name = null;

            switch (target)
            {
                // The student address comes from a stored procedure keyed by the offer's customer.
                // A database NULL becomes a missing address.
                case EmailMergeTarget.Student:
                    if (!row.IsCUSTOMER_NONull())
                    {
                        using (var queriesAdapter = new QueriesTableAdapter().NoTimeout())
                        {
                            object result = queriesAdapter.P_GET_STUDENT_EMAIL_CUST_NO(row.CUSTOMER_NO);
                            emailAddress = result is DBNull ? null : (string)result;
                        }
                        name = GetStudentName(row.CUSTOMER_NO);
                    }
                    if (string.IsNullOrWhiteSpace(emailAddress))
                    {
                        return OfferRecipientEmailResult.Failed("Missing email", emailAddress);
                    }
                    break;

                // With no counselor on the offer, the address and name come from the agency keyed
                // by the referring customer. Otherwise the counselor's record in the loaded
                // AGENT_EMPS table is used.
                case EmailMergeTarget.Agent:
                    if (!row.IsREF_CUSTOMER_NONull())
                    {
                        if (row.IsAGENT_EMPS_NONull())
                        {
                            using (var queriesAdapter = new QueriesTableAdapter().NoTimeout())
                            {
                                object agentResult = queriesAdapter.P_GET_AGENT_EMAIL_CUST_NO(row.REF_CUSTOMER_NO);
                                emailAddress = agentResult is DBNull ? null : (string)agentResult;
                                name = (string)queriesAdapter.P_GET_AGENT_NAME_CUST_NO(row.REF_CUSTOMER_NO);
                            }
                        }
                        else
                        {
                            var agentEmp = offerDetail.AGENT_EMPS.FindByEMP_NO(row.AGENT_EMPS_NO);
                            if (agentEmp != null)
                            {
                                emailAddress = agentEmp.EMAIL;
                                name = agentEmp.FullName;
                            }
                        }
                    }
                    if (string.IsNullOrWhiteSpace(emailAddress))
                    {
                        // A null referring customer means the offer came in directly, so the
                        // reason says there is no agent rather than a missing email.
                        return row.IsREF_CUSTOMER_NONull()
                            ? OfferRecipientEmailResult.Failed("Direct (no agent)", emailAddress)
                            : OfferRecipientEmailResult.Failed("Missing email", emailAddress);
                    }
                    break;

                // A counselor is looked up only in the already loaded AGENT_EMPS rows; no database
                // query is made here.
                case EmailMergeTarget.Counselor:
                    if (!row.IsAGENT_EMPS_NONull())
                    {
                        var agentEmp = offerDetail.AGENT_EMPS.FindByEMP_NO(row.AGENT_EMPS_NO);
                        if (agentEmp != null)
                        {
                            emailAddress = agentEmp.EMAIL;
                            name = agentEmp.FullName;
                        }
                    }
                    if (string.IsNullOrWhiteSpace(emailAddress))
                    {
                        return OfferRecipientEmailResult.Failed("No counselor assigned", emailAddress);
                    }
                    break;
            }

            try
            {
                // MailAddress checks the address syntax. A FormatException becomes an "Invalid
                // email format" failure instead of an error. The name may be null, in which case
                // the address carries no display name.
                var mailAddress = new System.Net.Mail.MailAddress(emailAddress, name);
                return OfferRecipientEmailResult.Succeeded(mailAddress);
            }
            catch (System.FormatException)
            {
                return OfferRecipientEmailResult.Failed("Invalid email format", emailAddress);
            }
        }

        /// <summary>
        /// Reads the customer's CODE with a parameterized query on a connection of its own. Both a
        /// missing row and a NULL value give "".
        /// </summary>
        private string GetStudentNumber(int customerNo)
        {
            using (var conn = new System.Data.SqlClient.SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                conn.Open();
                using (var cmd = new System.Data.SqlClient.SqlCommand(
                    "SELECT CODE FROM CUSTOMER WHERE CUSTOMER_NO = @CustomerNo", conn))
                {
                    cmd.Parameters.AddWithValue("@CustomerNo", customerNo);
                    var result = cmd.ExecuteScalar();
                    return (result != null && !(result is DBNull)) ? result.ToString() : "";
                }
            }
        }

        /// <summary>
        /// Joins first and last name with a space only when both are present. Example: "Ann" and ""
        /// gives "Ann". Returns "Student" when the procedure finds no row.
        /// </summary>
        private string GetStudentName(int customerNo)
        {
            using (var adapter = new P_GET_STUDENT_NAME_CUST_NOTableAdapter().NoTimeout())
            using (var data = adapter.GetData(customerNo))
            {
                if (data.Count > 0)
                {
                    var row = data[0];
                    string name = row.FNAME;
                    if (row.FNAME.IsNullOrEmpty() == false && row.LNAME.IsNullOrEmpty() == false)
                        name += " ";
                    name += row.LNAME;
                    return name;
                }
            }
            return "Student";
        }

        /// <summary>
        /// Returns "Last, First" for subjects and file names, keeping the comma even when one part
        /// is empty. Example: last "Lee" with no first name gives "Lee, ". Returns "Student" when
        /// no row is found.
        /// </summary>
        private string GetStudentNameForSubject(int customerNo)
        {
            using (var adapter = new P_GET_STUDENT_NAME_CUST_NOTableAdapter().NoTimeout())
            using (var data = adapter.GetData(customerNo))
            {
                if (data.Count > 0)
                {
                    var row = data[0];
                    string lastName = row.LNAME.IsNullOrEmpty() ? "" : row.LNAME;
                    string firstName = row.FNAME.IsNullOrEmpty() ? "" : row.FNAME;
                    return lastName + ", " + firstName;
                }
            }
            return "Student";
        }

        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars lists with '_' and then trims
        /// the ends. Example: "A/B " becomes "A_B". Null or empty input gives "Email".
        /// </summary>
        private static string SanitizeFilenameForEmail(string input)
        {
            if (string.IsNullOrEmpty(input)) return "Email";
            var invalidChars = System.IO.Path.GetInvalidFileNameChars();
            var sb = new StringBuilder();
            foreach (char c in input)
            {
                if (Array.IndexOf(invalidChars, c) < 0)
                    sb.Append(c);
                else
                    sb.Append('_');
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Maps a customer number to a student number. A database NULL gives 0, and callers pass
        /// that 0 on as the student number.
        /// </summary>
        private int GetStudentNoFromCustomerNo(int customerNo)
        {
            using (var queriesAdapter = new QueriesTableAdapter().NoTimeout())
            {
                object result = queriesAdapter.P_GET_STUD_NO_BY_CUSTOMER_NO(customerNo);
                return result is DBNull ? 0 : (int)result;
            }
        }

        /// <summary>
        /// Maps the referring customer number to an agent number. A database NULL gives null, which
        /// the merges treat as having no agent.
        /// </summary>
        private int? GetAgentNoFromCustomerNo(int customerNo)
        {
            using (var queriesAdapter = new QueriesTableAdapter().NoTimeout())
            {
                object result = queriesAdapter.P_GET_AGENT_NO_BY_CUSTOMER_NO(customerNo);
                return result is DBNull ? (int?)null : (int)result;
            }
        }

        /// <summary>
        /// Saves a merged document into the student's documents using the window's loaded offer and
        /// the name shown in textSName. The temp file starts with a new GUID, so repeated saves
        /// never collide. Errors are logged rather than thrown, and the temp file is removed
        /// whether or not the save worked.
        /// </summary>
        private void AutoSaveDocument(WordDocument document, SystemConfiguration.TEMPLATESRow template)
        {
            string tempPath = null;
            try
            {
                string studentNumber = !offerDetail.OFFER[0].IsCUSTOMER_NONull()
                    ? GetStudentNumber(offerDetail.OFFER[0].CUSTOMER_NO) : "";
                string studentNameForSubject = textSName.Text ?? "";

                string safeFileName = SanitizeFilenameForEmail(
                    studentNumber + " - " + studentNameForSubject + " - " + template.TEMPLATE_NAME);
                if (safeFileName.Length > 150)
                    safeFileName = safeFileName.Substring(0, 150);

                // AutoSaveFormat 1 selects Word; null or any other value selects PDF, the same
                // rule the email auto-save uses.
                bool saveAsWord = !template.IsAutoSaveFormatNull() && template.AutoSaveFormat == 1;
                string extension = saveAsWord ? ".docx" : ".pdf";
                tempPath = System.IO.Path.Combine(
                    System.IO.Path.GetTempPath(),
                    Guid.NewGuid().ToString() + "_" + safeFileName + extension);

                if (saveAsWord)
                    document.SaveAsWord(tempPath);
                else
                    document.SaveAsPdf(tempPath);

                SaveToStudentDocuments(tempPath);
            }
            catch (Exception ex)
            {
                ErrorLog.DumpException(ex, "Auto-save document failed");
            }
            finally
            {
                if (tempPath != null && System.IO.File.Exists(tempPath))
                {
                    try { System.IO.File.Delete(tempPath); } catch { }
                }
            }
        }

        /// <summary>
        /// Creates a document from the template and fills it from the offer loaded in this window.
        /// If the document cannot be created, the problem is recorded on mergeHelper and null is
        /// returned. Otherwise the merge runs through mergeHelper.TryMerge under itemDescription
        /// and the open document is returned, so the caller is responsible for closing it.
        /// </summary>
        private WordDocument ExportToWord(
            SystemConfiguration.TEMPLATESRow tEMPLATESRow,
            WordMergeHelper mergeHelper, string itemDescription)
        {
            Trace("ExportToWord: Getting template: " + tEMPLATESRow.TEMPLATE_NAME);
            using (TemplateFile templateFile = Globals.TemplateProvider.GetTemplate(tEMPLATESRow))
            {
                Trace("ExportToWord: Template loaded: " + (templateFile != null ? "YES" : "NULL"));

                WordDocument document = null;
                try
                {
                    Trace("ExportToWord: Calling CreateWordDocument()...");
                    document = templateFile.CreateWordDocument();
                    Trace("ExportToWord: CreateWordDocument() succeeded");
                }
                catch (Exception ex)
                {
                    Trace("ExportToWord: CreateWordDocument() FAILED: " + ex.GetType().Name + ": " + ex.Message);
                    Trace("ExportToWord: Stack trace: " + ex.StackTrace);
                    mergeHelper.RecordIssue(itemDescription, "Template's gone AWOL! Check it exists and isn't corrupted 📂", ex);
                    return null;
                }

                if (document != null)
                {
                    mergeHelper.TryMerge(() =>
                    {
                        Globals.SetStatus("Exporting Data...");
                        document.DoRepeatSectionMerge("CourseData", MakeCourseBookmarks());
                        document.DoRepeatSectionMerge("AccommodationData", MakeHomestayBookmarks());
                        document.DoRepeatSectionMerge("AirportData", MakeAirportBookmarks());

                        // Unlike the email path, the bookmarks here also get the counselor's
                        // fields and the family members' fields. A failure in either extra step is
                        // ignored so the main merge still runs.
                        var bookmarks = MakeBookmarks();

                        try
                        {
                            var offer = offerDetail.OFFER[0];
                            if (offer.IsAGENT_EMPS_NONull() == false)
                            {
                                var agentEmp = MergeDataHelper.GetAgentEmployeeByOfferAgentEmp(offer.AGENT_EMPS_NO);
                                if (agentEmp != null)
                                    bookmarks.AddAgentEmployeeBookmarks(agentEmp);
                            }
                        }
                        catch { }

                        try
                        {
                            if (bookmarks.LastFamilyNo.HasValue)
                                bookmarks.AddFamilyMemberBookmarksByFamilyNo(bookmarks.LastFamilyNo.Value);
                        }
                        catch { }

                        document.DoBookmarkMerge(bookmarks);
                        document.DoTableBookmarkMerge(MakeTableBookmarks());

                        // Photos are merged only when MakePhotoBookmarks found a family; null
                        // means there are none.
                        var photoBookmarks = MakePhotoBookmarks(bookmarks);
                        if (photoBookmarks != null)
                            document.DoPhotoBookmarkMerge(photoBookmarks);

                        document.DoDynamicTableBookmarkMerge(new[]
                        {
                        DynamicTableBookmarks.OfferBookmarks(_offerNo.Value)
                    });
                    }, itemDescription);
                }
                return document;
            }
        }

        /// <summary>
        /// Builds the offer bookmarks from the window's loaded offer, keyed by customer number
        /// rather than student number. Throws if the offer has not been saved, because it has no
        /// offer number yet.
        /// </summary>
        private Bookmarks MakeBookmarks()
        {
            if (_offerNo == null)
                throw new InvalidOperationException("Offer not saved");

            var offerNo = _offerNo.Value;
            int customerNo = offerDetail.OFFER[0].CUSTOMER_NO;

            int? agentNo = null;
            if (!offerDetail.OFFER[0].IsREF_CUSTOMER_NONull())
                agentNo = offerDetail.OFFER[0].REF_CUSTOMER_NO;

            return Bookmarks.OfferBookmarksByCustomerNo(offerNo, customerNo, agentNo);
        }

        /// <summary>
        /// The course, homestay and airport builders each require a saved offer and copy the rows
        /// into a list for the repeat-section merge.
        /// </summary>
        private IList<Bookmarks> MakeCourseBookmarks()
        {
            if (_offerNo == null)
                throw new InvalidOperationException("Offer not saved");

            return Bookmarks.OfferCourseBookmarks(_offerNo.Value).ToList();
        }

        private IList<Bookmarks> MakeHomestayBookmarks()
        {
            if (_offerNo == null)
                throw new InvalidOperationException("Offer not saved");

            return Bookmarks.OfferHomestayBookmarks(_offerNo.Value).ToList();
        }

        private IList<Bookmarks> MakeAirportBookmarks()
        {
            if (_offerNo == null)
                throw new InvalidOperationException("Offer not saved");

            return Bookmarks.OfferAirportBookmarks(_offerNo.Value).ToList();
        }

        /// <summary>
        /// Builds the table bookmarks from the same offer, customer and optional agent numbers that
        /// MakeBookmarks uses.
        /// </summary>
        private TableBookmarks MakeTableBookmarks()
        {
            if (_offerNo == null)
                throw new InvalidOperationException("Offer not saved");

            var offerNo = _offerNo.Value;
            int customerNo = offerDetail.OFFER[0].CUSTOMER_NO;

            int? agentNo = null;
            if (!offerDetail.OFFER[0].IsREF_CUSTOMER_NONull())
                agentNo = offerDetail.OFFER[0].REF_CUSTOMER_NO;

            return TableBookmarks.OfferTableBookmarksByCustomerNo(offerNo, customerNo, agentNo);
        }

        /// <summary>
        /// Returns family photo bookmarks for the last family found during the bookmark merge, or
        /// null when there is none.
        /// </summary>
        private PhotoBookmarks MakePhotoBookmarks(Bookmarks bookmarks)
        {
            if (bookmarks.LastFamilyNo != null)
                return PhotoBookmarks.FamilyPhotoBookmarks(bookmarks.LastFamilyNo.Value);
            else
                return null;
        }

        /// <summary>
        /// Places the new item after the others in its group: DisplayOrder is one more than the
        /// highest non-deleted order in the same GROUP_NO. Example: orders 0, 1 and 4 give 5; an
        /// empty group gives 0. After the row is added, the grid, installments editor and notes are
        /// refreshed.
        /// </summary>
        private void AddNewOfferItem(SelnoVel.Stars.DataSets.OfferDetail.OFFER_ITEMRow newOfferItem)
        {
            newOfferItem.DisplayOrder = (
                from x in offerDetail.OFFER_ITEM
                where x.RowState != System.Data.DataRowState.Deleted && x.GROUP_NO == newOfferItem.GROUP_NO
                select x.DisplayOrder + 1).DefaultIfEmpty(0).Max();

            offerDetail.OFFER_ITEM.AddOFFER_ITEMRow(newOfferItem);
            newOfferItem.EndEdit();
            oFFERITEMBindingSource.ResetBindings(false);

            // Default installments are created only in the advanced editor mode, before the
            // editor's enabled state is recomputed.
            if (_installmentEditorType == OfferDetailsWindow.InstallmentEditorTypes.Advanced)
                CreateDefaultInstallments(newOfferItem);

            EnableOrDisableInstallmentsEditor();
            PopulateNotesTextBox();
        }

        /// <summary>
        /// Lists every non-deleted item's notes, one per line, and skips empty ones. Deleted rows
        /// are left out because their fields can no longer be read.
        /// </summary>
        private void PopulateNotesTextBox()
        {
            textOfferNotes.Text = string.Join(
                Environment.NewLine,
                from x in offerDetail.OFFER_ITEM
                where x.RowState != DataRowState.Deleted
                select x.NOTES into x
                where !string.IsNullOrEmpty(x)
                select x);
        }

        /// <summary>
        /// Reads INVOICE_DUE_DAYS from APP_CONFIG into extra_due. If the value is missing, not a
        /// number or cannot be read, the exception is swallowed and extra_due keeps its current
        /// value.
        /// </summary>
        private void LoadExtraConfig()
        {

            try
            {
                using (var db = new SelnoVel.Stars.StarsDB(true))
                {
                    using (var cmd = db.NewCommand("SELECT CONFIG_VALUE FROM dbo.APP_CONFIG WHERE CONFIG_NAME = 'INVOICE_DUE_DAYS'"))
                    {
                        extra_due = int.Parse((string) cmd.ExecuteScalar());
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
