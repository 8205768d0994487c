/*
 * Tags an entity as customer or vendor; Unspecified is the zero default value.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public enum EntityType
    {
        Unspecified,
        Customer,
        Vendor
    }
}
