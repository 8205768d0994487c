using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Provides for adding to the Windows <see cref="IExtensibleUx.MainMenu"/> for UI extensibility purposes.
    /// </summary>
    public interface IMainMenu
    {
        /// <summary>
        /// Adds the given item to the shell's main menu.
        /// </summary>
        void AddMenu( ToolStripItem menu );
    }
}
