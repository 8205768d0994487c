/*
 * Runs blob storage code against a local Azurite process. The constructor starts it on a free port
 * with its own temporary store and points BlobStorageBase.BlobEndpoint at it; Dispose clears the
 * endpoint, kills the process and deletes the store. xUnit builds a new instance for each test, so
 * each test gets its own emulator. One test uploads, downloads and deletes an agent document with
 * explicit credentials; the other sets the application settings by reflection and writes through
 * StudentDocuments.Instance.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using SelnoVel.Stars.Azure.Storage;
using SelnoVel.Stars.Services.Client;
using Stars.Tests;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    /// <summary>
    /// Azurite, the storage emulator, installed by `npm install --prefix .azurite azurite@3.37.0`
    /// at the repository root; started here on a free port with an empty store.
    /// </summary>
    public class AzureStorageTests : IDisposable
    {
        /// <summary>
        /// The account name also forms the path segment of the endpoint set in the constructor.
        /// </summary>
        private const string Account = "devstoreaccount1";
        private const string Key = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==";
        /// <summary>
        /// A new directory name per instance keeps runs from sharing blobs, and Dispose deletes it
        /// recursively.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly Process azurite;

        public AzureStorageTests()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder to the directory holding Stars.sln, where the
            // emulator is installed. If no ancestor holds it, GetDirectoryName returns null and
            // Path.Combine throws.
            while (!File.Exists(Path.Combine(root, "Stars.sln")))
                root = Path.GetDirectoryName(root);
            var port = Ports.Free();
            // UseShellExecute false starts node directly, so the Process handle belongs to the
            // emulator and Dispose can kill it. --loose and --skipApiVersionCheck relax the
            // emulator's checks on incoming requests.
            azurite = Process.Start(new ProcessStartInfo("node",
                $"\"{Path.Combine(root, ".azurite/node_modules/azurite/dist/src/blob/main.js")}\" --blobHost 127.0.0.1 --blobPort {port} --location \"{store}\" --silent --loose --skipApiVersionCheck")
                { UseShellExecute = false });
            // Polls the port until the emulator accepts a connection, sleeping 200 ms between
            // tries. After 100 failures, or once the process has exited, the filter is false and
            // the SocketException escapes the constructor, so the wait is bounded at about 20
            // seconds.
            for (var tries = 0; ; tries++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) when (tries < 100 && !azurite.HasExited) { Thread.Sleep(200); }
            }
            // The endpoint is set only after the port answers, so no test runs against a server
            // that is not yet listening.
            BlobStorageBase.BlobEndpoint = new Uri($"http://127.0.0.1:{port}/{Account}");
        }

        [Fact]
        public void ADocumentIsUploadedDownloadedAndDeleted()
        {
            var documents = new AgentDocuments(new StorageCredentials(Account, Key));
            // The value 250 checks that a byte above 127 survives the round trip unchanged.
            var content = new byte[] { 1, 2, 3, 250 };

            var id = documents.Create(content);

            Assert.Equal(content, documents.DownloadByteArray(id));
            documents.Delete(id);
            // Once the blob is deleted, the download is expected to surface the service error as
            // StorageException.
            Assert.Throws<StorageException>(() => documents.DownloadByteArray(id));
        }

        /// <summary>The settings of the README only; signing in applies them (and the tenant's, here none).</summary>
        [Fact]
        public void AStudentDocumentIsWrittenAndReadBackWithTheSettingsAfterSignIn()
        {
            // Settings.Default from the StarsApp assembly is reached by name and changed in place.
            var settings = (SettingsBase)Type.GetType("SelnoVel.Stars.Properties.Settings, StarsApp").GetProperty("Default").GetValue(null);
            settings["AzureStorageServerName"] = Account;
            settings["AzureBlobKey"] = Key;
            settings.GetType().GetMethod("OverrideDefaults").Invoke(settings, new object[] { new TenantSessionInfo() });
            var content = new byte[] { 4, 5, 6 };

            var id = StudentDocuments.Instance.Create(content);

            Assert.Equal(content, StudentDocuments.Instance.DownloadByteArray(id));
        }

        public void Dispose()
        {
            // The endpoint is cleared first so that later tests do not reach the killed process.
            // WaitForExit comes before the directory delete so that the process no longer holds
            // files in the store.
            BlobStorageBase.BlobEndpoint = null;
            azurite.Kill();
            azurite.WaitForExit();
            Directory.Delete(store, true);
        }
    }
}
