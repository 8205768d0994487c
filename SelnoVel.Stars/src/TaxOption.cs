/*
 * Whether amounts exclude or include taxes, with display text per value.
 */
using System.ComponentModel;

namespace SelnoVel.Stars
{
    public enum TaxOption
    {
        [Description("Exclusive of Taxes")] Exclusive,
        [Description("Inclusive of Taxes")] Inclusive
    }
}
