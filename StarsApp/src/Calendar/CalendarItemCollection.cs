using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Calendar
{
    /// <summary>
    /// List wrapper that raises ItemAdded or ItemRemoved for each affected item, followed by one
    /// CollectionChanged per operation. Each event is raised only after the list already reflects
    /// the change.
    /// </summary>
    public class CalendarItemCollection : ICollection<CalendarItem>, IList<CalendarItem>
    {
        private Calendar _calendar;

        private List<CalendarItem> _underlyingList = new List<CalendarItem>();

        public event EventHandler<CalendarItemEventArgs> ItemRemoved;

        public event EventHandler<CalendarItemEventArgs> ItemAdded;

        public event EventHandler CollectionChanged;

        /// <summary>
        /// Internal, so only code in this assembly can create a collection for a calendar.
        /// </summary>
        internal CalendarItemCollection(Calendar c)
        {
            _calendar = c;
        }

        /// <summary>
        /// Gets the Calendar that contains this calendar item collection.
        /// </summary>
        public Calendar Calendar
        {
            get { return _calendar; }
        }

        /// <summary>
        /// Adds the specified calendar item to the end of the collection.
        /// </summary>
        /// <param name="item">The item to add.</param>
        public virtual void Add(CalendarItem item)
        {
            _underlyingList.Add(item);
            OnItemAdded(item);
            OnCollectionChanged();
        }

        /// <summary>
        /// Adds the specified calendar item to the collection.
        /// </summary>
        /// <param name="items">The items to add.</param>
        public virtual void AddRange(IEnumerable<CalendarItem> items)
        {
            // CollectionChanged is raised once, after every item is added, even when items is
            // empty.
            foreach (var item in items)
            {
                _underlyingList.Add(item);
                OnItemAdded(item);
            }
            OnCollectionChanged();
        }

        /// <summary>
        /// Removes all calendar items from the collection.
        /// </summary>
        public virtual void Clear()
        {
            // Snapshot the items first, so ItemRemoved can still be raised for each one after the
            // list is emptied.
            List<CalendarItem> itemCache = _underlyingList.ToList();
            _underlyingList.Clear();
            foreach (CalendarItem item in itemCache)
                OnItemRemoved(item);
            OnCollectionChanged();
        }

        /// <summary>
        /// Inserts the specified calendar item at the specified index.
        /// </summary>
        /// <param name="index">The index to insert the item at.</param>
        /// <param name="item">The item to insert.</param>
        public virtual void Insert(int index, CalendarItem item)
        {
            _underlyingList.Insert(index, item);
            OnItemAdded(item);
            OnCollectionChanged();
        }

        /// <summary>
        /// Inserts the specified calendar items at the specified index.
        /// </summary>
        /// <param name="index">The index to insert the item at.</param>
        /// <param name="items">The items to insert.</param>
        public virtual void InsertRange(int index, IEnumerable<CalendarItem> items)
        {
            // ItemAdded is raised only after the whole range is in place, so a handler's IndexOf
            // returns final positions.
            _underlyingList.InsertRange(index, items);
            foreach (var item in items)
                OnItemAdded(item);
            OnCollectionChanged();
        }

        /// <summary>
        /// Gets a value indicating the calendar item with the specified index.
        /// </summary>
        public virtual CalendarItem this[int index]
        {
            set
            {
                // Assigning the item a slot already holds raises no events. Otherwise the slot
                // holds the new item before ItemRemoved for the old one and ItemAdded for the new
                // one.
                if (value != _underlyingList[index])
                {
                    CalendarItem oldItem = _underlyingList[index];
                    _underlyingList[index] = value;
                    OnItemRemoved(oldItem);
                    OnItemAdded(value);
                    OnCollectionChanged();
                }
            }

            get { return _underlyingList[index]; }
        }

        /// <summary>
        /// Removes the calendar item at the specified index.
        /// </summary>
        /// <param name="index">The index of the calendar item to remove.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">index is less than zero, or greater than the number of calendar items in the collection</exception>
        public virtual void RemoveAt(int index)
        {
            // Valid indexes are 0 to Count - 1. With 3 items, index 3 throws here, naming the
            // parameter, before anything changes.
            if (index >= _underlyingList.Count || index < 0)
                throw new ArgumentOutOfRangeException("index", "Index must be greater than or equal to 0 and less than the number of items in the collection");

            CalendarItem item = _underlyingList[index];

            _underlyingList.RemoveAt(index);
            OnItemRemoved(item);
            OnCollectionChanged();
        }

        /// <summary>
        /// Removes all calendar items that match the supplied predicate.
        /// </summary>
        /// <returns>The number of calendar items that were removed.</returns>
        public virtual int RemoveAll(Predicate<CalendarItem> match)
        {
            int removalCount = 0;

            // Matches are collected before removing, because removing from a List during its own
            // enumeration throws. Each item appears once per occurrence, so duplicates are all
            // removed.
            List<CalendarItem> matchingItems = _underlyingList.Where(x => match(x)).ToList();

            foreach (CalendarItem item in matchingItems)
            {
                if (_underlyingList.Remove(item))
                {
                    removalCount++;
                    OnItemRemoved(item);
                }
            }
            // CollectionChanged is raised only if at least one item was removed.
            if (removalCount > 0)
                OnCollectionChanged();

            return removalCount;
        }

        /// <summary>
        /// Removes a range of calendar items starting at a given index.
        /// </summary>
        /// <param name="index">The index to start removing calendar items at.</param>
        /// <param name="count">The number of calendar items to remove.</param>
        public virtual void RemoveRange(int index, int count)
        {
            // GetRange throws for an invalid range before anything is removed. The copy keeps the
            // removed items for ItemRemoved. A count of 0 still raises CollectionChanged.
            List<CalendarItem> removedItems = _underlyingList.GetRange(index, count).ToList();
            _underlyingList.RemoveRange(index, count);
            foreach (CalendarItem item in removedItems)
                OnItemRemoved(item);
            OnCollectionChanged();
        }

        /// <summary>
        /// Removes a single calendar item from the collection.
        /// </summary>
        /// <param name="item">The calendar item to remove.</param>
        /// <returns>True if the calendar item was removed, false otherwise.</returns>
        public virtual bool Remove(CalendarItem item)
        {
            // Only the first occurrence is removed. No event is raised when the item is absent.
            if (_underlyingList.Remove(item))
            {
                OnItemRemoved(item);
                OnCollectionChanged();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines if the collection contains the specified calendar item.
        /// </summary>
        /// <param name="item">The calendar item to look for.</param>
        /// <returns>True if the item exists or false otherwise.</returns>
        public virtual bool Contains(CalendarItem item)
        {
            return _underlyingList.Contains(item);
        }

        /// <summary>
        /// Copies the entire calendar item collection to a compatible one-dimensional array.
        /// </summary>
        /// <param name="array">The destination array.</param>
        public virtual void CopyTo(CalendarItem[] array)
        {
            _underlyingList.CopyTo(array);
        }

        /// <summary>
        /// Copies the entire calendar item collection to a compatible one-dimensional array.
        /// </summary>
        /// <param name="array">The destination array.</param>
        /// <param name="arrayIndex">The array index where the contents of the collection will begin copying.</param>
        public virtual void CopyTo(CalendarItem[] array, int arrayIndex)
        {
            _underlyingList.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Gets the number of calendar items in the collection.
        /// </summary>
        public virtual int Count
        {
            get { return _underlyingList.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether the calendar item collection is read-only.
        /// </summary>
        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the underlying list.
        /// </summary>
        public virtual IEnumerator<CalendarItem> GetEnumerator()
        {
            return _underlyingList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _underlyingList.GetEnumerator();
        }

        /// <summary>
        /// Searches for the specified calendar item and returns the zero-based index of the first occurrence within the entire collection.
        /// </summary>
        /// <param name="item">The calendar item to locate.</param>
        /// <returns>The zero-based index of the first occurrence of item within the entire collection, if found; otherwise, –1.</returns>
        public virtual int IndexOf(CalendarItem item)
        {
            return _underlyingList.IndexOf(item);
        }

        /// <summary>
        /// Reverses the order of the calendar items in the collection.
        /// </summary>
        public virtual void Reverse()
        {
            // Reordering raises none of the collection's events.
            _underlyingList.Reverse();
        }

        /// <summary>
        /// Reverses the order of the elements in the specified range.
        /// </summary>
        /// <param name="index">The zero-based starting index of the range to reverse.</param>
        /// <param name="count">The number of elements in the range to reverse.</param>
        public virtual void Reverse(int index, int count)
        {
            _underlyingList.Reverse(index, count);
        }

        /// <summary>
        /// Sorts the calendar items in the collection.
        /// </summary>
        public virtual void Sort()
        {
            // Uses the default comparer, so List.Sort throws InvalidOperationException unless
            // CalendarItem is comparable. Sort raises no events.
            _underlyingList.Sort();
        }

        /// <summary>
        /// Raises the CollectionChanged event.
        /// </summary>
        protected virtual void OnCollectionChanged()
        {
            // Copy to a local so a handler unsubscribed between the check and the call cannot
            // leave a null delegate.
            EventHandler handler = CollectionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises the ItemRemoved event.
        /// </summary>
        /// <param name="item">The calendar item that was removed.</param>
        protected virtual void OnItemRemoved(CalendarItem item)
        {
            var handler = ItemRemoved;
            if (handler != null)
            {
                // Each event gets new args carrying the calendar's state when the event is raised.
                // Calendar must be set once handlers are attached.
                handler(this, new CalendarItemEventArgs(item, this.Calendar.State));
            }
        }

        /// <summary>
        /// Raises the ItemAdded event.
        /// </summary>
        /// <param name="item">The calendar item that was added.</param>
        protected virtual void OnItemAdded(CalendarItem item)
        {
            var handler = ItemAdded;
            if (handler != null)
            {
                handler(this, new CalendarItemEventArgs(item, this.Calendar.State));
            }
        }

    }
}
