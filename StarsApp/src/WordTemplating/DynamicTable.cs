/*
 * Produces a template table's cell values row by row, obtaining its rows and per-field value
 * getters lazily through events. Callers register options, select some of them, call SetFields,
 * then enumerate GetTableCells. Rows come from LoadData or from the LoadTableData event on first
 * read. Getters are requested through DynamicTableFieldGetterNeeded and cached by upper-cased
 * name. A change of the selected options raises OptionsChanged, which may drop cached rows and
 * getters depending on two flags, so later reads ask the handlers again with the new options.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace SelnoVel.Stars.WordTemplating
{
    internal class DynamicTable<T> : IDynamicTable
    {
        /// <summary>
        /// Keyed by upper-cased field name; filled by GetFieldGetter and emptied only on an option
        /// change while ResetFieldGettersOnOptionsChanged is set.
        /// </summary>
        private readonly Dictionary<string, Func<T, object>> _fieldGetters = new Dictionary<string, Func<T, object>>();
        /// <summary>
        /// Maps every upper-cased primary and alternate name to its option, so one option can sit
        /// under several keys.
        /// </summary>
        private readonly Dictionary<string, DynamicTableOption> _possibleOptions = new Dictionary<string, DynamicTableOption>();
        private IList<string> _fieldNames;
        /// <summary>
        /// Null means not loaded yet, which makes the Data property raise LoadTableData.
        /// </summary>
        private IEnumerable<T> _data;

        /// <summary>
        /// The selected options; SetOptions only admits registered ones, but the Options setter
        /// does not check registration.
        /// </summary>
        private List<DynamicTableOption> _options = new List<DynamicTableOption>();

        public DynamicTable()
        {
        }

        public DynamicTable(params DynamicTableOption[] options) : this()
        {
            foreach (var option in options) this.RegisterOption(option);
        }

        #region Events

        public event EventHandler<LoadTableDataEventArgs<T>> LoadTableData;
        protected virtual void OnLoadTableData(LoadTableDataEventArgs<T> args)
        {
            var handler = LoadTableData;
            handler?.Invoke(this, args);
        }

        public event EventHandler<DynamicTableFieldGetterNeededEventArgs<T>> DynamicTableFieldGetterNeeded;
        protected virtual void OnDynamicTableFieldGetterNeeded(DynamicTableFieldGetterNeededEventArgs<T> args)
        {
            var handler = DynamicTableFieldGetterNeeded;
            handler?.Invoke(this, args);
        }

        public event EventHandler<TableGeneratingEventArgs> TableGenerating;
        protected virtual void OnTableGenerating(TableGeneratingEventArgs args)
        {
            var handler = TableGenerating;
            handler?.Invoke(this, args);
        }

        public event EventHandler OptionsChanged;
        protected virtual void OnOptionsChanged(EventArgs args)
        {
            // Both flags default to false, so by default cached rows and getters survive an option
            // change.
            if (this.ReloadDataOnOptionsChanged) this._data = null;
            if (this.ResetFieldGettersOnOptionsChanged) this._fieldGetters.Clear();
            var handler = OptionsChanged;
            handler?.Invoke(this, args);
        }

        #endregion

        #region Properties

        public virtual IList<DynamicTableOption> Options
        {
            get { return _options.AsReadOnly(); }
            set
            {
                var oldOptions = _options.ToList();
                _options = (value ?? Enumerable.Empty<DynamicTableOption>()).ToList();
                // Compares by name regardless of order: replacing [A,B] with [B,A] raises nothing,
                // while [A] to [A,B] raises OptionsChanged.
                if (!oldOptions.OrderBy(x => x.Name).SequenceEqual(_options.OrderBy(x => x.Name)))
                {
                    this.OnOptionsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// An option registered under one name and two alternates holds three entries; Distinct
        /// reduces them to one.
        /// </summary>
        public virtual ReadOnlyCollection<DynamicTableOption> RegisteredOptions => new ReadOnlyCollection<DynamicTableOption>(_possibleOptions.Values.Distinct().ToList());

        [DefaultValue(false)]
        public bool ReloadDataOnOptionsChanged { get; set; }
        [DefaultValue(false)]
        public bool ResetFieldGettersOnOptionsChanged { get; set; }

        private IEnumerable<T> Data
        {
            get
            {
                if (this._data == null)
                {
                    var args = new LoadTableDataEventArgs<T>(this.Options);
                    this.OnLoadTableData(args);
                    this._data = args.TableData;
                }
                // Thrown on each read until a handler or LoadData supplies rows; an empty sequence
                // is accepted.
                if (this._data == null) throw new InvalidOperationException("No data was loaded for the table (Was the LoadTableData event properly handled?)");
                return this._data;
            }
        }
        #endregion

        private Func<T, object> GetFieldGetter(string fieldName)
        {
            // Upper-casing makes lookups case-insensitive, so "Name" and "NAME" share one cached
            // getter and one event request.
            if (!this._fieldGetters.TryGetValue(fieldName.ToUpperInvariant(), out var fieldGetter))
            {
                var args = new DynamicTableFieldGetterNeededEventArgs<T>(fieldName, this.Options);
                this.OnDynamicTableFieldGetterNeeded(args);
                // A handler must assign FieldGetter; because GetTableCells is an iterator, this
                // exception surfaces on its first MoveNext rather than at the call.
                if (args.FieldGetter == null) throw new ArgumentOutOfRangeException(nameof(fieldName), string.Format("No field getter associated with the field '{0}'", fieldName));

                this._fieldGetters.Add(fieldName.ToUpperInvariant(), args.FieldGetter);
                fieldGetter = args.FieldGetter;
            }

            return fieldGetter;
        }

        #region Interface Implementation

        public void SetFields(IEnumerable<string> fieldNames)
        {
            this._fieldNames = fieldNames.ToList();

            // Handlers see the field list and current options and may ask for the options to be
            // replaced through the Options setter and its name comparison.
            var args = new TableGeneratingEventArgs(_fieldNames, Options);
            this.OnTableGenerating(args);
            if (args.ReplaceOptions) this.Options = args.TableOptions;
        }

        public void RegisterOption(DynamicTableOption option)
        {
            // Registering the same option again does nothing, while a different option that reuses
            // a name throws.
            if (this._possibleOptions.ContainsValue(option)) return;
            try
            {
                // Registration keys are upper-cased to match the upper-cased name that IsOptionSet
                // and SetOptions look up.
                this._possibleOptions.Add(option.Name.ToUpperInvariant(), option);
                // If an alternate name collides, the primary name and earlier alternates are
                // already in the dictionary when the exception is thrown.
                foreach (var alternateName in option.AlternateNames)
                {
                    this._possibleOptions.Add(alternateName.ToUpperInvariant(), option);
                }
            }
            catch (ArgumentException e)
            {
                throw new ArgumentException("Name is not unique.", e);
            }
        }

        public bool IsOptionSet(string optionName)
        {
            if (!this._possibleOptions.TryGetValue(optionName.ToUpperInvariant(), out var option))
                throw new ArgumentOutOfRangeException("Option is not registered");
            return this.IsOptionSet(option);
        }

        public bool IsOptionSet(DynamicTableOption option)
        {
            return this.Options.Contains(option);
        }

        public void SetOptions(IEnumerable<string> optionNames, bool replaceAll = false)
        {
            var options = new List<DynamicTableOption>();
            foreach (var optionName in optionNames)
            {
                if (!this._possibleOptions.TryGetValue(optionName.ToUpperInvariant(), out var option))
                    throw new ArgumentOutOfRangeException("Option '" + optionName + "' is not valid for this table");

                options.Add(option);
            }

            this.SetOptions(options, replaceAll);
        }

        public void SetOptions(IEnumerable<DynamicTableOption> options, bool replaceAll = false)
        {
            var changed = false;
            if (replaceAll)
            {
                // With replaceAll, a change is flagged if any current option is dropped; options
                // added in the loop below flag it too.
                if (this._options.Any(x => !options.Contains(x)))
                    changed = true;

                this._options.Clear();
            }
            
            foreach (var option in options)
            {
                // An unregistered option throws after earlier options are already added, and after
                // the replaceAll clear, without raising OptionsChanged.
                if (!this._possibleOptions.Values.Contains(option))
                    throw new ArgumentOutOfRangeException("Option is not registered");

                if (!this._options.Contains(option))
                {
                    this._options.Add(option);
                    changed = true;
                }
            }

            if (changed)
                this.OnOptionsChanged(EventArgs.Empty);
        }

        public void ClearOptions()
        {
            if (this._options.Any())
            {
                this._options.Clear();
                this.OnOptionsChanged(EventArgs.Empty);
            }
        }

        public void ClearData()
        {
            // The next read of Data raises LoadTableData again.
            _data = null;
        }

        public void LoadData(IEnumerable<T> data)
        {
            // Sets the rows without raising any event; passing null makes the next read fall back
            // to LoadTableData.
            this._data = data;
        }

        public IEnumerable<object> GetTableCells()
        {
            // With no fields set, no cells are yielded and no data is loaded.
            if (this._fieldNames == null || !this._fieldNames.Any())
            {
                yield break;
            }
            // Names passing IsNullOrEmpty become columns that yield null, keeping cells aligned;
            // for example, fields ["A","","B"] over two rows yield A1, null, B1, A2, null, B2.
            // Getters are resolved before rows are read, so a missing getter throws before any
            // data loads.
            var getters = this._fieldNames.Select(x => x.IsNullOrEmpty() ? (row => null) : GetFieldGetter(x)).ToList();

            foreach (var row in this.Data)
            {
                foreach (var getter in getters)
                    yield return getter(row);
            }
        }
        
        public int Count()
        {
            // Loads the rows the same way GetTableCells does, so it throws if nothing can be
            // loaded.
            return this.Data.Count();
        }
        #endregion
    }
}
