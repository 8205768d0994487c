/*
 * Gives access to the "studentdocuments" blob container. Instance builds one object with the
 * default credentials on first read and reuses it afterwards, while the public constructor accepts
 * other credentials.
 */
using Microsoft.WindowsAzure.Storage.Auth;

namespace SelnoVel.Stars.Azure.Storage
{
    internal class StudentDocuments : BlobStorageBase
    {
        private const string CONTAINERNAME = "studentdocuments";

        private static StudentDocuments _instance;

        public StudentDocuments(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {
            
        }

        public static StudentDocuments Instance
        {
            get { return _instance ?? (_instance = new StudentDocuments(DefaultCredentials)); }
        }
    }
}
