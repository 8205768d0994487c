/*
 * Item categories, ranging from service and inventory goods to discount and sales-tax items.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public enum QbItemType
    {
        Service,
        Inventory,
        NonInventory,
        Other,
        Discount,
        SalesTax,
    }
}
