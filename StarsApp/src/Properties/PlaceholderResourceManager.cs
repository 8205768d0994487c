using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace SelnoVel.Stars.Properties
{
    /// <summary>
    /// The images and files of Resources are not in the repository: a name the embedded resources
    /// lack gives a blank placeholder of the type its Resources property has (a 16 x 16 transparent
    /// bitmap, a blank icon, an empty file).
    /// </summary>
    internal class PlaceholderResourceManager : ResourceManager
    {
        public PlaceholderResourceManager(string baseName, Assembly assembly) : base(baseName, assembly)
        {
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            object value = base.GetObject(name, culture);
            if (value != null)
                return value;
            Type type = typeof(Resources).GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic)?.PropertyType;
            if (type == typeof(Bitmap))
                return new Bitmap(16, 16);
            if (type == typeof(Icon))
                using (var bitmap = new Bitmap(16, 16))
                    return Icon.FromHandle(bitmap.GetHicon());
            return type == typeof(byte[]) ? new byte[0] : null;
        }
    }
}
