/*
 * Runs Word and email mail merges for the enrolments selected in dataGrid. DoWordMerge asks for
 * templates and an output format. For each template it fills one document per enrolment from
 * bookmark data, appends them into one combined document, then saves that as PDF or shows it in
 * Word. DoEmailMerge picks a default recipient type, then takes one of three paths: a bulk draft,
 * a single customised Outlook draft built here from Word templates, or individual emails sent
 * through EmailMergeService behind a progress dialog. Both merges fill templates from the same
 * enrolment, student, agent and tour-group bookmark builders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Documents;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.Avetmiss;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.DataSets.Avetmiss;
using static SelnoVel.Stars.DataSets.LanguageEnrolSimple;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using SelnoVel.Stars.Email;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Forms.Wizards;
using SelnoVel.Stars.Properties;
using SelnoVel.Stars.Services.Client;
using SelnoVel.Stars.Lanvavia;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Forms
{
    partial class LanguageEnrolmentSearchWindow
    {
        /// <summary>
        /// Merges every selected enrolment into each chosen template and builds one combined
        /// document per template. Per-enrolment failures are recorded on the WordMergeHelper and
        /// the loop moves on, so a single bad row does not stop the batch. Recorded problems are
        /// reported once, after all templates are done.
        /// </summary>
        private void DoWordMerge()
        {
            var dlg = new WordMergeOptionsDialog((short)StarsDB.Codes.WordTemplates.Enrolment);
            
            // Nothing happens unless the dialog is confirmed and at least one template is ticked,
            // so the merge loop never runs with an empty template list.
            if (dlg.ShowDialog(this) == DialogResult.OK && dlg.SelectedTemplates.Count > 0)
            {
                using (new WaitCursorWrapper())
                {
                    Globals.SetStatus("Starting Microsoft Word...");
                    // One helper collects issues across all templates and enrolments, so
                    // ShowSummaryIfNeeded at the end can report them together.
                    var merge = new WordMergeHelper(this);
                    var outputFormat = dlg.SelectedOutputFormat;

                    foreach (var templateRow in dlg.SelectedTemplates)
                    {
                        // The template object is disposed after its enrolments are merged, so each
                        // template is fetched once and shared by every selected row.
                        using (var template = Globals.TemplateProvider.GetTemplate(templateRow))
                        {
                            // Reset for each template: every template gets its own combined
                            // output, which is why the save or show step sits inside the template
                            // loop.
                            WordDocument combinedDoc = null;

                            foreach (DataGridViewRow row in dataGrid.SelectedRows)
                            {
                                // Each grid row is bound to a DataRowView, and its Row is the
                                // typed enrolment row read by the bookmark builders.
                                var dataRow = (LANGUAGE_ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row;

                                // Null first or last names become empty strings before formatting,
                                // so a student with no first name still produces a descriptor such
                                // as "Enrolment: <name> (1234)".
                                string studentName = Util.FormatName(dataRow.IsFNAMENull() ? "" : dataRow.FNAME, null, dataRow.IsLNAMENull() ? "" : dataRow.LNAME);
                                string descriptor = 
                                    $"Enrolment: {studentName} ({dataRow.ENROL_NO})";

                                WordDocument doc = null;
                                try
                                {
                                    doc = template.CreateWordDocument();
                                }
                                catch (Exception ex)
                                {
                                    // A template that cannot be opened is recorded against this
                                    // enrolment only, and the loop goes on to the next one.
                                    merge.RecordIssue(descriptor, "Template's gone AWOL! Check it exists and isn't corrupted 📂", ex);
                                    continue; // Skip to next enrolment
                                }

                                if (doc != null)
                                {
                                    // The whole fill-and-append step runs inside TryMerge. Its
                                    // boolean result decides between writing a diary entry and
                                    // showing the partial document.
                                    bool success = merge.TryMerge(() =>
                                    {
                                        Globals.SetStatus($"Exporting {studentName}...");

                                        // The builder receives the field names actually present in
                                        // the document. The email path builds enrolment bookmarks
                                        // without this field set. Agent number is passed as null
                                        // when AGENT_NO is null.
                                        var bookmarks = Bookmarks.EnrolBookmarks(dataRow.ENROL_NO, dataRow.STUD_NO, dataRow.IsAGENT_NONull() ? (int?)dataRow.AGENT_NO : null, 
                                            new TemplateFieldSet(doc.GetAllTemplateFieldNames()))
                                            .AddResultBookmarksByEnrol(dataRow.ENROL_NO);

                                        try
                                        {
                                            // Agent employee bookmarks are optional: any exception
                                            // is swallowed, and the merge continues without them.
                                            bookmarks.AddAgentEmployeeBookmarksByEnrolment(dataRow.ENROL_NO);
                                        }
                                        catch { /* Nice try, but we'll survive without these */ }

                                        // Homestay
                                        try
                                        {
                                            // Only the first homestay returned is used for
                                            // family-member bookmarks. No homestays, or any
                                            // exception, leaves those bookmarks out.
                                            var homestays = MergeDataHelper.GetHomestaysForStudent(dataRow.STUD_NO);
                                            if (homestays.Count > 0)
                                            {
                                                bookmarks.AddFamilyMemberBookmarksByPlacement(homestays[0].PlacementNo);
                                            }
                                        }
                                        catch { /* Nice try, but we'll survive without these */ }

                                        // Table bookmarks are built separately from the field
                                        // bookmarks. They also get result bookmarks for the same
                                        // enrolment, so both plain and table placeholders can show
                                        // results.
                                        var tableBookmarks = TableBookmarks.EnrolTableBookmarks(dataRow.ENROL_NO, dataRow.STUD_NO, dataRow.IsAGENT_NONull() ? (int?)dataRow.AGENT_NO : null)
                                            .AddResultBookmarksByEnrol(dataRow.ENROL_NO);

                                        // Tour-group bookmarks are added only when the enrolment
                                        // has a tour group, and they take the agent number (or
                                        // null) as well.
                                        if (!dataRow.IsTOUR_GROUP_IDNull())
                                            bookmarks.AddTourGroupBookmarks(dataRow.TOUR_GROUP_ID, dataRow.IsAGENT_NONull() ? (int?)dataRow.AGENT_NO : null);

                                        // Merges run in a fixed order: plain bookmarks, table
                                        // bookmarks, the "ResultData" dynamic data, then dynamic
                                        // tables. Photos come last.
                                        doc.DoBookmarkMerge(bookmarks);
                                        doc.DoTableBookmarkMerge(tableBookmarks);
                                        // When FromEnrolID returns null,
                                        // WordMergeDynamicData.Empty is merged instead, so the
                                        // "ResultData" merge always receives a value.
                                        doc.DoDynamicDataMerge("ResultData", ResultsDynamicData.FromEnrolID(dataRow.ENROL_NO) ?? WordMergeDynamicData.Empty);
                                        doc.DoDynamicTableBookmarkMerge(
                                            DynamicTableBookmarks.EnrolBookmarks(dataRow.ENROL_NO));
                                        // A second dynamic-table merge runs for tour-group data
                                        // only when TOUR_GROUP_ID is set. It passes the enrolment
                                        // number, or null when ENROL_NO is null.
                                        if (!dataRow.IsTOUR_GROUP_IDNull())
                                            doc.DoDynamicTableBookmarkMerge(
                                                DynamicTableBookmarks.TourGroupBookmarks(dataRow.TOUR_GROUP_ID, dataRow.IsENROL_NONull() ? (int?)dataRow.ENROL_NO : null));

                                        // Family photos are merged only when the bookmark set
                                        // carries a LastFamilyNo value. Its Value is used as the
                                        // family number.
                                        if (bookmarks.LastFamilyNo != null)
                                            doc.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(bookmarks.LastFamilyNo.Value));

                                        // The first enrolment that gets this far becomes the
                                        // combined document itself. Each later one is appended
                                        // into it. For example, with three rows selected, rows two
                                        // and three are merged into row one's document.
                                        if (combinedDoc == null)
                                            combinedDoc = doc;
                                        else
                                            doc.MergeDocumentInto(combinedDoc, true);

                                    }, descriptor);
                                    
                                    // A diary entry is written for each enrolment that merged
                                    // successfully. The entry's count is the total selection size,
                                    // not the number that succeeded.
                                    if (success)
                                    {
                                        AutoDiary.TryWrite(dataRow.STUD_NO, $"Word Merge — {templateRow.TEMPLATE_NAME}",
                                            $"Word Merge from the Enrolment Search window for enrolment {dataRow.ENROL_NO} ({studentName})." +
                                            $"\r\nTemplate: {templateRow.TEMPLATE_NAME}. Output format: {(outputFormat == WordMergeOutputFormat.Pdf ? "PDF" : "Word document")}. {dataGrid.SelectedRows.Count} enrolment(s) in this merge." +
                                            "\r\nThe merged document was opened/saved on the user's computer — Word Merge output is not saved to Student Documents automatically.");
                                    }

                                    // When the merge fails after the document was created, the
                                    // partly filled document is shown to the user. Any error while
                                    // showing it is ignored.
                                    if (!success && doc != null)
                                    {
                                        try
                                        {
                                            doc.ShowDocument();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }

                            // Skipped when no enrolment produced a document for this template, for
                            // example when every CreateWordDocument call failed.
                            if (combinedDoc != null)
                            {
                                try
                                {
                                    // PDF output asks for a file name per template and saves only
                                    // if the user confirms. The document is closed either way, so
                                    // cancelling the dialog discards the merged result.
                                    if (outputFormat == WordMergeOutputFormat.Pdf)
                                    {
                                        using (var saveDlg = new SaveFileDialog())
                                        {
                                            saveDlg.Title = "Save PDF - " + templateRow.TEMPLATE_NAME;
                                            saveDlg.Filter = "PDF Files (*.pdf)|*.pdf";
                                            saveDlg.DefaultExt = "pdf";
                                            // The default file name is "Enrolments - " followed by
                                            // the template name. DefaultExt adds ".pdf" when the
                                            // user types none.
                                            saveDlg.FileName = "Enrolments - " + templateRow.TEMPLATE_NAME;
                                            if (saveDlg.ShowDialog(this) == DialogResult.OK)
                                            {
                                                combinedDoc.SaveAsPdf(saveDlg.FileName);
                                            }
                                        }
                                        combinedDoc.Close();
                                    }
                                    else
                                    {
                                        // In Word format the combined document is handed to the
                                        // user and left open.
                                        combinedDoc.ShowDocument();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Errors from saving, closing or showing are all recorded
                                    // under the single descriptor "Combined Document".
                                    merge.RecordIssue("Combined Document", "Word's being stubborn - couldn't process the final document! 📄", ex);
                                }
                            }
                        }
                    }
                    Globals.SetStatus("Ready");
                    // Runs once after every template, so issues from all of them appear in one
                    // summary.
                    merge.ShowSummaryIfNeeded();
                }
            }
        }

        /// <summary>
        /// Builds merge options from the dialog and runs the bulk, customised single or individual
        /// email path. Diary entries are written through WriteEmailMergeAutoDiaries, which receives
        /// the enrolment numbers that failed where the path reports them.
        /// </summary>
        private void DoEmailMerge()
        {
            // The selection is copied to a list once. The dialog count, the default-target checks
            // and every merge path all use this same list.
            var selectedRows = dataGrid.SelectedRows.Cast<DataGridViewRow>()
            .Select(row => (LANGUAGE_ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row)
            .ToList();

            using (var dlg = new EmailMergeOptionsDialog(selectedRows.Count))
            {
                var defaultTarget = EmailMergeTarget.Agent;

                // Student is the default when every row has no agent or AGENT_NO equal to 1.
                // Otherwise Agent is the default when no selected enrolment spans today, meaning
                // each starts after today or ended before it. In every other case the default is
                // Student.
                if (selectedRows.All(x => x.IsAGENT_NONull() || x.AGENT_NO == 1))
                {
                    defaultTarget = EmailMergeTarget.Student;
                }
                else if (selectedRows.All(x => x.ST_DATE > DateTime.Today || x.END_DATE < DateTime.Today))
                {
                    defaultTarget = EmailMergeTarget.Agent;
                }
                else
                {
                    defaultTarget = EmailMergeTarget.Student;
                }

                dlg.SetDefaultTarget(defaultTarget);

                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                // The dialog's choices are copied into one options object that every merge path
                // reads.
                var options = new EmailMergeOptions
                {
                    Mode = dlg.SelectedMode,
                    BodyTemplate = dlg.BodyTemplate,
                    AttachmentTemplates = dlg.AttachmentTemplates,
                    Target = dlg.SelectedTarget,
                    AttachmentFormat = dlg.SelectedAttachmentFormat
                };

                // The same Outlook provider backs the service and the customised single draft
                // opened below.
                var provider = new OutlookEmailProvider();
                var service = new EmailMergeService(provider);

                // Bulk mode always wins. The customised path runs only when CustomizeEmail is
                // ticked and exactly one row is selected; with several rows ticked for
                // customising, the individual path is used instead.
                if (options.Mode == EmailMergeMode.Bulk)
                {
                    try
                    {
                        var bulkFailures = service.ExecuteBulkMerge(selectedRows, options);

                        // Failures without an EnrolNo are dropped here, so they never mark any
                        // enrolment as failed in the diary step.
                        var failedEnrolNos = new HashSet<int>(bulkFailures
                            .Where(f => f.EnrolNo.HasValue)
                            .Select(f => f.EnrolNo.Value));

                        WriteEmailMergeAutoDiaries(selectedRows, options, "bulk — one Outlook draft addressed to all recipients (BCC)",
                            "Bulk merge opens a single draft for all recipients — no copy is saved to Student Documents and no per-student content is merged.",
                            failedEnrolNos);
                    }
                    catch (System.InvalidOperationException ex)
                    {
                        MessageBox.Show(this, ex.Message, "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "An error occurred while preparing the email: " + ex.Message,
                            "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ErrorLog.DumpException(ex, "Email Merge Bulk");
                    }
                }
                else if (dlg.CustomizeEmail && selectedRows.Count == 1)
                {
                    // Declared outside the try so the catch block can delete any temp attachments
                    // already written when a later step throws.
                    var attachmentTempPaths = new List<string>();
                    try
                    {
                        var enrol = selectedRows[0];
                        // enrolNo takes STUD_NO_TEXT when present, otherwise STUD_NO as text. It
                        // starts both the subject and the attachment file names.
                        string enrolNo = enrol.IsSTUD_NO_TEXTNull() ? enrol.STUD_NO.ToString() : enrol.STUD_NO_TEXT;
                        string lName = enrol.IsLNAMENull() ? "" : enrol.LNAME;
                        string fName = enrol.IsFNAMENull() ? "" : enrol.FNAME;
                        string studentName = Util.FormatName(fName, null, lName);
                        // The label uses the body template, or the first attachment when there is
                        // no body. Body "Welcome" with 2 attachments gives "Welcome (+2
                        // attachments)". No body with attachments "A", "B", "C" gives "A (+2
                        // more)". A single template of either kind gives just its name.
                        var bodyTemplateRow = options.BodyTemplate ?? options.AttachmentTemplates.FirstOrDefault();
                        var templateNameLabel = bodyTemplateRow?.TEMPLATE_NAME ?? "";
                        
                        if (options.AttachmentTemplates.Count > 0 && options.BodyTemplate != null)
                            templateNameLabel = $"{bodyTemplateRow.TEMPLATE_NAME} (+{options.AttachmentTemplates.Count} attachment{(options.AttachmentTemplates.Count == 1 ? "" : "s")})";
                        else if (options.AttachmentTemplates.Count > 1)
                            templateNameLabel = $"{bodyTemplateRow.TEMPLATE_NAME} (+{options.AttachmentTemplates.Count - 1} more)";
                        string recipientEmail = null;
                        string recipientName = null;

                        // Recipients: Student uses the student's EMAIL. Agent prefers a non-blank
                        // EMP_EMAIL (named "Counselor" when there is no full name) and otherwise
                        // falls back to AGENT_EMAIL. Counselor uses EMP_EMAIL only.
                        switch (options.Target)
                        {
                            case EmailMergeTarget.Student:
                                recipientEmail = enrol.IsEMAILNull() ? null : enrol.EMAIL;
                                recipientName = studentName;
                                break;
                            case EmailMergeTarget.Agent:
                                if (!enrol.IsEMP_EMAILNull() && !string.IsNullOrWhiteSpace(enrol.EMP_EMAIL))
                                {
                                    recipientEmail = enrol.EMP_EMAIL;
                                    recipientName = enrol.IsEMP_FullNameNull() ? "Counselor" : enrol.EMP_FullName;
                                }
                                else
                                {
                                    recipientEmail = enrol.IsAGENT_EMAILNull() ? null : enrol.AGENT_EMAIL;
                                    recipientName = enrol.IsAGENT_NAMENull() ? "Agent" : enrol.AGENT_NAME;
                                }
                                break;
                            case EmailMergeTarget.Counselor:
                                recipientEmail = enrol.IsEMP_EMAILNull() ? null : enrol.EMP_EMAIL;
                                recipientName = enrol.IsEMP_FullNameNull() ? "Counselor" : enrol.EMP_FullName;
                                break;
                        }

                        // A blank or missing address ends the method here. No temp attachments
                        // exist yet, so there is nothing to clean up.
                        if (string.IsNullOrWhiteSpace(recipientEmail))
                        {
                            MessageBox.Show(this, "Oops! The selected recipient doesn't have an email address. 📧", "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // Subject is "<enrolNo> - <student name> - <label>". The same string is
                        // used for the Outlook draft and the saved copy.
                        string subject = enrolNo + " - " + studentName + " - " + templateNameLabel;
                        // Stays empty when no body template is chosen, so the draft then has an
                        // empty HTML body.
                        string htmlBody = "";
                        
                        if (options.BodyTemplate != null)
                        {
                            // The body document is always closed in finally. A merge exception
                            // still propagates to the outer catch, which shows the error message.
                            using (var bodyTemplate = Globals.TemplateProvider.GetTemplate(options.BodyTemplate))
                            {
                                var bodyDoc = bodyTemplate.CreateWordDocument();
                                try
                                {
                                    // Bookmarks here are built without a template field set and
                                    // without result bookmarks or the "ResultData" dynamic merge
                                    // that the Word merge path uses.
                                    var enrolBookmarks = Bookmarks.EnrolBookmarks(enrol.ENROL_NO, enrol.STUD_NO, enrol.IsAGENT_NONull() ? (int?)enrol.AGENT_NO : null);
                                    var enrolTableBookmarks = TableBookmarks.EnrolTableBookmarks(enrol.ENROL_NO, enrol.STUD_NO, enrol.IsAGENT_NONull() ? (int?)enrol.AGENT_NO : null);
                                    if (!enrol.IsTOUR_GROUP_IDNull())
                                        enrolBookmarks.AddTourGroupBookmarks(enrol.TOUR_GROUP_ID, enrol.IsAGENT_NONull() ? (int?)enrol.AGENT_NO : null);
                                    // Homestay and agent/employee bookmarks
                                    try { enrolBookmarks.AddAgentEmployeeBookmarksByEnrolment(enrol.ENROL_NO); } catch { /* Not applicable for this enrolment */ }
                                    // Only the first homestay is used. Missing data or any
                                    // exception simply leaves out the family-member bookmarks.
                                    try { var emHomestays = MergeDataHelper.GetHomestaysForStudent(enrol.STUD_NO); if (emHomestays.Count > 0) enrolBookmarks.AddFamilyMemberBookmarksByPlacement(emHomestays[0].PlacementNo); } catch { /* Not applicable for this student */ }
                                    bodyDoc.DoBookmarkMerge(enrolBookmarks);
                                    bodyDoc.DoTableBookmarkMerge(enrolTableBookmarks);
                                    bodyDoc.DoDynamicTableBookmarkMerge(DynamicTableBookmarks.EnrolBookmarks(enrol.ENROL_NO));
                                    if (!enrol.IsTOUR_GROUP_IDNull())
                                        bodyDoc.DoDynamicTableBookmarkMerge(
                                            DynamicTableBookmarks.TourGroupBookmarks(enrol.TOUR_GROUP_ID, enrol.IsENROL_NONull() ? (int?)enrol.ENROL_NO : null));
                                    
                                    bodyDoc.ExtractAndRemoveSubjectLine();
                                    
                                    // The body is read as HTML after the subject line has been
                                    // extracted and removed from the document.
                                    htmlBody = bodyDoc.GetHtmlContent();
                                }
                                finally
                                {
                                    bodyDoc.Close();
                                }
                            }
                        }

                        // Each attachment template goes through the same bookmark steps as the
                        // body and is then written to temp files in the chosen format.
                        foreach (var attachmentTemplate in options.AttachmentTemplates)
                        {
                            using (var attachmentTemplateObj = Globals.TemplateProvider.GetTemplate(attachmentTemplate))
                            {
                                var attachmentDoc = attachmentTemplateObj.CreateWordDocument();
                                try 
                                {
                                    var enrolBookmarks = Bookmarks.EnrolBookmarks(enrol.ENROL_NO, enrol.STUD_NO, enrol.IsAGENT_NONull() ? (int?)enrol.AGENT_NO : null);
                                    var enrolTableBookmarks = TableBookmarks.EnrolTableBookmarks(enrol.ENROL_NO, enrol.STUD_NO, enrol.IsAGENT_NONull() ? (int?)enrol.AGENT_NO : null);
                                    if (!enrol.IsTOUR_GROUP_IDNull())
                                        enrolBookmarks.AddTourGroupBookmarks(enrol.TOUR_GROUP_ID, enrol.IsAGENT_NONull() ? (int?)enrol.AGENT_NO : null);
                                    // Homestay and agent/employee bookmarks
                                    try { enrolBookmarks.AddAgentEmployeeBookmarksByEnrolment(enrol.ENROL_NO); } catch { /* Not applicable for this enrolment */ }
                                    try { var emHomestays = MergeDataHelper.GetHomestaysForStudent(enrol.STUD_NO); if (emHomestays.Count > 0) enrolBookmarks.AddFamilyMemberBookmarksByPlacement(emHomestays[0].PlacementNo); } catch { /* Not applicable for this student */ }
                                    attachmentDoc.DoBookmarkMerge(enrolBookmarks);
                                    attachmentDoc.DoTableBookmarkMerge(enrolTableBookmarks);
                                    attachmentDoc.DoDynamicTableBookmarkMerge(DynamicTableBookmarks.EnrolBookmarks(enrol.ENROL_NO));
                                    if (!enrol.IsTOUR_GROUP_IDNull())
                                        attachmentDoc.DoDynamicTableBookmarkMerge(
                                            DynamicTableBookmarks.TourGroupBookmarks(enrol.TOUR_GROUP_ID, enrol.IsENROL_NONull() ? (int?)enrol.ENROL_NO : null));

                                    attachmentDoc.ExtractAndRemoveSubjectLine();

                                    // The name is sanitised and then cut to 150 characters before
                                    // the extension is added. A 170-character name keeps its first
                                    // 150 characters, then gets ".pdf" or ".docx".
                                    string baseAttachmentName = SanitizeFilenameForEmail(enrolNo + " - " + studentName + " - " + attachmentTemplate.TEMPLATE_NAME);
                                    // Limit length to avoid path issues if it exceeds OS length
                                    if (baseAttachmentName.Length > 150) baseAttachmentName = baseAttachmentName.Substring(0, 150);

                                    // Both formats produce two files. A failed save is swallowed
                                    // and its path is not added, so that attachment is simply
                                    // absent from the draft.
                                    if (options.AttachmentFormat == EmailAttachmentFormat.Pdf || options.AttachmentFormat == EmailAttachmentFormat.Both)
                                    {
                                        try
                                        {
                                            string pdfPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), baseAttachmentName + ".pdf");
                                            attachmentDoc.SaveAsPdf(pdfPath);
                                            attachmentTempPaths.Add(pdfPath);
                                        }
                                        catch { /* PDF generation failed, will skip as fallback */ }
                                    }

                                    if (options.AttachmentFormat == EmailAttachmentFormat.Word || options.AttachmentFormat == EmailAttachmentFormat.Both)
                                    {
                                        try
                                        {
                                            string docxPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), baseAttachmentName + ".docx");
                                            attachmentDoc.SaveAsWord(docxPath);
                                            attachmentTempPaths.Add(docxPath);
                                        }
                                        catch { /* Word Save As failed, will skip as fallback */ }
                                    }

                                    // Auto-save merged attachment to Student Documents if configured
                                    if (attachmentTemplate.AutoSaveToDocuments)
                                    {
                                        try
                                        {
                                            // Auto-save is in Word format only when AutoSaveFormat
                                            // is set and equals Word. A null or any other value
                                            // gives PDF.
                                            bool attIsWord = !attachmentTemplate.IsAutoSaveFormatNull() && attachmentTemplate.AutoSaveFormat == (int)AutoSaveFormat.Word;
                                            string attDocName = SanitizeFilenameForEmail(enrolNo + " - " + studentName + " - " + attachmentTemplate.TEMPLATE_NAME);
                                            if (attDocName.Length > 150) attDocName = attDocName.Substring(0, 150);
                                            // The "autosave_" prefix keeps this temp file separate
                                            // from the attachment file of the same name.
                                            string attTempFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "autosave_" + attDocName + (attIsWord ? ".docx" : ".pdf"));
                                            if (attIsWord) attachmentDoc.SaveAsWord(attTempFile);
                                            else attachmentDoc.SaveAsPdf(attTempFile);
                                            string attExt = attIsWord ? ".docx" : ".pdf";
                                            // After copying into Student Documents, the temp file
                                            // is deleted. Failures at any step here are ignored.
                                            SelnoVel.Stars.Documents.EmailDocumentSaver.SaveFileToStudentDocuments(enrol.STUD_NO, attTempFile, attDocName + attExt);
                                            try { System.IO.File.Delete(attTempFile); } catch { }
                                        }
                                        catch { /* Non-fatal */ }
                                    }
                                }
                                finally
                                {
                                    attachmentDoc.Close();
                                }
                            }
                        }

                        // Auto-save the exact same subject and body as the outlook email
                        try
                        {
                            // The email copy is saved before the draft opens, with the same
                            // subject, body, address and attachment paths. If saving fails, the
                            // error is logged and the draft still opens.
                            SelnoVel.Stars.Documents.EmailDocumentSaver.SaveEmailToStudent(
                                enrol.STUD_NO,
                                subject,      // title — matches outlook email subject
                                htmlBody,     // body — matches outlook email body
                                recipientEmail,
                                attachmentTempPaths
                            );
                        }
                        catch (Exception ex)
                        {
                            ErrorLog.DumpException(ex, "Email Merge - AutoSave");
                            // Non-fatal: email still opens regardless of autosave outcome
                        }

                        // A single To recipient is used, with the display name chosen in the
                        // target switch.
                        var singleMsg = new EmailMessage
                        {
                            To = new List<System.Net.Mail.MailAddress> { new System.Net.Mail.MailAddress(recipientEmail, recipientName) },
                            Subject = subject,
                            HtmlBody = htmlBody,
                            Attachments = attachmentTempPaths
                        };

                        // On success the temp attachment files are left in place, because the
                        // draft refers to them by path.
                        provider.OpenDraft(singleMsg);

                        // Null failure set: the customised path has a single enrolment and reaches
                        // this point only after the draft opened.
                        WriteEmailMergeAutoDiaries(selectedRows, options, "customised single email — draft opened in Outlook",
                            "A copy of the email (and any merged attachments per the template's auto-save setting) was saved to the student's Documents; the draft was opened in Outlook for review and sending.",
                            null);
                    }
                    catch (Exception ex)
                    {
                        // On any failure, every temp attachment written so far is deleted first.
                        // Delete errors are ignored.
                        foreach (var temp in attachmentTempPaths)
                        {
                            try { System.IO.File.Delete(temp); } catch { }
                        }
                        ErrorLog.DumpException(ex, "Email Merge Customize");
                        
                        string friendlyMsg;
                        // Chosen by message text: a message containing "0x800706BE", "RPC" or
                        // "remote procedure" gets the Word-specific advice. Any other message is
                        // shown as-is.
                        if (ex.Message.Contains("0x800706BE") || ex.Message.Contains("RPC") || ex.Message.Contains("remote procedure"))
                        {
                            friendlyMsg = "Word got a bit tangled up there! 🎭\n\n" +
                                          "This sometimes happens when Word is busy or had a hiccup.\n\n" +
                                          "Try this:\n1. Close any open Word documents\n2. Give it another go!\n\n" +
                                          "If it keeps happening, a quick restart of Word (or your PC) usually does the trick. 💪";
                        }
                        else
                        {
                            friendlyMsg = "Something went wrong while preparing the email: " + ex.Message + " 😅\n\nGive it another try - if it keeps happening, let your friendly admin know!";
                        }
                        MessageBox.Show(this, friendlyMsg, "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The progress dialog runs the individual merge with the shared service. The
                    // result dialog appears only when the progress dialog closes with OK.
                    using (var progressDlg = new EmailMergeProgressDialog(service, selectedRows, options))
                    {
                        if (progressDlg.ShowDialog(this) == DialogResult.OK)
                        {
                            using (var resultDlg = new EmailMergeResultDialog(progressDlg.Result))
                            {
                                resultDlg.ShowDialog(this);
                            }

                            // Diary entries are written only when a result exists and was not
                            // cancelled. As in bulk mode, failures without an EnrolNo are left out
                            // of the failed set.
                            if (progressDlg.Result != null && !progressDlg.Result.WasCancelled)
                            {
                                var failedEnrolNos = new HashSet<int>(progressDlg.Result.Failures
                                    .Where(f => f.EnrolNo.HasValue)
                                    .Select(f => f.EnrolNo.Value));
                                WriteEmailMergeAutoDiaries(selectedRows, options, "individual emails sent",
                                    "A copy of the sent email (and any merged attachments per the template's auto-save setting) is saved to the student's Documents automatically.",
                                    failedEnrolNos);
                            }
                        }
                    }
                }
            }
        }
    }
}
