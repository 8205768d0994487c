/*
 * Bare due date and amount; defaults are DateTime.MinValue and zero.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    using System;

    public struct InstallmentInfo
    {
        public DateTime DueDate;
        public decimal Amount;
    }
}
