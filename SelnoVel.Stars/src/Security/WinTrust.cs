/*
 * Checks a file's embedded Authenticode signature through WinVerifyTrust. VerifyEmbeddedSignature
 * copies the path into unmanaged memory and writes a file-info block into a second unmanaged
 * buffer. It then passes that buffer's pointer inside a WinTrustData block, together with the
 * generic verify action GUID. The enums give the numeric values of that block's fields, and both
 * buffers are freed in the finally block on every outcome.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;  // Win32Exception

namespace SelnoVel.Stars.Security
{
    /// <summary>
    /// Values equal the Win32 WTD_ constants that WinVerifyTrust reads from WINTRUST_DATA, so
    /// renumbering breaks that match.
    /// </summary>
    enum WinTrustDataUIChoice : uint
    {
        All = 1,
        None = 2,
        NoBad = 3,
        NoGood = 4
    }

    enum WinTrustDataRevocationChecks : uint
    {
        None = 0x00000000,
        WholeChain = 0x00000001
    }

    /// <summary>
    /// A Verify call keeps state that a later Close call releases.
    /// </summary>
    enum WinTrustDataStateAction : uint
    {
        Ignore = 0x00000000,
        Verify = 0x00000001,
        Close = 0x00000002,
        AutoCache = 0x00000003,
        AutoCacheFlush = 0x00000004
    }

    enum WinTrustDataUIContext : uint
    {
        Execute = 0,
        Install = 1
    }

    enum WinTrustDataChoice : uint
    {
        File = 1,
        Catalog = 2,
        Blob = 3,
        Signer = 4,
        Certificate = 5
    }

    /// <summary>
    /// Checks a file's embedded Authenticode signature with WinVerifyTrust.
    /// </summary>
    static class WinTrust
    {
        /// <summary>
        /// Action GUID passed to WinVerifyTrust; it selects the generic Authenticode verification
        /// policy.
        /// </summary>
        private static readonly Guid WINTRUST_ACTION_GENERIC_VERIFY_V2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

        /// <summary>
        /// Sequential layout makes field order match the native WINTRUST_FILE_INFO, so reordering
        /// or adding fields breaks the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class WinTrustFileInfo
        {
            public uint StructSize = (uint)Marshal.SizeOf(typeof(WinTrustFileInfo));
            public IntPtr FilePath;
            public IntPtr hFile = IntPtr.Zero;
            public IntPtr pgKnownSubject = IntPtr.Zero;
        }

        [StructLayout(LayoutKind.Sequential)]
        private class WinTrustData
        {
            /// <summary>
            /// The defaults give no UI, revocation checks on the whole chain and a file subject.
            /// StateAction stays Ignore, so no verify state is kept and no Close call is needed.
            /// </summary>
            public uint StructSize = (uint)Marshal.SizeOf(typeof(WinTrustData));
            public IntPtr PolicyCallbackData = IntPtr.Zero;
            public IntPtr SIPClientData = IntPtr.Zero;
            public WinTrustDataUIChoice UIChoice = WinTrustDataUIChoice.None;
            public WinTrustDataRevocationChecks RevocationChecks = WinTrustDataRevocationChecks.WholeChain;
            public WinTrustDataChoice UnionChoice = WinTrustDataChoice.File;
            public IntPtr FileInfoPtr;
            public WinTrustDataStateAction StateAction = WinTrustDataStateAction.Ignore;
            public IntPtr StateData = IntPtr.Zero;
            public string URLReference = null;
            public uint ProvFlags = 0;
            public WinTrustDataUIContext UIContext = WinTrustDataUIContext.Execute;
        }

        [DllImport("wintrust.dll", ExactSpelling = true, SetLastError = false, CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID, [In] WinTrustData pWVTData);

        /// <summary>
        /// True when the file's embedded signature verifies (WinVerifyTrust returns 0).
        /// </summary>
        public static bool VerifyEmbeddedSignature(string path)
        {
            // StringToCoTaskMemUni allocates unmanaged memory that the finally block releases
            // after the native call has used it.
            var fileInfo = new WinTrustFileInfo { FilePath = Marshal.StringToCoTaskMemUni(path) };
            // The buffer is sized from the managed layout, so it matches the StructSize value
            // written into it.
            var fileInfoPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(WinTrustFileInfo)));
            try
            {
                // fDeleteOld is false because the buffer is freshly allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(fileInfo, fileInfoPtr, false);
                // new IntPtr(-1) stands for INVALID_HANDLE_VALUE, which means no interactive
                // window. Any nonzero status counts as not verified, including an unsigned file or
                // a broken chain.
                return WinVerifyTrust(new IntPtr(-1), WINTRUST_ACTION_GENERIC_VERIFY_V2, new WinTrustData { FileInfoPtr = fileInfoPtr }) == 0;
            }
            catch (DllNotFoundException)
            {
                // When wintrust.dll cannot be loaded, the method reports an unverified file
                // instead of throwing.
                return false;
            }
            finally
            {
                Marshal.FreeCoTaskMem(fileInfoPtr);
                Marshal.FreeCoTaskMem(fileInfo.FilePath);
            }
        }
    }
}
