/*
 * A dialog that pulls selected module data from a remote sync service into the local database over
 * a chosen time window, showing progress and per-module status in a grid. At construction it loads
 * the module list, reads the server clock to seed a default range, and builds the grid columns.
 * The download button starts a worker thread that runs DownloadData, which loops over checked rows
 * and pushes every grid, progress or wait-dialog change through synchronous Invoke calls. After
 * the loop it writes one sync-log batch for all the modules it processed. Failed rows can then be
 * exported to a spreadsheet on the desktop.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors;
using CommonCls;
using FrmPUB;
using FacPUB;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using FacBasic;
using FrmBasWMS._Class;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;


namespace FrmBasWMS
{
    /// <summary>
    /// 数据同步
    /// </summary>
    public partial class FrmBasWMS_SyncData : FrmBase
    {
        #region 私有事件
        /// <summary>
        /// Service object used for server time, the module list, per-module sync and the POS status
        /// update; it is created in the constructor before anything that reads the server.
        /// </summary>
        private SyncDataBusiness objSync = null;
        /// <summary>
        /// Module table bound to the grid; selection flags, sync status, remarks and the per-run
        /// WhereList are written straight into its rows.
        /// </summary>
        private DataTable dtModuleMaster = null;
        private DataTable dtModuleDetail = null;
        /// <summary>
        /// Untouched copy of the module table, kept because DownloadData overwrites each live row's
        /// WhereList with substituted text, so later runs must read the placeholder template from
        /// here.
        /// </summary>
        private DataTable dtMasterCopy = null;
        private DataTable dtDetailCopy = null;

        /// <summary>
        /// Server time read once at construction; it seeds the default and custom date range, while
        /// each download fetches a fresh value.
        /// </summary>
        private DateTime serverDateNow;
        /// <summary>
        /// Wait dialog for the module being downloaded; it is replaced for each module and closed
        /// in the finally block or on form close.
        /// </summary>
        private WaitDialogForm waitForm = null;
        /// <summary>
        /// 同步资料线程
        /// </summary>
        private Thread thdDownload = null;
        /// <summary>
        /// 自动设置时间
        /// </summary>
        private bool auto = true;
        /// <summary>
        /// 自动设置时间
        /// </summary>
        public bool AutoSetModifyDTM
        {
            get
            {
                return auto;
            }
            set
            {
                // Setting Checked raises chkAutoSet_CheckedChanged, which calls this setter again
                // with the same value; the checkbox then no longer changes, so the second pass
                // ends without raising another event.
                chkAutoSet.Checked = value;
                pnlSetting.Enabled = !value;
                auto = value;
            }
        }
        #endregion

        #region 构造函数

        public FrmBasWMS_SyncData()
        {
            InitializeComponent();

            // BindDateType runs inside InitControl, before the EditValueChanged handler is
            // attached on the next lines, so selecting the first date type here does not rewrite
            // the date fields.
            InitControl();

            objSync = new SyncDataBusiness();

            this.cm_DateType.EditValueChanged += new EventHandler(cm_DateType_EditValueChanged);
            this.FormClosing += FrmWMS_SyncData_FormClosing;
            this.KeyUp += FrmWMS_SyncData_KeyUp;
            
            // Turns off DevExpress's check for bound data being changed from a thread other than
            // the UI thread; SyncData receives a bound row on the worker thread.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

            this.AutoSetModifyDTM = this.auto;

            // Must follow the creation of objSync and come before ContorlInintDefaultData, which
            // reads serverDateNow.
            InitServerTime();

            this.ContorlInintDefaultData();
            this.CreateGridColumn();
            // Loads the data after the columns exist, so the grid binds to the columns created in
            // CreateGridColumn.
            this.InitModuleData();
        }

        #endregion

        #region 重载事件
        /// <summary>
        /// 加载窗体事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Copies the form's Text into the title label so both show the same caption.
            this.lblCaption.Text = this.Text;
        }
        #endregion

        #region KeyUp
        /// <summary>
        /// KeyUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmWMS_SyncData_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // The shortcut is ignored while a download thread is still running, which prevents
                // a second concurrent download; F5 below has the same guard.
                if (thdDownload != null && thdDownload.IsAlive) return;
                this.BtnOK_Click(null, null);
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (thdDownload != null && thdDownload.IsAlive) return;
                this.btnExport_Click(null, null);
            }

        }
        #endregion

        #region FormClosing 窗体关闭事件
        /// <summary>
        /// FormClosing 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmWMS_SyncData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a download is running, the user must confirm closing; choosing OK aborts the
            // worker thread and clears the reference before the form closes.
            if (thdDownload != null && thdDownload.IsAlive)
            {
                DialogResult res = HKMessageBox.Show("正在下载数据，您确定要退出吗？", FrmGetRes.GetInfo("formBaseTitle1"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (res == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    thdDownload.Abort();
                    thdDownload = null;
                }
            }
            if (!e.Cancel)
            {
                // Closes any open wait dialog only when the close was not cancelled, so a
                // cancelled close leaves the running download's dialog in place.
                if (waitForm != null)
                {
                    waitForm.Close();
                    waitForm = null;
                }
            }

        }
        #endregion

        #region 初始化界面

        /// <summary>
        /// 根据分辨率大小设置 窗体显示方式
        /// </summary>
        private void InitControl()
        {

            //窗口的默认大小规格为：1024*768;
            //1366*768的分辨率修改WINDOWS返回Maximur最大化显示
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                // Screens shorter than 768 pixels open the dialog maximized; otherwise it keeps
                // its normal size.
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.BindDateType();
        }

        #region BindDateType
        /// <summary>
        /// BindDateType
        /// </summary>
        private void BindDateType()
        {
            // Fills the date-type lookup from system-state entries filtered by the given
            // condition; the value codes it supplies are the ones handled in cm_DateType_Closed.
            CommonCls.FrmPublic.SetSysStateLookUpEdit("WMS_SyncData", "SysState", this.cm_DateType, "StateFixFlag = 'BC_DowSalOrder'", "1");
            DataView dvDateType = this.cm_DateType.Properties.DataSource as DataView;
            // Selects the first entry only when the lookup has at least one row, so an empty
            // source leaves the editor blank.
            if (dvDateType != null && dvDateType.Count > 0)
            {
                this.cm_DateType.ItemIndex = 0;
            }
        }
        #endregion

        #region InitServerTime
        /// <summary>
        /// InitServerTime
        /// </summary>
        private void InitServerTime()
        {
            //获取服务器时间
            serverDateNow = objSync.GetWcfServerDateTime();

        }
        #endregion

        #region InitModuleData
        /// <summary>
        /// InitModuleData
        /// </summary>
        private void InitModuleData()
        {
            DataSet ds = objSync.GetModuleData();

            dtModuleMaster = ds.Tables[0];
            dtModuleDetail = ds.Tables[1];

            // The copies are taken before any user edits, so they keep the module table's original
            // values for the whole life of the form.
            dtMasterCopy = dtModuleMaster.Copy();
            dtDetailCopy = dtModuleDetail.Copy();

            grdDetail.DataSource = dtModuleMaster;
        }
        #endregion

        #region 初始化数据
        /// <summary>
        ///  初始化数据
        /// </summary>
        private void ContorlInintDefaultData()
        {
            // Default range runs from midnight two days before the server date up to the current
            // server time; for example, at server time 14:05:30 the start is 00:00:00 two days
            // earlier and the end is 14:05:30 today.
            this.date_End.EditValue = this.serverDateNow;
            this.date_Start.EditValue = this.serverDateNow.AddDays(-2);

            // The '0' characters are not date or time specifiers, so this format yields the
            // literal text 00:00:00 whatever the server time.
            this.time_Start.EditValue = this.serverDateNow.ToString("00:00:00");
            this.time_End.EditValue = this.serverDateNow.ToString("HH:mm:ss");
        }
        #endregion

        #region CreateGridColumn
        private void CreateGridColumn()
        {
            gvDetail.Columns.Clear();
            // The check column is the only editable one; name, status, last download and remark
            // are created as read-only display columns.
            gvDetail.Columns.Add(DevColumn.CreateColumn("check", "IsSelect", "选择", "IsSelect", "Int", 50, 0, 5, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "ModuleName", "模块名称", "ModuleName", 160, 0, 15, true));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SyncStatus", "同步状态", "SyncStatus", 160, 0, 20, true));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "LastDownload", "上次下载时间", "LastDownload", 120, 0, 21, true));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Remark", "备注", "Remark", 200, 25, 22, true));

            // In-memory lookup that maps the status codes stored in SyncStatus to display text: 1
            // success, 0 failure, 2 downloading, 3 waiting.
            DataTable dt = new DataTable();
            dt.Columns.Add("SyncStatus", typeof(string));
            dt.Columns.Add("StatusName", typeof(string));
            DataRow newRow1 = dt.NewRow();
            newRow1["SyncStatus"] = "1";
            newRow1["StatusName"] = "下载成功！";
            DataRow newRow2 = dt.NewRow();
            newRow2["SyncStatus"] = "0";
            newRow2["StatusName"] = "下载失败！";
            DataRow newRow3 = dt.NewRow();
            newRow3["SyncStatus"] = "2";
            newRow3["StatusName"] = "正在下载...";
            DataRow newRow4 = dt.NewRow();
            newRow4["SyncStatus"] = "3";
            newRow4["StatusName"] = "等待下载...";
            dt.Rows.Add(newRow1);
            dt.Rows.Add(newRow2);
            dt.Rows.Add(newRow3);
            dt.Rows.Add(newRow4);
            dt.AcceptChanges();
            RepositoryItemGridLookUpEdit rilkUle = new RepositoryItemGridLookUpEdit();
            rilkUle.View.Columns.Add(DevColumn.CreateColumn("text", "状态值", "SyncStatus", -1, 0, true));
            rilkUle.View.Columns.Add(DevColumn.CreateColumn("text", "状态名", "StatusName", -1, 1, true));
            rilkUle.NullText = string.Empty;
            rilkUle.DataSource = dt;
            rilkUle.DisplayMember = "StatusName";
            rilkUle.ValueMember = "SyncStatus";
            this.gvDetail.Columns["SyncStatus"].ColumnEdit = rilkUle;

            // Hooks the checkbox editor so that ticking User or Role also ticks the UserRole
            // module.
            RepositoryItemCheckEdit rilc = this.gvDetail.Columns["IsSelect"].ColumnEdit as RepositoryItemCheckEdit;
            if (rilc != null)
            {
                rilc.CheckedChanged += new EventHandler(check_CheckedChanged);
            }
        }
        #endregion

        #region check_CheckedChanged 权限模块资料若选择则帐套选择
        /// <summary>
        /// check_CheckedChanged 权限模块资料若选择则帐套选择
        /// </summary>
        private void check_CheckedChanged(object sender, EventArgs e)
        {
            DataRow focusRow = this.gvDetail.GetFocusedDataRow();
            CheckEdit ce = sender as CheckEdit;
            if (focusRow == null || ce == null) return;
            // Only checking adds UserRole; unchecking User or Role leaves UserRole as it is.
            if ((focusRow.Field<string>("ModuleCode") == "User" || focusRow.Field<string>("ModuleCode") == "Role") && ce.Checked)
            {
                // Looks up UserRole in the bound table, not in the grid view, and nothing happens
                // when no such module is listed.
                DataRow[] foundRows = dtModuleMaster.Select("ModuleCode='UserRole'");
                if (foundRows != null && foundRows.Length > 0)
                {
                    foundRows[0]["IsSelect"] = 1;
                }
            }
        }
        #endregion

        #region 日期选择
        /// <summary>
        /// 日期选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cm_DateType_EditValueChanged(object sender, EventArgs e)
        {
            // Both a value change and the dropdown closing apply the range for the chosen type, so
            // picking a type takes effect at once.
            this.cm_DateType_Closed(sender, null);
        }

        private void cm_DateType_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Preset ranges are computed from the local clock with DateTime.Now; only custom (7)
            // goes back to the server-based defaults.
            object value = (sender as LookUpEdit).EditValue;
            if (value == null) return;
            switch (value.ToString())
            {
                case "7":    //自定义
                    this.ContorlInintDefaultData();
                    break;
                case "6":   //最近三个月
                    this.SetDateBySelectDataType(DateTime.Now.AddMonths(-3), DateTime.Now);
                    break;
                case "5":   //最近一个月
                    this.SetDateBySelectDataType(DateTime.Now.AddMonths(-1), DateTime.Now);
                    break;
                case "4":   //最近半个月
                    this.SetDateBySelectDataType(DateTime.Now.AddDays(-15), DateTime.Now);
                    break;
                case "3":   //最近三天
                    this.SetDateBySelectDataType(DateTime.Now.AddDays(-3), DateTime.Now);
                    break;
                case "2":   // 最近昨天
                    this.SetDateBySelectDataType(DateTime.Now.AddDays(-1), DateTime.Now);
                    break;
                case "1":   // 最近2小时
                    this.SetDateBySelectDataType(DateTime.Now.AddHours(-2), DateTime.Now);
                    break;
            }
        }

        private void SetDateBySelectDataType(DateTime start, DateTime end)
        {
            this.date_Start.EditValue = start;
            this.date_End.EditValue = end;
            // Seconds are forced to 00; for example, a local time of 10:47:33 with type 1 gives a
            // range from 08:47:00 to 10:47:00.
            this.time_Start.EditValue = start.ToString("HH:mm:00");
            this.time_End.EditValue = end.ToString("HH:mm:00");
        }
        #endregion

        #region 按钮操作，下载

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // All checks happen before the button is disabled, so a rejected request leaves the
            // button usable.
            if (!CheckData()) return;

            // The button is disabled before the thread starts and is only enabled again in
            // DownloadData's finally block.
            this.BtnOK.Enabled = false;

            //开启下载线程
            thdDownload = new Thread(DownloadData);
            thdDownload.Start();


        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool CheckData()
        {
            if (this.dtModuleMaster == null)
            {
                return false;
            }
            else if (this.dtModuleMaster.Rows.Count == 0)
            {
                return false;
            }
            else if (SysParam.WMSCallType.ToUpper() != "hwcf".ToUpper())
            {
                // Downloading is allowed only when the system call type matches hwcf, compared
                // without regard to case.
                HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("Wms_SyncCheck"));
                return false;
            }

            // At least one module must be ticked; IsSelect holds 1 for a ticked row.
            DataRow[] foundRow = dtModuleMaster.Select(" IsSelect = 1 ");
            if (foundRow.Length == 0)
            {
                HKMessageBox.Show("请选择要下载的模块资料!");
                return false;
            }
            // In auto mode the date fields are ignored, because each module's range is derived
            // from its sync log, so only manual ranges are checked.
            if (!AutoSetModifyDTM)
            {
                // Date and time come from separate editors and are joined as text before parsing;
                // an end earlier than the start is rejected.
                DateTime start = Convert.ToDateTime(this.date_Start.Text + " " + this.time_Start.Text);
                DateTime end = Convert.ToDateTime(this.date_End.Text + " " + this.time_End.Text);
                if (end < start)
                {
                    HKMessageBox.Show("开始时间不能大于结束时间！");
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 按钮全选、全不选
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (
                gvDetail.RowCount == 0) return;
            // Works through the table's default view rather than the grid, and EndEdit commits
            // each row so the grid shows the change at once.
            DataView dv = dtModuleMaster.DefaultView;
            for (int i = 0; i < dv.Count; i++)
            {
                dv[i]["IsSelect"] = 1;
                dv[i].EndEdit();
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (
                gvDetail.RowCount == 0) return;

            DataView dv = dtModuleMaster.DefaultView;
            for (int i = 0; i < dv.Count; i++)
            {
                // Rows whose flag equals 1 become 0, and every other row becomes 1.
                if (dv[i]["IsSelect"].Equals(1))
                {
                    dv[i]["IsSelect"] = 0;
                }
                else
                {
                    dv[i]["IsSelect"] = 1;
                }
                dv[i].EndEdit();
            }
        }

        /// <summary>
        /// 全消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (gvDetail.RowCount == 0) return;

            DataView dv = dtModuleMaster.DefaultView;
            for (int i = 0; i < dv.Count; i++)
            {
                // Clears every selection flag; rows are committed one at a time the same way as in
                // select-all.
                dv[i]["IsSelect"] = 0;
                dv[i].EndEdit();
            }
        }

        #endregion

        #endregion      

        #region 下载数据
        /// <summary>
        /// 调用中间层提供的WCF服务同步服务器端信息到客户端
        /// </summary>
        private void DownloadData()
        {
            // Runs on the worker thread; each change to bound rows or controls goes through the
            // synchronous Invoke wrappers, so the worker waits until the UI thread has applied it.
            try
            {

                //Step1.获取当前服务器的时间
                DateTime dateNow = objSync.GetWcfServerDateTime();
                //Step2.获取最后一次下载时间
                DataTable dtLogDowload = objSync.GetModuleData().Tables[0];

                //选择的模块
                DataRow[] drw = dtModuleMaster.Select(" IsSelect = 1 ");

                //清理数据（表格绑定的行在界面线程上修改）
                foreach (DataRow item in drw)
                {
                    // Reads the last download time for this module from a freshly fetched module
                    // table; if no row matches the module code, the [0] index throws and the catch
                    // block reports the message.
                    object lastDownload = dtLogDowload.Select("ModuleCode='" + item["ModuleCode"] + "'")[0]["LastDownload"];
                    // Resets each selected row to waiting (3), clears its remark, and seeds both
                    // LastDownload and ModifyDTM with the freshly read time.
                    this.Invoke(new Action<object>(x =>
                    {
                    item["SyncStatus"] = "3";
                    item["Remark"] = string.Empty;
                    item["LastDownload"] = lastDownload;
                    item["ModifyDTM"] = item["LastDownload"];
                    }));
                }

                //后面程序在使用这个对象,这里销毁，等待GC清理
                dtLogDowload.Clear();
                // The selected rows already hold copies of the values they need, so the fresh
                // table is no longer used.
                dtLogDowload = null;


                //下载时间
                DateTime startTime = dateNow;
                // These captured locals are assigned inside the next Invoke; because Invoke is
                // synchronous, the worker sees the values once it returns.
                DateTime endTime = dateNow;
                this.Invoke(new Action<object>(x =>
                {
                    this.prStatusBar.Properties.Minimum = 0;
                    // The progress bar counts modules, so with 4 selected modules each finished
                    // module advances it by 25 percent.
                    this.prStatusBar.Properties.Maximum = drw.Length;
                    this.prStatusBar.Position = 0;
                    this.prStatusBar.Properties.ShowTitle = true;
                    this.prStatusBar.Properties.PercentView = true;
                    this.btnExport.Enabled = false;
                    this.BtnOK.Enabled = false;
                    startTime = Convert.ToDateTime(this.date_Start.Text + " " + this.time_Start.Text);
                    endTime = Convert.ToDateTime(this.date_End.Text + " " + this.time_End.Text);
                    // The end time is capped at the server time; for example, an end of 23:59 when
                    // the server reads 15:00 becomes 15:00.
                    if (endTime > dateNow)
                        endTime = dateNow;
                }));

                //插入同步日志
                string sqlMaxDate = @"Select Top 1 a.* From Wms_SyncLog a
                            Join (
	                            Select Max(EndDate) As EndDate From Wms_SyncLog Where CompanyID='{0}' And ModuleCode='{1}' And SyncStatus='1'
                            )b On a.EndDate = b.EndDate
                            Where a.CompanyID='{0}' And a.ModuleCode='{1}' And a.SyncStatus='1'";
                // The query above returns the newest successful log row for a company and module;
                // this template builds one log insert per module, and all inserts are collected in
                // sb.
                string sqlInsertSyncLog = @"Insert Into Wms_SyncLog(CompanyID,ModuleCode,TableName,BegDate,EndDate,SyncStatus,ModifyDTM) Values(
                                '{0}','{1}','{2}','{3}','{4}','{5}','{6}' )";

                StringBuilder sb = new StringBuilder();

                // The loop index i is captured by the lambdas below; this is only correct because
                // Invoke waits for each lambda to finish before i changes.
                for (int i = 0; i < drw.Length; i++)
                {
                    //用户友好显示，当前下载的资料和总资料数
                    this.Invoke(new Action<object>(x =>
                    {
                        // Closes the previous module's wait dialog before opening one that names
                        // the current module.
                        if (waitForm != null)
                        {
                            waitForm.Close();
                            waitForm = null;
                        }
                        waitForm = new WaitDialogForm("正在下载"+drw[i]["ModuleName"].ToString()+"...", "正在下载数据，请等待...");
                        // RowNum is treated as 1-based, so a module with RowNum 3 focuses grid row
                        // handle 2.
                        this.gvDetail.FocusedRowHandle = Convert.ToInt32(drw[i]["RowNum"]) - 1;

                    }));

                    // Marks the module as downloading (2) and sets the page index and server time
                    // on the row before SyncData is called with it.
                    this.Invoke(new Action<object>(x =>
                    {
                    //设置同步状态
                    drw[i]["SyncStatus"] = "2";
                    //设置该模块暂时列表
                    drw[i]["DownloadPageIndex"] = 1;
                    drw[i]["DateNow"] = dateNow;
                    }));
                    //默认下载时间
                    if (AutoSetModifyDTM)
                    {
                        // In auto mode the start is the EndDate of the newest successful log for
                        // this company and module; without one it is two days before the server
                        // time, and the end is always the server time.
                        DataTable dt = Wordbook.ExecutQuery(string.Format(sqlMaxDate, SqlValue(SysParam.Company), SqlValue(drw[i]["ModuleCode"])));
                        startTime = dt.Rows.Count > 0 ? Convert.ToDateTime(dt.Rows[0]["EndDate"]) : dateNow.AddDays(-2);
                        endTime = dateNow;
                    }
                    // Type 0 moves the start back to midnight of its own day, for example 10:30
                    // becomes 00:00 of that day; type 1 and any other value leave it unchanged.
                    switch (drw[i]["SyncTimeType"].ToString())
                    {
                        case "0":
                            startTime = startTime.Date;
                            break;
                        case "1":
                            break;
                    }
                    // Fills the placeholders in the module's original WhereList template; company,
                    // database and stock values are quote-escaped, and the times are quoted in
                    // their default string form.
                    string where = dtMasterCopy.Select(string.Format(" ModuleCode = '{0}' ", drw[i]["ModuleCode"]))[0]["WhereList"].ToString().
                                    Replace("{CompanyID}", string.Format("'{0}'", SqlValue(SysParam.Company))).
                                    Replace("{StartTime}", string.Format("'{0}'", startTime)).
                                    Replace("{EndTime}", string.Format("'{0}'", endTime)).
                                    Replace("{DBID}", string.Format("'{0}'", SqlValue(SysParam.DBFlag))).
                                    Replace("{StockID}", string.Format("'{0}'", SqlValue(SysParam.WmsStockID)));
                    // The substituted filter is stored on the live row, which is why the template
                    // must be read from dtMasterCopy on every run.
                    this.Invoke(new Action<object>(x => drw[i]["WhereList"] = where));
                    // The sync call runs on the worker thread; the log below records whatever
                    // status the row holds once SyncData returns.
                    objSync.SyncData(drw[i]);
                    //设置进度栏
                    this.Invoke(new Action<object>(x =>
                    {
                        this.prStatusBar.Position = (i + 1);
                        this.prStatusBar.Update();
                    }));

                    // BegDate and EndDate use the same start and end times that were put into the
                    // filter, so the next auto run starts where this one ended.
                    sb.Append(string.Format(sqlInsertSyncLog, SqlValue(SysParam.Company), SqlValue(drw[i]["ModuleCode"]), SqlValue(drw[i]["TableName"]), startTime, endTime, SqlValue(drw[i]["SyncStatus"]), SqlValue(drw[i]["ModifyDTM"])));
                    sb.Append(Environment.NewLine);

                }

                // Every log insert runs in one batch after the loop, so an exception during any
                // module means no log rows are written for this run.
                Wordbook.ExecutSql(sb.ToString());

                // Only when the sub-system code is 9, which the code labels POS, does it read the
                // latest successful SD_Pos_SalPromotion log end time and pass it on as text in
                // yyyy-MM-dd HH:mm:ss form.
                if (SysParam.InSubSystem == "9")//POS
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Append(" Select IsNull(max(EndDate),'1900-1-1') endDate From Wms_SyncLog Where ModuleCode = 'SD_Pos_SalPromotion' and SyncStatus = 1 ");
                    DataTable dtTemp = Wordbook.ExecutQuery(sbSql.ToString());
                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        string endDate = Convert.ToDateTime(dtTemp.Rows[0][0].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        objSync.UpdatePOSDownloadStatus(endDate);
                    }
                }
            }
            catch (Exception ex)
            {
                //下载中断：未完成的模块标为失败，提示原因
                this.Invoke(new Action<object>(x =>
                {
                    // Rows still marked downloading (2) are the ones that were interrupted; they
                    // become failed (0) with the exception message as their remark, while waiting
                    // rows stay as they are.
                    foreach (DataRow item in dtModuleMaster.Select(" SyncStatus = '2' "))
                    {
                        item["SyncStatus"] = "0";
                        item["Remark"] = ex.Message;
                    }
                    HKMessageBox.Show(ex.Message);
                }));
            }
            finally
            {
                this.Invoke(new Action<object>(x =>
                {
                    if (waitForm != null)
                    {
                        waitForm.Close();
                        waitForm = null;
                    }

                    // Export becomes available only when at least one row has failed (0); the
                    // download button is enabled again whether the run succeeded or not.
                    this.btnExport.Enabled = dtModuleMaster.Select(" SyncStatus = '0' ").Length != 0;
                    this.BtnOK.Enabled = true;

                }));
            }
        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        private static string SqlValue(object value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal; for example
            // a'b becomes a''b, and null becomes an empty string.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
        #endregion

        #region 用户交互辅助方法
        /// <summary>
        /// These overloads hide Control.Invoke and BeginInvoke for lambda arguments; any exception
        /// is caught and dropped, so a failing UI update never reaches DownloadData's catch block.
        /// </summary>
        private void BeginInvoke(Action action)
        {
            try
            {
                if (action != null) ((Control)this).BeginInvoke(action);
            }
            catch { }
        }

        private void BeginInvoke(Action<object> action)
        {
            try
            {
                // With two arguments this call resolves to Control.BeginInvoke with one null
                // argument, which the Action<object> lambdas receive and ignore.
                if (action != null) this.BeginInvoke(action, new object[] { null });
            }
            catch { }
        }
        private void Invoke(Action action)
        {
            try
            {
                if (action != null) ((Control)this).Invoke(action);
            }
            catch { }
        }
        private void Invoke(Action<object> action)
        {
            try
            {
                // Resolves to Control.Invoke with one null argument; the call blocks until the UI
                // thread has run the lambda.
                if (action != null) this.Invoke(action, new object[] { null });
            }
            catch { }
        }
        #endregion

        #region CheckedChanged
        private void chkAutoSet_CheckedChanged(object sender, EventArgs e)
        {
            // Wired in the designer; it goes through the property, so the setting panel's enabled
            // state follows the checkbox.
            this.AutoSetModifyDTM = (sender as CheckEdit).Checked;
        }
        #endregion

        #region SetControlEnable
        private void SetControlEnable(bool enable)
        {
            this.BtnOK.Enabled = enable;
            this.chkAutoSet.Enabled = enable;
        }
        #endregion

        #region 导出错误
        private void btnExport_Click(object sender, EventArgs e)
        {
            // When GetDownloadError returns null the no-errors message is shown; otherwise the
            // failed rows are exported as an Excel file on the user's desktop.
            DataTable dt = GetDownloadError();
            if (dt != null && dt.Rows.Count >= 0)
            {
                try
                {
                    FacPublic.DataTable2Excel(dt, System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop), true);
                }
                catch (Exception ex)
                {
                    HKMessageBox.Show("导出错误，消息：" + ex.Message, FrmGetRes.GetInfo("formBaseTitle1"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                HKMessageBox.Show("没有下载错误信息！", FrmGetRes.GetInfo("formBaseTitle1"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private DataTable GetDownloadError()
        {
            // Only rows with status 0 are copied; when there are none, the method returns null
            // rather than an empty table.
            DataRow[] rowLst = dtModuleMaster.Select(" SyncStatus = '0' ");
            if (rowLst.Length == 0) return null;
            DataTable dtErr = new DataTable("DowloadError");
            // The captions give the exported columns their display names, and each failed row's
            // module code, name, status and remark are copied across.
            dtErr.Columns.Add(new DataColumn { ColumnName = "ModuleCode", Caption = "模块代码", DataType = typeof(string) });
            dtErr.Columns.Add(new DataColumn { ColumnName = "ModuleName", Caption = "模块名称", DataType = typeof(string) });
            dtErr.Columns.Add(new DataColumn { ColumnName = "SyncStatus", Caption = "同步状态", DataType = typeof(string) });
            dtErr.Columns.Add(new DataColumn { ColumnName = "Remark", Caption = "备注", DataType = typeof(string) });
            foreach (var item in rowLst)
            {
                DataRow newRow = dtErr.NewRow();
                newRow["ModuleCode"] = item["ModuleCode"];
                newRow["ModuleName"] = item["ModuleName"];
                newRow["SyncStatus"] = item["SyncStatus"];
                newRow["Remark"] = item["Remark"];
                dtErr.Rows.Add(newRow);
            }
            dtErr.AcceptChanges();
            return dtErr;
        }
        #endregion
    }
}
