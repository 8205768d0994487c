/*
 * Adds a Documents tab to an entity details window. The tab holds a file list and a group of
 * action buttons for adding, opening, saving, deleting and attaching documents to an email. Attach
 * is the only way to build one: it wires the tab and the button group into the window, and the
 * button group is shown only while that tab is selected. PopulateDocuments loads rows for the
 * window's EntityId through the repository and wraps each row in a list item. Every action reads
 * the selected items' rows and passes the work to a DocumentHelper. Permissions are checked once
 * to decide which buttons exist, and checked again when each action runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.OutlookIntegration;
using FileIO = Microsoft.VisualBasic.FileIO;

namespace SelnoVel.Stars.Documents
{
    internal class DocumentInterface
    {
        private readonly IEntityDetailsWindow _entityDetailsWindow;
        private readonly IDocumentRepository _documentRepository;
        /// <summary>
        /// Each of these three permissions gates its own set of actions. Open, save and attach all
        /// share _openSavePermission.
        /// </summary>
        private readonly Permissions _addPermission;
        private readonly Permissions _openSavePermission;
        private readonly Permissions _deletePermission;
        private readonly DocumentHelper _documentHelper;

        #region UI

        /// <summary>
        /// Used both as the tab page's Name and as the value the tab-selection handler compares
        /// against, so the two must stay equal.
        /// </summary>
        private const string DOCUMENTS_TAB_PAGE_NAME = "DocumentsPage";

        /// <summary>
        /// Holds the action buttons; it lives in the window's action layout, not on the tab.
        /// </summary>
        private readonly ActionItemsGroup _actionItemsGroup = new ActionItemsGroup("Documents");
        private readonly FileListView _fileListView = new SelnoVel.Stars.FileListView
        {
            DisplayDateColumn = true,
            DisplayNameColumn = true,
            DisplaySizeColumn = true,
            DisplayTypeColumn = true,
            Dock = System.Windows.Forms.DockStyle.Fill,
            FullRowSelect = true,
            Location = new System.Drawing.Point(3, 3),
            Name = "fileListView1",
            ShowFolders = true,
            ShowParentFolder = true,
            Size = new System.Drawing.Size(840, 462),
            Sorting = System.Windows.Forms.SortOrder.Ascending,
            TabIndex = 0,
            UseCompatibleStateImageBehavior = false,
            UseSingleClick = false,
            View = System.Windows.Forms.View.Details
        };

        #endregion

        /// <summary>
        /// When false, every action button is disabled and dropping files is refused, whatever the
        /// permissions are.
        /// </summary>
        private bool _enabled = true;

        /// <summary>
        /// Private so that Attach, which also places the controls in the window, is the only way to
        /// create an instance.
        /// </summary>
        private DocumentInterface(
            IEntityDetailsWindow entityDetailsWindow, 
            IDocumentRepository documentRepository,
            Permissions addPermission,
            Permissions openSavePermission,
            Permissions deletePermission)
        {
            _entityDetailsWindow = entityDetailsWindow;
            _documentRepository = documentRepository;
            _documentHelper = new DocumentHelper(entityDetailsWindow, documentRepository);
            _addPermission = addPermission;
            _openSavePermission = openSavePermission;
            _deletePermission = deletePermission;

            _fileListView.SelectedIndexChanged += FileListViewOnSelectedIndexChanged;
            _fileListView.DoubleClick += FileListViewOnDoubleClick;
            // Drop support starts out following the add permission alone; the Enabled setter later
            // combines it with the enabled state.
            _fileListView.AllowDrop = Globals.HasPermission(addPermission);
            _fileListView.DragEnter += FileListView_DragEnter;
            _fileListView.DragDrop += FileListView_DragDrop;

            // Buttons are created only for actions the user is allowed to perform. Every button
            // except Add starts disabled until something is selected.
            if (Globals.HasPermission(_addPermission))
                _actionItemsGroup.AddItem(new ActionButton(ActionButtonStyle.Add));

            if (Globals.HasPermission(_openSavePermission))
                _actionItemsGroup.AddItem(new ActionButton("Open") { Enabled = false });

            if (Globals.HasPermission(_openSavePermission))
                _actionItemsGroup.AddItem(new ActionButton(ActionButtonStyle.Save) { Enabled = false });

            if (Globals.HasPermission(_deletePermission))
                _actionItemsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete) { Enabled = false });

			if (Globals.HasPermission(_openSavePermission))
                _actionItemsGroup.AddItem(new ActionButton(ActionButtonStyle.SendMail) { Enabled = false, Text = "Attach" });

            // Hidden until the Documents tab is selected (see TabControlOnSelectedIndexChanged).
            _actionItemsGroup.Visible = false;

            _actionItemsGroup.ActionItemClick += ActionItemsGroupOnActionItemClick;
        }

        /// <summary>
        /// Routes a clicked button by item name; a name not in this list does nothing.
        /// </summary>
        private void ActionItemsGroupOnActionItemClick(object sender, ActionItemClickArgs actionItemClickArgs)
        {
            switch (actionItemClickArgs.ItemName)
            {
                case "Add":
                    AddDocuments();
                    break;
                case "Delete":
                    DeleteSelectedDocuments();
                    break;
                case "Save":
                    SaveSelectedDocuments();
                    break;
                case "Open":
                    OpenSelectedDocuments();
                    break;
				case "SendMail":
					AttachSelectedDocumentsToNewEmail();
					break;
            }
        }

        /// <summary>
        /// A double click with nothing selected is ignored. Otherwise it behaves like the Open
        /// button.
        /// </summary>
        private void FileListViewOnDoubleClick(object sender, EventArgs eventArgs)
        {
            if (_fileListView.SelectedItems.Count == 0)
                return;

            OpenSelectedDocuments();
        }

        private void FileListViewOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            EnableOrDisableActionButtons();
        }

        /// <summary>
        /// Called after selection changes, after repopulating and after Enabled changes. Add stays
        /// available while the interface is enabled; the other four actions need at least one
        /// selected item.
        /// </summary>
        private void EnableOrDisableActionButtons()
        {
            if (_enabled)
            {
                _actionItemsGroup.EnableItem("Add");

                if (_fileListView.SelectedItems.Count == 0)
                {
                    _actionItemsGroup.DisableItem("Delete");
                    _actionItemsGroup.DisableItem("Save");
                    _actionItemsGroup.DisableItem("Open");
                    _actionItemsGroup.DisableItem("SendMail");
                }
                else
                {
                    _actionItemsGroup.EnableItem("Delete");
                    _actionItemsGroup.EnableItem("Save");
                    _actionItemsGroup.EnableItem("Open");
                    _actionItemsGroup.EnableItem("SendMail");
                }
            }
            else
            {
                _actionItemsGroup.DisableAll();
            }
        }

        /// <summary>
        /// Each selected document is saved to a numbered file under a "stars" folder in the temp
        /// directory and then opened with its associated program. The documents are handled one
        /// after another, and each save is awaited before the file is opened.
        /// </summary>
        private async void OpenSelectedDocuments()
        {
            // if there are no entries selected, break immediately
            if (_fileListView.SelectedItems.Count == 0)
                return;

            if (!Globals.HasPermission(_openSavePermission))
            {
                //if the user doesn't have access to the area of the program we're doing, break immediately
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Looks like you don't have the magic key to open documents. Chat with your Stars expert to unlock this power!", "Whoa There! 🚫", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            foreach (DocumentExplorerListViewItem selectedItem in _fileListView.SelectedItems)
            {
                //check if our directory exists, and create it if it does not
                var dirPath = Path.Combine(Path.GetTempPath(), "stars");
                // Created on first use; CreateDirectory would also succeed if the folder already
                // existed.
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // GetNextNumberedFile is given the same folder and the document name so that
                // repeat opens of one document get their own file paths.
                var path = FileHelper.GetNextNumberedFile(Path.GetTempPath() + "/stars", selectedItem.Row.NAME);

                await SaveSingleDocument(selectedItem, path);

                // If the file is missing after the save, the code waits 2 seconds, checks again
                // and, if it is still missing, saves to the same path once more.
                if (!System.IO.File.Exists(path))
                {
                    await Task.Delay(2000);
                    if (!System.IO.File.Exists(path))
                        await SaveSingleDocument(selectedItem, path);
                }

                try
                {
                    // As a last fallback, the document is saved to a new numbered path whose name
                    // starts with "temp".
                    if (!System.IO.File.Exists(path))
                    {
                        path = FileHelper.GetNextNumberedFile(Path.GetTempPath() + "/stars",
                            "temp" + selectedItem.Row.NAME);
                        await SaveSingleDocument(selectedItem, path);
                    }

                    // Polls once a second, at most 10 times, so the code waits up to about 10
                    // seconds for the file to appear before starting it.
                    int counter = 0;
                    while (!File.Exists(path) && counter < 10)
                    {
                        await Task.Delay(1000);
                        counter++;
                    }

                    //start the file with its operating system handler
                    var p = System.Diagnostics.Process.Start(path);

                    //set up a background worker to wait for exit
                    var deleteOnExitWorker = new BackgroundWorker();
                    // Blocks a worker thread, not the UI thread, until the started program exits.
                    // Any failure there, including a null process, is swallowed.
                    deleteOnExitWorker.DoWork += (o, s) =>
                    {
                        try
                        {
                            var args = (Process)s.Argument;
                            args.WaitForExit();
                        }
                        catch { }
                    };
                    deleteOnExitWorker.RunWorkerAsync(p);
                }
                catch (Win32Exception)
                {
                    //a common win32 exception, do not log
                }
            }

        }

        /// <summary>
        /// Saves the selected documents into a new, randomly named temp folder, attaches each file
        /// to a new mail item and then shows the mail window. The folder is removed afterwards
        /// whether or not the mail step succeeds.
        /// </summary>
        private async void AttachSelectedDocumentsToNewEmail()
        {
            // if there are no entries selected, break immediately
            if (_fileListView.SelectedItems.Count == 0)
                return;

            if (!Globals.HasPermission(_openSavePermission))
            {
                //if the user doesn't have access to the area of the program we're doing, break immediately
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Saving documents isn't on your menu just yet. Your Stars guru can hook you up with access!", "Nice Try! 🔒", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // create and select a new temporary directory path
            string tempPath = System.IO.Path.GetTempPath();

            // Random names are drawn until none matches an existing file at that location.
            string dirName;
            do
            {
                dirName = System.IO.Path.GetRandomFileName();
            } while (System.IO.File.Exists(System.IO.Path.Combine(tempPath, dirName)));

            tempPath = System.IO.Path.Combine(tempPath, dirName);

            // Only this folder is removed in finally, so other temp content is left alone.
            System.IO.Directory.CreateDirectory(tempPath);

            try
            {
                using (var email = Mail.New())
                {
                    // save the selected documents to the temporary directory, naming them accordingly and attaching them to the email
                    foreach (DocumentExplorerListViewItem selectedItem in _fileListView.SelectedItems)
                    {
                        // A numbered name keeps two selected documents with the same name from
                        // overwriting each other.
                        string fileName = FileHelper.GetNextNumberedFile(tempPath, selectedItem.Row.NAME);

                        await SaveSingleDocument(selectedItem, fileName);

                        email.AddAttachment(fileName);

                        // Each saved copy is deleted right after it is attached. A failed delete
                        // is ignored because removing the folder clears leftovers.
                        try
                        {
                            System.IO.File.Delete(fileName);
                        }
                        catch { }
                    }

                    // show the Outlook window so the user can verify the attachments and compose the email
                    email.ShowWindow();
                }
            }
            catch (COMException e)
            {
                // COM errors from the mail step are shown to the user and logged instead of being
                // rethrown. Any other exception skips this handler, but the folder cleanup still
                // runs.
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Stars tried to chat with Outlook, but it's not responding. Make sure Outlook is running and try again!\n\nDetails: " + e.Message, "Outlook Not Cooperating! 📧", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                ErrorLog.DumpException(e, "Document Interface, Send Email");
            }
            finally
            {
                // delete the temporary directory
                try
                {
                    System.IO.Directory.Delete(tempPath, true);
                }
                catch { }
            }
        }

        /// <summary>
        /// With one item selected, a save-file dialog picks the exact target path. With several, a
        /// folder is chosen and each document keeps its list file name inside that folder.
        /// </summary>
        private async void SaveSelectedDocuments()
        {
            // if there are no entries selected, break immediately
            if (_fileListView.SelectedItems.Count == 0)
                return;

            if (!Globals.HasPermission(_openSavePermission))
            {
                //if the user doesn't have access to the area of the program we're doing, break immediately
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Saving documents isn't on your menu just yet. Your Stars guru can hook you up with access!", "Nice Try! 🔒", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //if there is only one entry selected, open a single save dialog to save this file
            if (_fileListView.SelectedItems.Count == 1)
            {
                var selectedItem = (DocumentExplorerListViewItem)_fileListView.SelectedItems[0];

                // For a name such as "Report.pdf" this gives ".pdf"; for a name with no extension
                // it is empty, and no filter is set.
                var extension = Path.GetExtension(selectedItem.Row.NAME);

                using (var sfd = new SaveFileDialog
                {
                    Title = "Save Document",
                    AutoUpgradeEnabled = true,
                    AddExtension = true,
                    OverwritePrompt = true,
                    FileName = selectedItem.FileName
                })
                {
                    // The filter pairs the item's type name with the bare extension as the
                    // pattern.
                    if (!extension.IsNullOrEmpty())
                        sfd.Filter = selectedItem.FileTypeName + "|" + extension;

                    if (sfd.ShowDialog(_entityDetailsWindow) == DialogResult.OK)
                    {
                        await SaveSingleDocument(selectedItem, sfd.FileName);
                    }
                }
            }
            else
            {
                using (var fbd = new FolderBrowserDialog
                {
                    Description = "Save Documents",
                    ShowNewFolderButton = true,
                })
                {
                    if (fbd.ShowDialog(_entityDetailsWindow) == DialogResult.OK)
                    {
                        // Not awaited; this method returns while the per-file saves go on.
                        SaveSelectedDocuments(fbd.SelectedPath);
                    }
                }
            }
        }

        /// <summary>
        /// Saves every selected item into folderName, awaiting each save in turn. Each save gets a
        /// progress message; with 5 items the second reads "Downloading documents (2 of 5)...".
        /// </summary>
        private async void SaveSelectedDocuments(string folderName)
        {
            // it is an error if the user does not have permission - this should not happen unless
            // there is a permissions problem
            if (!Globals.HasPermission(_openSavePermission))
            {
                //if the user doesn't have access to the area of the program we're doing, break immediately
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Saving documents isn't on your menu just yet. Your Stars guru can hook you up with access!", "Nice Try! 🔒", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            int currentItemCount = 1;

            foreach (DocumentExplorerListViewItem selectedItem in _fileListView.SelectedItems)
            {
                // An existing file with the same name is overwritten without a prompt, since Save
                // writes straight to this path.
                var fileName = Path.Combine(folderName, selectedItem.FileName);

                await _documentHelper.Save(
                    selectedItem.Row,
                    fileName,
                    String.Format("Downloading documents ({0} of {1})...", currentItemCount, _fileListView.SelectedItems.Count)
                    );
                currentItemCount++;
            }

        }
        /// <summary>
        /// Checks the permission again, then saves through DocumentHelper with a fixed progress
        /// message. The result is true in both the denied and the saved case, so callers cannot use
        /// it to tell them apart.
        /// </summary>
        private async Task<bool> SaveSingleDocument(DocumentExplorerListViewItem document, string fileName)
        {
            // it is an error if the user does not have permission - this should not happen unless
            // there is a permissions problem
            if (!Globals.HasPermission(_openSavePermission))
            {
                //if the user doesn't have access to the area of the program we're doing, break immediately
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Saving documents isn't on your menu just yet. Your Stars guru can hook you up with access!", "Nice Try! 🔒", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return true;
            }

            await _documentHelper.Save(document.Row, fileName, "Downloading document...");
            return true;
        }

        /// <summary>
        /// Deletes only after a Yes/No confirmation whose default is No, then reloads the list so
        /// deleted rows disappear.
        /// </summary>
        private void DeleteSelectedDocuments()
        {
            //if no entries are selected, break immediately
            if (_fileListView.SelectedItems.Count == 0)
                return;

            // it is an error if the user does not have permission - this should not happen unless
            // there is a permissions problem
            if (!Globals.HasPermission(_deletePermission))
            {
                //if the user doesn't have access to the area of the program we're doing, break immediately
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Deleting documents? That power hasn't been unlocked for you yet. Ask your Stars whiz to level you up!", "Hold Up! ✋", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                string msg;
                // One item is named in the prompt; for 3 items the prompt reads "these 3
                // documents".
                if (_fileListView.SelectedItems.Count == 1)
                    msg = "Are you sure you want to permanently delete " + ((ExplorerListViewItem)_fileListView.SelectedItems[0]).FileName + "?\n\nThis operation is irreversible.";
                else
                    msg = String.Format("Are you sure you want to permanently delete these {0} documents?\n\nThis operation is irreversible.", _fileListView.SelectedItems.Count);

                if (
                    System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, msg, "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2) ==
                    DialogResult.Yes)
                {
                    // Each item is deleted through the helper, blob before row. An exception ends
                    // the loop before PopulateDocuments, so the list shows the old rows until it
                    // is reloaded.
                    foreach (DocumentExplorerListViewItem item in _fileListView.SelectedItems)
                    {
                        _documentHelper.Delete(item.Row);
                    }

                    PopulateDocuments();
                }
            }
        }

        /// <summary>
        /// Documents can be attached only to an entity that already has an id, which is why the
        /// window must be saved first.
        /// </summary>
        private void AddDocuments()
        {
            if (!_entityDetailsWindow.EntityId.HasValue)
            {
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Hit save first, then you can add all the documents your heart desires!", "Almost There! 💾", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!Globals.HasPermission(_addPermission))
            {
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Adding documents isn't available for you yet. Your friendly Stars expert can grant you this superpower!", "Not So Fast! 🙅", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // Multiselect lets one dialog add several files in a single Add call.
                using (var d = new OpenFileDialog
                {
                    Title = "Add Document",
                    SupportMultiDottedExtensions = true,
                    DereferenceLinks = true,
                    AutoUpgradeEnabled = true,
                    Multiselect = true
                })
                {
                    //show the dialog
                    if (d.ShowDialog(_entityDetailsWindow) == DialogResult.OK)
                    {
                        // The list is reloaded from the repository after the add, not patched
                        // locally.
                        _documentHelper.Add(_entityDetailsWindow.EntityId.Value, d.FileNames);

                        PopulateDocuments();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the copy cursor only for file drops while dropping is allowed, and refuses
        /// everything else.
        /// </summary>
        private void FileListView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && _fileListView.AllowDrop)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void FileListView_DragDrop(object sender, DragEventArgs e)
        {
            // Same rule as AddDocuments: a dropped file needs a saved entity to belong to.
            if (!_entityDetailsWindow.EntityId.HasValue)
            {
                System.Windows.Forms.MessageBox.Show(_entityDetailsWindow, "Save your work first, and then we'll get those documents added!", "One Step at a Time! 🪜", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] droppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop);

                // File.Exists is false for directories, so dropped folders are left out.
                string[] fileNames = droppedFiles.Where(f => System.IO.File.Exists(f)).ToArray();

                // This guard also keeps DocumentHelper.Add from throwing on an empty array when no
                // real files were dropped.
                if (fileNames.Length > 0)
                {
                    _documentHelper.Add(_entityDetailsWindow.EntityId.Value, fileNames);

                    PopulateDocuments();
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the repository. With no EntityId the list is simply left empty.
        /// Attach does not call this, so the owner must call it to show documents.
        /// </summary>
        public void PopulateDocuments()
        {
            // Layout is suspended while the list is cleared and refilled, then resumed once.
            _fileListView.SuspendLayout();

            _fileListView.Items.Clear();

            if (_entityDetailsWindow.EntityId.HasValue)
            {
                _documentRepository.FillDataSet(_entityDetailsWindow.EntityId.Value);

                foreach (var row in _documentRepository.Rows)
                {
                    _fileListView.AddItem(new DocumentExplorerListViewItem(row));
                }
            }

            // Refreshes the list's image list after all items are added.
            _fileListView.RefreshImageList();

            _fileListView.ResumeLayout();

            // Clearing the list removes the selection, so the button states are recalculated.
            EnableOrDisableActionButtons();
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                // Assigning the current value does nothing.
                if (_enabled == value)
                    return;

                _enabled = value;
                // Drop support needs both the enabled state and the add permission.
                _fileListView.AllowDrop = value && Globals.HasPermission(_addPermission);
                EnableOrDisableActionButtons();
            }
        }

        /// <summary>
        /// Builds the interface and inserts its controls into the window: the list goes on a new
        /// Documents tab, and the button group goes into the window's action layout. It then hooks
        /// tab changes so the buttons show only on that tab.
        /// </summary>
        public static DocumentInterface Attach(
            IEntityDetailsWindow entityDetailsWindow, 
            IDocumentRepository documentRepository,
            Permissions addPermission,
            Permissions openSavePermission,
            Permissions deletePermission)
        {
            var documentInterface = new DocumentInterface(entityDetailsWindow, documentRepository, addPermission, openSavePermission, deletePermission);

            #region UI

            // The tab page's Name must match DOCUMENTS_TAB_PAGE_NAME for the visibility check to
            // find it.
            var fileTabPage = new System.Windows.Forms.TabPage
            {
                Location = new System.Drawing.Point(4, 22),
                Name = DOCUMENTS_TAB_PAGE_NAME,
                Padding = new Padding(3),
                Size = new System.Drawing.Size(846, 468),
                TabIndex = 12,
                Text = "Documents",
                UseVisualStyleBackColor = true
            };
            fileTabPage.SuspendLayout();
            fileTabPage.Controls.Add(documentInterface._fileListView);
            entityDetailsWindow.TabControl.Controls.Add(fileTabPage);
            fileTabPage.ResumeLayout(false);
            entityDetailsWindow.ActionItemsLayout.Controls.Add(documentInterface._actionItemsGroup);

            #endregion

            // The handler is attached after the tab is added, so a selection change caused by
            // adding the tab does not reach it.
            entityDetailsWindow.TabControl.SelectedIndexChanged += documentInterface.TabControlOnSelectedIndexChanged;

            return documentInterface;
        }

        private void TabControlOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            var tabControl = (TabControl)sender;

            // When no tab is selected, SelectedTab is null and the ?? makes the button group
            // hidden.
            _actionItemsGroup.Visible = tabControl.SelectedTab?.Name.Equals(DOCUMENTS_TAB_PAGE_NAME) ?? false;
        }
    }
}
