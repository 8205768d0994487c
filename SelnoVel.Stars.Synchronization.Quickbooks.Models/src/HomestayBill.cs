/*
 * A Bill for one homestay payment number and date range; Memo renders the range as short dates.
 */
using System;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class HomestayBill : Bill
    {
        public int HomestayPayNo { get; set; }
        public DateTime PayFrom { get; set; }
        public DateTime PayTo { get; set; }
        public string Memo => $"Payment period {PayFrom:d} to {PayTo:d}";
    }
}
