using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Popups;
using static SelnoVel.Stars.StarsDB.Enums;
using ProductAutoIncludeDuplicateResolution = SelnoVel.Stars.DataRepresentation.StarsDBEnums.ProductAutoIncludeDuplicateResolution;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Edits a fee that is included automatically with a course or fee: which fee (chosen from
    /// the fees given; with no fees given the fee stays as set and cannot be changed), its
    /// quantity, how the quantity is worked out, and what happens when the fee is already there.
    /// </summary>
    internal partial class ProductAutoIncludeEditor : Form
    {
        private readonly FeeSimple _fees;
        private readonly FeeSearchPopup _feePopup;

        public ProductAutoIncludeEditor(FeeSimple fees, FacultyType[] facultyTypes, IEnumerable<ProductAutoIncludeQtyCalculationType> calculationTypes)
        {
            InitializeComponent();
            _fees = fees;
            comboCalculation.BindKvpList(calculationTypes.Select(t => new KeyValuePair<ProductAutoIncludeQtyCalculationType, string>(t, t.GetDescription())).ToList());
            comboDuplicate.BindKvpList(Util.EnumToList<ProductAutoIncludeDuplicateResolution>());
            if (fees == null)
            {
                comboProduct.Enabled = false;
                return;
            }
            _feePopup = new FeeSearchPopup(fees, facultyTypes ?? new FacultyType[0]);
            comboProduct.DropDownControl = _feePopup;
            comboProduct.DropDownPopup.Resizable = true;
            _feePopup.OKClicked += feePopup_OKClicked;
        }

        public int? SelectedProductId { get; private set; }

        public string SelectedProductName
        {
            get => comboProduct.Text;
            set => comboProduct.SetDropDownListText(value);
        }

        public decimal Qty
        {
            get => numericQty.Value;
            set => numericQty.Value = value;
        }

        public ProductAutoIncludeQtyCalculationType QtyCalculationType
        {
            get => (ProductAutoIncludeQtyCalculationType)comboCalculation.SelectedValue;
            set => comboCalculation.SelectedValue = value;
        }

        public ProductAutoIncludeDuplicateResolution DuplicateResolution
        {
            get => (ProductAutoIncludeDuplicateResolution)comboDuplicate.SelectedValue;
            set => comboDuplicate.SelectedValue = value;
        }

        private void feePopup_OKClicked(object sender, EventArgs e)
        {
            SelectedProductId = _feePopup.SelectedItem;
            SelectedProductName = SelectedProductId == null ? "" : _fees.PRODUCT.FindByPRODUCT_NO(SelectedProductId.Value).NAME;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A new entry needs a fee; an existing one keeps its fee.
            if (_fees != null && SelectedProductId == null)
            {
                MessageBox.Show(this, "Please choose a fee.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
