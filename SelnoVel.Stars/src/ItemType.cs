/*
 * Kinds of item, each with display text in a Description attribute.
 */
using System.ComponentModel;

namespace SelnoVel.Stars
{
    public enum ItemType
    {
        [Description("Tuition")] Tuition,
        /// <summary>
        /// Agent displays as Agent Fee.
        /// </summary>
        [Description("Agent Fee")] Agent,
        [Description("Airport Transfer")] AirportPickup,
        [Description("Accom. Arrangement")] AccommodationArrangement,
        /// <summary>
        /// AccomodationPayment displays as Accommodation.
        /// </summary>
        [Description("Accommodation")] AccomodationPayment,
        [Description("Insurance")] Insurance,
        [Description("Other")] Other
    }
}
