/*
 * Read-only vendor contract that exposes both a short name and a full name.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public interface IVendor
    {
        string Name { get; }
        string FullName { get; }
    }
}
