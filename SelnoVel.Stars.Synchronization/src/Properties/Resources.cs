using System.Drawing;

namespace SelnoVel.Stars.Properties
{
	/// <summary>
	/// The message icons of the sync message list. The images are not in the repository: each is a
	/// blank 16x16 placeholder made in code.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap Information { get { return new Bitmap(16, 16); } }

		internal static Bitmap Warning { get { return new Bitmap(16, 16); } }

		internal static Bitmap Critical { get { return new Bitmap(16, 16); } }
	}
}
