/*
 * Adapts CometUI window controllers so that the WPF windows they manage run under a Windows Forms
 * host window. Each class keeps the host as an IWin32Window and, in SetWindowOwner, makes it the
 * native owner of a WPF window through WindowInteropHelper. The fee-rule controller also shows its
 * message boxes with the Windows Forms MessageBox parented to the host, converting WPF button and
 * icon values in and the dialog result back out; any value without a mapping throws
 * ArgumentOutOfRangeException.
 */
namespace SelnoVel.Stars
{
    using System;
    using System.Windows.Forms;

    public class WindowsFormsInteropFeeRuleWindowController : SelnoVel.Stars.CometUI.FeeRules.FeeRuleWindowController
    {
        /// <summary>
        /// Its Handle is read only when a window is owned or a message box shown, so the handle in
        /// use at that moment is taken, not one from construction.
        /// </summary>
        private readonly IWin32Window _ownerWindow;

        public WindowsFormsInteropFeeRuleWindowController(IWin32Window ownerWindow)
        {
            _ownerWindow = ownerWindow;
        }

        public override System.Windows.MessageBoxResult ShowMessageBox(string messageBoxText, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage icon)
        {
            // Arguments are translated to Windows Forms enums, the box is modal to the host
            // window, and the Windows Forms result is translated back to WPF.
            return TranslateDialogResult(MessageBox.Show(_ownerWindow, messageBoxText, caption, TranslateMessageBoxButton(button), TranslateMessageBoxImage(icon)));
        }

        /// <summary>
        /// Only these five results map across; Abort, Retry, Ignore and other values throw, and the
        /// four button sets passed in never produce them.
        /// </summary>
        private System.Windows.MessageBoxResult TranslateDialogResult(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.None:
                    return System.Windows.MessageBoxResult.None;
                case DialogResult.OK:
                    return System.Windows.MessageBoxResult.OK;
                case DialogResult.Cancel:
                    return System.Windows.MessageBoxResult.Cancel;
                case DialogResult.Yes:
                    return System.Windows.MessageBoxResult.Yes;
                case DialogResult.No:
                    return System.Windows.MessageBoxResult.No;
                default:
                    throw new System.ArgumentOutOfRangeException("result");
            }
        }

        /// <summary>
        /// Each WPF button set maps to the Windows Forms set of the same name; any other value
        /// throws.
        /// </summary>
        private MessageBoxButtons TranslateMessageBoxButton(System.Windows.MessageBoxButton button)
        {
            switch (button)
            {
                case System.Windows.MessageBoxButton.OK:
                    return MessageBoxButtons.OK;
                case System.Windows.MessageBoxButton.OKCancel:
                    return MessageBoxButtons.OKCancel;
                case System.Windows.MessageBoxButton.YesNoCancel:
                    return MessageBoxButtons.YesNoCancel;
                case System.Windows.MessageBoxButton.YesNo:
                    return MessageBoxButtons.YesNo;
                default:
                    throw new System.ArgumentOutOfRangeException("button");
            }
        }

        /// <summary>
        /// WPF's Error and Stop share Hand's value, Warning shares Exclamation's and Information
        /// shares Asterisk's, so those names take the matching case here.
        /// </summary>
        private MessageBoxIcon TranslateMessageBoxImage(System.Windows.MessageBoxImage icon)
        {
            switch (icon)
            {
                case System.Windows.MessageBoxImage.None:
                    return MessageBoxIcon.None;
                case System.Windows.MessageBoxImage.Hand:
                    return MessageBoxIcon.Hand;
                case System.Windows.MessageBoxImage.Question:
                    return MessageBoxIcon.Question;
                case System.Windows.MessageBoxImage.Exclamation:
                    return MessageBoxIcon.Exclamation;
                case System.Windows.MessageBoxImage.Asterisk:
                    return MessageBoxIcon.Asterisk;
                default:
                    throw new System.ArgumentOutOfRangeException("icon");
            }
        }

        /// <summary>
        /// A WPF Window's Owner property only accepts another WPF Window, so the helper sets the
        /// native owner to the host's handle instead.
        /// </summary>
        public override void SetWindowOwner(global::System.Windows.Window window)
        {
            var helper = new System.Windows.Interop.WindowInteropHelper(window);
            helper.Owner = _ownerWindow.Handle;
        }
    }

    public class WindowsFormsInteropLoginWindowController : SelnoVel.Stars.CometUI.Login.LoginWindowController
    {
        private readonly IWin32Window _ownerWindow;

        public WindowsFormsInteropLoginWindowController(IWin32Window ownerWindow)
        {
            _ownerWindow = ownerWindow;
        }

        /// <summary>
        /// Same owner wiring as the fee-rule controller; this controller overrides nothing else.
        /// </summary>
        public override void SetWindowOwner(global::System.Windows.Window window)
        {
            var helper = new System.Windows.Interop.WindowInteropHelper(window);
            helper.Owner = _ownerWindow.Handle;
        }
    }

    public class WindowsFormsInteropNotificationFeedWindowController : SelnoVel.Stars.CometUI.NotificationFeed.NotificationFeedWindowController
    {
        private readonly IWin32Window _ownerWindow;

        public WindowsFormsInteropNotificationFeedWindowController(IWin32Window ownerWindow)
        {
            _ownerWindow = ownerWindow;
        }

        /// <summary>
        /// Same owner wiring as the fee-rule controller; this controller overrides nothing else.
        /// </summary>
        public override void SetWindowOwner(global::System.Windows.Window window)
        {
            var helper = new System.Windows.Interop.WindowInteropHelper(window);
            helper.Owner = _ownerWindow.Handle;
        }
    }

    public class WindowsFormsInteropUsersWindowController : SelnoVel.Stars.CometUI.Users.UsersWindowController
    {
        private readonly IWin32Window _ownerWindow;

        public WindowsFormsInteropUsersWindowController(IWin32Window ownerWindow)
        {
            _ownerWindow = ownerWindow;
        }

        /// <summary>
        /// Same owner wiring as the fee-rule controller; this controller overrides nothing else.
        /// </summary>
        public override void SetWindowOwner(global::System.Windows.Window window)
        {
            var helper = new System.Windows.Interop.WindowInteropHelper(window);
            helper.Owner = _ownerWindow.Handle;
        }
    }
}
