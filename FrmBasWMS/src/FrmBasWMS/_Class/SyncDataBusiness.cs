/*
 * Downloads module data from the central server into the client database. GetModuleData lists the
 * sync modules with their last successful download time for this company and adds UI state
 * columns. It also returns the synced fields of each module. SyncData takes one module row and
 * fetches that module's fields from the server service, filtered by the row's WhereList. It then
 * writes each fetched row into the same client table in one ExecutSql batch, updating it if its
 * key exists and inserting it otherwise. The outcome is written back to the module row through the
 * SynchronizationContext captured at construction, so SyncData can run off the UI thread while the
 * row stays bound to a grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CommonCls;
using FacPUB;
using WmsServer;

namespace FrmBasWMS._Class
{
    /// <summary>
    /// 数据同步业务：经中心服务器的同步服务下载模块资料到客户端数据库
    /// </summary>
    public class SyncDataBusiness
    {
        #region 成员
        /// <summary>
        /// 中心服务器的同步服务
        /// </summary>
        private WmsSyncService wcfService = null;
        /// <summary>
        /// 创建时所在的界面线程：模块行绑定在表格上，其状态在该线程上修改
        /// </summary>
        private readonly SynchronizationContext uiContext = SynchronizationContext.Current ?? new SynchronizationContext();
        #endregion

        #region 构造函数
        /// <summary>
        /// Create on the UI thread: uiContext is captured here. If there is no context, a plain
        /// SynchronizationContext is used, whose Send runs the callback directly on the calling
        /// thread.
        /// </summary>
        public SyncDataBusiness()
        {
            // The service gets the central server connection string, not the client one that
            // Wordbook uses.
            wcfService = new WmsSyncService(SysParam.ServerConnectionString);
        }
        #endregion

        #region 服务器时间
        /// <summary>
        /// 取中心服务器的当前时间
        /// </summary>
        public DateTime GetWcfServerDateTime()
        {
            // This is the central server's time, which can differ from SysParam.SysDate read from
            // the client database.
            return wcfService.GetServerDateTime();
        }
        #endregion

        #region 同步模块
        /// <summary>
        /// 取同步模块：Tables[0] 模块及其上次下载时间，Tables[1] 模块明细（同步的字段）
        /// </summary>
        public DataSet GetModuleData()
        {
            // LastDownload is the latest EndDate among successful logs (SyncStatus 1) for this
            // company and module, or 1900-01-01 if there are none. {0} is filled with the company
            // ID.
            string sqlMaster = @"Select a.ModuleCode, a.ModuleName, a.TableName, a.KeyFieldName, a.SyncTimeType, a.WhereList,
                                IsNull((Select Max(b.EndDate) From Wms_SyncLog b Where b.CompanyID = '{0}' And b.ModuleCode = a.ModuleCode And b.SyncStatus = 1), '1900-01-01') As LastDownload
                                From Sys_SyncModule a Order By a.Seq, a.ModuleCode";
            string sqlDetail = "Select ModuleCode, FieldName, Seq From Sys_SyncModuleDetail Order By ModuleCode, Seq";

            // Copy gives a table with no owning DataSet. A DataTable can belong to only one
            // DataSet, and the query result may already belong to one, so without the copy adding
            // it below could fail.
            DataTable dtMaster = Wordbook.ExecutQuery(string.Format(sqlMaster, SysParam.Company.Replace("'", "''"))).Copy();
            dtMaster.TableName = "ModuleMaster";
            // Columns for UI state. DateNow is added but left null here.
            dtMaster.Columns.Add("IsSelect", typeof(int));
            dtMaster.Columns.Add("SyncStatus", typeof(string));
            dtMaster.Columns.Add("Remark", typeof(string));
            dtMaster.Columns.Add("ModifyDTM", typeof(DateTime));
            dtMaster.Columns.Add("RowNum", typeof(int));
            dtMaster.Columns.Add("DownloadPageIndex", typeof(int));
            dtMaster.Columns.Add("DateNow", typeof(DateTime));
            for (int i = 0; i < dtMaster.Rows.Count; i++)
            {
                DataRow dr = dtMaster.Rows[i];
                dr["IsSelect"] = 0;
                // "3" is the status before any sync. SyncData later sets "1" on success or "0" on
                // failure.
                dr["SyncStatus"] = "3";
                dr["Remark"] = string.Empty;
                // The displayed time starts as the last successful download.
                dr["ModifyDTM"] = dr["LastDownload"];
                // Row numbers start at 1.
                dr["RowNum"] = i + 1;
                dr["DownloadPageIndex"] = 0;
            }
            // Marks the defaults as unchanged, so the rows begin with no pending edits.
            dtMaster.AcceptChanges();

            // Copied for the same reason as the master table, so it can be added to the new
            // DataSet.
            DataTable dtDetail = Wordbook.ExecutQuery(sqlDetail).Copy();
            dtDetail.TableName = "ModuleDetail";

            DataSet ds = new DataSet();
            ds.Tables.Add(dtMaster);
            ds.Tables.Add(dtDetail);
            return ds;
        }
        #endregion

        #region 同步资料
        /// <summary>
        /// 从中心服务器取模块资料表中符合 WhereList 的资料，写入客户端的同一资料表（新主键新增，已有主键修改），
        /// 在一个事务中完成；成功时 SyncStatus 为 "1"，失败时为 "0"，错误写入 Remark
        /// </summary>
        /// <param name="module">同步模块（GetModuleData 的 Tables[0] 的行，WhereList 已代入参数）</param>
        public void SyncData(DataRow module)
        {
            try
            {
                string tableName = module["TableName"].ToString().Trim();
                // Keys may be separated by ',' or ';' and empty pieces are dropped, e.g.
                // "CompanyID;StockID" gives two keys.
                string[] keyFields = module["KeyFieldName"].ToString().Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

                //同步的字段
                DataTable dtField = Wordbook.ExecutQuery("Select FieldName From Sys_SyncModuleDetail Where ModuleCode = '"
                    + module["ModuleCode"].ToString().Replace("'", "''") + "' Order By Seq");
                List<string> fields = new List<string>();
                foreach (DataRow dr in dtField.Rows)
                {
                    fields.Add(dr["FieldName"].ToString().Trim());
                }

                // The server returns only the listed columns of rows that match WhereList. The key
                // columns must be among those fields, because they are read from each row below.
                DataTable dtData = wcfService.GetTableData(tableName, string.Join(",", fields), module["WhereList"].ToString());

                List<string> sqls = new List<string>();
                foreach (DataRow dr in dtData.Rows)
                {
                    List<string> keyWhere = new List<string>();
                    foreach (string key in keyFields)
                    {
                        // A key missing from the downloaded columns makes the indexer throw, and
                        // the module is marked failed. Key values go through the same
                        // FuncLib.SqlValue formatting as the column values.
                        keyWhere.Add(key.Trim() + " = " + FuncLib.SqlValue(dr[key.Trim()]));
                    }
                    string where = string.Join(" And ", keyWhere);

                    List<string> columns = new List<string>();
                    List<string> values = new List<string>();
                    List<string> sets = new List<string>();
                    foreach (DataColumn col in dtData.Columns)
                    {
                        string value = FuncLib.SqlValue(dr[col]);
                        columns.Add(col.ColumnName);
                        values.Add(value);
                        // Key columns, matched case-insensitively, are left out of the Set list,
                        // so the Update never rewrites a key.
                        if (Array.FindIndex(keyFields, k => k.Trim().Equals(col.ColumnName, StringComparison.OrdinalIgnoreCase)) < 0)
                        {
                            sets.Add(col.ColumnName + " = " + value);
                        }
                    }
                    // If every downloaded column is a key there is nothing to update, and only the
                    // Insert is emitted.
                    if (sets.Count > 0)
                    {
                        sqls.Add("Update " + tableName + " Set " + string.Join(", ", sets) + " Where " + where);
                    }
                    // The Insert runs only when no row has this key. Each server row therefore
                    // either refreshes the matching client row through the Update above or is
                    // added here.
                    sqls.Add("Insert Into " + tableName + "(" + string.Join(",", columns) + ") Select " + string.Join(",", values)
                        + " Where Not Exists (Select 1 From " + tableName + " Where " + where + ")");
                }
                // If no rows were downloaded, no statement runs and the module is still marked
                // successful.
                if (sqls.Count > 0)
                {
                    Wordbook.ExecutSql(sqls);
                }

                // Send runs on the captured context and blocks until it is done, so the bound row
                // is changed on the thread that owns the grid.
                uiContext.Send(x =>
                {
                    module["SyncStatus"] = "1";
                    module["Remark"] = string.Empty;
                }, null);
            }
            catch (Exception ex)
            {
                // Any exception from the field query, the server call or the batch ends here. It
                // is not rethrown; it only shows as status "0" with the message in Remark.
                uiContext.Send(x =>
                {
                    module["SyncStatus"] = "0";
                    module["Remark"] = ex.Message;
                }, null);
            }
        }
        #endregion

        #region POS 下载状态
        /// <summary>
        /// 把 POS 促销资料的下载截止时间告知中心服务器
        /// </summary>
        /// <param name="endDate">下载截止时间（yyyy-MM-dd HH:mm:ss）</param>
        public void UpdatePOSDownloadStatus(string endDate)
        {
            // Sends the logged-in company along with the given end time to the central service.
            wcfService.UpdatePOSDownloadStatus(SysParam.Company, endDate);
        }
        #endregion
    }
}
