/*
 * Loads, edits and saves one course and its product in the courseDetail dataset through table
 * adapters, and handles the extra actions on the window: auto-include products, applying modules
 * to enrolments, and creating the course on a Moodle site over its REST API. Populate fills the
 * tables in dependency order: COURSE first, then the PRODUCT row it points to, then the faculty
 * row that product points to. BeginEdit and EndEdit switch the window between view and edit mode
 * through the _editing flag, the action buttons and SetReadOnly. EndEdit saves PRODUCT before
 * COURSE so that a new course row can take the new product number. _courseNo is null only for a
 * course that has not been saved yet, and several methods branch on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.CourseDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Services.Client;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataRepresentation;
using System.Runtime.CompilerServices;

namespace SelnoVel.Stars.Forms
{
    internal partial class CourseDetailsWindow
    {
        /// <summary>
        /// Static fields, so they are read from Globals.Configuration once when the class is first
        /// used and are shared by every instance; RestCall builds each request URL from them.
        /// </summary>
        private static string _token = Globals.Configuration.__MoodleAccessToken;
        private static string _apilink = Globals.Configuration.__MoodleAPILink;

        /// <summary>
        /// The course must be saved first. Candidate products are loaded for the course's faculty
        /// type into a cached FeeSimple. The chosen product becomes a new auto-include row, which
        /// is written to the database at once instead of waiting for the window's Save.
        /// </summary>
        private void NewAutoInclude()
        {
            // The new row takes PRODUCT_NO from the course's product and is stored straight away,
            // so this cannot work before the course itself exists.
            if (!_courseNo.HasValue)
            {
                MessageBox.Show(this,
                    "Save the course first, then the auto-include magic can happen!",
                    "Patience, Grasshopper! \U0001F997", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Reads the faculty type through the product's related CRSE_TYPE row, which Populate
            // loads before this can run.
            var facultyType = (FacultyType)courseDetail.PRODUCT[0].CRSE_TYPERow.CRT_TYPE;
            var facultyTypes = new[] { facultyType };
            // Refills only when nothing is cached yet or the faculty type has changed since the
            // last fill. For example, after a course moves from Language to ModuleLessons and is
            // saved, the list is queried again; otherwise the cached rows are reused.
            if (_autoIncludeFeeSimple == null || _autoIncludeFeeSimpleFilledFacultyType != facultyType)
            {
                // The existing dataset is reused, but its PRODUCT table is cleared so products of
                // the previous faculty type are not shown with the new ones.
                if (_autoIncludeFeeSimple == null)
                    _autoIncludeFeeSimple = new FeeSimple();
                else
                    _autoIncludeFeeSimple.PRODUCT.Clear();

                using (var ta = ExtendedTableAdapter.NoTimeout<DataSets.FeeSimpleTableAdapters.PRODUCTTableAdapter>(
                    new DataSets.FeeSimpleTableAdapters.PRODUCTTableAdapter()))
                {
                    // Filters by the type number 100 and the current faculty type.
                    ta.FillByTypeNo(_autoIncludeFeeSimple.PRODUCT, 100, (short?)facultyType);
                }

                // Records which faculty type the cache holds, so the next call can skip the query.
                _autoIncludeFeeSimpleFilledFacultyType = facultyType;
            }

            // The editor opens with quantity 1, calculation type One and duplicate resolution
            // AddAnyway. Its calculation choices are narrowed by
            // GetValidAutoIncludeCalculationTypes.
            using (var form = new ProductAutoIncludeEditor(_autoIncludeFeeSimple, facultyTypes,
                GetValidAutoIncludeCalculationTypes())
            {
                Qty = 1,
                QtyCalculationType = ProductAutoIncludeQtyCalculationType.One,
                DuplicateResolution = DataRepresentation.StarsDBEnums.ProductAutoIncludeDuplicateResolution.AddAnyway
            })
            {
                // Anything other than OK leaves the dataset untouched.
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                var row = courseDetail.ProductAutoInclude.NewProductAutoIncludeRow();
                row.PRODUCT_NO = courseDetail.PRODUCT[0].PRODUCT_NO;
                row.IncludePRODUCT_NO = form.SelectedProductId.Value;
                row.NAME = form.SelectedProductName;
                row.QtyMultiplier = form.Qty;
                row.QtyCalculationType = (int)form.QtyCalculationType;
                row.DuplicateResolution = (int)form.DuplicateResolution;
                courseDetail.ProductAutoInclude.AddProductAutoIncludeRow(row);
                // Because the adapter's Update commits the rows it saves, a later Cancel in
                // EndEdit (RejectChanges) does not remove this row.
                SaveAutoIncludeChanges();
                AutoIncludeDataGridView.Invalidate();
            }
        }

        /// <summary>
        /// Always offers One, and adds more by faculty type: PerWeek for Language and TourGroup,
        /// and PerWeek plus PerModule for ModuleLessons. For example, a ModuleLessons course gets
        /// One, PerWeek and PerModule. Any other faculty type throws ArgumentOutOfRangeException,
        /// so NewAutoInclude cannot open the editor for it.
        /// </summary>
        private IEnumerable<ProductAutoIncludeQtyCalculationType> GetValidAutoIncludeCalculationTypes()
        {
            var options = new List<ProductAutoIncludeQtyCalculationType>() { ProductAutoIncludeQtyCalculationType.One };
            switch ((FacultyType)courseDetail.PRODUCT[0].CRSE_TYPERow.CRT_TYPE)
            {
                case FacultyType.Language:
                    options.Add(ProductAutoIncludeQtyCalculationType.PerWeek);
                    break;
                case FacultyType.TourGroup:
                    options.Add(ProductAutoIncludeQtyCalculationType.PerWeek);
                    break;
                case FacultyType.ModuleLessons:
                    options.Add(ProductAutoIncludeQtyCalculationType.PerWeek);
                    options.Add(ProductAutoIncludeQtyCalculationType.PerModule);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return options;
        }

        /// <summary>
        /// Sends every pending insert, change and delete in the ProductAutoInclude table. Both
        /// adding and deleting call this right after touching the table.
        /// </summary>
        private void SaveAutoIncludeChanges()
        {
            using (var ta = ExtendedTableAdapter.NoTimeout<ProductAutoIncludeTableAdapter>(new ProductAutoIncludeTableAdapter()))
            {
                ta.Update(courseDetail.ProductAutoInclude);
            }
        }

        /// <summary>
        /// Asks first, with No as the default button, then marks each selected grid row's data row
        /// as deleted and saves the whole table in one Update.
        /// </summary>
        private void DeleteAutoInclude()
        {
            if (AutoIncludeDataGridView.SelectedRows.Count == 0)
                return;
            if (MessageBox.Show(this, "Are you sure you want to delete the selected auto-include item?",
                "Delete Auto-Include", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            foreach (DataGridViewRow item in AutoIncludeDataGridView.SelectedRows) 
            {
                // Each grid row is bound to a DataRowView. Its Row is the typed auto-include row
                // to delete.
                var row = (DataRowView)item.DataBoundItem;
                var typedRow = (CourseDetail.ProductAutoIncludeRow)row.Row;
                typedRow.Delete();
            }
            SaveAutoIncludeChanges();
            AutoIncludeDataGridView.Invalidate();
        }

        /// <summary>
        /// Runs the P_APPLY_COURSE_MODULES stored procedure for the saved course number, so it
        /// works on what is in the database, not on unsaved edits.
        /// </summary>
        private void ApplyModulesToEnrollments()
        {
            // A new course is always in edit mode (Populate calls BeginEdit for it), so this check
            // also keeps _courseNo.Value below from being read while it is null.
            if (_editing)
            {
                MessageBox.Show(this,
                    "Finish up your edits first - save or cancel, then we can apply those modules!",
                    "One Thing at a Time! \u23F3", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show(this,
                "Ready to sprinkle these modules across all current and future enrolments?\n\n(Don't worry - modules with recorded outcomes stay put!)",
                "Spread the Love! \U0001F4AB", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            using (var ta = ExtendedTableAdapter.NoTimeout<QueriesTableAdapter>(new QueriesTableAdapter()))
            {
                ta.P_APPLY_COURSE_MODULES(_courseNo.Value);
            }
        }

        /// <summary>
        /// Fills the dataset and the unbound controls. _populating stays true while tables load.
        /// Each load goes through _dataLoadHelper.TryLoad with a label, and ShowWarningIfNeeded is
        /// called once after all of them.
        /// </summary>
        private void Populate()
        {
            _populating = true;

            UnloadModuleSessions();

            if (_courseNo != null)
            {
                // COURSE loads first because the product, tax rate and auto-include queries all
                // take COURSE[0].PRODUCT_NO.
                _dataLoadHelper.TryLoad(() => cOURSETableAdapter.Fill(courseDetail.COURSE, _courseNo.Value), "Course Details");
                if (courseDetail.COURSE.Count > 0)
                {
                    _dataLoadHelper.TryLoad(() => pRODUCTTableAdapter.Fill(courseDetail.PRODUCT, courseDetail.COURSE[0].PRODUCT_NO), "Product Details");
                    // The faculty row is looked up by the product's CRT_NO, so it can only load
                    // once a product row exists.
                    if (courseDetail.PRODUCT.Count > 0)
                        _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.FillActiveOrCurrent(courseDetail.CRSE_TYPE, courseDetail.PRODUCT[0].CRT_NO), "Faculty Details");
                    _dataLoadHelper.TryLoad(() => pRODUCT_TAX_RATETableAdapter.Fill(courseDetail.PRODUCT_TAX_RATE, courseDetail.COURSE[0].PRODUCT_NO), "Product Tax Rates");
                    _dataLoadHelper.TryLoad(() => cOURSE_COURSE_MODULESTableAdapter.Fill(courseDetail.COURSE_COURSE_MODULES, _courseNo.Value), "Course Modules");
                    using (var adapter = ExtendedTableAdapter.NoTimeout<ProductAutoIncludeTableAdapter>(new ProductAutoIncludeTableAdapter()))
                    {
                        _dataLoadHelper.TryLoad(() => adapter.Fill(courseDetail.ProductAutoInclude, courseDetail.COURSE[0].PRODUCT_NO), "Auto-Include Products");
                    }
                }
                // The full module list is loaded whether or not the course row was found.
                using (var adapter = ExtendedTableAdapter.NoTimeout<COURSE_MODULESTableAdapter>(new COURSE_MODULESTableAdapter()))
                {
                    _dataLoadHelper.TryLoad(() => adapter.Fill(courseDetail.COURSE_MODULES), "All Modules");
                }

                // The flag is cleared before the course mode is set and the unbound controls are
                // filled from the loaded rows.
                _populating = false;

                DetermineCourseMode();
                // Pushes the bound value into the billing combo now that the tables hold data.
                comboBillingOption.DataBindings.ReadAllValues();

                PopulateModuleCourseCheckBoxes();
                PopulateMaximumLimitsControls();
            }   
            else
            {
                // For a new course, only active faculties are offered. A product row and a course
                // row with defaults are added, product first, and then the window goes straight
                // into edit mode.
                cRSE_TYPETableAdapter.FillActive(courseDetail.CRSE_TYPE);

                CourseDetail.PRODUCTRow newProductRow = courseDetail.PRODUCT.NewPRODUCTRow();
                SetDefaultValues(newProductRow);
                courseDetail.PRODUCT.AddPRODUCTRow(newProductRow);

                CourseDetail.COURSERow newCourseRow = courseDetail.COURSE.NewCOURSERow();
                SetDefaultValues(newCourseRow);
                courseDetail.COURSE.AddCOURSERow(newCourseRow);

                _populating = false;
                BeginEdit();

                // Save starts disabled; CheckSaveButton enables it once HasErrors finds nothing
                // missing.
                _actionsGroup.DisableItem("Save");
            }

            // Runs for both new and existing courses, after the faculty data is in place.
            SetFeeRulesEditorFacultyBasedOptions();
            LoadFeeRules();
            _dataLoadHelper.ShowWarningIfNeeded();
        }

        /// <summary>
        /// A null column leaves the checkbox unchecked and the value control as it was. A stored
        /// value checks the box and shows the value. The cost is formatted with
        /// ToUnroundedCurrencyString, and ReadValuesFromMaximumLimitsControls parses it back.
        /// </summary>
        private void PopulateMaximumLimitsControls()
        {
            if (courseDetail.COURSE[0].IsMAXIMUM_LENNull())
            {
                checkMaxLength.Checked = false;
            }
            else
            {
                checkMaxLength.Checked = true;
                numericMaxLength.Value = courseDetail.COURSE[0].MAXIMUM_LEN;
            }

            if (courseDetail.PRODUCT[0].IsMAXIMUM_COSTNull())
            {
                checkMaxCost.Checked = false;
            }
            else
            {
                checkMaxCost.Checked = true;
                textMaxCost.Text = courseDetail.PRODUCT[0].MAXIMUM_COST.ToUnroundedCurrencyString();
            }
        }

        /// <summary>
        /// The reverse of PopulateMaximumLimitsControls: a checked box writes the control's value
        /// and an unchecked box writes null. decimal.Parse uses the current culture's currency
        /// format and throws FormatException on text it cannot read, which stops EndEdit before
        /// anything is saved.
        /// </summary>
        private void ReadValuesFromMaximumLimitsControls()
        {
            if (checkMaxLength.Checked)
            {
                courseDetail.COURSE[0].MAXIMUM_LEN = (Int16)numericMaxLength.Value;
            }
            else
            {
                courseDetail.COURSE[0].SetMAXIMUM_LENNull();
            }

            if (checkMaxCost.Checked)
            {
                courseDetail.PRODUCT[0].MAXIMUM_COST = decimal.Parse(textMaxCost.Text, System.Globalization.NumberStyles.Currency);
            }
            else
            {
                courseDetail.PRODUCT[0].SetMAXIMUM_COSTNull();
            }
        }

        /// <summary>
        /// Language and TourGroup use the default layout and ModuleLessons uses the module layout.
        /// Any other faculty type leaves CourseMode as it was.
        /// </summary>
        private void DetermineCourseMode()
        {
            switch ((FacultyType)courseDetail.PRODUCT[0].CRSE_TYPERow.CRT_TYPE)
            {
                case FacultyType.Language:
                case FacultyType.TourGroup:
                    CourseMode = CourseModes.Default;
                    break;
                case FacultyType.ModuleLessons:
                    CourseMode = CourseModes.Module;
                    break;
            }
        }

        /// <summary>
        /// Turns the two checkboxes into one of four study options. For example, length fixed but
        /// modules not fixed gives FixedLength, and neither box checked gives Weekly. EndEdit
        /// stores the result in WEEK_FLAG.
        /// </summary>
        private CourseStudyOption GetModuleStudyOptionFromCheckBoxes()
        {
            if (checkModuleLengthFixed.Checked)
            {
                if (checkModuleModulesFixed.Checked)
                    return CourseStudyOption.FixedModulesAndLength;
                else
                    return CourseStudyOption.FixedLength;
            }
            else
            {
                if (checkModuleModulesFixed.Checked)
                    return CourseStudyOption.FixedModules;
                else
                    return CourseStudyOption.Weekly;
            }
        }

        private void PopulateModuleCourseCheckBoxes()
        {
            // The reverse of GetModuleStudyOptionFromCheckBoxes. A WEEK_FLAG value that is none of
            // the four cases leaves both boxes as they were.
            CourseStudyOption courseStudyOption = (CourseStudyOption)courseDetail.COURSE[0].WEEK_FLAG;

            switch (courseStudyOption)
            {
                case CourseStudyOption.Weekly:
                    checkModuleLengthFixed.Checked = false;
                    checkModuleModulesFixed.Checked = false;
                    break;
                case CourseStudyOption.FixedLength:
                    checkModuleLengthFixed.Checked = true;
                    checkModuleModulesFixed.Checked = false;
                    break;
                case CourseStudyOption.FixedModules:
                    checkModuleLengthFixed.Checked = false;
                    checkModuleModulesFixed.Checked = true;
                    break;
                case CourseStudyOption.FixedModulesAndLength:
                    checkModuleLengthFixed.Checked = true;
                    checkModuleModulesFixed.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Sets the starting values on a new product row before Populate adds it: zero rates,
        /// Active status, tax-exclusive, course product type, not published, and empty code and
        /// names.
        /// </summary>
        private void SetDefaultValues(CourseDetail.PRODUCTRow newRow)
        {
            newRow.RATE_1 = 0;
            newRow.RATE_2 = 0;
            newRow.STATUS_NO = (short)StarsDB.Enums.ProductStatus.Active;
            newRow.TAX_OPTION_NO = (short)StarsDB.Enums.TaxOption.Exclusive;
            newRow.TYPE_NO = (int)StarsDB.Enums.ProductType.Course;
            newRow.WEB_PUBLISH = false;
            newRow.CODE = "";
            newRow.NAME = newRow.DISPLAY_NAME = "";
        }

        /// <summary>
        /// Sets the starting values on a new course row: zero weekly hours, length 1, all eight
        /// class flags false (one chained assignment), empty CRICOS fields, zero modules and VET
        /// flag off.
        /// </summary>
        private void SetDefaultValues(CourseDetail.COURSERow newRow)
        {
            newRow.HRS_WEEK = 0;
            newRow.COURSE_LEN = 1;
            newRow.CLASS_1_YN =
            newRow.CLASS_2_YN =
            newRow.CLASS_3_YN =
            newRow.CLASS_4_YN =
            newRow.CLASS_5_YN =
            newRow.CLASS_6_YN =
            newRow.CLASS_7_YN =
            newRow.CLASS_8_YN = false;
            newRow.CRICOS_CODE = newRow.CRICOS_NAME = "";
            newRow.MODULE_COUNT = 0;
            newRow.AVETMISS_VET_FLAG = false;
        }

        /// <summary>
        /// Modify, Save and Cancel map to BeginEdit, EndEdit(true) and EndEdit(false). The Moodle
        /// item builds a form-encoded request for core_course_create_courses from the product's
        /// display name and code and the category id "1". It posts the request through RestCall,
        /// then reads the reply as a Moodle exception or as a list of created items.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Modify":
                    BeginEdit();
                    break;
                case "Save":
                    EndEdit(true);
                    break;
                case "Cancel":
                    EndEdit(false);
                    break;
                case "Add Course To Moodle":
                    var course = courseDetail.PRODUCT[0];
                    // ServicePointManager.SecurityProtocol is a process-wide setting, so this
                    // applies to every later connection the program opens, not only this one.
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    StudentDetailsWindow.MoodleUser user = new StudentDetailsWindow.MoodleUser();
                    // Each value is URL-encoded because it is placed in an
                    // application/x-www-form-urlencoded body. For example, "A & B" becomes
                    // "A+%26+B", so the ampersand cannot split the field.
                    user.coursefullname = System.Web.HttpUtility.UrlEncode(course.DISPLAY_NAME);
                    user.courseshortname = System.Web.HttpUtility.UrlEncode(course.CODE);
                    user.categoryid = System.Web.HttpUtility.UrlEncode("1");

                    var postData = string.Format(
                        "courses[0][fullname]={0}&courses[0][shortname]={1}&courses[0][categoryid]={2}",
                        user.coursefullname, user.courseshortname, user.categoryid);

                    string output;
                    HttpStatusCode statusCode;
                    output = RestCall("core_course_create_courses", postData, out statusCode);
                    var s = new System.Web.Script.Serialization.JavaScriptSerializer();
                    List<StudentDetailsWindow.MoodleCreateUserResponse> newCourse;
                    // Chooses the shape to deserialize by a plain substring test on the raw JSON
                    // text.
                    if (output.Contains("exception"))
                    {
                        var emEx = s.Deserialize<StudentDetailsWindow.MoodleException>(output);
                    }
                    else
                    {
                        newCourse = s.Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(output);
                    }
                    break;
            }
        }

        /// <summary>
        /// Posts postData to the Moodle REST endpoint. The token, function name and JSON format go
        /// in the query string, and the response body is returned as text with its status code.
        /// HttpWebRequest.GetResponse throws WebException for error statuses, and that exception
        /// reaches the caller.
        /// </summary>
        private static string RestCall(string serviceType, string postData, out HttpStatusCode statusCode)
        {
            var url = string.Format(_apilink + "/webservice/rest/server.php?wstoken={0}&wsfunction={1}&moodlewsrestformat=json", _token, serviceType);
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";

            Byte[] bt = Encoding.UTF8.GetBytes(postData);
            // ContentLength must be the byte count, not the character count. For example, "é" is
            // one character but two UTF-8 bytes.
            httpWebRequest.ContentLength = bt.Length;

            // The body has to be written and its stream closed before GetResponse sends the
            // request.
            using (Stream st = httpWebRequest.GetRequestStream())
            {
                st.Write(bt, 0, bt.Length);
            }

            using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
            {
                statusCode = httpResponse.StatusCode;
                using (var responseStream = httpResponse.GetResponseStream())
                {
                    using (var sr = new StreamReader(responseStream))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Enters edit mode by swapping the Modify button for Save and Cancel and unlocking the
        /// controls. EndEdit reverses each of these steps.
        /// </summary>
        private void BeginEdit()
        {
            _editing = true;
            _actionsGroup.RemoveItem("Modify");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));

            SetReadOnly(false);
        }

        /// <summary>
        /// Does nothing outside edit mode; otherwise Save is enabled exactly when HasErrors returns
        /// false.
        /// </summary>
        private void CheckSaveButton()
        {
            if (!_editing)
                return;

            if (HasErrors())
                _actionsGroup.DisableItem("Save");
            else
                _actionsGroup.EnableItem("Save");
        }

        /// <summary>
        /// These are always required: a name, a display name and a faculty. Default mode also needs
        /// a study option, a billing option and non-zero hours. Module mode needs a non-zero module
        /// length and at least one of weeks or module count. For example, weeks 0, count 3 and
        /// length 2 passes.
        /// </summary>
        private bool HasErrors()
        {
            var hasErrors =
                textName.Text == "" ||
                textDisplayName.Text == "" ||
                comboFaculty.SelectedIndex == -1;

            switch (CourseMode)
            {
                case CourseModes.Default:
                    hasErrors = hasErrors ||
                               comboStudyOption.SelectedIndex == -1 ||
                               comboBillingOption.SelectedIndex == -1 ||
                               numericHours.Value == 0;
                    break;
                case CourseModes.Module:
                    hasErrors = hasErrors ||
                               (numericModuleWeeks.Value == 0 && numericModuleCount.Value == 0) ||
                               numericModuleLength.Value == 0;
                    break;
            }

            return hasErrors;
        }

        /// <summary>
        /// Returns false only when the user picks Cancel (the default button), which stops the
        /// save. No puts back both original names and lets the save go on. The _courseNo test comes
        /// first so the Original version is never read from a newly added row, which has none.
        /// </summary>
        private bool DoChangeNameWarning()
        {
            var productRow = courseDetail.PRODUCT[0];
            if (_courseNo != null && (productRow.NAME != productRow.Field<string>("NAME", DataRowVersion.Original) || productRow.DISPLAY_NAME != productRow.Field<string>("DISPLAY_NAME", DataRowVersion.Original)))
            {
                DialogResult result;
                result = MessageBox.Show(this,
                "Heads up! Changing the course name affects ALL students - past, present, and future. Ready to make history?", "Big Change Alert! ⚠\uFE0F",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3);
            
                switch (result)
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        productRow.NAME = productRow.Field<string>("NAME", DataRowVersion.Original);
                        productRow.DISPLAY_NAME = productRow.Field<string>("DISPLAY_NAME", DataRowVersion.Original);
                        break;
                    case DialogResult.Cancel:
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Saving writes the control values into the rows and commits the views. It then confirms a
        /// name change and sends each table in order, accepts all changes, and for a new course
        /// reloads under its new number. Cancelling rejects all dataset changes and refills the
        /// unbound controls. A new course is closed instead.
        /// </summary>
        private void EndEdit(bool saveChanges)
        {
            // CurrentOrDefault can return null. The cancel path checks for this before calling
            // EndEdit on the views.
            var productView = (DataRowView)pRODUCTBindingSource.CurrencyManager.CurrentOrDefault();
            var courseView = (DataRowView)cOURSEBindingSource.CurrencyManager.CurrentOrDefault();

            if (saveChanges)
            {
                var productRow = (CourseDetail.PRODUCTRow)productView.Row;
                var courseRow = (CourseDetail.COURSERow)courseView.Row;

                productRow.USER_NO = Globals.CurrentUser.UserNo;

                switch (CourseMode)
                {
                    case CourseModes.Default:
                        // Default mode clears the module-only columns so they are not left over
                        // from a module layout.
                        courseRow.SetMODULE_COUNTNull();
                        courseRow.SetMODULE_MINUTESNull();
                        break;
                    case CourseModes.Module:
                        // Module mode stores the study option from the checkboxes, clears weekly
                        // hours, and pushes the module numeric controls into the row through their
                        // bindings.
                        courseRow.WEEK_FLAG = (short)GetModuleStudyOptionFromCheckBoxes();
                        courseRow.SetHRS_WEEKNull();
                        numericModuleLength.DataBindings.WriteAllValues();
                        numericModuleCount.DataBindings.WriteAllValues();
                        numericModuleWeeks.DataBindings.WriteAllValues();
                        break;
                }

                // Must run before the views' EndEdit so the limit columns are part of the same
                // committed edit.
                ReadValuesFromMaximumLimitsControls();

                productView.EndEdit();
                courseView.EndEdit();

                // On Cancel this returns before anything reaches the database, and the window
                // stays in edit mode with its edits kept.
                if (!DoChangeNameWarning())
                    return;

                SaveFeeRules();

                // The product is saved first. For a new course, its PRODUCT_NO is then copied into
                // the course row before the course is saved.
                pRODUCTTableAdapter.Update(courseDetail);

                if (_courseNo == null)
                    courseRow.PRODUCT_NO = productRow.PRODUCT_NO;

                cOURSETableAdapter.Update(courseDetail);

                SaveTaxCodeCheckedValues();

                pRODUCT_TAX_RATETableAdapter.Update(courseDetail);

                // Newly added module links without a course number take the course's number, which
                // is known once the course row has been saved.
                foreach (var item in courseDetail.COURSE_COURSE_MODULES.Where(x => x.RowState == DataRowState.Added && x.IsNull("COURSE_NO")))
                    item.COURSE_NO = courseRow.COURSE_NO;
                cOURSE_COURSE_MODULESTableAdapter.Update(courseDetail);

                // Syncs the session checkboxes with the link table. A checked box adds a link only
                // if none exists, so a session already linked is not added twice. An unchecked box
                // deletes an existing link.
                if (CourseMode == CourseModes.Module && _moduleSessionsLoaded)
                {
                    var course = courseDetail.COURSE[0];
                    foreach (var ctrl in _moduleSessionsCheckboxes)
                    {
                        var moduleSession = (CourseDetail.ModuleSessionRow)ctrl.Tag;
                        if (ctrl.Checked)
                        {
                            if (courseDetail.ModuleCourse_ModuleSessions.FindByModuleSessionIdCourseId(moduleSession.Id, course.COURSE_NO) == null)
                                courseDetail.ModuleCourse_ModuleSessions.AddModuleCourse_ModuleSessionsRow(moduleSession, course);
                        }
                        else
                        {
                            var row = courseDetail.ModuleCourse_ModuleSessions.FindByModuleSessionIdCourseId(moduleSession.Id, course.COURSE_NO);
                            if (row != null)
                                row.Delete();
                        }
                    }
                    using (var ta = ExtendedTableAdapter.NoTimeout<ModuleCourse_ModuleSessionsTableAdapter>(new ModuleCourse_ModuleSessionsTableAdapter()))
                    {
                        ta.Update(courseDetail.ModuleCourse_ModuleSessions);
                    }
                }

                // Marks everything as unchanged, so a later Cancel's RejectChanges has nothing
                // from this save to undo.
                courseDetail.AcceptChanges();

                OnChangesSaved();

                // Once a new course has its number, Populate reloads it through the
                // existing-course branch. The code below then still runs and leaves edit mode.
                if (_courseNo == null)
                {
                    _courseNo = courseDetail.COURSE[0].COURSE_NO;
                    SetCaption();
                    Populate();
                }
            }
            else
            {
                // Pending view edits are ended before RejectChanges so they are rolled back with
                // the rest.
                if (productView != null)
                    productView.EndEdit();
                if (courseView != null)
                    courseView.EndEdit();
                RollbackDataSet();
                // Cancelling a new course has nothing to go back to, so the window closes and the
                // button swap below is skipped.
                if (_courseNo == null)
                {
                    _editing = false;
                    Close();
                    return;
                }
                // These controls are not data-bound, so they are refilled from the restored rows.
                LoadTaxCodeCheckedValues();
                PopulateModuleCourseCheckBoxes();
                PopulateMaximumLimitsControls();
                LoadFeeRules();
            }

            // Shared by a save and a cancel of an existing course: lock the controls, leave edit
            // mode and show Modify again.
            SetReadOnly(true);
            _editing = false;
            _actionsGroup.RemoveItem("Cancel");
            _actionsGroup.RemoveItem("Save");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
        }

        private void RollbackDataSet()
        {
            // Reverts every table in the dataset to its last accepted state. Rows already saved
            // through an adapter, such as auto-includes, have been accepted and stay as they are.
            courseDetail.RejectChanges();
        }

        /// <summary>
        /// Most controls simply follow readOnly. The faculty also stays locked while _inUse is
        /// true. The names stay locked while _inUse is true unless the user has the modify-name
        /// permission. For example, with _inUse true and no permission, the names remain read-only
        /// even in edit mode.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
            textCode.ReadOnly = readOnly;
            comboFaculty.ReadOnly = _inUse || readOnly;
            comboStatus.ReadOnly = readOnly;
            textName.ReadOnly = (_inUse && !Globals.HasPermission(Permissions.UtilitiesCoursesModifyName)) || readOnly;
            textDisplayName.ReadOnly = (_inUse && !Globals.HasPermission(Permissions.UtilitiesCoursesModifyName)) || readOnly;
            comboCategory.ReadOnly = readOnly;
            comboStudyOption.ReadOnly = readOnly;
            numericHours.ReadOnly = readOnly;
            numericWeeks.ReadOnly = readOnly;

            numericModuleCount.ReadOnly = readOnly;
            numericModuleLength.ReadOnly = readOnly;
            numericModuleWeeks.ReadOnly = readOnly;
            checkModuleLengthFixed.Enabled = !readOnly;
            checkModuleModulesFixed.Enabled = !readOnly;

            comboBillingOption.ReadOnly = readOnly;
            textCost.ReadOnly = readOnly;
            textAltCost.ReadOnly = readOnly;
            comboTaxOption.ReadOnly = readOnly;
            comboTaxCode.ReadOnly = readOnly;
            checkSession1.Enabled = !readOnly;
            checkSession2.Enabled = !readOnly;
            checkSession3.Enabled = !readOnly;
            checkSession4.Enabled = !readOnly;
            checkSession5.Enabled = !readOnly;
            checkSession6.Enabled = !readOnly;
            checkSession7.Enabled = !readOnly;
            checkSession8.Enabled = !readOnly;
            textCRICOSCode.ReadOnly = readOnly;
            textCRICOSName.ReadOnly = readOnly;
            textNotes.ReadOnly = readOnly;
            checkPublishToWeb.Enabled = !readOnly;

            buttonAddModule.Enabled = !readOnly;
            SetRemoveModuleButtonEnabled();
            // The modules group works the opposite way to the add button: its actions are
            // available only outside edit mode.
            if (!readOnly)
                _modulesGroup.DisableAll();
            else
                _modulesGroup.EnableAll();

            checkAvetmissVetFlag.Enabled = !readOnly;
            comboAvetmissANZSCO.ReadOnly = readOnly;
            comboAvetmissFieldOfEducation.ReadOnly = readOnly;
            comboAvetmissLevelOfEducation.ReadOnly = readOnly;
            comboAvetmissRecognition.ReadOnly = readOnly;
            textAvetmissID.ReadOnly = readOnly;

            ModuleSessionLayoutPanel.Enabled = !readOnly;
            // The session panel is usable only while editing, and the edit-sessions button only
            // while not editing.
            EditModuleSessionButton.Enabled = readOnly;
            
            checkMaxCost.Enabled = !readOnly;
            textMaxCost.ReadOnly = readOnly;
            checkMaxLength.Enabled = !readOnly;
            numericMaxLength.ReadOnly = readOnly;

            // The fee rules view model and its action group follow the same editing state as the
            // other controls.
            _feeRulesEditorViewModel.IsEditingEnabled = !readOnly;
            if (readOnly)
            {
                _feeRulesGroup.DisableAll();
            }
            else
            {
                _feeRulesGroup.EnableAll();
            }
        }
    }
}
