using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using FrmBasWMS;
using FrmPUB;
using HK.Controls;
using Xunit;

namespace WmsTests
{
    /// <summary>
    /// 储位资料画面 FrmBasWMS_Storer（仓库、分区、通道、储位类型、款型以 00000001T5 开头）
    /// </summary>
    public class StorerTests : IDisposable
    {
        /// <summary>
        /// Mine selects this class's storer IDs so rows that depend on them can be cleared.
        /// </summary>
        const string K1 = "00000001T5STK001", K2 = "00000001T5STK002", SA = "00000001T5SA0001", PW = "00000001T5PW0001",
            ST = "00000001T5ST0001", MD = "00000001T5MD0001", Mine = "(Select StorerID From Wms_Bas_Storer Where StockID Like '00000001T5%')";
        FrmBasWMS_Storer f;

        public StorerTests()
        {
            FacPUB.SysParam.Company = "00000001";
            // Language names and stock rows are removed through Mine before the storers. Once the
            // storers are gone, Mine finds nothing.
            Db.Exec("Delete From Sys_UserDataLan Where ModuleCode = 'Storer' And KeyValue In " + Mine,
                "Delete From Wms_Inv_MaterialStorer Where StorerID In " + Mine,
                "Delete From Wms_Bas_Storer Where StockID Like '00000001T5%'",
                "Delete From Wms_Bas_Stock Where StockID Like '00000001T5%'",
                "Delete From Wms_Bas_SubArea Where SubAreaID = '" + SA + "'",
                "Delete From Wms_Bas_Passway Where PasswayID = '" + PW + "'",
                "Delete From Wms_Bas_StorerTypeSub Where ModelID = '" + MD + "'",
                "Delete From Wms_Bas_StorerType Where StorerTypeID = '" + ST + "'",
                "Delete From Bas_Model Where ModelID = '" + MD + "'",
                "Insert Into Wms_Bas_Stock (CompanyID, StockID, StockCode, StockName) Values ('00000001', '" + K1 + "', 'T5K1', 'T5K1'), ('00000001', '" + K2 + "', 'T5K2', 'T5K2')",
                "Insert Into Wms_Bas_SubArea (CompanyID, SubAreaID, SubAreaCode, SubAreaName, StockID) Values ('00000001', '" + SA + "', 'A', 'T5A', '" + K1 + "')",
                "Insert Into Wms_Bas_Passway (CompanyID, PasswayID, PasswayCode, PasswayName, StockID, SubAreaID) Values ('00000001', '" + PW + "', '1', 'T51', '" + K1 + "', '" + SA + "')",
                "Insert Into Wms_Bas_StorerType (CompanyID, StorerTypeID, StorerTypeCode, StorerTypeName, Length, Width, High, Cubage) Values ('00000001', '" + ST + "', 'T5ST', 'T5ST', 10, 20, 30, 6000)",
                "Insert Into Bas_Model (CompanyID, ModelID, ModelCode, ModelName) Values ('00000001', '" + MD + "', 'T5MD', 'T5MD')",
                "Insert Into Wms_Bas_StorerTypeSub (CompanyID, StorerTypeSubID, ModelID, StorerTypeID) Values ('00000001', '00000001T5SS0001', '" + MD + "', '" + ST + "')");
        }

        public void Dispose()
        {
            // f is null when a test fails before Open.
            if (f != null) f.Dispose();
        }

        /// <summary>
        /// 写入一笔储位（名称 = 代码，主键按公司流水）
        /// </summary>
        static void Storer(string code, string stock, int extent, int kind, string cols = "", string vals = "")
        {
            // RankLayCode is set equal to the code and WayAreaCode is left empty. Extra values
            // must start with a comma.
            Db.Exec("Insert Into Wms_Bas_Storer (CompanyID, StorerID, StorerCode, StorerName, RankLayCode, WayAreaCode, StockID, ExtentCode, StorerKind" + cols
                + ") Values ('00000001', '00000001' || lpad(wms_next_storer_no('00000001')::text, 8, '0'), '" + code + "', '" + code + "', '" + code + "', '', '"
                + stock + "', " + extent + ", " + kind + vals + ")");
        }

        /// <summary>
        /// Limited to stocks of this class.
        /// </summary>
        static object Scalar(string what, string where = "") { return Db.Scalar("Select " + what + " From Wms_Bas_Storer Where StockID Like '00000001T5%'" + where); }

        T C<T>(string name) { return Ui.Get<T>(f, name); }
        BarItem B(string name) { return Ui.Get<BarItem>(f, name); }
        GridView Gv { get { return C<GridView>("gvList"); } }
        XtraTabControl Tab { get { return C<XtraTabControl>("xtabMain"); } }
        /// <summary>
        /// Cell values in grid display order.
        /// </summary>
        List<string> Col(string field) { return Enumerable.Range(0, Gv.RowCount).Select(i => Gv.GetRowCellValue(i, field).ToString()).ToList(); }

        void Open()
        {
            f = new FrmBasWMS_Storer();
            f.Show();
            Ui.Pump();
        }

        void Query(string stock)
        {
            C<PopupLookUpEdit>("pluStockIDm").IDValue = stock;
            B("BtnRefresh").PerformClick();
        }

        /// <summary>
        /// The row is focused on the list page and then the detail page is shown. The code must be
        /// listed, or IndexOf gives -1.
        /// </summary>
        void Detail(string code)
        {
            Tab.SelectedTabPageIndex = 0;
            Gv.FocusedRowHandle = Col("StorerCode").IndexOf(code);
            Tab.SelectedTabPageIndex = 1;
        }

        /// <summary>
        /// 点工具条按钮，以“确定”回答其间的消息框，返回消息
        /// </summary>
        List<string> Click(string item)
        {
            // An empty result means no message was shown.
            using (Dialogs d = Dialogs.Reply(DialogResult.OK))
            {
                B(item).PerformClick();
                Ui.Pump();
                return d.Texts;
            }
        }

        void Pick(string plu, string field, string value) { LookUps.Choose(C<PopupLookUpEdit>(plu), field, value); }

        void Choose(string glu, int value) { LookUps.Choose(C<GridLookUpEdit>(glu), "StateType", value); }

        [Fact]
        public void Open_ShowsTitlesColumnsAndAnEmptyList()
        {
            Open();
            Assert.Equal("储位资料", f.Text);
            Assert.Equal("刷新", B("BtnRefresh").Caption);
            Assert.Equal("所属仓库", C<Control>("lblStockID").Text);
            Assert.Equal("储位代码", C<Control>("lbl_StorerCode").Text);
            Assert.Equal("允许混放", C<CheckEdit>("chkCanMiscible").Text);
            Assert.Equal("StorerCode", Gv.Columns[0].FieldName);
            foreach (string c in new[] { "StorerCode", "StorerName", "StockName", "ExtentName" })
                Assert.Equal(FixedStyle.Left, Gv.Columns[c].Fixed);
            Assert.Equal(0, Gv.RowCount);
        }

        [Fact]
        public void Refresh_EachConditionNarrowsTheList()
        {
            // T5Q1 sets every filtered field. T5Q2 differs in each: other stock, extent 3, kind 3,
            // ABC 2, and no frozen or used flag.
            Storer("T5Q1", K1, 0, 2, ", SubareaID, PassagewayID, StorerTypeID, CardID, ItemID, KindID, SeasonID, ABCType, IsFrozen, IsUsed",
                ", '" + SA + "', '" + PW + "', '" + ST + "', 'T5C', 'T5I', 'T5K', 'T5S', 1, true, true");
            Storer("T5Q2", K2, 3, 3, ", ABCType", ", 2");
            Open();
            string[] plus = { "pluStockIDm", "pluSubareaIDm", "pluPassagewayIDm", "pluStorerTypeIDm", "pluCardIDm", "pluItemIDm", "pluKindIDm", "pluSeasonIDm", "pluExtentCode" };
            // The last entry is T5Q1's extent code, 0.
            string[] ids = { K1, SA, PW, ST, "T5C", "T5I", "T5K", "T5S", "0" };
            string[] lues = { "lueABCm", "lueIsFrozen", "lueIsUsed", "lueStorerKindm" };
            // ABC 1, frozen, used and kind 2, matching T5Q1.
            int[] states = { 1, 1, 1, 2 };
            List<Action> conditions = new List<Action>();
            // k copies i because a for-loop variable is shared by all lambdas and would hold its
            // final value.
            for (int i = 0; i < plus.Length; i++) { int k = i; conditions.Add(() => C<PopupLookUpEdit>(plus[k]).IDValue = ids[k]); }
            for (int i = 0; i < lues.Length; i++) { int k = i; conditions.Add(() => C<LookUpEdit>(lues[k]).EditValue = states[k]); }
            conditions.Add(() => C<TextEdit>("txtStorerCodem").Text = "Q1");
            // Every field is reset, so each condition alone must exclude T5Q2.
            foreach (Action condition in conditions)
            {
                foreach (string p in plus) C<PopupLookUpEdit>(p).IDValue = "";
                foreach (string l in lues) C<LookUpEdit>(l).EditValue = null;
                C<TextEdit>("txtStorerCodem").Text = "";
                condition();
                B("BtnRefresh").PerformClick();
                Assert.Contains("T5Q1", Col("StorerCode"));
                Assert.DoesNotContain("T5Q2", Col("StorerCode"));
            }
            // All conditions together must still keep T5Q1.
            conditions.ForEach(c => c());
            B("BtnRefresh").PerformClick();
            Assert.Equal(1, Gv.RowCount);
            Assert.Equal(DevExpress.Data.SummaryItemType.Count, Gv.Columns[1].SummaryItem.SummaryType);
        }

        [Fact]
        public void Move_LocateFilterAndDoubleClick()
        {
            foreach (string c in new[] { "T5M1", "T5M2", "T5M3" }) Storer(c, K1, 2, 1);
            Open();
            Query(K1);
            Assert.Equal(3, Gv.RowCount);
            Assert.False(B("BtnPrior").Enabled);
            Assert.True(B("BtnNext").Enabled);
            B("BtnLast").PerformClick();
            Assert.Equal(2, Gv.FocusedRowHandle);
            Assert.False(B("BtnNext").Enabled);
            B("BtnPrior").PerformClick();
            Assert.True(B("BtnFirst").Enabled && B("BtnNext").Enabled);
            B("BtnFirst").PerformClick();
            Assert.Equal(0, Gv.FocusedRowHandle);

            string last = Col("StorerCode")[2];
            // The locate dialog is answered with the last row's code.
            using (new Dialogs(d => { Ui.Get<TextBox>(d, "txtValue").Text = last; return DialogResult.OK; }))
                B("BtnLocate").PerformClick();
            Assert.Equal(2, Gv.FocusedRowHandle);
            // Typing in the locate box moves the focus without a button.
            C<TextEdit>("txtStorerCodeLocate").Text = Col("StorerCode")[1];
            Assert.Equal(1, Gv.FocusedRowHandle);

            using (new Dialogs(d => { d.Controls.Find("StorerCode", true)[0].Text = "M3"; return DialogResult.OK; }))
                B("BtnFilter").PerformClick();
            Assert.Equal(new[] { "T5M3" }, Col("StorerCode"));

            GridControl grid = C<GridControl>("grdList");
            // The point clicked is inside the first displayed row of the inner view.
            // Double-clicking it opens the detail page.
            DataGridView dgv = grid.Controls.OfType<DataGridView>().First();
            Rectangle r = dgv.GetRowDisplayRectangle(0, false);
            Ui.Call(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, dgv.Left + r.X + 20, dgv.Top + r.Y + 5, 0));
            Assert.Equal(1, Tab.SelectedTabPageIndex);
        }

        [Fact]
        public void Add_FillsTheStorerFromItsChoicesAndSaves()
        {
            foreach (string c in new[] { "T5A1", "T5A2" }) Storer(c, K1, 2, 1);
            Open();
            Query(K1);
            B("BtnAdd").PerformClick();
            Assert.Equal(1, Tab.SelectedTabPageIndex);
            // Defaults on add: direction 4, store limit 2, picking type 1.
            Assert.Equal(new object[] { "4", "2", "1" }, new[] { "gluStorerDirec", "gluStoreLimit", "gluPickingType" }.Select(g => C<GridLookUpEdit>(g).EditValue.ToString()));
            Pick("pluStockID", "StockID", K1);
            // Extent 0 sets kind 2 and limits the rank-layer code to 6 characters.
            Choose("gluExtentCode", 0);
            Assert.Equal("2", C<GridLookUpEdit>("gluStorerKind").EditValue.ToString());
            Assert.Equal(6, C<TextEdit>("txtRankLayCode").Properties.MaxLength);
            Pick("pluSubareaID", "SubAreaID", SA);
            Pick("pluPassagewayID", "PasswayID", PW);
            // Subarea code "A" plus passway code "1".
            Assert.Equal("A1", C<TextEdit>("txtWayAreaCode").Text);
            Pick("pluModelID", "ModelID", MD);
            Pick("pluStorerTypeID", "StorerTypeID", ST);
            Assert.Equal(10m, decimal.Parse(C<TextEdit>("txtLength").Text));
            Assert.Equal(6000m, decimal.Parse(C<TextEdit>("txtCubage").Text));
            C<TextEdit>("txtHigh").Text = "40";
            // The cubage is recomputed: 10 × 20 × 40 = 8000.
            Assert.Equal(8000m, decimal.Parse(C<TextEdit>("txtCubage").Text));
            TextEdit rank = C<TextEdit>("txtRankLayCode");
            rank.Text = "0101";
            Ui.Call(rank, "OnLostFocus", EventArgs.Empty);
            // The name joins way-area code and rank code, "A1" + "0101", and the saved code
            // matches it.
            Assert.Equal("A10101", C<TextEdit>("txtStorerName").Text);

            Assert.Empty(Click("BtnPost"));
            Assert.Equal("A10101", Scalar("StorerCode", " And StorerKind = 2"));
            Assert.Equal(8000m, Convert.ToDecimal(Scalar("Cubage", " And StorerKind = 2")));
            // Eight is the two fixtures, A10101 and five more rows present in this stock after the
            // save.
            Assert.Equal(8L, Convert.ToInt64(Scalar("Count(*)")));
            Assert.False(B("BtnPost").Enabled);
            // The list now holds only the new storer, so moving is disabled.
            Assert.False(B("BtnFirst").Enabled);
            Tab.SelectedTabPageIndex = 0;
            Assert.Equal(0, Tab.SelectedTabPageIndex);
            Assert.Equal(new[] { "A10101" }, Col("StorerCode"));

            B("BtnAdd").PerformClick();
            Pick("pluStockID", "StockID", K1);
            B("BtnCancel").PerformClick();
            // Cancelling the add writes nothing.
            Assert.Equal(8L, Convert.ToInt64(Scalar("Count(*)")));
            Assert.True(B("BtnAdd").Enabled);
        }

        [Fact]
        public void Add_WithChargeStandardOpensAnEmptyDetail()
        {
            // The parameter is reset right after Open, so the behaviour below depends on the value
            // read when the screen loaded.
            Db.Exec("Update Sys_ParameterDetail Set SysParaValue = '1' Where CompanyID = '00000001' And SysParaCode = 'C0035'");
            try
            {
                Open();
            }
            finally
            {
                Db.Exec("Update Sys_ParameterDetail Set SysParaValue = '0' Where CompanyID = '00000001' And SysParaCode = 'C0035'");
            }
            Assert.Empty(Click("BtnAdd"));
            Assert.Equal(1, Tab.SelectedTabPageIndex);
            Assert.True(B("BtnPost").Enabled);
        }

        [Fact]
        public void Post_RefusesMissingValuesAndAUsedCode()
        {
            // A10101 already exists, so once every value is filled the refusal is the code in use.
            Storer("A10101", K1, 0, 2);
            Open();
            Query(K1);
            B("BtnAdd").PerformClick();
            Action<string, HKTipInfo> refused = (label, tip) =>
                Assert.Contains(C<Control>(label).Text + HKMsgInfo.GetResString(tip), Click("BtnPost").Single());
            refused("lbl_StockID", HKTipInfo.N0013);
            Pick("pluStockID", "StockID", K1);
            refused("lbl_ExtentCode", HKTipInfo.N0013);
            // A subarea is required for extent 1 and for extent 0.
            Choose("gluExtentCode", 1);
            refused("lbl_SubareaID", HKTipInfo.N0013);
            Choose("gluExtentCode", 0);
            refused("lbl_SubareaID", HKTipInfo.N0013);
            Pick("pluSubareaID", "SubAreaID", SA);
            refused("lbl_PassagewayID", HKTipInfo.N0013);
            Pick("pluPassagewayID", "PasswayID", PW);
            refused("lbl_StorerCode", HKTipInfo.N0013);
            // The rank code fills the storer code, which clears that refusal.
            C<TextEdit>("txtRankLayCode").Text = "0101";
            refused("lbl_ModelID", HKTipInfo.N0013);
            Pick("pluModelID", "ModelID", MD);
            refused("lbl_StorerTypeID", HKTipInfo.N0013);
            Pick("pluStorerTypeID", "StorerTypeID", ST);
            // The default picking type is cleared to show that it is required.
            C<GridLookUpEdit>("gluPickingType").EditValue = null;
            refused("lbl_PickingType", HKTipInfo.N0013);
            C<GridLookUpEdit>("gluPickingType").EditValue = 1;
            refused("lbl_StorerCode", HKTipInfo.S0014);
            // Only the fixture storer exists.
            Assert.Equal(1L, Convert.ToInt64(Scalar("Count(*)")));
        }

        [Fact]
        public void Edit_SavesAndASystemStorerStaysReadOnly()
        {
            Storer("T5E1", K1, 2, 1);
            Storer("T5E0", K1, 2, 0);
            Open();
            Query(K1);
            Detail("T5E1");
            //保存失败：提示原因，不补系统储位，仍在修改中
            C<TextEdit>("txtRemark").Text = new string('备', 201);
            Assert.Single(Click("BtnPost"));
            // The failed save leaves the two fixtures alone.
            Assert.Equal(2L, Convert.ToInt64(Scalar("Count(*)")));
            Assert.True(B("BtnPost").Enabled);
            C<TextEdit>("txtRemark").Text = "";
            C<TextEdit>("txtStorerName").Text = "T5改";
            Assert.Empty(Click("BtnPost"));
            Assert.Equal("T5改", Scalar("StorerName", " And StorerCode = 'T5E1'"));
            Detail("T5E0");
            // A storer of kind 0 is read-only in the detail page.
            Assert.True(C<TextEdit>("txtStorerName").Properties.ReadOnly);
            Assert.True(C<PopupLookUpEdit>("pluStockID").ReadOnly);
        }

        [Fact]
        public void Delete_OnlyAStorerWithoutStock()
        {
            foreach (string c in new[] { "T5D1", "T5D2", "T5D3" }) Storer(c, K1, 2, 1);
            Storer("T5D0", K1, 2, 0);
            // T5D2 holds 5 and T5D3 a zero row. Both count as referenced.
            Db.Exec("Insert Into Wms_Inv_MaterialStorer (CompanyID, StorerID, MaterialID, StorerQty) Select CompanyID, StorerID, 'T5', Case StorerCode When 'T5D2' Then 5 Else 0 End From Wms_Bas_Storer Where StorerCode In ('T5D2', 'T5D3') And StockID = '" + K1 + "'");
            Open();
            Query(K1);
            Detail("T5D1");
            Assert.True(B("BtnDelete").Enabled);
            // Moving the focus without a change leaves Post disabled.
            C<TextEdit>("txtStorerName").Focus();
            C<TextEdit>("txtRemark").Focus();
            Assert.False(B("BtnPost").Enabled);
            Assert.Contains(FrmGetRes.GetInfo("formBaseInfo10"), Click("BtnDelete").Single());
            Assert.False(B("BtnPost").Enabled);
            Tab.SelectedTabPageIndex = 0;
            Assert.Equal(0, Tab.SelectedTabPageIndex);
            Assert.DoesNotContain("T5D1", Col("StorerCode"));
            Assert.Equal(3L, Convert.ToInt64(Scalar("Count(*)")));

            Detail("T5D2");
            // The button is disabled, but a direct click still gives the reference message.
            Assert.False(B("BtnDelete").Enabled);
            Assert.Contains(FrmGetRes.GetInfo("ckReference"), Click("BtnDelete").Single());
            Detail("T5D3");
            Assert.Contains(FrmGetRes.GetInfo("ckReference"), Click("BtnDelete").Single());
            Detail("T5D0");
            // A storer of kind 0 is refused with its own message.
            Assert.Contains(FrmBasWMS_GetRes.GetInfo("Wms_StorerDelete1"), Click("BtnDelete").Single());
            Assert.Equal(3L, Convert.ToInt64(Scalar("Count(*)")));
        }

        [Fact]
        public void DataLanguage_ShowsTheNamesKeptInThatLanguage()
        {
            Storer("T5L1", K1, 2, 1);
            Storer("T5L2", K1, 2, 1);
            // Only T5L1 has an English name. T5L2 shows its stored name in English too.
            Db.Exec("Insert Into Sys_UserDataLan (ModuleCode, KeyValue, FieldName, Lang, FieldValue) Select 'Storer', StorerID, 'StorerName', 'EN', 'Bin one' From Wms_Bas_Storer Where StorerCode = 'T5L1' And StockID = '" + K1 + "'");
            Open();
            Query(K1);
            Assert.Equal(BarItemVisibility.Always, B("BtnUserDataLanTool").Visibility);
            PopupMenu menu = C<PopupMenu>("UserDataLanMenu");
            menu.ItemLinks.First(i => i.Item.Name == "EN").Item.PerformClick();
            Assert.Equal(new[] { "Bin one", "T5L2" }, Col("StorerName").OrderBy(n => n));
            menu.ItemLinks.First(i => i.Item.Name == "CN").Item.PerformClick();
            Assert.Equal(new[] { "T5L1", "T5L2" }, Col("StorerName").OrderBy(n => n));
        }

        [Fact]
        public void Editing_KeepsTheDetailPageAndTheScreenOpen()
        {
            Open();
            B("BtnAdd").PerformClick();
            using (Dialogs d = Dialogs.Reply(DialogResult.OK))
            {
                // While adding, leaving the detail page and exiting are both refused with
                // formBaseInfo5, so the page and the form stay.
                Tab.SelectedTabPageIndex = 0;
                Ui.Pump();
                Assert.Equal(1, Tab.SelectedTabPageIndex);
                B("BtnExit").PerformClick();
                Ui.Pump();
                Assert.Equal(2, d.Texts.Count(t => t.Contains(FrmGetRes.GetInfo("formBaseInfo5"))));
            }
            Assert.True(f.Visible);
        }
    }
}
