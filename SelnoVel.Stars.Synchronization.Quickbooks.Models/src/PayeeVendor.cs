/*
 * A vendor known only by name, cut to 41 characters, which also serves as its full name.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class PayeeVendor : IVendor
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value != null && value.Length > 41 ? value.Substring(0, 41) : value; }
        }

        public string FullName => Name;
    }
}
