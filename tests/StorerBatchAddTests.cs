using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using FrmBasWMS;
using Xunit;

namespace WmsTests
{
    /// <summary>
    /// 批量新增储位 StorerBatchAdd，经程序入口打开（仓库、类型与储位以 00000001T8 / T8 开头；公司 00000001 的储位编码规则 1-3 级）
    /// </summary>
    public class StorerBatchAddTests
    {
        const string K = "00000001T8STK001", ST = "00000001T8ST0001", SH = "00000001T8SH0001";
        List<string> texts;

        public StorerBatchAddTests()
        {
            FacPUB.SysParam.Company = "00000001";
            Db.Exec("Delete From Wms_Bas_Storer Where StockID = '" + K + "'",
                "Delete From Wms_Bas_Stock Where StockID = '" + K + "'",
                "Delete From Wms_Bas_StorerType Where StorerTypeID = '" + ST + "'",
                "Delete From SD_Bas_ShelfType Where ShelfTypeID = '" + SH + "'",
                "Delete From Wms_Bas_StorerCodeRule Where CompanyID = '00000001'",
                "Insert Into Wms_Bas_Stock (CompanyID, StockID, StockCode, StockName, IsObject, IsStorer, AllowUsed) Values ('00000001', '" + K + "', 'T8K1', 'T8K1', 1, 1, true)",
                "Insert Into Wms_Bas_StorerType (CompanyID, StorerTypeID, StorerTypeCode, StorerTypeName, Length, Width, High, Cubage) Values ('00000001', '" + ST + "', 'T8ST', 'T8ST', 10, 20, 30, 6000)",
                "Insert Into SD_Bas_ShelfType (CompanyID, ShelfTypeID, ShelfTypeCode, ShelfTypeName, Length, Width, High, Cubage, AllowUsed) Values ('00000001', '" + SH + "', 'T8SH', 'T8SH', 1.5, 2.5, 3.5, 13.13, true)",
                "Insert Into Wms_Bas_StorerCodeRule (CompanyID, Seq, RlueCode, RlueName, IsUsed) Values ('00000001', 1, 1, '区', true), ('00000001', 2, 2, '排', true), ('00000001', 3, 3, '层', true)");
            Storer("T8L1", "", 1, "T8L1");
            Storer("T8L2", Db.Scalar("Select StorerID From Wms_Bas_Storer Where StorerCode = 'T8L1' And StockID = '" + K + "'").ToString(), 2, "T8L2");
        }

        static void Storer(string code, string parent, int level, string fullCode)
        {
            Db.Exec("Insert Into Wms_Bas_Storer (CompanyID, StorerID, StorerCode, StorerName, StockID, ExtentCode, StorerKind, ParentID, StorerLevel, FullCode, IsStorer)"
                + " Values ('00000001', '00000001' || lpad(wms_next_storer_no('00000001')::text, 8, '0'), '" + code + "', '" + code + "', '" + K + "', 2, 2, nullif('"
                + parent + "', ''), " + level + ", '" + fullCode + "', 0)");
        }

        static string Title(string field)
        {
            return Db.Scalar("Select CNFieldTitle From Sys_SingleField Where ModuleCode = 'Storer' And FieldName = '" + field + "'").ToString();
        }

        static int Count(string where)
        {
            return Convert.ToInt32(Db.Scalar("Select Count(*) From Wms_Bas_Storer Where StockID = '" + K + "' And " + where));
        }

        /// <summary>
        /// 程序入口 StorerBatchAdd parent：对话框打开后执行 act 再关闭，其间的消息框以 reply 回答；返回程序的输出
        /// </summary>
        string Run(string parent, Action<StorerBatchAdd> act, DialogResult reply = DialogResult.OK)
        {
            StringWriter output = new StringWriter();
            TextWriter stdout = Console.Out;
            Exception error = null;
            Console.SetOut(output);
            try
            {
                using (Dialogs d = new Dialogs(w =>
                {
                    StorerBatchAdd dlg = w as StorerBatchAdd;
                    if (dlg == null) return reply;
                    dlg.BeginInvoke(new Action(() =>
                    {
                        try { act(dlg); }
                        catch (Exception ex) { error = ex; }
                        dlg.Close();
                    }));
                    return null;
                }))
                {
                    typeof(StorerBatchAdd).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "StorerBatchAdd", parent } });
                    texts = d.Texts;
                }
            }
            finally
            {
                Console.SetOut(stdout);
            }
            if (error != null) throw error;
            return output.ToString();
        }

        static void Choose(StorerBatchAdd d, string glu, string field, object value)
        {
            GridLookUpEdit g = Ui.Get<GridLookUpEdit>(d, glu);
            g.ShowPopup();
            for (int i = 0; i < g.Properties.View.RowCount; i++)
                if (g.Properties.View.GetRowCellValue(i, field).ToString() == value.ToString()) g.Properties.View.FocusedRowHandle = i;
            g.ClosePopup();
        }

        /// <summary>
        /// 输入前缀、流水方式与个数后按确定
        /// </summary>
        static void Submit(StorerBatchAdd d, string prefix, string example, int count)
        {
            Ui.Get<TextEdit>(d, "txtPrefixCode").Text = prefix;
            Ui.Get<TextEdit>(d, "txtExample").Text = example;
            Ui.Get<LookUpEdit>(d, "lueBatchAddNumber").EditValue = count.ToString();
            Ui.Get<SimpleButton>(d, "btnSubmit").PerformClick();
        }

        static string Text(StorerBatchAdd d, string name) { return Ui.Get<Control>(d, name).Text; }

        bool Saw(params string[] parts) { return texts.Exists(t => Array.TrueForAll(parts, t.Contains)); }

        [Fact]
        public void OpenShowsParentAndFillsCubage()
        {
            Run("T8L2", d =>
            {
                Assert.Equal(Title("ParentID"), Text(d, "lbl_ParentID"));
                Assert.Equal(Title("StoreKind"), Text(d, "lbl_StoreKind"));
                Assert.Equal(Title("Cubage"), Text(d, "lbl_Cubage"));
                Assert.Equal("T8L2", Text(d, "txtFullCode"));
                Assert.True(Ui.Get<GridLookUpEdit>(d, "gluStockID").Properties.ReadOnly);
                Assert.Equal("层", Text(d, "gluCurrentStorerType"));
                Choose(d, "gluShelfTypeID", "ShelfTypeID", SH);
                Assert.Equal("1.50;2.50;3.50;13.13", Text(d, "txtLength") + ";" + Text(d, "txtWidth") + ";" + Text(d, "txtHigh") + ";" + Text(d, "txtCubage"));
                Choose(d, "gluStorerTypeID", "StorerTypeID", ST);
                Assert.Equal("10.00;20.00;30.00;6000.00", Text(d, "txtLength") + ";" + Text(d, "txtWidth") + ";" + Text(d, "txtHigh") + ";" + Text(d, "txtCubage"));
            });
        }

        [Fact]
        public void OkCreatesStorersAtLastLevelAndNodesAbove()
        {
            string output = Run("T8L2", d =>
            {
                Choose(d, "gluStorerTypeID", "StorerTypeID", ST);
                Choose(d, "gluStoreKind", "StateType", 2);
                Submit(d, "T8L2-", "01", 3);
            });
            Assert.True(Saw(FrmBasWMS_GetRes.GetInfo("BatchAddStorerSuccess")));
            foreach (string n in new[] { "01", "02", "03" })
                Assert.Contains("T8L2-" + n + "\tT8L2-" + n + "层\tT8L2-" + n + "\t3\t1", output);
            Assert.Equal(3, Count("StorerTypeID = '" + ST + "' And StoreKind = 2"));

            output = Run("T8L1", d => Submit(d, "T8L1-", "1", 2));
            Assert.Contains("T8L1-2\tT8L1-2排\tT8L1-2\t2\t0", output);
            Assert.Equal(2, Count("StorerCode Like 'T8L1-%'"));
        }

        [Fact]
        public void RefusalsCreateNothing()
        {
            string empty = HKMsgInfo.GetResString(HKTipInfo.Empty);
            Run("", d =>
            {
                GridLookUpEdit stock = Ui.Get<GridLookUpEdit>(d, "gluStockID");
                Assert.False(stock.Properties.ReadOnly);
                stock.EditValue = null;
                Ui.Get<SimpleButton>(d, "btnSubmit").PerformClick();
            });
            Assert.True(Saw(Title("StockID") + empty));
            Run("T8L2", d => Submit(d, "T8X", "1", 2));
            Assert.True(Saw(Title("StorerTypeID") + empty));
            Run("T8L2", d => { Choose(d, "gluStorerTypeID", "StorerTypeID", ST); Submit(d, "T8X", "1", 2); });
            Assert.True(Saw(Title("StoreKind") + empty));

            Storer("T8X2", "", 1, "T8X2");
            Run("T8L2", d => { Choose(d, "gluStorerTypeID", "StorerTypeID", ST); Choose(d, "gluStoreKind", "StateType", 2); Submit(d, "T8X", "1", 2); });
            Assert.True(Saw(FrmBasWMS_GetRes.GetInfo("BatchAddWrong"), "T8X2"));
            Run("T8L2", d => { Choose(d, "gluStorerTypeID", "StorerTypeID", ST); Choose(d, "gluStoreKind", "StateType", 2); Submit(d, "T8Y", "1", 2); }, DialogResult.Cancel);
            Assert.Equal(3, Count("1 = 1"));
        }
    }
}
