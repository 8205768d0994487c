/*
 * Holds the state of a student details window. Photo and SelectedSurveyViewItem are the only
 * members with logic, and each setter pushes its change into the UI: the picture box for Photo,
 * and the Surveys action group for the selection. Nullable ids and row references start null until
 * a popup or merge context works on a record. The rest are popups, action groups, public values,
 * and the controls, typed data set, binding sources and table adapters behind the window's pages.
 * PhotoImage must exist before Photo is first assigned, and SurveysGroup must exist before
 * SelectedSurveyViewItem is first assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Documents;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.Properties;
using Microsoft.VisualBasic;
using System.ServiceModel;
using System.Data.SqlClient;
using Newtonsoft.Json;
using SelnoVel.Stars;
using System.Security.Cryptography;
using System.Collections.Generic;
using SelnoVel.Stars.Win32API;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace SelnoVel.Stars.Forms
{
	internal partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow
	{
		/// <summary>
		/// Code that changes the student's picture should go through this property rather than
		/// writing _photo directly, or the picture box will show a stale image.
		/// </summary>
		private Image Photo
		{
			get
			{
				// Returns the backing field, not PhotoImage.Image, so the value read is whatever
				// the setter last stored. A picture placed straight into the picture box is not
				// reflected here.
				return this._photo;
			}
			set
			{
				// The field is stored before the picture box reads it back through the getter, so
				// this order must stay: reversing it would display the previous image.
				this._photo = value;
				// Setting Photo always pushes the new image into PhotoImage, so the picture box
				// shows whatever was last assigned here; assigning null clears the displayed
				// picture as well.
				this.PhotoImage.Image = this.Photo;
			}
		}

		/// <summary>
		/// Starts out null and stays null until a student number is assigned.
		/// </summary>
		private System.Nullable<Int32> _studentNo = default(System.Nullable<Int32>);
		private Boolean _editing = false;
		private Boolean _studentNoOk = false;
		/// <summary>
		/// Null until assigned, so any code that compares a new number against it has to allow for
		/// null.
		/// </summary>
		private string _oldStudentNo;
		private DataLoadHelper _dataLoadHelper;
		/// <summary>
		/// Null by default, so Photo returns null until the setter first runs, and nothing has been
		/// pushed into PhotoImage before then.
		/// </summary>
		private Image _photo;
		/// <summary>
		/// Held apart from _photo so that the starting image stays available while Photo is
		/// replaced.
		/// </summary>
		private Image _originalPhoto;
		/// <summary>
		/// Starts false and stays false until the photo has been loaded.
		/// </summary>
		private Boolean _isPhotoLoaded = false;

		/// <summary>
		/// An event field is null while no handler is attached, so raising it needs a null check,
		/// for example ChangesSaved?.Invoke. Otherwise the call throws a NullReferenceException.
		/// </summary>
		public event EventHandler ChangesSaved;

		// Action Groups
		private ActionItemsGroup ActionsGroup;
		/// <summary>
		/// Each group is a separate field that is null until assigned. Of these, only SurveysGroup
		/// is used by the code here, through the SelectedSurveyViewItem setter.
		/// </summary>
		private ActionItemsGroup DiaryGroup;
		private ActionItemsGroup AddressGroup;
		private ActionItemsGroup HomestayPaymentsGroup;
		private ActionItemsGroup AirportGroup;
		private ActionItemsGroup HomestayGroup;
		private ActionItemsGroup ExportGroup;
		private ActionItemsGroup InsuranceGroup;
		private ActionItemsGroup PhotoGroup;
		private ActionItemsGroup VisaGroup;
		private ActionItemsGroup COEGroup;
		/// <summary>
		/// The SelectedSurveyViewItem setter names its items by the strings "Modify" and "Delete".
		/// If those items are renamed in this group, the setter's strings must change with them.
		/// </summary>
		private ActionItemsGroup SurveysGroup;

		/// <summary>
		/// Readonly, so it can be assigned only in a field initializer or a constructor, and the
		/// reference cannot be replaced afterwards.
		/// </summary>
		private readonly StudentNameEditor _nameEditor;
		private SurveyViewItem _selectedSurveyViewItem;
		/// <summary>
		/// These are public fields, unlike the private controls below. Code outside the class can
		/// read or replace them, and no property logic runs when it does.
		/// </summary>
		public StarsDataGridView ENRDATA;
		/// <summary>
		/// DateTime is a value type, so this is never null. Until assigned it holds
		/// DateTime.MinValue, and an unset value can only be told apart by comparing against that
		/// minimum.
		/// </summary>
		public DateTime dob;
		/// <summary>
		/// These strings start null, not empty, until assigned.
		/// </summary>
		public string mobile;
		public string address;
		public string email;
		public string customname;
		/// <summary>
		/// This is separate from Photo. Assigning it runs no setter, so PhotoImage and _photo keep
		/// whatever they held before.
		/// </summary>
		public Image PhotoForUpdate;

		/// <summary>
		/// Assign null here whenever the selected survey goes away, so that Modify and Delete
		/// cannot act on a survey that is no longer shown.
		/// </summary>
		private SurveyViewItem SelectedSurveyViewItem
		{
			get
			{
				// Returns the field as last stored; the getter does not touch SurveysGroup.
				return this._selectedSurveyViewItem;
			}
			// The setter keeps the Modify and Delete survey actions in step with the selection:
			// both are disabled when nothing is selected and both are enabled otherwise.
			set
			{
				// The field is stored before any call on SurveysGroup, so it already holds the new
				// value even if one of those calls throws.
				this._selectedSurveyViewItem = value;
				// SurveysGroup must already exist before this property is first assigned, because
				// the setter dereferences it in both branches.
				if (value == null)
				{
					this.SurveysGroup.DisableItem("Modify");
					this.SurveysGroup.DisableItem("Delete");
				}
				else
				{
					// No check is made on the item itself: any non-null value enables both
					// actions.
					this.SurveysGroup.EnableItem("Modify");
					this.SurveysGroup.EnableItem("Delete");
				}
			}
		}


			#region # - Airport pickups popup

			/// <summary>
			/// Null until assigned, like each of the popup fields below.
			/// </summary>
			private Popup _airportPopup;

		#endregion



		#region # - Insurance policy popup

		private Popup _insurancePopup;

		#endregion



		#region # - CoE popup

		/// <summary>
		/// The popup reference and the chosen CoE id are separate fields, so each has to be set and
		/// cleared on its own.
		/// </summary>
		private Popup _coePopup;
		/// <summary>
		/// Starts out null until a CoE record is chosen for the CoE popup.
		/// </summary>
		private System.Nullable<Int32> _coeid = default(System.Nullable<Int32>);

		#endregion



		#region # - Student visa popup

		/// <summary>
		/// As with the CoE popup, the popup and _visaId below are independent fields that must be
		/// kept in step by hand.
		/// </summary>
		private Popup _visaPopup;
		/// <summary>
		/// Starts out null until a visa record is chosen for the visa popup.
		/// </summary>
		private System.Nullable<Int32> _visaId = default(System.Nullable<Int32>);

		#endregion



		#region # - Contact popup

		private Popup _contactPopup;

		#endregion

		#region # - Notes popup

		/// <summary>
		/// Null until assigned, like the other popup fields.
		/// </summary>
		private Popup _homestayNotesPopup;

		#endregion



		#region # - Homestay Payments data grid grouper

		/// <summary>
		/// Groups the rows of the homestay payments grid.
		/// </summary>
		private DataGridViewGrouper _homestayPaymentsGrouper;

		#endregion


		#region # - Survey types popup

		/// <summary>
		/// The survey types popup and the chooser shown inside it are kept as a pair.
		/// </summary>
		Popup _surveyTypesPopup;
		/// <summary>
		/// Like _surveyTypesPopup above, this has no access modifier, so C# makes it private by
		/// default.
		/// </summary>
		SurveyTypeChooserPopup _surveyTypesPopupContent;
		#endregion



		#region # - Homestay row for the homestay record being edited in the homestay popup

		/// <summary>
		/// Starts out null, with no homestay row being edited, until the homestay popup works on an
		/// existing row.
		/// </summary>
		private DataSets.StudentDetail.HOMESTAYRow _editingHomestay = null;

		#endregion


		#region # - Merge context record IDs

		/// <summary>
		/// These three ids start out null and are only set when a merge context applies to an
		/// enrolment, a homestay or an airport record.
		/// </summary>
		private int? _mergeContextEnrolNo = null;
		/// <summary>
		/// int? is the same type as System.Nullable&lt;Int32&gt; used for _studentNo and _coeid,
		/// written in its short form.
		/// </summary>
		private int? _mergeContextHomestayNo = null;
		private int? _mergeContextAirportNo = null;

		#endregion



		#region # - APU row being modified in the airport popup

		/// <summary>
		/// Holds the airport row being modified in the airport popup; it stays null when the popup
		/// is not working on an existing row.
		/// </summary>
		private DataSets.StudentDetail.AIRPORTRow _modifyingApuRow;

		#endregion



		#region # - Insurance row being modified in the insurance popup

		/// <summary>
		/// Holds the insurance row being modified in the insurance popup; it stays null when the
		/// popup is not working on an existing row.
		/// </summary>
		private DataSets.StudentDetail.INSURANCERow _modifyingInsuranceRow;

		#endregion

		#region # - Contact row being modified in the contact popup

		/// <summary>
		/// Holds the contact row being modified in the contact popup; it stays null when the popup
		/// is not working on an existing row.
		/// </summary>
		private DataSets.StudentDetail.CONTACTSRow _modifyingContactRow;

		#endregion

		/// <summary>
		/// Each wrapper pairs a CheckedComboBox with a list of Int16 codes and their display text,
		/// so more than one value can be selected at a time.
		/// </summary>
		private CheckedComboBoxListSelectionWrapper<KeyValuePair<Int16, String>> _avetmissPriorEducationSelectionWrapper;
		/// <summary>
		/// Has the same type as the prior education wrapper above, so both selections hold Int16
		/// codes paired with display text.
		/// </summary>
		private CheckedComboBoxListSelectionWrapper<KeyValuePair<Int16, String>> _avetmissDisabilitiesSelectionWrapper;


		#region # - Status enrol group

		/// <summary>
		/// A Label that is null until assigned. It is a separate field from the enrol group date
		/// bounds below.
		/// </summary>
		private Label _statusEnrolGroup;
		/// <summary>
		/// Both bounds start out null until an enrolment group period has been set.
		/// </summary>
		private System.Nullable<DateTime> _enrolGroupStart = default(System.Nullable<DateTime>);
		/// <summary>
		/// Because each bound is nullable on its own, the end can be unset while the start is set.
		/// Code using the period has to check each bound separately.
		/// </summary>
		private System.Nullable<DateTime> _enrolGroupEnd = default(System.Nullable<DateTime>);

		#endregion


		#region # - Underage warnings

		/// <summary>
		/// Null until assigned.
		/// </summary>
		private BalloonToolTip _underAgeBalloon;
		/// <summary>
		/// The timer and the balloon tooltip are used together to show the underage warning.
		/// </summary>
		private Timer _underAgeTimer;

		/// <summary>
		/// These handlers are kept in fields so that the same delegate instances can be detached
		/// later; a new lambda would not match and could not be removed.
		/// </summary>
		private EventHandler _underAgeLeaveHandler;
		/// <summary>
		/// Like _underAgeLeaveHandler, this is null until assigned. Removing a null handler from an
		/// event does nothing, so detaching before it is set does not throw.
		/// </summary>
		private EventHandler _underAgeTabHandler;

		#endregion

		/// <summary>
		/// Null until assigned; null and an empty string are different states for this field.
		/// </summary>
		private string userIDMoodle;

		/// <summary>
		/// Starts false; it is a flag for the popup state.
		/// </summary>
		private bool _popping = false;
		/// <summary>
		/// Null until a tab is recorded, so code comparing tab names has to allow for null.
		/// </summary>
		private string _selectedTab;

		/// <summary>
		/// Starts false; it is the flag for a photo load in progress.
		/// </summary>
		private Boolean photoLoading = false;

		/// <summary>
		/// Readonly like _nameEditor: assigned once during construction and never replaced.
		/// </summary>
		private readonly DocumentInterface _documentInterface;

		/// <summary>
		/// From here on the declarations give only names and types. None has an initializer, so
		/// each control, data set, binding source and adapter is null until assigned.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage DetailsPage;
		private System.Windows.Forms.TabPage EnrolmentsPage;
		private System.Windows.Forms.TabPage OffersPage;
		private System.Windows.Forms.TabPage DiaryPage;
		private System.Windows.Forms.TabPage AddressPage;
		private System.Windows.Forms.TabPage HomestayPage;
		private System.Windows.Forms.TabPage AirportPage;
		private System.Windows.Forms.TabPage VisaPage;
		private System.Windows.Forms.TabPage InsurancePage;
		private System.Windows.Forms.TabPage PhotoPage;
		private System.Windows.Forms.TableLayoutPanel DetailsMainTableLayout;
		private System.Windows.Forms.TableLayoutPanel DetailsTableLayout;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelNickname;
		private System.Windows.Forms.TextBox DetailsNickname;
		private System.Windows.Forms.Panel panelNickname;
		private System.Windows.Forms.TextBox DetailsSName;
		private System.Windows.Forms.Label label3;
		private ReadOnlyComboBox DetailsGender;
		private System.Windows.Forms.Label label4;
		private ReadOnlyDateTimePicker DetailsDOB;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label DetailsAge;
		private System.Windows.Forms.GroupBox DetailOtherGroup;
		private System.Windows.Forms.GroupBox DetailCustomGroup;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label DetailsCustomLabel1;
		private System.Windows.Forms.Label DetailsCustomLabel2;
		private System.Windows.Forms.GroupBox DetailNotesGroup;
		private System.Windows.Forms.TextBox DetailsNotes;
		private System.Windows.Forms.TextBox DetailsCustom1;
		private System.Windows.Forms.Label DetailsCustomLabel3;
		private System.Windows.Forms.Label DetailsCustomLabel4;
		private System.Windows.Forms.Label DetailsCustomLabel5;
		private System.Windows.Forms.TextBox DetailsCustom2;
		private System.Windows.Forms.TextBox DetailsCustom3;
		private System.Windows.Forms.TextBox DetailsCustom4;
		private System.Windows.Forms.TextBox DetailsCustom5;
		private StarsDataGridView EnrolmentsData;
		private StarsDataGridView OffersData;
		private StarsDataGridView DiaryData;
		private StarsDataGridView AirportData;
		private StarsDataGridView VisaData;
		private StarsDataGridView InsuranceData;
		/// <summary>
		/// The Photo setter writes this control's Image, so it must exist before Photo is first
		/// assigned, or the setter throws a NullReferenceException.
		/// </summary>
		private System.Windows.Forms.PictureBox PhotoImage;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.Label label23;
		private ReadOnlyComboBox AddressPostTo;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		private System.Windows.Forms.TextBox AddressLocalLine1;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox AddressLocalLine2;
		private System.Windows.Forms.TextBox AddressLocalLine3;
		private System.Windows.Forms.TextBox AddressLocalPhone;
		private System.Windows.Forms.TextBox AddressLocalFax;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label24;
		/// <summary>
		/// The city, state and zip boxes are PlaceholderTextBox controls, unlike the plain TextBox
		/// address lines beside them.
		/// </summary>
		private PlaceholderTextBox AddressLocalCity;
		private PlaceholderTextBox AddressLocalState;
		private PlaceholderTextBox AddressLocalZip;
		private StarsDataGridView AddressContactsData;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		private System.Windows.Forms.TextBox AddressOtherLine1;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox AddressOtherLine2;
		private System.Windows.Forms.TextBox AddressOtherLine3;
		private System.Windows.Forms.TextBox AddressOtherPhone;
		private System.Windows.Forms.TextBox AddressOtherFax;
		private System.Windows.Forms.Label label31;
		private PlaceholderTextBox AddressOtherCity;
		private PlaceholderTextBox AddressOtherState;
		private PlaceholderTextBox AddressOtherZip;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private System.Windows.Forms.TextBox textBox18;
		private System.Windows.Forms.Label label25;
		private StarsDataGridView HomestayPlacementsData;
		private System.Windows.Forms.Label label11;
		private ReadOnlyComboBox AddressCountry;
		private System.Windows.Forms.TextBox DetailsSNo;
		/// <summary>
		/// A typed data set. Its nested row types HOMESTAYRow, AIRPORTRow, INSURANCERow and
		/// CONTACTSRow are the types of the row fields held for the popups above.
		/// </summary>
		private DataSets.StudentDetail studentDetail;
		/// <summary>
		/// Each of the binding sources below is of type UIThreadSafeBindingSource.
		/// </summary>
		private UIThreadSafeBindingSource sTUDENTBindingSource;
		private DataSets.StudentDetailTableAdapters.STUDENTTableAdapter sTUDENTTableAdapter;
		private UIThreadSafeBindingSource sTUDENTOffersBindingSource;
		private DataSets.StudentDetailTableAdapters.OFFERTableAdapter oFFERTableAdapter;
		private UIThreadSafeBindingSource sTUDENTDIARYBindingSource;
		private DataSets.StudentDetailTableAdapters.DIARYTableAdapter dIARYTableAdapter;
		private UIThreadSafeBindingSource sTUDENTAIRPORTBindingSource;
		private DataSets.StudentDetailTableAdapters.AIRPORTTableAdapter aIRPORTTableAdapter;
		private UIThreadSafeBindingSource sTUDENTINSURANCEBindingSource;
		private DataSets.StudentDetailTableAdapters.INSURANCETableAdapter iNSURANCETableAdapter;
		private UIThreadSafeBindingSource sTUDENTVISABindingSource;
		private DataSets.StudentDetailTableAdapters.VISATableAdapter vISATableAdapter;
		private UIThreadSafeBindingSource sTUDENTCONTACTBindingSource;
		private DataSets.StudentDetailTableAdapters.CONTACTSTableAdapter cONTACTSTableAdapter;
		private System.Windows.Forms.Label DetailsCustomLabel6;
		private System.Windows.Forms.TextBox DetailsCustom6;
		private System.Windows.Forms.Label DetailsCustomLabel7;
		private System.Windows.Forms.Label DetailsCustomLabel9;
		private System.Windows.Forms.Label DetailsCustomLabel8;
		private System.Windows.Forms.Label DetailsCustomLabel10;
		private System.Windows.Forms.TextBox DetailsCustom7;
		private System.Windows.Forms.TextBox DetailsCustom9;
		private System.Windows.Forms.TextBox DetailsCustom8;
		private System.Windows.Forms.TextBox DetailsCustom10;
		private System.Windows.Forms.Button EditNameButton;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox DetailsWho;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private ReadOnlyComboBox DetailsCitizenship;
		private ReadOnlyComboBox DetailsMotherTongue;
		private ReadOnlyComboBox DetailsSType;
		private System.Windows.Forms.TextBox DetailsWhen;
		private System.Windows.Forms.DataGridViewTextBoxColumn aPUDATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pUFROMDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pUTODataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fLIGHTDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pUBYDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sTATUSNODataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn nOTESDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn wHODATEDataGridViewTextBoxColumn1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox6;
		private StarsDataGridView HomestayPaymentsGrid;
		private UIThreadSafeBindingSource hOMESTAYBindingSource;
		private DataSets.StudentDetailTableAdapters.HOMESTAYTableAdapter hOMESTAYTableAdapter;
		private UIThreadSafeBindingSource hOMESTAYPAYMENTSBindingSource;
		private DataSets.StudentDetailTableAdapters.HOMESTAY_PAYMENTSTableAdapter hOMESTAY_PAYMENTSTableAdapter;
		private System.Windows.Forms.DataGridViewTextBoxColumn eNROLNODataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pAYDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayProviderNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pERIODFROMDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pERIODTODataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fEENAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn gROSSAMOUNTDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nETAMOUNTDataGridViewTextBoxColumn;
		/// <summary>
		/// The Paid column is a checkbox column, unlike the text columns around it.
		/// </summary>
		private FixedDataGridViewCheckBoxColumn PaidColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sCHEDULENODataGridViewTextBoxColumn;
		/// <summary>
		/// Declared as a pair with ENROL_SIMPLETableAdapter below, although the two names differ.
		/// </summary>
		private UIThreadSafeBindingSource lANGUAGEENROLSIMPLEBindingSource;
		private DataSets.StudentDetailTableAdapters.ENROL_SIMPLETableAdapter eNROL_SIMPLETableAdapter;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.GroupBox groupBox9;
		private StarsDataGridView COEData;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.LinkLabel LinkPRISMS;
		private UIThreadSafeBindingSource aTTENDTRACKINGBindingSource;
		private DataSets.StudentDetailTableAdapters.ATTEND_TRACKINGTableAdapter aTTEND_TRACKINGTableAdapter;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// A single ErrorProvider serves the whole form; it shows one error message per control it
		/// is given.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
		/// <summary>
		/// A context menu with one declared item, changeDateToolStripMenuItem.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextSchedulePayments;
		private System.Windows.Forms.ToolStripMenuItem changeDateToolStripMenuItem;
		private DataGridViewAutoFilterTextBoxColumn dISPLAYNAMEDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn fROMDATEDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn tODATEDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn iNITDataGridViewTextBoxColumn3;
		private DataGridViewAutoFilterTextBoxColumn cREATEDATEDataGridViewTextBoxColumn1;
		private DataGridViewAutoFilterTextBoxColumn InsuranceNotesDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn cODEDataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn sTATUSNODataGridViewTextBoxColumn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn fROMDATEDataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn tODATEDataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn cURRENTPERCENTDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn oVERALLPERCENTDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn cODEDataGridViewTextBoxColumn1;
		private DataGridViewAutoFilterTextBoxColumn TYPE_NO;
		private DataGridViewAutoFilterTextBoxColumn fROMDATEDataGridViewTextBoxColumn1;
		private DataGridViewAutoFilterTextBoxColumn tODATEDataGridViewTextBoxColumn1;
		private DataGridViewAutoFilterTextBoxColumn iNITDataGridViewTextBoxColumn4;
		private DataGridViewAutoFilterTextBoxColumn cREATEDATEDataGridViewTextBoxColumn2;
		private DataGridViewAutoFilterTextBoxColumn oFFERNODataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn oFFERDATEDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn sTATUSNODataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn aGENTNAMEDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn iNITDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn cREATEDATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.TabPage SurveysPage;
		private System.Windows.Forms.FlowLayoutPanel SurveysFlowLayout;
		private UIThreadSafeBindingSource sTUDENTSURVEYBindingSource;
		private DataSets.StudentDetailTableAdapters.STUDENT_SURVEYTableAdapter sTUDENT_SURVEYTableAdapter;
		private System.Windows.Forms.Label label43;
		private LinkTextBox DetailsEmail;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.TextBox DetailsMobile;
		private System.Windows.Forms.Label label12;
		private ReadOnlyComboBox comboAvetmissState;
		private System.Windows.Forms.TabPage AvetmissPage;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
		private System.Windows.Forms.Label label16;
		private ReadOnlyComboBox comboAvetmissHighestSchool;
		private System.Windows.Forms.Label label17;
		private RestrictedInputTextBox textAvetmissSchoolYear;
		private ValuedCheckBox checkAvetmissSchoolFlag;
		/// <summary>
		/// This box and comboAvetmissDisabilities are the only CheckedComboBox controls declared
		/// here, matching the two selection wrapper fields near the top.
		/// </summary>
		private CheckedComboBox comboAvetmissPriorEducation;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
		private System.Windows.Forms.Label label13;
		private ReadOnlyComboBox comboAvetmissCountryOfBirth;
		private CheckedComboBox comboAvetmissDisabilities;
        private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private ReadOnlyComboBox comboAvetmissProficiency;
		private System.Windows.Forms.Label label19;
		private ReadOnlyComboBox comboAvetmissLabourForceStatus;
		private System.Windows.Forms.Label label20;
		private ReadOnlyComboBox comboAvetmissIndigenousStatus;
		private MenuStripEx menuStripEx1;
		private System.Windows.Forms.ToolStripMenuItem quickBooksToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resyncThisStudentToolStripMenuItem;
		/// <summary>
		/// Eight ShroudablePanel fields are declared, from SurveysShroudablePanel to
		/// AccomShroudablePanel.
		/// </summary>
		private ShroudablePanel SurveysShroudablePanel;
		private ShroudablePanel EnrollmentsShroudablePanel;
		private ShroudablePanel OffersShroudablePanel;
		private ShroudablePanel DiaryShroudablePanel;
		private ShroudablePanel AirportShroudablePanel;
		private ShroudablePanel VisaShroudablePanel;
		private ShroudablePanel InsuranceShroudablePanel;
		private ShroudablePanel AccomShroudablePanel;
		private System.Windows.Forms.DataGridViewTextBoxColumn nAMEDataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn cONTACTINFODataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn aDDRESS1DataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn aDDRESS2DataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sUBURBDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sTATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pOSTCODEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pHONE1DataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pHONE2DataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn eMAILDataGridViewTextBoxColumn;
		/// <summary>
		/// A checkbox column, like PaidColumn, among the text columns of its grid.
		/// </summary>
		private FixedDataGridViewCheckBoxColumn ATTENTION;
		private DataGridViewAutoFilterTextBoxColumn dIARYDATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn cATEGORYNODataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn sUMMARYDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn iNITDataGridViewTextBoxColumn1;
		private DataGridViewAutoFilterTextBoxColumn wHODATEDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn nOTESDataGridViewTextBoxColumn1;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.TextBox textOfferNotes;
		/// <summary>
		/// A tab page with its own grid, backed by a binding source and adapter pair declared a few
		/// lines below.
		/// </summary>
		private System.Windows.Forms.TabPage AttendanceWarningTabPage;
		private StarsDataGridView AttendanceWarningDataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn letterLevelDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn enrolNoDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn courseNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dateSentDataGridViewTextBoxColumn;
		/// <summary>
		/// Paired with listStudentSentAttendanceLettersTableAdapter in the same way as the other
		/// binding sources and adapters.
		/// </summary>
		private UIThreadSafeBindingSource listStudentSentAttendanceLettersBindingSource;
		private DataSets.StudentDetailTableAdapters.ListStudentSentAttendanceLettersTableAdapter listStudentSentAttendanceLettersTableAdapter;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox AvetmissAddressBuildingPropertyName;
		private System.Windows.Forms.TextBox AvetmissAddressFlatUnitDetails;
		private System.Windows.Forms.TextBox AvetmissAddressStreetName;
		private System.Windows.Forms.TextBox AvetmissAddressStreetNumber;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox AvetmissAddressPostalDeliveryBox;
		private System.Windows.Forms.TextBox AvetmissUniqueStudentIdentifier;
		private System.Windows.Forms.Label label32;
        private System.Windows.Forms.DataGridViewTextBoxColumn ENROL_NOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTATUSNODataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn fROMDATEDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn tODATEDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProviderNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DurationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LOCATION_NOTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nOTESDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn eNROLNODataGridViewTextBoxColumn1;
        /// <summary>
        /// Its type is a checkbox column even though its name ends in TextBoxColumn, so go by the
        /// declared type when using it.
        /// </summary>
        private FixedDataGridViewCheckBoxColumn aRVDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOURSECODEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOURSENAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRTNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lOCATIONNODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eNDDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTATUSNODataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn aGENTNAMEDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CRSE_LENDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cURATTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oVRATTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLASS1NAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLASS2NAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLASS3NAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLASS4NAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLASS5NAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLASS6NAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLASS7NAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLASS8NAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sUMDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn BALANCEColumn;
        private System.Windows.Forms.TabPage LanvaviaPage;
        private System.Windows.Forms.TextBox textLanvaviaNsn;
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// A ReadOnlyComboBox like most AVETMISS selectors; only the prior education and
        /// disabilities boxes allow more than one choice.
        /// </summary>
        private ReadOnlyComboBox comboAvetmissSurveyContactStatus;
		private System.Windows.Forms.Label label34;
	}
}
