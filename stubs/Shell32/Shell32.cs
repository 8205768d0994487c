// Stands in for the Shell32 COM library (Shell, Folder, FolderItem, FolderItems): ShellClass walks
// the file system with System.IO; special folders are the ones Environment.SpecialFolder names.
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace Shell32
{
    public interface Shell
    {
        Folder NameSpace(object vDir);
    }

    public interface Folder
    {
        string Title { get; }
        Folder ParentFolder { get; }
        FolderItems Items();
    }

    public interface FolderItems : IEnumerable { }

    public interface FolderItem
    {
        string Name { get; }
        string Path { get; }
        string Type { get; }
        int Size { get; }
        DateTime ModifyDate { get; }
        bool IsFolder { get; }
        bool IsFileSystem { get; }
        object GetFolder { get; }
    }

    public class ShellClass : Shell
    {
        /// <summary>
        /// vDir is a path, or a special folder number (ShellSpecialFolderConstants, the same numbers
        /// as Environment.SpecialFolder); null when there is no such folder.
        /// </summary>
        public Folder NameSpace(object vDir)
        {
            // Virtual folders such as My Computer (17) have no path here, so this gives null,
            // while the real Shell returns the virtual folder.
            var path = vDir is string s ? s : Environment.GetFolderPath((Environment.SpecialFolder)Convert.ToInt32(vDir));
            return Directory.Exists(path) ? new FileSystemFolder(new DirectoryInfo(path)) : null;
        }

        private sealed class FileSystemFolder : Folder, FolderItems
        {
            private readonly DirectoryInfo directory;

            public FileSystemFolder(DirectoryInfo directory) { this.directory = directory; }

            public string Title => directory.Name;

            public Folder ParentFolder => directory.Parent == null ? null : new FileSystemFolder(directory.Parent);

            public FolderItems Items() => this;

            public IEnumerator GetEnumerator() =>
                directory.EnumerateFileSystemInfos().Select(info => new FileSystemItem(info)).GetEnumerator();
        }

        private sealed class FileSystemItem : FolderItem
        {
            private readonly FileSystemInfo info;

            public FileSystemItem(FileSystemInfo info) { this.info = info; }

            public string Name => info.Name;
            public string Path => info.FullName;
            /// <summary>
            /// The type is made from the extension, as "TXT File", while the real shell gives the
            /// type name registered for the file.
            /// </summary>
            public string Type => IsFolder ? "File folder" : (info.Extension.TrimStart('.').ToUpperInvariant() + " File").Trim();
            public int Size => info is FileInfo file ? (int)Math.Min(file.Length, int.MaxValue) : 0;
            public DateTime ModifyDate => info.LastWriteTime;
            public bool IsFolder => info is DirectoryInfo;
            public bool IsFileSystem => true;
            public object GetFolder => info is DirectoryInfo d ? new FileSystemFolder(d) : null;
        }
    }
}
