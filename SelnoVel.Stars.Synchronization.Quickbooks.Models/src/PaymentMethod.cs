/*
 * A payment method name paired with its PaymentMethodType classification.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class PaymentMethod
    {
        public string Name { get; set; }
        public PaymentMethodType Type { get; set; }
    }
}
