/*
 * Represents a tour-group company as a customer whose FullName is simply its stored name. The Name
 * setter keeps at most 41 characters, and equality and hashing use CompanyNo alone.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class TourGroupCompanyCustomer : ICustomer
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            // A null name is stored as is, so FullName can return null.
            set
            {
                // Added for truncation exception prevention
                if (value != null && value.Length > 41)
                    _name = value.Substring(0, 41);
                else
                    _name = value;
            }
        }

        public int CompanyNo { get; set; }

        public string FullName
        {
            get
            {
                return Name;
            }
        }

        public override bool Equals(object obj)
        {
            var company = obj as TourGroupCompanyCustomer;
            if (company == null)
                return false;

            return company.CompanyNo == CompanyNo;
        }

        public override int GetHashCode()
        {
            return CompanyNo.GetHashCode();
        }
    }
}
