/*
 * Edits the Word template rows of the shared configuration tables, one template type at a time,
 * and saves or discards them when the dialog closes. The constructor binds the grid to
 * Globals.Configuration.DataTables, so every grid edit goes straight into those shared tables.
 * Choosing a tree node sets a TEMPLATE_TYPE filter and the type code that new rows receive. On
 * Save and Close with Azure in use, new or re-pointed templates are uploaded first, so their blob
 * ids are in the rows before AcceptChanges runs. Blobs of deleted rows are removed only after that
 * save succeeds. A failed save reloads the configuration and deletes uploaded blobs that no row
 * refers to, while Cancel rejects every change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Azure;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    internal partial class TemplateConfigurationWindow : Form
    {
        /// <summary>
        /// TEMPLATE_TYPE code of the tree node shown now. SetWordTemplatesGroup writes it, and
        /// DataGrid_DefaultValuesNeeded copies it into each new grid row, so new rows still match
        /// the binding source filter.
        /// </summary>
        private int CurrentTemplateTypeCode;

        public TemplateConfigurationWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            // The format list is set up before the grid is bound, so the bound AutoSaveFormat
            // values have items to match.
            SetupAutoSaveFormatColumn();
            // DisableAutoUpdate stays set from here until FormClosing reaches
            // EnableConfigAutoUpdate.
            DisableConfigAutoUpdate();
            BindDataSources();
            HideUnwantedColumns();
            SetAzureSpecificProperties();
            DoInitialDisplay();
            HandleDataErrors();
            // Nodes.Find searches child nodes too and returns an array, so [0] depends on the
            // designer tree containing a node named WordOffer.
            treeView1.SelectedNode = treeView1.Nodes.Find("WordOffer", true)[0];
            treeView1.SelectedNode.EnsureVisible();
            SetWordTemplatesGroup("Offer", (int)TemplateType.Offer);
        }
        #region Startup Methods
        /// <summary>
        /// Only with Azure can the filename cell be edited through a file dialog, and only then is
        /// the Download column visible. Without Azure the designer leaves AllowUserToChangePath
        /// false and the column hidden.
        /// </summary>
        private void SetAzureSpecificProperties()
        {
            if (Settings.Default.UsingAzure)
            {
                this.wORDNAMEDataGridViewTextBoxColumn.AllowUserToChangePath = true;
                this.wORDNAMEDataGridViewTextBoxColumn.UseOpenFileDialog = true;
                this.wORDNAMEDataGridViewTextBoxColumn.OpenFileDialogFilterName = "All Word Templates";
                templateDownloadButtonColumn.Visible = true;
            }
        }
        /// <summary>
        /// The location column appears only when the configuration is multi-location, so
        /// single-location setups never see it.
        /// </summary>
        private void HideUnwantedColumns()
        {
            if (!Globals.Configuration.MultiLocation) this.lOCATIONNODataGridViewTextBoxColumn.Visible = false;
        }
        /// <summary>
        /// Sets the folder the filename column starts browsing from. When no template folder is
        /// configured, the application's startup folder is used instead.
        /// </summary>
        private void DoInitialDisplay()
        {
            if (Globals.Configuration.TemplateDir == "")
            {
                wORDNAMEDataGridViewTextBoxColumn.StartingPath = Application.StartupPath;
            }
            else
            {
                wORDNAMEDataGridViewTextBoxColumn.StartingPath = Globals.Configuration.TemplateDir;
            }
        }

        /// <summary>
        /// Keys are shorts cast from AutoSaveFormat, and ValueMember is Key. The cell values must
        /// therefore be shorts to match an item, which is why DataGrid_DefaultValuesNeeded stores
        /// (short)AutoSaveFormat.PDF.
        /// </summary>
        private void SetupAutoSaveFormatColumn()
        {
            var formats = new List<KeyValuePair<short, string>>
            {
                new KeyValuePair<short, string>((short)AutoSaveFormat.PDF, "PDF"),
                new KeyValuePair<short, string>((short)AutoSaveFormat.Word, "Word")
            };
            AutoSaveFormatColumn.DataSource = formats;
            AutoSaveFormatColumn.ValueMember = "Key";
            AutoSaveFormatColumn.DisplayMember = "Value";
        }
        #endregion
        #region Lock Methods
        /// <summary>
        /// These two methods toggle Globals.Configuration.DisableAutoUpdate. The catch paths in
        /// FormClosing that cancel the close return before EnableConfigAutoUpdate, so the flag
        /// stays set while the window remains open.
        /// </summary>
        private void DisableConfigAutoUpdate()
        {
            Globals.Configuration.DisableAutoUpdate = true;
        }
        private void EnableConfigAutoUpdate()
        {
            Globals.Configuration.DisableAutoUpdate = false;
        }
        #endregion
        #region Error Handling
        private void HandleDataErrors()
        {
            this.WordTemplatesData.DataError += new DataGridViewDataErrorEventHandler(DataGrid_DataError);
        }

        /// <summary>
        /// Shows a warning, then logs the failing cell's details through ErrorLog.DumpDataError
        /// with the grid as context.
        /// </summary>
        private void DataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(this, "The template grid got a bit confused displaying that data! 📊\n\nTry closing and reopening this window. If it keeps happening, some data might need cleaning up.", "Grid Got Tangled!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ErrorLog.DumpDataError(e, (DataGridView)sender, "Template Configuration Window");
        }
        #endregion
        #region Bindings, Display and Validation Methods
        /// <summary>
        /// Replaces the designer's empty dataset with the shared configuration tables.
        /// WordTemplatesBindingSource keeps its designer DataMember of TEMPLATES, so grid edits
        /// land in Globals.Configuration.DataTables.TEMPLATES.
        /// </summary>
        private void BindDataSources()
        {
            systemConfiguration = Globals.Configuration.DataTables;
            WordTemplatesBindingSource.DataSource = systemConfiguration; 
            // The designer's DataMember of LOCATION is cleared first, so it is not applied to the
            // plain list assigned next.
            lOCATIONBindingSource1.DataSource = null; lOCATIONBindingSource1.DataMember = "";
            // A leading (All) entry with a DBNull key matches the column's NullValue of (All).
            // LOCATION_NO is boxed to object in both anonymous types so Concat sees one element
            // type. For locations 1 LON and 2 MAN the list becomes (DBNull, (All)), (1, LON), (2,
            // MAN).
            lOCATIONBindingSource1.DataSource = (new[] { new { LOCATION_NO = (object)System.DBNull.Value, LOCATION_CODE = "(All)" } }).Concat(
                from x in systemConfiguration.LOCATION
                select new {LOCATION_NO=(object)x.LOCATION_NO, LOCATION_CODE=x.LOCATION_CODE}
                ).ToList();
        }
        #endregion
        #region Delete Row Events
        /// <summary>
        /// The row arrives through the menu item's Tag, set in DataGrid_CellContextMenuStripNeeded.
        /// It is the row that was right-clicked, which need not be the selected row.
        /// </summary>
        private void DataGridDeleteMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow rowToRemove = (DataGridViewRow)((ToolStripMenuItem)sender).Tag;
            if (rowToRemove != null)
            {
                DataGridView desiredGrid = rowToRemove.DataGridView;
                // The grid's uncommitted new-row placeholder cannot be removed, so it is skipped.
                if (!rowToRemove.IsNewRow)
                {
                    desiredGrid.Rows.Remove(rowToRemove);
                }
            }
        }

        /// <summary>
        /// The Tag holds the grid itself, set when the multiple-selection menu was chosen.
        /// </summary>
        private void DataGridDeleteMultipleMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView desiredGrid = (DataGridView)((ToolStripMenuItem)sender).Tag;
            if (desiredGrid != null)
            {
                desiredGrid.RemoveSelectedRows();
            }
        }
        #endregion
        #region Context Menu Events
        /// <summary>
        /// Picks a menu for a right-click on a data row while no cell is being edited. With no
        /// selection, or exactly one selected cell outside the new row, the single-row menu targets
        /// the clicked row. With several selected cells, the multi-row menu appears only if the
        /// clicked row (on a header click) or the clicked cell is itself selected. Otherwise the
        /// single-row menu is used. No menu is set when the first selected cell belongs to the new
        /// row.
        /// </summary>
        private void DataGrid_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            {
                if (e.RowIndex >= 0)
                {
                    if (((DataGridView)sender).EditingControl == null) //Only show context menu when not editing cell contents
                    {
                        if (((DataGridView)sender).SelectedCells.Count == 0)
                        {
                            DataGridDeleteMenuItem.Tag = ((DataGridView)sender).Rows[e.RowIndex];
                            e.ContextMenuStrip = dataGridSingleSelectionContextMenu;
                        }
                        else if (((DataGridView)sender).SelectedCells.Count > 1 && !((DataGridView)sender).SelectedCells[0].OwningRow.IsNewRow)
                        {
                            // A ColumnIndex of -1 means the row header was clicked, so selection
                            // is tested on the whole row instead of on one cell.
                            if (e.ColumnIndex == -1) //Clicked row header
                            {
                                if (((DataGridView)sender).Rows[e.RowIndex].Selected)
                                {
                                    DataGridDeleteMultipleMenuItem.Tag = sender;
                                    e.ContextMenuStrip = dataGridMultipleSelectionContextMenu;
                                }
                                else
                                {
                                    DataGridDeleteMenuItem.Tag = ((DataGridView)sender).Rows[e.RowIndex];
                                    e.ContextMenuStrip = dataGridSingleSelectionContextMenu;
                                }
                            }
                            else
                            {
                                if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                                {
                                    DataGridDeleteMultipleMenuItem.Tag = sender;
                                    e.ContextMenuStrip = dataGridMultipleSelectionContextMenu;
                                }
                                else
                                {
                                    DataGridDeleteMenuItem.Tag = ((DataGridView)sender).Rows[e.RowIndex];
                                    e.ContextMenuStrip = dataGridSingleSelectionContextMenu;
                                }
                            }
                        }
                        else if (((DataGridView)sender).SelectedCells.Count == 1 && !((DataGridView)sender).SelectedCells[0].OwningRow.IsNewRow)
                        {
                            DataGridDeleteMenuItem.Tag = ((DataGridView)sender).Rows[e.RowIndex];
                            e.ContextMenuStrip = dataGridSingleSelectionContextMenu;
                        }
                    }
                }
            }
        }
        #endregion
        #region Partner Window Events
        /// <summary>
        /// Runs on every close. OK saves, Cancel rejects. Closing paths that report a failure set
        /// e.Cancel and return early, so the user can correct the data and press Save and Close
        /// again.
        /// </summary>
        private void SystemConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Ending the current row's edit moves its proposed values into the row, so the
                // RowState and field checks below see the latest grid input.
                var offerRow = (System.Data.DataRowView)WordTemplatesBindingSource.Current;
                if (offerRow != null) offerRow.Row.EndEdit();

                var uploadedTemplates = new List<Guid>();
                var removedTemplates = new List<Guid>();
                
                if (Settings.Default.UsingAzure)
                {
                    // A row is uploaded when it is not deleted and has no blob id yet, or when it
                    // is modified and either its blob id or WORD_NAME changed. The row behind the
                    // grid's new-row placeholder is excluded, so a half-entered row is not
                    // uploaded.
                    var newTemplates = Globals.Configuration.DataTables.TEMPLATES.Where(t => (t.RowState != DataRowState.Deleted && t.IsAZURE_BLOB_IDNull()) || (t.RowState == DataRowState.Modified && (t.IsFieldChanged<Guid>(Globals.Configuration.DataTables.TEMPLATES.AZURE_BLOB_IDColumn) || t.IsFieldChanged<string>(Globals.Configuration.DataTables.TEMPLATES.WORD_NAMEColumn)))).Where(t => WordTemplatesData.NewRowIndex <= -1 || WordTemplatesData.Rows[WordTemplatesData.NewRowIndex].DataBoundItem == null || (((DataRowView) WordTemplatesData.Rows[WordTemplatesData.NewRowIndex].DataBoundItem).Row != t)).ToList();

                    // Deleted rows expose only their Original version, so the blob id is read from
                    // it. Only deleted rows that had a blob id are listed for removal.
                    removedTemplates.AddRange(Globals.Configuration.DataTables.TEMPLATES.Where(t => t.RowState == DataRowState.Deleted && t.Field<Guid?>(Globals.Configuration.DataTables.TEMPLATES.AZURE_BLOB_IDColumn, DataRowVersion.Original) != null).Select(t => t.Field<Guid>(Globals.Configuration.DataTables.TEMPLATES.AZURE_BLOB_IDColumn, DataRowVersion.Original)));

                    if (newTemplates.Any())
                    {
                        using (var d = new LongRunningOperationDialog("Uploading templates...", o =>
                        {
                            foreach (var t in newTemplates)
                            {
                                
                                // PromptOnError lets the user retry a failed upload. On a
                                // non-Retry answer it returns null, and the throw below stops the
                                // whole upload batch.
                                var result = PromptOnError(() => SelnoVel.Stars.Azure.Storage.Templates.Instance.Upload(t.WORD_NAME), "Unable to find template file", t.WORD_NAME);

                                if (result.HasValue)
                                {
                                    // The new blob id is written into the row before
                                    // AcceptChanges, so it is saved with the row. It is also
                                    // recorded so it can be deleted if the save fails.
                                    t.AZURE_BLOB_ID = result.Value;
                                    uploadedTemplates.Add(result.Value);
                                }
                                else
                                {
                                    throw new ApplicationException("Failed to upload a template");
                                }
                            }

                        }))
                        {
                            d.ShowDialog(this);
                            // This rethrow happens before the save's try block, so the catch
                            // blocks below do not handle it.
                            if (d.Exception != null)
                                throw d.Exception;
                        }
                    }
                }

                var changesSaved = false;
                using (new WaitCursorWrapper())
                    try
                    {
                        // changesSaved becomes true only after AcceptChanges returns.
                        // RemoveOrphanedTemplates uses it to decide whether the deleted rows' blob
                        // ids are passed on for clearing.
                        Globals.Configuration.AcceptChanges();
                        changesSaved = true;
                        // Old blobs are deleted only after the rows that pointed to them were
                        // saved as deleted.
                        if (Settings.Default.UsingAzure) RemoveOldTemplates(removedTemplates);
                    }
                    catch (DBConcurrencyException)
                    {
                        MessageBox.Show(this, "A concurrency error has occurred. This usually happens when more than one user simultaneously attempts to affect the same data.\nPlease verify your changes, then click Save and Close again.", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Globals.Configuration.LoadConfig(true);
                        if (Settings.Default.UsingAzure) RemoveOrphanedTemplates(uploadedTemplates, changesSaved ? removedTemplates : new List<Guid>());
                        e.Cancel = true;
                        return;
                    }
                    catch (SqlException exc)
                    {
                        // Only this ErrorCode value gets the validation message. Every other
                        // SqlException gets the generic one. Both reload the configuration and
                        // keep the window open.
                        if (exc.ErrorCode == -2146232060)
                        {
                            MessageBox.Show(this, "Something doesn't seem quite right. Please double-check what you were doing. For example, a date range may have been entered backwards or you tried to delete something assigned to a student or agent.\n\nIf you still can't find the problem, please contact Stars Support.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ErrorLog.DumpException(exc, "System Configuration Window, Accept Changes, Validation error");
                            Globals.Configuration.LoadConfig(true);
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            MessageBox.Show(this, "Something doesn't seem quite right. Please try again. If this message persists, please contact Stars Support.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ErrorLog.DumpException(exc, "System Configuration Window, Accept Changes, Database error");
                            Globals.Configuration.LoadConfig(true);
                            e.Cancel = true;
                            return;
                        }
                    }
                    catch (Exception exc)
                    {
                        // Unlike the branches above, this one does not set e.Cancel, so the window
                        // continues closing after the reload.
                        MessageBox.Show(this, "Oops! Couldn't save those template settings - something got in the way! 🚧\n\nWe've rolled back to the previous settings. Try making your changes again.", "Save Didn't Stick!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ErrorLog.DumpException(exc, "Template Configuration Window, Accept Changes");
                        Globals.Configuration.LoadConfig(true);
                        if (Settings.Default.UsingAzure) RemoveOrphanedTemplates(uploadedTemplates, changesSaved ? removedTemplates : new List<Guid>());
                    }
            }
            else if (DialogResult == DialogResult.Cancel)
            {
                using (new WaitCursorWrapper())
                    Globals.Configuration.RejectChanges();
            }
            EnableConfigAutoUpdate();
        }

        /// <summary>
        /// Runs after LoadConfig has reloaded the rows. An uploaded id that no reloaded TEMPLATES
        /// row refers to is deleted from storage, while ids still in use are kept. Example: uploads
        /// A and B where only B is saved in a row, so only A is deleted.
        /// </summary>
        private void RemoveOrphanedTemplates(List<Guid> uploadedTemplates, List<Guid> removedTemplates)
        {
            var orphanedTemplates = uploadedTemplates.Where(tId => !Globals.Configuration.DataTables.TEMPLATES.Any(t => !t.IsAZURE_BLOB_IDNull() && t.AZURE_BLOB_ID == tId)).ToList();
            if (orphanedTemplates.Any())
            {
                using (var d = new LongRunningOperationDialog("Uploading templates...", () =>
                {
                    foreach (var t in orphanedTemplates)
                    {
                        SelnoVel.Stars.Azure.Storage.Templates.Instance.Delete(t);
                    }
                }))
                {
                    d.ShowDialog(this);
                }
            }

            // Reloaded rows that still hold an id from removedTemplates have it set to null and
            // saved. The caller passes an empty list unless AcceptChanges had already succeeded.
            var templatesToClear =
                Globals.Configuration.DataTables.TEMPLATES.Where(
                    t => !t.IsAZURE_BLOB_IDNull() && removedTemplates.Contains(t.AZURE_BLOB_ID)).ToList();

            if (templatesToClear.Any())
            {
                foreach (var t in templatesToClear)
                    t.SetAZURE_BLOB_IDNull();
                Globals.Configuration.AcceptChanges();
            }
        }

        /// <summary>
        /// Deletes each listed blob id from template storage inside a progress dialog. An empty
        /// list shows no dialog.
        /// </summary>
        private void RemoveOldTemplates(List<Guid> removedTemplates)
        {
            if (removedTemplates.Any())
            {
                using (var d = new LongRunningOperationDialog("Uploading templates...", () =>
                {
                    foreach (var id in removedTemplates)
                    {
                        SelnoVel.Stars.Azure.Storage.Templates.Instance.Delete(id);
                    }
                }))
                {
                    d.ShowDialog(this);
                }
            }
        }
        #endregion
        #region TreeView Events
        /// <summary>
        /// Maps node Names from the designer tree to template types. The Accommodation parent
        /// node's Name matches no case, so selecting it leaves the current filter and caption
        /// unchanged.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (e.Node.Name)
            {
                case "WordStudent":
                    SetWordTemplatesGroup("Student", (int)TemplateType.Student);
                    break;
                case "WordOffer":
                    SetWordTemplatesGroup("Offer", (int)TemplateType.Offer);
                    break;
                case "WordAgent":
                    SetWordTemplatesGroup("Agent", (int)TemplateType.Agent);
                    break;
                case "WordReceipt":
                    SetWordTemplatesGroup("Receipt", (int)TemplateType.Receipt);
                    break;
                case "WordTransfer":
                    SetWordTemplatesGroup("Transfer", (int)TemplateType.Transfer);
                    break;
                case "WordEnrolStudent":
                    SetWordTemplatesGroup("Student Enrolment", (int)TemplateType.StudentEnrolment);
                    break;
                case "WordAccomodationStudent":
                    SetWordTemplatesGroup("Student Accomodation", (int)TemplateType.StudentAccomodation);
                    break;
                case "WordAccomodationProvider":
                    SetWordTemplatesGroup("Accomodation Provider", (int)TemplateType.AccomodationProvider);
                    break;
            }
        }

        private void SetWordTemplatesGroup(string subCaption, int templateType)
        {
            WordTemplatesGroup.Text = subCaption + " Word Templates";
            // Builds a DataView filter expression such as "TEMPLATE_TYPE = 3", so only rows of
            // that type show in the grid.
            WordTemplatesBindingSource.Filter = "TEMPLATE_TYPE = " + templateType.ToString();
            CurrentTemplateTypeCode = templateType;
        }
        #endregion
        #region Form DefaultValuesNeeded events
        /// <summary>
        /// Row index -1 is skipped. The switch keys on the grid's Name, so only the template grid
        /// receives defaults.
        /// </summary>
        private void DataGrid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            if (e.Row.Index == -1) return;

            var dgv = (DataGridView)sender;

            switch (dgv.Name)
            {
                case "WordTemplatesData":
                    {
                        // Assigning the current type keeps the new row inside the active
                        // TEMPLATE_TYPE filter.
                        e.Row.Cells["tEMPLATETYPEDataGridViewTextBoxColumn"].Value = CurrentTemplateTypeCode;
                        e.Row.Cells["AutoSaveToDocumentsColumn"].Value = false;
                        e.Row.Cells["AutoSaveFormatColumn"].Value = (short)AutoSaveFormat.PDF;
                        break;
                    }
            }
        }
        #endregion
        #region Cell Content Events
        /// <summary>
        /// Download is handled only with Azure, for a saved row that already has a blob id. New
        /// rows and rows without an id do nothing.
        /// </summary>
        private void WordTemplatesData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (WordTemplatesData.Columns[e.ColumnIndex] == templateDownloadButtonColumn)
            {
                if (Settings.Default.UsingAzure)
                {
                    if (WordTemplatesData.Rows[e.RowIndex].IsNewRow) return;
                    // Rows are bound to DataRowViews, so the typed TEMPLATES row is reached
                    // through .Row.
                    var template = (SystemConfiguration.TEMPLATESRow)((DataRowView)WordTemplatesData.Rows[e.RowIndex].DataBoundItem).Row;
                    if (template.IsAZURE_BLOB_IDNull()) return;

                    // The suggested name is the file name part of WORD_NAME. The filter comes from
                    // Util.GetOpenFileDialogFilterByExtension applied to that name.
                    using (var sfd = new SaveFileDialog
                        {
                            Title = $"Save Template",
                            SupportMultiDottedExtensions = true,
                            DereferenceLinks = true,
                            AutoUpgradeEnabled = true,
                            ShowHelp = false,
                            ValidateNames = true,
                            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                            FileName = Path.GetFileName(template.WORD_NAME),
                            Filter = Util.GetOpenFileDialogFilterByExtension(template.WORD_NAME),
                            OverwritePrompt = true,
                            AddExtension = true
                        })
                    {
                        if (sfd.ShowDialog(this) == DialogResult.OK)
                        {
                            using (var d = new LongRunningOperationDialog("Downloading Template...", () => SelnoVel.Stars.Azure.Storage.Templates.Instance.DownloadToFile(template.AZURE_BLOB_ID, sfd.FileName)))
                            {
                                d.ShowDialog(this);
                                // A download failure is caught by the dialog and reported here, so
                                // it never leaves this handler.
                                if (d.Exception != null)
                                {
                                    MessageBox.Show(this, "We were unable to download the template at this time. Please try again later.", "Download Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ErrorLog.DumpException(d.Exception, "System Configuration, Download Template");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any cell edit, including a new WORD_NAME, can change whether the row's download button
        /// should be enabled, so the check runs again.
        /// </summary>
        private void WordTemplatesData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return; //header row
            SetDownloadButtonEnabledForTemplatesRow(e.RowIndex);
        }
        #endregion
        #region RowAdded Events
        /// <summary>
        /// The added rows are the RowCount consecutive rows starting at RowIndex. Example: RowIndex
        /// 3 with RowCount 2 updates rows 3 and 4.
        /// </summary>
        private void WordTemplatesData_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            var rowIndex = e.RowIndex;
            for (int i = 0; i < e.RowCount; i++)
            {
                if (rowIndex != -1) //skip the header row
                    SetDownloadButtonEnabledForTemplatesRow(rowIndex++);
            }
        }
        #endregion
        #region Utility Methods
        /// <summary>
        /// Has no effect without Azure. The button stays disabled for the new row.
        /// </summary>
        private void SetDownloadButtonEnabledForTemplatesRow(int rowIndex)
        {
            if (!Settings.Default.UsingAzure) return;
            var row = WordTemplatesData.Rows[rowIndex];
            var button = (DataGridViewDisableableButtonCell)WordTemplatesData[templateDownloadButtonColumn.Name, rowIndex];
            if (row.IsNewRow)
            {
                button.Enabled = false;
            }
            else
            {
                var dataRow = (SystemConfiguration.TEMPLATESRow)((DataRowView)row.DataBoundItem).Row;
                // The button is enabled only when the row has a blob id and both IsFieldChanged
                // and IsFieldChanging report false for WORD_NAME. This keeps the download from
                // fetching a blob that no longer matches the filename shown.
                var newValue = !dataRow.IsAZURE_BLOB_IDNull() && !dataRow.IsFieldChanged<string>(Globals.Configuration.DataTables.TEMPLATES.WORD_NAMEColumn) && !dataRow.IsFieldChanging<string>(Globals.Configuration.DataTables.TEMPLATES.WORD_NAMEColumn);
                button.Enabled = newValue;
                // With UseColumnTextForButtonValue set, the formatted value is the column's Text,
                // so an enabled button's tooltip repeats its caption.
                button.ToolTipText = newValue ? (string)button.FormattedValue : "File is not uploaded";
            }
        }
        #endregion

        /// <summary>
        /// Runs <paramref name="action"/>; when it fails the user is told why, with what it was
        /// working on, and may retry. Null when the user gives up.
        /// </summary>
        private static T? PromptOnError<T>(Func<T> action, string caption, string subject) where T : struct
        {
            while (true)
            {
                try
                {
                    return action();
                }
                catch (Exception ex)
                {
                    // The loop has no attempt limit. It ends only when the action succeeds or the
                    // user picks anything other than Retry.
                    if (MessageBox.Show(subject + "\n\n" + ex.Message, caption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) != DialogResult.Retry)
                        return null;
                }
            }
        }
    }
}
