/*
 * Plain id-and-name record for a visa type.
 */
namespace SelnoVel.Stars.CometUI.FeeRules.Models
{
    public class VisaType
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
