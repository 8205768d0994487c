/*
 * Loads today's language classes for one session and one location into a grid so the user can pick
 * one. The grid is bound to a view of a table this control owns, so each RepopulateData fill shows
 * at once. Changing either combo reloads the list, except while _loading is set during fills made
 * by code. After SetAllowedSessions, the list is not reloaded until RepopulateData is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LangClassesTableAdapters;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Lists today's language classes of one location and one session to choose a class from.
    /// The caller sets the allowed sessions and may lock the location or the session;
    /// RepopulateData reloads the list for the current choice.
    /// </summary>
    internal partial class LangClassSearchPopup : UserControl
    {
        private readonly LangClasses _langClasses = new LangClasses();
        /// <summary>
        /// True while code fills or selects in the combos, so their SelectedIndexChanged events do
        /// not reload the classes partway through setup.
        /// </summary>
        private bool _loading;

        public LangClassSearchPopup()
        {
            InitializeComponent();
            dataGrid.DataSource = new DataView(_langClasses.P_LIST_LANG_CLASSES_NEW);
            // Binding the locations can raise SelectedIndexChanged, and the flag keeps that event
            // from starting a reload.
            _loading = true;
            Globals.Configuration.BindLocationComboBox(comboLocation);
            _loading = false;
        }

        /// <summary>
        /// Null when no row is current, for example before the first load or when no class was
        /// returned.
        /// </summary>
        public LangClasses.P_LIST_LANG_CLASSES_NEWRow SelectedClass => dataGrid.CurrentRow == null ? null : (LangClasses.P_LIST_LANG_CLASSES_NEWRow)((DataRowView)dataGrid.CurrentRow.DataBoundItem).Row;

        public int SelectedLocation
        {
            get => (int)comboLocation.SelectedValue;
            set => comboLocation.SelectedValue = value;
        }

        public int SelectedSession
        {
            // The items are the ints added by SetAllowedSessions, so the cast holds once one of
            // them is selected.
            get => (int)comboSession.SelectedItem;
            set => comboSession.SelectedItem = value;
        }

        public bool LocationLocked
        {
            get => !comboLocation.Enabled;
            // Locking only disables the combo for the user. The Selected setters still change it
            // from code and, outside setup, start a reload.
            set => comboLocation.Enabled = !value;
        }

        public bool SessionLocked
        {
            get => !comboSession.Enabled;
            set => comboSession.Enabled = !value;
        }

        /// <summary>Offers only these sessions; the first one is chosen.</summary>
        public void SetAllowedSessions(IEnumerable<int> sessions)
        {
            _loading = true;
            comboSession.Items.Clear();
            foreach (var session in sessions) comboSession.Items.Add(session);
            // With no sessions nothing is selected, and RepopulateData then returns without
            // loading.
            if (comboSession.Items.Count > 0) comboSession.SelectedIndex = 0;
            _loading = false;
        }

        public void RepopulateData()
        {
            // Returning early leaves any rows loaded before in place.
            if (comboSession.SelectedItem == null || comboLocation.SelectedValue == null) return;
            using (var adapter = new P_LIST_LANG_CLASSES_NEWTableAdapter().NoTimeout())
                adapter.Fill(_langClasses.P_LIST_LANG_CLASSES_NEW, DateTime.Today, SelectedSession, SelectedLocation);
        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading) RepopulateData();
        }

        protected override void WndProc(ref Message m)
        {
            if ((Parent as Popup)?.ProcessResizing(ref m) == true) return;
            base.WndProc(ref m);
        }

        public event EventHandler OKClicked;

        private void dataGrid_SelectionChanged(object sender, EventArgs e) => buttonOK.Enabled = dataGrid.CurrentRow != null;

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) buttonOK_Click(sender, e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            OKClicked?.Invoke(this, EventArgs.Empty);
            (Parent as Popup)?.Close(ToolStripDropDownCloseReason.ItemClicked);
        }

        private void buttonCancel_Click(object sender, EventArgs e) => (Parent as Popup)?.Close(ToolStripDropDownCloseReason.CloseCalled);
    }
}
