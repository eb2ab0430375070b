/*
 * The grid column whose cells are DataGridViewProductCell, so a column bound to a part item draws
 * its part number and description.
 */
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
        }
    }
}
