/*
 * Runs the storer maintenance form FrmBasWMS_Storer on stock K and checks its print preview, Excel
 * export, import-template export and Excel import. The constructor switches to company 00000001,
 * removes earlier test storers, then seeds the stock and the three storers T6P01, T6P02 and T6DUP,
 * and opens a fresh form, which Dispose releases after each test. Import files are built from the
 * template the form itself writes, so their columns follow its headings. Import answers the guide,
 * the error-list form and the file dialogs, then returns every message text for the asserts. T6DUP
 * is the code that import rows repeat as a duplicate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using FrmBasWMS;
using FrmPUB;
using HK.Controls;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace WmsTests
{
    /// <summary>
    /// 储位资料画面的打印、导出、导入格式与 Excel 导入（仓库 00000001T6STK001，储位代码以 T6 开头）
    /// </summary>
    public class StorerImportTests : IDisposable
    {
        const string K = "00000001T6STK001";
        /// <summary>
        /// The temp files use fixed names and are deleted before they are rewritten.
        /// </summary>
        static readonly string Dir = Path.GetTempPath();
        FrmBasWMS_Storer f;

        public StorerImportTests()
        {
            FacPUB.SysParam.Company = "00000001";
            // The deletes match by stock or by the T6 code prefix, so storers left in other stocks
            // by earlier runs are removed as well.
            Db.Exec("Delete From Wms_Bas_Storer Where StockID = '" + K + "' Or StorerCode Like 'T6%'",
                "Delete From Wms_Bas_Stock Where StockID = '" + K + "'",
                "Insert Into Wms_Bas_Stock (CompanyID, StockID, StockCode, StockName) Values ('00000001', '" + K + "', 'T6K1', 'T6K1')");
            foreach (string code in new[] { "T6P01", "T6P02", "T6DUP" })
                Db.Exec("Insert Into Wms_Bas_Storer (CompanyID, StorerID, StorerCode, StorerName, StockID, ExtentCode, StorerKind) Values ('00000001', '00000001' || lpad(wms_next_storer_no('00000001')::text, 8, '0'), '"
                    + code + "', '" + code + "', '" + K + "', 2, 1)");
            f = new FrmBasWMS_Storer();
            f.Show();
            Ui.Pump();
        }

        public void Dispose()
        {
            f.Dispose();
        }

        BarItem B(string name) { return Ui.Get<BarItem>(f, name); }

        static List<string> Titles(string where)
        {
            // where is appended after ShowFlag = 1, so callers must start it with " And", and the
            // rows come back in ShowSequence order.
            return Db.Query("Select CNFieldTitle From Sys_SingleField Where ModuleCode = 'Storer' And ShowFlag = 1" + where + " Order By ShowSequence")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
        }

        /// <summary>
        /// 导入格式：存为 Excel 模板
        /// </summary>
        string Template()
        {
            string file = Path.Combine(Dir, "T6tpl.xlsx");
            // The file is deleted first so that an old copy cannot satisfy the reads if the export
            // does not write one.
            File.Delete(file);
            // When FileDialogs.Answer handles the window with file the callback returns null, and
            // any other window is answered with OK.
            using (new Dialogs(w => FileDialogs.Answer(w, file) ? (DialogResult?)null : DialogResult.OK))
            {
                B("menuImportFormat").PerformClick();
                Ui.Pump();
            }
            return file;
        }

        /// <summary>
        /// 由模板做导入文件：每行为储位代码、仓库、区域类型
        /// </summary>
        string Sheet(string name, params string[][] rows)
        {
            string tpl = Template();
            IWorkbook book;
            using (FileStream fs = File.OpenRead(tpl))
                book = new XSSFWorkbook(fs);
            List<string> head = Excel.Read(tpl)[0];
            // Column positions are looked up by heading text, so the sheet still lines up if the
            // template's column order changes.
            int[] cols = { head.IndexOf("储位代码"), head.IndexOf("仓库"), head.IndexOf("区域类型") };
            for (int r = 0; r < rows.Length; r++)
            {
                // Data starts at row 1, below the heading row kept from the template.
                IRow row = book.GetSheetAt(0).CreateRow(r + 1);
                for (int c = 0; c < 3; c++)
                    row.CreateCell(cols[c]).SetCellValue(rows[r][c]);
            }
            string file = Path.Combine(Dir, name + ".xlsx");
            using (FileStream fs = File.Create(file))
                book.Write(fs);
            return file;
        }

        /// <summary>
        /// 导入 file：向导选定文件并确定；FrmImportBasData 打开时执行 act 后按 Esc；文件对话框存为 errFile，其余按确定；返回各对话框的文字
        /// </summary>
        List<string> Import(string file, Action<FrmImportBasData> act, string errFile = null)
        {
            Exception error = null;
            using (Dialogs d = new Dialogs(w =>
            {
                // The guide is given the file and confirmed, the error-list form gets the test's
                // action queued, and any other window is handled as a file dialog that saves to
                // errFile or is answered with OK.
                if (w is FrmImportDataGuide)
                {
                    ((FrmImportDataGuide)w).FileName = file;
                    return DialogResult.OK;
                }
                if (w is FrmImportBasData)
                {
                    w.BeginInvoke(new Action(() =>
                    {
                        try { act((FrmImportBasData)w); }
                        catch (Exception ex) { error = ex; }
                        // Esc is sent only when the action has not already closed the form.
                        if (w.Visible) Ui.Call(w, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                    }));
                    return null;
                }
                return FileDialogs.Answer(w, errFile) ? (DialogResult?)null : DialogResult.OK;
            }))
            {
                B("btnImport").PerformClick();
                Ui.Pump();
                if (error != null) throw error;
                return d.Texts;
            }
        }

        static string Extent
        {
            // This is the caption of extent type 2, the ExtentCode the seeded storers use, so
            // import rows name a known extent.
            get { return Db.Scalar("Select CNStateName From Sys_State Where StateFixFlag = 'ExtentCode' And StateType = 2").ToString(); }
        }

        static object Key(string code)
        {
            // Returns null when stock K has no storer with that code.
            return Db.Scalar("Select StorerID From Wms_Bas_Storer Where StockID = '" + K + "' And StorerCode = '" + code + "'");
        }

        void Query()
        {
            // The grid is filtered to stock K before the refresh, so it holds exactly the three
            // seeded storers.
            Ui.Get<PopupLookUpEdit>(f, "pluStockIDm").IDValue = K;
            B("BtnRefresh").PerformClick();
        }

        [Fact]
        public void PrintPreviewsListedStorers()
        {
            Query();
            int printed = -1, pages = 0;
            using (new Dialogs(w =>
            {
                if (!(w is FrmSingleCustom)) return DialogResult.OK;
                // The row count and the page count are read from the preview form, and all three
                // rows fit on one page.
                printed = Ui.Get<int>(w, "rowIndex");
                pages = Ui.Get<FlowLayoutPanel>(w, "pnlPages").Controls.Count;
                // Cancel closes the preview.
                return DialogResult.Cancel;
            }))
            {
                B("BtnPrint").PerformClick();
                Ui.Pump();
            }
            Assert.Equal(3, Ui.Get<GridView>(f, "gvList").RowCount);
            Assert.Equal(3, printed);
            Assert.Equal(1, pages);
        }

        [Fact]
        public void ExcelWritesListedStorers()
        {
            Query();
            string file = Path.Combine(Dir, "T6exp.xls");
            File.Delete(file);
            using (new Dialogs(w =>
            {
                if (w is FrmSingleCustom) ((FrmSingleCustom)w).FileName = file;
                return DialogResult.OK;
            }))
            {
                B("BtnExcel").PerformClick();
                Ui.Pump();
            }
            List<List<string>> rows = Excel.Read(file);
            // The header row must match the visible field captions in ShowSequence order, and the
            // data rows must be the three storers in any order.
            Assert.Equal(Titles(""), rows[0]);
            Assert.Equal(new[] { "T6DUP", "T6P01", "T6P02" }, rows.Skip(1).Select(r => r[0]).OrderBy(c => c));
        }

        [Fact]
        public void ImportFormatWritesTemplate()
        {
            // The template leaves out the status and dimension columns listed in the filter, such
            // as IsUsed, Length and Cubage.
            Assert.Equal(Titles(" And FieldName Not In ('IsUsed', 'IsFrozen', 'StorerKindName', 'Length', 'Width', 'High', 'Cubage', 'StoreLimitName')"), Excel.Read(Template())[0]);
            // With no grid columns the template export stops with NoDataForExport.
            Ui.Get<GridView>(f, "gvList").Columns.Clear();
            using (Dialogs d = Dialogs.Reply(DialogResult.OK))
            {
                B("menuImportFormat").PerformClick();
                Ui.Pump();
                Assert.True(d.Saw(FrmBasWMS_GetRes.GetInfo("NoDataForExport")));
            }
        }

        [Fact]
        public void ImportWithWrongRowsSavesNothingAndShowsThem()
        {
            string ext = Extent, err = Path.Combine(Dir, "T6err.xlsx");
            File.Delete(err);
            int wrong = 0;
            // Of the five rows, T6G01 and T6G02 are valid, while T6B01 names an unknown stock,
            // T6DUP repeats an existing code and T6B03 has no extent, so the result message
            // reports 2 and 3.
            List<string> texts = Import(Sheet("T6imp", new[] { "T6G01", "T6K1", ext }, new[] { "T6G02", "T6K1", ext },
                new[] { "T6B01", "T6NONE", ext }, new[] { "T6DUP", "T6K1", ext }, new[] { "T6B03", "T6K1", "" }), w =>
                {
                    wrong = Ui.Get<GridView>(w, "gvWrong").RowCount;
                    // Exporting the errors goes through a file dialog, which Import answers with
                    // err.
                    Ui.Get<SimpleButton>(w, "btnImportError").PerformClick();
                }, err);
            Assert.Contains(texts, t => t.Contains(string.Format(FrmBasWMS_GetRes.GetInfo("StorerImportResultMsg"), 2, 3)));
            // Valid rows are not saved when wrong rows exist and the error-list form is dismissed
            // with Esc.
            Assert.Null(Key("T6G01"));
            Assert.Null(Key("T6G02"));
            Assert.Equal(3, wrong);
            List<List<string>> rows = Excel.Read(err);
            int des = rows[0].IndexOf(FrmBasWMS_GetRes.GetInfo("WrongDes"));
            // The error file keeps the import order, and every row has a non-empty WrongDes
            // column.
            Assert.Equal(new[] { "T6B01", "T6DUP", "T6B03" }, rows.Skip(1).Select(r => r[0]));
            Assert.All(rows.Skip(1), r => Assert.NotEqual("", r[des]));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), w => w is FrmImportBasData && w.Visible);
        }

        [Fact]
        public void ImportAllGoodOpensNoDialogAndFailedImportWritesNothing()
        {
            bool opened = false;
            // With no wrong rows the error-list form never opens and the row is saved directly.
            List<string> texts = Import(Sheet("T6good", new[] { "T6G03", "T6K1", Extent }), w => opened = true);
            Assert.False(opened);
            Assert.Contains(texts, t => t.Contains(string.Format(FrmBasWMS_GetRes.GetInfo("StorerImportResultMsg"), 1, 0)));
            Assert.NotNull(Key("T6G03"));

            string file = Sheet("T6fail", new[] { "T6G04", "T6K1", Extent }), conn = FacPUB.SysParam.ConnectionString;
            // This connection string points at a port that is not expected to be listening, so the
            // save fails, and finally restores the real string even if Import throws.
            FacPUB.SysParam.ConnectionString = "Host=127.0.0.1;Port=1;Database=wms;Username=postgres";
            try
            {
                texts = Import(file, w => opened = true);
            }
            finally
            {
                FacPUB.SysParam.ConnectionString = conn;
            }
            // The failure is reported as ImportDataError followed by Error, and nothing is saved.
            Assert.Contains(texts, t => t.Contains(FrmBasWMS_GetRes.GetInfo("ImportDataError") + FrmBasWMS_GetRes.GetInfo("Error")));
            Assert.Null(Key("T6G04"));
        }

        [Fact]
        public void CtrlSSavesMatchedRowsWithNewKeys()
        {
            string expected = null;
            List<string> texts = Import(Sheet("T6save", new[] { "T6S01", "T6K1", Extent }, new[] { "T6DUP", "T6K1", Extent }), w =>
            {
                // The expected key is the largest 00000001 StorerID just before the save, plus
                // one; for example, 0000000100000007 gives 0000000100000008.
                string max = Db.Scalar("Select Max(StorerID) From Wms_Bas_Storer Where StorerID Like '00000001%'").ToString();
                expected = "00000001" + (long.Parse(max.Substring(8)) + 1).ToString("D8");
                // Ctrl+S on the error-list form saves only the matching row T6S01 and leaves T6DUP
                // among the errors.
                Ui.Call(w, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.S));
            });
            Assert.Contains(texts, t => t.Contains(FrmBasWMS_GetRes.GetInfo("HaveErrorData")));
            Assert.Contains(texts, t => t.Contains(FrmBasWMS_GetRes.GetInfo("FillGoodsSaveSucceed")));
            Assert.Equal(expected, Key("T6S01"));
            // Exactly one T6S01 row exists, so the save inserted it only once.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("Select Count(*) From Wms_Bas_Storer Where StorerCode = 'T6S01'")));

            // When every row is wrong, Ctrl+S has nothing to save and shows HaveNoMatchData.
            texts = Import(Sheet("T6none", new[] { "T6DUP", "T6K1", Extent }), w => Ui.Call(w, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.S)));
            Assert.Contains(texts, t => t.Contains(FrmBasWMS_GetRes.GetInfo("HaveNoMatchData")));
        }
    }
}
