/*
 * Shows one fee, held as the single PRODUCT row of the feeDetail dataset, with its tax codes, its
 * auto-include fees and its fee rules; the rules are edited in a WPF control hosted in an
 * ElementHost. The constructor fills the dataset, binds the controls and snapshots the original
 * values. Modify starts an edit session, and how far the controls unlock depends on whether the
 * fee is already in use. Save writes the changes through the table adapters, and Cancel rejects
 * them. Auto-include rows skip that cycle: each add, modify or delete is written to the database
 * at once. Closing mid-edit asks what to do with errors or unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.CometUI.FeeRules;
using ProductAutoIncludeDuplicateResolution = SelnoVel.Stars.DataRepresentation.StarsDBEnums.ProductAutoIncludeDuplicateResolution;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.FeeDetailTableAdapters;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms {
    using TaxOption = StarsDB.Enums.TaxOption;
    internal partial class FeeDetailsWindow : ActionsWindow {
        /// <summary>
        /// Null while the window shows a fee that has not been saved yet. EndEdit sets it from the
        /// saved row, so the same window then behaves as if it had opened an existing fee.
        /// </summary>
        private int? _productNo;
        /// <summary>
        /// True between BeginEdit and the end of EndEdit. It gates CheckSaveButton, the code and
        /// vendor prompts, and the close-time prompts in OnClosing.
        /// </summary>
        private bool _editing;
        /// <summary>
        /// _oldFeeCode through _oldIsPurchasedItem are the values captured by CaptureOriginalState.
        /// EndEdit compares against them to decide on the purchase-amount warning. The code and
        /// vendor change handlers restore them when the user declines.
        /// </summary>
        private string _oldFeeCode;
        private string _oldVendorName;
        private decimal _oldRate2;
        private decimal _oldRate4;
        private bool _oldIsPurchasedItem;
        /// <summary>
        /// Set by BeginEdit from the database for saved fees, and false for new ones. SetReadOnly
        /// uses it to choose which of its three unlock levels applies.
        /// </summary>
        private bool _inUse;
        private SelnoVel.Stars.CometUI.FeeRules.Views.ManageFeeRulesControl _feeRulesEditorContent;
        private SelnoVel.Stars.CometUI.FeeRules.ViewModels.ManageFeeRulesControlViewModel _feeRulesEditorViewModel;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup _actionsGroup;
        private ActionItemsGroup _autoIncludeGroup;
        private SelnoVel.Stars.DataSets.FeeSimple _autoIncludeFeeSimple;
        /// <summary>
        /// Faculty type used for the last fill of _autoIncludeFeeSimple. NewAutoInclude refills the
        /// cache only when the current fee's faculty type differs from it.
        /// </summary>
        private StarsDB.Enums.FacultyType _autoIncludeFeeSimpleFilledFacultyType;
        /// <summary>
        /// Once the user confirms a code or vendor change on an in-use fee, the matching flag stays
        /// true for the rest of the window's life, so each question is asked at most once. Each
        /// flag is also raised briefly while the old value is being restored.
        /// </summary>
        private bool _allowFeeCodeEdit;
        private bool _allowVendorEdit;
        /// <summary>
        /// True while Populate loads data. It stops comboType_SelectedIndexChanged and
        /// SetFeeRulesEditorFacultyBasedOptions from acting on a half-filled dataset.
        /// </summary>
        private bool _populating;
        public event EventHandler ChangesSaved;

        /// <summary>
        /// The call order in this constructor matters. The action groups and the fee-rules view
        /// model must exist before Populate, because a new fee goes straight into BeginEdit and
        /// SetReadOnly, which touch both. SetCaption and CaptureOriginalState read PRODUCT[0], so
        /// they must follow Populate. LoadTaxCodeCheckedValues casts the tax combo's DataSource,
        /// which is set inside InitializeBindings.
        /// </summary>
        public FeeDetailsWindow(int? productNo) {
            InitializeComponent();

            // Applied to the designer-created table adapters on this form. The adapters created
            // later in the methods below are wrapped in ExtendedTableAdapter.NoTimeout one by one.
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);
            
            Globals.SetStatus("Gathering Data...");
            using (new WaitCursorWrapper()) {
                _productNo = productNo;
                // The product number is stored in Tag too, so other code can identify which fee
                // this window is showing.
                Tag = productNo;
                InitializeActionItems();
                InitializeFeeRulesEditor();
                Populate();
                SetCaption();
                InitializeBindings();
                CaptureOriginalState();
                // A new fee has no PRODUCT_TAX_RATE rows to reflect, and this method needs
                // _productNo.Value, so it only runs for saved fees.
                if(_productNo.HasValue) LoadTaxCodeCheckedValues();
                // The location fields follow the MultiLocation setting and the web checkbox
                // follows the WebService setting, through Visible bindings to the configuration
                // object.
                labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                textLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                checkPublishToWeb.DataBindings.Add("Visible", Globals.Configuration, "WebService");
                textCode.Validating += TextCodeOnValidating;
                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Trims surrounding spaces from the code before the binding pushes the text into CODE. A
        /// null Text stays null because of the ?. operator.
        /// </summary>
        private void TextCodeOnValidating(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs) {
            textCode.Text = textCode.Text?.Trim();
        }

        /// <summary>
        /// Builds the hosted fee-rules editor. It starts read-only, because SetReadOnly turns
        /// IsEditingEnabled on only during an edit. Only total-unit-price and qty options start
        /// enabled; SetFeeRulesEditorFeeTypeBasedOptions later adjusts those two per fee type.
        /// </summary>
        private void InitializeFeeRulesEditor() {
            var controller = new WindowsFormsInteropFeeRuleWindowController(this);
            _feeRulesEditorViewModel = new SelnoVel.Stars.CometUI.FeeRules.ViewModels.ManageFeeRulesControlViewModel(Globals.Configuration.CountryCollectionDataProvider, new BackgroundLoadingAgentCollectionDataProvider(), controller,
                Globals.Configuration.VisaTypeCollectionDataProvider) {
                IsEditingEnabled = false,
                CanUseCourseOptions = false,
                CanUsePerWeekOptions = false,
                CanUseTotalUnitPriceOptions = true,
                CanUsePerModuleOptions = false,
                CanUseQtyOptions = true,
            };
            _feeRulesEditorContent = new SelnoVel.Stars.CometUI.FeeRules.Views.ManageFeeRulesControl(_feeRulesEditorViewModel);

            manageFeeRulesElementHost.Child = _feeRulesEditorContent;
        }

        /// <summary>
        /// Hides the Fee Rules tab when the fee's faculty is of the TourGroup type, and shows it
        /// for any other type. It does nothing while Populate runs or while no faculty is set.
        /// Without the CRT_NO null check, CRSE_TYPERow could not be used.
        /// </summary>
        private void SetFeeRulesEditorFacultyBasedOptions() {
            if (_populating)
                return;

            if (feeDetail.PRODUCT[0].IsCRT_NONull())
                return;
            
            var fType = (StarsDB.Enums.FacultyType)feeDetail.PRODUCT[0].CRSE_TYPERow.CRT_TYPE;

            FeeRulesPage.Visible = fType != StarsDB.Enums.FacultyType.TourGroup;
        }

        /// <summary>
        /// Accommodation fees lose the total-unit-price and qty rule options. The four other
        /// expected types keep both. A Course type throws InvalidOperationException, and any value
        /// outside the switch throws ArgumentOutOfRangeException, so a new ProductType needs a case
        /// here.
        /// </summary>
        private void SetFeeRulesEditorFeeTypeBasedOptions() {
            var feeType = (ProductType)feeDetail.PRODUCT[0].TYPE_NO;
            switch (feeType) {
                case ProductType.AccomArrangement:
                    _feeRulesEditorViewModel.CanUseTotalUnitPriceOptions = true;
                    _feeRulesEditorViewModel.CanUseQtyOptions = true;
                    break;
                case ProductType.Insurance:
                    _feeRulesEditorViewModel.CanUseTotalUnitPriceOptions = true;
                    _feeRulesEditorViewModel.CanUseQtyOptions = true;
                    break;
                case ProductType.Other:
                    _feeRulesEditorViewModel.CanUseTotalUnitPriceOptions = true;
                    _feeRulesEditorViewModel.CanUseQtyOptions = true;
                    break;
                case ProductType.AirportTransfer:
                    _feeRulesEditorViewModel.CanUseTotalUnitPriceOptions = true;
                    _feeRulesEditorViewModel.CanUseQtyOptions = true;
                    break;
                case ProductType.Accommodation:
                    _feeRulesEditorViewModel.CanUseTotalUnitPriceOptions = false;
                    _feeRulesEditorViewModel.CanUseQtyOptions = false;
                    break;
                case ProductType.Course:
                    throw new InvalidOperationException("course type not expected here");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The whole rule collection is serialized into the FeeRules column of the product row.
        /// pRODUCTTableAdapter.Update then stores it with the rest of the fee.
        /// </summary>
        private void SaveFeeRules() {
            feeDetail.PRODUCT[0].FeeRules = SelnoVel.Stars.Data.FeeRuleCollectionSerializer.Serialize(_feeRulesEditorViewModel.GetFeeRuleCollection());
        }

        /// <summary>
        /// Replaces the editor's rules with whatever FeeRules currently holds. This runs after each
        /// Populate and after Cancel, once RejectChanges has restored the column.
        /// </summary>
        private void LoadFeeRules() {
            _feeRulesEditorViewModel.SetFeeRuleCollection(SelnoVel.Stars.Data.FeeRuleCollectionSerializer.Deserialize(feeDetail.PRODUCT[0].FeeRules));
        }

        private void CaptureOriginalState() {
            _oldFeeCode = feeDetail.PRODUCT[0].CODE;
            _oldRate2 = feeDetail.PRODUCT[0].RATE_2;
            _oldRate4 = feeDetail.PRODUCT[0].RATE_4;
            // The PURCHASE_ITEM_NO value 1 matches checkPurchase's TrueValue of "1", so this
            // records whether the purchase box was ticked when the fee was loaded.
            _oldIsPurchasedItem = feeDetail.PRODUCT[0].PURCHASE_ITEM_NO == 1;
            _oldVendorName = feeDetail.PRODUCT[0].ITEM_NAME;
        }

        private void InitializeBindings() {
            //Add databindings that don't happen in the designer to load/save code-behind

            //(Sales/Purchase) Descriptions & Amounts
            textPurchaseDesc.DataBindings.Add(new Binding("Enabled", checkPurchase, "Checked"));
            // The purchase description and both purchase amounts enable and disable live with the
            // checkPurchase tick.
            textPurchaseAmount1.DataBindings.Add(new Binding("Enabled", checkPurchase, "Checked"));
            textPurchaseAmount2.DataBindings.Add(new Binding("Enabled", checkPurchase, "Checked"));
            // The sales and purchase amounts bind in code so they can use the "c" currency format
            // and update the row only on validation. The sales amounts get a Format callback for
            // display. The purchase amounts instead get a Parse handler that rounds what the user
            // types.
            textSalesAmount1.DataBindings.Add("Text", pRODUCTBindingSource, "RATE_1", true, DataSourceUpdateMode.OnValidation, null, "c").Format += UnroundedCurrencyFormatProvider.ConvertEventCallback;
            textSalesAmount2.DataBindings.Add("Text", pRODUCTBindingSource, "RATE_3", true, DataSourceUpdateMode.OnValidation, null, "c").Format += UnroundedCurrencyFormatProvider.ConvertEventCallback;
            textPurchaseAmount1.DataBindings.Add("Text", pRODUCTBindingSource, "RATE_2", true, DataSourceUpdateMode.OnValidation, null, "c").Parse += purchaseBinding_Parse;
            textPurchaseAmount2.DataBindings.Add("Text", pRODUCTBindingSource, "RATE_4", true, DataSourceUpdateMode.OnValidation, null, "c").Parse += purchaseBinding_Parse;

            //Faculty Location
            var locationBinding = new Binding("Text", cRSETYPEBindingSource, "LOCATION_NAME", true);
            // The location comes from the faculty row, not the product row. locationBinding_Format
            // blanks it whenever no faculty is selected.
            locationBinding.Format += locationBinding_Format;
            textLocation.DataBindings.Add(locationBinding);

            //Combos
            comboType.BindKvpList(Util.EnumToList<int>(typeof(FeeType)));
            comboStatus.BindKvpList(Util.EnumToList<short>(typeof(ProductStatus)));
            comboTaxOption.BindKvpList(Util.EnumToList<short>(typeof(TaxOption)));
            comboInsuranceType.BindKvpList(Util.EnumToList<int>(typeof(InsuranceTypes)));
            // The category combo is bound with a "(None)" entry. The tax combo is bound to a
            // checked list, whose items LoadTaxCodeCheckedValues and SaveTaxCodeCheckedValues read
            // through the DataSource cast.
            Globals.Configuration.BindFeeCategoryComboBox(comboCategory, true, "(None)");
            Globals.Configuration.BindTaxCodeCheckedComboBox(comboTaxCode);
        }

        /// <summary>
        /// Parses the typed purchase amount with currency rules for the current culture, so a
        /// currency symbol and group separators are accepted. Text that fails to parse becomes 0
        /// rather than an error. For example, "abc" is stored as 0. Either value passes through
        /// CurrencyRound before it reaches RATE_2 or RATE_4.
        /// </summary>
        private void purchaseBinding_Parse(object sender, ConvertEventArgs e) {
            decimal amount;

            if (!decimal.TryParse((string)e.Value, System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out amount))
                amount = 0;

            e.Value = amount.CurrencyRound();
        }

        private void locationBinding_Format(object sender, ConvertEventArgs e) {
            //The location should be cleared when no faculty is selected.
            if (comboFaculty.SelectedIndex == -1)
                e.Value = "";
        }

        /// <summary>
        /// Ticks each tax rate in the combo for which a PRODUCT_TAX_RATE row exists with this
        /// product number. All other rates are unticked. This is how Cancel also resets the ticks
        /// after RejectChanges.
        /// </summary>
        private void LoadTaxCodeCheckedValues() {
            foreach (var comboItem in (CheckedComboBoxListSelectionWrapper <StarsConfiguration.DataAbstraction.TaxRateInfo>)comboTaxCode.DataSource) {
                comboItem.Selected = (feeDetail.PRODUCT_TAX_RATE.FindByPRODUCT_NOTAX_RATE_NO(_productNo.Value, comboItem.Item.TAX_RATE_NO) != null);
            }
        }

        /// <summary>
        /// Matches the combo to the table. A ticked rate with no row gets a new row linked to the
        /// product, and an unticked rate that has a row gets that row deleted. A rate that already
        /// agrees is left alone, so running this twice in a row adds or deletes nothing the second
        /// time.
        /// </summary>
        private void SaveTaxCodeCheckedValues() {
            foreach (var comboItem in (CheckedComboBoxListSelectionWrapper<StarsConfiguration.DataAbstraction.TaxRateInfo>)comboTaxCode.DataSource) {
                SelnoVel.Stars.DataSets.FeeDetail.PRODUCT_TAX_RATERow row = feeDetail.PRODUCT_TAX_RATE.FindByPRODUCT_NOTAX_RATE_NO(feeDetail.PRODUCT[0].PRODUCT_NO, comboItem.Item.TAX_RATE_NO);

                if (comboItem.Selected && row == null) {
                    feeDetail.PRODUCT_TAX_RATE.AddPRODUCT_TAX_RATERow(feeDetail.PRODUCT[0], comboItem.Item.TAX_RATE_NO);
                } else if (!comboItem.Selected && row != null) {
                    row.Delete();
                }
            }
        }

        protected virtual void OnChangesSaved() {
            ChangesSaved?.Invoke(this, EventArgs.Empty);
        }

        private void SetCaption() {
            // For example, a saved fee named "Airport pickup" gives "Fee Details - Airport
            // pickup", and a new one gives "Fee Details - (New)".
            Text = "Fee Details - " + (_productNo.HasValue ? feeDetail.PRODUCT[0].NAME : "(New)");
        }

        private void InitializeActionItems() {
            //Create the Actions element
            _actionsGroup = new ActionItemsGroup("Actions");
            // Without the modify permission the Actions group gets no Modify button, so BeginEdit
            // can only be reached for a new fee.
            if (Globals.HasPermission(Permissions.UtilitiesFeesModify)) _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

            //Add the elements to the layout
            ActionItemsLayout.Controls.Add(_actionsGroup);

            //Attach events
            _actionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            //Create the Auto-Include element
            _autoIncludeGroup = new ActionItemsGroup("Auto Include") {Visible = false};

            // The Add, Modify and Delete auto-include buttons also need the modify permission. The
            // whole group stays hidden until tabControl1_SelectedIndexChanged shows it on the
            // auto-include tab.
            if (Globals.HasPermission(Permissions.UtilitiesFeesModify)) {
                _autoIncludeGroup.AddItem(new ActionButton(ActionButtonStyle.Add));
                _autoIncludeGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
                _autoIncludeGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
            }

            //Add the elements to the layout
            ActionItemsLayout.Controls.Add(_autoIncludeGroup);

            //Attach events
            _autoIncludeGroup.ActionItemClick += AutoIncludeGroup_ActionItemClick;
        }

        /// <summary>
        /// Dispatches on the button name. Item names that no case matches are ignored.
        /// </summary>
        private void AutoIncludeGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch (e.ItemName) {
                case "Add":
                    NewAutoInclude();
                    break;
                case "Modify":
                    ModifyAutoInclude();
                    break;
                case "Delete":
                    DeleteAutoInclude();
                    break;
            }
        }

        /// <summary>
        /// Works on exactly one selected row; any other count does nothing. The editor is given no
        /// product list and no faculty filter, so only the quantity, calculation type and duplicate
        /// handling change, while the included product stays the same.
        /// </summary>
        private void ModifyAutoInclude() {
            if (AutoIncludeDataGridView.SelectedRows.Count != 1)
                return;

            var row = (DataRowView)AutoIncludeDataGridView.SelectedRows[0].DataBoundItem;
            var autoIncludeRow = (SelnoVel.Stars.DataSets.FeeDetail.ProductAutoIncludeRow)row.Row;
            using (var editor = new ProductAutoIncludeEditor(null, null, GetValidAutoIncludeCalculationTypes()) {
                SelectedProductName = autoIncludeRow.NAME,
                Qty = autoIncludeRow.QtyMultiplier,
                QtyCalculationType = (StarsDB.Enums.ProductAutoIncludeQtyCalculationType)autoIncludeRow.QtyCalculationType,
                DuplicateResolution = (ProductAutoIncludeDuplicateResolution)autoIncludeRow.DuplicateResolution,
            }) {
                if (editor.ShowDialog(this) != DialogResult.OK)
                    return;

                autoIncludeRow.QtyMultiplier = editor.Qty;
                autoIncludeRow.QtyCalculationType = (int)editor.QtyCalculationType;
                autoIncludeRow.DuplicateResolution = (int)editor.DuplicateResolution;
            }

            // The change is written to the database at once, whether or not the fee itself is in
            // an edit session. The row is then redrawn so the grid shows the new values.
            SaveAutoIncludeChanges();
            AutoIncludeDataGridView.InvalidateRow(AutoIncludeDataGridView.SelectedRows[0].Index);
        }

        /// <summary>
        /// An auto-include row needs the fee's PRODUCT_NO, so a fee that has never been saved is
        /// refused with a message.
        /// </summary>
        private void NewAutoInclude() {
            if (!_productNo.HasValue) {
                MessageBox.Show(this, "Save the item first, then the auto-include magic can happen!", "Patience, Grasshopper! 🦗", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var filterFacultyType = (StarsDB.Enums.FacultyType)feeDetail.PRODUCT[0].CRSE_TYPERow.CRT_TYPE;
            var filterFacultyTypes = new[] {filterFacultyType};

            // The list of candidate fees is cached per faculty type. It is only refetched when
            // there is no cache yet or the faculty type has changed since the last fill.
            if (_autoIncludeFeeSimple == null || _autoIncludeFeeSimpleFilledFacultyType != filterFacultyType) {
                if (_autoIncludeFeeSimple == null)
                    _autoIncludeFeeSimple = new SelnoVel.Stars.DataSets.FeeSimple();
                else
                    _autoIncludeFeeSimple.PRODUCT.Clear();

                // ClearBeforeFill is false so the second FillByTypeNo appends to the rows from the
                // first instead of replacing them. The cache was already cleared above when it was
                // reused.
                using (var pRODUCTTableAdapter = new SelnoVel.Stars.DataSets.FeeSimpleTableAdapters.PRODUCTTableAdapter { ClearBeforeFill = false }) {
                    pRODUCTTableAdapter.FillByTypeNo(_autoIncludeFeeSimple.PRODUCT, 100, (short)filterFacultyType);
                    // Accommodation fees get only the first fill. The other four listed types also
                    // get the second fill.
                    var type = (ProductType)feeDetail.PRODUCT[0].TYPE_NO;
                    switch (type) {
                        case ProductType.AccomArrangement:
                        case ProductType.Insurance:
                        case ProductType.Other:
                        case ProductType.AirportTransfer:
                            pRODUCTTableAdapter.FillByTypeNo(_autoIncludeFeeSimple.PRODUCT, 4, (short)filterFacultyType);
                            break;
                        case ProductType.Accommodation:
                            //accommodation fees don't get any extra options
                            break;
                    }
                }

                _autoIncludeFeeSimpleFilledFacultyType = filterFacultyType;
            }
            
            // A new rule starts as quantity 1, calculation One, and DoNotAdd on duplicates.
            using (var editor = new ProductAutoIncludeEditor(_autoIncludeFeeSimple, filterFacultyTypes, GetValidAutoIncludeCalculationTypes()) {
                Qty = 1,
                QtyCalculationType = ProductAutoIncludeQtyCalculationType.One,
                DuplicateResolution = ProductAutoIncludeDuplicateResolution.DoNotAdd,
            }) {
                if (editor.ShowDialog(this) != DialogResult.OK)
                    return;

                SelnoVel.Stars.DataSets.FeeDetail.ProductAutoIncludeRow row = feeDetail.ProductAutoInclude.NewProductAutoIncludeRow();
                row.PRODUCT_NO = feeDetail.PRODUCT[0].PRODUCT_NO;
                // SelectedProductId is read with .Value, so an OK result is expected to always
                // carry a chosen product.
                row.IncludePRODUCT_NO = editor.SelectedProductId.Value;
                row.NAME = editor.SelectedProductName;
                row.QtyMultiplier = editor.Qty;
                row.QtyCalculationType = (int)editor.QtyCalculationType;
                row.DuplicateResolution = (int)editor.DuplicateResolution;
                feeDetail.ProductAutoInclude.AddProductAutoIncludeRow(row);
            }

            // Like modify and delete, the new row is saved straight away. The grid is repainted to
            // show it.
            SaveAutoIncludeChanges();
            AutoIncludeDataGridView.Invalidate();
        }

        /// <summary>
        /// Every fee type gets One. The four non-accommodation types also get PerUnit. For example,
        /// Insurance gives [One, PerUnit], while Accommodation gives [One, PerUnit, PerWeek,
        /// PerDay]. Any other type, including Course, throws ArgumentOutOfRangeException.
        /// </summary>
        private IEnumerable<StarsDB.Enums.ProductAutoIncludeQtyCalculationType> GetValidAutoIncludeCalculationTypes() {
            List<StarsDB.Enums.ProductAutoIncludeQtyCalculationType> result = new List<ProductAutoIncludeQtyCalculationType>{ StarsDB.Enums.ProductAutoIncludeQtyCalculationType.One };
            var feeType = (ProductType)feeDetail.PRODUCT[0].TYPE_NO;
            switch (feeType) {
                case ProductType.AccomArrangement:
                    result.Add(StarsDB.Enums.ProductAutoIncludeQtyCalculationType.PerUnit);
                    break;
                case ProductType.Insurance:
                    result.Add(StarsDB.Enums.ProductAutoIncludeQtyCalculationType.PerUnit);
                    break;
                case ProductType.Other:
                    result.Add(StarsDB.Enums.ProductAutoIncludeQtyCalculationType.PerUnit);
                    break;
                case ProductType.AirportTransfer:
                    result.Add(StarsDB.Enums.ProductAutoIncludeQtyCalculationType.PerUnit);
                    break;
                case ProductType.Accommodation:
                    result.Add(StarsDB.Enums.ProductAutoIncludeQtyCalculationType.PerUnit);
                    result.Add(ProductAutoIncludeQtyCalculationType.PerWeek);
                    result.Add(ProductAutoIncludeQtyCalculationType.PerDay);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        /// <summary>
        /// Writes only the ProductAutoInclude table. An adapter Update normally accepts the rows it
        /// writes, so a later Cancel's RejectChanges does not undo auto-include edits, and they do
        /// not count in feeDetail.HasChanges.
        /// </summary>
        private void SaveAutoIncludeChanges() {
            using (var pRODUCT_AUTO_INCLUDETableAdapter = ExtendedTableAdapter.NoTimeout(new ProductAutoIncludeTableAdapter())) {
                pRODUCT_AUTO_INCLUDETableAdapter.Update(feeDetail.ProductAutoInclude);
            }
        }

        /// <summary>
        /// Needs at least one selected row and a Yes to a prompt whose default button is No. Every
        /// selected row is then marked deleted and the deletions are saved together.
        /// </summary>
        private void DeleteAutoInclude() {
            if (AutoIncludeDataGridView.SelectedRows.Count == 0)
                return;

            if (MessageBox.Show(this, "Are you sure you want to delete the selected auto-include item?", "Delete Auto-Include",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            foreach (DataGridViewRow gridViewRow in AutoIncludeDataGridView.SelectedRows) {
                var row = (DataRowView)gridViewRow.DataBoundItem;
                var autoIncludeRow = (SelnoVel.Stars.DataSets.FeeDetail.ProductAutoIncludeRow)row.Row;

                autoIncludeRow.Delete();
            }

            SaveAutoIncludeChanges();
            AutoIncludeDataGridView.Invalidate();
        }

        /// <summary>
        /// For a saved fee, this loads the product and then, only if the product row was found, its
        /// faculty, tax rates and auto-include rows, each through _dataLoadHelper with a label for
        /// reporting. For a new fee, it loads the active faculties, adds a defaulted row and opens
        /// an edit session with Save disabled. EndEdit calls this again after a new fee is first
        /// saved.
        /// </summary>
        private void Populate() {
            //It's faster to do the 'old' populates to all the controls first first, before doing their databindings.
            _populating = true;

            //First populate our data
            if (_productNo.HasValue) {
                _dataLoadHelper.TryLoad(() => pRODUCTTableAdapter.Fill(feeDetail.PRODUCT, _productNo.Value), "Fee Details");

                if (feeDetail.PRODUCT.Count > 0) {
                    _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.FillActiveOrCurrent(feeDetail.CRSE_TYPE, feeDetail.PRODUCT[0].CRT_NO), "Faculty Details");   //Get Faculty details for the product
                    _dataLoadHelper.TryLoad(() => pRODUCT_TAX_RATETableAdapter.Fill(feeDetail.PRODUCT_TAX_RATE, _productNo.Value), "Tax Rates");
                    using (var adapter = ExtendedTableAdapter.NoTimeout(new ProductAutoIncludeTableAdapter())) {
                        _dataLoadHelper.TryLoad(() => adapter.Fill(feeDetail.ProductAutoInclude, feeDetail.PRODUCT[0].PRODUCT_NO), "Auto-Include Products");
                    }
                }
                // _populating is cleared before the faculty-based options are set below, because
                // that method returns early while the flag is set.
                _populating = false;
            } else {
                cRSE_TYPETableAdapter.FillActive(feeDetail.CRSE_TYPE);      //Get a list of Faculties to choose from
                SelnoVel.Stars.DataSets.FeeDetail.PRODUCTRow newRow = feeDetail.PRODUCT.NewPRODUCTRow();
                SetDefaultValues(newRow);
                feeDetail.PRODUCT.AddPRODUCTRow(newRow);
                _populating = false;
                // The flag must be cleared before BeginEdit. Save stays disabled because the blank
                // name and description make HasErrors true until the user fills them in.
                BeginEdit();

                _actionsGroup.DisableItem("Save");
            }
            SetFeeRulesEditorFacultyBasedOptions();
            LoadFeeRules();

            // Runs once all loads have been attempted, so a single warning can cover any of them.
            _dataLoadHelper.ShowWarningIfNeeded();
        }

        /// <summary>
        /// The rates start at 0 and the web flag starts off. CODE, NAME and DISPLAY_NAME start as
        /// empty strings rather than null, so the empty-text checks in HasErrors and the validators
        /// see an unfilled fee.
        /// </summary>
        private void SetDefaultValues(SelnoVel.Stars.DataSets.FeeDetail.PRODUCTRow newRow) {
            newRow.RATE_1 = 0;
            newRow.RATE_2 = 0;
            newRow.RATE_3 = 0;
            newRow.RATE_4 = 0;
            newRow.STATUS_NO = 1; //Active
            newRow.TAX_OPTION_NO = 1;
            newRow.PURCHASE_ITEM_NO = 0; //Not a purchase item
            newRow.TYPE_NO = 2;
            newRow.CODE = "";
            newRow.DISPLAY_NAME = newRow.NAME = "";
            newRow.WEB_PUBLISH = false;
        }

        /// <summary>
        /// Dispatches on the button name to start the edit, save it, or cancel it.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch (e.ItemName) {
                case "Modify":
                    BeginEdit();
                    break;
                case "Save":
                    EndEdit(true);
                    break;
                case "Cancel":
                    EndEdit(false);
                    break;
            }
        }

        /// <summary>
        /// Swaps Modify for Save and Cancel. It also asks the database whether the fee is already
        /// in use. That answer is taken fresh on each edit, so it decides the unlock level for this
        /// session only.
        /// </summary>
        private void BeginEdit() {
            _editing = true;
            _actionsGroup.RemoveItem("Modify");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));

            if (_productNo.HasValue) {
                using (var queriesTableAdapter = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter())) {
                    _inUse = (bool)queriesTableAdapter.P_IS_PRODUCT_IN_USE(_productNo.Value);
                }
            }
            else {
                _inUse = false;
            }
            SetReadOnly(false);
        }

        /// <summary>
        /// Outside an edit session the Save button is absent, so nothing is done.
        /// </summary>
        private void CheckSaveButton() {
            if (!_editing)
                return;

            if (HasErrors())
                _actionsGroup.DisableItem("Save");
            else
                _actionsGroup.EnableItem("Save");
        }

        /// <summary>
        /// The same three conditions the validators flag: empty name, empty sales description, or
        /// no faculty selected.
        /// </summary>
        private bool HasErrors() {
            return (textName.Text == "" || textSalesDesc.Text == "" || comboFaculty.SelectedIndex == -1);
        }

        /// <summary>
        /// On save, the pending row edit is committed first, so the rate comparisons below see the
        /// values just typed.
        /// </summary>
        private void EndEdit(bool SaveChanges) {
            var drv = (DataRowView)pRODUCTBindingSource.CurrencyManager.CurrentOrDefault();
            if (SaveChanges) {
                var row = (SelnoVel.Stars.DataSets.FeeDetail.PRODUCTRow)drv.Row;
                drv.EndEdit();
                // The warning applies only when an in-use fee was a purchase item, is still
                // ticked, and a previously non-zero purchase rate changed. For example, old RATE_2
                // 10.00 and new 12.00 on an Other fee gives "You are changing the purchase amount
                // from 10.00 to 12.00", with each amount in the current currency format.
                if (_inUse && _oldIsPurchasedItem && checkPurchase.Checked && (
                        (_oldRate2 > 0 && _oldRate2 != feeDetail.PRODUCT[0].RATE_2) || (_oldRate4 > 0 && _oldRate4 != feeDetail.PRODUCT[0].RATE_4))) {
                    string changeMessage = "You are changing ";
                    if ((FeeType)comboType.SelectedValue != StarsDB.Enums.FeeType.Accommodation) {
                        changeMessage += $"the purchase amount from {_oldRate2:c} to {feeDetail.PRODUCT[0].RATE_2:c}";
                    } else {
                        // For accommodation, each changed rate gets its own phrase. If both
                        // changed they are joined with " and "; otherwise only the phrase that is
                        // not null is used.
                        var weeklyMessage = _oldRate2 > 0 && _oldRate2 != feeDetail.PRODUCT[0].RATE_2 ? $"the weekly amount from {_oldRate2:c} to {feeDetail.PRODUCT[0].RATE_2:c}" : null;
                        var dailyMessage = _oldRate4 > 0 && _oldRate4 != feeDetail.PRODUCT[0].RATE_4 ? $"the daily amount from {_oldRate4:c} to {feeDetail.PRODUCT[0].RATE_4:c}" : null;

                        if (weeklyMessage != null && dailyMessage != null)
                            changeMessage += weeklyMessage + " and " + dailyMessage;
                        else
                            changeMessage += weeklyMessage ?? dailyMessage;
                    }
                    changeMessage +=
                        ".\n\nThis will affect ALL invoices with this fee and may cause the wrong amount to be calculated for payment. If you are updating this fee because the vendor has changed their prices, cancel this operation and create a copy of this fee instead." +
                        "\n\nAre you sure you want to modify this fee?";
                    // Answering No returns before SetReadOnly and the button swap, so the window
                    // stays in edit mode with the typed values still in place.
                    if (MessageBox.Show(this, changeMessage, "Change Payment Amount", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return;
                }
                // The saving user is stamped on the row before it is written.
                row.USER_NO = Globals.CurrentUser.UserNo;
                UpdateDataSet();
                //When adding, populate after. We cannot happen before or the sales description and other databindings from the Add will be lost.
                if (!_productNo.HasValue) {
                    _productNo = feeDetail.PRODUCT[0].PRODUCT_NO;
                    SetCaption();
                    Populate();
                }
            }
            else {
                // Cancel rejects every pending dataset change. For a fee that was never saved, the
                // window closes; _editing is cleared first so OnClosing does not prompt again.
                drv?.EndEdit();
                RollbackDataSet();
                if (!_productNo.HasValue) {
                    _editing = false;
                    Close();
                    return;
                }

                // The tax ticks and fee rules live outside the dataset's tracked changes, so they
                // are reloaded from the restored rows.
                LoadTaxCodeCheckedValues();
                LoadFeeRules();
            }
            SetReadOnly(true);

            _editing = false;

            _actionsGroup.RemoveItem("Cancel");
            _actionsGroup.RemoveItem("Save");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
        }

        private void RollbackDataSet() {
            feeDetail.RejectChanges();
        }

        /// <summary>
        /// When nothing changed in the dataset or the rules, no database write happens, but
        /// ChangesSaved is still raised.
        /// </summary>
        private void UpdateDataSet() {
            // Tax checkbox state lives only in the combo until it is copied into the table, so an
            // existing fee has it copied before HasChanges is asked.
            if (_productNo.HasValue) SaveTaxCodeCheckedValues();
            if (feeDetail.HasChanges() || _feeRulesEditorViewModel.HasChanges) {
                SaveFeeRules();
                pRODUCTTableAdapter.Update(feeDetail);
                // The ticks are copied a second time after the product is written. This is the
                // first copy for a new fee, because the first call above is skipped when
                // _productNo has no value.
                SaveTaxCodeCheckedValues();
                pRODUCT_TAX_RATETableAdapter.Update(feeDetail);
                // Accepting the changes marks the dataset as clean, so the next HasChanges check
                // only sees later edits.
                feeDetail.AcceptChanges();
            }
            OnChangesSaved();
        }

        /// <summary>
        /// Chooses one of three unlock levels when readOnly is false. An unused fee unlocks
        /// everything, except that Type stays locked once the fee has been saved. An in-use fee
        /// with AllowEditFeeInUse set also keeps Type and Faculty locked. Otherwise, an in-use fee
        /// also keeps the sales, tax and purchase fields locked. Passing true locks every field
        /// except Type, Faculty and those last locked fields, which stay as the chosen level leaves
        /// them.
        /// </summary>
        private void SetReadOnly(bool readOnly) {
            //if the fee has not been used
            if (!_inUse) {
                textCode.ReadOnly = readOnly;
                comboType.ReadOnly = (_productNo.HasValue || readOnly);
                comboStatus.ReadOnly = readOnly;
                textName.ReadOnly = readOnly;
                comboCategory.ReadOnly = readOnly;
                comboFaculty.ReadOnly = readOnly;
                textSalesDesc.ReadOnly = readOnly;
                textSalesAmount1.ReadOnly = readOnly;
                textSalesAmount2.ReadOnly = readOnly;
                comboTaxOption.ReadOnly = readOnly;
                comboTaxCode.ReadOnly = readOnly;
                checkPurchase.Enabled = !readOnly;
                textPurchaseDesc.ReadOnly = readOnly;
                textPurchaseAmount1.ReadOnly = readOnly;
                textPurchaseAmount2.ReadOnly = readOnly;
                checkPublishToWeb.Enabled = !readOnly;
                comboInsuranceType.ReadOnly = readOnly;
                _feeRulesEditorViewModel.IsEditingEnabled = !readOnly;
                return;
            }
            //if the fee has been used, but we're set to allow modifications on used fees
            if (Globals.Configuration.AllowEditFeeInUse) {
                textCode.ReadOnly = readOnly;
                comboType.ReadOnly = true;
                comboStatus.ReadOnly = readOnly;
                textName.ReadOnly = readOnly;
                comboCategory.ReadOnly = readOnly;
                comboFaculty.ReadOnly = true;
                textSalesDesc.ReadOnly = readOnly;
                textSalesAmount1.ReadOnly = readOnly;
                textSalesAmount2.ReadOnly = readOnly;
                comboTaxOption.ReadOnly = readOnly;
                comboTaxCode.ReadOnly = readOnly;
                checkPurchase.Enabled = !readOnly;
                textPurchaseDesc.ReadOnly = readOnly;
                textPurchaseAmount1.ReadOnly = readOnly;
                textPurchaseAmount2.ReadOnly = readOnly;
                checkPublishToWeb.Enabled = !readOnly;
                comboInsuranceType.ReadOnly = readOnly;
                _feeRulesEditorViewModel.IsEditingEnabled = !readOnly;
                return;
            }
            //the fee has been used, but we're set to no modifications allowed on used fees
            textCode.ReadOnly = readOnly;
            comboType.ReadOnly = true;
            comboStatus.ReadOnly = readOnly;
            textName.ReadOnly = readOnly;
            comboCategory.ReadOnly = readOnly;
            comboFaculty.ReadOnly = true;
            textSalesDesc.ReadOnly = true;
            textSalesAmount1.ReadOnly = true;
            textSalesAmount2.ReadOnly = true;
            comboTaxOption.ReadOnly = true;
            comboTaxCode.ReadOnly = true;
            checkPurchase.Enabled = false;
            textPurchaseDesc.ReadOnly = true;
            textPurchaseAmount1.ReadOnly = true;
            textPurchaseAmount2.ReadOnly = true;
            checkPublishToWeb.Enabled = !readOnly;
            comboInsuranceType.ReadOnly = readOnly;

            _feeRulesEditorViewModel.IsEditingEnabled = !readOnly;
        }

        /// <summary>
        /// Only an open edit session prompts. Validating the enabled and visible children first
        /// pushes typed text through the bindings, so HasErrors and HasChanges see it.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            if (_editing) {
                ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                ((DataRowView)pRODUCTBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();
                // With errors the only choices are to discard everything or stay. There is no save
                // path from an invalid form.
                if (HasErrors()) {
                    var result = MessageBox.Show(this, "Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?","Houston, We Have Problems! 🚀",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    switch (result) {
                        case DialogResult.Yes:
                            RollbackDataSet();
                            break;
                        case DialogResult.No:
                            e.Cancel = true;
                            return;
                    }
                } else {
                    // The tax ticks are copied into the table first so that ticking a box alone
                    // counts as a change. Yes then saves, No rolls back, and Cancel keeps the
                    // window open.
                    if (_productNo.HasValue) SaveTaxCodeCheckedValues();
                    if (feeDetail.HasChanges() || _feeRulesEditorViewModel.HasChanges) {
                        var result = MessageBox.Show(this, "Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?","Unsaved Goodies! 🎁",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        switch (result) {
                            case DialogResult.Yes:
                                UpdateDataSet();
                                break;
                            case DialogResult.No:
                                RollbackDataSet();
                                break;
                            case DialogResult.Cancel:
                                e.Cancel = true;
                                return;
                        }
                    }
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// These validators only show an error icon. They never set e.Cancel, so focus can still
        /// leave the field.
        /// </summary>
        private void textName_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (textName.Text == "") {
                errorProvider.SetError(textName, "Please enter a name");
            }
        }

        /// <summary>
        /// When the sales description is empty, it defaults to the name: the name is written into
        /// NAME and the description box re-reads its binding. For example, entering the name
        /// "Airport pickup" fills an empty sales description with "Airport pickup".
        /// </summary>
        private void textName_Validated(object sender, EventArgs e) {
            if (textSalesDesc.Text == "") {
                feeDetail.PRODUCT[0].NAME = textName.Text;
                textSalesDesc.DataBindings.ReadAllValues();
                CheckSaveButton();
            }
        }

        /// <summary>
        /// Clears the name's error icon once text is present and rechecks Save after each
        /// keystroke. textLocation's TextChanged is also wired to this handler.
        /// </summary>
        private void textName_TextChanged(object sender, EventArgs e) {
            if (textName.Text != "")
                errorProvider.SetError(textName, "");
            CheckSaveButton();
        }

        private void textSalesDesc_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (textSalesDesc.Text == "") {
                errorProvider.SetError(textSalesDesc, "Please enter a description");
            }
        }

        /// <summary>
        /// Clears the description's error icon once text is present and rechecks Save.
        /// </summary>
        private void textSalesDesc_TextChanged(object sender, EventArgs e) {
            if (textSalesDesc.Text != "")
                errorProvider.SetError(textSalesDesc, "");
            CheckSaveButton();
        }

        /// <summary>
        /// Flags a missing faculty without blocking focus, in the same way as the text validators.
        /// </summary>
        private void comboFaculty_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (comboFaculty.SelectedIndex == -1) {
                errorProvider.SetError(comboFaculty, "Please select a faculty");
            }
        }

        /// <summary>
        /// A faculty change can also change the faculty type, so the Fee Rules tab's visibility is
        /// re-evaluated along with the error icon and the Save state.
        /// </summary>
        private void comboFaculty_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboFaculty.SelectedIndex != -1)
                errorProvider.SetError(comboFaculty, "");
            SetFeeRulesEditorFacultyBasedOptions();
            CheckSaveButton();
        }

        /// <summary>
        /// Relabels the amount fields for the selected type. Accommodation shows separate weekly
        /// and daily amounts for both sales and purchase. The other four types show a single sale
        /// or purchase amount, and the purchase description reads "Vendor". The insurance kind
        /// fields appear only for Insurance.
        /// </summary>
        private void comboType_SelectedIndexChanged(object sender, EventArgs e) {
            if (_populating)
                return;

            switch ((FeeType)comboType.SelectedValue) {
                case FeeType.Insurance:
                case FeeType.AccomArrangement:
                case FeeType.AirportTransfer:
                case FeeType.Other:
                    labelSalesAmount1.Text = "Sale Amount";
                    labelPurchaseAmount1.Text = "Purchase Amt";
                    labelSalesAmount2.Visible = false;
                    textSalesAmount2.Visible = false;
                    labelPurchaseAmount2.Visible = false;
                    textPurchaseAmount2.Visible = false;
                    labelPurchaseDesc.Text = "Vendor";
                    break;
                case FeeType.Accommodation:
                    labelSalesAmount1.Text = "Weekly Amount";
                    labelPurchaseAmount1.Text = "Weekly Amount";
                    labelSalesAmount2.Visible = true;
                    textSalesAmount2.Visible = true;
                    labelPurchaseAmount2.Visible = true;
                    textPurchaseAmount2.Visible = true;
                    labelPurchaseDesc.Text = "Description";
                    break;
            }

            labelInsuranceKind.Visible = (FeeType)comboType.SelectedValue == FeeType.Insurance;
            comboInsuranceType.Visible = (FeeType)comboType.SelectedValue == FeeType.Insurance;

            // Adjusts the fee-rule options for the type, and so throws for types that method does
            // not accept.
            SetFeeRulesEditorFeeTypeBasedOptions();
        }

        /// <summary>
        /// Guards the code on a saved fee that is in use. The first edit asks for confirmation. If
        /// the user declines, the old code is put back into the row, with the flag raised so the
        /// TextChanged caused by the restored value does not ask again, and then the flag is
        /// lowered so the next edit asks once more.
        /// </summary>
        private void textCode_TextChanged(object sender, EventArgs e) {
            if (_editing && !_allowFeeCodeEdit) {
                if (_inUse && !string.IsNullOrEmpty(_oldFeeCode)) {
                    if (MessageBox.Show(this, "Whoa there! Changing a fee code after it's been used is like rearranging deck chairs on the Titanic - your accountant might have a meltdown!\n\nAre you absolutely sure about this?","Danger Zone! ⚠️",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                        _allowFeeCodeEdit = true;
                    }
                    else {
                        _allowFeeCodeEdit = true;
                        feeDetail.PRODUCT[0].CODE = _oldFeeCode;
                        _allowFeeCodeEdit = false;
                    }
                }
            }
        }

        /// <summary>
        /// The same guard applied to the vendor name. It does not apply to accommodation fees,
        /// where that field is labelled "Description" instead of "Vendor".
        /// </summary>
        private void textPurchaseDesc_TextChanged(object sender, EventArgs e) {
            if ((FeeType)comboType.SelectedValue == StarsDB.Enums.FeeType.Accommodation) return;

            if (_editing && !_allowVendorEdit) {
                if (_inUse && !string.IsNullOrEmpty(_oldVendorName)) {
                    if (MessageBox.Show(this, "Careful now! Changing the vendor after this fee's been used means ALL future payments go to the new vendor - even for old invoices. Your accountant might not be thrilled!\n\nAre you absolutely sure about this?","Danger Zone! ⚠️",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                        _allowVendorEdit = true;
                    }
                    else {
                        _allowVendorEdit = true;
                        feeDetail.PRODUCT[0].ITEM_NAME = _oldVendorName;
                        _allowVendorEdit = false;
                    }
                }
            }
        }

        #region ActionButtons & Hiding/Showing
        //Hide/Show the auto-include buttons based on the tab we're looking at.
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            //When we are on the auto-include tab, we'll want to show additional buttons
            switch (tabControl1.SelectedTab.Name) {
                // Matches on the tab's Name, so renaming AutoIncludePage in the designer would
                // leave the auto-include buttons always hidden.
                case "AutoIncludePage":
                    _autoIncludeGroup.Visible = true;
                    break;
                default:
                    _autoIncludeGroup.Visible = false;
                    break;
            }
        }

        //Allow or disallow modifying an auto include rule
        private void AutoIncludeDataGridView_SelectionChanged(object sender, EventArgs e) {
            // Modify and Delete stay disabled while no grid row is selected.
            if (AutoIncludeDataGridView.SelectedRows.Count == 0) {
                _autoIncludeGroup.DisableItem("Modify");
                _autoIncludeGroup.DisableItem("Delete");
            } else {
                _autoIncludeGroup.EnableItem("Modify");
                _autoIncludeGroup.EnableItem("Delete");
            }
        }
        #endregion

        /// <summary>
        /// The calculation type and duplicate handling are stored as numbers. These cases show the
        /// enum's description text in those two columns instead.
        /// </summary>
        private void AutoIncludeDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (AutoIncludeDataGridView.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "QtyCalculationType":
                    e.ShowEnumDescription(typeof(ProductAutoIncludeQtyCalculationType));
                    break;
                case "DuplicateResolution":
                    e.ShowEnumDescription(typeof(ProductAutoIncludeDuplicateResolution));
                    break;
            }
        }
    }
}
