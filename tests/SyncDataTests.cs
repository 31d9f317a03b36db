using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using FacPUB;
using FrmBasWMS;
using Xunit;

namespace WmsTests
{
    /// <summary>
    /// 数据同步画面：模块列表、选择、下载到客户端数据库、拒绝、失败与导出错误、时间段
    /// </summary>
    public class SyncDataTests : IDisposable
    {
        private static readonly string Co = SysParam.Company;
        private const string Mods = "('ShelfType','StorerType','User','Role','UserRole')";

        public SyncDataTests()
        {
            SysParam.WMSCallType = "hwcf";
            Dispose();
        }

        /// <summary>
        /// 删除本测试在两个数据库中的资料与下载记录
        /// </summary>
        public void Dispose()
        {
            string[] clean = { "Delete From SD_Bas_ShelfType Where ShelfTypeID Like 'T9%'", "Delete From Wms_Bas_StorerType Where StorerTypeID Like 'T9%'",
                "Delete From Sys_User Where UserID Like 'T9%'", "Delete From Sys_Role Where RoleID Like 'T9%'", "Delete From Sys_UserRole Where UserRoleID Like 'T9%'" };
            Server(clean);
            Db.Exec(clean.Concat(new[] { "Delete From Wms_SyncLog Where CompanyID = '" + Co + "' And ModuleCode In " + Mods,
                "Delete From Sys_SyncModule Where ModuleCode = 'T9Module'" }).ToArray());
        }

        private static void Server(params string[] sqls)
        {
            DBACCESS.DataAccess.ExecuteSql(ConfigurationManager.ConnectionStrings["WmsServer"].ConnectionString, new List<string>(sqls));
        }

        private static string ShelfType(string id, string name, string modify)
        {
            return "Insert Into SD_Bas_ShelfType (CompanyID,ShelfTypeID,ShelfTypeCode,ShelfTypeName,Length,ModifyDTM) Values ('" + Co + "','" + id + "','" + id + "','" + name + "',1.5," + modify + ")";
        }

        private static DataTable Modules(Form f)
        {
            return Ui.Get<DataTable>(f, "dtModuleMaster");
        }

        private static DataRow Module(Form f, string code)
        {
            return Modules(f).Select("ModuleCode = '" + code + "'")[0];
        }

        /// <summary>
        /// 勾选两个模块并下载，等下载线程结束
        /// </summary>
        private static void Download(Form f)
        {
            Module(f, "ShelfType")["IsSelect"] = 1;
            Module(f, "StorerType")["IsSelect"] = 1;
            Ui.Get<SimpleButton>(f, "BtnOK").PerformClick();
            Thread t;
            while ((t = Ui.Get<Thread>(f, "thdDownload")) != null && t.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Ui.Pump();
        }

        [Fact]
        public void OpenListsModulesAndServerTimeRange()
        {
            Db.Exec("Insert Into Wms_SyncLog (CompanyID,ModuleCode,TableName,BegDate,EndDate,SyncStatus) Values ('" + Co + "','ShelfType','SD_Bas_ShelfType','2020-01-01','2020-01-02 03:04:05',1)");
            using (FrmBasWMS_SyncData f = new FrmBasWMS_SyncData())
            {
                f.Show();
                Ui.Pump();
                DateTime server = new WmsServer.WmsSyncService(SysParam.ServerConnectionString).GetServerDateTime();
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), Module(f, "ShelfType")["LastDownload"]);
                Assert.Equal(new DateTime(1900, 1, 1), Module(f, "StorerType")["LastDownload"]);
                Assert.Equal(Enumerable.Range(1, Modules(f).Rows.Count), Modules(f).Rows.Cast<DataRow>().Select(r => (int)r["RowNum"]));
                LookUpEdit dateType = Ui.Get<LookUpEdit>(f, "cm_DateType");
                Assert.Equal(7, ((DataView)dateType.Properties.DataSource).Count);
                Assert.Equal("1", dateType.EditValue.ToString());
                DateTime end = (DateTime)Ui.Get<DateEdit>(f, "date_End").EditValue;
                Assert.InRange((server - end).TotalMinutes, 0, 1);
                Assert.Equal(end.AddDays(-2), Ui.Get<DateEdit>(f, "date_Start").EditValue);
                Assert.True(Ui.Get<CheckEdit>(f, "chkAutoSet").Checked);
                Assert.False(Ui.Get<PanelControl>(f, "pnlSetting").Enabled);
            }
        }

        [Fact]
        public void SelectLinksAndUserRole()
        {
            string t = "'" + Co + "',now() - interval '1 minute')";
            Server("Insert Into Sys_User (UserID,UserCode,UserName,CompanyID,ModifyDTM) Values ('T9US0001','T9U','用户九'," + t,
                "Insert Into Sys_Role (RoleID,RoleCode,RoleName,CompanyID,ModifyDTM) Values ('T9RL0001','T9R','角色九'," + t,
                "Insert Into Sys_UserRole (UserRoleID,UserID,RoleID,CompanyID,ModifyDTM) Values ('T9UR0001','T9US0001','T9RL0001'," + t);
            using (FrmBasWMS_SyncData f = new FrmBasWMS_SyncData())
            {
                f.Show();
                DataTable dt = Modules(f);
                Mouse.Click(Ui.Get<LinkLabel>(f, "lklSelectAll"));
                Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal(1, r["IsSelect"]));
                dt.Rows[0]["IsSelect"] = 0;
                Mouse.Click(Ui.Get<LinkLabel>(f, "lklMSReSelect"));
                Assert.Equal(1, dt.Rows[0]["IsSelect"]);
                Assert.Equal(1, dt.Select("IsSelect = 1").Length);
                Mouse.Click(Ui.Get<LinkLabel>(f, "lklMSCancleAll"));
                Assert.Empty(dt.Select("IsSelect = 1"));

                //勾选用户或角色时一并勾选用户角色，下载三者的资料
                DataGridView dgv = Ui.Get<Control>(f, "grdDetail").Controls.OfType<DataGridView>().First();
                int col = dgv.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "IsSelect").Index;
                foreach (string code in new[] { "User", "Role" })
                {
                    Module(f, "UserRole")["IsSelect"] = 0;
                    int row = dt.Rows.IndexOf(Module(f, code));
                    Ui.Get<GridView>(f, "gvDetail").FocusedRowHandle = row;
                    Ui.Pump();
                    System.Drawing.Rectangle cell = dgv.GetCellDisplayRectangle(col, row, false);
                    Mouse.Click(dgv, cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
                    Assert.Equal(1, Module(f, code)["IsSelect"]);
                    Assert.Equal(1, Module(f, "UserRole")["IsSelect"]);
                }
                Download(f);
                Assert.Equal("用户九", Db.Scalar("Select UserName From Sys_User Where UserID = 'T9US0001'"));
                Assert.Equal("角色九", Db.Scalar("Select RoleName From Sys_Role Where RoleID = 'T9RL0001'"));
                Assert.Equal("T9RL0001", Db.Scalar("Select RoleID From Sys_UserRole Where UserRoleID = 'T9UR0001'"));
            }
        }

        [Fact]
        public void DownloadWritesCentralRowsAndLog()
        {
            Server(ShelfType("T9SH0001", "新货架", "now() - interval '1 hour'"), ShelfType("T9SH0002", "改后", "now() - interval '1 hour'"),
                ShelfType("T9SH0003", "过期", "now() - interval '10 day'"),
                "Insert Into Wms_Bas_StorerType (CompanyID,StorerTypeID,StorerTypeCode,StorerTypeName,ModifyDTM) Values ('" + Co + "','T9ST0001','T9ST','储位类型九',now() - interval '1 minute')");
            Db.Exec(ShelfType("T9SH0002", "改前", "now() - interval '5 day'"));
            using (FrmBasWMS_SyncData f = new FrmBasWMS_SyncData())
            {
                f.Show();
                Download(f);
                Assert.Equal("1", Module(f, "ShelfType")["SyncStatus"]);
                Assert.Equal("1", Module(f, "StorerType")["SyncStatus"]);
                Assert.Equal(2, Ui.Get<ProgressBarControl>(f, "prStatusBar").Position);
                Assert.Equal("新货架", Db.Scalar("Select ShelfTypeName From SD_Bas_ShelfType Where ShelfTypeID = 'T9SH0001'"));
                Assert.Equal("改后", Db.Scalar("Select ShelfTypeName From SD_Bas_ShelfType Where ShelfTypeID = 'T9SH0002'"));
                Assert.Equal(1.5m, Db.Scalar("Select Length From SD_Bas_ShelfType Where ShelfTypeID = 'T9SH0002'"));
                Assert.Null(Db.Scalar("Select ShelfTypeName From SD_Bas_ShelfType Where ShelfTypeID = 'T9SH0003'"));
                Assert.Equal("储位类型九", Db.Scalar("Select StorerTypeName From Wms_Bas_StorerType Where StorerTypeID = 'T9ST0001'"));
                Assert.Equal(2L, Db.Scalar("Select Count(*) From Wms_SyncLog Where CompanyID = '" + Co + "' And ModuleCode In " + Mods + " And SyncStatus = 1"));

                //自动时间：第二次从上次下载的结束时间开始
                DateTime last = (DateTime)Db.Scalar("Select Max(EndDate) From Wms_SyncLog Where CompanyID = '" + Co + "' And ModuleCode = 'ShelfType'");
                Download(f);
                Assert.Contains(string.Format("'{0}'", last), Module(f, "ShelfType")["WhereList"].ToString());

                //手工时间：取日期与时间的设定，结束时间不超过服务器时间
                Ui.Get<CheckEdit>(f, "chkAutoSet").Checked = false;
                DateTime start = DateTime.Today.AddDays(-1), end = DateTime.Today.AddDays(1);
                Ui.Get<DateEdit>(f, "date_Start").EditValue = start;
                Ui.Get<TimeEdit>(f, "time_Start").EditValue = "00:00:00";
                Ui.Get<DateEdit>(f, "date_End").EditValue = end;
                Download(f);
                string where = Module(f, "ShelfType")["WhereList"].ToString();
                Assert.Contains(string.Format("'{0}'", start), where);
                Assert.DoesNotContain(string.Format("'{0}'", end.Date.Add(((DateTime)Ui.Get<TimeEdit>(f, "time_End").EditValue).TimeOfDay)), where);
                Assert.Equal(3L, Db.Scalar("Select Count(*) From Wms_SyncLog Where CompanyID = '" + Co + "' And ModuleCode = 'ShelfType'"));
            }
        }

        [Fact]
        public void Refusals()
        {
            using (FrmBasWMS_SyncData f = new FrmBasWMS_SyncData())
            using (Dialogs d = Dialogs.Reply(DialogResult.Cancel))
            {
                f.Show();
                Ui.Get<SimpleButton>(f, "BtnOK").PerformClick();
                Module(f, "ShelfType")["IsSelect"] = 1;
                Ui.Get<CheckEdit>(f, "chkAutoSet").Checked = false;
                Ui.Get<DateEdit>(f, "date_Start").EditValue = DateTime.Today.AddDays(1);
                Ui.Get<SimpleButton>(f, "BtnOK").PerformClick();
                SysParam.WMSCallType = "hlocal";
                Ui.Get<SimpleButton>(f, "BtnOK").PerformClick();
                SysParam.WMSCallType = "hwcf";
                Assert.Null(Ui.Get<Thread>(f, "thdDownload"));

                //下载中关闭：先询问，取消则留下
                Ui.Get<CheckEdit>(f, "chkAutoSet").Checked = true;
                Ui.Get<SimpleButton>(f, "BtnOK").PerformClick();
                f.Close();
                Assert.False(f.IsDisposed);
                Assert.True(f.Visible);
                while (Ui.Get<Thread>(f, "thdDownload").IsAlive) Application.DoEvents();
                Assert.True(d.Saw("请选择要下载的模块资料!"));
                Assert.True(d.Saw("开始时间不能大于结束时间！"));
                Assert.True(d.Saw(FrmBasWMS_GetRes.GetInfo("Wms_SyncCheck")));
                Assert.True(d.Saw("正在下载数据，您确定要退出吗？"));
            }
        }

        [Fact]
        public void FailedModuleIsMarkedAndExported()
        {
            Server(ShelfType("T9SH0001", "新货架", "now() - interval '1 minute'"));
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            using (FrmBasWMS_SyncData f = new FrmBasWMS_SyncData())
            {
                f.Show();
                Module(f, "StorerType")["TableName"] = "Wms_NoSuchTable";
                Download(f);
                Assert.Equal("1", Module(f, "ShelfType")["SyncStatus"]);
                Assert.Equal("0", Module(f, "StorerType")["SyncStatus"]);
                Assert.Contains("wms_nosuchtable", Module(f, "StorerType")["Remark"].ToString());
                Assert.True(Ui.Get<SimpleButton>(f, "btnExport").Enabled);
                Assert.Equal("新货架", Db.Scalar("Select ShelfTypeName From SD_Bas_ShelfType Where ShelfTypeID = 'T9SH0001'"));

                DateTime before = DateTime.Now.AddSeconds(-1);
                Ui.Call(f, "FrmWMS_SyncData_KeyUp", f, new KeyEventArgs(Keys.F5));
                FileInfo file = new DirectoryInfo(desktop).GetFiles("DowloadError*.xlsx").Single(x => x.LastWriteTime >= before);
                List<List<string>> rows = Excel.Read(file.FullName);
                Assert.Equal("模块代码", rows[0][0]);
                Assert.Equal(new[] { "StorerType" }, rows.Skip(1).Select(r => r[0]));
                file.Delete();
            }
        }

        [Fact]
        public void ModuleRemovedAfterOpenStopsTheDownloadWithAMessage()
        {
            Db.Exec("Insert Into Sys_SyncModule (ModuleCode,ModuleName,TableName,KeyFieldName,Seq) Select 'T9Module',ModuleName,TableName,KeyFieldName,Seq From Sys_SyncModule Where ModuleCode = 'ShelfType'");
            using (FrmBasWMS_SyncData f = new FrmBasWMS_SyncData())
            using (Dialogs d = Dialogs.Reply(DialogResult.OK))
            {
                f.Show();
                Db.Exec("Delete From Sys_SyncModule Where ModuleCode = 'T9Module'");
                Module(f, "T9Module")["IsSelect"] = 1;
                Download(f);
                Assert.Single(d.Texts);
                Assert.True(Ui.Get<SimpleButton>(f, "BtnOK").Enabled);
                Assert.True(f.Visible);
            }
        }

        [Fact]
        public void DateTypeSetsRange()
        {
            using (FrmBasWMS_SyncData f = new FrmBasWMS_SyncData())
            {
                f.Show();
                LookUpEdit dateType = Ui.Get<LookUpEdit>(f, "cm_DateType");
                DateEdit start = Ui.Get<DateEdit>(f, "date_Start");
                Func<DateTime, double> ago = d => (DateTime.Now - d).TotalHours;
                double[] hours = { 24, 72, 360, 2 };
                for (int i = 0; i < hours.Length; i++)
                {
                    dateType.EditValue = (i + 1) % 4 + 1;
                    Assert.InRange(ago((DateTime)start.EditValue), hours[i] - 0.1, hours[i] + 0.1);
                }
                dateType.EditValue = 5;
                Assert.Equal(DateTime.Today.AddMonths(-1), ((DateTime)start.EditValue).Date);
                dateType.EditValue = 6;
                Assert.Equal(DateTime.Today.AddMonths(-3), ((DateTime)start.EditValue).Date);
                dateType.EditValue = 7;
                Assert.Equal(((DateTime)Ui.Get<DateEdit>(f, "date_End").EditValue).AddDays(-2), start.EditValue);
                Assert.Equal("00:00:00", Ui.Get<TimeEdit>(f, "time_Start").Text);
            }
        }
    }
}
