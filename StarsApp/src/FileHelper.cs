/*
 * File utilities built on Win32 calls. They write or remove the Zone.Identifier alternate data
 * stream that records a file's security zone, choose the next unused numbered file name, and ask
 * the shell for a file type's display name. Zone marking builds the stream path from the file
 * path, then opens it through a raw Kernel32 handle wrapped in a FileStream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace SelnoVel.Stars
{
    internal static class FileHelper
    {
        public static void SetFileSecurityZone(string path, SecurityZone zone)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("Value cannot be null or empty.", "path");

            // NoZone deletes the stream, the five listed zones write it, and any other value
            // throws ArgumentOutOfRangeException.
            switch (zone)
            {
                case SecurityZone.NoZone:
                    ClearFileSecurityZone(path);
                    break;

                case SecurityZone.MyComputer:
                case SecurityZone.Intranet:
                case SecurityZone.Trusted:
                case SecurityZone.Internet:
                case SecurityZone.Untrusted:
                    // FileMode.Create replaces any existing stream, so a file that is already
                    // marked keeps only the new zone.
                    using (SafeFileHandle handle = Win32API.Kernel32.CreateFile(CreateFileSecurityZoneAlternateStreamFileName(path),
                        FileAccess.Write, FileShare.None, IntPtr.Zero, FileMode.Create, FileAttributes.Normal, IntPtr.Zero))
                    using (FileStream stream = new FileStream(handle, FileAccess.Write))
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine("[ZoneTransfer]");
                        // Writes the zone's integer value, so SecurityZone.Internet becomes
                        // "ZoneId=3".
                        writer.WriteLine(string.Format("ZoneId={0}", (int)zone));
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException("zone", zone, null);
            }
        }

        public static void ClearFileSecurityZone(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("Value cannot be null or empty.", "path");

            // Deleting the stream path removes only the zone mark and leaves the file's main
            // contents in place.
            Win32API.Kernel32.DeleteFile(CreateFileSecurityZoneAlternateStreamFileName(path));
        }

        /// <summary>
        /// Resolves to the path with ":Zone.Identifier" appended, such as
        /// "C:\data\a.txt:Zone.Identifier".
        /// </summary>
        private static string CreateFileSecurityZoneAlternateStreamFileName(string path) =>
            CreateAlternateStreamFileName(path, ":Zone.Identifier");

        private static string CreateAlternateStreamFileName(string path, string streamName) =>
            path + ":Zone.Identifier";

        public static string GetNextNumberedFile(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("Value cannot be null or empty.", "path");

            string extension = Path.GetExtension(path);
            string directory = Path.GetDirectoryName(path);
            if (string.IsNullOrEmpty(directory))
                throw new ArgumentException("Value does not contain directory information", "path");

            string fileName = Path.GetFileName(path);
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException("Value does not contain file name", "path");

            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
            string result = Path.Combine(directory, fileName);
            int number = 1;

            // Tries the name unchanged first, then numbers upwards from 1 until no file exists. If
            // "report.pdf" and "report (1).pdf" both exist, the result is "report (2).pdf" in the
            // same directory.
            while (File.Exists(result))
            {
                fileName = string.Format("{0} ({1}){2}", fileNameWithoutExtension, number++, extension);
                result = Path.Combine(directory, fileName);
            }

            return result;
        }

        /// <summary>
        /// Joins the parts with Path.Combine and numbers the combined path.
        /// </summary>
        public static string GetNextNumberedFile(params string[] paths) =>
            GetNextNumberedFile(Path.Combine(paths));

        public static string GetTypeName(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");

            Win32API.Shell32.SHGetFileInfoConstants flags =
                Win32API.Shell32.SHGetFileInfoConstants.SHGFI_TYPENAME | Win32API.Shell32.SHGetFileInfoConstants.SHGFI_USEFILEATTRIBUTES;
            // This is FILE_ATTRIBUTE_NORMAL. With SHGFI_USEFILEATTRIBUTES the shell works from the
            // name and this attribute and does not need the file to exist, so a bare name such as
            // "x.docx" still yields a type name.
            int fileAttributeNormal = 128;
            Win32API.Shell32.SHFILEINFO fileInfo;
            int fileInfoSize = Marshal.SizeOf(typeof(Win32API.Shell32.SHFILEINFO));

            Win32API.Shell32.SHGetFileInfo(filename, fileAttributeNormal, out fileInfo, fileInfoSize, (uint)flags);
            return fileInfo.szTypeName;
        }
    }
}
