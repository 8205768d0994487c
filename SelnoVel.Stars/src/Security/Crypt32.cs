/*
 * Opens a signed file's embedded PKCS#7 message with CryptQueryObject, takes its first signer's
 * info, and searches that signer's unauthenticated attributes for countersignature values. Each
 * value is decoded into a signer info whose authenticated attributes are searched for a signing
 * time, which is decoded and returned as a local DateTime. The first time that decodes is
 * returned. A file that is not signed, lacks these attributes or fails to decode gives null, as
 * does a missing crypt32 library or entry point. Buffers come from AllocHGlobal and are freed in
 * finally blocks, and the message and store handles are closed in the outer finally.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoVel.Stars.Security
{
    /// <summary>
    /// Reads the signing time of the countersignature (the timestamp) embedded in an Authenticode
    /// signed file.
    /// </summary>
    static class Crypt32
    {
        /// <summary>
        /// Values passed to the crypt32 calls below; they must equal the native constants for the
        /// query, the signer-info parameter, the encodings and the decode structure types.
        /// </summary>
        private const int CERT_QUERY_OBJECT_FILE = 1;
        private const int CERT_QUERY_CONTENT_FLAG_PKCS7_SIGNED_EMBED = 1 << 10;
        private const int CERT_QUERY_FORMAT_FLAG_BINARY = 1 << 1;
        private const int CMSG_SIGNER_INFO_PARAM = 6;
        private const int X509_ASN_ENCODING = 1;
        private const int PKCS_7_ASN_ENCODING = 0x10000;
        private const string szOID_RSA_counterSign = "1.2.840.113549.1.9.6";
        private const string szOID_RSA_signingTime = "1.2.840.113549.1.9.5";
        private const int PKCS7_SIGNER_INFO = 500;

        /// <summary>
        /// Field order and types mirror the native structs, because PtrToStructure copies fields by
        /// sequential layout; int stands for each DWORD count.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CRYPT_ATTRIBUTES
        {
            public int cAttr;
            public IntPtr rgAttr;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct CRYPT_ATTRIBUTE
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pszObjId;
            public int cValue;
            public IntPtr rgValue;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct CRYPT_INTEGER_BLOB
        {
            public int cbData;
            public IntPtr pbData;
        }

        /// <summary>
        /// Only UnauthAttrs and AuthAttrs are read, but every earlier field must be present so that
        /// those two land at the right offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CMSG_SIGNER_INFO
        {
            public int dwVersion;
            public CRYPT_INTEGER_BLOB Issuer;
            public CRYPT_INTEGER_BLOB SerialNumber;
            public IntPtr HashAlgorithmOid; public CRYPT_INTEGER_BLOB HashAlgorithmParameters;
            public IntPtr HashEncryptionAlgorithmOid; public CRYPT_INTEGER_BLOB HashEncryptionAlgorithmParameters;
            public CRYPT_INTEGER_BLOB EncryptedHash;
            public CRYPT_ATTRIBUTES AuthAttrs;
            public CRYPT_ATTRIBUTES UnauthAttrs;
        }

        [DllImport("crypt32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CryptQueryObject(int dwObjectType, string pvObject, int dwExpectedContentTypeFlags,
            int dwExpectedFormatTypeFlags, int dwFlags, out int pdwMsgAndCertEncodingType, out int pdwContentType,
            out int pdwFormatType, out IntPtr phCertStore, out IntPtr phMsg, IntPtr ppvContext);

        [DllImport("crypt32.dll", SetLastError = true)]
        private static extern bool CryptMsgGetParam(IntPtr hCryptMsg, int dwParamType, int dwIndex, IntPtr pvData, ref int pcbData);

        [DllImport("crypt32.dll", SetLastError = true)]
        private static extern bool CryptDecodeObject(int dwCertEncodingType, IntPtr lpszStructType, IntPtr pbEncoded,
            int cbEncoded, int dwFlags, IntPtr pvStructInfo, ref int pcbStructInfo);

        [DllImport("crypt32.dll")]
        private static extern bool CryptMsgClose(IntPtr hCryptMsg);

        [DllImport("crypt32.dll")]
        private static extern bool CertCloseStore(IntPtr hCertStore, int dwFlags);

        /// <summary>
        /// The countersignature's signing time, or null when the file has none.
        /// </summary>
        public static DateTime? GetTimestampFromCounterSignature(string path)
        {
            // Both start at zero so the finally block closes only the handles the query actually
            // returned.
            IntPtr store = IntPtr.Zero, msg = IntPtr.Zero;
            try
            {
                if (!CryptQueryObject(CERT_QUERY_OBJECT_FILE, path, CERT_QUERY_CONTENT_FLAG_PKCS7_SIGNED_EMBED,
                    CERT_QUERY_FORMAT_FLAG_BINARY, 0, out _, out _, out _, out store, out msg, IntPtr.Zero))
                    return null;
                // Index 0 is the message's first signer; a signer that cannot be read gives null.
                var signer = GetParam(msg);
                if (signer == IntPtr.Zero) return null;
                try
                {
                    var info = Marshal.PtrToStructure<CMSG_SIGNER_INFO>(signer);
                    foreach (var counterSign in Attributes(info.UnauthAttrs, szOID_RSA_counterSign))
                    {
                        // Each countersignature value is itself an encoded signer info; one that
                        // fails to decode is skipped and the next is tried.
                        var decoded = Decode(counterSign, new IntPtr(PKCS7_SIGNER_INFO));
                        if (decoded == IntPtr.Zero) continue;
                        try
                        {
                            var counter = Marshal.PtrToStructure<CMSG_SIGNER_INFO>(decoded);
                            foreach (var time in Attributes(counter.AuthAttrs, szOID_RSA_signingTime))
                            {
                                // The decoded value is read as a 64-bit FILETIME.
                                var fileTime = Decode(time, new IntPtr(17)); // PKCS_UTC_TIME
                                if (fileTime == IntPtr.Zero) continue;
                                // Returning from inside the loops still runs every enclosing
                                // finally, so this buffer, the decoded countersignature, the
                                // signer buffer and both handles are released.
                                try { return DateTime.FromFileTime(Marshal.ReadInt64(fileTime)); }
                                finally { Marshal.FreeHGlobal(fileTime); }
                            }
                        }
                        finally { Marshal.FreeHGlobal(decoded); }
                    }
                    return null;
                }
                finally { Marshal.FreeHGlobal(signer); }
            }
            catch (DllNotFoundException) { return null; }
            catch (EntryPointNotFoundException) { return null; }
            finally
            {
                if (msg != IntPtr.Zero) CryptMsgClose(msg);
                if (store != IntPtr.Zero) CertCloseStore(store, 0);
            }
        }

        /// <summary>
        /// Two-call pattern: the first call, with a null buffer, reports the size needed, and the
        /// second fills a buffer of that size. On failure the buffer is freed and zero is returned;
        /// a non-zero result is owned by the caller, who must free it.
        /// </summary>
        private static IntPtr GetParam(IntPtr msg)
        {
            int size = 0;
            if (!CryptMsgGetParam(msg, CMSG_SIGNER_INFO_PARAM, 0, IntPtr.Zero, ref size)) return IntPtr.Zero;
            var buffer = Marshal.AllocHGlobal(size);
            if (CryptMsgGetParam(msg, CMSG_SIGNER_INFO_PARAM, 0, buffer, ref size)) return buffer;
            Marshal.FreeHGlobal(buffer);
            return IntPtr.Zero;
        }

        /// <summary>
        /// Lazily yields the value blobs of each attribute whose object identifier equals oid,
        /// walking the native arrays by struct size. The blobs still point into the caller's
        /// buffer, so they must be used before that buffer is freed.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<CRYPT_INTEGER_BLOB> Attributes(CRYPT_ATTRIBUTES attributes, string oid)
        {
            for (int i = 0; i < attributes.cAttr; i++)
            {
                var attribute = Marshal.PtrToStructure<CRYPT_ATTRIBUTE>(attributes.rgAttr + i * Marshal.SizeOf<CRYPT_ATTRIBUTE>());
                // An ordinal comparison with the marshalled ANSI identifier.
                if (attribute.pszObjId != oid) continue;
                for (int v = 0; v < attribute.cValue; v++)
                    yield return Marshal.PtrToStructure<CRYPT_INTEGER_BLOB>(attribute.rgValue + v * Marshal.SizeOf<CRYPT_INTEGER_BLOB>());
            }
        }

        private static IntPtr Decode(CRYPT_INTEGER_BLOB blob, IntPtr structType)
        {
            int size = 0;
            // The same two-call sizing as GetParam, with the X509 and PKCS#7 encodings combined
            // into one flag value.
            const int encoding = X509_ASN_ENCODING | PKCS_7_ASN_ENCODING;
            if (!CryptDecodeObject(encoding, structType, blob.pbData, blob.cbData, 0, IntPtr.Zero, ref size)) return IntPtr.Zero;
            var buffer = Marshal.AllocHGlobal(size);
            if (CryptDecodeObject(encoding, structType, blob.pbData, blob.cbData, 0, buffer, ref size)) return buffer;
            Marshal.FreeHGlobal(buffer);
            return IntPtr.Zero;
        }
    }
}
