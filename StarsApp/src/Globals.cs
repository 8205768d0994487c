using System.Windows.Forms;
using System;
using System.Linq;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Services.Client;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Process-wide access to the main window and its services. MainForm must be assigned before
    /// most members are used.
    /// </summary>
    internal static class Globals
    {
        public static Boolean OfflineMode { get; set; }

        public static ToolStripStatusLabel StatusText { private get; set; }

        public static StarsForm MainForm { private get; set; }

        public static StarsConfiguration Configuration { get; set; }

        public static UserInfo CurrentUser {
            get {
                // CurrentUser, GetApiClient and SessionToken return null until MainForm is set
                // instead of throwing.
                return MainForm?.GetUserInfo();
            }
        }

        public static ApiClient GetApiClient()
        {
            return MainForm?.GetApiClient();
        }

        public static Guid? SessionToken {
            get {
                return MainForm?.GetSessionToken();
            }
        }

        public static Boolean GetNewLicenseKey(LoginManager l, String company, String key)
        {
            if (MainForm == null)
                throw new NotSupportedException("Main form must be specified before accessing.");

            // Marshalled through Invoke so the license prompt runs on the UI thread. The
            // delegate's result is cast to Boolean.
            return (Boolean)MainForm.Invoke(MainForm.GetNewLicenseKeyDelegate, l, company, key);
        }

        public static void SetStatus(String status)
        {
            if (MainForm == null)
                throw new NotSupportedException("Main form must be specified before accessing the status bar.");

            // StatusText must also be assigned; only MainForm is checked here.
            StatusText.Text = status;
            StatusText.Invalidate();

            // Update forces a repaint now, so the text shows even while the UI thread is busy with
            // long work.
            MainForm.Update();
        }

        /// <summary>
        /// Shows the dialog modally over the main form, from any thread.
        /// </summary>
        public static DialogResult ShowDialogOnMainForm(Form dialog)
        {
            return MainForm.InvokeOnUiThread(() => dialog.ShowDialog(MainForm));
        }

        public static void InvokeOnUIThread(Action action)
        {
            MainForm.InvokeOnUiThread(action);
        }

        public static void ReloadPermissions()
        {
            // No null check here; calling this before MainForm is set throws
            // NullReferenceException.
            MainForm.ReloadPermissions();
        }

        public static bool HasPermission(Permissions permission)
        {
            return MainForm.HasPermission(permission);
        }

        /// <summary>
        /// Locates a window within the MDI children of the main form.
        /// </summary>
        /// <typeparam name="T">The type of window to find</typeparam>
        /// <param name="tag">The tag to match for.</param>
        /// <returns>The window that matched the specified type and tag, or null if not found.</returns>
        public static T FindWindow<T>(object tag) where T : Form
        {
            // OfType matches subclasses too, unlike FindWindowOfType, which needs the exact type.
            // A null tag matches only forms whose Tag is null.
            foreach (var form in MainForm.MdiChildren.OfType<T>()) {
                var f = (Form)form;
                if (f.Tag == null) {
                    if (tag == null)
                        return form;
                } else if (f.Tag.Equals(tag))
                    return form;
            }

            return null;
        }

        /// <summary>
        /// Locates a window within the MDI of the main form with the specified type and tag.
        /// </summary>
        /// <param name="windowType">The type of the window (descendant of Form).</param>
        /// <param name="tag">The tag to match for.</param>
        /// <returns>The window that matched the specified type and tag, or null if not found.</returns>
        /// <exception cref="ArgumentException">The provided window type must descend from Form.</exception>
        public static Form FindWindowOfType(Type windowType, object tag)
        {
            // Accepts Form or any descendant; anything else is rejected before searching.
            if (!typeof(Form).IsAssignableFrom(windowType))
                throw new ArgumentException("Type must be a descendant of Form", "windowType");

            return
                MainForm.MdiChildren.Where(f => f.GetType() == windowType)
                            .FirstOrDefault(f => f.Tag == null ? tag == null : f.Tag.Equals(tag));
        }

        private static OpenFileDialog _openPictureDialog;
        public static OpenFileDialog OpenPictureDialog {
            get {
                // Created lazily once and then shared, so the last folder chosen carries over
                // between calls.
                if (_openPictureDialog == null)
                {
                    _openPictureDialog = new OpenFileDialog();
                    _openPictureDialog.ShowReadOnly = false;
                    _openPictureDialog.ShowHelp = false;
                    _openPictureDialog.AutoUpgradeEnabled = true;
                    _openPictureDialog.Filter = "Image Files|*.bmp;*.jpg;*.pcx;*.tif;*.tiff;*.jpeg;*.img;*.gif;*.png";
                    _openPictureDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    _openPictureDialog.Title = "Load Picture";
                    _openPictureDialog.ValidateNames = true;
                    _openPictureDialog.SupportMultiDottedExtensions = true;
                }

                return _openPictureDialog;
            }
        }

        public static ITemplateProvider TemplateProvider {
            get {
                // The provider is re-read from settings on every access, so changing UsingAzure
                // takes effect without a restart.
                return Properties.Settings.Default.UsingAzure ? AzureStorageTemplateProvider.Instance : (ITemplateProvider)LocalTemplateProvider.Instance;
            }
        }
    }
}
