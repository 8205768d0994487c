using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Extends IWin32Window so it can act as dialog owner. EntityId is nullable, so callers must
    /// handle null.
    /// </summary>
    interface IEntityDetailsWindow : IWin32Window
    {
        // Express requirements of entity details window classes
        TabControl TabControl { get; }
        VerticalFlowLayoutPanel ActionItemsLayout { get; }
        int? EntityId { get; }
    }
}
