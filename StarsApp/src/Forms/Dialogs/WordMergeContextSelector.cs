/*
 * Shows a modal dialog in which the user picks one item from each of up to three lists
 * (enrollment, homestay, transfer). The caller passes the lists and show flags to SetContext,
 * shows the dialog, and then reads the Selected…No properties, which return the Id of the chosen
 * item. SetContext stores the lists, decides which panels are shown, binds each shown combo box to
 * its list and selects the first entry. AdjustFormHeight then resizes the form and stacks the
 * visible panels using the lists and shown flags that SetContext recorded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Dialog for selecting which contexts (enrollment, homestay, transfer) to use 
    /// when populating merge fields in Word templates.
    /// </summary>
    public partial class WordMergeContextSelector : Form
    {
        #region Constructor

        public WordMergeContextSelector()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Available enrollments to select from
        /// </summary>
        public List<MergeContextItem> Enrollments
        {
            get => _enrollments;
            set
            {
                // A null list becomes an empty one, so the Count checks that follow cannot throw.
                // This setter shows the panel whenever the list has items, but SetContext then
                // replaces that visibility using its show flags.
                _enrollments = value ?? new List<MergeContextItem>();
                UpdateEnrollmentVisibility();
            }
        }

        /// <summary>
        /// Available homestays to select from
        /// </summary>
        public List<MergeContextItem> Homestays
        {
            get => _homestays;
            set
            {
                _homestays = value ?? new List<MergeContextItem>();
                UpdateHomestayVisibility();
            }
        }

        /// <summary>
        /// Available transfers to select from
        /// </summary>
        public List<MergeContextItem> Transfers
        {
            get => _transfers;
            set
            {
                _transfers = value ?? new List<MergeContextItem>();
                UpdateTransferVisibility();
            }
        }

        /// <summary>
        /// Selected enrollment number (null if none selected)
        /// </summary>
        public int? SelectedEnrollmentNo
        {
            get
            {
                // Returns the Id of the bound MergeContextItem, or null when nothing is selected.
                // A combo box that SetContext never bound has no selected item, so its panel
                // yields null.
                if (comboEnrollment.SelectedItem is MergeContextItem item)
                    return item.Id;
                return null;
            }
        }

        /// <summary>
        /// Selected homestay number (null if none selected)
        /// </summary>
        public int? SelectedHomestayNo
        {
            get
            {
                if (comboHomestay.SelectedItem is MergeContextItem item)
                    return item.Id;
                return null;
            }
        }

        /// <summary>
        /// Selected transfer number (null if none selected)
        /// </summary>
        public int? SelectedTransferNo
        {
            get
            {
                if (comboTransfer.SelectedItem is MergeContextItem item)
                    return item.Id;
                return null;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets up the dialog with available contexts
        /// </summary>
        public void SetContext(List<MergeContextItem> enrollments, List<MergeContextItem> homestays, List<MergeContextItem> transfers,
            bool showEnrollments, bool showHomestays, bool showTransfers)
        {
            Enrollments = enrollments;
            Homestays = homestays;
            Transfers = transfers;

            // Show/hide panels based on what's needed and available
            _enrollmentShown = showEnrollments && _enrollments.Count > 0;
            // A panel is shown only when the caller asks for it and its list has at least one
            // item. For example, showHomestays true with an empty list leaves the homestay panel
            // hidden.
            _homestayShown = showHomestays && _homestays.Count > 0;
            _transferShown = showTransfers && _transfers.Count > 0;
            panelEnrollment.Visible = _enrollmentShown;
            panelHomestay.Visible = _homestayShown;
            panelTransfer.Visible = _transferShown;

            // Set data source and default selection
            if (_enrollmentShown)
            {
                // Clearing DataSource first forces a fresh binding, so calling SetContext again
                // with the same list instance still reloads the items.
                comboEnrollment.DataSource = null;
                comboEnrollment.DataSource = _enrollments;
                comboEnrollment.DisplayMember = "DisplayText";
                if (_enrollments.Count > 0)
                    comboEnrollment.SelectedIndex = 0;
            }

            if (_homestayShown)
            {
                comboHomestay.DataSource = null;
                comboHomestay.DataSource = _homestays;
                comboHomestay.DisplayMember = "DisplayText";
                if (_homestays.Count > 0)
                    comboHomestay.SelectedIndex = 0;
            }

            if (_transferShown)
            {
                comboTransfer.DataSource = null;
                comboTransfer.DataSource = _transfers;
                comboTransfer.DisplayMember = "DisplayText";
                if (_transfers.Count > 0)
                    comboTransfer.SelectedIndex = 0;
            }

            // Adjust form height based on visible panels
            AdjustFormHeight();
        }

        private List<MergeContextItem> _enrollments = new List<MergeContextItem>();

        private List<MergeContextItem> _homestays = new List<MergeContextItem>();

        private List<MergeContextItem> _transfers = new List<MergeContextItem>();

        private bool _enrollmentShown;

        private bool _homestayShown;

        private bool _transferShown;

        private void UpdateEnrollmentVisibility()
        {
            panelEnrollment.Visible = _enrollments.Count > 0;
        }

        private void UpdateHomestayVisibility()
        {
            panelHomestay.Visible = _homestays.Count > 0;
        }

        private void UpdateTransferVisibility()
        {
            panelTransfer.Visible = _transfers.Count > 0;
        }

        private void AdjustFormHeight()
        {
            // Worked example: with two panels shown, Height = 120 + 2 × 60 = 240. This sets the
            // outer form height, not the client area.
            int baseHeight = 120; // Title + buttons
            int panelHeight = 60;
            int visiblePanels = 0;

            if (_enrollmentShown)
                visiblePanels++;
            if (_homestayShown)
                visiblePanels++;
            if (_transferShown)
                visiblePanels++;

            this.Height = baseHeight + (visiblePanels * panelHeight);

            // Position panels
            int topOffset = 10;
            // Visible panels are stacked in a fixed order (enrollment, homestay, transfer), 60
            // apart starting at 10, so hidden panels leave no gap. For example, if only homestay
            // and transfer are shown, they sit at 10 and 70.
            if (_enrollmentShown)
            {
                panelEnrollment.Top = topOffset;
                topOffset += panelHeight;
            }
            if (_homestayShown)
            {
                panelHomestay.Top = topOffset;
                topOffset += panelHeight;
            }
            if (_transferShown)
            {
                panelTransfer.Top = topOffset;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // After OK, the caller reads SelectedEnrollmentNo, SelectedHomestayNo and
            // SelectedTransferNo. Each is null for a panel that was not shown.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
