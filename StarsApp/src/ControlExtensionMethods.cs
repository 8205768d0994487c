/*
 * Walks a control tree and centres a control inside its parent's client area, throwing
 * InvalidOperationException when the control has no parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class ControlExtensionMethods
    {
        public static IEnumerable<Control> GetChildControlsRecursive(this Control parent)
        {
            // The walk is lazy and post-order, so a child's own descendants come before the child:
            // a Panel holding a Button yields the Button, then the Panel.
            foreach (Control child in parent.Controls)
            {
                foreach (Control grandchild in GetChildControlsRecursive(child))
                    yield return grandchild;

                yield return child;
            }
        }

        public static void CenterParent(this Control c)
        {
            CenterParentHorizontal(c);
            CenterParentVertical(c);
        }

        public static void CenterParentHorizontal(this Control c)
        {
            if (c.Parent == null)
                throw new InvalidOperationException("Control does not have a parent");

            // Both halves use integer division, so a parent client width of 301 and a control
            // width of 100 give 150 - 50 = 100.
            c.Left = c.Parent.ClientSize.Width / 2 - c.Width / 2;
        }

        public static void CenterParentVertical(this Control c)
        {
            if (c.Parent == null)
                throw new InvalidOperationException("Control does not have a parent");

            c.Top = c.Parent.ClientSize.Height / 2 - c.Height / 2;
        }
    }
}
