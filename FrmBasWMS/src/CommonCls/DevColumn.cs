/*
 * Builds DevExpress grid columns from field definitions, and every overload ends in the
 * nine-argument CreateColumn. That method sets the caption, the bound field, the width, the
 * visible order and editability. It attaches a checkbox editor to "check" columns. The
 * eleven-argument overload first builds the column through it and then applies a display format.
 * The shorter overloads fill in the missing values and pass an empty field type, so their check
 * columns never get the 1/0 mapping.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace CommonCls
{
    /// <summary>
    /// 表格列的生成
    /// </summary>
    public static class DevColumn
    {
        /// <summary>
        /// 按字段定义生成列，含显示格式
        /// </summary>
        /// <param name="controlType">控件类型（"check" 为复选框列）</param>
        /// <param name="name">列名</param>
        /// <param name="caption">标题</param>
        /// <param name="fieldName">字段</param>
        /// <param name="fieldType">字段类型</param>
        /// <param name="width">列宽（不大于 0 时为默认）</param>
        /// <param name="fixedWidth">固定宽度（保留）</param>
        /// <param name="visibleIndex">显示顺序</param>
        /// <param name="readOnly">是否只读</param>
        /// <param name="summaryType">合计方式（保留）</param>
        /// <param name="displayFormat">显示格式</param>
        /// <returns></returns>
        public static GridColumn CreateColumn(string controlType, string name, string caption, string fieldName, string fieldType,
            int width, int fixedWidth, int visibleIndex, bool readOnly, string summaryType, string displayFormat)
        {
            // The base column is built first, so the format below is layered on a column whose
            // editor and read-only flags are already set.
            GridColumn column = CreateColumn(controlType, name, caption, fieldName, fieldType, width, fixedWidth, visibleIndex, readOnly);
            // A blank or all-space format leaves the column's default DisplayFormat untouched,
            // whatever the field type.
            if (displayFormat.Trim() != string.Empty)
            {
                // The match is case-insensitive, so "DateTime", "INT" and "Decimal" all select a
                // typed format.
                switch (fieldType.ToLower())
                {
                    case "datetime":
                        column.DisplayFormat.FormatType = FormatType.DateTime;
                        break;
                    // For example, fieldType "Decimal" with displayFormat "n2" gives a Numeric
                    // format type with format string "n2".
                    case "int":
                    case "decimal":
                        column.DisplayFormat.FormatType = FormatType.Numeric;
                        break;
                    // Any other field type, including an empty one, uses Custom, so the format
                    // string is applied as a custom pattern.
                    default:
                        column.DisplayFormat.FormatType = FormatType.Custom;
                        break;
                }
                column.DisplayFormat.FormatString = displayFormat;
            }
            return column;
        }

        /// <summary>
        /// 按字段定义生成列："check" 列的编辑器为复选框（Int 字段存 1/0）
        /// </summary>
        public static GridColumn CreateColumn(string controlType, string name, string caption, string fieldName, string fieldType,
            int width, int fixedWidth, int visibleIndex, bool readOnly)
        {
            GridColumn column = new GridColumn();
            column.Name = name;
            column.Caption = caption;
            column.FieldName = fieldName;
            // A width of zero or less leaves the grid's default width in place, which is why
            // callers pass -1 for "no preference".
            if (width > 0) column.Width = width;
            column.Visible = true;
            column.VisibleIndex = visibleIndex;
            // AllowEdit and ReadOnly are set as opposites, so a read-only column can be neither
            // focused for editing nor changed.
            column.OptionsColumn.AllowEdit = !readOnly;
            column.OptionsColumn.ReadOnly = readOnly;
            // Any controlType other than "check", such as "text", keeps the grid's default editor.
            if (controlType.ToLower() == "check")
            {
                RepositoryItemCheckEdit check = new RepositoryItemCheckEdit();
                // An int field stores the checkbox as 1 or 0. Other field types keep the checkbox
                // editor's own checked and unchecked values.
                if (fieldType.ToLower() == "int")
                {
                    check.ValueChecked = 1;
                    check.ValueUnchecked = 0;
                }
                column.ColumnEdit = check;
            }
            return column;
        }

        /// <summary>
        /// 生成列（字段类型不限）
        /// </summary>
        public static GridColumn CreateColumn(string controlType, string name, string caption, string fieldName,
            int width, int fixedWidth, int visibleIndex, bool readOnly)
        {
            return CreateColumn(controlType, name, caption, fieldName, string.Empty, width, fixedWidth, visibleIndex, readOnly);
        }

        /// <summary>
        /// 生成列（列名同字段）
        /// </summary>
        public static GridColumn CreateColumn(string controlType, string caption, string fieldName, int width, int visibleIndex, bool readOnly)
        {
            // The column name is set equal to the field name, and fixedWidth is passed as 0.
            return CreateColumn(controlType, fieldName, caption, fieldName, string.Empty, width, 0, visibleIndex, readOnly);
        }
    }
}
