/*
 * Moves enrollment-form settings between the string values in
 * SystemConfigurationExtra.APP_CONFIG_Web and the controls on this window's enrollment-form tab
 * pages, one tab page at a time. The load routine fills only the currently selected page and
 * records its Name in loadedEnrollmentFormTabPages. The save routine walks that same record and
 * writes back only those pages, so pages never opened keep their stored values as they were.
 * Booleans and whole numbers are stored as text, parsed on load and turned back into text with
 * ToString on save. A button handler also opens the data export dialog modally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
   /// <summary>
   /// Form for managing system configuration.
   /// </summary>
   internal partial class SystemConfigurationWindow : Form
   {
      /// <summary>
      /// Lazy-loads the contents of the Enrollment Form main tab pages.
      /// </summary>
      private void LazyLoadEnrollmentFormTabPageContents() {
         // SelectedTab is null when no page is selected, for example when the control has no
         // pages. With no Name to key on, nothing is loaded or recorded.
         if (EnrollmentFormTabControl.SelectedTab == null) {
            return;
         }
         // Each page is filled at most once, because reloading on a later visit would overwrite
         // the user's edits on that page with the stored values. Example: open Airport, untick
         // ShowAirport, switch to Photo and then back to Airport; this check returns early and the
         // unticked box keeps its state.
         if (loadedEnrollmentFormTabPages.Contains(EnrollmentFormTabControl.SelectedTab.Name)) {
            return;
         }
         // Dispatch is by the designer Name of the tab page, not its caption. If a page is renamed
         // in the designer without changing the matching case strings here and in
         // SaveEnrollmentFormTabPageContents, that page's controls stay unfilled and its settings
         // are not saved. Each case reads every key it needs from APP_CONFIG_Web by exact string
         // and takes CONFIG_VALUE.
         switch (EnrollmentFormTabControl.SelectedTab.Name) {
            case "eftpAccom":
               // Boolean.Parse accepts only "True" or "False", in any case and with surrounding
               // white space. It throws FormatException for anything else, including an empty
               // string, and ArgumentNullException for null. Such a throw leaves this page partly
               // filled and not recorded, because the Add after the switch is never reached, so
               // selecting the page again retries the whole load.
               efShowAccommodation.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowAccommodation"].CONFIG_VALUE);
               efAccommodationTitle.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AccommodationTitle"].CONFIG_VALUE;
               efAccommodationText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AccommodationText"].CONFIG_VALUE;
               break;
            case "eftpAirport":
               // Same shape as the accommodation page: one Show flag is parsed as a Boolean, then
               // a title and a body text are copied as raw strings.
               efShowAirport.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowAirport"].CONFIG_VALUE);
               efAirportTitle.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AirportTitle"].CONFIG_VALUE;
               efAirportText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AirportText"].CONFIG_VALUE;
               break;
            case "eftpConfirmation":
               // Text is read before title here, the reverse of the other pages. The order has no
               // effect, because each line touches a different control and key.
               efShowConfirmation.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowConfirmation"].CONFIG_VALUE);
               efConfirmationText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ConfirmationText"].CONFIG_VALUE;
               efConfirmationTitle.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ConfirmationTitle"].CONFIG_VALUE;
               break;
            case "eftpCourse":
               // Int32.Parse reads the stored text as a whole number in the current culture. It
               // throws FormatException on a non-numeric or fractional string such as "4.5", and
               // OverflowException for a value beyond the Int32 range; either stops the rest of
               // this page from loading.
               efMaxCourseLength.Value = Int32.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_MaxCourseLength"].CONFIG_VALUE);
               efMaxCourseModules.Value = Int32.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_MaxCourseModules"].CONFIG_VALUE);
               efCourseModulesLabel.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CourseModulesLabel"].CONFIG_VALUE;
               efCourseTitle.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CourseTitle"].CONFIG_VALUE;
               efCourseText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CourseText"].CONFIG_VALUE;
               break;
            case "eftpCustomFields":
               // Ten numbered custom fields each have a Required flag, a Show flag and a label,
               // read as three groups of ten. Within a group the keys run 1, 10, 2 … 9, but each
               // control is paired with its own numbered key, so the order has no effect. Adding
               // an eleventh field needs a new key, new controls, new lines here and matching
               // lines in the save switch.
               efRequiredCustom1.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom1"].CONFIG_VALUE);
               efRequiredCustom10.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom10"].CONFIG_VALUE);
               efRequiredCustom2.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom2"].CONFIG_VALUE);
               efRequiredCustom3.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom3"].CONFIG_VALUE);
               efRequiredCustom4.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom4"].CONFIG_VALUE);
               efRequiredCustom5.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom5"].CONFIG_VALUE);
               efRequiredCustom6.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom6"].CONFIG_VALUE);
               efRequiredCustom7.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom7"].CONFIG_VALUE);
               efRequiredCustom8.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom8"].CONFIG_VALUE);
               efRequiredCustom9.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom9"].CONFIG_VALUE);
               efShowCustom1.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom1"].CONFIG_VALUE);
               efShowCustom10.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom10"].CONFIG_VALUE);
               efShowCustom2.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom2"].CONFIG_VALUE);
               efShowCustom3.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom3"].CONFIG_VALUE);
               efShowCustom4.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom4"].CONFIG_VALUE);
               efShowCustom5.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom5"].CONFIG_VALUE);
               efShowCustom6.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom6"].CONFIG_VALUE);
               efShowCustom7.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom7"].CONFIG_VALUE);
               efShowCustom8.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom8"].CONFIG_VALUE);
               efShowCustom9.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom9"].CONFIG_VALUE);
               efLabelCustom1.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom1"].CONFIG_VALUE;
               efLabelCustom10.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom10"].CONFIG_VALUE;
               efLabelCustom2.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom2"].CONFIG_VALUE;
               efLabelCustom3.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom3"].CONFIG_VALUE;
               efLabelCustom4.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom4"].CONFIG_VALUE;
               efLabelCustom5.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom5"].CONFIG_VALUE;
               efLabelCustom6.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom6"].CONFIG_VALUE;
               efLabelCustom7.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom7"].CONFIG_VALUE;
               efLabelCustom8.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom8"].CONFIG_VALUE;
               efLabelCustom9.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom9"].CONFIG_VALUE;
               break;
            case "eftpDocument":
               // Booleans and strings are interleaved on this page. The accepted MIME types and
               // the bad-file-type error message are kept as free text, with no parsing or
               // validation in this window.
               efShowUploadDocument.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowUploadDocument"].CONFIG_VALUE);
               efUploadDocumentAcceptMimeTypes.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentAcceptMimeTypes"].CONFIG_VALUE;
               efUploadDocumentBadFileTypeErrorMessage.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentBadFileTypeErrorMessage"].CONFIG_VALUE;
               efUploadDocumentLabel.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentLabel"].CONFIG_VALUE;
               efUploadDocumentRequired.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentRequired"].CONFIG_VALUE);
               efUploadDocumentTitle.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentTitle"].CONFIG_VALUE;
               efUploadDocumentText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentText"].CONFIG_VALUE;
               break;
            case "eftpInsurance":
               efShowInsurance.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowInsurance"].CONFIG_VALUE);
               // The maximum number of insurance months is parsed under the same Int32.Parse rules
               // as the course limits. The unit string beside it is plain text and is not tied to
               // the number in this code.
               efMaxInsuranceMonths.Value = Int32.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_MaxInsuranceMonths"].CONFIG_VALUE);
               efInsuranceLabel.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_InsuranceLabel"].CONFIG_VALUE;
               efInsuranceTimeUnitString.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_InsuranceTimeUnitString"].CONFIG_VALUE;
               efInsuranceTitle.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_InsuranceTitle"].CONFIG_VALUE;
               efInsuranceText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_InsuranceText"].CONFIG_VALUE;
               break;
            case "eftpMisc":
               // Three independent flags come first, then two strings. A bad value in any flag
               // stops the load before the strings are filled.
               efHidePriceBox.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_HidePriceBox"].CONFIG_VALUE);
               efRestrictOver18Only.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RestrictOver18Only"].CONFIG_VALUE);
               efShowAgentSelection.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowAgentSelection"].CONFIG_VALUE);
               efCurrencyString.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CurrencyString"].CONFIG_VALUE;
               efAgentText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AgentText"].CONFIG_VALUE;
               break;
            case "eftpPhoto":
               // PhotoRequired and ShowPhoto are loaded here, and later saved, independently of
               // each other.
               efPhotoRequired.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PhotoRequired"].CONFIG_VALUE);
               efShowPhoto.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowPhoto"].CONFIG_VALUE);
               efPhotoLabel.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PhotoLabel"].CONFIG_VALUE;
               efPhotoTitle.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PhotoTitle"].CONFIG_VALUE;
               efPhotoText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PhotoText"].CONFIG_VALUE;
               break;
            case "eftpStudent":
               // Two flags for optional fields come first, then six labels and texts for the
               // personal-details section, all copied as raw strings.
               efShowFax.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowFax"].CONFIG_VALUE);
               efShowMiddleName.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowMiddleName"].CONFIG_VALUE);
               efLastNameLabel.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LastNameLabel"].CONFIG_VALUE;
               efPersonalDetailsTitle.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PersonalDetailsTitle"].CONFIG_VALUE;
               efCityLabel.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CityLabel"].CONFIG_VALUE;
               efZipCodeLabel.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ZipCodeLabel"].CONFIG_VALUE;
               efPersonalDetailsText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PersonalDetailsText"].CONFIG_VALUE;
               efAddressText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AddressText"].CONFIG_VALUE;
               break;
            case "eftpVisa":
               // This page holds no Boolean or numeric setting, so its load does no parsing at
               // all.
               efVisaDetailsTitle.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_VisaDetailsTitle"].CONFIG_VALUE;
               efVisaText.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_VisaText"].CONFIG_VALUE;
               break;
            case "eftpGoogleAds":
               // Conversion settings for Google Ads. The two flags are parsed as Booleans. The id,
               // label and value are kept as text, so the value is neither parsed nor checked as a
               // number here.
               efGAdEnable.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Enable"].CONFIG_VALUE);
               efGAdId.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Id"].CONFIG_VALUE;
               efGAdLabel.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Label"].CONFIG_VALUE;
               efGAdValue.Text = SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Value"].CONFIG_VALUE;
               efGAdRemarketingOnly.Checked = Boolean.Parse(SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Remarketing_Only"].CONFIG_VALUE);
               break;
         }
         // The Name is recorded after the switch whatever it is, so a page with no matching case
         // is also marked loaded and never looked at again; the save switch has no case for it
         // either. A name is added only after all its parses succeed, which lets a failed page be
         // retried. The Contains check above keeps each Name in the collection at most once, so
         // save writes each page only once.
         loadedEnrollmentFormTabPages.Add(EnrollmentFormTabControl.SelectedTab.Name);
      }
      /// <summary>
      /// Saves the contents of the Enrollment Form main tab pages.
      /// </summary>
      private void SaveEnrollmentFormTabPageContents() {
         // Only pages recorded by LazyLoadEnrollmentFormTabPageContents are written. A page never
         // opened holds whatever its controls started with rather than the stored values, and
         // writing it would replace the stored settings with those. Skipping it leaves its entries
         // as they were. The loop neither adds to nor removes from the collection, which
         // enumeration would not allow.
         foreach (String loadedTab in loadedEnrollmentFormTabPages) {
            // Each case writes back exactly the keys its load case read, from the same controls.
            // The two switches must stay in step: a key that is loaded but not saved drops the
            // user's edit, and a key that is saved but not loaded writes an unfilled control over
            // the stored value.
            switch (loadedTab) {
               case "eftpAccom":
                  // Checked.ToString() yields "True" or "False", the forms Boolean.Parse reads
                  // back on the next load, so the text round-trips. Values are written into the
                  // existing APP_CONFIG_Web entries; this method stores them nowhere else itself.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowAccommodation"].CONFIG_VALUE = efShowAccommodation.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AccommodationTitle"].CONFIG_VALUE = efAccommodationTitle.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AccommodationText"].CONFIG_VALUE = efAccommodationText.Text;
                  break;
               case "eftpAirport":
                  // Strings are written exactly as typed, including empty text; nothing here trims
                  // or rejects them.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowAirport"].CONFIG_VALUE = efShowAirport.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AirportTitle"].CONFIG_VALUE = efAirportTitle.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AirportText"].CONFIG_VALUE = efAirportText.Text;
                  break;
               case "eftpConfirmation":
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowConfirmation"].CONFIG_VALUE = efShowConfirmation.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ConfirmationText"].CONFIG_VALUE = efConfirmationText.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ConfirmationTitle"].CONFIG_VALUE = efConfirmationTitle.Text;
                  break;
               case "eftpCourse":
                  // Value.ToString() must produce plain digits for Int32.Parse to read on the next
                  // load. For example, a whole Value of 12 becomes "12" and round-trips. ToString
                  // and Int32.Parse both use the current culture.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_MaxCourseLength"].CONFIG_VALUE = efMaxCourseLength.Value.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_MaxCourseModules"].CONFIG_VALUE = efMaxCourseModules.Value.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CourseModulesLabel"].CONFIG_VALUE = efCourseModulesLabel.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CourseTitle"].CONFIG_VALUE = efCourseTitle.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CourseText"].CONFIG_VALUE = efCourseText.Text;
                  break;
               case "eftpCustomFields":
                  // Thirty writes mirror the thirty reads in the load case. A custom field's
                  // Required, Show and label values are saved separately, so each can change
                  // without the others.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom1"].CONFIG_VALUE = efRequiredCustom1.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom10"].CONFIG_VALUE = efRequiredCustom10.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom2"].CONFIG_VALUE = efRequiredCustom2.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom3"].CONFIG_VALUE = efRequiredCustom3.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom4"].CONFIG_VALUE = efRequiredCustom4.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom5"].CONFIG_VALUE = efRequiredCustom5.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom6"].CONFIG_VALUE = efRequiredCustom6.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom7"].CONFIG_VALUE = efRequiredCustom7.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom8"].CONFIG_VALUE = efRequiredCustom8.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RequiredCustom9"].CONFIG_VALUE = efRequiredCustom9.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom1"].CONFIG_VALUE = efShowCustom1.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom10"].CONFIG_VALUE = efShowCustom10.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom2"].CONFIG_VALUE = efShowCustom2.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom3"].CONFIG_VALUE = efShowCustom3.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom4"].CONFIG_VALUE = efShowCustom4.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom5"].CONFIG_VALUE = efShowCustom5.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom6"].CONFIG_VALUE = efShowCustom6.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom7"].CONFIG_VALUE = efShowCustom7.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom8"].CONFIG_VALUE = efShowCustom8.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowCustom9"].CONFIG_VALUE = efShowCustom9.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom1"].CONFIG_VALUE = efLabelCustom1.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom10"].CONFIG_VALUE = efLabelCustom10.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom2"].CONFIG_VALUE = efLabelCustom2.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom3"].CONFIG_VALUE = efLabelCustom3.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom4"].CONFIG_VALUE = efLabelCustom4.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom5"].CONFIG_VALUE = efLabelCustom5.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom6"].CONFIG_VALUE = efLabelCustom6.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom7"].CONFIG_VALUE = efLabelCustom7.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom8"].CONFIG_VALUE = efLabelCustom8.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LabelCustom9"].CONFIG_VALUE = efLabelCustom9.Text;
                  break;
               case "eftpDocument":
                  // The key list and order match the load case. The MIME types and the error
                  // message go back as raw text.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowUploadDocument"].CONFIG_VALUE = efShowUploadDocument.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentAcceptMimeTypes"].CONFIG_VALUE = efUploadDocumentAcceptMimeTypes.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentBadFileTypeErrorMessage"].CONFIG_VALUE = efUploadDocumentBadFileTypeErrorMessage.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentLabel"].CONFIG_VALUE = efUploadDocumentLabel.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentRequired"].CONFIG_VALUE = efUploadDocumentRequired.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentTitle"].CONFIG_VALUE = efUploadDocumentTitle.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_UploadDocumentText"].CONFIG_VALUE = efUploadDocumentText.Text;
                  break;
               case "eftpInsurance":
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowInsurance"].CONFIG_VALUE = efShowInsurance.Checked.ToString();
                  // Saved with Value.ToString() like the course limits, so the same Int32.Parse
                  // rule applies when it is next loaded.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_MaxInsuranceMonths"].CONFIG_VALUE = efMaxInsuranceMonths.Value.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_InsuranceLabel"].CONFIG_VALUE = efInsuranceLabel.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_InsuranceTimeUnitString"].CONFIG_VALUE = efInsuranceTimeUnitString.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_InsuranceTitle"].CONFIG_VALUE = efInsuranceTitle.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_InsuranceText"].CONFIG_VALUE = efInsuranceText.Text;
                  break;
               case "eftpMisc":
                  // Three flags are written first, then the currency and agent strings; the
                  // currency string is stored exactly as entered.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_HidePriceBox"].CONFIG_VALUE = efHidePriceBox.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_RestrictOver18Only"].CONFIG_VALUE = efRestrictOver18Only.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowAgentSelection"].CONFIG_VALUE = efShowAgentSelection.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CurrencyString"].CONFIG_VALUE = efCurrencyString.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AgentText"].CONFIG_VALUE = efAgentText.Text;
                  break;
               case "eftpPhoto":
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PhotoRequired"].CONFIG_VALUE = efPhotoRequired.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowPhoto"].CONFIG_VALUE = efShowPhoto.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PhotoLabel"].CONFIG_VALUE = efPhotoLabel.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PhotoTitle"].CONFIG_VALUE = efPhotoTitle.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PhotoText"].CONFIG_VALUE = efPhotoText.Text;
                  break;
               case "eftpStudent":
                  // Flags are written first, then six text values, matching the load case key for
                  // key.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowFax"].CONFIG_VALUE = efShowFax.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ShowMiddleName"].CONFIG_VALUE = efShowMiddleName.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_LastNameLabel"].CONFIG_VALUE = efLastNameLabel.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PersonalDetailsTitle"].CONFIG_VALUE = efPersonalDetailsTitle.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_CityLabel"].CONFIG_VALUE = efCityLabel.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_ZipCodeLabel"].CONFIG_VALUE = efZipCodeLabel.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_PersonalDetailsText"].CONFIG_VALUE = efPersonalDetailsText.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_AddressText"].CONFIG_VALUE = efAddressText.Text;
                  break;
               case "eftpVisa":
                  // Only text values are written here, so the load case can read back whatever is
                  // saved.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_VisaDetailsTitle"].CONFIG_VALUE = efVisaDetailsTitle.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_VisaText"].CONFIG_VALUE = efVisaText.Text;
                  break;
               case "eftpGoogleAds":
                  // Only the two flags go through ToString. The conversion value from efGAdValue
                  // is saved as entered text, so a non-numeric value is stored as it is.
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Enable"].CONFIG_VALUE = efGAdEnable.Checked.ToString();
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Id"].CONFIG_VALUE = efGAdId.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Label"].CONFIG_VALUE = efGAdLabel.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Value"].CONFIG_VALUE = efGAdValue.Text;
                  SystemConfigurationExtra.APP_CONFIG_Web["Web_EnrollForm_Google_Conversion_Remarketing_Only"].CONFIG_VALUE = efGAdRemarketingOnly.Checked.ToString();
                  break;
            }
         }         
      }
      /// <summary>
      /// Opens the data export dialog modally with this window as its owner. The call blocks until
      /// the dialog closes, and its result is not used.
      /// </summary>
      private void buttonExportData_Click(object sender, EventArgs e) {
         // The using block disposes the dialog as soon as ShowDialog returns. A form shown with
         // ShowDialog is hidden, not disposed, when it closes, so without this block the dialog
         // would linger until finalization.
         using (DataExportDialog dlg = new DataExportDialog()){
            dlg.ShowDialog(this);
         }
      }
   }

}
