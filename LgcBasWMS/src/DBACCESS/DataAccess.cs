/*
 * Static helpers over the Database class of the SqlServer namespace. The methods that take a
 * connection string open a fresh connection, run one query, scalar or batch, and dispose the
 * connection before returning. RunProc instead works on a connection from the caller, such as one
 * from GetConn. It opens that connection if needed and closes it only when closeConn is true, so
 * one connection can serve several procedure calls. ExecuteSql runs all its statements in a single
 * transaction.
 */
using System.Collections.Generic;
using System.Data;
using SqlServer;

namespace DBACCESS
{
    /// <summary>
    /// 数据访问类
    /// </summary>
    public static class DataAccess
    {
        /// <summary>
        /// 执行查询，每个结果集一个表
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public static DataSet ExecDataSetQuery(string connString, string sql)
        {
            // The using block disposes the connection even if the query throws. The DataSet is
            // filled before disposal, so the caller gets the data with no open connection.
            using (IDbConnection conn = Database.Connect(connString))
            {
                conn.Open();
                return Database.Fill(Database.Command(conn, sql));
            }
        }

        /// <summary>
        /// 构造输入参数
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="type">参数类型</param>
        /// <param name="size">长度（0 为默认）</param>
        /// <param name="value">参数值</param>
        /// <returns></returns>
        public static IDbDataParameter CreateInParam<T>(string name, DbType type, int size, T value)
        {
            return Database.Parameter(name, type, size, value);
        }

        /// <summary>
        /// 得到连接
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        public static IDbConnection GetConn(string connString)
        {
            // The connection is returned unopened and the caller owns it: pass it to RunProc, then
            // close or dispose it afterwards.
            return Database.Connect(connString);
        }

        /// <summary>
        /// 执行存储过程，返回结果集
        /// </summary>
        /// <param name="conn">连接</param>
        /// <param name="prms">参数</param>
        /// <param name="procName">存储过程名</param>
        /// <param name="closeConn">执行后关闭连接</param>
        /// <returns></returns>
        public static DataSet RunProc(IDbConnection conn, IDbDataParameter[] prms, string procName, bool closeConn)
        {
            try
            {
                // A connection that is already open is reused as it is, so several calls can share
                // it when closeConn is false.
                if (conn.State != ConnectionState.Open) conn.Open();
                return Database.Fill(Database.Procedure(conn, procName, prms));
            }
            finally
            {
                // This runs whether the procedure succeeds or throws. With closeConn false, the
                // connection stays open for the caller's next call.
                if (closeConn) conn.Close();
            }
        }

        /// <summary>
        /// 返回第一行第一列，无数据时为 null
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public static object ExecuteScalar(string connString, string sql)
        {
            using (IDbConnection conn = Database.Connect(connString))
            {
                conn.Open();
                // IDbCommand.ExecuteScalar gives null when there is no row and DBNull.Value when
                // the first cell is null, so callers must check for both.
                return Database.Command(conn, sql).ExecuteScalar();
            }
        }

        /// <summary>
        /// 在一个事务中执行多条语句
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="sqls">sql语句集合</param>
        public static void ExecuteSql(string connString, List<string> sqls)
        {
            using (IDbConnection conn = Database.Connect(connString))
            {
                conn.Open();
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    // Every command is bound to tran; an empty list commits an empty transaction.
                    foreach (string sql in sqls)
                    {
                        IDbCommand cmd = Database.Command(conn, sql);
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                    }
                    // Reached only when every statement succeeded. An exception skips Commit, and
                    // the using block then disposes the transaction without committing it.
                    tran.Commit();
                }
            }
        }
    }
}
