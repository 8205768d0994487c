/*
 * Status filter choices; the first three are unplaced variants, AllUnplaced is 0 and so the
 * default, and All is last at 5. Description attributes hold the label text.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Forms
{
    public enum HomestaySearchStatusOption
    {
        [Description("Not Placed (All)")]
        AllUnplaced,

        [Description("Not Placed (Offer Made)")]
        OfferMadeUnplaced,

        [Description("Not Placed (Accepted)")]
        EnrolUnplaced,

        [Description("Placed")]
        Placed,

        [Description("Cancelled")]
        Cancelled,

        [Description("(All)")]
        All
    }
}
