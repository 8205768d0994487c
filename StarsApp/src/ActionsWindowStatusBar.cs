/*
 * Lays out a row of status labels and link labels in a docked flow panel. The Add methods build an
 * auto-sized label with a 16 pixel right margin and place it through the virtual AddLabel(Label),
 * so subclasses can change where it goes. They return the label so callers can later update,
 * remove or reorder it.
 */
#region Using Directives

using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

#endregion

namespace SelnoVel.Stars
{
    public partial class ActionsWindowStatusBar : UserControl
    {
        private FlowLayoutPanel flowLayoutPanel;

        public ActionsWindowStatusBar()
        {
            InitializeComponent();
        }

        public Label AddLabel(string Text, Color ForeColor)
        {
            Label label = new Label();
            label.Text = Text;
            label.ForeColor = ForeColor;
            label.AutoSize = true;
            label.Margin = new Padding(3, 3, 16, 3);
            AddLabel(label);
            return label;
        }

        public Label AddLabel(string Text)
        {
            // Text added without a colour is shown in blue.
            return AddLabel(Text, Color.Blue);
        }

        public LinkLabel AddLinkLabel(string Text, Color ForeColor)
        {
            LinkLabel label = new LinkLabel();
            label.Text = Text;
            label.ForeColor = ForeColor;
            label.AutoSize = true;
            label.Margin = new Padding(3, 3, 16, 3);
            AddLabel(label);
            return label;
        }

        /// <summary>
        /// Returns the new LinkLabel typed as its base class Label.
        /// </summary>
        public Label AddLinkLabel(string Text)
        {
            return AddLinkLabel(Text, Color.Blue);
        }

        protected virtual void AddLabel(Label label)
        {
            flowLayoutPanel.Controls.Add(label);
        }

        public void RemoveLabel(Label label)
        {
            flowLayoutPanel.Controls.Remove(label);
        }

        public void Clear()
        {
            flowLayoutPanel.Controls.Clear();
        }

        public void MoveControlToEnd(Control control)
        {
            // Moves the control to the last index so it flows after all others; the control must
            // already be in the panel.
            flowLayoutPanel.Controls.SetChildIndex(control, flowLayoutPanel.Controls.Count - 1);
        }
    }
}
