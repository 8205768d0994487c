/*
 * A user control for editing a format string. It has a title label, a text box holding the format
 * code, a button that pops up a menu of tokens to insert, and an example row below that shows what
 * a caller-supplied generator makes of the current code. Each edit in the box raises the control's
 * TextChanged and a PropertyChanged for "Text", then refreshes the example label. Layout is
 * computed by hand: the top row stretches the text box between the title and the button, and the
 * bottom row centres the example labels under that span. Resize events from the control and its
 * labels re-run the layout, and a flag stops the example label's own width change from re-entering
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace SelnoVel.Stars
{
    public partial class UserFormatEditor : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Receives the current format code and returns the text shown in the example label; while
        /// no generator is set, the example label is left untouched.
        /// </summary>
        public delegate string ExampleGeneratorDelegate(string FormatCode);

        ExampleGeneratorDelegate exampleGenerator;

        /// <summary>
        /// True only while RepositionBottomRowControls sets labelExample.Width, so the Resize that
        /// assignment raises does not start the bottom-row layout again from inside itself.
        /// </summary>
        bool ignoreResize = false;

        public UserFormatEditor()
        {
            InitializeComponent();
            // The top row must be placed first because the bottom row takes its width from
            // buttonInsertCode.Right - textFormatCode.Left, which the top row sets.
            RepositionTopRowControls();
            RepositionBottomRowControls();
        }

        public UserFormatEditor(ExampleGeneratorDelegate exampleGenerator)
            : this()
        {
            // No example is produced here; the label is filled on the next change of the format
            // code.
            this.exampleGenerator = exampleGenerator;
        }

        public UserFormatEditor(ExampleGeneratorDelegate exampleGenerator, params UserFormatEditorToken[] tokens)
            : this(exampleGenerator)
        {
            AddFormatTokenRange(tokens);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Raising PropertyChanged after the base TextChanged lets bindings on Text see edits;
            // textFormatCode_TextChanged calls this method for each keystroke.
            OnPropertyChanged(new PropertyChangedEventArgs("Text"));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        [DefaultValue("")]
        public string Title
        {
            get
            {
                return labelTitle.Text;
            }
            set
            {
                labelTitle.Text = value;
            }
        }

        [DefaultValue("")]
        public override string Text
        {
            get
            {
                return textFormatCode.Text;
            }
            set
            {
                // Assigning the inner box's text fires textFormatCode_TextChanged, so change
                // notifications and the example refresh follow from this setter too.
                textFormatCode.Text = value;
                // put the cursor at the end of the text
                textFormatCode.Select(textFormatCode.TextLength, 0);
            }
        }

        public void AddFormatToken(string friendlyName, string token)
        {
            AddFormatToken(new UserFormatEditorToken(friendlyName, token));
        }

        public void AddFormatToken(UserFormatEditorToken token)
        {
            // Each token becomes a menu button whose click handler captures that token. Adding the
            // same token twice gives two entries.
            contextMenu.Items.Add(new ToolStripButton(token.FriendlyName, null,
                    (o, e) => MenuItemClickCallback(token)));
        }

        public void AddFormatTokenRange(params UserFormatEditorToken[] tokens)
        {
            // Same wiring as AddFormatToken, but every button is added in one AddRange call.
            contextMenu.Items.AddRange(tokens.Select(
                token => new ToolStripButton(token.FriendlyName, null,
                    (o, e) => MenuItemClickCallback(token))).ToArray());
        }

        public void SetExampleGenerator(ExampleGeneratorDelegate exampleGenerator)
        {
            // The example label keeps its old text until the format code next changes.
            this.exampleGenerator = exampleGenerator;
        }

        void MenuItemClickCallback(UserFormatEditorToken token)
        {
            // Paste replaces the current selection, or inserts at the caret, which raises
            // TextChanged and so refreshes the example; focus goes back to the box so typing can
            // continue.
            textFormatCode.Paste(token.Token);
            textFormatCode.Focus();
        }

        private void labelTitle_SizeChanged(object sender, EventArgs e)
        {
            RepositionTopRowControls();
        }

        /// <summary>
        /// With zero padding, a 522-wide control, a 23-wide button and margins of 4, the button
        /// goes at 522 - 23 - 4 = 495. With an empty title (width 0 at left 4), the text box starts
        /// at 4 + 4 + 4 = 12 and is 495 - 4 - 4 - 12 = 475 wide.
        /// </summary>
        private void RepositionTopRowControls()
        {
            labelTitle.Left = this.Padding.Left + labelTitle.Margin.Left;
            buttonInsertCode.Left = ClientSize.Width - this.Padding.Right - buttonInsertCode.Width - buttonInsertCode.Margin.Right;
            // The button is placed before this line because the text box width is measured back
            // from the button's left edge.
            textFormatCode.Left = labelTitle.Right + labelTitle.Margin.Right + textFormatCode.Margin.Left;
            textFormatCode.Width = buttonInsertCode.Left - buttonInsertCode.Margin.Left - textFormatCode.Margin.Right - textFormatCode.Left;
        }

        private void RepositionBottomRowControls()
        {
            // The row is as tall as the taller label including its vertical margins, and it sits
            // against the bottom padding.
            int rowHeight = Math.Max(labelExample.Height + labelExample.Margin.Vertical,
                labelExampleTitle.Height + labelExampleTitle.Margin.Vertical);

            int rowTop = ClientSize.Height - rowHeight - this.Padding.Bottom;
            // Both labels are centred vertically in the row; integer division can leave them one
            // pixel off-centre.
            labelExampleTitle.Top = rowTop + rowHeight / 2 - labelExampleTitle.Height / 2;
            labelExample.Top = rowTop + rowHeight / 2 - labelExample.Height / 2;

            // The example row spans the same width as the text box plus the button, centred
            // horizontally in the control.
            int rowWidth = buttonInsertCode.Right - textFormatCode.Left;
            labelExampleTitle.Left = ClientSize.Width / 2 - rowWidth / 2;
            labelExample.Left = labelExampleTitle.Right + labelExampleTitle.Margin.Right + labelExample.Margin.Left;
            ignoreResize = true;
            // This width change raises labelExample.Resize, which the flag set just above tells
            // the handler to ignore.
            labelExample.Width = rowWidth - labelExampleTitle.Width - labelExampleTitle.Margin.Right - labelExample.Margin.Left;
            ignoreResize = false;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Same order as in the constructor, for the same reason.
            RepositionTopRowControls();
            RepositionBottomRowControls();
        }

        void textFormatCode_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(EventArgs.Empty);

            if (exampleGenerator != null)
            {
                // Passes the Text property, which is the inner text box's content.
                labelExample.Text = exampleGenerator(Text);
            }
        }

        private void buttonInsertCode_Click(object sender, EventArgs e)
        {
            // Opens the token menu to the right, starting at the button's top-right corner.
            contextMenu.Show(buttonInsertCode, new System.Drawing.Point(buttonInsertCode.Width, 0),
                ToolStripDropDownDirection.Right);
        }

        private void labelExampleTitle_Resize(object sender, EventArgs e)
        {
            // This layout only moves the example title and never resizes it, so no guard is needed
            // here.
            RepositionBottomRowControls();
        }

        private void labelExample_Resize(object sender, EventArgs e)
        {
            // Skipped while the bottom-row layout is setting this label's width itself.
            if (!ignoreResize)
                RepositionBottomRowControls();
        }
    }
}
