/*
 * Draws and edits a scrollable grid of time slots with appointments in it. ArrangeDays rebuilds
 * the column list and every item's bounds from the items, the view range, the scroll position and
 * the client size. OnPaint and HitTest both call it first, so the layout is never older than the
 * call using it. Mouse handling is a small state machine: OnMouseDown picks a State and records
 * the press point and the item's original dates and unit, OnMouseMove changes the item or the
 * selection according to that State, and OnMouseUp resets State to Idle before raising
 * ItemCreating or ItemDatesChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars.Calendar
{
    /// <summary>
    /// Day view of appointments: a column per day from ViewStart to ViewEnd (or, for one day with
    /// organizational units, a column per unit), cut into TimeScale slots, with the items drawn in
    /// their slots. The user selects an item with a click, opens it with a double-click, drags it
    /// to another time or column, drags its bottom edge to change its end, drags over free slots
    /// to ask for a new item, presses Delete to remove it and F2 to edit it; each of these raises
    /// its event first (Item*), and the Allow* properties switch them off.
    /// </summary>
    public class Calendar : ScrollableControl
    {
        /// <summary>
        /// What a left-button press started; OnMouseUp reads it to choose which event to raise, and
        /// it is handed on in CalendarItemEventArgs.
        /// </summary>
        public enum CalendarState
        {
            Idle,
            DraggingTimeSelection,
            DraggingItem,
            ResizingItem
        }

        /// <summary>
        /// Pixel sizes: the header row, the time label column at the left, one slot's height
        /// whatever TimeScale is, and the band above an item's bottom edge where a press resizes
        /// instead of moving.
        /// </summary>
        private const int HeaderHeight = 24, TimeColumnWidth = 52, SlotHeight = 20, ResizeGrip = 5;

        /// <summary>
        /// Rebuilt by every ArrangeDays; HitTest reads it right after its own call, so hits always
        /// match the current layout.
        /// </summary>
        private List<CalendarDay> _days = new List<CalendarDay>();
        /// <summary>
        /// Set when an item is pressed: the item, the press point and its start, end and unit
        /// before the drag. OnMouseMove shifts from these originals rather than from the item's
        /// current dates, and OnMouseUp compares against them.
        /// </summary>
        private CalendarItem _dragItem;
        private Point _dragFrom;
        private DateTime _dragItemStart, _dragItemEnd;
        private int? _dragItemUnit;
        /// <summary>
        /// First and latest slot of a drag over free slots; set only while DraggingTimeSelection,
        /// and OnPaint shades the area between them.
        /// </summary>
        private CalendarTimeScaleUnit _selectionStart, _selectionEnd;

        public Calendar()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            AutoScroll = true;
            BackColor = SystemColors.Window;
            Items = new CalendarItemCollection(this);
            // Any add, remove or clear repaints, and the repaint lays the items out again.
            Items.CollectionChanged += (s, e) => Invalidate();
            OrganizationalUnits = new CalendarOrganizationalUnitCollection<int>();
            HighlightRanges = new CalendarHighlightRange[0];
            DefaultStartTime = new TimeSpan(8, 0, 0);
            TimeScale = CalendarTimeScale.ThirtyMinutes;
            AllowNew = AllowItemEdit = AllowItemResize = AllowItemDelete = true;
            // Items must exist by now, since SetViewRange clears it; no handler outside the
            // constructor can be subscribed yet, so the first view starts empty.
            SetViewRange(DateTime.Today, DateTime.Today);
        }

        public CalendarItemCollection Items { get; private set; }

        /// <summary>The units (rooms) a one-day view shows a column for.</summary>
        public CalendarOrganizationalUnitCollection<int> OrganizationalUnits { get; private set; }

        public CalendarHighlightRange[] HighlightRanges { get; set; }

        /// <summary>Where ScrollToFirstHighlightedTime goes when no day in view has working hours.</summary>
        public TimeSpan DefaultStartTime { get; set; }

        public CalendarTimeScale TimeScale { get; set; }

        public bool AllowNew { get; set; }
        public bool AllowItemEdit { get; set; }
        public bool AllowItemResize { get; set; }
        public bool AllowItemDelete { get; set; }

        /// <summary>The first day shown, at midnight.</summary>
        public DateTime ViewStart { get; private set; }

        /// <summary>The end of the last day shown (23:59:59).</summary>
        public DateTime ViewEnd { get; private set; }

        public CalendarState State { get; private set; }

        public event EventHandler<CalendarLoadEventArgs> LoadItems;
        public event EventHandler<CalendarViewRangeEventArgs> ViewChanged;
        public event EventHandler<CalendarItemCancelEventArgs> ItemCreating;
        public event EventHandler<CalendarItemEventArgs> ItemDatesChanged;
        public event EventHandler<CalendarItemCancelEventArgs> ItemDeleting;
        public event EventHandler<CalendarItemEventArgs> ItemDoubleClick;
        public event EventHandler<CalendarItemCancelEventArgs> ItemTextEditing;

        /// <summary>
        /// Shows the days from <paramref name="start"/> to <paramref name="end"/>: the items go,
        /// LoadItems asks for the new days' items, and ViewChanged tells of the new range.
        /// </summary>
        public void SetViewRange(DateTime start, DateTime end)
        {
            // Only the dates are compared, so the time on either argument is ignored.
            if (end.Date < start.Date)
                throw new ArgumentException("The view cannot end before it starts.");
            ViewStart = start.Date;
            // ViewEnd is the last second of the end day, e.g. an end of a Tuesday at 14:00 gives
            // that Tuesday at 23:59:59.
            ViewEnd = end.Date.AddDays(1).AddSeconds(-1);
            // Cleared before LoadItems, so the handler fills an empty collection with the new
            // range's items.
            Items.Clear();
            LoadItems?.Invoke(this, new CalendarLoadEventArgs(this, ViewStart, ViewEnd));
            ViewChanged?.Invoke(this, new CalendarViewRangeEventArgs(ViewStart, ViewEnd));
            Invalidate();
        }

        /// <summary>Scrolls to the earliest working hour of the days in view, or to DefaultStartTime.</summary>
        public void ScrollToFirstHighlightedTime()
        {
            // One weekday per day in view: a one-day view spans 23:59:59, whose Days is 0, so 0 +
            // 1 = 1 entry.
            var days = Enumerable.Range(0, (ViewEnd - ViewStart).Days + 1).Select(i => ViewStart.AddDays(i).DayOfWeek).ToList();
            var starts = HighlightRanges.Where(r => days.Contains(r.DayOfWeek)).Select(r => r.StartTime).ToList();
            TimeSpan first = starts.Count > 0 ? starts.Min() : DefaultStartTime;
            // At scroll 0 this is the slot's offset inside the grid, e.g. 8:00 at 30-minute slots
            // is 16 slots * 20 = 320 pixels.
            AutoScrollPosition = new Point(0, SlotTop(first) - HeaderHeight);
        }

        /// <summary>The item at <paramref name="point"/>, else the time slot there; null outside both.</summary>
        public ICalendarSelectableElement HitTest(Point point)
        {
            return HitTest(point, false);
        }

        /// <summary>As HitTest(point), looking through the items when <paramref name="ignoreItems"/>.</summary>
        public ICalendarSelectableElement HitTest(Point point, bool ignoreItems)
        {
            // Layout is refreshed first so columns and item bounds match the current size and
            // scroll.
            ArrangeDays();
            if (!ignoreItems)
            {
                // The item drawn last is on top.
                CalendarItem item = Items.LastOrDefault(i => !i.Bounds.IsEmpty && i.Bounds.Contains(point));
                if (item != null)
                    return item;
            }
            // A point over the time column or right of the last column finds no column.
            CalendarDay day = _days.FirstOrDefault(d => point.X >= d.Bounds.Left && point.X < d.Bounds.Right);
            // Adds back the scroll offset, which is zero or negative; e.g. y 124 at scroll 0 gives
            // (124 - 24) / 20 = slot 5, which is 2:30 at 30-minute slots.
            int slot = (point.Y - HeaderHeight - AutoScrollPosition.Y) / SlotHeight;
            // Points in the header, outside every column or past the last slot give null.
            if (day == null || point.Y < HeaderHeight || slot < 0 || slot >= SlotCount)
                return null;
            int minutes = slot * (int)TimeScale;
            // A new slot object is made on every call, so two hits on the same slot are different
            // instances.
            return new CalendarTimeScaleUnit(day, day.Date.AddMinutes(minutes),
                new Rectangle(day.Bounds.Left, SlotTop(TimeSpan.FromMinutes(minutes)), day.Bounds.Width, SlotHeight));
        }

        private int SlotCount
        {
            // TimeScale's value is used as the minutes per slot, e.g. 24 * 60 / 30 = 48 slots.
            get { return 24 * 60 / (int)TimeScale; }
        }

        /// <summary>The client y of a time of day.</summary>
        private int SlotTop(TimeSpan time)
        {
            // Minutes map linearly to pixels: 9:15 at 30-minute slots is 555 * 20 / 30 = 370
            // pixels below the header, plus the scroll offset.
            return HeaderHeight + AutoScrollPosition.Y + (int)(time.TotalMinutes * SlotHeight / (int)TimeScale);
        }

        private bool UnitColumns
        {
            // Unit columns replace day columns only for a one-day view that has at least one unit.
            get { return ViewStart.Date == ViewEnd.Date && !OrganizationalUnits.IsEmpty(); }
        }

        /// <summary>Works out the columns and where each item goes.</summary>
        private void ArrangeDays()
        {
            // The scrollable height is the header plus all slots, e.g. 24 + 48 * 20 = 984 pixels
            // at 30-minute slots.
            AutoScrollMinSize = new Size(0, HeaderHeight + SlotCount * SlotHeight);
            _days = new List<CalendarDay>();
            if (UnitColumns)
            {
                int index = 0;
                // Units are sorted by key and numbered from 0, and that index sets the column's x.
                foreach (var unit in OrganizationalUnits.Items.OrderBy(u => u.Key))
                    _days.Add(new CalendarOrganizationalUnitDay(this, ViewStart, index++, unit.Key));
            }
            else
                for (int i = 0; i <= (ViewEnd.Date - ViewStart).Days; i++)
                    _days.Add(new CalendarDay(this, ViewStart.AddDays(i), i));
            // The width right of the time column is shared equally; both Math.Max calls keep the
            // width and the divisor at least 1 on a control narrower than the time column.
            int width = Math.Max(1, (ClientSize.Width - TimeColumnWidth) / Math.Max(1, _days.Count));
            foreach (CalendarDay day in _days)
                day.Bounds = new Rectangle(TimeColumnWidth + day.Index * width, HeaderHeight, width, ClientSize.Height - HeaderHeight);

            // Every item starts with empty bounds; an item that matches no column keeps them, and
            // OnPaint and HitTest skip empty bounds.
            foreach (CalendarItem item in Items)
                item.Bounds = Rectangle.Empty;
            foreach (CalendarDay day in _days)
            {
                var unitDay = day as CalendarOrganizationalUnitDay;
                // An item belongs to the column of its start date; in unit columns its unit must
                // also equal the column's key, so an item with no unit shows in none of them.
                // Sorting by start, longest first, feeds the lane search below.
                var inDay = Items.Where(i => i.StartDate.Date == day.Date && (unitDay == null || i.OrganizationalUnit == unitDay.OrganizationalUnitKey))
                                 .OrderBy(i => i.StartDate).ThenByDescending(i => i.EndDate).ToList();
                // Items that overlap share the column's width, each in the first lane free at its start.
                var laneEnds = new List<DateTime>();
                var lanes = new Dictionary<CalendarItem, int>();
                foreach (CalendarItem item in inDay)
                {
                    // Each item takes the first lane already free at its start, e.g. items
                    // 9:00-10:00, 9:30-11:00 and 10:00-10:30 get lanes 0, 1 and 0.
                    int lane = laneEnds.FindIndex(end => end <= item.StartDate);
                    if (lane < 0)
                    {
                        lane = laneEnds.Count;
                        laneEnds.Add(item.EndDate);
                    }
                    else
                        laneEnds[lane] = item.EndDate;
                    lanes[item] = lane;
                }
                // The lane count is per column, so every item in a column gets the same narrow
                // width even where it overlaps nothing; 6 pixels of the column are left out of the
                // lanes.
                int laneWidth = laneEnds.Count == 0 ? 0 : (day.Bounds.Width - 6) / laneEnds.Count;
                foreach (CalendarItem item in inDay)
                {
                    int top = SlotTop(item.StartDate.TimeOfDay);
                    // An item running past midnight is cut off at the column's bottom, 24:00.
                    int bottom = SlotTop(item.EndDate.Date > item.StartDate.Date ? TimeSpan.FromDays(1) : item.EndDate.TimeOfDay);
                    // Floors of 1 pixel wide and half a slot high keep very short or zero-length
                    // items visible and clickable.
                    item.Bounds = new Rectangle(day.Bounds.Left + 2 + lanes[item] * laneWidth, top, Math.Max(1, laneWidth - 2), Math.Max(SlotHeight / 2, bottom - top));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ArrangeDays();
            Graphics g = e.Graphics;
            // Painted in layers: slot cells, items, the selection overlay, then the header last so
            // it covers anything scrolled under it.
            for (int slot = 0; slot < SlotCount; slot++)
            {
                TimeSpan time = TimeSpan.FromMinutes(slot * (int)TimeScale);
                int y = SlotTop(time);
                // Slots scrolled wholly out of view are skipped.
                if (y + SlotHeight < HeaderHeight || y > ClientSize.Height)
                    continue;
                foreach (CalendarDay day in _days)
                {
                    // A cell is drawn white inside a working range for its weekday and gray
                    // outside; a range includes its start time and excludes its end.
                    bool working = HighlightRanges.Any(r => r.DayOfWeek == day.Date.DayOfWeek && time >= r.StartTime && time < r.EndTime);
                    var cell = new Rectangle(day.Bounds.Left, y, day.Bounds.Width, SlotHeight);
                    g.FillRectangle(working ? SystemBrushes.Window : SystemBrushes.Control, cell);
                    g.DrawRectangle(SystemPens.ControlLight, cell);
                }
                // Only slots that begin on the hour get a time label.
                if (time.Minutes == 0)
                    TextRenderer.DrawText(g, DateTime.Today.Add(time).ToShortTimeString(), Font, new Point(2, y + 2), SystemColors.GrayText);
            }
            foreach (CalendarItem item in Items.Where(i => !i.Bounds.IsEmpty))
            {
                // Preview items are filled half transparent with a dashed border; a selected item
                // gets a 3-pixel border.
                using (var back = new SolidBrush(item.IsPreview ? Color.FromArgb(127, item.BackgroundColor) : item.BackgroundColor))
                    g.FillRectangle(back, item.Bounds);
                using (var border = new Pen(item.BorderColor, item.Selected ? 3 : 1) { DashStyle = item.IsPreview ? DashStyle.Dash : DashStyle.Solid })
                    g.DrawRectangle(border, item.Bounds.X, item.Bounds.Y, item.Bounds.Width - 1, item.Bounds.Height - 1);
                TextRenderer.DrawText(g, item.DisplayText, Font, Rectangle.Inflate(item.Bounds, -3, -2), ForeColor,
                    TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            // Rectangle.Union covers both slots and everything between, so an upward drag shades
            // the same area as a downward one.
            if (_selectionStart != null && _selectionEnd != null)
                using (var selection = new SolidBrush(Color.FromArgb(80, SystemColors.Highlight)))
                    g.FillRectangle(selection, Rectangle.Union(_selectionStart.Bounds, _selectionEnd.Bounds));
            g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, HeaderHeight);
            foreach (CalendarDay day in _days)
                TextRenderer.DrawText(g, day.ToString(), Font, new Rectangle(day.Bounds.Left, 0, day.Bounds.Width, HeaderHeight), ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus lets Delete and F2 reach OnKeyDown afterwards.
            Focus();
            if (e.Button != MouseButtons.Left)
                return;
            ICalendarSelectableElement hit = HitTest(e.Location);
            // Only one item stays selected; a press on a free slot or on nothing clears every
            // selection.
            foreach (CalendarItem other in Items.Where(i => i.Selected && i != hit))
                other.Selected = false;
            var item = hit as CalendarItem;
            if (item != null)
            {
                item.Selected = true;
                // Without AllowItemEdit the item is only selected and State stays Idle.
                if (!AllowItemEdit)
                    return;
                _dragItem = item;
                _dragFrom = e.Location;
                _dragItemStart = item.StartDate;
                _dragItemEnd = item.EndDate;
                _dragItemUnit = item.OrganizationalUnit;
                // A press within ResizeGrip pixels of the bottom edge resizes; anywhere else on
                // the item moves it.
                State = AllowItemResize && e.Y >= item.Bounds.Bottom - ResizeGrip ? CalendarState.ResizingItem : CalendarState.DraggingItem;
            }
            else if (hit is CalendarTimeScaleUnit && AllowNew)
            {
                // Starts and ends on the pressed slot, so a click without moving still yields a
                // one-slot item.
                _selectionStart = _selectionEnd = (CalendarTimeScaleUnit)hit;
                State = CalendarState.DraggingTimeSelection;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Items are ignored here, so a drag over other items still finds the slot beneath
            // them.
            var slot = HitTest(e.Location, true) as CalendarTimeScaleUnit;
            switch (State)
            {
                case CalendarState.DraggingTimeSelection:
                    // The selection cannot leave the column it started in.
                    if (slot != null && slot.Day.Index == _selectionStart.Day.Index)
                    {
                        _selectionEnd = slot;
                        Invalidate();
                    }
                    break;
                case CalendarState.DraggingItem:
                    if (slot == null)
                        break;
                    // The shift is slot to slot, from the press point's slot to the pointer's, so
                    // items move in whole slots and across columns, e.g. from a 9:00 slot to a
                    // 10:30 slot one column right in a day view adds one day and 1.5 hours.
                    var from = HitTest(_dragFrom, true) as CalendarTimeScaleUnit;
                    if (from == null)
                        break;
                    TimeSpan shift = slot.Date - from.Date;
                    _dragItem.StartDate = _dragItemStart + shift;
                    _dragItem.EndDate = _dragItemEnd + shift;
                    var unitDay = slot.Day as CalendarOrganizationalUnitDay;
                    // Dropping into a unit column takes its unit; in day columns the original unit
                    // is kept.
                    _dragItem.OrganizationalUnit = unitDay != null ? unitDay.OrganizationalUnitKey : _dragItemUnit;
                    break;
                case CalendarState.ResizingItem:
                    // The new end is the end of the slot under the pointer, accepted only while it
                    // stays after the start, so an item cannot shrink to nothing or turn around.
                    if (slot != null && slot.Date.AddMinutes((int)TimeScale) > _dragItem.StartDate)
                        _dragItem.EndDate = slot.Date.AddMinutes((int)TimeScale);
                    break;
                default:
                    // With no button held, the pointer becomes a resize cursor over an item's grip
                    // band.
                    if (AllowItemResize && AllowItemEdit)
                    {
                        var over = HitTest(e.Location) as CalendarItem;
                        Cursor = over != null && e.Y >= over.Bounds.Bottom - ResizeGrip ? Cursors.SizeNS : Cursors.Default;
                    }
                    break;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // State is reset before any event is raised, so handlers see the control Idle.
            CalendarState state = State;
            State = CalendarState.Idle;
            switch (state)
            {
                case CalendarState.DraggingTimeSelection:
                    // The slots are put in time order; the item runs from the first slot's start
                    // to the last slot's end, e.g. slots 9:00 and 10:00 at 30 minutes give 9:00 to
                    // 10:30.
                    var first = _selectionStart.Date <= _selectionEnd.Date ? _selectionStart : _selectionEnd;
                    var last = first == _selectionStart ? _selectionEnd : _selectionStart;
                    // Cleared before the event, so the overlay is gone whatever the handler does.
                    _selectionStart = _selectionEnd = null;
                    Invalidate();
                    var unitDay = first.Day as CalendarOrganizationalUnitDay;
                    var item = new CalendarItem(this, first.Date, last.Date.AddMinutes((int)TimeScale), "")
                    {
                        OrganizationalUnit = unitDay != null ? (int?)unitDay.OrganizationalUnitKey : null
                    };
                    var creating = new CalendarItemCancelEventArgs(item);
                    ItemCreating?.Invoke(this, creating);
                    // Cancelling ItemCreating discards the item; otherwise it is added and
                    // selected.
                    if (!creating.Cancel)
                    {
                        Items.Add(item);
                        item.Selected = true;
                    }
                    break;
                case CalendarState.DraggingItem:
                case CalendarState.ResizingItem:
                    CalendarItem moved = _dragItem;
                    _dragItem = null;
                    // Raised only when the start, end or unit differs from before the press, so a
                    // plain click on an item raises nothing.
                    if (moved.StartDate != _dragItemStart || moved.EndDate != _dragItemEnd || moved.OrganizationalUnit != _dragItemUnit)
                        ItemDatesChanged?.Invoke(this, new CalendarItemEventArgs(moved, state));
                    break;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Only double-clicks that land on an item raise ItemDoubleClick, with the current
            // State passed along.
            var item = HitTest(e.Location) as CalendarItem;
            if (item != null)
                ItemDoubleClick?.Invoke(this, new CalendarItemEventArgs(item, State));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Keys act on the first selected item and do nothing when none is selected.
            CalendarItem selected = Items.FirstOrDefault(i => i.Selected);
            if (selected == null)
                return;
            if (e.KeyCode == Keys.Delete && AllowItemDelete)
            {
                var deleting = new CalendarItemCancelEventArgs(selected);
                ItemDeleting?.Invoke(this, deleting);
                // Cancelling ItemDeleting keeps the item.
                if (!deleting.Cancel)
                    Items.Remove(selected);
            }
            else if (e.KeyCode == Keys.F2 && AllowItemEdit)
                ItemTextEditing?.Invoke(this, new CalendarItemCancelEventArgs(selected));
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            // Item and slot positions depend on AutoScrollPosition, so a scroll needs a full
            // repaint.
            Invalidate();
        }
    }
}
