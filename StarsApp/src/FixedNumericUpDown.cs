/*
 * Provides a NumericUpDown that ignores its spin buttons and arrow steps while ReadOnly, and
 * selects all its text whenever it gains focus.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    class FixedNumericUpDown : NumericUpDown
    {
        public FixedNumericUpDown()
            : base()
        {

        }

        public override void UpButton()
        {
            // The base ReadOnly blocks only typing, so this check is what stops the value from
            // changing in read-only mode.
            if (this.ReadOnly)
                return;

            base.UpButton();
        }

        public override void DownButton()
        {
            if (this.ReadOnly)
                return;

            base.DownButton();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Selecting the whole text on focus lets typed input replace the old value.
            this.Select(0, this.Text.Length);
        }
    }
}
