using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Azure.Storage;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Documents
{
    /// <summary>
    /// Saves generated email content as a student document.
    /// Uses the .html extension.
    /// </summary>
    public static class EmailDocumentSaver
    {
        /// <summary>
        /// Saves an email as an HTML document in the student's document filesystem.
        /// </summary>
        public static bool SaveEmailToStudent(int studentNo, string subject, string htmlBody, string recipientEmail, IList<string> attachmentPaths = null)
        {
            try
            {
                // 1. Sanitize filename and append .html
                string safeSubject = SanitizeFilename(subject);
                // The cap applies before ".html" is added, so the stored name is at most 155
                // characters.
                if (safeSubject.Length > 150) safeSubject = safeSubject.Substring(0, 150);
                string filename = safeSubject + ".html";

                // 2. Add a styled email header block at the top of the body
                //    This gives students a clear record of who sent the email, when, and to whom
                string fullEmailHtml = AddEmailHeader(htmlBody, recipientEmail, attachmentPaths);

                // 3. Convert to Bytes (UTF-8 preserves emoji and special characters)
                byte[] binaryContent = Encoding.UTF8.GetBytes(fullEmailHtml);

                // 4. Save into StudentDocuments FileSystem
                if (Settings.Default.UsingAzure)
                {
                    // The blob is written first so its id can go into the database row; a failed
                    // Add leaves that blob in storage with no row.
                    Guid blobId;
                    using (var stream = new MemoryStream(binaryContent))
                    {
                        blobId = StudentDocuments.Instance.Create(stream);
                    }

                    using (var ta = ExtendedTableAdapter.NoTimeout<DataSets.StudentDetailTableAdapters.QueriesTableAdapter>(new DataSets.StudentDetailTableAdapters.QueriesTableAdapter()))
                    {
                        // Only the Azure branch records a length, taken from the UTF-8 byte count
                        // rather than the string length.
                        ta.Add(studentNo, filename, blobId, binaryContent.Length);
                    }
                }
                else
                {
                    using (var ta = ExtendedTableAdapter.NoTimeout<DataSets.StudentDetailTableAdapters.QueriesTableAdapter>(new DataSets.StudentDetailTableAdapters.QueriesTableAdapter()))
                    {
                        // Without Azure the whole byte array is stored in the database row itself.
                        ta.Add(studentNo, filename, binaryContent);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Every failure is logged and reported as false, so callers never see the
                // exception.
                ErrorLog.WriteError($"Failed to save email document for student {studentNo}: {ex.Message}", "Email Document Save");
                return false;
            }
        }

        /// <summary>
        /// Saves an arbitrary on-disk file to the student's document filesystem.
        /// </summary>
        public static bool SaveFileToStudentDocuments(int studentNo, string filePath, string displayName = null)
        {
            try
            {
                // A display name is used as given; only the file path's own name goes through
                // Path.GetFileName.
                string fileName = displayName ?? Path.GetFileName(filePath);

                if (Settings.Default.UsingAzure)
                {
                    // Kept nullable so the rollback below can tell whether a blob was created
                    // before the failure.
                    Guid? blobId = null;
                    try
                    {
                        using (var fs = File.OpenRead(filePath))
                        {
                            blobId = StudentDocuments.Instance.Create(fs);
                        }

                        using (var ta = ExtendedTableAdapter.NoTimeout<DataSets.StudentDetailTableAdapters.QueriesTableAdapter>(new DataSets.StudentDetailTableAdapters.QueriesTableAdapter()))
                        {
                            // The length is read from disk again after upload and cast to int,
                            // which overflows for files of 2 GB or more.
                            ta.Add(studentNo, fileName, blobId.Value, (int)new FileInfo(filePath).Length);
                        }
                    }
                    catch
                    {
                        // Roll back the orphaned blob so we don't leak storage.
                        if (blobId.HasValue)
                        {
                            // A failed delete is swallowed so the original exception is the one
                            // rethrown.
                            try { StudentDocuments.Instance.Delete(blobId.Value); } catch { }
                        }
                        // The rethrow reaches the outer catch, which logs it and returns false.
                        throw;
                    }
                }
                else
                {
                    byte[] bytes = File.ReadAllBytes(filePath);
                    using (var ta = ExtendedTableAdapter.NoTimeout<DataSets.StudentDetailTableAdapters.QueriesTableAdapter>(new DataSets.StudentDetailTableAdapters.QueriesTableAdapter()))
                    {
                        ta.Add(studentNo, fileName, bytes);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteError($"Failed to auto-save document for student {studentNo}: {ex.Message}", "Email Merge AutoSave");
                return false;
            }
        }

        private static string SanitizeFilename(string input)
        {
            // Null or empty subjects get a fixed name, so the file name is never just ".html".
            if (string.IsNullOrEmpty(input)) return "No Subject";
            char[] invalid = Path.GetInvalidFileNameChars();
            StringBuilder result = new StringBuilder();
            // Invalid characters become '_' rather than being dropped, so the name keeps its
            // length; "Q1/Q2" becomes "Q1_Q2".
            foreach (char c in input) { if (Array.IndexOf(invalid, c) < 0) result.Append(c); else result.Append('_'); }
            // Trimming runs after replacement, so an all-whitespace subject yields an empty name
            // and the file is saved as ".html".
            return result.ToString().Trim();
        }

        /// <summary>
        /// Injects a styled email header block immediately after the opening &lt;body&gt; tag.
        /// The header shows the sender (Globals.CurrentUser), recipient, and timestamp — so
        /// the document record is self-contained without relying on the outer metadata record.
        /// </summary>
        private static string AddEmailHeader(string htmlBody, string recipientEmail, IList<string> attachmentPaths)
        {
            StringBuilder header = new StringBuilder();
            header.Append("<div style='background-color:#f0f0f0;padding:10px;margin-bottom:15px;border-radius:5px;font-family:sans-serif;font-size:13px;'>");

            // Falls back to "Unknown" when there is no current user or it has no user name.
            string senderName = Globals.CurrentUser?.UserName ?? "Unknown";
            header.Append($"<div><strong>Sent by:</strong> {senderName}</div>");

            if (!string.IsNullOrEmpty(recipientEmail))
                header.Append($"<div><strong>To:</strong> {recipientEmail}</div>");

            // Local time in a 12-hour format, such as "05/03/2024 2:07 PM"; the AM/PM marker
            // depends on the current culture.
            header.Append($"<div><strong>Date:</strong> {DateTime.Now:dd/MM/yyyy h:mm tt}</div>");

            if (attachmentPaths != null && attachmentPaths.Count > 0)
            {
                header.Append("<div style='margin-top:5px;'><strong>📎 Attachments:</strong><ul style='margin:2px 0;'>");
                foreach (string path in attachmentPaths)
                    header.Append($"<li>{Path.GetFileName(path)}</li>");
                header.Append("</ul></div>");
            }

            header.Append("</div>");

            // Inject immediately after the opening <body ...> tag
            int bodyIdx = htmlBody.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
            if (bodyIdx >= 0)
            {
                // The search starts at "<body" so that the '>' found closes the body tag and keeps
                // its attributes intact.
                int closingBracket = htmlBody.IndexOf('>', bodyIdx);
                if (closingBracket >= 0)
                {
                    // Splicing in after the '>' puts the header first inside the existing body.
                    return htmlBody.Substring(0, closingBracket + 1) + header.ToString() + htmlBody.Substring(closingBracket + 1);
                }
            }

            // Fallback: wrap in a minimal document
            return $"<html><body>{header}{htmlBody}</body></html>";
        }
    }
}
