/*
 * Base form for the windows. It subscribes to its own FormClosed event so that DisposeCustom runs
 * after closing, and sets toolbar text on load and again on a language change through an
 * overridable chain. It also supplies the default open handler for popup lookups. The default
 * DisposeCustom clears the data bindings of every nested control, and SetToolBarCaption does
 * nothing until a derived form overrides it.
 */
using System;
using System.Windows.Forms;
using FacPUB;
using HK.Controls;

namespace FrmPUB
{
    /// <summary>
    /// 窗体基类：状态、界面语言、关闭时释放资源、弹出选择框的通用事件
    /// </summary>
    public class FrmBase : Form
    {
        #region 成员
        /// <summary>
        /// 窗体处理结果："0" 成功，"-1" 取消或拒绝
        /// </summary>
        protected string state = "0";

        /// <summary>
        /// 出错时所在的层（界面层），写入错误日志
        /// </summary>
        protected string LayerFlag = "UI";
        #endregion

        #region 构造函数
        public FrmBase()
        {
            // Subscribed in the constructor, so DisposeCustom runs for every derived form after it
            // closes without that form registering anything.
            this.FormClosed += new FormClosedEventHandler(FrmBase_FormClosed);
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// 载入时用窗体配置文件给菜单和toolbar赋值
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Captions are set before base.OnLoad, so they are already in place when Load handlers
            // run.
            SetToolBarCaption();
            base.OnLoad(e);
        }

        /// <summary>
        /// 窗体关闭后释放自定义资源
        /// </summary>
        protected virtual void FrmBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeCustom();
        }

        /// <summary>
        /// 释放窗体的自定义资源：解除各控件的数据绑定
        /// </summary>
        protected virtual void DisposeCustom()
        {
            // Clears the bindings of all descendant controls. The form's own DataBindings are left
            // alone.
            ClearBindings(this);
        }

        private void ClearBindings(Control ctl)
        {
            foreach (Control child in ctl.Controls)
            {
                // Each child is cleared first and then its own children are searched, so every
                // level of nesting is reached.
                child.DataBindings.Clear();
                ClearBindings(child);
            }
        }
        #endregion

        #region 界面语言
        /// <summary>
        /// 界面语言改变后重新设置界面文字
        /// </summary>
        public virtual void RefreshInterfaceLanguage()
        {
            // RefreshInterfaceLanguage calls SetToolBarLanguage, which calls SetToolBarCaption.
            // The base caption method is empty, so text changes only in forms that override it.
            SetToolBarLanguage();
        }

        /// <summary>
        /// 按当前语言设置工具条、按钮的文字
        /// </summary>
        protected virtual void SetToolBarLanguage()
        {
            SetToolBarCaption();
        }

        /// <summary>
        /// 用窗体配置文件给菜单和toolbar赋值
        /// </summary>
        protected virtual void SetToolBarCaption()
        {
        }
        #endregion

        #region 弹出选择框
        /// <summary>
        /// 弹出选择框打开前：按基础资料模块和过滤条件取数据
        /// </summary>
        protected virtual void plu_LookUpOpen(object sender, EventArgs e)
        {
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            // Data is fetched each time the popup opens, using the form's Name, the control's
            // module code and its filter, such as the company filter set in InitLookUpEdit.
            plu.DataSource = LookUpData.GetBaseData(this.Name, plu.DataModuleCode, plu.DataFilter);
        }
        #endregion
    }
}
