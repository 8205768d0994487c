/*
 * A calendar day bound to one organizational unit by an integer key, whose display name is found
 * through the owning calendar.
 */
using System;

namespace SelnoVel.Stars.Calendar
{
    public class CalendarOrganizationalUnitDay : CalendarDay
    {
        private int _organizationalUnitKey;

        public int OrganizationalUnitKey {
            get
            {
                return _organizationalUnitKey;
            }
        }

        internal CalendarOrganizationalUnitDay(Calendar calendar, DateTime date, int index, int key) : 
            base(calendar, date, index)
        {
            _organizationalUnitKey = key;
        }

        public string OrganizationalUnitName {
            get {
                // The name is looked up by key in the calendar's OrganizationalUnits each time it
                // is read, so it is not cached.
                return Calendar.OrganizationalUnits[_organizationalUnitKey].DisplayString;
            }
        }

        public override string ToString()
        {
            // Appends the unit name to the base day text.
            return base.ToString() + ", " + OrganizationalUnitName;
        }

    }
}
