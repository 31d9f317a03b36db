/*
 * Lets the user pick an Excel file and reads its first sheet into a copy of the template table,
 * shown read-only in a grid before the caller takes ReturnTable. Header cells are matched to
 * template columns by caption or column name, ignoring case. Each later row becomes a data row
 * holding the cells' formatted text; unmatched columns, and rows with no matched text, are
 * dropped. LoadFile runs when a file is browsed, and again on OK if the typed name differs from
 * the last file loaded. A read error is shown and keeps the dialog open; until a load succeeds,
 * ReturnTable is an empty clone of the template.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCls;
using NPOI.SS.UserModel;

namespace FrmPUB
{
    /// <summary>
    /// Excel 导入向导：选择 Excel 文件，第一个工作表的首行按栏位标题或字段名对应到模板的各列，其后各行为资料
    /// </summary>
    public class FrmImportDataGuide : Form
    {
        /// <summary>
        /// Kept so each load starts from a fresh Clone with the template's columns and no rows.
        /// </summary>
        private readonly DataTable template;
        /// <summary>
        /// Replaced only after a whole file has been read, so a failed load leaves the previous
        /// data in place.
        /// </summary>
        private DataTable returnTable;
        /// <summary>
        /// 已读入 returnTable 的文件
        /// </summary>
        private string loadedFile = null;
        private readonly Panel pnlFile = new Panel();
        private readonly TextBox txtFileName = new TextBox();
        private readonly Button btnBrowse = new Button();
        private readonly DataGridView grdData = new DataGridView();
        private readonly Panel pnlButtons = new Panel();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// Excel 导入向导
        /// </summary>
        /// <param name="template">模板：各列为要导入的字段（Caption 为栏位标题）</param>
        /// <param name="moduleCode">模块代码</param>
        public FrmImportDataGuide(DataTable template, string moduleCode)
        {
            this.template = template;
            // Clone copies the schema without rows, so the grid first shows the template's columns
            // with no data.
            returnTable = template.Clone();

            txtFileName.Location = new Point(12, 10);
            txtFileName.Name = "txtFileName";
            txtFileName.Size = new Size(520, 21);
            btnBrowse.Location = new Point(538, 9);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(30, 23);
            btnBrowse.Text = "...";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            pnlFile.Controls.Add(txtFileName);
            pnlFile.Controls.Add(btnBrowse);
            pnlFile.Dock = DockStyle.Top;
            pnlFile.Height = 40;

            grdData.AllowUserToAddRows = false;
            grdData.AllowUserToDeleteRows = false;
            grdData.Dock = DockStyle.Fill;
            grdData.Name = "grdData";
            grdData.ReadOnly = true;
            // Hooked before the first DataSource assignment so no binding, including the rebinding
            // in LoadFile, is missed.
            grdData.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(grdData_DataBindingComplete);
            grdData.DataSource = returnTable;

            // Closing through this button goes through OnFormClosing, which loads a typed file
            // name that has not been read yet.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(412, 8);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.Text = FrmGetRes.GetInfo("formBaseBtn1");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(493, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = FrmGetRes.GetInfo("formBaseBtn2");
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(580, 400);
            this.Controls.Add(grdData);
            this.Controls.Add(pnlFile);
            this.Controls.Add(pnlButtons);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = FrmGetRes.GetInfo("ExcelImport");
        }

        /// <summary>
        /// 要导入的 Excel 文件
        /// </summary>
        public string FileName
        {
            // Trimming here also trims the value stored in loadedFile, so the two compare equal in
            // OnFormClosing when the name is unchanged.
            get { return txtFileName.Text.Trim(); }
            set { txtFileName.Text = value; }
        }

        /// <summary>
        /// 导入的资料：模板的各列（文字）
        /// </summary>
        public DataTable ReturnTable
        {
            get { return returnTable; }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel|*.xlsx;*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.FileName = dlg.FileName;
                // Loading right after browsing fills the preview grid and sets loadedFile, so OK
                // does not read the same file again.
                LoadFile();
            }
        }

        /// <summary>
        /// 读入 Excel 文件：首行的栏位标题或字段名对应模板的列，空行略过；读不了时提示
        /// </summary>
        private bool LoadFile()
        {
            // Rows go into a separate table; any exception below jumps to the catch before
            // returnTable is replaced.
            DataTable dt = template.Clone();
            try
            {
                using (FileStream fs = new FileStream(this.FileName, FileMode.Open, FileAccess.Read))
                {
                    // WorkbookFactory picks the .xls or .xlsx reader from the stream contents;
                    // only the first sheet is read.
                    ISheet sheet = WorkbookFactory.Create(fs).GetSheetAt(0);
                    DataFormatter formatter = new DataFormatter();
                    IRow header = sheet.GetRow(sheet.FirstRowNum);
                    // A sheet with no header row gives zero slots, so no cell is mapped and the
                    // result has no rows. LastCellNum is one past the last cell index; header
                    // cells A to D give 4 slots.
                    int[] columnOf = new int[header == null ? 0 : header.LastCellNum];
                    for (int c = 0; c < columnOf.Length; c++)
                    {
                        string title = formatter.FormatCellValue(header.GetCell(c)).Trim();
                        columnOf[c] = -1;
                        foreach (DataColumn col in dt.Columns)
                        {
                            // Blank titles never match. Within a header cell the first matching
                            // column in column order wins. Two header cells that map to the same
                            // column both write it, so the later non-empty cell's value is kept.
                            if (title != string.Empty && (string.Equals(col.Caption.Trim(), title, StringComparison.OrdinalIgnoreCase)
                                || string.Equals(col.ColumnName, title, StringComparison.OrdinalIgnoreCase)))
                            {
                                columnOf[c] = col.Ordinal;
                                break;
                            }
                        }
                    }
                    // Data starts on the row after the header. LastRowNum is inclusive, and rows
                    // the sheet does not store come back null and are skipped.
                    for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                    {
                        IRow row = sheet.GetRow(r);
                        if (row == null) continue;
                        DataRow dr = dt.NewRow();
                        bool empty = true;
                        // Only cells up to the header's width are read; cells to the right of the
                        // last header cell are ignored.
                        for (int c = 0; c < columnOf.Length; c++)
                        {
                            string value = formatter.FormatCellValue(row.GetCell(c)).Trim();
                            if (columnOf[c] < 0 || value == string.Empty) continue;
                            // A value that cannot be stored in the column's type throws, which
                            // ends in the catch like any other read error.
                            dr[columnOf[c]] = value;
                            empty = false;
                        }
                        if (!empty) dt.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Returning false lets OnFormClosing cancel the close so the user can choose
                // another file.
                HKMessageBox.Show(ex.Message, FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            returnTable = dt;
            loadedFile = this.FileName;
            // Rebinding raises DataBindingComplete again, which relabels the new columns.
            grdData.DataSource = returnTable;
            return true;
        }

        private void grdData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn col in grdData.Columns)
            {
                // DataPropertyName holds the returnTable column name the grid generated the column
                // from, which gives the header its caption.
                col.HeaderText = returnTable.Columns[col.DataPropertyName].Caption;
            }
        }

        /// <summary>
        /// 确定时读入尚未读入的文件
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Cancel closes without loading. An OK close with an unread name, such as one typed by
            // hand, loads it now. An empty name fails to open, and the dialog stays open.
            if (this.DialogResult != DialogResult.OK || this.FileName == loadedFile) return;
            if (!LoadFile()) e.Cancel = true;
        }
    }
}
