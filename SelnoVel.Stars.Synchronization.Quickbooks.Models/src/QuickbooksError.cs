/*
 * An error kind, message and detail; the two-argument constructor runs the empty one first, then
 * sets type and message, leaving Detail unset.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QuickbooksError
    {
        public QuickbooksErrorType ErrorType { get; set; }
        public string Message { get; set; }
        public string Detail { get; set; }

        public QuickbooksError(QuickbooksErrorType errorType, string message)
            : this()
        {
            ErrorType = errorType;
            Message = message;
        }

        public QuickbooksError()
        {
            // for serialization
        }
    }
}
