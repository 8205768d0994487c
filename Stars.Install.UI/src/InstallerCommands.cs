/*
 * Exposes a static Cancel command that raises CancelRequested with a null sender and is gated by
 * CanCancel. Changing CanCancel calls InvalidateRequerySuggested so bound controls check the
 * command again, and setting the same value does nothing.
 */
using System;
using System.Windows.Input;

namespace Stars.Install.UI;

public static class InstallerCommands
{
    public static event EventHandler CancelRequested;

    public static ICommand Cancel => _cancel;
    private static readonly ICommand _cancel = new RelayCommand(
        o => {
            var handler = CancelRequested;
            if (handler != null) {
                handler(null, EventArgs.Empty);
            }
        },
        o => CanCancel);

    private static bool _canCancel;
    public static bool CanCancel
    {
        get { return _canCancel; }
        set
        {
            if (_canCancel == value)
                return;
            _canCancel = value;
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
