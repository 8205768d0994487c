/*
 * A keyed unit whose equality and hash code come only from Key, so units with equal keys but
 * different display text count as equal.
 */
using System;

namespace SelnoVel.Stars.Calendar
{
    public class CalendarOrganizationalUnit<T> where T : IComparable
    {
        public T Key { get; set; }
        public string DisplayString { get; set; }

        public override string ToString()
        {
            return DisplayString;
        }

        public override bool Equals(object obj)
        {
            CalendarOrganizationalUnit<T> other = obj as CalendarOrganizationalUnit<T>;
            if (other == null)
                return false;
            else
                return Equals(other);
        }

        public bool Equals(CalendarOrganizationalUnit<T> other)
        {
            // A null Key, or a null other passed here directly, throws NullReferenceException.
            return this.Key.Equals(other.Key);
        }

        public override int GetHashCode()
        {
            return this.Key.GetHashCode();
        }
    }
}
