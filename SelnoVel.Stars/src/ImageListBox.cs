/*
 * Owner-draws a list box whose items can show an image from an ImageList beside a coloured label.
 * An ImageListBoxItem supplies an image index, a colour and text; any other item is drawn as its
 * ToString text in the default colour. Changing either property repaints the list, and drawing an
 * item may change the row height and the horizontal scroll extent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class ImageListBox : ListBox
    {
        private ImageList _imageList;
        public ImageList ImageList
        {
            get
            {
                return _imageList;
            }
            set
            {
                if (_imageList != value)
                {
                    _imageList = value;
                    this.Refresh();
                }
            }
        }

        private bool _autoResizeHeight = true;

        public ImageListBox()
            : base()
        {
            // OwnerDrawFixed makes OnDrawItem paint every row at the single ItemHeight.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        public bool AutoResizeHeight
        {
            get
            {
                return _autoResizeHeight;
            }
            set
            {
                if (_autoResizeHeight != value)
                {
                    _autoResizeHeight = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// ImageList must be set before any item is drawn, because its ImageSize is read for every
        /// row.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || this.DesignMode)
            {
                base.OnDrawItem(e);
                return;
            }

            ImageListBoxItem item = Items[e.Index] as ImageListBoxItem;

            if (this.SelectionMode != SelectionMode.None)
            {
                e.DrawBackground();
                e.DrawFocusRectangle();
            }

            Size imageSize = ImageList.ImageSize;
            // Rows are two pixels taller than the images, so 16-pixel images give an ItemHeight of
            // 18.
            if (AutoResizeHeight && ItemHeight != (imageSize.Height + 2))
                ItemHeight = (imageSize.Height + 2);

            CheckHorizonalScroll(e.Graphics, e.Font);

            Rectangle rect = e.Bounds;

            string label;
            Color color;
            if (item != null)
            {
                label = item.DisplayString;
                color = (item.Color == Color.Empty) ? e.ForeColor : item.Color;

                // An index of -1, or one outside the list's images, draws no image, but the label
                // keeps its position.
                if ((item.ImageIndex > -1) && (item.ImageIndex < ImageList.Images.Count))
                    ImageList.Draw(e.Graphics, rect.Left, rect.Top, item.ImageIndex);
            }
            else
            {
                label = Items[e.Index].ToString();
                color = e.ForeColor;
            }

            float labelHeight = e.Graphics.MeasureString(label, e.Font).Height;
            // The label starts at x equal to the image width and is centred vertically: an
            // 18-pixel row with a 13-pixel label is drawn 2 pixels below the row top.
            e.Graphics.DrawString(label, e.Font, new SolidBrush(color), imageSize.Width, rect.Top + (int)((ItemHeight - labelHeight) / 2));

            base.OnDrawItem(e);
        }

        /// <summary>
        /// Measures every item's ToString text on each draw and sets HorizontalExtent to the widest
        /// label plus the image width, so the list can scroll to the end of the longest label.
        /// </summary>
        private void CheckHorizonalScroll(Graphics g, Font f)
        {
            int width = 0;
            int height = 0;

            foreach (object o in Items)
            {
                string label = o.ToString();
                SizeF size = g.MeasureString(label, f);

                if (height < size.Height)
                    height = (int)size.Height;
                if (width < size.Width)
                    width = (int)size.Width;
            }

            HorizontalExtent = width + ImageList.ImageSize.Width;
        }
    }
}
