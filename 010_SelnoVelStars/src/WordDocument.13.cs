using Stars.Business;
using Word = Microsoft.Office.Interop.Word;
using Stars.Common;
using Stars.Business.Users;

namespace SelnoVel.Stars
{
    internal partial class WordDocument
    {
    }
}
