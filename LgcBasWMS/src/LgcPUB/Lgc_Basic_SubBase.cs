/*
 * Generic handling of basic-data modules, driven by definition tables. GetSingleInfo reads a
 * module's Sys_SingleInfo row and its field list, and SelectRecord and SaveRecord take the table,
 * view and key field names from that first row. SelectRecord reads the rows and overlays texts
 * stored per language in Sys_UserDataLan. SaveRecord turns the changed rows of a DataTable into
 * Insert, Update and Delete statements run in one transaction. CheckData looks for a key value in
 * the tables listed in Sys_SingleRefer. Values are written as SQL literals by SqlValue, while
 * table and field names from the definitions go into the SQL as they are.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using DBACCESS;

namespace LgcPUB
{
    /// <summary>
    /// 基础资料通用业务逻辑层：按 Sys_SingleInfo、Sys_SingleField、Sys_SingleRefer 的定义查询、保存、检查引用
    /// </summary>
    public class Lgc_Basic_SubBase : LgcBasic_Base
    {
        public Lgc_Basic_SubBase()
        {
        }

        #region 模块定义
        /// <summary>
        /// 模块定义：Tables[0] 为 Sys_SingleInfo 的行，Tables[1] 为按 ShowSequence 排序的字段定义
        /// </summary>
        /// <param name="connString">数据连接</param>
        /// <param name="sysLang">客户端语言参数</param>
        /// <param name="moduleCode">模块代码</param>
        /// <returns></returns>
        public DataSet GetSingleInfo(string connString, string sysLang, string moduleCode)
        {
            // The two Selects are sent as one batch, giving two tables in the returned DataSet.
            string code = SqlValue(moduleCode);
            string sql = "Select * From Sys_SingleInfo Where ModuleCode = " + code
                + " Select * From Sys_SingleField Where ModuleCode = " + code + " Order By ShowSequence";
            return DataAccess.ExecDataSetQuery(connString, sql);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询模块资料（ViewName，为空时 TableName）
        /// </summary>
        /// <param name="connString">数据连接</param>
        /// <param name="sysLang">客户端语言参数</param>
        /// <param name="moduleCode">模块代码</param>
        /// <param name="whereSql">条件（空为全部）</param>
        /// <returns></returns>
        public DataSet SelectRecord(string connString, string sysLang, string moduleCode, string whereSql)
        {
            // Throws when moduleCode has no Sys_SingleInfo row; here the exception is not caught.
            DataRow info = GetSingleInfo(connString, sysLang, moduleCode).Tables[0].Rows[0];
            string source = info["ViewName"].ToString().Trim();
            if (source == string.Empty) source = info["TableName"].ToString().Trim();
            string sql = "Select * From " + source;
            // whereSql is appended as given after Where; a null or blank value reads every row.
            if ((whereSql ?? string.Empty).Trim() != string.Empty) sql += " Where " + whereSql;
            DataSet ds = DataAccess.ExecDataSetQuery(connString, sql);

            //按语言保存的字段取该语言的值，没有的保留基本值
            string key = info["KeyFieldName"].ToString().Trim();
            // Loads the texts saved for this module in the client language sysLang.
            DataTable lan = DataAccess.ExecDataSetQuery(connString, "Select KeyValue, FieldName, FieldValue From Sys_UserDataLan Where ModuleCode = "
                + SqlValue(moduleCode) + " And Lang = " + SqlValue(sysLang)).Tables[0];
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // The key has its quotes doubled for DataTable.Select. For a row with key A01 and
                // a text row (A01, StorerName, Shelf A), StorerName becomes Shelf A. Each
                // FieldName must be a column of the result, or the assignment throws.
                foreach (DataRow value in lan.Select("KeyValue = '" + row[key].ToString().Replace("'", "''") + "'"))
                {
                    row[value["FieldName"].ToString()] = value["FieldValue"];
                }
            }
            // Marks the overlaid values as original, so the rows are Unchanged. A later
            // GetChanges, or the RowState check in SaveRecord, then does not take the translations
            // for edits.
            ds.AcceptChanges();
            return ds;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存新增、修改、删除的行（一个事务）
        /// </summary>
        /// <param name="connString">数据连接</param>
        /// <param name="sysLang">客户端语言参数</param>
        /// <param name="moduleCode">模块代码</param>
        /// <param name="changes">有变动的行</param>
        /// <returns>"0" 成功，否则为错误信息</returns>
        public string SaveRecord(string connString, string sysLang, string moduleCode, DataTable changes)
        {
            try
            {
                // A module with no definition row throws here, and the exception message is
                // returned to the caller.
                DataRow info = GetSingleInfo(connString, sysLang, moduleCode).Tables[0].Rows[0];
                string table = info["TableName"].ToString().Trim();
                string key = info["KeyFieldName"].ToString().Trim();
                DataColumnCollection tableCols = GetColumns(connString, table);
                //只保存表中有的字段
                List<DataColumn> cols = new List<DataColumn>();
                foreach (DataColumn col in changes.Columns)
                {
                    // Client columns missing from the table, such as ones that come only from the
                    // view, are left out; DataColumnCollection.Contains ignores case.
                    if (tableCols.Contains(col.ColumnName)) cols.Add(col);
                }

                List<string> sqls = new List<string>();
                foreach (DataRow row in changes.Rows)
                {
                    // Unchanged rows produce no statement.
                    if (row.RowState == DataRowState.Added)
                    {
                        List<string> names = new List<string>(), values = new List<string>();
                        foreach (DataColumn col in cols)
                        {
                            //空值不写，由表的默认值填入
                            if (row[col] == DBNull.Value) continue;
                            names.Add(col.ColumnName);
                            values.Add(SqlValue(row[col]));
                        }
                        sqls.Add("Insert Into " + table + "(" + string.Join(",", names) + ") Values(" + string.Join(",", values) + ")");
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        List<string> sets = new List<string>();
                        foreach (DataColumn col in cols)
                        {
                            // Unlike the insert, every kept column is written, a DBNull one as
                            // Null. The key column is written too, since the row is found by its
                            // original key.
                            sets.Add(col.ColumnName + " = " + SqlValue(row[col]));
                        }
                        // The Where uses the original key, so a row whose key was edited is still
                        // found.
                        sqls.Add("Update " + table + " Set " + string.Join(",", sets) + KeyWhere(row, key, tableCols));
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row has only its Original version, which is why KeyWhere reads
                        // that version.
                        sqls.Add("Delete From " + table + KeyWhere(row, key, tableCols));
                    }
                }
                // All statements run in one transaction. If one fails, nothing is committed and
                // the exception message is returned below.
                DataAccess.ExecuteSql(connString, sqls);
                return "0";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 按原始主键（与公司）定位行的条件
        /// </summary>
        private static string KeyWhere(DataRow row, string key, DataColumnCollection tableCols)
        {
            // Called only for Modified and Deleted rows, which have an Original version; an Added
            // row has none.
            string where = " Where " + key + " = " + SqlValue(row[key, DataRowVersion.Original]);
            // CompanyID is added only when both the table and the changed rows have that column.
            if (tableCols.Contains("CompanyID") && row.Table.Columns.Contains("CompanyID"))
            {
                where += " And CompanyID = " + SqlValue(row["CompanyID", DataRowVersion.Original]);
            }
            return where;
        }

        /// <summary>
        /// 值写成 SQL 常量
        /// </summary>
        private static string SqlValue(object value)
        {
            if (value == null || value == DBNull.Value) return "Null";
            // DateTime is tested before IFormattable, which it also implements, so dates always
            // get this fixed invariant format with milliseconds.
            if (value is DateTime) return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            // Numbers are written in invariant format and quoted, so 1234.5 gives '1234.5' even
            // where the current culture uses a decimal comma.
            if (value is IFormattable) return "'" + ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture) + "'";
            // Everything else goes through ToString with its quotes doubled: a bool is written as
            // 'True', and ab'c gives 'ab''c'.
            return "'" + value.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// 表的字段
        /// </summary>
        private static DataColumnCollection GetColumns(string connString, string table)
        {
            // Where 1 = 0 returns no rows, only the column list.
            return DataAccess.ExecDataSetQuery(connString, "Select * From " + table + " Where 1 = 0").Tables[0].Columns;
        }
        #endregion

        #region 引用检查
        /// <summary>
        /// 删除前检查资料是否被引用
        /// </summary>
        /// <param name="connString">数据连接</param>
        /// <param name="sysLang">客户端语言参数</param>
        /// <param name="moduleCode">模块代码</param>
        /// <param name="companyID">公司ID</param>
        /// <param name="keyValue">主键值</param>
        /// <returns>"0" 已被引用，"1" 未被引用</returns>
        public string CheckData(string connString, string sysLang, string moduleCode, string companyID, string keyValue)
        {
            DataTable refers = DataAccess.ExecDataSetQuery(connString,
                "Select RefTableName,RefFieldName From Sys_SingleRefer Where ModuleCode = " + SqlValue(moduleCode)).Tables[0];
            // A module with no references returns "1".
            foreach (DataRow refer in refers.Rows)
            {
                string table = refer["RefTableName"].ToString().Trim();
                // Top 1 1 only tests whether any row holds the key.
                string sql = "Select Top 1 1 From " + table + " Where " + refer["RefFieldName"].ToString().Trim() + " = " + SqlValue(keyValue);
                // Each reference costs a schema query to see whether its table has CompanyID; the
                // company is matched only when it does.
                if (GetColumns(connString, table).Contains("CompanyID")) sql += " And CompanyID = " + SqlValue(companyID);
                // The first table holding the key returns "0". Here "0" means referenced, while
                // SaveRecord uses "0" for success.
                if (DataAccess.ExecDataSetQuery(connString, sql).Tables[0].Rows.Count > 0) return "0";
            }
            return "1";
        }
        #endregion
    }
}
