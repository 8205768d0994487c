/*
 * Wraps a variable name read from the Name XML attribute so it can travel as a plain string;
 * implicit conversions in both directions let strings and BalVariable values mix freely, and
 * equality, hashing and ToString all defer to Name.
 */
using System.Xml.Serialization;

namespace Stars.Install.UI.Models
{
    public class BalVariable
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        public static implicit operator string(BalVariable v)
        {
            return v.Name;
        }

        public static implicit operator BalVariable(string s)
        {
            return new BalVariable {Name = s};
        }

        public override bool Equals(object obj)
        {
            var balVariable = obj as BalVariable;
            if (balVariable == null) return false;
            return Equals(balVariable);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }

        public virtual bool Equals(BalVariable v)
        {
            return Name.Equals(v.Name);
        }

        public static bool operator ==(BalVariable v, string s)
        {
            // The null-conditional makes a null BalVariable compare equal only to a null string.
            return v?.Name == s;
        }

        public static bool operator !=(BalVariable v, string s)
        {
            return v?.Name != s;
        }
    }
}
