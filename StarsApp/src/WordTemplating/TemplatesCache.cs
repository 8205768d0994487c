using System;
using System.IO;
using System.Windows.Forms;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Local copies of the templates kept in blob storage, one file per blob id in the user's
    /// application data. An uploaded template always gets a new blob id, so a copy never goes stale.
    /// </summary>
    internal static class TemplatesCache
    {
        private static string CacheFolder => Path.Combine(Application.UserAppDataPath, "Templates");

        public static TemplateFile GetTemplate(ITemplateInfo templateInfo)
        {
            if (templateInfo.AzureBlobId == null)
                throw new ArgumentException("The template " + templateInfo.FriendlyName + " has not been uploaded.", nameof(templateInfo));

            Directory.CreateDirectory(CacheFolder);
            string path = Path.Combine(CacheFolder, templateInfo.AzureBlobId + Path.GetExtension(templateInfo.FileName));
            if (!File.Exists(path))
            {
                // Downloaded beside the final name first, so a failed download leaves no partial template.
                Azure.Storage.Templates.Instance.DownloadToFile(templateInfo.AzureBlobId.Value, path + ".part");
                File.Move(path + ".part", path);
            }
            return new LocalTemplateFile(path);
        }
    }
}
