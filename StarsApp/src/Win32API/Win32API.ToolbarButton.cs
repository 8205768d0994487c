/*
 * Mirrors the Windows common-controls toolbar constants for code that talks to a native toolbar
 * window. Values fall in groups: single-bit button states, button and window styles, extended
 * styles set by message, button-info mask bits, TB_ message ids, negative TBN_ notification codes
 * and drop-down return codes. Bit values are combined with OR and tested with AND; message ids and
 * notification codes are compared whole.
 */
namespace SelnoVel.Stars.Win32API
{
    public static class ToolbarButton
    {
        public const int CMB_MASKED = 0x02;

        // Button states
        public const int TBSTATE_CHECKED = 0x01;
        /// <summary>
        /// Each state is one bit, so a button can hold several at once: checked and enabled is 0x01
        /// | 0x04 = 0x05, the form TB_SETSTATE takes and TB_GETSTATE returns.
        /// </summary>
        public const int TBSTATE_PRESSED = 0x02;
        public const int TBSTATE_ENABLED = 0x04;
        public const int TBSTATE_HIDDEN = 0x08;
        public const int TBSTATE_INDETERMINATE = 0x10;
        public const int TBSTATE_WRAP = 0x20;
        public const int TBSTATE_ELLIPSES = 0x40;
        public const int TBSTATE_MARKED = 0x80;

        // Toolbar styles
        public const int TBSTYLE_BUTTON = 0x0000;
        /// <summary>
        /// Values below 0x0100 describe one button and fit in the byte-sized style field of a
        /// button record; TBSTYLE_BUTTON is 0, so a plain button is the absence of the other bits.
        /// </summary>
        public const int TBSTYLE_SEP = 0x0001;
        public const int TBSTYLE_CHECK = 0x0002;
        public const int TBSTYLE_GROUP = 0x0004;
        /// <summary>
        /// Check plus group gives 0x06: a checkable button that works with its neighbouring group
        /// buttons so only one of them stays checked.
        /// </summary>
        public const int TBSTYLE_CHECKGROUP = TBSTYLE_GROUP | TBSTYLE_CHECK;
        public const int TBSTYLE_DROPDOWN = 0x0008;
        public const int TBSTYLE_AUTOSIZE = 0x0010;
        public const int TBSTYLE_NOPREFIX = 0x0020;

        // Button styles
        public const int BTNS_BUTTON = TBSTYLE_BUTTON;
        /// <summary>
        /// The BTNS_ names equal the TBSTYLE_ ones, so either spelling yields the same bits; only
        /// SHOWTEXT and WHOLEDROPDOWN have no TBSTYLE_ counterpart here.
        /// </summary>
        public const int BTNS_SEP = TBSTYLE_SEP;
        public const int BTNS_CHECK = TBSTYLE_CHECK;
        public const int BTNS_GROUP = TBSTYLE_GROUP;
        public const int BTNS_CHECKGROUP = TBSTYLE_CHECKGROUP;
        public const int BTNS_DROPDOWN = TBSTYLE_DROPDOWN;
        public const int BTNS_AUTOSIZE = TBSTYLE_AUTOSIZE;
        public const int BTNS_NOPREFIX = TBSTYLE_NOPREFIX;
        public const int BTNS_SHOWTEXT = 0x0040;
        public const int BTNS_WHOLEDROPDOWN = 0x0080;

        /// <summary>
        /// From 0x0100 up these are styles for the toolbar window itself, combined with WS_ window
        /// styles at creation, not per-button bits.
        /// </summary>
        public const int TBSTYLE_TOOLTIPS = 0x0100;
        public const int TBSTYLE_WRAPABLE = 0x0200;
        public const int TBSTYLE_ALTDRAG = 0x0400;
        public const int TBSTYLE_FLAT = 0x0800;
        public const int TBSTYLE_LIST = 0x1000;
        public const int TBSTYLE_CUSTOMERASE = 0x2000;
        public const int TBSTYLE_REGISTERDROP = 0x4000;
        public const int TBSTYLE_TRANSPARENT = 0x8000;

        // Extended styles
        public const int TBSTYLE_EX_DRAWDDARROWS = 0x00000001;
        /// <summary>
        /// Extended styles are not part of the window style; they are applied with
        /// TB_SETEXTENDEDSTYLE and read back with TB_GETEXTENDEDSTYLE.
        /// </summary>
        public const int TBSTYLE_EX_UNDOC1 = 0x00000004;
        public const int TBSTYLE_EX_MIXEDBUTTONS = 0x00000008;
        public const int TBSTYLE_EX_HIDECLIPPEDBUTTONS = 0x00000010;
        public const int TBSTYLE_EX_DOUBLEBUFFER = 0x00000080;

        // Button info mask
        public const uint TBIF_IMAGE = 0x00000001;
        /// <summary>
        /// The mask tells the control which fields of a button-info record are valid; for example
        /// image plus text plus state is 0x1 | 0x2 | 0x4 = 0x7.
        /// </summary>
        public const uint TBIF_TEXT = 0x00000002;
        public const uint TBIF_STATE = 0x00000004;
        public const uint TBIF_STYLE = 0x00000008;
        public const uint TBIF_LPARAM = 0x00000010;
        public const uint TBIF_COMMAND = 0x00000020;
        public const uint TBIF_SIZE = 0x00000040;
        /// <summary>
        /// TBIF_BYINDEX sets the top bit, 0x80000000, which is why the mask constants are uint: as
        /// int it would be negative. With it set, the id passed in the message is read as a button
        /// index instead of a command id.
        /// </summary>
        public const uint TBIF_BYINDEX = 0x80000000;

        /// <summary>
        /// Bit returned by TB_GETBITMAPFLAGS when large bitmaps are in use.
        /// </summary>
        public const int TBBF_LARGE = 0x0001;

        // Toolbar messages
        public const int TB_ENABLEBUTTON = 0x0401;
        /// <summary>
        /// Toolbar message ids start just above WM_USER (0x0400), so TB_ENABLEBUTTON is 0x0400 + 1.
        /// </summary>
        public const int TB_CHECKBUTTON = 0x0402;
        public const int TB_PRESSBUTTON = 0x0403;
        public const int TB_HIDEBUTTON = 0x0404;
        public const int TB_INDETERMINATE = 0x0405;
        public const int TB_MARKBUTTON = 0x0406;
        public const int TB_ISBUTTONENABLED = 0x0409;
        public const int TB_ISBUTTONCHECKED = 0x040A;
        public const int TB_ISBUTTONPRESSED = 0x040B;
        public const int TB_ISBUTTONHIDDEN = 0x040C;
        public const int TB_ISBUTTONINDETERMINATE = 0x040D;
        public const int TB_ISBUTTONHIGHLIGHTED = 0x040E;
        public const int TB_SETSTATE = 0x0411;
        public const int TB_GETSTATE = 0x0412;
        public const int TB_ADDBITMAP = 0x0413;
        public const int TB_ADDBUTTONSA = 0x0414;
        /// <summary>
        /// A and W pairs do the same work with ANSI or UTF-16 strings; the W id is not at a fixed
        /// offset from the A id (TB_ADDBUTTONSW is 0x0444 beside 0x0414, yet TB_GETBUTTONINFOW
        /// 0x043F sits below its A form 0x0441), so each must be looked up by name.
        /// </summary>
        public const int TB_ADDBUTTONSW = 0x0444;
        public const int TB_HITTEST = 0x0445;
        public const int TB_INSERTBUTTONA = 0x0415;
        public const int TB_INSERTBUTTONW = 0x0443;
        public const int TB_DELETEBUTTON = 0x0416;
        public const int TB_GETBUTTON = 0x0417;
        public const int TB_BUTTONCOUNT = 0x0418;
        public const int TB_COMMANDTOINDEX = 0x0419;
        public const int TB_SAVERESTOREA = 0x041A;
        public const int TB_SAVERESTOREW = 0x044C;
        public const int TB_CUSTOMIZE = 0x041B;
        public const int TB_ADDSTRINGA = 0x041C;
        public const int TB_ADDSTRINGW = 0x044D;
        public const int TB_GETITEMRECT = 0x041D;
        public const int TB_BUTTONSTRUCTSIZE = 0x041E;
        public const int TB_SETBUTTONSIZE = 0x041F;
        public const int TB_SETBITMAPSIZE = 0x0420;
        public const int TB_AUTOSIZE = 0x0421;
        public const int TB_GETTOOLTIPS = 0x0423;
        public const int TB_SETTOOLTIPS = 0x0424;
        public const int TB_SETPARENT = 0x0425;
        public const int TB_SETROWS = 0x0427;
        public const int TB_GETROWS = 0x0428;
        public const int TB_GETBITMAPFLAGS = 0x0429;
        public const int TB_SETCMDID = 0x042A;
        public const int TB_CHANGEBITMAP = 0x042B;
        public const int TB_GETBITMAP = 0x042C;
        public const int TB_GETBUTTONTEXTA = 0x042D;
        public const int TB_GETBUTTONTEXTW = 0x044B;
        public const int TB_REPLACEBITMAP = 0x042E;
        public const int TB_SETINDENT = 0x042F;
        public const int TB_SETIMAGELIST = 0x0430;
        public const int TB_GETIMAGELIST = 0x0431;
        public const int TB_LOADIMAGES = 0x0432;
        public const int TB_GETRECT = 0x0433;
        public const int TB_SETHOTIMAGELIST = 0x0434;
        public const int TB_GETHOTIMAGELIST = 0x0435;
        public const int TB_SETDISABLEDIMAGELIST = 0x0436;
        public const int TB_GETDISABLEDIMAGELIST = 0x0437;
        public const int TB_SETSTYLE = 0x0438;
        public const int TB_GETSTYLE = 0x0439;
        public const int TB_GETBUTTONSIZE = 0x043A;
        public const int TB_SETBUTTONWIDTH = 0x043B;
        public const int TB_SETMAXTEXTROWS = 0x043C;
        public const int TB_GETTEXTROWS = 0x043D;
        public const int TB_GETOBJECT = 0x043E;
        public const int TB_GETBUTTONINFOW = 0x043F;
        public const int TB_GETBUTTONINFOA = 0x0441;
        public const int TB_SETBUTTONINFOW = 0x0440;
        public const int TB_SETBUTTONINFOA = 0x0442;
        public const int TB_SETDRAWTEXTFLAGS = 0x0446;
        public const int TB_GETHOTITEM = 0x0447;
        public const int TB_SETHOTITEM = 0x0448;
        public const int TB_SETANCHORHIGHLIGHT = 0x0449;
        public const int TB_GETANCHORHIGHLIGHT = 0x044A;
        public const int TB_MAPACCELERATORA = 0x044E;
        public const int TB_MAPACCELERATORW = 0x045A;
        public const int TB_GETINSERTMARK = 0x044F;
        public const int TB_SETINSERTMARK = 0x0450;
        public const int TB_INSERTMARKHITTEST = 0x0451;
        public const int TB_MOVEBUTTON = 0x0452;
        public const int TB_GETMAXSIZE = 0x0453;
        public const int TB_SETEXTENDEDSTYLE = 0x0454;
        public const int TB_GETEXTENDEDSTYLE = 0x0455;
        public const int TB_GETPADDING = 0x0456;
        public const int TB_SETPADDING = 0x0457;
        public const int TB_SETINSERTMARKCOLOR = 0x0458;
        public const int TB_GETINSERTMARKCOLOR = 0x0459;
        /// <summary>
        /// These four and TB_SETWINDOWTHEME lie in the shared common-control range from 0x2000, not
        /// the toolbar range from 0x0400.
        /// </summary>
        public const int TB_SETCOLORSCHEME = 0x2002;
        public const int TB_GETCOLORSCHEME = 0x2003;
        public const int TB_SETUNICODEFORMAT = 0x2005;
        public const int TB_GETUNICODEFORMAT = 0x2006;
        public const int TB_GETSTRINGW = 0x045B;
        public const int TB_GETSTRINGA = 0x045C;
        public const int TB_UNKWN45D = 0x045D;
        public const int TB_UNKWN45E = 0x045E;
        public const int TB_UNKWN460 = 0x0460;
        public const int TB_UNKWN462 = 0x0462;
        public const int TB_UNKWN463 = 0x0463;
        public const int TB_UNKWN464 = 0x0464;
        public const int TB_GETMETRICS = 0x0465;
        public const int TB_SETMETRICS = 0x0466;
        public const int TB_SETWINDOWTHEME = 0x200B;

        // Toolbar notifications
        public const int TBN_FIRST = -700;
        /// <summary>
        /// Notification codes count down from -700, so TBN_LAST (-720) is the smaller number; a
        /// code arrives in the header of a WM_NOTIFY message and is compared whole.
        /// </summary>
        public const int TBN_LAST = -720;
        public const int TBN_GETBUTTONINFOA = TBN_FIRST - 0;
        /// <summary>
        /// TBN_GETBUTTONINFOW is -700 - 20 = -720, equal to TBN_LAST.
        /// </summary>
        public const int TBN_GETBUTTONINFOW = TBN_FIRST - 20;
        public const int TBN_BEGINDRAG = TBN_FIRST - 1;
        public const int TBN_ENDDRAG = TBN_FIRST - 2;
        public const int TBN_BEGINADJUST = TBN_FIRST - 3;
        public const int TBN_ENDADJUST = TBN_FIRST - 4;
        public const int TBN_RESET = TBN_FIRST - 5;
        public const int TBN_QUERYINSERT = TBN_FIRST - 6;
        public const int TBN_QUERYDELETE = TBN_FIRST - 7;
        public const int TBN_TOOLBARCHANGE = TBN_FIRST - 8;
        public const int TBN_CUSTHELP = TBN_FIRST - 9;
        public const int TBN_DROPDOWN = TBN_FIRST - 10;
        public const int TBN_GETOBJECT = TBN_FIRST - 12;
        public const int TBN_HOTITEMCHANGE = TBN_FIRST - 13;
        public const int TBN_DRAGOUT = TBN_FIRST - 14;
        public const int TBN_DELETINGBUTTON = TBN_FIRST - 15;
        public const int TBN_GETDISPINFOA = TBN_FIRST - 16;
        public const int TBN_GETDISPINFOW = TBN_FIRST - 17;
        public const int TBN_GETINFOTIPA = TBN_FIRST - 18;
        public const int TBN_GETINFOTIPW = TBN_FIRST - 19;
        /// <summary>
        /// From here the codes run past TBN_LAST: TBN_RESTORE is -721 and TBN_WRAPHOTITEM -724, so
        /// a range test between TBN_LAST and TBN_FIRST does not include them.
        /// </summary>
        public const int TBN_RESTORE = TBN_FIRST - 21;
        public const int TBN_SAVE = TBN_FIRST - 22;
        public const int TBN_INITCUSTOMIZE = TBN_FIRST - 23;
        public const int TBN_WRAPHOTITEM = TBN_FIRST - 24;

        /// <summary>
        /// Returned from the TBN_INITCUSTOMIZE handler to hide the Help button in the customize
        /// dialog.
        /// </summary>
        public const int TBNRF_HIDEHELP = 0x00000001;

        // Drop-down return values
        public const int TBDDRET_DEFAULT = 0;
        /// <summary>
        /// Return codes for a TBN_DROPDOWN handler, with 0 meaning default handling.
        /// </summary>
        public const int TBDDRET_NODEFAULT = 1;
        public const int TBDDRET_TREATPRESSED = 2;
    }
}
