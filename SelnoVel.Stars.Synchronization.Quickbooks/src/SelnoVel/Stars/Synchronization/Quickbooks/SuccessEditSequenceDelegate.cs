/*
 * Internal void callback taking only an edit sequence string.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks
{
    internal delegate void SuccessEditSequenceDelegate(string editSequence);
}
