/*
 * Holds a rule description in three editable pieces: text before a link, the link text and text
 * after it. It raises PropertyChanged for a piece whenever that piece's value changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SelnoVel.Stars.CometUI.FeeRules.Models
{
    public class EditableRuleDescription : INotifyPropertyChanged
    {
        private string _descriptionBeforeLink;
        private string _descriptionAfterLink;
        private string _linkDescription;

        public string DescriptionBeforeLink
        {
            get { return _descriptionBeforeLink; }
            set
            {
                // Skipping equal values keeps bindings from receiving redundant change events.
                if (value == _descriptionBeforeLink) return;
                _descriptionBeforeLink = value;
                OnPropertyChanged();
            }
        }

        public string DescriptionAfterLink
        {
            get { return _descriptionAfterLink; }
            set
            {
                if (value == _descriptionAfterLink) return;
                _descriptionAfterLink = value;
                OnPropertyChanged();
            }
        }

        public string LinkDescription
        {
            get { return _linkDescription; }
            set
            {
                if (value == _linkDescription) return;
                _linkDescription = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            // Joins the pieces with single spaces and trims only the ends, with null pieces
            // counting as empty. Before "See", link "fee table" and after null give "See fee
            // table", while a missing middle piece leaves two spaces inside.
            return string.Join(" ", new[] {DescriptionBeforeLink, LinkDescription, DescriptionAfterLink}).Trim();
        }
    }
}
