/*
 * Internal named integer status codes, so that comparisons against a status number read by name
 * instead of by bare literal.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Desktop
{
    internal static class StatusCode
    {
        public const int NoMatch = 1;
        public const int OneOrMoreObjectsCannotBeFound = 5;
        public const int ObjectNotFound = 3120;
        public const int CannotModifyBeforeClosingDate = 3171;
        public const int OtherValidationError = 3210;
    }
}
