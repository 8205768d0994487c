using Word = Microsoft.Office.Interop.Word;

namespace SelnoVel.Stars
{
    internal partial class WordDocument
    {
    }
}
