using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows;
using Shell32;
using System.IO;

namespace SelnoVel.Stars
{
    /// <summary>
    /// An enumerated type to differentiate between types of ExplorerListViewItems.
    /// </summary>
    /// <summary>
    /// A specialized type of ListViewItem that references an item in a SelnoVel.Stars.ExplorerControl.
    /// </summary>
    public class ExplorerListViewItem : ListViewItem
    {
        #region Data
        private ShellItemType _itemType;
        private FolderItem _folderItem;

        private long? _fileSize;
        private DateTime? _fileModifiedDate;
        #endregion


        #region Constructors

        private const int NameColumnIndex = 0;
        private const int SizeColumnIndex = 1;
        private const int TypeColumnIndex = 2;
        private const int DateColumnIndex = 3;

        /// <summary>
        /// Four subitems are pre-created so the name, size, type and date indexes always exist.
        /// </summary>
        private ExplorerListViewItem()
            : base(new string[4])
        {
        }

        public ExplorerListViewItem(string name, string typeName, long? fileSize = null, DateTime? modifiedDate = null)
            : this()
        {
            FileName = name;
            FileTypeName = typeName;
            FileSize = fileSize;
            FileModifiedDate = modifiedDate;
        }

        public ExplorerListViewItem(FolderItem folderItem)
            : this(folderItem.Name, folderItem.Type)
        {
            _folderItem = folderItem;

            FileName = folderItem.Name;
            FileTypeName = folderItem.Type;

            // Special folders don't have a size or modified date, but we can keep track of the path.
            if (folderItem.IsFolder && !folderItem.IsFileSystem)
            {
                _itemType = ShellItemType.SpecialFolder;
            }
            else
            {
                // Folders don't have a size, but we can get the modified date if we need it.
                if (folderItem.IsFolder && folderItem.IsFileSystem)
                {
                    try
                    {
                        // The year 1899 is treated as no date.
                        if (folderItem.ModifyDate.Year != 1899)
                        {
                            FileModifiedDate = folderItem.ModifyDate;
                        }
                    }
                    catch (ArgumentException)
                    {
                        // Sometimes GetDetailsOf will throw an exception when trying to convert folder created/modified dates. 
                        // It seems to only happen when we don't have permission to access the folder, such as the Recycle Bin.  
                        // If we encounter a value that won't convert, just ignore it.
                    }

                    _itemType = ShellItemType.FileSystemFolder;
                }
                // Anything else should be a file, and has a proper size and modified date. 
                else
                {
                    FileSize = folderItem.Size;
                    if (folderItem.ModifyDate.Year != 1899)
                        FileModifiedDate = folderItem.ModifyDate;
                    else
                        FileModifiedDate = null;

                    _itemType = ShellItemType.File;
                }
            }
        }

        private static string FormatFileSize(long fileSize)
        {
            // Thresholds are decimal but the divisors binary, with truncating division. For
            // example, 1,500 bytes shows "1 KB" and 1,048,000 bytes shows "0 MB".
            return (fileSize > 1000) ? (fileSize > 1000000) ? (fileSize > 1000000000 ? (fileSize / (1024 * 1024 * 1024)).ToString("#,0") + " GB" : (fileSize / (1024 * 1024)).ToString("#,0") + " MB") : (fileSize / 1024).ToString("#,0") + " KB" : fileSize.ToString("#,0") + " B";
        }
        #endregion


        #region Properties
        internal protected FolderItem ShellFolderItem
        {
            get { return _folderItem; }
        }

        [Browsable(false)]
        public ShellItemType ShellItemType
        {
            get { return _itemType; }
        }

        [Browsable(false)]
        public long? FileSize
        {
            get
            {
                return _fileSize;
            }
            set
            {
                _fileSize = value;
                // Clearing the size also blanks the cell text.
                SubItems[SizeColumnIndex].Text = value.HasValue ? FormatFileSize(value.Value) : null;
            }
        }

        [Browsable(false)]
        public string FileName
        {
            get
            {
                return SubItems[NameColumnIndex].Text;
            }
            set
            {
                SubItems[NameColumnIndex].Text = value;
            }
        }

        [Browsable(false)]
        public DateTime? FileModifiedDate
        {
            get
            {
                return _fileModifiedDate;
            }
            set
            {
                _fileModifiedDate = value;
                // Shown in the current culture's general date and long time format.
                SubItems[DateColumnIndex].Text = value.HasValue ? value.Value.ToString("G") : null;
            }
        }

        [Browsable(false)]
        public string FileTypeName
        {
            get
            {
                return SubItems[TypeColumnIndex].Text;
            }
            set
            {
                SubItems[TypeColumnIndex].Text = value;
            }
        }
        #endregion 


        #region Public Methods

        /// <summary>
        /// Orders by the given column. For size and date, a missing value sorts before any present
        /// value, and two missing values are equal.
        /// </summary>
        public int SortCompare(ExplorerListViewItem otherItem, int columnIndex)
        {
            switch (columnIndex)
            {
                case NameColumnIndex: return string.Compare(this.FileName, otherItem.FileName, StringComparison.CurrentCultureIgnoreCase);
                case SizeColumnIndex:
                    {
                        if (!this.FileSize.HasValue) return (!otherItem.FileSize.HasValue) ? 0 : -1;
                        return otherItem.FileSize.HasValue ? this.FileSize.Value.CompareTo(otherItem.FileSize.Value) : 1;
                    }
                case TypeColumnIndex: return string.Compare(this.FileTypeName, otherItem.FileTypeName, StringComparison.CurrentCultureIgnoreCase);
                case DateColumnIndex:
                    {
                        if (!this.FileModifiedDate.HasValue) return (!otherItem.FileModifiedDate.HasValue) ? 0 : -1;
                        return otherItem.FileModifiedDate.HasValue ? this.FileModifiedDate.Value.CompareTo(otherItem.FileModifiedDate.Value) : 1;
                    }

                // Only the four known column indexes can be compared.
                default: throw new ArgumentOutOfRangeException("columnIndex", columnIndex, null); 
            }
        }
        #endregion

    }

    /// <summary>
    /// A specialized type of ExplorerListViewItem that references a regular folder item.
    /// </summary>
    public class FolderListViewItem : ExplorerListViewItem
    {
        protected internal FolderListViewItem(FolderItem folderItem)
            : base(folderItem)
        {

        }

        public DirectoryInfo DirectoryInfo
        {
            get
            {
                return new DirectoryInfo(ShellFolderItem.Path);
            }
        }
    }

    /// <summary>
    /// A specialized type of ExplorerListViewItem that references a special folder item.
    /// </summary>
    public class SpecialFolderListViewItem : ExplorerListViewItem
    {
        protected internal SpecialFolderListViewItem(FolderItem folderItem)
            : base(folderItem)
        {

        }

        public string InternalPath
        {
            get { return ShellFolderItem.Path; }
        }

        public string InternalName
        {
            get { return ShellFolderItem.Name; }
        }
    }

    /// <summary>
    /// A specialized type of ExplorerListViewItem that references a file folder item.
    /// </summary>
    public class FileListViewItem : ExplorerListViewItem
    {
        protected internal FileListViewItem(FolderItem folderItem)
            : base(folderItem)
        {

        }

        public FileInfo FileInfo
        {
            get
            {
                return new FileInfo(ShellFolderItem.Path);
            }
        }
    }
}
