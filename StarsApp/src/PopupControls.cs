using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.PopupControls
{
    /// <summary>
    /// Controls with a drop-down of their own that may sit inside a Popup. While their drop-down
    /// is open the Popup they sit in is kept from closing, since a click in that drop-down lands
    /// outside the Popup.
    /// </summary>
    internal static class PopupHold
    {
        public static void Set(Control control, bool hold)
        {
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                var popup = parent as Popup;
                if (popup != null)
                {
                    popup.AutoClose = !hold;
                    return;
                }
            }
        }
    }

    public class ComboBox : System.Windows.Forms.ComboBox
    {
        protected override void OnDropDown(EventArgs e)
        {
            PopupHold.Set(this, true);
            base.OnDropDown(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            PopupHold.Set(this, false);
        }
    }

    public class DateTimePicker : System.Windows.Forms.DateTimePicker
    {
        protected override void OnDropDown(EventArgs eventargs)
        {
            PopupHold.Set(this, true);
            base.OnDropDown(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            PopupHold.Set(this, false);
        }
    }

    public class AdvancedDateTimePicker : SelnoVel.Stars.AdvancedDateTimePicker
    {
        protected override void OnDropDown(EventArgs eventargs)
        {
            PopupHold.Set(this, true);
            base.OnDropDown(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            PopupHold.Set(this, false);
        }
    }

    public class CheckedComboBox : SelnoVel.Stars.CheckedComboBox
    {
    }

    public class CheckBoxProperties : SelnoVel.Stars.CheckBoxProperties
    {
    }
}
