/*
 * Shows the contents of a Windows Shell folder in a details ListView with system icons. The user
 * can move into a subfolder by clicking or double-clicking it. Initialize picks the first folder.
 * Populate fills the list with an optional ".." parent row, then subfolders, then files that pass
 * the extension filter. _parentListViewItem holds the shell item of the folder on display.
 * RefreshView rebuilds from it, and the Filters, ShowFolders and ShowParentFolder setters call
 * RefreshView. Sorting goes through FileListViewItemSorter, which the control calls on handle
 * creation and on header clicks, and SetSortingGlyph draws the sort arrows on the header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using SelnoVel.Stars.Win32API;
using System.Diagnostics;
using Shell32;

namespace SelnoVel.Stars
{
    public class FileListView : ListView
    {
        /// <summary>
        /// Despite its name, this holds the item of the folder currently on display. RefreshView
        /// reloads from it and does nothing while it is null.
        /// </summary>
        protected ExplorerListViewItem _parentListViewItem;
        private SystemImageList _smallImageList;
        private SystemImageList _largeImageList;

        protected ColumnHeader columnHeaderName;
        protected ColumnHeader columnHeaderSize;
        protected ColumnHeader columnHeaderType;
        protected ColumnHeader columnHeaderDateModified;

        private bool _enableParentFolderSelection = true;
        private bool _displayNameColumn = true;
        private bool _displayTypeColumn = true;
        private bool _displaySizeColumn = true;
        private bool _displayDateColumn = true;
        /// <summary>
        /// Image lists are attached on the first paint rather than in the constructor (see
        /// OnPaint).
        /// </summary>
        private bool firstPaint = true;

        /// <summary>
        /// Chooses whether a single click or a double click opens a folder.
        /// </summary>
        public bool UseSingleClick { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public FileListView()
        {
            columnHeaderName = new ColumnHeader();
            columnHeaderSize = new ColumnHeader();
            columnHeaderType = new ColumnHeader();
            columnHeaderDateModified = new ColumnHeader();

            this._displayDateColumn = true;
            this._displayNameColumn = true;
            this._displaySizeColumn = true;
            this._displayTypeColumn = true;

            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 136;
            this.columnHeaderSize.Text = "Size";
            this.columnHeaderSize.TextAlign = HorizontalAlignment.Right;
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 77;
            this.columnHeaderDateModified.Text = "Date modified";
            this.columnHeaderDateModified.Width = 150;

            this.Columns.Add(columnHeaderName);
            this.Columns.Add(columnHeaderSize);
            this.Columns.Add(columnHeaderType);
            this.Columns.Add(columnHeaderDateModified);

            _smallImageList = new SystemImageList(SystemImageListSize.SmallIcons);
            _largeImageList = new SystemImageList(SystemImageListSize.LargeIcons);
            // The sorter takes this control so it can set header glyphs and call Sort.
            this.ListViewItemSorter = new FileListViewItemSorter(this);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            var listViewItemSorter = this.ListViewItemSorter as FileListViewItemSorter;
            // Sorts by the Name column once the handle exists, because SetSortingGlyph needs the
            // header handle.
            if (listViewItemSorter != null) listViewItemSorter.SetSortColumn(0);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            var listViewItemSorter = this.ListViewItemSorter as FileListViewItemSorter;
            // Clicking the same header again flips the direction. Clicking a different header
            // starts ascending.
            if (listViewItemSorter != null) listViewItemSorter.SetSortColumn(e.Column);
            base.OnColumnClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (UseSingleClick)
                ChangePathIfFolderSelected();

            base.OnClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            if (!UseSingleClick)
                ChangePathIfFolderSelected();

            base.OnDoubleClick(e);
        }

        private void ChangePathIfFolderSelected()
        {
            // Only the first selected item is checked. The path changes only when that item is a
            // folder.
            FolderItem folder = ((ExplorerListViewItem)this.SelectedItems[0]).ShellFolderItem;

            if (folder != null && folder.IsFolder)
            {
                using (new WaitCursorWrapper())
                {
                    // Records the opened folder so RefreshView reloads it.
                    _parentListViewItem = (ExplorerListViewItem)this.SelectedItems[0];
                    Folder newFolder = (Folder)folder.GetFolder;
                    Populate(newFolder);
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch for the given folder. Items come in fixed groups: the
        /// parent row first, then folders, then files. Within each group they follow shell order
        /// until the sorter reorders them.
        /// </summary>
        private void Populate(Folder folder)
        {
            List<FolderItem> folders = new List<FolderItem>();
            List<FolderItem> files = new List<FolderItem>();

            this.Items.Clear();
            this.BeginUpdate();

            // The parent row is added first, so AddParentItem can relabel it as the last item in
            // the list.
            if (ShowParentFolder) AddParentItem(folder);

            // A folder titled "Desktop" is replaced by the Desktop namespace itself before its
            // items are listed.
            if (folder.Title == "Desktop")
            {
                Shell shell = new ShellClass();
                folder = shell.NameSpace(ShellFolder.Desktop);
            }

            FolderItems folderItems = folder.Items();
            foreach (FolderItem item in folderItems)
            {
                // Items that are neither file-system objects nor folders are dropped, and so is
                // the "Control Panel" entry.
                if ((item.IsFileSystem || item.IsFolder) && item.Name != "Control Panel")
                {
                    if (item.IsFolder)
                        folders.Add(item);
                    else
                        files.Add(item);
                }
            }

            if (_showFolders)
                folders.ForEach(new Action<FolderItem>(this.AddItem));

            if (Filters.Count == 0)
            {
                files.ForEach(new Action<FolderItem>(this.AddItem));
            }
            else
            {
                // Path.GetExtension keeps the leading dot, so filters must be written like ".pdf".
                // The match ignores case.
                foreach (var file in files.Where(file => Filters.Contains(Path.GetExtension(file.Path), StringComparer.CurrentCultureIgnoreCase)))
                    this.AddItem(file);
            }    

            this.EndUpdate();
            // Columns are resized to their contents after EndUpdate, so the widths fit the new
            // items.
            this.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// Adds a row for the folder one level up and relabels it ".. (name)", with type "Parent
        /// Folder" and no date or size. Desktop gets no parent row.
        /// </summary>
        private void AddParentItem(Folder folder)
        {
            if (folder.Title != "Desktop")
            {
                FolderItems folders;
                Folder parentItem;
                string parentName = "";
                if (folder.ParentFolder != null)
                {
                    // Finds the parent's own item by title among the grandparent's items.
                    if (folder.ParentFolder.ParentFolder != null)
                    {
                        folders = (FolderItems)folder.ParentFolder.ParentFolder.Items();

                        foreach (FolderItem item in folders)
                        {
                            if (item.Name == folder.ParentFolder.Title)
                            {
                                this.AddItem(item);
                                parentName = item.Name;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Get desktop shell object
                        Shell shell = new ShellClass();
                        // For a top-level parent, the desktop directory's entry in its own parent
                        // folder becomes the parent row.
                        parentItem = shell.NameSpace(ShellFolder.DesktopDirectory); //parent item
                        folders = parentItem.ParentFolder.Items();

                        foreach (FolderItem item in folders)
                        {
                            if (item.Name == parentItem.Title)
                            {
                                this.AddItem(item);
                                parentName = item.Name;
                                break;
                            }
                        }
                    }
                    ((ExplorerListViewItem)this.Items[this.Items.Count - 1]).FileName = ".. (" + parentName + ")";
                    ((ExplorerListViewItem)this.Items[this.Items.Count - 1]).FileTypeName = "Parent Folder";
                    ((ExplorerListViewItem)this.Items[this.Items.Count - 1]).FileModifiedDate = null;
                    ((ExplorerListViewItem)this.Items[this.Items.Count - 1]).FileSize = null;
                }
            }
        }

        /// <summary>
        /// Non-file-system folders become SpecialFolderListViewItem, file-system folders
        /// FolderListViewItem, and everything else FileListViewItem. Each row takes its icon index
        /// from the shared system small-icon list, looked up by path.
        /// </summary>
        private void AddItem(FolderItem folderItem)
        {
            if (folderItem.IsFolder && !folderItem.IsFileSystem)
                this.Items.Add(new SpecialFolderListViewItem(folderItem));
            else if (folderItem.IsFolder)
                this.Items.Add(new FolderListViewItem(folderItem));
            else
                this.Items.Add(new FileListViewItem(folderItem));

            Items[this.Items.Count - 1].ImageIndex = _smallImageList.IconIndex(folderItem.Path, true);
        }

        /// <summary>
        /// Public entry for adding a ready-made item. The icon is looked up from its FileName with
        /// the second flag false.
        /// </summary>
        public void AddItem(ExplorerListViewItem explorerListViewItem)
        {
            Items.Add(explorerListViewItem);
            Items[this.Items.Count - 1].ImageIndex = _smallImageList.IconIndex(explorerListViewItem.FileName, false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Both system image lists are attached once, on the first paint after the handle
            // exists.
            if (firstPaint) //ListView caller destroyed the assigned image list when recreating the handle, need to assign it here
            {
                SystemImageListHelper.SetListViewImageList(this, _largeImageList, false);
                SystemImageListHelper.SetListViewImageList(this, _smallImageList, false);
                firstPaint = false;
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// Reattaches both system image lists when a caller needs them restored.
        /// </summary>
        public void RefreshImageList()
        {
            SystemImageListHelper.SetListViewImageList(this, _largeImageList, false);
            SystemImageListHelper.SetListViewImageList(this, _smallImageList, false);
        }
                
        /// <summary>
        /// Initializes the FileListView with folder contents from the starting path
        /// </summary>
        public void Initialize()
        {
            // Shows the Desktop namespace. The recorded folder item is the desktop directory's
            // entry, found by title in its parent's items.
            Shell shell = new ShellClass();
            Folder oFolder = shell.NameSpace(ShellFolder.Desktop);

            //Get Parent
            Folder parentFolderItem = (Folder)shell.NameSpace(ShellFolder.DesktopDirectory);
            FolderItems parentItem = parentFolderItem.ParentFolder.Items();
            foreach (FolderItem item in parentItem)
            {
                if (item.Name == parentFolderItem.Title)
                {
                    _parentListViewItem = new FolderListViewItem(item);
                    break;
                }
            }

            Populate(oFolder);
        }

        /// <summary>
        /// A null path falls back to the desktop. A path the shell cannot resolve throws
        /// IOException.
        /// </summary>
        public void Initialize(string startingPath)
        {
            if (startingPath == null)
                Initialize(); // Load desktop.
            else
            {
                Shell shell = new ShellClass();
                Folder oFolder = shell.NameSpace(startingPath);

                if (oFolder == null)
                    throw new IOException("Unable to find path " + startingPath);

                //Get Parent
                FolderItems items = oFolder.ParentFolder.Items();
                // Finds the starting folder's own item in its parent so RefreshView can reopen it
                // later.
                foreach (FolderItem item in items)
                {
                    if (item.Name == oFolder.Title)
                    {
                        _parentListViewItem = new FolderListViewItem(item);
                        break;
                    }
                }

                Populate(oFolder);
            }
        }

        /// <summary>
        /// Reloads the current folder from its shell item. Before any Initialize it does nothing.
        /// </summary>
        public void RefreshView()
        {
            if (_parentListViewItem == null)
                return;

            FolderItem folder = _parentListViewItem.ShellFolderItem;
            Folder newFolder= (Folder)folder.GetFolder;
            Populate(newFolder);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Debug.Print("pb");
            base.OnPaintBackground(pevent);
        }

        /// <summary>
        /// Size needed to show every row without scrolling. Width is the sum of the column widths.
        /// Height is max(rows, 1) × item height + header height + 20. For example, with 16-pixel
        /// items, a 36-pixel header and 5 rows: 80 + 36 + 20 = 136.
        /// </summary>
        [Browsable(false)]
        public Size PreferredDetailsSize {
            get
            {
                int width = 0;
                int height;
                
                foreach (ColumnHeader ch in this.Columns)
                    width += ch.Width;

                height = Math.Max(this.Items.Count, 1) * this.DetailsItemHeight + this.DetailsHeaderHeight + 20;

                return new Size(width, height);            
            }
        }

        [Browsable(false)]
        public int DetailsHeaderHeight {
            // The header height is taken as one item height plus 20 pixels.
            get { return this.DetailsItemHeight + 20; }
        }

        [Browsable(false)]
        public int DetailsItemHeight {
            // The font height in pixels is truncated, then 3 is added, so 13.8 becomes 16. Reading
            // Handle creates the control's handle if it does not exist yet.
            get { return (int)(this.Font.GetHeight(Graphics.FromHwnd(this.Handle))) + 3; }
        }

        private List<string> _ExtensionFilter = new List<string>();
        private bool _showFolders = true;

        /// <summary>
        /// Setting null clears the current list in place. Any other list is used by reference, so
        /// later changes to it apply on the next refresh. Each set reloads the view.
        /// </summary>
        public List<string> Filters {
            get { return _ExtensionFilter; }
            set {
                if (value == null)
                    _ExtensionFilter.Clear();
                else
                    _ExtensionFilter = value;
                RefreshView();
            }
        }

        /// <summary>
        /// Hiding folders affects only the folder rows. Files and the parent row still appear.
        /// </summary>
        public bool ShowFolders {
            get { return _showFolders; }
            set {
                _showFolders = value;
                RefreshView();
            }
        }

        [Browsable(false)]
        public ExplorerListViewItem ParentItem {
            get { return _parentListViewItem; }
        }

        /// <summary>
        /// The image list properties are hidden from the designer and from IntelliSense because the
        /// control attaches the system lists itself.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ImageList SmallImageList {
            get { return base.SmallImageList; }
            set { base.SmallImageList = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ImageList LargeImageList {
            get { return base.LargeImageList; }
            set { base.LargeImageList = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ImageList StateImageList {
            get { return base.StateImageList; }
            set { base.StateImageList = value; }
        }

        /// <summary>
        /// Turning a column off removes its header object. Turning it back on reinserts that same
        /// header.
        /// </summary>
        [Category("Appearance")]
        public bool DisplayNameColumn {
            get { return _displayNameColumn; }
            set {
                _displayNameColumn = value;

                // Reinsertion puts Name at index 0, Type at 1, Size at 2 and Date at 3 when enough
                // columns exist. Otherwise the column is appended at the end.
                if (!_displayNameColumn)
                    this.Columns.Remove(columnHeaderName);
                else
                    if (!this.Columns.Contains(columnHeaderName))
                        if (this.Columns.Count > 0)
                            this.Columns.Insert(0, columnHeaderName);
                        else
                            this.Columns.Add(columnHeaderName);
            }
        }
        [Category("Appearance")]
        public bool DisplaySizeColumn {
            get { return _displaySizeColumn; }
            set {
                _displaySizeColumn = value;

                if (!_displaySizeColumn)
                    this.Columns.Remove(columnHeaderSize);
                else
                    if (!this.Columns.Contains(columnHeaderSize))
                        if (this.Columns.Count > 2)
                            this.Columns.Insert(2, columnHeaderSize);
                        else
                            this.Columns.Add(columnHeaderSize);
            }
        }
        [Category("Appearance")]
        public bool DisplayTypeColumn {
            get { return _displayTypeColumn; }
            set {
                _displayTypeColumn = value;

                if (!_displayTypeColumn)
                    this.Columns.Remove(columnHeaderType);
                else
                    if (!this.Columns.Contains(columnHeaderType))
                        if (this.Columns.Count > 1)
                            this.Columns.Insert(1, columnHeaderType);
                        else
                            this.Columns.Add(columnHeaderType);
            }
        }
        [Category("Appearance")]
        public bool DisplayDateColumn {
            get { return _displayDateColumn; }
            set {
                _displayDateColumn = value;

                if (!_displayDateColumn)
                    this.Columns.Remove(columnHeaderDateModified);
                else
                    if (!this.Columns.Contains(columnHeaderDateModified))
                        if (this.Columns.Count > 3)
                            this.Columns.Insert(3, columnHeaderDateModified);
                        else
                            this.Columns.Add(columnHeaderDateModified);
            }
        }

        /// <summary>
        /// Counts only selected file rows. Folders and the parent row are not counted.
        /// </summary>
        [Browsable(false)]
        public int SelectedFileCount { get { return this.SelectedFileItems.Length; } }
        [Browsable(false)]
        public FileListViewItem[] SelectedFileItems { get { return this.SelectedItems.OfType<FileListViewItem>().ToArray(); } }
        /// <summary>
        /// Full paths come from each item's FileInfo.
        /// </summary>
        [Browsable(false)]
        public string[] SelectedFileNames { get { return this.SelectedFileItems.Select(file => file.FileInfo.FullName).ToArray(); } }
        [Browsable(false)]
        public string[] SelectedFileNamesWithoutPath { get { return this.SelectedFileItems.Select(file => Path.GetFileName(file.FileInfo.FullName)).ToArray(); } }

        /// <summary>
        /// Each set reloads the view so the parent row appears or disappears right away.
        /// </summary>
        [Category("Behavior")]
        public bool ShowParentFolder {
            get { return _enableParentFolderSelection; }
            set { 
                _enableParentFolderSelection = value;
                RefreshView();
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ColumnHeaderCollection Columns {
            get { return base.Columns; }
        }

        /// <summary>
        /// Updates the header's sort arrows through Win32 messages. Any call that returns zero
        /// throws Win32Exception.
        /// </summary>
        public void SetSortingGlyph(int columnIndex, SortOrder sortOrder)
        {
            // This message to the list view returns the handle of its header control.
            var hHeader = new IntPtr(User32.SendMessage(Handle, 0x101F, IntPtr.Zero, IntPtr.Zero));
            if (hHeader == IntPtr.Zero)
                throw new System.ComponentModel.Win32Exception();

            // Each column's format is read, both arrow flags are cleared, and an arrow is set only
            // on the chosen column. This removes stale arrows from columns sorted before.
            for (int i = 0; i < Columns.Count; ++i)
            {
                ComCtl32.HDITEM item = new ComCtl32.HDITEM()
                {
                    mask = ComCtl32.HDITEM.Mask.Format
                };

                if (User32.SendMessage(hHeader, 0x120B, i, ref item) == 0)
                {
                    throw new System.ComponentModel.Win32Exception();
                }

                ComCtl32.HDITEM.Format orgFmt = item.fmt;
                item.fmt &= ~(ComCtl32.HDITEM.Format.SortDown | ComCtl32.HDITEM.Format.SortUp);

                if (columnIndex == i)
                {
                    switch (sortOrder)
                    {
                        case SortOrder.None:
                            break;

                        case SortOrder.Ascending:
                            item.fmt |= ComCtl32.HDITEM.Format.SortUp;
                            break;

                        case SortOrder.Descending:
                            item.fmt |= ComCtl32.HDITEM.Format.SortDown;
                            break;

                        default:
                            throw new ArgumentOutOfRangeException("sortOrder", sortOrder, null);
                    }
                }

                // A column is written back only when its format changed.
                if (orgFmt != item.fmt)
                {
                    if (User32.SendMessage(hHeader, 0x120C, i, ref item) == 0)
                    {
                        throw new System.ComponentModel.Win32Exception();
                    }
                }
            }
        }
    }
}
