/*
 * Runs the login window and the startup steps that follow a successful sign-in. When built, it
 * reads the DoNotUpdate argument, exits the app if the updater process is running, and checks and
 * unpacks the bundled updater. A click on OK guards one attempt per email with a named mutex and a
 * temp lock file, signs in through LoginManager and picks an organization. It then runs the
 * registration check, the optional update, the configuration load, the license and version checks
 * and, when due, the daily database calculation, switching from the login panel to the connecting
 * panel to the calculating panel. It closes with DialogResult.OK at the end, or with
 * DialogResult.Abort when a registration, configuration or version step fails.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelnoVel.Stars.CometUI.Login.ViewModels;
using SelnoVel.Stars.Properties;
using SelnoVel.Stars.Services;
using SelnoVel.Stars.Services.Client;
using System.IO;
using Newtonsoft.Json;
using System.Reflection;
using System.IO.Compression;

namespace SelnoVel.Stars.Forms
{
    internal partial class StartupScreen : Form
    {
        private const int BUFFER_SIZE = 8192;
        /// <summary>
        /// Id of the organization chosen during login. It stays null until DoLoginInternalAsync
        /// sets it, and is then sent to the update service and passed to the updater process.
        /// </summary>
        private string tenantKey = null;
        private readonly LoginManager _loginManager;
        /// <summary>
        /// When true, CheckVersionsOk only warns about a too-old database or a too-low app version
        /// instead of stopping startup.
        /// </summary>
        private readonly bool _allowVersionMismatch;
        private readonly bool _noUpdateCheck;
        /// <summary>
        /// Set when the first command-line argument is DoNotUpdate; while true,
        /// DoTasksAfterLoginAsync skips the update check.
        /// </summary>
        private bool UpdateFailedOnce = false;
        /// <summary>
        /// Named mutex owned for the length of one login attempt and null whenever no attempt holds
        /// it. ReleaseLoginMutex releases, disposes and clears it, so both DoLoginAsync and
        /// OnClosing can call it.
        /// </summary>
        private Mutex _loginMutex;

        // URL used to probe whether the login server is reachable: the token endpoint of the
        // configured service address.
        private static readonly string LoginServerProbeUrl = new Uri(ServiceConnection.BaseAddress, "connect/token").ToString();
        /// <summary>
        /// Applied to both Timeout and ReadWriteTimeout of the probe, which runs inside an
        /// exception filter on the UI thread, so a stalled server can hold the window for that long
        /// per phase.
        /// </summary>
        private const int LoginServerProbeTimeoutMs = 15000;

        /// <summary>
        /// Only a null loginManager throws. Failures in the guarded steps (argument read, process
        /// check, updater checks) are swallowed so the login window still opens.
        /// </summary>
        public StartupScreen(LoginManager loginManager, bool allowVersionMismatch = false, bool noUpdateCheck = false)
        {
            if (loginManager == null)
                throw new ArgumentNullException(nameof(loginManager));

            try
            {
                string[] args = Environment.GetCommandLineArgs();
                // A first command-line argument of DoNotUpdate turns off the update check after
                // login; with no argument, args[1] throws and the catch below runs instead.
                if (args[1] == "DoNotUpdate") UpdateFailedOnce = true;
            }
            catch
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Path.GetTempPath() + "UpdateFailed.AT"))
                    {
                        string LastFailedUpdateTime = sr.ReadLine();
                        sr.Close();
                        if (Convert.ToDateTime(LastFailedUpdateTime).Day == DateTime.Now.Day)
                        {

                        }
                    }
                }
                catch
                {

                }
            }

            try
            {
                // If any process with this name is running, the whole application exits with code
                // 0 before InitializeComponent, so the login window never appears.
                Process[] runningStarsAutoUpdateManager = Process.GetProcessesByName("StarsAutoUpdateManager");
                if (runningStarsAutoUpdateManager.Length != 0)
                {
                    Environment.Exit(0);
                }
            }
            catch
            {

            }

            InitializeComponent();
            this.Icon = Properties.Resources.mainicon;
            _allowVersionMismatch = allowVersionMismatch;
            _noUpdateCheck = noUpdateCheck;
            _loginManager = loginManager;
            // Both boxes select their whole text on focus, so typing replaces the old value.
            password.GotFocus += new EventHandler(password_GotFocus);
            userName.GotFocus += new EventHandler(userName_GotFocus);
            
            // Pre-fill last username
            userName.Text = Properties.Settings.Default.LastUsername;

            try
            {
                string AppPath = Application.StartupPath;
                // TestAutoUpdate is not awaited: its probe file is created right here, and the
                // label changes only after its 1.5 s delay. EnsureUpdaterPresent then runs
                // synchronously.
                TestAutoUpdate(AppPath);
                EnsureUpdaterPresent(AppPath);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Checks whether the application folder is writable by creating and deleting a file there.
        /// On success label4 turns green with OK; any exception, including one from the delete,
        /// turns it red and shows the Fix button.
        /// </summary>
        public async Task<bool> TestAutoUpdate(string AppPath)
        {
            try
            {
                Stream tempStream = File.Create(AppPath + "/test.file");
                tempStream.Close();
                await Task.Delay(1500);
                tempStream.Dispose();
                File.Delete(AppPath + "/test.file");
                label4.Text = "Stars Auto-Update Manager Status: OK";
                label4.ForeColor = Color.ForestGreen;
                return true;
            }
            catch
            {
                label4.Text = "Stars Auto-Update Manager Status: Unable to install updates";
                label4.ForeColor = Color.Red;
                button1.Visible = true;
                return false;

            }
        }
        /// <summary>
        /// Unpacks the updater, bundled as an embedded zip resource, into the
        /// StarsAutoUpdateManagerV2 folder. The updater.ver marker holds the app's ProductVersion,
        /// so the unpacking happens once per app version.
        /// </summary>
        private void EnsureUpdaterPresent(string appPath)
        {
            try
            {
                string updaterDir = Path.Combine(appPath, "StarsAutoUpdateManagerV2");
                string exeTarget = Path.Combine(updaterDir, "StarsAutoUpdateManager.exe");
                string versionFile = Path.Combine(updaterDir, "updater.ver");
                string currentVersion = Application.ProductVersion;

                // Skip if this same version is already installed.
                if (File.Exists(exeTarget) && File.Exists(versionFile) &&
                    File.ReadAllText(versionFile).Trim() == currentVersion)
                    return;

                Directory.CreateDirectory(updaterDir);

                Assembly asm = Assembly.GetExecutingAssembly();
                // The first resource name ending in UpdaterV2.zip, compared case-insensitively, is
                // used. If there is none, the method returns without writing updater.ver, so the
                // lookup repeats on the next start.
                string resourceName = asm.GetManifestResourceNames()
                    .FirstOrDefault(n => n.EndsWith("UpdaterV2.zip", StringComparison.OrdinalIgnoreCase));
                if (resourceName == null) return;

                using (Stream rs = asm.GetManifestResourceStream(resourceName))
                using (ZipArchive zip = new ZipArchive(rs, ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        // Entries with an empty Name are folders and are skipped. Files are
                        // written by name only, so folders inside the zip are flattened into
                        // updaterDir, and files that share a name overwrite each other.
                        if (string.IsNullOrEmpty(entry.Name)) continue;
                        using (Stream s = entry.Open())
                        using (FileStream fs = new FileStream(Path.Combine(updaterDir, entry.Name), FileMode.Create, FileAccess.Write))
                            s.CopyTo(fs);
                    }
                }

                // The marker is written last, so an extraction that fails part-way leaves the old
                // marker or none, and the next start tries again.
                File.WriteAllText(versionFile, currentVersion);
            }
            catch
            {
                // Best-effort — don't block the client from starting
            }
        }

        /// <summary>
        /// Hashes every DLL in the application folder and compares the hashes with the checksum
        /// list the integrity service returns for this build, showing the outcome in label5. Every
        /// path returns true, and a failure anywhere leaves the in-progress text in place.
        /// </summary>
        public async Task<bool> VerifyStarsIntegrity()
        {
            try
            {
                label5.Text = "Stars Integrity Verification In Progress";

                String[] stringArray = this.ProductVersion.Split('.');

                int CurrentVersion = int.Parse(stringArray.Last());

                string jsonResult = await GetJsonFromApiAsync("http://update.primary.example/integrity?versionnumber=" + CurrentVersion.ToString());

                // A null result from GetJsonFromApiAsync makes deserialization throw, and the
                // catch below swallows it.
                List<FileChecksum> filesListinAPI = JsonConvert.DeserializeObject<List<FileChecksum>>(jsonResult);

                List<FileInfo> filesInDir = GetFilesInDirectory(AppDomain.CurrentDomain.BaseDirectory);

                List<FileChecksum> filesInDirList = new List<FileChecksum>();

                foreach (FileInfo file in filesInDir)
                {
                    FileChecksum fileData = new FileChecksum
                    {
                        Filename = file.Name,
                        Checksum = await CalculateMD5Checksum(file.FullName)
                    };

                    filesInDirList.Add(fileData);
                }

                FileComparer fileComparer = new FileComparer();

                // Only DLL checksum mismatches count. Local files the service does not list are
                // appended to filesListinAPI instead of being reported.
                List<String> mismatchedFiles = fileComparer.FindChecksumMismatchesAndAddMissingFiles(filesInDirList, filesListinAPI);

                if (mismatchedFiles.Count > 0)
                {
                    label5.Text = "Inconsistent integrity of files";
                    label5.ForeColor = Color.Red;
                }
                else
                {
                    label5.Text = "Stars Integrity Verification: OK";
                    label5.ForeColor = Color.Green;
                }
            }
            catch
            {

            }
            return true;
        }

        public class FileComparer
        {
            /// <summary>
            /// Matches files by exact, case-sensitive Filename. The dictionary is built from
            /// apiFiles and the loop walks localFiles, so localFile holds the service entry and
            /// apiFile the local one. Duplicate names in apiFiles make ToDictionary throw
            /// ArgumentException. A local file with no service entry is appended to the caller's
            /// apiFiles, which the dictionary does not see.
            /// </summary>
            public List<String> FindChecksumMismatchesAndAddMissingFiles(List<FileChecksum> localFiles, List<FileChecksum> apiFiles)
            {
                List<String> mismatchedFiles = new List<String>();

                // Create a dictionary from the API files for faster look-up
                Dictionary<string, FileChecksum> localFilesDictionary = apiFiles.ToDictionary(file => file.Filename);

                // Check each local file against the list from the API
                foreach (var apiFile in localFiles)
                {

                    // If the file exists in the API list, check the checksum
                    if (localFilesDictionary.TryGetValue(apiFile.Filename, out FileChecksum localFile))
                    {
                        // Checksums compare case-insensitively, so the lowercase hex from
                        // CalculateMD5Checksum matches uppercase hex from the service.
                        if (!string.Equals(localFile.Checksum, apiFile.Checksum, StringComparison.OrdinalIgnoreCase))
                        {
                            //CAUTION! if cs is in the file name, it will be include in mismatchedFiles. So at this momento just dll are accepted.
                            if (apiFile.Filename.Split('.').Last() == "dll")
                            {
                                // Only names whose text after the last dot is exactly dll are
                                // reported; a file named a.DLL whose checksum differs is ignored.
                                mismatchedFiles.Add(apiFile.Filename);
                            }
                        }
                    }
                    else
                    {
                        // Add the missing file to the API list
                        apiFiles.Add(apiFile);
                    }
                }

                return mismatchedFiles;
            }
        }
        /// <summary>
        /// One entry of the service's JSON list and also one local hash record; Newtonsoft.Json
        /// binds the JSON properties to these two names.
        /// </summary>
        public class FileChecksum
        {
            public string Filename { get; set; }
            public string Checksum { get; set; }
        }

        /// <summary>
        /// Returns only the top-level files whose Extension is exactly .dll; the comparison is
        /// case-sensitive, so a file ending in .DLL is skipped. A missing folder yields an empty
        /// list.
        /// </summary>
        public static List<FileInfo> GetFilesInDirectory(string directoryPath)
        {
            List<FileInfo> fileNames = new List<FileInfo>();

            DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);

            if (directoryInfo.Exists)
            {
                foreach (FileInfo file in directoryInfo.GetFiles())
                {
                    if (file.Extension == ".dll")
                        fileNames.Add(file);
                }
            }
            else
            {
                Console.WriteLine("Directory not found.");
            }

            return fileNames;
        }

        /// <summary>
        /// Hashes synchronously and wraps the result in a completed task. The result is 32
        /// lowercase hex characters, two for each byte of the 16-byte digest.
        /// </summary>
        private Task<string> CalculateMD5Checksum(string filePath)
        {
            using (var md5 = MD5.Create())
            {
                using (var stream = File.OpenRead(filePath))
                {
                    var hashBytes = md5.ComputeHash(stream);
                    var sb = new System.Text.StringBuilder();

                    foreach (var hashByte in hashBytes)
                    {
                        sb.Append(hashByte.ToString("x2"));
                    }

                    return Task.FromResult(sb.ToString());
                }
            }
        }
        /// <summary>
        /// Returns the body on a success status and null on any other status or any exception,
        /// writing the reason to the console. Each call creates its own HttpClient.
        /// </summary>
        public async Task<string> GetJsonFromApiAsync(string apiUrl)
        {
            try
            {
                HttpClient _httpClient = new HttpClient();

                HttpResponseMessage response = await _httpClient.GetAsync(apiUrl);

                if (response.IsSuccessStatusCode)
                {
                    string jsonResult = await response.Content.ReadAsStringAsync();

                    return jsonResult;
                }
                else
                {
                    System.Console.WriteLine($"API request failed with status code: {response.StatusCode}");
                    return null;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine($"Error while making API request: {ex.Message}");
                return null;
            }
        }
        protected override void OnShown(EventArgs e)
        {
            // With a remembered email already filled in, focus goes straight to the password box.
            if (!string.IsNullOrEmpty(userName.Text)) password.Focus();
            base.OnShown(e);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x11) // WM_QUERYENDSESSION
            {
                // A nonzero result tells Windows this window agrees to end the session; the base
                // handler still runs afterwards.
                m.Result = new IntPtr(1);
            }
            base.WndProc(ref m);
        }

        private void userName_GotFocus(object sender, EventArgs e)
        {
            userName.SelectAll();
        }

        private void password_GotFocus(object sender, EventArgs e)
        {
            password.SelectAll();
        }

        /// <summary>
        /// Every exception from the login path ends here, including the InvalidOperationException
        /// that DoLoginAsync throws for an empty email or password. Each is logged and answered
        /// with the connection-trouble message. The finally re-enables the inputs unless a
        /// completed login has already disposed the form.
        /// </summary>
        private async void OKButton_Click(object sender, EventArgs e)
        {
            try
            {
                DisableUI();
                using (new WaitCursorWrapper())
                {
                    await DoLoginAsync();
                }
            }
            catch (Exception exc)
            {
                try
                {
                    // A FileNotFoundException from the logger is written to the console so the
                    // message box still appears; other exceptions from the logger are not caught
                    // here.
                    ErrorLog.DumpException(exc, "login");
                }
                catch (FileNotFoundException ex)
                {
                    Console.WriteLine($"File not found: {ex.FileName}");
                }
                MessageBox.Show(this, "Hmm, Stars is playing hard to get!\n\nLet's figure this out:\n• Pop open vendor.example in your browser - if that's not loading either, flick us an email at support@vendor.example and we'll give the server a nudge! 🔧\n• If that works fine, try switching to your phone's hotspot (turn WiFi off first) - routers can be sneaky blockers sometimes\n\nThis is totally temporary - you'll be in soon! ✨", "Couldn't Connect 🔌", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (!IsDisposed) EnableUI();
            }
        }

        private void EnableUI()
        {
            userName.ReadOnly = false;
            password.ReadOnly = false;
            OKButton.Enabled = true;
            ForgotPasswordLink.Enabled = true;
        }

        /// <summary>
        /// The boxes become read-only rather than disabled. Because userName.Text cannot change
        /// during the attempt, DoLoginAsync computes the same mutex and lock-file names before and
        /// after its await.
        /// </summary>
        private void DisableUI()
        {
            userName.ReadOnly = true;
            password.ReadOnly = true;
            OKButton.Enabled = false;
            ForgotPasswordLink.Enabled = false;
        }

        /// <summary>
        /// Allows one login per email on this machine, then runs DoLoginInternalAsync. The lock
        /// file is checked first and blocks for five minutes from its creation; the mutex then
        /// catches an attempt still open in another process. Both are removed in the finally, even
        /// when the login throws.
        /// </summary>
        private async Task DoLoginAsync()
        {
            if (string.IsNullOrEmpty(userName.Text)) throw new InvalidOperationException();
            if (string.IsNullOrEmpty(password.Text)) throw new InvalidOperationException();

            if (IsLoginInProgress(userName.Text, out TimeSpan timeRemaining))
            {
                // Rounded up so a partial minute still counts; for example, 1 min 40 s remaining
                // shows as 2 minutes.
                int minutes = (int)Math.Ceiling(timeRemaining.TotalMinutes);
                MessageBox.Show(this, "Whoa there, eager beaver! 🦫\n\nA login is already brewing for this account. " +
                    $"Please give it up to {minutes} more minute{(minutes == 1 ? "" : "s")} to finish.\n\n" +
                    "If you're sure the previous attempt has finished, try again shortly!",
                    "Stars Login - Hold Your Horses!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string mutexName = GetLoginMutexName(userName.Text);
            bool createdNew;

            try
            {
                // Because initial ownership is requested, createdNew is false exactly when a mutex
                // with this name already exists on the machine.
                _loginMutex = new Mutex(true, mutexName, out createdNew);
            }
            catch (Exception)
            {
                // If the mutex cannot be created at all, the login goes ahead without it rather
                // than failing.
                createdNew = true;
                _loginMutex = null;
            }

            if (!createdNew)
            {
                _loginMutex?.Dispose();
                _loginMutex = null;
                MessageBox.Show(this, "Looks like another Stars window is already trying to log you in! 🌟\n\nPlease wait for that one to finish, or close it and try again here.",
                    "Stars Login - One at a Time!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The lock file is created only after both checks pass, so a blocked attempt never
            // refreshes another attempt's lock.
            CreateLoginLockFile(userName.Text);

            try
            {
                await DoLoginInternalAsync();
            }
            finally
            {
                ReleaseLoginMutex();
                RemoveLoginLockFile(userName.Text);
            }
        }

        /// <summary>
        /// Signs in with the service, picks the organization, begins its database session and
        /// then runs the after-login tasks. Refusals are told to the user; other failures are
        /// thrown to the caller.
        /// </summary>
        private async Task DoLoginInternalAsync()
        {
            bool signedIn;
            // The filter below swallows an exception only when it is network-related and the probe
            // finds the server down (no reply, or a 5xx). A network error while the server still
            // answers, or any other exception, goes up to OKButton_Click.
            try
            {
                signedIn = await _loginManager.LoginAsync(userName.Text, password.Text);
            }
            catch (Exception ex) when (IsNetworkError(ex) && !IsLoginServerHealthy())
            {
                MessageBox.Show(this, "The Stars login server isn't answering right now. Please check your Internet connection and try again in a few minutes.", "Login Server Unreachable", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!signedIn)
            {
                MessageBox.Show(this, "That email and password don't match our records. Please check them and try again.", "Login Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                password.Focus();
                return;
            }
            // The email is remembered only after the service accepts the sign-in, so a mistyped
            // address is not saved.
            SaveUsername();

            List<TenantInfo> tenants = await _loginManager.ListAuthorizedTenantsAsync();
            // One tenant is taken without asking, several open the selection dialog, and none
            // gives null. For example, three tenants with the dialog cancelled yields null and a
            // silent return.
            TenantInfo? tenant = tenants.Count == 1 ? tenants[0] : tenants.Count > 1 ? AskUserWhichTenant(tenants) : null;
            if (tenant == null)
            {
                // When tenants exist, a null here means the user cancelled the choice, so no
                // message is shown.
                if (tenants.Count == 0)
                    MessageBox.Show(this, "Your account isn't linked to any organization yet. Please contact your administrator.", "No Organization", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Stored before the session begins so that the later update check and updater launch
            // can send it.
            tenantKey = tenant.Value.Id;
            if (!await _loginManager.BeginLocalSessionAsync(tenant.Value))
            {
                MessageBox.Show(this, "Your account isn't set up as a user in this organization's Stars database. Please contact your administrator.", "Login Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            await DoTasksAfterLoginAsync();
        }

        /// <summary>
        /// Walks the InnerException chain, so a wrapper whose cause several levels down is a socket
        /// error still counts. For an AggregateException only InnerException, its first inner
        /// exception, is followed.
        /// </summary>
        private static bool IsNetworkError(Exception ex)
        {
            if (ex is WebException) return true;
            if (ex is HttpRequestException) return true;
            if (ex is TaskCanceledException) return true;
            if (ex is SocketException) return true;
            if (ex.InnerException != null) return IsNetworkError(ex.InnerException);
            return false;
        }

        /// <summary>
        /// Posts a deliberately invalid form to the token endpoint and treats any reply below 500
        /// as alive. A 400 arrives as a WebException carrying a Response and returns true. A
        /// timeout or a refused connection has no Response and returns false, and so does a 503.
        /// </summary>
        private static bool IsLoginServerHealthy()
        {
            try
            {
                // OR-ing adds TLS 1.2 without dropping protocols already enabled. This is
                // process-wide state, which DoTasksAfterLoginAsync later assigns outright.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(LoginServerProbeUrl);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Timeout = LoginServerProbeTimeoutMs;
                request.ReadWriteTimeout = LoginServerProbeTimeoutMs;

                // Intentionally bad grant_type → a healthy server returns 400 quickly.
                byte[] probeBody = System.Text.Encoding.ASCII.GetBytes("grant_type=probe");
                request.ContentLength = probeBody.Length;
                using (Stream s = request.GetRequestStream())
                {
                    s.Write(probeBody, 0, probeBody.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode < 500;
                }
            }
            catch (WebException wex)
            {
                // Any HTTP response below 500 (including 4xx) means the server is alive and
                // responding. Connection/timeout failures and 5xx indicate it's down.
                var httpResponse = wex.Response as HttpWebResponse;
                if (httpResponse != null)
                {
                    int code = (int)httpResponse.StatusCode;
                    // The error response is disposed here because no using covers it.
                    httpResponse.Dispose();
                    return code < 500;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private void SaveUsername()
        {
            Properties.Settings.Default.LastUsername = userName.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Lowercases the email, hashes it with SHA-256 and keeps the first 16 uppercase hex digits
        /// (8 bytes), so differently cased spellings share one name. The Global prefix puts the
        /// mutex in the machine-wide namespace, visible across sessions.
        /// </summary>
        private static string GetLoginMutexName(string username)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hashBytes = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(username.ToLowerInvariant()));
                string hash = BitConverter.ToString(hashBytes).Replace("-", "").Substring(0, 16);
                return $"Global\\Stars_Login_{hash}";
            }
        }

        /// <summary>
        /// Uses the same 16-digit hash as GetLoginMutexName, so a mutex and a lock file always pair
        /// up for one email. The file lives in Path.GetTempPath().
        /// </summary>
        private static string GetLoginLockFilePath(string username)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hashBytes = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(username.ToLowerInvariant()));
                string hash = BitConverter.ToString(hashBytes).Replace("-", "").Substring(0, 16);
                return Path.Combine(Path.GetTempPath(), $"Stars_Login_{hash}.lock");
            }
        }

        /// <summary>
        /// True only when the lock file exists and was created less than five minutes ago, with
        /// timeRemaining set to the rest of that window. For example, a file created 3 min 20 s ago
        /// gives 1 min 40 s. An older file is deleted and false is returned, and an error while
        /// reading also returns false.
        /// </summary>
        private static bool IsLoginInProgress(string username, out TimeSpan timeRemaining)
        {
            timeRemaining = TimeSpan.Zero;
            string lockFile = GetLoginLockFilePath(username);
            if (!File.Exists(lockFile)) return false;

            try
            {
                DateTime lockTime = File.GetCreationTime(lockFile);
                TimeSpan elapsed = DateTime.Now - lockTime;
                TimeSpan lockDuration = TimeSpan.FromMinutes(5);
                if (elapsed < lockDuration)
                {
                    timeRemaining = lockDuration - elapsed;
                    return true;
                }
                try { File.Delete(lockFile); } catch { }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private static void CreateLoginLockFile(string username)
        {
            string lockFile = GetLoginLockFilePath(username);
            try
            {
                // The content is a round-trip timestamp, but IsLoginInProgress reads the file's
                // creation time, not its content.
                File.WriteAllText(lockFile, DateTime.Now.ToString("o"));
            }
            catch
            {
                // Best effort - don't fail login if we can't create lock file
            }
        }

        private static void RemoveLoginLockFile(string username)
        {
            string lockFile = GetLoginLockFilePath(username);
            try
            {
                if (File.Exists(lockFile)) File.Delete(lockFile);
            }
            catch
            {
                // Best effort
            }
        }

        /// <summary>
        /// ReleaseMutex throws ApplicationException when the calling thread does not own the mutex.
        /// The handle is disposed and the field cleared either way, so a second call does nothing.
        /// </summary>
        private void ReleaseLoginMutex()
        {
            if (_loginMutex != null)
            {
                try
                {
                    try
                    {
                        _loginMutex.ReleaseMutex();
                    }
                    catch (ApplicationException)
                    {
                        // Mutex was already released
                    }
                }
                finally
                {
                    _loginMutex.Dispose();
                    _loginMutex = null;
                }
            }
        }

        /// <summary>
        /// Runs the startup steps in order: registration, optional update, configuration load,
        /// license and version checks, config-change polling, and the daily calculation when it is
        /// due. A failed registration, configuration or version step closes the form with Abort;
        /// reaching the end closes it with OK.
        /// </summary>
        private async Task DoTasksAfterLoginAsync()
        {
            // Hide login panel, show status
            LoginPanel.Visible = false;
            ConnectingPanel.Visible = true;
            StatusLabel.Text = "Reading registration info...";
            // DoEvents lets the panel swap and the status text paint before the next step runs.
            Application.DoEvents();

            if (!await CheckRegistrationAsync())
            {
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // Skipped when update checks are turned off, in offline mode, or when DoNotUpdate was
            // passed on the command line.
            if (!_noUpdateCheck && !Globals.OfflineMode)
            {
                if (UpdateFailedOnce == false)
                {
                    try
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        StatusLabel.Text = "Checking for update...";
                        LoadingAnimation.Enabled = true;

                        bool DoUpdate = false;
                        // Versions are compared as integers formed by deleting the dots; for
                        // example, 20.1.5 becomes 2015 and 20.1.6 becomes 2016, so 2016 > 2015
                        // starts an update.
                        int CurrentVersion = int.Parse(this.ProductVersion.Replace(".", ""));

                        // POSTPOST tries each update host in turn. Any failure in this block,
                        // including no host answering, lands in the empty catch, and startup
                        // continues without updating.
                        String jsona = POSTPOST("https://update.primary.example/api/Values", new System.Collections.Specialized.NameValueCollection()
                        {
                            { "tenant", tenantKey },
                            { "accesskey", "YOUR_UPDATE_ACCESS_KEY"}
                        });

                        var Info = JsonConvert.DeserializeObject<UpdateRoot>(jsona);

                        int LatestVersion = int.Parse(Info.version.Replace(".", ""));

                        if (LatestVersion > CurrentVersion)
                            DoUpdate = true;

                        if (DoUpdate)
                        {
                            // Find the updater executable in known install paths.
                            string basePath = AppDomain.CurrentDomain.BaseDirectory;
                            // Checked in this order, and the first existing file is used, so the
                            // StarsAutoUpdateManagerV2 copy unpacked by EnsureUpdaterPresent takes
                            // precedence.
                            string[] updaterPaths = new[]
                            {
                                Path.Combine(basePath, "StarsAutoUpdateManagerV2", "StarsAutoUpdateManager.exe"),
                                Path.Combine(basePath, "Updater", "StarsAutoUpdateManager.exe"),
                                Path.Combine(basePath, "StarsAutoUpdateManagerDir", "StarsAutoUpdateManager.exe"),
                                Path.Combine(basePath, "StarsAutoUpdateManager", "StarsAutoUpdateManager.exe"),
                            };
                            string updaterExe = updaterPaths.FirstOrDefault(p => File.Exists(p));

                            if (updaterExe != null)
                            {
                                Process StarsUpdateManager = new Process();
                                StarsUpdateManager.StartInfo.FileName = updaterExe;
                                // Each value goes through QuoteArgument so that values with spaces
                                // or quotes reach the updater as single arguments; a null value
                                // becomes an empty string.
                                StarsUpdateManager.StartInfo.Arguments = "StartedByStarsClient " + QuoteArgument(tenantKey) + " " + QuoteArgument(Info.updatefilename) + " " + QuoteArgument(Info.removefile) + " " + QuoteArgument(Info.removedir);
                                StarsUpdateManager.Start();
                                Application.Exit();
                            }
                            // If no updater found, skip silently
                        }
                    }
                    catch { }
                }
            }

            StatusLabel.Text = "Loading configuration...";
            LoadingAnimation.Enabled = true;

            Globals.Configuration = new StarsConfiguration();

            // LoadConfig runs on a worker thread so the window keeps painting; a false result
            // closes the form with Abort.
            if (!await Task.Run(() => Globals.Configuration.LoadConfig(false)))
            {
                MessageBox.Show(this, "Couldn't grab the settings from the database - it might be having a nap! 😴\n\nCheck your internet connection and try again. If you're online, the database server might need a nudge.", "Settings Won't Load!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // Warns when fewer than 31 days remain, for example with 20 days left or with an
            // expiry date already past. The warning does not stop startup.
            if ((Globals.Configuration.Registration.Expiration - DateTime.Today) < new TimeSpan(31, 0, 0, 0))
                MessageBox.Show("Your Stars license expires shortly. Keep the magic going - please ensure payment to continue using Stars!", "Friendly Reminder! 📅", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            if (!CheckVersionsOk())
            {
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

             // Polling starts only after the version checks pass.
             _loginManager.StartConfigChangedPolling();

            if (Globals.Configuration.WeekCalcDate < DateTime.Today)
            {
                ConnectingPanel.Visible = false;
                CalculatingPanel.Visible = true;
                Text = "Stars - Please wait a moment...";
                // While this flag is set, OnClosing asks for confirmation before the window
                // closes; it is cleared once the calculation returns.
                _cancelClosing = true;

                await DoDailyCalculationsAsync();

                _cancelClosing = false;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Quotes one argument by the Windows command-line parsing rules. A value with no
        /// whitespace or quote is returned as is; otherwise it is wrapped in quotes. For example,
        /// C:\My Dir\ becomes "C:\My Dir\\", with the trailing backslash doubled.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value)) return value ?? string.Empty;
            if (value.IndexOfAny(new[] { ' ', '\t', '\n', '\v', '"' }) < 0) return value;
            var sb = new System.Text.StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                // Backslashes are counted and held back, because how they are written depends on
                // the character after them.
                if (c == '\\') { backslashes++; continue; }
                // Before a quote, n backslashes become 2n+1: the doubled ones stand for themselves
                // and the extra one escapes the quote. Before any other character they are written
                // unchanged.
                if (c == '"') sb.Append('\\', backslashes * 2 + 1);
                else sb.Append('\\', backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so the closing quote is not escaped.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// Opens the tenant selection dialog over this form. It returns SelectedTenant only when
        /// the dialog returns true, and null on cancel or close.
        /// </summary>
        private SelnoVel.Stars.Services.Client.TenantInfo? AskUserWhichTenant(List<SelnoVel.Stars.Services.Client.TenantInfo> authorizedTenants)
        {
            var loginWindow = new WindowsFormsInteropLoginWindowController(this);
            var tenantVm = new SelnoVel.Stars.CometUI.Login.ViewModels.TenantSelectionDialogViewModel(authorizedTenants)
            {
                DialogTitle = "Choose Organization"
            };
            return loginWindow.ShowTenantSelectionDialog(tenantVm) == true ? tenantVm.SelectedTenant : (SelnoVel.Stars.Services.Client.TenantInfo?)null;
        }

        private bool _cancelClosing;

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_cancelClosing)
                if (MessageBox.Show(this, "Stars is still getting ready. Are you sure you want to close?", "Leaving So Soon? 👋", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            // The mutex is released here as well as in DoLoginAsync's finally. Because
            // ReleaseLoginMutex clears the field, whichever call runs second does nothing.
            ReleaseLoginMutex();
            base.OnClosing(e);
        }

        /// <summary>
        /// Runs the daily calculation procedure and acts on its return value: -101 waits for
        /// another run to finish, -102 reports the logged calculation errors, and any other value
        /// ends the loop. The loop repeats only when a -101 wait ends without the date changing.
        /// </summary>
        private async Task DoDailyCalculationsAsync()
        {
            bool shouldRetryCalculation;
            do
            {
                shouldRetryCalculation = false;
                using (StarsDB db = new StarsDB(true))
                using (SqlCommand cmd = db.NewCommand("P_DO_DAILY_CALCULATION"))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // A CommandTimeout of 0 means no time limit for the procedure.
                    cmd.CommandTimeout = 0;
                    try
                    {
                        int errorCode = await cmd.ExecuteWithReturnValueAsync();
                        if (errorCode == -101)
                        {
                            // Deadlocked - wait until the calculation date changes or the timeout passes
                            DateTime timeout = DateTime.Now.AddMinutes(15);
                            bool calculationCompleted = false;
                            string originalWeekCalcDateValue;
                            using (StarsDB queryDB = new StarsDB(true))
                            using (SqlCommand checkCmd = queryDB.NewCommand("SELECT CONFIG_VALUE FROM dbo.APP_CONFIG WHERE CONFIG_NAME = 'WEEK_CALC_DATE'"))
                            {
                                // The current WEEK_CALC_DATE is the baseline; a change from it
                                // means the other run has finished.
                                originalWeekCalcDateValue = (string)await checkCmd.ExecuteScalarAsync();
                            }
                            // Re-reads the value on a new connection each pass until it differs
                            // from the baseline or 15 minutes pass. If it never changes, the loop
                            // ends at the timeout and the procedure runs again.
                            while (!calculationCompleted && DateTime.Now < timeout)
                            {
                                using (StarsDB queryDB = new StarsDB(true))
                                using (SqlCommand checkCmd = queryDB.NewCommand("SELECT CONFIG_VALUE FROM dbo.APP_CONFIG WHERE CONFIG_NAME = 'WEEK_CALC_DATE'"))
                                {
                                    calculationCompleted = !originalWeekCalcDateValue.Equals((string)await checkCmd.ExecuteScalarAsync());
                                }
                            }
                            shouldRetryCalculation = !calculationCompleted;
                        }
                        else if (errorCode == -102)
                        {
                            // Fetch from DB the calculation errors and also dump to log
                            string errorString = "";
                            using (StarsDB errordb = new StarsDB(true))
                            using (SqlCommand errorCmd = errordb.NewCommand("SELECT SQL_CODE, OPERATION FROM CALCULATION_ERROR_LOG;"))
                            using (SqlDataReader reader = await errorCmd.ExecuteReaderAsync())
                            {
                                while (await reader.ReadAsync())
                                {
                                    // Rows are joined with CRLF, one line per row, in the form
                                    // Error code N returned while performing operation X.
                                    if (errorString != "") errorString += "\r\n";
                                    errorString += $"Error code {reader.GetInt32(0)} returned while performing operation " +
                                        $"{reader.GetString(1)}";
                                }
                            }
                            MessageBox.Show(this, "The database ran into some trouble doing its startup housekeeping! 🧹\n\nDon't worry - Stars will still work, but some calculations might be slightly off. If this keeps happening, please let us know!", "Startup Hiccup!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ErrorLog.WriteError(errorString, "Startup Calculation");
                        }
                    }
                    catch (Exception exc)
                    {
                        // An exception is shown and logged but not retried, and startup continues.
                        MessageBox.Show(this, "Something went sideways during startup calculations! 🔧\n\nDon't panic - Stars will still work, but some data might need a refresh. If this keeps happening, please give us a shout!", "Startup Stumble!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ErrorLog.DumpException(exc, "Startup Calculation");
                    }
                }
            } while (shouldRetryCalculation);
        }

        private string UpdatePath => Path.GetFullPath(Path.Combine(Application.UserAppDataPath, "..", "StarsUpdate.exe"));

        private async Task<UpdateCheckResult> DoUpdateCheckAsync()
        {
            return await Task.Run<UpdateCheckResult>(() =>
            {
                return 0;
            });
        }

        /// <summary>
        /// Validates the stored key on a worker thread. A failed validation becomes an exception so
        /// it reaches the catch, which opens LicenseKeyInput with the company and key the
        /// validation wrote; only OK there continues. An OperationCanceledException returns false
        /// directly, without the dialog.
        /// </summary>
        private async Task<bool> CheckRegistrationAsync()
        {
            string company = null;
            string key = null;
            try
            {
                return await Task.Run(() =>
                {
                    try
                    {
                        if (!_loginManager.ValidateCurrentKey(out company, out key))
                            throw new InvalidOperationException("Validation failed");
                    }
                    catch (OperationCanceledException)
                    {
                        return false;
                    }
                    return true;
                });
            }
            catch (Exception)
            {
                try
                {
                    // The animation is stopped and pending messages are handled before the modal
                    // key dialog opens.
                    LoadingAnimation.Enabled = false;
                    Application.DoEvents();
                    LicenseKeyInput lki = new LicenseKeyInput(_loginManager, company, key);
                    if (lki.ShowDialog(this) != DialogResult.OK)
                        throw new InvalidOperationException("Didn't return OK");
                }
                catch
                {
                    // Reached when the dialog is not confirmed or fails to open; the false result
                    // makes DoTasksAfterLoginAsync close the form with Abort.
                    MessageBox.Show(this, "An error occurred validating your registration key. Please check the key is valid and try again." + "\nIf this message persists, contact your vendor for further assistance.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        private void ForgotPasswordLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/Account/ForgotPassword");
        }

        /// <summary>
        /// Runs two checks, and each turns into a warning when mismatches are allowed. The database
        /// must be at least 20.0.0, and the app must be at least the database's MinAppVersion.
        /// CompareTo returns 1 when the left version is higher; for example, 20.0.0 against a
        /// database at 19.4.2 gives 1 and fails.
        /// </summary>
        private bool CheckVersionsOk()
        {
            if (new Version("20.0.0").CompareTo(new Version(Globals.Configuration.DBVersion)) == 1)
            {
                if (_allowVersionMismatch)
                    MessageBox.Show(this, $"This version of Stars requires a minimum database version of 20.0.0.\nYou are currently using database version {Globals.Configuration.DBVersion}.\n\nSince you have told Stars to allow version mismatches, loading will continue. Some features may not work as intended and stability is NOT guaranteed.",
                        "Version Mismatch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    MessageBox.Show(this, $"This version of Stars requires a minimum database version of 20.0.0.\nYou are currently using database version {Globals.Configuration.DBVersion}.",
                        "Version Mismatch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // Both strings are parsed by UpdateHelper.ParseVersionSafe before comparing; for
            // example, a MinAppVersion of 20.2.0 against app 20.1.9 gives 1 and fails.
            if (UpdateHelper.ParseVersionSafe(Globals.Configuration.MinAppVersion).CompareTo(UpdateHelper.ParseVersionSafe(Application.ProductVersion)) == 1)
            {
                if (_allowVersionMismatch)
                    MessageBox.Show(this, $"The database requires a minimum Stars version of {Globals.Configuration.MinAppVersion}.\nYou are currently using Stars version {Application.ProductVersion}.\n\nSince you have told Stars to allow version mismatches, loading will continue. Some features may not work as intended and stability is NOT guaranteed.",
                        "Version Mismatch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    MessageBox.Show(this, $"The database requires a minimum Stars version of {Globals.Configuration.MinAppVersion}.\nYou are currently using Stars version {Application.ProductVersion}.",
                        "Version Mismatch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The Fix button is visible only after TestAutoUpdate fails. It writes a one-line batch
        /// file to the temp folder, runs it through ExecuteAsAdmin and asks for a restart. Percent
        /// signs in the path are doubled because cmd expands them inside batch files.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Stream tempStream = File.Create(Path.GetTempPath() + @"autoupdatemanagerpermissions.bat");
                using (StreamWriter sw = new StreamWriter(tempStream))
                {
                    string AppPath = Application.StartupPath;
                    sw.WriteLine("@echo off");
                    string label = @"icacls ""{path}"" /remove:d Everyone /grant:r Everyone:(OI)(CI)F /T";
                    string detailedLabelMessage = label.Replace("{path}", AppPath.Replace("%", "%%"));
                    sw.WriteLine(detailedLabelMessage);
                    sw.Close();
                    
                }
                tempStream.Close();
                tempStream.Dispose();
                ExecuteAsAdmin(Path.GetTempPath() + @"autoupdatemanagerpermissions.bat");
                label4.Text = "Please restart Stars";
                label4.ForeColor = Color.Blue;
            }
            catch
            {

            }
        }

        public void ExecuteAsAdmin(string fileName)
        {
            Process proc = new Process();
            proc.StartInfo.FileName = fileName;
            proc.StartInfo.UseShellExecute = true;
            // The runas verb with shell execution makes Windows ask for elevation first; declining
            // the prompt makes Start throw, and button1_Click's catch absorbs it.
            proc.StartInfo.Verb = "runas";
            proc.Start();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (new WaitCursorWrapper())
            {
                // Opens the support site in the default browser while the wait cursor shows.
                System.Diagnostics.Process.Start("https://support.vendor.example/");
            }
        }

        private void StartupScreen_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Tried in order by POSTPOST. The first entry must be the host written in the URLs passed
        /// to it, since each attempt swaps that text for the next host.
        /// </summary>
        static readonly string[] UpdateCheckHosts = new string[] { "update.primary.example", "update.vendor.example" };

#pragma warning disable CS1591
        /// <summary>
        /// Posts the form values and returns the UTF-8 body from the first host that answers. Any
        /// failure moves on to the next host, and null is returned when all fail. A URL that does
        /// not contain the first host is sent unchanged on every attempt.
        /// </summary>
        public string POSTPOST(string url, System.Collections.Specialized.NameValueCollection par)
        {
            foreach (string host in UpdateCheckHosts)
            {
                string attemptUrl = url.Replace(UpdateCheckHosts[0], host);
                try
                {
                    using (var wc = new TimeoutWebClient { TimeoutMs = UpdateCheckTimeoutMs })
                    {
                        byte[] response = wc.UploadValues(attemptUrl, par);
                        return System.Text.Encoding.UTF8.GetString(response, 0, response.Length);
                    }
                }
                catch
                {
                    // Try the next host
                }
            }
            return null;
        }

        /// <summary>
        /// WebClient exposes no timeout setting, so this subclass sets Timeout and ReadWriteTimeout
        /// on each request it creates.
        /// </summary>
        private sealed class TimeoutWebClient : WebClient
        {
            public int TimeoutMs { get; set; }

            protected override WebRequest GetWebRequest(Uri address)
            {
                var request = base.GetWebRequest(address);
                if (request != null)
                {
                    request.Timeout = TimeoutMs;
                    if (request is HttpWebRequest httpRequest) httpRequest.ReadWriteTimeout = TimeoutMs;
                }
                return request;
            }
        }

#pragma warning restore CS1591
        /// <summary>
        /// Used by POSTPOST for both connecting and reading on each host attempt.
        /// </summary>
        private const int UpdateCheckTimeoutMs = 60000;

        internal enum UpdateCheckResult
        {
            Failed,
            NoUpdate,
            WillUpdate,
        };
    }
}
