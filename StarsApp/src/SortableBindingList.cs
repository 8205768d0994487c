using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SelnoVel.Stars {

	/// <summary>
	/// A sortable BindingList
	/// 
	/// Note: Does NOT handle equal elements consistently sorting ASC or DESC!
	/// </summary>
	/// <seealso cref="System.ComponentModel.BindingList{T}" />
	internal class SortableBindingList<T> : BindingList<T>
	{
		private ListSortDirection sortDirection;
		private PropertyDescriptor sortProperty;

		public SortableBindingList()
			: base()
		{
		}

		public SortableBindingList(IList<T> list)
			: base(list)
		{
		}

		/// <summary>
		/// Sorts by reading the named property through reflection on each item's runtime type, so
		/// every item must expose a public property of that name. PLINQ orderby is not stable, so
		/// equal keys may land in any order.
		/// </summary>
		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			Func<T, object> orderingFunction = x => x.GetType().GetProperty(prop.Name).GetValue(x, null);    //	Select a function which given T will give the sorted item (i.e. the property value)
			List<T> sortedList = (direction == ListSortDirection.Ascending) ?
				(from x in this.AsParallel() orderby orderingFunction(x) select x).ToList() :
				(from x in this.AsParallel() orderby orderingFunction(x) descending select x).ToList();

			// List change events are switched off while the list is rebuilt, so bound grids do not
			// redraw once per inserted item. The previous setting is restored afterwards.
			bool oldRaiseListChangedEvents = this.RaiseListChangedEvents;
			this.RaiseListChangedEvents = false;
			this.ClearItems();
			for (int i = 0; i < sortedList.Count; i++)
			{
				this.InsertItem(i, sortedList[i]);
			}
			this.RaiseListChangedEvents = oldRaiseListChangedEvents;

			// The sort is recorded only after the list has been rebuilt, so IsSortedCore stays
			// false until the first sort has finished.
			this.sortProperty = prop;
			this.sortDirection = direction;

			if (this.RaiseListChangedEvents)
				base.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override bool IsSortedCore
		{
			get
			{
				return this.sortProperty != null;
			}
		}
		protected override void RemoveSortCore()
		{
			// Only the sort property is cleared, which is enough to make IsSortedCore false. The
			// items keep their current order.
			this.sortProperty = null;
		}
		protected override bool SupportsSortingCore
		{
			get
			{
				return true;
			}
		}
		protected override ListSortDirection SortDirectionCore
		{
			get
			{
				return this.sortDirection;
			}
		}
		protected override PropertyDescriptor SortPropertyCore
		{
			get
			{
				return this.sortProperty;
			}
		}

		/// <summary>
		/// While a sort is active, any add, delete, move, change or reset sorts the whole list
		/// again and listeners are told of it with a reset.
		/// </summary>
		protected override void OnListChanged(ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemChanged:
				case ListChangedType.ItemAdded:
				case ListChangedType.ItemDeleted:
				case ListChangedType.ItemMoved:
				case ListChangedType.Reset:
					if (IsSortedCore)
					{
						ApplySortCore(this.sortProperty, this.sortDirection);
						return;
					}
					break;
			}

			base.OnListChanged(e);
		}
	}
}
