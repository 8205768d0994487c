/*
 * Names an entity and its type; QbCheck uses it for Payee.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbEntityReference
    {
        public EntityType EntityType { get; set; }
        public string EntityName { get; set; }
    }
}
