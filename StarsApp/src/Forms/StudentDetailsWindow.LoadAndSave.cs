/*
 * Loads, reloads and saves the data behind the student details window, all held in the shared
 * studentDetail dataset and keyed by _studentNo, which is null while the student has never been
 * saved. The Load…Async methods fill tables on BackgroundWorker threads while a shroud covers the
 * matching page, then refresh that page on the UI thread. The Repopulate… methods refill a single
 * table synchronously under a wait cursor. EndEdit commits or reverts an edit: it checks the
 * student number, warns about likely duplicates, writes the dataset and, when a Moodle token
 * exists, pushes contact details and any new photo to the Moodle REST service. For a new student
 * under 18, it also sets up a balloon that PopUnderAgeBalloon later tears down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Threading;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;
using SelnoVel.Stars.Win32API;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Data;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
	partial class StudentDetailsWindow
	{
		/// <summary>
		/// Without a saved student there is no key to filter by, so nothing is loaded and the
		/// shroud is never shown.
		/// </summary>
		private void LoadDiaryAsync()
		{
			if (!_studentNo.HasValue)
				return;

			var bw = new BackgroundWorker();

			// DoWork runs on a pool thread, so only the table fill happens there, wrapped in
			// RudimentrySqlRetry; control updates wait for RunWorkerCompleted, which returns to
			// the UI thread that called RunWorkerAsync.
			bw.DoWork += (o, e) => RudimentrySqlRetry(() => dIARYTableAdapter.Fill(studentDetail.DIARY, _studentNo.Value));

			bw.RunWorkerCompleted += (o, e) =>
			{
				DiaryShroudablePanel.ShroudVisible = false;
			};

			// The shroud goes up before the worker starts, so the page is covered for the whole
			// time the table is being refilled.
			DiaryShroudablePanel.ShroudVisible = true;
			bw.RunWorkerAsync();
		}

		private void LoadOffersAsync()
		{
			if (!_studentNo.HasValue)
				return;

			var bw = new BackgroundWorker();

			bw.DoWork += (o, e) => RudimentrySqlRetry(() => oFFERTableAdapter.Fill(studentDetail.OFFER, _studentNo.Value));

			bw.RunWorkerCompleted += (o, e) =>
			{
				OffersShroudablePanel.ShroudVisible = false;
			};

			OffersShroudablePanel.ShroudVisible = true;
			bw.RunWorkerAsync();
		}

		private void LoadVisasAsync()
		{
			if (!_studentNo.HasValue)
				return;

			var bw = new BackgroundWorker();

			bw.DoWork += (o, e) => RudimentrySqlRetry(() => vISATableAdapter.Fill(studentDetail.VISA, _studentNo.Value));

			bw.RunWorkerCompleted += (o, e) =>
			{
				VisaShroudablePanel.ShroudVisible = false;
				// The visa warning is checked only after the fill has finished, so it reads the
				// freshly loaded VISA rows.
				CheckVisaWarning();
			};

			VisaShroudablePanel.ShroudVisible = true;
			bw.RunWorkerAsync();
		}

		private void LoadHomestayAsync()
		{
			if (!_studentNo.HasValue)
				return;

			var bw = new BackgroundWorker();

			bw.DoWork += (o, e) =>
			{
				// Both homestay tables are filled inside one retry call, so the placements and
				// their payments are loaded together.
				RudimentrySqlRetry(() =>
				{
					hOMESTAYTableAdapter.Fill(studentDetail.HOMESTAY, _studentNo.Value);
					hOMESTAY_PAYMENTSTableAdapter.Fill(studentDetail.HOMESTAY_PAYMENTS, _studentNo.Value);
				});
			};

			bw.RunWorkerCompleted += (o, e) =>
			{
				// Action items depend on the loaded placements, so their enabled states are set
				// only after the fill completes.
				SetHomestayActionItemEnabledStates();
				AccomShroudablePanel.ShroudVisible = false;
			};

			AccomShroudablePanel.ShroudVisible = true;
			bw.RunWorkerAsync();
		}

		private void LoadEnrollmentsAsync()
		{
			if (!_studentNo.HasValue)
				return;

			var bw = new BackgroundWorker();

			bw.DoWork += (o, e) => RudimentrySqlRetry(() => eNROL_SIMPLETableAdapter.Fill(studentDetail.ENROL_SIMPLE, _studentNo.Value));

			bw.RunWorkerCompleted += (o, e) =>
			{
				SetEnrollmentActionItemEnabledStates();
				EnrollmentsShroudablePanel.ShroudVisible = false;
			};

			EnrollmentsShroudablePanel.ShroudVisible = true;
			bw.RunWorkerAsync();
		}

		private void LoadSurveysAsync()
		{
			if (!_studentNo.HasValue)
				return;

			var bw = new BackgroundWorker();

			bw.DoWork += (o, e) =>
			{
				RudimentrySqlRetry(() =>
				{
					sTUDENT_SURVEYTableAdapter.Fill(studentDetail.STUDENT_SURVEY, _studentNo.Value);
					sTUDENT_SURVEY_DATATableAdapter.Fill(studentDetail.STUDENT_SURVEY_DATA, _studentNo.Value);
				});
			};

			bw.RunWorkerCompleted += (o, e) =>
			{
				// The page is rebuilt only after both survey tables are filled, because each item
				// is built from a survey row together with the STUDENT_SURVEY_DATA table.
				PopulateSurveysPage();
				SurveysShroudablePanel.ShroudVisible = false;
			};

			SurveysShroudablePanel.ShroudVisible = true;
			bw.RunWorkerAsync();
		}

		/// <summary>
		/// Rebuilds the survey list from scratch: it clears the old items and the selection that
		/// pointed at one of them, then adds one item per survey in ascending SURVEY_DATE order.
		/// </summary>
		private void PopulateSurveysPage()
		{
			// Layout is suspended while the items are cleared and added, and ResumeLayout(true)
			// then lays out the whole batch at once.
			SurveysFlowLayout.SuspendLayout();
			SurveysFlowLayout.Controls.Clear();
			SelectedSurveyViewItem = null;

			foreach (var surveyRow in studentDetail.STUDENT_SURVEY.OrderBy(r => r.SURVEY_DATE))
			{
				AddSurveysViewItem(surveyRow);
			}

			SurveysFlowLayout.ResumeLayout(true);
		}

		private void AddSurveysViewItem(StudentDetail.STUDENT_SURVEYRow row)
		{
			var newItem = new SurveyViewItem(row, studentDetail.STUDENT_SURVEY_DATA);
			newItem.Click += SurveyViewItem_Click;
			SurveysFlowLayout.Controls.Add(newItem);
		}

		/// <summary>
		/// Keeps a single visible selection: the previous item loses its border and the clicked
		/// item gets a FixedSingle border.
		/// </summary>
		private void SurveyViewItem_Click(object sender, EventArgs e)
		{
			var newItem = (SurveyViewItem)sender;
			if (SelectedSurveyViewItem != null)
				SelectedSurveyViewItem.BorderStyle = BorderStyle.None;

			newItem.BorderStyle = BorderStyle.FixedSingle;
			SelectedSurveyViewItem = newItem;
		}

		/// <summary>
		/// The Repopulate methods refill one table on the UI thread, which blocks the window while
		/// the wait cursor shows; each does nothing for an unsaved student.
		/// </summary>
		private void RepopulateVisa()
		{
			if (!_studentNo.HasValue)
				return;

			using (new WaitCursorWrapper())
			{
				vISATableAdapter.Fill(studentDetail.VISA, _studentNo.Value);
				CheckVisaWarning();
			}
		}

		private void RepopulateCoe()
		{
			if (!_studentNo.HasValue)
				return;

			using (new WaitCursorWrapper())
			{
				aTTEND_TRACKINGTableAdapter.Fill(studentDetail.ATTEND_TRACKING, _studentNo.Value);
			}
		}

		private void RepopulateHomestayPayments()
		{
			if (!_studentNo.HasValue)
				return;

			using (new WaitCursorWrapper())
			{
				hOMESTAY_PAYMENTSTableAdapter.Fill(studentDetail.HOMESTAY_PAYMENTS, _studentNo.Value);
			}

			// Clearing the selection after the refill stops the grid from showing its first row as
			// selected.
			HomestayPaymentsGrid.ClearSelection();
		}

		private void RepopulateContacts()
		{
			if (!_studentNo.HasValue)
				return;

			using (new WaitCursorWrapper())
			{
				cONTACTSTableAdapter.Fill(studentDetail.CONTACTS, _studentNo.Value);
			}
		}

		private void RepopulateDiary()
		{
			if (!_studentNo.HasValue)
				return;

			using (new WaitCursorWrapper())
			{
				dIARYTableAdapter.Fill(studentDetail.DIARY, _studentNo.Value);
			}
		}

		private void RepopulateInsurance()
		{
			if (!_studentNo.HasValue)
				return;

			using (new WaitCursorWrapper())
			{
				iNSURANCETableAdapter.Fill(studentDetail.INSURANCE, _studentNo.Value);
			}

			InsuranceData.ClearSelection();
		}

		private void RepopulateAirport()
		{
			if (!_studentNo.HasValue)
				return;

			using (new WaitCursorWrapper())
			{
				aIRPORTTableAdapter.Fill(studentDetail.AIRPORT, _studentNo.Value);
			}

			AirportData.ClearSelection();
		}

		/// <summary>
		/// Only the placements are refilled here; payments have their own method,
		/// RepopulateHomestayPayments.
		/// </summary>
		private void RepopulateHomestay()
		{
			if (!_studentNo.HasValue)
				return;

			using (new WaitCursorWrapper())
			{
				hOMESTAYTableAdapter.Fill(studentDetail.HOMESTAY, _studentNo.Value);
			}

			HomestayPlacementsData.ClearSelection();
			SetHomestayActionItemEnabledStates();
		}

		/// <summary>
		/// Unlike the other refills, this is public, and it also refreshes the enrolment action
		/// items and the status items after the fill.
		/// </summary>
		public void RepopulateEnrolments()
		{
			if (!_studentNo.HasValue)
				return;

			using (new WaitCursorWrapper())
			{
				eNROL_SIMPLETableAdapter.Fill(studentDetail.ENROL_SIMPLE, _studentNo.Value);
			}

			SetEnrollmentActionItemEnabledStates();
			RefreshStatusItemsAsync();
			ENRDATA = EnrolmentsData;
		}

		private void SetSNameText()
		{
			// Always reads row 0, so the STUDENT table must already hold the current student.
			DetailsSName.Text = Util.FormatName(studentDetail.STUDENT[0].FNAME, studentDetail.STUDENT[0].MNAME, studentDetail.STUDENT[0].LNAME);
		}

		/// <summary>
		/// Text columns get empty strings rather than DBNull, because typed dataset row getters
		/// throw when a column is null.
		/// </summary>
		private void SetDefaultValues(StudentDetail.STUDENTRow newRow)
		{
			// Casting the query result to string yields null when the query returns null, and the
			// student number then falls back to "1".
			newRow.EXT_STN = (string)_queriesTableAdapter.P_GET_NEXT_STUDENT_NO() ?? "1";
			newRow.DOB = DateTime.Today;

			newRow.GENDER = "Male";
			newRow.TITLE = newRow.FNAME = newRow.MNAME = newRow.LNAME = "";
			newRow.POST_TO = 1;
			newRow.LADDR1 = newRow.LADDR2 = newRow.LADDR3 = newRow.EMAIL
				= newRow.MOBILE = newRow.L_PH = newRow.L_FAX = "";
			newRow.LSUB = newRow.LSTATE = newRow.LPCODE = "";
			newRow.OADDR1 = newRow.OADDR2 = newRow.OADDR3
				= newRow.O_PH = newRow.O_FAX = "";
			newRow.OSUB = newRow.OSTATE = newRow.OPCODE = "";
			newRow.OS = 1;
			newRow.NOTES = "";
			newRow.CUSTOM_1 = newRow.CUSTOM_2 = newRow.CUSTOM_3 = newRow.CUSTOM_4 = newRow.CUSTOM_5 = "";
			newRow.CUSTOM_6 = newRow.CUSTOM_7 = newRow.CUSTOM_8 = newRow.CUSTOM_9 = newRow.CUSTOM_10 = "";
			newRow.AVETMISS_DISABILITIES = 0;
			newRow.AVETMISS_PRIOR_EDUCATIONS = 0;
		}

		private void SetCaption()
		{
			// Both branches read STUDENT[0], and the saved branch also reads DetailsSName.Text, so
			// SetSNameText should run before this.
			if (_studentNo.HasValue)
			{
				Text = string.Format("Student Details - {0} ({1})",
					studentDetail.STUDENT[0].EXT_STN,
					DetailsSName.Text);
				ErrorContext.SetActiveWindow("Student Details", "StudentDetailsWindow");
				ErrorContext.SetActiveEntity("Student", _studentNo.Value, studentDetail.STUDENT[0].EXT_STN + " - " + DetailsSName.Text);
			}
			else
			{
				Text = string.Format("Student Details - {0} (New)", studentDetail.STUDENT[0].EXT_STN);
				ErrorContext.SetActiveWindow("Student Details (New)", "StudentDetailsWindow");
				ErrorContext.ClearActiveEntity();
			}
		}

		protected virtual void OnChangesSaved()
		{
			// The delegate is copied to a local first, so a handler removed between the null check
			// and the call cannot cause a null invocation.
			var handler = ChangesSaved;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Posts form-encoded data to the Moodle REST endpoint, with the token and function name in
		/// the query string, and returns the response body. HttpWebRequest.GetResponse throws
		/// WebException for error statuses, so statusCode only ever reaches the caller for
		/// successful responses.
		/// </summary>
		static string RestCall(string serviceType, string postData, out System.Net.HttpStatusCode statusCode)
		{
			string uri = string.Format(_apilink + "/webservice/rest/server.php?wstoken={0}&wsfunction={1}&moodlewsrestformat=json",
					_token, serviceType);

			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uri);
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";

			// Create POST data and convert it to a byte array.
			byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(postData);

			// Set the ContentLength property of the WebRequest.
			request.ContentLength = byteArray.Length;

			// Get the request stream.
			using (System.IO.Stream dataStream = request.GetRequestStream())
			{
				dataStream.Write(byteArray, 0, byteArray.Length);
			}

			using (var response = (System.Net.HttpWebResponse) request.GetResponse())
			{
				statusCode = response.StatusCode;

				using (System.IO.Stream stream = response.GetResponseStream())
				{
					using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
					{
						return reader.ReadToEnd();
					}

				}
			}
		}

		/// <summary>
		/// Looks up remote users whose idnumber equals the student number in DetailsSNo. On a match
		/// it stores the first user's id in userIDMoodle, which EndEdit later uses for the update
		/// calls.
		/// </summary>
		private bool CheckForExistance()
		{
			string postData = string.Format("field=idnumber&values[0]={0}", Uri.EscapeDataString(DetailsSNo.Text));
			System.Net.HttpStatusCode statusCode;
			string responseFromServer = RestCall("core_user_get_users_by_field", postData, out statusCode);

			List<MoodleCreateUserResponse> userRes = new List<MoodleCreateUserResponse>();
			System.Web.Script.Serialization.JavaScriptSerializer ser = new System.Web.Script.Serialization.JavaScriptSerializer();
			// Any response containing the text "exception" is treated as an error; the parsed
			// error is discarded and userRes stays empty, so the method returns false.
			if (responseFromServer.Contains("exception"))
			{
				MoodleException errResult = ser.Deserialize<MoodleException>(responseFromServer);
			}
			else
			{
				var studentMoodleUser = ser.Deserialize<List<MoodleCreateUserResponse>>(responseFromServer);
				userRes = studentMoodleUser;
			}

			if (userRes.Count > 0)
			{
				userIDMoodle = userRes[0].id.ToString();
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// With saveChanges true this commits the bound edits and saves them; with false it reverts
		/// them. Either way the window ends read-only with the Modify button restored, unless an
		/// early return leaves it in edit mode.
		/// </summary>
		private void EndEdit(bool saveChanges)
		{
			DataRowView drv = (DataRowView) sTUDENTBindingSource.CurrencyManager.CurrentOrDefault();
			if (saveChanges)
			{
				_addressCountryChosen = true;

				SaveBitFlagComboBoxes(); // done before sTUDENTBindingSource.EndEdit in case of rollback

				// The binding source and the row view both end their edits before anything reads
				// STUDENT[0], so the checks below see the values just typed.
				sTUDENTBindingSource.EndEdit();
				drv.EndEdit();
					

				// The number is rechecked only when it differs from _oldStudentNo and is not
				// empty.
				if (DetailsSNo.Text != _oldStudentNo && !string.IsNullOrEmpty(DetailsSNo.Text))
				{
					_studentNoOk = Convert.ToBoolean(_queriesTableAdapter.P_IS_STUDENT_NO_AVAILABLE(DetailsSNo.Text));

					// The loop runs until an available number is found. An existing student
					// returns with the error still shown. A new student gets the next free number:
					// without confirmation if the user lacks StudentModifyStudentNo, and only
					// after answering Yes if the user has it; No returns.
					while (!_studentNoOk)
					{
						string nextStudNo = (string)_queriesTableAdapter.P_GET_NEXT_STUDENT_NO();
						errorProvider1.SetError(DetailsSNo, "The student number is already in use. Next available: " + nextStudNo);

						if (!_studentNo.HasValue)
						{
							if (Globals.HasPermission(Permissions.StudentModifyStudentNo))
							{
								DialogResult res =
									MessageBox.Show(this,
												"The specified student number is already in use. The next available number is " + nextStudNo + ".\n\nUse this number instead and save?",
												"Save Student",
												MessageBoxButtons.YesNo,
												MessageBoxIcon.Warning);

								if (res == DialogResult.Yes)
								{
									DetailsSNo.Text = nextStudNo;
									studentDetail.STUDENT[0].EXT_STN = nextStudNo;
									errorProvider1.SetError(DetailsSNo, "");
									// Every availability result is converted to bool the same way,
									// so both bool and numeric return shapes of the query are read.
									_studentNoOk = Convert.ToBoolean(_queriesTableAdapter.P_IS_STUDENT_NO_AVAILABLE(DetailsSNo.Text));
								}
								else
									return;
							}
							else
							{
								DetailsSNo.Text = nextStudNo;
								studentDetail.STUDENT[0].EXT_STN = nextStudNo;
								errorProvider1.SetError(DetailsSNo, "");
								_studentNoOk = Convert.ToBoolean(_queriesTableAdapter.P_IS_STUDENT_NO_AVAILABLE(DetailsSNo.Text));
							}
						}
						else
							return;
					}

					errorProvider1.SetError(DetailsSNo, "");
				}

				// The duplicate check runs only for students not yet saved, matching on first
				// name, last name and date of birth.
				if (!_studentNo.HasValue)
				{
				    var row = studentDetail.STUDENT[0];

				    using (var adapter = new P_GET_EXISTING_STUD_BY_NAME_DOBTableAdapter().NoTimeout())
				    {
				        using (var table = adapter.GetData(row.FNAME, row.LNAME, row.DOB))
				        {
				            if (table.Any())
				            {
				                string msg;

				                // Skip(1).Any() is true when two or more rows match, and the
				                // message then lists every matching student number.
				                if (table.Skip(1).Any())
				                {
				                    msg = string.Format("This may be a duplicate of one or more of these existing students: {0}.",
				                        string.Join(", ", table.Select(x => x.STUD_NO_TEXT).ToArray()));
				                }
				                else
				                {
				                    msg = string.Format("This may be a duplicate of student {0}.",
				                        table[0].STUD_NO_TEXT);
				                }

				                msg += "\n\nCreate a new student anyway?";

				                // The default button is No, and answering No returns while still
				                // in edit mode, before anything is written.
				                if (MessageBox.Show(this, msg,
				                    "Possible Duplicate Student", MessageBoxButtons.YesNo,
				                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
				                    return;
				            }
				        }
				    }
				}

                UpdateDataSet();

				// Remote sync runs only when a token is set and CheckForExistance found the user;
				// otherwise the save finishes locally.
				if (!string.IsNullOrEmpty(_token))
					if (CheckForExistance())
					{
						string postData = string.Format("users[0][id]={0}&users[0][email]={1}&users[0][phone1]={2}&users[0][address]={3}&users[0][institution]={4}",
							userIDMoodle, Uri.EscapeDataString(DetailsEmail.Text), Uri.EscapeDataString(DetailsMobile.Text), Uri.EscapeDataString(studentDetail.STUDENT[0].OADDR1), Uri.EscapeDataString(dob.ToString("dd/MM/yyyy")));
						System.Net.HttpStatusCode statusCode;
						string responseFromServer = RestCall("core_user_update_users", postData, out statusCode);

						try
						{
						if (PhotoIsUpdated)
						{
							// The photo is written to a fixed file name in the temp folder, then
							// read back as bytes for the upload.
							PhotoForUpdate.Save(System.IO.Path.GetTempPath() + "studimgtemp.png");

							var client = new RestSharp.RestClient(_apilink + "/webservice/");
							var bytes = System.IO.File.ReadAllBytes(System.IO.Path.GetTempPath() + "studimgtemp.png");
							var request = new RestSharp.RestRequest("upload.php?token=" + _token, RestSharp.Method.POST);
							request.AddFileBytes("filename", bytes, System.IO.Path.GetFileName(System.IO.Path.GetTempPath() + "studimgtemp.png"), "application/x-gzip");
							var response = client.Execute(request);
							var txt = response.Content;

							// Pulls the itemid value out of the upload reply by text search. For a
							// reply containing "itemid":4711,"filename" it starts 9 characters
							// after the match, the length of "itemid": with its quotes, and stops
							// at the next comma, giving "4711".
							string itemidvalue = txt.Substring(txt.IndexOf("\"itemid\":") + 9, txt.IndexOf(',', txt.IndexOf("\"itemid\":") + 9) - (txt.IndexOf("\"itemid\":") + 9));

							var clientpicupdate = new RestSharp.RestClient(_apilink + "/webservice/rest");
							// The uploaded draft item is attached as the user's picture by passing
							// its itemid as draftitemid.
							var requestpicupdate = new RestSharp.RestRequest("server.php?moodlewsrestformat=json&draftitemid=" + itemidvalue + "&userid=" + userIDMoodle + "&wsfunction=core_user_update_picture&wstoken=" + _token, RestSharp.Method.POST);
							var responsepicupdate = clientpicupdate.Execute(requestpicupdate);
							var rw = responsepicupdate.Content;
						}
						}
						catch { }
					}

				if (!_studentNo.HasValue)
				{
					// After the first save the student number is read back from the saved row.
					// From then on the window treats the student as existing: the caption changes
					// and Populate reloads the pages.
					_studentNo = studentDetail.STUDENT[0].STUD_NO;
					SetCaption();
					Populate();
					if (Util.CalculateAge(studentDetail.STUDENT[0].DOB) < 18)
					{
						// The balloon and timer are kept in fields so PopUnderAgeBalloon can
						// release them when any of its triggers fires.
						_underAgeBalloon = new BalloonToolTip
						{
							ToolTipIcon = ToolTipIcon.Info,
							Alignment = BalloonAlignment.BottomMiddle
						};

						_underAgeBalloon.Disposed += underAgeBalloon_Disposed;

						// The 15000 ms interval gives a 15 second display; the timer is started
						// only at the end of EndEdit, after the read-only state is restored.
						_underAgeTimer = new Timer
						{
							Interval = 15000
						};

						_underAgeTimer.Tick += underAgeTimer_Tick;

						tabControl1.SelectedTab = DetailsPage;
						_underAgeBalloon.ShowBalloon(DetailsAge, "Under Age Student", "This student is under the age of 18 and may require special processing.");
						_underAgeLeaveHandler = StudentDetailsWindow_LostFocus_popBalloon;
						Leave += _underAgeLeaveHandler;
						_underAgeTabHandler = tabControl1_SelectedIndexChanged_popBalloon;
						tabControl1.SelectedIndexChanged += _underAgeTabHandler;
					}
				}

				ActionsGroup.EnableItem("New Offer");

			}
			else
			{
				// A never-saved student has nothing to revert to, so cancelling closes the window
				// instead.
				if (!_studentNo.HasValue)
				{
					_editing = false;
					Close();
					return;
				}

				// Set the row prior to the rollback so the currency manager is updated from the
				// dataset after rollback which prevents index-not-found errors when it tries
				// to update it after rollback.
				drv?.EndEdit();

				// Revert any changes to the dataset
				RollbackDataSet();

				ActionsGroup.EnableItem("New Offer");

				LoadBitFlagComboBoxes(); // done after rollback as it'll revert the flags to the database values
			}

			// Both the save and cancel paths end here, swapping the Save and Cancel buttons back
			// to a single Modify button.
			SetReadOnly(true);
			_editing = false;
			ActionsGroup.EnableItem("Refresh");
			ActionsGroup.RemoveItem("Cancel");
			ActionsGroup.RemoveItem("Save");
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

			_underAgeTimer?.Start();
        }

		private void underAgeTimer_Tick(object sender, EventArgs e)
		{
			PopUnderAgeBalloon();
		}

		/// <summary>
		/// Releases the timer, both event handlers and the balloon, and clears each field so a
		/// later call does nothing. _popping blocks re-entry, since disposing the balloon raises
		/// Disposed, which calls this method again.
		/// </summary>
		private void PopUnderAgeBalloon()
		{
			if (_popping) return;

			_popping = true;

			if (_underAgeTimer != null)
			{
				// The timer is stopped before it is disposed, so no further Tick arrives.
				_underAgeTimer.Stop();
				_underAgeTimer.Dispose();
				_underAgeTimer = null;
			}

			if (_underAgeLeaveHandler != null)
			{
				Leave -= _underAgeLeaveHandler;
				_underAgeLeaveHandler = null;
			}

			if (_underAgeTabHandler != null)
			{
				tabControl1.SelectedIndexChanged -= _underAgeTabHandler;
				_underAgeTabHandler = null;
			}

			if (_underAgeBalloon != null)
			{
				_underAgeBalloon.HideBalloon();
				_underAgeBalloon.Dispose();
				_underAgeBalloon = null;
			}

			_popping = false;
		}

		private void underAgeBalloon_Disposed(object sender, EventArgs e)
		{
			PopUnderAgeBalloon();
		}

		private void StudentDetailsWindow_LostFocus_popBalloon(object sender, EventArgs e)
		{
			PopUnderAgeBalloon();
		}

		private void tabControl1_SelectedIndexChanged_popBalloon(object sender, EventArgs e)
		{
			PopUnderAgeBalloon();
		}

		/// <summary>
		/// When the form is closing, the dataset changes are left alone and only a replaced photo
		/// is undone: the new image is disposed and the original restored.
		/// </summary>
		private void RollbackDataSet(bool formClosing = false)
		{
			if (!formClosing)
				studentDetail.RejectChanges();

			if (!ReferenceEquals(Photo, _originalPhoto))
			{
				Photo.DisposeIfNotNull();
				Photo = _originalPhoto;
			}
		}

		/// <summary>
		/// Writes the nickname with its own UPDATE outside the table adapters. Failures are logged,
		/// not thrown, so a failed nickname write does not stop the caller.
		/// </summary>
		private static void SaveNickname(int studNo, StudentDetail.STUDENTRow studentRow)
		{
			try
			{
				using (var starsDB = new StarsDB(true))
				{
					using (var cmd = starsDB.NewCommand(
						"UPDATE STUDENT SET NICKNAME = @N WHERE STUD_NO = @S"))
					{
						// A CommandTimeout of 0 lets the command run with no time limit.
						cmd.CommandTimeout = 0;
						string nickname = studentRow.IsNICKNAMENull() ? null : studentRow.NICKNAME;
						// A null or all-whitespace nickname is stored as NULL; any other value is
						// trimmed first, so "  Jo " is stored as "Jo", in an NVarChar(60)
						// parameter.
						cmd.Parameters.Add("@N", SqlDbType.NVarChar, 60).Value = string.IsNullOrWhiteSpace(nickname) ? (object) DBNull.Value : nickname.Trim();
						cmd.Parameters.AddWithValue("@S", studNo);
						cmd.ExecuteNonQuery();
					}
				}
			}
			catch (Exception error)
			{
				ErrorLog.DumpException(error, "StudentDetailsWindow.SaveNickname");
			}
		}
	}
}
