using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

namespace SelnoVel.Stars.Azure.Storage
{
    /// <summary>
    /// Tour group documents are kept apart from student and agent documents.
    /// </summary>
    public class TourGroupDocuments : BlobStorageBase
    {
        /// <summary>
        /// Renaming this value leaves existing tour group documents behind in the old container.
        /// </summary>
        private const string CONTAINERNAME = "tourgroupdocuments";

        /// <summary>
        ///     Use to connect to the Azure Blob Storage containing Tour Group documents.
        /// </summary>
        /// <param name="credentials">
        ///     The storage credentials.
        /// </param>
        public TourGroupDocuments(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {

        }

        private static TourGroupDocuments _instance;

        /// <summary>
        /// Built on first read with DefaultCredentials; building contacts storage.
        /// </summary>
        public static TourGroupDocuments Instance => _instance ?? (_instance = new TourGroupDocuments(DefaultCredentials));

    }
}
