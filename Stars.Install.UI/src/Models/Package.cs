/*
 * Describes one package from the bundle data. Id, display name and description come from XML
 * attributes, while current and requested state, the existing version and product code, and the
 * related operation are run-time values the serializer ignores.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Xml.Serialization;

namespace Stars.Install.UI.Models
{
    public class Package
    {
        [XmlAttribute("Package")]
        public string Id { get; set; }

        [XmlAttribute("DisplayName")]
        public string DisplayName { get; set; }

        [XmlAttribute("Description")]
        public string Description { get; set; }

        [XmlIgnore]
        public PackageState CurrentState { get; set; }

        [XmlIgnore]
        public RequestState RequestedState { get; set; }

        [XmlIgnore]
        public Version ExistingPackageVersion { get; set; }

        [XmlIgnore]
        public RelatedOperation ActionToBeAppliedToExistingPackage { get; set; }

        [XmlIgnore]
        public Guid? ExistingPackageProductCode { get; set; }

        /// <summary>
        /// Defaults mean nothing is known yet: state Unknown, no request, and no related operation.
        /// </summary>
        public Package()
        {
            ActionToBeAppliedToExistingPackage = RelatedOperation.None;
            CurrentState = PackageState.Unknown;
            RequestedState = RequestState.None;
        }
    }
}
