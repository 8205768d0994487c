/*
 * Presents a student as a customer whose names are cut to fit length limits. Each name setter
 * keeps at most 25 characters, and FullName joins the two names and caps the result at 41.
 * Equality and hashing use StudNo only.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class Student : ICustomer
    {
        private string _firstName;
        private string _lastName;

        public string FirstName
        {
            get { return _firstName; }
            // Truncating in the setter shortens the stored value itself, not just the output; null
            // passes through unchanged.
            set
            {
                // Added for truncation exception prevention
                if (value != null && value.Length > 25)
                    _firstName = value.Substring(0, 25);
                else
                    _firstName = value;
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                // Added for truncation exception prevention
                if (value != null && value.Length > 25)
                    _lastName = value.Substring(0, 25);
                else
                    _lastName = value;
            }
        }

        public int StudNo { get; set; }

        public string FullName
        {
            get
            {
                string result;
                // An empty first name yields only LastName, which may itself be null or empty.
                if (string.IsNullOrEmpty(FirstName))
                {
                    result = LastName;
                }
                else if (string.IsNullOrEmpty(LastName))
                {
                    result = FirstName;
                }
                else
                {
                    // Last name comes first: FirstName "Ana" with LastName "Lopez" gives "Lopez
                    // Ana".
                    result = string.Format("{0} {1}", LastName, FirstName);
                }

                // Added for truncation exception prevention
                if (result != null && result.Length > 41)
                {
                    // With both names at the 25-character limit the join is 51 characters long, so
                    // its last 10 are dropped.
                    result = result.Substring(0, 41);
                }

                return result;
            }
        }

        public ExtendedStudentInfo ExtendedInfo { get; set; }

        public override bool Equals(object obj)
        {
            var agent = obj as Student;
            if (agent == null)
                return false;

            return agent.StudNo == StudNo;
        }

        public override int GetHashCode()
        {
            return StudNo.GetHashCode();
        }
    }
}
