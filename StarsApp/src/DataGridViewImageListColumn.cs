/*
 * Shows images from an ImageList in a DataGridView column, so a cell can hold a number or key
 * instead of the image itself. The column keeps the ImageList reference and uses
 * DataGridViewImageListCell as its cell template. When a cell is formatted for display, it looks
 * up its owning column and maps its value to an image: integer types as positions in the list,
 * strings as keys. Changing the list makes the column repaint, so existing cells are formatted
 * again against the new images.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SelnoVel.Stars
{
    [System.ComponentModel.DesignerCategory("code")]
    public class DataGridViewImageListColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// Backing field for ImageList; while it is null, index and key values display no image.
        /// </summary>
        ImageList _imageList;

        public DataGridViewImageListColumn()
            : base()
        {
            // The template makes each cell the grid creates for this column a
            // DataGridViewImageListCell, which is the type that reads ImageList when formatting.
            this.CellTemplate = new DataGridViewImageListCell();
        }

        [Description("The ImageList which contains the images to display"), Category("Appearance")]
        public virtual ImageList ImageList
        {
            get { return _imageList; }
            set
            {
                // Skipping an unchanged assignment avoids a needless repaint of the whole column.
                if (value != _imageList)
                {
                    _imageList = value;
                    // A column not yet added to a grid has no DataGridView and nothing to repaint;
                    // otherwise InvalidateColumn makes its cells format again with the new list.
                    if (DataGridView != null)
                        DataGridView.InvalidateColumn(Index);
                }
            }
        }

        public override object Clone()
        {
            // The list is assigned after the base copy is made, so the clone refers to the same
            // ImageList object rather than a copy of it.
            DataGridViewImageListColumn derived = (DataGridViewImageListColumn)base.Clone();
            derived.ImageList = ImageList;
            return derived;
        }
    }

    /// <summary>
    /// Image cell that turns an index or key into the matching image from the column's image list.
    /// </summary>
    public class DataGridViewImageListCell : DataGridViewImageCell
    {
        public DataGridViewImageListCell()
            : base()
        { }

        public override object Clone()
        {
            // The cell has no fields of its own, so nothing beyond the base copy is needed.
            return (DataGridViewImageListCell)base.Clone();
        }

        /// <summary>
        /// The grid calls this to get what a cell paints; each branch below that returns null
        /// leaves the cell without an image.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Values that are already images are shown as they are.
            if (value is Image || value is Icon)
                return value;
            else
            {
                // The column is read on every call, so a list assigned later is used at the next
                // repaint.
                DataGridViewImageListColumn imageListColumn = OwningColumn as DataGridViewImageListColumn;

                // Without an image-list column the cell behaves as a plain image cell.
                if (imageListColumn == null)
                    return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
                else if (value is int)
                {
                    // Example: with three images, values 0 to 2 return an image, while 3 or -1
                    // fail the range check and return null.
                    int index = (int)value;

                    // An index past the end of the list, or a missing list, shows no image instead
                    // of throwing.
                    if (imageListColumn.ImageList != null && index >= 0 && index < imageListColumn.ImageList.Images.Count)
                    {
                        return imageListColumn.ImageList.Images[index];
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (value is int?)
                {
                    int? index = (int?)value;

                    if (index.HasValue && imageListColumn.ImageList != null && index.Value < imageListColumn.ImageList.Images.Count)
                    {
                        return imageListColumn.ImageList.Images[index.Value];
                    }

                    else
                    {
                        return null;
                    }
                }
                else if (value is short)
                {
                    short index = (short)value;

                    // A short is compared directly to the count; with three images, 2 returns the
                    // third image and 3 returns null.
                    if (imageListColumn.ImageList != null && index < imageListColumn.ImageList.Images.Count)
                    {
                        return imageListColumn.ImageList.Images[index];
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (value is short?)
                {
                    short? index = (short?)value;

                    if (index.HasValue && imageListColumn.ImageList != null && index.Value < imageListColumn.ImageList.Images.Count)
                    {
                        return imageListColumn.ImageList.Images[index.Value];
                    }

                    else
                    {
                        return null;
                    }
                }
                else if (value is byte)
                {
                    byte index = (byte)value;

                    // A byte can't be negative, so only the upper bound is checked.
                    if (imageListColumn.ImageList != null && index < imageListColumn.ImageList.Images.Count)
                    {
                        return imageListColumn.ImageList.Images[index];
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (value is byte?)
                {
                    byte? index = (byte?)value;

                    if (index.HasValue && imageListColumn.ImageList != null && index.Value < imageListColumn.ImageList.Images.Count)
                    {
                        return imageListColumn.ImageList.Images[index.Value];
                    }

                    else
                    {
                        return null;
                    }
                }
                else if (value is string)
                {
                    // Keys are the names given when images were added to the list, and the match
                    // is made through Images.ContainsKey before the key indexer is used.
                    string key = (string)value;

                    // String values are looked up as image keys; an unknown key shows no image.
                    if (imageListColumn.ImageList != null && imageListColumn.ImageList.Images.ContainsKey(key))
                    {
                        return imageListColumn.ImageList.Images[key];
                    }
                    else
                    {
                        return null;
                    }
                }

                else
                    return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }
    }
}
