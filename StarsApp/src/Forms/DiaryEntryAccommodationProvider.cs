using System.Data;
using static SelnoVel.Stars.StarsDB.Codes;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// A diary entry of an accommodation provider, with the provider diary categories.
    /// </summary>
    public class DiaryEntryAccommodationProvider : DiaryEntryBase
    {
        public DiaryEntryAccommodationProvider(DataRow diaryRow, bool editable) : base(diaryRow, editable, LookupType.Diary.Provider)
        {
        }
    }
}
