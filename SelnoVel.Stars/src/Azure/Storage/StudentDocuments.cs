using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

namespace SelnoVel.Stars.Azure.Storage
{
    /// <summary>
    /// Student documents use a container separate from student photos.
    /// </summary>
    public class StudentDocuments : BlobStorageBase
    {
        /// <summary>
        /// Renaming this value leaves existing student documents behind in the old container.
        /// </summary>
        private const string CONTAINERNAME = "studentdocuments";

        /// <summary>
        ///     Use to connect to the Azure Blob Storage containing Student Documents.
        /// </summary>
        /// <param name="credentials">
        ///     The storage credentials.
        /// </param>
        public StudentDocuments(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {

        }

        private static StudentDocuments _instance;

        /// <summary>
        /// Built on first read with DefaultCredentials; building contacts storage.
        /// </summary>
        public static StudentDocuments Instance => _instance ?? (_instance = new StudentDocuments(DefaultCredentials));

    }
}
