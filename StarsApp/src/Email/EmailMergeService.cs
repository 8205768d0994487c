/*
 * Runs email merges over enrolment rows in two modes: a bulk mode that opens one draft with every
 * valid address in BCC, and an individual mode that merges Word templates per student and sends
 * one message each. Both modes resolve the recipient through GetRecipientEmail, which picks the
 * address by target and validates it. In individual mode each student goes through these steps in
 * order: report progress, resolve the address, merge the optional body template to HTML, merge
 * each attachment template to temporary PDF and/or Word files, send, then delete the temporary
 * files. Per-student problems are collected as failures rather than thrown, so one bad record does
 * not stop the run. Cancellation is checked before each student, after each attachment template
 * and just before sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Email
{
    /// <summary>
    /// Orchestrates the email merge process: fetches data, merges templates, composes HTML email, sends via provider.
    /// </summary>
    public class EmailMergeService
    {
        /// <summary>
        /// Provider used for both opening a draft (bulk) and sending (individual); the constructor
        /// rejects null, so it is always set.
        /// </summary>
        private readonly IEmailProvider _emailProvider;

        /// <summary>
        /// Raised once per student in the individual merge, before that student is processed, with
        /// Current counting from 1.
        /// </summary>
        public event EventHandler<EmailMergeProgressEventArgs> ProgressChanged;

        public EmailMergeService(IEmailProvider emailProvider)
        {
            _emailProvider = emailProvider ?? throw new ArgumentNullException(nameof(emailProvider));
        }

        /// <summary>
        /// Opens a BCC-only draft with all valid recipients. No template processing.
        /// </summary>
        public List<EmailMergeFailure> ExecuteBulkMerge(IList<DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow> rows, EmailMergeOptions options)
        {
            // Builds one draft whose BCC holds every distinct valid address; rows with unusable
            // addresses are returned as failures rather than stopping the run.
            var allRecipients = new List<System.Net.Mail.MailAddress>();
            var failures = new List<EmailMergeFailure>();

            foreach (var row in rows)
            {
                var emailResult = GetRecipientEmail(row, options.Target);

                if (emailResult.Success)
                {
                    if (!allRecipients.Any(r => r.Address.Equals(emailResult.Address, StringComparison.OrdinalIgnoreCase)))
                        allRecipients.Add(emailResult.MailAddress);
                }
                else
                {
                    failures.Add(new EmailMergeFailure
                    {
                        StudentName = Util.FormatName(row.FNAME, null, row.LNAME),
                        Email = emailResult.Address,
                        Reason = emailResult.ErrorReason,
                        EnrolNo = row.ENROL_NO
                    });
                }
            }

            // Throws only when every row failed; with an empty rows list both counts are zero, so
            // a draft with no recipients is still opened.
            if (allRecipients.Count == 0 && failures.Count > 0)
            {
                throw new InvalidOperationException("No valid email addresses found for any of the selected recipients.");
            }

            // The draft has an empty subject and body, and no template is merged in this mode.
            var message = new EmailMessage
            {
                Bcc = allRecipients,
                Subject = "",
                HtmlBody = ""
            };

            _emailProvider.OpenDraft(message);
            return failures;
        }

        /// <summary>
        /// Sends individual emails to each recipient with their own personalised template merge.
        /// </summary>
        public async System.Threading.Tasks.Task<EmailMergeResult> ExecuteIndividualMergeAsync(
            IList<DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow> rows,
            EmailMergeOptions options,
            System.Threading.CancellationToken cancellationToken)
        {
            // TotalCount is fixed up front from rows.Count; Success, Failed and NotSent counts are
            // added as students are handled.
            var result = new EmailMergeResult { TotalCount = rows.Count };
            int processed = 0;

            foreach (var row in rows)
            {
                // Check for cancellation before processing each student
                if (cancellationToken.IsCancellationRequested)
                {
                    result.WasCancelled = true;
                    // At this point processed counts only finished students, so with 10 rows and 3
                    // handled NotSentCount is 10 - 3 = 7.
                    result.NotSentCount = rows.Count - processed;
                    break;
                }

                // Incremented before the progress event so the first student reports Current = 1
                // of Total.
                processed++;
                string studentName = Util.FormatName(row.FNAME, null, row.LNAME);
                OnProgressChanged(new EmailMergeProgressEventArgs
                {
                    Current = processed,
                    Total = rows.Count,
                    CurrentStudentName = studentName
                });

                // Yield to let UI update and check cancel button
                await System.Threading.Tasks.Task.Yield();

                // Address problems are the only failures passed to LogEmailFailure; template and
                // send failures are recorded in the result only.
                var emailResult = GetRecipientEmail(row, options.Target);

                if (!emailResult.Success)
                {
                    result.FailedCount++;
                    var failure = new EmailMergeFailure
                    {
                        StudentName = studentName,
                        Email = emailResult.Address,
                        Reason = emailResult.ErrorReason,
                        EnrolNo = row.ENROL_NO
                    };
                    result.Failures.Add(failure);
                    LogEmailFailure(failure, options.Target.ToString());
                    continue;
                }

                // Merge templates — wrapped in try-catch so one bad template doesn't skip the student
                string subject = "";
                string htmlBody = "";
                var attachmentPaths = new List<string>();

                // The text student number is preferred; only when it is null does the numeric
                // STUD_NO get used, and that value feeds both the subject and the attachment file
                // names.
                string studentNumber = row.IsSTUD_NO_TEXTNull() ? row.STUD_NO.ToString() : row.STUD_NO_TEXT;

                var bodyTemplate = options.BodyTemplate;
                // A null attachment list is treated as empty, so the check below only needs Count.
                var attachmentTemplates = options.AttachmentTemplates ?? new List<DataSets.SystemConfiguration.TEMPLATESRow>();

                // Without any template there is nothing to send, so the student is failed here;
                // this also guarantees primaryTemplate below is not null.
                if (bodyTemplate == null && attachmentTemplates.Count == 0)
                {
                    result.FailedCount++;
                    result.Failures.Add(new EmailMergeFailure
                    {
                        StudentName = studentName,
                        Email = emailResult.Address,
                        Reason = "No template selected",
                        EnrolNo = row.ENROL_NO
                    });
                    continue;
                }

                // Use body template for name, or first attachment template
                var primaryTemplate = bodyTemplate ?? attachmentTemplates.FirstOrDefault();
                // For example, body "Welcome" with 2 attachments gives "Welcome (+2 attachments)",
                // body with 1 gives "(+1 attachment)", and no body with attachments "Invoice",
                // "Letter", "Map" gives "Invoice (+2 more)".
                string templateNames = primaryTemplate.TEMPLATE_NAME;
                if (attachmentTemplates.Count > 0 && bodyTemplate != null)
                    templateNames += $" (+{attachmentTemplates.Count} attachment{(attachmentTemplates.Count == 1 ? "" : "s")})";
                else if (attachmentTemplates.Count > 1)
                    templateNames += $" (+{attachmentTemplates.Count - 1} more)";

                // Subject uses actual student data from the database, not the delimited string which
                // may be blank for some record types (text pairs may not be populated)
                subject = $"{studentNumber} - {studentName} - {templateNames}";

                // Set when the student must be skipped after merging; such a student has already
                // been counted as failed, so it is not counted again as not sent.
                bool processingFailed = false;
                try
                {
                    // First pass: process body template and extract HTML
                    if (bodyTemplate != null)
                    {
                        // Declared outside the using so the catch below can still close a document
                        // opened before the exception.
                        WordDocument document = null;
                        bool documentClosed = false;
                        try
                        {
                            using (var template = Globals.TemplateProvider.GetTemplate(bodyTemplate))
                            {
                                document = template.CreateWordDocument();
                                // The agent number is passed as null when the row has none;
                                // tour-group bookmarks are added only when the row has a tour
                                // group.
                                var bookmarks = Bookmarks.EnrolBookmarks(row.ENROL_NO, row.STUD_NO, row.IsAGENT_NONull() ? null : new int?(row.AGENT_NO), null);
                                var tableBookmarks = TableBookmarks.EnrolTableBookmarks(row.ENROL_NO, row.STUD_NO, row.IsAGENT_NONull() ? null : new int?(row.AGENT_NO));
                                if (!row.IsTOUR_GROUP_IDNull())
                                    bookmarks.AddTourGroupBookmarks(row.TOUR_GROUP_ID, row.IsAGENT_NONull() ? null : new int?(row.AGENT_NO));

                                // Agent-employee and homestay bookmarks are added before
                                // DoBookmarkMerge, and their failures are ignored so the body
                                // still renders.
                                try { bookmarks.AddAgentEmployeeBookmarksByEnrolment(row.ENROL_NO); } catch { }
                                // Only the first homestay returned for the student is used for
                                // family-member bookmarks; an empty list adds none.
                                try
                                {
                                    var homestays = MergeDataHelper.GetHomestaysForStudent(row.STUD_NO);
                                    if (homestays.Count > 0) bookmarks.AddFamilyMemberBookmarksByPlacement(homestays[0].PlacementNo);
                                }
                                catch { }
                                // The merges run as plain bookmarks, then table bookmarks, then
                                // dynamic tables, then the optional tour-group dynamic table.
                                document.DoBookmarkMerge(bookmarks);
                                document.DoTableBookmarkMerge(tableBookmarks);
                                document.DoDynamicTableBookmarkMerge(new[] {
                                    DynamicTableBookmarks.EnrolBookmarks(row.ENROL_NO)
                                });
                                if (!row.IsTOUR_GROUP_IDNull())
                                    document.DoDynamicTableBookmarkMerge(new[] {
                                        DynamicTableBookmarks.TourGroupBookmarks(row.TOUR_GROUP_ID, row.IsENROL_NONull() ? null : new int?(row.ENROL_NO))
                                    });
                                // Runs after every merge and before GetHtmlContent, so the HTML is
                                // read from the document as it stands after this step.
                                document.ExtractAndRemoveSubjectLine();

                                htmlBody = document.GetHtmlContent();
                                // Closing inside the try and setting the flag stops the catch from
                                // closing the same document a second time.
                                document.Close();
                                documentClosed = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A body failure is only logged; htmlBody stays empty and the student
                            // continues, so attachments alone can still be sent.
                            if (document != null && !documentClosed) { try { document.Close(); } catch { } }
                            ErrorLog.WriteError($"Body template '{bodyTemplate.TEMPLATE_NAME}' failed for {studentName}: {ex.Message}", "Email Merge");
                        }
                        // Cleared so the next pass starts without a reference to this document.
                        document = null;
                    }

                    // Second pass: process attachment templates as PDFs with proper formatting
                    foreach (var templateRow in attachmentTemplates)
                    {
                        // Each attachment template gets its own document and close flag, so a
                        // failure in one template does not affect the others.
                        WordDocument document = null;
                        bool documentClosed = false;
                        try
                        {
                            using (var template = Globals.TemplateProvider.GetTemplate(templateRow))
                            {
                                document = template.CreateWordDocument();
                                var bookmarks = Bookmarks.EnrolBookmarks(row.ENROL_NO, row.STUD_NO, row.IsAGENT_NONull() ? null : new int?(row.AGENT_NO), null);
                                var tableBookmarks = TableBookmarks.EnrolTableBookmarks(row.ENROL_NO, row.STUD_NO, row.IsAGENT_NONull() ? null : new int?(row.AGENT_NO));
                                if (!row.IsTOUR_GROUP_IDNull())
                                    bookmarks.AddTourGroupBookmarks(row.TOUR_GROUP_ID, row.IsAGENT_NONull() ? null : new int?(row.AGENT_NO));

                                try { bookmarks.AddAgentEmployeeBookmarksByEnrolment(row.ENROL_NO); } catch { }
                                try
                                {
                                    var homestays = MergeDataHelper.GetHomestaysForStudent(row.STUD_NO);
                                    if (homestays.Count > 0) bookmarks.AddFamilyMemberBookmarksByPlacement(homestays[0].PlacementNo);
                                }
                                catch { }
                                document.DoBookmarkMerge(bookmarks);
                                document.DoTableBookmarkMerge(tableBookmarks);
                                document.DoDynamicTableBookmarkMerge(new[] {
                                    DynamicTableBookmarks.EnrolBookmarks(row.ENROL_NO)
                                });
                                if (!row.IsTOUR_GROUP_IDNull())
                                    document.DoDynamicTableBookmarkMerge(new[] {
                                        DynamicTableBookmarks.TourGroupBookmarks(row.TOUR_GROUP_ID, row.IsENROL_NONull() ? null : new int?(row.ENROL_NO))
                                    });
                                document.ExtractAndRemoveSubjectLine();

                                // The name combines student number, student name and template
                                // name, with invalid file name characters replaced and the result
                                // cut to 150 characters before the extension is added.
                                string safeTemplateName = SanitizeFilename($"{studentNumber} - {studentName} - {templateRow.TEMPLATE_NAME}");
                                if (safeTemplateName.Length > 150)
                                    safeTemplateName = safeTemplateName.Substring(0, 150);

                                // Pdf or Both writes a PDF, Word or Both writes a .docx; a failed
                                // save is swallowed and its path is not added, so attachmentPaths
                                // holds only files that were written.
                                if (options.AttachmentFormat == EmailAttachmentFormat.Pdf ||
                                    options.AttachmentFormat == EmailAttachmentFormat.Both)
                                {
                                    try
                                    {
                                        string pdfPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"{safeTemplateName}.pdf");
                                        document.SaveAsPdf(pdfPath);
                                        attachmentPaths.Add(pdfPath);
                                    }
                                    catch { }
                                }

                                if (options.AttachmentFormat == EmailAttachmentFormat.Word ||
                                    options.AttachmentFormat == EmailAttachmentFormat.Both)
                                {
                                    try
                                    {
                                        string wordPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"{safeTemplateName}.docx");
                                        document.SaveAsWord(wordPath);
                                        attachmentPaths.Add(wordPath);
                                    }
                                    catch { }
                                }

                                // Auto-save copy to Documents tab if configured
                                if (templateRow.AutoSaveToDocuments)
                                {
                                    // Only AutoSaveFormat equal to 1 selects Word; a null or any
                                    // other value saves a PDF.
                                    bool saveAsWord = !templateRow.IsAutoSaveFormatNull() && templateRow.AutoSaveFormat == 1;
                                    string autoSaveName = SanitizeFilename(
                                        $"{studentNumber} - {studentName} - {templateRow.TEMPLATE_NAME}");
                                    if (autoSaveName.Length > 150)
                                        autoSaveName = autoSaveName.Substring(0, 150);

                                    // The finally block deletes the temporary auto-save copy
                                    // whether or not saving to the student's documents worked.
                                    string autoSavePath = null;
                                    try
                                    {
                                        if (saveAsWord)
                                        {
                                            autoSavePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(),
                                                $"autosave_{autoSaveName}.docx");
                                            document.SaveAsWord(autoSavePath);
                                        }
                                        else
                                        {
                                            autoSavePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(),
                                                $"autosave_{autoSaveName}.pdf");
                                            document.SaveAsPdf(autoSavePath);
                                        }

                                        string extension = saveAsWord ? ".docx" : ".pdf";
                                        Documents.EmailDocumentSaver.SaveFileToStudentDocuments(
                                            row.STUD_NO, autoSavePath, autoSaveName + extension);
                                    }
                                    catch { }
                                    finally
                                    {
                                        if (autoSavePath != null)
                                        {
                                            try { System.IO.File.Delete(autoSavePath); } catch { }
                                        }
                                    }
                                }

                                // The close flag is set only after Close returns, so the catch
                                // closes the document only if the error came before this point.
                                document.Close();
                                documentClosed = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            if (document != null && !documentClosed) { try { document.Close(); } catch { } }
                            ErrorLog.WriteError($"Template '{templateRow.TEMPLATE_NAME}' failed for {studentName}: {ex.Message}", "Email Merge");
                        }

                        // Checked after each attachment template; processed already includes this
                        // student, so with 10 rows during student 4 NotSentCount is 10 - 4 + 1 =
                        // 7. Files written so far are deleted before returning.
                        if (cancellationToken.IsCancellationRequested)
                        {
                            CleanupAttachments(attachmentPaths);
                            result.WasCancelled = true;
                            result.NotSentCount = rows.Count - processed + 1;
                            return result;
                        }

                        document = null;
                    }

                    // The student fails only when both the body HTML is empty and no attachment
                    // file exists, which covers a body and every attachment failing.
                    if (string.IsNullOrEmpty(htmlBody) && attachmentPaths.Count == 0)
                    {
                        processingFailed = true;
                        result.FailedCount++;
                        result.Failures.Add(new EmailMergeFailure
                        {
                            StudentName = studentName,
                            Email = emailResult.Address,
                            Reason = "All templates failed to process",
                            EnrolNo = row.ENROL_NO
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Catches errors outside the per-template handlers and turns them into a
                    // readable reason through GetFriendlyErrorMessage.
                    processingFailed = true;
                    result.FailedCount++;
                    result.Failures.Add(new EmailMergeFailure
                    {
                        StudentName = studentName,
                        Email = emailResult.Address,
                        Reason = GetFriendlyErrorMessage(ex),
                        EnrolNo = row.ENROL_NO
                    });
                    // Don't return — fall through to cleanup, then continue to next student
                }

                if (processingFailed)
                {
                    // Temporary files are deleted and the student is skipped without sending.
                    CleanupAttachments(attachmentPaths);
                    // Don't count as not-sent — they were already counted as failed above
                    continue;
                }

                // Check for cancellation before sending - allows user to abandon without sending
                if (cancellationToken.IsCancellationRequested)
                {
                    // Last chance to stop before this student's message goes out; the count
                    // includes the current student in the same way as the check inside the
                    // attachment loop.
                    CleanupAttachments(attachmentPaths);
                    result.WasCancelled = true;
                    result.NotSentCount = rows.Count - processed + 1;
                    break;
                }

                // Send the email
                var message = new EmailMessage
                {
                    To = new List<System.Net.Mail.MailAddress> { emailResult.MailAddress },
                    Subject = subject,
                    HtmlBody = htmlBody,
                    Attachments = attachmentPaths
                };

                // Send results and exceptions both become failures with a reason; the finally
                // always deletes this student's temporary files.
                try
                {
                    var sendResult = await _emailProvider.SendAsync(message);
                    if (sendResult.Success)
                    {
                        result.SuccessCount++;

                        // Save email to student's Documents tab
                        try
                        {
                            // Runs before the finally, so the attachment files still exist when
                            // they are saved with the email; a failure here is ignored and does
                            // not change the success count.
                            Documents.EmailDocumentSaver.SaveEmailToStudent(
                                row.STUD_NO, subject, htmlBody, emailResult.Address,
                                attachmentPaths);
                        }
                        catch { }
                    }
                    else
                    {
                        result.FailedCount++;
                        result.Failures.Add(new EmailMergeFailure
                        {
                            StudentName = studentName,
                            Email = emailResult.Address,
                            Reason = sendResult.ErrorMessage,
                            EnrolNo = row.ENROL_NO
                        });
                    }
                }
                catch (Exception ex)
                {
                    result.FailedCount++;
                    result.Failures.Add(new EmailMergeFailure
                    {
                        StudentName = studentName,
                        Email = emailResult.Address,
                        Reason = $"Send failed: {ex.Message}",
                        EnrolNo = row.ENROL_NO
                    });
                }
                finally
                {
                    // Runs after the send and after any save to the student's documents, whatever
                    // the send result.
                    CleanupAttachments(attachmentPaths);
                }
            }

            return result;
        }

        /// <summary>
        /// Cleans up temp attachment files.
        /// </summary>
        private static void CleanupAttachments(List<string> paths)
        {
            // Each file is deleted on its own so one locked or missing file does not stop the
            // rest.
            foreach (var path in paths)
            {
                try { System.IO.File.Delete(path); } catch { }
            }
            // Clearing the caller's list means a later cleanup call for the same student finds
            // nothing to delete again.
            paths.Clear();
        }

        /// <summary>
        /// Gets the email address and display name for a recipient based on the selected target.
        /// For Agent target, tries employee email first then falls back to agent email.
        /// </summary>
        private RecipientEmailResult GetRecipientEmail(DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow row, EmailMergeTarget target)
        {
            // Both stay null until a target case fills them; each case returns a failure itself
            // when its address is blank.
            string email = null;
            string displayName = null;

            switch (target)
            {
                case EmailMergeTarget.Student:
                    // For the Student target the display name is always built from the row's first
                    // and last name.
                    email = row.IsEMAILNull() ? null : row.EMAIL;
                    displayName = Util.FormatName(row.FNAME, null, row.LNAME);
                    if (string.IsNullOrWhiteSpace(email))
                        return RecipientEmailResult.Failed("Missing email", email);
                    break;

                case EmailMergeTarget.Agent:
                    // Employee email first, fall back to agent/company email
                    if (!row.IsEMP_EMAILNull() && !string.IsNullOrWhiteSpace(row.EMP_EMAIL))
                    {
                        // The employee address wins whenever it is not blank; its name falls back
                        // to "Counselor" when missing.
                        email = row.EMP_EMAIL;
                        displayName = row.IsEMP_FullNameNull() ? "Counselor" : row.EMP_FullName;
                    }
                    else
                    {
                        // Fallback to the agent's own address and name, with "Agent" as the name
                        // when none is set.
                        email = row.IsAGENT_EMAILNull() ? null : row.AGENT_EMAIL;
                        displayName = row.IsAGENT_NAMENull() ? "Agent" : row.AGENT_NAME;
                    }
                    if (string.IsNullOrWhiteSpace(email))
                    {
                        // When no address was found, a null agent number or an agent number of 1
                        // returns the reason "Direct enrolment (no agent)" instead of "Missing
                        // email".
                        if (row.IsAGENT_NONull() || row.AGENT_NO == 1)
                            return RecipientEmailResult.Failed("Direct enrolment (no agent)", email);
                        return RecipientEmailResult.Failed("Missing email", email);
                    }
                    break;

                case EmailMergeTarget.Counselor:
                    // Uses only the employee columns; there is no fallback to the agent address
                    // for this target.
                    email = row.IsEMP_EMAILNull() ? null : row.EMP_EMAIL;
                    displayName = row.IsEMP_FullNameNull() ? "Counselor" : row.EMP_FullName;
                    if (string.IsNullOrWhiteSpace(email))
                    {
                        // The name defaults to "Counselor" when missing, so matching that
                        // placeholder returns the reason "No counselor assigned" rather than
                        // "Missing email".
                        if (string.IsNullOrWhiteSpace(displayName) || displayName == "Counselor")
                            return RecipientEmailResult.Failed("No counselor assigned", email);
                        return RecipientEmailResult.Failed("Missing email", email);
                    }
                    break;
            }

            try
            {
                // The MailAddress constructor checks the address format; a malformed value such as
                // "abc" throws FormatException and becomes "Invalid email format".
                var mailAddress = new System.Net.Mail.MailAddress(email, displayName);
                return RecipientEmailResult.Succeeded(mailAddress);
            }
            catch (FormatException)
            {
                return RecipientEmailResult.Failed("Invalid email format", email);
            }
        }

        /// <summary>
        /// Carries either a parsed MailAddress or a failure reason; Address is filled in both cases
        /// so failures can show what was tried.
        /// </summary>
        private class RecipientEmailResult
        {
            public bool Success { get; private set; }
            public System.Net.Mail.MailAddress MailAddress { get; private set; }
            public string Address { get; private set; }
            public string ErrorReason { get; private set; }

            public static RecipientEmailResult Succeeded(System.Net.Mail.MailAddress mailAddress)
            {
                return new RecipientEmailResult { Success = true, MailAddress = mailAddress, Address = mailAddress.Address };
            }

            public static RecipientEmailResult Failed(string reason, string address)
            {
                // A null address is stored as an empty string so failure reports and logs never
                // receive null.
                return new RecipientEmailResult { Success = false, ErrorReason = reason, Address = address ?? "" };
            }
        }

        /// <summary>
        /// The null-conditional call means raising progress with no subscribers does nothing, and
        /// subclasses can override this to add behaviour.
        /// </summary>
        protected virtual void OnProgressChanged(EmailMergeProgressEventArgs e)
        {
            ProgressChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Logs a failed email merge attempt using the standard ErrorLog system.
        /// </summary>
        private void LogEmailFailure(EmailMergeFailure failure, string target)
        {
            try
            {
                // Builds a multi-line entry with the failure's name, address, reason, enrolment
                // and target; an empty address is written as "(empty)".
                string logMessage = $"Email merge failed for {failure.StudentName}\n" +
                                   $"Email: {(string.IsNullOrEmpty(failure.Email) ? "(empty)" : failure.Email)}\n" +
                                   $"Reason: {failure.Reason}\n" +
                                   $"Enrolment: {failure.EnrolNo}\n" +
                                   $"Target: {target}";

                ErrorLog.WriteError(logMessage, "Email Merge - Bad Email");
            }
            catch
            {
                // Fail silently - logging is nice to have but shouldn't break the merge process
            }
        }

        /// <summary>
        /// Sanitizes a filename by replacing invalid characters.
        /// </summary>
        private static string SanitizeFilename(string input)
        {
            // A null or empty input returns "Email" so a file name is never empty.
            if (string.IsNullOrEmpty(input)) return "Email";

            char[] invalid = System.IO.Path.GetInvalidFileNameChars();
            var sb = new System.Text.StringBuilder();
            // Each character found in the platform's invalid file name set becomes an underscore,
            // so on Windows "12/3 - Ann: X" becomes "12_3 - Ann_ X"; the result is then trimmed.
            foreach (char c in input)
            {
                if (Array.IndexOf(invalid, c) < 0)
                    sb.Append(c);
                else
                    sb.Append('_');
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Returns a clean, readable error message for the user.
        /// </summary>
        private static string GetFriendlyErrorMessage(Exception ex)
        {
            // When the table and column names cannot be read from the exception a generic message
            // is used; otherwise the column name is shown.
            if (ex is System.Data.StrongTypingException stex)
            {
                Util.ParseStrongTypingException(stex, out string tableName, out string colName);
                return (tableName == null && colName == null)
                    ? "A required field is blank in the record"
                    : $"The {colName} field is blank but the template needs it";
            }

            if (ex is IndexOutOfRangeException)
                return "Record not found in database";

            if (ex is System.Data.SqlClient.SqlException)
                return "Couldn't reach the database - check your connection";

            // COMException derives from ExternalException, so it has to be checked before the GDI+
            // case below, or that broader test would catch it first.
            if (ex is System.Runtime.InteropServices.COMException comEx)
                return ErrorMessageHelper.GetUXErrorMessage(comEx);

            if (ex is OutOfMemoryException)
                return "Not enough memory to process this item";

            if (ex is System.IO.IOException)
                return "Problem reading or writing files";

            // Only ExternalExceptions whose message mentions GDI+ get the image message; any
            // others fall through to the generic template error.
            if (ex is System.Runtime.InteropServices.ExternalException extEx &&
                extEx.Message.Contains("GDI+"))
                return "Problem with an image - it may be corrupted";

            // Any other exception type keeps its own message behind a "Template error:" prefix.
            return $"Template error: {ex.Message}";
        }
    }
}
