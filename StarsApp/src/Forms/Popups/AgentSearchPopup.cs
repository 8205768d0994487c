using System;
using System.Data;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Lists the agents of the AGENT table it is given (OfferSimple's or TourGroupSimple's),
    /// filtered by the typed code or name and by SearchCountry. Agent 1 stands for no agent (all
    /// agents, in a search); it is listed only with showAll.
    /// </summary>
    internal partial class AgentSearchPopup : UserControl
    {
        private readonly DataView _agents;
        private readonly bool _showAll;
        private int? _searchCountry;

        public AgentSearchPopup(DataTable agents, bool showAll = false)
        {
            InitializeComponent();
            _showAll = showAll;
            _agents = new DataView(agents);
            ApplyFilter();
            dataGrid.DataSource = _agents;
        }

        public int? SelectedAgent => dataGrid.CurrentRow == null ? (int?)null : (int)((DataRowView)dataGrid.CurrentRow.DataBoundItem)["AGENT_NO"];

        /// <summary>The code typed in the search box.</summary>
        public string SearchCode
        {
            get => textSearch.Text;
            set => textSearch.Text = value;
        }

        /// <summary>Only agents of this country are listed; null lists every country.</summary>
        public int? SearchCountry
        {
            get => _searchCountry;
            set { _searchCountry = value; ApplyFilter(); }
        }

        private void ApplyFilter()
        {
            var country = _searchCountry.HasValue && _agents.Table.Columns.Contains("COUNTRY_NO") ? $"COUNTRY_NO = {_searchCountry.Value}" : "";
            _agents.RowFilter = PopupSearch.And(_showAll ? "" : "AGENT_NO <> 1", PopupSearch.Contains(textSearch.Text, "CODE", "AGENT_NAME"), country);
        }

        protected override void WndProc(ref Message m)
        {
            if ((Parent as Popup)?.ProcessResizing(ref m) == true) return;
            base.WndProc(ref m);
        }

        public event EventHandler OKClicked;

        private void textSearch_TextChanged(object sender, EventArgs e) => ApplyFilter();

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
