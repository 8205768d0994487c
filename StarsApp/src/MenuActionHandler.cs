/*
 * Routes menu action strings from the main form to the windows they open. DoReportsMenu and
 * DoMainMenu each match the action against fixed string cases, and most cases pass a window type
 * to CreateChildWindow. CreateChildWindow builds a fresh instance of that type and shows it as an
 * MDI child of the given StarsForm. Report actions wrap that call between two Globals.SetStatus
 * calls, while main-menu actions do not. Any action that matches no case shows the same
 * information box, owned by the parent form.
 */
using System.Windows.Forms;

using SelnoVel.Stars.Business;
using SelnoVel.Stars.Forms;

namespace SelnoVel.Stars
{
	/// <summary>
	/// Static and fieldless, so nothing carries over between calls; each dispatch depends only on
	/// the action string and the parent form passed in.
	/// </summary>
	internal static class MenuActionHandler
	{
		/// <summary>
		/// Every report case passes "Working..." to Globals.SetStatus, opens its window through
		/// CreateChildWindow, and then passes "Ready". Form.Show does not wait for the window to
		/// close, so "Ready" follows as soon as the window has been shown. To add a report, add a
		/// case with its string and window type; the string must match exactly what the caller
		/// sends.
		/// </summary>
		public static void DoReportsMenu(string action, StarsForm parent)
		{
			// If IsNullOrEmpty is true for the action, the call ends here with no status change,
			// window or message, so such input never reaches the default message box.
			if (action.IsNullOrEmpty())
				return;
			// A C# switch on a string compares exactly, with case sensitivity, so
			// "teacherhoursreport" would fall through to the default branch.
			switch (action)
			{
				case "TeacherHoursReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<TeacherHoursReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;

				case "AverageNetTuitionReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<AvgNetTuitionReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;

				case "LanguageClassSizeReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<LanguageClassSizeReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;

				case "Avetmiss":
					Globals.SetStatus("Working...");
					CreateChildWindow<AvetmissReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;

				case "Lanvavia":
					Globals.SetStatus("Working...");
					CreateChildWindow<LanvaviaReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;

				case "ReceiptPeriodReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<ReceiptsInPeriodReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
					
				case "ResultsReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<ResultsReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;

				case "SurveyReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<SurveyReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;

				case "MarketingManagerReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<MarketingManagerReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;

				case "ModuleClassListReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<ModuleClassListReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "ModuleClassRollReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<ModuleRollReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "FinancialActivityReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<FinancialActivityReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "UnearnedFeesReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<UnearnedFeesReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "EnrolmentReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<EnrolmentReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "OfferReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<OfferReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "RegionCountryAgentReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<RegionCountryAgentReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				// Case strings do not always echo the window type. This case opens
				// RoomRollReportWindow and the next one opens ClassListReportWindow, while
				// EnrolmentNosReport opens WeeklyEnrolmentNumbersReportWindow and
				// EnrolmentPeriodReport opens ChangesInPeriodReportWindow.
				case "LangClassRollReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<RoomRollReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "LangClassListReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<ClassListReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "CommissionReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<CommissionReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "CommissionRateReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<CommissionRateReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "AirportReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<AirportReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "HomestayReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<HomestayReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "BedAvailabilityReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<BedAvailabilityReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "EnrolmentNosReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<WeeklyEnrolmentNumbersReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "InvoicePeriodReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<InvoicesInPeriodReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "CreditPeriodReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<CreditsInPeriodReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "DebitPeriodReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<DebitsInPeriodReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "AgentReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<AgentReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "IncomeSummaryReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<IncomeSummaryReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "EnrolmentPeriodReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<ChangesInPeriodReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "AbsenceReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<AbsenceReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "WarningLettersReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<WarningLettersReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "OfferChangesReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<OfferChangesReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "NationalityMixReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<NationalityMixReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "EsosArcReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<EsosArcReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "EaSurvey":
					Globals.SetStatus("Working...");
					CreateChildWindow<EaSurveyReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "EftsReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<EftsReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "OutstandingFeesReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<OutstandingFeesReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "PaymentReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<PaymentReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				// Kept separate from FinancialActivityReport above: the two strings open two
				// different window types.
				case "FinancialActivityReportSummary":
					Globals.SetStatus("Working...");
					CreateChildWindow<FinancialActivityReportWindowSummary>(parent);
					Globals.SetStatus("Ready");
					break;
				case "CourseModuleOutcomeReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<CourseModuleOutcomeReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				case "HolidayReport":
					Globals.SetStatus("Working...");
					CreateChildWindow<HolidayReportWindow>(parent);
					Globals.SetStatus("Ready");
					break;
				// Any string that matches no case, including one that differs only in letter case,
				// ends up here. The message box is modal and owned by parent, and it never touches
				// the status text.
				default:
					MessageBox.Show(parent, "This feature is taking a little nap while we make it even better. Check back soon!", "Under Construction! 🚧", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
			}
		}

		/// <summary>
		/// Dispatches the main menu the same way as the report menu, except that no case calls
		/// Globals.SetStatus.
		/// </summary>
		public static void DoMainMenu(string action, StarsForm parent)
		{
			if (action.IsNullOrEmpty())
				return;
			switch (action)
			{
				case "StudentSearch":
					CreateChildWindow<StudentSearchWindow>(parent);
					break;
				// Both configuration windows open with ShowDialog, so they are modal dialogs owned
				// by parent rather than MDI children, and this call returns only once the dialog
				// closes.
				case "SystemConfig":
					(new SystemConfigurationWindow()).ShowDialog(parent);
					break;
				case "TemplateConfig":
					(new TemplateConfigurationWindow()).ShowDialog(parent);
					break;
				case "TeacherSearch":
					CreateChildWindow<TeacherSearchWindow>(parent);
					break;
				case "RoomSearch":
					CreateChildWindow<RoomSearchWindow>(parent);
					break;
				case "CourseSearch":
					CreateChildWindow<CourseSearchWindow>(parent);
					break;
				case "FacultySearch":
					CreateChildWindow<FacultySearchWindow>(parent);
					break;
				case "ModuleSearch":
					CreateChildWindow<CourseModuleSearchWindow>(parent);
					break;
				case "FeeSearch":
					CreateChildWindow<FeeSearchWindow>(parent);
					break;
				case "RoleSearch":
					CreateChildWindow<RoleSearchWindow>(parent);
					break;
				case "UserSearch":
					CreateChildWindow<UserSearchWindow>(parent);
					break;
				case "EnrolLanguageSearch":
					CreateChildWindow<LanguageEnrolmentSearchWindow>(parent);
					break;
				case "EnrolModuleSearch":
					CreateChildWindow<ModuleEnrolmentSearchWindow>(parent);
					break;
				case "OfferSearch":
					CreateChildWindow<OfferSearchWindow>(parent);
					break;
				// AccommodationSearch opens HomestaySearchWindow and ProviderSearch opens
				// FamilySearchWindow, so search by the window name when tracing either action.
				case "AccommodationSearch":
					CreateChildWindow<HomestaySearchWindow>(parent);
					break;
				case "ProviderSearch":
					CreateChildWindow<FamilySearchWindow>(parent);
					break;
				case "AgentSearch":
					CreateChildWindow<AgentSearchWindow>(parent);
					break;
				case "SchedulePaymentsSearch":
					CreateChildWindow<SchedulePaymentsSearchWindow>(parent);
					break;
				case "LanguageClassSearch":
					CreateChildWindow<LanguageClassesSearchWindow>(parent);
					break;
				case "DiaryStudent":
					CreateChildWindow<DiaryStudentWindow>(parent);
					break;
				case "DiaryAgent":
					CreateChildWindow<DiaryAgentWindow>(parent);
					break;
				case "DiaryAccommodationProvider":
					CreateChildWindow<DiaryAccommodationProviderWindow>(parent);
					break;
				case "AirportTransferSearch":
					CreateChildWindow<AirportTransferSearchWindow>(parent);
					break;
				case "StudentAccountPrint":
					CreateChildWindow<StudentAccountPrintWindow>(parent);
					break;
				case "InvoiceSearch":
					CreateChildWindow<InvoiceSearchWindow>(parent);
					break;
				case "ReceiptSearch":
					CreateChildWindow<ReceiptSearchWindow>(parent);
					break;
				case "TourGroupSearch":
					CreateChildWindow<TourGroupSearchWindow>(parent);
					break;
				case "Drawdowns":
					CreateChildWindow<DrawdownsWindow>(parent);
					break;
				case "ModuleClasses":
					CreateChildWindow<ModuleClasses>(parent);
					break;
				// The feed is handed to the parent form itself instead of being built here as a
				// new child window.
				case "NotificationFeed":
					parent.ShowNotificationFeed();
					break;
				default:
					MessageBox.Show(parent, "This feature is taking a little nap while we make it even better. Check back soon!", "Under Construction! 🚧", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
			}
		}

		/// <summary>
		/// Every call builds a new T, so choosing the same menu item twice opens two separate
		/// windows. The new() constraint is what allows the generic type to be constructed, and the
		/// Form constraint provides WindowState, MdiParent and Show.
		/// </summary>
		private static void CreateChildWindow<T>(StarsForm parent) where T : Form, new()
		{
			T childForm = new T();

			// WindowState is set before Show, so the child first appears maximized instead of
			// resizing after it is displayed.
			if (parent.ChildFormShouldOpenMaximized)
				childForm.WindowState = FormWindowState.Maximized;

			// Assigning MdiParent places the form inside parent's MDI client area. WinForms throws
			// if parent is not an MDI container, so parent must be one before any menu action is
			// dispatched.
			childForm.MdiParent = parent;
			// Show is non-modal and returns at once. Nothing in this class keeps a reference to
			// the child afterwards, so it stays open until the user or the MDI parent closes it.
			childForm.Show();
		}
	}
}
