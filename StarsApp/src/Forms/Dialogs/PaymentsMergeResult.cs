/*
 * Chooses merging all data or payments only; AllData is the default 0.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum PaymentsMergeResult
    {
        AllData,
        PaymentsOnly
    }
}
