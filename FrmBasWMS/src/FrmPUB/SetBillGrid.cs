/*
 * Clears a grid view's column sorting and also removes any sort on the list behind its
 * GridControl, so rows appear in data-source order. A DataTable is replaced by its DefaultView,
 * because the table itself is not an IBindingList.
 */
using System.ComponentModel;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmPUB
{
    /// <summary>
    /// 单据表格设置
    /// </summary>
    public static class SetBillGrid
    {
        /// <summary>
        /// 取消表格的排序（按数据源原来的顺序显示）
        /// </summary>
        /// <param name="view">表格视图</param>
        public static void CancelDevGridSort(GridView view)
        {
            view.ClearSorting();
            if (view.GridControl == null) return;
            object source = view.GridControl.DataSource;
            if (source is DataTable) source = ((DataTable)source).DefaultView;
            IBindingList list = source as IBindingList;
            if (list != null && list.SupportsSorting && list.IsSorted) list.RemoveSort();
        }
    }
}
