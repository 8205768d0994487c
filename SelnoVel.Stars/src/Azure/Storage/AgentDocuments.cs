using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

namespace SelnoVel.Stars.Azure.Storage
{
    /// <summary>
    /// Agent documents live in their own container, so a Guid from another document kind will not
    /// resolve here.
    /// </summary>
    public class AgentDocuments : BlobStorageBase
    {
        /// <summary>
        /// Renaming this value leaves existing agent documents behind in the old container.
        /// </summary>
        private const string CONTAINERNAME = "agentdocuments";

        /// <summary>
        ///     Use to connect to the Azure Blob Storage containing Agent documents.
        /// </summary>
        /// <param name="credentials">
        ///     The storage credentials.
        /// </param>
        public AgentDocuments(StorageCredentials credentials)
            : base(credentials, CONTAINERNAME)
        {

        }

        private static AgentDocuments _instance;

        /// <summary>
        /// Built on first read with DefaultCredentials; building contacts storage.
        /// </summary>
        public static AgentDocuments Instance => _instance ?? (_instance = new AgentDocuments(DefaultCredentials));

    }
}
