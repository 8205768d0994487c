using System;
using System.IO;
using SelnoVel.Stars.Azure;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

namespace SelnoVel.Stars.Azure.Storage
{
    /// <summary>
    ///     Abstract base class for managing Azure Blob Storage.
    /// </summary>
    public abstract class BlobStorageBase
    {
        /// <summary>
        /// The credentials each subclass's Instance connects with; the program sets them from its
        /// settings before the first Instance is read.
        /// </summary>
        public static StorageCredentials DefaultCredentials { get; set; }

        /// <summary>
        /// Set once in the constructor; every operation in this class and its subclasses uses this
        /// reference.
        /// </summary>
        protected CloudBlobContainer container { get; private set; }

        /// <summary>
        /// The blob service address, from the appSettings key AzureBlobEndpoint (for Azurite
        /// http://127.0.0.1:10000/devstoreaccount1); null means the account's own Azure endpoint.
        /// </summary>
        public static Uri BlobEndpoint { get; set; } =
            System.Configuration.ConfigurationManager.AppSettings["AzureBlobEndpoint"] is string endpoint ? new Uri(endpoint) : null;

        /// <summary>
        ///     Use to connect to the Azure Blob Storage.
        /// </summary>
        /// <param name="credentials">
        ///     The storage credentials.
        /// </param>
        protected BlobStorageBase(StorageCredentials credentials, string containerName)
        {
            // This self-assignment has no effect; the real assignment follows below.
            container = container;
            // The true flag makes the account use HTTPS endpoints; a BlobEndpoint setting replaces them.
            CloudStorageAccount cloudStorageAccount = BlobEndpoint == null
                ? new CloudStorageAccount(credentials, true)
                : new CloudStorageAccount(credentials, BlobEndpoint, null, null, null);
            CloudBlobClient blobClient = cloudStorageAccount.CreateCloudBlobClient();
            this.container = blobClient.GetContainerReference(containerName);
            // This makes a network call on every construction, so creating an instance can throw
            // or block when storage is unreachable.
            this.container.CreateIfNotExists();

        }

        /// <summary>
        ///     Get a reference to a specified document.
        /// </summary>
        /// <param name="DocumentId">
        ///     The unique identifier for the document.
        /// </param>
        /// <returns>
        ///     Returns the document.
        /// </returns>
        protected virtual CloudBlockBlob GetBlockBlobReference(Guid DocumentId)
        {
            // The "N" format gives 32 hex digits with no hyphens, e.g. 3f2a...9c; upload and
            // download must both use this format or the names stop matching.
            return container.GetBlockBlobReference(DocumentId.ToString("N"));
        }

        /// <summary>
        ///     Read the document content from Blob Storage into a Byte Array.
        /// </summary>
        /// <param name="DocumentId">
        ///     The document to read.
        /// </param>
        /// <returns>
        ///     The document content as a Byte Array.
        /// </returns>
        public virtual byte[] DownloadByteArray(Guid DocumentId)
        {
            CloudBlockBlob blockBlob = GetBlockBlobReference(DocumentId);
            using (MemoryStream stream = new MemoryStream())
            {
                // Throws a storage exception if no blob exists for this Guid; nothing is caught
                // here.
                blockBlob.DownloadToStream(stream);
                // Holds the whole document in memory, so memory use grows with blob size.
                return stream.ToArray();
            }
        }

        /// <summary>
        ///     Read the document content from Blob Storage into a stream.
        /// </summary>
        /// <param name="DocumentId">
        ///     The document to read.
        /// </param>
        /// <param name="target">
        ///     The target stream that should receive the document.
        /// </param>
        public virtual void DownloadToStream(Guid DocumentId, Stream target)
        {
            CloudBlockBlob blockBlob = GetBlockBlobReference(DocumentId);
            // The caller owns the target stream; it is neither rewound nor closed.
            blockBlob.DownloadToStream(target);
        }

        /// <summary>
        ///     Read the document content from Blob Storage into a file.
        /// </summary>
        /// <param name="DocumentId">
        ///     The document to read.
        /// </param>
        /// <param name="fileName">
        ///     The target filename that should receive the document.
        /// </param>
        public virtual void DownloadToFile(Guid DocumentId, string fileName)
        {
            CloudBlockBlob blockBlob = GetBlockBlobReference(DocumentId);
            // FileMode.Create overwrites an existing file, and a failed download can leave a
            // partial file behind.
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
                blockBlob.DownloadToStream(stream);

        }

        /// <summary>
        ///     Create a new document in Blob Storage by reading a stream.
        /// </summary>
        /// <param name="stream">
        ///     The stream with the document to create.
        /// </param>
        /// <param name="callback">
        ///     The asynchronous callback.
        /// </param>
        /// <returns>
        ///     The asychronous result interface that can be used to look for completion and detect exceptions.
        /// </returns>
        public virtual IAsyncResult BeginCreate(Stream stream, Action callback, out Guid id)
        {
            // The id is chosen before the upload starts so the caller can keep it while the upload
            // runs.
            id = Guid.NewGuid();
            CloudBlockBlob blockBlob = GetBlockBlobReference(id);

            // The callback ignores the async result, so the caller must still call EndCreate with
            // the returned result to see any exception.
            return blockBlob.BeginUploadFromStream(stream, s => callback(), null);
        }

        /// <summary>
        /// Pass the id returned by BeginCreate; this completes the upload and rethrows any failure
        /// it had.
        /// </summary>
        public virtual void EndCreate(Guid id, IAsyncResult asyncResult)
        {
            CloudBlockBlob blockBlob = GetBlockBlobReference(id);
            blockBlob.EndUploadFromStream(asyncResult);
        }

        /// <summary>
        ///     Create a new document in Blob Storage from a stream.
        /// </summary>
        /// <param name="stream">
        ///     The stream with the document contents.
        /// </param>
        /// <returns>
        ///     Return the unique identifier of the document.
        /// </returns>
        public virtual Guid Create(Stream stream)
        {
            // A new Guid for every call means uploading the same content twice makes two separate
            // documents.
            Guid id = Guid.NewGuid();
            CloudBlockBlob blockBlob = GetBlockBlobReference(id);
            // Uploads from the stream's current position, so rewind the stream first if it has
            // already been read.
            blockBlob.UploadFromStream(stream);
            return id;
        }

        /// <summary>
        ///     Create a new document in Blob Storage from a Byte Array.
        /// </summary>
        /// <param name="data">
        ///     The Byte Array with the document contents.
        /// </param>
        /// <returns>
        ///     Return the unique identifier of the document.
        /// </returns>
        public virtual Guid Create(Byte[] data)
        {
            Guid id = Guid.NewGuid();
            CloudBlockBlob blockBlob = GetBlockBlobReference(id);

            // The five minute server timeout applies to each request of the write stream, which
            // suits large arrays.
            var blobRequestOptions = new BlobRequestOptions
            {
                ServerTimeout = TimeSpan.FromMinutes(5)
            };
            // Disposing the stream commits the blob; until then the document is not visible. A
            // null data array throws here.
            using (var stream = blockBlob.OpenWrite(null, blobRequestOptions))
                stream.Write(data, 0, data.Length);

            return id;
        }

        /// <summary>
        ///     Delete a specified document from Blob Storage.
        /// </summary>
        /// <param name="DocumentId">
        ///     The unique identifier of the document to delete.
        /// </param>
        public virtual void Delete(Guid DocumentId)
        {
            CloudBlockBlob blockBlob = GetBlockBlobReference(DocumentId);
            // Missing documents are ignored, so deleting twice is not an error.
            blockBlob.DeleteIfExists();
        }
    }
}
