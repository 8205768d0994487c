/*
 * Lets the user pick a homestay provider family and, optionally, one of its beds for a date range,
 * editing either a student homestay row or a tour group student row. Each row constructor chains
 * to the date constructor, starts an edit on its row, wires the provider and bed popups and
 * preselects any family and bed the row already holds. The selection setters write straight into
 * the row, so Cancel rolls everything back with CancelEdit and OK keeps it with EndEdit. The OK
 * button is enabled only while a family is selected.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.HomestayPlacementTableAdapters;
using static SelnoVel.Stars.DataSets.StudentDetail;
using SelnoVel.Stars.Business;
using static SelnoVel.Stars.DataSets.TourGroupDetail;

namespace SelnoVel.Stars.Forms
{
    public partial class HomestayPlacementSelector : Form
    {
        /// <summary>
        /// Both dates are assigned in the base constructor before the row constructor body runs, so
        /// InitializePopups and the availability checks always see them.
        /// </summary>
        DateTime dateStart;
        DateTime dateFinish;

        /// <summary>
        /// The row this dialog edits, used by Cancel and OK; when both rows are set, homestayRow
        /// wins.
        /// </summary>
        private DataRow dataRow => (DataRow)homestayRow ?? tourRow;
        private HomestayProviderPopup providerPopupContent;

        private HomestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAMRow _selectedFamily;
        /// <summary>
        /// Writes the chosen family into whichever row is bound: only FAMILY_NO for a homestay row,
        /// but also name, first names and email for a tour row. A null value nulls those columns.
        /// The combo shows the family name plus ", first names" when present, e.g. "Lee" and "Ann"
        /// give "Lee, Ann". Changing the family does not clear the bed here; the popup OK handler
        /// does that.
        /// </summary>
        private HomestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAMRow selectedFamily { get => _selectedFamily; set
            {
                if (homestayRow != null)
                {
                    if (value == null) homestayRow.SetFAMILY_NONull();
                    else homestayRow.FAMILY_NO = value.FAMILY_NO;
                }

                if (tourRow != null)
                {
                    if (value == null)
                    {
                        tourRow.SetFAMILY_NONull();
                        tourRow.SetFAMILY_NAMENull();
                        tourRow.SetFIRST_NAMESNull();
                        tourRow.SetFAMILY_EMAILNull();
                    }
                    else
                    {
                        tourRow.FAMILY_NO = value.FAMILY_NO;
                        tourRow.FAMILY_NAME = value.FAMILY_NAME;
                        tourRow.FIRST_NAMES = value.FIRST_NAMES;
                        tourRow.FAMILY_EMAIL = value.EMAIL;
                    }
                }
                    

                comboProvider.SetDropDownListText(value == null ? "" : value.FAMILY_NAME + (value.FIRST_NAMES.IsNullOrEmpty() ? "" : ", " + value.FIRST_NAMES) );
                _selectedFamily = value;
            }
        }
        private HomestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAMRow _selectedBed;
        /// <summary>
        /// Mirrors selectedFamily for beds: FAM_BED_NO for a homestay row, and bed number and
        /// description too for a tour row. The combo text for BED_NO 2 and BED_DESC "Single" is
        /// "(2) - Single".
        /// </summary>
        private HomestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAMRow selectedBed { get => _selectedBed; set
            {
                if (homestayRow != null)
                {
                    if (value == null) homestayRow.SetFAM_BED_NONull();
                    else homestayRow.FAM_BED_NO = value.FAM_BED_NO;
                }
                if (tourRow != null)
                {
                    if (value == null)
                    {
                        tourRow.SetFAM_BED_NONull();
                        tourRow.SetBED_DESCNull();
                        tourRow.SetBED_NONull();
                    }
                    else
                    {
                        tourRow.FAM_BED_NO = value.FAM_BED_NO;
                        tourRow.BED_DESC = value.BED_DESC;
                        tourRow.BED_NO = value.BED_NO;
                    }
                }
                comboBed.SetDropDownListText(value == null ? "" : "(" + value.BED_NO.ToString() + ") - " + value.BED_DESC);

                _selectedBed = value;
            }
        }

        /// <summary>
        /// Each row constructor sets exactly one of these; the setters and key properties test both
        /// for null.
        /// </summary>
        private StudentDetail.HOMESTAYRow homestayRow = null;
        private TourGroupDetail.TOUR_GROUP_STUDENTSRow tourRow = null;

        /// <summary>
        /// Taken from homestayRow when one is bound, otherwise from the tour row only if its
        /// HOMESTAY_NO is not null. These two keys are passed to the popup and to every
        /// availability query.
        /// </summary>
        private int? HOMESTAY_NO => homestayRow != null ? (int?)homestayRow.HOMESTAY_NO : (tourRow != null && !tourRow.IsHOMESTAY_NONull() ? (int?)tourRow.HOMESTAY_NO : null);
        private int? TOUR_GROUP_STUDENT_ID => tourRow != null ? (int?)tourRow.TOUR_GROUP_STUDENT_ID : null;

        DataSets.HomestayPlacementTableAdapters.QueriesTableAdapter homestayQueryAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.HomestayPlacementTableAdapters.QueriesTableAdapter());
        HomestayPlacement homestayPlacement = new HomestayPlacement();

        public HomestayPlacementSelector(DateTime start, DateTime finish)
        {
            InitializeComponent();
            InitializeData();
            dateStart = start;
            dateFinish = finish;
        }
        /// <summary>
        /// BeginEdit must come before any setter runs so that Cancel can undo the setter's writes.
        /// If the stored family is no longer in the available list, the setter receives null and
        /// nulls FAMILY_NO on the row within the edit. The provider combo then shows an error and
        /// OK stays disabled. The bed is looked up only when the family was found.
        /// </summary>
        public HomestayPlacementSelector(StudentDetail.HOMESTAYRow homestayRow, DateTime start, DateTime finish) :this(start, finish)
        {
            this.homestayRow = homestayRow;
            homestayRow.BeginEdit();
            InitializePopups();

            if(!homestayRow.IsFAMILY_NONull())
            {
                selectedFamily = homestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAM.FindByFAMILY_NO(homestayRow.FAMILY_NO);
                if (selectedFamily == null)
                {
                    errorProvider1.SetError(comboProvider, "Provider is no longer available for the selected period.");
                    providerPopupContent.SelectedFamily = null;
                }
                else
                {
                    providerPopupContent.SelectedFamily = homestayRow.FAMILY_NO;
                    if(!homestayRow.IsFAM_BED_NONull())
                        selectedBed = homestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAM.FindByFAM_BED_NO(homestayRow.FAM_BED_NO);
                }
            }

            CheckOKButton();
        }

        

        /// <summary>
        /// Unlike the homestay constructor, this one shows no error when the stored family is
        /// missing. It still hands the family number to the popup and still looks up the stored
        /// bed.
        /// </summary>
        public HomestayPlacementSelector(TourGroupDetail.TOUR_GROUP_STUDENTSRow tourRow, DateTime start, DateTime finish) : this(start, finish)
        {
            this.tourRow = tourRow;
            tourRow.BeginEdit();

            InitializePopups();
            if (!tourRow.IsFAMILY_NONull())
            {
                var familyNo = tourRow.FAMILY_NO;
                selectedFamily = homestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAM.FindByFAMILY_NO(familyNo);
                providerPopupContent.SelectedFamily = familyNo;
                if (!tourRow.IsFAM_BED_NONull())
                    selectedBed = homestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAM.FindByFAM_BED_NO(tourRow.FAM_BED_NO);
            }

            CheckOKButton();
        }

        /// <summary>
        /// Fills the bed and customer category tables of the shared dataset, which InitializePopups
        /// later passes to the provider popup.
        /// </summary>
        void InitializeData()
        {
            using (var adapter = ExtendedTableAdapter.NoTimeout(new DataSets.HomestayPlacementTableAdapters.BED_CATEGORYTableAdapter()))
            {
                adapter.Fill(homestayPlacement.BED_CATEGORY);
            }
            using (var adapter = ExtendedTableAdapter.NoTimeout(new DataSets.HomestayPlacementTableAdapters.CUSTOMER_CATEGORYTableAdapter()))
            {
                adapter.Fill(homestayPlacement.CUSTOMER_CATEGORY);
            }
        }


        /// <summary>
        /// Clears the provider error when no family is chosen or the stored procedure reports it
        /// free for the dates; otherwise shows the error. The OK button is not touched.
        /// </summary>
        void CheckProvider()
        {
            if(selectedFamily != null)
            {
                if ((bool)homestayQueryAdapter.P_IS_FAMILY_AVAILABLE(selectedFamily.FAMILY_NO, dateStart, dateFinish, null, HOMESTAY_NO, TOUR_GROUP_STUDENT_ID))
                {
                    errorProvider1.SetError(comboProvider, "");
                }
                else
                {
                    errorProvider1.SetError(comboProvider, "Provider is not available for the selected period.");
                }
            }
            else
            {
                errorProvider1.SetError(comboProvider, "");
            }
        }
        /// <summary>
        /// Same pattern for the bed, then refreshes OK. A bed error does not disable OK, because
        /// CheckOKButton looks only at the family.
        /// </summary>
        private void CheckProviderBed()
        {
            if (selectedBed != null)
            {
                if ((bool)homestayQueryAdapter.P_IS_BED_AVAILABLE(selectedBed.FAM_BED_NO, dateStart, dateFinish, null, HOMESTAY_NO, TOUR_GROUP_STUDENT_ID))
                {
                    errorProvider1.SetError(comboBed, "");
                }
                else
                {
                    errorProvider1.SetError(comboBed, "Bed is not available for the selected period.");
                }
            }
            else
            {
                errorProvider1.SetError(comboBed, "");
            }

            CheckOKButton();
        }

        /// <summary>
        /// A new family or a first choice replaces the selection, clears the provider error and
        /// drops the bed, since the old bed belonged to the previous family. Reconfirming the same
        /// family only re-checks the current bed.
        /// </summary>
        private void providerPopupContent_OKClicked(object sender, EventArgs e)
        {
            if (selectedFamily == null || selectedFamily.FAMILY_NO != providerPopupContent.SelectedFamily.Value)
            {
                selectedFamily = homestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAM.FindByFAMILY_NO(providerPopupContent.SelectedFamily.Value);
                errorProvider1.SetError(comboProvider, "");
                selectedBed = null;
            }
            else
            {
                CheckProviderBed();
            }
            CheckOKButton();
        }
        private void BedPopup_OKClicked(object sender, EventArgs e)
        {
            // The bed number comes from the bed popup nested inside the provider popup.
            selectedBed = homestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAM.FindByFAM_BED_NO(providerPopupContent.BedPopup.SelectedBed.Value);
            errorProvider1.SetError(comboBed, "");
            CheckOKButton();
        }

        /// <summary>
        /// Must run after the row field is set, because the popup is built with HOMESTAY_NO and
        /// TOUR_GROUP_STUDENT_ID read from it. The bed combo drops down the provider popup's own
        /// BedPopup, so both combos share one popup object and one dataset.
        /// </summary>
        void InitializePopups()
        {
            providerPopupContent = new HomestayProviderPopup(HOMESTAY_NO, TOUR_GROUP_STUDENT_ID, homestayPlacement);
            comboProvider.DropDownControl = providerPopupContent;
            comboProvider.DropDownPopup.Resizable = true;

            providerPopupContent.OKClicked += providerPopupContent_OKClicked;

            comboBed.DropDownControl = providerPopupContent.BedPopup;
            comboBed.DropDownPopup.Resizable = true;
            providerPopupContent.BedPopup.OKClicked += BedPopup_OKClicked;

            providerPopupContent.SetDates(dateStart, dateFinish);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Reverts every column the selection setters wrote since BeginEdit.
            dataRow.CancelEdit();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            dataRow.EndEdit();
            DialogResult = DialogResult.OK;
            Close();
        }

        void CheckOKButton()
        {
            // A bed is optional, and error icons do not block OK.
            button2.Enabled = selectedFamily != null;
        }

    }

}
