// DevExpress WinForms 替身：DevExpress.Utils（格式、外观、等待窗口 WaitDialogForm、菜单管理）、
// DevExpress.Data（CurrencyDataController、SummaryItemType）与 DevExpress.XtraPrinting（xlsx 导出选项）。
// 以 System.Windows.Forms 实现，只含画面用到的成员。
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// 显示格式类型
    /// </summary>
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>
    /// 水平对齐
    /// </summary>
    public enum HorzAlignment { Default, Center }

    /// <summary>
    /// 显示格式（FormatString + FormatType）
    /// </summary>
    public class FormatInfo
    {
        private string formatString = "";
        private FormatType formatType = FormatType.None;
        internal event EventHandler Changed;

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? ""; if (Changed != null) Changed(this, EventArgs.Empty); }
        }

        public FormatType FormatType
        {
            get { return formatType; }
            set { formatType = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }

        /// <summary>
        /// 按格式显示值
        /// </summary>
        internal string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (formatType != FormatType.None && formatString.Length > 0)
            {
                try
                {
                    if (formatString.IndexOf('{') >= 0) return string.Format(formatString, value);
                    IFormattable f = value as IFormattable;
                    if (f != null) return f.ToString(formatString, CultureInfo.CurrentCulture);
                }
                catch (FormatException) { }
            }
            return Convert.ToString(value);
        }
    }

    /// <summary>
    /// 外观选项
    /// </summary>
    public class AppearanceOptions
    {
        private bool useFont, useForeColor;
        internal event EventHandler Changed;
        public bool UseFont { get { return useFont; } set { useFont = value; OnChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; OnChanged(); } }
        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>
    /// 文字对齐选项
    /// </summary>
    public class TextOptions
    {
        /// <summary>
        /// HAlignment can only be Default or Center in this stub, while DevExpress's HorzAlignment
        /// also has Near and Far.
        /// </summary>
        private HorzAlignment hAlignment = HorzAlignment.Default;
        internal event EventHandler Changed;
        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }

    /// <summary>
    /// 外观：字体、前景色、文字对齐
    /// </summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor = Color.Empty;
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();
        internal event EventHandler Changed;

        public AppearanceObject()
        {
            options.Changed += delegate { OnChanged(); };
            textOptions.Changed += delegate { OnChanged(); };
        }

        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        /// <summary>
        /// 把字体与前景色用到控件上
        /// </summary>
        internal void ApplyTo(Control ctl)
        {
            if (font != null) ctl.Font = font;
            if (!foreColor.IsEmpty) ctl.ForeColor = foreColor;
        }
    }

    /// <summary>
    /// “请稍候”提示框：创建时即显示（非模态），Close() 关闭
    /// </summary>
    public class WaitDialogForm : Form
    {
        private readonly Label lblCaption;

        public WaitDialogForm(string caption, string title)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ControlBox = false;
            this.TopMost = true;
            this.ClientSize = new Size(300, 60);
            lblCaption = new Label();
            lblCaption.Dock = DockStyle.Fill;
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            lblCaption.Text = caption;
            this.Controls.Add(lblCaption);
            this.Show();
            this.Refresh();
        }
    }

    /// <summary>
    /// 取值、比较等数据辅助（值类型宽松比较：int / string / decimal）
    /// </summary>
    internal static class DataHelper
    {
        internal static bool IsNull(object v)
        {
            return v == null || v == DBNull.Value;
        }

        internal static bool IsNumeric(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float
                || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        /// <summary>
        /// 宽松比较：同值即相等，数字与数字文本按数值比较，其余按文字（去空格）比较
        /// </summary>
        internal static bool ValuesEqual(object a, object b)
        {
            bool na = IsNull(a), nb = IsNull(b);
            if (na || nb) return na && nb;
            if (a.Equals(b)) return true;
            if (a is bool || b is bool)
            {
                bool ba, bb;
                if (TryBool(a, out ba) && TryBool(b, out bb)) return ba == bb;
                return false;
            }
            if (IsNumeric(a) || IsNumeric(b))
            {
                decimal da, db;
                if (TryDecimal(a, out da) && TryDecimal(b, out db)) return da == db;
                return false;
            }
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture).Trim(),
                Convert.ToString(b, CultureInfo.InvariantCulture).Trim(), StringComparison.Ordinal);
        }

        internal static bool TryDecimal(object v, out decimal d)
        {
            d = 0;
            if (IsNumeric(v))
            {
                try { d = Convert.ToDecimal(v, CultureInfo.InvariantCulture); return true; }
                catch (OverflowException) { return false; }
            }
            return decimal.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d);
        }

        internal static bool TryBool(object v, out bool b)
        {
            b = false;
            if (v is bool) { b = (bool)v; return true; }
            decimal d;
            if (TryDecimal(v, out d)) { b = d != 0; return true; }
            return bool.TryParse(Convert.ToString(v).Trim(), out b);
        }

        /// <summary>
        /// 数据源对应的行列表（DataTable 取 DefaultView）
        /// </summary>
        internal static IList GetList(object dataSource)
        {
            if (dataSource == null) return null;
            DataTable dt = dataSource as DataTable;
            if (dt != null) return dt.DefaultView;
            IListSource ls = dataSource as IListSource;
            if (ls != null) return ls.GetList();
            return dataSource as IList;
        }

        /// <summary>
        /// 列表的字段描述
        /// </summary>
        internal static PropertyDescriptorCollection GetProperties(IList list)
        {
            if (list == null) return PropertyDescriptorCollection.Empty;
            ITypedList tl = list as ITypedList;
            if (tl != null) return tl.GetItemProperties(null);
            if (list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            return PropertyDescriptorCollection.Empty;
        }

        /// <summary>
        /// 按字段名（不分大小写）取值
        /// </summary>
        internal static object GetValue(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field)) return null;
            DataRowView drv = item as DataRowView;
            if (drv != null)
            {
                DataColumn col = FindColumn(drv.Row.Table, field);
                if (col == null) return null;
                if (drv.Row.RowState == DataRowState.Detached || drv.Row.RowState == DataRowState.Deleted)
                {
                    try { return drv[col.Ordinal]; }
                    catch (Exception) { return null; }
                }
                return drv[col.Ordinal];
            }
            DataRow row = item as DataRow;
            if (row != null)
            {
                DataColumn col = FindColumn(row.Table, field);
                return col == null ? null : row[col];
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(field, true);
            return pd == null ? null : pd.GetValue(item);
        }

        internal static DataColumn FindColumn(DataTable table, string field)
        {
            if (table == null || string.IsNullOrEmpty(field)) return null;
            if (table.Columns.Contains(field)) return table.Columns[field];
            foreach (DataColumn c in table.Columns)
                if (string.Equals(c.ColumnName, field, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        /// <summary>
        /// 把值转成列的类型（失败时原样返回）
        /// </summary>
        internal static object ConvertTo(object value, Type type)
        {
            if (IsNull(value)) return DBNull.Value;
            if (type == null || type.IsInstanceOfType(value)) return value;
            try
            {
                if (type == typeof(bool))
                {
                    bool b;
                    if (TryBool(value, out b)) return b;
                }
                string s = value as string;
                if (s != null && s.Trim().Length == 0 && type != typeof(string)) return DBNull.Value;
                return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>
    /// 编辑器与表格的右键菜单管理者（BarManager 实现）
    /// </summary>
    public interface IDXMenuManager
    {
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// 数据控制器设置
    /// </summary>
    public class CurrencyDataController
    {
        private static bool disableThreadingProblemsDetection;

        /// <summary>
        /// 允许后台线程修改表格绑定的行；表格总是在界面线程上刷新
        /// </summary>
        public static bool DisableThreadingProblemsDetection
        {
            get { return disableThreadingProblemsDetection; }
            // This stub only stores the flag, whereas in DevExpress setting it to true turns off
            // the data controller's checks that report changes to bound data made from a non-UI
            // thread.
            set { disableThreadingProblemsDetection = value; }
        }
    }

    /// <summary>
    /// 汇总类型
    /// </summary>
    public enum SummaryItemType { Count, Custom, None }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// 文本导出方式
    /// </summary>
    public enum TextExportMode { Value, Text }

    /// <summary>
    /// xlsx 导出方式
    /// </summary>
    public enum XlsxExportMode { SingleFile }

    /// <summary>
    /// xlsx 导出选项
    /// </summary>
    public class XlsxExportOptions
    {
        private TextExportMode textExportMode = TextExportMode.Value;
        private XlsxExportMode exportMode = XlsxExportMode.SingleFile;

        public TextExportMode TextExportMode { get { return textExportMode; } set { textExportMode = value; } }
        public XlsxExportMode ExportMode { get { return exportMode; } set { exportMode = value; } }
    }
}
