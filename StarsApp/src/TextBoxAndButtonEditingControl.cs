/*
 * Provides a DataGridView editing control that places a borderless TextBox and a Button side by
 * side inside one UserControl. Typing in the text box marks the hosting grid's current cell dirty,
 * and the inner button's Click is raised again as ButtonClick. The Text and ButtonText setters
 * raise PropertyChanged only when the value actually changes. The layout is recomputed whenever
 * the control is resized or AutoSizeButton is set. Because OnTextChanged calls into
 * EditingControlDataGridView, the grid must be assigned before the text can change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SelnoVel.Stars
{
    public class TextBoxAndButtonEditingControl : UserControl, IDataGridViewEditingControl, INotifyPropertyChanged
    {
        // This editing control is a composite user control that contains a TextBox
        // and a Button, and adds support for use in a DataGridView cell.

        protected TextBox textBox;
        protected Button button;
        /// <summary>
        /// Backing field for AutoSizeButton. While it is false, SetSizeAndLocation splits the width
        /// into fixed thirds instead of letting the button size itself.
        /// </summary>
        bool _AutoSizeButton;
        // Needed for the DataGridView editing control implementation.
        private DataGridView _dataGridView;
        private int _rowIndex;
        /// <summary>
        /// Set on every text change and exposed through EditingControlValueChanged, where the grid
        /// reads and resets it.
        /// </summary>
        private bool _valueChanged;

        public TextBoxAndButtonEditingControl()
        {
            // Construct the composite control by assigning values to the
            // base UserControl class's properties.
            this.textBox = new TextBox();
            this.textBox.BorderStyle = BorderStyle.None;
            this.Controls.Add(textBox);
            this.button = new Button();
            this.Controls.Add(button);
            _AutoSizeButton = false;
            // GrowAndShrink has no effect until AutoSize is turned on through the AutoSizeButton
            // setter.
            this.button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Lays out the children using the control's initial size. OnSizeChanged repeats this
            // on every later resize.
            SetSizeAndLocation();
            button.Click += new EventHandler(OnButtonClick);
            textBox.TextChanged += new EventHandler(_textBox_TextChanged);
            textBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape is marked handled so the text box does not act on it. All other characters
            // pass through untouched.
            const Char ESCAPE = (Char)27;

            Char ch;
            ch = e.KeyChar;

            switch (ch)
            {
                case ESCAPE:
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        private void _textBox_TextChanged(object sender, EventArgs e)
        {
            // Sends the inner text box's change through this control's OnTextChanged, so the grid
            // is notified and this control's own TextChanged event fires.
            OnTextChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Notify the DataGridView that the contents of the cell have changed.
            _valueChanged = true;
            // This dereferences the grid without a check, so the text must not change before
            // EditingControlDataGridView has been set.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(e);
        }

        public event EventHandler ButtonClick;

        protected virtual void OnButtonClick(Object sender, EventArgs e)
        {
            // Handlers receive this control as the sender rather than the inner Button.
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            SetSizeAndLocation();
            base.OnSizeChanged(e);
        }

        private void SetSizeAndLocation()
        {
            // Keeps the button 3 pixels shorter than the control.
            button.Height = (this.Height - 3);
            textBox.Height = this.Height;

            // Centers the text box vertically. For example, if the control is 20 high and the text
            // box ends up 16 high, the offset is 10 - 8 = 2.
            textBox.Location = new Point(0, (int)(this.Height / 2f - textBox.Height / 2f));

            if (!this.AutoSizeButton) // button has a fixed width
            {
                // With integer division, a width of 150 gives a text box of 100 and a button of 50
                // placed at 100. A width of 100 gives 66 and 33, which leaves one pixel unused.
                textBox.Width = 2 *this.Width / 3;
                button.Location = new Point(2 * this.Width / 3, 0);
                button.Width = this.Width / 3;
            }
            else// button has autosize
            {
                // The auto-sized button keeps its own width at the right edge, and the text box
                // takes whatever width is left.
                textBox.Width = (this.Width - button.Width);
                button.Location = new Point(this.Width - button.Width, 0);
            }
        }

        public int MaxInputLength
        {
            get
            {
                return textBox.MaxLength;
            }
            set
            {
                textBox.MaxLength = value;
            }
        }

        public bool AutoSizeButton
        {
            get
            {
                return _AutoSizeButton;
            }
            set
            {
                _AutoSizeButton = value;
                // Turns the button's own sizing on or off before the layout is redone with the new
                // mode.
                button.AutoSize = value;
                SetSizeAndLocation();
            }
        }

        public override String Text
        {
            get { return textBox.Text; }
            set
            {
                // The equality check means PropertyChanged fires only on a real change. Assigning
                // textBox.Text also triggers TextChanged, which marks the cell dirty.
                if (textBox.Text != value)
                {
                    textBox.Text = value;
                    OnPropertyChanged("Text");
                }
            }
        }
        public String ButtonText
        {
            get { return button.Text; }
            set
            {
                if (button.Text != value)
                {
                    button.Text = value;
                    OnPropertyChanged("ButtonText");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region IDataGridViewEditingControl Members

        /// <summary>
        /// Only the text box takes on the cell's font and colors. The button keeps its own
        /// appearance.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.textBox.Font = dataGridViewCellStyle.Font;
            this.textBox.ForeColor = dataGridViewCellStyle.ForeColor;
            this.textBox.BackColor = dataGridViewCellStyle.BackColor;
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return _dataGridView;
            }
            set
            {
                _dataGridView = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                // The formatted value is the raw text, so any parsing back into the cell's value
                // type is left to the grid and cell.
                return this.Text;
            }

            set
            {
                this.Text = value.ToString();
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                _rowIndex = value;
            }
        }

        /// <summary>
        /// The grid uses this to tell whether the edit has to be committed.
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return _valueChanged;
            }
            set
            {
                _valueChanged = value;
            }
        }

        // Implements the IDataGridViewEditingControl.EditingControlWantsInputKey method.
        public bool EditingControlWantsInputKey(Keys keyData,
            bool dataGridViewWantsInputKey)
        {
            // Let the text box handle the keys listed.
            switch (keyData & Keys.KeyCode)
            {
                // Masking with KeyCode removes the modifiers, so Shift+A is matched as A here. The
                // listed keys stay in the editor even when the grid wants them; for example, Left
                // and Right move the caret instead of changing cells. Any other key goes to the
                // editor only if the grid does not want it.
                case Keys.Left:
                case Keys.Right:
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.Multiply:
                case Keys.Add:
                case Keys.Separator:
                case Keys.Subtract:
                case Keys.Decimal:
                case Keys.Divide:
                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.I:
                case Keys.J:
                case Keys.K:
                case Keys.L:
                case Keys.M:
                case Keys.N:
                case Keys.O:
                case Keys.P:
                case Keys.Q:
                case Keys.R:
                case Keys.S:
                case Keys.T:
                case Keys.U:
                case Keys.V:
                case Keys.W:
                case Keys.X:
                case Keys.Y:
                case Keys.Z:
                case Keys.Home:
                case Keys.End:
                case Keys.Back:
                case Keys.Space:
                case Keys.Delete:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        /// <summary>
        /// The context is ignored, so every error context gets the same text.
        /// </summary>
        public object GetEditingControlFormattedValue(
            DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        // Implements the
        // IDataGridViewEditingControl.PrepareEditingControlForEdit method.
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // When selectAll is false, the text box keeps its current selection and caret.
            if (selectAll)
                textBox.SelectAll();
        }

        // Implements the IDataGridViewEditingControl
        // .RepositionEditingControlOnValueChange property.
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // Returning false tells the grid it does not need to move or resize the editor
                // when the value changes.
                return false;
            }
        }

        #endregion
    }
}
