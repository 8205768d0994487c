/*
 * Declares a single callback through which an error message is passed on as plain text.
 */
namespace SelnoVel.Stars.Avetmiss
{
    public interface IErrorReporter
    {
        void ReportError(string error);
    }
}
