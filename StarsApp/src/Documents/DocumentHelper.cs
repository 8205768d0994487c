/*
 * Carries out document add, delete and save against an IDocumentRepository, showing progress
 * dialogs over the given owner window. When the Azure setting is on, each file's content goes to a
 * blob and the row stores only the blob id. When it is off, the bytes are stored in the row
 * itself. Delete and Save tell the two kinds apart by whether a row's AZURE_BLOB_ID is null, so
 * they work with rows created either way.
 */
using System;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.WindowsAzure.Storage.Blob;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Documents
{
    class DocumentHelper
    {
        private readonly IWin32Window _ownerWindow;
        private readonly IDocumentRepository _documentRepository;

        public DocumentHelper(IWin32Window ownerWindow, IDocumentRepository documentRepository)
        {
            _ownerWindow = ownerWindow;
            _documentRepository = documentRepository;
        }

        public void Add(int entityId, string[] fileNames)
        {
            if (fileNames == null) throw new ArgumentNullException("fileNames");
            // An empty array is rejected the same as null. Callers must filter out the no-files
            // case themselves.
            if (fileNames.Length == 0) throw new ArgumentException("Value cannot be an empty collection.", "fileNames");

            // This 1-based counter feeds the progress text. With three files the dialog reads
            // "Uploading files (1 of 3)...", then 2 of 3, then 3 of 3; with one file it reads
            // "Uploading file...".
            var addItemNumber = 1;
            foreach (var fileName in fileNames)
            {
                // The setting is read again for every file. A failure on any file stops the loop,
                // and files added before it stay added.
                if (Settings.Default.UsingAzure)
                {
                    // Nullable so the catch block can tell whether the blob was created before the
                    // failure.
                    Guid? id = null;
                    try
                    {
                        var message = fileNames.Length == 1
                            ? "Uploading file..."
                            : String.Format("Uploading files ({0} of {1})...", addItemNumber, fileNames.Length);

                        //open the file and read in its data
                        using (var fileStream = File.OpenRead(fileName))
                        {
                            // The upload runs inside the dialog's operation, and the lambda writes
                            // the new blob id into the captured local. The file stream stays open
                            // until the dialog closes.
                            using (var dlg = new LongRunningOperationDialog(message, () => id = _documentRepository.CreateBlob(fileStream)))
                            {
                                //wait until the dialog is loaded before actually starting the thread
                                dlg.ShowDialog(_ownerWindow);

                                //if there was an exception, rethrow it
                                if (dlg.Exception != null)
                                    throw dlg.Exception;
                            }
                        }

                        System.Diagnostics.Debug.Assert(id.HasValue, "id != null");

                        // The full path as passed in is sent along with the blob id. The non-Azure
                        // branch passes only the file name.
                        _documentRepository.AddRow(entityId, fileName, id.Value);
                    }
                    catch
                    {
                        //if an error occurred and the blob was created, go and delete it
                        if (id.HasValue)
                            _documentRepository.DeleteBlob(id.Value);
                        // Removing the blob when the row could not be added keeps the store free
                        // of blobs that no row points to. The original exception is then rethrown
                        // unchanged.
                        throw;
                    }
                }
                else
                {
                    // Without Azure the whole file is loaded into memory and stored in the row.
                    var data = File.ReadAllBytes(fileName);
                    _documentRepository.AddRow(entityId, Path.GetFileName(fileName), data);
                }

                addItemNumber++;
            }
        }

        public void Delete(IDocumentRepositoryDataRow row)
        {
            // The blob is removed before the row. If blob deletion throws, the row is kept and can
            // still reach its blob.
            if (!row.IsAZURE_BLOB_IDNull())
                _documentRepository.DeleteBlob(row.AZURE_BLOB_ID);

            _documentRepository.DeleteRow(row);
        }

        /// <summary>
        /// A row with no blob id has its bytes read from the repository and written synchronously.
        /// Otherwise the file is downloaded from blob storage. In both cases the result is true
        /// once the file is written.
        /// </summary>
        public async Task<bool> Save(IDocumentRepositoryDataRow row, string path, string message)
        {
            if (row.IsAZURE_BLOB_IDNull())
            {
                //write the document to disk
                var data = _documentRepository.GetData(row);
                File.WriteAllBytes(path, data);
            }
            else
            {
                //create a dialog to block the UI from the time of the save...
                var dlg = new LongRunningOperationDialog(message, async () => await Task.Delay(2000));
                dlg.ShowDialog(_ownerWindow); //this stops the remaining code in this block from executing until the dialog is displayed

                // The download to path starts only after the modal dialog closes.
                await _documentRepository.DownloadBlobToFile(row.AZURE_BLOB_ID, path);
            }

            // Rows flagged as coming from the internet get the Internet security zone set on the
            // saved file.
            if (row.FROM_INTERNET)
            {
                FileHelper.SetFileSecurityZone(path, SecurityZone.Internet);
            }

            return true;
        }
    }
}
