namespace SelnoVel.Stars.Forms 
{
    using SelnoVel.Stars.CometUI;
    using SelnoVel.Stars;
    using SelnoVel.Stars.Properties;

    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    using SelnoVel.Stars.Business;


	internal partial class LanguageEnrolmentSearchWindow : ActionsWindow
    {

		private void SetClassFilter()
		{
			if ( _levelFilter.IsNullOrEmpty() && _sessionFilter.IsNullOrEmpty() )
				lANGCLASSBindingSource.Filter = "LANG_CLASS_NO IS NULL";
			else
				lANGCLASSBindingSource.Filter = "LANG_CLASS_NO IS NULL OR " + Util.AssembleQuery(_levelFilter
, _sessionFilter, _locationFilter);
		}
		private void comboDateOption_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( comboDateOption.SelectedIndex == -1 )
				return;
			var dateOption = (LanguageEnrolmentSearchDateOption)comboDateOption.SelectedValue;

			switch ( dateOption )
			{
				case LanguageEnrolmentSearchDateOption.All:
					FromDateLabel.Visible = false; OnDateLabel.Visible = false; FromDatePicker.Visible = false;
					ToDateLabel.Visible = false; ToDatePicker.Visible = false;
					break;
				case LanguageEnrolmentSearchDateOption.Current:
					FromDateLabel.Visible = false; OnDateLabel.Visible = true; FromDatePicker.Visible = true;
					ToDateLabel.Visible = false; ToDatePicker.Visible = false;
					break;
				case LanguageEnrolmentSearchDateOption.Starting:
				case LanguageEnrolmentSearchDateOption.Finishing:
					FromDateLabel.Visible = true; OnDateLabel.Visible = false; FromDatePicker.Visible = true;
					ToDateLabel.Visible = true; ToDatePicker.Visible = true;
					break;
			}
		}

		private void comboLevel_SelectedIndexChanged(object sender, EventArgs e)
		{
            if ( comboLevel.SelectedValue is System.DBNull )
            {
                _levelFilter = "";
            }
			else
			{
				_levelFilter = string.Format("LEVEL_NO = {0}", comboLevel.SelectedValue);
			}
			SetClassFilter();
		}

		private void comboSession_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( comboSession.SelectedIndex == -1 || (int)comboSession.SelectedValue == SESSION_ALL_VALUE )
			{
				_sessionFilter = "";
			}
			else
			{
				_sessionFilter = "SESSION_NO = " + comboSession.SelectedValue.ToString();
			}
			SetClassFilter();
		}

        private void LanguageEnrolmentSearchWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.Configuration.ClassSessions.PropertyChanged -= ClassSessions_PropertyChanged;
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
			if ( comboLocation.SelectedIndex == -1 )
				return;
            if ( comboLocation.SelectedValue is DBNull )
                _locationFilter = null;
            else
                _locationFilter = "LOCATION_NO = " + comboLocation.SelectedValue.ToString();
            SetClassFilter();
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
