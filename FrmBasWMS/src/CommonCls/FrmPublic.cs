/*
 * Fills DevExpress lookup editors with base data for a data module. The rows come from
 * LookUpData.GetBaseData, which returns a copy of the cached table when there is no filter and
 * otherwise runs a filtered query. SetLookUpEdit rebuilds the dropdown's grid columns from a
 * ";"-separated field list and matching titles, and the system-state helpers reuse it. The state
 * helpers bind StateType as the value and show the state-name column for the current system
 * language.
 */
using System.Data;
using DevExpress.XtraEditors;
using FacPUB;

namespace CommonCls
{
    /// <summary>
    /// 窗体公共设置：下拉框的基础资料
    /// </summary>
    public static class FrmPublic
    {
        /// <summary>
        /// 设定表格下拉框：资料模块的资料（按条件过滤），显示列 "A;B"，值列与显示列
        /// </summary>
        /// <param name="module">调用窗体的模块代码</param>
        /// <param name="dataModuleCode">资料模块代码</param>
        /// <param name="glu">表格下拉框</param>
        /// <param name="showFields">显示的字段（以 ";" 分隔）</param>
        /// <param name="valueMember">值字段</param>
        /// <param name="displayMember">显示字段</param>
        /// <param name="filter">过滤条件</param>
        public static void SetLookUpEdit(string module, string dataModuleCode, GridLookUpEdit glu, string showFields, string valueMember, string displayMember, string filter)
        {
            // With an empty filter the data source is a copy of the cached table, so sorting or
            // editing it here does not change the shared cache.
            glu.Properties.DataSource = LookUpData.GetBaseData(module, dataModuleCode, filter);
            glu.Properties.ValueMember = valueMember;
            glu.Properties.DisplayMember = displayMember;
            // Existing columns are cleared first, so calling this again on the same editor
            // replaces the columns rather than adding duplicates.
            glu.Properties.View.Columns.Clear();
            string[] fields = showFields.Split(';');
            // The titles come back as one ";"-separated string. It needs at least as many entries
            // as showFields, because titles[i] is read for every field.
            string[] titles = Wordbook.GetSingleTitle(dataModuleCode, showFields).Split(';');
            for (int i = 0; i < fields.Length; i++)
            {
                // Each field becomes a read-only text column with the default width and visible
                // order i. Its column name is the field name, so for example "Code;Name" gives
                // Code at position 0 and Name at position 1.
                glu.Properties.View.Columns.Add(DevColumn.CreateColumn("text", titles[i], fields[i], -1, i, true));
            }
        }

        /// <summary>
        /// 设定表格下拉框（不过滤）
        /// </summary>
        public static void SetLookUpEdit(string module, string dataModuleCode, GridLookUpEdit glu, string showFields, string valueMember, string displayMember)
        {
            SetLookUpEdit(module, dataModuleCode, glu, showFields, valueMember, displayMember, string.Empty);
        }

        /// <summary>
        /// 设定系统状态表格下拉框：值为 StateType，显示系统语言的状态名称
        /// </summary>
        /// <param name="module">调用窗体的模块代码</param>
        /// <param name="glu">表格下拉框</param>
        /// <param name="filter">过滤条件</param>
        public static void SetSysStateGridLookUpEdit(string module, GridLookUpEdit glu, string filter)
        {
            // The display column name is the system language code followed by "StateName". It is
            // used both as the single shown field and as the display member.
            string stateName = SysParam.SystemLanguage + "StateName";
            SetLookUpEdit(module, "SysState", glu, stateName, "StateType", stateName, filter);
        }

        /// <summary>
        /// 设定系统状态下拉框：数据源为 DataView，值为 StateType，显示系统语言的状态名称
        /// </summary>
        /// <param name="module">调用窗体的模块代码</param>
        /// <param name="dataModuleCode">资料模块代码</param>
        /// <param name="lue">下拉框</param>
        /// <param name="filter">过滤条件</param>
        public static void SetSysStateLookUpEdit(string module, string dataModuleCode, LookUpEdit lue, string filter)
        {
            // An empty sortType keeps the rows in the order the data table holds them.
            SetSysStateLookUpEdit(module, dataModuleCode, lue, filter, string.Empty);
        }

        /// <summary>
        /// 设定系统状态下拉框
        /// </summary>
        /// <param name="module">调用窗体的模块代码</param>
        /// <param name="dataModuleCode">资料模块代码</param>
        /// <param name="lue">下拉框</param>
        /// <param name="filter">过滤条件</param>
        /// <param name="sortType">"1" 按 StateType 排序</param>
        public static void SetSysStateLookUpEdit(string module, string dataModuleCode, LookUpEdit lue, string filter, string sortType)
        {
            // The DefaultView of the returned table is bound directly. When there is no filter,
            // that table is a copy, so the sort set next does not affect the cached rows.
            DataView dv = LookUpData.GetBaseData(module, dataModuleCode, filter).DefaultView;
            // Only the exact string "1" sorts by StateType. Any other value, including an empty
            // one, leaves the view unsorted.
            if (sortType == "1") dv.Sort = "StateType";
            lue.Properties.DataSource = dv;
            lue.Properties.ValueMember = "StateType";
            lue.Properties.DisplayMember = SysParam.SystemLanguage + "StateName";
        }
    }
}
