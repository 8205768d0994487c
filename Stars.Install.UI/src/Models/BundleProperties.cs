/*
 * Holds the bundle's identity, display name and log path variable read from XML. The XmlIgnore
 * properties describe a bundle already on the machine and are filled at run time; the related
 * operation starts as None until something records one.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Xml.Serialization;

namespace Stars.Install.UI.Models
{
    public class BundleProperties
    {
        [XmlAttribute("Id")]
        public Guid Id { get; set; }

        [XmlAttribute("DisplayName")]
        public string DisplayName { get; set; }

        [XmlAttribute("LogPathVariable")]
        public string LogPathVariable { get; set; }

        [XmlIgnore]
        public Version ExistingVersion { get; set; }

        [XmlIgnore]
        public RelatedOperation ActionToBeAppliedToExistingBundle { get; set; }

        [XmlIgnore]
        public Guid? ExistingBundleProductCode { get; set; }

        public BundleProperties()
        {
            ActionToBeAppliedToExistingBundle = RelatedOperation.None;
        }
    }
}
