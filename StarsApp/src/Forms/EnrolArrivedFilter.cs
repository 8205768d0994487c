/*
 * Tri-state filter whose Description attributes hold the labels (All), Yes and No.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Forms
{
    public enum EnrolArrivedFilter
    {
        [Description("(All)")]
        All,

        [Description("Yes")]
        True,

        [Description("No")]
        False
    }
}
