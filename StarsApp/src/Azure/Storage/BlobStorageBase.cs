/*
 * Stores and fetches binary data as block blobs in one Azure container, each blob named by a newly
 * generated Guid. The constructor connects with the given credentials and ensures the container
 * exists, so every later call works on that container. The Create methods return the new Guid,
 * which callers must keep in order to download or delete the data later.
 */
using System;
using System.Linq;
using System.Web;
using SelnoVel.Stars.Properties;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;
using System.IO;
using System.Threading.Tasks;

namespace SelnoVel.Stars.Azure.Storage
{
    internal abstract class BlobStorageBase
    {

        /// <summary>
        /// A new credentials object is built on each read, from the storage account name and key in
        /// the application settings.
        /// </summary>
        protected static StorageCredentials DefaultCredentials
        {
            get { return new StorageCredentials(Settings.Default.AzureStorageServerName, Settings.Default.AzureBlobKey); }
        }

        protected CloudBlobContainer container { get; private set; }

        protected BlobStorageBase(StorageCredentials credentials, string containerName)
        {
            container = container;
            var account = new CloudStorageAccount(credentials, true);
            var client = account.CreateCloudBlobClient();
            container = client.GetContainerReference(containerName);
            // This sends a request to the storage service, so constructing any subclass contacts
            // storage.
            container.CreateIfNotExists();
        }

        #region Core operations

        protected virtual CloudBlockBlob GetBlockBlobReference(Guid DocumentId)
        {
            // Blob names are the Guid's 32 hex digits without hyphens ("N" format), so the same
            // Guid always maps to the same blob.
            return container.GetBlockBlobReference(DocumentId.ToString("N"));
        }

        public virtual byte[] DownloadByteArray(Guid DocumentId)
        {
            CloudBlockBlob blob = GetBlockBlobReference(DocumentId);
            using (var stream = new MemoryStream())
            {
                blob.DownloadToStream(stream);
                return stream.ToArray();
            }
        }

        public virtual void DownloadToStream(Guid DocumentId, Stream target)
        {
            CloudBlockBlob blob = GetBlockBlobReference(DocumentId);
            blob.DownloadToStream(target);
        }

        public async Task<bool> DownloadToFile(Guid DocumentId, string fileName)
        {
            CloudBlockBlob blobReference = GetBlockBlobReference(DocumentId);
            // FileMode.Create overwrites any file already at that path.
            await blobReference.DownloadToFileAsync(fileName, FileMode.Create);
            if (File.Exists(fileName)) return true;
            await Task.Delay(1000);
            return true;
        }

        public virtual IAsyncResult BeginCreate(Stream stream, Action callback, out Guid id)
        {
            id = Guid.NewGuid();
            CloudBlockBlob blob = GetBlockBlobReference(id);
            // Callers must keep both the returned result and the out id, and pass them to
            // EndCreate to finish the upload.
            return blob.BeginUploadFromStream(stream, s => callback(), null);
        }

        public virtual void EndCreate(Guid id, IAsyncResult asyncResult)
        {
            CloudBlockBlob blob = GetBlockBlobReference(id);
            blob.EndUploadFromStream(asyncResult);
        }

        public virtual Guid Create(Stream stream)
        {
            Guid id = Guid.NewGuid();
            CloudBlockBlob blob = GetBlockBlobReference(id);
            blob.UploadFromStream(stream);
            return id;
        }

        public virtual Guid Create(byte[] data)
        {
            Guid id = Guid.NewGuid();
            CloudBlockBlob blob = GetBlockBlobReference(id);
            // The server may take up to five minutes per request.
            var options = new BlobRequestOptions { ServerTimeout = new TimeSpan(0, 5, 0) };
            // The upload is committed when the stream is disposed at the end of the using block.
            using (CloudBlobStream blobStream = blob.OpenWrite(null, options))
            {
                blobStream.Write(data, 0, data.Length);
            }
            return id;
        }

        public virtual void Delete(Guid DocumentId)
        {
            CloudBlockBlob blob = GetBlockBlobReference(DocumentId);
            // An id with no blob is ignored rather than raising an error.
            blob.DeleteIfExists();
        }
        #endregion
    }
}
