/*
 * Qualification source codes, written out as their numbers 11 or 12.
 */
namespace SelnoVel.Stars.Lanvavia
{
    public enum QualificationSource
    {
        Nzqf = 11,
        Provider = 12
    }
}
