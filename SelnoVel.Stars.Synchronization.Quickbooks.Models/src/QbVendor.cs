/*
 * A vendor's name and list id as plain settable strings.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbVendor
    {
        public string Name { get; set; }
        public string ListId { get; set; }
    }
}
