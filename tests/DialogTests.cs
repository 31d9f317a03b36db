/*
 * Tests two dialogs launched through the program entry point, stock selection and staff
 * assignment, and the PopupLookUpEdit selection control. The constructor points SysParam.Company
 * at a test company and rebuilds four stocks and five staff rows; Dispose restores the configured
 * company and stock. Handlers run while a dialog is open, where a thrown assertion cannot reach
 * xUnit directly. Guard therefore keeps the first exception and ends the dialog with Abort, and
 * Start and Open rethrow it once control returns. The entry point's printed text starts with OK or
 * Cancel, followed by tab-separated lines for the chosen rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FacPUB;
using FrmBasWMS;
using HK.Controls;
using Xunit;

namespace WmsTests
{
    /// <summary>
    /// 选择仓库、配置职员两个对话框（经程序入口）与弹出式选择框
    /// </summary>
    public class DialogTests : IDisposable
    {
        private const string Co = "T4DLG001";
        /// <summary>
        /// First exception raised inside any dialog handler during the current test. A fresh
        /// instance per test starts it at null.
        /// </summary>
        private Exception error;

        public DialogTests()
        {
            // Set before the inserts so the dialogs read this company's rows.
            SysParam.Company = Co;
            // X4 has IsStorer 0, and the tests expect only the other three stocks to be listed.
            // P1B's ID differs from P1's only by a trailing space and shares its name and stock.
            // The staff test expects it to be refused after P1 is chosen.
            Db.Exec("Delete From Bas_Personnel Where CompanyID = '" + Co + "'",
                "Delete From Wms_Bas_Stock Where CompanyID = '" + Co + "'",
                "Insert Into Wms_Bas_Stock (CompanyID,StockID,StockCode,StockName,IsStorer) Values ('" + Co + "','" + Co + "01','S1','一号仓',1),"
                + "('" + Co + "','" + Co + "02','S2','二号仓',1),('" + Co + "','" + Co + "03','S3','三号仓',1),('" + Co + "','" + Co + "04','X4','外仓',0)",
                "Insert Into Bas_Personnel (CompanyID,PersonnelID,PersonnelCode,PersonnelName,StockID) Values ('" + Co + "','" + Co + "P1','P1','张一','" + Co + "01'),"
                + "('" + Co + "','" + Co + "P1 ','P1B','张一','" + Co + "01'),('" + Co + "','" + Co + "P2','P2','李二','" + Co + "01'),"
                + "('" + Co + "','" + Co + "P3','P3','王三','" + Co + "02'),('" + Co + "','" + Co + "P4','P4','赵四','" + Co + "03')");
        }

        public void Dispose()
        {
            // Both values are changed by the tests, so both are restored from app settings.
            SysParam.Company = ConfigurationManager.AppSettings["Company"];
            SysParam.WmsStockID = ConfigurationManager.AppSettings["WmsStockID"];
        }

        #region 辅助
        /// <summary>
        /// 处理对话框时的断言失败留到对话框结束后再抛出
        /// </summary>
        private Func<Form, DialogResult?> Guard(Func<Form, DialogResult?> handler)
        {
            return f =>
            {
                try { return handler(f); }
                catch (Exception ex) { if (error == null) error = ex; return DialogResult.Abort; }
            };
        }

        /// <summary>
        /// 以程序入口打开对话框，handler 代用户操作；返回入口打印的内容
        /// </summary>
        private string Start(string name, Func<Form, DialogResult?> handler)
        {
            // Entry.Run returns only after the dialog closes; the stored handler failure is
            // rethrown before output is checked.
            string output = Entry.Run(new Dialogs(Guard(handler)), name);
            if (error != null) throw error;
            return output;
        }

        /// <summary>
        /// 点选择框的按钮，弹出的选择窗口（及其它新对话框）交给 handler
        /// </summary>
        private void Open(PopupLookUpEdit plu, Func<Form, DialogResult?> handler)
        {
            LookUps.Open(plu, Guard(handler));
            if (error != null) throw error;
        }

        /// <summary>
        /// 窗体上的选择框：资料 ID、Code、Name、AllowUsed
        /// </summary>
        private static PopupLookUpEdit NewLookUp(Form f)
        {
            // Four rows: C3 has AllowUsed false for the DataFilter check, and A4 is later excluded
            // by FilterCondition.
            DataTable src = new DataTable();
            src.Columns.Add("ID");
            src.Columns.Add("Code");
            src.Columns.Add("Name");
            src.Columns.Add("AllowUsed", typeof(bool));
            src.Rows.Add("1", "A1", "甲", true);
            src.Rows.Add("2", "B2", "乙", true);
            src.Rows.Add("3", "C3", "丙", false);
            src.Rows.Add("4", "A4", "丁", true);
            PopupLookUpEdit plu = new PopupLookUpEdit();
            f.Controls.Add(plu);
            f.Show();
            plu.ShowFieldList = "Code;Name";
            plu.ShowTitleList = "代码;名称";
            plu.IDField = "ID";
            plu.CodeField = "Code";
            plu.NameField = "Name";
            // The data source is assigned when the lookup opens, so every open sees the same
            // table.
            plu.LookUpOpen += delegate { plu.DataSource = src; };
            plu.Active();
            return plu;
        }

        private static int Row(GridView gv, string field, string value)
        {
            // Compares the cell's string form with value and returns -1 when no row matches.
            for (int i = 0; i < gv.RowCount; i++)
                if (gv.GetRowCellValue(i, field).ToString() == value) return i;
            return -1;
        }

        private static void Click(Form f, string button)
        {
            Ui.Get<SimpleButton>(f, button).PerformClick();
        }

        /// <summary>
        /// 聚焦 field 值为 value 的行，再按按钮 how（grd 开头时为在该表格上双击）
        /// </summary>
        private static void Move(Form f, GridView gv, string field, string value, string how)
        {
            gv.FocusedRowHandle = Row(gv, field, value);
            // A name starting with grd is the grid control to double-click; any other name is a
            // button.
            if (how.StartsWith("grd")) DoubleClick(f, how); else Click(f, how);
        }

        /// <summary>
        /// 鼠标移到表格第一行后双击
        /// </summary>
        private static void DoubleClick(Form f, string grid)
        {
            GridControl g = Ui.Get<GridControl>(f, grid);
            DataGridView dgv = g.Controls.OfType<DataGridView>().First();
            Rectangle r = dgv.GetRowDisplayRectangle(0, false);
            // Places the cursor 40 pixels in and halfway down the first displayed row, so a
            // handler that reads the cursor position finds a row. The row is always row 0, and the
            // row to move was focused by Move.
            Cursor.Position = dgv.PointToScreen(new Point(r.X + 40, r.Y + r.Height / 2));
            // OnDoubleClick is raised directly with empty event arguments.
            Ui.Call(g, "OnDoubleClick", EventArgs.Empty);
        }
        #endregion

        [Fact]
        public void SelectStock_LocateFilterMoveAndConfirm()
        {
            string output = Start("SelectStock", f =>
            {
                GridView left = Ui.Get<GridView>(f, "gvUnSelect"), right = Ui.Get<GridView>(f, "gvSelect");
                // Only the three stocks with IsStorer 1 are listed.
                Assert.Equal(3, left.RowCount);
                Assert.Equal("代码", left.Columns[0].Caption);
                Assert.Equal("名称", left.Columns[1].Caption);
                Ui.Get<TextEdit>(f, "txtStockName").Text = "二";
                // Typing locates: the name "二" focuses S2 without filtering.
                Assert.Equal("S2", left.GetFocusedRowCellValue("StockCode"));
                Ui.Get<TextEdit>(f, "txtStockCode").Text = "S3";
                Assert.Equal("S3", left.GetFocusedRowCellValue("StockCode"));
                // Refresh filters by both name and code, and "二" with S3 matches nothing.
                Click(f, "btnRefresh");
                Assert.Equal(0, left.RowCount);
                Ui.Get<TextEdit>(f, "txtStockName").Text = "";
                Click(f, "btnRefresh");
                Assert.Equal(1, left.RowCount);
                Ui.Get<TextEdit>(f, "txtStockCode").Text = "";
                Click(f, "btnRefresh");
                Assert.Equal(3, left.RowCount);

                Click(f, "btnAllLtoR");
                Assert.Equal(0, left.RowCount);
                Assert.Equal(3, right.RowCount);
                Click(f, "btnAllRtoL");
                Assert.Equal(3, left.RowCount);
                Assert.Equal(0, right.RowCount);
                Move(f, left, "StockCode", "S1", "btnLtoR");
                Move(f, left, "StockCode", "S2", "grdUnSelect");
                Move(f, left, "StockCode", "S3", "btnLtoR");
                Move(f, right, "StockCode", "S1", "btnRtoL");
                Move(f, right, "StockCode", "S3", "grdSelect");
                // S1, S2 and S3 went right, then S1 and S3 came back, leaving S2 alone on the
                // right.
                Assert.Equal(2, left.RowCount);
                Click(f, "BtnOK");
                return null;
            });
            Assert.StartsWith("OK", output);
            // Each chosen stock prints as ID, code and name, separated by tabs.
            Assert.Contains(Co + "02\tS2\t二号仓", output);
            Assert.DoesNotContain("S1", output);
            Assert.DoesNotContain("S3", output);

            output = Start("SelectStock", f =>
            {
                Click(f, "btnAllLtoR");
                Click(f, "BtnCancel");
                return null;
            });
            // A cancelled dialog prints only Cancel, even after rows were moved.
            Assert.Equal("Cancel", output.Trim());
        }

        [Fact]
        public void TaskGroupDetail_ChooseStocksQueryMoveAndConfirm()
        {
            // The dialog starts with this stock's staff: P1, P1B and P2.
            SysParam.WmsStockID = Co + "01";
            string output = Start("TaskGroupDetail", f =>
            {
                GridView left = Ui.Get<GridView>(f, "gvUnSelect"), right = Ui.Get<GridView>(f, "gvSelect");
                Assert.Equal(3, left.RowCount);
                PopupLookUpEdit plu = Ui.Get<PopupLookUpEdit>(f, "pluStockID");
                // The selection window lists the three storing stocks; S1 and S2 are chosen.
                Assert.Equal(3, LookUps.Choose(plu, "StockCode", "S1", "S2").Rows.Count);
                Assert.Equal("S1;S2", plu.CodeValue);
                Click(f, "BtnQuery");
                // Querying stocks 01 and 02 lists four staff: P1, P1B, P2 and P3.
                Assert.Equal(4, left.RowCount);

                Move(f, left, "PersonnelCode", "P1", "btnLtoRSingle");
                Assert.Equal(1, right.RowCount);
                // The dialog itself is left alone (null), and any message box it raises is
                // answered OK.
                Dialogs box = new Dialogs(g => g == f ? (DialogResult?)null : DialogResult.OK);
                using (box)
                    Move(f, left, "PersonnelCode", "P1B", "btnLtoRSingle");
                Assert.True(box.Saw("职员已存在"));
                Assert.Equal(1, right.RowCount);
                Assert.Equal(3, left.RowCount);
                //再查询：不列出已选的职员
                Click(f, "BtnQuery");
                // Of the four, P1 and P1B are both left out, leaving P2 and P3.
                Assert.Equal(2, left.RowCount);

                Click(f, "btnLtoRAll");
                Assert.Equal(3, right.RowCount);
                Click(f, "btnRtoLAll");
                Assert.Equal(0, right.RowCount);
                Move(f, left, "PersonnelCode", "P1", "btnLtoRSingle");
                Move(f, left, "PersonnelCode", "P2", "grdUnSelect");
                Move(f, left, "PersonnelCode", "P3", "btnLtoRSingle");
                Move(f, right, "PersonnelCode", "P1", "btnRtoLSingle");
                Move(f, right, "PersonnelCode", "P2", "grdSelect");
                // After the moves, only P3 remains on the right.
                Assert.Equal(1, right.RowCount);
                Click(f, "BtnSure");
                return null;
            });
            Assert.StartsWith("OK", output);
            // Each chosen staff row prints as stock ID, staff ID, code and name.
            Assert.Contains(Co + "02\t" + Co + "P3\tP3\t王三", output);
            Assert.DoesNotContain("P1", output);
            Assert.DoesNotContain("P2", output);
        }

        [Fact]
        public void LookUp_ChooseOneAndSeveralCancelAndReadOnly()
        {
            // A one-row table that receives the multi-select IDs and names through the bind
            // fields.
            DataTable bound = new DataTable();
            bound.Columns.Add("BID");
            bound.Columns.Add("BName");
            bound.Rows.Add("", "");
            using (Form f = new Form())
            {
                PopupLookUpEdit plu = NewLookUp(f);
                LookUpEventArgs closed = null;
                plu.LookUpClose += delegate(object s, LookUpEventArgs e) { closed = e; };
                int shown = 0, dialogs = 0;
                Open(plu, g =>
                {
                    Ui.Get<TextEdit>(g, "txtSearch").Text = "乙";
                    // The search text narrows the window to the one row matching 乙.
                    shown = LookUps.Choose(g, "Code", "B2").Rows.Count;
                    return null;
                });
                Assert.Equal(1, shown);
                Assert.Equal("2", plu.IDValue);
                Assert.Equal("B2", closed.GetFieldValue("Code"));
                closed = null;
                Open(plu, g => DialogResult.Cancel);
                // Cancelling raises no close event and keeps the previous choice.
                Assert.Null(closed);
                Assert.Equal("乙", plu.NameValue);

                //多选：资料筛选与条件、写回绑定的行
                plu.MoreSelect = true;
                // DataFilter drops C3 and FilterCondition drops A4, so only A1 and B2 can be
                // chosen.
                plu.DataFilter = "AllowUsed = 1";
                plu.FilterCondition = "Code <> 'A4'";
                plu.BindIDField = "BID";
                plu.BindNameField = "BName";
                plu.SourceBindView = bound.DefaultView;
                Assert.Equal(2, LookUps.Choose(plu, "Code", "A1", "B2").Rows.Count);
                // With MoreSelect, IDs, codes and names are joined with ";" in the order chosen.
                Assert.Equal("1;2", plu.IDValue);
                Assert.Equal("A1;B2", plu.CodeValue);
                Assert.Equal("甲;乙", plu.NameTextEdit.Text);
                Assert.Equal("'1','2'", plu.WhereValue);
                // The close event carries every chosen row; GetFieldValue reads the first one.
                Assert.Equal(2, closed.ReturnView.Count);
                Assert.Equal("甲", closed.GetFieldValue("Name"));
                Assert.Equal("1;2", bound.Rows[0]["BID"]);
                Assert.Equal("甲;乙", bound.Rows[0]["BName"]);

                plu.ReadOnly = true;
                // A read-only lookup opens no window, so the handler never runs.
                Open(plu, g => { dialogs++; return DialogResult.Cancel; });
                Assert.Equal(0, dialogs);
                plu.IDValue = "a'b;c";
                // Each ";"-separated ID has its single quotes doubled and is wrapped in quotes:
                // a'b;c gives 'a''b','c'.
                Assert.Equal("'a''b','c'", plu.WhereValue);
            }
        }
    }
}
