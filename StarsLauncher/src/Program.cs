/*
 * Starts the Stars application from the launcher's own folder, or runs a recovery installer when
 * the installation looks broken. Main checks the Recovery subfolder for a failed-update marker and
 * the install folder for either executable name. When recovery is needed, it logs the reason,
 * deletes the marker and starts the installer without waiting. Otherwise it starts the app with
 * the launcher's arguments rebuilt into one command line by JoinArguments and QuoteArgument. Any
 * exception in Main ends in an error dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SelnoVel.Stars.Launcher
{
    static class Program
    {
        const string RecoveryFolderName = "Recovery";
        const string RecoveryInstallerName = "StarsSetup.exe";
        const string FailedUpdateMarkerName = "update_failed.marker";
        const string StarsExeNameNew = "StarsApp.exe";
        const string StarsExeNameOld = "Stars.exe";
        const string RecoveryLogName = "recovery.log";

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                string installDir = AppDomain.CurrentDomain.BaseDirectory;
                string recoveryFolder = Path.Combine(installDir, RecoveryFolderName);
                string recoveryInstaller = Path.Combine(recoveryFolder, RecoveryInstallerName);
                string failedUpdateMarker = Path.Combine(recoveryFolder, FailedUpdateMarkerName);

                string newExePath = Path.Combine(installDir, StarsExeNameNew);
                string oldExePath = Path.Combine(installDir, StarsExeNameOld);
                // The new executable name wins whenever it exists; the old name is used only as a
                // fallback.
                string starsExePath = File.Exists(newExePath) ? newExePath : oldExePath;

                bool needsRecovery = false;
                string recoveryReason = null;

                // The marker is tested first, so when the marker is present and both executables
                // are missing, the logged reason is the marker.
                if (File.Exists(failedUpdateMarker))
                {
                    needsRecovery = true;
                    recoveryReason = "Failed update marker found";
                }
                else if (!File.Exists(newExePath) && !File.Exists(oldExePath))
                {
                    needsRecovery = true;
                    recoveryReason = "Stars.exe not found";
                }

                if (needsRecovery)
                {
                    LogRecovery(recoveryFolder, "Recovery needed: " + recoveryReason);

                    if (File.Exists(recoveryInstaller))
                    {
                        LogRecovery(recoveryFolder, "Starting recovery installer: " + recoveryInstaller);

                        if (File.Exists(failedUpdateMarker))
                        {
                            // The marker is removed so the next launch does not recover again. A
                            // failed delete is ignored, so recovery would then run again on the
                            // next start.
                            try { File.Delete(failedUpdateMarker); } catch { }
                        }

                        // The launcher's own arguments are not passed to the installer, and
                        // Process.Start returns without waiting for it.
                        ProcessStartInfo psi = new ProcessStartInfo()
                        {
                            FileName = recoveryInstaller,
                            UseShellExecute = true,
                            WorkingDirectory = recoveryFolder
                        };
                        Process.Start(psi);
                    }
                    else
                    {
                        LogRecovery(recoveryFolder, "Recovery installer not found, cannot recover automatically");
                        MessageBox.Show(
                            "Stars installation appears to be corrupted but no recovery installer is available.\n\nPlease download and reinstall Stars from your provider.",
                            "Stars - Recovery Required",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );
                    }
                    // Returning here in both branches keeps the app from starting on an
                    // installation judged broken.
                    return;
                }

                if (File.Exists(starsExePath))
                {
                    ProcessStartInfo psi = new ProcessStartInfo()
                    {
                        FileName = starsExePath,
                        Arguments = JoinArguments(args),
                        UseShellExecute = false,
                        WorkingDirectory = installDir
                    };
                    Process.Start(psi);
                }
                else
                {
                    MessageBox.Show(
                        "Stars.exe was not found in the installation folder.\n\nPlease reinstall Stars.",
                        "Stars - File Not Found",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                }
            }
            catch (Exception ex)
            {
                // Reached by any exception in Main, for example when Process.Start cannot start
                // either executable.
                MessageBox.Show(
                    "An error occurred while starting Stars:\n\n" + ex.Message,
                    "Stars - Launch Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// A null array gives an empty command line. Null elements become empty strings, which
        /// QuoteArgument turns into "" so they keep their position. For example, {"a b", "c"} joins
        /// to "a b" (quoted) followed by c.
        /// </summary>
        static string JoinArguments(string[] args)
        {
            if (args == null)
                return string.Empty;
            string[] quoted = new string[args.Length];
            for (int i = 0; i < args.Length; i++)
                quoted[i] = QuoteArgument(args[i] ?? string.Empty);
            return string.Join(" ", quoted);
        }

        static string QuoteArgument(string arg)
        {
            // A non-empty argument without space, tab or quote is returned as is, even with
            // backslashes, because backslashes only need escaping before a quote.
            if (arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
                return arg;
            StringBuilder sb = new StringBuilder("\"");
            // Counts a run of backslashes not yet written, since how many are emitted depends on
            // the character that follows.
            int backslashes = 0;
            foreach (char ch in arg)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Before a quote, the run is doubled and one more backslash escapes the quote. For
                // example, a\"b becomes a\\\"b inside the surrounding quotes.
                if (ch == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);
                backslashes = 0;
                sb.Append(ch);
            }
            // A trailing run is doubled so it cannot escape the closing quote. For example, C:\my
            // dir\ becomes "C:\my dir\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// Appends one local-time stamped line to recovery.log, creating the Recovery folder if
        /// needed. Every failure is swallowed so logging never stops the recovery path.
        /// </summary>
        static void LogRecovery(string recoveryFolder, string message)
        {
            try
            {
                if (!Directory.Exists(recoveryFolder))
                    Directory.CreateDirectory(recoveryFolder);
                string logPath = Path.Combine(recoveryFolder, RecoveryLogName);
                string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} - {1}{2}", DateTime.Now, message, Environment.NewLine);
                File.AppendAllText(logPath, line);
            }
            catch { }
        }
    }
}
