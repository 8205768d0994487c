using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Represents an item that can be selected in the merge context dropdown.
    /// </summary>
    public class MergeContextItem
    {
        public int Id { get; set; }
        public string DisplayText { get; set; }

        /// <summary>
        /// Id is the value read back by the Selected*No properties. DisplayText is what the combo
        /// shows, through DisplayMember and through ToString.
        /// </summary>
        public MergeContextItem(int id, string displayText)
        {
            Id = id;
            DisplayText = displayText;
        }

        /// <summary>
        /// With this override, a combo without a DisplayMember still shows the text.
        /// </summary>
        public override string ToString() => DisplayText;
    }
}
