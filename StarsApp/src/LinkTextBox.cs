/*
 * A text box restyles itself as a clickable link whenever its text matches the email or URL
 * pattern chosen by Type. OnTextChanged recomputes both match flags and swaps the base cursor,
 * font and colors between the link set and the non-link set. OnMouseHover shows a tooltip for
 * valid text, and OnMouseMove hides it again. The _justHovered flag passes state between the two
 * so the tooltip survives the first move. OnDoubleClick starts the text as a mailto address or URL
 * through the shell.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    class LinkTextBox : TextBox
    {
        public enum LinkType
        {
            Email,
            Url
        }

        private LinkType _type = LinkType.Email;
        private Font _linkFont;
        private Font _nonLinkFont;
        private Color _linkColor = Color.Blue;
        private Color _nonLinkColor = Color.FromKnownColor(KnownColor.WindowText);
        private Color _linkBackColor = Color.FromKnownColor(KnownColor.Window);
        private Color _nonLinkBackColor = Color.FromKnownColor(KnownColor.Window);
        private Cursor _linkCursor = Cursors.Hand;
        private Cursor _nonLinkCursor = Cursors.IBeam;
        /// <summary>
        /// Created once in the constructor and reused for every hover.
        /// </summary>
        private readonly ToolTip _toolTip = null;
        /// <summary>
        /// Set when a tooltip is shown, so the next mouse move clears it instead of hiding the
        /// tooltip at once.
        /// </summary>
        private bool _justHovered = false;

        /// <summary>
        /// Changing this only takes effect on the next text change, because only OnTextChanged
        /// re-evaluates the styling.
        /// </summary>
        [Description("Determines the type of link to check for."), Category("Behavior"), DefaultValue(typeof(LinkType), "Email")]
        public LinkType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [Description("The font used to display link text."), Category("Appearance")]
        public Font LinkFont
        {
            get
            {
                // When no font was set, each read builds a new underlined Font from DefaultFont.
                return _linkFont != null ? _linkFont : new Font(DefaultFont, FontStyle.Underline);
            }
            set { _linkFont = value; }
        }

        [Description("The font used to display non-link text."), Category("Appearance")]
        public Font NonLinkFont
        {
            get
            {
                return _nonLinkFont != null ? _nonLinkFont : DefaultFont;
            }
            set
            {
                _nonLinkFont = value;
            }
        }

        [Description("The foreground color used to display link text."), Category("Appearance"), DefaultValue(typeof(Color), "Blue")]
        public Color LinkForeColor
        {
            get
            {
                return _linkColor;
            }
            set
            {
                _linkColor = value;
            }
        }

        [Description("The foreground color used to display non-link text."), Category("Appearance"), DefaultValue(typeof(Color), "WindowText")]
        public Color NonLinkForeColor
        {
            get
            {
                return _nonLinkColor;
            }
            set
            {
                _nonLinkColor = value;
            }
        }

        [Description("The background color when it is a link."), Category("Appearance"), DefaultValue(typeof(Color), "Window")]
        public Color LinkBackColor
        {
            get
            {
                return _linkBackColor;
            }
            set
            {
                _linkBackColor = value;
            }
        }

        [Description("The background color when it is not a link."), Category("Appearance"), DefaultValue(typeof(Color), "Window")]
        public Color NonLinkBackColor
        {
            get
            {
                return _nonLinkBackColor;
            }
            set
            {
                _nonLinkBackColor = value;
            }
        }

        [Description("The cursor to use when the pointer is over the link."), Category("Appearance"), DefaultValue(typeof(Cursor), "Hand")]
        public Cursor LinkCursor
        {
            get { return _linkCursor; }
            set { _linkCursor = value; }
        }

        [Description("The cursor to use when the pointer is over non-link text."), Category("Appearance"), DefaultValue(typeof(Cursor), "Default")]
        public Cursor NonLinkCursor
        {
            get { return _nonLinkCursor; }
            set { _nonLinkCursor = value; }
        }

        /// <summary>
        /// The base appearance properties are hidden from the designer because OnTextChanged
        /// overwrites them from the link and non-link properties.
        /// </summary>
        [Browsable(false)]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        [Browsable(false)]
        public new Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [Browsable(false)]
        public new Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [Browsable(false)]
        public new Cursor Cursor
        {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// These follow the designer's Reset/ShouldSerialize convention: a font is written out only
        /// when explicitly set, and reset falls back to the DefaultFont-based value.
        /// </summary>
        public void ResetLinkFont() { _linkFont = null; }
        public void ResetNonLinkFont() { _nonLinkFont = null; }

        public bool ShouldSerializeLinkFont() { return _linkFont != null; }
        public bool ShouldSerializeNonLinkFont() { return _nonLinkFont != null; }

        /// <summary>
        /// The control starts with the non-link appearance until the first text change evaluates
        /// the text.
        /// </summary>
        public LinkTextBox()
        {
            base.ForeColor = NonLinkForeColor;
            base.BackColor = NonLinkBackColor;
            base.Font = NonLinkFont;
            base.Cursor = NonLinkCursor;

            _toolTip = new ToolTip();
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            if (Type == LinkType.Email && IsValidEmail)
            {
                string s = "mailto:" + this.Text;
                System.Diagnostics.Process.Start(s);
            }

            if (Type == LinkType.Url && IsValidUrl)
            {
                // The URL text is passed directly to the shell, which opens it with the registered
                // handler.
                System.Diagnostics.Process.Start(this.Text);
            }

            base.OnDoubleClick(e);
        }


        protected override void OnMouseHover(System.EventArgs e)
        {
            if (Type == LinkType.Email && IsValidEmail)
            {
                _justHovered = true;
                // The tooltip is anchored at the control's top-left corner, converted from screen
                // coordinates into the form's client coordinates.
                _toolTip.Show("Double-click to send email.", FindForm(), FindForm().PointToClient(PointToScreen(new Point(0, 0))));
            }

            if (Type == LinkType.Url && IsValidUrl)
            {
                _justHovered = true;
                _toolTip.Show("Double-click to open URL.", FindForm(), FindForm().PointToClient(PointToScreen(new Point(0, 0))));
            }
            base.OnMouseHover(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Hover fires while the pointer rests, so the first move after a tooltip appears only
            // consumes the flag; later moves hide the tooltip.
            if (_justHovered)
                _justHovered = false;
            else
                _toolTip.Hide(FindForm());

            base.OnMouseMove(e);
        }

        public bool IsValidEmail { get; private set; }

        public bool IsValidUrl { get; private set; }

        protected override void OnTextChanged(System.EventArgs e)
        {
            // Both flags are computed regardless of Type, so IsValidEmail and IsValidUrl stay
            // current for callers even when they are not driving the styling.
            IsValidEmail = RegularExpressions.Email.IsMatch(Text);
            IsValidUrl = RegularExpressions.Url.IsMatch(Text);

            bool isValid = false;
            // Any Type other than the two listed leaves isValid false, which gives the non-link
            // styling.
            switch (Type)
            {
                case LinkType.Email:
                    isValid = IsValidEmail;
                    break;
                case LinkType.Url:
                    isValid = IsValidUrl;
                    break;
            }
            if (isValid)
            {
                base.Cursor = LinkCursor;
                base.Font = LinkFont;
                base.ForeColor = LinkForeColor;
                base.BackColor = LinkBackColor;
            }
            else
            {
                base.Cursor = NonLinkCursor;
                base.Font = NonLinkFont;
                base.ForeColor = NonLinkForeColor;
                base.BackColor = NonLinkBackColor;
            }

            // The base handler runs after restyling, so TextChanged subscribers already see the
            // updated flags and appearance.
            base.OnTextChanged(e);
        }
    }
}
