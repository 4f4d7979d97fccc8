/*
 * Extension helpers for finding DataGrid cells and rows, plus a generic visual-child search; as
 * written, GetCell and GetRow return null and GetVisualChild returns default(T).
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    public static class DataGridPlus
    {
        public static DataGridCell GetCell(this DataGrid dataGrid, int rowIndex, int columnIndex)
        {
            return null;
        }

        public static DataGridRow GetRow(this DataGrid dataGrid, int rowIndex)
        {
            return null;
        }

        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            return default(T);
        }
    }
}
