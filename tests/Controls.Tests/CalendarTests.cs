/*
 * Checks two things about the calendar control. First, changing its view range clears the items
 * and raises LoadItems for the new range. Second, with organizational units set, a one-day view
 * shows one column per unit, and HitTest returns either the item under a point or the time slot
 * beneath it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelnoVel.Stars.Calendar;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class CalendarTests
    {
        [Fact]
        public void ANewViewAsksForItsDaysItemsAndDropsTheOldOnes()
        {
            // The calendar is never placed on a form here, since this test only needs the range
            // and event handling, not the layout.
            var calendar = new Calendar.Calendar();
            var day = new DateTime(2026, 3, 2);
            calendar.Items.Add(new CalendarItem(calendar, day.AddHours(9), day.AddHours(10), "old"));
            CalendarLoadEventArgs asked = null;
            calendar.LoadItems += (s, e) => asked = e;

            calendar.SetViewRange(day, day);

            // The existing item is dropped when the range changes, leaving the LoadItems handler
            // to supply the new items.
            Assert.Empty(calendar.Items);
            Assert.Equal(day, asked.DateStart);
            // DateEnd is compared by its date part because it carries a time of day. ViewEnd lies
            // past 23:00, so the view covers the whole day.
            Assert.Equal(day, asked.DateEnd.Date);
            Assert.True(new DateTime(2026, 3, 2, 23, 0, 0) < calendar.ViewEnd);
        }

        [Fact]
        public void OneDayWithRoomsHasAColumnPerRoomAndHitsFindTheLessonOrTheSlotUnderIt()
        {
            // The control is shown on a form of fixed size so that layout gives real pixel
            // positions for HitTest.
            using (var form = new Form { ClientSize = new Size(460, 600) })
            {
                var calendar = new Calendar.Calendar { Dock = DockStyle.Fill };
                form.Controls.Add(calendar);
                form.Show();
                calendar.OrganizationalUnits.Add(new CalendarOrganizationalUnit<int> { Key = 7, DisplayString = "Room 7" });
                calendar.OrganizationalUnits.Add(new CalendarOrganizationalUnit<int> { Key = 9, DisplayString = "Room 9" });
                var day = new DateTime(2026, 3, 2);
                calendar.SetViewRange(day, day);
                // The 9 is the organizational-unit key, which places the lesson in the Room 9
                // column.
                var lesson = new ModuleLessonCalendarItem(calendar, day.AddHours(9), TimeSpan.FromHours(1), "Grammar", "JS", 9, null);
                calendar.Items.Add(lesson);
                // The view is scrolled to the top so that client coordinates match the layout
                // arithmetic below.
                calendar.AutoScrollPosition = Point.Empty;

                // 24 px header, 20 px per half hour: 9:15 is 24 + 18.5 * 20 down; room 9 is the right column.
                var point = new Point(calendar.ClientSize.Width - 20, 24 + 18 * 20 + 10);
                Assert.Same(lesson, calendar.HitTest(point));
                // Passing true asks for the time-scale unit rather than the item, even where an
                // item covers the point.
                var slot = Assert.IsType<CalendarTimeScaleUnit>(calendar.HitTest(point, true));
                Assert.Equal(day.AddHours(9), slot.Date);
                Assert.Equal(9, Assert.IsType<CalendarOrganizationalUnitDay>(slot.Day).OrganizationalUnitKey);
                // At x = 60 the point falls in the left column, which belongs to the first unit
                // added, key 7.
                Assert.Equal(7, ((CalendarOrganizationalUnitDay)((CalendarTimeScaleUnit)calendar.HitTest(new Point(60, point.Y), true)).Day).OrganizationalUnitKey);
            }
        }
    }
}
