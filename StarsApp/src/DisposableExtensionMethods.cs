/*
 * Disposes an object only when the reference is not null, so the method can be called on a null
 * variable.
 */
using System;

namespace SelnoVel.Stars
{
    public static class DisposableExtensionMethods
    {
        public static void DisposeIfNotNull(this IDisposable d)
        {
            if (d == null)
                return;

            d.Dispose();
        }
    }
}
