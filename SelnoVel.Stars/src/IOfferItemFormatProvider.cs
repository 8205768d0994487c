/*
 * Supplies one string per kind of offer item, such as course, accommodation, insurance and airport
 * transfer.
 */
namespace SelnoVel.Stars
{
    public interface IOfferItemFormatProvider
    {
        string ModuleCourse { get; }
        string Course { get; }
        string Accommodation { get; }
        string Insurance { get; }
        string Other { get; }
        string AccommodationArrangement { get; }
        string AirportTransfer { get; }
    }
}
