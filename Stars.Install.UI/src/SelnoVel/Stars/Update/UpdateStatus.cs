/*
 * Holds an update's target version, status and optional error text, and saves or loads it as an
 * UpdateStatus XML document. Both Save and Load open the file with FileShare.ReadWrite, so another
 * handle may have it open while it is written or read.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SelnoVel.Stars.Update;

[Serializable, XmlRoot("UpdateStatus")]
public class UpdateStatus
{
    [XmlElement("TargetVersion")]
    public SerializableVersion TargetVersion { get; set; }
    [XmlElement("CurrentStatus")]
    public CurrentStatus CurrentStatus { get; set; }
    [XmlElement("Error")]
    public string Error { get; set; }

    public UpdateStatus() { }

    /// <summary>
    /// TargetVersion is wrapped through SerializableVersion's implicit conversion; XmlSerializer
    /// uses the parameterless constructor instead.
    /// </summary>
    public UpdateStatus(System.Version TargetVersion, CurrentStatus CurrentStatus, string Error = null) : this() {
        this.TargetVersion = TargetVersion;
        this.CurrentStatus = CurrentStatus;
        this.Error = Error;
    }

    public void Save(string path)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(UpdateStatus));
        // FileMode.Create truncates any existing file, so each Save replaces the whole document.
        using (var fs = File.Open(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
        {
            serializer.Serialize(fs, this);
        }
    }

    public static UpdateStatus Load(string path)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(UpdateStatus));
        // FileMode.Open throws if the file does not exist.
        using (var fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            return (UpdateStatus)serializer.Deserialize(fs);
        }
    }
}
