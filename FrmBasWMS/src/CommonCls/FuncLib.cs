/*
 * Turns the rows of a DataTable into SQL text. It builds one Insert per row using every column, or
 * one Delete per row keyed on the columns marked as primary keys. Both paths render each value
 * through SqlValue, which writes every non-null value as a quoted literal and leaves the
 * conversion to the target column type to the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace CommonCls
{
    /// <summary>
    /// 公共函数：由资料表生成 SQL 语句
    /// </summary>
    public static class FuncLib
    {
        /// <summary>
        /// 每行一条 Insert 语句（字段为表的各列）
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="dt">资料</param>
        /// <returns></returns>
        public static List<string> GetAllRowSaveSql(string tableName, DataTable dt)
        {
            // The column names are collected once, and each row's values are read in the same
            // dt.Columns order, so names and values always line up position by position.
            List<string> columns = new List<string>();
            foreach (DataColumn col in dt.Columns)
            {
                columns.Add(col.ColumnName);
            }
            List<string> sqls = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                List<string> values = new List<string>();
                foreach (DataColumn col in dt.Columns)
                {
                    values.Add(SqlValue(row[col]));
                }
                // For example, a table T with columns Code and Qty and a row ("A1", 5) gives:
                // Insert Into T (Code,Qty) Values ('A1','5').
                sqls.Add("Insert Into " + tableName + " (" + string.Join(",", columns) + ") Values (" + string.Join(",", values) + ")");
            }
            return sqls;
        }

        /// <summary>
        /// 每行一条 Delete 语句，条件为标记了 ExtendedProperties["PrimaryKey"] 的列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="dt">资料</param>
        /// <returns></returns>
        public static List<string> GetAllRowDeleteSql(string tableName, DataTable dt)
        {
            List<DataColumn> keys = new List<DataColumn>();
            foreach (DataColumn col in dt.Columns)
            {
                // A column counts as a key only when its "PrimaryKey" property is the boxed bool
                // true. A missing property is null, and a string such as "True" is not equal to
                // true, so neither counts.
                if (true.Equals(col.ExtendedProperties["PrimaryKey"])) keys.Add(col);
            }
            List<string> sqls = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                List<string> where = new List<string>();
                foreach (DataColumn col in keys)
                {
                    where.Add(col.ColumnName + " = " + SqlValue(row[col]));
                }
                // With key columns Company and Code, a row gives, for example: Delete From T Where
                // Company = 'X' And Code = '01'.
                sqls.Add("Delete From " + tableName + " Where " + string.Join(" And ", where));
            }
            return sqls;
        }

        /// <summary>
        /// 值写成 SQL 常量：加单引号（内部单引号成对），空值为 NULL，由数据库按字段类型转换
        /// </summary>
        internal static string SqlValue(object value)
        {
            // Both a null reference and DBNull become the unquoted keyword NULL.
            if (value == null || value == DBNull.Value) return "NULL";
            // Dates use a fixed invariant pattern with milliseconds, so the text does not depend
            // on the client's regional settings.
            if (value is DateTime) return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            // Numbers are converted with the invariant culture, so 1.5 stays '1.5' and never
            // becomes '1,5'. Embedded quotes are doubled, so O'Neil becomes 'O''Neil'.
            return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }
    }
}
