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
}
