/*
 * Exposes one read-only flag, SyncAllowed, whose computation is left to implementers.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks
{
    public interface IQuickbooksPermissionProvider
    {
        bool SyncAllowed { get; }
    }
}
