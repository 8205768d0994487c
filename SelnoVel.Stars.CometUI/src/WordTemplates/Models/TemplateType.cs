/*
 * Eight named template kinds; underlying values run from 0 for Offer to 7 for Agent in declared
 * order.
 */
namespace SelnoVel.Stars.CometUI.WordTemplates.Models
{
    public enum TemplateType
    {
        Offer,
        Enrollment,
        Student,
        Receipt,
        StudentAccommodation,
        AccommodationProvider,
        AirportTransfer,
        Agent
    }
}
