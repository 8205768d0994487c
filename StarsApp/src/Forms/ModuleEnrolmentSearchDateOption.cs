/*
 * Mirrors the language enrolment option, and casting between them by number keeps the meaning
 * because the order matches.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Forms
{
    public enum ModuleEnrolmentSearchDateOption
    {
        [Description("Starting")]
        Starting,

        [Description("Current")]
        Current,

        [Description("Finishing")]
        Finishing,

        [Description("(All)")]
        All
    }
}
