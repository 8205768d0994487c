using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Combo box whose drop-down is a list of check boxes. Its DataSource is a
    /// CheckedComboBoxListSelectionWrapper; each check box shows the item's DisplayMemberSingleItem
    /// (the wrapper's Name) and is tied to the item's Selected flag both ways, and the box itself
    /// shows DisplayMember, the wrapper's NameConcatenated: the selected names, or the list's
    /// NoItemsSelectedText when none is ticked.
    /// </summary>
    public class CheckedComboBox : PopupComboBox
    {
        private readonly FlowLayoutPanel _list;
        private CheckBoxProperties _checkBoxProperties = new CheckBoxProperties();
        private ICheckedComboBoxSelectionList _selection;

        public CheckedComboBox()
        {
            _list = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true,
                BackColor = SystemColors.Window,
                Size = new Size(200, 100)
            };
            DropDownControl = _list;
        }

        /// <summary>Property of the wrapped item each check box shows; empty means "Name".</summary>
        [DefaultValue("")]
        public string DisplayMemberSingleItem { get; set; } = "";

        /// <summary>How the check boxes in the drop-down look.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckBoxProperties CheckBoxProperties
        {
            get { return _checkBoxProperties; }
            set
            {
                _checkBoxProperties = value ?? new CheckBoxProperties();
                foreach (CheckBox box in _list.Controls)
                    _checkBoxProperties.ApplyTo(box);
            }
        }

        /// <summary>Unticks every item.</summary>
        public void ClearSelection()
        {
            if (_selection != null)
                foreach (var item in _selection.Items)
                    item.Selected = false;
        }

        /// <summary>
        /// Lists the non-zero values of a [Flags] enum (by their Description, or name) and
        /// binds them; the caller ORs the keys of the selected items into one value.
        /// </summary>
        public CheckedComboBoxListSelectionWrapper<KeyValuePair<T, string>> BindFlagsEnum<T>(Type enumType, string noItemsSelectedText)
        {
            var values = new List<KeyValuePair<T, string>>();
            foreach (var field in enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                T key = (T)Convert.ChangeType(field.GetRawConstantValue(), typeof(T));
                if (Convert.ToInt64(key) == 0)
                    continue;
                var description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                values.Add(new KeyValuePair<T, string>(key, description != null ? description.Description : field.Name));
            }
            var wrapper = new CheckedComboBoxListSelectionWrapper<KeyValuePair<T, string>>(values, "Value") { NoItemsSelectedText = noItemsSelectedText };
            DataSource = wrapper;
            DisplayMemberSingleItem = "Name";
            DisplayMember = "NameConcatenated";
            ValueMember = "Selected";
            return wrapper;
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (_selection != null)
                _selection.SelectionChanged -= Selection_SelectionChanged;
            _selection = DataSource as ICheckedComboBoxSelectionList;
            if (_selection != null)
                _selection.SelectionChanged += Selection_SelectionChanged;
            base.OnDataSourceChanged(e);
            BuildCheckBoxes();
        }

        protected override void OnDropDown(EventArgs e)
        {
            // The list opens as wide as the combo and tall enough for ten items.
            int itemHeight = _list.Controls.Count > 0 ? _list.Controls[0].Height + 2 : 20;
            DropDownPopup.Size = new Size(Width, Math.Max(itemHeight, Math.Min(10, _list.Controls.Count) * itemHeight + 4));
            base.OnDropDown(e);
        }

        private void BuildCheckBoxes()
        {
            foreach (Control c in _list.Controls.Cast<Control>().ToList())
                c.Dispose();
            if (_selection == null)
                return;
            string member = string.IsNullOrEmpty(DisplayMemberSingleItem) ? "Name" : DisplayMemberSingleItem;
            foreach (var item in _selection.Items)
            {
                var box = new CheckBox { AutoSize = true, Margin = new Padding(2, 1, 2, 1) };
                box.DataBindings.Add("Text", item, member);
                box.DataBindings.Add("Checked", item, "Selected", false, DataSourceUpdateMode.OnPropertyChanged);
                _checkBoxProperties.ApplyTo(box);
                _list.Controls.Add(box);
            }
        }

        /// <summary>Shows the new selected names in the box.</summary>
        private void Selection_SelectionChanged(object sender, EventArgs e)
        {
            int index = SelectedIndex;
            RefreshItems();
            if (index < Items.Count)
                SelectedIndex = index;
        }
    }

    /// <summary>Appearance of the check boxes in a CheckedComboBox's drop-down.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CheckBoxProperties
    {
        public Color ForeColor { get; set; } = SystemColors.ControlText;

        internal void ApplyTo(CheckBox box)
        {
            box.ForeColor = ForeColor;
        }
    }

    /// <summary>What CheckedComboBox needs of its DataSource whatever the item type.</summary>
    internal interface ICheckedComboBoxSelectionList
    {
        IEnumerable<ICheckedComboBoxSelectionItem> Items { get; }
        event EventHandler SelectionChanged;
    }

    internal interface ICheckedComboBoxSelectionItem
    {
        bool Selected { get; set; }
    }

    /// <summary>
    /// The list a CheckedComboBox binds to: one CheckedComboBoxObjectSelectionWrapper per source
    /// item, each with its own Selected flag.
    /// </summary>
    public class CheckedComboBoxListSelectionWrapper<T> : List<CheckedComboBoxObjectSelectionWrapper<T>>, ICheckedComboBoxSelectionList
    {
        public CheckedComboBoxListSelectionWrapper(IEnumerable<T> source) : this(source, null)
        {
        }

        /// <param name="usePropertyAsDisplayName">Property of T each item's Name shows; null shows ToString().</param>
        public CheckedComboBoxListSelectionWrapper(IEnumerable<T> source, string usePropertyAsDisplayName)
        {
            DisplayNameProperty = usePropertyAsDisplayName;
            foreach (T item in source)
                Add(new CheckedComboBoxObjectSelectionWrapper<T>(item, this));
        }

        /// <summary>Property of T each item's Name shows; null or empty shows ToString().</summary>
        public string DisplayNameProperty { get; set; }

        /// <summary>What the combo shows when nothing is ticked, such as "(All)".</summary>
        public string NoItemsSelectedText { get; set; } = "";

        /// <summary>The names of the ticked items joined by ", ", or NoItemsSelectedText.</summary>
        public string SelectedNames
        {
            get
            {
                string names = string.Join(", ", this.Where(item => item.Selected).Select(item => item.Name));
                return names.Length == 0 ? NoItemsSelectedText : names;
            }
        }

        public event EventHandler SelectionChanged;

        internal void OnSelectionChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        IEnumerable<ICheckedComboBoxSelectionItem> ICheckedComboBoxSelectionList.Items
        {
            get { return this; }
        }
    }

    /// <summary>One item of a CheckedComboBoxListSelectionWrapper and whether it is ticked.</summary>
    public class CheckedComboBoxObjectSelectionWrapper<T> : INotifyPropertyChanged, ICheckedComboBoxSelectionItem
    {
        private readonly CheckedComboBoxListSelectionWrapper<T> _container;
        private bool _selected;

        public CheckedComboBoxObjectSelectionWrapper(T item, CheckedComboBoxListSelectionWrapper<T> container)
        {
            Item = item;
            _container = container;
        }

        public T Item { get; }

        public string Name
        {
            get
            {
                if (Item == null)
                    return "";
                if (string.IsNullOrEmpty(_container.DisplayNameProperty))
                    return Item.ToString();
                PropertyDescriptor property = TypeDescriptor.GetProperties(Item).Find(_container.DisplayNameProperty, false);
                return property == null ? "" : Convert.ToString(property.GetValue(Item));
            }
        }

        public string NameConcatenated
        {
            get { return _container.SelectedNames; }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected == value)
                    return;
                _selected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Selected"));
                _container.OnSelectionChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public override string ToString()
        {
            return Name;
        }
    }
}
