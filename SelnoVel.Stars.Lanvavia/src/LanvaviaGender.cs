/*
 * Gender values, each exported as its single-letter code, not a number.
 */
namespace SelnoVel.Stars.Lanvavia
{
    public enum LanvaviaGender
    {
        Male = 0,
        Female = 1,
        Indeterminate = 2,
        X = 3,
        Other = 4,
        Diverse = 5,
        Unknown = 6
    }
}
