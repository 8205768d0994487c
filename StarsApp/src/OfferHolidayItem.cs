/*
 * Holds four optional date ranges as from and to properties with matching numbers, each date
 * nullable.
 */
using System;

namespace SelnoVel.Stars
{
    public class OfferHolidayItem
    {
        public DateTime? FromDate1 { get; set; }
        public DateTime? FromDate2 { get; set; }
        public DateTime? FromDate3 { get; set; }
        public DateTime? FromDate4 { get; set; }
        public DateTime? ToDate1 { get; set; }
        public DateTime? ToDate2 { get; set; }
        public DateTime? ToDate3 { get; set; }
        public DateTime? ToDate4 { get; set; }
    }
}
