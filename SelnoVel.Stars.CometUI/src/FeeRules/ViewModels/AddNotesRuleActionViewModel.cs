/*
 * Edits a rule action that adds a message to the beginning or end of the notes. The constructor
 * loads Message and Position from an existing AddNotesRuleAction, each setter raises change
 * notifications and rebuilds the link description, and RuleAction turns the current values back
 * into a new AddNotesRuleAction. SaveState and RestoreSavedState snapshot the two values and roll
 * them back, and validation reports a blank message.
 */
using System.ComponentModel;

using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class AddNotesRuleActionViewModel : RuleActionViewModel
    {
        private string _message;
        private string _savedMessage;
        private AddNotesPosition _position = default(AddNotesPosition);
        private AddNotesPosition _savedPosition;

        public AddNotesRuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, AddNotesRuleAction addNotesRuleAction)
            : base(editorProvider, "add", "a message to the beginning or end", "of the notes")
        {
            // With no existing action both fields keep their initial values; Message is assigned
            // before Position, and the description is rebuilt after each value that actually
            // changes.
            if (addNotesRuleAction != null)
            {
                Message = addNotesRuleAction.Message;
                Position = addNotesRuleAction.Position;
            }

            // The setters return early on unchanged values, so a null message from the action
            // would never trigger a description update; this call makes sure one runs.
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // Whitespace-only messages count as empty and fall back to the default link text,
            // matching the validation rule.
            if (string.IsNullOrWhiteSpace(Message))
            {
                Description.LinkDescription = DefaultDescription.LinkDescription;
            }
            else
            {
                string positionDescription;

                // Any Position other than Beginning or End throws, but only while a message is
                // present.
                switch (Position)
                {
                    case AddNotesPosition.Beginning:
                        positionDescription = "beginning";
                        break;
                    case AddNotesPosition.End:
                        positionDescription = "end";
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException();
                }

                // For example, message Paid with Position End gives "Paid" to the end.
                Description.LinkDescription = string.Format("\"{0}\" to the {1}", Message, positionDescription);
            }
        }

        private readonly string[] _validatedPropertyNames = new[]
        {
            "Message"
        };

        protected override string[] ValidatedPropertyNames
        {
            get
            {
                return _validatedPropertyNames;
            }
        }
        
        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "Message":
                    if (string.IsNullOrWhiteSpace(Message)) return "You must specify a message";
                    break;
            }

            return null;
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                // Equal values return before notifying, so bindings and the description update
                // only on a real change.
                if (value == _message) return;
                _message = value;
                OnPropertyChanged("Message");
                UpdateDescription();
            }
        }

        [DefaultValue(AddNotesPosition.Beginning)]
        public AddNotesPosition Position
        {
            get
            {
                return _position;
            }
            set
            {
                if (value == _position) return;
                _position = value;
                OnPropertyChanged("Position");
                // Both bool views are derived from Position, so they are announced with it.
                OnPropertyChanged("IsPositionEnd");
                OnPropertyChanged("IsPositionBeginning");
                UpdateDescription();
            }
        }

        public bool IsPositionEnd
        {
            get
            {
                return Position == AddNotesPosition.End;
            }
            set
            {
                // Setting false does nothing, so clearing one of the two flags never leaves
                // Position without a value; only setting a flag to true moves it.
                if (value) Position = AddNotesPosition.End;
            }
        }

        public bool IsPositionBeginning
        {
            get
            {
                return Position == AddNotesPosition.Beginning;
            }
            set
            {
                if (value) Position = AddNotesPosition.Beginning;
            }
        }

        public override void Reset()
        {
            // Goes through the setters so bindings and the description refresh.
            Message = null;
            Position = AddNotesPosition.Beginning;
        }

        public override void SaveState()
        {
            _savedMessage = Message;
            _savedPosition = Position;
        }

        public override void RestoreSavedState()
        {
            // Before any SaveState call this restores a null message and the default enum value.
            Message = _savedMessage;
            Position = _savedPosition;
        }

        public override RuleAction RuleAction
        {
            get
            {
                // Each read builds a new object from the current values; no validation is applied
                // here.
                return new AddNotesRuleAction
                {
                    Message = Message,
                    Position = Position
                };
            }
        }
    }
}
