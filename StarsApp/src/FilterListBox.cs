/*
 * Provides a hidden, borderless-fixed list box that does not take tab focus and keeps every key
 * for its own key events.
 */
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class FilterListBox : ListBox
    {
        public FilterListBox()
        {
            this.Visible = false;
            this.IntegralHeight = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.TabStop = false;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Returning true for every key keeps arrows, Tab and Enter from being used as dialog
            // navigation.
            return true;
        }

        protected override bool ProcessKeyMessage(ref Message m)
        {
            // Goes straight to the control's own key event processing, skipping the parent's key
            // preview that the base class would offer first.
            return this.ProcessKeyEventArgs(ref m);
        }
    }
}
