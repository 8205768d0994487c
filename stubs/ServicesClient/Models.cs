// Stands in for the data the vendor's service client exchanges with the service.
using System;

namespace SelnoVel.Stars.Services.Client
{
    /// <summary>An organization the signed-in user may work in.</summary>
    public struct TenantInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Where a tenant's database and document storage are, for one session.</summary>
    public class TenantSessionInfo
    {
        public Guid SessionToken { get; set; }
        public string DatabaseServer { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseKey { get; set; }
        public string StorageServer { get; set; }
        public string StorageKey { get; set; }
    }

    public class NotificationFeedItem
    {
        public string Title { get; set; }
        public string Body { get; set; }
        public string ActionName { get; set; }
        public string ActionUrl { get; set; }
    }

    /// <summary>What a data export request asks the service to include.</summary>
    public class ExportDataDto
    {
        public bool BaseData { get; set; }
        public bool StudentDocuments { get; set; }
        public bool StudentPhotos { get; set; }
        public bool AgentDocuments { get; set; }
        public bool AccommodationProviderDocuments { get; set; }
        public bool AccommodationProviderPhotos { get; set; }
        public bool Templates { get; set; }
        public bool TourGroupDocuments { get; set; }
    }
}
