/*
 * Tour search date choices; AccomStart's label spells out Accommodation Start, and All is last at
 * 3.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Forms
{
    public enum TourSearchDateOption
    {
        [Description("Tour Start")]
        TourStart,

        [Description("Course Start")]
        CourseStart,

        [Description("Accommodation Start")]
        AccomStart,

        [Description("(All)")]
        All
    }
}
