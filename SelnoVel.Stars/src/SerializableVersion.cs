/*
 * Wraps System.Version so it can be XML-serialized as the text of a Version element. The
 * serializer ignores Value, and StringValue carries the version as text. Implicit conversions let
 * it stand in for System.Version in either direction.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace SelnoVel.Stars
{
    [System.Serializable]
    [XmlTypeAttribute("Version")]
    public class SerializableVersion
    {
        public SerializableVersion()
        {
            Value = null;
        }

        public SerializableVersion(System.Version Value)
        {
            this.Value = Value;
        }

        public SerializableVersion(string StringValue)
        {
            this.StringValue = StringValue;
        }

        [XmlIgnore]
        public System.Version Value { get; set; }

        [XmlText]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string StringValue
        {
            get
            {
                return Value == null ? null : Value.ToString();
            }
            // Empty or whitespace text gives a null Value; any other text must parse as a Version,
            // or Version.Parse throws.
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    Value = null;
                else
                    Value = System.Version.Parse(value);
            }
        }

        public static implicit operator System.Version(SerializableVersion SerializableVersion)
        {
            return SerializableVersion.Value;
        }

        public static implicit operator SerializableVersion(System.Version Version)
        {
            return new SerializableVersion(Version);
        }

        public override string ToString()
        {
            return StringValue;
        }

        /// <summary>
        /// GetHashCode and Equals both call through Value, so Value must be set before either is
        /// used.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Equals a SerializableVersion or a System.Version that holds the same version; null or
        /// any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj is SerializableVersion)
                return Value.Equals(((SerializableVersion)obj).Value);
            if (obj is System.Version)
                return Value.Equals((System.Version)obj);
            return false;
        }
    }
}
