/*
 * Extends WinForms controls with post-order enumeration of descendants, centering within the
 * parent's client area, and running an action on the UI thread. Full centering applies the
 * horizontal step and then the vertical step, and each step needs a parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class ControlExtensionMethods
    {
        /// <summary>
        /// Yields descendants depth-first, each child after all of its own descendants.
        /// </summary>
        public static IEnumerable<Control> GetChildControlsRecursive(this Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                foreach (Control grandchild in GetChildControlsRecursive(child))
                    yield return grandchild;
                yield return child;
            }
        }

        public static void CenterParent(this Control c)
        {
            // With no parent, the horizontal step throws first, so neither coordinate changes.
            CenterParentHorizontal(c);
            CenterParentVertical(c);
        }

        public static void CenterParentHorizontal(this Control c)
        {
            if (c.Parent == null)
                throw new InvalidOperationException("Control does not have a parent");
            // Integer halves truncate, so a 101-wide control in a 300-wide client area gets Left
            // 150 - 50 = 100.
            c.Left = c.Parent.ClientSize.Width / 2 - c.Width / 2;
        }

        public static void CenterParentVertical(this Control c)
        {
            if (c.Parent == null)
                throw new InvalidOperationException("Control does not have a parent");
            c.Top = c.Parent.ClientSize.Height / 2 - c.Height / 2;
        }

        /// <summary>
        /// Runs the action on the control's UI thread, blocking the caller until it finishes.
        /// </summary>
        public static void InvokeIfRequired(this Control c, Action action)
        {
            if (c.InvokeRequired)
            {
                c.Invoke(action);
            }
            else
            {
                // On the control's own thread the action runs directly, with no marshaling.
                action();
            }
        }
    }
}
