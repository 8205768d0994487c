/*
 * One prerequisite entry read from XML: the package identifier, kept as PackageName, and its
 * license URL.
 */
using System.Xml.Serialization;

namespace Stars.Install.UI.Models
{
    public class BootstrapperPrerequisite
    {
        [XmlAttribute("PackageId")]
        public string PackageName { get; set; }
        
        [XmlAttribute("LicenseUrl")]
        public string LicenseUrl { get; set; }
    }
}
