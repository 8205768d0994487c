/*
 * A company's id, version and name as plain settable values.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbCompany
    {
        public string Id { get; set; }
        public string Version { get; set; }
        public string Name { get; set; }
    }
}
