/*
 * Commission as a percentage or a fixed amount, with the same layout as RateType.
 */
namespace SelnoVel.Stars.Forms.Popups
{
    public enum CommissionType
    {
        Percent,
        Amount
    }
}
