using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SelnoVel.Stars {
    /// <summary>
    /// Checkbox bound to arbitrary values: Value maps to Checked when it converts to TrueValue,
    /// Unchecked when it converts to FalseValue, otherwise Indeterminate. Setting CheckState writes
    /// the matching value back.
    /// </summary>
    public class ValuedCheckBox : CheckBox {
        //use default false
        private bool _useIndeterminateValue = false;

        //use default null
        private object _indeterminateValue;

        private object _value;

        //use default true
        private object _trueValue = true;

        //use default false
        private object _falseValue = false;

        public ValuedCheckBox()
        {
        }

        public ValuedCheckBox(object trueValue, object falseValue)
        {
            _trueValue = trueValue;
            _falseValue = falseValue;
        }

        public ValuedCheckBox(object trueValue, object falseValue, object indeterminateValue)
        {
            _trueValue = trueValue;
            _falseValue = falseValue;
            _indeterminateValue = indeterminateValue;
        }

        [DefaultValue(false)]
        [Category("Behavior")]
        public bool UseIndeterminateValue {
            get {
                return _useIndeterminateValue;
            }
            set {
                // Unchanged assignments return early so _value is not overwritten.
                if (value == _useIndeterminateValue)
                    return;

                _useIndeterminateValue = value;

                //if use is turned on, the indeterminate value is set, and State is indeterminate,
                //update value (to reflect indeterminate)
                if (value && CheckState == CheckState.Indeterminate)
                    _value = _indeterminateValue;
            }
        }

        [DefaultValue(null)]
        [Category("Behavior")]
        [TypeConverter(typeof(StringConverter))]
        public object IndeterminateValue {
            get {
                return _indeterminateValue;
            }
            set {
                // Null-aware equality guard: null to null is a no-op, and Equals is only called on
                // a non-null instance.
                if (_indeterminateValue == null) {
                    if (value == null)
                        return;
                } else if ((value != null) && _indeterminateValue.Equals(value))
                    return;

                _indeterminateValue = value;
                // Changing a mapping value re-evaluates the current Value, so the box may switch
                // state immediately.
                SetCheckStateFromValue();
            }
        }

        [DefaultValue(true)]
        [Category("Behavior")]
        [TypeConverter(typeof(StringConverter))]
        public object TrueValue {
            get {
                return _trueValue;
            }

            set {
                if (_trueValue == null) {
                    if (value == null)
                        return;
                } else if ((value != null) && _trueValue.Equals(value))
                    return;

                _trueValue = value;
                SetCheckStateFromValue();
            }
        }

        [DefaultValue(false)]
        [Category("Behavior")]
        [TypeConverter(typeof(StringConverter))]
        public object FalseValue {
            get {
                return _falseValue;
            }

            set {
                if (_falseValue == null) {
                    if (value == null)
                        return;
                } else if ((value != null) && _falseValue.Equals(value))
                    return;

                _falseValue = value;
                SetCheckStateFromValue();
            }
        }

        [Bindable(true)]
        [Category("Appearance")]
        [TypeConverter(typeof(StringConverter))]
        public object Value {
            get {
                return _value;
            }

            // Same null-aware guard as the mapping properties; an equal value does not re-run the
            // state mapping.
            set {
                if (_value == null) {
                    if (value == null)
                        return;
                } else if ((value != null) && _value.Equals(value))
                    return;

                _value = value;
                SetCheckStateFromValue();
            }
        }

        /// <summary>
        /// Sets the check state of the checkbox by comparing the value
        /// to the true, false and indeterminate values.
        /// </summary>
        private void SetCheckStateFromValue() {
            //if false value & value are null, we're unchecked, since anything must =false.
            if (_value == null) {
                // FalseValue is tested before TrueValue, so if both are null a null Value reads as
                // Unchecked.
                if (_falseValue == null)
                    CheckState = CheckState.Unchecked;
                //if true value is null and value is not false, then checked
                //since value != false and must = true.
                else if (_trueValue == null)
                    CheckState = CheckState.Checked;
                //if true value is not null, and false value is not null,
                //we aren't either and must be indeterminate
                else
                    CheckState = CheckState.Indeterminate;
            } else {
                /*
                 * we have a non-null value, check if its same type as _falseValue and see if the 2
                 * are equal. if not, then we see if its the same type as _trueValue and do the same check.
                 * if none match or the types are incompatible, we have an indeterminate state on our hands.
                   */
                try {
                    // Value is converted to the mapping value's type before comparing, so the
                    // string "True" or the int 1 can match a bool true. Unchecked wins when both
                    // mappings match.
                    if (_falseValue != null && Convert.ChangeType(_value, _falseValue.GetType()).Equals(_falseValue))
                        CheckState = CheckState.Unchecked;
                    else if (_trueValue != null && Convert.ChangeType(_value, _trueValue.GetType()).Equals(_trueValue))
                        CheckState = CheckState.Checked;
                    else
                        CheckState = CheckState.Indeterminate;
                } catch (InvalidCastException) {
                    // Conversion failures (invalid cast, bad format such as ChangeType("abc", typeof(int)),
                    // or overflow) leave the box indeterminate.
                    CheckState = CheckState.Indeterminate;
                } catch (FormatException) {
                    CheckState = CheckState.Indeterminate;
                } catch (OverflowException) {
                    CheckState = CheckState.Indeterminate;
                }
            }
        }

        protected override void OnCheckStateChanged(System.EventArgs e) {
            // Writes back to _value directly rather than through Value, so SetCheckStateFromValue
            // is not re-entered. With UseIndeterminateValue off, an indeterminate state keeps
            // whatever value was there before.
            if (CheckState == CheckState.Unchecked)
                _value = _falseValue;
            else if (CheckState == CheckState.Checked)
                _value = _trueValue;
            else if (_useIndeterminateValue)
                _value = _indeterminateValue;

            base.OnCheckStateChanged(e);
        }
    }
}
