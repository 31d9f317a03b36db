/*
 * Drives the StorerBatchAdd dialog through the program entry point the way a user would, then
 * checks the program's output, the message texts shown and the rows written to Wms_Bas_Storer. The
 * constructor wipes and reseeds the test company's data, and it adds the storers T8L1 at level 1
 * and T8L2 at level 2 as its child, so tests can open the dialog under either one. Run opens the
 * dialog, runs a test's UI steps on the dialog's thread once it is showing, closes it, then keeps
 * every message text in texts for Saw and rethrows any failure from the steps. Choose, Submit and
 * Text are the small UI steps the tests combine.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using FrmBasWMS;
using Xunit;

namespace WmsTests
{
    /// <summary>
    /// 批量新增储位 StorerBatchAdd，经程序入口打开（公司 T8000001：一个仓库、储位类型、货架类型与 1-3 级的储位编码规则）
    /// </summary>
    public class StorerBatchAddTests : IDisposable
    {
        /// <summary>
        /// K, ST and SH are built from Co, so every seeded key belongs to the test company and is
        /// removed by the constructor's deletes.
        /// </summary>
        const string Co = "T8000001", K = Co + "00000001", ST = Co + "ST000001", SH = Co + "SH000001";
        /// <summary>
        /// Each Run replaces this list with the texts of the dialogs shown during that run.
        /// </summary>
        List<string> texts;

        public StorerBatchAddTests()
        {
            FacPUB.SysParam.Company = Co;
            foreach (string t in new[] { "Wms_Bas_Storer", "Wms_Bas_Stock", "Wms_Bas_StorerType", "SD_Bas_ShelfType", "Wms_Bas_StorerCodeRule" })
                Db.Exec("Delete From " + t + " Where CompanyID = '" + Co + "'");
            Db.Exec("Insert Into Wms_Bas_Stock (CompanyID, StockID, StockCode, StockName) Values ('" + Co + "', '" + K + "', 'T8K1', 'T8K1')",
                "Insert Into Wms_Bas_StorerType (CompanyID, StorerTypeID, StorerTypeCode, StorerTypeName, Length, Width, High, Cubage) Values ('" + Co + "', '" + ST + "', 'T8ST', 'T8ST', 10, 20, 30, 6000)",
                "Insert Into SD_Bas_ShelfType (CompanyID, ShelfTypeID, ShelfTypeCode, ShelfTypeName, Length, Width, High, Cubage) Values ('" + Co + "', '" + SH + "', 'T8SH', 'T8SH', 1.5, 2.5, 3.5, 13.13)",
                "Insert Into Wms_Bas_StorerCodeRule (CompanyID, Seq, RlueCode, RlueName) Values ('" + Co + "', 1, 1, '区'), ('" + Co + "', 2, 2, '排'), ('" + Co + "', 3, 3, '层')");
            // T8L1 is created first so that its generated StorerID can be read back and used as
            // T8L2's parent.
            Storer("T8L1", "", 1, "T8L1");
            Storer("T8L2", Db.Scalar("Select StorerID From Wms_Bas_Storer Where StorerCode = 'T8L1' And StockID = '" + K + "'").ToString(), 2, "T8L2");
        }

        public void Dispose()
        {
            FacPUB.SysParam.Company = System.Configuration.ConfigurationManager.AppSettings["Company"];
        }

        static void Storer(string code, string parent, int level, string fullCode)
        {
            // StorerID is the company code followed by the next wms_next_storer_no value, padded
            // to 8 digits, and nullif turns an empty parent into NULL.
            Db.Exec("Insert Into Wms_Bas_Storer (CompanyID, StorerID, StorerCode, StorerName, StockID, ExtentCode, StorerKind, ParentID, StorerLevel, FullCode, IsStorer)"
                + " Values ('" + Co + "', '" + Co + "' || lpad(wms_next_storer_no('" + Co + "')::text, 8, '0'), '" + code + "', '" + code + "', '" + K + "', 2, 2, nullif('"
                + parent + "', ''), " + level + ", '" + fullCode + "', 0)");
        }

        static string Title(string field)
        {
            // Field captions are read from Sys_SingleField, so the expected labels and messages
            // follow whatever captions the database holds.
            return Db.Scalar("Select CNFieldTitle From Sys_SingleField Where ModuleCode = 'Storer' And FieldName = '" + field + "'").ToString();
        }

        static int Count(string where)
        {
            // Counts are limited to the test stock, and where is appended as raw SQL.
            return Convert.ToInt32(Db.Scalar("Select Count(*) From Wms_Bas_Storer Where StockID = '" + K + "' And " + where));
        }

        /// <summary>
        /// 程序入口 StorerBatchAdd parent：对话框打开后执行 act 再关闭，其间的消息框以 reply 回答；返回程序的输出
        /// </summary>
        string Run(string parent, Action<StorerBatchAdd> act, DialogResult reply = DialogResult.OK)
        {
            Exception error = null;
            Dialogs d = new Dialogs(w =>
            {
                StorerBatchAdd dlg = w as StorerBatchAdd;
                // Any other window, such as a message box, is answered with reply.
                if (dlg == null) return reply;
                // The steps are queued with BeginInvoke so they run on the dialog's thread once it
                // is showing, and the queued action closes the dialog itself.
                dlg.BeginInvoke(new Action(() =>
                {
                    // Exceptions are captured instead of thrown, so the dialog still closes and
                    // the entry point returns; Run rethrows them afterwards.
                    try { act(dlg); }
                    catch (Exception ex) { error = ex; }
                    dlg.Close();
                }));
                return null;
            });
            string output = Entry.Run(d, "StorerBatchAdd", parent);
            texts = d.Texts;
            if (error != null) throw error;
            return output;
        }

        static void Choose(StorerBatchAdd d, string glu, string field, object value) { LookUps.Choose(Ui.Get<GridLookUpEdit>(d, glu), field, value); }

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

        /// <summary>
        /// True when any recorded text contains every given part, whatever the order of the parts.
        /// </summary>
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
                // Opening under a parent makes the stock lookup read-only, while
                // RefusalsCreateNothing shows that it stays editable when no parent is given.
                Assert.True(Ui.Get<GridLookUpEdit>(d, "gluStockID").Properties.ReadOnly);
                // T8L2 sits at level 2, so the new storers take level 3 of the code rule, named 层.
                Assert.Equal("层", Text(d, "gluCurrentStorerType"));
                Choose(d, "gluShelfTypeID", "ShelfTypeID", SH);
                // Choosing a shelf type fills in its dimensions with two decimals, and choosing a
                // storer type afterwards replaces them with the storer type's values.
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
                // Prefix T8L2- with example 01 and a count of 3 gives the codes T8L2-01, T8L2-02
                // and T8L2-03; the example sets both the start number and the width.
                Submit(d, "T8L2-", "01", 3);
            });
            Assert.True(Saw(FrmBasWMS_GetRes.GetInfo("BatchAddStorerSuccess")));
            foreach (string n in new[] { "01", "02", "03" })
                Assert.Contains("T8L2-" + n + "\tT8L2-" + n + "层\tT8L2-" + n + "\t3\t1", output);
            Assert.Equal(3, Count("StorerTypeID = '" + ST + "' And StoreKind = 2"));

            // Under T8L1 the new rows are at level 2 and named with 排, and example 1 gives the
            // one-digit codes T8L1-1 and T8L1-2.
            output = Run("T8L1", d => Submit(d, "T8L1-", "1", 2));
            Assert.Contains("T8L1-2\tT8L1-2排\tT8L1-2\t2\t0", output);
            Assert.Equal(2, Count("StorerCode Like 'T8L1-%'"));
        }

        [Fact]
        public void RefusalsCreateNothing()
        {
            // The "empty" message text is appended to a field caption to form each expected
            // refusal text.
            string empty = HKMsgInfo.GetResString(HKTipInfo.Empty);
            Run("", d =>
            {
                GridLookUpEdit stock = Ui.Get<GridLookUpEdit>(d, "gluStockID");
                Assert.False(stock.Properties.ReadOnly);
                // Clearing the editable stock lookup makes the submit stop with a message that the
                // stock is empty.
                stock.EditValue = null;
                Ui.Get<SimpleButton>(d, "btnSubmit").PerformClick();
            });
            Assert.True(Saw(Title("StockID") + empty));
            // The storer type and then the storer kind are left unset in turn, and each is refused
            // with its own message.
            Run("T8L2", d => Submit(d, "T8X", "1", 2));
            Assert.True(Saw(Title("StorerTypeID") + empty));
            Run("T8L2", d => { Choose(d, "gluStorerTypeID", "StorerTypeID", ST); Submit(d, "T8X", "1", 2); });
            Assert.True(Saw(Title("StoreKind") + empty));

            // A storer T8X2 already exists in the stock, so the batch with prefix T8X and example
            // 1, which gives T8X1 and T8X2, clashes on T8X2, and the error text names it.
            Storer("T8X2", "", 1, "T8X2");
            Run("T8L2", d => { Choose(d, "gluStorerTypeID", "StorerTypeID", ST); Choose(d, "gluStoreKind", "StateType", 2); Submit(d, "T8X", "1", 2); });
            Assert.True(Saw(FrmBasWMS_GetRes.GetInfo("BatchAddWrong"), "T8X2"));
            // Answering Cancel to the prompt also creates nothing.
            Run("T8L2", d => { Choose(d, "gluStorerTypeID", "StorerTypeID", ST); Choose(d, "gluStoreKind", "StateType", 2); Submit(d, "T8Y", "1", 2); }, DialogResult.Cancel);
            // Only the three seeded storers T8L1, T8L2 and T8X2 remain.
            Assert.Equal(3, Count("1 = 1"));
        }
    }
}
