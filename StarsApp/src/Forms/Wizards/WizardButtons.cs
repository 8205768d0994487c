/*
 * Bit flags, so buttons combine: Back | Next is 3, and None is 0.
 */
using System;

namespace SelnoVel.Stars.Forms.Wizards
{
    [Flags]
    public enum WizardButtons
    {
        None = 0,
        Back = 1,
        Next = 2,
        Finish = 4
    }
}
