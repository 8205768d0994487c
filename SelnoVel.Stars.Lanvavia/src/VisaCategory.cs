/*
 * Immigration status categories. Each is exported as its number, from 11 to 23, and
 * VisaCategoryConverter maps free-text names onto them.
 */
namespace SelnoVel.Stars.Lanvavia
{
    public enum VisaCategory
    {
        Consular = 11,
        Diplomatic = 12,
        Limited = 13,
        Military = 14,
        Official = 15,
        PermanentResident = 16,
        Resident = 17,
        ReturningResidents = 18,
        Student = 19,
        Transit = 20,
        Visitors = 21,
        Work = 22,
        Interim = 23
    }
}
