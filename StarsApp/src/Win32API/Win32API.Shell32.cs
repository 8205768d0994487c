using System;
using IComDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// The values are passed straight to native shell calls that choose an image list, so they must
    /// stay 0, 1 and 2.
    /// </summary>
    public enum SystemImageListSize
    {
        LargeIcons = 0x0,
        SmallIcons = 0x1,
        ExtraLargeIcons = 0x2
    }

    [Flags]
    public enum ShellIconStateConstants
    {
        // normal icon
        ShellIconStateNormal = 0x0,
        /// <summary>
        /// Flags combine with a bitwise OR, for example Open plus AddOverlays gives 0x22.
        /// </summary>
        ShellIconStateLinkOverlay = 0x00008000,
        ShellIconStateSelected = 0x00010000,
        // Show the image in its open state
        ShellIconStateOpen = 0x000000002,
        // Add the overlay flags
        ShellIconAddOverlays = 0x00000020
    }
}
