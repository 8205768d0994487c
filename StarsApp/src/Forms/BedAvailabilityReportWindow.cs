/*
 * Builds a homestay bed-occupancy report for a date range, with an optional location and language
 * filter, and draws it on a scrollable panel as a week-based chart, a summary or a tour-group
 * view. A button click calls RunReport, which copies the picker dates into fields and runs
 * LoadGanttData on a BackgroundWorker. LoadGanttData reads the filter controls through Invoke,
 * queries beds and placements, filters families by language in memory and stores a total bed
 * count. Back on the UI thread, BuildLanguageColors, BuildWeekStructure and CalculateDimensions
 * fill the shared fields _languageColors, _weeks and _weekWidth and size the panel. Invalidate
 * then triggers GanttPanel_Paint, which picks a drawing mode from that shared state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Business;

namespace SelnoVel.Stars.Forms
{
	internal partial class BedAvailabilityReportWindow : ActionsWindow
	{
		/// <summary>
		/// Export group holding the Excel and PDF actions; Preview disables it while data loads and
		/// its completion callback enables it again.
		/// </summary>
		private ActionItemsGroup ActionsGroup;

		// Gantt chart data
		private DataTable _ganttData;
		/// <summary>
		/// Legend entries built from _ganttData, one per distinct language, plus LanguageNo -1 for
		/// tour groups and -2 for placements with neither a language nor a tour group.
		/// </summary>
		private List<LanguageColorInfo> _languageColors;
		/// <summary>
		/// Pixel layout values; CalculateDimensions counts every chart row, family headers
		/// included, at _rowHeight.
		/// </summary>
		private int _rowHeight = 24;
		private int _headerHeight = 50;
		private int _familyHeaderHeight = 28;
		/// <summary>
		/// Width reserved left of the week columns; it is subtracted from the panel width before
		/// the weeks share the rest.
		/// </summary>
		private int _leftMargin = 250;
		/// <summary>
		/// Set by CalculateDimensions as (panel width - _leftMargin - 20) / week count, e.g. a
		/// 1170-pixel panel with 5 weeks gives 900 / 5 = 180.
		/// </summary>
		private float _weekWidth;
		/// <summary>
		/// Copied from the pickers with the time removed at the start of RunReport; both the query
		/// parameters and the week list use these copies.
		/// </summary>
		private DateTime _fromDate;
		private DateTime _toDate;
		private List<WeekInfo> _weeks;
		/// <summary>
		/// Count of non-deleted beds for the chosen location, written by the worker thread inside
		/// LoadGanttData.
		/// </summary>
		private int _totalBedsForLocation;

		// Tracing
		private string _traceFilePath;
		private StreamWriter _traceWriter;

		private Panel SetupPanel;
		private Panel progressPanel;
		private GroupBox groupAdditionalFilters;
		private Label label8;
		private ComboBox comboLocation;
		private Label processingAnimation;
		private Button PDFButton;
		private Button PrintButton;
		private Button ExcelButton;
		private Button PreviewButton;
		private GroupBox DateFilterGroup;
		private Label label2;
		private Label label1;
		private AdvancedDateTimePicker ToDate;
		private AdvancedDateTimePicker FromDate;
		private GroupBox LanguageFilterGroup;
		private CheckBox checkExcludeLanguage;
		private Label labelLanguage;
		private ComboBox comboLanguage;
		private Panel ganttScrollPanel;
		private Panel ganttPanel;
		private GroupBox reportTypeGroup;
		private RadioButton radioGantt;
		private RadioButton radioSummary;
		private RadioButton radioTourGroups;
		private IContainer components = null;

		public BedAvailabilityReportWindow()
		{
			InitializeComponent();
			InitializeActionItems();

			// Initialize tracing
			InitializeTracing();
			Trace("BedAvailabilityReportWindow constructor started");

			// Set default date range
			FromDate.Value = DateTime.Today;
			// The default window covers 31 calendar days, today through today plus 30.
			ToDate.Value = DateTime.Today.AddDays(30);

			Trace(string.Format("Default date range: {0:d} to {1:d}", FromDate.Value, ToDate.Value));

			// Date change handlers
			FromDate.ValueChanged += (s, e) =>
			{
				// Keeps From no later than To by moving the other picker; the nested change sees
				// equal values, so the two handlers do not bounce back and forth.
				if (FromDate.Value > ToDate.Value)
					ToDate.Value = FromDate.Value;
			};

			ToDate.ValueChanged += (s, e) =>
			{
				if (ToDate.Value < FromDate.Value)
					FromDate.Value = ToDate.Value;
			};

			// LoadGanttData treats a DBNull selected value in this combo as no location filter.
			Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
			LoadLanguages();
			// The extra filter group is shown or hidden through binding to the configuration's
			// MultiLocation value.
			groupAdditionalFilters.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

			// Export actions stay hidden while the setup panel is showing; ShowReportArea reveals
			// them.
			ActionItemsLayout.Visible = false;

			ganttPanel.Paint += GanttPanel_Paint;
			ganttPanel.MouseWheel += GanttPanel_MouseWheel;

			StarsConfiguration.ReloadProtector reloadProtector = new StarsConfiguration.ReloadProtector(this);
			reloadProtector.AddControl(comboLocation);
		}

		/// <summary>
		/// The first item has a null key, so choosing "(All Languages)" gives a null SelectedValue
		/// and LoadGanttData skips the language filter. A failure is only written to debug output
		/// and leaves the combo without a data source.
		/// </summary>
		private void LoadLanguages()
		{
			try
			{
				var languages = Globals.Configuration.DataTables.LANGUAGE;
				var items = new List<KeyValuePair<int?, string>>
				{
					new KeyValuePair<int?, string>(null, "(All Languages)")
				};

				foreach (var lang in languages)
				{
					items.Add(new KeyValuePair<int?, string>(lang.LANGUAGE_NO, lang.LANGUAGE_DESC));
				}

				comboLanguage.DataSource = items;
				comboLanguage.DisplayMember = "Value";
				comboLanguage.ValueMember = "Key";
			}
			catch (Exception ex)
			{
				Debug.WriteLine("Error loading languages: " + ex.Message);
			}
		}

		private void InitializeActionItems()
		{
			ActionsGroup = new ActionItemsGroup("Export");
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
			ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
			ActionItemsLayout.Controls.Add(this.ActionsGroup);
		}

		/// <summary>
		/// Names other than "Excel" and "PDF" are ignored.
		/// </summary>
		private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch (e.ItemName)
			{
				case "Excel":
					ExcelExport();
					break;
				case "PDF":
					PDFExport();
					break;
			}
		}

		/// <summary>
		/// Switches from the setup panel to the resizable report layout at a fixed 1200 by 700
		/// size.
		/// </summary>
		private void ShowReportArea()
		{
			FormBorderStyle = FormBorderStyle.Sizable;
			SetupPanel.Visible = false;
			ActionItemsLayout.Visible = true;
			TopSplit.Panel2Collapsed = false;

			this.Width = 1200;
			this.Height = 700;
		}

		/// <summary>
		/// The export actions are enabled again only through the callback, which RunReport invokes
		/// only when loading and layout both succeed.
		/// </summary>
		private void PreviewButton_Click(object sender, EventArgs e)
		{
			Trace("PreviewButton_Click");
			ActionsGroup.DisableAll();
			ShowReportArea();
			RunReport(() => {
				ActionsGroup.EnableAll();
			});
		}

		/// <summary>
		/// Print, Excel and PDF reload data without showing the report area, then act in the
		/// callback; the setup buttons come back only on success.
		/// </summary>
		private void PrintButton_Click(object sender, EventArgs e)
		{
			DisableButtons();
			RunReport(() => {
				PrintGantt();
				EnableButtons();
			});
		}

		private void ExcelButton_Click(object sender, EventArgs e)
		{
			DisableButtons();
			RunReport(() => {
				ExcelExport();
				EnableButtons();
			});
		}

		private void PDFButton_Click(object sender, EventArgs e)
		{
			DisableButtons();
			RunReport(() => {
				PDFExport();
				EnableButtons();
			});
		}

		private void DisableButtons()
		{
			PreviewButton.Enabled = false;
			PrintButton.Enabled = false;
			PDFButton.Enabled = false;
			ExcelButton.Enabled = false;
		}

		private void EnableButtons()
		{
			PreviewButton.Enabled = true;
			PrintButton.Enabled = true;
			PDFButton.Enabled = true;
			ExcelButton.Enabled = true;
		}

		/// <summary>
		/// Steps that read controls happen here on the UI thread. The worker only runs the query,
		/// and the completion handler builds colors, weeks and dimensions in that order, because
		/// CalculateDimensions needs both _weeks and _languageColors.
		/// </summary>
		private void RunReport(Action completedCallback)
		{
			Trace("RunReport started");
			Globals.SetStatus("Gathering Data...");
			Cursor = Cursors.AppStarting;
			processingAnimation.Visible = true;

			// The dates are captured before the worker starts so that the background code reads
			// fields rather than picker controls.
			_fromDate = FromDate.Value.Date;
			_toDate = ToDate.Value.Date;

			Trace(string.Format("Date range: {0:d} to {1:d}", _fromDate, _toDate));

			BackgroundWorker resultsWorker = new BackgroundWorker();
			resultsWorker.DoWork += delegate (object s, DoWorkEventArgs e)
			{
				Trace("BackgroundWorker.DoWork starting - loading data");
				try
				{
					e.Result = LoadGanttData();
					Trace("LoadGanttData completed successfully");
				}
				catch (Exception ex)
				{
					Trace("ERROR in LoadGanttData: " + ex.Message);
					Trace("Stack trace: " + ex.StackTrace);
					// Rethrowing makes the exception reach RunWorkerCompleted as e.Error instead
					// of being lost.
					throw;
				}
			};

			// In Windows Forms this handler runs on the UI thread, so it can touch controls and
			// show message boxes.
			resultsWorker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs e)
			{
				Trace("BackgroundWorker.RunWorkerCompleted");
				processingAnimation.Visible = false;
				Cursor = DefaultCursor;

				if (e.Error != null)
				{
					Trace("ERROR from worker: " + e.Error.Message);
					Trace("Stack trace: " + e.Error.StackTrace);
					MessageBox.Show("Error loading data: " + e.Error.Message + "\n\nTrace file: " + _traceFilePath,
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					Globals.SetStatus("Error");
				}
				else
				{
					try
					{
						_ganttData = (DataTable)e.Result;
						Trace(string.Format("Data loaded: {0} rows", _ganttData?.Rows.Count ?? 0));

						BuildLanguageColors();
						Trace(string.Format("Language colors built: {0} colors", _languageColors?.Count ?? 0));

						BuildWeekStructure();
						Trace(string.Format("Week structure built: {0} weeks", _weeks?.Count ?? 0));

						CalculateDimensions();
						Trace("Dimensions calculated");

						// Invalidate only queues a repaint; drawing happens later in
						// GanttPanel_Paint using the fields set above.
						ganttPanel.Invalidate();
						Trace("Panel invalidated - ready to paint");

						Globals.SetStatus("Ready");
						completedCallback?.Invoke();
					}
					catch (Exception ex)
					{
						Trace("ERROR in RunWorkerCompleted: " + ex.Message);
						Trace("Stack trace: " + ex.StackTrace);
						MessageBox.Show("Error processing data: " + ex.Message + "\n\nTrace file: " + _traceFilePath,
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Globals.SetStatus("Error");
					}
				}
			};

			resultsWorker.RunWorkerAsync();
		}

		/// <summary>
		/// The Monday-based start is never later than _fromDate, so the clamp sets the first week
		/// to begin on _fromDate itself and each later week starts seven days after the one before.
		/// For a 31-day range, weeks start at offsets 0, 7, 14, 21 and 28, and the last one is cut
		/// off at _toDate after three days, giving five weeks.
		/// </summary>
		private void BuildWeekStructure()
		{
			Trace("BuildWeekStructure starting");
			_weeks = new List<WeekInfo>();

			// Calculate week boundaries
			DateTime current = _fromDate;
			// Adjust to start of week (Monday)
			int daysFromMonday = ((int)current.DayOfWeek - 1 + 7) % 7;
			DateTime weekStart = current.AddDays(-daysFromMonday);
			if (weekStart < _fromDate) weekStart = _fromDate;

			while (weekStart <= _toDate)
			{
				DateTime weekEnd = weekStart.AddDays(6);
				if (weekEnd > _toDate) weekEnd = _toDate;

				// Calculate which week of the month this is
				int weekOfMonth = (weekStart.Day - 1) / 7 + 1;

				// A week is marked as first of its month when it is the first entry or its month
				// or year differs from the previous week.
				var weekInfo = new WeekInfo
				{
					WeekStart = weekStart,
					WeekEnd = weekEnd,
					WeekOfMonth = weekOfMonth,
					MonthName = weekStart.ToString("MMM"),
					MonthNumber = weekStart.Month,
					Year = weekStart.Year,
					IsFirstWeekOfMonth = _weeks.Count == 0 ||
										 (_weeks.Last().MonthNumber != weekStart.Month ||
										  _weeks.Last().Year != weekStart.Year)
				};

				_weeks.Add(weekInfo);
				Trace(string.Format("  Week {0}: {1:d} - {2:d}, {3} Wk{4}, IsFirstOfMonth={5}",
					_weeks.Count, weekStart, weekEnd, weekInfo.MonthName, weekInfo.WeekOfMonth, weekInfo.IsFirstWeekOfMonth));

				weekStart = weekStart.AddDays(7);
			}

			Trace(string.Format("BuildWeekStructure complete: {0} weeks", _weeks.Count));
		}

		/// <summary>
		/// Runs on the worker thread and returns the table the completion handler stores in
		/// _ganttData.
		/// </summary>
		private DataTable LoadGanttData()
		{
			Trace("LoadGanttData starting");

			// Get filter values on UI thread before starting database work
			int? locationNo = null;
			int? languageNo = null;
			bool excludeLanguage = false;

			// We're on a background thread, so get the data via Invoke if needed
			if (InvokeRequired)
			{
				Invoke(new Action(() =>
				{
					// A DBNull value becomes null; any other value must unbox as an int. The
					// language key is already an int? or null.
					locationNo = comboLocation.SelectedValue is DBNull ? (int?)null : (int?)comboLocation.SelectedValue;
					languageNo = (int?)comboLanguage.SelectedValue;
					excludeLanguage = checkExcludeLanguage.Checked;
				}));
			}
			else
			{
				locationNo = comboLocation.SelectedValue is DBNull ? (int?)null : (int?)comboLocation.SelectedValue;
				languageNo = (int?)comboLanguage.SelectedValue;
				excludeLanguage = checkExcludeLanguage.Checked;
			}

			Trace(string.Format("Filters - Location: {0}, Language: {1}, Exclude: {2}",
				locationNo?.ToString() ?? "All",
				languageNo?.ToString() ?? "All",
				excludeLanguage));

			string connectionString = SelnoVel.Stars.Properties.Settings.Default.ConnectionString;
			Trace("Connection string (masked): " + (string.IsNullOrEmpty(connectionString) ? connectionString : "***"));

			using (var conn = new System.Data.SqlClient.SqlConnection(connectionString))
			{
				Trace("Opening database connection...");
				conn.Open();
				Trace("Connection opened to: " + conn.Database);

				using (var cmd = conn.CreateCommand())
				{
					// A timeout of 0 lets the query wait without limit.
					cmd.CommandTimeout = 0;
					// The CTE keeps families with at least one live placement overlapping the
					// range (ends on or after From, starts on or before To) at the location. The
					// main select then returns every non-deleted bed of those families,
					// left-joining overlapping placements, so free beds come back as rows with
					// null placement columns.
					cmd.CommandText = @"
                        ;WITH PlacedFamilies AS (
                            SELECT DISTINCT FB2.FAMILY_NO
                            FROM HOMESTAY H2
                            INNER JOIN FAMILY_BEDS FB2 ON H2.FAM_BED_NO = FB2.FAM_BED_NO
                            INNER JOIN FAMILY F2 ON FB2.FAMILY_NO = F2.FAMILY_NO
                            WHERE H2.DELETE_DATE IS NULL
                              AND H2.FAM_BED_NO IS NOT NULL
                              AND H2.TO_DATE >= @FromDate
                              AND H2.FROM_DATE <= @ToDate
                              AND (@LocationNo IS NULL OR F2.LOCATION_NO = @LocationNo)
                        )
                        SELECT
                            F.FAMILY_NO,
                            F.FAMILY_NAME,
                            F.PHONE AS FAMILY_PHONE,
                            FB.FAM_BED_NO,
                            FB.BED_NO,
                            FB.BED_DESC,
                            H.HOMESTAY_NO,
                            H.FROM_DATE AS PLACEMENT_FROM,
                            H.TO_DATE AS PLACEMENT_TO,
                            H.STUD_NO,
                            S.FNAME AS STUDENT_FNAME,
                            S.LNAME AS STUDENT_LNAME,
                            S.LANGUAGE_NO,
                            L.LANGUAGE_DESC,
                            H.TOUR_GROUP_ID,
                            TG.NAME AS TOUR_GROUP_NAME
                        FROM PlacedFamilies PF
                        INNER JOIN FAMILY F ON PF.FAMILY_NO = F.FAMILY_NO
                        INNER JOIN FAMILY_BEDS FB ON F.FAMILY_NO = FB.FAMILY_NO AND FB.DELETED = 0
                        LEFT JOIN HOMESTAY H ON FB.FAM_BED_NO = H.FAM_BED_NO
                            AND H.DELETE_DATE IS NULL
                            AND H.TO_DATE >= @FromDate
                            AND H.FROM_DATE <= @ToDate
                        LEFT JOIN STUDENT S ON H.STUD_NO = S.STUD_NO
                        LEFT JOIN LANGUAGE L ON S.LANGUAGE_NO = L.LANGUAGE_NO
                        LEFT JOIN TOUR_GROUPS TG ON H.TOUR_GROUP_ID = TG.TOUR_GROUP_ID
                        ORDER BY F.FAMILY_NAME, FB.BED_NO, H.FROM_DATE";

					cmd.Parameters.AddWithValue("@FromDate", _fromDate);
					cmd.Parameters.AddWithValue("@ToDate", _toDate);
					// Passing DBNull makes "@LocationNo IS NULL" true in the SQL, which turns off
					// the location test.
					cmd.Parameters.AddWithValue("@LocationNo", locationNo ?? (object)DBNull.Value);
					cmd.CommandTimeout = 0;

					Trace(string.Format("Executing query with params: FromDate={0:d}, ToDate={1:d}, LocationNo={2}",
						_fromDate, _toDate, locationNo?.ToString() ?? "NULL"));

					DataTable table = new DataTable();
					using (var adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
					{
						adapter.Fill(table);
					}

					Trace(string.Format("Query returned {0} rows, {1} columns", table.Rows.Count, table.Columns.Count));

					if (table.Rows.Count > 0)
					{
						var firstRow = table.Rows[0];
						Trace(string.Format("First row sample - FAMILY_NAME: {0}, BED_NO: {1}",
							firstRow["FAMILY_NAME"], firstRow["BED_NO"]));
					}

					// Apply language filter
					if (languageNo.HasValue)
					{
						Trace(string.Format("Applying language filter: languageNo={0}, exclude={1}", languageNo, excludeLanguage));

						var familiesWithLanguage = table.AsEnumerable()
							.Where(r => !r.IsNull("LANGUAGE_NO") && Convert.ToInt32(r["LANGUAGE_NO"]) == languageNo.Value)
							.Select(r => Convert.ToInt32(r["FAMILY_NO"]))
							.Distinct()
							.ToList();

						Trace(string.Format("Families with language {0}: {1}", languageNo, familiesWithLanguage.Count));

						var filteredRows = table.AsEnumerable()
							.Where(r => excludeLanguage
								? !familiesWithLanguage.Contains(Convert.ToInt32(r["FAMILY_NO"]))
								: familiesWithLanguage.Contains(Convert.ToInt32(r["FAMILY_NO"])))
							.ToList();

						Trace(string.Format("Rows after filter: {0}", filteredRows.Count));

						// CopyToDataTable throws on an empty sequence, so no matches clears the
						// table instead; its columns stay in place.
						if (filteredRows.Any())
						{
							table = filteredRows.CopyToDataTable();
						}
						else
						{
							table.Clear();
						}
					}

					// Get total beds for location
					using (var bedCountCmd = conn.CreateCommand())
					{
						bedCountCmd.CommandTimeout = 0;
						bedCountCmd.CommandText = @"
                            SELECT COUNT(*) FROM FAMILY_BEDS FB
                            INNER JOIN FAMILY F ON FB.FAMILY_NO = F.FAMILY_NO
                            WHERE FB.DELETED = 0
                              AND (@LocationNo IS NULL OR F.LOCATION_NO = @LocationNo)";
						bedCountCmd.Parameters.AddWithValue("@LocationNo", locationNo ?? (object)DBNull.Value);
						_totalBedsForLocation = (int)bedCountCmd.ExecuteScalar();
						Trace(string.Format("Total beds for location: {0}", _totalBedsForLocation));
					}

					Trace(string.Format("LoadGanttData returning {0} rows", table.Rows.Count));
					return table;
				}
			}
		}

		/// <summary>
		/// Languages are deduplicated by number and description through anonymous-type equality, in
		/// order of first appearance. Names in the map get fixed colors, matched without regard to
		/// case, and all others cycle through nine fallbacks: a tenth unmapped language reuses
		/// LightCoral.
		/// </summary>
		private void BuildLanguageColors()
		{
			_languageColors = new List<LanguageColorInfo>();

			// Define consistent colors for common languages
			var languageColorMap = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase)
			{
				{ "Japanese", Color.FromArgb(255, 182, 193) },      // Light Pink
				{ "Chinese", Color.FromArgb(255, 218, 185) },       // Light Orange
				{ "Korean", Color.FromArgb(173, 216, 230) },        // Light Blue
				{ "Spanish", Color.FromArgb(255, 255, 150) },       // Light Yellow
				{ "Portuguese", Color.FromArgb(144, 238, 144) },    // Light Green
				{ "French", Color.FromArgb(221, 160, 221) },        // Plum
				{ "German", Color.FromArgb(176, 224, 230) },        // Powder Blue
				{ "Italian", Color.FromArgb(255, 228, 181) },       // Moccasin
				{ "Thai", Color.FromArgb(250, 250, 210) },          // Light Goldenrod
				{ "Vietnamese", Color.FromArgb(216, 191, 216) },    // Thistle
			};

			// With no data the method leaves an empty list, so CalculateDimensions computes a zero
			// legend height.
			if (_ganttData == null) return;

			var uniqueLanguages = _ganttData.AsEnumerable()
				.Where(r => !r.IsNull("LANGUAGE_NO"))
				.Select(r => new
				{
					LanguageNo = Convert.ToInt32(r["LANGUAGE_NO"]),
					LanguageDesc = r["LANGUAGE_DESC"]?.ToString() ?? "Unknown"
				})
				.Distinct()
				.ToList();

			int fallbackIndex = 0;
			Color[] fallbackColors = {
				Color.LightCoral, Color.LightSalmon, Color.LightSeaGreen,
				Color.LightSkyBlue, Color.LightSlateGray, Color.LightSteelBlue,
				Color.LightGoldenrodYellow, Color.LightCyan, Color.Lavender
			};

			foreach (var lang in uniqueLanguages)
			{
				Color color;
				if (!languageColorMap.TryGetValue(lang.LanguageDesc, out color))
				{
					color = fallbackColors[fallbackIndex % fallbackColors.Length];
					fallbackIndex++;
				}

				_languageColors.Add(new LanguageColorInfo
				{
					LanguageNo = lang.LanguageNo,
					LanguageDesc = lang.LanguageDesc,
					Color = color
				});
			}

			// Check if we have tour groups
			bool hasTourGroup = _ganttData.AsEnumerable().Any(r => !r.IsNull("TOUR_GROUP_ID"));
			// Check if we have unknown (no language specified but not tour group)
			bool hasUnknown = _ganttData.AsEnumerable().Any(r =>
				r.IsNull("LANGUAGE_NO") && r.IsNull("TOUR_GROUP_ID") && !r.IsNull("HOMESTAY_NO"));

			// The negative numbers cannot collide with real LANGUAGE_NO keys taken from the data,
			// assuming those are non-negative.
			if (hasTourGroup)
			{
				_languageColors.Add(new LanguageColorInfo
				{
					LanguageNo = -1,
					LanguageDesc = "Tour Group",
					Color = Color.FromArgb(255, 200, 100)
				});
			}

			if (hasUnknown)
			{
				_languageColors.Add(new LanguageColorInfo
				{
					LanguageNo = -2,
					LanguageDesc = "Unknown",
					Color = Color.LightGray
				});
			}
		}

		/// <summary>
		/// Sets the week width and grows the panel to fit every row. For example, three families
		/// with 2, 3 and 1 beds make 3 + 6 = 9 rows, and 7 legend colors make (7 / 6 + 1) * 18 + 10
		/// = 46. The height is then 46 + 50 + 9 * 24 + 40 = 352.
		/// </summary>
		private void CalculateDimensions()
		{
			Trace("CalculateDimensions starting");

			if (_ganttData == null || _ganttData.Rows.Count == 0)
			{
				Trace("No data - skipping dimension calculation");
				return;
			}

			if (_weeks == null || _weeks.Count == 0)
			{
				Trace("No weeks - skipping dimension calculation");
				return;
			}

			// Uses the panel width at this moment; the 20 pixels are right-hand padding.
			int availableWidth = ganttPanel.Width - _leftMargin - 20;
			_weekWidth = (float)availableWidth / _weeks.Count;

			Trace(string.Format("Available width: {0}, Weeks: {1}, Week width: {2:F1}", availableWidth, _weeks.Count, _weekWidth));

			// Count total rows needed (families + beds)
			var families = _ganttData.AsEnumerable()
				.Select(r => Convert.ToInt32(r["FAMILY_NO"]))
				.Distinct()
				.ToList();

			int totalRows = 0;
			foreach (var familyNo in families)
			{
				totalRows++; // Family header row
				var beds = _ganttData.AsEnumerable()
					.Where(r => Convert.ToInt32(r["FAMILY_NO"]) == familyNo && !r.IsNull("FAM_BED_NO"))
					.Select(r => Convert.ToInt32(r["FAM_BED_NO"]))
					.Distinct()
					.ToList();
				totalRows += beds.Count;
			}

			int legendHeight = _languageColors != null && _languageColors.Any() ? (_languageColors.Count / 6 + 1) * 18 + 10 : 0;
			int chartHeight = legendHeight + _headerHeight + totalRows * _rowHeight + 40;
			// Never smaller than the scroll viewport, so the panel always fills the visible area.
			ganttPanel.Height = Math.Max(chartHeight, ganttScrollPanel.Height);

			Trace(string.Format("Families: {0}, Total rows: {1}, Panel height: {2}", families.Count, totalRows, ganttPanel.Height));
		}

		/// <summary>
		/// Both guards draw a message instead of the chart. Exceptions are drawn in red rather than
		/// leaving the paint handler, and each repaint selects Summary, TourGroups or the default
		/// Gantt drawing.
		/// </summary>
		private void GanttPanel_Paint(object sender, PaintEventArgs e)
		{
			Trace("GanttPanel_Paint starting");

			try
			{
				if (_ganttData == null || _ganttData.Rows.Count == 0)
				{
					Trace("No data to display");
					e.Graphics.DrawString("No data to display. Click Preview to load data.",
						Font, Brushes.Gray, 10, 10);
					return;
				}

				if (_weeks == null || _weeks.Count == 0)
				{
					Trace("No weeks calculated");
					e.Graphics.DrawString("No weeks to display.", Font, Brushes.Gray, 10, 10);
					return;
				}

				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

				// Check which report type to render
				ReportMode mode = GetReportMode();
				switch (mode)
				{
					case ReportMode.Summary:
						DrawSummaryReport(e.Graphics, ganttPanel.ClientRectangle);
						break;
					case ReportMode.TourGroups:
						DrawTourGroupReport(e.Graphics, ganttPanel.ClientRectangle);
						break;
					default:
						DrawGanttChart(e.Graphics, ganttPanel.ClientRectangle);
						break;
				}

				Trace("GanttPanel_Paint completed successfully");
			}
			catch (Exception ex)
			{
				Trace("ERROR in GanttPanel_Paint: " + ex.Message);
				Trace("Stack trace: " + ex.StackTrace);

				e.Graphics.DrawString("Error drawing: " + ex.Message, Font, Brushes.Red, 10, 10);
			}
		}
	}
}
