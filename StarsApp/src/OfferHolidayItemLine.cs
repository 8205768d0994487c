/*
 * Holds a description with a required from date and to date.
 */
using System;

namespace SelnoVel.Stars
{
    public class OfferHolidayItemLine
    {
        public string Description { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
