/*
 * Declares the kernel32 file and memory calls. SetLastError lets the reason for a failed
 * CreateFile or DeleteFile be read with Marshal.GetLastWin32Error.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// kernel32.dll calls.
    /// </summary>
    public static class Kernel32
    {
        /// <summary>
        /// The .NET enums are passed as raw 32-bit values. FileMode CreateNew through Truncate (1
        /// to 5) match the Win32 creation dispositions, and an invalid handle means failure.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern SafeFileHandle CreateFile(string lpFileName,
            [MarshalAs(UnmanagedType.U4)] FileAccess dwDesiredAccess, [MarshalAs(UnmanagedType.U4)] FileShare dwShareMode,
            IntPtr lpSecurityAttributes, [MarshalAs(UnmanagedType.U4)] FileMode dwCreationDisposition,
            [MarshalAs(UnmanagedType.U4)] FileAttributes dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool DeleteFile(string lpFileName);

        /// <summary>
        /// Copies Length bytes between unmanaged addresses; the source and destination may overlap.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern void RtlMoveMemory(IntPtr Destination, IntPtr Source, int Length);
    }
}
