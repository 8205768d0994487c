/*
 * Serves the "templates" blob container through the shared base operations. Instance is created
 * lazily with the default credentials and then reused, while callers needing other credentials can
 * use the constructor.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Auth;

namespace SelnoVel.Stars.Azure.Storage
{
    internal class Templates : BlobStorageBase
    {
        private const string CONTAINERNAME = "templates";

        private static Templates _instance;

        public Templates(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {

        }

        public static Templates Instance
        {
            get { return _instance ?? (_instance = new Templates(DefaultCredentials)); }
        }
    }
}
