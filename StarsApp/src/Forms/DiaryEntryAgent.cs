using System.Data;
using static SelnoVel.Stars.StarsDB.Codes;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// A diary entry of an agent, with the agent diary categories.
    /// </summary>
    public class DiaryEntryAgent : DiaryEntryBase
    {
        public DiaryEntryAgent(DataRow diaryRow, bool editable) : base(diaryRow, editable, LookupType.Diary.Agent)
        {
        }
    }
}
