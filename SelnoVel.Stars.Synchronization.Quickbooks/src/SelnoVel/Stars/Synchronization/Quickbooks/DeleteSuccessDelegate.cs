/*
 * Internal void callback type whose one argument is a QbDeleteResponse.
 */
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks
{
    internal delegate void DeleteSuccessDelegate(QbDeleteResponse deleteResponse);
}
