/*
 * Builds the system configuration window. The constructor loads the web-booking settings and two
 * stored APP_CONFIG values, fetches the Moodle course list for a grid combo column, and then runs
 * the remaining setup steps in a fixed order. Web settings live in the APP_CONFIG_Web table of a
 * SystemConfigurationExtra dataset. Each control's Validated handler copies its value into that
 * table, and SaveExtraData writes it back through a table adapter. Duration boxes are parsed into
 * DateSpan values and rewritten as English text, with updatingTextBox marking the box being
 * rewritten.
 */
namespace SelnoVel.Stars.Forms
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Windows;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using Properties;
    using DataSets;
    using NaturalLanguageParsing;
    using static SelnoVel.Stars.StarsDB;
    using Newtonsoft.Json;
    using static SelnoVel.Stars.StarsDB.Enums;

	internal partial class SystemConfigurationWindow : Form
	{
		DrawdownsSetup drawdownsSetup = new DrawdownsSetup();
		DrawdownsSetup.DRAWDOWN_RULE_SETRow SelectedDrawdownRulesSet = null;
		/// <summary>
		/// Starts as an empty list, so the Material column still has a data source if the Moodle
		/// fetch fails before replacing it.
		/// </summary>
		List<MoodleClasses> ClassesInMoodle = new List<MoodleClasses>();
		SystemConfigurationExtra SystemConfigurationExtra = new SystemConfigurationExtra();
		Popups.TaxRatePopup TaxRatePopupContent = new Popups.TaxRatePopup();
		/// <summary>
		/// Stays true until the constructor's last steps, then is set to false.
		/// </summary>
		bool initializing = true;
		/// <summary>
		/// Both adapters are wrapped with NoTimeout when the form is created.
		/// </summary>
		DataSets.SystemConfigurationTableAdapters.RESULT_TYPETableAdapter rESULTTYPETableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.SystemConfigurationTableAdapters.RESULT_TYPETableAdapter());
		DataSets.SystemConfigurationTableAdapters.SURVEY_TYPETableAdapter sURVEYTYPETableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.SystemConfigurationTableAdapters.SURVEY_TYPETableAdapter());
		readonly HashSet<string> loadedEnrollmentFormTabPages = new HashSet<string>();
		System.ComponentModel.IContainer components = null;

		public SystemConfigurationWindow()
		{
			InitializeComponent();
			ExtendedTableAdapter.NoTimeoutAll(this);

			this.InitializeCultureItemsList();
			this.InitializeTimeZoneList();

			// LoadExtraData runs before the comboBox3 handlers are attached, so loading the stored
			// value does not tick checkBox15. After that, any change to the selection or the typed
			// text ticks it.
			this.LoadExtraData();
            comboBox3.SelectedIndexChanged += (s, e) => checkBox15.Checked = true;
			comboBox3.TextChanged += (s, e) => checkBox15.Checked = true;

			// Any exception from either fetch path is swallowed, so the window still opens when
			// Moodle cannot be reached.
			try
			{
				if (Globals.Configuration.IsStandardMoodleConnection)
				{
					var classes = Services.MoodleStandardApi.GetAllCourses(_apilink, _token);
					// Pre-sized to the course count, and only id and fullname are copied from each
					// course.
					ClassesInMoodle = new List<MoodleClasses>(classes.Count);
					foreach (var c in classes)
						ClassesInMoodle.Add(new MoodleClasses { id = c.id, fullname = c.fullname });
				}
				else
				{
					// Posts the token as the form field "secret", decodes the reply as UTF-8 and
					// deserializes it as a JSON list of courses.
					using (WebClient wc = new WebClient())
					{
						string apiadress = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleCourses.php";
						var reqparm = new NameValueCollection();
						reqparm.Add("secret", _token);
						byte[] responsebytes = wc.UploadValues(apiadress, reqparm);
						string responsebody = Encoding.UTF8.GetString(responsebytes, 0, responsebytes.Length);
						ClassesInMoodle = JsonConvert.DeserializeObject<List<MoodleClasses>>(responsebody);
					}
				}
			}
			catch { }

			try
			{
				// The value is stored as text. A missing row gives null, which Convert.ToBoolean
				// turns into false. Text other than a boolean throws, and the catch leaves the
				// checkbox at its designer state.
				using (StarsDB db = new StarsDB(true))
				{
					using (SqlCommand command = db.NewCommand("SELECT CONFIG_VALUE FROM dbo.APP_CONFIG WHERE CONFIG_NAME = 'CHANGE_COURSE_SESSION_FILTER'"))
						checkBox17.Checked = Convert.ToBoolean((string)command.ExecuteScalar());
				}
			}
			catch { }

			// Binds to data property "3". Display and value both use fullname, so each cell stores
			// the course name rather than its id.
			DataGridViewComboBoxColumn oC2 = new DataGridViewComboBoxColumn();
			oC2.DataPropertyName = 3.ToString();
			try
			{
				oC2.DataSource = ClassesInMoodle; ;
			}
			catch { }
			oC2.DisplayMember = "fullname";
			oC2.ValueMember = "fullname";
			oC2.Name = "Material";
			LevelsData.Columns.Add(oC2);

			this.BindExtraDataEventListeners();

			this.DisableConfigAutoUpdate();

			this.InitializeItemFormatters();
			this.SetFilters();
			this.BindDataSources();

			this.SetEightSessionsState();
			this.HideUnwantedNodes();
			this.HideUnwantedColumns();
			this.SetAzureSpecificProperties();

			this.DoInitialDisplay();
			this.HandleDataErrors();
			this.InitializePopups();

			this.AddEarnOptions();
			this.LoadRequiredFieldsValues();

			this.HandleFeeCategoryEvents();
			this.HandleSystemConfigurationEvents();

			this.InitializeDrawdownsPage();
			this.LoadDrawdownsData();

			// Both session-count buttons share one handler, so toggling either one runs the same
			// logic.
			this.EightSessions.CheckedChanged += this.EightSessions_CheckedChanged;
			this.FourSessions.CheckedChanged += this.EightSessions_CheckedChanged;

			// The controls panel is shown only while its enable box is checked, and it follows
			// later changes through the binding.
			this.efGAdControls.DataBindings.Add("Visible", this.efGAdEnable, "Checked");

			this.GeneralGroup.Visible = true;
			this.visibleGroup = this.GeneralGroup;

			// Find returns an array; indexing [0] throws if no node is named "General".
			this.treeView1.SelectedNode = this.treeView1.Nodes.Find("General", true)[0];
			this.treeView1.SelectedNode.EnsureVisible();

			// Records the operating week type as it stood once setup finished.
			this.originalOperatingWeekType = Globals.Configuration.OperatingWeekType;

			initializing = false;
			// Attached last; the handler releases drawdown objects and unhooks events that earlier
			// setup steps attached.
			this.Disposed += this.SystemConfigurationWindow_Disposed;
		}

		void SetAzureSpecificProperties()
		{
			// With Azure in use, the templates directory label and panel are hidden.
			if (Settings.Default.UsingAzure)
			{
				this.labelTemplatesDirectory.Visible = false;
				this.panelTemplatesDirectory.Visible = false;
			}
		}

		void InitializeCultureItemsList()
		{
			// Uses only specific cultures, sorted by English name. The value is the culture name
			// and the text adds it in brackets, for example "en-GB" shown as "English (United
			// Kingdom) (en-GB)".
			var cultures =
				CultureInfo
					.GetCultures(CultureTypes.SpecificCultures)
					.OrderBy(culture => culture.EnglishName)
					.Select(culture => new BoundListItem<string, string>(culture.Name, $"{culture.EnglishName} ({culture.Name})"))
					.ToList();
			comboWebCulture.DataSource = cultures;
			comboWebCulture.DisplayMember = "DisplayName";
			comboWebCulture.ValueMember = "Value";
		}

		/// <summary>An item of a bound list: the stored value and the text shown for it.</summary>
		class BoundListItem<TValue, TDisplay>
		{
			public BoundListItem(TValue value, TDisplay displayName)
			{
				Value = value;
				DisplayName = displayName;
			}

			public TValue Value { get; }
			public TDisplay DisplayName { get; }
		}

		void InitializeTimeZoneList()
		{
			// GetSystemTimeZones is called once per control, so the grid column and the combo each
			// bind to their own list.
			TimeZoneIdColumn.DataSource = TimeZoneInfo.GetSystemTimeZones();
			TimeZoneIdColumn.DisplayMember = "DisplayName";
			TimeZoneIdColumn.ValueMember = "Id";

			comboCalendarTimeZone.DataSource = TimeZoneInfo.GetSystemTimeZones();
			comboCalendarTimeZone.DisplayMember = "DisplayName";
			comboCalendarTimeZone.ValueMember = "Id";
		}

		private void BindExtraDataEventListeners()
		{
			this.textBookingPolicyDuration.Validated += new System.EventHandler(this.textBookingPolicyDuration_Validated);
			this.textBookingLimitDuration.Validated += new System.EventHandler(this.textBookingLimitDuration_Validated);
			this.textCancellationPolicyDuration.Validated += new System.EventHandler(this.textCancellationPolicyDuration_Validated);
			this.textWebLogoURL.Validated += new System.EventHandler(this.textWebLogoURL_Validated);
			this.textWebEmailRecipient.Validated += new System.EventHandler(this.textWebEmailRecipient_Validated);
			this.comboWebCulture.Validated += new System.EventHandler(this.comboWebCulture_Validated);
			this.comboCalendarTimeZone.Validated += new System.EventHandler(this.comboCalendarTimeZone_Validated);
			this.checkHideFullyBookedLessons.Validated += new System.EventHandler(this.checkHideFullyBookedLessons_Validated);
		}

		private void checkHideFullyBookedLessons_Validated(object sender, EventArgs e)
		{
			SystemConfigurationExtra.APP_CONFIG_Web.HideFullLessons = this.checkHideFullyBookedLessons.Checked;
		}

		private void comboCalendarTimeZone_Validated(object sender, EventArgs e)
		{
			// When nothing is selected, SelectedValue is null and null is stored.
			SystemConfigurationExtra.APP_CONFIG_Web.CalendarTimeZone = (string)this.comboCalendarTimeZone.SelectedValue;
		}

		private void comboWebCulture_Validated(object sender, EventArgs e)
		{
			SystemConfigurationExtra.APP_CONFIG_Web.Culture = (string)this.comboWebCulture.SelectedValue;
		}

		private void textWebEmailRecipient_Validated(object sender, EventArgs e)
		{
			// An invalid address only sets an error; the previously stored recipient stays
			// unchanged.
			if (this.textWebEmailRecipient.IsValidEmail)
			{
				SystemConfigurationExtra.APP_CONFIG_Web.EmailRecipient = this.textWebEmailRecipient.Text;
				this.errorProvider1.SetError(this.textWebEmailRecipient, null);
			}
			else
			{
				this.errorProvider1.SetError(this.textWebEmailRecipient, "Please enter a valid email address");
			}
		}

		private void textWebLogoURL_Validated(object sender, EventArgs e)
		{
			SystemConfigurationExtra.APP_CONFIG_Web.LogoURL = this.textWebLogoURL.Text;
		}

		private void textCancellationPolicyDuration_Validated(object sender, EventArgs e)
		{
			// Skips the handler while ValidateDurationTextBox is rewriting this same box. The same
			// guard appears in the other two duration handlers.
			if (ReferenceEquals(this.updatingTextBox, this.textCancellationPolicyDuration))
				return;
			DateSpan? validatedDuration = this.ValidateDurationTextBox(this.textCancellationPolicyDuration);
			// Text that cannot be parsed stores DateSpan.Zero, not the previous value.
			SystemConfigurationExtra.APP_CONFIG_Web.CancelationPolicy = validatedDuration ?? DateSpan.Zero;
		}

		private void textBookingPolicyDuration_Validated(object sender, EventArgs e)
		{
			if (ReferenceEquals(this.updatingTextBox, this.textBookingPolicyDuration))
				return;
			DateSpan? duration = this.ValidateDurationTextBox(this.textBookingPolicyDuration);
			SystemConfigurationExtra.APP_CONFIG_Web.BookingPolicy = duration ?? DateSpan.Zero;
		}

		private void textBookingLimitDuration_Validated(object sender, EventArgs e)
		{
			if (ReferenceEquals(this.updatingTextBox, this.textBookingLimitDuration))
				return;
			DateSpan? duration = this.ValidateDurationTextBox(this.textBookingLimitDuration);
			SystemConfigurationExtra.APP_CONFIG_Web.BookingLimit = duration ?? DateSpan.Zero;
		}

		/// <summary>
		/// Parses with a bare "m" read as minutes and minutes as the interval unit. On failure it
		/// sets an error and returns null. On success it clears the error and replaces the text
		/// with the English form, with updatingTextBox set around the assignment so the Validated
		/// handlers skip the rewrite.
		/// </summary>
		private DateSpan? ValidateDurationTextBox(TextBox tb)
		{
			DateSpan d;
			if (!DateSpanParser.TryParse(tb.Text, out d, DateSpanParser.MInterpretation.Minute, DateSpanParser.IntervalUnit.Minute))
			{
				this.errorProvider1.SetError(tb, "Sorry, I don't understand.");
				return null;
			}
			this.errorProvider1.SetError(tb, null);
			this.updatingTextBox = tb;
			tb.Text = d.ToEnglishString();
			this.updatingTextBox = null;
			return d;
		}

		void LoadExtraData()
		{
			try
			{
				string invoiceDueOption;
				using (StarsDB db = new StarsDB(true))
				{
					// A failing query or connection falls to the catch, which selects index 27.
					using (SqlCommand command = db.NewCommand("SELECT CONFIG_VALUE FROM dbo.APP_CONFIG WHERE CONFIG_NAME = 'EnrolGroupDays'"))
						invoiceDueOption = (string)command.ExecuteScalar();
				}
				int option;
				// Values from 1 to 100 select by position, for example "28" selects index 27.
				// Other non-empty text is placed in the combo as typed. A null or empty value, or
				// any exception, selects index 27.
				if (!string.IsNullOrEmpty(invoiceDueOption) &&
					Int32.TryParse(invoiceDueOption, out option) &&
					option >= 1 &&
					option <= 100)
					comboBox3.SelectedIndex = option - 1;
				else if (!string.IsNullOrEmpty(invoiceDueOption))
					comboBox3.Text = invoiceDueOption;
				else
					comboBox3.SelectedIndex = 27;
			}
			catch
			{
				comboBox3.SelectedIndex = 27;
			}

			try
			{
				string invoiceDueDays;
				using (StarsDB db = new StarsDB(true))
				{
					using (SqlCommand command = db.NewCommand("SELECT CONFIG_VALUE FROM dbo.APP_CONFIG WHERE CONFIG_NAME = 'INVOICE_DUE_DAYS'"))
						invoiceDueDays = (string)command.ExecuteScalar();
				}
				// An empty or missing value shows "0". On an exception the text box keeps its
				// designer text.
				textBox1.Text = !string.IsNullOrEmpty(invoiceDueDays) ? invoiceDueDays : "0";
			}
			catch
			{

			}

			// Not inside a try, so a failure to fill the web settings propagates out of the
			// constructor.
			using (var ta = ExtendedTableAdapter.NoTimeout(new SelnoVel.Stars.DataSets.SystemConfigurationExtraTableAdapters.APP_CONFIG_WebTableAdapter()))
			{
			    ta.Fill(SystemConfigurationExtra.APP_CONFIG_Web);
			}

			this.textWebLogoURL.Text = SystemConfigurationExtra.APP_CONFIG_Web.LogoURL;
			this.textBookingPolicyDuration.Text = SystemConfigurationExtra.APP_CONFIG_Web.BookingPolicy.ToEnglishString();
			this.textBookingLimitDuration.Text = SystemConfigurationExtra.APP_CONFIG_Web.BookingLimit.ToEnglishString();
			this.textCancellationPolicyDuration.Text = SystemConfigurationExtra.APP_CONFIG_Web.CancelationPolicy.ToEnglishString();
			this.textWebEmailRecipient.Text = SystemConfigurationExtra.APP_CONFIG_Web.EmailRecipient;
			// Assigns the stored culture name, which is matched against the Value of the bound
			// culture items.
			this.comboWebCulture.SelectedValue = SystemConfigurationExtra.APP_CONFIG_Web.Culture;
			this.checkHideFullyBookedLessons.Checked = SystemConfigurationExtra.APP_CONFIG_Web.HideFullLessons;
			// A null time zone clears the selection instead of assigning a null SelectedValue.
			if (SystemConfigurationExtra.APP_CONFIG_Web.CalendarTimeZone != null)
				this.comboCalendarTimeZone.SelectedValue = SystemConfigurationExtra.APP_CONFIG_Web.CalendarTimeZone;
			else
				this.comboCalendarTimeZone.SelectedIndex = -1;
		}

		/// <summary>
		/// Saves the enrollment form pages first, then writes the web settings row through its own
		/// adapter.
		/// </summary>
		void SaveExtraData()
		{
			SaveEnrollmentFormTabPageContents();
			using (var ta = ExtendedTableAdapter.NoTimeout(new SelnoVel.Stars.DataSets.SystemConfigurationExtraTableAdapters.APP_CONFIG_WebTableAdapter()))
			{
			    ta.Update(SystemConfigurationExtra.APP_CONFIG_Web);
			}
		}

		private void SystemConfigurationWindow_Disposed(object sender, EventArgs e)
		{
			// Each object is nulled after disposal so it cannot be reused, then the configuration
			// and fee category events are unhooked.
			drawdownRulesSetBindingSource.DisposeIfNotNull();
			drawdownRulesSetBindingSource = null;

			drawdownsSetup.DisposeIfNotNull();
			drawdownsSetup = null;

			UnhandleSystemConfigurationEvents();
			UnhandleFeeCategoryEvents();
		}
	}
}
