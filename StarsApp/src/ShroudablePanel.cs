using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Panel that can be covered by a shroud: a grey layer with a message over its controls,
    /// which cannot be used while it shows (e.g. "Please save your changes before placing students.").
    /// </summary>
    public class ShroudablePanel : Panel
    {
        private readonly Label _shroud = new Label
        {
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.MiddleCenter,
            BackColor = SystemColors.ControlDark,
            ForeColor = SystemColors.ControlLightLight,
            Visible = false
        };

        public ShroudablePanel()
        {
            Controls.Add(_shroud);
        }

        [DefaultValue("")]
        public string ShroudText
        {
            get { return _shroud.Text; }
            set { _shroud.Text = value; }
        }

        [DefaultValue(false)]
        public bool ShroudVisible
        {
            get { return _shroud.Visible; }
            set
            {
                _shroud.Visible = value;
                if (value)
                    _shroud.BringToFront();
                // What lies under the shroud cannot be reached with the keyboard either.
                foreach (Control control in Controls)
                    if (control != _shroud)
                        control.Enabled = !value;
            }
        }
    }
}
