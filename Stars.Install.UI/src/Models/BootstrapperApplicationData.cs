using System.Collections.Generic;
using System.Xml.Serialization;

namespace Stars.Install.UI.Models
{
    /// <summary>
    /// Root object for XmlSerializer when reading the bootstrapper application data document in the
    /// WiX namespace. The single bundle properties element fills BundleProperties, and each
    /// repeated element kind is gathered into its own list in document order.
    /// </summary>
    [XmlRoot("BootstrapperApplicationData", Namespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData")]
    public class BootstrapperApplicationData
    {
        [XmlElement("WixBundleProperties")]
        public BundleProperties BundleProperties { get; set; }

        [XmlElement("WixPackageProperties")]
        public List<Package> Packages { get; set; }

        [XmlElement("WixMbaPrereqInformation")]
        public List<BootstrapperPrerequisite> BootstrapperPrerequisites { get; set; }

        [XmlElement("WixPackageFeatureInfo")]
        public List<Feature> Features { get; set; }

        [XmlElement("WixStdbaOverridableVariable")]
        public List<BalVariable> OverridableVariables { get; set; }
    }    
}
