/*
 * Extends FrmBase for master-data forms. It keeps the module code that a derived form sets and
 * walks control trees recursively. Those walks wire Enter navigation, set label text from field
 * title data, bind editors to a DataView and switch read-only. A field name is a control name
 * minus a fixed number of leading characters, so control naming drives both titles and bindings.
 * Bound editors report changes through the overridable ControlValueChanged. A data-language switch
 * goes through HKControlSet and ends in RefreshWhenChangeLan.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FacPUB;
using HK.Controls;

namespace FrmPUB
{
    /// <summary>
    /// 基础资料窗体基类：模块代码、按字段资料设定标题、编辑控件绑定与只读、用户资料语言
    /// </summary>
    public class FrmExpandBase : FrmBase
    {
        #region 成员
        /// <summary>
        /// 当前窗口模块代码
        /// </summary>
        private string baseModuleCode = string.Empty;

        /// <summary>
        /// 资料语言菜单
        /// </summary>
        protected PopupMenu UserDataLanMenu;

        /// <summary>
        /// 资料语言工具
        /// </summary>
        protected BarLargeButtonItem BtnUserDataLanTool;

        /// <summary>
        /// 当前显示的资料语言
        /// </summary>
        protected string currentUserDataLan = SysParam.SystemLanguage;
        #endregion

        #region 模块代码
        /// <summary>
        /// 设定窗口模块代码
        /// </summary>
        protected void SetModuleCode(string moduleCode)
        {
            // Until a derived form calls this, BaseModuleCode is empty. CreateUserDataLanMenu
            // reads it, so call this first.
            baseModuleCode = moduleCode;
        }

        /// <summary>
        /// 窗口模块代码
        /// </summary>
        protected string BaseModuleCode
        {
            get { return baseModuleCode; }
        }
        #endregion

        #region 回车跳转
        /// <summary>
        /// 按回车跳转到下一控件
        /// </summary>
        protected void ControlBindKeyPress(Control container)
        {
            // Editors and popups get the handler. Any other control is treated as a container and
            // searched, so editors inside panels and groups are found too.
            foreach (Control ctl in container.Controls)
            {
                if (ctl is BaseEdit || ctl is PopupLookUpEdit)
                {
                    // Removing before adding keeps a single handler per editor when this is called
                    // again.
                    ctl.KeyPress -= new KeyPressEventHandler(Control_KeyPress);
                    ctl.KeyPress += new KeyPressEventHandler(Control_KeyPress);
                }
                else
                {
                    ControlBindKeyPress(ctl);
                }
            }
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter is handled; every other key passes through untouched.
            if (e.KeyChar != (char)Keys.Enter) return;
            // Marking it handled keeps the Enter character from reaching the editor.
            e.Handled = true;
            Control current = (Control)sender;
            Control next = current;
            do
            {
                // Moves forward in tab order. It skips controls inside the current one, parts of a
                // popup lookup, non-editors, and hidden, disabled or non-tab-stop controls.
                next = this.GetNextControl(next, true);
            } while (next != null && (current.Contains(next) || next.Parent is PopupLookUpEdit
                || !(next is BaseEdit || next is PopupLookUpEdit) || !next.Visible || !next.Enabled || !next.TabStop));
            // A popup takes focus on its name text box. If no editor follows, next is null and
            // focus stays where it is.
            if (next is PopupLookUpEdit)
                ((PopupLookUpEdit)next).NameTextEdit.Focus();
            else if (next != null)
                next.Focus();
        }
        #endregion

        #region 标题
        /// <summary>
        /// 按字段资料设定容器内各标签的文字：控件名去掉前 prefixDigits 位即字段名
        /// </summary>
        /// <param name="container">容器</param>
        /// <param name="fieldInfo">字段资料</param>
        /// <param name="prefixDigits">控件名前缀位数</param>
        protected void SetControlLanguage(Control container, DataTable fieldInfo, int prefixDigits)
        {
            // Sorting by FieldName lets Find look up a name. With prefix 3, for instance, a label
            // named lblStockID looks up StockID.
            DataView dv = new DataView(fieldInfo, "", "FieldName", DataViewRowState.CurrentRows);
            // The title column follows the language, e.g. ENFieldTitle.
            SetControlLanguage(container, dv, SysParam.SystemLanguage + "FieldTitle", prefixDigits);
        }

        private void SetControlLanguage(Control container, DataView dv, string titleField, int prefixDigits)
        {
            foreach (Control ctl in container.Controls)
            {
                // Popups and editors other than check boxes are skipped without recursing. Check
                // boxes get the title as their caption.
                if (ctl is PopupLookUpEdit || (ctl is BaseEdit && !(ctl is CheckEdit))) continue;
                // A name no longer than the prefix has no field part and is not looked up.
                if (ctl.Name.Length > prefixDigits)
                {
                    int index = dv.Find(ctl.Name.Substring(prefixDigits));
                    // If there is no match, the text set at design time stays.
                    if (index >= 0) ctl.Text = dv[index][titleField].ToString().Trim();
                }
                // Containers are searched further, but check boxes are not.
                if (!(ctl is CheckEdit)) SetControlLanguage(ctl, dv, titleField, prefixDigits);
            }
        }
        #endregion

        #region 绑定
        /// <summary>
        /// 把容器内的编辑控件绑定到视图中与其名称（去掉前缀）同名的字段；
        /// 弹出选择框的ID、代码、名称分别绑定到该字段与 BindCodeField、BindNameField
        /// </summary>
        /// <param name="container">容器</param>
        /// <param name="view">视图</param>
        /// <param name="isNumeric">是否数值控件（清空时存为空值）</param>
        /// <param name="prefixDigits">控件名前缀位数</param>
        protected void ControlBindField(Control container, DataView view, bool isNumeric, int prefixDigits)
        {
            foreach (Control ctl in container.Controls)
            {
                PopupLookUpEdit plu = ctl as PopupLookUpEdit;
                BaseEdit edit = ctl as BaseEdit;
                // With prefix 3, txtRemark maps to Remark. A name no longer than the prefix gives
                // an empty field, which no column matches.
                string field = ctl.Name.Length > prefixDigits ? ctl.Name.Substring(prefixDigits) : string.Empty;
                if (plu != null)
                {
                    // A popup whose field is not a column of the view is left unbound.
                    if (!view.Table.Columns.Contains(field)) continue;
                    plu.DataBindings.Clear();
                    // Mode Never: the binding does not write the popup's ID, code or name back to
                    // the view.
                    plu.DataBindings.Add(NewBinding("IDValue", view, field, DataSourceUpdateMode.Never));
                    // Code and name are bound only when the popup names a column and the view has
                    // it.
                    if (plu.BindCodeField != string.Empty && view.Table.Columns.Contains(plu.BindCodeField))
                        plu.DataBindings.Add(NewBinding("CodeValue", view, plu.BindCodeField, DataSourceUpdateMode.Never));
                    if (plu.BindNameField != string.Empty && view.Table.Columns.Contains(plu.BindNameField))
                        plu.DataBindings.Add(NewBinding("NameValue", view, plu.BindNameField, DataSourceUpdateMode.Never));
                    // Removing before adding keeps a single handler when bindings are set up
                    // again.
                    plu.LookUpClose -= new LookUpClose(ControlValueChanged);
                    plu.LookUpClose += new LookUpClose(ControlValueChanged);
                }
                else if (edit != null)
                {
                    if (!view.Table.Columns.Contains(field)) continue;
                    edit.DataBindings.Clear();
                    // An editor writes its value back on validation, that is, when focus leaves it
                    // with a valid value.
                    Binding binding = NewBinding("EditValue", view, field, DataSourceUpdateMode.OnValidation);
                    // For numeric editors an empty text counts as the null display value, so
                    // clearing the editor stores DBNull in the view.
                    if (isNumeric) binding.NullValue = string.Empty;
                    edit.DataBindings.Add(binding);
                    edit.EditValueChanged -= new EventHandler(ControlValueChanged);
                    edit.EditValueChanged += new EventHandler(ControlValueChanged);
                }
                else
                {
                    // Any control that is neither a popup nor an editor is searched as a
                    // container.
                    ControlBindField(ctl, view, isNumeric, prefixDigits);
                }
            }
        }

        private static Binding NewBinding(string propertyName, DataView view, string field, DataSourceUpdateMode mode)
        {
            Binding binding = new Binding(propertyName, view, field, true, mode);
            // DBNull in the view shows as null in an EditValue and as an empty string in a popup
            // value. A displayed null value is written back as DBNull.
            binding.NullValue = propertyName == "EditValue" ? null : string.Empty;
            binding.DataSourceNullValue = DBNull.Value;
            return binding;
        }

        /// <summary>
        /// 在LookUp和NumText等自定义的事件：绑定控件的值改变后
        /// </summary>
        protected virtual void ControlValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 只读
        /// <summary>
        /// 设定容器内编辑控件的只读状态（true 浏览，false 编辑）
        /// </summary>
        protected virtual void SetControlsReadOnlyState(XtraScrollableControl pnl, bool enableState)
        {
            // Despite the parameter name, true makes the editors read-only.
            SetAllControlReadonly(pnl, enableState);
        }

        /// <summary>
        /// 设定容器内编辑控件的只读状态（true 浏览，false 编辑）
        /// </summary>
        protected virtual void SetControlsReadOnlyState(GroupControl pnl, bool enableState)
        {
            SetAllControlReadonly(pnl, enableState);
        }

        /// <summary>
        /// 设定容器内所有编辑控件是否只读
        /// </summary>
        protected void SetAllControlReadonly(Control container, bool readOnly)
        {
            foreach (Control ctl in container.Controls)
            {
                // Popups have their own ReadOnly, DevExpress editors use Properties.ReadOnly, and
                // anything else is searched as a container.
                if (ctl is PopupLookUpEdit)
                    ((PopupLookUpEdit)ctl).ReadOnly = readOnly;
                else if (ctl is BaseEdit)
                    ((BaseEdit)ctl).Properties.ReadOnly = readOnly;
                else
                    SetAllControlReadonly(ctl, readOnly);
            }
        }
        #endregion

        #region 用户资料语言
        /// <summary>
        /// 在工具条第 index 项加上资料语言工具，其菜单列出各资料语言
        /// </summary>
        protected void CreateUserDataLanMenu(BarManager manager, Bar bar, int index)
        {
            UserDataLanMenu = new PopupMenu();
            UserDataLanMenu.Manager = manager;
            // Data languages are the SysState rows flagged DataLanguage, fetched for this module
            // and sorted by StateType.
            DataView dv = new DataView(LookUpData.GetBaseData(BaseModuleCode, "SysState", "StateFixFlag = 'DataLanguage'"));
            dv.Sort = "StateType";
            BtnUserDataLanTool = new BarLargeButtonItem();
            BtnUserDataLanTool.Name = "BtnUserDataLanTool";
            foreach (DataRowView drv in dv)
            {
                BarButtonItem item = new BarButtonItem();
                // The item's Name is the StateID, which is compared with currentUserDataLan to
                // find the current language.
                item.Name = drv["StateID"].ToString().Trim();
                item.Caption = drv[SysParam.SystemLanguage + "StateName"].ToString().Trim();
                // The current language's item is disabled and its caption becomes the tool's
                // caption. If no row matches, the tool caption stays unset.
                item.Enabled = item.Name != currentUserDataLan;
                if (item.Name == currentUserDataLan) BtnUserDataLanTool.Caption = item.Caption;
                // The click passes the chosen item on to ChangeUserDataLan.
                item.ItemClick += delegate(object sender, ItemClickEventArgs e) { ChangeUserDataLan(e.Item); };
                manager.Items.Add(item);
                UserDataLanMenu.AddItem(item);
            }
            BtnUserDataLanTool.Hint = BtnUserDataLanTool.Caption;
            // Hidden at creation. The base SetUserDataLanToolVisible is empty, so the tool stays
            // hidden unless a derived form shows it.
            BtnUserDataLanTool.Visibility = BarItemVisibility.Never;
            // The language menu opens at the mouse position.
            BtnUserDataLanTool.ItemClick += delegate { UserDataLanMenu.ShowPopup(Control.MousePosition); };
            manager.Items.Add(BtnUserDataLanTool);
            // The tool is added at the end of the bar.
            bar.AddItem(BtnUserDataLanTool);

            //工具条已显示时移到第 index 项
            if (manager.Form == null) return;
            foreach (Control ctl in manager.Form.Controls)
            {
                ToolStrip strip = ctl as ToolStrip;
                // If the form has a ToolStrip with the bar's name and more than index items, its
                // last item, taken to be the tool just added, is moved to position index.
                if (strip != null && strip.Name == bar.BarName && strip.Items.Count > index)
                {
                    ToolStripItem tool = strip.Items[strip.Items.Count - 1];
                    strip.Items.Remove(tool);
                    strip.Items.Insert(index, tool);
                }
            }
        }

        /// <summary>
        /// 模块有按语言保存的资料时才显示资料语言工具
        /// </summary>
        protected virtual void SetUserDataLanToolVisible()
        {
        }

        /// <summary>
        /// 选择资料语言菜单项
        /// </summary>
        protected virtual void ChangeUserDataLan(object objBarCheckItem)
        {
            // currentUserDataLan is passed by ref so the helper can change the current language.
            // DealWithBasicDataChangeLan is passed in as the after-change callback.
            HKControlSet.ChangeUserDataLan(UserDataLanMenu, BtnUserDataLanTool, null,
                DealWithBasicDataChangeLan, objBarCheckItem, BaseModuleCode, null, ref currentUserDataLan);
        }

        /// <summary>
        /// 资料语言切换后的处理
        /// </summary>
        protected void DealWithBasicDataChangeLan()
        {
            // The base RefreshWhenChangeLan does nothing, so data is reloaded only in forms that
            // override it.
            RefreshWhenChangeLan();
        }

        /// <summary>
        /// 资料语言切换后重新读取资料
        /// </summary>
        protected virtual void RefreshWhenChangeLan()
        {
        }
        #endregion
    }
}
