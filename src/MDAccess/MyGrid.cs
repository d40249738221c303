/*
 * Derives a grid from DataGridView without adding any behavior.
 */
using System.Windows.Forms;

namespace MDAccess
{
    public class MyGrid : DataGridView
    {
        public MyGrid()
        {
        }
    }
}
