using System.Data;
using static SelnoVel.Stars.StarsDB.Codes;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// A diary entry of a student, with the student diary categories.
    /// </summary>
    public class DiaryEntryStudent : DiaryEntryBase
    {
        public DiaryEntryStudent(DataRow diaryRow, bool editable) : base(diaryRow, editable, LookupType.Diary.Student)
        {
        }
    }
}
