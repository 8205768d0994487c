/*
 * Exposes an IExcelImportOptions object to the data import dialog, reading and writing each
 * setting straight through to it instead of keeping copies. Setters raise change notifications
 * only when the value actually differs. There are two checks. The base validation reports a
 * missing student number column per property. ValidateSelectedOptions hands the options' own
 * Validate method to the dialog, which calls it when OK is pressed.
 */
using System;

using System.Collections.Generic;
using SelnoVel.Stars.CometUI.DataImport.Models;

namespace SelnoVel.Stars.CometUI.DataImport.ViewModels
{
    public class DataImportDialogViewModel : DialogViewModel
    {
        private readonly IExcelImportOptions _importOptions;

        public DataImportDialogViewModel(IExcelImportOptions importOptions)
        {
            _importOptions = importOptions;
        }

        public List<IExcelImportColumn> Columns => _importOptions.Columns;

        public IExcelImportColumn MatchStudentNumberColumn
        {
            get => _importOptions.MatchStudentNumberColumn;
            set
            {
                // Reference comparison, so reassigning the same column raises no notification.
                if (value == _importOptions.MatchStudentNumberColumn) return;
                _importOptions.MatchStudentNumberColumn = value;
                OnPropertyChanged(nameof(MatchStudentNumberColumn));
            }
        }

        public List<IExcelImportAction> AvailableActions => _importOptions.AvailableActions;

        public bool ClearOutExistingDataIfExcelCellIsEmpty
        {
            get => _importOptions.ClearOutExistingDataIfExcelCellIsEmpty;
            set
            {
                if (value == _importOptions.ClearOutExistingDataIfExcelCellIsEmpty) return;
                _importOptions.ClearOutExistingDataIfExcelCellIsEmpty = value;
                OnPropertyChanged(nameof(ClearOutExistingDataIfExcelCellIsEmpty));
            }
        }

        /// <summary>
        /// A delegate bound to the options object, so each call runs Validate on the settings as
        /// they are at that moment.
        /// </summary>
        public Func<string> ValidateSelectedOptions => _importOptions.Validate;

        protected override string[] ValidatedPropertyNames { get; } =
        {
            nameof(MatchStudentNumberColumn)
        };

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(MatchStudentNumberColumn):
                    // null means valid; any other string is the error text reported for the
                    // property.
                    return MatchStudentNumberColumn == null ? "Select a column for student number" : null;
            }

            return null;
        }
    }
}
