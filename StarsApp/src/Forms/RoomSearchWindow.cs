using System;
using System.Data;
using System.Linq;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LangClassesTableAdapters;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Lists the rooms, filtered in memory like the course and user searches. Rooms have no
    /// details window: with the modify permission they are edited in the grid, New adds a row, and
    /// Save writes the changes.
    /// </summary>
    internal class RoomSearchWindow : ClassResourceSearchWindow
    {
        private readonly ROOMTableAdapter rOOMTableAdapter = new ROOMTableAdapter();

        public RoomSearchWindow()
            : base("Room", "ROOM", Permissions.UtilitiesRoomsModify, Permissions.UtilitiesRoomsNew,
                   StarsDataGridViewIdentifiers.RoomSearch,
                   // STATUS 1 is active.
                   StatusColumn("sTATUSColumn", "STATUS", (short)1, (short)2),
                   TableColumn("rOOMCODEColumn", "ROOM_CODE", "Code"),
                   TableColumn("rOOMDESCColumn", "ROOM_DESC", "Description"),
                   TableColumn("rOOMCAPACITYColumn", "ROOM_CAPACITY", "Capacity"))
        {
        }

        protected override DataRow NewRow()
        {
            var table = langClasses.ROOM;
            var row = (LangClasses.ROOMRow)table.NewRow();
            row.ROOM_NO = Math.Min(0, table.Count == 0 ? 0 : table.Min(r => r.ROOM_NO)) - 1;
            row.ROOM_CODE = "";
            row.STATUS = 1;
            return row;
        }

        protected override void FillTable() => rOOMTableAdapter.Fill(langClasses.ROOM);

        protected override void UpdateTable() => rOOMTableAdapter.Update(langClasses.ROOM);
    }
}
