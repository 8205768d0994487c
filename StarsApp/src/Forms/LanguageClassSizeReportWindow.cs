/*
 * Holds the shared state of the class size report window: the dataset that a background worker
 * fills, the table adapters and binding sources that feed the report viewer, and the setup
 * controls whose values RunReport reads.
 */
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    internal partial class LanguageClassSizeReportWindow : ActionsWindow
    {
        private SelnoVel.Stars.DataSets.LangClassSizeReport LanguageClassSizeReport;
        private ActionItemsGroup ActionsGroup;
        private System.Windows.Forms.Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Built in the constructor from the sessions combo. RunReport takes the keys of the
        /// selected items; with none selected it uses sessions 1 to 4, or 1 to 8 when eight
        /// sessions are configured.
        /// </summary>
        private CheckedComboBoxListSelectionWrapper<KeyValuePair<int, string>> sessionsSelectionWrapper;
        private System.Windows.Forms.Label label2;
        private AdvancedDateTimePicker FromDate;
        /// <summary>
        /// ClearBeforeFill is off, so reportWorker_DoWork clears both tables itself before filling
        /// them. Without that Clear, rows from earlier runs would pile up.
        /// </summary>
        private SelnoVel.Stars.DataSets.LangClassSizeReportTableAdapters.P_LIST_LANG_CLASSES_NEWTableAdapter p_LIST_LANG_CLASSES_NEWTableAdapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LangClassSizeReportTableAdapters.P_LIST_LANG_CLASSES_NEWTableAdapter>(new SelnoVel.Stars.DataSets.LangClassSizeReportTableAdapters.P_LIST_LANG_CLASSES_NEWTableAdapter() {ClearBeforeFill = false});
        private SelnoVel.Stars.DataSets.LangClassSizeReportTableAdapters.P_LIST_SESSION_LANG_STUDENTSTableAdapter p_LIST_SESSION_LANG_STUDENTSTableAdapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LangClassSizeReportTableAdapters.P_LIST_SESSION_LANG_STUDENTSTableAdapter>(new SelnoVel.Stars.DataSets.LangClassSizeReportTableAdapters.P_LIST_SESSION_LANG_STUDENTSTableAdapter() { ClearBeforeFill = false });
        /// <summary>
        /// Assigned in the constructor as UIThreadSafeBindingSource objects over the dataset
        /// tables. RunReport hands both of them to each new viewer as its two data sources.
        /// </summary>
        private System.Windows.Forms.BindingSource p_LIST_LANG_CLASSES_NEWBindingSource;
        private System.Windows.Forms.BindingSource p_LIST_SESSION_LANG_STUDENTSBindingSource;

        /// <summary>
        /// RunReport disposes and recreates this viewer on every run, so handlers and parameters
        /// must be reached through this field afterwards rather than through a cached reference.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer ReportView;
        private System.Windows.Forms.Label processingAnimation;
        private System.Windows.Forms.Panel SetupPanel;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button ExcelButton;
        private System.Windows.Forms.Label processingAnimationNoView;
        private System.Windows.Forms.Button PDFButton;
        private System.Windows.Forms.Label labelSession;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Label labelLocation;
        private CheckedComboBox comboSessions;
        private System.Windows.Forms.CheckBox checkIncludeTours;
    }
}
