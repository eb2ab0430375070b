/*
 * Draws a grid cell that shows a part's line code and part number in bold black, followed by its
 * description in blue, and reports the height that layout needs. GetPreferredSize and Paint both
 * go through DrawCell. InitializeDrawCell loads the shared instance fields: the graphics, the
 * bounds, whether to draw, and a height reset to 2. Write and WriteLine then measure the text, and
 * render it only when drawing. Sizing passes false, so only height is accumulated, while painting
 * passes true. The stored value is a ZALVEROPartItem: GetFormattedValue hands that object through
 * to Paint, while GetValue turns it into text.
 */
#region Using Statements

using System;
using System.Drawing;
using System.Windows.Forms;
using Renrizo.Catalog.EltaNo.Model;

#endregion

namespace Renrizo.Catalog.EltaNo.View
{
    /// <summary>
    /// Provides a custom datagridview cell for displaying automotive products (part numbers and descriptions)
    /// </summary>
    public class DataGridViewProductCell : DataGridViewCell
    {
        #region Variables

        /// <summary>
        /// Fonts and text brushes are static, so every cell shares them; standardFont is the bold
        /// form of commentFont at the same size.
        /// </summary>
        private static readonly Font commentFont = new Font("Arial", 9);
        private static readonly Font standardFont = new Font(commentFont, FontStyle.Bold);
        private static readonly Brush standardBrush = new SolidBrush(Color.Black);
        private static readonly Brush descriptionBrush = new SolidBrush(Color.Blue);
        /// <summary>
        /// Built lazily from the first cell style that asks for it and then reused for every cell,
        /// so later changes to SelectionBackColor or BackColor are not picked up.
        /// </summary>
        private static Brush selectedBrush;
        private static Brush backColorBrush;
        /// <summary>
        /// Per-draw state written by InitializeDrawCell and read by Write, WriteLine and
        /// BlankPartNumberPrefix; it only holds meaning during a single DrawCell call.
        /// </summary>
        private Rectangle cellBounds;
        private Graphics graphics;
        private bool displayWrites;
        /// <summary>
        /// Running layout height; it starts at 2, grows only through WriteLine, and is read by
        /// GetPreferredSize right after DrawCell returns.
        /// </summary>
        private int height;

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns preferred size for the vendor's product
        /// </summary>
        /// <param name="grphcs">The graphics object</param>
        /// <param name="cellStyle">The custom cell style</param>
        /// <param name="rowIndex">The row index</param>
        /// <param name="constraintSize">The minimum size/constraints</param>
        /// <returns>A custom size</returns>
        protected override Size GetPreferredSize(Graphics grphcs, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
        {
            // Reads the raw stored item through base.GetValue rather than the string-returning
            // override, and lays it out in the constraint rectangle with drawing off, so only
            // height is computed; the width is passed back unchanged.
            DrawCell(grphcs, (ZALVEROPartItem)base.GetValue(rowIndex), new Rectangle(new Point(0, 0), constraintSize), false);
            return new Size(constraintSize.Width, height);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Handles all drawing scenarios for the cell, taking care of information such as the graphics 
        /// object, cell bounds etc. before drawing
        /// </summary>
        /// <param name="grphcs">The graphics object</param>
        /// <param name="product">The vendor product</param>
        /// <param name="cellBnds">The cell boundaries</param>
        /// <param name="display">True if we're displaying it now</param>
        private void DrawCell(Graphics grphcs, ZALVEROPartItem product, Rectangle cellBnds, bool display)
        {
            InitializeDrawCell(grphcs, cellBnds, display);
            // A cell with no part, such as an unset cell, draws nothing and keeps the starting height.
            if (product == null)
            {
                return;
            }

            // The part number goes through Write, which neither adds to height nor moves the
            // bounds, so the description is drawn from the same top-left corner and relies on its
            // leading spaces to start after the bold number; only the description's measured
            // height counts toward the row.
            Write(product.FullPartNumber, standardFont, standardBrush);
            WriteLine(BlankPartNumberPrefix(product.FullPartNumber) + product.PartDescription, commentFont, descriptionBrush);
        }

        /// <summary>
        /// A helper method to pad the beginning of the description to ensure text is aligned
        /// </summary>
        /// <param name="partNumber">The actual part number</param>
        /// <returns>Blank space data that is padded to the beginning of the part description text</returns>
        private string BlankPartNumberPrefix(string partNumber)
        {
            // Measures the bold part number within the cell size and turns that width into one
            // space per 3 units, e.g. a width of 61.5 gives (int)20.5 = 20 spaces.
            float size = graphics.MeasureString(partNumber, standardFont, cellBounds.Size).Width;
            return new string(' ', (int)(size / 3));
        }

        /// <summary>
        /// Prepare to draw the cell with the provided display indicator
        /// </summary>
        /// <param name="grphcs">The graphics object</param>
        /// <param name="cellBnds">The cell boundaries</param>
        /// <param name="display">Show or hide the cell</param>
        private void InitializeDrawCell(Graphics grphcs, Rectangle cellBnds, bool display)
        {
            graphics = grphcs;
            cellBounds = cellBnds;
            displayWrites = display;
            height = 2;
        }

        /// <summary>
        /// Writes to the screen (or not) and returns the current height
        /// </summary>
        /// <param name="val">The text value to display</param>
        /// <param name="font">The text font</param>
        /// <param name="brush">The text brush</param>
        /// <returns>Returns the height</returns>
        private int Write(string val, Font font, Brush brush)
        {
            // Adds 1 to the measured height and truncates, e.g. 14.6 becomes 15; measuring always
            // happens, drawing only when displayWrites is set, and the text wraps inside
            // cellBounds.
            int rowHeight = (int)(graphics.MeasureString(val, font, cellBounds.Size).Height + 1);
            if (displayWrites)
            {
                graphics.DrawString(val, font, brush, cellBounds);
            }
            return rowHeight;
        }

        /// <summary>
        /// Writes a line to the screen and increase the current cell height
        /// </summary>
        /// <param name="val">The line value to display</param>
        /// <param name="font">The line font</param>
        /// <param name="brush">The line brush</param>
        private void WriteLine(string val, Font font, Brush brush)
        {
            // Unlike Write, each line adds its height to the running total, e.g. 2 + 15 = 17 for a
            // single description line.
            int rowHeight = Write(val, font, brush);
            height += rowHeight;
            if (displayWrites)
            {
                // The bounds move down only while drawing, so a following WriteLine starts below
                // this one; during sizing they stay put because only height is needed.
                cellBounds.Y += rowHeight;
            }
        }

        /// <summary>
        /// Determines the brush to use based on the cell's state and cell's selected brush
        /// </summary>
        /// <param name="cellState">The current cell state</param>
        /// <param name="cellStyle">The current cell style</param>
        /// <returns>The current brush object</returns>
        private static Brush GetCurrentBrush(DataGridViewElementStates cellState, DataGridViewCellStyle cellStyle)
        {    
            // Any Selected flag in the state picks the selection brush, otherwise the background
            // brush is used.
            return (cellState & DataGridViewElementStates.Selected) != 0 ? SelectedBrush(cellStyle) : BackColorBrush(cellStyle);
        }

        /// <summary>
        /// Determines the selected brush
        /// </summary>
        /// <param name="cellStyle">The current cell style</param>
        /// <returns>The current brush</returns>
        private static Brush SelectedBrush(DataGridViewCellStyle cellStyle)
        {
            // The brush is created on the first call only; the cellStyle of every later call is
            // ignored.
            return selectedBrush ?? (selectedBrush = new SolidBrush(cellStyle.SelectionBackColor));
        }

        /// <summary>
        /// Determine the appropriate background brush
        /// </summary>
        /// <param name="cellStyle">The current cell style</param>
        /// <returns>The current brush</returns>
        private static Brush BackColorBrush(DataGridViewCellStyle cellStyle)
        {
            return backColorBrush ?? (backColorBrush = new SolidBrush(cellStyle.BackColor));
        }

        /// <summary>
        /// A bit of weirdness to help handle blanks in the formatted value cell
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Returns the stored part object itself, not the string from the GetValue override,
            // which is what lets Paint cast formattedValue to ZALVEROPartItem and matches
            // FormattedValueType.
            return base.GetValue(rowIndex);
        }

        /// <summary>
        /// Handles gettin the value of a cell. Will return an empty string if the value is null otherwise
        /// ToString is called.
        /// </summary>
        /// <param name="rowIndex">The row number for the cell</param>
        /// <returns>The value of the string representation of the cells value</returns>
        protected override object GetValue(int rowIndex)
        {
            // Gives callers text: null becomes an empty string, anything else its ToString, which
            // for a part item is the line code and part number.
            object value = base.GetValue(rowIndex);
            if (value == null)
            {
                return string.Empty;
            }
            return value.ToString();
        }

        /// <summary>
        /// Handles performing a cell's paint functionality
        /// </summary>
        /// <param name="grphcs">The current graphics opbject</param>
        /// <param name="clipBounds">The cell's clip boundaries</param>
        /// <param name="cellBnds">The cell's boundaries</param>
        /// <param name="rowIndex">The cell's row index</param>
        /// <param name="cellState">The current cell state</param>
        /// <param name="value">The cell's value</param>
        /// <param name="formattedValue">The cell's formatted value</param>
        /// <param name="errorText">The error text if an error is present</param>
        /// <param name="cellStyle">Custom cell style information</param>
        /// <param name="advancedBorderStyle">Advanced border style information</param>
        /// <param name="paintParts">The paint parts to paint</param>
        protected override void Paint(Graphics grphcs, Rectangle clipBounds, Rectangle cellBnds, int rowIndex, 
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, 
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The base cell paints first; the background fill, border and text then draw over it
            // in that order, so the text ends up on top.
            base.Paint(grphcs, clipBounds, cellBnds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // The background is filled only when the grid asks for that paint part.
            if ((paintParts & DataGridViewPaintParts.Background) != 0)
            {
                grphcs.FillRectangle(GetCurrentBrush(cellState, cellStyle), cellBnds);
            }

            PaintBorder(grphcs, clipBounds, cellBnds, cellStyle, advancedBorderStyle);
            // Same layout as sizing but with drawing on; a value of another type throws
            // InvalidCastException here, and null draws no text.
            DrawCell(grphcs, (ZALVEROPartItem)formattedValue, cellBnds, true);
        }

        /// <summary>
        /// Returns the type of the formatted value associated with the cell.
        /// </summary>
        public override Type FormattedValueType
        {
            // The formatted value is the part item while ValueType below is string, the pairing
            // that GetFormattedValue and GetValue follow.
            get { return typeof(ZALVEROPartItem); }
        }

        /// <summary>
        /// Returns the type of the cell's value
        /// </summary>
        public override Type ValueType
        {
            get { return typeof(string); }
        }

        #endregion
    }
}
