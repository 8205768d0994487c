/*
 * Optional contact details for an agent, each text field cut on assignment to a fixed maximum
 * length: address lines to 41 characters, country to 31, phone, mobile and fax to 21, email to
 * 1023 and notes to 4095. Only the leading characters are kept, so a 45-character address line
 * keeps its first 41, and null is stored unchanged. Nothing signals that text was dropped, so
 * callers wanting the full value must keep it elsewhere. Changing a limit here changes what every
 * later reader of the property gets.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class ExtendedAgentInfo
	{
		private string _addr1;
		public string Addr1
		{
			get { return _addr1; }
			set
			{
				if (value != null && value.Length > 41)
					_addr1 = value.Substring(0, 41);
				else
					_addr1 = value;
			}
		}

		private string _addr2;
		public string Addr2
		{
			get { return _addr2; }
			set
			{
				if (value != null && value.Length > 41)
					_addr2 = value.Substring(0, 41);
				else
					_addr2 = value;
			}
		}

		private string _addr3;
		public string Addr3
		{
			get { return _addr3; }
			set
			{
				if (value != null && value.Length > 41)
					_addr3 = value.Substring(0, 41);
				else
					_addr3 = value;
			}
		}

		private string _addr4;
		public string Addr4
		{
			get { return _addr4; }
			set
			{
				if (value != null && value.Length > 41)
					_addr4 = value.Substring(0, 41);
				else
					_addr4 = value;
			}
		}

		private string _country;
		public string Country
		{
			get { return _country; }
			set
			{
				if (value != null && value.Length > 31)
					_country = value.Substring(0, 31);
				else
					_country = value;
			}
		}

		private string _phone;
		public string Phone
		{
			get { return _phone; }
			set
			{
				if (value != null && value.Length > 21)
					_phone = value.Substring(0, 21);
				else
					_phone = value;
			}
		}

		private string _mobile;
		public string Mobile
		{
			get { return _mobile; }
			set
			{
				if (value != null && value.Length > 21)
					_mobile = value.Substring(0, 21);
				else
					_mobile = value;
			}
		}

		private string _fax;
		public string Fax
		{
			get { return _fax; }
			set
			{
				if (value != null && value.Length > 21)
					_fax = value.Substring(0, 21);
				else
					_fax = value;
			}
		}

		private string _email;
		public string Email
		{
			get { return _email; }
			set
			{
				// Unlike the other fields, email and notes allow 1023 and 4095 characters.
				if (value != null && value.Length > 1023)
					_email = value.Substring(0, 1023);
				else
					_email = value;
			}
		}

		private string _notes;
		public string Notes
		{
			get { return _notes; }
			set
			{
				if (value != null && value.Length > 4095)
					_notes = value.Substring(0, 4095);
				else
					_notes = value;
			}
		}
	}
}
