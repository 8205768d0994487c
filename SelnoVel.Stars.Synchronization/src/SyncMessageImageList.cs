/*
 * Lazily builds one shared 16x16 image list of info, warning and critical icons, whose positions
 * the Index constants give.
 */
using System.Drawing;
using System.Windows.Forms;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Synchronization
{
	public static class SyncMessageImageList
	{
		private static ImageList _instance;

		public static ImageList Instance
		{
			get
			{
				if (_instance == null)
				{
					InstantiateImageList();
				}
				return _instance;
			}
		}

		private static void InstantiateImageList()
		{
			_instance = new ImageList
			{
				ImageSize = new Size(16, 16),
				TransparentColor = Color.FromArgb(255, 0, 255),
			};

			// The add order fixes each image's index, so it must match the Index constants.
			_instance.Images.AddRange(new Image[]
			{
					Resources.Information,
					Resources.Warning,
					Resources.Critical
			});
		}

		public static class Index
		{
			public const int Information = 0;
			public const int Warning = 1;
			public const int Critical = 2;
		}
	}
}
