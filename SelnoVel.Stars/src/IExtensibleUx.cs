using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Provides for extension of common user interface elements such as menus.
    /// <para>
    /// Where extensibility is not required, <see cref="IStandardUx"/> should be used in preference.
    /// </para>
    /// </summary>
    public interface IExtensibleUx : IStandardUx
    {
        /// <summary>
        /// Implementations return the dialog's result, so callers can branch on OK or Cancel.
        /// </summary>
        DialogResult ShowDialog( Form dialog );

        void Show( Form form );

        void ShowMdiForm( Form form );

        IMainMenu MainMenu { get; }

        IMainForm MainForm { get; }

        /// <summary>
        /// Runs the delegate on the UI thread and returns its result, for callers on background
        /// threads.
        /// </summary>
        TResult InvokeOnUiThread<TResult>( Func<TResult> action );

        void InvokeOnUiThread( Action action );

    }
}
