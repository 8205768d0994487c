using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Documents;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Photos to merge into a Word document, by upper-case bookmark name (WordDocument upper-cases
    /// the bookmark names before the lookup).
    /// </summary>
    public class PhotoBookmarks : Dictionary<string, List<Bitmap>>
    {
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

        /// <summary>
        /// The image documents kept against a homestay family, under the bookmark FAMILY_PHOTOS.
        /// </summary>
        public static PhotoBookmarks FamilyPhotoBookmarks(int familyNo)
        {
            var repository = new AccommodationProviderDocumentRepository(new FamilyDetail());
            repository.FillDataSet(familyNo);
            var photos = repository.Rows
                .Where(row => ImageExtensions.Contains(Path.GetExtension(row.NAME ?? "").ToLowerInvariant()))
                .Select(row => new Bitmap(new MemoryStream(repository.GetData(row))))
                .ToList();
            return new PhotoBookmarks { { "FAMILY_PHOTOS", photos } };
        }
    }
}
