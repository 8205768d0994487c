using System;
using System.IO;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

namespace SelnoVel.Stars.Azure.Storage
{
    /// <summary>
    /// Templates use the same Guid naming and the shared upload, download and delete operations as
    /// documents.
    /// </summary>
    public class Templates : BlobStorageBase
    {
        /// <summary>
        /// Renaming this value leaves existing templates behind in the old container.
        /// </summary>
        private const string CONTAINERNAME = "templates";

        /// <summary>
        ///     Use to connect to the Azure Blob Storage containing Templates.
        /// </summary>
        /// <param name="credentials">
        ///     The storage credentials.
        /// </param>
        public Templates(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {

        }

        private static Templates _instance;

        /// <summary>
        /// Built on first read with DefaultCredentials; building contacts storage.
        /// </summary>
        public static Templates Instance => _instance ?? (_instance = new Templates(DefaultCredentials));

        /// <summary>Uploads the template file at <paramref name="fileName"/> as a new blob and returns its id.</summary>
        public Guid Upload(string fileName)
        {
            using (var file = File.OpenRead(fileName))
                return Create(file);
        }

    }
}
