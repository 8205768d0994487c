/*
 * Names one unrestricted and four numeric input kinds, two of them non-negative.
 */
using System;

namespace SelnoVel.Stars
{
    public enum RestrictedInputType
    {
        Any = 0,
        Integer = 1,
        IntegerNonNegative = 2,
        Decimal = 3,
        DecimalNonNegative = 4
    }
}
