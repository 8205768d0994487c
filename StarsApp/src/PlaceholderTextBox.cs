/*
 * A TextBox that shows grey placeholder text while empty, using a child Label laid over its client
 * area. Overrides of the base change handlers keep the label's font, cursor, alignment, colours,
 * size and visibility in step with the box, and each updates the label before the base raises its
 * event. Clicking the label focuses the box, so the label does not block typing. Whether the label
 * shows depends on the text being empty and on ReadOnly together with HidePlaceholderOnReadOnly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class PlaceholderTextBox : TextBox
    {
        /// <summary>
        /// The label holds the placeholder text itself: PlaceholderText reads and writes this
        /// label's Text.
        /// </summary>
        private readonly Label _placeholderLabel;
        private bool _hidePlaceholderOnReadOnly = true;

        public PlaceholderTextBox()
        {
            _placeholderLabel = new Label
            {
                AutoSize = false,
                ForeColor = Color.Gray,
                BackColor = SystemColors.Window,
                Margin = Padding.Empty,
                Cursor = Cursors.IBeam,
                FlatStyle = FlatStyle.System,
                Parent = this,
                TextAlign = ContentAlignment.MiddleLeft
            };
            // Without this handler, a click on the label would not reach the text box beneath it.
            _placeholderLabel.Click += (sender, args) => Focus();
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            // A read-only box shows the placeholder in black rather than grey, and it appears at
            // all only when HidePlaceholderOnReadOnly is false.
            _placeholderLabel.ForeColor = ReadOnly ? Color.Black : Color.Gray;
            SetPlaceholderLabelBackColor();
            SetPlaceholderLabelVisible();
            base.OnReadOnlyChanged(e);
        }

        private void SetPlaceholderLabelBackColor()
        {
            // A read-only box uses the system control colour instead of BackColor.
            _placeholderLabel.BackColor = ReadOnly ? SystemColors.Control : BackColor;
        }

        protected override void OnTextAlignChanged(EventArgs e)
        {
            switch (TextAlign)
            {
                case HorizontalAlignment.Left:
                    _placeholderLabel.TextAlign = ContentAlignment.MiddleLeft;
                    break;
                case HorizontalAlignment.Right:
                    _placeholderLabel.TextAlign = ContentAlignment.MiddleRight;
                    break;
                case HorizontalAlignment.Center:
                    _placeholderLabel.TextAlign = ContentAlignment.MiddleCenter;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            base.OnTextAlignChanged(e);
        }

        private void SetPlaceholderLabelSizeAndLocation()
        {
            // The label's left edge sits 2 pixels in from the client area, and the border offset
            // is half the difference between the outer size and the client size. A 100 by 23 box
            // with a 96 by 19 client area gets a 94 by 19 label at (4, 2).
            _placeholderLabel.Size = new Size(ClientSize.Width - 2, ClientSize.Height);
            _placeholderLabel.Location = new Point((Size.Width - ClientSize.Width) / 2 + 2, (Size.Height - ClientSize.Height) / 2);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            _placeholderLabel.Font = Font;
            base.OnFontChanged(e);
        }

        protected override void OnCursorChanged(EventArgs e)
        {
            // Mono's TextBox constructor sets the cursor before this constructor has made the label.
            if (_placeholderLabel != null)
                _placeholderLabel.Cursor = Cursor;
            base.OnCursorChanged(e);
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            SetPlaceholderLabelSizeAndLocation();
            base.OnClientSizeChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            SetPlaceholderLabelVisible();
            base.OnTextChanged(e);
        }

        private void SetPlaceholderLabelVisible()
        {
            // The label shows only while Text is empty; in a read-only box it also needs
            // HidePlaceholderOnReadOnly to be false.
            _placeholderLabel.Visible = string.IsNullOrEmpty(Text) && (!HidePlaceholderOnReadOnly || !ReadOnly);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // Mono's TextBox constructor sets the back colour before this constructor has made the label.
            if (_placeholderLabel != null)
                SetPlaceholderLabelBackColor();
            base.OnBackColorChanged(e);
        }

        [Category("Appearance")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [SettingsBindable(true)]
        public string PlaceholderText
        {
            get { return _placeholderLabel.Text; }
            set { _placeholderLabel.Text = value; }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        public bool HidePlaceholderOnReadOnly
        {
            get { return _hidePlaceholderOnReadOnly; }
            set
            {
                // Visibility is reapplied right away rather than at the next text or read-only
                // change.
                _hidePlaceholderOnReadOnly = value;
                SetPlaceholderLabelVisible();
            }
        }
    }
}
