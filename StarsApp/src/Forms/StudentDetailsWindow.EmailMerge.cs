/*
 * Runs the email merge from the student details window. It first settles which enrolment or
 * homestay applies, then asks the user for templates, a recipient and an attachment format. It
 * fills Word templates with the student's data: the body template becomes the message's HTML, and
 * each attachment template is saved to temp PDF and/or Word files, with optional silent copies
 * into the student's documents. Offers take their own path, building fresh bookmark sets from the
 * selected offer row for the body and for each attachment. Every other tab shares one bookmark set
 * built from the window's data. The email is recorded in the student's documents before it is
 * opened as an Outlook draft or sent directly, and the recipient lookups at the end turn the
 * chosen target into an address or a user-facing error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Email;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Forms
{
    internal partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        #region DoEmailMerge - Email Merge Logic

        /// <summary>
        /// Entry point for the merge. Returns before the inner try leave no document opened and no
        /// file written. Returns inside the inner try stop the merge without recording or sending
        /// the email. The outer try catches what the inner catch does not cover, such as failures
        /// in the context check or in building the options dialog.
        /// </summary>
        private void DoEmailMerge()
        {
            try
            {
                // Logs the window state the merge depends on. The selected tab picks both the
                // template type and the merge path below, and _studentNo is used for every
                // bookmark, document and send call.
                TraceEmailMerge("=== DoEmailMerge() START ===");
                TraceEmailMerge($"_selectedTab = '{_selectedTab}'");
                TraceEmailMerge($"_studentNo = {_studentNo}");
                TraceEmailMerge($"_mergeContextEnrolNo = {_mergeContextEnrolNo}");
                TraceEmailMerge($"_mergeContextHomestayNo = {_mergeContextHomestayNo}");
                TraceEmailMerge($"studentDetail.ENROL_SIMPLE.Count = {studentDetail.ENROL_SIMPLE.Count}");

                // IMPORTANT: Check for ambiguous context BEFORE showing the email options dialog
                // This ensures the options we show reflect the actual enrolment/homestay that will be used
                TraceEmailMerge("Calling CheckAndResolveAmbiguousContext()...");
                if (!CheckAndResolveAmbiguousContext())
                {
                    TraceEmailMerge("CheckAndResolveAmbiguousContext() returned false - exiting");
                    return; // User cancelled the selection dialog
                }
                TraceEmailMerge($"After CheckAndResolve: _mergeContextEnrolNo = {_mergeContextEnrolNo}");

                // Determine which templates to show based on the active tab
                int templateType;
                // Tab names must match these page names exactly. Any other value, including an
                // empty or unknown tab, falls back to general student templates. For example,
                // 'AirportPage' gives the Transfers template type and 'OffersPage' gives Offer,
                // which also selects the offer path further down.
                switch (_selectedTab)
                {
                    case "HomestayPage": templateType = StarsDB.Codes.WordTemplates.AccommodationStudent; break;
                    case "AirportPage": templateType = StarsDB.Codes.WordTemplates.Transfers; break;
                    case "EnrolmentsPage": templateType = StarsDB.Codes.WordTemplates.Enrolment; break;
                    case "OffersPage": templateType = StarsDB.Codes.WordTemplates.Offer; break;
                    default: templateType = StarsDB.Codes.WordTemplates.Student; break; // Student templates
                }

                TraceEmailMerge($"Opening StudentEmailMergeOptionsDialog with templateType={templateType}");
                // Show the email merge options dialog (templates + recipient selection)
                using (Dialogs.StudentEmailMergeOptionsDialog dlg =
                    new Dialogs.StudentEmailMergeOptionsDialog(templateType, _selectedTab))
                {
                    // Any result but OK ends the merge before a Word document is opened or a temp
                    // file is written.
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        TraceEmailMerge("Dialog cancelled by user");
                        return; // User cancelled
                    }

                    SystemConfiguration.TEMPLATESRow bodyTemplate = dlg.BodyTemplate;
                    var attachmentTemplates = dlg.AttachmentTemplates;
                    TraceEmailMerge($"BodyTemplate={bodyTemplate?.TEMPLATE_NAME ?? "none"}, AttachmentTemplates={attachmentTemplates.Count}, Target={dlg.SelectedTarget}");

                    // With neither a body nor any attachment there is nothing to merge, so the
                    // merge ends quietly without a message. This check also means subjectTemplate
                    // below can never be null.
                    if (bodyTemplate == null && attachmentTemplates.Count == 0)
                        return;

                    // Resolve recipient email based on selected target
                    TraceEmailMerge($"Calling ResolveEmailRecipient({dlg.SelectedTarget})...");
                    // The recipient is resolved before any Word work, so a missing or unknown
                    // address stops the merge with a warning before templates are loaded.
                    RecipientResult recipient = ResolveEmailRecipient(dlg.SelectedTarget);
                    TraceEmailMerge($"ResolveEmailRecipient result: Success={recipient.Success}, Email={recipient.Email}, Error={recipient.ErrorMessage}");
                    if (!recipient.Success)
                    {
                        MessageBox.Show(this, recipient.ErrorMessage,
                            "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Collects every temp PDF and Word path produced for this email. The same list
                    // goes to the document saver and becomes the email's attachments, and the
                    // catch below deletes each listed file on failure.
                    System.Collections.Generic.List<string> tempAttachments = new System.Collections.Generic.List<string>();

                    // Exceptions from here on are caught below: Word failures, a missing student
                    // number in _studentNo.Value, or a malformed address rejected by MailAddress.
                    // The catch deletes the temp files and shows a message.
                    try
                    {
                        // Build subject: StudentNo - FirstName LastName - TemplateName
                        string refNo = studentDetail.STUDENT[0].IsEXT_STNNull()
                            ? studentDetail.STUDENT[0].STUD_NO.ToString()
                            : studentDetail.STUDENT[0].EXT_STN;
                        // refNo is EXT_STN when it is set, otherwise STUD_NO as text. studName
                        // joins first and last name through Util.FormatName with no middle name,
                        // and a null part is passed as an empty string.
                        string studName = Util.FormatName(
                            studentDetail.STUDENT[0].IsFNAMENull() ? "" : studentDetail.STUDENT[0].FNAME, null,
                            studentDetail.STUDENT[0].IsLNAMENull() ? "" : studentDetail.STUDENT[0].LNAME);
                        // The subject names the body template, or the first attachment template
                        // when no body was chosen.
                        SystemConfiguration.TEMPLATESRow subjectTemplate =
                            bodyTemplate ?? attachmentTemplates.FirstOrDefault();
                        // Worked cases: a body 'Welcome' with two attachments gives 'Welcome (+2
                        // attachments)', and with one attachment gives 'Welcome (+1 attachment)'.
                        // With no body and three attachments, the first one is named and the rest
                        // are counted: '(+2 more)'. A single template on its own gives just its
                        // name.
                        string templateDescription = subjectTemplate.TEMPLATE_NAME;
                        if (attachmentTemplates.Count > 0 && bodyTemplate != null)
                            templateDescription = $"{subjectTemplate.TEMPLATE_NAME} (+{attachmentTemplates.Count} attachment{((attachmentTemplates.Count == 1) ? "" : "s")})";
                        else if (attachmentTemplates.Count > 1)
                            templateDescription = $"{subjectTemplate.TEMPLATE_NAME} (+{attachmentTemplates.Count - 1} more)";

                        // Example: refNo 1234 and template description 'Welcome' give '1234 - ',
                        // then the formatted name, then ' - Welcome'.
                        string subject = refNo + " - " + studName + " - " + templateDescription;

                        // Stays empty when no body template was chosen, so any email that still
                        // goes out carries an empty HTML body.
                        string bodyHtml = "";

                        // --- Offer merge: uses offer-specific bookmark pattern ---
                        if (_selectedTab == "OffersPage")
                        {
                            TraceEmailMerge($"OffersPage detected - using offer-specific bookmark pattern");

                            // Only the first selected offer row is used. With no selection the
                            // merge stops here, before any template is loaded.
                            if (OffersData.SelectedRows.Count == 0)
                            {
                                MessageBox.Show(this, "Please select an offer first.",
                                    "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            // The grid rows are bound through DataRowView, so the typed OFFERRow
                            // is reached through its Row property.
                            SelnoVel.Stars.DataSets.StudentDetail.OFFERRow selectedOffer =
                                (SelnoVel.Stars.DataSets.StudentDetail.OFFERRow)
                                    ((System.Data.DataRowView)OffersData.SelectedRows[0].DataBoundItem).Row;

                            int offerNo = selectedOffer.OFFER_NO;
                            // A null AGENT_NO becomes a null agent number, and the offer bookmark
                            // and table builders receive that null as it is.
                            int? offerAgentNo = selectedOffer.IsAGENT_NONull() ? null : (int?)selectedOffer.AGENT_NO;

                            // Generate body HTML ONCE using full repeat section bookmarks (CourseData, AccommodationData, AirportData)
                            if (bodyTemplate != null)
                            {
                                // A template that cannot be loaded ends the merge with an error,
                                // and no email is recorded or sent.
                                TemplateFile bodyTemplateFile = Globals.TemplateProvider.GetTemplate(bodyTemplate);
                                if (bodyTemplateFile == null)
                                {
                                    MessageBox.Show(this, "Could not load template: " + bodyTemplate.TEMPLATE_NAME,
                                        "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                // Merge order for offers: first the course, accommodation and
                                // airport repeat sections, then single bookmarks, table bookmarks,
                                // the family photo when a family is known, and finally dynamic
                                // tables. Each attachment below repeats the same sequence on its
                                // own document.
                                WordDocument doc = bodyTemplateFile.CreateWordDocument();
                                doc.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(offerNo).ToList());
                                doc.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(offerNo).ToList());
                                doc.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(offerNo).ToList());

                                // _studentNo.Value throws if the window holds no student number,
                                // and the inner catch reports that.
                                Bookmarks offerBodyBookmarks = Bookmarks.OfferBookmarks(offerNo, _studentNo.Value, offerAgentNo);

                                // Agent employee bookmarks for the offer
                                try
                                {
                                    // Agent employee and family bookmarks are added to the set
                                    // before DoBookmarkMerge runs on it. Any failure in
                                    // these lookups is swallowed so the rest of the merge still
                                    // goes ahead.
                                    var agentEmpDetails = MergeDataHelper.GetAgentEmployeeByOfferNo(offerNo);
                                    if (agentEmpDetails != null)
                                        offerBodyBookmarks.AddAgentEmployeeBookmarks(agentEmpDetails);
                                }
                                catch { }

                                // Family member bookmarks (for bookmark-based placement)
                                try
                                {
                                    // LastFamilyNo is read from the offer bookmark set itself.
                                    // Family member bookmarks and, further down, the family photo
                                    // are only added when that set has a family number.
                                    if (offerBodyBookmarks.LastFamilyNo.HasValue)
                                        offerBodyBookmarks.AddFamilyMemberBookmarksByFamilyNo(offerBodyBookmarks.LastFamilyNo.Value);
                                }
                                catch { }

                                // Runs after the agent and family additions so their entries are
                                // filled in the same pass.
                                doc.DoBookmarkMerge(offerBodyBookmarks);

                                doc.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(offerNo, _studentNo.Value, offerAgentNo));

                                // Family photo bookmarks
                                if (offerBodyBookmarks.LastFamilyNo.HasValue)
                                    doc.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(offerBodyBookmarks.LastFamilyNo.Value));

                                // Dynamic table bookmarks
                                doc.DoDynamicTableBookmarkMerge(new DynamicTableBookmarks[] {
                                    DynamicTableBookmarks.OfferBookmarks(offerNo)
                                });

                                // The body HTML is captured first. The document is then closed,
                                // and WaitForWordReady(2000) is called before any attachment
                                // creates its own Word document.
                                bodyHtml = doc.GetHtmlContent();
                                doc.Close();
                                WordDocument.WaitForWordReady(2000);
                            }

                            // Generate attachments, fully resolved with bookmarks
                            foreach (SystemConfiguration.TEMPLATESRow attachmentTemplate in attachmentTemplates)
                            {
                                // If an attachment template fails to load, the merge ends without
                                // recording or sending the email. Attachments earlier in the list
                                // may already have been auto-saved into the student's documents.
                                TemplateFile attachmentTemplateFile = Globals.TemplateProvider.GetTemplate(attachmentTemplate);
                                if (attachmentTemplateFile == null)
                                {
                                    MessageBox.Show(this, "Could not load template: " + attachmentTemplate.TEMPLATE_NAME,
                                        "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                // Same merge sequence as the body, applied to a separate document
                                // created for this attachment.
                                WordDocument attachDoc = attachmentTemplateFile.CreateWordDocument();
                                attachDoc.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(offerNo).ToList());
                                attachDoc.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(offerNo).ToList());
                                attachDoc.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(offerNo).ToList());

                                // Each offer attachment gets a freshly built bookmark set rather
                                // than reusing the body's set, so the agent and family additions
                                // start again from the offer data.
                                Bookmarks attachmentBookmarks = Bookmarks.OfferBookmarks(offerNo, _studentNo.Value, offerAgentNo);

                                try
                                {
                                    // A failed lookup is swallowed, and this attachment is simply
                                    // merged without the agent employee bookmarks.
                                    var agentEmpDetails = MergeDataHelper.GetAgentEmployeeByOfferNo(offerNo);
                                    if (agentEmpDetails != null)
                                        attachmentBookmarks.AddAgentEmployeeBookmarks(agentEmpDetails);
                                }
                                catch { }

                                try
                                {
                                    if (attachmentBookmarks.LastFamilyNo.HasValue)
                                        attachmentBookmarks.AddFamilyMemberBookmarksByFamilyNo(attachmentBookmarks.LastFamilyNo.Value);
                                }
                                catch { }

                                attachDoc.DoBookmarkMerge(attachmentBookmarks);
                                attachDoc.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(offerNo, _studentNo.Value, offerAgentNo));

                                if (attachmentBookmarks.LastFamilyNo.HasValue)
                                    attachDoc.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(attachmentBookmarks.LastFamilyNo.Value));

                                // Dynamic table bookmarks
                                attachDoc.DoDynamicTableBookmarkMerge(new DynamicTableBookmarks[] {
                                    DynamicTableBookmarks.OfferBookmarks(offerNo)
                                });

                                // Save as file attachment
                                if (dlg.SelectedAttachmentFormat != EmailAttachmentFormat.None)
                                {
                                    // The file name follows the subject pattern but uses this
                                    // attachment's own template name. It is sanitized, then cut to
                                    // 150 characters. Two templates whose names match after this
                                    // share one temp path, and the later save writes over the
                                    // earlier file.
                                    string fileName = SanitizeFilenameForEmail(
                                        refNo + " - " + studName + " - " + attachmentTemplate.TEMPLATE_NAME);
                                    if (fileName.Length > 150) fileName = fileName.Substring(0, 150);

                                    // Pdf and Both write a .pdf, and Word and Both write a .docx,
                                    // so Both adds two entries to tempAttachments for this
                                    // template.
                                    if (dlg.SelectedAttachmentFormat == EmailAttachmentFormat.Pdf ||
                                        dlg.SelectedAttachmentFormat == EmailAttachmentFormat.Both)
                                    {
                                        string tempPath = System.IO.Path.Combine(
                                            System.IO.Path.GetTempPath(),
                                            fileName + ".pdf");
                                        attachDoc.SaveAsPdf(tempPath);
                                        tempAttachments.Add(tempPath);
                                    }

                                    if (dlg.SelectedAttachmentFormat == EmailAttachmentFormat.Word ||
                                        dlg.SelectedAttachmentFormat == EmailAttachmentFormat.Both)
                                    {
                                        string tempPath = System.IO.Path.Combine(
                                            System.IO.Path.GetTempPath(),
                                            fileName + ".docx");
                                        attachDoc.SaveAsWord(tempPath);
                                        tempAttachments.Add(tempPath);
                                    }
                                }

                                // Auto-save to documents if flag set (silent save, independent of attachment dropdown)
                                if (attachmentTemplate.AutoSaveToDocuments)
                                {
                                    try
                                    {
                                        // An AutoSaveFormat of 1 means Word. Null or any other
                                        // value saves a PDF.
                                        bool isWord = !attachmentTemplate.IsAutoSaveFormatNull() && attachmentTemplate.AutoSaveFormat == 1;
                                        string fileName = SanitizeFilenameForEmail(
                                            refNo + " - " + studName + " - " + attachmentTemplate.TEMPLATE_NAME);
                                        if (fileName.Length > 150) fileName = fileName.Substring(0, 150);
                                        // The 'autosave_' prefix keeps this path apart from the
                                        // attachment temp file built from the same name. Deleting
                                        // it after the copy therefore leaves the attachment in
                                        // place.
                                        string tempPath = System.IO.Path.Combine(
                                            System.IO.Path.GetTempPath(), "autosave_" + fileName + (isWord ? ".docx" : ".pdf"));
                                        if (isWord)
                                            attachDoc.SaveAsWord(tempPath);
                                        else
                                            attachDoc.SaveAsPdf(tempPath);
                                        string ext = isWord ? ".docx" : ".pdf";
                                        // The file is stored under the name without the prefix.
                                        // The temp copy is then deleted, and a failed delete is
                                        // ignored.
                                        SelnoVel.Stars.Documents.EmailDocumentSaver.SaveFileToStudentDocuments(
                                            _studentNo.Value, tempPath, fileName + ext);
                                        try { System.IO.File.Delete(tempPath); } catch { }
                                    }
                                    catch (Exception autoSaveEx)
                                    {
                                        // Auto-save errors are only traced, so a failed auto-save
                                        // never stops the attachment or the email.
                                        TraceEmailMerge($"AutoSave attachment error: {autoSaveEx.Message}");
                                    }
                                }

                                // Closed only after the attachment files and the auto-save copy
                                // have all been written from this document. WaitForWordReady(2000)
                                // then runs before the next template opens.
                                attachDoc.Close();
                                WordDocument.WaitForWordReady(2000);
                            }

                            // The offer path sends an email when a body was merged or an
                            // attachment file was made. With neither (no body and the attachment
                            // format None) the templates are only auto-saved and nothing is sent.
                            if (!string.IsNullOrEmpty(bodyHtml) || tempAttachments.Count > 0)
                            {
                                // Save to student documents
                                try
                                {
                                    TraceEmailMerge("Saving email to student documents...");
                                    // The email is recorded before dispatch, whether it is then
                                    // sent directly or only opened as a draft. A failed save is
                                    // traced, and the dispatch still goes ahead.
                                    SelnoVel.Stars.Documents.EmailDocumentSaver.SaveEmailToStudent(
                                        _studentNo.Value, subject, bodyHtml,
                                        recipient.Email, tempAttachments);
                                }
                                catch (Exception saveEx)
                                {
                                    TraceEmailMerge($"AutoSave error: {saveEx.Message}");
                                }

                                // Dispatch email
                                var provider = new SelnoVel.Stars.Email.OutlookEmailProvider();
                                // This path addresses the recipient by email alone, without the
                                // display name used on the non-offer path. A malformed address
                                // makes MailAddress throw, which the inner catch reports.
                                var emailMessage = new SelnoVel.Stars.Email.EmailMessage
                                {
                                    To = new System.Collections.Generic.List<System.Net.Mail.MailAddress>
                                    {
                                        new System.Net.Mail.MailAddress(recipient.Email)
                                    },
                                    Subject = subject,
                                    HtmlBody = bodyHtml,
                                    Attachments = tempAttachments
                                };

                                // CustomizeEmail opens an editable Outlook draft. Otherwise
                                // SendEmailDirectlyAsync sends the email and receives the same
                                // details used for the document record. It is called as a plain
                                // statement, so the merge does not wait for any asynchronous work
                                // it starts.
                                if (dlg.CustomizeEmail)
                                {
                                    TraceEmailMerge("Opening Outlook draft...");
                                    provider.OpenDraft(emailMessage);
                                }
                                else
                                {
                                    TraceEmailMerge("Sending email directly...");
                                    SendEmailDirectlyAsync(provider, emailMessage,
                                        _studentNo.Value, subject, bodyHtml, recipient.Email, tempAttachments);
                                }
                            }
                            // Returning here stops the shared non-offer code below from also
                            // running for offers.
                            return; // Done with OffersPage path
                        }

                        // --- Non-offer merge (students, enrolments, homestays, airport) ---

                        // Build data bookmarks
                        Bookmarks bodyBookmarks = MakeBookmarks(null);
                        TableBookmarks bodyTableBookmarks = MakeTableBookmarks();
                        // One bookmark set, one table set and one photo set are built here and
                        // reused for the body and every attachment. MakePhotoBookmarks can give
                        // null, which is checked before each photo merge.
                        PhotoBookmarks bodyPhotoBookmarks = MakePhotoBookmarks(bodyBookmarks);

                        // Determine enrolment context for agent employee bookmarks:
                        // the selected enrolment row, otherwise the student's first enrolment.
                        int? enrolmentNo = null;
                        // Example: on EnrolmentsPage with a row selected, that row's ENROL_NO is
                        // used. On any other tab, or with no selection, the first enrolment from
                        // GetEnrolmentsForStudent is used. A student with no enrolments leaves
                        // enrolmentNo null, so no agent employee bookmarks are added.
                        if (_selectedTab == "EnrolmentsPage" && EnrolmentsData.SelectedRows.Count >= 1)
                        {
                            SelnoVel.Stars.DataSets.StudentDetail.ENROL_SIMPLERow enrolRow =
                                (SelnoVel.Stars.DataSets.StudentDetail.ENROL_SIMPLERow)
                                    ((System.Data.DataRowView)EnrolmentsData.SelectedRows[0].DataBoundItem).Row;
                            enrolmentNo = enrolRow.ENROL_NO;
                        }
                        else
                        {
                            var enrolments = MergeDataHelper.GetEnrolmentsForStudent(_studentNo.Value);
                            if (enrolments.Count > 0)
                                enrolmentNo = enrolments[0].EnrolNo;
                        }

                        // Determine homestay context for family member bookmarks:
                        // the selected homestay row, otherwise the student's first homestay.
                        int? placementNo = null;
                        // Same rule for homestays: on HomestayPage the selected row's HOMESTAY_NO
                        // is used, otherwise the first placement listed. With no placements
                        // placementNo stays null and no family member bookmarks are added.
                        if (_selectedTab == "HomestayPage" && HomestayPlacementsData.SelectedRows.Count >= 1)
                        {
                            SelnoVel.Stars.DataSets.StudentDetail.HOMESTAYRow homestayRow =
                                (SelnoVel.Stars.DataSets.StudentDetail.HOMESTAYRow)
                                    ((System.Data.DataRowView)HomestayPlacementsData.SelectedRows[0].DataBoundItem).Row;
                            placementNo = homestayRow.HOMESTAY_NO;
                        }
                        else
                        {
                            var homestays = MergeDataHelper.GetHomestaysForStudent(_studentNo.Value);
                            if (homestays.Count > 0)
                                placementNo = homestays[0].PlacementNo;
                        }

                        // Generate HTML body ONCE using the selected body template
                        if (bodyTemplate != null)
                        {
                            // A template that cannot be loaded ends the merge with an error before
                            // any attachment is produced.
                            TemplateFile bodyTemplateFile = Globals.TemplateProvider.GetTemplate(bodyTemplate);
                            if (bodyTemplateFile == null)
                            {
                                MessageBox.Show(this,
                                    "Could not load template: " + bodyTemplate.TEMPLATE_NAME,
                                    "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            WordDocument bodyMergeDoc = bodyTemplateFile.CreateWordDocument();
                            // The agent and family bookmarks are added to bodyBookmarks before this
                            // merge. Because the set is shared, each attachment merge below sees
                            // the entries already added here.
                            // Agent employee bookmarks for the enrolment
                            try
                            {
                                // A failed lookup is swallowed, and the merge carries on without
                                // the agent employee bookmarks.
                                if (enrolmentNo.HasValue)
                                    bodyBookmarks.AddAgentEmployeeBookmarksByEnrolment(enrolmentNo.Value);
                            }
                            catch { }

                            // Family member bookmarks for the homestay placement
                            try
                            {
                                // Also swallowed on failure, leaving the family member bookmarks
                                // out.
                                if (placementNo.HasValue)
                                    bodyBookmarks.AddFamilyMemberBookmarksByPlacement(placementNo.Value);
                            }
                            catch { }

                            // Single bookmarks are merged first, then tables, then photos when a
                            // photo set exists.
                            bodyMergeDoc.DoBookmarkMerge(bodyBookmarks);
                            bodyMergeDoc.DoTableBookmarkMerge(bodyTableBookmarks);
                            if (bodyPhotoBookmarks != null)
                                bodyMergeDoc.DoPhotoBookmarkMerge(bodyPhotoBookmarks);

                            // The HTML is captured before Close. WaitForWordReady(2000) then runs
                            // before the first attachment creates a new document.
                            bodyHtml = bodyMergeDoc.GetHtmlContent();
                            bodyMergeDoc.Close();
                            WordDocument.WaitForWordReady(2000);
                        }

                        // Generate each attachment template
                        foreach (SystemConfiguration.TEMPLATESRow attachTemplate in attachmentTemplates)
                        {
                            // A failed load ends the merge without recording or sending the email.
                            // Earlier attachments may already have been auto-saved to the
                            // student's documents.
                            TemplateFile attachTemplateFile = Globals.TemplateProvider.GetTemplate(attachTemplate);
                            if (attachTemplateFile == null)
                            {
                                MessageBox.Show(this,
                                    "Could not load template: " + attachTemplate.TEMPLATE_NAME,
                                    "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            WordDocument attachMergeDoc = attachTemplateFile.CreateWordDocument();
                            try
                            {
                                // The agent and family additions run on the shared bodyBookmarks
                                // for every attachment, so they take effect even when no body
                                // template was chosen.
                                if (enrolmentNo.HasValue)
                                    bodyBookmarks.AddAgentEmployeeBookmarksByEnrolment(enrolmentNo.Value);
                            }
                            catch { }
                            try
                            {
                                if (placementNo.HasValue)
                                    bodyBookmarks.AddFamilyMemberBookmarksByPlacement(placementNo.Value);
                            }
                            catch { }
                            // Every attachment is merged from the same shared sets as the body.
                            attachMergeDoc.DoBookmarkMerge(bodyBookmarks);
                            attachMergeDoc.DoTableBookmarkMerge(bodyTableBookmarks);
                            if (bodyPhotoBookmarks != null)
                                attachMergeDoc.DoPhotoBookmarkMerge(bodyPhotoBookmarks);

                            // Save PDF and/or Word temp files
                            if (dlg.SelectedAttachmentFormat != EmailAttachmentFormat.None)
                            {
                                // The name is built as on the offer path: the subject pattern with
                                // this template's name, sanitized, and capped at 150 characters.
                                string fileName = SanitizeFilenameForEmail(
                                    refNo + " - " + studName + " - " + attachTemplate.TEMPLATE_NAME);
                                if (fileName.Length > 150) fileName = fileName.Substring(0, 150);

                                // Pdf and Both write a .pdf, and Word and Both write a .docx, so
                                // Both adds two paths for this template.
                                if (dlg.SelectedAttachmentFormat == EmailAttachmentFormat.Pdf ||
                                    dlg.SelectedAttachmentFormat == EmailAttachmentFormat.Both)
                                {
                                    string tempPath = System.IO.Path.Combine(
                                        System.IO.Path.GetTempPath(),
                                        fileName + ".pdf");
                                    attachMergeDoc.SaveAsPdf(tempPath);
                                    tempAttachments.Add(tempPath);
                                }

                                if (dlg.SelectedAttachmentFormat == EmailAttachmentFormat.Word ||
                                    dlg.SelectedAttachmentFormat == EmailAttachmentFormat.Both)
                                {
                                    string tempPath = System.IO.Path.Combine(
                                        System.IO.Path.GetTempPath(),
                                        fileName + ".docx");
                                    attachMergeDoc.SaveAsWord(tempPath);
                                    tempAttachments.Add(tempPath);
                                }
                            }

                            // Auto-save to documents if flag set (silent save, independent of attachment dropdown)
                            if (attachTemplate.AutoSaveToDocuments)
                            {
                                try
                                {
                                    // An AutoSaveFormat of 1 saves Word. Null or any other value
                                    // saves a PDF.
                                    bool isWord = !attachTemplate.IsAutoSaveFormatNull() && attachTemplate.AutoSaveFormat == 1;
                                    string fileName = SanitizeFilenameForEmail(
                                        refNo + " - " + studName + " - " + attachTemplate.TEMPLATE_NAME);
                                    if (fileName.Length > 150) fileName = fileName.Substring(0, 150);
                                    // The prefix keeps this temp file apart from the attachment
                                    // file of the same name, so the delete below leaves the
                                    // attachment in place.
                                    string tempPath = System.IO.Path.Combine(
                                        System.IO.Path.GetTempPath(), "autosave_" + fileName + (isWord ? ".docx" : ".pdf"));
                                    if (isWord)
                                        attachMergeDoc.SaveAsWord(tempPath);
                                    else
                                        attachMergeDoc.SaveAsPdf(tempPath);
                                    string ext = isWord ? ".docx" : ".pdf";
                                    // Copied into the student's documents under the unprefixed
                                    // name. The temp file is then deleted, and a failed delete is
                                    // ignored.
                                    SelnoVel.Stars.Documents.EmailDocumentSaver.SaveFileToStudentDocuments(
                                        _studentNo.Value, tempPath, fileName + ext);
                                    try { System.IO.File.Delete(tempPath); } catch { }
                                }
                                catch (Exception autoSaveEx)
                                {
                                    // Only traced, so the email still goes ahead.
                                    TraceEmailMerge($"AutoSave attachment error: {autoSaveEx.Message}");
                                }
                            }

                            // Closed after every file has been written from it, followed by
                            // WaitForWordReady(2000) before the next template opens.
                            attachMergeDoc.Close();
                            WordDocument.WaitForWordReady(2000);
                        }

                        // Save email to student's documents
                        try
                        {
                            // This path records and dispatches the email without checking whether
                            // a body or attachment was produced. A failed save goes to the error
                            // log, and dispatch continues.
                            SelnoVel.Stars.Documents.EmailDocumentSaver.SaveEmailToStudent(
                                _studentNo.Value, subject, bodyHtml,
                                recipient.Email, tempAttachments);
                        }
                        catch (Exception saveEx)
                        {
                            ErrorLog.DumpException(saveEx, "Email Merge - AutoSave");
                        }

                        // Dispatch email
                        var provider2 = new SelnoVel.Stars.Email.OutlookEmailProvider();
                        // Here the recipient's display name from the lookup is included alongside
                        // the address.
                        var message = new SelnoVel.Stars.Email.EmailMessage
                        {
                            To = new System.Collections.Generic.List<System.Net.Mail.MailAddress>
                            {
                                new System.Net.Mail.MailAddress(recipient.Email, recipient.DisplayName)
                            },
                            Subject = subject,
                            HtmlBody = bodyHtml,
                            Attachments = tempAttachments
                        };

                        // Outlook draft when customizing, otherwise a direct send, as on the offer
                        // path.
                        if (dlg.CustomizeEmail)
                        {
                            provider2.OpenDraft(message);
                        }
                        else
                        {
                            SendEmailDirectlyAsync(provider2, message,
                                _studentNo.Value, subject, bodyHtml, recipient.Email, tempAttachments);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The full exception is traced, including its inner exception, before
                        // cleanup.
                        TraceEmailMerge($"=== EXCEPTION in DoEmailMerge ===");
                        TraceEmailMerge($"Exception Type: {ex.GetType().FullName}");
                        TraceEmailMerge($"Message: {ex.Message}");
                        TraceEmailMerge($"StackTrace: {ex.StackTrace}");
                        if (ex.InnerException != null)
                        {
                            TraceEmailMerge($"InnerException Type: {ex.InnerException.GetType().FullName}");
                            TraceEmailMerge($"InnerException Message: {ex.InnerException.Message}");
                            TraceEmailMerge($"InnerException StackTrace: {ex.InnerException.StackTrace}");
                        }

                        // Cleanup on error
                        foreach (var temp in tempAttachments)
                        {
                            // No email will carry these files now, so each is deleted, and delete
                            // errors are ignored.
                            try { System.IO.File.Delete(temp); }
                            catch { }
                        }
                        // Logged before the message box so the record exists even if the user
                        // dismisses the dialog.
                        ErrorLog.DumpException(ex, "Email Merge - StudentDetails");

                        string errorMessage;
                        // Messages containing that code string, 'RPC' or 'remote procedure' get
                        // Word-specific advice. Any other exception shows its raw message.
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
                            errorMessage = "Something went wrong while preparing the email: " + ex.Message + " 😅\n\n" +
                                "Give it another try - if it keeps happening, let your friendly admin know!";
                        }

                        MessageBox.Show(this, errorMessage,
                            "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Top-level catch for failures outside the inner block, such as the context check
                // or constructing the options dialog. It traces, logs and shows the message along
                // with the trace file path.
                TraceEmailMerge($"=== TOP-LEVEL EXCEPTION in DoEmailMerge ===");
                TraceEmailMerge($"Exception Type: {ex.GetType().FullName}");
                TraceEmailMerge($"Message: {ex.Message}");
                TraceEmailMerge($"StackTrace: {ex.StackTrace}");
                if (ex.InnerException != null)
                {
                    TraceEmailMerge($"InnerException Type: {ex.InnerException.GetType().FullName}");
                    TraceEmailMerge($"InnerException Message: {ex.InnerException.Message}");
                }
                ErrorLog.DumpException(ex, "Email Merge - Top Level");
                MessageBox.Show(this, "Email Merge error: " + ex.Message + "\n\nCheck trace file: " + _emailMergeTraceFile,
                    "Email Merge Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps the dialog's target choice to its lookup and always returns a RecipientResult. A
        /// target with no case gives a failed result rather than an exception.
        /// </summary>
        private RecipientResult ResolveEmailRecipient(Dialogs.StudentEmailMergeOptionsDialog.StudentEmailMergeTarget target)
        {
            switch (target)
            {
                case Dialogs.StudentEmailMergeOptionsDialog.StudentEmailMergeTarget.Student:
                    return GetStudentEmail();
                case Dialogs.StudentEmailMergeOptionsDialog.StudentEmailMergeTarget.Agent:
                    return GetAgentEmail();
                case Dialogs.StudentEmailMergeOptionsDialog.StudentEmailMergeTarget.Counselor:
                    return GetCounselorEmail();
                case Dialogs.StudentEmailMergeOptionsDialog.StudentEmailMergeTarget.Provider:
                    return GetProviderEmail();
                case Dialogs.StudentEmailMergeOptionsDialog.StudentEmailMergeTarget.ProviderMember:
                    return GetProviderMemberEmail();
                default:
                    return RecipientResult.Fail("Unknown target type");
            }
        }

        /// <summary>
        /// Reads the first loaded STUDENT row. The lookup fails when no row is loaded or when EMAIL
        /// is null, empty or whitespace.
        /// </summary>
        private RecipientResult GetStudentEmail()
        {
            if (studentDetail.STUDENT.Count == 0)
                return RecipientResult.Fail("No student data loaded");

            SelnoVel.Stars.DataSets.StudentDetail.STUDENTRow student = studentDetail.STUDENT[0];

            if (student.IsEMAILNull() || string.IsNullOrWhiteSpace(student.EMAIL))
                return RecipientResult.Fail(
                    "This student doesn't have an email address recorded. 📧\n\n" +
                    "Add one in the Contact section!");

            // The display name is built from first and last name, with null parts as empty strings
            // and no middle name.
            string displayName = Util.FormatName(
                student.IsFNAMENull() ? "" : student.FNAME,
                null,
                student.IsLNAMENull() ? "" : student.LNAME);

            return RecipientResult.Ok(student.EMAIL, displayName);
        }

        private RecipientResult GetAgentEmail()
        {
            // GetAgentNoForLookup decides which agent applies. A null result fails with a note
            // that the enrolment may be direct.
            int? agentNo = GetAgentNoForLookup();
            if (!agentNo.HasValue)
                return RecipientResult.Fail(
                    "No agent found. 🤔\n\n" +
                    "This might be a direct enrolment (no agent).");

            // The adapter is wrapped by ExtendedTableAdapter.NoTimeout and disposed by the using
            // block. It fills a fresh AGENT table for this one agent number.
            using (var agentTA = ExtendedTableAdapter.NoTimeout<DataSets.BookmarksDataSetTableAdapters.AGENTTableAdapter>(new DataSets.BookmarksDataSetTableAdapters.AGENTTableAdapter()))
            {
                BookmarksDataSet.AGENTDataTable agents = new BookmarksDataSet.AGENTDataTable();
                agentTA.Fill(agents, agentNo.Value);

                // No row for that number fails the lookup. Otherwise only the first row is used.
                if (agents.Count == 0)
                    return RecipientResult.Fail("Could not find agent details.");

                BookmarksDataSet.AGENTRow agent = agents[0];

                // A null or blank EMAIL fails with the agent's name in the message. Otherwise
                // AGENT_NAME becomes the display name.
                if (agent.IsEMAILNull() || string.IsNullOrWhiteSpace(agent.EMAIL))
                    return RecipientResult.Fail(
                        "Agent '" + agent.AGENT_NAME + "' doesn't have an email address recorded. 📧");

                return RecipientResult.Ok(agent.EMAIL, agent.AGENT_NAME);
            }
        }

        #endregion
    }
}
