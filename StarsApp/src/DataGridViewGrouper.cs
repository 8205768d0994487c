using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>A heading row a DataGridViewGrouper puts above each group: the group's key and its rows.</summary>
    public interface IGroupRow
    {
        /// <summary>The key the group's rows share.</summary>
        object Value { get; }

        /// <summary>The group's items (DataRowViews for grids on DataTables), in grid order.</summary>
        IList<object> Rows { get; }
    }

    /// <summary>
    /// Groups a bound DataGridView's rows: the grid is bound to a list holding, for each distinct
    /// key, a heading row (an IGroupRow, its DataBoundItem) followed by the items with that key.
    /// Groups keep the order in which their first item comes in the source. A heading shows
    /// "GroupName: value (count)" in its first column; DisplayGroup changes the value shown and
    /// DisplayGroupCell fills the heading's other cells (totals). RemoveGrouping gives the grid
    /// its own data source back.
    /// </summary>
    public class DataGridViewGrouper : Component
    {
        private DataGridView _grid;
        private BindingSource _source;
        private readonly BindingSource _grouped = new BindingSource();
        private GroupedList _list;
        private Func<object, object> _keyOf;
        private bool _busy;

        public DataGridViewGrouper(DataGridView grid)
        {
            DataGridView = grid;
        }

        public bool ShowCount { get; set; } = true;

        public bool ShowGroupName { get; set; } = true;

        /// <summary>Shown before each heading's value; SetGroupOn sets it to the property or column name.</summary>
        public string GroupName { get; set; }

        public event EventHandler<GroupDisplayEventArgs> DisplayGroup;

        public event EventHandler<GroupCellDisplayEventArgs> DisplayGroupCell;

        public DataGridView DataGridView
        {
            get { return _grid; }
            set
            {
                if (_grid == value)
                    return;
                if (_grid != null)
                {
                    RemoveGrouping();
                    _grid.CellFormatting -= Grid_CellFormatting;
                }
                _grid = value;
                if (_grid != null)
                    _grid.CellFormatting += Grid_CellFormatting;
            }
        }

        public void SetGroupOn(string propertyName)
        {
            GroupName = propertyName;
            PropertyDescriptor property = null;
            SetGroupOn(item =>
            {
                if (property == null)
                    property = TypeDescriptor.GetProperties(item).Find(propertyName, true);
                object value = property == null ? null : property.GetValue(item);
                return value == DBNull.Value ? null : value;
            });
        }

        public void SetGroupOn(DataGridViewColumn column)
        {
            SetGroupOn(column.DataPropertyName);
            GroupName = column.HeaderText;
        }

        public void SetGroupOn(Func<object, object> keyOf)
        {
            _keyOf = keyOf;
            ResetGrouping();
        }

        /// <summary>Groups the grid's current rows again, e.g. after they were refilled or rebound.</summary>
        public void ResetGrouping()
        {
            if (_busy || _grid == null || _keyOf == null)
                return;
            _busy = true;
            try
            {
                if (_grid.DataSource != _grouped)
                    Attach();
                if (_source == null)
                    return;
                _list = new GroupedList(_source, _keyOf);
                _grouped.DataSource = _list;
                _grouped.ResetBindings(true);
                if (_grid.DataSource != _grouped)
                    _grid.DataSource = _grouped;
            }
            finally
            {
                _busy = false;
            }
        }

        public void RemoveGrouping()
        {
            if (_source == null)
                return;
            _busy = true;
            try
            {
                _source.ListChanged -= Source_ListChanged;
                if (_grid != null && _grid.DataSource == _grouped)
                    _grid.DataSource = _source;
                _source = null;
                _list = null;
            }
            finally
            {
                _busy = false;
            }
        }

        /// <summary>Takes the grid's data source as the one to group.</summary>
        private void Attach()
        {
            if (_source != null)
                _source.ListChanged -= Source_ListChanged;
            _source = _grid.DataSource as BindingSource;
            if (_source == null && _grid.DataSource != null)
                _source = new BindingSource(_grid.DataSource, _grid.DataMember);
            if (_source != null)
                _source.ListChanged += Source_ListChanged;
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            // An edit inside a row keeps the groups; rows coming, going or moving regroup them.
            if (e.ListChangedType != ListChangedType.ItemChanged)
                ResetGrouping();
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (_list == null || e.RowIndex < 0 || e.RowIndex >= _list.Count || _grid.DataSource != _grouped)
                return;
            var group = _list[e.RowIndex] as GroupRow;
            if (group == null)
                return;
            e.CellStyle.Font = new Font(e.CellStyle.Font ?? _grid.Font, FontStyle.Bold);
            e.CellStyle.BackColor = SystemColors.ControlLight;
            e.FormattingApplied = true;
            DataGridViewColumn first = _grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (first != null && e.ColumnIndex == first.Index)
            {
                e.Value = HeadingText(group);
                return;
            }
            var args = new GroupCellDisplayEventArgs(GroupedRows(group), e.ColumnIndex, group);
            DisplayGroupCell?.Invoke(this, args);
            e.Value = args.DisplayValue ?? "";
        }

        /// <summary>The heading's text: "GroupName: value (count)", as ShowGroupName and ShowCount say.</summary>
        internal string HeadingText(IGroupRow group)
        {
            var args = new GroupDisplayEventArgs(group) { DisplayValue = Convert.ToString(group.Value) };
            DisplayGroup?.Invoke(this, args);
            string text = args.DisplayValue;
            if (ShowGroupName && !string.IsNullOrEmpty(GroupName))
                text = GroupName + ": " + text;
            if (ShowCount)
                text += " (" + group.Rows.Count + ")";
            return text;
        }

        private IEnumerable<DataGridViewRow> GroupedRows(GroupRow group)
        {
            int heading = _list.IndexOf(group);
            for (int i = 1; i <= group.Rows.Count && heading + i < _grid.Rows.Count; i++)
                yield return _grid.Rows[heading + i];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DataGridView = null;
                _grouped.Dispose();
            }
            base.Dispose(disposing);
        }

        private class GroupRow : IGroupRow
        {
            public GroupRow(object value)
            {
                Value = value;
            }

            public object Value { get; }

            public IList<object> Rows { get; } = new List<object>();

            public override string ToString()
            {
                return Convert.ToString(Value);
            }
        }

        /// <summary>Headings and items in grid order; its columns are the source's, blank on headings.</summary>
        private class GroupedList : ArrayList, ITypedList
        {
            private readonly PropertyDescriptorCollection _properties;

            public GroupedList(BindingSource source, Func<object, object> keyOf)
            {
                var groups = new List<GroupRow>();
                GroupRow nullGroup = null;
                var byKey = new Dictionary<object, GroupRow>();
                foreach (object item in source.List)
                {
                    object key = keyOf(item);
                    GroupRow group;
                    if (key == null)
                        group = nullGroup ?? (nullGroup = new GroupRow(null));
                    else if (!byKey.TryGetValue(key, out group))
                        byKey.Add(key, group = new GroupRow(key));
                    if (group.Rows.Count == 0)
                        groups.Add(group);
                    group.Rows.Add(item);
                }
                foreach (GroupRow group in groups)
                {
                    Add(group);
                    AddRange((ICollection)group.Rows);
                }
                _properties = new PropertyDescriptorCollection(
                    source.GetItemProperties(null).Cast<PropertyDescriptor>().Select(p => (PropertyDescriptor)new ItemProperty(p)).ToArray());
            }

            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
            {
                return _properties;
            }

            public string GetListName(PropertyDescriptor[] listAccessors)
            {
                return "";
            }
        }

        /// <summary>A source column read through; a heading row has no value in it.</summary>
        private class ItemProperty : PropertyDescriptor
        {
            private readonly PropertyDescriptor _inner;

            public ItemProperty(PropertyDescriptor inner) : base(inner)
            {
                _inner = inner;
            }

            public override Type ComponentType => _inner.ComponentType;
            public override bool IsReadOnly => _inner.IsReadOnly;
            public override Type PropertyType => _inner.PropertyType;
            public override bool CanResetValue(object component) => !(component is IGroupRow) && _inner.CanResetValue(component);
            public override object GetValue(object component) => component is IGroupRow ? null : _inner.GetValue(component);
            public override void ResetValue(object component) => _inner.ResetValue(component);
            public override bool ShouldSerializeValue(object component) => false;

            public override void SetValue(object component, object value)
            {
                if (!(component is IGroupRow))
                    _inner.SetValue(component, value);
            }
        }
    }
}
