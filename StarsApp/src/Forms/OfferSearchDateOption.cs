/*
 * Which offer-related date a search filters on, with Description labels. Member names are shorter
 * than their labels, so Course is labelled Course Start.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Forms
{
    public enum OfferSearchDateOption
    {
        [Description("Offer Date")]
        Offer,

        [Description("Course Start")]
        Course,

        [Description("Airport Transfer")]
        Airport,

        [Description("Accommodation")]
        Accommodation,

        [Description("(All)")]
        All
    }
}
