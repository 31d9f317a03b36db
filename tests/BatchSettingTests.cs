/*
 * Runs the storer batch-setting form end to end against the database. Each test's constructor
 * first rebuilds a fixture: one stock with three storers, plus the master data its lookups list,
 * all keyed with a T7 prefix. xUnit creates a new instance for every test, so this
 * delete-then-insert runs before each one. Each test opens the form and drives its lookups, links,
 * keys and toolbar items through the Ui, LookUps, Mouse and Dialogs helpers. It then checks the
 * form's dtMaster table and, after saving, the Wms_Bas_Storer rows. OpenQueried is the usual
 * starting point: the fixture stock is chosen and queried, giving T7-01, T7-02 and T7-03.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FacPUB;
using FrmBasWMS;
using HK.Controls;
using Xunit;

namespace WmsTests
{
    /// <summary>
    /// 储位批量设置画面：打开、查询、选择、批量设置、保存与取消、导出、退出
    /// </summary>
    public class BatchSettingTests
    {
        /// <summary>
        /// Read once, when the class is first used. Every fixture row and every delete is scoped to
        /// this company.
        /// </summary>
        private static readonly string Co = SysParam.Company;
        /// <summary>
        /// ID of the fixture stock. All three storers belong to it, so choosing its code T7S1 lists
        /// exactly them.
        /// </summary>
        private const string Stock = "00000001T7000001";

        public BatchSettingTests()
        {
            // The class has no teardown, so leftovers from earlier runs are cleared here by T7
            // prefix, including runs that failed midway. The inserts below would otherwise collide
            // with existing keys.
            Db.Exec("Delete From Wms_Bas_Storer Where CompanyID = '" + Co + "' And StorerID Like 'T7%'",
                "Delete From Wms_Bas_Stock Where StockID = '" + Stock + "'",
                "Delete From Wms_Bas_SubArea Where SubAreaID Like 'T7%'", "Delete From Wms_Bas_Passway Where PasswayID Like 'T7%'",
                "Delete From Bas_Card Where CardID Like 'T7%'", "Delete From Bas_Kind Where KindID Like 'T7%'",
                "Delete From Bas_Model Where ModelID Like 'T7%'", "Delete From Bas_Season Where SeasonID Like 'T7%'",
                "Delete From Wms_Bas_StorerType Where StorerTypeID Like 'T7%'", "Delete From Wms_Bas_StorerTypeSub Where StorerTypeSubID Like 'T7%'");
            // The quoted company literal, reused in every VALUES tuple below.
            string c = "'" + Co + "'";
            // Fixture shape: T7-01 has every attribute, with ExtentCode 0 and ABC 1. T7-02 has
            // ExtentCode 1, ABC 2 and only subarea two. T7-03 has ExtentCode 3, StorerKind 3, ABC
            // 3 and no subarea. The StorerTypeSub row links model T7MD0001 only to type T7ST0001.
            Db.Exec("Insert Into Wms_Bas_Stock (CompanyID,StockID,StockCode,StockName) Values (" + c + ",'" + Stock + "','T7S1','T7仓库')",
                "Insert Into Wms_Bas_SubArea (CompanyID,SubAreaID,SubAreaCode,SubAreaName,StockID) Values (" + c + ",'T7SA0001','T7A1','分区一','" + Stock + "'),(" + c + ",'T7SA0002','T7A2','分区二','" + Stock + "')",
                "Insert Into Wms_Bas_Passway (CompanyID,PasswayID,PasswayCode,PasswayName,StockID,SubAreaID) Values (" + c + ",'T7PW0001','T7P1','通道一','" + Stock + "','T7SA0001')",
                "Insert Into Bas_Card (CompanyID,CardID,CardCode,CardName) Values (" + c + ",'T7CD0001','T7C1','品牌一'),(" + c + ",'T7CD0002','T7C2','品牌二')",
                "Insert Into Bas_Kind (CompanyID,KindID,KindCode,KindName) Values (" + c + ",'T7KD0001','T7K1','类别一'),(" + c + ",'T7KD0002','T7K2','类别二')",
                "Insert Into Bas_Model (CompanyID,ModelID,ModelCode,ModelName) Values (" + c + ",'T7MD0001','T7M1','款型一')",
                "Insert Into Bas_Season (CompanyID,SeasonID,SeasonCode,SeasonName) Values (" + c + ",'T7SN0001','T7N1','季节一')",
                "Insert Into Wms_Bas_StorerType (CompanyID,StorerTypeID,StorerTypeCode,StorerTypeName) Values (" + c + ",'T7ST0001','T7T1','类型一'),(" + c + ",'T7ST0002','T7T2','类型二')",
                "Insert Into Wms_Bas_StorerTypeSub (CompanyID,StorerTypeSubID,ModelID,StorerTypeID) Values (" + c + ",'T7SS0001','T7MD0001','T7ST0001')",
                "Insert Into Wms_Bas_Storer (CompanyID,StorerID,StorerCode,StockID,ExtentCode,StorerKind,SubareaID,PassagewayID,ABCType,CardID,KindID,ModelID,SeasonID,StorerTypeID) Values "
                + "(" + c + ",'T7000001','T7-01','" + Stock + "',0,2,'T7SA0001','T7PW0001',1,'T7CD0001','T7KD0001','T7MD0001','T7SN0001','T7ST0001'),"
                + "(" + c + ",'T7000002','T7-02','" + Stock + "',1,2,'T7SA0002',Null,2,Null,Null,Null,Null,Null),"
                + "(" + c + ",'T7000003','T7-03','" + Stock + "',3,3,Null,Null,3,Null,Null,Null,Null,Null)");
        }

        /// <summary>
        /// Shows the form and pumps messages before returning, so the tests read controls on a
        /// displayed form.
        /// </summary>
        private static FrmBasWMS_StorerBatchSetting Open()
        {
            FrmBasWMS_StorerBatchSetting f = new FrmBasWMS_StorerBatchSetting();
            f.Show();
            Ui.Pump();
            return f;
        }

        /// <summary>
        /// Names are those of the form's members, and they cover data fields such as dtMaster as
        /// well as controls.
        /// </summary>
        private static T Get<T>(Form f, string name)
        {
            return Ui.Get<T>(f, name);
        }

        /// <summary>
        /// 弹出选择框中选定代码为 codes 的行并确定；返回选择窗口中的资料
        /// </summary>
        private static DataTable Choose(PopupLookUpEdit plu, params string[] codes)
        {
            // Codes are matched against the lookup's own CodeField, so callers pass codes such as
            // T7S1, not IDs.
            return LookUps.Choose(plu, plu.CodeField, codes);
        }

        private static DataTable Query(Form f)
        {
            // Returns the form's own dtMaster after the refresh click, so assertions see exactly
            // what the grid is bound to.
            Get<BarItem>(f, "BtnRefresh").PerformClick();
            return Get<DataTable>(f, "dtMaster");
        }

        private static string Codes(DataTable dt)
        {
            // Reads through DefaultView, so the order and filter are the view's. The result is
            // "T7-01,T7-02,T7-03" for all three rows and an empty string for none.
            return string.Join(",", dt.DefaultView.Cast<DataRowView>().Select(r => r["StorerCode"]));
        }

        [Fact]
        public void OpenShowsTextsLookupsAndButtons()
        {
            using (FrmBasWMS_StorerBatchSetting f = Open())
            {
                Assert.Equal(FrmBasWMS_GetRes.GetInfo("Stock"), Get<LabelControl>(f, "lbl_StockID").Text);
                Assert.Equal(FrmBasWMS_GetRes.GetInfo("UnitizeCardName"), Get<LinkLabel>(f, "lblCardID").Text);
                Assert.Equal(FrmBasWMS_GetRes.GetInfo("SelectAll"), Get<LinkLabel>(f, "lklSelectAll").Text);
                Assert.Equal(FrmBasWMS_GetRes.GetInfo("MaterialStorerCode"), Get<DevExpress.XtraGrid.Columns.GridColumn>(f, "gvcStorerCode").Caption);
                // The resource equality above would also pass if both sides were empty, so this
                // confirms the label was actually filled.
                Assert.NotEqual("", Get<LabelControl>(f, "lbl_StockID").Text);

                Assert.Contains("T7C2", Choose(Get<PopupLookUpEdit>(f, "pluCardID"), "T7C2").Rows.Cast<DataRow>().Select(r => r["CardCode"]));
                // WhereValue holds the chosen ID, not the code, quoted for use in an In list.
                Assert.Equal("'T7CD0002'", Get<PopupLookUpEdit>(f, "pluCardID").WhereValue);
                // Four rows are expected in the extent-code selection window, independent of the
                // T7 fixture.
                Assert.Equal(4, Choose(Get<PopupLookUpEdit>(f, "pluExtentCode"), "0").Rows.Count);
                Assert.Single(((DataTable)Get<GridLookUpEdit>(f, "gluKindID").Properties.DataSource).Select("KindID = 'T7KD0002'"));
                Assert.Equal(3, ((DataView)Get<LookUpEdit>(f, "lueABC").Properties.DataSource).Count);

                Assert.Equal(BarItemVisibility.Always, Get<BarItem>(f, "BtnRefresh").Visibility);
                Assert.Equal(BarItemVisibility.Always, Get<BarItem>(f, "BtnPost").Visibility);
                Assert.Equal(BarItemVisibility.Always, Get<BarItem>(f, "BtnCancel").Visibility);
                // Post and Cancel stay disabled until a batch setting changes a row.
                Assert.False(Get<BarItem>(f, "BtnPost").Enabled);
                Assert.False(Get<BarItem>(f, "BtnCancel").Enabled);
            }
        }

        [Fact]
        public void QueryByConditionsAndStorerCodes()
        {
            using (FrmBasWMS_StorerBatchSetting f = Open())
            {
                Choose(Get<PopupLookUpEdit>(f, "pluStockID"), "T7S1");
                Assert.Equal("T7-01,T7-02,T7-03", Codes(Query(f)));
                // Only T7-02 has ABC type 2. The value is cleared afterwards so it does not also
                // filter the next query.
                Get<LookUpEdit>(f, "lueABC").EditValue = 2;
                Assert.Equal("T7-02", Codes(Query(f)));
                Get<LookUpEdit>(f, "lueABC").EditValue = null;

                // Both subareas belong to the chosen stock, so the selection window lists two
                // rows.
                Assert.Equal(2, Choose(Get<PopupLookUpEdit>(f, "pluSubAreaID"), "T7A1").Rows.Count);
                Choose(Get<PopupLookUpEdit>(f, "pluPassagewayID"), "T7P1");
                Choose(Get<PopupLookUpEdit>(f, "pluCardID"), "T7C1");
                Choose(Get<PopupLookUpEdit>(f, "pluKindID"), "T7K1");
                Choose(Get<PopupLookUpEdit>(f, "pluModelID"), "T7M1");
                Choose(Get<PopupLookUpEdit>(f, "pluSeasonID"), "T7N1");
                //款型限定可选的储位类型
                Assert.Equal(1, Choose(Get<PopupLookUpEdit>(f, "pluStorerTypeID"), "T7T1").Rows.Count);
                // Extent codes 0 and 1 would admit T7-01 and T7-02, but the passway, card, kind,
                // model and season conditions leave only T7-01.
                Choose(Get<PopupLookUpEdit>(f, "pluExtentCode"), "0", "1");
                Assert.Equal("T7-01", Codes(Query(f)));

                //储位代码：Enter 加入并限定查询，F4 切换为减，Enter 移除
                TextEdit code = Get<TextEdit>(f, "txtStorerCode");
                // Holds the storer codes entered with Enter. They restrict the query together with
                // the conditions above.
                ListBoxControl list = Get<ListBoxControl>(f, "lstStorerCode");
                code.Text = "T7-02";
                // The form's OnKeyDown is invoked directly by name to simulate the key press.
                Ui.Call(f, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(new object[] { "T7-02" }, list.Items.Cast<object>());
                // T7-02 is now required but fails the other conditions, so the result is empty
                // rather than T7-02.
                Assert.Equal("", Codes(Query(f)));
                Ui.Call(f, "OnKeyDown", new KeyEventArgs(Keys.F4));
                Assert.Equal(FrmBasWMS_GetRes.GetInfo("ScanQtyLess") + "(F4)", Get<SimpleButton>(f, "btnOperaStorer").Text);
                // The text still reads T7-02, so Enter in remove mode takes it out of the list and
                // the query returns to T7-01.
                Ui.Call(f, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(0, list.ItemCount);
                Assert.Equal("T7-01", Codes(Query(f)));
            }
        }

        /// <summary>
        /// 仓库条件查询出本测试的三个储位
        /// </summary>
        private static FrmBasWMS_StorerBatchSetting OpenQueried()
        {
            FrmBasWMS_StorerBatchSetting f = Open();
            Choose(Get<PopupLookUpEdit>(f, "pluStockID"), "T7S1");
            // The result is discarded here; tests read dtMaster from the form afterwards.
            Query(f);
            return f;
        }

        [Fact]
        public void SelectLinksSetFlag()
        {
            using (FrmBasWMS_StorerBatchSetting f = OpenQueried())
            {
                DataTable dt = Get<DataTable>(f, "dtMaster");
                // Joins the Flag column in row order; all three selected gives "111".
                Func<string> flags = () => string.Join("", dt.Rows.Cast<DataRow>().Select(r => r["Flag"]));
                Mouse.Click(Get<LinkLabel>(f, "lklSelectAll"));
                Assert.Equal("111", flags());
                dt.Rows[0]["Flag"] = 0;
                Mouse.Click(Get<LinkLabel>(f, "lklMSReSelect"));
                // Row 0 was cleared by hand, so reselect inverts each flag: 0,1,1 becomes 1,0,0.
                Assert.Equal("100", flags());
                Mouse.Click(Get<LinkLabel>(f, "lklMSCancleAll"));
                Assert.Equal("000", flags());
            }
        }

        [Fact]
        public void BatchSetWritesAllowedRowsAndRefuses()
        {
            using (FrmBasWMS_StorerBatchSetting f = OpenQueried())
            using (Dialogs d = Dialogs.Reply(DialogResult.OK))
            {
                // The reply scope answers every message box with OK and records its text. With no
                // row selected, the card link only shows the choose-data message.
                Ui.Call(f, "lblCardID_LinkClicked", null, null);
                Assert.True(d.Saw(FrmBasWMS_GetRes.GetInfo("wmsChooseSetData")));
                Mouse.Click(Get<LinkLabel>(f, "lklSelectAll"));
                Ui.Call(f, "lblSeasonID_LinkClicked", null, null);
                Assert.True(d.Saw(FrmBasWMS_GetRes.GetInfo("WmsPleaseChooseSeason")));
                // A refused setting changes nothing, so Post stays disabled.
                Assert.False(Get<BarItem>(f, "BtnPost").Enabled);

                Get<GridLookUpEdit>(f, "gluCardID").EditValue = "T7CD0002";
                Ui.Call(f, "lblCardID_LinkClicked", null, null);
                Get<GridLookUpEdit>(f, "gluKindID").EditValue = "T7KD0002";
                Ui.Call(f, "lblKindID_LinkClicked", null, null);
                Get<CheckEdit>(f, "chkCanMiscible").Checked = true;
                Ui.Call(f, "lblCanMiscible_LinkClicked", null, null);
                Get<CheckEdit>(f, "chkIsFrozen").Checked = true;
                Ui.Call(f, "lblIsFrozen_LinkClicked", null, null);

                // Sorted by StorerCode, so the three arrays below read T7-01, T7-02, T7-03.
                DataRow[] r = Get<DataTable>(f, "dtMaster").Select("", "StorerCode");
                // Expected results per row: the card reaches T7-01 and T7-02, the kind only T7-01,
                // CanMiscible the first two, and IsFrozen all three. T7-03, the only StorerKind 3
                // row, takes just IsFrozen.
                Assert.Equal(new object[] { "品牌二", "品牌二", DBNull.Value }, r.Select(x => x["CardName"]));
                Assert.Equal(new object[] { "T7KD0002", DBNull.Value, DBNull.Value }, r.Select(x => x["KindID"]));
                Assert.Equal(new object[] { true, true, false }, r.Select(x => x["CanMiscible"]));
                Assert.Equal(new object[] { true, true, true }, r.Select(x => x["IsFrozen"]));
                // A single accepted setting is enough to mark a row as changed; T7-03's is
                // IsFrozen.
                Assert.All(r, x => Assert.Equal(1, x["HaveChange"]));
                Assert.True(Get<BarItem>(f, "BtnPost").Enabled);
                Assert.True(Get<BarItem>(f, "BtnCancel").Enabled);
            }
        }

        [Fact]
        public void PostSavesAndCancelDrops()
        {
            using (FrmBasWMS_StorerBatchSetting f = OpenQueried())
            {
                Mouse.Click(Get<LinkLabel>(f, "lklSelectAll"));
                Get<GridLookUpEdit>(f, "gluStorerTypeID").EditValue = "T7ST0002";
                Ui.Call(f, "lblStorerTypeID_LinkClicked", null, null);
                Get<BarItem>(f, "BtnPost").PerformClick();
                Assert.False(Get<BarItem>(f, "BtnPost").Enabled);
                Assert.False(Get<BarItem>(f, "BtnCancel").Enabled);
                // Only two of the three storers are saved with the new type. The count is compared
                // as a long because Db.Scalar returns it boxed that way here.
                Assert.Equal(2L, Db.Scalar("Select Count(*) From Wms_Bas_Storer Where StorerID Like 'T7%' And StorerTypeID = 'T7ST0002'"));
                // After the refresh, the type name is read back from the storer type table for the
                // saved ID.
                Assert.Equal("类型二", Query(f).Select("StorerCode = 'T7-02'")[0]["StorerTypeName"]);

                Mouse.Click(Get<LinkLabel>(f, "lklSelectAll"));
                Get<CheckEdit>(f, "chkIsFrozen").Checked = true;
                Ui.Call(f, "lblIsFrozen_LinkClicked", null, null);
                Get<BarItem>(f, "BtnCancel").PerformClick();
                Assert.False(Get<BarItem>(f, "BtnPost").Enabled);
                // Cancel drops both the unsaved IsFrozen values and the selection flags in
                // dtMaster.
                Assert.Equal(0, Get<DataTable>(f, "dtMaster").Select("IsFrozen = true Or Flag = 1").Length);
                // Cancel wrote nothing: no fixture storer is frozen in the database.
                Assert.Equal(0L, Db.Scalar("Select Count(*) From Wms_Bas_Storer Where StorerID Like 'T7%' And IsFrozen"));
            }
        }

        [Fact]
        public void ExportSavesXlsAndXlsx()
        {
            string dir = Path.Combine(Path.GetTempPath(), "T7Export");
            Directory.CreateDirectory(dir);
            using (FrmBasWMS_StorerBatchSetting f = OpenQueried())
            {
                foreach (string ext in new[] { "xls", "xlsx" })
                {
                    string file = Path.Combine(dir, "batch." + ext);
                    // Removed first, so a file left by an earlier run cannot satisfy the check
                    // below.
                    File.Delete(file);
                    // When FileDialogs.Answer handles a window, giving it the path and filter
                    // index 0 for xls or 1 for xlsx, the handler returns null. Any other window,
                    // such as the completion message, gets OK.
                    using (Dialogs d = new Dialogs(w => FileDialogs.Answer(w, file, ext == "xls" ? 0 : 1) ? (DialogResult?)null : DialogResult.OK))
                    {
                        Get<BarItem>(f, "BtnExcel").PerformClick();
                        // The completion message is the BillInfo35 text followed by the saved
                        // path.
                        Assert.True(d.Saw(FacPUB.Resource.GetInfo("BillInfo35") + file));
                    }
                    // The fourth row, second column of the sheet holds T7-03, the last storer
                    // code.
                    Assert.Equal("T7-03", Excel.Read(file)[3][1]);
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void ExitWithChangesAsksFirst()
        {
            using (FrmBasWMS_StorerBatchSetting f = OpenQueried())
            {
                Mouse.Click(Get<LinkLabel>(f, "lklSelectAll"));
                Get<CheckEdit>(f, "chkIsFrozen").Checked = true;
                Ui.Call(f, "lblIsFrozen_LinkClicked", null, null);
                // Cancel on the abandon-changes prompt keeps the form open.
                using (Dialogs d = Dialogs.Reply(DialogResult.Cancel))
                {
                    Get<BarItem>(f, "BtnExit").PerformClick();
                    Assert.True(d.Saw(FrmPUB.FrmGetRes.GetInfo("formDataNoSaveSureAbandon")));
                }
                // Pumps messages so a close, if one had been started, would complete before
                // visibility is checked.
                Ui.Pump();
                Assert.True(f.Visible);
                // OK on the same prompt lets the form close.
                using (Dialogs.Reply(DialogResult.OK))
                {
                    Get<BarItem>(f, "BtnExit").PerformClick();
                    Ui.Pump();
                }
                Assert.False(f.Visible);
            }
        }
    }
}
