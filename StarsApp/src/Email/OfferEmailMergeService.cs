/*
 * Sends one offer email per student row in a batch and reports the outcome in an EmailMergeResult.
 * For each row ExecuteIndividualMergeAsync raises ProgressChanged and resolves the recipient
 * through GetRecipientEmail. It then merges the optional body template into HTML and each
 * attachment template into temporary PDF and/or Word files, sends through the injected
 * IEmailProvider and saves a copy to the student's documents. A failing student is recorded and
 * the loop moves on, and its temp files are deleted whether the row is sent, fails or is
 * cancelled. The cancellation token is polled before each row, after each attachment template and
 * before sending.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static SelnoVel.Stars.DataSets.OfferSimple;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using SelnoVel.Stars.Documents;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Email
{
    /// <summary>
    /// Service for batch offer email merge - handles per-student processing,
    /// document generation, and email sending. Supports cancellation.
    /// </summary>
    public class OfferEmailMergeService
    {
        /// <summary>
        /// Injected sender, used only for the SendAsync call near the end of each row; template
        /// rendering and document saving go through Globals.TemplateProvider and EmailDocumentSaver
        /// instead.
        /// </summary>
        private readonly IEmailProvider _emailProvider;

        /// <summary>
        /// Event raised to report progress during merge operation
        /// </summary>
        public event EventHandler<EmailMergeProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Creates a new OfferEmailMergeService
        /// </summary>
        /// <param name="emailProvider">The email provider to use for sending emails</param>
        /// <exception cref="ArgumentNullException">Thrown when emailProvider is null</exception>
        public OfferEmailMergeService(IEmailProvider emailProvider)
        {
            // Throwing here makes a missing provider surface at construction instead of after a
            // batch has already rendered its first documents.
            _emailProvider = emailProvider ?? throw new ArgumentNullException(nameof(emailProvider));
        }

        /// <summary>
        /// Executes the individual merge operation - one email per student
        /// </summary>
        /// <param name="rows">List of OFFER_SIMPLE rows to process</param>
        /// <param name="options">Email merge options</param>
        /// <param name="cancellationToken">Token to monitor for cancellation requests</param>
        /// <returns>Email merge result with success/failure counts</returns>
        public async Task<EmailMergeResult> ExecuteIndividualMergeAsync(
            IList<OFFER_SIMPLERow> rows,
            EmailMergeOptions options,
            CancellationToken cancellationToken)
        {
            // TotalCount is fixed from the input up front, so it includes rows later skipped by
            // cancellation; the other counts are filled in as the loop runs.
            var result = new EmailMergeResult
            {
                TotalCount = rows.Count
            };

            // Counts rows the loop has started, including the one in progress; the NotSentCount
            // formulas below depend on whether each cancellation check runs before or after this
            // is incremented.
            int processed = 0;

            // Rows are handled one after another; a problem with one student is recorded and the
            // loop moves to the next rather than aborting the batch.
            foreach (OFFER_SIMPLERow row in rows)
            {
                // Check for cancellation
                if (cancellationToken.IsCancellationRequested)
                {
                    result.WasCancelled = true;
                    // This check runs before processed is incremented, so the current row is
                    // counted as unsent: with 10 rows and a cancel seen before the fourth,
                    // processed is 3 and NotSentCount is 7.
                    result.NotSentCount = rows.Count - processed;
                    break;
                }

                // Incremented before any work, so progress is 1-based: the first row reports
                // Current 1 of Total.
                processed++;

                // Raise progress event
                OnProgressChanged(new EmailMergeProgressEventArgs
                {
                    Current = processed,
                    Total = rows.Count,
                    CurrentStudentName = Util.FormatName(row.FNAME, null, row.LNAME)
                });

                // Yield to allow UI to update (allows cancel button to be processed)
                await Task.Yield();

                // Get recipient email with status
                var emailResult = GetRecipientEmail(row, options.Target);
                // Recipient failures are the ones passed to LogEmailFailure; the row is skipped
                // before any template is rendered, so no temp files exist yet to clean up.
                if (!emailResult.Success)
                {
                    result.FailedCount++;
                    var failure = new EmailMergeFailure
                    {
                        StudentName = Util.FormatName(row.FNAME, null, row.LNAME),
                        Email = emailResult.Address,
                        Reason = emailResult.ErrorReason
                    };
                    result.Failures.Add(failure);

                    // Log failure to ErrorLog for review
                    LogEmailFailure(failure, options.Target.ToString());
                    continue;
                }

                // Variables for email composition
                string subject = "";
                // htmlBody starts empty and stays so unless the body template renders; the check
                // after the attachment loop relies on that.
                string htmlBody = "";
                var attachmentPaths = new List<string>();

                // Capture student info for the subject and file names
                string studentNumber = row.IsSTUD_NO_TEXTNull() ? row.STUD_NO.ToString() : row.STUD_NO_TEXT;
                string studentName = Util.FormatName(row.FNAME, null, row.LNAME);

                TEMPLATESRow bodyTemplate = options.BodyTemplate;
                // A null attachment list is treated as empty so the checks and loop below need no
                // null handling.
                List<TEMPLATESRow> attachmentTemplates = options.AttachmentTemplates ?? new List<TEMPLATESRow>();

                // With no body and no attachments there is nothing to send; this failure goes into
                // the result but, unlike a recipient failure, is not passed to LogEmailFailure.
                if (bodyTemplate == null && attachmentTemplates.Count == 0)
                {
                    result.FailedCount++;
                    result.Failures.Add(new EmailMergeFailure
                    {
                        StudentName = studentName,
                        Email = emailResult.Address,
                        Reason = "No template selected"
                    });
                    continue;
                }

                // Set subject with student number and template name
                TEMPLATESRow primaryTemplate = bodyTemplate ?? attachmentTemplates.FirstOrDefault();
                // Cannot be null here, because the check above guarantees either a body template
                // or at least one attachment template.
                string templateNames = primaryTemplate.TEMPLATE_NAME;
                // Examples: body 'Offer' with two attachments gives 'Offer (+2 attachments)'; no
                // body and three attachments starting with 'Letter' gives 'Letter (+2 more)',
                // since the first attachment already supplies the name; a body alone or one
                // attachment alone gives just that template's name.
                if (attachmentTemplates.Count > 0 && bodyTemplate != null)
                    templateNames = $"{primaryTemplate.TEMPLATE_NAME} (+{attachmentTemplates.Count} attachment{(attachmentTemplates.Count == 1 ? "" : "s")})";
                else if (attachmentTemplates.Count > 1)
                    templateNames = $"{primaryTemplate.TEMPLATE_NAME} (+{attachmentTemplates.Count - 1} more)";
                // The subject is '<student number> - <student name> - <template names>'; the same
                // number and name prefix is reused for attachment file names.
                subject = $"{studentNumber} - {studentName} - {templateNames}";

                // Set when template processing yields nothing or throws, so the send step is
                // skipped and any temp files are removed.
                bool processingFailed = false;

                try
                {
                    // Render the body template as the email's HTML content
                    if (bodyTemplate != null)
                    {
                        // document and documentClosed live outside the using block so the catch
                        // can close a document opened before a failure, without closing it a
                        // second time after a successful Close.
                        WordDocument document = null;
                        bool documentClosed = false;
                        try
                        {
                            // The template object is disposed when this block ends, after the
                            // document has been closed on the success path.
                            using (var template = Globals.TemplateProvider.GetTemplate(bodyTemplate))
                            {
                                document = template.CreateWordDocument();
                                // Course, accommodation and airport repeat sections are expanded
                                // before the bookmark merges; the attachment loop below runs the
                                // same sequence, which keeps body and attachment rendering alike.
                                document.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(row.OFFER_NO).ToList());
                                document.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(row.OFFER_NO).ToList());
                                document.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(row.OFFER_NO).ToList());

                                // A null AGENT_NO is passed on as a null agent number without
                                // reading the column, since reading a null column of a typed
                                // DataSet row throws.
                                Bookmarks bookmarks = Bookmarks.OfferBookmarks(row.OFFER_NO, row.STUD_NO, row.IsAGENT_NONull() ? (int?)null : row.AGENT_NO);

                                // Add counsellor/agent employee bookmarks for email signature personalization
                                try
                                {
                                    // Employee and family bookmarks are added before
                                    // DoBookmarkMerge runs on the document, so the merge fills
                                    // them too.
                                    var agentEmployee = MergeDataHelper.GetAgentEmployeeByOfferNo(row.OFFER_NO);
                                    if (agentEmployee != null)
                                        bookmarks.AddAgentEmployeeBookmarks(agentEmployee);
                                }
                                catch
                                {
                                    // Non-critical - continue without agent employee data
                                }

                                // Add family member bookmarks (default to last family)
                                try
                                {
                                    // LastFamilyNo comes from the offer bookmarks just built; with
                                    // no value, both the family member bookmarks and, further
                                    // down, the family photos are skipped.
                                    if (bookmarks.LastFamilyNo.HasValue)
                                        bookmarks.AddFamilyMemberBookmarksByFamilyNo(bookmarks.LastFamilyNo.Value);
                                }
                                catch
                                {
                                    // Non-critical - continue without family member data
                                }

                                // Apply bookmark merge
                                document.DoBookmarkMerge(bookmarks);

                                // Table, photo and dynamic table merges follow the plain bookmark
                                // merge.
                                document.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(row.OFFER_NO, row.STUD_NO, row.IsAGENT_NONull() ? (int?)null : row.AGENT_NO));

                                // Only merge family photos if there is a family
                                if (bookmarks.LastFamilyNo.HasValue)
                                    document.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(bookmarks.LastFamilyNo.Value));

                                document.DoDynamicTableBookmarkMerge(new[] { DynamicTableBookmarks.OfferBookmarks(row.OFFER_NO) });

                                // Extract subject line before email body rendering so it doesn't
                                // appear as a visible heading paragraph in the email body
                                document.ExtractAndRemoveSubjectLine();

                                // If any step above throws, htmlBody stays empty; the email can
                                // still go out with attachments only, and the row fails only if no
                                // attachment file was produced either.
                                htmlBody = document.GetHtmlContent();

                                // Close the document
                                document.Close();
                                documentClosed = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            if (document != null && !documentClosed)
                            {
                                try { document.Close(); } catch { }
                            }
                            // A body failure is logged but not added to result.Failures; the
                            // student counts as failed only through the check after the attachment
                            // loop.
                            ErrorLog.WriteError($"Body template '{bodyTemplate.TEMPLATE_NAME}' failed for {studentName}: {ex.Message}", "Email Merge");
                        }
                        document = null;
                    }

                    // Process each attachment template
                    foreach (TEMPLATESRow templateRow in attachmentTemplates)
                    {
                        // Each attachment template gets its own document, closed within the
                        // iteration, with the same close-once handling as the body document.
                        WordDocument document = null;
                        bool documentClosed = false;
                        try
                        {
                            using (var template = Globals.TemplateProvider.GetTemplate(templateRow))
                            {
                                document = template.CreateWordDocument();
                                document.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(row.OFFER_NO).ToList());
                                document.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(row.OFFER_NO).ToList());
                                document.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(row.OFFER_NO).ToList());

                                Bookmarks bookmarks = Bookmarks.OfferBookmarks(row.OFFER_NO, row.STUD_NO, row.IsAGENT_NONull() ? (int?)null : row.AGENT_NO);

                                // Add counsellor/agent employee bookmarks
                                try
                                {
                                    var agentEmployee = MergeDataHelper.GetAgentEmployeeByOfferNo(row.OFFER_NO);
                                    if (agentEmployee != null)
                                        bookmarks.AddAgentEmployeeBookmarks(agentEmployee);
                                }
                                catch
                                {
                                    // Non-critical - continue without agent employee data
                                }

                                // Add family member bookmarks (default to last family)
                                try
                                {
                                    if (bookmarks.LastFamilyNo.HasValue)
                                        bookmarks.AddFamilyMemberBookmarksByFamilyNo(bookmarks.LastFamilyNo.Value);
                                }
                                catch
                                {
                                    // Non-critical - continue without family member data
                                }

                                // Apply bookmark merge
                                document.DoBookmarkMerge(bookmarks);

                                document.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(row.OFFER_NO, row.STUD_NO, row.IsAGENT_NONull() ? (int?)null : row.AGENT_NO));

                                // Only merge family photos if there is a family
                                if (bookmarks.LastFamilyNo.HasValue)
                                    document.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(bookmarks.LastFamilyNo.Value));

                                document.DoDynamicTableBookmarkMerge(new[] { DynamicTableBookmarks.OfferBookmarks(row.OFFER_NO) });

                                // The subject line is removed before any saving, so the PDF and
                                // Word copies are produced from the document without it.
                                document.ExtractAndRemoveSubjectLine();

                                // Invalid file name characters become underscores, for example a
                                // template named 'Visa/Offer' appears as 'Visa_Offer' in the file
                                // name.
                                string safeTemplateName = SanitizeFilename($"{studentNumber} - {studentName} - {templateRow.TEMPLATE_NAME}");
                                // The cut to 150 characters is made before the extension and temp
                                // directory are added.
                                if (safeTemplateName.Length > 150)
                                    safeTemplateName = safeTemplateName.Substring(0, 150);

                                // Save attachment copies in the requested format(s)
                                if (options.AttachmentFormat == EmailAttachmentFormat.Pdf || options.AttachmentFormat == EmailAttachmentFormat.Both)
                                {
                                    try
                                    {
                                        // A failed save leaves the path out of attachmentPaths, so
                                        // only formats that were actually written are attached and
                                        // later deleted by CleanupAttachments.
                                        string pdfPath = Path.Combine(Path.GetTempPath(), $"{safeTemplateName}.pdf");
                                        document.SaveAsPdf(pdfPath);
                                        attachmentPaths.Add(pdfPath);
                                    }
                                    catch
                                    {
                                        // Skip this format if it can't be generated
                                    }
                                }

                                if (options.AttachmentFormat == EmailAttachmentFormat.Word || options.AttachmentFormat == EmailAttachmentFormat.Both)
                                {
                                    try
                                    {
                                        string wordPath = Path.Combine(Path.GetTempPath(), $"{safeTemplateName}.docx");
                                        document.SaveAsWord(wordPath);
                                        attachmentPaths.Add(wordPath);
                                    }
                                    catch
                                    {
                                        // Skip this format if it can't be generated
                                    }
                                }

                                // Save to Documents only if template has auto-save enabled
                                if (templateRow.AutoSaveToDocuments)
                                {
                                    // Only an AutoSaveFormat of 1 selects Word; a null or any
                                    // other value falls back to PDF.
                                    bool saveAsWord = !templateRow.IsAutoSaveFormatNull() && templateRow.AutoSaveFormat == 1; // 1 = Word
                                    string safeTemplateNameForSave = SanitizeFilename($"{studentNumber} - {studentName} - {templateRow.TEMPLATE_NAME}");
                                    if (safeTemplateNameForSave.Length > 150)
                                        safeTemplateNameForSave = safeTemplateNameForSave.Substring(0, 150);

                                    // Stays null until a path is chosen, so the finally block
                                    // deletes a file only when a save was attempted.
                                    string tempDocPath = null;

                                    try
                                    {
                                        // The 'autosave_' prefix keeps this temp file apart from
                                        // the attachment copy with the same base name, so deleting
                                        // it in the finally does not remove a file still to be
                                        // attached.
                                        if (saveAsWord)
                                        {
                                            // Generate Word document for Documents tab
                                            tempDocPath = Path.Combine(Path.GetTempPath(), $"autosave_{safeTemplateNameForSave}.docx");
                                            document.SaveAsWord(tempDocPath);
                                        }
                                        else
                                        {
                                            // Generate PDF document for Documents tab (default)
                                            tempDocPath = Path.Combine(Path.GetTempPath(), $"autosave_{safeTemplateNameForSave}.pdf");
                                            document.SaveAsPdf(tempDocPath);
                                        }

                                        // Upload to Documents tab
                                        string extension = saveAsWord ? ".docx" : ".pdf";
                                        // The document is stored under the name without the
                                        // 'autosave_' prefix; any failure here is swallowed and
                                        // the email still goes out.
                                        EmailDocumentSaver.SaveFileToStudentDocuments(row.STUD_NO, tempDocPath, $"{safeTemplateNameForSave}{extension}");
                                    }
                                    catch
                                    {
                                        // Auto-save is non-critical - continue with email sending
                                    }
                                    finally
                                    {
                                        // Clean up temp file
                                        if (tempDocPath != null)
                                        {
                                            try { File.Delete(tempDocPath); } catch { }
                                        }
                                    }
                                }

                                // Close the document
                                document.Close();
                                documentClosed = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Log the error and continue with other templates
                            if (document != null && !documentClosed)
                            {
                                try { document.Close(); } catch { }
                            }
                            // Per-template failures are logged and skipped; the remaining
                            // templates for the same student still run.
                            ErrorLog.WriteError($"Template '{templateRow.TEMPLATE_NAME}' failed for {studentName}: {ex.Message}", "Email Merge");
                        }

                        // Check for cancellation after each attachment template
                        if (cancellationToken.IsCancellationRequested)
                        {
                            // Cancelling mid-row discards the files already made for this student
                            // and returns at once, so the student is not sent.
                            CleanupAttachments(attachmentPaths);
                            result.WasCancelled = true;
                            // processed already includes this row, so +1 counts it as unsent: with
                            // 10 rows, cancelling during the fourth gives 10 - 4 + 1 = 7.
                            result.NotSentCount = rows.Count - processed + 1;
                            return result;
                        }
                        document = null;
                    }

                    // Nothing to send if every template failed
                    if (string.IsNullOrEmpty(htmlBody) && attachmentPaths.Count == 0)
                    {
                        // An empty rendered body with no attachment files counts as a failure even
                        // when no template threw, because there would be nothing to send.
                        processingFailed = true;
                        result.FailedCount++;
                        result.Failures.Add(new EmailMergeFailure
                        {
                            StudentName = studentName,
                            Email = emailResult.Address,
                            Reason = "All templates failed to process"
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Catch template merge errors
                    processingFailed = true;
                    // Handles exceptions that escape the per-template handlers, turning them into
                    // a readable reason through GetFriendlyErrorMessage.
                    result.FailedCount++;
                    result.Failures.Add(new EmailMergeFailure
                    {
                        StudentName = studentName,
                        Email = emailResult.Address,
                        Reason = GetFriendlyErrorMessage(ex)
                    });
                }

                if (processingFailed)
                {
                    // Deletes any files already written for this student before moving to the next
                    // row.
                    CleanupAttachments(attachmentPaths);
                    continue;
                }

                // Check for cancellation before sending email
                if (cancellationToken.IsCancellationRequested)
                {
                    CleanupAttachments(attachmentPaths);
                    result.WasCancelled = true;
                    // Same count as the mid-row cancel: this row was started but not sent, so it
                    // is included.
                    result.NotSentCount = rows.Count - processed + 1;
                    return result;
                }

                // The recipient is the single address validated by GetRecipientEmail, and the
                // attachments are only the temp files that were actually written.
                var message = new EmailMessage
                {
                    To = new List<MailAddress> { emailResult.MailAddress },
                    Subject = subject,
                    HtmlBody = htmlBody,
                    Attachments = attachmentPaths
                };

                try
                {
                    // Send the email
                    EmailSendResult sendResult = await _emailProvider.SendAsync(message);
                    // A reported failure is recorded with the provider's own error text; thrown
                    // exceptions go to the catch below instead.
                    if (sendResult.Success)
                    {
                        // Success!
                        result.SuccessCount++;

                        // Save copy to student's Documents\Email folder
                        try
                        {
                            // This runs before the finally block, so the temp attachment files
                            // still exist while the copy is saved with them.
                            EmailDocumentSaver.SaveEmailToStudent(row.STUD_NO, subject, htmlBody, emailResult.Address, attachmentPaths);
                        }
                        catch
                        {
                            // Don't fail the email send if Documents save fails
                        }
                    }
                    else
                    {
                        result.FailedCount++;
                        result.Failures.Add(new EmailMergeFailure
                        {
                            StudentName = studentName,
                            Email = emailResult.Address,
                            Reason = sendResult.ErrorMessage
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Thrown send errors get the 'Couldn't send: ' prefix and a mapped message,
                    // while a provider-reported failure above keeps the provider's text
                    // unprefixed.
                    result.FailedCount++;
                    result.Failures.Add(new EmailMergeFailure
                    {
                        StudentName = studentName,
                        Email = emailResult.Address,
                        Reason = "Couldn't send: " + GetFriendlySendErrorMessage(ex)
                    });
                }
                finally
                {
                    // Ensure attachment cleanup happens for both success and error cases
                    CleanupAttachments(attachmentPaths);
                }
            }

            // Reached after the last row or after the break on a cancellation seen at the top of
            // the loop; cancellations seen mid-row return earlier.
            return result;
        }

        /// <summary>
        /// Deletes temporary attachment files and clears the list
        /// </summary>
        private static void CleanupAttachments(List<string> paths)
        {
            // Each delete is attempted on its own and errors are ignored, so one locked file does
            // not stop the others from being removed.
            foreach (string path in paths)
            {
                try { File.Delete(path); } catch { }
            }
            // Clearing the list means a later call with the same list deletes nothing more.
            paths.Clear();
        }

        /// <summary>
        /// Determines the recipient address for the row based on the merge target
        /// </summary>
        private RecipientEmailResult GetRecipientEmail(OFFER_SIMPLERow row, EmailMergeTarget target)
        {
            // Each target fills an address and a display name; a blank address returns a failure
            // with a reason before the MailAddress check.
            string emailAddress = null;
            string displayName = null;

            switch (target)
            {
                case EmailMergeTarget.Student:
                    emailAddress = row.IsEMAILNull() ? null : row.EMAIL;
                    displayName = Util.FormatName(row.FNAME, null, row.LNAME);
                    if (string.IsNullOrWhiteSpace(emailAddress))
                        return RecipientEmailResult.Failed("Missing email", emailAddress);
                    break;

                case EmailMergeTarget.Agent:
                    // Prefer the agent's counselor, fall back to the agency address
                    if (!row.IsEMP_EMAILNull() && !string.IsNullOrWhiteSpace(row.EMP_EMAIL))
                    {
                        // The counselor address wins whenever it is non-blank, even if an agency
                        // address is also present.
                        emailAddress = row.EMP_EMAIL;
                        displayName = row.IsEMP_FullNameNull() ? "Counselor" : row.EMP_FullName;
                    }
                    else
                    {
                        emailAddress = row.IsAGENT_EMAILNull() ? null : row.AGENT_EMAIL;
                        displayName = row.IsAGENT_NAMENull() ? "Agent" : row.AGENT_NAME;
                    }
                    if (string.IsNullOrWhiteSpace(emailAddress))
                    {
                        // With no usable address, an AGENT_NO that is null or 1 is reported as
                        // 'Direct (no agent)' instead of 'Missing email'.
                        if (row.IsAGENT_NONull() || row.AGENT_NO == 1)
                            return RecipientEmailResult.Failed("Direct (no agent)", emailAddress);
                        return RecipientEmailResult.Failed("Missing email", emailAddress);
                    }
                    break;

                case EmailMergeTarget.Counselor:
                    emailAddress = row.IsEMP_EMAILNull() ? null : row.EMP_EMAIL;
                    displayName = row.IsEMP_FullNameNull() ? "Counselor" : row.EMP_FullName;
                    if (string.IsNullOrWhiteSpace(emailAddress))
                    {
                        // A null EMP_FullName was already turned into 'Counselor', so a missing or
                        // blank name reads as no counselor assigned, while a named counselor
                        // without an address is 'Missing email'.
                        if (string.IsNullOrWhiteSpace(displayName) || displayName == "Counselor")
                            return RecipientEmailResult.Failed("No counselor assigned", emailAddress);
                        return RecipientEmailResult.Failed("Missing email", emailAddress);
                    }
                    break;
            }

            try
            {
                // The MailAddress constructor checks the syntax; a malformed address such as one
                // without '@' becomes 'Invalid email format', keeping the raw text for the failure
                // record.
                var mailAddress = new MailAddress(emailAddress, displayName);
                return RecipientEmailResult.Succeeded(mailAddress);
            }
            catch (FormatException)
            {
                return RecipientEmailResult.Failed("Invalid email format", emailAddress);
            }
        }

        /// <summary>
        /// Raises the ProgressChanged event
        /// </summary>
        protected virtual void OnProgressChanged(EmailMergeProgressEventArgs e)
        {
            // The null-conditional call lets the merge run with no subscribers; handlers run
            // synchronously on whichever thread is running the loop at that moment.
            ProgressChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Writes a recipient failure to the ErrorLog for review
        /// </summary>
        private void LogEmailFailure(EmailMergeFailure failure, string target)
        {
            try
            {
                // An empty address is written as '(empty)' so the entry still shows all four
                // labelled lines.
                string message = "Offer email merge failed for " + failure.StudentName +
                    "\nEmail: " + (string.IsNullOrEmpty(failure.Email) ? "(empty)" : failure.Email) +
                    "\nReason: " + failure.Reason +
                    "\nTarget: " + target;
                ErrorLog.WriteError(message, "Email Merge - Bad Email");
            }
            catch
            {
                // Logging must never interrupt the merge
            }
        }

        /// <summary>
        /// Replaces characters that are not valid in file names
        /// </summary>
        private static string SanitizeFilename(string input)
        {
            // Null or empty input yields 'Email' instead of an empty file name.
            if (string.IsNullOrEmpty(input))
                return "Email";

            char[] invalidChars = Path.GetInvalidFileNameChars();
            var builder = new StringBuilder();
            foreach (char ch in input)
            {
                // Invalid characters are replaced rather than dropped, so the name keeps its
                // length ahead of the caller's 150-character cut.
                if (Array.IndexOf(invalidChars, ch) < 0)
                    builder.Append(ch);
                else
                    builder.Append('_');
            }
            // Leading and trailing whitespace is trimmed only after the replacement.
            return builder.ToString().Trim();
        }

        /// <summary>
        /// Converts template processing exceptions to user-friendly messages
        /// </summary>
        private static string GetFriendlyErrorMessage(Exception ex)
        {
            // Checks run in order and the first match wins; COMException derives from
            // ExternalException and is tested first, so COM errors go to ErrorMessageHelper
            // whatever their text.
            if (ex is System.Data.StrongTypingException strongEx)
            {
                string tableName, missingField;
                Util.ParseStrongTypingException(strongEx, out tableName, out missingField);
                // When neither the table nor the field can be parsed from the exception, a generic
                // blank-field message is used.
                if (tableName == null && missingField == null)
                    return "A required field is blank in the record";
                return "The " + missingField + " field is blank but the template needs it";
            }
            if (ex is IndexOutOfRangeException)
                return "Record not found in database";
            if (ex is System.Data.SqlClient.SqlException)
                return "Couldn't reach the database - check your connection";
            if (ex is System.Runtime.InteropServices.COMException comEx)
                return ErrorMessageHelper.GetUXErrorMessage(comEx);
            if (ex is OutOfMemoryException)
                return "Not enough memory to process this item";
            if (ex is IOException)
                return "Problem reading or writing files";
            if (ex is System.Runtime.InteropServices.ExternalException extEx && extEx.Message.Contains("GDI+"))
                return "Problem with an image - it may be corrupted";
            // Any other exception falls back to its own message prefixed with 'Template error: '.
            return "Template error: " + ex.Message;
        }

        /// <summary>
        /// Converts email sending exceptions to user-friendly messages
        /// </summary>
        private static string GetFriendlySendErrorMessage(Exception ex)
        {
            // Only three exception types get fixed messages; anything else returns its own
            // message, which the caller prefixes with 'Couldn't send: '.
            if (ex is SmtpException)
                return "Email server rejected the message";
            if (ex is IOException)
                return "Network problem - check your connection";
            if (ex is TimeoutException)
                return "Timed out waiting for email server";
            return ex.Message;
        }

        /// <summary>
        /// Result of resolving a recipient's email address
        /// </summary>
        private class RecipientEmailResult
        {
            /// <summary>
            /// The outer class builds these only through Succeeded and Failed; on failure
            /// MailAddress is null, and on success ErrorReason is null.
            /// </summary>
            public bool Success { get; private set; }

            public MailAddress MailAddress { get; private set; }

            public string Address { get; private set; }

            public string ErrorReason { get; private set; }

            public static RecipientEmailResult Succeeded(MailAddress mailAddress)
            {
                // Address holds the bare address without the display name, which is what failure
                // records and the saved email copy use.
                return new RecipientEmailResult
                {
                    Success = true,
                    MailAddress = mailAddress,
                    Address = mailAddress.Address
                };
            }

            public static RecipientEmailResult Failed(string reason, string address)
            {
                // A null address is stored as an empty string, so failure records and the
                // '(empty)' check in LogEmailFailure never see null.
                return new RecipientEmailResult
                {
                    Success = false,
                    ErrorReason = reason,
                    Address = address ?? ""
                };
            }
        }
    }
}
