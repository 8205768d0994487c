/*
 * Fee-paying statuses, exported as "02" or "03" rather than 0 or 1.
 */
namespace SelnoVel.Stars.Lanvavia
{
    public enum FeePayingStatus
    {
        InternationalFeePayingLearners = 0,
        DomesticFullFeePayingLearners = 1
    }
}
