using System;
using System.Collections.Generic;
using System.Data;

namespace FacPUB
{
    /// <summary>
    /// 基础资料缓存：按资料模块代码保存其全部资料
    /// </summary>
    public static class BaseData
    {
        /// <summary>
        /// 已缓存的基础资料（模块代码 → 资料）
        /// </summary>
        private static readonly Dictionary<string, DataTable> baseDataList = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 设定（重新读取）资料模块的缓存
        /// </summary>
        /// <param name="dataModuleCode">资料模块代码</param>
        /// <param name="data">要缓存的资料，为 null 时从数据库重新读取</param>
        public static void SetBaseData(string dataModuleCode, DataTable data = null)
        {
            // The assignment replaces any existing entry, so this also refreshes the cache. With
            // null data, all rows are read from the module's source.
            baseDataList[dataModuleCode] = data ?? Wordbook.ExecutQuery("Select * From " + GetSourceName(dataModuleCode));
        }

        /// <summary>
        /// 取资料模块的缓存，未缓存时先读取
        /// </summary>
        /// <param name="dataModuleCode">资料模块代码</param>
        /// <returns></returns>
        internal static DataTable GetBaseData(string dataModuleCode)
        {
            // The first access loads the data. Later calls return the same cached table, so
            // callers must copy it before changing it.
            if (!baseDataList.ContainsKey(dataModuleCode)) SetBaseData(dataModuleCode);
            return baseDataList[dataModuleCode];
        }

        /// <summary>
        /// 资料模块的来源（Sys_SingleInfo 的 ViewName，为空时 TableName）
        /// </summary>
        /// <param name="dataModuleCode">资料模块代码</param>
        /// <returns></returns>
        internal static string GetSourceName(string dataModuleCode)
        {
            // Single quotes in the module code are doubled before it is put into the query.
            DataTable dt = Wordbook.ExecutQuery("Select TableName, ViewName From Sys_SingleInfo Where ModuleCode = '" + dataModuleCode.Replace("'", "''") + "'");
            // An unknown module code throws ArgumentException.
            if (dt.Rows.Count == 0) throw new ArgumentException("Sys_SingleInfo: " + dataModuleCode);
            // ViewName is preferred over TableName. A whitespace-only ViewName counts as empty.
            string source = dt.Rows[0]["ViewName"].ToString().Trim();
            return source != string.Empty ? source : dt.Rows[0]["TableName"].ToString().Trim();
        }
    }

    /// <summary>
    /// 弹出选择框、下拉框的基础资料
    /// </summary>
    public static class LookUpData
    {
        /// <summary>
        /// 取资料模块的资料：无条件时取缓存，有条件时按条件（SQL Where）从数据库读取
        /// </summary>
        /// <param name="formModule">调用窗体的模块代码</param>
        /// <param name="dataModuleCode">资料模块代码</param>
        /// <param name="filter">过滤条件</param>
        /// <returns></returns>
        public static DataTable GetBaseData(string formModule, string dataModuleCode, string filter)
        {
            // A null, empty or whitespace filter returns a copy of the cache, so the caller cannot
            // change the cached table.
            if (string.IsNullOrWhiteSpace(filter)) return BaseData.GetBaseData(dataModuleCode).Copy();
            // Any filter always queries the database and skips the cache. It must be valid SQL
            // Where text for the module's source.
            return Wordbook.ExecutQuery("Select * From " + BaseData.GetSourceName(dataModuleCode) + " Where " + filter);
        }
    }

    /// <summary>
    /// 单据模块的基础资料（同 LookUpData）
    /// </summary>
    public static class HKEMLookUpData
    {
        /// <summary>
        /// 取资料模块的资料，按条件过滤
        /// </summary>
        /// <param name="formModule">调用窗体的模块代码</param>
        /// <param name="dataModuleCode">资料模块代码</param>
        /// <param name="filter">过滤条件</param>
        /// <returns></returns>
        public static DataTable GetBaseData(string formModule, string dataModuleCode, string filter)
        {
            // Same behavior as LookUpData. formModule is passed through unchanged.
            return LookUpData.GetBaseData(formModule, dataModuleCode, filter);
        }
    }
}
