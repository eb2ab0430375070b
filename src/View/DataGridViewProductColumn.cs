/*
 * The grid column whose cells are DataGridViewProductCell, so a column bound to a part item draws
 * its part number and description.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Renrizo.Catalog.EltaNo.View
{
    /// <summary>
    /// Provides a datagridview column of product cells
    /// </summary>
    public class DataGridViewProductColumn : DataGridViewColumn
    {
        /// <summary>
        /// Provides a constructor for this implementation
        /// </summary>
        public DataGridViewProductColumn() : base(new DataGridViewProductCell())
        {
            // The cell draws its own text. Mono's base cell also paints the formatted text, from
            // the cell's own style, which it does not create itself; the style is made here, its
            // text colours transparent, so that only the cell's drawing shows, as under .NET.
            CellTemplate.Style.ForeColor = Color.Transparent;
            CellTemplate.Style.SelectionForeColor = Color.Transparent;
        }
    }
}
