/*
 * Plain data for an agent: an id, a name, a numeric country reference and an active flag, with no
 * behaviour or validation.
 */
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace SelnoVel.Stars.CometUI.FeeRules.Models
{
    public class Agent
    {
        public int Id
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public int CountryId
        {
            get; set;
        }

        public bool IsActive
        {
            get; set;
        }
    }
}
