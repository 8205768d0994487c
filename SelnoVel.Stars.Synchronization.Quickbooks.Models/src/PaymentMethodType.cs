namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// A wrapper around the Payment method type. List of valid values is in the SDK
    /// </summary>
    public enum PaymentMethodType
    {
        AmericanExpress,
        Cash,
        Check,
        DebitCard,
        MasterCard,
        Other,
        OtherCreditCard,
        Visa
    }
}
