/*
 * Provides the base form for general work screens: a DevExpress toolbar with exit, refresh, save,
 * cancel, print and export buttons, a fixed-height query panel at the top, and a panel that fills
 * the rest for data. The constructor builds the controls and fills button captions and hints from
 * the FrmPUB language resource. It then wires Load and the Exit, Refresh and Export clicks to
 * virtual handlers that subclasses override. Refresh, Save, Cancel and Print start hidden, and
 * Save and Cancel also start disabled. Lookup popups can be hooked to the two plu_ handlers to
 * reload their data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FacPUB;
using HK.Controls;

namespace FrmPUB
{
    /// <summary>
    /// 一般作业窗体基类：工具条（退出、刷新、保存、取消、打印、导出）、查询条件区与资料区
    /// </summary>
    public class FrmGeneralBase : FrmBase
    {
        #region 成员
        /// <summary>
        /// Owns the bar manager, both popup menus and the image list, so disposing it in Dispose
        /// releases them together.
        /// </summary>
        private IContainer components;
        protected BarManager barManager1;
        private Bar barTool;
        protected BarLargeButtonItem BtnExit;
        protected BarLargeButtonItem BtnRefresh;
        protected BarLargeButtonItem BtnPost;
        protected BarLargeButtonItem BtnCancel;
        protected BarLargeButtonItem BtnPrint;
        protected BarLargeButtonItem BtnExcel;
        protected PopupMenu AuditMenu;
        protected PopupMenu ExcelImportMenu;
        protected ImageList HKToolImageList;
        /// <summary>
        /// 查询条件区
        /// </summary>
        protected XtraScrollableControl pnlTop;
        /// <summary>
        /// 资料区
        /// </summary>
        protected XtraScrollableControl pnlMaster;
        #endregion

        #region 构造函数
        public FrmGeneralBase()
        {
            // InitializeComponent must run first because SetToolBarCaption and the event hookups
            // below dereference the button fields it creates.
            InitializeComponent();
            SetToolBarCaption();
            this.Load += new EventHandler(Form_Load);
            BtnExit.ItemClick += new ItemClickEventHandler(BtnExit_ItemClick);
            BtnRefresh.ItemClick += new ItemClickEventHandler(BtnRefresh_ItemClick);
            BtnExcel.ItemClick += new ItemClickEventHandler(BtnExcel_ItemClick);
        }

        /// <summary>
        /// pnlMaster is added before pnlTop because WinForms docks the last-added control first;
        /// pnlTop therefore takes the top 100 pixels and pnlMaster fills what remains. KeyPreview
        /// lets the form see key presses before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.barManager1 = new BarManager(this.components);
            this.barTool = new Bar();
            this.BtnExit = new BarLargeButtonItem();
            this.BtnRefresh = new BarLargeButtonItem();
            this.BtnPost = new BarLargeButtonItem();
            this.BtnCancel = new BarLargeButtonItem();
            this.BtnPrint = new BarLargeButtonItem();
            this.BtnExcel = new BarLargeButtonItem();
            this.AuditMenu = new PopupMenu(this.components);
            this.ExcelImportMenu = new PopupMenu(this.components);
            this.HKToolImageList = new ImageList(this.components);
            this.pnlTop = new XtraScrollableControl();
            this.pnlMaster = new XtraScrollableControl();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] { this.barTool });
            this.barManager1.Items.AddRange(new BarItem[] { this.BtnExit, this.BtnRefresh, this.BtnPost, this.BtnCancel, this.BtnPrint, this.BtnExcel });
            this.barTool.BarName = "barTool";
            this.barTool.Text = "barTool";
            this.barTool.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.BtnExit),
                new LinkPersistInfo(this.BtnRefresh, true),
                new LinkPersistInfo(this.BtnPost),
                new LinkPersistInfo(this.BtnCancel),
                new LinkPersistInfo(this.BtnPrint, true),
                new LinkPersistInfo(this.BtnExcel)});
            this.BtnExit.Id = 0;
            this.BtnExit.Name = "BtnExit";
            this.BtnRefresh.Id = 1;
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Visibility = BarItemVisibility.Never;
            this.BtnPost.Id = 2;
            this.BtnPost.Name = "BtnPost";
            this.BtnPost.Visibility = BarItemVisibility.Never;
            this.BtnCancel.Id = 3;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Visibility = BarItemVisibility.Never;
            this.BtnPrint.Id = 4;
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Visibility = BarItemVisibility.Never;
            this.BtnExcel.Id = 5;
            this.BtnExcel.Name = "BtnExcel";
            this.AuditMenu.Manager = this.barManager1;
            this.ExcelImportMenu.Manager = this.barManager1;
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 100);
            // 
            // pnlMaster
            // 
            this.pnlMaster.Dock = DockStyle.Fill;
            this.pnlMaster.Name = "pnlMaster";
            // 
            // FrmGeneralBase
            // 
            this.Controls.Add(this.pnlMaster);
            this.Controls.Add(this.pnlTop);
            this.barManager1.Form = this;
            this.KeyPreview = true;
            this.ResumeLayout(false);
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// 载入：保存、取消在有修改之前不可用
        /// </summary>
        protected virtual void Form_Load(object sender, EventArgs e)
        {
            // Nothing in this class enables these again, so a subclass must turn them on once its
            // data changes.
            BtnPost.Enabled = false;
            BtnCancel.Enabled = false;
        }

        /// <summary>
        /// 用窗体配置文件给toolbar赋值
        /// </summary>
        protected override void SetToolBarCaption()
        {
            BtnExit.Caption = FrmGetRes.GetInfo("formToolBtn1");
            BtnRefresh.Caption = FrmGetRes.GetInfo("formToolBtn7");
            BtnPost.Caption = FrmGetRes.GetInfo("formToolBtn12");
            BtnCancel.Caption = FrmGetRes.GetInfo("formToolBtn15");
            BtnPrint.Caption = FrmGetRes.GetInfo("formToolBtn8");
            BtnExcel.Caption = FrmGetRes.GetInfo("formToolBtn28");

            // Hints copy the captions just loaded, so these lines must stay after the caption
            // assignments.
            BtnExit.Hint = BtnExit.Caption;
            BtnRefresh.Hint = BtnRefresh.Caption;
            BtnPost.Hint = BtnPost.Caption;
            BtnCancel.Hint = BtnCancel.Caption;
            BtnPrint.Hint = BtnPrint.Caption;
            BtnExcel.Hint = BtnExcel.Caption;
        }
        #endregion

        #region 工具条
        /// <summary>
        /// 退出
        /// </summary>
        protected virtual void BtnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 刷新（查询）
        /// </summary>
        protected virtual void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 导出
        /// </summary>
        protected virtual void BtnExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 保存：先结束当前控件的编辑
        /// </summary>
        protected virtual void BtnPost_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Validate raises validation on the control losing focus, so a cell still being edited
            // is committed before an override goes on to save the data.
            this.Validate();
        }

        /// <summary>
        /// 取消
        /// </summary>
        protected virtual void BtnCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        #endregion

        #region 弹出选择框
        /// <summary>
        /// 选择窗口中要求重新读取：清除缓存后按基础资料模块和过滤条件重新取数据
        /// </summary>
        protected virtual void plu_LookUpRefresh(object sender, EventArgs e)
        {
            // The sender must be a PopupLookUpEdit; any other sender throws an
            // InvalidCastException here.
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            // The module's BaseData entry is reset to null before GetBaseData is called, so the
            // new DataSource is read only after the reset.
            BaseData.SetBaseData(plu.DataModuleCode, null);
            plu.DataSource = LookUpData.GetBaseData(this.Name, plu.DataModuleCode, plu.DataFilter);
        }

        /// <summary>
        /// 选择窗口中打开基础资料窗体之后：资料可能已改变，重新读取
        /// </summary>
        protected virtual void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            // Shares the refresh path, so both events end in the same reset and reload.
            plu_LookUpRefresh(sender, e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
