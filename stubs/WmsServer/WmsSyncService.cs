// 中心 WMS 服务器 WCF 数据同步服务的替身：客户端经 WCF 调用的服务操作（服务器时间、模块资料表按条件的资料、
// POS 下载状态），在中心服务器数据库（连接字符串设定 "WmsServer"，即 wms_server）上执行。
using System;
using System.Data;
using SqlServer;

namespace WmsServer
{
    /// <summary>
    /// 数据同步服务（中心服务器）
    /// </summary>
    public class WmsSyncService
    {
        /// <summary>
        /// 中心服务器数据库连接字符串
        /// </summary>
        private readonly string connString;

        /// <param name="connString">中心服务器数据库连接字符串</param>
        public WmsSyncService(string connString)
        {
            this.connString = connString;
        }

        /// <summary>
        /// 服务器当前时间
        /// </summary>
        public DateTime GetServerDateTime()
        {
            return Convert.ToDateTime(Query("Select CURRENT_TIMESTAMP").Rows[0][0]);
        }

        /// <summary>
        /// 模块资料表中符合条件的资料
        /// </summary>
        /// <param name="tableName">资料表</param>
        /// <param name="fieldList">字段（以 "," 分隔，为空时全部字段）</param>
        /// <param name="whereList">条件（为空时全部资料）</param>
        public DataTable GetTableData(string tableName, string fieldList, string whereList)
        {
            string sql = "Select " + (string.IsNullOrEmpty(fieldList) ? "*" : fieldList) + " From " + tableName;
            if (!string.IsNullOrWhiteSpace(whereList))
                sql += " Where " + whereList;
            DataTable dt = Query(sql);
            dt.TableName = tableName;
            return dt;
        }

        /// <summary>
        /// 记录 POS 促销资料下载到的时间（写入服务器的下载记录）
        /// </summary>
        /// <param name="companyID">公司</param>
        /// <param name="endDate">下载截止时间（yyyy-MM-dd HH:mm:ss）</param>
        public void UpdatePOSDownloadStatus(string companyID, string endDate)
        {
            Query("Insert Into Wms_SyncLog(CompanyID,ModuleCode,TableName,EndDate,SyncStatus,ModifyDTM) Values('"
                + companyID.Replace("'", "''") + "','SD_Pos_SalPromotion','SD_Pos_SalPromotion','"
                + endDate.Replace("'", "''") + "',1,CURRENT_TIMESTAMP)");
        }

        /// <summary>
        /// 在中心服务器数据库执行语句，返回第一个结果集（无结果集时为空表）
        /// </summary>
        private DataTable Query(string sql)
        {
            using (IDbConnection conn = Database.Connect(connString))
            {
                conn.Open();
                DataSet ds = Database.Fill(Database.Command(conn, sql));
                return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            }
        }
    }
}
