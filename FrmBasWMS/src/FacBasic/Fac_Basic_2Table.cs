/*
 * Client-side handler for a base-data module backed by one master table. The constructor loads the
 * module definition and field definitions, and it gets an empty master table that supplies only
 * the schema. It also hooks the column and view events that drive the state and the callbacks. The
 * form must set ManagerPoint before navigating, adding, saving or deleting. Rows are loaded by
 * SelectRecord, or narrowed locally by FilterRecord. Edits move TableState from "0" to "1" or "2".
 * SaveRecord assigns the module's numbering to new rows, sends only the changed rows through the
 * logic layer, accepts them, and returns the state to "0".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FacPUB;
using LgcBasWMS;
using LgcPUB;

namespace FacBasic
{
    /// <summary>
    /// 基础资料（主从表）客户端处理：按模块定义经业务逻辑层查询、新增、修改、删除
    /// </summary>
    public class Fac_Basic_2Table : Fac_Basic_Base
    {
        #region 委托
        /// <summary>
        /// 新增行
        /// </summary>
        public delegate void NewRowData(DataRow row);

        /// <summary>
        /// 字段值改变前
        /// </summary>
        public delegate void ColDataChangeing(DataRow row, DataColumn col);

        /// <summary>
        /// 字段值改变后
        /// </summary>
        public delegate void ColDataChanged(DataRow row, DataColumn col);

        /// <summary>
        /// 初始化字段默认值
        /// </summary>
        public delegate void InitDataFieldValue();

        /// <summary>
        /// 资料状态改变
        /// </summary>
        public event BaseStateChange BaseStateChanged;

        /// <summary>
        /// 保存资料之前
        /// </summary>
        public event BeforeSaveData BeforeSave;

        /// <summary>
        /// 新增行时
        /// </summary>
        public NewRowData NewRowRecord;

        /// <summary>
        /// 字段值改变前
        /// </summary>
        public ColDataChangeing FieldDataChangeing;

        /// <summary>
        /// 字段值改变后
        /// </summary>
        public ColDataChanged FieldDataChanged;

        /// <summary>
        /// 新增后初始化字段默认值
        /// </summary>
        public InitDataFieldValue InitFieldValue;
        #endregion

        #region 成员
        private string moduleCode;
        private Lgc_Basic_SubBase lgcSingle;
        private DataRow singleInfo;
        private DataTable fieldInfoTable;
        private DataTable mastEditTable;
        private DataView mastEditView;
        private string tableState = "0";
        private List<string> whereList = new List<string>();
        #endregion

        #region 构造函数
        /// <summary>
        /// 读取模块定义与字段定义，主表为空（只有视图的字段）
        /// </summary>
        /// <param name="moduleCode">模块代码</param>
        public Fac_Basic_2Table(string moduleCode)
        {
            this.moduleCode = moduleCode;
            // The factory result must be a Lgc_Basic_SubBase, otherwise the cast throws and no
            // handler is built.
            lgcSingle = (Lgc_Basic_SubBase)LgcBasWmsFactory.Factory(moduleCode);
            DataSet ds = lgcSingle.GetSingleInfo(SysParam.ConnectionString, SysParam.SystemLanguage, moduleCode);
            // The first row of the first table is the module definition. It is later read for the
            // title, key field, numbering mode, digits, table name and object flag.
            singleInfo = ds.Tables[0].Rows[0];
            fieldInfoTable = ds.Tables[1];

            // The condition "1=0" returns no rows but does return the columns, so controls can
            // bind to a correctly shaped empty table before any query runs.
            mastEditTable = lgcSingle.SelectRecord(SysParam.ConnectionString, SysParam.SystemLanguage, moduleCode, "1=0").Tables[0];
            mastEditTable.ColumnChanging += new DataColumnChangeEventHandler(MastEditTable_ColumnChanging);
            mastEditTable.ColumnChanged += new DataColumnChangeEventHandler(MastEditTable_ColumnChanged);
            // The view wraps the same table instance that is later cleared and refilled, so
            // controls bound to it keep working across queries.
            mastEditView = new DataView(mastEditTable);
            mastEditView.ListChanged += new ListChangedEventHandler(MastEditView_ListChanged);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 模块标题（系统语言）
        /// </summary>
        public string SingleTitle
        {
            // The column name is the system language code followed by "SingleTitle".
            get { return singleInfo[SysParam.SystemLanguage + "SingleTitle"].ToString().Trim(); }
        }

        /// <summary>
        /// 主键字段
        /// </summary>
        public string KeyFieldName
        {
            get { return singleInfo["KeyFieldName"].ToString().Trim(); }
        }

        /// <summary>
        /// 字段定义
        /// </summary>
        public DataTable FieldInfoTable
        {
            get { return fieldInfoTable; }
        }

        /// <summary>
        /// 主表
        /// </summary>
        public DataTable MastEditTable
        {
            get { return mastEditTable; }
        }

        /// <summary>
        /// 主表视图（列表与编辑控件绑定于此）
        /// </summary>
        public DataView MastEditView
        {
            get { return mastEditView; }
        }

        /// <summary>
        /// 主表视图的记录管理器（由窗体设定）
        /// </summary>
        public BindingManagerBase ManagerPoint { get; set; }

        /// <summary>
        /// 当前行
        /// </summary>
        public DataRowView CurrentRow
        {
            get
            {
                // Returns null when no manager is set, when the position is negative, or when the
                // list is empty, so callers must check for null.
                if (ManagerPoint == null || ManagerPoint.Position < 0 || ManagerPoint.Count == 0) return null;
                return (DataRowView)ManagerPoint.Current;
            }
        }

        /// <summary>
        /// 当前位置
        /// </summary>
        public int RecordPoint
        {
            get { return ManagerPoint == null ? -1 : ManagerPoint.Position; }
        }

        /// <summary>
        /// 资料状态："0" 浏览，"1" 新增，"2" 修改
        /// </summary>
        public string TableState
        {
            get { return tableState; }
            private set
            {
                tableState = value;
                // The event fires on every assignment, including one that sets the same state
                // again.
                if (BaseStateChanged != null) BaseStateChanged(moduleCode, tableState);
            }
        }

        /// <summary>
        /// 查询条件：第一项为公司条件，其后各项以 " And " 开头
        /// </summary>
        public List<string> WhereList
        {
            get { return whereList; }
            set { whereList = value; }
        }

        /// <summary>
        /// 批量处理资料中（不初始化字段默认值，不改变状态）
        /// </summary>
        public bool IsBatchAppData { get; set; }

        /// <summary>
        /// 用户资料语言（按语言保存的字段以此语言读取，空为系统语言）
        /// </summary>
        public string DataLanguage { get; set; }
        #endregion

        #region 查询
        /// <summary>
        /// 按查询条件从服务器读取主表资料
        /// </summary>
        public void SelectRecord()
        {
            // The where entries are joined with no separator, so each entry after the first must
            // begin with " And ". For example, "CompanyID='A'" and " And Code='1'" give
            // "CompanyID='A' And Code='1'".
            DataTable dt = lgcSingle.SelectRecord(SysParam.ConnectionString, DataLanguage ?? SysParam.SystemLanguage, moduleCode, string.Join("", whereList)).Tables[0];
            // Clear and Merge refill the existing table rather than replacing it, which keeps the
            // column event handlers, the view and the bindings attached. AcceptChanges then marks
            // the loaded rows as Unchanged, so SaveRecord does not send them back.
            mastEditTable.Clear();
            mastEditTable.Merge(dt);
            mastEditTable.AcceptChanges();
        }

        /// <summary>
        /// 按查询条件过滤已读取的资料
        /// </summary>
        public void FilterRecord()
        {
            // This filters only the rows already loaded into the view. It uses the same joined
            // condition as SelectRecord but does not go to the server.
            mastEditView.RowFilter = string.Join("", whereList);
        }

        /// <summary>
        /// 定位到第 rowNo 行
        /// </summary>
        public void GetRowByRowNo(int rowNo)
        {
            ManagerPoint.Position = rowNo;
        }

        /// <summary>
        /// 重新读取当前主表行的明细资料（本模块无明细表，不需读取）
        /// </summary>
        public void DetailRefreshData()
        {
        }
        #endregion

        #region 新增、保存、删除、取消
        /// <summary>
        /// 新增一行并初始化字段默认值
        /// </summary>
        public void NewRecord()
        {
            // The new row sits pending in the view until EndCurrentEdit, which is why the
            // ColumnChanged check below skips rows that are still Detached.
            ManagerPoint.AddNew();
            TableState = "1";
            // The callback receives the new DataRow before any default values are set.
            if (NewRowRecord != null) NewRowRecord(CurrentRow.Row);
            // During batch loading the default-value callback is skipped, so batch-supplied values
            // are not overwritten.
            if (!IsBatchAppData && InitFieldValue != null) InitFieldValue();
        }

        /// <summary>
        /// 保存：新增行按模块编号规则取主键，变动交业务逻辑层保存
        /// </summary>
        /// <returns>"0" 成功，否则为错误信息</returns>
        public string SaveRecord()
        {
            // BeforeSave runs first, so handlers can still change the data. EndCurrentEdit then
            // commits the pending row into the table, so GetChanges and the Added-row numbering
            // below can see it.
            if (BeforeSave != null) BeforeSave();
            ManagerPoint.EndCurrentEdit();
            SetNewKeyValue();
            // GetChanges returns null when nothing changed. In that case no server call is made,
            // but the rows are still accepted and the state returns to browse.
            DataTable changes = mastEditTable.GetChanges();
            if (changes != null)
            {
                string result = lgcSingle.SaveRecord(SysParam.ConnectionString, SysParam.SystemLanguage, moduleCode, changes);
                // On failure the table keeps its changes and TableState is not reset, so the user
                // can correct the data and save again. Any keys already assigned by SetNewKeyValue
                // stay on the rows.
                if (result != "0")
                {
                    CommonCls.HKMessageBox.Show(result);
                    return result;
                }
            }
            mastEditTable.AcceptChanges();
            TableState = "0";
            return "0";
        }

        /// <summary>
        /// 新增行的主键：按 Sys_SingleInfo.IsISN 取号
        /// </summary>
        private void SetNewKeyValue()
        {
            // The empty filter and sort with the Added row state select only rows inserted since
            // the last AcceptChanges.
            DataRow[] rows = mastEditTable.Select("", "", DataViewRowState.Added);
            if (rows.Length == 0) return;
            string isISN = singleInfo["IsISN"].ToString().Trim();
            int iFD = Convert.ToInt32(singleInfo["FormatDigits"]);
            string tableName = singleInfo["TableName"].ToString().Trim();
            string objFlag = singleInfo["ObjFlag"].ToString();
            string maxCode = string.Empty;
            // Only modes "1" to "5" assign keys. Any other IsISN value leaves maxCode empty, and
            // the loop below sets no key.
            switch (isISN)
            {
                case "1":
                    maxCode = Wordbook.GetMaxCode(tableName, KeyFieldName, iFD);
                    break;
                case "2":
                    maxCode = Wordbook.GetMaxCode(SysParam.Company, "", rows.Length, iFD);
                    break;
                case "3":
                    maxCode = Wordbook.GetMaxCode("", objFlag, rows.Length, iFD);
                    break;
                case "4":
                    maxCode = Wordbook.GetMaxCodeByCompany(SysParam.Company, objFlag, rows.Length, iFD);
                    break;
                case "5":
                    maxCode = Wordbook.GetMaxCodeByCompany(SysParam.Company, tableName, KeyFieldName, iFD);
                    break;
            }
            // The first new row receives maxCode itself, and each later row receives the next
            // number after it.
            for (int i = 0; i < rows.Length; i++)
            {
                switch (isISN)
                {
                    case "1":
                    case "3":
                        // For example, maxCode "0042" with 4 digits and three new rows gives 0042,
                        // 0043 and 0044.
                        rows[i][KeyFieldName] = (Convert.ToInt64(maxCode) + i).ToString().PadLeft(iFD, '0');
                        break;
                    case "2":
                    case "4":
                    case "5":
                        // The company prefix is stripped, the number is incremented, and the
                        // prefix is put back, with padding applied only to the numeric part. For
                        // example, company "C1", maxCode "C1005", 3 digits and two rows give C1005
                        // and C1006.
                        rows[i][KeyFieldName] = SysParam.Company + (Convert.ToInt64(maxCode.Substring(SysParam.Company.Length)) + i).ToString().PadLeft(iFD, '0');
                        break;
                }
            }
        }

        /// <summary>
        /// 在服务器上删除当前行
        /// </summary>
        public void DeleteRecord()
        {
            DataRow row = CurrentRow.Row;
            // The row is marked deleted, and then only deleted rows are sent, so pending edits on
            // other rows are not saved by a delete.
            row.Delete();
            string result = lgcSingle.SaveRecord(SysParam.ConnectionString, SysParam.SystemLanguage, moduleCode, mastEditTable.GetChanges(DataRowState.Deleted));
            if (result != "0")
            {
                // On failure the delete is undone and the server message is thrown, leaving the
                // row visible as it was.
                row.RejectChanges();
                throw new Exception(result);
            }
            // Accepting the deletion removes the row from the table, so it disappears from the
            // view.
            row.AcceptChanges();
        }

        /// <summary>
        /// 放弃未保存的变动
        /// </summary>
        public void CancelChange()
        {
            // The pending edit or added row is cancelled in the binding first. RejectChanges then
            // returns every row to its state after the last load or save.
            ManagerPoint.CancelCurrentEdit();
            mastEditTable.RejectChanges();
            TableState = "0";
        }

        /// <summary>
        /// 检查资料：mode "0" 为删除前的引用检查，返回 "0" 表示已被引用
        /// </summary>
        /// <param name="row">资料行</param>
        /// <param name="mode">检查方式</param>
        /// <returns></returns>
        public string CheckData(DataRowView row, string mode)
        {
            // The key value is sent as a string together with the current company.
            return lgcSingle.CheckData(SysParam.ConnectionString, SysParam.SystemLanguage, moduleCode, SysParam.Company, row[KeyFieldName].ToString());
        }
        #endregion

        #region 字段变动
        private void MastEditTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // This runs before the value is stored, so the handler sees the row still holding its
            // old value.
            if (FieldDataChangeing != null) FieldDataChangeing(e.Row, e.Column);
        }

        private void MastEditTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            //浏览状态下修改了已有的行即进入修改状态（写回原值不算修改）
            if (tableState == "0" && !IsBatchAppData && e.Row.RowState != DataRowState.Detached && e.Row.RowState != DataRowState.Added
                && !Equals(e.Row[e.Column, DataRowVersion.Original], e.ProposedValue))
            {
                TableState = "2";
            }
            if (FieldDataChanged != null) FieldDataChanged(e.Row, e.Column);
        }

        /// <summary>
        /// 视图缩小（如过滤）后当前位置超出范围时，先移回范围内，再由记录管理器推送资料
        /// </summary>
        private void MastEditView_ListChanged(object sender, ListChangedEventArgs e)
        {
            CurrencyManager manager = ManagerPoint as CurrencyManager;
            // Only a Reset raised while the position is at or beyond the shrunken count is
            // handled. For example, position 7 after a filter that leaves 3 rows needs a refresh,
            // while other list changes and non-CurrencyManager managers are ignored.
            if (e.ListChangedType != ListChangedType.Reset || manager == null || manager.Position < mastEditView.Count) return;
            manager.SuspendBinding();
            manager.Refresh();
            manager.ResumeBinding();
        }
        #endregion

        #region 扩展操作
        /// <summary>
        /// 执行模块的扩展操作（业务逻辑层 LgcBasic_模块 的 ExecEspecialOperate2）
        /// </summary>
        /// <param name="optionType">操作类型</param>
        /// <param name="arParameter">参数</param>
        /// <returns></returns>
        public DataSet ExecEspecialOperate2(string optionType, params string[] arParameter)
        {
            // This passes the system language and the operation type, but not the module code.
            return lgcSingle.ExecEspecialOperate2(SysParam.ConnectionString, SysParam.SystemLanguage, optionType, arParameter);
        }
        #endregion
    }
}
