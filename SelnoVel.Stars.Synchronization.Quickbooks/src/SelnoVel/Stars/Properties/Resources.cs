using System.Drawing;

namespace SelnoVel.Stars.Properties
{
    /// <summary>
    /// The main program's images that the QuickBooks dialogs show. The images are not in the
    /// repository: each is a blank placeholder made in code.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Purse_48 { get { return new Bitmap(48, 48); } }
    }
}
