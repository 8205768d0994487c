/*
 * Wraps a multiline notes box whose text callers set and read through NotesText. OK raises
 * OKClicked and then closes the hosting Popup with ItemClicked, while Cancel only closes it with
 * CloseCalled and raises nothing.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Edits the notes of a homestay placement.
    /// </summary>
    internal partial class HomestayNotesEditor : UserControl
    {
        public HomestayNotesEditor()
        {
            InitializeComponent();
        }

        public string NotesText
        {
            get => textNotes.Text;
            set => textNotes.Text = value;
        }

        public event EventHandler OKClicked;

        private void buttonOK_Click(object sender, EventArgs e)
        {
            OKClicked?.Invoke(this, EventArgs.Empty);
            (Parent as Popup)?.Close(ToolStripDropDownCloseReason.ItemClicked);
        }

        private void buttonCancel_Click(object sender, EventArgs e) => (Parent as Popup)?.Close(ToolStripDropDownCloseReason.CloseCalled);
    }
}
