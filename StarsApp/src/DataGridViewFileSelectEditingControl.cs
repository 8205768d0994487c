/*
 * An editing control that pairs a text box with a "..." button for picking a file. In dialog mode,
 * the button opens a modal OpenFileDialog and the chosen path goes into Text. Otherwise, a
 * FileListView drop-down is added to the grid, placed below or above the button, and its selection
 * is written into Text. Picker event handlers are attached on each show and detached on each hide.
 * While the drop-down is open, column reordering is turned off, and it is restored afterwards.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace SelnoVel.Stars{
    public class DataGridViewFileSelectEditingControl: TextBoxAndButtonEditingControl {
        /// <summary>
        /// This tracks the drop-down only. Dialog mode never sets it.
        /// </summary>
        private bool FilePickerShowing;
        /// <summary>
        /// This holds the grid's AllowUserToOrderColumns value saved at show time, and
        /// restoreAllowUserFlag records whether a saved value is pending.
        /// </summary>
        private bool restoreAllowUserValue;

        private FileListView FilePicker = new FileListView();
         
        private bool restoreAllowUserFlag = false;
        /// <summary>
        /// Set when the drop-down closed because it lost focus, which a click on the "..." button
        /// itself can cause. The next button click reads it.
        /// </summary>
        private bool HidBecauseLostFocus = false;

        private int _FilePickerMaxLines = 20;

        public DataGridViewFileSelectEditingControl() {
            this.ButtonText = "...";
            this.AutoSizeButton = true;
            this.ButtonClick += new EventHandler(DataGridViewFileSelectEditingControl_ButtonClick);            
            this.FilePickerShowing = false;
            this.StartingPath = "";
            this.AllowUserToChangePath = true;

            FilePicker.View = View.Details;
            FilePicker.ShowGroups = false;
            Filters = new List<string>();
            FilePicker.HotTracking = true;
        }

        /// <summary>
        /// Trace: the drop-down is open and the user clicks "...". LostFocus hides it and sets the
        /// flag. The click then sees the flag, does nothing, and clears it. So the button acts as a
        /// toggle and doesn't reopen what it just closed.
        /// </summary>
        private void DataGridViewFileSelectEditingControl_ButtonClick(object sender, EventArgs e) {
            if (!HidBecauseLostFocus) {
                if (!FilePickerShowing) {
                    this.ShowFilePicker();
                } else {
                
                    this.HideFilePicker();
                    this.HidBecauseLostFocus = false;
                }
            }
            // Cleared on every click, so at most one click is ever swallowed.
            this.HidBecauseLostFocus = false; 
        }

        public string StartingPath { get; set; }
        public bool AllowUserToChangePath { get; set; }
        public List<string> Filters { get; set; }


        public bool UseOpenFileDialog { get; set; }
        public string OpenFileDialogFilterName { get; set; }

        private void ShowFilePicker(){
            if (UseOpenFileDialog) {
                // The filter string is "name|patterns", and "*" is put in front of each entry that
                // begins with ".". Example: Filters [".dotx", "*.docx"] with no name gives "All
                // Supported Files|*.dotx;*.docx".
                using (var openFileDialog = new OpenFileDialog {
                    Title = "Select Template",
                    SupportMultiDottedExtensions = true,
                    DereferenceLinks = true,
                    AutoUpgradeEnabled = true,
                    ShowReadOnly = false,
                    ShowHelp = false,
                    Filter = string.Format("{1}|{0}",
                    string.Join(
                        ";",
                        Filters.Select(x => (x.StartsWith(".") ? "*" : "") + x)),
                    OpenFileDialogFilterName ?? "All Supported Files"),
                    Multiselect = false,
                    ValidateNames = true,
                    InitialDirectory = Properties.Settings.Default.UsingAzure
                    ? Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                    : !String.IsNullOrEmpty(Globals.Configuration.TemplateDir)
                    ? Globals.Configuration.TemplateDir
                    : Application.StartupPath
                })
                {
                    // Cancelling leaves Text unchanged.
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.Text = openFileDialog.FileName;
                    }
                }
            } else {
                // Hiding folders and the parent entry when path changes are not allowed keeps the
                // user inside the starting folder.
                FilePicker.ShowFolders = AllowUserToChangePath;
                FilePicker.ShowParentFolder = AllowUserToChangePath;
                FilePicker.Filters = Filters;
                FilePicker.UseSingleClick = true;
                try
                {
                    if (StartingPath == "") FilePicker.Initialize();
                    else                    FilePicker.Initialize(StartingPath);
                }
                catch (IOException)
                {
                    MessageBox.Show(this, "Hmm, the templates folder isn't accessible. Check that it's set up correctly under Word Templates → General.", "Can't Find Templates! 📂", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Handlers are attached on every show and removed in HideFilePicker. Keeping these
                // paired stops handlers from piling up across repeated openings.
                this.HandleFilePickerEvents();

                // Bounds are worked out before the list becomes visible and is added to the grid.
                this.SetFilePickerBounds();
                FilePicker.Visible = true;
                FilePickerShowing = true;
                EditingControlDataGridView.Controls.Add(FilePicker);
                FilePicker.Focus();
                FilePicker.RefreshImageList();            

            // This guard means a second show without a hide doesn't overwrite the saved original
            // with the false value set below.
            if(!restoreAllowUserFlag){    //Only set if this function is called from button click and not resize of menu
                restoreAllowUserValue = EditingControlDataGridView.AllowUserToOrderColumns;
                restoreAllowUserFlag = true;
            }
            EditingControlDataGridView.AllowUserToOrderColumns = false;  //Disable column header dragging whilst file picker is shown
            }
        }
        private void HideFilePicker() {

            // Dialog mode has no drop-down, so there is nothing to tear down.
            if (UseOpenFileDialog) return;

            FilePickerShowing = false;
            FilePicker.Visible = false;
            this.UnhandleFilePickerEvents();
            // The same FileListView instance is kept and reused on the next show.
            EditingControlDataGridView.Controls.Remove(FilePicker);
            if(restoreAllowUserFlag) {
                EditingControlDataGridView.AllowUserToOrderColumns = restoreAllowUserValue;  //Only change this if this function is called from button click and not resize of menu
                restoreAllowUserFlag = false;
            }
        }
        private void FilePicker_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
           // Shows a hand cursor only while the pointer is over an item, to match single-click
           // selection.
           ListViewHitTestInfo item = FilePicker.HitTest(e.Location);
           if (item.Item != null) FilePicker.Cursor = Cursors.Hand;
            else FilePicker.Cursor = Cursors.Default;
        }
        private void HandleFilePickerEvents() {
            FilePicker.SelectedIndexChanged += new EventHandler(FilePicker_SelectedIndexChanged);
            FilePicker.Click += new EventHandler(FilePicker_Click);
            FilePicker.LostFocus += new EventHandler(FilePicker_LostFocus);
            FilePicker.KeyDown += new KeyEventHandler(FilePicker_KeyDown);
            FilePicker.MouseMove += new MouseEventHandler(FilePicker_MouseMove);
        }
        private void UnhandleFilePickerEvents() {
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            FilePicker.SelectedIndexChanged -= new EventHandler(FilePicker_SelectedIndexChanged);
            FilePicker.Click -= new EventHandler(FilePicker_Click);
            FilePicker.LostFocus -= new EventHandler(FilePicker_LostFocus);
            FilePicker.KeyDown -= new KeyEventHandler(FilePicker_KeyDown);
            FilePicker.MouseMove -= new MouseEventHandler(FilePicker_MouseMove);
        }
        /// <summary>
        /// Return and Escape both just close the drop-down. Text was already updated by
        /// SelectedIndexChanged, so Escape does not undo the selection.
        /// </summary>
        private void FilePicker_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode ) {
                case Keys.Return:
                    this.HideFilePicker();    
                    this.HidBecauseLostFocus = false;
                break;
                case Keys.Escape:
                    this.HideFilePicker();     
                    this.HidBecauseLostFocus = false;
                break;
            }
        }
        private void FilePicker_LostFocus(object sender, EventArgs e) {
            this.HideFilePicker();
            this.HidBecauseLostFocus = true;
        }
        /// <summary>
        /// The drop-down closes only once a file is selected. A click that leaves nothing selected
        /// keeps it open.
        /// </summary>
        private void FilePicker_Click(object sender, EventArgs e) {
            if ( FilePicker.SelectedFileCount>0 ){
                this.HideFilePicker();
                this.HidBecauseLostFocus = false;
            }
        }

        private void FilePicker_SelectedIndexChanged(object sender, EventArgs e) {
            // Only the first selected file is used. It is the full path when path changes are
            // allowed and the bare file name otherwise. With no selection, Text is cleared.
            Text = FilePicker.SelectedFileCount == 0 ? "" : (AllowUserToChangePath ? FilePicker.SelectedFileNames : FilePicker.SelectedFileNamesWithoutPath)[0];
        }

        /// <summary>
        /// Sizes the drop-down from the list's preferred details size, clamped to
        /// FilePickerMaxHeightInternal and the grid's client width. It is aligned to the button's
        /// right edge, or its left edge in right-to-left grids, and opens below the button unless
        /// there is more room above.
        /// </summary>
        private void SetFilePickerBounds() {
            int preferredWidth = 0;
            int preferredHeight = 2;
            int x = 0;
            Rectangle boundsRect;
            // The button rectangle, in grid client coordinates, is the anchor for every position
            // worked out below.
            boundsRect = new Rectangle(EditingControlDataGridView.PointToClient(button.PointToScreen(button.Location)), button.Size);

            Size preferredDetailsSize = FilePicker.PreferredDetailsSize;

            preferredHeight += preferredDetailsSize.Height;
            preferredWidth += preferredDetailsSize.Width;

            preferredWidth += 6;

            // When the height is capped, the list will scroll, so the width grows by a scroll
            // bar's width.
            if (preferredHeight > FilePickerMaxHeightInternal) {
                preferredHeight = FilePickerMaxHeightInternal;
                preferredWidth += SystemInformation.VerticalScrollBarWidth;
            }
            if (EditingControlDataGridView.RightToLeft == RightToLeft.No) {
                // Example: button Right 300 and width 200 give x = 101, so the drop-down's right
                // edge lands 1 pixel past the button's right edge.
                x = boundsRect.Right - preferredWidth + 1;
            } else {
                x = boundsRect.Left - 1;
            }

            int minimumX = 1;
            int clientRight = EditingControlDataGridView.ClientRectangle.Right;
            // When not all rows are displayed, the grid shows a vertical scroll bar. The usable
            // range shrinks on that side, which is the left in right-to-left grids and the right
            // otherwise.
            if (EditingControlDataGridView.DisplayedRowCount(false) < EditingControlDataGridView.RowCount) {
                if (EditingControlDataGridView.RightToLeft == RightToLeft.Yes)
                    minimumX += SystemInformation.VerticalScrollBarWidth;
                else
                    clientRight -= SystemInformation.VerticalScrollBarWidth;
            }
            if (x < minimumX) x = minimumX;

            int filePickerRight = x + preferredWidth + 1;
            // Example: x 50, width 200, clientRight 240 gives a right edge of 251, so x shifts
            // left by 11 to 39. If x was already at minimumX, the width shrinks instead.
            if (filePickerRight > clientRight) {
                if (x == minimumX) {
                    preferredWidth -= filePickerRight - clientRight;
                } else {
                    x -= filePickerRight - clientRight;
                    if (x < minimumX) {
                        preferredWidth -= minimumX - x;
                        x = minimumX;
                    }
                }
            }

            // The drop-down opens above only when the space above, less the column headers, is
            // larger than the space below. In either case the height is then capped to the space
            // available minus 2.
            if (EditingControlDataGridView.Height - boundsRect.Bottom - preferredHeight < boundsRect.Top - preferredHeight - EditingControlDataGridView.ColumnHeadersHeight) {
                preferredHeight = Math.Min(preferredHeight, boundsRect.Top - EditingControlDataGridView.ColumnHeadersHeight - 2);

                FilePicker.Bounds = new Rectangle(x, boundsRect.Top - preferredHeight, preferredWidth, preferredHeight);
            } else {
                preferredHeight = Math.Min(preferredHeight, EditingControlDataGridView.Height - boundsRect.Bottom - 2); 
                FilePicker.Bounds = new Rectangle(x, boundsRect.Bottom, preferredWidth, preferredHeight);
            }
        }

        /// <summary>
        /// Gets the suggested height to resize the editingControl.
        /// </summary>
        protected int FilePickerMaxHeightInternal{
            get{
                // This is the room the grid offers below its headers, reduced by a horizontal
                // scroll bar's height when not all columns are displayed. The result is whichever
                // is smaller, this room or FilePickerMaxLines rows plus 2. Example: 20 × 17 + 2 =
                // 342 against 300 of room gives 300.
                int editingControlRelateListDropDownHeight = EditingControlDataGridView.Height - EditingControlDataGridView.ColumnHeadersHeight - 1;

                if (EditingControlDataGridView.DisplayedColumnCount(false) < EditingControlDataGridView.ColumnCount) {
                    editingControlRelateListDropDownHeight -= SystemInformation.HorizontalScrollBarHeight;
                }
                int desiredListViewHeight = FilePickerMaxLines * FilePicker.DetailsItemHeight + 2;

                if (desiredListViewHeight < editingControlRelateListDropDownHeight){
                    return desiredListViewHeight;
                }else{
                    return editingControlRelateListDropDownHeight;
                }
            }
        }

        /// <summary>
        /// The value is not validated. A value of 0 gives a maximum height of 2 pixels.
        /// </summary>
        [DefaultValue(20)]
        public int FilePickerMaxLines {
            get {
                return _FilePickerMaxLines;
            }
            set {
                _FilePickerMaxLines = value;
            }
        }


    }
}
