/*
 * Wraps System.Version so XmlSerializer can write it as plain element text, such as 1.2.3, and
 * read it back; StringValue is the serialized form, converting through Version.ToString and
 * Version.Parse.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SelnoVel.Stars;

/// <summary>
/// Version that can be serialized
/// </summary>
[Serializable, XmlType("Version")]
public class SerializableVersion
{
    public SerializableVersion() => this.Value = null;
    public SerializableVersion(System.Version Value) => this.Value = Value;
    public SerializableVersion(string StringValue) => this.StringValue = StringValue;

    [XmlIgnore]
    public System.Version Value { get; set; }

    [XmlText]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]
    public string StringValue
    {
        get { return this.Value == null ? null : this.Value.ToString(); }
        set
        {
            // Empty or whitespace text maps to a null Value; any other text must parse, so "1.2.3"
            // yields Version 1.2.3 while "1" or "abc" makes Version.Parse throw.
            if (string.IsNullOrWhiteSpace(value))
                this.Value = null;
            else
                this.Value = System.Version.Parse(value);
        }
    }

    public static implicit operator System.Version(SerializableVersion SerializableVersion) => SerializableVersion.Value;
    public static implicit operator SerializableVersion(System.Version Version) => new SerializableVersion(Version);
    public override string ToString() => this.StringValue;
    public override int GetHashCode() => this.Value.GetHashCode();
    /// <summary>
    /// Compares the wrapped Version with either another SerializableVersion or a bare
    /// System.Version; any other type counts as unequal.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj == null) return false;
        else if (obj is SerializableVersion)
            return this.Value.Equals(((SerializableVersion)obj).Value);
        else if (obj is System.Version)
            return this.Value.Equals((System.Version)obj);
        return false;
    }
}
