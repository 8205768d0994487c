/*
 * Groups tooltip constants as plain integers: delay-kind selectors and TTF_ bit flags for a tool's
 * settings.
 */
#region using directives


#endregion

namespace SelnoVel.Stars.Win32API
{
    #region ToolTipDelayFlags

    /// <summary>
    /// Sequential codes 0 to 3, not bit flags.
    /// </summary>
    public class ToolTipDelayFlags
    {
        public const int TTDT_AUTOMATIC = 0;
        public const int TTDT_RESHOW = 1;
        public const int TTDT_AUTOPOP = 2;
        public const int TTDT_INITIAL = 3;
    } 

    #endregion

    #region ToolInfoFlags

    /// <summary>
    /// Each value is a distinct single bit, so several can be combined with bitwise OR.
    /// </summary>
    public class ToolInfoFlags
    {
        public const int TTF_IDISHWND = 0x0001;
        public const int TTF_SUBCLASS = 0x0010;
        public const int TTF_TRACK = 0x0020;
        public const int TTF_ABSOLUTE = 0x0080;
        public const int TTF_TRANSPARENT = 0x0100;
        public const int TTF_CENTERTIP = 0x0002;
        public const int TTF_PARSELINKS = 0x1000; 
    }

    #endregion
}
