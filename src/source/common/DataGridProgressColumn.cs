/*
 * Defines a DataGridView image column whose new cells are cloned from a DataGridProgressCell
 * template.
 */
using System.Windows.Forms;

namespace pellenix.centro.core.client.source.common
{
    public sealed class DataGridProgressColumn : DataGridViewImageColumn
    {        

        public DataGridProgressColumn()
        {
            this.CellTemplate = new DataGridProgressCell();
        }

    }

}
