/*
 * Binds the shared blob operations to the "tourgroupdocuments" container. Instance returns a
 * single lazily built object that uses the default credentials, and the constructor allows other
 * credentials to be supplied.
 */
using Microsoft.WindowsAzure.Storage.Auth;

namespace SelnoVel.Stars.Azure.Storage
{
    internal class TourGroupDocuments : BlobStorageBase
    {
        private const string CONTAINERNAME = "tourgroupdocuments";

        private static TourGroupDocuments _instance;

        public TourGroupDocuments(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {
            
        }

        public static TourGroupDocuments Instance
        {
            get { return _instance ?? (_instance = new TourGroupDocuments(DefaultCredentials)); }
        }
    }
}
