/*
 * Moves the date picker's cursor to the next field after digits are typed, once the control
 * reports that its value changed. OnKeyDown records whether the key was an unmodified digit and
 * clears the change flag. WndProc sets that flag when the change notification arrives. OnKeyUp
 * checks both flags and AutoAdvanceCursor, sends a synthetic arrow key press when all hold, and
 * then clears both flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SelnoVel.Stars.Win32API.Message;

namespace SelnoVel.Stars
{
    [ToolboxBitmapAttribute(typeof(DateTimePicker))]
    [ToolboxItem(true)]
    [ToolboxItemFilter("System.Windows.Forms")]
    [Description("AdvancedDateTimePicker")]
    public class AdvancedDateTimePicker : FixedDateTimePicker
    {
        public AdvancedDateTimePicker()
        {
            AutoAdvanceCursor = true;
        }

        /// <summary>
        /// Gets or sets whether the cursor should be moved to the next portion of the text box control automatically when two consecutive numbers are keyed.
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool AutoAdvanceCursor
        {
            get;
            set;
        }

        private bool numberKeyPressed = false;
        private bool selectionComplete = false;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Top-row and numeric keypad digits count only when no Shift, Ctrl or Alt is held.
            numberKeyPressed = e.Modifiers == Keys.None && ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode != Keys.Back && e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9));

            // Cleared on every key down, so only a change notification raised during this key
            // press can trigger the advance.
            selectionComplete = false;

            base.OnKeyDown(e);
        }

        //Trap selection complete
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x204E) //DateTimePicker forwards its notifications to its parent.
            {
                var p = (NMHDR)m.GetLParam(typeof(NMHDR));
                // The notification header is read from LParam to get its code.
                if (p.Code == -759) //DTN_DATETIMECHANGE
                {
                    selectionComplete = true;
                }
            }

            base.WndProc(ref m);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // The key down must have been a digit, a change notification must have arrived since
            // then, and the released key must also be an unmodified digit; a digit that raised no
            // change notification leaves the cursor where it is.
            if (AutoAdvanceCursor && numberKeyPressed && selectionComplete && e.Modifiers == Keys.None && ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode != Keys.Back && e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)))
            {
                Message forward;
                // Keys.Right (39) moves forward, or Keys.Left (37) when RightToLeft is Yes; the
                // messages go straight to base.WndProc rather than through this override.
                forward = Message.Create(this.Handle, 256, new IntPtr((this.RightToLeft == System.Windows.Forms.RightToLeft.Yes) ? 37 : 39), IntPtr.Zero);
                //Generate WM_KeyDown
                base.WndProc(ref forward);
                forward.Msg = 257;  //Generate WM_KeyUp
                base.WndProc(ref forward);

                // Both flags are reset, so one key press advances at most once.
                numberKeyPressed = false;
                selectionComplete = false;
            }
        }
    }
}
