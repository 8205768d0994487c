/*
 * Plain id-and-name record for a country.
 */
namespace SelnoVel.Stars.CometUI.FeeRules.Models
{
    public class Country
    {
        public int Id
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }
    }
}
