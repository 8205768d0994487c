
namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// Template provider that loads templates from Azure Blob Storage
    /// through the local template cache.
    /// </summary>
    internal class AzureStorageTemplateProvider : ITemplateProvider
    {
        private static AzureStorageTemplateProvider _instance;

        /// <summary>
        /// Singleton instance of the Azure Storage template provider
        /// </summary>
        public static AzureStorageTemplateProvider Instance
        {
            get
            {
                // Lazy creation with no lock; two threads racing at first use could each build an
                // instance.
                return _instance ?? (_instance = new AzureStorageTemplateProvider());
            }
        }

        /// <summary>
        /// Gets a template from Azure Storage (with local caching)
        /// </summary>
        /// <param name="templateInfo">Template metadata</param>
        /// <returns>A TemplateFile instance</returns>
        public TemplateFile GetTemplate(ITemplateInfo templateInfo)
        {
            // Every call goes through TemplatesCache, so reuse and refresh of the local copy are
            // handled there.
            return TemplatesCache.GetTemplate(templateInfo);
        }
    }
}
