/*
 * Builds the license page, sets its view model as DataContext and fills the rich text box from the
 * view model's RTF stream, disposing the stream once it is loaded.
 */
using Stars.Install.UI.ViewModels;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Stars.Install.UI.Views
{
    /// <summary>
    /// Interaction logic for LicensePage.xaml
    /// </summary>
    public partial class LicensePage : Page
    {
        private LicensePage()
        {
            InitializeComponent();
        }

        public LicensePage(LicensePageViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
            using (var stream = viewModel.GetLicenseStream())
            {
                LoadLicenseText(stream);
            }
        }

        private void LoadLicenseText(Stream stream)
        {
            // The range spans the whole document, so loading replaces any existing content with
            // the RTF text.
            var range = new TextRange(RichTextBox.Document.ContentStart, RichTextBox.Document.ContentEnd);
            range.Load(stream, DataFormats.Rtf);
        }
    }
}
