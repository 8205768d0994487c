/*
 * Rate as a percentage or a fixed amount, with the same layout as CommissionType.
 */
namespace SelnoVel.Stars.Forms.Popups
{
    public enum RateType
    {
        Percent,
        Amount
    }
}
