/*
 * Small Windows Forms helpers: a test whether a point lies on any screen, a shield icon of system
 * size, and a cell-by-cell swap of two DataGridView rows.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SearchF
{
    internal static class FormUtility
    {
        #region Public Methods

        //*****************************************************************************
        //指定した位置がいずれかの画面上にあるか
        //*****************************************************************************
        public static bool VisibleOnScreen(Point point)
        {
            // WorkingArea excludes taskbars, so a point on a taskbar counts as off screen.
            return Screen.AllScreens.Any(screen => screen.WorkingArea.Contains(point));
        }

        //*****************************************************************************
        //管理者権限の盾アイコンを取得
        //*****************************************************************************
        public static Icon GetShieldIcon(bool small)
        {
            // A new Icon of the requested size is built from the shared system icon, so the caller
            // can dispose it without affecting SystemIcons.Shield.
            return new Icon(SystemIcons.Shield, small ? SystemInformation.SmallIconSize : SystemInformation.IconSize);
        }

        //*****************************************************************************
        //DataGridViewの2行のセルの値を入れ替える
        //*****************************************************************************
        public static void SwapRows(DataGridView dataGridView, int rowIndex1, int rowIndex2)
        {
            var row1 = dataGridView.Rows[rowIndex1];
            var row2 = dataGridView.Rows[rowIndex2];
            // Only cell values move; the row objects with their styles and tags stay in place, and
            // equal indexes leave the row unchanged.
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                var value = row1.Cells[i].Value;
                row1.Cells[i].Value = row2.Cells[i].Value;
                row2.Cells[i].Value = value;
            }
        }

        #endregion Public Methods
    }
}
