using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

namespace SelnoVel.Stars.Azure.Storage
{
    /// <summary>
    /// Photos sit in their own container, separate from student documents, and use the same Guid
    /// naming as documents.
    /// </summary>
    public class StudentPhotos : BlobStorageBase
    {
        /// <summary>
        /// Renaming this value leaves existing photos behind in the old container.
        /// </summary>
        private const string CONTAINERNAME = "studentphotos";

        /// <summary>
        ///     Use to connect to the Azure Blob Storage for Student Photographs.
        /// </summary>
        /// <param name="credentials">
        ///     The storage credentials.
        /// </param>
        public StudentPhotos(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {

        }

        private static StudentPhotos _instance;

        /// <summary>
        /// Built on first read with DefaultCredentials; building contacts storage.
        /// </summary>
        public static StudentPhotos Instance => _instance ?? (_instance = new StudentPhotos(DefaultCredentials));
    }
}
