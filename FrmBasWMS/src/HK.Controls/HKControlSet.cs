/*
 * Static helpers for DevExpress editors and bar items. SetMaskProperty gives a TextEdit a
 * two-decimal display format and a KeyPress filter. The language helpers show or hide a
 * data-language tool. ChangeUserDataLan records the chosen language on the menu, the tool caption
 * and the module object. It then calls the supplied reload delegate and searches the reloaded
 * master view for the previous key to restore the current record.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FacBasic;

namespace HK.Controls
{
    /// <summary>
    /// 输入格式
    /// </summary>
    public enum HKMaskType
    {
        /// <summary>
        /// 金额（两位小数）
        /// </summary>
        Currency
    }

    /// <summary>
    /// 切换资料语言后的处理
    /// </summary>
    public delegate void DealWithChangeUserDataLan();

    /// <summary>
    /// 控件设定：输入格式、用户资料语言工具
    /// </summary>
    public static class HKControlSet
    {
        #region 输入格式
        /// <summary>
        /// 设定文本框的输入格式：只能输入数字与小数点，显示两位小数
        /// </summary>
        /// <param name="edit">文本框</param>
        /// <param name="maskType">格式</param>
        /// <param name="allowNegative">是否可输入负数</param>
        public static void SetMaskProperty(TextEdit edit, HKMaskType maskType, bool allowNegative)
        {
            // Only Currency is handled, and each call adds one more KeyPress handler to the
            // editor.
            switch (maskType)
            {
                case HKMaskType.Currency:
                    edit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
                    edit.Properties.DisplayFormat.FormatString = "0.00";
                    edit.KeyPress += delegate(object sender, KeyPressEventArgs e)
                    {
                        // Control keys such as Backspace, and all digits, pass through.
                        if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
                        // A dot is accepted only while the text has none: "12" can become "12.",
                        // but "1.5" cannot take a second dot.
                        if (e.KeyChar == '.' && edit.Text.IndexOf('.') < 0) return;
                        // A minus is accepted only when negatives are allowed, none is present and
                        // the caret is at position 0. So "-5" can be typed, but "5-" cannot.
                        if (e.KeyChar == '-' && allowNegative && edit.Text.IndexOf('-') < 0 && edit.SelectionStart == 0) return;
                        // Setting Handled discards every other character.
                        e.Handled = true;
                    };
                    break;
            }
        }
        #endregion

        #region 用户资料语言
        /// <summary>
        /// 模块有按语言保存的字段（IsLanguage = 1）时才显示资料语言工具
        /// </summary>
        /// <param name="menu">资料语言菜单</param>
        /// <param name="tool">资料语言工具</param>
        /// <param name="single">模块资料</param>
        public static void SetUserDataLanToolVisible(PopupMenu menu, BarItem tool, Fac_Basic_2Table single)
        {
            if (tool == null) return;
            // When menu is null or empty, the check stops before single is used; otherwise single
            // must not be null. The tool appears only if at least one field has IsLanguage = 1.
            bool visible = menu != null && menu.ItemLinks.Count > 0
                && single.FieldInfoTable.Select("IsLanguage = 1").Length > 0;
            tool.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// 切换资料语言：标记所选语言，模块按该语言读取资料，处理后重新定位到原来的记录
        /// </summary>
        /// <param name="menu">资料语言菜单</param>
        /// <param name="tool">资料语言工具</param>
        /// <param name="single">模块资料</param>
        /// <param name="dealWith">切换后的处理（重新读取）</param>
        /// <param name="objBarCheckItem">所选的语言项</param>
        /// <param name="moduleCode">模块代码</param>
        /// <param name="keyValue">当前记录的主键值</param>
        /// <param name="currentLan">当前资料语言</param>
        public static void ChangeUserDataLan(PopupMenu menu, BarItem tool, Fac_Basic_2Table single,
            DealWithChangeUserDataLan dealWith, object objBarCheckItem, string moduleCode, object keyValue, ref string currentLan)
        {
            BarItem item = (BarItem)objBarCheckItem;
            // Choosing the language already in use does nothing and triggers no reload.
            if (item.Name == currentLan) return;
            currentLan = item.Name;
            // The current language's entry is disabled and all the others are enabled.
            foreach (BarItemLink lan in menu.ItemLinks)
                lan.Item.Enabled = lan.Item.Name != currentLan;
            tool.Caption = item.Caption;
            if (single != null) single.DataLanguage = currentLan;

            // This runs after DataLanguage is set, so the reload reads the new language. dealWith
            // must not be null.
            dealWith();

            // The record is restored only when a key and a ManagerPoint exist. Keys are compared
            // as strings, so an int 5 matches the field text "5". If no row matches, the position
            // stays wherever the reload left it.
            if (single != null && keyValue != null && keyValue != DBNull.Value && single.ManagerPoint != null)
            {
                for (int i = 0; i < single.MastEditView.Count; i++)
                {
                    if (single.MastEditView[i][single.KeyFieldName].ToString() == keyValue.ToString())
                    {
                        single.ManagerPoint.Position = i;
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
