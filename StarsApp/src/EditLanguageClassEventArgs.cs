using System;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Asks the window that opened the teacher hours list to change a language class as from
    /// ApplyDate; the handler sets EditsApplied when the change was saved.
    /// </summary>
    public class EditLanguageClassEventArgs : EventArgs
    {
        public EditLanguageClassEventArgs(int langClassNo, DateTime applyDate, string className, int? levelNo, int? roomNo, short sessionNo, int locationNo)
        {
            LANG_CLASS_NO = langClassNo;
            ApplyDate = applyDate;
            ClassName = className;
            LEVEL_NO = levelNo;
            ROOM_NO = roomNo;
            SessionNo = sessionNo;
            LocationNo = locationNo;
        }

        public int LANG_CLASS_NO { get; private set; }
        public DateTime ApplyDate { get; private set; }
        public string ClassName { get; private set; }
        public int? LEVEL_NO { get; private set; }
        public int? ROOM_NO { get; private set; }
        public short SessionNo { get; private set; }
        public int LocationNo { get; private set; }
        public bool EditsApplied { get; set; }
    }
}
