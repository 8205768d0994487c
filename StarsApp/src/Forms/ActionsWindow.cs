using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.CometUI;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Provides a generic window for loading panes into and performing certain
    /// actions on them (like showing the print window, emailing, re-loading,
    /// and so on.
    /// </summary>
    internal partial class ActionsWindow : Form
    {
        public ActionsWindow()
        {
            this.Icon = global::SelnoVel.Stars.Properties.Resources.mainicon;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            this.Icon = global::SelnoVel.Stars.Properties.Resources.mainicon;
            base.OnLoad(e);
        }

        // HACK HACK HACK: We need to handle all the keyboard shortcuts rather than handling the keys themselves
        // HACK HACK HACK: This is so that the shortcuts will work in the grid (which normally eats them)
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A shortcut is consumed only when a button was clicked. F2 tries ViewModify, then
            // Modify, then View, and the first usable one wins.
            if (keyData == Keys.F5)
            {
                // Search - should trigger the active 'Search' button, if any
                if (this.TriggerActionButton(ActionButtonStyle.Search)) return true;
            }
            else if (keyData == (Keys.N | Keys.Control))
            {
                // Control-N (New Record)
                if (this.TriggerActionButton(ActionButtonStyle.New)) return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                // Control-S (Save)
                if (this.TriggerActionButton(ActionButtonStyle.Save)) return true;
            }
            else if (keyData == Keys.F2)
            {
                // F2 (VIEW / MODIFY)
                if (this.TriggerActionButton(ActionButtonStyle.ViewModify) || this.TriggerActionButton(ActionButtonStyle.Modify) || this.TriggerActionButton(ActionButtonStyle.View)) return true;
            }
            else if (keyData == (Keys.R | Keys.Control))
            {
                // Control-R (REFRESH)
                if (this.TriggerActionButton(ActionButtonStyle.Refresh)) return true;
            }
            else if (keyData == (Keys.D | Keys.Control))
            {
                // Control-D (DELETE)
                if (this.TriggerActionButton(ActionButtonStyle.Delete)) return true;
            }
            else if (keyData == (Keys.E | Keys.Control))
            {
                // Control-E (SEND EXCEL)
                if (this.TriggerActionButton(ActionButtonStyle.Excel)) return true;
            }
            else if (keyData == (Keys.P | Keys.Control))
            {
                // Control-P (SEND PDF)
                if (this.TriggerActionButton(ActionButtonStyle.PDF)) return true;
            }
            else if (keyData == (Keys.M | Keys.Control))
            {
                // Control-M (SEND MAIL)
                if (this.TriggerActionButton(ActionButtonStyle.SendMail)) return true;
            }

            // Other keys, and shortcuts with no usable button, go on to normal processing so the
            // focused control still receives them.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private bool TriggerActionButton(ActionButtonStyle style)
        {
            ActionButton b = this.FindActionButton(style);

            // A disabled or hidden button counts as no button. Returning false lets the key fall
            // through to the base handler.
            if (b != null && b.Enabled && b.Visible)
            {
                b.PerformClick();
                return true;
            }
            else return false;
        }

        private ActionButton FindActionButton(ActionButtonStyle style)
        {
            // Only buttons inside ActionItemsLayout are found. Buttons placed elsewhere on the
            // window get no shortcut.
            return this.FindActionButtonInControls(this.ActionItemsLayout.Controls, style);
        }

        private ActionButton FindActionButtonInControls(Control.ControlCollection controls, ActionButtonStyle style)
        {
            foreach (Control c in controls)
            {
                ActionButton b = c as ActionButton;

                // The first button with a matching style wins, in control order and depth first.
                // It is returned even if disabled or hidden, so a later usable duplicate is never
                // reached.
                if (b != null && b.ActionStyle == style)
                {
                    return b;
                }

                // Recurses so buttons nested in container controls inside the layout are found
                // too.
                if (c.HasChildren)
                {
                    ActionButton a = this.FindActionButtonInControls(c.Controls, style);
                    if (a != null) return a;
                }

            }
            return null;
        }

        #region Event Handlers

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // CloseButton is also the form's CancelButton with DialogResult.Cancel, so Esc closes
            // the window as well.
            this.Close();
        }

        private void TopSplit_Panel1_Paint(object sender, PaintEventArgs e)
        {
            // When gradients are off, the panel keeps its default background.
            if (SystemState.OkToDrawGradients)
            {
                using (Brush brush = new LinearGradientBrush(this.TopSplit.Panel1.ClientRectangle, Color.FromArgb(195, 199, 211), Color.FromArgb(179, 181, 201), LinearGradientMode.ForwardDiagonal))
                {
                    e.Graphics.FillRectangle(brush, this.TopSplit.Panel1.ClientRectangle);
                }
            }
        }

        #endregion

    }
}
