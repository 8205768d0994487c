/*
 * Draws a DataGridView button column whose cells can each be switched off. The column's template
 * is a cell with an Enabled flag. Clone carries that flag into each copy of the cell. Paint draws
 * an enabled cell the normal way and a disabled one as a greyed button.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SelnoVel.Stars
{
    /// <summary>Button column whose cells can each be turned off (drawn greyed, clicks ignored by callers).</summary>
    public class DataGridViewDisableableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableableButtonColumn()
        {
            CellTemplate = new DataGridViewDisableableButtonCell();
        }
    }

    public class DataGridViewDisableableButtonCell : DataGridViewButtonCell
    {
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// The base Clone does not know about Enabled, so without copying it here a copy of a
        /// disabled template would come back enabled.
        /// </summary>
        public override object Clone()
        {
            var cell = (DataGridViewDisableableButtonCell)base.Clone();
            cell.Enabled = Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // The disabled path paints the background, then the border, then an inset button, then
            // grey text. Text is drawn only when formattedValue is a string.
            using (var back = new SolidBrush(cellStyle.BackColor))
                graphics.FillRectangle(back, cellBounds);
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            // A 100×22 cell gives a 96×18 button at offset (2,2).
            Rectangle button = Rectangle.Inflate(cellBounds, -2, -2);
            ButtonRenderer.DrawButton(graphics, button, PushButtonState.Disabled);
            TextRenderer.DrawText(graphics, formattedValue as string, DataGridView.Font, button, SystemColors.GrayText);
        }
    }
}
