using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

namespace SelnoVel.Stars.Azure.Storage
{
    /// <summary>
    /// Binds the shared blob operations to one fixed container; each document is stored under its
    /// Guid as the blob name.
    /// </summary>
    public class AccommodationProviderDocuments : BlobStorageBase
    {
        /// <summary>
        /// Container names must be lower case, and changing this value points at a different,
        /// possibly empty container.
        /// </summary>
        private const string CONTAINERNAME = "accommodationproviderdocuments";

        /// <summary>
        ///     Use to connect to the Azure Blob Storage containing Accommodation Provider documents.
        /// </summary>
        /// <param name="credentials">
        ///     The storage credentials.
        /// </param>
        public AccommodationProviderDocuments(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {

        }

        private static AccommodationProviderDocuments _instance;

        /// <summary>
        /// Built on first read with DefaultCredentials; building contacts storage.
        /// </summary>
        public static AccommodationProviderDocuments Instance => _instance ?? (_instance = new AccommodationProviderDocuments(DefaultCredentials));

    }
}
