/*
 * Adds a configured message to a line item's notes, before or after any text already there, when
 * the rule action runs; Clone copies both the message and the position into a new instance.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    public class AddNotesRuleAction : RuleAction
    {
        public override object Clone()
        {
            return new AddNotesRuleAction { Message = Message, Position = Position};
        }

        public override void Apply(LineItem lineItem)
        {
            // Empty or null notes take the message alone, so no stray newline appears; otherwise
            // Position picks the side, and any value outside the two handled cases throws.
            if (string.IsNullOrEmpty(lineItem.Notes))
            {
                lineItem.Notes = Message;
            } else
            {
                switch (Position)
                {
                    case AddNotesPosition.Beginning:
                        lineItem.Notes = Message + "\n" + lineItem.Notes;
                        break;
                    case AddNotesPosition.End:
                        lineItem.Notes = lineItem.Notes + "\n" + Message;
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException();
                }
            }
        }

        public string Message { get; set; }
        public AddNotesPosition Position { get; set; }
    }
}
