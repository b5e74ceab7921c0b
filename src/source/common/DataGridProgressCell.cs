/*
 * Draws a grid cell's integer value as a progress bar with centred percentage text, built on the
 * image cell type. GetFormattedValue always hands the base cell one shared 1x1 bitmap and never
 * the value, so the base class has nothing meaningful to render. Paint then lets the base draw
 * background and borders but not content, and draws the bar and text itself. A system-styled
 * progress bar is used when the platform supports one; otherwise a flat outline and fill are
 * drawn. The cell's value must be a boxed int.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace pellenix.centro.core.client.source.common
{
    internal class DataGridProgressCell : DataGridViewImageCell
    {
        /// <summary>
        /// One 1x1 bitmap created by the static constructor and shared by every instance of this
        /// cell as its formatted value.
        /// </summary>
        private static Image m_emptyImage;

        static DataGridProgressCell()
        {
            m_emptyImage = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
        }

        public DataGridProgressCell()
            : base()
        {
            // Declares the cell value as int, which matches the unboxing cast in Paint.
            this.ValueType = typeof(int);
        }

        /// <summary>
        /// Override of the method to get the formatted value for the progress bar
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Returned whatever the value is, so the base image cell never tries to turn the
            // integer into an image.
            return m_emptyImage;
        }

        /// <summary>
        /// override the paint method to be able to draw a custom progress bar
        /// </summary>
        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Masking out ContentForeground stops the base from drawing the placeholder image over
            // the bar drawn below.
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & (~DataGridViewPaintParts.ContentForeground));

            // Unboxing cast: the value has to be a boxed int here.
            int percent = (int)value;
            // Only values from 0 to 99 get a bar and text; 100, anything higher, and negatives
            // leave just the background and borders.
            if (percent >= 0 && percent < 100)
            {
                /// between 0 and 1 of the progress
                float Percentage = (percent / 100.0f);     

                // The border is inset 4 px left and right and 2 px at the top. The bar sits 1 px
                // inside it, and its width scales with the percentage: for a 110 px wide cell at
                // 40%, the bar is (110 - 10) * 0.4 = 40 px wide.
                Rectangle BorderRect = new Rectangle(cellBounds.Left + 4, cellBounds.Top + 2, cellBounds.Width - 8, cellBounds.Height - 5);
                Rectangle BarRect = new Rectangle(cellBounds.Left + 5, cellBounds.Top + 3, (int)((cellBounds.Width - 10) * Percentage), cellBounds.Height - 7);
                SolidBrush TextBrush = new SolidBrush(cellStyle.ForeColor);

                // Without visual style support, a flat light-blue outline and fill are drawn
                // instead.
                if (ProgressBarRenderer.IsSupported)
                {

                    ProgressBarRenderer.DrawHorizontalBar(g, BorderRect);
                    ProgressBarRenderer.DrawHorizontalChunks(g, BarRect);

                }
                else
                {
                    // The fallback bar is 2 px taller than the styled one, so it fills the plain
                    // outline.
                    BarRect = new Rectangle(BarRect.X, BarRect.Y, BarRect.Width, BarRect.Height + 2);
                    Pen BorderPen = new Pen(Color.FromArgb(163,189,242));
                    SolidBrush ProgressBrush = new SolidBrush(Color.FromArgb(163,189,242));
                    g.DrawRectangle(BorderPen, BorderRect);
                    g.FillRectangle(ProgressBrush, BarRect);
                    BorderPen.Dispose();
                    ProgressBrush.Dispose();

                    // Only the fallback path switches the text colour for selected rows; the
                    // styled path keeps ForeColor.
                    TextBrush.Color = (cellState & DataGridViewElementStates.Selected) != 0 ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
                }

                
                ///// calculate how many percent text is required
                string Text = percent + "%";

                /// Calculate width use for center alignment
                Size TextSize = TextRenderer.MeasureText(Text, cellStyle.Font);

                /// draw display text center.
                g.DrawString(percent + "%", cellStyle.Font, TextBrush, cellBounds.Left + ((cellBounds.Width - TextSize.Width) / 2), cellBounds.Top + ((cellBounds.Height - TextSize.Height) / 2));
                // The text is centred from its measured size. In a 100 px wide cell with text 30
                // px wide, it starts 35 px from the left edge.
                TextBrush.Dispose();
            }
        }

    }
}
