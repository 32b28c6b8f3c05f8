/*
 * Draws each cell's int Value as a filled bar with a centred percentage label. The column holds
 * one template cell, and the grid clones it for new rows. Clone must therefore copy
 * ProgressBarColor across, and the column's ProgressBarColor only reads and writes that template.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sample
{
    /// <summary>
    /// A grid column whose cells show their int Value (0 to 100) as a progress bar.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            CellTemplate = new DataGridViewProgressCell();
        }

        public Color ProgressBarColor
        {
            get { return ((DataGridViewProgressCell)CellTemplate).ProgressBarColor; }
            set { ((DataGridViewProgressCell)CellTemplate).ProgressBarColor = value; }
        }
    }

    public class DataGridViewProgressCell : DataGridViewImageCell
    {
        public DataGridViewProgressCell()
        {
            ValueType = typeof(int);
            ProgressBarColor = Color.Green;
        }

        public Color ProgressBarColor { get; set; }

        /// <summary>
        /// base.Clone copies the base cell state but not this auto-property, so without the next
        /// line every cloned cell would be reset to the constructor's green.
        /// </summary>
        public override object Clone()
        {
            DataGridViewProgressCell cell = (DataGridViewProgressCell)base.Clone();
            cell.ProgressBarColor = ProgressBarColor;
            return cell;
        }

        // No image is shown; the bar is painted in Paint.
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return null;
        }

        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // ContentForeground is masked out, so the base cell paints background, border and
            // selection but no image; the bar and text are drawn over that.
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if (!(value is int))
                return;
            // The value is clamped to 0–100, so 150 draws a full bar labelled 100% and -5 draws no
            // bar with 0%.
            int percentage = Math.Max(0, Math.Min(100, (int)value));
            // The width is multiplied before dividing to keep integer precision: a 104-pixel cell
            // at 50 gives (104 − 4) × 50 / 100 = 50 pixels, inset 2 pixels on each side.
            Rectangle bar = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, (cellBounds.Width - 4) * percentage / 100, cellBounds.Height - 4);
            using (Brush barBrush = new SolidBrush(ProgressBarColor))
            {
                g.FillRectangle(barBrush, bar);
            }
            TextRenderer.DrawText(g, percentage + "%", cellStyle.Font, cellBounds, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
