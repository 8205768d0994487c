/*
 * Caches the application's system configuration and keeps it editable. ManCacheConfig reads every
 * name and value row of the APP_CONFIG table into this object's properties and into the nested
 * Types holders. The first LoadConfig builds a static TableAdapterManager that fills the lookup
 * tables of the SystemConfiguration dataset, and later reloads refill them in place. Each editable
 * setting keeps a current field and a double-underscore backup: GetChanges turns the differences
 * into config name and text pairs, AcceptChanges writes them and the dataset back and then forces
 * a reload, and RejectChanges copies the backups back. Reloads raise Reloading before the refill
 * and Reloaded after it, and BindingHelper and ReloadProtector hook those events to re-read
 * bindings and keep ComboBox selections, while the Bind helpers and DataProviders expose the
 * cached tables to screens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelnoVel.Stars.CometUI.FeeRules.DataInterfaces;
using SelnoVel.Stars.CometUI.FeeRules.Models;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;

namespace SelnoVel.Stars
{
#pragma warning disable 1591

    /// <summary>
    /// Class used to allow Controls to be bound to Configuration Properties, and the Configuration Reloaded event. Use with the static methods BindingHelper(...)
    /// </summary>
    internal class StarsConfiguration : BackupNotifier
    {

        /// <summary>
        /// Api providers
        /// </summary>
        #region api providers
        private DataProviders.CountryCollectionDataProvider _countryCollectionDataProvider;
        /// <summary>
        /// Created on first access and then cached in the field, so every caller gets the same
        /// provider object. The provider holds this configuration rather than a table, so it reads
        /// whatever rows DataTables.COUNTRY holds when its query is enumerated, including rows
        /// refilled by later reloads.
        /// </summary>
        public DataProviders.CountryCollectionDataProvider CountryCollectionDataProvider => 
            _countryCollectionDataProvider ??
            (_countryCollectionDataProvider = new DataProviders.CountryCollectionDataProvider(this));

        /// <summary>
        /// Backing field for the lazily created visa type provider. It stays null until the
        /// property below is first read.
        /// </summary>
        private DataProviders.VisaTypeCollectionDataProvider _visaTypeCollectionDataProvider;
        /// <summary>
        /// Built lazily in the same way as the country provider and bound to this configuration.
        /// Its GetData reads the LOOKUP_CODE table of DataTables at the moment the returned query
        /// is enumerated.
        /// </summary>
        public DataProviders.VisaTypeCollectionDataProvider VisaTypeCollectionDataProvider =>
            _visaTypeCollectionDataProvider ??
            (_visaTypeCollectionDataProvider = new DataProviders.VisaTypeCollectionDataProvider(this));
        #endregion

        /// <summary>
        /// Stamped with StarsDB.GetServerDate() at the start of the first load and of every reload
        /// that actually runs, before any configuration row or table is read. A reload that is
        /// deferred because DisableAutoUpdate is set leaves it unchanged, and so does a load that
        /// fails before reaching that call.
        /// </summary>
        public DateTime LastUpdated { get; private set; }

        /// <summary>
        /// ManCacheConfig assigns into these holders in place rather than replacing them, so a
        /// control bound to a holder property such as Company.Name keeps the same source object
        /// across reloads. Replacing a holder through its public setter changes what GetChanges,
        /// AcceptChanges and RejectChanges act on, and the new object starts with whatever values
        /// and backups it was built with.
        /// </summary>
        public Types.Company Company { get; set; }
        public Types.ClassSessions ClassSessions { get; set; }
        public Types.CustomFields CustomFields { get; set; }
        public Types.Registration Registration { get; set; }
        public Types.EarnedFees EarnedFees { get; set; }
        public Types.OfferItemFormats OfferItemFormats { get; set; }
        public Types.ABAFileInfo ABAFileInfo { get; set; }

        public Types.Insurance Insurance { get; set; }

        #region System Config

        /// <summary>
        /// Loaded from the SYSVER row and written back under the same key by GetChanges. Like most
        /// properties in this region it is a plain value with a guarded setter, and its backup
        /// lives in __DBVersion further down.
        /// </summary>
        public string DBVersion
        {
            get { return _DBVersion; }
            set
            {
                // The setter raises PropertyChanged only when the new text differs by ordinal
                // comparison, so the repeated assignment ManCacheConfig makes on every reload
                // notifies listeners only when the stored value has really changed.
                if (_DBVersion != value)
                {
                    _DBVersion = value;
                    OnPropertyChanged("DBVersion");
                }
            }
        }

        /// <summary>
        /// Stored in APP_CONFIG as the integer value of the enum: ManCacheConfig parses it with
        /// Convert.ToInt32 and casts, and GetChanges writes ((int)value).ToString(). The two sides
        /// round-trip as long as the stored text is a plain integer; a number with no named enum
        /// member is still accepted and kept as is.
        /// </summary>
        public StarsDB.Enums.StudentRequiredFields StudentRequiredFields
        {
            get { return _StudentRequiredFields; }
            set
            {
                if (_StudentRequiredFields != value)
                {
                    _StudentRequiredFields = value;
                    OnPropertyChanged("StudentRequiredFields");
                }
            }
        }

        /// <summary>
        /// Backed by _OperWeekType and persisted under OPERATING_WEEK_TYPE as an Int16.
        /// ManCacheConfig uses Convert.ToInt16 and GetChanges casts to Int16, so the enum values in
        /// use have to fit that range for loading and saving to agree.
        /// </summary>
        public StarsDB.Enums.OperatingWeekType OperatingWeekType
        {
            get { return _OperWeekType; }
            set
            {
                if (_OperWeekType != value)
                {
                    _OperWeekType = value;
                    OnPropertyChanged("OperatingWeekType");
                }
            }
        }

        /// <summary>
        /// Parsed from WEEK_CALC_DATE with the en-AU culture and written back through
        /// FormatWeekCalcDate, which formats with that same culture. Using one fixed culture in
        /// both directions keeps the day and month from being swapped when the machine's current
        /// culture orders them differently.
        /// </summary>
        public DateTime WeekCalcDate
        {
            get { return _WeekCalcDate; }
            set
            {
                if (_WeekCalcDate != value)
                {
                    _WeekCalcDate = value;
                    OnPropertyChanged("WeekCalcDate");
                }
            }
        }

        /// <summary>
        /// Kept exactly as the text stored under MIN_APP_VERSION. This class never parses it as a
        /// version; it only stores it and compares it as a string to detect edits.
        /// </summary>
        public string MinAppVersion
        {
            get { return _MinAppVersion; }
            set
            {
                if (_MinAppVersion != value)
                {
                    _MinAppVersion = value;
                    OnPropertyChanged("MinAppVersion");
                }
            }
        }

        /// <summary>
        /// Loaded from the row whose CONFIG_NAME equals the property name. Its backing field is
        /// public and is declared with the backups further down; the backup copy is refreshed at
        /// the end of each ManCacheConfig.
        /// </summary>
        public string MoodleAccessToken
        {
            get { return _MoodleAccessToken; }
            set
            {
                if (_MoodleAccessToken != value)
                {
                    _MoodleAccessToken = value;
                    OnPropertyChanged("MoodleAccessToken");
                }
            }
        }

        /// <summary>
        /// Loaded the same way as the access token, from a row named exactly like the property,
        /// with a public backing field.
        /// </summary>
        public string MoodleAPILink
        {
            get { return _MoodleAPILink; }
            set
            {
                if (_MoodleAPILink != value)
                {
                    _MoodleAPILink = value;
                    OnPropertyChanged("MoodleAPILink");
                }
            }
        }

        /// <summary>
        /// Loaded from a row named exactly like the property; the setter follows the usual
        /// changed-value guard before notifying.
        /// </summary>
        public string MoodleSyncAPI
        {
            get { return _MoodleSyncAPI; }
            set
            {
                if (_MoodleSyncAPI != value)
                {
                    _MoodleSyncAPI = value;
                    OnPropertyChanged("MoodleSyncAPI");
                }
            }
        }
        /// <summary>
        /// A missing or empty stored value reads back as "FullService", so callers of the getter
        /// never see null or an empty string. The setter still stores whatever it is given, and its
        /// guard compares against the raw field, so assigning null over a stored null raises
        /// nothing.
        /// </summary>
        public string MoodleType
        {
            get { return string.IsNullOrEmpty(_MoodleType) ? "FullService" : _MoodleType; }
            set
            {
                if (_MoodleType != value)
                {
                    _MoodleType = value;
                    OnPropertyChanged("MoodleType");
                }
            }
        }

        /// <summary>
        /// Trims the effective type and compares it with "Standard" ignoring case. For example "
        /// standard " gives true, "FullService" gives false, and an unset value also gives false
        /// because the getter turns it into "FullService" first.
        /// </summary>
        public bool IsStandardMoodleConnection => string.Equals(MoodleType?.Trim(), "Standard", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Persisted under CHANGE_COURSE_SESSION_FILTER. The setter raises PropertyChanged with
        /// that config key rather than with the property name, so a listener that filters
        /// notifications by name has to look for the key text.
        /// </summary>
        public bool ChangeCourseNameSessionFiltering
        {
            get { return _ChangeCourseNameSessionFiltering; }
            set
            {
                if (_ChangeCourseNameSessionFiltering != value)
                {
                    _ChangeCourseNameSessionFiltering = value;
                    OnPropertyChanged("CHANGE_COURSE_SESSION_FILTER");
                }
            }
        }

        /// <summary>
        /// Booleans such as this one are stored as bool.ToString() text, "True" or "False", and
        /// read back with Convert.ToBoolean, which accepts either spelling in any letter case. Any
        /// other stored text makes the conversion throw, which ends ManCacheConfig part-way and is
        /// caught and logged by LoadConfig.
        /// </summary>
        public bool AllowInsuranceAgentRefund
        {
            get { return _AllowInsuranceAgentRefund; }
            set
            {
                if (_AllowInsuranceAgentRefund != value)
                {
                    _AllowInsuranceAgentRefund = value;
                    OnPropertyChanged("AllowInsuranceAgentRefund");
                }
            }
        }

        /// <summary>
        /// Persisted under ALLOW_CHANGES_TO_CANCELED_ENROLLMENT, whose last word is singular,
        /// unlike the property name; the key in GetChanges and the case label in ManCacheConfig
        /// must stay identical.
        /// </summary>
        public bool AllowChangesToCanceledEnrollments
        {
            get { return _AllowChangesToCanceledEnrollments; }
            set
            {
                if (_AllowChangesToCanceledEnrollments != value)
                {
                    _AllowChangesToCanceledEnrollments = value;
                    OnPropertyChanged("AllowChangesToCanceledEnrollments");
                }
            }
        }

        
        /// <summary>
        /// Persisted under FEE_OVERRIDE as bool text and read back with Convert.ToBoolean.
        /// </summary>
        public bool FeeOverride
        {
            get { return _FeeOverride; }
            set
            {
                if (_FeeOverride != value)
                {
                    _FeeOverride = value;
                    OnPropertyChanged("FeeOverride");
                }
            }
        }

        /// <summary>
        /// Persisted under ENABLE_DEPRECATED as bool text, with the usual current and backup pair
        /// declared further down.
        /// </summary>
        public bool EnableDeprecated
        {
            get { return _EnableDeprecated; }
            set
            {
                if (_EnableDeprecated != value)
                {
                    _EnableDeprecated = value;
                    OnPropertyChanged("EnableDeprecated");
                }
            }
        }
        
        /// <summary>
        /// Held as plain text from TEMPLATE_DIR. Nothing here checks that the folder exists or
        /// normalises the path; the value is stored and written back exactly as given.
        /// </summary>
        public string TemplateDir
        {
            get { return _TemplateDir; }
            set
            {
                if (_TemplateDir != value)
                {
                    _TemplateDir = value;
                    OnPropertyChanged("TemplateDir");
                }
            }
        }
        
        /// <summary>
        /// Persisted under ATTENDANCE_ROUND_DOWN as bool text and loaded with Convert.ToBoolean.
        /// </summary>
        public bool AttendanceRoundDown
        {
            get { return _AttendanceRoundDown; }
            set
            {
                if (_AttendanceRoundDown != value)
                {
                    _AttendanceRoundDown = value;
                    OnPropertyChanged("AttendanceRoundDown");
                }
            }
        }

        /// <summary>
        /// Both the value and its backup start as true, so when APP_CONFIG has no
        /// AUTO_DIARY_ENABLED row the setting stays enabled and GetChanges reports no difference
        /// for it. This is the only top-level setting here with a non-default starting value.
        /// </summary>
        private bool _AutoDiaryEnabled = true;
        private bool __autoDiaryEnabled = true;
        public bool AutoDiaryEnabled
        {
            get { return _AutoDiaryEnabled; }
            set
            {
                if (_AutoDiaryEnabled != value)
                {
                    _AutoDiaryEnabled = value;
                    OnPropertyChanged("AutoDiaryEnabled");
                }
            }
        }
        
        /// <summary>
        /// Persisted under ALLOW_EDIT_FEES_AFTER_IN_USE, a key that differs in wording from the
        /// property name; both GetChanges and ManCacheConfig use that exact key.
        /// </summary>
        public bool AllowEditFeeInUse
        {
            get { return _AllowEditFeeInUse; }
            set
            {
                if (_AllowEditFeeInUse != value)
                {
                    _AllowEditFeeInUse = value;
                    OnPropertyChanged("AllowEditFeeInUse");
                }
            }
        }

        /// <summary>
        /// Persisted under USE_STUDENT_LOCATION_FILTER as bool text.
        /// </summary>
        public bool UseStudentLocationFilter
        {
            get { return _UseStudentLocationFilter; }
            set
            {
                if (_UseStudentLocationFilter != value)
                {
                    _UseStudentLocationFilter = value;
                    OnPropertyChanged("UseStudentLocationFilter");
                }
            }
        }

        /// <summary>
        /// Persisted under USE_PROVIDER_LOCAL_ADDRESS as bool text.
        /// </summary>
        public bool UseProviderLocalAddress
        {
            get { return _UseProviderLocalAddress; }
            set
            {
                if (_UseProviderLocalAddress != value)
                {
                    _UseProviderLocalAddress = value;
                    OnPropertyChanged("UseProviderLocalAddress");
                }
            }
        }

        /// <summary>
        /// Stored under QB_TRANS_SYNC_DATE with en-AU formatting when written and en-AU parsing
        /// when read, the same convention as the week calculation date. The compact setter still
        /// raises PropertyChanged only when the value really changes.
        /// </summary>
        public DateTime QBTransSyncDate
        {
            get { return _QBTransSyncDate; }
            set { if (_QBTransSyncDate != value) { _QBTransSyncDate = value; this.OnPropertyChanged("QBTransSyncDate"); } }
        }

        /// <summary>
        /// This flag and the two that follow are persisted under PAYMENTS_INSURANCE_ARRIVED,
        /// PAYMENTS_COMMISSION_ARRIVED and PAYMENTS_COMMISSION_CANCELED as bool text, each with its
        /// own backup.
        /// </summary>
        public bool PaymentsInsuranceArrived
        {
            get { return this._PaymentsInsuranceArrived; }
            set { if (this._PaymentsInsuranceArrived != value) { this._PaymentsInsuranceArrived = value; this.OnPropertyChanged("PaymentsInsuranceArrived"); } }
        }

        public bool PaymentsCommissionArrived
        {
            get { return this._PaymentsCommissionArrived; }
            set { if (this._PaymentsCommissionArrived != value) { this._PaymentsCommissionArrived = value; this.OnPropertyChanged("PaymentsCommissionArrived"); } }
        }

        public bool PaymentsCommissionCanceled
        {
            get { return this._PaymentsCommissionCanceled; }
            set { if (this._PaymentsCommissionCanceled != value) { this._PaymentsCommissionCanceled = value; this.OnPropertyChanged("PaymentsCommissionCanceled"); } }
        }
        
        /// <summary>
        /// Paired with the week count below; the two are stored under separate mixed-case keys and
        /// loaded independently, so one can change without the other.
        /// </summary>
        public bool OfferAutoSplitTuitionInstallments
        {
            get { return _OfferAutoSplitTuitionInstallments; }
            set
            {
                if (_OfferAutoSplitTuitionInstallments != value)
                {
                    _OfferAutoSplitTuitionInstallments = value;
                    OnPropertyChanged("OfferAutoSplitTuitionInstallments");
                }
            }
        }

        /// <summary>
        /// Loaded with Convert.ToInt32 and written with int.ToString. Nothing here restricts the
        /// range, so zero or a negative count is stored and saved as given.
        /// </summary>
        public int OfferAutoSplitTuitionInstallmentsWeeks
        {
            get { return _OfferAutoSplitTuitionInstallmentsWeeks; }
            set
            {
                if (_OfferAutoSplitTuitionInstallmentsWeeks != value)
                {
                    _OfferAutoSplitTuitionInstallmentsWeeks = value;
                    OnPropertyChanged("OfferAutoSplitTuitionInstallmentsWeeks");
                }
            }
        }

        /// <summary>
        /// Its key, PromptOnNonTuitionCommission, is mixed case and identical to the property name;
        /// the switch in ManCacheConfig matches it case-sensitively.
        /// </summary>
        public bool PromptOnNonTuitionCommission
        {
            get { return _PromptOnNonTuitionCommission; }
            set
            {
                if (_PromptOnNonTuitionCommission != value)
                {
                    _PromptOnNonTuitionCommission = value;
                    OnPropertyChanged("PromptOnNonTuitionCommission");
                }
            }
        }

        /// <summary>
        /// The tuition prorating flag is persisted under a mixed-case key that must match the case
        /// label in ManCacheConfig exactly; the setter follows the usual changed-value guard.
        /// </summary>
        public bool LanvaviaProrateTuition
        {
            get { return _LanvaviaProrateTuition; }
            set
            {
                if (_LanvaviaProrateTuition != value)
                {
                    _LanvaviaProrateTuition = value;

                    OnPropertyChanged("LanvaviaProrateTuition");
                }
            }
        }

        #endregion

        #region Registration Settings
        /// <summary>
        /// Each of these five flags tests one bit of Registration.ProductFeatures with (features
        /// &amp; flag) == flag. For example, features holding Academic and MultiLocation make
        /// Academic and MultiLocation true and the other three false. They are computed on every
        /// read, so they change as soon as ManCacheConfig assigns new features, and ManCacheConfig
        /// raises PropertyChanged for any of them that flips.
        /// </summary>
        public bool Academic { get { return (Registration.ProductFeatures & ProductFeatures.Academic) == ProductFeatures.Academic; } }
        public bool Language { get { return (Registration.ProductFeatures & ProductFeatures.Language) == ProductFeatures.Language; } }
        public bool MultiLocation { get { return (Registration.ProductFeatures & ProductFeatures.MultiLocation) == ProductFeatures.MultiLocation; } }
        /// <summary>
        /// MultiCompany decides whether the company and bank account tables are filled with every
        /// row or with the single-company queries on each load and reload.
        /// </summary>
        public bool MultiCompany { get { return (Registration.ProductFeatures & ProductFeatures.MultiCompany) == ProductFeatures.MultiCompany; } }
        public bool WebService { get { return (Registration.ProductFeatures & ProductFeatures.WebService) == ProductFeatures.WebService; } }
        #endregion

        #region Data Tables
        /// <summary>
        /// The typed dataset that every Bind helper and data provider reads from. The adapters fill
        /// its tables in place on each reload, so DataViews created over these tables follow the
        /// refilled rows, while copies made with CopyToDataTable keep the rows they had when they
        /// were copied.
        /// </summary>
        public SystemConfiguration DataTables { get; set; }
        #endregion

        #region Reloading Event
        /// <summary>
        /// Event is raised when the configuration reloads (which is recieving a push data notification and receiving a database update)
        /// </summary>
        public event EventHandler Reloading;
        /// <summary>
        /// Raised once every lookup table has been refilled, while Reloading is raised before
        /// ManCacheConfig runs. Neither event fires on the first load in
        /// InstantiateManagerAndLoadConfig, or when a reload is deferred because DisableAutoUpdate
        /// is set.
        /// </summary>
        public event EventHandler Reloaded;
        /// <summary>
        /// Copies the delegate to a local before the null check so that a handler removed between
        /// the check and the call cannot leave a null to invoke.
        /// </summary>
        protected virtual void OnReloading(EventArgs e)
        {
            EventHandler handler = this.Reloading;
            if (handler != null)
                handler(this, e);
        }
        /// <summary>
        /// Handlers run synchronously on the thread that called LoadConfig or AcceptChanges, and an
        /// exception thrown by a handler propagates back through ReloadConfig to that caller.
        /// </summary>
        protected virtual void OnReloaded(EventArgs e)
        {
            EventHandler handler = this.Reloaded;
            if (handler != null)
                handler(this, e);
        }
        #endregion

        /// <summary>
        /// Checked only by ReloadConfig, and only when forceUpdate is false. AcceptChanges passes
        /// true, so saving reloads the cache even while this is set.
        /// </summary>
        private bool _disableAutoUpdate = false;
        /// <summary>
        /// Allows you to stop the system configuration from reloading when changes are made to the service
        /// When this is set back to false, if a change was made while it was disabled, the reload will then be performed
        /// </summary>
        public bool DisableAutoUpdate { get { return this._disableAutoUpdate; } set { _disableAutoUpdate = value; if (!value && _shouldReloadOnEnable) LoadConfig(false); } }
        /// <summary>
        /// Set when ReloadConfig skips a reload because auto update is disabled. Turning
        /// DisableAutoUpdate back off then calls LoadConfig(false) once, and the flag is cleared
        /// only at the end of a completed reload; for example, three notifications that arrive
        /// while disabled still cause a single reload on re-enable.
        /// </summary>
        private bool _shouldReloadOnEnable = false;



        #region CTOR and Initialization

        
        //Can't use the contstructor's to perform the loading or load config will
        //try to raise the reloading event to unintialized handlers
        /// <summary>
        /// Creates a new StarsConfiguration
        /// </summary>
        public StarsConfiguration()
        {
            //Initialize property objects
            this.Company = new Types.Company();
            // Every holder must exist before LoadConfig runs, because ManCacheConfig assigns into
            // their properties without null checks and the feature flags read Registration on
            // every access.
            this.ClassSessions = new Types.ClassSessions();
            this.CustomFields = new Types.CustomFields();
            this.Registration = new Types.Registration();
            this.EarnedFees = new Types.EarnedFees();
            this.OfferItemFormats = new Types.OfferItemFormats();
            // The dataset starts empty here; the first LoadConfig gives its tables to the adapters
            // to fill, and later reloads refill the same table objects.
            this.DataTables = new SystemConfiguration();
            this.ABAFileInfo = new Types.ABAFileInfo();
            this.Insurance = new Types.Insurance();
        }

        /// <summary>
        /// Static, like _adapterManager, so it is shared by every StarsConfiguration instance: once
        /// any instance completes a first load, LoadConfig on any instance takes the reload path
        /// and reuses the adapters that load created.
        /// </summary>
        static bool _firstTimeLoading = true;

        /// <summary>
        /// Loads the Manager (the type of loading is based on whether loading has already been performed)
        /// </summary>
        /// <returns></returns>
        public bool LoadConfig(bool forceUpdate = false)
        {
            // Every failure, whether from converting a config value, reading the first company row
            // or filling a table, is passed to ErrorLog.DumpException with the label "Loading
            // Config Settings" and reported as false. Nothing is rethrown, so callers must check
            // the result, and a failure part-way leaves the settings and tables filled only up to
            // that point.
            try
            {
                // The branch depends only on the static first-load flag. forceUpdate matters only
                // on the reload path, where true overrides DisableAutoUpdate.
                if (_firstTimeLoading)
                    this.InstantiateManagerAndLoadConfig();
                else
                    this.ReloadConfig(forceUpdate);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.DumpException(ex, "Loading Config Settings");
                return false;
            }
        }

        //must be done so the form designer doesn't mangle adding tableadapters to binding navigators and binding sources
        private void InstantiateManagerAndLoadConfig()
        {
            // The timestamp is taken before any data is read, so it marks when this load began
            // rather than when it finished.
            this.LastUpdated = StarsDB.GetServerDate();

            // ManCacheConfig must run before any adapter is used, because the MultiCompany and
            // MultiLocation checks below read Registration.ProductFeatures, which is only set from
            // APP_CONFIG there.
            this.ManCacheConfig();

            // The manager is static and created only here. ReloadConfig assumes every adapter
            // property assigned below is already set, so a table added to this first-load list
            // also needs its refill added to ReloadConfig.
            _adapterManager = new TableAdapterManager();

            // A multi-company registration fills every company row; otherwise FillFirst is used.
            // GetCompanyNo reads row 0 of this table, so it has to be filled before the bank
            // accounts.
            _adapterManager.COMPANYTableAdapter = ExtendedTableAdapter.NoTimeout<COMPANYTableAdapter>(new COMPANYTableAdapter());
            if (this.MultiCompany)
                _adapterManager.COMPANYTableAdapter.Fill(DataTables.COMPANY);
            else
                _adapterManager.COMPANYTableAdapter.FillFirst(DataTables.COMPANY);

            // Filled after COMPANY because the single-company branch filters by GetCompanyNo,
            // which reads the first COMPANY row and throws if the table has no rows; LoadConfig
            // then logs the failure and returns false.
            _adapterManager.BANK_ACCOUNTTableAdapter = ExtendedTableAdapter.NoTimeout<BANK_ACCOUNTTableAdapter>(new BANK_ACCOUNTTableAdapter());

            if (this.MultiCompany)
                _adapterManager.BANK_ACCOUNTTableAdapter.Fill(DataTables.BANK_ACCOUNT);
            else
                _adapterManager.BANK_ACCOUNTTableAdapter.FillByCompany(DataTables.BANK_ACCOUNT, this.GetCompanyNo());

            (_adapterManager.COUNTRYTableAdapter = ExtendedTableAdapter.NoTimeout<COUNTRYTableAdapter>(new COUNTRYTableAdapter())).Fill(this.DataTables.COUNTRY);
            (_adapterManager.TAX_RATETableAdapter = ExtendedTableAdapter.NoTimeout<TAX_RATETableAdapter>(new TAX_RATETableAdapter())).Fill(this.DataTables.TAX_RATE);
            (_adapterManager.LANGUAGETableAdapter = ExtendedTableAdapter.NoTimeout<LANGUAGETableAdapter>(new LANGUAGETableAdapter())).Fill(this.DataTables.LANGUAGE);
            (_adapterManager.REGIONTableAdapter = ExtendedTableAdapter.NoTimeout<REGIONTableAdapter>(new REGIONTableAdapter())).Fill(this.DataTables.REGION);
            (_adapterManager.ATTENDANCE_WARNING_LEVELTableAdapter = ExtendedTableAdapter.NoTimeout<ATTENDANCE_WARNING_LEVELTableAdapter>(new ATTENDANCE_WARNING_LEVELTableAdapter())).Fill(this.DataTables.ATTENDANCE_WARNING_LEVEL);
            (_adapterManager.RESULT_GROUPTableAdapter = ExtendedTableAdapter.NoTimeout<RESULT_GROUPTableAdapter>(new RESULT_GROUPTableAdapter())).Fill(this.DataTables.RESULT_GROUP);
            (_adapterManager.RESULT_GRP_CODESTableAdapter = ExtendedTableAdapter.NoTimeout<RESULT_GRP_CODESTableAdapter>(new RESULT_GRP_CODESTableAdapter())).Fill(this.DataTables.RESULT_GRP_CODES);
            (_adapterManager.RESULT_TYPETableAdapter = ExtendedTableAdapter.NoTimeout<RESULT_TYPETableAdapter>(new RESULT_TYPETableAdapter())).Fill(this.DataTables.RESULT_TYPE);
            (_adapterManager.RESULT_TYPE_FIELDSTableAdapter = ExtendedTableAdapter.NoTimeout<RESULT_TYPE_FIELDSTableAdapter>(new RESULT_TYPE_FIELDSTableAdapter())).Fill(this.DataTables.RESULT_TYPE_FIELDS);
            (_adapterManager.LOOKUP_CODETableAdapter = ExtendedTableAdapter.NoTimeout<LOOKUP_CODETableAdapter>(new LOOKUP_CODETableAdapter())).Fill(this.DataTables.LOOKUP_CODE);
            (_adapterManager.TEMPLATESTableAdapter = ExtendedTableAdapter.NoTimeout<TEMPLATESTableAdapter>(new TEMPLATESTableAdapter())).Fill(this.DataTables.TEMPLATES);
            (_adapterManager.CLASS_TYPETableAdapter = ExtendedTableAdapter.NoTimeout<CLASS_TYPETableAdapter>(new CLASS_TYPETableAdapter())).Fill(this.DataTables.CLASS_TYPE);
            
            // Fill or FillSingle is chosen by the MultiLocation flag. The adapter is created in
            // both branches, so ReloadConfig can call whichever method applies without checking
            // which one the first load used.
            if (this.MultiLocation)
                (_adapterManager.LOCATIONTableAdapter = ExtendedTableAdapter.NoTimeout<LOCATIONTableAdapter>(new LOCATIONTableAdapter())).Fill(this.DataTables.LOCATION);
            else
                (_adapterManager.LOCATIONTableAdapter = ExtendedTableAdapter.NoTimeout<LOCATIONTableAdapter>(new LOCATIONTableAdapter())).FillSingle(this.DataTables.LOCATION);

            
            (_adapterManager.FEE_CATEGORYTableAdapter = ExtendedTableAdapter.NoTimeout<FEE_CATEGORYTableAdapter>(new FEE_CATEGORYTableAdapter())).Fill(this.DataTables.FEE_CATEGORY);
            (_adapterManager.HOLIDAYTableAdapter = ExtendedTableAdapter.NoTimeout<HOLIDAYTableAdapter>(new HOLIDAYTableAdapter())).Fill(this.DataTables.HOLIDAY);
            (_adapterManager.SURVEY_GROUPTableAdapter = ExtendedTableAdapter.NoTimeout<SURVEY_GROUPTableAdapter>(new SURVEY_GROUPTableAdapter())).Fill(this.DataTables.SURVEY_GROUP);
            (_adapterManager.SURVEY_GROUP_VALUESTableAdapter = ExtendedTableAdapter.NoTimeout<SURVEY_GROUP_VALUESTableAdapter>(new SURVEY_GROUP_VALUESTableAdapter())).Fill(this.DataTables.SURVEY_GROUP_VALUES);
            (_adapterManager.SURVEY_TYPETableAdapter = ExtendedTableAdapter.NoTimeout<SURVEY_TYPETableAdapter>(new SURVEY_TYPETableAdapter())).Fill(this.DataTables.SURVEY_TYPE);
            (_adapterManager.SURVEY_TYPE_FIELDSTableAdapter = ExtendedTableAdapter.NoTimeout<SURVEY_TYPE_FIELDSTableAdapter>(new SURVEY_TYPE_FIELDSTableAdapter())).Fill(this.DataTables.SURVEY_TYPE_FIELDS);

            (_adapterManager.MARKETING_MANAGERTableAdapter = ExtendedTableAdapter.NoTimeout<MARKETING_MANAGERTableAdapter>(new MARKETING_MANAGERTableAdapter())).Fill(this.DataTables.MARKETING_MANAGER);

            // Cleared last, so the flag turns false only after every fill above has succeeded. An
            // exception leaves it true, and the next LoadConfig runs this whole first-load path
            // again, building a new manager.
            _firstTimeLoading = false;
        }

        /// <summary>
        /// Reloads the config after updates (notification etc)
        /// </summary>
        private void ReloadConfig(bool forceUpdate)
        {
            // A non-forced reload while auto update is disabled only records that one is pending.
            // No event is raised, LastUpdated is not touched and no data is read.
            if (_disableAutoUpdate && !forceUpdate) 
            { 
                _shouldReloadOnEnable = true; 
                return; 
            }
            // Reloading goes out before any value changes, so ReloadProtector can record each
            // protected ComboBox's selection while it still reflects the old data; ManCacheConfig
            // then raises PropertyChanged for every setting whose value differs.
            this.OnReloading(EventArgs.Empty);
            this.LastUpdated = StarsDB.GetServerDate();
            this.ManCacheConfig();

            // The company and bank branches are evaluated again because ManCacheConfig may have
            // just changed MultiCompany.
            if (this.MultiCompany)
                _adapterManager.COMPANYTableAdapter.Fill(DataTables.COMPANY);
            else
                _adapterManager.COMPANYTableAdapter.FillFirst(DataTables.COMPANY);
            // Unlike the other tables, the bank account adapter is replaced with a new instance on
            // every reload before it fills; the others are reused from the first load.
            _adapterManager.BANK_ACCOUNTTableAdapter = ExtendedTableAdapter.NoTimeout<BANK_ACCOUNTTableAdapter>(new BANK_ACCOUNTTableAdapter());

            if (this.MultiCompany)
                _adapterManager.BANK_ACCOUNTTableAdapter.Fill(DataTables.BANK_ACCOUNT);
            else
                _adapterManager.BANK_ACCOUNTTableAdapter.FillByCompany(DataTables.BANK_ACCOUNT, this.GetCompanyNo());
            // These adapters all exist because LoadConfig only takes the reload path after a first
            // load has finished. Their fill order matches the first-load order.
            _adapterManager.COUNTRYTableAdapter.Fill(this.DataTables.COUNTRY);
            _adapterManager.TAX_RATETableAdapter.Fill(this.DataTables.TAX_RATE);
            _adapterManager.LANGUAGETableAdapter.Fill(this.DataTables.LANGUAGE);
            _adapterManager.REGIONTableAdapter.Fill(this.DataTables.REGION);
            _adapterManager.ATTENDANCE_WARNING_LEVELTableAdapter.Fill(this.DataTables.ATTENDANCE_WARNING_LEVEL);
            _adapterManager.RESULT_GROUPTableAdapter.Fill(this.DataTables.RESULT_GROUP);
            _adapterManager.RESULT_GRP_CODESTableAdapter.Fill(this.DataTables.RESULT_GRP_CODES);
            _adapterManager.RESULT_TYPETableAdapter.Fill(this.DataTables.RESULT_TYPE);
            _adapterManager.RESULT_TYPE_FIELDSTableAdapter.Fill(this.DataTables.RESULT_TYPE_FIELDS);
            _adapterManager.LOOKUP_CODETableAdapter.Fill(this.DataTables.LOOKUP_CODE);
            _adapterManager.TEMPLATESTableAdapter.Fill(this.DataTables.TEMPLATES);
            _adapterManager.CLASS_TYPETableAdapter.Fill(this.DataTables.CLASS_TYPE);
            
            // The same MultiLocation choice as on the first load, made again with the freshly
            // loaded features.
            if (this.MultiLocation)
                _adapterManager.LOCATIONTableAdapter.Fill(this.DataTables.LOCATION);
            else
                _adapterManager.LOCATIONTableAdapter.FillSingle(this.DataTables.LOCATION);

            _adapterManager.FEE_CATEGORYTableAdapter.Fill(this.DataTables.FEE_CATEGORY);
            _adapterManager.HOLIDAYTableAdapter.Fill(this.DataTables.HOLIDAY);
            _adapterManager.SURVEY_GROUPTableAdapter.Fill(this.DataTables.SURVEY_GROUP);
            _adapterManager.SURVEY_GROUP_VALUESTableAdapter.Fill(this.DataTables.SURVEY_GROUP_VALUES);
            _adapterManager.SURVEY_TYPETableAdapter.Fill(this.DataTables.SURVEY_TYPE);
            _adapterManager.SURVEY_TYPE_FIELDSTableAdapter.Fill(this.DataTables.SURVEY_TYPE_FIELDS);
            _adapterManager.MARKETING_MANAGERTableAdapter.Fill(this.DataTables.MARKETING_MANAGER);

            //Alert the config reloaded event handlers
            this.OnReloaded(EventArgs.Empty);

            // Cleared only after Reloaded has been raised. An exception in a fill or in a Reloaded
            // handler leaves a pending flag set, so turning auto update back on tries the reload
            // again.
            _shouldReloadOnEnable = false;
        }
        #endregion

        /// <summary>
        /// Returns the COMPANY_NO of the first loaded company row. With several companies loaded
        /// that is whichever row the adapter returned first, and with no rows the indexer throws.
        /// </summary>
        public int GetCompanyNo()
        {
            return this.DataTables.COMPANY[0].COMPANY_NO;
        }

        #region Save Changes
        /// <summary>
        /// Starts from the merged change sets of the eight holders, then adds one entry for each
        /// top-level setting whose current value differs from its backup. Keys are APP_CONFIG
        /// CONFIG_NAME values identical to the case labels in ManCacheConfig, and values are text
        /// in the form ManCacheConfig parses back. Dictionary.Add throws on a repeated key, so a
        /// new setting needs a key that no holder already uses.
        /// </summary>
        public override Dictionary<string, string> GetChanges()
        {
            Dictionary<string, string> changes = Util.Merge(
                OfferItemFormats.GetChanges(),
                Company.GetChanges(), ClassSessions.GetChanges(), CustomFields.GetChanges(), Registration.GetChanges(),
                EarnedFees.GetChanges(), ABAFileInfo.GetChanges(), Insurance.GetChanges() 
                );

            // With nothing edited since the last load or accept, the holders report no changes and
            // none of these checks adds an entry, so the dictionary comes back empty.
            if (_DBVersion != __DBVersion)
                changes.Add("SYSVER", _DBVersion);
            if (_StudentRequiredFields != __StudentRequiredFields)
                changes.Add("STUDENT_REQ_FIELDS", ((int)_StudentRequiredFields).ToString());
            // The enum is cast to Int16 before formatting, so the text is a plain number such as
            // "2" rather than the member name, matching the Convert.ToInt16 read in
            // ManCacheConfig.
            if (_OperWeekType != __OperWeekType)
                changes.Add("OPERATING_WEEK_TYPE", ((Int16)_OperWeekType).ToString());
            if (_MinAppVersion != __MinAppVersion)
                changes.Add("MIN_APP_VERSION", _MinAppVersion);
            if (_TemplateDir != __templateDir)
                changes.Add("TEMPLATE_DIR", _TemplateDir);
            if (_AttendanceRoundDown != __attendanceRoundDown)
                changes.Add("ATTENDANCE_ROUND_DOWN", _AttendanceRoundDown.ToString());
            if (_EnableDeprecated != __enableDeprecated)
                changes.Add("ENABLE_DEPRECATED", _EnableDeprecated.ToString());
            if (_FeeOverride != __feeOverride)
                changes.Add("FEE_OVERRIDE", _FeeOverride.ToString());
            // Uses FormatWeekCalcDate so that the written text matches the en-AU parse performed
            // when the value is loaded again.
            if (_WeekCalcDate != __WeekCalcDate)
                changes.Add("WEEK_CALC_DATE", FormatWeekCalcDate(_WeekCalcDate));
            if (_AllowInsuranceAgentRefund != __allowInsuranceAgentRefund)
                changes.Add("ALLOW_INSURANCE_AGENT_REFUND", _AllowInsuranceAgentRefund.ToString());
            if (_AllowChangesToCanceledEnrollments != __allowChangesToCanceledEnrollments)
                changes.Add("ALLOW_CHANGES_TO_CANCELED_ENROLLMENT", _AllowChangesToCanceledEnrollments.ToString());
            
            if (_AllowEditFeeInUse != __allowEditFeeInUse)
                changes.Add("ALLOW_EDIT_FEES_AFTER_IN_USE", _AllowEditFeeInUse.ToString());
            // Written as "True" or "False", both of which the TryParse in ManCacheConfig accepts,
            // so a saved value always reloads as saved.
            if (_AutoDiaryEnabled != __autoDiaryEnabled)
                changes.Add("AUTO_DIARY_ENABLED", _AutoDiaryEnabled.ToString());
            if (_UseStudentLocationFilter != __useStudentLocationFilter)
                changes.Add("USE_STUDENT_LOCATION_FILTER", _UseStudentLocationFilter.ToString());
            if (_UseProviderLocalAddress != __useProviderLocalAddress)
                changes.Add("USE_PROVIDER_LOCAL_ADDRESS", _UseProviderLocalAddress.ToString());

            /* Begin QuickBooks Sync Details */
            if (_QBTransSyncDate != __qBTransSyncDate)
                changes.Add("QB_TRANS_SYNC_DATE", _QBTransSyncDate.ToString(CultureInfo.GetCultureInfo("en-AU")));
            // The payment flags are compared and written individually, so changing one of them
            // writes only its own key.
            if (_PaymentsInsuranceArrived != __PaymentsInsuranceArrived)
                changes.Add("PAYMENTS_INSURANCE_ARRIVED", _PaymentsInsuranceArrived.ToString());
            if (_PaymentsCommissionArrived != __PaymentsCommissionArrived)
                changes.Add("PAYMENTS_COMMISSION_ARRIVED", _PaymentsCommissionArrived.ToString());
            if (_PaymentsCommissionCanceled != __PaymentsCommissionCanceled)
                changes.Add("PAYMENTS_COMMISSION_CANCELED", _PaymentsCommissionCanceled.ToString());

            /* End QuickBooks Sync Details */

            if (_OfferAutoSplitTuitionInstallmentsWeeks != __OfferAutoSplitTuitionInstallmentsWeeks)
                changes.Add("Offer_Auto_Split_Tuition_Installments_Weeks", _OfferAutoSplitTuitionInstallmentsWeeks.ToString());

            // These keys are mixed case and have to match ManCacheConfig's case labels exactly,
            // because a switch on a string compares ordinally and case-sensitively.
            if (_OfferAutoSplitTuitionInstallments != __OfferAutoSplitTuitionInstallments)
                changes.Add("Offer_Auto_Split_Tuition_Installments", _OfferAutoSplitTuitionInstallments.ToString());

            if (_PromptOnNonTuitionCommission != __PromptOnNonTuitionCommission)
                changes.Add("PromptOnNonTuitionCommission", _PromptOnNonTuitionCommission.ToString());

            // The prorating flag is written under its mixed-case key as bool text.
            if (_LanvaviaProrateTuition != __LanvaviaProrateTuition)
                changes.Add("LANVAVIA_ProrateTuition", _LanvaviaProrateTuition.ToString());

            if (_ChangeCourseNameSessionFiltering != __ChangeCourseNameSessionFiltering)
                changes.Add("CHANGE_COURSE_SESSION_FILTER", _ChangeCourseNameSessionFiltering.ToString());

            return changes;
        }

        /// <summary>
        /// Public so other code can write WEEK_CALC_DATE in the same en-AU text that ManCacheConfig
        /// parses. DateTime.ToString with a culture and no format uses that culture's general
        /// pattern, so the time of day is included along with the date.
        /// </summary>
        public static string FormatWeekCalcDate(DateTime date)
        {
            return date.ToString(CultureInfo.GetCultureInfo("en-AU"));
        }

        /// <summary>
        /// Order matters: the change list is taken before any backup is updated, since GetChanges
        /// compares against the backups. Config rows are written one UpdateValue per key, UpdateAll
        /// then saves pending dataset rows, and only after that are rows, holders and backups
        /// marked clean. It ends with a forced reload. An exception from any write stops the
        /// sequence with backups unchanged, so GetChanges still lists every setting, including keys
        /// already written.
        /// </summary>
        public override void AcceptChanges()
        {
            // A new query adapter is created for each save. UpdateValue takes the new text first
            // and the CONFIG_NAME second.
            var updater = new DataSets.SystemConfigurationManuallyCacheTableAdapters.APP_CONFIGQueryAdapter();

            foreach (var change in GetChanges())
            {
                updater.UpdateValue(change.Value, change.Key);
            }

            // UpdateAll runs on the static manager, so AcceptChanges requires that LoadConfig has
            // completed a first load, because the manager is only created there.
            _adapterManager.UpdateAll(this.DataTables);

            //Accept Changes for the Bulk update model
            this.DataTables.AcceptChanges();

            // Each holder copies its current values into its backups, after which its own
            // GetChanges reports nothing.
            this.Company.AcceptChanges();
            this.ClassSessions.AcceptChanges();
            this.CustomFields.AcceptChanges();
            this.Registration.AcceptChanges();
            this.EarnedFees.AcceptChanges();
            this.OfferItemFormats.AcceptChanges();
            this.ABAFileInfo.AcceptChanges();
            this.Insurance.AcceptChanges();
            
            // These copies mirror the comparisons in GetChanges. A top-level setting added there
            // also needs its backup copied here, restored in RejectChanges and refreshed at the
            // end of ManCacheConfig.
            this.__DBVersion = this._DBVersion;
            this.__StudentRequiredFields = this._StudentRequiredFields;
            this.__OperWeekType = this._OperWeekType;
            this.__MinAppVersion = this._MinAppVersion;
            this.__templateDir = _TemplateDir;
            this.__attendanceRoundDown = _AttendanceRoundDown;
            this.__enableDeprecated = _EnableDeprecated;
            this.__feeOverride = _FeeOverride;
            this.__WeekCalcDate = _WeekCalcDate;
            this.__allowInsuranceAgentRefund = _AllowInsuranceAgentRefund;
            this.__allowChangesToCanceledEnrollments = _AllowChangesToCanceledEnrollments;
            this.__allowEditFeeInUse = _AllowEditFeeInUse;
            this.__autoDiaryEnabled = _AutoDiaryEnabled;
            this.__useStudentLocationFilter = this._UseStudentLocationFilter;
            this.__useProviderLocalAddress = this._UseProviderLocalAddress;
            
            /* Begin Quickbooks Sync Details */
            this.__qBTransSyncDate = this._QBTransSyncDate;
            this.__PaymentsInsuranceArrived = this._PaymentsInsuranceArrived;
            this.__PaymentsCommissionArrived = this._PaymentsCommissionArrived;
            this.__PaymentsCommissionCanceled = this._PaymentsCommissionCanceled;
            /* End Quickbooks Sync Details */
            
            this.__OfferAutoSplitTuitionInstallments = this._OfferAutoSplitTuitionInstallments;
            this.__OfferAutoSplitTuitionInstallmentsWeeks = this._OfferAutoSplitTuitionInstallmentsWeeks;
            this.__PromptOnNonTuitionCommission = this._PromptOnNonTuitionCommission;
            this.__LanvaviaProrateTuition = this._LanvaviaProrateTuition;

            this.__ChangeCourseNameSessionFiltering = _ChangeCourseNameSessionFiltering;

            // Forced so the cache is read back from the database even while auto update is
            // disabled; listeners get Reloading and Reloaded, and values come back as stored,
            // including any text conversion applied on the way.
            this.ReloadConfig(true);
        }

        /// <summary>
        /// Restores each current field from its backup by direct assignment, so no PropertyChanged
        /// notification is raised for the restored values. DataTables.RejectChanges undoes row
        /// edits made since the last AcceptChanges, and each holder restores its own backups.
        /// </summary>
        public override void RejectChanges()
        {
            this.DataTables.RejectChanges();
            this.Company.RejectChanges();
            this.ClassSessions.RejectChanges();
            this.CustomFields.RejectChanges();
            this.Registration.RejectChanges();
            this.OfferItemFormats.RejectChanges();
            this.EarnedFees.RejectChanges();
            this.ABAFileInfo.RejectChanges();
            this.Insurance.RejectChanges();

            // Assigning the backing fields rather than the properties skips the changed-value
            // guard as well as the notification.
            this._DBVersion = this.__DBVersion;
            this._StudentRequiredFields = this.__StudentRequiredFields;
            this._OperWeekType = this.__OperWeekType;
            this._MinAppVersion = this.__MinAppVersion;
            _TemplateDir = this.__templateDir;
            _AttendanceRoundDown = this.__attendanceRoundDown;
            _EnableDeprecated = this.__enableDeprecated;
            _FeeOverride = this.__feeOverride;
            _WeekCalcDate = this.__WeekCalcDate;
            _AllowInsuranceAgentRefund = this.__allowInsuranceAgentRefund;
            _AllowChangesToCanceledEnrollments = this.__allowChangesToCanceledEnrollments;
            _AllowEditFeeInUse = this.__allowEditFeeInUse;
            _AutoDiaryEnabled = this.__autoDiaryEnabled;
            this._UseStudentLocationFilter = this.__useStudentLocationFilter;
            this._UseProviderLocalAddress = this.__useProviderLocalAddress;
            
            /* Begin QB Sync Details */
            this._QBTransSyncDate = this.__qBTransSyncDate;
            this._PaymentsInsuranceArrived = this.__PaymentsInsuranceArrived;
            this._PaymentsCommissionArrived = this.__PaymentsCommissionArrived;
            this._PaymentsCommissionCanceled = this.__PaymentsCommissionCanceled;
            /* End QB Sync Details */

            this._OfferAutoSplitTuitionInstallmentsWeeks = this.__OfferAutoSplitTuitionInstallmentsWeeks;

            this._OfferAutoSplitTuitionInstallments = this.__OfferAutoSplitTuitionInstallments;
            this._PromptOnNonTuitionCommission = this.__PromptOnNonTuitionCommission;
            this._LanvaviaProrateTuition = this.__LanvaviaProrateTuition;

            this._ChangeCourseNameSessionFiltering = this.__ChangeCourseNameSessionFiltering;
        }

        /// <summary>
        /// Shared by all instances and created only by InstantiateManagerAndLoadConfig.
        /// ReloadConfig and AcceptChanges both use it without a null check.
        /// </summary>
        private static TableAdapterManager _adapterManager;
        #endregion

        #region Backups for Rejecting Changes
        /// <summary>
        /// Each setting in this region has a single-underscore current value and a
        /// double-underscore backup holding the last loaded or accepted value. GetChanges compares
        /// the two, AcceptChanges copies current to backup, and RejectChanges copies backup to
        /// current.
        /// </summary>
        private string _DBVersion = null;
        private string __DBVersion = null;

        /// <summary>
        /// These fields are public, unlike the rest of the region. They are set through their
        /// matching properties during ManCacheConfig, and the backups for the access token, the
        /// link and the type are refreshed only at the end of each ManCacheConfig.
        /// </summary>
        public string _MoodleAccessToken = null;
        public string _MoodleAPILink = null;
        public string __MoodleAccessToken = null;
        public string __MoodleAPILink = null;
        /// <summary>
        /// Public current and backup pair for the course session filter flag; both start false,
        /// which is the value GetChanges compares against until the first load sets them.
        /// </summary>
        public bool _ChangeCourseNameSessionFiltering = false;
        public bool __ChangeCourseNameSessionFiltering = false;
        public string _MoodleSyncAPI = null;
        public string _MoodleType = null;
        public string __MoodleType = null;
        private StarsDB.Enums.StudentRequiredFields _StudentRequiredFields;
        private StarsDB.Enums.StudentRequiredFields __StudentRequiredFields;

        private StarsDB.Enums.OperatingWeekType _OperWeekType;
        private StarsDB.Enums.OperatingWeekType __OperWeekType;

        /// <summary>
        /// DateTime fields start as DateTime.MinValue, so before the first load the current value
        /// and backup agree and GetChanges lists nothing for them.
        /// </summary>
        private DateTime _WeekCalcDate;
        private DateTime __WeekCalcDate;

        private string _MinAppVersion;
        private string __MinAppVersion;

        private bool _AllowInsuranceAgentRefund;
        private bool __allowInsuranceAgentRefund;

        private bool _AllowChangesToCanceledEnrollments;
        private bool __allowChangesToCanceledEnrollments;

        
        private bool _FeeOverride;
        private bool __feeOverride;

        private bool _EnableDeprecated;
        private bool __enableDeprecated;

        private string _TemplateDir;
        private string __templateDir;

        private bool _AttendanceRoundDown;
        private bool __attendanceRoundDown;

        private bool _AllowEditFeeInUse;
        private bool __allowEditFeeInUse;

        private bool _UseStudentLocationFilter;
        private bool __useStudentLocationFilter;

        private bool _UseProviderLocalAddress;
        private bool __useProviderLocalAddress;

        //Begin Quickbooks Debt Payments
        private DateTime _QBTransSyncDate;
        private DateTime __qBTransSyncDate;
        
        private bool _PaymentsInsuranceArrived;
        private bool __PaymentsInsuranceArrived;

        private bool _PaymentsCommissionArrived;
        private bool __PaymentsCommissionArrived;

        private bool _PaymentsCommissionCanceled;
        private bool __PaymentsCommissionCanceled;
        //End Quickbooks Debt Payments
        
        private bool _OfferAutoSplitTuitionInstallments;
        private bool __OfferAutoSplitTuitionInstallments;

        /// <summary>
        /// An int count starting at 0; ManCacheConfig overwrites it only when its row exists.
        /// </summary>
        private int _OfferAutoSplitTuitionInstallmentsWeeks;
        private int __OfferAutoSplitTuitionInstallmentsWeeks;

        private bool _PromptOnNonTuitionCommission;
        private bool __PromptOnNonTuitionCommission;

        private bool _LanvaviaProrateTuition;
        private bool __LanvaviaProrateTuition;
        #endregion

        /// <summary>
        /// Helper class to make it very easy to bind controls
        /// </summary>
        public class BindingHelper
        {
            /// <summary>
            /// Controls whose bindings are re-read after each reload. Entries leave the list when a
            /// control is disposed or when RemoveControl is called; the initial capacity of 8 only
            /// pre-sizes the list.
            /// </summary>
            private List<Control> boundControls = new List<Control>(8);

            /// <summary>
            /// Uses my reload protector class, because my binding class relies on all controls having a parent when ReadAllValues is called
            /// </summary>
            /// <param name="f"></param>
            public BindingHelper(Form f)
            {
                // The handler is kept in a local so that the same delegate instance can be
                // unsubscribed when the form closes. Without that, the Reloaded event of
                // Globals.Configuration would keep a reference to this helper, and through it to
                // every listed control.
                var h = new EventHandler(Configuration_Reloaded);
                Globals.Configuration.Reloaded += h;
                f.FormClosed += (o, e) => { Globals.Configuration.Reloaded -= h; };
            }
            /// <summary>
            /// Uses my reload protector class, because my binding class relies on all controls having a parent when ReadAllValues is called
            /// </summary>
            /// <param name="p"></param>
            public BindingHelper(Popup p)
            {
                // Same subscription pattern, but the handler is removed when the popup is
                // disposed.
                var h = new EventHandler(Configuration_Reloaded);
                Globals.Configuration.Reloaded += h;
                p.Disposed += (o, e) => { Globals.Configuration.Reloaded -= h; };
            }

            /// <summary>
            /// Uses my reload protector class, because my binding class relies on all controls having a parent when ReadAllValues is called
            /// </summary>
            /// <param name="c"></param>
            public BindingHelper(UserControl c)
            {
                // A UserControl has no FormClosed event, so its disposal is what ends the
                // subscription.
                var h = new EventHandler(Configuration_Reloaded);
                Globals.Configuration.Reloaded += h;
                c.Disposed += (o, e) => { Globals.Configuration.Reloaded -= h; };
            }
            /// <summary>
            /// Your control still needs to be added to the form before reload will be worked for it
            /// </summary>
            /// <param name="Control"></param>
            public void AddControl(Control Control)
            {
                // Adding the same control twice lists it twice, so it is re-read twice per reload;
                // each AddControl also attaches its own Disposed handler, and together they remove
                // both entries.
                boundControls.Add(Control);
                Control.Disposed += (o, e) => { boundControls.Remove(Control); };
            }
            /// <summary>
            /// Your control still needs to be added to the form before reload will be worked for it
            /// </summary>
            /// <param name="Control"></param>
            public void RemoveControl(Control Control)
            {
                // Removes only the first matching entry. The Disposed handler attached by
                // AddControl stays attached, and its later Remove then finds nothing and does
                // nothing.
                boundControls.Remove(Control);
            }
            /// <summary>
            /// Your controls still need to be added to the form before reload will be worked for them
            /// </summary>
            /// <param name="Controls"></param>
            public void AddControlRange(params Control[] Controls)
            {
                // Each loop iteration gets its own control variable, so every Disposed lambda
                // removes the control it was attached to rather than the last one in the array.
                boundControls.AddRange(Controls);
                foreach (Control control in Controls)
                    control.Disposed += (o, e) => { boundControls.Remove(control); };
            }

            private void Configuration_Reloaded(object sender, EventArgs e)
            {
                // Runs synchronously inside OnReloaded, after all tables have been refilled, and
                // calls the DataBindings.ReadAllValues extension for each listed control in the
                // order they were added.
                foreach (Control c in boundControls)
                    c.DataBindings.ReadAllValues();
            }
        }

        /// <summary>
        /// This class helps take care of the data binding reload problem that is still associated with the databinding stuff on a control
        /// this class maintains the old value so it can be recovered before the databindings would have gone and claimed the control for themselves
        /// </summary>
        /// <remarks>
        /// This is pretty unsophisticated, but currently it works for comboboxes. If you would like to add additional support, reference this 
        /// answer or maybe it's pretty obvious how.
        /// http://stackoverflow.com/questions/17766354/manually-raise-a-translated-command-defined-in-the-the-windows-form-in-c-sharp/17766360#17766360
        /// </remarks>
        public class ReloadProtector
        {
            //Holds all the controls that are being handled by this Binding helper
            private List<Control> boundControls = new List<Control>(4);

            //keeps track of all reload event handlers we attach to configuration
            private Dictionary<Control, EventHandler> reloadingHandlers = new Dictionary<Control, EventHandler>(4);
            /// <summary>
            /// Both dictionaries map a control to the exact delegates subscribed for it, so
            /// UnhandleEvents can remove those same instances. Because Dictionary.Add is used, a
            /// control can be protected only once; a second AddControl for it throws
            /// ArgumentException.
            /// </summary>
            private Dictionary<Control, EventHandler> reloadedHandlers = new Dictionary<Control, EventHandler>(4);

            /// <summary>
            /// Uses my reload protector class, because my binding class relies on all controls having a parent when ReadAllValues is called
            /// </summary>
            /// <param name="f"></param>
            public ReloadProtector(Form f)
            {
                // Unlike BindingHelper, nothing is subscribed in the constructor. Subscriptions
                // are made per control, and closing the form removes all of them at once.
                f.FormClosed += (o, e) => { this.RemoveAllControls(); };
            }
            /// <summary>
            /// Uses my reload protector class, because my binding class relies on all controls having a parent when ReadAllValues is called
            /// </summary>
            /// <param name="p"></param>
            public ReloadProtector(Popup p)
            {
                // Disposal of the popup removes every control's subscriptions, the same as a form
                // closing.
                p.Disposed += (o, e) => { this.RemoveAllControls(); };
            }

            /// <summary>
            /// Uses my reload protector class, because my binding class relies on all controls having a parent when ReadAllValues is called
            /// </summary>
            /// <param name="c"></param>
            public ReloadProtector(UserControl c)
            {
                // Disposal of the user control removes every control's subscriptions.
                c.Disposed += (o, e) => { this.RemoveAllControls(); };
            }

            /// <summary>
            /// Your control still needs to be added to the form before reload will be worked for it!
            /// </summary>
            /// <param name="Control">the Control to protect</param>
            public void AddControl(Control Control)
            {
                // Only ComboBox instances are accepted, since HandleEvents throws
                // ArgumentException for anything else. Disposal of the control calls
                // RemoveControl, which unsubscribes its two handlers from the configuration
                // events.
                boundControls.Add(Control);
                this.HandleEvents(Control);
                Control.Disposed += (o, e) => { this.RemoveControl(Control); };
            }
            /// <summary>
            /// Stops protecting the control
            /// </summary>
            /// <param name="Control">the Control to stop protecting</param>
            public void RemoveControl(Control Control)
            {
                // Calling this for a control that was never added does nothing, because
                // List.Remove ignores a missing item and UnhandleEvents checks both dictionaries
                // before removing.
                boundControls.Remove(Control);
                UnhandleEvents(Control);
            }
            /// <summary>
            /// Removes all the controls the Binding Helper is keeping track of
            /// </summary>
            public void RemoveAllControls()
            {
                // Unsubscribes every listed control before clearing the collections, so after a
                // form closes none of its combo boxes react to later reloads. The Disposed
                // handlers attached per control stay attached and later find nothing to remove.
                foreach (Control c in boundControls)
                    UnhandleEvents(c);
                boundControls.Clear();
                reloadedHandlers.Clear();
                reloadingHandlers.Clear();
            }
            /// <summary>
            /// Your controls still need to be added to the form before reload will be worked for them!
            /// </summary>
            /// <param name="Controls">an array of the Controls to protect</param>
            public void AddControlRange(params Control[] Controls)
            {
                // Each control gets the same handling as AddControl, with the loop variable
                // captured per iteration so each Disposed lambda removes its own control.
                boundControls.AddRange(Controls);
                foreach (Control control in Controls)
                {
                    HandleEvents(control);
                    control.Disposed += (o, e) => { this.RemoveControl(control); };
                }    
            }

            /// <summary>
            /// Handle the events for each type of controls
            /// </summary>
            /// <param name="control"></param>
            private void HandleEvents(Control control)
            {
                // Builds a pair of handlers that share one captured previousValue per ComboBox:
                // before a reload the first records SelectedValue, and after the reload the second
                // either announces the unchanged selection again or puts the recorded value back.
                if (control is ComboBox)
                {
                    var cbox = (ComboBox) control;
                    // Declared inside this call, so each protected ComboBox gets its own captured
                    // slot even when many are handled by one protector.
                    Object previousValue = null;

                    EventHandler reloadingEventHandler = (o, e) => { previousValue = cbox.SelectedValue; };
                    EventHandler reloadedEventHandler = (o, e) =>
                    {
                        // When the reload left the same value selected, ComboBox's protected
                        // OnSelectedIndexChanged is invoked through reflection so its
                        // SelectedIndexChanged listeners still run once after the reload. When the
                        // value moved, the recorded value is assigned back to SelectedValue. For
                        // example, 7 before and 7 after announces 7 again, while 7 before and 3
                        // after sets the selection back to 7.
                        if (Equals(cbox.SelectedValue, previousValue))
                        {
                            typeof (ComboBox)
                                .GetMethod("OnSelectedIndexChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(cbox, new Object[] {EventArgs.Empty});
                        }
                        else
                            cbox.SelectedValue = previousValue;
                    };
                    // Subscribed to Globals.Configuration, not to the instance the protector was
                    // created near, so these handlers follow that object's reloads.
                    Globals.Configuration.Reloading += reloadingEventHandler;
                    Globals.Configuration.Reloaded += reloadedEventHandler;

                    reloadingHandlers.Add(control, reloadingEventHandler);
                    reloadedHandlers.Add(control, reloadedEventHandler);
                }
                else
                {
                    // Any other control type is rejected, with its runtime type name in the
                    // message.
                    throw new ArgumentException("Cannot handle controls of type " + control.GetType().ToString());
                }
            }
            /// <summary>
            /// Each lookup is guarded, so calling this for a control with no stored handlers does
            /// nothing. The stored delegate instances are the ones that were subscribed, which is
            /// what lets -= actually remove them.
            /// </summary>
            private void UnhandleEvents(Control control)
            {
                if (reloadingHandlers.ContainsKey(control))
                {
                    Globals.Configuration.Reloading -= reloadingHandlers[control];
                    reloadingHandlers.Remove(control);
                }

                if (reloadedHandlers.ContainsKey(control))
                {
                    Globals.Configuration.Reloaded -= reloadedHandlers[control];
                    reloadedHandlers.Remove(control);
                }
            }
        }

        #region Data Abstractions
        
        /// <summary>
        /// Handles the types used for binding but the class itself is not meant to be used by themselves
        /// </summary>
        public abstract class DataAbstraction
        {
            

            /// <summary>
            /// Read-only view of a SURVEY_TYPE row for checked combo boxes: ToString supplies the
            /// displayed text, and the hash comes from SURVEY_TYPE_ID, which cannot change after
            /// construction because the setters are private.
            /// </summary>
            public class SurveyInfo            
            {
                //Allow properties only get to be set after creation

                /// <summary>
                /// Surveys ID
                /// </summary>
                public int SURVEY_TYPE_ID { get; private set; }

                /// <summary>
                /// Description of the Survey
                /// </summary>
                public string DESCRIPTION { get; private set; }

                /// <summary>
                /// Sets up the SurveyInfo from a survey data row
                /// </summary>
                public SurveyInfo(SystemConfiguration.SURVEY_TYPERow dataRow)
                {
                    // The two columns are copied once; later edits to the data row are not
                    // reflected in this object.
                    SURVEY_TYPE_ID = dataRow.SURVEY_TYPE_ID;
                    DESCRIPTION = dataRow.DESCRIPTION;
                }

                /// <summary>
                /// ToString Description For the GUI
                /// </summary>
                /// <returns></returns>
                public override string ToString()
                {
                    return DESCRIPTION;
                }
                /// <summary>
                /// Gets hash code based on unique id
                /// </summary>
                /// <returns></returns>
                public override int GetHashCode()
                {
                    return this.SURVEY_TYPE_ID.GetHashCode();
                }
            }

            /// <summary>
            /// Handles result info displays
            /// </summary>
            public class ResultInfo
            {
                //Allow properties only get to be set after creation

                /// <summary>
                /// Results ID
                /// </summary>
                public int RESULT_TYPE_ID { get; private set; }

                /// <summary>
                /// Description of the results
                /// </summary>
                public string DESCRIPTION { get; private set; }

                /// <summary>
                /// Sets up the ResultInfo from a result type data row
                /// </summary>
                public ResultInfo(SystemConfiguration.RESULT_TYPERow dataRow)
                {
                    // Copies the id and description once from the RESULT_TYPE row; the hash below
                    // depends only on the id.
                    RESULT_TYPE_ID = dataRow.RESULT_TYPE_ID;
                    DESCRIPTION = dataRow.DESCRIPTION;
                }

                /// <summary>
                /// ToString Description For the GUI
                /// </summary>
                /// <returns></returns>
                public override string ToString()
                {
                    return DESCRIPTION;
                }
                /// <summary>
                /// Gets hash code based on unique id
                /// </summary>
                /// <returns></returns>
                public override int GetHashCode()
                {
                    return this.RESULT_TYPE_ID.GetHashCode();
                }
            }

            /// <summary>
            /// Handles a category
            /// </summary>
            public class CategoryInfo
            {
                //Allow properties only get to be set after creation
                /// <summary>
                /// Category Name
                /// </summary>
                public string NAME { get; private set; }                    
                /// <summary>
                /// Category Type Number
                /// </summary>
                public int LOOKUP_TYPE_NO { get; private set; }             
                /// <summary>
                /// Category Number
                /// </summary>
                public int LOOKUP_CODE_NO { get; private set; }

                /// <summary>
                /// Sets up the CategoryInfo from a category data row
                /// </summary>
                public CategoryInfo(SystemConfiguration.LOOKUP_CODERow dataRow)
                {
                    // The hash uses LOOKUP_CODE_NO alone, so two codes from different categories
                    // that share a number hash alike; LOOKUP_TYPE_NO is kept beside it as the
                    // category.
                    NAME = dataRow.NAME;
                    LOOKUP_TYPE_NO = dataRow.LOOKUP_TYPE_NO;
                    LOOKUP_CODE_NO = dataRow.LOOKUP_CODE_NO;
                }

                /// <summary>
                /// ToString Description For the GUI
                /// </summary>
                /// <returns></returns>
                public override string ToString()
                {
                    return NAME;
                }
                /// <summary>
                /// Gets hash code based on unique id
                /// </summary>
                /// <returns></returns>
                public override int GetHashCode()
                {
                    return this.LOOKUP_CODE_NO.GetHashCode();
                }
            }

            /// <summary>
            /// Handles a country
            /// </summary>
            public class CountryInfo
            {
                //Allow properties only get to be set after creation

                /// <summary>
                /// Country Name
                /// </summary>
                public string COUNTRY_NAME { get; private set; }            
                /// <summary>
                /// Country Number
                /// </summary>
                public int COUNTRY_NO { get; private set; }

                /// <summary>
                /// Sets up the CountryInfo from a Country data row
                /// </summary>
                public CountryInfo(SystemConfiguration.COUNTRYRow dataRow)
                {
                    // Copies the country number and name once; ToString returns the name for
                    // display.
                    COUNTRY_NAME = dataRow.COUNTRY_NAME;
                    COUNTRY_NO = dataRow.COUNTRY_NO;
                }

                /// <summary>
                /// ToString Description For the GUI
                /// </summary>
                /// <returns></returns>
                public override string ToString()
                {
                    return COUNTRY_NAME;
                }
                /// <summary>
                /// Gets hash code based on unique id
                /// </summary>
                /// <returns></returns>
                public override int GetHashCode()
                {
                    return this.COUNTRY_NO.GetHashCode();
                }
            }

            /// <summary>
            /// Handles Tax Rates
            /// </summary>
            public class TaxRateInfo
            {
                //Allow properties only get to be set after creation

                /// <summary>
                /// Tax Code
                /// </summary>
                public string CODE { get; private set; }                    //TAX_RATE.CODE
                /// <summary>
                /// Tax Rate Number
                /// </summary>
                public int TAX_RATE_NO { get; private set; }                //TAX_RATE.TAX_RATE_NO
                /// <summary>
                /// Flat Amount
                /// </summary>
                public Decimal? RATE_AMOUNT { get; private set; }           //TAX_RATE.RATE_AMOUNT
                /// <summary>
                /// Percentage Amount
                /// </summary>
                public Decimal? RATE_PERCENT { get; private set; }          //TAX_RATE.RATE_PERCENT


                /// <summary>
                /// Sets up the TaxRateInfo from a tax rate data row
                /// </summary>
                public TaxRateInfo(SystemConfiguration.TAX_RATERow dataRow)
                {
                    // The Is...Null checks run before the typed accessors are read, so a column
                    // holding DBNull is never read through them. A rate with no flat amount
                    // therefore gets RATE_AMOUNT null rather than zero, and the same holds for the
                    // percentage.
                    TAX_RATE_NO = dataRow.TAX_RATE_NO;
                    CODE = dataRow.CODE;
                    RATE_AMOUNT = (dataRow.IsRATE_AMOUNTNull() ? (Decimal?)null : dataRow.RATE_AMOUNT);
                    RATE_PERCENT = (dataRow.IsRATE_PERCENTNull() ? (Decimal?)null : dataRow.RATE_PERCENT);
                }

                /// <summary>
                /// ToString Code For the GUI
                /// </summary>
                /// <returns></returns>
                public override string ToString()
                {
                    return CODE;
                }
                /// <summary>
                /// Gets hash code based on unique id
                /// </summary>
                /// <returns></returns>
                public override int GetHashCode()
                {
                    return this.TAX_RATE_NO.GetHashCode();
                }
            }

            /// <summary>
            /// Handles level codes
            /// </summary>
            public class LevelInfoIdAsObject
            {
                //Allow properties only get to be set after creation

                /// <summary>
                /// Like Description
                /// </summary>
                public string CLASS_TYPE_DESC { get; private set; }          //CLASS_TYPE.CLASS_TYPE_DESC
                /// <summary>
                /// Unique Number
                /// </summary>
                public Object CLASS_TYPE_NO { get; private set; }            //CLASS_TYPE.CLASS_TYPE_NO
                /// <summary>
                /// Active (or not)
                /// </summary>
                public StarsDB.Enums.LevelStatus STATUS { get; private set; }                //CLASS_TYPE.STATUS

                /// <summary>
                /// Sets up the LevelInfoIdAsObject from a class type data row
                /// </summary>
                public LevelInfoIdAsObject(SystemConfiguration.CLASS_TYPERow classTypeRow)
                {
                    // CLASS_TYPE_NO is held as object, so one type can carry either a real number
                    // or DBNull.Value, the value a placeholder entry is selected with. A null
                    // STATUS becomes enum value 0, which BindLevelComboBox places in the first
                    // group and keeps when hiding inactive levels.
                    this.CLASS_TYPE_DESC = classTypeRow.CLASS_TYPE_DESC;
                    this.CLASS_TYPE_NO = (classTypeRow.IsCLASS_TYPE_NONull() ? DBNull.Value : (Object)(classTypeRow.CLASS_TYPE_NO));
                    this.STATUS = (StarsDB.Enums.LevelStatus)(classTypeRow.IsSTATUSNull() ? 0 : classTypeRow.STATUS);
                }
                /// <summary>
                /// Sets up the LevelInfoIdAsObject with the passed in values
                /// </summary>
                public LevelInfoIdAsObject(String CLASS_TYPE_DESC, Object CLASS_TYPE_NO, StarsDB.Enums.LevelStatus STATUS)
                {
                    // Used by BindLevelComboBox to build the placeholder entry, passing
                    // DBNull.Value as its id.
                    this.CLASS_TYPE_DESC = CLASS_TYPE_DESC;
                    this.CLASS_TYPE_NO = CLASS_TYPE_NO;
                    this.STATUS = STATUS;
                }

                /// <summary>
                /// ToString Description For the GUI
                /// </summary>
                /// <returns></returns>
                public override string ToString()
                {
                    return CLASS_TYPE_DESC;
                }
                /// <summary>
                /// Gets hash code based on unique id
                /// </summary>
                /// <returns></returns>
                public override int GetHashCode()
                {
                    // A boxed number hashes as that number, and DBNull.Value is a single shared
                    // instance, so the placeholder entry always has the same hash.
                    return this.CLASS_TYPE_NO.GetHashCode();
                }
            }
        }
        #endregion

        #region Configuration Classes
        /// <summary>
        /// Defines the Classes for properties into the configuration primary class (StarsConfiguration)
        /// </summary>
        public abstract class Types
        {
            /// <summary>
            /// Holds the bank file settings as eight strings, each with a backup. ManCacheConfig
            /// fills them from the ABA_ rows and GetChanges writes back any that differ under the
            /// same keys. Strings are compared with ==, so null and an empty string count as
            /// different values and switching between them is reported as a change.
            /// </summary>
            public class ABAFileInfo : BackupNotifier
            {
                private string _BankCode;
                private string __BankCode;
                private string _UserName;
                private string __UserName;
                private string _UserNo;
                private string __UserNo;
                private string _EntryDesc;
                private string __EntryDesc;
                private string _EntryDescCommission;
                private string __EntryDescCommission;
                private string _RemitterName;
                private string __RemitterName;
                private string _AccountBSBNo;
                private string __AccountBSBNo;
                private string _AccountNo;
                private string __AccountNo;

                public string BankCode
                {
                    get { return _BankCode; }
                    set
                    {
                        if (value != _BankCode)
                        {
                            _BankCode = value;
                            OnPropertyChanged("BankCode");
                        }
                    }
                }
                public string UserName
                {
                    get { return _UserName; }
                    set
                    {
                        if (value != _UserName)
                        {
                            _UserName = value;
                            OnPropertyChanged("UserName");
                        }
                    }
                }
                public string UserNo
                {
                    get { return _UserNo; }
                    set
                    {
                        if (value != _UserNo)
                        {
                            _UserNo = value;
                            OnPropertyChanged("UserNo");
                        }
                    }
                }
                public string EntryDesc
                {
                    get { return _EntryDesc; }
                    set
                    {
                        if (value != _EntryDesc)
                        {
                            _EntryDesc = value;
                            OnPropertyChanged("EntryDesc");
                        }
                    }
                }
                public string EntryDescCommission
                {
                    get { return _EntryDescCommission; }
                    set
                    {
                        if (value != _EntryDescCommission)
                        {
                            _EntryDescCommission = value;
                            OnPropertyChanged("EntryDescCommission");
                        }
                    }
                }
                public string RemitterName
                {
                    get { return _RemitterName; }
                    set
                    {
                        if (value != _RemitterName)
                        {
                            _RemitterName = value;
                            OnPropertyChanged("RemitterName");
                        }
                    }
                }
                public string AccountBSBNo
                {
                    get { return _AccountBSBNo; }
                    set
                    {
                        if (value != _AccountBSBNo)
                        {
                            _AccountBSBNo = value;
                            OnPropertyChanged("AccountBSBNo");
                        }
                    }
                }
                public string AccountNo
                {
                    get { return _AccountNo; }
                    set
                    {
                        if (value != _AccountNo)
                        {
                            _AccountNo = value;
                            OnPropertyChanged("AccountNo");
                        }
                    }
                }



                /// <summary>
                /// Copies every current value into its backup, after which GetChanges returns an
                /// empty dictionary for this holder.
                /// </summary>
                public override void AcceptChanges()
                {
                    this.__AccountBSBNo = this._AccountBSBNo;
                    this.__AccountNo = this._AccountNo;
                    this.__BankCode = this._BankCode;
                    this.__EntryDesc = this._EntryDesc;
                    this.__EntryDescCommission = this._EntryDescCommission;
                    this.__RemitterName = this._RemitterName;
                    this.__UserName = this._UserName;
                    this.__UserNo = this._UserNo;
                }
                /// <summary>
                /// Restores every backup by direct field assignment, without raising
                /// PropertyChanged.
                /// </summary>
                public override void RejectChanges()
                {
                    this._AccountBSBNo = this.__AccountBSBNo;
                    this._AccountNo = this.__AccountNo;
                    this._BankCode = this.__BankCode;
                    this._EntryDesc = this.__EntryDesc;
                    this._EntryDescCommission = this.__EntryDescCommission;
                    this._RemitterName = this.__RemitterName;
                    this._UserName = this.__UserName;
                    this._UserNo = this.__UserNo;
                }

                /// <summary>
                /// Key names differ from the property names: for example AccountBSBNo is written as
                /// ABA_BSB_NO and UserName as ABA_BANK_USER_NAME. Each key has to match a case
                /// label in ManCacheConfig for the value to load again.
                /// </summary>
                public override Dictionary<string, string> GetChanges()
                {
                    Dictionary<string, string> changes = new Dictionary<string, string>();

                    if (this.__AccountBSBNo != this._AccountBSBNo) changes.Add("ABA_BSB_NO", this._AccountBSBNo);
                    if (this.__AccountNo != this._AccountNo) changes.Add("ABA_ACCT_NO", this._AccountNo);
                    if (this.__BankCode != this._BankCode) changes.Add("ABA_BANK_CODE", this._BankCode);
                    if (this.__EntryDesc != this._EntryDesc) changes.Add("ABA_ENTRY_DESC", this._EntryDesc);
                    // ManCacheConfig reads ABA_ENTRY_DESC_COMMISSION back into
                    // EntryDescCommission.
                    if (this.__EntryDescCommission != this._EntryDescCommission) changes.Add("ABA_ENTRY_DESC_COMMISSION", this._EntryDescCommission);
                    if (this.__RemitterName != this._RemitterName) changes.Add("ABA_REMITTER_NAME", this._RemitterName);
                    if (this.__UserName != this._UserName) changes.Add("ABA_BANK_USER_NAME", this._UserName);
                    if (this.__UserNo != this._UserNo) changes.Add("ABA_BANK_USER_NO", this._UserNo);

                    return changes;
                }
            }

            /// <summary>
            /// Handles Company Info
            /// </summary>
            public class Company : BackupNotifier
            {
                /// <summary>
                /// The company name and country number come from the NAME and COUNTRY_NO rows.
                /// CountryNo is parsed with Convert.ToInt32, so non-numeric stored text makes the
                /// load throw.
                /// </summary>
                private string _name;
                private string __name;
                private int _countryNo;
                private int __countryNo;
                
                public string Name
                {
                    get { return _name; }
                    set
                    {
                        if (value != _name)
                        {
                            _name = value;
                            OnPropertyChanged("Name");
                        }
                    }
                }
                public int CountryNo
                {
                    get { return _countryNo; }
                    set
                    {
                        if (value != _countryNo)
                        {
                            _countryNo = value;
                            OnPropertyChanged("CountryNo");
                        }
                    }
                }
                
                public override void AcceptChanges()
                {
                    this.__name = this._name;
                    this.__countryNo = this._countryNo;
                }
                public override void RejectChanges()
                {
                    this._name = this.__name;
                    this._countryNo = this.__countryNo;
                }
                /// <summary>
                /// The country number is written with int.ToString, producing the plain digits that
                /// Convert.ToInt32 reads back.
                /// </summary>
                public override Dictionary<string, string> GetChanges()
                {
                    Dictionary<string, string> changes = new Dictionary<string, string>();

                    if (this.__name != this._name) changes.Add("NAME", this._name);
                    if (this.__countryNo != this._countryNo) changes.Add("COUNTRY_NO", this._countryNo.ToString());

                    return changes;
                }
            }

            /// <summary>
            /// Handles Class Information
            /// </summary>
            public class ClassSessions : BackupNotifier
            {
                /// <summary>
                /// c1 to c8 are the eight session names read from CLASS_1_NAME to CLASS_8_NAME. All
                /// eight are loaded, compared and saved whatever EightSessions says;
                /// GetSessionKVPList is what uses only the first four when it is false.
                /// </summary>
                private string c1;
                private string c2;
                private string c3;
                private string c4;
                private string c5;
                private string c6;
                private string c7;
                private string c8;

                private string __c1;
                private string __c2;
                private string __c3;
                private string __c4;
                private string __c5;
                private string __c6;
                private string __c7;
                private string __c8;
                private bool _eightSessions;
                private bool __eightSessions;

                public override Dictionary<String, String> GetChanges()
                {
                    Dictionary<String, String> changes = new Dictionary<String, String>();

                    if (__c1 != c1) changes.Add("CLASS_1_NAME", c1);
                    if (__c2 != c2) changes.Add("CLASS_2_NAME", c2);
                    if (__c3 != c3) changes.Add("CLASS_3_NAME", c3);
                    if (__c4 != c4) changes.Add("CLASS_4_NAME", c4);
                    if (__c5 != c5) changes.Add("CLASS_5_NAME", c5);
                    if (__c6 != c6) changes.Add("CLASS_6_NAME", c6);
                    if (__c7 != c7) changes.Add("CLASS_7_NAME", c7);
                    if (__c8 != c8) changes.Add("CLASS_8_NAME", c8);
                    // The eight-session flag is written as bool text under EIGHTSESSION and read
                    // back with Convert.ToBoolean.
                    if (__eightSessions != _eightSessions) changes.Add("EIGHTSESSION", _eightSessions.ToString());

                    return changes;
                }

                public override void AcceptChanges()
                {

                    this.__c1 = this.c1;
                    this.__c2 = this.c2;
                    this.__c3 = this.c3;
                    this.__c4 = this.c4;
                    this.__c5 = this.c5;
                    this.__c6 = this.c6;
                    this.__c7 = this.c7;
                    this.__c8 = this.c8;
                    this.__eightSessions = this._eightSessions;
                }
                public override void RejectChanges()
                {
                    this.c1 = this.__c1;
                    this.c2 = this.__c2;
                    this.c3 = this.__c3;
                    this.c4 = this.__c4;
                    this.c5 = this.__c5;
                    this.c6 = this.__c6;
                    this.c7 = this.__c7;
                    this.c8 = this.__c8;
                    this._eightSessions = this.__eightSessions;
                }

                /// <summary>
                /// Hack the class time slots
                /// </summary>
                public string Class1
                {
                    get { return c1; }
                    set { if (value != c1) { c1 = value; OnPropertyChanged("Class1"); } }
                }
                /// <summary>
                /// Hack the class time slots
                /// </summary>
                public string Class2
                {
                    get { return c2; }
                    set { if (value != c2) { c2 = value; OnPropertyChanged("Class2"); } }
                }
                /// <summary>
                /// Hack the class time slots
                /// </summary>
                public string Class3
                {
                    get { return c3; }
                    set { if (value != c3) { c3 = value; OnPropertyChanged("Class3"); } }
                }
                /// <summary>
                /// Hack the class time slots
                /// </summary>
                public string Class4
                {
                    get { return c4; }
                    set { if (value != c4) { c4 = value; OnPropertyChanged("Class4"); } }
                }
                /// <summary>
                /// Hack the class time slots
                /// </summary>
                public string Class5
                {
                    get { return c5; }
                    set { if (value != c5) { c5 = value; OnPropertyChanged("Class5"); } }
                }
                /// <summary>
                /// Hack the class time slots
                /// </summary>
                public string Class6
                {
                    get { return c6; }
                    set { if (value != c6) { c6 = value; OnPropertyChanged("Class6"); } }
                }
                /// <summary>
                /// Hack the class time slots
                /// </summary>
                public string Class7
                {
                    get { return c7; }
                    set { if (value != c7) { c7 = value; OnPropertyChanged("Class7"); } }
                }
                /// <summary>
                /// Hack the class time slots
                /// </summary>
                public string Class8
                {
                    get { return c8; }
                    set { if (value != c8) { c8 = value; OnPropertyChanged("Class8"); } }
                }
                /// <summary>
                /// Hack 8 sessions
                /// </summary>
                public bool EightSessions 
                {
                    get { return _eightSessions; }
                    set { if (value != _eightSessions) { _eightSessions = value; OnPropertyChanged("EightSessions"); } }
                }

                /// <summary>
                /// Maps a 1-based session number to its name: for example 3 returns Class3. 0 or 9
                /// throws ArgumentOutOfRangeException, and 5 to 8 are still returned when
                /// EightSessions is false.
                /// </summary>
                public string this[int sessionNo]
                {
                    get
                    {
                        switch (sessionNo)
                        {
                            case 1:  return this.Class1;
                            case 2:  return this.Class2;
                            case 3:  return this.Class3;
                            case 4:  return this.Class4;
                            case 5:  return this.Class5;
                            case 6:  return this.Class6;
                            case 7:  return this.Class7;
                            case 8:  return this.Class8;

                            default:
                                throw new ArgumentOutOfRangeException(
                                    "sessionNo", sessionNo, "Session value must be in the range 1-8");
                        }
                    }
                }
            }

            /// <summary>
            /// Handles Custom Fields
            /// </summary>
            public class CustomFieldList : BackupNotifier
            {
                /// <summary>
                /// Ten custom field labels with their backups. GetChanges reports them under the
                /// bare keys "1" to "10", which CustomFields turns into full CUSTOM_FIELD names, so
                /// this class on its own carries no group number.
                /// </summary>
                private string f1;
                private string f2;
                private string f3;
                private string f4;
                private string f5;
                private string f6;
                private string f7;
                private string f8;
                private string f9;
                private string f10;

                private string __f1;
                private string __f2;
                private string __f3;
                private string __f4;
                private string __f5;
                private string __f6;
                private string __f7;
                private string __f8;
                private string __f9;
                private string __f10;

                public override Dictionary<String, String> GetChanges()
                {
                    Dictionary<String, String> changes = new Dictionary<String, String>();

                    // Only fields whose text differs from the backup are reported; for example,
                    // editing Field4 alone produces the single entry "4".
                    if (__f1 != f1) changes.Add("1", f1);
                    if (__f2 != f2) changes.Add("2", f2);
                    if (__f3 != f3) changes.Add("3", f3);
                    if (__f4 != f4) changes.Add("4", f4);
                    if (__f5 != f5) changes.Add("5", f5);
                    if (__f6 != f6) changes.Add("6", f6);
                    if (__f7 != f7) changes.Add("7", f7);
                    if (__f8 != f8) changes.Add("8", f8);
                    if (__f9 != f9) changes.Add("9", f9);
                    if (__f10 != f10) changes.Add("10", f10);

                    return changes;
                }
                public override void AcceptChanges()
                {
                    this.__f1 = this.f1;
                    this.__f2 = this.f2;
                    this.__f3 = this.f3;
                    this.__f4 = this.f4;
                    this.__f5 = this.f5;
                    this.__f6 = this.f6;
                    this.__f7 = this.f7;
                    this.__f8 = this.f8;
                    this.__f9 = this.f9;
                    this.__f10 = this.f10;
                }

                public override void RejectChanges()
                {
                    this.f1 = this.__f1;
                    this.f2 = this.__f2;
                    this.f3 = this.__f3;
                    this.f4 = this.__f4;
                    this.f5 = this.__f5;
                    this.f6 = this.__f6;
                    this.f7 = this.__f7;
                    this.f8 = this.__f8;
                    this.f9 = this.__f9;
                    this.f10 = this.__f10;
                }

                /// <summary>
                /// Custom Field with Index 1
                /// </summary>
                public string Field1
                {
                    get { return f1; }
                    set { if (value != f1) { f1 = value; OnPropertyChanged("Field1"); } }
                }
                /// <summary>
                /// Custom Field with Index 2
                /// </summary>
                public string Field2
                {
                    get { return f2; }
                    set { if (value != f2) { f2 = value; OnPropertyChanged("Field2"); } }
                }
                /// <summary>
                /// Custom Field with Index 3
                /// </summary>
                public string Field3
                {
                    get { return f3; }
                    set { if (value != f3) { f3 = value; OnPropertyChanged("Field3"); } }
                }
                /// <summary>
                /// Custom Field with Index 4
                /// </summary>
                public string Field4
                {
                    get { return f4; }
                    set { if (value != f4) { f4 = value; OnPropertyChanged("Field4"); } }
                }
                /// <summary>
                /// Custom Field with Index 5
                /// </summary>
                public string Field5
                {
                    get { return f5; }
                    set { if (value != f5) { f5 = value; OnPropertyChanged("Field5"); } }
                }
                /// <summary>
                /// Custom Field with Index 6
                /// </summary>
                public string Field6
                {
                    get { return f6; }
                    set { if (value != f6) { f6 = value; OnPropertyChanged("Field6"); } }
                }
                /// <summary>
                /// Custom Field with Index 7
                /// </summary>
                public string Field7
                {
                    get { return f7; }
                    set { if (value != f7) { f7 = value; OnPropertyChanged("Field7"); } }
                }
                /// <summary>
                /// Custom Field with Index 8
                /// </summary>
                public string Field8
                {
                    get { return f8; }
                    set { if (value != f8) { f8 = value; OnPropertyChanged("Field8"); } }
                }
                /// <summary>
                /// Custom Field with Index 9
                /// </summary>
                public string Field9
                {
                    get { return f9; }
                    set { if (value != f9) { f9 = value; OnPropertyChanged("Field9"); } }
                }
                /// <summary>
                /// Custom Field with Index 10
                /// </summary>
                public string Field10
                {
                    get { return f10; }
                    set { if (value != f10) { f10 = value; OnPropertyChanged("Field10"); } }
                }
            }

            /// <summary>
            /// Group the Custom Fields together
            /// </summary>
            public class CustomFields : BackupNotifier
            {
                /// <summary>
                /// Custom Fields for Students
                /// </summary>
                public CustomFieldList Student { get; set; }
                /// <summary>
                /// Custom Fields for Agents
                /// </summary>
                public CustomFieldList Agent { get; set; }
                /// <summary>
                /// Custom Fields for Providers
                /// </summary>
                public CustomFieldList Provider { get; set; }
                /// <summary>
                /// Custom Fields for Enrolments
                /// </summary>
                public CustomFieldList Enrol { get; set; }
                /// <summary>
                /// Custom Fields for Tour Group Students
                /// </summary>
                public CustomFieldList TourGroupStudent { get; set; }
                /// <summary>
                /// Custom Fields for Class (DEPRECATED)
                /// </summary>
                public CustomFieldList Class { get; set; }

                /// <summary>
                /// All six lists are created up front because ManCacheConfig assigns into them
                /// directly and GetChanges, AcceptChanges and RejectChanges call into each one
                /// without null checks.
                /// </summary>
                public CustomFields()
                {
                    this.Student = new CustomFieldList();
                    this.Agent = new CustomFieldList();
                    this.Provider = new CustomFieldList();
                    this.Enrol = new CustomFieldList();
                    this.TourGroupStudent = new CustomFieldList();
                    this.Class = new CustomFieldList();
                }

                /// <summary>
                /// Prefixes each list's bare keys with its group number: Student 1, Agent 2,
                /// Provider 3, Class 4, Enrol 5, tour group students 6. For example, a changed
                /// Agent Field3 becomes CUSTOM_FIELD_2_3. The numbers must match the CUSTOM_FIELD
                /// case labels in ManCacheConfig, which load each group back into the same list.
                /// </summary>
                public override Dictionary<String, String> GetChanges()
                {
                    //Collate Changes
                    Dictionary<String, String> changes = new Dictionary<String, String>();

                    //Handles student bits
                    Dictionary<String, String> studentChanges = Student.GetChanges();
                    foreach (KeyValuePair<String, String> custChange in studentChanges)
                    {
                        // The switch has no default branch because a CustomFieldList only produces
                        // the keys "1" to "10".
                        switch (custChange.Key)
                        {
                            case "1":
                                changes.Add("CUSTOM_FIELD_1_1", custChange.Value);
                                break;
                            case "2":
                                changes.Add("CUSTOM_FIELD_1_2", custChange.Value);
                                break;
                            case "3":
                                changes.Add("CUSTOM_FIELD_1_3", custChange.Value);
                                break;
                            case "4":
                                changes.Add("CUSTOM_FIELD_1_4", custChange.Value);
                                break;
                            case "5":
                                changes.Add("CUSTOM_FIELD_1_5", custChange.Value);
                                break;
                            case "6":
                                changes.Add("CUSTOM_FIELD_1_6", custChange.Value);
                                break;
                            case "7":
                                changes.Add("CUSTOM_FIELD_1_7", custChange.Value);
                                break;
                            case "8":
                                changes.Add("CUSTOM_FIELD_1_8", custChange.Value);
                                break;
                            case "9":
                                changes.Add("CUSTOM_FIELD_1_9", custChange.Value);
                                break;
                            case "10":
                                changes.Add("CUSTOM_FIELD_1_10", custChange.Value);
                                break;
                        }
                    }

                    //Handles agent bits
                    Dictionary<String, String> agentChanges = Agent.GetChanges();
                    foreach (KeyValuePair<String, String> custChange in agentChanges)
                    {
                        // Agent fields use group number 2.
                        switch (custChange.Key)
                        {
                            case "1":
                                changes.Add("CUSTOM_FIELD_2_1", custChange.Value);
                                break;
                            case "2":
                                changes.Add("CUSTOM_FIELD_2_2", custChange.Value);
                                break;
                            case "3":
                                changes.Add("CUSTOM_FIELD_2_3", custChange.Value);
                                break;
                            case "4":
                                changes.Add("CUSTOM_FIELD_2_4", custChange.Value);
                                break;
                            case "5":
                                changes.Add("CUSTOM_FIELD_2_5", custChange.Value);
                                break;
                            case "6":
                                changes.Add("CUSTOM_FIELD_2_6", custChange.Value);
                                break;
                            case "7":
                                changes.Add("CUSTOM_FIELD_2_7", custChange.Value);
                                break;
                            case "8":
                                changes.Add("CUSTOM_FIELD_2_8", custChange.Value);
                                break;
                            case "9":
                                changes.Add("CUSTOM_FIELD_2_9", custChange.Value);
                                break;
                            case "10":
                                changes.Add("CUSTOM_FIELD_2_10", custChange.Value);
                                break;
                        }
                    }

                    //Handles provider bits
                    Dictionary<String, String> providChanges = Provider.GetChanges();
                    foreach (KeyValuePair<String, String> custChange in providChanges)
                    {
                        // Provider fields use group number 3.
                        switch (custChange.Key)
                        {
                            case "1":
                                changes.Add("CUSTOM_FIELD_3_1", custChange.Value);
                                break;
                            case "2":
                                changes.Add("CUSTOM_FIELD_3_2", custChange.Value);
                                break;
                            case "3":
                                changes.Add("CUSTOM_FIELD_3_3", custChange.Value);
                                break;
                            case "4":
                                changes.Add("CUSTOM_FIELD_3_4", custChange.Value);
                                break;
                            case "5":
                                changes.Add("CUSTOM_FIELD_3_5", custChange.Value);
                                break;
                            case "6":
                                changes.Add("CUSTOM_FIELD_3_6", custChange.Value);
                                break;
                            case "7":
                                changes.Add("CUSTOM_FIELD_3_7", custChange.Value);
                                break;
                            case "8":
                                changes.Add("CUSTOM_FIELD_3_8", custChange.Value);
                                break;
                            case "9":
                                changes.Add("CUSTOM_FIELD_3_9", custChange.Value);
                                break;
                            case "10":
                                changes.Add("CUSTOM_FIELD_3_10", custChange.Value);
                                break;
                        }
                    }

                    //Handles enrol bits
                    Dictionary<String, String> enrolChanges = Enrol.GetChanges();
                    foreach (KeyValuePair<String, String> custChange in enrolChanges)
                    {
                        // Enrolment fields use group number 5 even though they are handled fourth
                        // here.
                        switch (custChange.Key)
                        {
                            case "1":
                                changes.Add("CUSTOM_FIELD_5_1", custChange.Value);
                                break;
                            case "2":
                                changes.Add("CUSTOM_FIELD_5_2", custChange.Value);
                                break;
                            case "3":
                                changes.Add("CUSTOM_FIELD_5_3", custChange.Value);
                                break;
                            case "4":
                                changes.Add("CUSTOM_FIELD_5_4", custChange.Value);
                                break;
                            case "5":
                                changes.Add("CUSTOM_FIELD_5_5", custChange.Value);
                                break;
                            case "6":
                                changes.Add("CUSTOM_FIELD_5_6", custChange.Value);
                                break;
                            case "7":
                                changes.Add("CUSTOM_FIELD_5_7", custChange.Value);
                                break;
                            case "8":
                                changes.Add("CUSTOM_FIELD_5_8", custChange.Value);
                                break;
                            case "9":
                                changes.Add("CUSTOM_FIELD_5_9", custChange.Value);
                                break;
                            case "10":
                                changes.Add("CUSTOM_FIELD_5_10", custChange.Value);
                                break;
                        }
                    }
                    
                    //Handles class bits
                    Dictionary<String, String> classChanges = Class.GetChanges();
                    foreach (KeyValuePair<String, String> custChange in classChanges)
                    {
                        // Class fields use group number 4, matching the CUSTOM_FIELD_4_ rows that
                        // ManCacheConfig loads into Class.
                        switch (custChange.Key)
                        {
                            case "1":
                                changes.Add("CUSTOM_FIELD_4_1", custChange.Value);
                                break;
                            case "2":
                                changes.Add("CUSTOM_FIELD_4_2", custChange.Value);
                                break;
                            case "3":
                                changes.Add("CUSTOM_FIELD_4_3", custChange.Value);
                                break;
                            case "4":
                                changes.Add("CUSTOM_FIELD_4_4", custChange.Value);
                                break;
                            case "5":
                                changes.Add("CUSTOM_FIELD_4_5", custChange.Value);
                                break;
                            case "6":
                                changes.Add("CUSTOM_FIELD_4_6", custChange.Value);
                                break;
                            case "7":
                                changes.Add("CUSTOM_FIELD_4_7", custChange.Value);
                                break;
                            case "8":
                                changes.Add("CUSTOM_FIELD_4_8", custChange.Value);
                                break;
                            case "9":
                                changes.Add("CUSTOM_FIELD_4_9", custChange.Value);
                                break;
                            case "10":
                                changes.Add("CUSTOM_FIELD_4_10", custChange.Value);
                                break;
                        }
                    }

                    //Handles Tour Group Student bits
                    Dictionary<String, String> tourStudChanges = TourGroupStudent.GetChanges();
                    foreach (KeyValuePair<String, String> custChange in tourStudChanges)
                    {
                        // Tour group student fields use group number 6.
                        switch (custChange.Key)
                        {
                            case "1":
                                changes.Add("CUSTOM_FIELD_6_1", custChange.Value);
                                break;
                            case "2":
                                changes.Add("CUSTOM_FIELD_6_2", custChange.Value);
                                break;
                            case "3":
                                changes.Add("CUSTOM_FIELD_6_3", custChange.Value);
                                break;
                            case "4":
                                changes.Add("CUSTOM_FIELD_6_4", custChange.Value);
                                break;
                            case "5":
                                changes.Add("CUSTOM_FIELD_6_5", custChange.Value);
                                break;
                            case "6":
                                changes.Add("CUSTOM_FIELD_6_6", custChange.Value);
                                break;
                            case "7":
                                changes.Add("CUSTOM_FIELD_6_7", custChange.Value);
                                break;
                            case "8":
                                changes.Add("CUSTOM_FIELD_6_8", custChange.Value);
                                break;
                            case "9":
                                changes.Add("CUSTOM_FIELD_6_9", custChange.Value);
                                break;
                            case "10":
                                changes.Add("CUSTOM_FIELD_6_10", custChange.Value);
                                break;
                        }
                    }

                    return changes;
                }

                /// <summary>
                /// Delegates to each list, so afterwards every list's GetChanges is empty and this
                /// holder's GetChanges returns nothing.
                /// </summary>
                public override void AcceptChanges()
                {
                    this.Student.AcceptChanges();
                    this.Agent.AcceptChanges();
                    this.Provider.AcceptChanges();
                    this.Enrol.AcceptChanges();
                    this.TourGroupStudent.AcceptChanges();
                    this.Class.AcceptChanges();
                }
                /// <summary>
                /// Each list restores its own backups by direct assignment, so none of them raises
                /// PropertyChanged.
                /// </summary>
                public override void RejectChanges()
                {
                    this.Student.RejectChanges();
                    this.Agent.RejectChanges();
                    this.Provider.RejectChanges();
                    this.Enrol.RejectChanges();
                    this.TourGroupStudent.RejectChanges();
                    this.Class.RejectChanges();
                }

            }

            /// <summary>
            /// Handles Registration Information
            /// </summary>
            public class Registration : BackupNotifier
            {
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private int _userLimit;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private string _key;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private DateTime _expiration;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private ProductFeatures _productFeatures;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private DistributionCenters _distributor;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Localizations _localization;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Versions _version;

                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private int __userLimit;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private string __key;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private DateTime __expiration;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private ProductFeatures __productFeatures;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private DistributionCenters __distributor;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Localizations __localization;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Versions __version;

                /// <summary>
                /// Dates use en-AU text, ProductFeatures is written as its Int16 value, and the
                /// distributor, localization and version as Byte values, matching the
                /// Convert.ToInt16 and Convert.ToByte reads in ManCacheConfig. A flag set holding
                /// two features is written as the single integer containing both bits.
                /// </summary>
                public override Dictionary<String, String> GetChanges()
                {
                    Dictionary<String, String> changes = new Dictionary<String, String>();

                    if (__userLimit != _userLimit)
                        changes.Add("USER_LIMIT", _userLimit.ToString());
                    if (__key != _key)
                        changes.Add("REG_KEY", _key);
                    if (__expiration != _expiration)
                        changes.Add("REG_DATE", _expiration.ToString(CultureInfo.GetCultureInfo("en-AU")));
                    if (__productFeatures != _productFeatures)
                        changes.Add("PRODUCT_FEATURES", ((Int16)_productFeatures).ToString());
                    // Reads through the Distributor and Localization properties, which return the
                    // same fields that the comparison uses.
                    if (__distributor != _distributor)
                        changes.Add("DISTRIBUTOR", ((Byte)Distributor).ToString());
                    if (__localization != _localization)
                        changes.Add("LOCALIZATION", ((Byte)Localization).ToString());
                    if (__version != _version)
                        changes.Add("PRODUCT_VERSION", ((Byte)_version).ToString());

                    return changes;
                }
                /// <summary>
                /// Makes the current registration values the baseline for later change checks.
                /// </summary>
                public override void AcceptChanges()
                {
                    this.__userLimit = this._userLimit;
                    this.__key = this._key;
                    this.__expiration = this._expiration;
                    this.__productFeatures = this._productFeatures;
                    this.__distributor = this._distributor;
                    this.__localization = this._localization;
                    this.__version = this._version;
                }
                public override void RejectChanges()
                {
                    this._userLimit = this.__userLimit;
                    this._key = this.__key;
                    this._expiration = this.__expiration;
                    this._productFeatures = this.__productFeatures;
                    this._distributor = this.__distributor;
                    this._localization = this.__localization;
                    this._version = this.__version;
                }

                /// <summary>
                /// Registration User Limit
                /// </summary>
                public int UserLimit
                {
                    get { return _userLimit; }
                    set
                    {
                        if (_userLimit != value)
                        {
                            _userLimit = value;
                            OnPropertyChanged("UserLimit");
                        }
                    }
                }
                /// <summary>
                /// Registration Expiry
                /// </summary>
                public DateTime Expiration
                {
                    get { return _expiration; }
                    set
                    {
                        if (_expiration != value)
                        {
                            _expiration = value;
                            OnPropertyChanged("Expiration");
                        }
                    }
                }
                /// <summary>
                /// Registration Key
                /// </summary>
                public string Key
                {
                    get { return _key; }
                    set
                    {
                        if (_key != value)
                        {
                            _key = value;
                            OnPropertyChanged("Key");
                        }
                    }
                }
                /// <summary>
                /// Registration Features
                /// </summary>
                public ProductFeatures ProductFeatures
                {
                    // Changing this also changes the Academic, Language, MultiLocation,
                    // MultiCompany and WebService flags of the owning configuration, which are
                    // computed from it on each read.
                    get { return _productFeatures; }
                    set
                    {
                        if (_productFeatures != value)
                        {
                            _productFeatures = value;
                            OnPropertyChanged("ProductFeatures");
                        }
                    }
                }
                /// <summary>
                /// Distributor
                /// </summary>
                public DistributionCenters Distributor
                {
                    get { return _distributor; }
                    set
                    {
                        if (_distributor != value)
                        {
                            _distributor = value;
                            OnPropertyChanged("Distributor");
                        }
                    }
                }
                /// <summary>
                /// Language Settings
                /// </summary>
                public Localizations Localization
                {
                    get { return _localization; }
                    set
                    {
                        if (_localization != value)
                        {
                            _localization = value;
                            OnPropertyChanged("Localization");
                        }
                    }
                }
                /// <summary>
                /// Software Edition
                /// </summary>
                public Versions Version
                {
                    get { return _version; }
                    set
                    {
                        if (_version != value)
                        {
                            _version = value;
                            OnPropertyChanged("Version");
                        }
                    }
                }
            }

            /// <summary>
            /// Handles Earned Fee Statuses
            /// </summary>
            public class EarnedFees : BackupNotifier
            {
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Homestay _homestay;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Other _other;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Tuition _tuition;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Insurance _insurance;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Airport _airport;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.AgentFee _agent;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.HomestayPlacement _placement;

                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private System.DateTime _prevEarned1;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private System.DateTime _prevEarned2;

                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 _payHomestay;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 _payOther;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 _payInsurance;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 _payAirport;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 _payAgent;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 _payPlacement;

                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private bool _waitForStart;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private bool _separateExcess;

                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Homestay __homestay;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Other __other;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Tuition __tuition;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Insurance __insurance;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.Airport __airport;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.AgentFee __agent;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private StarsDB.Enums.EarnedFees.HomestayPlacement __placement;

                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private System.DateTime __prevEarned1;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private System.DateTime __prevEarned2;

                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 __payHomestay;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 __payOther;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 __payInsurance;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 __payAirport;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 __payAgent;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private Int16 __payPlacement;

                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private bool __waitForStart;
                /// <summary>
                /// Backup Value for Rejecting Changes
                /// </summary>
                private bool __separateExcess;

                private bool _earnRemainingOnFinish;
                private bool __earnRemainingOnFinish;

                /// <summary>
                /// Earn options and earn-paid values are written as Int16 numbers, the two
                /// previous-earned dates as en-AU text and the three flags as bool text. Each key
                /// matches a case label in ManCacheConfig; for example HomestayPlacement goes under
                /// HS_PLACEMENT_EARNED and EarnPaidPlacement under HS_PLACEMENT_EARN_PAID.
                /// </summary>
                public override Dictionary<String, String> GetChanges()
                {
                    Dictionary<String, String> changes = new Dictionary<String, String>();


                    if (__homestay != _homestay)
                        changes.Add("HOMESTAY_EARNED", ((Int16)_homestay).ToString());
                    if (__tuition != _tuition)
                        changes.Add("TUITION_EARNED", ((Int16)_tuition).ToString());
                    if (__airport != _airport)
                        changes.Add("AIRPORT_EARNED", ((Int16)_airport).ToString());
                    if (__agent != _agent)
                        changes.Add("AGENT_EARNED", ((Int16)_agent).ToString());
                    if (__placement != _placement)
                        changes.Add("HS_PLACEMENT_EARNED", ((Int16)_placement).ToString());
                    if (__insurance != _insurance)
                        changes.Add("INSURANCE_EARNED", ((Int16)_insurance).ToString());
                    if (__other != _other)
                        changes.Add("OTHER_EARNED", ((Int16)_other).ToString());


                    // The earn-paid values are already Int16, so these casts only keep the same
                    // numeric text format as the enum entries above.
                    if (__payHomestay != _payHomestay)
                        changes.Add("HOMESTAY_EARN_PAID", ((Int16)_payHomestay).ToString());
                    if (__payAirport != _payAirport)
                        changes.Add("AIRPORT_EARN_PAID", ((Int16)_payAirport).ToString());
                    if (__payPlacement != _payPlacement)
                        changes.Add("HS_PLACEMENT_EARN_PAID", ((Int16)_payPlacement).ToString());
                    if (__payAgent != _payAgent)
                        changes.Add("AGENT_EARN_PAID", ((Int16)_payAgent).ToString());
                    if (__payInsurance != _payInsurance)
                        changes.Add("INSURANCE_EARN_PAID", ((Int16)_payInsurance).ToString());
                    if (__payOther != _payOther)
                        changes.Add("OTHER_EARN_PAID", ((Int16)_payOther).ToString());

                    // The dates are formatted with en-AU so they parse back in ManCacheConfig with
                    // the same culture, including the time of day.
                    if (__prevEarned1 != _prevEarned1)
                        changes.Add("PREV_EARNED_DATE1", this._prevEarned1.ToString(CultureInfo.GetCultureInfo("en-AU")));
                    if (__prevEarned2 != _prevEarned2)
                        changes.Add("PREV_EARNED_DATE2", this._prevEarned2.ToString(CultureInfo.GetCultureInfo("en-AU")));


                    // The three earn flags are written as "True" or "False".
                    if (__waitForStart != _waitForStart)
                        changes.Add("WAIT_FOR_START_DATE_TO_EARN", _waitForStart.ToString());
                    if (__separateExcess != _separateExcess)
                        changes.Add("SEPARATE_EARNED_EXCESS", _separateExcess.ToString());
                    if (__earnRemainingOnFinish != _earnRemainingOnFinish)
                        changes.Add("EARN_REMAINING_ON_FINISH", _earnRemainingOnFinish.ToString());

                    return changes;
                }
                /// <summary>
                /// Copies all nineteen current values into their backups, so GetChanges for this
                /// holder becomes empty.
                /// </summary>
                public override void AcceptChanges()
                {
                    this.__homestay = this._homestay;
                    this.__other = this._other;
                    this.__tuition = this._tuition;
                    this.__insurance = this._insurance;
                    this.__airport = this._airport;
                    this.__agent = this._agent;
                    this.__placement = this._placement;

                    this.__prevEarned1 = this._prevEarned1;
                    this.__prevEarned2 = this._prevEarned2;

                    this.__payHomestay = this._payHomestay;
                    this.__payOther = this._payOther;
                    this.__payInsurance = this._payInsurance;
                    this.__payAirport = this._payAirport;
                    this.__payAgent = this._payAgent;
                    this.__payPlacement = this._payPlacement;

                    this.__waitForStart = this._waitForStart;
                    this.__separateExcess = this._separateExcess;
                    this.__earnRemainingOnFinish = this._earnRemainingOnFinish;
                }
                /// <summary>
                /// Restores all nineteen values from their backups by direct field assignment,
                /// without notifications.
                /// </summary>
                public override void RejectChanges()
                {
                    this._homestay = this.__homestay;
                    this._other = this.__other;
                    this._tuition = this.__tuition;
                    this._insurance = this.__insurance;
                    this._airport = this.__airport;
                    this._agent = this.__agent;
                    this._placement = this.__placement;

                    this._prevEarned1 = this.__prevEarned1;
                    this._prevEarned2 = this.__prevEarned2;

                    this._payHomestay = this.__payHomestay;
                    this._payOther = this.__payOther;
                    this._payInsurance = this.__payInsurance;
                    this._payAirport = this.__payAirport;
                    this._payAgent = this.__payAgent;
                    this._payPlacement = this.__payPlacement;

                    this._waitForStart = this.__waitForStart;
                    this._separateExcess = this.__separateExcess;
                    this._earnRemainingOnFinish = this.__earnRemainingOnFinish;
                }

                public bool EarnRemainingOnFinish
                {
                    get { return _earnRemainingOnFinish; }
                    set { if (_earnRemainingOnFinish != value) { _earnRemainingOnFinish = value; OnPropertyChanged("EarnRemainingOnFinish"); } }
                }

                /// <summary>
                /// The earn-paid values are plain Int16 numbers rather than enums; Convert.ToInt16
                /// in ManCacheConfig throws for text outside -32768 to 32767.
                /// </summary>
                public Int16 EarnPaidHomestay
                {
                    get { return _payHomestay; }
                    set { if (_payHomestay != value) { _payHomestay = value; OnPropertyChanged("EarnPaidHomestay"); } }
                }
                public Int16 EarnPaidPlacement
                {
                    get { return _payPlacement; }
                    set { if (_payPlacement != value) { _payPlacement = value; OnPropertyChanged("EarnPaidPlacement"); } }
                }
                public Int16 EarnPaidAirport
                {
                    get { return _payAirport; }
                    set { if (_payAirport != value) { _payAirport = value; OnPropertyChanged("EarnPaidAirport"); } }
                }
                public Int16 EarnPaidInsurance
                {
                    get { return _payInsurance; }
                    set { if (_payInsurance != value) { _payInsurance = value; OnPropertyChanged("EarnPaidInsurance"); } }
                }
                public Int16 EarnPaidOther
                {
                    get { return _payOther; }
                    set { if (_payOther != value) { _payOther = value; OnPropertyChanged("EarnPaidOther"); } }
                }
                public Int16 EarnPaidAgent
                {
                    get { return _payAgent; }
                    set { if (_payAgent != value) { _payAgent = value; OnPropertyChanged("EarnPaidAgent"); } }
                }

                /// <summary>
                /// Homestay Earn Setting
                /// </summary>
                public StarsDB.Enums.EarnedFees.Homestay Homestay
                {
                    // Earn options are enums loaded from numbers with no range check, so a stored
                    // number with no named member is kept as that number.
                    get { return _homestay; }
                    set { if (_homestay != value) { _homestay = value; OnPropertyChanged("Homestay"); } }
                }
                /// <summary>
                /// Other Earn Setting
                /// </summary>
                public StarsDB.Enums.EarnedFees.Other Other
                {
                    get { return _other; }
                    set { if (_other != value) { _other = value; OnPropertyChanged("Other"); } }
                }
                /// <summary>
                /// Tuition Earn Setting
                /// </summary>
                public StarsDB.Enums.EarnedFees.Tuition Tuition
                {
                    get { return _tuition; }
                    set { if (_tuition != value) { _tuition = value; OnPropertyChanged("Tuition"); } }
                }
                /// <summary>
                /// Airport Earn Setting
                /// </summary>
                public StarsDB.Enums.EarnedFees.Airport Airport
                {
                    get { return _airport; }
                    set { if (_airport != value) { _airport = value; OnPropertyChanged("Airport"); } }
                }
                /// <summary>
                /// Agent Earn Setting
                /// </summary>
                public StarsDB.Enums.EarnedFees.AgentFee AgentFee
                {
                    get { return _agent; }
                    set { if (_agent != value) { _agent = value; OnPropertyChanged("AgentFee"); } }
                }
                /// <summary>
                /// Homestay Placement Earn Setting
                /// </summary>
                public StarsDB.Enums.EarnedFees.HomestayPlacement HomestayPlacement
                {
                    get { return _placement; }
                    set { if (_placement != value) { _placement = value; OnPropertyChanged("HomestayPlacement"); } }
                }
                /// <summary>
                /// Insurance Earn Setting
                /// </summary>
                public StarsDB.Enums.EarnedFees.Insurance Insurance
                {
                    get { return _insurance; }
                    set { if (_insurance != value) { _insurance = value; OnPropertyChanged("Insurance"); } }
                }

                /// <summary>
                /// Setting for Minimum Earned Applicable for Prior Earning Permission
                /// </summary>
                public DateTime PrevEarned1
                {
                    get { return _prevEarned1; }
                    // The comparison runs on the incoming value before the substitution: an
                    // incoming DateTime(100, 1, 1) is stored as DateTime(1753, 1, 1). So assigning
                    // DateTime(100, 1, 1) while DateTime(1753, 1, 1) is already stored still
                    // passes the check, stores the same value and raises PropertyChanged.
                    set { if (_prevEarned1 != value)
                        {
                            if (value == new DateTime(100, 1, 1))
                                value = new DateTime(1753, 1, 1);

                            _prevEarned1 = value; OnPropertyChanged("PrevEarned1"); }
                    }
                }
                /// <summary>
                /// Setting for Minimum Earned Applicable for Prior Earning Permission
                /// </summary>
                public DateTime PrevEarned2
                {
                    get { return _prevEarned2; }
                    set { if (_prevEarned2 != value) 
                        {

                            // Same substitution as PrevEarned1: DateTime(100, 1, 1) is stored as
                            // DateTime(1753, 1, 1), and any other value is stored as given.
                            if (value == new DateTime(100, 1, 1))
                                value = new DateTime(1753, 1, 1);

                            _prevEarned2 = value; OnPropertyChanged("PrevEarned2"); }
                    }
                }

                /// <summary>
                /// Earn Option Flag
                /// </summary>
                public bool WaitForStart { get { return _waitForStart; } set { if (_waitForStart != value) { _waitForStart = value; OnPropertyChanged("WaitForStart"); } } }
                /// <summary>
                /// Earn Option Flag
                /// </summary>
                public bool SeparateExcess { get { return _separateExcess; } set { if (_separateExcess != value) { _separateExcess = value; OnPropertyChanged("SeparateExcess"); } } }
            }

            /// <summary>
            /// Holds the insurer display flag and the policy suffix read from their own mixed-case
            /// rows. GetChanges writes the flag as bool text and the suffix through ToString, under
            /// the same keys ManCacheConfig reads.
            /// </summary>
            public class Insurance : BackupNotifier
            {
                private bool _showAllianz;
                private bool __showAllianz;

                private string _allianzPolicySuffix;
                private string __allianzPolicySuffix;

                /// <summary>
                /// Makes the current flag and suffix the baseline for later change checks.
                /// </summary>
                public override void AcceptChanges()
                {
                    this.__showAllianz = this._showAllianz;
                    this.__allianzPolicySuffix = this._allianzPolicySuffix;
                }

                public override void RejectChanges()
                {
                    this._showAllianz = this.__showAllianz;
                    this._allianzPolicySuffix = this.__allianzPolicySuffix;
                }

                public override Dictionary<string, string> GetChanges()
                {
                    var dic = new Dictionary<string, string>();

                    if (this.__showAllianz != this._showAllianz)
                        dic.Add("ALLIANZ_Show", this._showAllianz.ToString());

                    if(this._allianzPolicySuffix != this.__allianzPolicySuffix)
                        dic.Add("ALLIANZ_PolicySuffix", this._allianzPolicySuffix.ToString());

                    return dic;
                }

                public bool ShowAllianz
                {
                    get { return _showAllianz; }
                    set { if (_showAllianz != value) { _showAllianz = value; OnPropertyChanged("ShowAllianz"); } }
                }

                public string AllianzPolicySuffix
                {
                    get { return _allianzPolicySuffix; }
                    set { if (_allianzPolicySuffix != value) { _allianzPolicySuffix = value; OnPropertyChanged("AllianzPolicySuffix"); } }
                }
            }

            /// <summary>
            /// Handles Offer Item Formats
            /// </summary>
            public class OfferItemFormats : BackupNotifier
            {
                /// <summary>
                /// Seven format strings keyed PRODUCT_OFFER_ITEM_ plus a number: 1 course, 2
                /// insurance, 3 accommodation, 4 accommodation arrangement, 5 airport transfer, 100
                /// other and 101 module course.
                /// </summary>
                private string course;
                private string insurance;
                private string accom;
                private string accomArr;
                private string airport;
                private string other;
                private string module;

                private string __course;
                private string __insurance;
                private string __accom;
                private string __accomArr;
                private string __airport;
                private string __other;
                private string __module;

                public override Dictionary<String, String> GetChanges()
                {
                    Dictionary<String, String> changes = new Dictionary<String, String>();

                    // Each format is written only when it differs from its backup, under the
                    // numbered key listed above.
                    if (__course != course) changes.Add("PRODUCT_OFFER_ITEM_1", course);
                    if (__insurance != insurance)
                        changes.Add("PRODUCT_OFFER_ITEM_2", insurance);
                    if (__accom != accom)
                        changes.Add("PRODUCT_OFFER_ITEM_3", accom);
                    if (__accomArr != accomArr)
                        changes.Add("PRODUCT_OFFER_ITEM_4", accomArr);
                    if (__airport != airport)
                        changes.Add("PRODUCT_OFFER_ITEM_5", airport);
                    if (__other != other)
                        changes.Add("PRODUCT_OFFER_ITEM_100", other);
                    if (__module != module)
                        changes.Add("PRODUCT_OFFER_ITEM_101", module);

                    return changes;
                }
                public override void AcceptChanges()
                {
                    this.__course = this.course;
                    this.__insurance = this.insurance;
                    this.__accom = this.accom;
                    this.__accomArr = this.accomArr;
                    this.__airport = this.airport;
                    this.__other = this.other;
                    this.__module = this.module;
                }

                public override void RejectChanges()
                {
                    this.course = this.__course;
                    this.insurance = this.__insurance;
                    this.accom = this.__accom;
                    this.accomArr = this.__accomArr;
                    this.airport = this.__airport;
                    this.other = this.__other;
                    this.module = this.__module;
                }


                /// <summary>
                /// Stored under PRODUCT_OFFER_ITEM_101 even though it is declared first among the
                /// properties.
                /// </summary>
                public string ModuleCourse
                {
                    get { return module; }
                    set { if (value != module) { module = value; OnPropertyChanged("ModuleCourse"); } }
                }

                public string Course
                {
                    get { return course; }
                    set { if (value != course) { course = value; OnPropertyChanged("Course"); } }
                }
                public string Insurance
                {
                    get { return insurance; }
                    set { if (value != insurance) { insurance = value; OnPropertyChanged("Insurance"); } }
                }
                public string Accommodation
                {
                    get { return accom; }
                    set { if (value != accom) { accom = value; OnPropertyChanged("Accommodation"); } }
                }
                public string AccommodationArrangement
                {
                    get { return accomArr; }
                    set { if (value != accomArr) { accomArr = value; OnPropertyChanged("AccommodationArrangement"); } }
                }
                public string AirportTransfer
                {
                    get { return airport; }
                    set { if (value != airport) { airport = value; OnPropertyChanged("AirportTransfer"); } }
                }
                public string Other
                {
                    get { return other; }
                    set { if (value != other) { other = value; OnPropertyChanged("Other"); } }
                }
            }
        }
        #endregion

        #region Data Providers
        /// <summary>
        /// Supplies configuration data to the fee rule screens
        /// </summary>
        public abstract class DataProviders
        {
            /// <summary>
            /// Adapts the cached COUNTRY table to the fee rule ICollectionDataProvider interface,
            /// mapping COUNTRY_NO to Id and COUNTRY_NAME to Name.
            /// </summary>
            public class CountryCollectionDataProvider : ICollectionDataProvider<Country>
            {
                private readonly StarsConfiguration _configuration;

                public CountryCollectionDataProvider(StarsConfiguration configuration)
                {
                    _configuration = configuration;
                }

                /// <summary>
                /// Returns a deferred query: nothing is read until the caller enumerates it, and
                /// each enumeration walks the COUNTRY rows present at that moment, so results after
                /// a reload reflect the refilled table.
                /// </summary>
                public IEnumerable<Country> GetData()
                {
                    return _configuration.DataTables.COUNTRY
                        .Select(x => new Country { Id = x.COUNTRY_NO, Name = x.COUNTRY_NAME });
                }
            }

            /// <summary>
            /// Supplies visa types to the fee rule screens from the shared LOOKUP_CODE table.
            /// </summary>
            public class VisaTypeCollectionDataProvider : ICollectionDataProvider<VisaType>
            {
                private readonly StarsConfiguration _configuration;

                public VisaTypeCollectionDataProvider(StarsConfiguration configuration)
                {
                    _configuration = configuration;
                }

                /// <summary>
                /// Keeps only LOOKUP_CODE rows whose LOOKUP_TYPE_NO is 30 and maps LOOKUP_CODE_NO
                /// to Id and NAME to Name. Like the country provider, the query runs only when
                /// enumerated.
                /// </summary>
                public IEnumerable<VisaType> GetData()
                {
                    return _configuration.DataTables.LOOKUP_CODE
                        .Where(x => x.LOOKUP_TYPE_NO == 30)
                        .Select(x => new VisaType { Id = x.LOOKUP_CODE_NO, Name = x.NAME });
                }
            }
        }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Binds the CompanyBindingSource to the ComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        public void BindCompanyComboBox(ComboBox comboBox)
        {
            // Binds through a DataView over the live COMPANY table rather than a copy, so the list
            // follows later reloads without being bound again.
            comboBox.DisplayMember = "COMPANY_NAME";
            comboBox.ValueMember = "COMPANY_NO";
            comboBox.DataSource = new DataView(this.DataTables.COMPANY);
        }

        /// <summary>
        /// Binds the LocationBindingSource to the ComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        public void BindLocationComboBox(ComboBox comboBox, bool addNull = false, string nullString = null, bool setBasedOnUser = true)
        {
            // Without a placeholder the combo box views the live LOCATION table. With one, the
            // rows are copied to a separate table and a row with a null LOCATION_NO labelled
            // nullString is appended, so the shared table never holds the placeholder; that copy
            // keeps the rows it had when bound.
            if (!addNull)
                this.BindLocationComboBoxToDataView(comboBox, new DataView(this.DataTables.LOCATION));
            else
            {
                DataTable newDT = this.DataTables.LOCATION.CopyToDataTable();
                // NewLOCATIONRow only creates a detached row with the table's schema. Its values
                // are copied into the copy through ItemArray, and the row itself is never added to
                // LOCATION.
                SystemConfiguration.LOCATIONRow newRow = this.DataTables.LOCATION.NewLOCATIONRow();
                newRow.SetLOCATION_NONull();
                newRow.LOCATION_NAME = nullString;
                newDT.Rows.Add(newRow.ItemArray);
                this.BindLocationComboBoxToDataView(comboBox, new DataView(newDT));
            }

            //Handle user restrictions
            if (setBasedOnUser)
                this.SetLocationComboBoxDefaultsBasedOnUser(comboBox, addNull);
        }
        
        /// <summary>
        /// Shared by both branches, so the display and value columns are set the same way whichever
        /// view is bound.
        /// </summary>
        private void BindLocationComboBoxToDataView(ComboBox comboBox, DataView dv)
        {
            comboBox.DisplayMember = "LOCATION_NAME";
            comboBox.ValueMember = "LOCATION_NO";
            comboBox.DataSource = dv;
        }
        /// <summary>
        /// Applies the current user's location rules. A user restricted to a non-empty list gets
        /// the view filtered to those numbers; a restricted user with no list gets a disabled box,
        /// and an unrestricted user an enabled one. Afterwards the placeholder is selected when it
        /// exists and the user defaults to all locations, otherwise the user's own location number
        /// when set.
        /// </summary>
        private void SetLocationComboBoxDefaultsBasedOnUser(ComboBox comboBox, bool containsNull)
        {
            var defUser = Globals.CurrentUser;

            //User has restricted location settings and valid locations are listed
            if (defUser.RestrictLocation && defUser.LocationNos != null && defUser.LocationNos.Count() > 0)
            {
                //if filtered by the data view, let's apply that also
                var dv = comboBox.DataSource as DataView;
                // BindLocationComboBox always binds a DataView, so the filter applies; the as-cast
                // leaves the filter step out for any other data source.
                if (dv != null)
                {
                    // For example, LocationNos 2 and 5 give LOCATION_NO IN (2,5), and with the
                    // placeholder present OR LOCATION_NO IS NULL is appended so it stays visible.
                    dv.RowFilter = "LOCATION_NO IN (" + String.Join(",", defUser.LocationNos) + ")" + (containsNull ? " OR LOCATION_NO IS NULL" : "");
                }

                // With a single allowed location the box is disabled, so the selection made below
                // is the only one shown.
                comboBox.Enabled = defUser.LocationNos.Count > 1;
            }
            else
            {
                comboBox.Enabled = !defUser.RestrictLocation;
            }

            //Always allow selection of all
            if (containsNull && defUser.DefaultAllLocation)
                comboBox.SelectedValue = DBNull.Value;
            else if (defUser.LocationNo.HasValue)
                comboBox.SelectedValue = defUser.LocationNo.Value;
        }

        /// <summary>
        /// Binds the CountryBindingSource to the ComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        public void BindCountryComboBox(ComboBox comboBox)
        {
            // Binds through a live DataView of COUNTRY, so reloads show up without rebinding; this
            // overload adds no placeholder.
            comboBox.DisplayMember = "COUNTRY_NAME";
            comboBox.ValueMember = "COUNTRY_NO";
            comboBox.DataSource = new DataView(this.DataTables.COUNTRY);
        }
        /// <summary>
        /// Binds the CountryBindingSource to the ComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        /// <param name="addNull">Add a NULL item</param>
        /// <param name="nullString">Display this string for the NULL item</param>
        public void BindCountryComboBox(ComboBox comboBox, bool addNull, string nullString = "(All)")
        {
            //Clone & Add
            DataTable dt;

            // CopyToDataTable throws for an empty sequence, so an empty typed COUNTRY table is
            // built instead, and its COUNTRY_NO column is opened to nulls when a placeholder row
            // will be added.
            if (this.DataTables.COUNTRY.Any())
                dt = this.DataTables.COUNTRY.CopyToDataTable();
            else
            {
                var tempdt = new SystemConfiguration.COUNTRYDataTable();
                if (addNull)
                    tempdt.COUNTRY_NOColumn.AllowDBNull = true;

                dt = tempdt;
            }

            if (addNull)
            {
                // The placeholder is created from the shared table's schema, but only its
                // ItemArray is added to the copy; selecting DBNull.Value afterwards picks it.
                SystemConfiguration.COUNTRYRow nullRow = this.DataTables.COUNTRY.NewCOUNTRYRow();
                nullRow.SetCOUNTRY_NONull();
                nullRow.COUNTRY_NAME = nullString;
                dt.Rows.Add(nullRow.ItemArray);
            }

            comboBox.DisplayMember = "COUNTRY_NAME";
            comboBox.ValueMember = "COUNTRY_NO";
            comboBox.DataSource = dt;

            if (addNull)
                comboBox.SelectedValue = DBNull.Value;
        }

        public void BindMarketingManagerComboBox(ComboBox comboBox, bool addNull = true, string nullString = "(None)")
        {
            //Clone & Add
            DataTable dt;

            // Same copy-and-placeholder scheme as the country list, except that addNull defaults
            // to true, the placeholder reads "(None)" and the key column is MARKETING_MANAGER_ID.
            if (this.DataTables.MARKETING_MANAGER.Any())
                dt = this.DataTables.MARKETING_MANAGER.CopyToDataTable();
            else
            {
                var tempdt = new SystemConfiguration.MARKETING_MANAGERDataTable();
                if (addNull)
                    tempdt.MARKETING_MANAGER_IDColumn.AllowDBNull = true;

                dt = tempdt;
            }

            if (addNull)
            {
                SystemConfiguration.MARKETING_MANAGERRow nullRow = this.DataTables.MARKETING_MANAGER.NewMARKETING_MANAGERRow();
                nullRow.SetMARKETING_MANAGER_IDNull();
                nullRow.NAME = nullString;
                dt.Rows.Add(nullRow.ItemArray);
            }

            comboBox.DisplayMember = "NAME";
            comboBox.ValueMember = "MARKETING_MANAGER_ID";
            comboBox.DataSource = dt;

            if (addNull)
                comboBox.SelectedValue = DBNull.Value;
        }
        /// <summary>
        /// Binds the LanguageBindingSource to the ComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        public void BindLanguageComboBox(ComboBox comboBox)
        {
            // Binds through a live DataView of LANGUAGE without a placeholder.
            comboBox.DisplayMember = "LANGUAGE_DESC";
            comboBox.ValueMember = "LANGUAGE_NO";
            comboBox.DataSource = new DataView(this.DataTables.LANGUAGE);
        }
        /// <summary>
        /// Binds the LanguageBindingSource to the ComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        public void BindLanguageComboBox(ComboBox comboBox, bool addNull, string nullString)
        {
            //Clone & Add
            DataTable dt;
            // Here nullString has no default, so it must always be passed, though it is used only
            // when addNull is true; the empty-table case follows the same scheme as the country
            // list.
            if (this.DataTables.LANGUAGE.Any())
                dt = this.DataTables.LANGUAGE.CopyToDataTable();
            else
            {
                var tempdt = new SystemConfiguration.LANGUAGEDataTable();
                if (addNull)
                    tempdt.LANGUAGE_NOColumn.AllowDBNull = true;

                dt = tempdt;
            }

            if (addNull)
            {
                SystemConfiguration.LANGUAGERow nullRow = this.DataTables.LANGUAGE.NewLANGUAGERow();
                nullRow.SetLANGUAGE_NONull();
                nullRow.LANGUAGE_DESC = nullString;
                dt.Rows.Add(nullRow.ItemArray);
            }

            comboBox.DisplayMember = "LANGUAGE_DESC";
            comboBox.ValueMember = "LANGUAGE_NO";
            comboBox.DataSource = dt;

            if (addNull)
                comboBox.SelectedValue = DBNull.Value;
        }
        
        /// <summary>
        /// Binds the LookupCodeBindingSource for a category of code to a combobox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        /// <param name="categoryCode">Category Code</param>
        public void BindCategoryComboBox(ComboBox comboBox, int categoryCode, bool addNull, string nullString = "(All)")
        {
            //Clone & Add
            var refined = this.DataTables.LOOKUP_CODE.Where(dataRow => dataRow.LOOKUP_TYPE_NO == categoryCode);
            // Only LOOKUP_CODE rows of the requested category are copied. When none match, the
            // empty typed table has LOOKUP_TYPE_NO opened to nulls whether or not a placeholder is
            // added.
            DataTable dt;
            if (refined.Any())
                dt = refined.CopyToDataTable();
            else
            {
                var tempdt = new SystemConfiguration.LOOKUP_CODEDataTable();
                tempdt.LOOKUP_TYPE_NOColumn.AllowDBNull = true;

                dt = tempdt;
            }

            if (addNull)
            {
                SystemConfiguration.LOOKUP_CODERow nullRow = this.DataTables.LOOKUP_CODE.NewLOOKUP_CODERow();
                nullRow.SetLOOKUP_TYPE_NONull();
                nullRow.NAME = nullString;
                dt.Rows.Add(nullRow.ItemArray);
            }

            comboBox.DisplayMember = "NAME";
            comboBox.ValueMember = "LOOKUP_CODE_NO";
            comboBox.DataSource = dt;

            if (addNull)
                comboBox.SelectedValue = DBNull.Value;
        }
        /// <summary>
        /// Binds the FeeCategoryBindingSource to the ComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        public void BindFeeCategoryComboBox(ComboBox comboBox, bool addNull, string nullString = "(All)")
        {
            // The copy-and-placeholder scheme used for fee categories, keyed by FEE_CATEGORY_ID.
            DataTable dt;

            if (this.DataTables.FEE_CATEGORY.Any())
                dt = this.DataTables.FEE_CATEGORY.CopyToDataTable();
            else
            {
                // Three columns are opened to nulls in the empty table: the placeholder sets only
                // the id to null and the name, so the earn option and earn paid columns keep
                // whatever a new row holds.
                var tempdt = new SystemConfiguration.FEE_CATEGORYDataTable();
                if (addNull)
                {
                    tempdt.FEE_CATEGORY_IDColumn.AllowDBNull = true;
                    tempdt.EARN_OPTIONColumn.AllowDBNull = true;
                    tempdt.EARN_PAIDColumn.AllowDBNull = true;
                }
                dt = tempdt;
            }

            if (addNull)
            {
                SystemConfiguration.FEE_CATEGORYRow nullRow = this.DataTables.FEE_CATEGORY.NewFEE_CATEGORYRow();
                nullRow.SetFEE_CATEGORY_IDNull();
                nullRow.NAME = nullString;
                dt.Rows.Add(nullRow.ItemArray);
            }

            comboBox.DisplayMember = "NAME";
            comboBox.ValueMember = "FEE_CATEGORY_ID";
            comboBox.DataSource = dt;

            if (addNull)
                comboBox.SelectedValue = DBNull.Value;
        }
        /// <summary>
        /// Binds the ClassTypeBindingSource to the ComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        public void BindLevelComboBox(ComboBox comboBox, bool addNull, string nullString, bool inactivesLast = true, bool hideInactives = false, int? alwaysShowId = null)
        {
            //Clone & Add
            List<DataAbstraction.LevelInfoIdAsObject> levelsList =
                new List<DataAbstraction.LevelInfoIdAsObject>(this.DataTables.CLASS_TYPE.Count + (addNull ? 1 : 0));

            // Builds a list of LevelInfoIdAsObject rather than a DataTable, so the placeholder can
            // carry DBNull.Value as its id without changing column rules. The capacity allows
            // every CLASS_TYPE row plus the placeholder, which is added first and so stays at the
            // top after the levels are sorted.
            if (addNull)
                levelsList.Add(new DataAbstraction.LevelInfoIdAsObject(nullString, DBNull.Value, StarsDB.Enums.LevelStatus.Active));

            var selectLevels = this.DataTables.CLASS_TYPE.Select(x => new DataAbstraction.LevelInfoIdAsObject(x));
            // Keeps status 0 levels and, when alwaysShowId is given, the level with that number
            // even when it is inactive; for example alwaysShowId 12 keeps level 12 whatever its
            // status. The is-int test skips entries whose id is DBNull.
            if (hideInactives)
                selectLevels = selectLevels.Where(x => (int)x.STATUS == 0 || (alwaysShowId.HasValue && x.CLASS_TYPE_NO is int && (int)x.CLASS_TYPE_NO == alwaysShowId.Value));

            // Sorts status 0 levels before all others and by description within each group: for
            // example A with status 1 and B and C with status 0 come out as B, C, A. Otherwise the
            // levels are ordered by description only.
            if (inactivesLast)
                selectLevels = selectLevels.OrderBy(x => (int) x.STATUS == 0 ? 0 : 1).ThenBy(x => x.CLASS_TYPE_DESC);
            else
                selectLevels = selectLevels.OrderBy(x => x.CLASS_TYPE_DESC);

            levelsList.AddRange(selectLevels);

            comboBox.DisplayMember = "CLASS_TYPE_DESC";
            comboBox.ValueMember = "CLASS_TYPE_NO";
            // The list is a snapshot, so later reloads of CLASS_TYPE do not change what this combo
            // box shows.
            comboBox.DataSource = levelsList;

            if (addNull)
                comboBox.SelectedValue = DBNull.Value;
        }
        /// <summary>
        /// Binds the BankAccountBindingSource to the ComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        public BindingSource BindBankComboBox(ComboBox comboBox, bool addNull, string nullString)
        {
            //Clone & Add
            DataTable dt;

            // Same copy-and-placeholder scheme, but the copy is wrapped in a
            // UIThreadSafeBindingSource, which is bound to the combo box and returned to the
            // caller.
            if (this.DataTables.BANK_ACCOUNT.Any())
                dt = this.DataTables.BANK_ACCOUNT.CopyToDataTable();
            else
            {
                var tempdt = new SystemConfiguration.BANK_ACCOUNTDataTable();
                if (addNull)
                    tempdt.BANK_NOColumn.AllowDBNull = true;

                dt = tempdt;
            }

            if (addNull)
            {
                SystemConfiguration.BANK_ACCOUNTRow nullRow = this.DataTables.BANK_ACCOUNT.NewBANK_ACCOUNTRow();
                nullRow.SetBANK_NONull();
                nullRow.BANK_NAME = nullString;
                dt.Rows.Add(nullRow.ItemArray);
            }

            var bs = new UIThreadSafeBindingSource(dt, "");

            comboBox.DisplayMember = "BANK_NAME";
            comboBox.ValueMember = "BANK_NO";
            comboBox.DataSource = bs;

            if (addNull)
                comboBox.SelectedValue = DBNull.Value;

            return bs;
        }
        /// <summary>
        /// Binds the TaxRateBindingSource to the ComboBox, also this sets up the checked Combo box with the appropriate member settings
        /// </summary>
        /// <param name="comboBox">Wire to this ComboBox</param>
        public void BindTaxCodeCheckedComboBox(CheckedComboBox comboBox)
        {
            // Shows only tax rates with no delete date whose validity window contains the current
            // time: VALID_FROM at or before now, and VALID_TO either null or at or after now.
            // DateTime.Now is read for each comparison whenever the query is enumerated.
            comboBox.DataSource = new CheckedComboBoxListSelectionWrapper<DataAbstraction.TaxRateInfo>(
                from data in this.DataTables.TAX_RATE
                where data.IsDELETE_DATENull()
                    && data.VALID_FROM <= DateTime.Now
                    && (data.IsVALID_TONull() || data.VALID_TO >= DateTime.Now)
                select new DataAbstraction.TaxRateInfo(data), "CODE");
            // The same three member names are set by every checked combo box helper in this class.
            comboBox.DisplayMemberSingleItem = "Name";
            comboBox.DisplayMember = "NameConcatenated";
            comboBox.ValueMember = "Selected";
        }
        /// <summary>
        /// Binds the LookupCodeBindingSource for a category of code to a checkedcombo box
        /// </summary>
        /// <param name="comboBox">Wire to this CheckedComboBox</param>
        /// <param name="categoryCode">Category Code</param>
        /// <returns></returns>
        public CheckedComboBoxListSelectionWrapper<DataAbstraction.CategoryInfo> BindCategoryCheckedComboBox(CheckedComboBox comboBox, int categoryCode, string noItemsSelectedText = "(None)")
        {
            // Filters LOOKUP_CODE to the requested category and sorts by NAME before wrapping,
            // then returns the wrapper it bound. NoItemsSelectedText defaults to "(None)" here,
            // unlike the "(All)" default of the survey, result and session helpers.
            var itemList =
                    new CheckedComboBoxListSelectionWrapper<DataAbstraction.CategoryInfo>(
                        DataTables.LOOKUP_CODE
                            .Where(dataRow => dataRow.LOOKUP_TYPE_NO == categoryCode)
                            .OrderBy(dataRow => dataRow.NAME)
                            .Select(row => new DataAbstraction.CategoryInfo(row)), "NAME")
                    { NoItemsSelectedText = noItemsSelectedText };

            comboBox.DataSource = itemList;
            comboBox.DisplayMemberSingleItem = "Name";
            comboBox.DisplayMember = "NameConcatenated";
            comboBox.ValueMember = "Selected";

            return itemList;
        }
        /// <summary>
        /// Binds the SurveyBindingSource to the CheckedComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this CheckedComboBox</param>
        /// <returns></returns>
        public CheckedComboBoxListSelectionWrapper<DataAbstraction.SurveyInfo> BindSurveyTypeCheckedComboBox(CheckedComboBox comboBox, string NoItemsSelectedText = "(All)")
        {
            // Survey types are wrapped in table order, without filtering or sorting, and no
            // display property name is passed to the wrapper, unlike the tax and category helpers.
            var itemList =
                new CheckedComboBoxListSelectionWrapper<DataAbstraction.SurveyInfo>(
                    DataTables.SURVEY_TYPE.Select(row => new DataAbstraction.SurveyInfo(row)))
                {NoItemsSelectedText = NoItemsSelectedText};

            comboBox.DataSource = itemList;
            comboBox.DisplayMemberSingleItem = "Name";
            comboBox.DisplayMember = "NameConcatenated";
            comboBox.ValueMember = "Selected";

            return itemList;
        }
        /// <summary>
        /// Binds the result types to the CheckedComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this CheckedComboBox</param>
        public CheckedComboBoxListSelectionWrapper<DataAbstraction.ResultInfo> BindResultTypeCheckedComboBox(CheckedComboBox comboBox, string NoItemsSelectedText = "(All)")
        {
            //Don't need to clone the result types
            var itemList =
                new CheckedComboBoxListSelectionWrapper<DataAbstraction.ResultInfo>(
                    DataTables.RESULT_TYPE.Select(row => new DataAbstraction.ResultInfo(row)))
                {NoItemsSelectedText = NoItemsSelectedText};

            // Result types are wrapped straight from the cached table in table order, and the
            // wrapper is returned to the caller.
            comboBox.DataSource = itemList;
            comboBox.DisplayMemberSingleItem = "Name";
            comboBox.DisplayMember = "NameConcatenated";
            comboBox.ValueMember = "Selected";

            return itemList;
        }
        /// <summary>
        /// Binds the class sessions to the CheckedComboBox
        /// </summary>
        /// <param name="comboBox">Wire to this CheckedComboBox</param>
        /// <returns></returns>
        public CheckedComboBoxListSelectionWrapper<KeyValuePair<int, string>> BindSessionsCheckedComboBox(CheckedComboBox comboBox, string NoItemsSelectedText = "(All)")
        {
            // The items are KeyValuePair<int, string>, so DisplayNameProperty is set to "Value" to
            // show the session name, while Key holds the session number.
            CheckedComboBoxListSelectionWrapper<KeyValuePair<int, string>> itemList = new CheckedComboBoxListSelectionWrapper<KeyValuePair<int, string>>(GetSessionKVPList())
            { NoItemsSelectedText = NoItemsSelectedText, DisplayNameProperty = "Value" };

            comboBox.DataSource = itemList;

            comboBox.DisplayMemberSingleItem = "Name";
            comboBox.DisplayMember = "NameConcatenated";
            comboBox.ValueMember = "Selected";
            return itemList;
        }
        /// <summary>
        /// Abstracted Helper function to turn  configuration into kvp list
        /// </summary>
        public List<KeyValuePair<int, string>> GetSessionKVPList()
        {
            // Always includes sessions 1 to 4 and adds 5 to 8 only when EightSessions is true,
            // with the capacity sized to match. For example, with EightSessions false the result
            // is four pairs keyed 1 to 4, and the names are whatever ClassSessions holds, null
            // included.
            var kvpList =
                new List<KeyValuePair<int, string>>(ClassSessions.EightSessions ? 8 : 4)
                {
                    new KeyValuePair<int, string>(1, ClassSessions.Class1),
                    new KeyValuePair<int, string>(2, ClassSessions.Class2),
                    new KeyValuePair<int, string>(3, ClassSessions.Class3),
                    new KeyValuePair<int, string>(4, ClassSessions.Class4)
                };

            if (ClassSessions.EightSessions)
            {
                kvpList.Add(new KeyValuePair<int, string>(5, ClassSessions.Class5));
                kvpList.Add(new KeyValuePair<int, string>(6, ClassSessions.Class6));
                kvpList.Add(new KeyValuePair<int, string>(7, ClassSessions.Class7));
                kvpList.Add(new KeyValuePair<int, string>(8, ClassSessions.Class8));
            }

            return kvpList;
        }
        #endregion

        #region Manual Cache

        /// <summary>
        /// Manually caches portions of the database
        /// </summary>
        private void ManCacheConfig()
        {
            // The five feature flags are captured before any row is read, so that once
            // Registration.ProductFeatures may have changed, only the flags that actually flipped
            // raise PropertyChanged on this object.
            bool oldAcademic = this.Academic;
            bool oldLanguage = this.Language;
            bool oldMultiLocation = this.MultiLocation;
            bool oldWebService = this.WebService;
            bool oldMultiCompany = this.MultiCompany;

            //Fill the configuration table
            using (DataSets.SystemConfigurationManuallyCacheTableAdapters.APP_CONFIGTableAdapter manAppConfAdapter =
                    ExtendedTableAdapter.NoTimeout<DataSets.SystemConfigurationManuallyCacheTableAdapters.APP_CONFIGTableAdapter>
                        (new DataSets.SystemConfigurationManuallyCacheTableAdapters.APP_CONFIGTableAdapter()))
            {
                // The adapter and the fetched table are both disposed when the loop ends. Each row
                // is dispatched on CONFIG_NAME with an ordinal, case-sensitive match, names with
                // no case are ignored, and when a name appears twice the later row wins. Settings
                // with no row keep the value they already had.
                using (SystemConfigurationManuallyCache.APP_CONFIGDataTable appConfigTable = manAppConfAdapter.GetData())
                {
                    //Split out the configuration table
                    foreach (SystemConfigurationManuallyCache.APP_CONFIGRow row in appConfigTable)
                    {
                        switch (row.CONFIG_NAME)
                        {
                            case "NAME":
                                this.Company.Name = row.CONFIG_VALUE;
                                break;
                            case "COUNTRY_NO":
                                // Numeric conversions throw on text that is not a number; the
                                // exception ends this method and is caught by LoadConfig when the
                                // load came through it.
                                this.Company.CountryNo = Convert.ToInt32(row.CONFIG_VALUE);
                                break;
                            case "USER_LIMIT":
                                this.Registration.UserLimit = Convert.ToInt32(row.CONFIG_VALUE);
                                break;
                            case "REG_DATE":
                                // Parsed with en-AU so the day comes before the month, the same
                                // culture GetChanges uses when writing REG_DATE.
                                this.Registration.Expiration = Convert.ToDateTime(
                                    row.CONFIG_VALUE, CultureInfo.GetCultureInfo("en-AU"));
                                break;
                            case "REG_KEY":
                                this.Registration.Key = row.CONFIG_VALUE;
                                break;
                            case "PRODUCT_FEATURES":
                                // Stored as the Int16 value of the flag set and cast straight to
                                // ProductFeatures; this is the assignment the captured feature
                                // flags are compared against at the end.
                                this.Registration.ProductFeatures = (ProductFeatures)Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "DISTRIBUTOR":
                                // Convert.ToByte accepts only 0 to 255, so a larger stored number
                                // throws.
                                this.Registration.Distributor = (DistributionCenters)Convert.ToByte(row.CONFIG_VALUE);
                                break;
                            case "PRODUCT_VERSION":
                                this.Registration.Version = (Versions)Convert.ToByte(row.CONFIG_VALUE);
                                break;
                            case "LOCALIZATION":
                                this.Registration.Localization = (Localizations)Convert.ToByte(row.CONFIG_VALUE);
                                break;

                            // Custom field rows are grouped by the second number in their name: 1
                            // student, 2 agent, 3 provider, 5 enrolment, 6 tour group student and
                            // 4 class, matching CustomFields.GetChanges.
                            case "CUSTOM_FIELD_1_1":
                                this.CustomFields.Student.Field1 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_1_2":
                                this.CustomFields.Student.Field2 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_1_3":
                                this.CustomFields.Student.Field3 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_1_4":
                                this.CustomFields.Student.Field4 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_1_5":
                                this.CustomFields.Student.Field5 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_1_6":
                                this.CustomFields.Student.Field6 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_1_7":
                                this.CustomFields.Student.Field7 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_1_8":
                                this.CustomFields.Student.Field8 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_1_9":
                                this.CustomFields.Student.Field9 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_1_10":
                                this.CustomFields.Student.Field10 = row.CONFIG_VALUE;
                                break;

                            // Agent labels, group 2, fields 1 to 10.
                            case "CUSTOM_FIELD_2_1":
                                this.CustomFields.Agent.Field1 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_2_2":
                                this.CustomFields.Agent.Field2 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_2_3":
                                this.CustomFields.Agent.Field3 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_2_4":
                                this.CustomFields.Agent.Field4 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_2_5":
                                this.CustomFields.Agent.Field5 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_2_6":
                                this.CustomFields.Agent.Field6 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_2_7":
                                this.CustomFields.Agent.Field7 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_2_8":
                                this.CustomFields.Agent.Field8 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_2_9":
                                this.CustomFields.Agent.Field9 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_2_10":
                                this.CustomFields.Agent.Field10 = row.CONFIG_VALUE;
                                break;

                            // Provider labels, group 3.
                            case "CUSTOM_FIELD_3_1":
                                this.CustomFields.Provider.Field1 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_3_2":
                                this.CustomFields.Provider.Field2 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_3_3":
                                this.CustomFields.Provider.Field3 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_3_4":
                                this.CustomFields.Provider.Field4 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_3_5":
                                this.CustomFields.Provider.Field5 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_3_6":
                                this.CustomFields.Provider.Field6 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_3_7":
                                this.CustomFields.Provider.Field7 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_3_8":
                                this.CustomFields.Provider.Field8 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_3_9":
                                this.CustomFields.Provider.Field9 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_3_10":
                                this.CustomFields.Provider.Field10 = row.CONFIG_VALUE;
                                break;

                            // Enrolment labels, group 5.
                            case "CUSTOM_FIELD_5_1":
                                this.CustomFields.Enrol.Field1 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_5_2":
                                this.CustomFields.Enrol.Field2 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_5_3":
                                this.CustomFields.Enrol.Field3 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_5_4":
                                this.CustomFields.Enrol.Field4 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_5_5":
                                this.CustomFields.Enrol.Field5 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_5_6":
                                this.CustomFields.Enrol.Field6 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_5_7":
                                this.CustomFields.Enrol.Field7 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_5_8":
                                this.CustomFields.Enrol.Field8 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_5_9":
                                this.CustomFields.Enrol.Field9 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_5_10":
                                this.CustomFields.Enrol.Field10 = row.CONFIG_VALUE;
                                break;

                            // Tour group student labels, group 6.
                            case "CUSTOM_FIELD_6_1":
                                this.CustomFields.TourGroupStudent.Field1 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_6_2":
                                this.CustomFields.TourGroupStudent.Field2 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_6_3":
                                this.CustomFields.TourGroupStudent.Field3 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_6_4":
                                this.CustomFields.TourGroupStudent.Field4 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_6_5":
                                this.CustomFields.TourGroupStudent.Field5 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_6_6":
                                this.CustomFields.TourGroupStudent.Field6 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_6_7":
                                this.CustomFields.TourGroupStudent.Field7 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_6_8":
                                this.CustomFields.TourGroupStudent.Field8 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_6_9":
                                this.CustomFields.TourGroupStudent.Field9 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_6_10":
                                this.CustomFields.TourGroupStudent.Field10 = row.CONFIG_VALUE;
                                break;

                            // Class labels, group 4, loaded into the Class list.
                            case "CUSTOM_FIELD_4_1":
                                this.CustomFields.Class.Field1 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_4_2":
                                this.CustomFields.Class.Field2 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_4_3":
                                this.CustomFields.Class.Field3 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_4_4":
                                this.CustomFields.Class.Field4 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_4_5":
                                this.CustomFields.Class.Field5 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_4_6":
                                this.CustomFields.Class.Field6 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_4_7":
                                this.CustomFields.Class.Field7 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_4_8":
                                this.CustomFields.Class.Field8 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_4_9":
                                this.CustomFields.Class.Field9 = row.CONFIG_VALUE;
                                break;
                            case "CUSTOM_FIELD_4_10":
                                this.CustomFields.Class.Field10 = row.CONFIG_VALUE;
                                break;

                            // Session names load into ClassSessions whether or not EIGHTSESSION is
                            // true.
                            case "CLASS_1_NAME":
                                this.ClassSessions.Class1 = row.CONFIG_VALUE;
                                break;
                            case "CLASS_2_NAME":
                                this.ClassSessions.Class2 = row.CONFIG_VALUE;
                                break;
                            case "CLASS_3_NAME":
                                this.ClassSessions.Class3 = row.CONFIG_VALUE;
                                break;
                            case "CLASS_4_NAME":
                                this.ClassSessions.Class4 = row.CONFIG_VALUE;
                                break;
                            case "CLASS_5_NAME":
                                this.ClassSessions.Class5 = row.CONFIG_VALUE;
                                break;
                            case "CLASS_6_NAME":
                                this.ClassSessions.Class6 = row.CONFIG_VALUE;
                                break;
                            case "CLASS_7_NAME":
                                this.ClassSessions.Class7 = row.CONFIG_VALUE;
                                break;
                            case "CLASS_8_NAME":
                                this.ClassSessions.Class8 = row.CONFIG_VALUE;
                                break;

                            // Convert.ToBoolean needs "True" or "False" in any letter case; any
                            // other text throws.
                            case "EIGHTSESSION":
                                this.ClassSessions.EightSessions = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            // Earn options arrive as Int16 numbers cast to their enums with no
                            // range check, so a number with no named member is stored as is.
                            case "HOMESTAY_EARNED":
                                this.EarnedFees.Homestay = (StarsDB.Enums.EarnedFees.Homestay)Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "OTHER_EARNED":
                                this.EarnedFees.Other = (StarsDB.Enums.EarnedFees.Other)Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "TUITION_EARNED":
                                this.EarnedFees.Tuition = (StarsDB.Enums.EarnedFees.Tuition)Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "INSURANCE_EARNED":
                                this.EarnedFees.Insurance = (StarsDB.Enums.EarnedFees.Insurance)Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "AIRPORT_EARNED":
                                this.EarnedFees.Airport = (StarsDB.Enums.EarnedFees.Airport)Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "AGENT_EARNED":
                                this.EarnedFees.AgentFee = (StarsDB.Enums.EarnedFees.AgentFee)Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "HS_PLACEMENT_EARNED":
                                this.EarnedFees.HomestayPlacement = (StarsDB.Enums.EarnedFees.HomestayPlacement)Convert.ToInt16(row.CONFIG_VALUE);
                                break;

                            case "PREV_EARNED_DATE1":
                                // These go through the PrevEarned setters, so a stored
                                // DateTime(100, 1, 1) is replaced by DateTime(1753, 1, 1) on load.
                                // The backup copied at the end then holds the replaced value, and
                                // GetChanges sees no change for it.
                                this.EarnedFees.PrevEarned1 = Convert.ToDateTime(row.CONFIG_VALUE, CultureInfo.GetCultureInfo("en-AU"));
                                break;
                            case "PREV_EARNED_DATE2":
                                this.EarnedFees.PrevEarned2 = Convert.ToDateTime(row.CONFIG_VALUE, CultureInfo.GetCultureInfo("en-AU"));
                                break;

                            case "HOMESTAY_EARN_PAID":
                                // Earn-paid values are plain Int16 numbers with no enum cast.
                                this.EarnedFees.EarnPaidHomestay = Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "OTHER_EARN_PAID":
                                this.EarnedFees.EarnPaidOther = Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "AGENT_EARN_PAID":
                                this.EarnedFees.EarnPaidAgent = Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "HS_PLACEMENT_EARN_PAID":
                                this.EarnedFees.EarnPaidPlacement = Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "AIRPORT_EARN_PAID":
                                this.EarnedFees.EarnPaidAirport = Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "INSURANCE_EARN_PAID":
                                this.EarnedFees.EarnPaidInsurance = Convert.ToInt16(row.CONFIG_VALUE);
                                break;

                            // The three earn flags use Convert.ToBoolean, which accepts "True" or
                            // "False" in any case.
                            case "WAIT_FOR_START_DATE_TO_EARN":
                                this.EarnedFees.WaitForStart = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;
                            case "SEPARATE_EARNED_EXCESS":
                                this.EarnedFees.SeparateExcess = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            case "EARN_REMAINING_ON_FINISH":
                                this.EarnedFees.EarnRemainingOnFinish = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            // Offer item formats come from PRODUCT_OFFER_ITEM_ rows numbered 1 to
                            // 5, 100 and 101.
                            case "PRODUCT_OFFER_ITEM_1":
                                this.OfferItemFormats.Course = row.CONFIG_VALUE;
                                break;
                            case "PRODUCT_OFFER_ITEM_2":
                                this.OfferItemFormats.Insurance = row.CONFIG_VALUE;
                                break;
                            case "PRODUCT_OFFER_ITEM_3":
                                this.OfferItemFormats.Accommodation = row.CONFIG_VALUE;
                                break;
                            case "PRODUCT_OFFER_ITEM_4":
                                this.OfferItemFormats.AccommodationArrangement = row.CONFIG_VALUE;
                                break;
                            case "PRODUCT_OFFER_ITEM_5":
                                this.OfferItemFormats.AirportTransfer = row.CONFIG_VALUE;
                                break;
                            case "PRODUCT_OFFER_ITEM_100":
                                this.OfferItemFormats.Other = row.CONFIG_VALUE;
                                break;
                            case "PRODUCT_OFFER_ITEM_101":
                                this.OfferItemFormats.ModuleCourse = row.CONFIG_VALUE;
                                break;

                            // ABA values are kept as raw strings; no format or length check is
                            // applied to the BSB or account numbers here.
                            case "ABA_BSB_NO":
                                ABAFileInfo.AccountBSBNo = row.CONFIG_VALUE;
                                break;
                            case "ABA_ACCT_NO":
                                ABAFileInfo.AccountNo = row.CONFIG_VALUE;
                                break;
                            case "ABA_BANK_CODE":
                                ABAFileInfo.BankCode = row.CONFIG_VALUE;
                                break;
                            case "ABA_ENTRY_DESC":
                                ABAFileInfo.EntryDesc = row.CONFIG_VALUE;
                                break;
                            case "ABA_ENTRY_DESC_COMMISSION":
                                ABAFileInfo.EntryDescCommission = row.CONFIG_VALUE;
                                break;
                            case "ABA_REMITTER_NAME":
                                ABAFileInfo.RemitterName = row.CONFIG_VALUE;
                                break;
                            case "ABA_BANK_USER_NAME":
                                ABAFileInfo.UserName = row.CONFIG_VALUE;
                                break;
                            case "ABA_BANK_USER_NO":
                                ABAFileInfo.UserNo = row.CONFIG_VALUE;
                                break;

                            // The two insurer rows use mixed-case names, and the case-sensitive
                            // match means their exact spelling in APP_CONFIG must agree with these
                            // labels.
                            case "ALLIANZ_Show":
                                this.Insurance.ShowAllianz = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            case "ALLIANZ_PolicySuffix":
                                this.Insurance.AllianzPolicySuffix = row.CONFIG_VALUE;
                                break;

                            //System Configuration Held in the Main Cache

                            case "SYSVER":
                                // From here on the values go into this object's own properties,
                                // each raising PropertyChanged only when it changed.
                                this.DBVersion = row.CONFIG_VALUE;
                                break;
                            case "STUDENT_REQ_FIELDS":
                                this.StudentRequiredFields = (StarsDB.Enums.StudentRequiredFields)Convert.ToInt32(row.CONFIG_VALUE);
                                break;
                            case "OPERATING_WEEK_TYPE":
                                this.OperatingWeekType = (StarsDB.Enums.OperatingWeekType)Convert.ToInt16(row.CONFIG_VALUE);
                                break;
                            case "MIN_APP_VERSION":
                                this.MinAppVersion = row.CONFIG_VALUE;
                                break;
                            // The connection settings are read from rows named exactly like their
                            // properties; an empty type value is stored as given and reads back as
                            // FullService.
                            case "MoodleAccessToken":
                                this.MoodleAccessToken = row.CONFIG_VALUE;
                                break;
                            case "MoodleAPILink":
                                this.MoodleAPILink = row.CONFIG_VALUE;
                                break;
                            case "MoodleSyncAPI":
                                this.MoodleSyncAPI = row.CONFIG_VALUE;
                                break;
                            case "MoodleType":
                                this.MoodleType = row.CONFIG_VALUE;
                                break;
                            case "TEMPLATE_DIR":
                                this.TemplateDir = row.CONFIG_VALUE;
                                break;
                            case "ATTENDANCE_ROUND_DOWN":
                                this.AttendanceRoundDown = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;
                            case "ENABLE_DEPRECATED":
                                this.EnableDeprecated = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;
                            case "FEE_OVERRIDE":
                                this.FeeOverride = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;
                            // Parsed with en-AU, the culture FormatWeekCalcDate uses when the
                            // value is written back.
                            case "WEEK_CALC_DATE":
                                this.WeekCalcDate = 
                                    Convert.ToDateTime(row.CONFIG_VALUE, CultureInfo.GetCultureInfo("en-AU"));
                                break;
                            case "ALLOW_INSURANCE_AGENT_REFUND":
                                this.AllowInsuranceAgentRefund = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;
                            case "ALLOW_CHANGES_TO_CANCELED_ENROLLMENT":
                                this.AllowChangesToCanceledEnrollments = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            case "ALLOW_EDIT_FEES_AFTER_IN_USE":
                                this.AllowEditFeeInUse = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            case "AUTO_DIARY_ENABLED":
                                // Unlike the other flags this uses TryParse: text it cannot parse,
                                // such as "Yes" or "1", leaves the setting enabled, and only text
                                // that parses to false disables it. For example "True" gives true
                                // and "False" gives false.
                                this.AutoDiaryEnabled = !Boolean.TryParse(row.CONFIG_VALUE, out bool result) || result;
                                break;

                            case "USE_STUDENT_LOCATION_FILTER":
                                this.UseStudentLocationFilter = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            case "USE_PROVIDER_LOCAL_ADDRESS":
                                this.UseProviderLocalAddress = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            /*QuickBooks Sync Payment Details */
                            case "QB_TRANS_SYNC_DATE":
                                // Parsed with en-AU, matching how GetChanges writes
                                // QB_TRANS_SYNC_DATE.
                                this.QBTransSyncDate =
                                    Convert.ToDateTime(row.CONFIG_VALUE, CultureInfo.GetCultureInfo("en-AU"));
                                break;

                            case "PAYMENTS_INSURANCE_ARRIVED":
                                this.PaymentsInsuranceArrived = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            case "PAYMENTS_COMMISSION_ARRIVED":
                                this.PaymentsCommissionArrived = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            case "PAYMENTS_COMMISSION_CANCELED":
                                this.PaymentsCommissionCanceled = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;
                            /*END QuickBooks Sync Payment Details */

                            case "Offer_Auto_Split_Tuition_Installments":
                                // The auto-split flag and its week count are separate rows, either
                                // of which may be missing.
                                this.OfferAutoSplitTuitionInstallments = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            case "Offer_Auto_Split_Tuition_Installments_Weeks":
                                // Convert.ToInt32 throws for non-numeric text or a number outside
                                // the Int32 range.
                                this.OfferAutoSplitTuitionInstallmentsWeeks = Convert.ToInt32(row.CONFIG_VALUE);
                                break;

                            case "PromptOnNonTuitionCommission":
                                this.PromptOnNonTuitionCommission = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;

                            case "LANVAVIA_ProrateTuition":
                                this.LanvaviaProrateTuition = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;
                            // Loaded through the property, so a change raises PropertyChanged
                            // under the CHANGE_COURSE_SESSION_FILTER name.
                            case "CHANGE_COURSE_SESSION_FILTER":
                                this.ChangeCourseNameSessionFiltering = Convert.ToBoolean(row.CONFIG_VALUE);
                                break;
                        }
                    }
                }
            }

            //DataTablePropertyChanged
            if (oldAcademic != this.Academic)
                OnPropertyChanged("Academic");
            // Each flag is compared with its value from before the rows were read; for example, if
            // the loaded ProductFeatures adds Language and removes nothing, only Language is
            // announced.
            if (oldLanguage != this.Language)
                OnPropertyChanged("Language");
            if (oldMultiLocation != this.MultiLocation)
                OnPropertyChanged("MultiLocation");
            if (oldWebService != this.WebService)
                OnPropertyChanged("WebService");
            if (oldMultiCompany != this.MultiCompany)
                OnPropertyChanged("MultiCompany");

            // Marking every holder and backup clean makes the values just loaded the baseline, so
            // GetChanges reports only edits made after this load; without it every loaded value
            // would differ from its empty backup and appear as a pending change.
            this.Company.AcceptChanges();
            this.ClassSessions.AcceptChanges();
            this.CustomFields.AcceptChanges();
            this.Registration.AcceptChanges();
            this.EarnedFees.AcceptChanges();
            this.OfferItemFormats.AcceptChanges();
            this.ABAFileInfo.AcceptChanges();
            this.Insurance.AcceptChanges();

            // These backup copies cover the same settings as AcceptChanges, plus the connection
            // settings whose backups are refreshed only here.
            this.__DBVersion = this._DBVersion;
            this.__StudentRequiredFields = this._StudentRequiredFields;
            this.__OperWeekType = this._OperWeekType;
            this.__MinAppVersion = this._MinAppVersion;
            this.__templateDir = _TemplateDir;
            this.__attendanceRoundDown = _AttendanceRoundDown;
            this.__enableDeprecated = _EnableDeprecated;
            this.__feeOverride = _FeeOverride;
            this.__WeekCalcDate = _WeekCalcDate;
            this.__allowInsuranceAgentRefund = _AllowInsuranceAgentRefund;
            this.__allowChangesToCanceledEnrollments = _AllowChangesToCanceledEnrollments;
            this.__allowEditFeeInUse = _AllowEditFeeInUse;
            this.__autoDiaryEnabled = _AutoDiaryEnabled;
            this.__useStudentLocationFilter = this._UseStudentLocationFilter;
            this.__useProviderLocalAddress = this._UseProviderLocalAddress;

            //Begin Quickbooks Sync Payments
            this.__qBTransSyncDate = this._QBTransSyncDate;
            this.__PaymentsInsuranceArrived = this._PaymentsInsuranceArrived;
            this.__PaymentsCommissionArrived = this._PaymentsCommissionArrived;
            this.__PaymentsCommissionCanceled = this._PaymentsCommissionCanceled;
            //End Quickbooks Sync Payments
            
            this.__OfferAutoSplitTuitionInstallments = this._OfferAutoSplitTuitionInstallments;
            this.__OfferAutoSplitTuitionInstallmentsWeeks = this._OfferAutoSplitTuitionInstallmentsWeeks;
            this.__PromptOnNonTuitionCommission = this._PromptOnNonTuitionCommission;
            this.__LanvaviaProrateTuition = this._LanvaviaProrateTuition;
            this.__MoodleAccessToken = this._MoodleAccessToken;
            this.__MoodleAPILink = this._MoodleAPILink;
            this.__MoodleType = this._MoodleType;
            this.__ChangeCourseNameSessionFiltering = _ChangeCourseNameSessionFiltering;
        }
        #endregion
    }
#pragma warning restore 1591
}
