/*
 * Exports AVETMISS NAT files for the chosen reporting period into a folder the user picks. The Go
 * button asks for the folder, clears the last result and starts a BackgroundWorker whose DoWork
 * reads enrolments and their modules and checks each for missing fields. It turns the rows that
 * pass into Enrollment objects and hands de-duplicated lists of them to NatFileFactory. It writes
 * the files only if no step reported an error. The worker thread reaches the window only through
 * SetOutcome and ReportError, which re-invoke themselves on the UI thread, and the completion
 * handler clears the busy state and re-enables the button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.DataSets;
using Microsoft.Reporting.WinForms;
using System.Linq;
using SelnoVel.Stars.DataSets.AvetmissTableAdapters;
using SelnoVel.Stars.Avetmiss;
using System.IO;
using System.Text;
using System.Drawing;

namespace SelnoVel.Stars.Forms
{
	internal partial class AvetmissReportWindow : ActionsWindow, IErrorReporter
	{
		/// <summary>
		/// Bundles the period and target folder into the single object that RunWorkerAsync accepts;
		/// RunReport fills From and To with the pickers' dates at midnight.
		/// </summary>
		private struct ProcedureArguments
		{
			public DateTime From;
			public DateTime To;
			public string Path;
		}

		#region Window management

		/// <summary>
		/// ActionItemsLayout comes from ActionsWindow and is hidden because this window runs from
		/// its own Go button.
		/// </summary>
		public AvetmissReportWindow() : base()
		{
			InitializeComponent();
			ActionItemsLayout.Visible = false;
		}

		/// <summary>
		/// The worker is created on the UI thread, so its RunWorkerCompleted lambda also runs
		/// there; it clears the busy state first and then always calls finishedAction, whether or
		/// not DoWork threw.
		/// </summary>
		private void RunReport(bool useReportArea, Action finishedAction, string path)
		{
			Globals.SetStatus("Gathering Data...");
			Cursor = Cursors.AppStarting;
			ShowProcessingAnimation(useReportArea);
			System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
			worker.DoWork += reportWorker_DoWork;
			worker.RunWorkerCompleted += (s, e) =>
			{
				reportWorker_RunWorkerCompletedNoView(s, e);
				finishedAction();
			};
			worker.RunWorkerAsync(new ProcedureArguments
			{
				From = dateFrom.Value.Date,
				To = dateTo.Value.Date,
				Path = path
			});
		}

		/// <summary>
		/// Hides only processingAnimationNoView, since RunReport is only called with useReportArea
		/// false; if the window was closed while the worker ran, it resets the status and skips the
		/// control updates.
		/// </summary>
		private void reportWorker_RunWorkerCompletedNoView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (IsDisposed)
			{
				Globals.SetStatus("Ready");
				return;
			}
			HideProcessingAnimation(false);
			Cursor = DefaultCursor;
			Globals.SetStatus("Ready");
			if (e.Error != null)
			{
				// An exception thrown in DoWork arrives here as e.Error and is handed to
				// ReportRunFailed together with a callback that re-enables the Go button.
				ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
				return;
			}
		}

		/// <summary>
		/// Runs on the worker thread, so it never touches controls directly; an exception thrown
		/// here ends the run and reaches the completion handler as e.Error.
		/// </summary>
		private void reportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			/* 
			 * Step 1: Gather the data.
			 * We basically need:
			 *  - The enrollment details
			 *  - For each enrollment, the assigned module list
			 *  
			 * In some cases we might need some more information (outcome, etc)
			 * 
			 * Step 2: Check for errors.
			 * Step 3: Transform the results into valid AVETMISS data
			 *  - For each Student, create the Student structure
			 *  - For each Module, create the Subject structure
			 *  - For each Enrollment, create the course structure, and the historical enrollment records
			 *  
			 * Step 4: Validate AVETMISS data against requirements
			 * Step 5: Build the actual NAT files
			 */


			ProcedureArguments args = (ProcedureArguments)e.Argument;
			// Validation keeps going after a failure so that one run lists every problem; this
			// flag then stops any file from being written.
			bool errorsEncountered = false;

			// Both adapters get timeout 0, which ADO.NET commands treat as no limit, because the
			// queries can cover a long period.
			using (var procsData = new DataSets.Avetmiss())
			{
				using (var enrollmentsTable = ExtendedTableAdapter.NoTimeout(new AVETMISS_GET_ENROLLMENTSTableAdapter()))
				{
					ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(enrollmentsTable, 0);
					// Step 1: Gather the data.
					enrollmentsTable.Fill(procsData.AVETMISS_GET_ENROLLMENTS, args.From, args.To);
				}
				// With no enrolments in the period the run ends here, showing a black message and
				// no error box.
				if (!procsData.AVETMISS_GET_ENROLLMENTS.Any())
				{ // Nothing to report.
					SetOutcome("Nothing to export!", false, Color.Black);
					return;
				}
				var enrollments = new List<Enrollment>();
				using (var enrolledModulesTable = ExtendedTableAdapter.NoTimeout(new ENROL_COURSE_MODULESTableAdapter()))
				{
					ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(enrolledModulesTable, 0);
					foreach (var enrol in procsData.AVETMISS_GET_ENROLLMENTS)
					{
						// The module table is cleared before each fill so that it holds only the
						// current enrolment's modules.
						procsData.ENROL_COURSE_MODULES.Clear();
						enrolledModulesTable.Fill(procsData.ENROL_COURSE_MODULES, enrol.ENROL_NO);
						if(!procsData.ENROL_COURSE_MODULES.Any())
						{
							ReportError($"Student {enrol.SC_CODE}, Enrolment {enrol.ENROL_NO} - No modules assigned.");
							errorsEncountered = true;
							continue;
						}
						bool hasErrors = false;
						// Each required field is checked separately and every missing one is
						// reported before the enrolment is skipped; for example, a missing course
						// recognition and a missing student state give two error lines for the
						// same enrolment.
						if (enrol.IsC_AVETMISS_QUAL_CRS_RECOGNITIONNull()) {
							ReportError($"Course {enrol.C_NAME} - Recognition missing.");
							hasErrors = true;
						}
						if (enrol.IsCMP_AVETMISS_STATENull()) {
							ReportError($"Company {enrol.CMP_COMPANY_NAME} - State missing.");
							hasErrors = true;
						}
						if (enrol.IsL_AVETMISS_STATENull()) {
							ReportError($"Location {enrol.L_LOCATION_NAME} - State missing.");
							hasErrors = true;
						}
						if (enrol.IsL_AVETMISS_COUNTRYNull()) {
							ReportError($"Location {enrol.L_LOCATION_NAME} - Country missing.");
							hasErrors = true;
						}
						if (enrol.IsAVETMISS_STATENull()) {
							ReportError($"Student {enrol.SC_CODE} - State missing.");
							hasErrors = true;
						}
						if (enrol.IsAVETMISS_COUNTRY_OF_BIRTHNull()) {
							ReportError($"Student {enrol.SC_CODE} - Country of birth missing.");
							hasErrors = true;
						}
						if (enrol.IsE_AVETMISS_FUNDING_SOURCENull()) {
							ReportError($"Student {enrol.SC_CODE}, Enrolled in {enrol.C_NAME} starting {enrol.E_ST_DATE:d} - Funding source missing.");
							hasErrors = true;
						}
						if (hasErrors)
						{
							errorsEncountered = true;
							continue;
						}
						// Optional course codes become null casts when the column is null;
						// Recognition can be cast directly because its null case was rejected
						// above.
						var course = new Course {
							Anzsco = enrol.IsC_AVETMISS_ANZSCONull() ? default(Anzsco?) : (Anzsco)enrol.C_AVETMISS_ANZSCO,
							FieldOfEducation = enrol.IsC_AVETMISS_QUAL_CRS_FIELD_OF_EDNull() ? default(QualificationCourseFieldOfEducation?) : (QualificationCourseFieldOfEducation)enrol.C_AVETMISS_QUAL_CRS_FIELD_OF_ED,
							LevelOfEducation = enrol.IsC_AVETMISS_QUAL_CRS_LEVEL_OF_EDNull() ? default(ProgramLevelOfEducation?) : (ProgramLevelOfEducation)enrol.C_AVETMISS_QUAL_CRS_LEVEL_OF_ED,
							Id = enrol.C_AVETMISS_QUAL_CRS_ID,
							NominalHours = (int)enrol.C_NOMINAL_HRS,
							Name = enrol.C_NAME,
							Recognition = (ProgramRecognition?)enrol.C_AVETMISS_QUAL_CRS_RECOGNITION,
							VetFlag = enrol.C_AVETMISS_VET_FLAG
						};
						// The company and location states are cast without a null check because
						// both were rejected above when missing.
						var cmp = new Company
						{
							Address = new CompanyAddress
							{
								ContactName = enrol.CMP_AVETMISS_CONTACT_NAME,
								Email = enrol.CMP_AVETMISS_EMAIL,
								Fax = enrol.CMP_AVETMISS_FAX,
								Line1 = enrol.CMP_AVETMISS_ADDR1,
								Line2 = enrol.CMP_AVETMISS_ADDR2,
								Postcode = enrol.CMP_AVETMISS_POSTCODE,
								State = (StateIdentifier)enrol.CMP_AVETMISS_STATE,
								Suburb = enrol.CMP_AVETMISS_LOCALITY,
								Tel = enrol.CMP_AVETMISS_TEL
							},
							Id = enrol.CMP_AVETMISS_ORG_ID,
							Name = enrol.CMP_COMPANY_NAME,
							TrainingOrganisationType = (TrainingOrganisationTypeIdentifier?)(short?)enrol.CMP_AVETMISS_ORG_TYPE,
							IsRto = enrol.CMP_AVETMISS_IS_RTO
						};
						var loc = new DeliveryLocation
						{
							Company = cmp,
							Country = enrol.L_AVETMISS_COUNTRY,
							Id = enrol.L_LOCATION_NO.ToString(),
							Name = enrol.L_LOCATION_NAME,
							Postcode = enrol.L_AVETMISS_POSTCODE,
							State = (StateIdentifier)enrol.L_AVETMISS_STATE,
							Suburb = enrol.L_AVETMISS_LOCALITY
						};
						var stud = new Student
						{
							Addresses = new List<StudentAddress>(new StudentAddress[] {
								new StudentAddress {
									Email = enrol.S_EMAIL,
									StreetName = enrol.S_STREETNAME,
									StreetNumber = enrol.S_STREETNUMBER,
									FlatUnitDetails = enrol.S_FLATUNITDETAILS,
									BuildingPropertyName = enrol.S_BUILDINGPROPERTYNAME,
									Postcode = enrol.S_LPCODE,
									State = (StateIdentifier)enrol.AVETMISS_STATE,
									Suburb = enrol.S_LSUB,
									TelHome = enrol.S_L_PH,
									TelMobile = enrol.S_MOBILE,
									PostalDeliveryBox = enrol.S_POSTALDELIVERYBOX
								}
							}),
							AtSchool = enrol.IsS_AVETMISS_AT_SCHOOL_FLAGNull() ? default(bool?) : enrol.S_AVETMISS_AT_SCHOOL_FLAG,
							CountryOfBirth = enrol.AVETMISS_COUNTRY_OF_BIRTH,
							Disabilities = (DisabilityType)enrol.S_AVETMISS_DISABILITIES,
							Dob = enrol.DOB,
							FirstName = enrol.S_FNAME,
							Gender = enrol.GENDER,
							Id = enrol.SC_CODE,
							LastName = enrol.S_LNAME,
							MiddleName = enrol.S_MNAME,
							OverseasStudent = enrol.S_OS == 1,
							PriorEducationalAchievement = (PriorEducationalAchievement)enrol.S_AVETMISS_PRIOR_EDUCATIONS,
							Title = enrol.S_TITLE,
							InternalId = enrol.S_STUD_NO,
							UniqueStudentIdentifier = enrol.S_USI,
						};
						// These student fields stay unset unless the column has a value, so null
						// stays distinct from any enum value.
						if (!enrol.IsS_SURVEY_CONTACT_STATUSNull())
							stud.SurveyContactStatus = (SurveyContactStatus?)enrol.S_SURVEY_CONTACT_STATUS;
						if (!enrol.IsS_AVETMISS_HIGHEST_SCHOOLNull())
							stud.HighestSchoolLevelCompleted = (HighestSchoolLevelCompleted?)enrol.S_AVETMISS_HIGHEST_SCHOOL;
						if (!enrol.IsS_AVETMISS_INDIGENOUS_STATUSNull())
							stud.IndigenousStatus = (IndigenousStatus?)enrol.S_AVETMISS_INDIGENOUS_STATUS;
						if (!enrol.IsS_AVETMISS_LABOUR_FORCE_STATUSNull())
							stud.LabourForceStatus = (LabourForceStatus?)enrol.S_AVETMISS_LABOUR_FORCE_STATUS;
						if (!enrol.IsS_SCHOOL_TYPE_IDENTIFIERNull())
							stud.SchoolTypeIdentifier = (SchoolTypeIdentifier?)enrol.S_SCHOOL_TYPE_IDENTIFIER;

						// languages are super special, we first try to load it as a number, then as text if this fails...
						if (!enrol.IsLNG_AVETMISS_ASCL_CODENull())
						{
							// A stored ASCL code wins; otherwise the language description is
							// looked up in LanguageIdentifierList, and an unknown description
							// skips the whole enrolment.
							stud.Language = enrol.LNG_AVETMISS_ASCL_CODE;
						}
						else
						{
							LanguageIdentifierItem langItem;
							if (!LanguageIdentifierList.Instance.TryGetValue(enrol.LNG_LANGUAGE_DESC, out langItem))
							{
								ReportError($"Student {enrol.SC_CODE} - Unrecognized language '{enrol.LNG_LANGUAGE_DESC}'");
								errorsEncountered = true;
								continue;
							}

							stud.Language = langItem.Value;

							// Save the setting
							using (var savingAdapter = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()))
							{
								// When the description is recognised, its code is recorded against
								// the language number through AVETMISS_RECORD_LANGUAGE_MAP during
								// the export itself.
								savingAdapter.AVETMISS_RECORD_LANGUAGE_MAP(enrol.LNG_LANGUAGE_NO, langItem.Value);
							}
						}

						var mods = new List<EnrolledModule>();
						foreach (var mod in procsData.ENROL_COURSE_MODULES)
						{
							// A module finished before the period start belongs to an earlier
							// period and is left out; a module with no finish date is always kept.
							if(!mod.IsFINISHED_DATENull() && mod.FINISHED_DATE < args.From)
							{ // Belongs to last reporting period
								continue;
							}
							if (mod.IsAVETMISS_DELIVERY_MODENull())
							{
								ReportError($"Module {mod.NAME} - delivery mode missing.");
								// Missing module fields are reported and the module is skipped;
								// errorsEncountered then ensures no files are written.
								hasErrors = true;
							}
							if (mod.IsAVETMISS_FIELD_OF_EDNull())
							{
								ReportError($"Module {mod.NAME} - field of education missing.");
								hasErrors = true;
							}
							if(hasErrors)
							{
								errorsEncountered = true;
								continue;
							}
							var em = new EnrolledModule
							{
								Subject = new Subject
								{
									DeliveryMode = (DeliveryMode)mod.AVETMISS_DELIVERY_MODE,
									FieldOfEducation = (ModuleUnitOfCompetencyFieldOfEducation)mod.AVETMISS_FIELD_OF_ED,
									Id = mod.AVETMISS_MODULE_UOC_ID,
									Name = mod.NAME,
									NominalHours = mod.HOURS,
									VetFlag = mod.AVETMISS_VET_FLAG,
									VetInSchools = mod.AVETMISS_VET_IN_SCHOOLS_FLAG
								},
								StartDate = mod.IsSTART_DATENull() ? default(DateTime?) : mod.START_DATE
							};
							// A finished module must have an outcome; without one, this module is
							// skipped and the run is marked as failed.
							if (!mod.IsFINISHED_DATENull())
							{
								if(mod.IsAVETMISS_OUTCOMENull())
								{
									ReportError($"Student {enrol.SC_CODE}, Enrolled in {enrol.C_NAME} starting {enrol.E_ST_DATE:d}, Module {mod.NAME} outcome missing.");
									errorsEncountered = true;
									continue;
								}
								em.FinishedDate = mod.FINISHED_DATE;
								em.OutcomeIdentifier = (OutcomeIdentifierNational)mod.AVETMISS_OUTCOME;
							}
							mods.Add(em);
						}
						// An enrolment with no end date is treated as ending on the period end,
						// which the subject filter below relies on.
						var enr = new Enrollment
						{
							Course = course,
							DeliveryLocation = loc,
							EndDate = enrol.IsE_END_DATENull() ? args.To : enrol.E_END_DATE,
							FundingSource = (FundingSource)enrol.E_AVETMISS_FUNDING_SOURCE,
							QualificationIssued = enrol.E_AWARDED,
							Student = stud,
							StartDate = enrol.E_ST_DATE,
							EnrolledModules = mods,
							SpecificFundingIdentifier = enrol.IsE_SPECIFICFUNDINGIDENTIFIERNull() ? null : enrol.E_SPECIFICFUNDINGIDENTIFIER
						};
						if (!enrol.IsE_AVETMISS_YEAR_COMPL_CHG_DATENull())
							enr.DateYearCompletedChanged = enrol.E_AVETMISS_YEAR_COMPL_CHG_DATE;
						if (!enrol.IsE_AVETMISS_STUDY_REASONNull())
							enr.StudyReason = (StudyReason)enrol.E_AVETMISS_STUDY_REASON;
						if (!enrol.IsE_AVETMISS_DATE_COMPLETEDNull()) {
							enr.DateCompleted = enrol.E_AVETMISS_DATE_COMPLETED;
							enr.DateCompletedYearOnly = enrol.E_AVETMISS_DATE_COMPLETED_YEAR_ONLY;
						}
						enrollments.Add(enr);
					}
				}

				// The NAT files are built even when validation failed, so that errors reported by
				// NatFileFactory through this window appear in the same run.
				var files = new List<NatFileFactoryResult>();

				// Step 3.0: Helper
				var companyList = enrollments.GroupBy(enr => enr.DeliveryLocation.Company.Id).Select(g => g.First().DeliveryLocation.Company);
				files.Add(NatFileFactory.Nat00010File(companyList, this));

				var locationList = enrollments.GroupBy(enr => enr.DeliveryLocation.Id).Select(g => g.First().DeliveryLocation);
				files.Add(NatFileFactory.Nat00020File(locationList, this));

				var courseList = enrollments.GroupBy(enr => enr.Course.Id).Select(g => g.First().Course);
				files.Add(NatFileFactory.Nat00030File(courseList, this));

				// Subjects come only from enrolments ending on or after the period start, and each
				// subject Id appears once across all enrolled modules.
				var subjectList = enrollments.Where(enr => enr.EndDate >= args.From).SelectMany(enr => enr.EnrolledModules, (enr, mod) => new { enr, mod }).GroupBy(a => a.mod.Subject.Id, a => a.mod)
				        .Select(g => g.First().Subject);
				files.Add(NatFileFactory.Nat00060File(subjectList, this));

				// Students are de-duplicated by their internal number rather than SC_CODE;
				// StudentFiles returns several results, hence AddRange.
				var studentsList = enrollments.GroupBy(enr => enr.Student.InternalId).Select(g => g.First().Student);
				files.AddRange(NatFileFactory.StudentFiles(studentsList, this));

				files.Add(NatFileFactory.Nat00120File(enrollments, args.From, args.To, this));

				// Only enrolments with a completion date no later than the period end go into the
				// completions file.
				var completions = enrollments.Where(enrol => enrol.DateCompleted.HasValue && enrol.DateCompleted <= args.To);
				files.Add(NatFileFactory.Nat00130File(completions, this));

				// Any error from validation or from file building means nothing is written, so a
				// folder never gets a partial set from a failed check.
				if (errorsEncountered || files.Any(x => x.ErrorsEncountered))
				{
					SetOutcome("Failed - check errors below", showErrors: true, textcolor: Color.Red);
					return;
				}

				// Each file is written on its own, so one I/O failure is reported and the
				// remaining files are still attempted.
				bool everythingWorked = true;
				foreach (var result in files)
				{
					try
					{
						// ASCII encoding turns any non-ASCII character into '?'.
						File.WriteAllText(Path.Combine(args.Path, result.NatFile.FileName), result.NatFile.Content, Encoding.ASCII);
					}
					catch (Exception ex)
					{ // I/O errors
						ReportError($"Error encountered writing file {result.NatFile.FileName}: {ex.Message}");
						everythingWorked = false;
					}
				}

				if (everythingWorked)
					SetOutcome("Success!", textcolor: Color.Green);
				else
					SetOutcome("Error writing file(s) - check below", showErrors: true, textcolor: Color.Red);

			}

		}

		/// <summary>
		/// Picks the label over the report area or the one on the setup panel;
		/// HideProcessingAnimation must be called with the same flag.
		/// </summary>
		private void ShowProcessingAnimation(bool useReportArea)
		{
			if (useReportArea)
				processingAnimation.Visible = true;
			else
				processingAnimationNoView.Visible = true;
		}

		/// <summary>
		/// Centres processingAnimation in TopSplit.Panel2 on both axes and moves
		/// processingAnimationNoView only horizontally; called on Shown and on each Resize.
		/// </summary>
		private void CenterProcessingAnimation()
		{
			processingAnimation.Location = new System.Drawing.Point((TopSplit.Panel2.Width / 2) - (processingAnimation.Width / 2), (TopSplit.Panel2.Height / 2) - (processingAnimation.Height / 2));
			processingAnimationNoView.Left = (SetupPanel.Width / 2) - (processingAnimation.Width / 2);
		}

		private void HideProcessingAnimation(bool useReportArea)
		{
			if (useReportArea)
				processingAnimation.Visible = false;
			else
				processingAnimationNoView.Visible = false;
		}

		private void AvetmissReportWindow_Resize(object sender, EventArgs e)
		{
			CenterProcessingAnimation();
		}

		/// <summary>
		/// Cancelling the folder dialog leaves the previous result on screen; otherwise the last
		/// outcome and errors are cleared and the button stays disabled until the worker's
		/// completion handler calls EnableButtons.
		/// </summary>
		private void ExcelButton_Click(object sender, EventArgs e)
		{
			string folder;
			using (var prompt = new FolderBrowserDialog {
				ShowNewFolderButton = true, Description = "Save AVETMISS files to..."})
			{
				if (prompt.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
					return;
				folder = prompt.SelectedPath;
			}
			groupErrors.Visible = false;
			textErrorReport.Text = "";
			labelResult.Visible = false;
			DisableButtons();
			RunReport(false, EnableButtons, folder);
		}

		void DisableButtons()
		{
			GoButton.Enabled = false;
		}

		void EnableButtons()
		{
			GoButton.Enabled = true;
		}

		private void AvetmissReportWindow_Shown(object sender, EventArgs e)
		{
			CenterProcessingAnimation();
		}

		#endregion

		/// <summary>
		/// Shows the run's result in textcolor, and the error box when showErrors. The worker
		/// calls it, so it passes itself to the UI thread.
		/// </summary>
		private void SetOutcome(string text, bool showErrors = false, Color textcolor = default(Color))
		{
			// Invoke blocks the worker until the UI thread has applied the change, so the outcome
			// is shown before DoWork goes on.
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

		/// <summary>Adds a line to the error box, from any thread (IErrorReporter: the NAT files report through it too).</summary>
		public void ReportError(string error)
		{
			if (InvokeRequired)
			{
				Invoke((Action)(() => ReportError(error)));
				return;
			}
			// Calls arrive on the UI thread in the order they were made, so the lines appear in
			// the order the checks ran.
			textErrorReport.AppendText(error + Environment.NewLine);
		}
	}
}
