/*
 * Which invoice date a search filters on, or All, labelled by Description.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Forms
{
    public enum InvoiceSearchDateOption
    {
        [Description("Invoice Date")]
        InvoiceDate,

        [Description("Due Date")]
        DueDate,

        [Description("(All)")]
        All
    }
}
