/*
 * Decides whether a file's signing certificate is accepted. The certificate must load, chain with
 * online revocation checks at the signing time, match one of the listed thumbprints and a fixed
 * common name, and the file's embedded signature must pass WinTrust. Any failed step returns
 * false.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using SelnoVel.Stars.Security;

namespace SelnoVel.Stars
{
    public static class CertificateVerifier
    {
        private static readonly string[] ValidThumbprints = new string[]
        {
            "C9B75C2C7743EFEBDEBC4CCB7AE9200A782436C2",

            "7a0dabbd874d394a7da643fd446ae6aa074f0df5",

            // Update Manager RSA Certificate 
            "90E39485E10E437A474C4674EAC57F0A4FC730BB"
        };

        public static bool Verify(string path)
        {
            X509Certificate2 cert;

            try
            {
                cert = new X509Certificate2(path);
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return false;
            }

            // The verification time is the counter-signature timestamp that Crypt32 returns, or
            // the current time when it returns null, so a certificate that has since expired is
            // judged at the file's timestamp.
            X509Chain chainChecker = new X509Chain
            {
                ChainPolicy =
                {
                    RevocationMode = X509RevocationMode.Online,
                    VerificationTime = Crypt32.GetTimestampFromCounterSignature(path) ?? System.DateTime.Now
                }
            };
            if (!chainChecker.Build(cert)) return false;
            if (chainChecker.ChainStatus.Any(x => x.Status != X509ChainStatusFlags.NoError)) return false;
            // Thumbprints compare case-insensitively, so the lower-case entry matches as well. The
            // subject is split on commas without trimming, so the common name matches only when
            // its part has no leading space, as the first part does.
            if (!ValidThumbprints.Any(t => string.Equals(cert.Thumbprint, t, StringComparison.InvariantCultureIgnoreCase)) || !cert.SubjectName.Name.Split(new[] { ',' }).Any(n => n.Equals("CN=Example Vendor Inc", StringComparison.InvariantCultureIgnoreCase))) return false;
            if (!WinTrust.VerifyEmbeddedSignature(path)) return false;
            return true;
        }
    }
}
