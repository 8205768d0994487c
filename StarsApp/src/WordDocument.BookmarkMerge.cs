/*
 * Fills a Word document from a name-keyed value set. Each matching bookmark is given text or an
 * image, or is cleared. Fields in every story range are then merged, and ambient template fields
 * are cleared.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Business;

namespace SelnoVel.Stars
{
	partial class WordDocument
	{
		public void DoBookmarkMerge(Bookmarks bookmarks)
		{
			// Snapshot into a list so the loop does not walk the live collection while entries are
			// replaced or deleted.
			foreach (var fieldTyped in _document.Bookmarks.Cast<object>().ToList())
			{
				Bookmark field = (Bookmark)fieldTyped;
				object replacementValue;
				string replacementString;
				Bitmap replacementImage;
				field.Select();
				// Names are upper-cased before lookup, so the value set must use upper-case keys.
				if (bookmarks.TryGetValue(field.Name.ToUpper(), out replacementValue))
				{
					if (!(replacementString = replacementValue as string).IsNullOrEmpty())
					{
						_word.Selection.Text = replacementString;
					}
					else if ((replacementImage = replacementValue as Bitmap) != null)
					{
						InsertImage(replacementImage);
					}
					else if (!field.Empty)
					{
						_word.Selection.TypeBackspace();
					}
					else
					{
						field.Delete();
					}
				}
			}
			foreach (dynamic storyFieldTyped in _document.StoryRanges)
			{
				Range range = ((Range)storyFieldTyped);
				MergeData(range.Fields,bookmarks);
			}

			Bookmarks.ClearAmbientTemplateFields();

		}
	}
}
