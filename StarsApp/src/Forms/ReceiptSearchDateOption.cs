/*
 * Which receipt date a search filters on, or All, labelled through Description attributes.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Forms
{
    public enum ReceiptSearchDateOption
    {
        [Description("Receipt Date")]
        ReceiptDate,

        [Description("Reference Date")]
        ReferenceDate,

        [Description("(All)")]
        All
    }
}
