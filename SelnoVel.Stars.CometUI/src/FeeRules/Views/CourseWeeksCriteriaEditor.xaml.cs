using System.Windows;
using SelnoVel.Stars.CometUI.FeeRules.ViewModels;

namespace SelnoVel.Stars.CometUI.FeeRules.Views
{
    /// <summary>
    /// Editor window of one rule component: the view model is shown through its template in
    /// FeeRuleTemplates.xaml. OK closes with true; Cancel closes with false and the caller restores
    /// the saved state.
    /// </summary>
    public partial class CourseWeeksCriteriaEditor
    {
        private CourseWeeksCriteriaEditor()
        {
            InitializeComponent();
        }

        public CourseWeeksCriteriaEditor(CourseWeeksCriteriaViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
