// Stands in for the AldaVio application: its grid helpers (fill the selected rows from the first selected row).
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace AldaVio
{
    public static class GridHelper
    {
        /// <summary>
        /// Copies the focused column's value of the first selected row into the other selected rows.
        /// </summary>
        public static void CopyGridSelectionDown(GridView view)
        {
            Fill(view, (first, k) => first);
        }

        /// <summary>
        /// Like CopyGridSelectionDown, but the k-th following row gets the first value plus k: numbers are added to,
        /// texts get their trailing number counted on (zero padding kept; a text without one gets k appended).
        /// </summary>
        public static void IncrementDownSelection(GridView view)
        {
            Fill(view, Increment);
        }

        private static void Fill(GridView view, Func<object, int, object> valueFor)
        {
            GridColumn column = FocusedColumn(view);
            int[] rows = view.GetSelectedRows();
            if (column == null || rows.Length < 2)
                return;
            object first = view.GetRowCellValue(rows[0], column);
            view.BeginUpdate();
            try
            {
                for (int k = 1; k < rows.Length; k++)
                    view.SetRowCellValue(rows[k], column, valueFor(first, k));
            }
            finally
            {
                view.EndUpdate();
            }
        }

        private static GridColumn FocusedColumn(GridView view)
        {
            if (view.GridControl == null || view.GridControl.CurrentCell == null)
                return null;
            return view.GridControl.CurrentCell.OwningColumn.Tag as GridColumn;
        }

        private static object Increment(object first, int k)
        {
            if (first is int)
                return (int)first + k;
            if (first is long)
                return (long)first + k;
            if (first is double)
                return (double)first + k;
            if (first is decimal)
                return (decimal)first + k;
            string text = Convert.ToString(first, CultureInfo.InvariantCulture) ?? "";
            Match m = Regex.Match(text, @"(\d+)$");
            if (!m.Success)
                return text + k.ToString(CultureInfo.InvariantCulture);
            long n = long.Parse(m.Value, CultureInfo.InvariantCulture) + k;
            return text.Substring(0, m.Index) + n.ToString(CultureInfo.InvariantCulture).PadLeft(m.Length, '0');
        }
    }
}
