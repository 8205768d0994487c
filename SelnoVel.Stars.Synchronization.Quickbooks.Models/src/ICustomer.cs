/*
 * Exposes only a read-only full name; Student and both tour-group customer classes implement it.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public interface ICustomer
    {
        string FullName { get; }
    }
}
