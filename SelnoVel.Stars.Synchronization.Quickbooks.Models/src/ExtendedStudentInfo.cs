/*
 * Holds a student's contact details, title, number and notes as strings, with every setter cutting
 * a value longer than that field's limit down to its leading characters. Null and values within
 * the limit are stored unchanged. No setter trims whitespace, so a getter returns exactly the
 * stored string, which may be shorter than the one assigned.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class ExtendedStudentInfo
    {
        private string _mName;
        private string _addr1;
        private string _addr2;
        private string _addr3;
        private string _city;
        private string _state;
        private string _postCode;
        private string _country;
        private string _phone;
        private string _mobile;
        private string _fax;
        private string _email;
        private string _title;
        private string _studentNumber;
        private string _notes;

        /// <summary>
        /// Maiden name
        /// </summary>
        public string MName
        {
            get { return _mName; }
            // Limit 5: "Katherine" is stored as "Kathe".
            set { _mName = value != null && value.Length > 5 ? value.Substring(0, 5) : value; }
        }

        public string Addr1
        {
            get { return _addr1; }
            // The three address lines share a limit of 41, so a 45-character line loses its last 4
            // characters.
            set { _addr1 = value != null && value.Length > 41 ? value.Substring(0, 41) : value; }
        }

        public string Addr2
        {
            get { return _addr2; }
            set { _addr2 = value != null && value.Length > 41 ? value.Substring(0, 41) : value; }
        }

        public string Addr3
        {
            get { return _addr3; }
            set { _addr3 = value != null && value.Length > 41 ? value.Substring(0, 41) : value; }
        }

        public string City
        {
            get { return _city; }
            // City and Country both keep up to 31 characters.
            set { _city = value != null && value.Length > 31 ? value.Substring(0, 31) : value; }
        }

        public string State
        {
            get { return _state; }
            // Limit 21, the same as Phone, Mobile and Fax.
            set { _state = value != null && value.Length > 21 ? value.Substring(0, 21) : value; }
        }

        public string PostCode
        {
            get { return _postCode; }
            // Limit 13: a 15-character postcode keeps only its first 13.
            set { _postCode = value != null && value.Length > 13 ? value.Substring(0, 13) : value; }
        }

        /// <summary>
        /// This isn't shown in the UI, but it is stored in the XML and is required to be of type ST.TT.255
        /// </summary>
        public string Country
        {
            get { return _country; }
            set { _country = value != null && value.Length > 31 ? value.Substring(0, 31) : value; }
        }

        public string Phone
        {
            get { return _phone; }
            // Phone, Mobile and Fax each keep at most 21 characters.
            set { _phone = value != null && value.Length > 21 ? value.Substring(0, 21) : value; }
        }

        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value != null && value.Length > 21 ? value.Substring(0, 21) : value; }
        }

        public string Fax
        {
            get { return _fax; }
            set { _fax = value != null && value.Length > 21 ? value.Substring(0, 21) : value; }
        }

        /// <summary>
        /// Currently length can be up to 1024.  In the past it was different.
        /// </summary>
        public string Email
        {
            get { return _email; }
            // Values over 1023 characters keep only the first 1023.
            set { _email = value != null && value.Length > 1023 ? value.Substring(0, 1023) : value; }
        }

        public string Title
        {
            get { return _title; }
            // Title keeps at most 15 characters.
            set { _title = value != null && value.Length > 15 ? value.Substring(0, 15) : value; }
        }

        public string StudentNumber
        {
            get { return _studentNumber; }
            // Student number keeps at most 99 characters.
            set { _studentNumber = value != null && value.Length > 99 ? value.Substring(0, 99) : value; }
        }

        public string Notes
        {
            get { return _notes; }
            // Notes keep up to 4095 characters, the same cap as Item.DiscountDescription.
            set { _notes = value != null && value.Length > 4095 ? value.Substring(0, 4095) : value; }
        }
    }
}
