/*
 * Describes one feature of a package as read from XML, with run-time current and requested states
 * kept in XmlIgnore properties.
 */
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Xml.Serialization;

namespace Stars.Install.UI.Models
{
    public class Feature
    {
        [XmlAttribute("Package")]
        public string PackageId { get; set; }

        [XmlAttribute("Feature")]
        public string Id { get; set; }

        [XmlAttribute("Title")]
        public string Title { get; set; }

        [XmlAttribute("Parent")]
        public string ParentId { get; set; }

        [XmlAttribute("Description")]
        public string Description { get; set; }

        /// <summary>
        /// The serializer fills this raw integer. Attributes below reinterprets the same value as
        /// FeatureAttributes flags and has no setter, so changing the flags means setting this
        /// property.
        /// </summary>
        [XmlAttribute("Attributes")]
        public int _Attributes { get; set; }
        [XmlIgnore]
        public FeatureAttributes Attributes
        {
            get { return (FeatureAttributes)this._Attributes; }
        }

        /// <summary>
        /// Level and Display are raw integers copied straight from their attributes with no
        /// conversion.
        /// </summary>
        [XmlAttribute("Level")]
        public int Level { get; set; }

        [XmlAttribute("Display")]
        public int Display { get; set; }

        [XmlIgnore]
        public FeatureState CurrentState { get; set; }

        [XmlIgnore]
        public FeatureState RequestedState { get; set; }

        [XmlIgnore]
        public bool UpgradeMigrate { get; set; }

        /// <summary>
        /// Both states begin as Unknown until other code assigns them.
        /// </summary>
        public Feature()
        {
            this.CurrentState = FeatureState.Unknown;
            this.RequestedState = FeatureState.Unknown;
        }
    }
}
