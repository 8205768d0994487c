/*
 * Runs the manual update check from a window. The version query and the download both run on
 * worker threads through Task.Run. Each await resumes on the calling UI thread's synchronization
 * context, so the message boxes can use owner. The user is asked before anything is downloaded.
 * Only a downloaded file is run, and the application then exits.
 */
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelnoVel.Stars.StarsAdminService;

namespace SelnoVel.Stars.Services
{
    /// <summary>
    /// The manual "Check for Updates": asks the update service for a newer version, and on the
    /// user's yes downloads its setup program beside the user's application data and runs it.
    /// </summary>
    public static class UpdateCheckService
    {
        public static async Task ShowUpdateCheckDialogAsync(IWin32Window owner)
        {
            StarsVersionInfo versionInfo = await Task.Run(() => UpdateHelper.GetUpdateVersionInfo());
            // A null answer is read as "nothing newer", not as an error.
            if (versionInfo == null)
            {
                MessageBox.Show(owner, "No update is available: this is the latest version of Stars.", "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(owner, $"Stars {versionInfo.Version} is available. Download and install it now?", "Check for Updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string path = Path.GetFullPath(Path.Combine(Application.UserAppDataPath, "..", "StarsUpdate.exe"));
            bool downloaded = await Task.Run(() =>
            {
                // Only a negative result counts as failure and leads to the error box. An
                // exception thrown while copying comes out of the await instead.
                if (UpdateHelper.TryGetUpdateDownloadStream(versionInfo, out Stream updateFile) < 0)
                    return false;
                // Both the service stream and the file are disposed before the task returns, so
                // the file is closed before ExecuteUpdate runs it.
                using (updateFile)
                using (var file = File.Create(path))
                    updateFile.CopyTo(file);
                return true;
            });
            if (!downloaded)
            {
                MessageBox.Show(owner, "The update could not be downloaded. Please try again later.", "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            UpdateHelper.ExecuteUpdate(path);
            Application.Exit();
        }
    }
}
