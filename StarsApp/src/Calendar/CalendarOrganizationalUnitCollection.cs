/*
 * Stores calendar organizational units indexed by their own key and rejects a second unit whose
 * key is already present. Callers can test, look up or read units by key, count or clear them, and
 * enumerate them through Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Calendar
{
    public class CalendarOrganizationalUnitCollection<T> where T : IComparable
    {
        private Dictionary<T, CalendarOrganizationalUnit<T>> _dict = new Dictionary<T, CalendarOrganizationalUnit<T>>();

        public void Add(CalendarOrganizationalUnit<T> u)
        {
            // Checking first gives a duplicate key an InvalidOperationException with its own
            // message, instead of the ArgumentException that Dictionary.Add would throw.
            if (_dict.ContainsKey(u.Key))
                throw new InvalidOperationException("Key is not unique!");

            _dict.Add(u.Key, u);
        }

        public bool ContainsKey(T key)
        {
            return _dict.ContainsKey(key);
        }

        public void Clear()
        {
            _dict.Clear();
        }

        public bool TryGetValue(T key, out CalendarOrganizationalUnit<T> u)
        {
            return _dict.TryGetValue(key, out u);
        }

        public bool IsEmpty()
        {
            return _dict.Any() == false;
        }

        public int Count {
            get { return _dict.Count; }
        }

        public IEnumerable<CalendarOrganizationalUnit<T>> Items {
            get
            {
                // Lazy iterator: changing the collection while a caller is still enumerating makes
                // the dictionary enumerator throw.
                foreach (var item in _dict)
                {
                    yield return item.Value;
                }
            }
        }

        public CalendarOrganizationalUnit<T> this[T key] {
            get {
                // A missing key throws KeyNotFoundException, so use TryGetValue when a key may be
                // absent.
                return _dict[key];
            }
        }

    }
}
