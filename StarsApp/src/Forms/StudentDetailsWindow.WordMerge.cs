/*
 * Builds Word mail-merge documents for the student shown in this window, then saves or displays
 * them. DoWordMerge first resolves the context and maps the active tab to a template category. It
 * then asks for templates and an output format, and fills each template with bookmark, table,
 * photo and dynamic-table data inside WordMergeHelper.TryMerge, collecting failures for one
 * summary at the end. On the offers tab each selected offer is merged separately and appended into
 * one combined document; other tabs produce one document per template. Results go to a PDF save
 * dialog or open in Word, and can be stored with the student through AutoSaveDocument and
 * SaveToStudentDocuments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Forms
{
	// Student Details Window
	internal partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow
	{
		/// <summary>
		/// Runs the whole merge flow. It ends early, producing nothing, when the ambiguous context
		/// is not resolved, the options dialog is cancelled, or no template is chosen. Per-item
		/// failures are passed to the merge helper instead of stopping the loop.
		/// </summary>
		private void DoWordMerge()
		{
            // Check if we need to resolve ambiguous context first
            if (!CheckAndResolveAmbiguousContext())
                return; // User needs to resolve ambiguity first
            
            // Determine entity type from selected tab
            short entityType;
            // Maps the tab name to the template category offered in the options dialog, so
            // "AirportPage" lists Transfers templates. Any tab not listed here, including a null
            // or empty name, falls back to the Student templates.
            switch (_selectedTab)
            {
                case "HomestayPage":
                    entityType = StarsDB.Codes.WordTemplates.AccommodationStudent;
                    break;
                case "AirportPage":
                    entityType = StarsDB.Codes.WordTemplates.Transfers;
                    break;
                case "EnrolmentsPage":
                    entityType = StarsDB.Codes.WordTemplates.Enrolment;
                    break;
                case "OffersPage":
                    entityType = StarsDB.Codes.WordTemplates.Offer;
                    break;
                default:
                    entityType = StarsDB.Codes.WordTemplates.Student;
                    break;
            }
            
            var optionsDialog = new SelnoVel.Stars.Forms.Dialogs.WordMergeOptionsDialog(entityType);
            
            // Both conditions are needed: pressing OK with nothing ticked also returns without
            // merging.
            if (optionsDialog.ShowDialog(this) == DialogResult.OK && optionsDialog.SelectedTemplates.Count > 0)
            {
                // The wait cursor stays for the whole template loop, including while the save-file
                // dialogs are open.
                using (new WaitCursorWrapper())
                {
                    Globals.SetStatus("Starting Microsoft Word...");
                    
                    var mergeHelper = new SelnoVel.Stars.WordTemplating.WordMergeHelper(this);
                    
                    // Null name columns become empty strings before formatting. This assumes the
                    // STUDENT table holds at least one row for the loaded student.
                    string firstName = studentDetail.STUDENT[0].IsFNAMENull() ? "" : studentDetail.STUDENT[0].FNAME;
                    string lastName = studentDetail.STUDENT[0].IsLNAMENull() ? "" : studentDetail.STUDENT[0].LNAME;
                    string studentName = Util.FormatName(firstName, null, lastName);
                    
                    var outputFormat = optionsDialog.SelectedOutputFormat;
                    
                    // Process each selected template
                    foreach (SelnoVel.Stars.DataSets.SystemConfiguration.TEMPLATESRow templateRow in optionsDialog.SelectedTemplates)
                    {
                        // The template object is disposed at the end of each template's pass,
                        // after its documents have been saved, shown or closed.
                        using (var template = Globals.TemplateProvider.GetTemplate(templateRow))
                        {
                            // Offers get their own branch because one output document may cover
                            // several offers. Every other tab merges a single student-centred
                            // document.
                            if (_selectedTab == "OffersPage")
                        {
                            // Special handling for Offers tab - each item gets its own document
                            WordDocument combinedDoc = null;
                            
                            // Process the selected offers
                            foreach (DataGridViewRow row in OffersData.SelectedRows)
                            {
                                // Each selected grid row is cast back through its DataRowView to
                                // the typed offer row. Offers are processed in SelectedRows order,
                                // which also sets their order in the combined document.
                                SelnoVel.Stars.DataSets.StudentDetail.OFFERRow offer = (SelnoVel.Stars.DataSets.StudentDetail.OFFERRow)((DataRowView)row.DataBoundItem).Row;
                                string itemDesc = $"Offer: {studentName} ({offer.OFFER_NO})";
                                
                                WordDocument doc;
                                try
                                {
                                    doc = template.CreateWordDocument();
                                }
                                catch (Exception exc)
                                {
                                    // Only this offer is skipped; the remaining selected offers
                                    // are still merged.
                                    mergeHelper.RecordIssue(itemDesc, "Template's gone AWOL! Check it exists and isn't corrupted 📂", exc);
                                    continue;
                                }
                                
                                if (doc != null)
                                {
                                    // The merge steps run inside TryMerge, labelled with the offer
                                    // description. When TryMerge returns false, the partly merged
                                    // document is opened on its own, and any error from opening it
                                    // is ignored.
                                    if (!mergeHelper.TryMerge(() =>
                                    {
                                        Globals.SetStatus($"Exporting Offer {offer.OFFER_NO}...");
                                        
                                        // Repeat sections for this offer
                                        doc.DoRepeatSectionMerge("CourseData", Bookmarks.OfferCourseBookmarks(offer.OFFER_NO).ToList());
                                        doc.DoRepeatSectionMerge("AccommodationData", Bookmarks.OfferHomestayBookmarks(offer.OFFER_NO).ToList());
                                        doc.DoRepeatSectionMerge("AirportData", Bookmarks.OfferAirportBookmarks(offer.OFFER_NO).ToList());
                                        
                                        // AGENT_NO is passed as null for an offer with no agent.
                                        // The returned bookmark set is kept in a variable because
                                        // its LastFamilyNo decides the photo merge below.
                                        var offerBookmarks = Bookmarks.OfferBookmarks(
                                            offer.OFFER_NO, _studentNo.Value, offer.IsAGENT_NONull() ? (int?)offer.AGENT_NO : null);
                                        doc.DoBookmarkMerge(offerBookmarks);
                                        
                                        doc.DoTableBookmarkMerge(TableBookmarks.OfferTableBookmarks(
                                            offer.OFFER_NO, _studentNo.Value, offer.IsAGENT_NONull() ? (int?)offer.AGENT_NO : null));
                                        
                                        // Family photos are merged only when the offer bookmarks
                                        // produced a family number.
                                        if (offerBookmarks.LastFamilyNo.HasValue)
                                            doc.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(offerBookmarks.LastFamilyNo.Value));
                                        
                                        // Dynamic tables
                                        doc.DoDynamicTableBookmarkMerge(new DynamicTableBookmarks[] { 
                                            DynamicTableBookmarks.OfferBookmarks(offer.OFFER_NO)
                                        });
                                        
                                        // The first offer to reach this point becomes the combined
                                        // document, and each later offer is appended into it. For
                                        // example, with offers 5, 7 and 9 selected, 5 is the base
                                        // and 7 and 9 are merged into it. If offer 5 fails
                                        // earlier, 7 becomes the base.
                                        if (combinedDoc == null)
                                            combinedDoc = doc;
                                        else
                                            doc.MergeDocumentInto(combinedDoc, true);
                                    }, itemDesc))
                                    {
                                        if (doc != null)
                                        {
                                            try
                                            {
                                                doc.ShowDocument();
                                            }
                                            catch
                                            {
                                                // Only show individual documents if combining fails
                                            }
                                        }
                                    }
                                }
                            }
                            
                            // Save or display final combined document
                            if (combinedDoc != null)
                            {
                                // Nothing is saved or shown when combinedDoc is still null, which
                                // happens when no offer was selected or every offer failed before
                                // being combined.
                                try
                                {
                                    // In PDF mode the auto-save stores the exact PDF the user
                                    // saved, so the template's AutoSaveFormat is not consulted.
                                    // Cancelling the dialog skips both saves.
                                    if (outputFormat == SelnoVel.Stars.Forms.Dialogs.WordMergeOutputFormat.Pdf)
                                    {
                                        using (var save = new SaveFileDialog())
                                        {
                                            save.Title = "Save PDF - " + templateRow.TEMPLATE_NAME;
                                            save.Filter = "PDF Files (*.pdf)|*.pdf";
                                            save.DefaultExt = "pdf";
                                            save.FileName = studentName + " Offers - " + templateRow.TEMPLATE_NAME;
                                            if (save.ShowDialog(this) == DialogResult.OK)
                                            {
                                                combinedDoc.SaveAsPdf(save.FileName);

                                                // Auto-save to documents if enabled
                                                if (templateRow.AutoSaveToDocuments)
                                                {
                                                    SaveToStudentDocuments(save.FileName);
                                                }
                                            }
                                        }
                                        // The combined document is closed whether or not the user
                                        // chose a file.
                                        combinedDoc.Close();
                                    }
                                    else
                                    {
                                        // Auto-save for Word format
                                        if (templateRow.AutoSaveToDocuments)
                                        {
                                            // Auto-save runs before the document is shown, so the
                                            // stored copy matches the unedited merge result.
                                            AutoSaveDocument(combinedDoc, templateRow);
                                        }
                                        combinedDoc.ShowDocument();
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // This catch covers the PDF save, the auto-save and showing
                                    // the document.
                                    mergeHelper.RecordIssue("Combined Document", "Word's being stubborn - couldn't process the final document! 📄", exc);
                                }
                            }
                        }
                        else
                        {
                            // Regular single-document processing for other tabs
                            // Header describes which entity this document will represent
                            // (shown in error dialogs if anything goes wrong during merge)
                            string statusText = $"Student: {studentName}";

                            // doc stays null when the template cannot be opened, and the null
                            // check below then skips merging and saving for this template.
                            WordDocument doc = null;
                            try
                            {
                                doc = template.CreateWordDocument();
                            }
                            catch (Exception exc)
                            {
                                mergeHelper.RecordIssue(statusText, "Template's gone AWOL! Check it exists and isn't corrupted 📂", exc);
                            }
                            
                            if (doc != null)
                            {
                                // The TryMerge result is ignored here. Unlike the offers branch,
                                // the document is saved or shown even after a failed merge step,
                                // with whatever was filled in before the failure.
                                mergeHelper.TryMerge(() =>
                                {
                                    // Update progress
                                    Globals.SetStatus("Exporting Data...");
                                    
                                    // Get all field names in one operation
                                    HashSet<string> availableFieldNames = doc.GetAllTemplateFieldNames();
                                    
                                    // Student fields
                                    var bookmarks = MakeBookmarks(new SelnoVel.Stars.WordTemplating.TemplateFieldSet(availableFieldNames));

                                // Agent employee fields from the selected or first enrolment
                                try
                                {

                                    // The enrolment is the first selected grid row on the
                                    // enrolments tab; on any other tab it is the first enrolment
                                    // that MergeDataHelper returns for the student. Any exception
                                    // in this block is discarded, so agent employee fields stay
                                    // unmerged while the rest of the merge continues.
                                    int? enrolNo = null;
                                    if (_selectedTab == "EnrolmentsPage" && EnrolmentsData.SelectedRows.Count >= 1)
                                    {
                                        SelnoVel.Stars.DataSets.StudentDetail.ENROL_SIMPLERow enrolRow = (SelnoVel.Stars.DataSets.StudentDetail.ENROL_SIMPLERow)((DataRowView)EnrolmentsData.SelectedRows[0].DataBoundItem).Row;
                                        enrolNo = enrolRow.ENROL_NO;
                                    }
                                    else
                                    {
                                        var enrolments = SelnoVel.Stars.WordTemplating.MergeDataHelper.GetEnrolmentsForStudent(_studentNo.Value);
                                        if (enrolments.Count > 0)
                                            enrolNo = enrolments[0].EnrolNo;
                                    }

                                    if (enrolNo.HasValue)
                                    {
                                        bookmarks.AddAgentEmployeeBookmarksByEnrolment(enrolNo.Value);
                                    }
                                }
                                catch { }

                                // Family member fields from the selected or first placement
                                try
                                {
                                    // Mirrors the enrolment choice: the first selected placement
                                    // on the homestay tab, otherwise the student's first placement
                                    // from MergeDataHelper. Exceptions are discarded in the same
                                    // way.
                                    int? placementNo = null;
                                    if (_selectedTab == "HomestayPage" && HomestayPlacementsData.SelectedRows.Count >= 1)
                                    {
                                        SelnoVel.Stars.DataSets.StudentDetail.HOMESTAYRow hRow = (SelnoVel.Stars.DataSets.StudentDetail.HOMESTAYRow)((DataRowView)HomestayPlacementsData.SelectedRows[0].DataBoundItem).Row;
                                        placementNo = hRow.HOMESTAY_NO;
                                    }
                                    else
                                    {
                                        var homestays = SelnoVel.Stars.WordTemplating.MergeDataHelper.GetHomestaysForStudent(_studentNo.Value);
                                        if (homestays.Count > 0)
                                            placementNo = homestays[0].PlacementNo;
                                    }

                                    if (placementNo.HasValue)
                                    {
                                        bookmarks.AddFamilyMemberBookmarksByPlacement(placementNo.Value);
                                    }
                                }
                                catch { }

                                // Runs after the optional agent and family additions so that those
                                // fields are included in the same bookmark pass.
                                doc.DoBookmarkMerge(bookmarks);
                                doc.DoTableBookmarkMerge(MakeTableBookmarks());
                                
                                // Photo merge
                                PhotoBookmarks studentPhotos = MakePhotoBookmarks(bookmarks);
                                // MakePhotoBookmarks can return null, and then no photo merge is
                                // attempted.
                                if (studentPhotos != null)
                                    doc.DoPhotoBookmarkMerge(studentPhotos);

                                    // Dynamic tables
                                    List<int> selectedEnrolNosForDynamic = GetSelectedEnrolmentNos();
                                    List<int> selectedHomestayNosForDynamic = GetSelectedHomestayNos();
                                    List<int> selectedAirportNosForDynamic = GetSelectedAirportNos();

                                    // The student dynamic tables receive the selected enrolment,
                                    // homestay and airport numbers, so their grids can follow the
                                    // user's current row selections.
                                    doc.DoDynamicTableBookmarkMerge(new DynamicTableBookmarks[] {
                                        DynamicTableBookmarks.StudentBookmarksWithGrids(_studentNo.Value, selectedEnrolNosForDynamic, selectedHomestayNosForDynamic, selectedAirportNosForDynamic),
                                    });
                                
                                // Results data is merged only when exactly one enrolment is
                                // selected. With two or more selected this step is skipped,
                                // although the agent lookup above still uses the first selected
                                // row.
                                if (_selectedTab == "EnrolmentsPage" && EnrolmentsData.SelectedRows.Count == 1)
                                {
                                    SelnoVel.Stars.DataSets.StudentDetail.ENROL_SIMPLERow enrolRow = (SelnoVel.Stars.DataSets.StudentDetail.ENROL_SIMPLERow)((DataRowView)EnrolmentsData.SelectedRows[0].DataBoundItem).Row;
                                    doc.DoDynamicDataMerge("ResultData", ResultsDynamicData.FromEnrolID(enrolRow.ENROL_NO));
                                    
                                    // Course results
                                    doc.DoDynamicTableBookmarkMerge(new DynamicTableBookmarks[] { 
                                        DynamicTableBookmarks.EnrolBookmarks(enrolRow.ENROL_NO)
                                    });
                                }
                            }, statusText);
                            
                                // Save or show the document
                            try
                            {
                                // The PDF path mirrors the offers branch, but it closes the
                                // document and then calls WaitForWordReady before the next
                                // template is processed.
                                if (outputFormat == SelnoVel.Stars.Forms.Dialogs.WordMergeOutputFormat.Pdf)
                                {
                                    using (var save = new SaveFileDialog())
                                    {
                                        save.Title = "Save PDF - " + templateRow.TEMPLATE_NAME;
                                        save.Filter = "PDF Files (*.pdf)|*.pdf";
                                        save.DefaultExt = "pdf";
                                        // The suggested file name is the formatted student name
                                        // followed by " - " and the template name.
                                        save.FileName = studentName + " - " + templateRow.TEMPLATE_NAME;
                                        if (save.ShowDialog(this) == DialogResult.OK)
                                        {
                                            doc.SaveAsPdf(save.FileName);

                                            // Auto-save to documents if enabled
                                            if (templateRow.AutoSaveToDocuments)
                                            {
                                                SaveToStudentDocuments(save.FileName);
                                            }
                                        }
                                    }
                                    doc.Close();
                                    WordDocument.WaitForWordReady(2000);
                                }
                                else
                                {
                                    // Auto-save for Word format before showing
                                    if (templateRow.AutoSaveToDocuments)
                                    {
                                        AutoSaveDocument(doc, templateRow);
                                    }
                                    doc.ShowDocument();
                                }
                            }
                            catch (Exception exc)
                            {
                                mergeHelper.RecordIssue(statusText, "Word's being stubborn - couldn't process the document! 📄", exc);
                            }
                                }
                            }
                        }
                    }
                    
                    // Reached once all templates are processed; the helper then shows its summary
                    // of recorded issues.
                    Globals.SetStatus("Ready");
                    mergeHelper.ShowSummaryIfNeeded();
                }
            }
		}

        /// <summary>
        /// Stores a file on disk as a document of the current student, either in Azure blob storage
        /// with a database record or as raw bytes in the database, depending on the UsingAzure
        /// setting. An unsaved student raises InvalidOperationException. Callers choose how to
        /// handle errors: AutoSaveDocument logs them, and the PDF branches let the surrounding
        /// merge catch record them.
        /// </summary>
        private void SaveToStudentDocuments(string path)
        {
            if (!_studentNo.HasValue)
                throw new InvalidOperationException("Student must be saved before adding documents.");

            if (Properties.Settings.Default.UsingAzure)
            {
                // blobId stays null until the upload returns, so the catch below deletes a blob
                // only when one was actually created.
                System.Guid? blobId = null;
                var adapter = ExtendedTableAdapter.NoTimeout(new SelnoVel.Stars.DataSets.StudentDetailTableAdapters.QueriesTableAdapter());
                
                try
                {
                    using (System.IO.FileStream fs = System.IO.File.OpenRead(path))
                    {
                        blobId = Azure.Storage.StudentDocuments.Instance.Create(fs);
                    }
                    // The database record holds the file name without its folder, the blob id and
                    // the byte length read back from disk.
                    adapter.P_ADD_STUDENT_DOCUMENT(new System.Nullable<System.Int32>(_studentNo.Value), 
                                                   System.IO.Path.GetFileName(path), 
                                                   blobId.Value, 
                                                   (Int32)new System.IO.FileInfo(path).Length);
                }
                catch
                {
                    // When the database insert fails after a successful upload, the blob is
                    // removed so no stored file is left without a record. The original exception
                    // is then rethrown.
                    if (blobId.HasValue)
                        Azure.Storage.StudentDocuments.Instance.Delete(blobId.Value);
                    throw;
                }
                finally
                {
                    adapter.Dispose();
                }
            }
            else
            {
                // The local branch reads the entire file into memory and passes the bytes straight
                // to the stored procedure.
                byte[] body = System.IO.File.ReadAllBytes(path);
                
                var adapter = ExtendedTableAdapter.NoTimeout(new SelnoVel.Stars.DataSets.StudentDetailTableAdapters.QueriesTableAdapter());
                try
                {
                    adapter.P_ADD_STUDENT_DOCUMENT(new System.Nullable<System.Int32>(_studentNo.Value), 
                                                   System.IO.Path.GetFileName(path), 
                                                   body);
                }
                finally
                {
                    adapter.Dispose();
                }
            }

            // The documents list refreshes only when storage succeeded and a document interface is
            // attached.
            _documentInterface?.PopulateDocuments();
        }
        
        /// <summary>
        /// Writes the document to a temporary file, stores it with the student, then deletes the
        /// file. An AutoSaveFormat of 1 gives .docx; a null or any other value gives .pdf. The
        /// temporary name is a new GUID, an underscore, the cleaned template name and the
        /// extension, so repeated saves of one template never collide.
        /// </summary>
        private void AutoSaveDocument(SelnoVel.Stars.WordDocument document, SelnoVel.Stars.DataSets.SystemConfiguration.TEMPLATESRow template)
        {
            string tempPath = null;
            try
            {
                // Clean filename - replace invalid characters
                var invalidChars = System.IO.Path.GetInvalidFileNameChars();
                // Each character not allowed in file names becomes an underscore, so a template
                // named "Offer/Letter" yields "Offer_Letter".
                string cleanFilename = new string(template.TEMPLATE_NAME.Select(x => 
                    invalidChars.Contains(x) ? '_' : x).ToArray());
                
                bool saveAsWord = !template.IsAutoSaveFormatNull() && template.AutoSaveFormat == 1;
                string extension = saveAsWord ? ".docx" : ".pdf";
                
                // Ensure unique temp filename
                tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), 
                    System.Guid.NewGuid().ToString() + "_" + cleanFilename + extension);
                
                if (saveAsWord)
                    document.SaveAsWord(tempPath);
                else
                    document.SaveAsPdf(tempPath);
                
                SaveToStudentDocuments(tempPath);
            }
            catch (Exception ex)
            {
                ErrorLog.DumpException(ex, "Auto-save document failed");
                // Don't throw - auto-save is a best-effort operation after the document is already shown/closed
            }
            finally
            {
                // The finally removes the temporary file whether or not storing succeeded. A
                // failed delete is ignored so the earlier result still stands.
                if (tempPath != null && System.IO.File.Exists(tempPath))
                {
                    try { System.IO.File.Delete(tempPath); } catch { }
                }
            }
        }
        
        /// <summary>
        /// Appends one line per call to _emailMergeTraceFile, prefixed with a 24-hour
        /// hours:minutes:seconds.milliseconds timestamp in brackets and ended with CRLF.
        /// </summary>
        private void TraceEmailMerge(string message)
        {
            try
            {
                // The timestamp uses local time.
                string timestamp = DateTime.Now.ToString("HH:mm:ss.fff");
                System.IO.File.AppendAllText(_emailMergeTraceFile, $"[{timestamp}] {message}\r\n");
            }
            catch
            {
                // Ignore trace errors
            }
        }
    }
}
