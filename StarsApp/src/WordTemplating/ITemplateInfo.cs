using System;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// Describes where a document template is loaded from and how it is named in the UI.
    /// </summary>
    internal interface ITemplateInfo
    {
        /// <summary>
        /// If not null the template will be taken from azure blob storage
        /// </summary>
        Guid? AzureBlobId { get; set; }

        /// <summary>
        /// Template file name
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// Friendly name displayed in UI
        /// </summary>
        string FriendlyName { get; set; }
    }
}
