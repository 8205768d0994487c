/*
 * Declares delegates for per-item colours and row grouping, and combinable product feature flags.
 */
using Microsoft.Office.Interop.Word;
using Shell32;
using System;
using System.Drawing;
using SelnoVel.Stars.Business;

namespace SelnoVel.Stars
{
    public delegate Color? ConditionalFormatCallback(object item);

    public delegate object GroupingDelegate(object Row);

    /// <summary>
    /// Powers of two, so features combine with OR: Language | MultiLocation is 5.
    /// </summary>
    [Flags]
    public enum ProductFeatures
    {
        Language = 1,
        Academic = 2,
        MultiLocation = 4,
        WebService = 8,
        MultiCompany = 16
    }
}
