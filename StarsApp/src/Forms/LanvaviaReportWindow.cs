/*
 * Gathers enrolment or tour-group rows for a chosen date range from database table functions,
 * checks each row, and writes the accepted rows to a UTF-16 text file chosen by the user. The Go
 * button handler picks the report type and file path, clears the previous result and disables
 * itself. RunReport then captures the dates into a ProcedureArguments value and starts a
 * BackgroundWorker. On the worker thread, reportWorker_DoWork dispatches to DoLanvaviaPortal or
 * DoTourGroupPortal, which send per-row messages through ReportError and the final state through
 * SetOutcome; both marshal to the UI thread. When the worker completes, the animation and cursor
 * are restored, a thrown exception goes to ReportWindowSupport, and the button is re-enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.Properties;
using SelnoVel.Stars.Lanvavia;

namespace SelnoVel.Stars.Forms
{
	/// <summary>
	///     Lets user generate reports and save them to disk.
	/// </summary>
	internal partial class LanvaviaReportWindow : ActionsWindow
	{
		/// <summary>
		/// Each value selects one export routine in reportWorker_DoWork and one default file name
		/// in ExcelButton_Click, so a new value needs a case in both switches or it throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private enum LanvaviaReportType
		{
			[Description("LANVAVIA Portal")]
			LanvaviaPortal,
			[Description("Tour Group Portal")]
			TourGroupPortal,
		}

		#region Private Members

		/// <summary>
		/// Snapshot of the user's choices, taken on the UI thread and passed to the worker as its
		/// argument, so the worker never reads the date pickers or combo box from the background
		/// thread.
		/// </summary>
		private struct ProcedureArguments
		{
			public DateTime From;
			public DateTime To;
			public string Path;
			public LanvaviaReportType ReportType;
		}

		#endregion
		
		#region Window Setup

		public LanvaviaReportWindow()
		{
			this.InitializeComponent();
			this.ActionItemsLayout.Visible = false;
			
			// ExcelButton_Click casts SelectedValue straight back to LanvaviaReportType, so the
			// binding must keep the enum value as each item's value.
			this.comboReportType.BindKvpList(Util.EnumToList<LanvaviaReportType>(false));
		}

		#endregion

		#region Generating the Report

		/// <summary>
		/// useReportArea chooses which animation label is shown. finishedAction runs on the UI
		/// thread after the completion handler, and only once the worker has ended, whether it
		/// succeeded or threw.
		/// </summary>
		private void RunReport(bool useReportArea, Action finishedAction, string path, LanvaviaReportType reportType)
		{
			Globals.SetStatus("Gathering Data...");
			this.Cursor = Cursors.AppStarting;
			this.ShowProcessingAnimation(useReportArea);

			var reportWorker = new BackgroundWorker(); // Have to keep this local since/because it doesn't pass itself properly, necessary to release process, and we're inside an instanced class.
			reportWorker.DoWork += reportWorker_DoWork;
			reportWorker.RunWorkerCompleted += (s, e) =>
				{
					reportWorker_RunWorkerCompletedNoView(s, e);
					finishedAction();
				};

			// Dates are cut to midnight with .Date before they reach the SQL date parameters, so a
			// picker holding 3:45 PM still sends just the calendar day.
			reportWorker.RunWorkerAsync(new ProcedureArguments
			{
				From = this.dateFrom.Value.Date,
				To = this.dateTo.Value.Date,
				Path = path,
				ReportType = reportType,
			});
		}


		private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
		{
			// If the window was closed while the worker ran, its controls are gone, so only the
			// global status is reset.
			if (IsDisposed)
			{
				Globals.SetStatus("Ready");
				return;
			}
			this.HideProcessingAnimation(false);
			// Restore cursor and status bar
			this.Cursor = this.DefaultCursor;
			Globals.SetStatus("Ready");

			// Exceptions thrown inside DoWork land here in e.Error rather than crashing the app.
			// Row-level problems do not arrive this way; they are already reported through
			// ReportError and SetOutcome.
			if (e.Error != null)
				ReportWindowSupport.ReportRunFailed(this, e.Error, () => this.EnableButtons());
		}


		/// <summary>
		/// Runs on the background thread. Any exception from the chosen routine, such as a database
		/// failure or an unknown student type, ends the run and surfaces in e.Error.
		/// </summary>
		private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var pa = (ProcedureArguments) e.Argument;

			switch (pa.ReportType)
			{
				case LanvaviaReportType.LanvaviaPortal:
					this.DoLanvaviaPortal(pa);
					break;
				case LanvaviaReportType.TourGroupPortal:
					this.DoTourGroupPortal(pa);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}


		/// <summary>
		/// Rows with errors are left out and block the file entirely. Rows with only warnings are
		/// still exported, and the outcome turns orange instead of green.
		/// </summary>
		private void DoLanvaviaPortal(ProcedureArguments args)
		{
			// The checks are strict, so a fee of exactly 200 or 5000 passes while 199.99 or
			// 5000.01 warns.
			const int FeeSoftValidationLower = 200, FeeSoftValidationUpper = 5000; // Arbitrary amounts under which and over which (respectively) the payment will trigger a warning.

			bool hasErrors = false, hasWarnings = false;


			// The first matching name wins. The result is the position of the passport field among
			// the ten student custom fields, or null when none of these names exist.
			var passportNumberCustomFieldIndex =
				Globals.Configuration.CustomFields.Student.FindField("Passport Number",
					"Passport Num",
					"Passport No",
					"Passport Nr",
					"Passport #");

			if (!passportNumberCustomFieldIndex.HasValue)
				this.SetOutcome("Unable to find passport number custom field.", false, Color.Red);
			else
			{
				const string ssql = @"select StudentNo, FNAME, MNAME, LNAME, DOB, GENDER, NZQA_NSN, 
                CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10,
                COUNTRY_NAME, VisaType, TuitionFees, ST_DATE, END_DATE, CRSE_LEN, HRS_WEEK,
                OS, CourseCode, CourseName, PROVIDER_CODE, LANVAVIA_DeliverySiteCode from dbo.LANVAVIA_GET_ENROLLMENTS(@FromDate, @ToDate)";
				
				var recordList = new List<LanvaviaPortalRecord>();
				using (var conn = new StarsDB(true))
				{
					// Only getting students in our date range
					using (var sqlStudent = conn.NewCommand(ssql))
					{
						sqlStudent.Parameters.Add("FromDate", SqlDbType.Date).Value = args.From;
						sqlStudent.Parameters.Add("ToDate", SqlDbType.Date).Value = args.To;
						// Zero removes the command timeout, so a slow table function is waited on
						// indefinitely.
						sqlStudent.CommandTimeout = 0;

						using (var studentReader = sqlStudent.ExecuteReader())
						{
							while (studentReader.Read())
							{
								var rowHasErrors = false;

								var providerCode = studentReader.GetFieldValueOrDefault<string>(27);

								// Every row carries the provider code, so a blank one means
								// configuration is missing. The method stops at once, and the
								// using blocks close the reader and connection; rows gathered so
								// far are discarded and no file is written.
								if (string.IsNullOrWhiteSpace(providerCode))
								{
									this.SetOutcome("Provider code is not set in System Configuration.", false, Color.Red);
									return;
								}


								// The passport column is found by offset from CUSTOM_1 at ordinal
								// 7, treating the custom field index as 1-based: index 1 reads
								// column 7 and index 3 reads column 9. Teaching hours are hours
								// per week times weeks, so 20 hours a week over 12 weeks gives
								// 240.
								var record = new LanvaviaPortalRecord
								{
									ProviderCode = providerCode,
									ProviderStudentId = studentReader.GetFieldValueOrDefault<string>(0),
									LearnerOfficialFamilyName = studentReader.GetFieldValueOrDefault<string>(3),
									LearnerBirthDate = studentReader.GetFieldValueOrDefault<DateTime>(4),
									NationalStudentNumber = studentReader.GetFieldValueOrDefault<string>(6),

									LearnerPassportNumber = studentReader.GetFieldValueOrDefault<string>(7 + passportNumberCustomFieldIndex.Value - 1),
									LearnerCourseDeliverySite = studentReader.GetFieldValueOrDefault<string>(28),
									LearnerCourseTuitionFee = studentReader.GetFieldValueOrDefault<decimal?>(19) ?? default(decimal), // Guaranteed non-null in db as well
									LearnerCourseDeliveryStartDate = studentReader.GetFieldValueOrDefault<DateTime>(20),
									LearnerCourseDeliveryEndDate = studentReader.GetFieldValueOrDefault<DateTime>(21),
									LearnerCourseTeachingWeeks = studentReader.GetFieldValueOrDefault<short>(22),
									LearnerCourseTeachingHours = studentReader.GetFieldValueOrDefault<decimal>(23) * studentReader.GetFieldValueOrDefault<short>(22),
									CourseCode = studentReader.GetFieldValueOrDefault<string>(25),
									CourseTitle = studentReader.GetFieldValueOrDefault<string>(26),
								};

								// First and middle names are merged and split on spaces, so "Mary
								// Ann" with a middle name of "Jo" gives three given names. A null
								// part counts as empty, and any name past the third is dropped.
								var names = string.Concat(studentReader.GetFieldValueOrDefault<string>(1), " ", studentReader.GetFieldValueOrDefault<string>(2))
								                  .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
								if (names.Length >= 1) record.LearnerOfficialGiven1Name = names[0];
								if (names.Length >= 2) record.LearnerOfficialGiven2Name = names[1];
								if (names.Length >= 3) record.LearnerOfficialGiven3Name = names[2];

								// The match is exact and case-sensitive. A null, lower-case or
								// other value makes the row an error.
								switch (studentReader.GetFieldValueOrDefault<string>(5))
								{
									case "Male":
										record.LearnerGenderCode = LanvaviaGender.Male;
										break;
									case "Female":
										record.LearnerGenderCode = LanvaviaGender.Female;
										break;
									default:
										this.ReportError($"Student {record.ProviderStudentId}: Invalid gender");
										rowHasErrors = true;
										break;
								}

								var cor = studentReader.GetFieldValueOrDefault<string>(17);
								if (string.IsNullOrEmpty(cor))
								{
									this.ReportError($"Student {record.ProviderStudentId}: Missing country");
									rowHasErrors = true;
								}
								else
								{
									string countryCode;
									if (CountryCodeConverter.TryConvertFromName(cor, out countryCode))
										record.LearnerCountryOfCitizenshipCode = countryCode;
									else
									{
										this.ReportError($"Student {record.ProviderStudentId}: Unrecognized country. '{cor}' is not on the Education Counts list and does not have a known conversion.");
										rowHasErrors = true;
									}
								}

								// A null visa skips conversion. For overseas students, an empty or
								// null visa is only a warning below, not an error.
								var visa = studentReader.GetFieldValueOrDefault<string>(18);
								if (visa != null)
								{
									VisaCategory? visaCat;
									if (VisaCategoryConverter.TryConvertFromName(visa, out visaCat))
										record.LearnerImmigrationStatusCode = visaCat;
									else
									{
										this.ReportError($"Student {record.ProviderStudentId}: Unrecognized visa type/category '{visa}'");
										rowHasErrors = true;
									}
								}

								// The numeric OS column is cast to StudentType. Any value other
								// than the two handled throws and aborts the whole run rather than
								// just this row.
								var type = (StudentType)studentReader.GetFieldValueOrDefault<short>(24);
								switch (type)
								{
									case StudentType.OverseasStudent:
										record.LearnerCourseFeePayingStatus = FeePayingStatus.InternationalFeePayingLearners;
										if (string.IsNullOrEmpty(visa))
										{
											this.ReportError($"Student {record.ProviderStudentId}: Visa type is required if the student is an Overseas Student");
											hasWarnings = true;
										}
										if (string.IsNullOrEmpty(record.LearnerPassportNumber))
										{
											this.ReportError($"Student {record.ProviderStudentId}: Passport number is required if the student is an Overseas Student");
											hasWarnings = true;
										}
										break;
									case StudentType.LocalStudent:
										record.LearnerCourseFeePayingStatus = FeePayingStatus.DomesticFullFeePayingLearners;
										break;
									default:
										throw new ArgumentOutOfRangeException();
								}


								if (string.IsNullOrEmpty(record.NationalStudentNumber))
								{
									this.ReportError($"Student {record.ProviderStudentId}: National Student Number is missing");
									hasWarnings = true;
								}

								// A null tuition fee was turned into 0 above, so it always
								// triggers this warning.
								if (record.LearnerCourseTuitionFee < FeeSoftValidationLower || record.LearnerCourseTuitionFee > FeeSoftValidationUpper)
								{
									this.ReportError($"Student {record.ProviderStudentId}: Note that any fees under ${FeeSoftValidationLower:F2} or over ${FeeSoftValidationUpper:F2} may be queried.");
									hasWarnings = true;
								}


								if (rowHasErrors)
									hasErrors = true;
								else
									recordList.Add(record);
							}
						}
					}
				}

				// One bad row fails the whole export; the error box then lists every problem
				// found, since rows kept being checked after the first error.
				if (hasErrors)
					this.SetOutcome("Failed - check errors below", true, Color.Red);
				else if (!recordList.Any())
					this.SetOutcome("Nothing to export!", false, Color.Black);
				else
				{
					var file = new LanvaviaPortalFile(recordList);

					var success = true;
					try
					{
						// Readers of the file must declare it as Unicode, or else things look wrong and diacritics are broken.
						File.WriteAllText(args.Path, file.Serialize(), Encoding.Unicode);
					}
					catch (Exception ex)
					{
						this.ReportError($"Error encountered writing file: {ex.Message}");
						success = false;
					}

					if (success)
						if (hasWarnings)
							this.SetOutcome("Saved - check warnings below", true, Color.Orange);
						else
							this.SetOutcome("Success!", false, Color.Green);
					else
						this.SetOutcome("Error writing file(s) - check below", true, Color.Red);
				}
			}
		}


		/// <summary>
		/// Unlike the enrolment export, only the country is checked here, and there is no warning
		/// state, so a written file always ends as plain success.
		/// </summary>
		private void DoTourGroupPortal(ProcedureArguments args)
		{
			bool hasErrors = false;

			const string ssql = @"select TourGroupName, PROVIDER_CODE, STUDENT_COUNT, COUNTRY_NAME, ST_DATE, END_DATE, CourseName,
		              TuitionFees, TOTAL_DAYS from dbo.LANVAVIA_GET_TOUR_GROUPS(@FromDate, @ToDate)";

			var recordList = new List<TourGroupPortalRecord>();
			using (var conn = new StarsDB(true))
			{
				// Only getting groups in our date range
				using (var sqlGroup = conn.NewCommand(ssql))
				{
					sqlGroup.Parameters.Add("FromDate", SqlDbType.Date).Value = args.From;
					sqlGroup.Parameters.Add("ToDate", SqlDbType.Date).Value = args.To;
					sqlGroup.CommandTimeout = 0;

					using (var reader = sqlGroup.ExecuteReader())
					{
						while (reader.Read())
						{
							var rowHasErrors = false;

							var providerCode = reader.GetFieldValueOrDefault<string>(1);

							if (string.IsNullOrWhiteSpace(providerCode))
							{
								this.SetOutcome("Provider code is not set in System Configuration.", false, Color.Red);
								return;
							}


							var record = new TourGroupPortalRecord
								{
									ProviderCode = providerCode,
									NameOfGroupVisiting = reader.GetFieldValueOrDefault<string>(0),
									NumberOfInternationalStudents = reader.GetFieldValueOrDefault<int>(2),
									LearnerCourseDeliveryStartDate = reader.GetFieldValueOrDefault<DateTime>(4),
									LearnerCourseDeliveryEndDate = reader.GetFieldValueOrDefault<DateTime>(5),
									CourseTitle = reader.GetFieldValueOrDefault<string>(6),
									TotalPaymentNzd = reader.GetFieldValueOrDefault<decimal?>(7) ?? default(decimal),
									CourseDurationDays = reader.GetFieldValueOrDefault<int?>(8),
								};

							var cor = reader.GetFieldValueOrDefault<string>(3);
							if (string.IsNullOrEmpty(cor))
							{
								this.ReportError($"Group {record.NameOfGroupVisiting}: Missing country");
								rowHasErrors = true;
							}
							else
							{
								string countryCode;
								if (CountryCodeConverter.TryConvertFromName(cor, out countryCode))
									record.CountryOfOrigin = countryCode;
								else
								{
									this.ReportError($"Group {record.NameOfGroupVisiting}: Unrecognized country. '{cor}' is not on the Education Counts list and does not have a known conversion.");
									rowHasErrors = true;
								}
							}

							if (rowHasErrors)
								hasErrors = true;
							else
								recordList.Add(record);
						}
					}
				}
			}

			if (hasErrors)
				this.SetOutcome("Failed - check errors below", true, Color.Red);
			else if (!recordList.Any())
				this.SetOutcome("Nothing to export!", false, Color.Black);
			else
			{
				var file = new TourGroupPortalFile(recordList);

				var success = true;
				try
				{
					// Readers of the file must declare it as Unicode, or else things look wrong and diacritics are broken.
					File.WriteAllText(args.Path, file.Serialize(), Encoding.Unicode);
				}
				catch (Exception ex)
				{
					this.ReportError($"Error encountered writing file: {ex.Message}");
					success = false;
				}

				if (success)
					this.SetOutcome("Success!", false, Color.Green);
				else
					this.SetOutcome("Error writing file(s) - check below", true, Color.Red);
			}
		}
		#endregion

		#region Event Handlers

		private void ShowProcessingAnimation(bool useReportArea)
		{
			if (useReportArea)
				this.processingAnimation.Visible = true;
			else
				this.processingAnimationNoView.Visible = true;
		}

		private void CenterProcessingAnimation()
		{
			this.processingAnimation.Location = new Point(this.TopSplit.Panel2.Width / 2 - this.processingAnimation.Width / 2,
				this.TopSplit.Panel2.Height / 2 - this.processingAnimation.Height / 2);

			// Only the horizontal position is adjusted, because this label sits at a fixed height
			// in the setup panel.
			this.processingAnimationNoView.Left = this.SetupPanel.Width / 2 - this.processingAnimation.Width / 2;
			// Only horiz is centred
		}

		private void HideProcessingAnimation(bool useReportArea)
		{
			if (useReportArea)
				this.processingAnimation.Visible = false;
			else
				this.processingAnimationNoView.Visible = false;
		}

		private void AvetmissReportWindow_Resize(object sender, EventArgs e)
		{
			this.CenterProcessingAnimation();
		}

		private void ExcelButton_Click(object sender, EventArgs e)
		{
			// Index -1 means nothing is selected, which the drop-down-list style allows before the
			// user picks an item.
			if (this.comboReportType.SelectedIndex == -1)
			{
				MessageBox.Show("Pick a report type first and we'll crunch those numbers!", "What'll It Be? 📊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			var reportType = (LanvaviaReportType) this.comboReportType.SelectedValue;

			string preferredname;
			switch (reportType)
			{
				case LanvaviaReportType.LanvaviaPortal:
					preferredname = "LANVAVIA-Portal-Submission-File.txt";
					break;
				case LanvaviaReportType.TourGroupPortal:
					preferredname = "Tour-Group-Portal-Submission-File.txt";
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			
			string path;
			using (var saveFile = new SaveFileDialog // Using recommended way of displaying -- will only update the path in the app settings if the user selects a path
				{
					AddExtension = true,
					AutoUpgradeEnabled = true,
					DefaultExt = "txt",
					Filter = "Unicode Text (*.txt)|*.txt|All files (*.*)|*.*",
					OverwritePrompt = true,
					Title = "Save as...",
					FileName = preferredname,
				})
			{
				// Cancelling the dialog returns before the previous result and errors are cleared,
				// so they stay on screen.
				if (saveFile.ShowDialog(this) != DialogResult.OK)
					return;

				path = saveFile.FileName;
			}

			// Clears the last run's output before starting, because ReportError appends to the box
			// rather than replacing its text.
			this.groupErrors.Visible = false;
			this.textErrorReport.Text = "";
			this.labelResult.Visible = false;
			
			// Disable user actions
			this.DisableButtons();

			// EnableButtons is passed as the finishing action, so the Go button stays disabled for
			// exactly the life of one worker and runs cannot overlap.
			this.RunReport(false, this.EnableButtons, path, reportType);
		}

		private void DisableButtons()
		{
			this.GoButton.Enabled = false;
		}

		private void EnableButtons()
		{
			this.GoButton.Enabled = true;
		}



		private void AvetmissReportWindow_Shown(object sender, EventArgs e)
		{
			this.CenterProcessingAnimation();
		}
		#endregion

		/// <summary>
		/// Shows the run's result in textcolor, and the error box when showErrors. The worker
		/// calls it, so it passes itself to the UI thread.
		/// </summary>
		private void SetOutcome(string text, bool showErrors = false, Color textcolor = default(Color))
		{
			// Invoke blocks the worker until the UI thread has applied the update, so the outcome
			// and error lines appear in the order the worker produced them.
			if (InvokeRequired)
			{
				Invoke((Action)(() => SetOutcome(text, showErrors, textcolor)));
				return;
			}
			labelResult.Text = text;
			labelResult.ForeColor = textcolor;
			labelResult.Visible = true;
			groupErrors.Visible = showErrors;
		}

		/// <summary>Adds a line to the error box, from any thread.</summary>
		private void ReportError(string message)
		{
			if (InvokeRequired)
			{
				Invoke((Action)(() => ReportError(message)));
				return;
			}
			// Appending keeps all earlier messages from the same run; ExcelButton_Click clears the
			// box at the start of each run.
			textErrorReport.AppendText(message + Environment.NewLine);
		}
	}
}
