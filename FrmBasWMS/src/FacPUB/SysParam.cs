/*
 * Holds the login parameters and connection strings as static, settable properties. Each is filled
 * from App.config app settings or connection strings when the class is first used. It also exposes
 * the database server's clock in two forms. SysDate asks the server on every read through
 * Wordbook.ExecuteScalar, which itself uses ConnectionString from this class.
 * StaticServerShortDate keeps the date part of its first read for the rest of the process.
 */
using System;
using System.Configuration;

namespace FacPUB
{
    /// <summary>
    /// 系统参数：登录时由主程序设定（取自 App.config），日期取数据库服务器时间
    /// </summary>
    public static class SysParam
    {
        #region 登录参数
        /// <summary>
        /// 公司ID
        /// </summary>
        public static string Company { get; set; } = ConfigurationManager.AppSettings["Company"];

        /// <summary>
        /// 系统语言：CN/TW/EN/JP/KR
        /// </summary>
        public static string SystemLanguage { get; set; } = ConfigurationManager.AppSettings["SystemLanguage"];

        /// <summary>
        /// 当前用户
        /// </summary>
        public static string UserID { get; set; } = ConfigurationManager.AppSettings["UserID"];

        /// <summary>
        /// 数据库标识
        /// </summary>
        public static string DBFlag { get; set; } = ConfigurationManager.AppSettings["DBFlag"];

        /// <summary>
        /// 仓管系统自身的仓库
        /// </summary>
        public static string WmsStockID { get; set; } = ConfigurationManager.AppSettings["WmsStockID"];

        /// <summary>
        /// 子系统代码（9 为 POS）
        /// </summary>
        public static string InSubSystem { get; set; } = ConfigurationManager.AppSettings["InSubSystem"];

        /// <summary>
        /// 仓管系统调用方式（hwcf 为 WCF）
        /// </summary>
        public static string WMSCallType { get; set; } = ConfigurationManager.AppSettings["WMSCallType"];
        #endregion

        #region 连接字符串
        /// <summary>
        /// 客户端数据库连接字符串
        /// </summary>
        public static string ConnectionString { get; set; } = ConfigurationManager.ConnectionStrings["WMS"].ConnectionString;

        /// <summary>
        /// 中心服务器数据库连接字符串
        /// </summary>
        public static string ServerConnectionString { get; set; } = ConfigurationManager.ConnectionStrings["WmsServer"].ConnectionString;
        #endregion

        #region 服务器日期
        /// <summary>
        /// Null until StaticServerShortDate is first read. It then holds the date part of that
        /// server time and is never assigned again.
        /// </summary>
        private static DateTime? staticServerShortDate;

        /// <summary>
        /// 系统日期（数据库服务器当前时间）
        /// </summary>
        public static DateTime SysDate
        {
            // Not cached: every read runs a query on the client connection, so two reads in one
            // operation can return different times.
            get { return GetServerDate(); }
        }

        /// <summary>
        /// 服务器日期（不含时间，首次取得后不变）
        /// </summary>
        public static DateTime StaticServerShortDate
        {
            get
            {
                // Filled on first use only. The time part is dropped, so a first read at 23:59:30
                // stores that day at 00:00:00, and later reads keep returning that day even after
                // midnight.
                if (staticServerShortDate == null) staticServerShortDate = GetServerDate().Date;
                return staticServerShortDate.Value;
            }
        }

        /// <summary>
        /// 取数据库服务器的当前时间
        /// </summary>
        private static DateTime GetServerDate()
        {
            // CURRENT_TIMESTAMP is evaluated on the database server, so the result follows the
            // server clock rather than the client's.
            return Convert.ToDateTime(Wordbook.ExecuteScalar("Select CURRENT_TIMESTAMP"));
        }
        #endregion
    }
}
