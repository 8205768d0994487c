/*
 * Builds one shared 32-bit ImageList of the attendance icons on first access and returns that same
 * instance afterwards. Image indexes 0, 1 and 2 are checkmark, cross and no-count absence.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
	static class StaticResources
	{

		static ImageList _moduleAttendanceImageList;

		public static ImageList ModuleAttendanceImageList
		{
			get
			{
				if (_moduleAttendanceImageList == null)
				{
					_moduleAttendanceImageList = new ImageList();
					_moduleAttendanceImageList.ColorDepth = ColorDepth.Depth32Bit;
					_moduleAttendanceImageList.Images.AddRange(new Image[] { Properties.Resources.checkmark, Properties.Resources.cross, Properties.Resources.no_count_absence });
				}
				return _moduleAttendanceImageList;
			}
		}
	}
}
