/*
 * Shared client helpers for error handling and Excel export. ProcessExeception appends a
 * tab-separated log line and then shows the message. Both DataTable2Excel overloads only choose a
 * file path, one through a save dialog and one through a folder, table name and timestamp. They
 * then hand off to WriteExcel, which picks the Excel format from the file extension using NPOI.
 * WriteExcel writes column captions as the first row and the data rows below it.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CommonCls;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FacPUB
{
    /// <summary>
    /// 公共处理：异常、导出 Excel
    /// </summary>
    public static class FacPublic
    {
        #region 异常处理
        /// <summary>
        /// 处理异常：写入错误日志并提示
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="errorCode">出错操作的代码</param>
        /// <param name="layerFlag">出错所在的层</param>
        /// <param name="userID">当前用户</param>
        public static void ProcessExeception(Exception ex, string errorCode, string layerFlag, string userID)
        {
            // The log file sits in the application's base directory. Concatenating ex uses its
            // full text, including the stack trace, and each entry ends with a line break.
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + userID + "\t" + layerFlag + "\t" + errorCode + "\t" + ex + Environment.NewLine);
            // The error code is shown as the dialog caption and only the exception message as the
            // text.
            HKMessageBox.Show(ex.Message, errorCode, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region 导出 Excel
        /// <summary>
        /// 导出到 Excel：询问保存位置，文件名默认为标题
        /// </summary>
        /// <param name="dt">数据</param>
        /// <param name="title">标题</param>
        public static void DataTable2Excel(DataTable dt, string title)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // Excel2007 is listed first, so it is the type offered by default.
            dlg.Filter = "Excel2007|*.xlsx|Excel2003|*.xls";
            dlg.FileName = title;
            // If the dialog is cancelled, nothing is written.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                WriteExcel(dt, dlg.FileName);
            }
        }

        /// <summary>
        /// 导出到文件夹下的 Excel 文件，文件名按表名与时间生成
        /// </summary>
        /// <param name="dt">数据</param>
        /// <param name="folder">文件夹</param>
        /// <param name="isXlsx">是否为 Excel2007 格式（否则 Excel2003）</param>
        public static void DataTable2Excel(DataTable dt, string folder, bool isXlsx)
        {
            // CreateDirectory does nothing when the folder already exists, so repeated exports to
            // the same folder work.
            Directory.CreateDirectory(folder);
            // For example, a table named Stock gives Stock followed by a 14-digit timestamp and
            // the extension. Two exports within the same second produce the same name, and the
            // later one overwrites the earlier.
            WriteExcel(dt, Path.Combine(folder, dt.TableName + DateTime.Now.ToString("yyyyMMddHHmmss") + (isXlsx ? ".xlsx" : ".xls")));
        }

        /// <summary>
        /// 写 Excel：首行为列标题（Caption），按扩展名决定格式（.xls 为 Excel2003，其他为 Excel2007）
        /// </summary>
        internal static void WriteExcel(DataTable dt, string fileName)
        {
            // The extension check ignores case. Only ".xls" produces the older format, and any
            // other extension, including a missing one, produces xlsx.
            IWorkbook book = Path.GetExtension(fileName).ToLower() == ".xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < dt.Columns.Count; c++)
            {
                // Caption falls back to the column name when no caption was set, so every column
                // gets a header.
                header.CreateCell(c).SetCellValue(dt.Columns[c].Caption);
            }
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                // Data rows start at index 1 because row 0 holds the headers.
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    object value = dt.Rows[r][c];
                    ICell cell = row.CreateCell(c);
                    // DBNull has its own type code, so it falls through to ToString and is written
                    // as an empty text cell.
                    TypeCode code = Type.GetTypeCode(value.GetType());
                    if (code == TypeCode.Boolean) cell.SetCellValue((bool)value);
                    else if (code >= TypeCode.SByte && code <= TypeCode.Decimal) cell.SetCellValue(Convert.ToDouble(value));
                    else if (code == TypeCode.DateTime) cell.SetCellValue(((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss"));
                    else cell.SetCellValue(value.ToString());
                }
            }
            // FileMode.Create overwrites an existing file of the same name.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
        #endregion
    }
}
