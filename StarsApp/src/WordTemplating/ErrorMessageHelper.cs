using System.Windows.Forms;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// Helper class for merge error handling and display
    /// </summary>
    internal static class ErrorMessageHelper
    {
        /// <summary>
        /// Converts Word COM exceptions to user-friendly messages
        /// </summary>
        public static string GetUXErrorMessage(System.Runtime.InteropServices.COMException exception)
        {
            // ErrorCode is a signed HRESULT; casting to uint lets it match the hex case labels
            // written as 0x8... values.
            var errorCode = (uint)exception.ErrorCode;

            // Map known Word error codes to better messages
            switch (errorCode)
            {
                case 0x80010001: // RPC_E_CALL_REJECTED - Word is busy
                case 0x800706BE: // RPC_S_CALL_FAILED
                    return "Word got a bit tangled up there! 🎭\n\nThis sometimes happens when Word is busy or had a hiccup.\n\nTry this:\n1. Close any open Word documents\n2. Give it another go!\n\nIf it keeps happening, a quick restart of Word (or your PC) usually does the trick. 💪";

                // Raised while duplicating a table when a repeater bookmark covers only part of
                // the table.
                case 0x800A1483:
                    return "One or more tables in the template has errors. Usually this means that a data-repeater bookmark (such as 'CourseData') contains only some cells or columns of a table. As a result, Word cannot understand exactly what to duplicate and where to put it.\n\nPlease check the template for errors, making sure bookmarks which span tables do so in their entirety, including the ends of each row.";

                // Any other COM code gets a general message asking the user to check the template.
                default:
                    return "An error occurred writing to the document. Please check the template for errors and try again.";
            }
        }
    }
}
