/*
 * Wraps the "studentphotos" blob container with the shared upload, download and delete operations.
 * The first read of Instance creates an object from the default credentials, and later reads
 * return that same object.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Auth;

namespace SelnoVel.Stars.Azure.Storage
{
    internal class StudentPhotos : BlobStorageBase
    {
        private const string CONTAINERNAME = "studentphotos";

        private static StudentPhotos _instance;

        public StudentPhotos(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {
            
        }

        public static StudentPhotos Instance
        {
            get { return _instance ?? (_instance = new StudentPhotos(DefaultCredentials)); }
        }
    }
}
