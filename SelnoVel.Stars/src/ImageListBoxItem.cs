/*
 * Holds one list entry for ImageListBox: the wrapped object, its image index and an optional label
 * colour. The shorter constructors default to image index -1, Color.Empty and no item, which the
 * list box draws as no image, in its own foreground colour, with the item's text.
 */
using System.Drawing;

namespace SelnoVel.Stars
{
    public class ImageListBoxItem
    {
        public ImageListBoxItem()
            : this(null)
        {
        }

        public ImageListBoxItem(object item)
            : this(-1, item)
        {
        }

        public ImageListBoxItem(int imageIndex, object item)
            : this(imageIndex, System.Drawing.Color.Empty, item)
        {
        }

        public ImageListBoxItem(int imageIndex, Color color, object item)
        {
            ImageIndex = imageIndex;
            if (color != Color.Empty)
                Color = color;
            if (item != null)
                Item = item;
        }

        public virtual Color Color
        {
            get;
            set;
        }

        public virtual object Item
        {
            get;
            set;
        }

        public virtual int ImageIndex
        {
            get;
            set;
        }

        public virtual string DisplayString
        {
            get
            {
                // With no item the text is null.
                return (Item == null) ? null : Item.ToString();
            }
        }

        public override string ToString()
        {
            return DisplayString;
        }
    }
}
