/*
 * Keeps the signed-in user's state for the desktop app: an OAuth2 authorization state from
 * LoginClient, a tenant session token, and the user row read from the tenant database. Sign-in
 * runs LoginAsync first, which stores the email and token, then BeginLocalSessionAsync, which
 * opens the tenant session, loads the user and starts a four-hour timer that revalidates the
 * database session and the license key. A second timer, started separately, checks every minute
 * whether the configuration changed in the database and raises ConfigChanged. A lost session
 * clears the user and token and raises RemoteLogout, while a failed license check leads to a
 * prompt for a new key or to exiting the process.
 */
using DotNetOpenAuth.OAuth2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;
using SelnoVel.Stars.Properties;
using SelnoVel.Stars.Services.Client;
using SelnoVel.Stars.Forms.Dialogs;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace SelnoVel.Stars
{
    internal partial class LoginManager
    {
        /// <summary>
        /// Set by BeginLocalSessionAsync or SetFallbackUserInfo and cleared to null by
        /// OnRemoteLogout; GetUserInfo raises RemoteLogout when it is null.
        /// </summary>
        private UserInfo _user;

        public TenantSessionInfo LastTenantSession { get; private set; }
        
        public UserInfo UserInfo => _user;

        /// <summary>
        /// Yields 0 when no user is loaded, so 0 stands for "no user".
        /// </summary>
        public int UserNo => _user?.UserNo ?? 0;

        /// <summary>
        /// Token of the tenant session from BeginTenantSessionAsync; when it is null,
        /// IsValidSession only checks whether a user is loaded.
        /// </summary>
        public Guid? LocalSessionToken { get; private set; }

        public string OrganizationId { get; private set; }

        /// <summary>
        /// Held in memory only; ValidateLicense sets it to now or null from the USER_UPDATES flag.
        /// </summary>
        private DateTime? _lastLogin;

        public DateTime? GetLastLogin() => _lastLogin;

        public void SetLastLogin(DateTime? date)
        {
            // The in-memory value is stored before the database step, so it holds even when the
            // insert fails.
            _lastLogin = date;
            try
            {
                // Whatever the date, makes sure a USER_UPDATES row exists for the user, creating
                // it with PASSWORD_CHANGED = 1 and leaving an existing row unchanged; any
                // exception is swallowed, so callers never see a failure here.
                using (StarsDB db = new StarsDB(openConnection: true))
                using (SqlCommand cmd = db.NewCommand("IF NOT EXISTS (SELECT 1 FROM USER_UPDATES WHERE USER_ID = @USERID) INSERT INTO USER_UPDATES (USER_ID, PASSWORD_CHANGED) VALUES (@USERID, 1)"))
                {
                    cmd.Parameters.AddWithValue("@USERID", _user.UserNo);
                    cmd.ExecuteNonQuery();
                }
            } catch { }
        }

        public UserInfo GetUserInfo()
        {
            // A missing user is treated as a lost session, so listeners get RemoteLogout before
            // null is returned.
            if (_user == null)
                OnRemoteLogout(EventArgs.Empty);
            return _user;
        }

        /// <summary>
        /// While true, ProcessPendingEvents holds queued events back instead of raising them.
        /// </summary>
        private bool _inStartupMode = true;

        /// <summary>
        /// Tells the login manager that startup is finished and the
        /// worker threads are not loading new configurations and states
        /// (scheduling, validation etc). 
        /// </summary>
        public void StartupFinished()
        {
            _inStartupMode = false;
            // Raises events that were queued while startup was running.
            ProcessPendingEvents();
        }

        public async Task<bool> ChangePasswordAsync(string oldPassword, string newPassword)
        {
            if (oldPassword == null)
                throw new ArgumentNullException(nameof(oldPassword));
            if (newPassword == null)
                throw new ArgumentNullException(nameof(newPassword));

            // Requires a prior successful LoginAsync; the OAuth2 state carries the access token
            // LoginClient uses.
            if (_state?.AccessToken == null)
                throw new InvalidOperationException("Not logged in");

            LoginClient client = new LoginClient(_state);
            return await client.ChangePasswordAsync(oldPassword, newPassword);
        }

        /// <summary>
        /// Checks the database session behind LocalSessionToken through P_SESSION_VALIDATE, with up
        /// to 5 attempts that sleep 1, 2, 4, 8 and 16 seconds after each failure (31 s at worst,
        /// blocking the calling thread). Only SqlException and an unopened connection are retried;
        /// other exceptions propagate.
        /// </summary>
        private bool IsValidSession()
        {
            if (LocalSessionToken != null)
            {
                Exception firstEx = null;
                int backOff = 1000;
                int tryCount = 5;
                while (tryCount > 0)
                {
                    try
                    {
                        using (StarsDB db = new StarsDB(openConnection: true))
                        {
                            if (!db.IsConnected)
                                db.Connect();

                            if (db.IsConnected)
                            {
                                using (SqlCommand cmd = db.NewCommand("P_SESSION_VALIDATE"))
                                {
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@IN_SESSION_TOKEN", LocalSessionToken);
                                    // A nonzero return value from the procedure means the session
                                    // is gone; the token is dropped so later calls take the
                                    // no-token branch.
                                    if (cmd.ExecuteWithReturnValue() != 0)
                                    {
                                        LocalSessionToken = null;
                                        return false;
                                    }
                                    else
                                        return true;
                                }
                            }
                        }
                    }
                    catch (SqlException ex)
                    {
                        // Overwritten on each failure, so the exception logged is the most recent
                        // one.
                        firstEx = ex;
                    }
                    Thread.Sleep(backOff);
                    backOff *= 2;
                    tryCount--;
                }
                // Reached when all five attempts fail or the connection never opens; the session
                // then counts as invalid.
                if (firstEx != null)
                    ErrorLog.DumpException(firstEx, nameof(LoginManager) + "." + nameof(IsValidSession));
                return false;
            }
            else
                return _user != null;
        }

        /// <summary>
        /// Same check as IsValidSession, but a failure also clears the user and raises
        /// RemoteLogout.
        /// </summary>
        private bool ValidateSession()
        {
            if (!IsValidSession())
            {
                OnRemoteLogout(EventArgs.Empty);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Flags for events that arrive during startup; ProcessPendingEvents raises and clears them
        /// once StartupFinished has been called.
        /// </summary>
        private bool _hasPendingEventConfigChanged;
        private bool _hasPendingEventUserLogout;
        private void ProcessPendingEvents()
        {
            if (_inStartupMode)
                return;

            if (_hasPendingEventConfigChanged)
            {
                OnConfigChanged(EventArgs.Empty);
                _hasPendingEventConfigChanged = false;
            }
            if (_hasPendingEventUserLogout)
            {
                // A deferred logout is checked against the database first, so a session that is
                // valid again raises nothing.
                if (!IsValidSession())
                    OnRemoteLogout(EventArgs.Empty);
                _hasPendingEventUserLogout = false;
            }
        }

        /// <summary>
        /// Raised when a remote logout is detected
        /// </summary>
        public event EventHandler RemoteLogout;
        /// <summary>
        /// Clears the user and token and stops the four-hour validator before notifying listeners,
        /// so handlers already see the logged-out state; it runs on whichever thread calls it,
        /// timer threads included.
        /// </summary>
        protected void OnRemoteLogout(EventArgs e)
        {
            _user = null;
            LocalSessionToken = null;
            StopSessionValidator();
            RemoteLogout?.Invoke(this, e);
        }

        /// <summary>
        /// Raised when Configuration is changed remotely
        /// </summary>
        public event EventHandler ConfigChanged;
        protected void OnConfigChanged(EventArgs e)
        {
            ConfigChanged?.Invoke(this, e);
        }

        /// <summary>
        /// OnRemoteLogout leaves this timer running; EndLocalSessionAsync and
        /// StartConfigChangedPolling stop it.
        /// </summary>
        private Timer _configChangedPollingTimer;

        private void StopConfigChangedPolling()
        {
            if (_configChangedPollingTimer == null)
                return;

            // Turns off further callbacks before the timer is disposed.
            _configChangedPollingTimer.Change(Timeout.Infinite, Timeout.Infinite);
            _configChangedPollingTimer.Dispose();
            _configChangedPollingTimer = null;
        }

        /// <summary>
        /// Restarts polling, disposing any existing timer first so that two calls still leave one
        /// timer; the first check runs after 60 s and then every 60 s on a thread-pool thread.
        /// </summary>
        public void StartConfigChangedPolling()
        {
            StopConfigChangedPolling();
            _configChangedPollingTimer = new Timer(new TimerCallback(s =>
            {
                Exception firstEx = null;
                int backOff = 1000;
                int tryCount = 5;
                while (tryCount > 0)
                {
                    try
                    {
                        using (StarsDB db = new StarsDB(openConnection: true))
                        {
                            // With no connection the attempt sleeps and counts as a retry, giving
                            // waits of 1, 2, 4, 8 and 16 s over 5 attempts.
                            if (!db.IsConnected)
                            {
                                Thread.Sleep(backOff);
                                backOff *= 2;
                            }
                            else
                            {
                                using (SqlCommand cmd = db.NewCommand("SELECT [LastUpdate] FROM [dbo].[CacheNotification] WHERE [Id] = 'Configuration'"))
                                {
                                    // Raises ConfigChanged only when the stored LastUpdate is
                                    // newer than the loaded configuration; a missing row or NULL
                                    // gives a null DateTime?, and a lifted comparison with null is
                                    // false. Example: loaded at 10:00, row at 10:05, so the event
                                    // is raised.
                                    if (Globals.Configuration.LastUpdated < (cmd.ExecuteScalar() as DateTime?))
                                    {
                                        OnConfigChanged(EventArgs.Empty);
                                    }
                                }
                                // One successful query ends this tick; the next tick checks again.
                                return;
                            }
                        }
                    }
                    catch (SqlException ex)
                    {
                        firstEx = ex;
                        Thread.Sleep(backOff);
                        backOff *= 2;
                    }
                    tryCount--;
                }
                // Logged only when no attempt got through.
                if (firstEx != null)
                    ErrorLog.DumpException(firstEx, nameof(LoginManager) + ", Config change polling");
            }), null, 60000, 60000);
        }

        /// <summary>
        /// Stops both timers first so that no callback runs against a half-ended session. The token
        /// and organization are cleared only after P_SESSION_DELETE succeeds; a SqlException
        /// reaches the caller with both still set.
        /// </summary>
        public async Task EndLocalSessionAsync()
        {
            StopConfigChangedPolling();
            StopSessionValidator();

            if (LocalSessionToken != null)
            {
                try
                {
                    using (StarsDB db = new StarsDB(openConnection: true))
                    using (SqlCommand cmd = db.NewCommand("P_SESSION_DELETE"))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@IN_SESSION_TOKEN", LocalSessionToken);
                        await cmd.ExecuteNonQueryAsync();
                    }
                    LocalSessionToken = null;
                    OrganizationId = null;
                }
                catch (SqlException)
                {
                    throw;
                }
            }
        }

        public async Task LogoutAsync()
        {
            await EndLocalSessionAsync();
            // Dropping the OAuth2 state makes the token-based methods throw "Not logged in"
            // afterwards.
            _state = null;
        }

        private Timer _sessionValidator;
        /// <summary>
        /// Runs DoValidation every 240 minutes (240 × 60000 ms = 4 h), the first time after 4 h, on
        /// a thread-pool thread.
        /// </summary>
        private void StartSessionValidator()
        {
            if (_sessionValidator != null)
                StopSessionValidator();
            _sessionValidator = new Timer(new TimerCallback(s => DoValidation()),
                                          null,
                                          240 * 60000,
                                          240 * 60000);
        }

        /// <summary>
        /// Checks the session, then the license. A failed session check has already raised
        /// RemoteLogout, so it stops there. Cancelling the reconnect dialog exits with code -3; any
        /// other failure, an invalid or expired key included, asks Globals.GetNewLicenseKey for a
        /// replacement and exits with -2 if none is given.
        /// </summary>
        private void DoValidation()
        {
            if (!ValidateSession())
                return;

            string currentCompany = null;
            string currentKey = null;

            try
            {
                try
                {
                    // The out values go to GetNewLicenseKey so the prompt can start from the
                    // current company and key; they stay null if the failure comes before the key
                    // row is read.
                    if (!ValidateCurrentKey(out currentCompany, out currentKey))
                        throw new InvalidOperationException("Validation failed");
                }
                catch (OperationCanceledException)
                {
                    Environment.Exit(-3);
                }

                var expiryDate = Globals.Configuration?.Registration?.Expiration;
                // ValidateLicense checks the decoded expiry; this line checks the expiry in the
                // loaded configuration.
                if (expiryDate != null && expiryDate < DateTime.Today)
                {
                    throw new InvalidOperationException("Expired key was returned ok from validator");
                }
            }
            catch
            {
                if (!Globals.GetNewLicenseKey(this, currentCompany, currentKey))
                    Environment.Exit(-2);
            }
        }

        private void StopSessionValidator()
        {
            if (_sessionValidator == null)
                return;

            // Disposing a System.Threading.Timer stops future callbacks, but one that is already
            // running may still finish.
            _sessionValidator.Dispose();
            _sessionValidator = null;
        }

        /// <summary>
        /// Set by LoginAsync and cleared by LogoutAsync; its AccessToken decides whether the
        /// token-based methods may run.
        /// </summary>
        private DotNetOpenAuth.OAuth2.IAuthorizationState _state;

        /// <summary>
        /// Returns null when the database can't be reached, which makes the caller retry; false
        /// when P_GET_CURRENT_REG_KEY returns no row; otherwise the result of ValidateLicense,
        /// which may itself be null.
        /// </summary>
        private bool? ValidateCurrentKeyCore(out string currentCompany, out string currentKey)
        {
            using (StarsDB db = new StarsDB(false))
            {
                if (!db.Connect())
                {
                    currentCompany = null;
                    currentKey = null;
                    return null;
                }

                using (SqlCommand cmd = db.NewCommand(" SELECT REGISTRATION_KEY, COMPANY_NAME " +
                                                      " FROM P_GET_CURRENT_REG_KEY()"))
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Column 1 is the company name and column 0 the key, matching the SELECT
                        // order.
                        currentCompany = reader.GetString(1);
                        currentKey = reader.GetString(0);
                        return this.ValidateLicense(new LicenseKey(currentKey), currentCompany);
                    }
                    else
                    {
                        currentCompany = null;
                        currentKey = null;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Tries ValidateCurrentKeyCore three times with sleeps of 200, 400 and 800 ms in between.
        /// SqlException numbers of 50000 and above are user-defined errors raised by the database
        /// and are rethrown at once, while lower numbers count as connection trouble and are
        /// retried. Without a definite answer after that, it keeps retrying inside a modal dialog.
        /// </summary>
        public bool ValidateCurrentKey(out string currentCompany, out string currentKey)
        {
            bool? success = null;
            int wait = 200;
            int tryCount = 3;
            while (tryCount > 0)
            {
                try
                {
                    success = ValidateCurrentKeyCore(out currentCompany, out currentKey);
                    if (success.HasValue)
                        return success.Value;
                }
                catch (SqlException ex)
                {
                    if (ex.Number >= 50000)
                        throw;
                }
                Thread.Sleep(wait);
                wait *= 2;
                tryCount--;
            }
            string returnedCompany = null;
            string returnedKey = null;
            LongRunningOperationDialog dlg = null;
            // The dialog is built on the UI thread; its action retries every 2 s until it gets a
            // non-null result and writes to the captured success, returnedCompany and returnedKey.
            Globals.InvokeOnUIThread(new Action(() =>
            {
                dlg = new LongRunningOperationDialog("Your Internet connection seems unstable.\nTrying to reconnect to Stars...",
                    new Action(() =>
                    {
                        while (true)
                        {
                            try
                            {
                                success = ValidateCurrentKeyCore(out returnedCompany, out returnedKey);
                                if (success.HasValue)
                                    return;
                            }
                            catch (SqlException ex)
                            {
                                if (ex.Number >= 50000)
                                    throw;
                            }
                            Thread.Sleep(2000);
                        }
                    }))
                {
                    CancelLinkVisible = true,
                    Width = 500,
                };
            }));

            try
            {
                // Cancel becomes OperationCanceledException, which DoValidation turns into exit
                // code -3.
                if (Globals.ShowDialogOnMainForm(dlg) == DialogResult.Cancel)
                {
                    throw new OperationCanceledException();
                }

                // An exception held by the dialog is rethrown here on the caller's thread.
                if (dlg.Exception != null)
                    throw dlg.Exception;
            }
            finally
            {
                dlg?.Dispose();
            }
            currentCompany = returnedCompany;
            currentKey = returnedKey;
            // success has a value when the dialog's loop ended normally; GetValueOrDefault gives
            // false for any other way out.
            return success.GetValueOrDefault();
        }


        public bool? ValidateLicense(LicenseKey key, string companyName)
        {
            bool? passwordChange = true;

            try
            {
                using (StarsDB db = new StarsDB(openConnection: true))
                using (SqlCommand cmd = db.NewCommand("SELECT TOP 1 PASSWORD_CHANGED FROM dbo.USER_UPDATES WHERE USER_ID = @USERID"))
                {
                    cmd.Parameters.AddWithValue("@USERID", _user.UserNo.ToString());
                    // A missing row yields null and a NULL column yields DBNull; both make the
                    // cast to bool throw, which sends control to the catch.
                    passwordChange = (bool)cmd.ExecuteScalar();
                }

                if (passwordChange.HasValue)
                {
                    if (passwordChange == true)
                        SetLastLogin(DateTime.Now);
                    else
                        SetLastLogin(null);
                }
            }
            catch
            {
                // Any failure clears the last login; SetLastLogin also creates a row with
                // PASSWORD_CHANGED = 1 if there is none, so the next read for that user gives
                // true.
                SetLastLogin(null);
            }

            // Rolling hash over the name: each character's low byte plus the checksum shifted left
            // by 6 and by 16, minus the checksum, in wrapping uint arithmetic. Example "AB": 'A'
            // gives 65, then 'B' gives 66 + 4160 + 4259840 − 65 = 4264001.
            uint checkSum = 0;
            // Names of 15 characters or fewer get a fixed suffix before hashing, and longer names
            // are hashed as they are; only the hash sees the suffix, as @CN receives the plain
            // name.
            string paddedCompanyName = companyName.Length > 15 ? companyName : companyName + "_edoC 8V yssalC_";
            for (int i = 0; i < paddedCompanyName.Length; i++)
                checkSum = (byte)paddedCompanyName[i] + (checkSum << 6) + (checkSum << 16) - checkSum;

            using (StarsDB db = new StarsDB(false))
            {
                if (!db.Connect())
                    return null;

                using (SqlCommand decoderCmd = db.NewCommand("P_DECODE_LICENSE_CODE"))
                {
                    // key.LicenseData must hold at least 13 bytes; each goes into its own @BYTE0
                    // to @BYTE12 parameter.
                    for (int i = 0; i < 13; ++i)
                        decoderCmd.Parameters.AddWithValue("@BYTE" + i, key.LicenseData[i]);
                    // In the default unchecked context the uint is reinterpreted as int, so
                    // checksums above int.MaxValue are passed as negative numbers.
                    decoderCmd.Parameters.AddWithValue("@CH", (int)checkSum);
                    decoderCmd.Parameters.AddWithValue("@RK", key.Key);
                    decoderCmd.Parameters.AddWithValue("@CN", companyName);
                    decoderCmd.Parameters.AddRange(new[]
                    {
                        new SqlParameter("@V", SqlDbType.SmallInt) {Direction = ParameterDirection.Output},
                        new SqlParameter("@U", SqlDbType.SmallInt) {Direction = ParameterDirection.Output},
                        new SqlParameter("@E", SqlDbType.Date) {Direction = ParameterDirection.Output},
                        new SqlParameter("@P", SqlDbType.Int) {Direction = ParameterDirection.Output},
                        new SqlParameter("@D", SqlDbType.SmallInt) {Direction = ParameterDirection.Output},
                        new SqlParameter("@VER", SqlDbType.SmallInt) {Direction = ParameterDirection.Output},
                        new SqlParameter("@L", SqlDbType.SmallInt) {Direction = ParameterDirection.Output}
                    });
                    decoderCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    decoderCmd.ExecuteNonQuery();

                    // The smallint outputs are narrowed to byte because Enum.IsDefined throws when
                    // the value's type differs from the enum's underlying type; a NULL output
                    // makes the cast throw.
                    if (!Enum.IsDefined(typeof(DistributionCenters), (byte)(short)decoderCmd.Parameters["@D"].Value))
                        return false;

                    if (!Enum.IsDefined(typeof(Versions), (byte)(short)decoderCmd.Parameters["@VER"].Value))
                        return false;

                    if (!Enum.IsDefined(typeof(Localizations), (byte)(short)decoderCmd.Parameters["@L"].Value))
                        return false;
                   
                    // A license whose decoded expiry is before today is rejected; one that expires
                    // today still passes.
                    if ((DateTime)decoderCmd.Parameters["@E"].Value < DateTime.Today)
                        return false;

                    bool result = (short)decoderCmd.Parameters["@V"].Value == 1;
                    return result;
                }
            }
        }

        public async Task<List<TenantInfo>> ListAuthorizedTenantsAsync()
        {
            if (_state?.AccessToken == null)
                throw new InvalidOperationException("Not logged in");

            LoginClient client = new LoginClient(_state);
            return await client.ListAuthorizedTenantsAsync();
        }

        /// <summary>
        /// Returns null without a local session; otherwise combines the configured database server
        /// and path with the user number and session token.
        /// </summary>
        public IUserSessionInfo GetUserSessionInfo()
        {
            if (!LocalSessionToken.HasValue)
                return null;
            else
                return new UserSessionInfo(
                    Properties.Settings.Default.DBServer,
                    Properties.Settings.Default.DBPath,
                    _user.UserNo,
                    LocalSessionToken.Value);
        }

        /// <summary>
        /// Keeps the email for GetUserInfoAsync, which matches USERS.Email against it, so this must
        /// run before BeginLocalSessionAsync. Returns false when the token response has no access
        /// token.
        /// </summary>
        public async Task<bool> LoginAsync(string email, string password, string tenantId = null)
        {
            LoginClient client = new LoginClient(null);
            _email = email;
            _state = await client.GetTokenAsync(email, password, tenantId);
            return _state.AccessToken != null;
        }

        /// <summary>
        /// Sets the user and organization without a tenant session; with no LocalSessionToken,
        /// IsValidSession then counts the session as valid while a user is set.
        /// </summary>
        public void SetFallbackUserInfo(UserInfo userInfo, string organizationId)
        {
            _user = userInfo;
            OrganizationId = organizationId;
        }

        /// <summary>
        /// If no user row matches the email, the token and organization are reset and false is
        /// returned, while LastTenantSession stays set; the session validator starts only on
        /// success.
        /// </summary>
        public async Task<bool> BeginLocalSessionAsync(TenantInfo tenant)
        {
            if (_state?.AccessToken == null)
                throw new InvalidOperationException("Not logged in");

            LoginClient client = new LoginClient(_state);
            
            LastTenantSession = await client.BeginTenantSessionAsync(tenant.Id);

            LocalSessionToken = LastTenantSession.SessionToken;
            OrganizationId = tenant.Id;
            // Applied before GetUserInfoAsync opens its StarsDB connection.
            Settings.Default.OverrideDefaults(LastTenantSession);
            _user = await GetUserInfoAsync();
            if (_user == null)
            {
                LocalSessionToken = null;
                OrganizationId = null;
                return false;
            }

            StartSessionValidator();
            return true;
        }

        private string _email;

        /// <summary>
        /// Reads the signed-in user's row (matched by sign-in email) from the tenant database, or
        /// null when the organization has no such user.
        /// </summary>
        private async Task<UserInfo> GetUserInfoAsync()
        {
            // Connecting can take minutes when the server does not answer: it runs off the UI thread.
            using (StarsDB db = await Task.Run(() => new StarsDB(openConnection: true)))
            {
                UserInfo user;
                using (SqlCommand cmd = db.NewCommand("SELECT USER_NO, FNAME, LNAME, LOCATION_NO, RESTRICT_LOCATION, DEFAULT_ALL_LOCATION FROM USERS WHERE Email = @email"))
                {
                    cmd.Parameters.AddWithValue("@email", _email);
                    using (SqlDataReader reader = await cmd.ExecuteReaderAsync())
                    {
                        if (!await reader.ReadAsync())
                            return null;
                        // RESTRICT_LOCATION is true only when it is non-NULL and equal to 1, a
                        // NULL DEFAULT_ALL_LOCATION counts as false, and a NULL LOCATION_NO stays
                        // null.
                        user = new UserInfo(_email, Convert.ToInt32(reader["USER_NO"]),
                            reader["LOCATION_NO"] as int?, !(reader["RESTRICT_LOCATION"] is DBNull) && Convert.ToInt32(reader["RESTRICT_LOCATION"]) == 1,
                            reader["DEFAULT_ALL_LOCATION"] as bool? ?? false)
                        {
                            FirstName = reader["FNAME"] as string,
                            LastName = reader["LNAME"] as string,
                            Email = _email,
                        };
                    }
                }
                // A null name part joins as an empty string, and Trim removes the leftover space,
                // so "Ann" with no last name becomes "Ann".
                user.DisplayName = (user.FirstName + " " + user.LastName).Trim();
                // Each USER_LOCATION row adds one location number; with no rows the list stays as
                // the constructor left it.
                using (SqlCommand cmd = db.NewCommand("SELECT LOCATION_NO FROM USER_LOCATION WHERE USER_NO = @UserNo"))
                {
                    cmd.Parameters.AddWithValue("@UserNo", user.UserNo);
                    using (SqlDataReader reader = await cmd.ExecuteReaderAsync())
                        while (await reader.ReadAsync())
                            user.LocationNos.Add(reader.GetInt32(0));
                }
                return user;
            }
        }

        /// <summary>
        /// Builds a new ApiClient around the current OAuth2 state on each call and requires a prior
        /// LoginAsync.
        /// </summary>
        public ApiClient GetApiClient()
        {
            if (_state?.AccessToken == null)
                throw new InvalidOperationException("Not logged in");

            return new ApiClient(_state);
        }
    }
}
