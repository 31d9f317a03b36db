/*
 * Runs statements against the client database through DataAccess, always with
 * SysParam.ConnectionString. The query helpers return the first table or the first scalar, and the
 * scalar helper feeds the code generators. Codes come from one of two sources. One is Max of a key
 * column, optionally limited to keys starting with a company prefix. The other is a
 * Sys_SerialNumber counter per company and object flag, incremented and read back in one batch.
 * GetSingleTitle maps a ';' list of field names to titles in the system language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBACCESS;

namespace FacPUB
{
    /// <summary>
    /// 客户端数据访问：经 DataAccess 以客户端连接字符串执行语句，取流水号、字段标题
    /// </summary>
    public static class Wordbook
    {
        #region 执行语句
        /// <summary>
        /// 执行查询，返回第一个结果集（无结果集时为空表）
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public static DataTable ExecutQuery(string sql)
        {
            DataSet ds = DataAccess.ExecDataSetQuery(SysParam.ConnectionString, sql);
            // A statement that returns no result set gives zero tables. An empty DataTable is
            // returned in that case, so callers can read Rows without a null check.
            if (ds.Tables.Count > 0) return ds.Tables[0];
            return new DataTable();
        }

        /// <summary>
        /// 返回第一行第一列，无数据时为 null
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public static object ExecuteScalar(string sql)
        {
            return DataAccess.ExecuteScalar(SysParam.ConnectionString, sql);
        }

        /// <summary>
        /// 返回第一行第一列并转换为 T，无数据时为 T 的默认值
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public static T ExecuteScalar<T>(string sql)
        {
            object value = ExecuteScalar(sql);
            // Null and DBNull both map to default(T), e.g. 0 for int and null for string. A
            // missing row and a NULL value therefore look the same to the caller.
            if (value == null || value == DBNull.Value) return default(T);
            // The value must be convertible to T: a numeric 42 asked as int gives 42, while the
            // text "abc" asked as int throws FormatException.
            return (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// 在一个事务中执行多条语句
        /// </summary>
        /// <param name="sqls">sql语句集合</param>
        public static void ExecutSql(List<string> sqls)
        {
            // The whole list goes to DataAccess in one call rather than one call per statement.
            DataAccess.ExecuteSql(SysParam.ConnectionString, sqls);
        }

        /// <summary>
        /// 执行一段语句（多条语句按行排列）
        /// </summary>
        /// <param name="sql">sql语句</param>
        public static void ExecutSql(string sql)
        {
            // Wrapped in a one-item list so a single text, even one spanning several lines, goes
            // through the same DataAccess path as the batch overload.
            DataAccess.ExecuteSql(SysParam.ConnectionString, new List<string> { sql });
        }
        #endregion

        #region 流水号
        /// <summary>
        /// 表中最大主键加一（IsISN 0/1），按位数补零
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="keyField">主键字段</param>
        /// <param name="digits">位数</param>
        /// <returns></returns>
        public static string GetMaxCode(string tableName, string keyField, int digits)
        {
            // Max is taken over the whole table with no filter. The key must hold numbers or
            // numeric text for Convert.ToInt64 below.
            object max = ExecuteScalar("Select Max(" + keyField + ") From " + tableName);
            // An empty table yields NULL, so the first code is 1.
            long next = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt64(max) + 1;
            // PadLeft only widens. With 4 digits, 7 becomes "0007", but 12345 stays "12345" and is
            // not cut.
            return next.ToString().PadLeft(digits, '0');
        }

        /// <summary>
        /// 取流水号（IsISN 2/3）：Sys_SerialNumber 按前缀（公司）与对象标识累加 count，返回其中第一个号，前缀 + 补零的位数
        /// </summary>
        /// <param name="company">前缀（公司ID，可为空）</param>
        /// <param name="objFlag">对象标识</param>
        /// <param name="count">取号个数</param>
        /// <param name="digits">位数</param>
        /// <returns></returns>
        public static string GetMaxCode(string company, string objFlag, int count, int digits)
        {
            // Quotes are doubled so company and flag stay inside their string literals. Replace is
            // called on both, so neither may be null.
            string where = " Where CompanyID = '" + company.Replace("'", "''") + "' And ObjFlag = '" + objFlag.Replace("'", "''") + "'";
            //累加与读回在同一批语句（同一事务）中，读到的是本次累加后的值
            long maxNo = Convert.ToInt64(ExecuteScalar(
                "Update Sys_SerialNumber Set MaxNo = MaxNo + " + count + where
                + " Insert Into Sys_SerialNumber (CompanyID, ObjFlag, MaxNo) Select '" + company.Replace("'", "''") + "', '" + objFlag.Replace("'", "''") + "', " + count
                    + " Where Not Exists (Select 1 From Sys_SerialNumber" + where + ")"
                + " Select MaxNo From Sys_SerialNumber" + where));
            // maxNo is the counter after this call's increment, so the first reserved number is
            // maxNo - count + 1. For example, a stored 10 with count 3 becomes 13, and company +
            // "11" padded is returned; 12 and 13 are left for the caller. For a new pair the
            // Insert stores count, so the first number is 1.
            return company + (maxNo - count + 1).ToString().PadLeft(digits, '0');
        }

        /// <summary>
        /// 按公司取流水号（IsISN 4）：公司ID + 补零的位数
        /// </summary>
        /// <param name="company">公司ID</param>
        /// <param name="objFlag">对象标识</param>
        /// <param name="count">取号个数</param>
        /// <param name="digits">位数</param>
        /// <returns></returns>
        public static string GetMaxCodeByCompany(string company, string objFlag, int count, int digits)
        {
            // Same as the four-argument GetMaxCode: the company is both the counter key and the
            // code prefix.
            return GetMaxCode(company, objFlag, count, digits);
        }

        /// <summary>
        /// 按公司取表中最大主键加一（IsISN 5）：公司ID + 补零的位数
        /// </summary>
        /// <param name="company">公司ID</param>
        /// <param name="tableName">表名</param>
        /// <param name="keyField">主键字段</param>
        /// <param name="digits">位数</param>
        /// <returns></returns>
        public static string GetMaxCodeByCompany(string company, string tableName, string keyField, int digits)
        {
            // Like 'company%' limits Max to keys that begin with the company.
            object max = ExecuteScalar("Select Max(" + keyField + ") From " + tableName
                + " Where " + keyField + " Like '" + company.Replace("'", "''") + "%'");
            // The prefix is cut off before the number is parsed. With company "A1" and Max
            // "A10042", Substring gives "0042", so next is 43. The rest of the key must parse as
            // an integer, or ToInt64 throws.
            long next = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt64(max.ToString().Substring(company.Length)) + 1;
            // Continuing the example with 4 digits, the result is "A10043".
            return company + next.ToString().PadLeft(digits, '0');
        }
        #endregion

        #region 字段标题
        /// <summary>
        /// 取模块字段在系统语言下的标题，以 ";" 连接
        /// </summary>
        /// <param name="moduleCode">模块代码</param>
        /// <param name="fieldList">字段（以 ";" 分隔）</param>
        /// <returns></returns>
        public static string GetSingleTitle(string moduleCode, string fieldList)
        {
            // The title column follows the language code, e.g. EN reads ENFieldTitle.
            // Sys_SingleField therefore needs one such column per language in use.
            string titleField = SysParam.SystemLanguage + "FieldTitle";
            // All fields of the module are read in one query and then matched in memory, however
            // many fields are asked for.
            DataTable dt = ExecutQuery("Select FieldName, " + titleField + " From Sys_SingleField Where ModuleCode = '" + moduleCode.Replace("'", "''") + "'");
            List<string> titles = new List<string>();
            foreach (string field in fieldList.Split(';'))
            {
                // DataTable.Select has its own expression syntax. Doubling the quote keeps a name
                // that contains ' from breaking the filter.
                DataRow[] rows = dt.Select("FieldName = '" + field.Replace("'", "''") + "'");
                // An unknown field falls back to its own name, so the result has as many ';' parts
                // as the input, in the same order. Storer relies on this for its fixed indexes.
                titles.Add(rows.Length > 0 ? rows[0][titleField].ToString().Trim() : field);
            }
            return string.Join(";", titles);
        }
        #endregion
    }
}
