/*
 * Holds four date ranges for one course number and, when constructed, stores each range's length
 * in whole calendar days. The three constructors share the same assignments and day counts and
 * differ only in the optional fields: the first copies the course number into OfferItemNO, the
 * second takes a separate offer item number, and the third sets TO_DATE_DEFAULT and leaves
 * OfferItemNO null.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    public class holidayItems
    {
        public DateTime hol1from { get; set; }
        public DateTime hol1to { get; set; }
        /// <summary>
        /// hol1 to hol4 are set only in the constructors, so changing a from or to date afterwards
        /// does not update these counts.
        /// </summary>
        public int hol1 { get; set; }

        public DateTime hol2from { get; set; }
        public DateTime hol2to { get; set; }
        public int hol2 { get; set; }

        public DateTime hol3from { get; set; }
        public DateTime hol3to { get; set; }
        public int hol3 { get; set; }

        public DateTime hol4from { get; set; }
        public DateTime hol4to { get; set; }
        public int hol4 { get; set; }

        public int Course_NO { get; set; }
        public DateTime? TO_DATE_DEFAULT { get; set; }
        public int? OfferItemNO { get; set; }

        public holidayItems(DateTime hol1from, DateTime hol1to, 
            DateTime hol2from, DateTime hol2to, 
            DateTime hol3from, DateTime hol3to, 
            DateTime hol4from, DateTime hol4to, int Course_NO)
        {
            this.hol1from = hol1from; this.hol2from = hol2from;
            this.hol3from = hol3from; this.hol4from = hol4from;
            this.hol1to = hol1to; this.hol2to = hol2to;
            this.hol3to = hol3to; this.hol4to = hol4to;

            this.Course_NO = Course_NO;
            // The time of day is dropped before subtracting, so a range from day 1 at 23:00 to day
            // 3 at 08:00 counts 2, not 1. The end day is not added, and the count goes negative
            // when a range ends before it starts.
            this.hol1 = (hol1to.Date - hol1from.Date).Days;
            this.hol2 = (hol2to.Date - hol2from.Date).Days;
            this.hol3 = (hol3to.Date - hol3from.Date).Days;
            this.hol4 = (hol4to.Date - hol4from.Date).Days;

            // With no offer item number given, this constructor reuses the course number as one.
            this.OfferItemNO = Course_NO;
        }

        public holidayItems(DateTime hol1from, DateTime hol1to,
            DateTime hol2from, DateTime hol2to,
            DateTime hol3from, DateTime hol3to,
            DateTime hol4from, DateTime hol4to, int Course_NO, int offer_item_no)
        {
            this.hol1from = hol1from; this.hol2from = hol2from;
            this.hol3from = hol3from; this.hol4from = hol4from;
            this.hol1to = hol1to; this.hol2to = hol2to;
            this.hol3to = hol3to; this.hol4to = hol4to;

            this.Course_NO = Course_NO;
            this.hol1 = (hol1to.Date - hol1from.Date).Days;
            this.hol2 = (hol2to.Date - hol2from.Date).Days;
            this.hol3 = (hol3to.Date - hol3from.Date).Days;
            this.hol4 = (hol4to.Date - hol4from.Date).Days;

            this.OfferItemNO = offer_item_no;
        }

        public holidayItems(DateTime hol1from, DateTime hol1to,
            DateTime hol2from, DateTime hol2to,
            DateTime hol3from, DateTime hol3to,
            DateTime hol4from, DateTime hol4to, int Course_NO, DateTime def)
        {
            this.hol1from = hol1from; this.hol2from = hol2from;
            this.hol3from = hol3from; this.hol4from = hol4from;
            this.hol1to = hol1to; this.hol2to = hol2to;
            this.hol3to = hol3to; this.hol4to = hol4to;

            this.Course_NO = Course_NO;
            this.hol1 = (hol1to.Date - hol1from.Date).Days;
            this.hol2 = (hol2to.Date - hol2from.Date).Days;
            this.hol3 = (hol3to.Date - hol3from.Date).Days;
            this.hol4 = (hol4to.Date - hol4from.Date).Days;

            // OfferItemNO stays null here, unlike in the other two constructors.
            this.TO_DATE_DEFAULT = def;
        }
    }
}
