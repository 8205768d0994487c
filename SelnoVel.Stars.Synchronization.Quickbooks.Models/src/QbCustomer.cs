/*
 * A customer's name and list id as plain settable strings.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbCustomer
    {
        public string Name { get; set; }
        public string ListId { get; set; }
    }
}
