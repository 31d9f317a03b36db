/*
 * Maintains storage-location records in a WinForms form built on DevExpress controls. The list tab
 * has a search panel over a grid, and the detail tab has an edit panel bound to the same data. All
 * data goes through ObjSingle2: its MastEditView feeds both the grid and the detail bindings, and
 * its TableState string ("0" while browsing) decides which buttons and editors are enabled through
 * CtlOperateBtns, CtlRecordBtns and SetControlProperty. Refresh turns the search controls into SQL
 * where-fragments, then SelectRecord and FilterRecord reload the view. Add, Save and Cancel move a
 * record between browse and edit states, and saving first runs CheckData, which also builds
 * StorerCode. Choosing an extent code resets the dependent fields and decides which item lookups
 * stay editable, and an Excel template export and import path sends rows to the server and lists
 * the rejected ones.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using FacBasic;
using FacPUB;
using FrmPUB;
using HK.Controls;
using CommonCls;

namespace FrmBasWMS
{
    /// <summary>
    /// 货位定义
    /// </summary>
    public partial class FrmBasWMS_Storer : FrmExpandBase
    {
        #region private const var define
        //当前窗口模块名
        private const string Module = "Storer";
        /// <summary>
        /// Data object for the storer records, built with the module code in the constructor. It
        /// owns MastEditView and MastEditTable, TableState, CurrentRow and the WhereList used for
        /// queries, and it raises the state-change and before-save events this form handles.
        /// </summary>
        private Fac_Basic_2Table ObjSingle2;
        /// <summary>
        /// Binding manager over MastEditView. RefreshDataView fetches it again each time it
        /// rebinds, and LocateRow moves its Position to select a record.
        /// </summary>
        protected BindingManagerBase ManagPoint;
        /// <summary>
        /// Index of the detail tab in xtabMain, where the list is 0 and the detail page is 1.
        /// Button enabling, delete rights and the page-leave guards all compare
        /// SelectedTabPageIndex against this value.
        /// </summary>
        private const int currendtDetailTabIndex = 1;

        #endregion
        /// <summary>
        /// 是否可编辑
        /// </summary>
        protected bool needBtnEdit = true;
        //控件是否为可编辑状态
        /// <summary>
        /// 控件是否处于编辑状态
        /// </summary>
        protected bool editControlState = false;
        /// <summary>
        /// Tab index shown before the latest accepted page change, stored at the end of
        /// xtabMain_SelectedPageChanged. Together with BrowseOrEdit it blocks leaving the detail
        /// tab, or closing the form, while a record is in edit state.
        /// </summary>
        protected int beforePageIndex = 0;

        /// <summary>
        /// 浏览状态/编辑状态
        /// </summary>
        protected bool BrowseOrEdit = true;

        private string allowedAdd = "1"; //0-已分配不能继续；1-未分配
        private bool isNew = false;           //在新增状态
        /// <summary>
        /// 刷新进来就是在编辑状态
        /// </summary>
        private bool isRefreshNew = false;

        /// <summary>
        /// Receives the trimmed IDValue of a detail lookup at the moment its popup opens, in
        /// plu_LookUpOpenOnBasDetail.
        /// </summary>
        private string pluOldValue = string.Empty;

        /// <summary>
        /// 是否收费标准客户
        /// </summary>
        private readonly bool isChargeSimpleStorer = Common.GetParameter("C0035") == "1";

        /// <summary>
        /// Number of leading characters dropped from a control name to get its field name. For
        /// labels such as lbl_StockID, dropping 4 characters leaves StockID.
        /// </summary>
        private int lablePrefixDigit = 4;
        /// <summary>
        /// For editors such as pluStockID or chkIsFrozen, dropping 3 characters leaves StockID or
        /// IsFrozen, so a label and its editor resolve to the same field name.
        /// </summary>
        private int notLablePrefixDigit = 3;

        #region 构造函数
        /// <summary>
        /// The setup order matters. The data object must exist before its events are wired, and
        /// ManagPoint is taken from it before CtlOperateBtns reads ManagerPoint.Count. Grid columns
        /// are created before the footer summaries index Columns[0] and Columns[1], and
        /// InitControls configures the lookups before the language titles are applied.
        /// </summary>
        public FrmBasWMS_Storer()
		{
            InitializeComponent();
            SetModuleCode(Module);
            ControlBindKeyPress(pnlDetail);  //按回车跳转到下一空间
            BtnAdd.Enabled = true;

            ObjSingle2 = new Fac_Basic_2Table(Module);
            // State changes of the data object call BaseStateChanged, which switches the toolbar
            // between the browse and edit layouts. The BeforeSave handler has an empty body in
            // this class.
            ObjSingle2.BaseStateChanged += new Fac_Basic_Base.BaseStateChange(BaseStateChanged);
            ObjSingle2.BeforeSave += new Fac_Basic_Base.BeforeSaveData(BeforeSave);
            this.Text = ObjSingle2.SingleTitle;

            //添加、编辑、删除、打印根据仓位优化模块效率高低设置，检查权利
            GetBtnRight(Module);
            
            // The binding manager comes from the form's BindingContext for MastEditView and is
            // handed back to the data object, so both use the same current position.
            ManagPoint = this.BindingContext[ObjSingle2.MastEditView];
            ObjSingle2.ManagerPoint = ManagPoint;
            ManagPoint.PositionChanged += new EventHandler(Position_Changed); //当前记录变化

            // Attaches the row handlers before the first record is created, so InitFieldValue is
            // in place when a new record needs its defaults.
            BindingEvent();
            CreateGridColumns();

            // Tag holds the last read-only state applied by the SetControlsReadOnlyState
            // overrides. Seeding it with false means a first call asking for false is skipped as
            // already applied.
            pnlDetail.Tag = false;
            pnlDetailPM.Tag = false;
            
            SetControlEdit(true,"3");//新增或查询为编辑状态
            
            // With needBtnEdit false, CtlOperateBtns hides the Edit button and menu item, and
            // ControlValueChanged commits each changed editor value to the row at once.
            needBtnEdit = false;
            CtlOperateBtns(true);

            InitControls();
            this.SetControlLanguage(pnlSearch,ObjSingle2.FieldInfoTable,notLablePrefixDigit);
            this.SetControlLanguage(pnlDetail, ObjSingle2.FieldInfoTable, notLablePrefixDigit);
            this.SetControlLanguage(grbCubagePara, ObjSingle2.FieldInfoTable, notLablePrefixDigit);
            
            gvList.OptionsView.ShowFooter = true;
            //当前条数
            gvList.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            // Column 0 shows a custom summary whose display text comes from the RowCount resource.
            // Column 1 counts rows with thousands separators, so 1234 rows show as 1,234. Both
            // indexes assume CreateGridColumns produced at least two columns.
            gvList.Columns[0].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");

            gvList.Columns[1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gvList.Columns[1].SummaryItem.DisplayFormat = @"{0:n0}";

            SetControlText(ObjSingle2.FieldInfoTable, chkCanMiscible, notLablePrefixDigit);
            SetControlText(ObjSingle2.FieldInfoTable, chkIsFrozen, notLablePrefixDigit);
            SetControlText(ObjSingle2.FieldInfoTable, chkIsUsed, notLablePrefixDigit);
            SetControlText(ObjSingle2.FieldInfoTable, chkAllowUsed, notLablePrefixDigit);
            SetControlText(ObjSingle2.FieldInfoTable, grbCubagePara, notLablePrefixDigit);

            HKControlSet.SetMaskProperty(txtHigh, HKMaskType.Currency, false);
            HKControlSet.SetMaskProperty(txtWidth, HKMaskType.Currency, false);
            HKControlSet.SetMaskProperty(txtLength, HKMaskType.Currency, false);
            HKControlSet.SetMaskProperty(txtCubage, HKMaskType.Currency, false);

            grdList.DataSource = ObjSingle2.MastEditView; //纵向
            // A filter that matches no row keeps the list empty until Refresh runs a real query.
            // BtnAdd clears this filter before it adds a record.
            ObjSingle2.MastEditView.RowFilter = "1=2";

            // When the rank/layer box loses focus, an empty storer name is filled in from the
            // location code.
            txtRankLayCode.LostFocus += new System.EventHandler(txtRankLayCode_LostFocus);

            // Passes the negated isChargeSimpleStorer flag, so setting that parameter hides the
            // extra search filters, the item fields and the matching grid columns.
            SetPartSearchControls(!isChargeSimpleStorer);
            // The detail panel is localised a second time with offset 4, so its lbl_ labels are
            // matched as well. The earlier call with offset 3 matches the plu, glu and txt
            // editors.
            this.SetControlLanguage(this.pnlDetail, ObjSingle2.FieldInfoTable, lablePrefixDigit); //库区
            xtpList.Text = FrmBasWMS_GetRes.GetInfo("xtpListText");
            xtpDetail.Text = FrmBasWMS_GetRes.GetInfo("xtpDetailText");
            xtpDetailPM.Text = FrmBasWMS_GetRes.GetInfo("xtpDetailText");

            CreateUserDataLanMenu(barManager1, bar1, 1);
        }
        #endregion

        #region Form Events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the base load, once the data-language menu created in the constructor
            // exists.
            SetUserDataLanToolVisible();
        }

        protected override void SetUserDataLanToolVisible()
        {
            HKControlSet.SetUserDataLanToolVisible(this.UserDataLanMenu, this.BtnUserDataLanTool, ObjSingle2);
        }

        protected override void RefreshWhenChangeLan()
        {
            base.RefreshWhenChangeLan();
            // Reloads the list after a language change. BtnRefresh_ItemClick itself returns early
            // when the Refresh button is disabled.
            BtnRefresh.PerformClick();
        }

        protected override void ChangeUserDataLan(object objBarCheckItem)
        {
            // The focused row's key value is read before the switch and passed to the helper,
            // together with a reference to currentUserDataLan.
            object curRowKeyFieldValue = gvList.GetFocusedRowCellValue(ObjSingle2.KeyFieldName);
            HKControlSet.ChangeUserDataLan(UserDataLanMenu, BtnUserDataLanTool,
                ObjSingle2, DealWithBasicDataChangeLan,
                objBarCheckItem, BaseModuleCode, curRowKeyFieldValue, ref currentUserDataLan);
        }

        private void txtRankLayCode_LostFocus(object sender, EventArgs e)
        {
            // Gives a default name only when the name box is empty: area code plus rank/layer
            // code, so "A03" and "0102" give "A030102". A name the user already typed is kept.
            if (txtStorerName.Text.Trim() == string.Empty)
            {
                txtStorerName.Text = txtWayAreaCode.Text.Trim() + txtRankLayCode.Text.Trim();
            }
        }

        #endregion

        #region SetControlText
        /// <summary>
        /// Sets a control's text to the localised field title found by its name after the prefix is
        /// dropped. For example, chkCanMiscible with digit 3 looks up CanMiscible, and
        /// grbCubagePara looks up CubagePara.
        /// </summary>
        private void SetControlText(DataTable fieldTable, Control ctl, int digit)
        {
            // DataView.Find needs the view sorted on the searched column, so the sort is set on
            // every call.
            fieldTable.DefaultView.Sort = "FieldName";
            // When no row has that field name, Find returns -1 and the indexer below throws.
            int index = fieldTable.DefaultView.Find(ctl.Name.Substring(digit));
            // Only CN, TW, EN, JP and KR are handled; any other language leaves the control text
            // unchanged.
            switch (SysParam.SystemLanguage)
            {
                case "CN":
                    ctl.Text = fieldTable.DefaultView[index]["CNFieldTitle"].ToString().Trim();
                    break;
                case "TW":
                    ctl.Text = fieldTable.DefaultView[index]["TWFieldTitle"].ToString().Trim();
                    break;
                case "EN":
                    ctl.Text = fieldTable.DefaultView[index]["ENFieldTitle"].ToString().Trim();
                    break;
                case "JP":
                    ctl.Text = fieldTable.DefaultView[index]["JPFieldTitle"].ToString().Trim();
                    break;
                case "KR":
                    ctl.Text = fieldTable.DefaultView[index]["KRFieldTitle"].ToString().Trim();
                    break;
            }
        }
        #endregion

        #region SetToolBarCaption
        /// <summary>
        /// 用窗体配置文件给菜单和toolbar赋值
        /// </summary>
        protected override void SetToolBarCaption()
        {
            // Captions come from resource keys, replacing the fixed Chinese texts set in the
            // designer.
            BtnExit.Caption = FrmGetRes.GetInfo("formToolBtn1");
            BtnFirst.Caption = FrmGetRes.GetInfo("formToolBtn2");
            BtnPrior.Caption = FrmGetRes.GetInfo("formToolBtn3");
            BtnNext.Caption = FrmGetRes.GetInfo("formToolBtn4");
            BtnLast.Caption = FrmGetRes.GetInfo("formToolBtn5");
            BtnLocate.Caption = FrmGetRes.GetInfo("formToolBtn6");
            BtnFilter.Caption = FrmGetRes.GetInfo("Filter");
            BtnRefresh.Caption = FrmGetRes.GetInfo("formToolBtn7");
            BtnPrint.Caption = FrmGetRes.GetInfo("formToolBtn8");
            BtnExcel.Caption = FrmGetRes.GetInfo("formToolBtn28");
            BtnAdd.Caption = FrmGetRes.GetInfo("formToolBtn9");
            BtnEdit.Caption = FrmGetRes.GetInfo("formToolBtn29");
            BtnDelete.Caption = FrmGetRes.GetInfo("formToolBtn11");
            BtnPost.Caption = FrmGetRes.GetInfo("formToolBtn12");
            BtnCancel.Caption = FrmGetRes.GetInfo("formToolBtn15");
            BtnHelp.Caption = FrmGetRes.GetInfo("formToolBtn26");
            btnImport.Caption= FrmGetRes.GetInfo("ExcelImport");
            menuImportExcel.Caption = FrmGetRes.GetInfo("ExcelImport");
            menuImportFormat.Caption = FrmGetRes.GetInfo("ImportFileFormat");

            // Each hint repeats its caption, so tooltips follow the current language as well.
            BtnExit.Hint = BtnExit.Caption;
            BtnFirst.Hint = BtnFirst.Caption;
            BtnPrior.Hint = BtnPrior.Caption;
            BtnNext.Hint = BtnNext.Caption;
            BtnLast.Hint = BtnLast.Caption;
            BtnLocate.Hint = BtnLocate.Caption;
            BtnFilter.Hint = BtnFilter.Caption;
            BtnRefresh.Hint = BtnRefresh.Caption;
            BtnPrint.Hint = BtnPrint.Caption;
            BtnExcel.Hint = BtnExcel.Caption;
            BtnAdd.Hint = BtnAdd.Caption;
            BtnEdit.Hint = BtnEdit.Caption;
            BtnDelete.Hint = BtnDelete.Caption;
            BtnPost.Hint = BtnPost.Caption;
            BtnCancel.Hint = BtnCancel.Caption;
            BtnHelp.Hint = BtnHelp.Caption;
        }
        #endregion

        #region 按钮状态设置
        //添加、编辑、删除、打印根据仓位优化模块效率高低设置，检查权利
        protected virtual void GetBtnRight(string modulecode)
        {
            // Edit right is made equal to add right. In this class the delete, print and export
            // flags keep their initial value of true.
            ifHaveEditRight = ifHaveAddRight;
        }

        protected bool ifHaveAddRight = true;
        protected bool ifHaveEditRight = true;
        protected bool ifHaveDeleteRight = true;
        protected bool ifHavePrintRight = true;
        protected bool ifHaveExcelRight = true;

        /// <summary>
        /// 添加、编辑、删除、打印根据模块权限控制工具条按钮
        /// </summary>
        protected void CtlOperateBtns(bool EnableState)
        {
            //可编辑时:编辑状态为按钮可点，保存、取消为不可点
            if (needBtnEdit)
            {
                // needBtnEdit decides whether Edit appears at all. The constructor sets it to
                // false, so by default it is hidden.
                BtnEdit.Visibility = BarItemVisibility.Always;
                MenuEdit.Visibility = BarItemVisibility.Always;
            }
            else
            {
                BtnEdit.Visibility = BarItemVisibility.Never;
                MenuEdit.Visibility = BarItemVisibility.Never;
            }
            // Navigation buttons are set first from the table state and the focused row; the
            // enabling below can then switch further buttons.
            CtlRecordBtns(ObjSingle2.TableState);
            //所见模式：查询为浏览状态编辑状态可点，添加、删除、打印为模块权限控制
            if (ObjSingle2.ManagerPoint.Count > 0)
            {
                // With records present, EnableState true is the browse layout: query, add, delete,
                // print and export follow their right flags, while Post and Cancel get the
                // opposite value. EnableState false turns those actions off and Post and Cancel
                // on.
                BtnLocate.Enabled = EnableState;
                BtnFilter.Enabled = EnableState;
                BtnRefresh.Enabled = EnableState;
                //添加权限    
                
                if (ifHaveAddRight)
                {
                    BtnAdd.Enabled = EnableState;
                    MenuAdd.Enabled = EnableState;
                }
                else
                {
                    BtnAdd.Enabled = false;
                    MenuAdd.Enabled = false;
                }
                //编辑权限
                if (needBtnEdit)
                {
                    if (ifHaveEditRight)
                    {
                        BtnEdit.Enabled = EnableState;
                        MenuEdit.Enabled = EnableState;
                    }
                    else
                    {
                        BtnEdit.Enabled = false;
                        MenuEdit.Enabled = false;
                    }
                }
                //删除权限
                if (ifHaveDeleteRight)
                {
                    BtnDelete.Enabled = EnableState;
                    MenuDel.Enabled = EnableState;
                }
                else
                {
                    BtnDelete.Enabled = false;
                    MenuDel.Enabled = false;
                }
                //打印权限
                if (ifHavePrintRight) BtnPrint.Enabled = EnableState; else BtnPrint.Enabled = false;
                //导出权限
                if (ifHaveExcelRight) BtnExcel.Enabled = EnableState; else BtnExcel.Enabled = false;
                btnImport.Enabled = EnableState;

                BtnPost.Enabled = !EnableState;
                BtnCancel.Enabled = !EnableState;

                //详细可见，不可修改
                if (xtabMain.SelectedTabPageIndex == currendtDetailTabIndex)    //第二页
                {
                    // On the detail tab the list-only actions stay off, even in browse state.
                    BtnRefresh.Enabled = false;
                    BtnPrint.Enabled = false;
                    BtnExcel.Enabled = false;
                    BtnLocate.Enabled = false;
                    BtnFilter.Enabled = false;
                    btn_Export.Enabled = false;

                }
            }
            else
            {
                // With no records, only Refresh, Add, Import, Post and Cancel are set here; the
                // other buttons keep what CtlRecordBtns gave them.
                BtnRefresh.Enabled = EnableState;
                //添加权限
                if (ifHaveAddRight)
                {
                    BtnAdd.Enabled = EnableState;
                    MenuAdd.Enabled = EnableState;
                }
                else
                {
                    BtnAdd.Enabled = false;
                    MenuAdd.Enabled = false;
                }
                btnImport.Enabled = EnableState;
                BtnPost.Enabled = !EnableState;
                BtnCancel.Enabled = !EnableState;

            }
            //查询状态首页可用
            if (ObjSingle2.TableState.Trim() == "0")
                grdList.Enabled = EnableState;
            else
                grdList.Enabled = false;

            // When needBtnEdit is false, the editors are locked if there is at least one record
            // and either the user has edit right or the state is "1"; otherwise they are unlocked.
            if (needBtnEdit)
                CtlEditControls(EnableState);
            else
            {
                //具有编辑权限、查询具有记录、点击查询时为不可编辑
                //具有查询权限，新增时为可编辑
                if ((ifHaveEditRight || ObjSingle2.TableState.Trim() == "1") && ObjSingle2.ManagerPoint.Count > 0)
                    CtlEditControls(false);
                else
                    CtlEditControls(true);
            }

            // Delete always ends up disabled here. Only DeleteRight turns it back on, and only on
            // the detail tab, in browse state, for a location that ExistsStorerQty reports no rows
            // for.
            BtnDelete.Enabled = false;

            // The data-language tool follows Refresh, so it is usable only when the list can be
            // reloaded.
            if (BtnUserDataLanTool != null)
            {
                BtnUserDataLanTool.Enabled = BtnRefresh.Enabled;
            }
        }

        //删除权限
        private void DeleteRight()
        {
            // Besides deciding Delete, this locks the stock, extent, subarea, passageway and
            // rank/layer editors. It runs after a save and on entering the detail tab, so the
            // parts that make up a stored location code cannot be changed there.
            try
            {
                // Returns without changing anything when the grid has no focused data row.
                if (gvList.GetDataRow(gvList.FocusedRowHandle) == null) return;
                string StorerID = gvList.GetDataRow(gvList.FocusedRowHandle)["StorerID"].ToString();
                // The single parameter is a condition fragment. It begins with the company value,
                // closes that literal, and adds the StorerID test; single quotes in both values
                // are doubled.
                string[] sT = { SysParam.Company.Replace("'", "''") + "' And  StorerID ='" + StorerID.Replace("'", "''") + "'" };

                DataSet ds = ObjSingle2.ExecEspecialOperate2 ("ExistsStorerQty", sT);

                pluStockID.ReadOnly = true;
                gluExtentCode.Properties.ReadOnly = true;
                pluSubareaID.ReadOnly = true;
                pluPassagewayID.ReadOnly = true;
                txtRankLayCode.Properties.ReadOnly = true;

                // Any row returned by ExistsStorerQty keeps Delete off, whatever the tab or state.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    BtnDelete.Enabled = false;
                }
                else
                {
                    if (xtabMain.SelectedTabPageIndex == currendtDetailTabIndex)
                    {
                        if (ObjSingle2.TableState != "0")
                        {
                            BtnDelete.Enabled = false;
                        }
                        else
                        {
                            BtnDelete.Enabled = true;
                        }
                    }
                    else
                    {
                        BtnDelete.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Skips the base call when the panel's Tag already holds the requested state.
        /// Convert.ToBoolean treats a null Tag as false.
        /// </summary>
        protected override void SetControlsReadOnlyState(XtraScrollableControl pnl, bool enableState)
        {
            if (Convert.ToBoolean(pnl.Tag) == enableState) return;

            pnl.Tag = enableState;
            base.SetControlsReadOnlyState(pnl, enableState);
        }

        /// <summary>
        /// Same Tag guard as the panel overload, applied to group controls.
        /// </summary>
        protected override void SetControlsReadOnlyState(GroupControl pnl, bool enableState)
        {
            if (Convert.ToBoolean(pnl.Tag) == enableState) return;

            pnl.Tag = enableState;
            base.SetControlsReadOnlyState(pnl, enableState);
        }

        private void SetControlEdit(bool enableState, string flag)
        {
            if (!ifHaveEditRight && !enableState)
            {
                if (!isNew)// 只读权限,非添加状态
                {
                    enableState = true;
                }
            }

            if (isRefreshNew)
            {
                enableState = false;
            }
        }

        //编辑权限
        protected virtual void CtlEditControls(bool EnableState)
        {
            // Only records the requested state, and returns early when it is already the current
            // one.
            if (editControlState == EnableState) return;

            editControlState = EnableState;
        }
        #endregion

        /// <summary>
        /// 设置简单绑定数据源
        /// </summary>
        private void SetSysState()
        {
            // The four search-panel lookups take their items from SysState rows selected by
            // StateFixFlag. The frozen and used filters share the CheckBoxList set.
            CommonCls.FrmPublic.SetSysStateLookUpEdit(Module, "SysState", lueStorerKindm, "StateFixFlag='StorerKind'");
            CommonCls.FrmPublic.SetSysStateLookUpEdit(Module, "SysState", lueABCm, "StateFixFlag='ABC'");
            CommonCls.FrmPublic.SetSysStateLookUpEdit(Module, "SysState", lueIsFrozen, "StateFixFlag='CheckBoxList'");
            CommonCls.FrmPublic.SetSysStateLookUpEdit(Module, "SysState", lueIsUsed, "StateFixFlag='CheckBoxList'");
            // Detail-tab grid lookups. Apart from ExtentCode, each also requires AllowUsed, and
            // the StorerKind list further excludes StateType -1.
            CommonCls.FrmPublic.SetSysStateGridLookUpEdit(Module, gluExtentCode, "StateFixFlag='ExtentCode'");
            CommonCls.FrmPublic.SetSysStateGridLookUpEdit(Module, gluPickingType, "StateFixFlag = 'PickingType' And AllowUsed='true'");
            CommonCls.FrmPublic.SetSysStateGridLookUpEdit(Module, gluABCType, "StateFixFlag = 'ABC' And AllowUsed='true'");
            CommonCls.FrmPublic.SetSysStateGridLookUpEdit(Module, gluStoreLimit, "StateFixFlag = 'StoreLimit' And AllowUsed='true'");
            CommonCls.FrmPublic.SetSysStateGridLookUpEdit(Module, gluStorerDirec, "StateFixFlag = 'WMS_StorerDirec' And AllowUsed='true'");
            CommonCls.FrmPublic.SetSysStateGridLookUpEdit(Module, gluStorerKind, "StateFixFlag = 'StorerKind' And StateType <>-1 And AllowUsed=1");
        }

        /// <summary>
        /// 初始化弹出选择框（基础资料、字段、事件）和下拉框
        /// </summary>
        private void InitControls()
        {
            // Company filter with single quotes doubled, shared by the stock and storer type
            // searches, the detail stock lookup and the shelf type list.
            string companyFilter = " CompanyID = '" + SysParam.Company.Replace("'", "''") + "' And AllowUsed=1";
            // Name of the state-name column for the current language; EN gives "ENStateName".
            string stateName = SysParam.SystemLanguage + "StateName";

            //查询条件
            SetPopupLookUp(pluStockIDm, "Stock", "StockCode;StockName", "StockID", "StockCode", "StockName", true);
            // Subarea and passageway searches get no fixed filter here; SubareaWaym_LookUpOpen
            // sets it each time the popup opens.
            SetPopupLookUp(pluSubareaIDm, "SubArea", "SubAreaCode;SubAreaName", "SubAreaID", "SubAreaCode", "SubAreaName", true);
            SetPopupLookUp(pluPassagewayIDm, "Passway", "PasswayCode;PasswayName", "PasswayID", "PasswayCode", "PasswayName", true);
            SetPopupLookUp(pluStorerTypeIDm, "StorerType", "StorerTypeCode;StorerTypeName", "StorerTypeID", "StorerTypeCode", "StorerTypeName", true);
            // The extent-code search reads SysState and uses StateType as both its ID and its
            // code.
            SetPopupLookUp(pluExtentCode, "SysState", stateName, "StateType", "StateType", stateName, true);
            SetPopupLookUp(pluCardIDm, "Card", "CardCode;CardName", "CardID", "CardCode", "CardName", true);
            SetPopupLookUp(pluItemIDm, "Item", "ItemCode;ItemName", "ItemID", "ItemCode", "ItemName", true);
            SetPopupLookUp(pluKindIDm, "Kind", "KindCode;KindName", "KindID", "KindCode", "KindName", true);
            SetPopupLookUp(pluSeasonIDm, "Season", "SeasonCode;SeasonName", "SeasonID", "SeasonCode", "SeasonName", true);
            pluStockIDm.DataFilter = companyFilter;
            pluStorerTypeIDm.DataFilter = companyFilter;
            pluExtentCode.DataFilter = "StateFixFlag='ExtentCode'";
            pluExtentCode.ShowTitleList = Wordbook.GetSingleTitle(Module, "ExtentCode");

            pluStockIDm.LookUpOpen += new EventHandler(plu_LookUpOpen);
            // The subarea and passageway searches are narrowed at open time to the stocks chosen
            // in pluStockIDm.
            pluSubareaIDm.LookUpOpen += new EventHandler(SubareaWaym_LookUpOpen);
            pluPassagewayIDm.LookUpOpen += new EventHandler(SubareaWaym_LookUpOpen);
            pluStorerTypeIDm.LookUpOpen += new EventHandler(plu_LookUpOpen);
            pluExtentCode.LookUpOpen += new EventHandler(plu_LookUpOpen);
            pluCardIDm.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluItemIDm.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluKindIDm.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluSeasonIDm.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);

            //明细（名称栏位为代码：区道代码 = 分区代码 + 通道代码）
            SetPopupLookUp(pluStockID, "Stock", "StockCode;StockName", "StockID", "StockCode", "StockName", false);
            // For the detail subarea and passageway lookups, the name field is the code column, so
            // NameValue returns the code. The close handlers concatenate these codes into
            // txtWayAreaCode.
            SetPopupLookUp(pluSubareaID, "SubArea", "SubAreaCode;SubAreaName", "SubAreaID", "SubAreaCode", "SubAreaCode", false);
            SetPopupLookUp(pluPassagewayID, "Passway", "PasswayCode;PasswayName", "PasswayID", "PasswayCode", "PasswayCode", false);
            SetPopupLookUp(pluModelID, "Model", "ModelCode;ModelName", "ModelID", "ModelCode", "ModelName", false);
            SetPopupLookUp(pluStorerTypeID, "StorerType", "StorerTypeCode;StorerTypeName", "StorerTypeID", "StorerTypeCode", "StorerTypeName", false);
            SetPopupLookUp(pluCardID, "Card", "CardCode;CardName", "CardID", "CardCode", "CardName", false);
            SetPopupLookUp(pluKindID, "Kind", "KindCode;KindName", "KindID", "KindCode", "KindName", false);
            SetPopupLookUp(pluItemID, "Item", "ItemCode;ItemName", "ItemID", "ItemCode", "ItemName", false);
            SetPopupLookUp(pluSeasonID, "Season", "SeasonCode;SeasonName", "SeasonID", "SeasonCode", "SeasonName", false);
            SetPopupLookUp(pluSeriesID, "Series", "SeriesCode;SeriesName", "SeriesID", "SeriesCode", "SeriesName", false);
            SetPopupLookUp(pluClothesVersionID, "ClothesVersion", "ClothesVersionCode;ClothesVersionName", "ClothesVersionID", "ClothesVersionCode", "ClothesVersionName", false);
            SetPopupLookUp(pluMatTypeID, "MatType", "MatTypeCode;MatTypeName", "MatTypeID", "MatTypeCode", "MatTypeName", false);
            pluStockID.DataFilter = companyFilter;

            // Bind fields name the current-row columns that receive a selection. plu_LookUpClose
            // writes the ID and name, and pluModelID_CloseUp clears all three for storer type.
            SetPopupLookUpBind(pluStockID, "StockID", "StockCode", "StockName");
            SetPopupLookUpBind(pluSubareaID, "SubareaID", "SubAreaCode", "SubAreaName");
            SetPopupLookUpBind(pluPassagewayID, "PassagewayID", "PasswayCode", "PasswayName");
            SetPopupLookUpBind(pluModelID, "ModelID", "ModelCode", "ModelName");
            SetPopupLookUpBind(pluStorerTypeID, "StorerTypeID", "StorerTypeCode", "StorerTypeName");
            SetPopupLookUpBind(pluCardID, "CardID", "CardCode", "CardName");
            SetPopupLookUpBind(pluKindID, "KindID", "KindCode", "KindName");
            SetPopupLookUpBind(pluItemID, "ItemID", "ItemCode", "ItemName");
            SetPopupLookUpBind(pluSeasonID, "SeasonID", "SeasonCode", "SeasonName");
            SetPopupLookUpBind(pluSeriesID, "SeriesID", "SeriesCode", "SeriesName");
            SetPopupLookUpBind(pluClothesVersionID, "ClothesVersionID", "ClothesVersionCode", "ClothesVersionName");
            SetPopupLookUpBind(pluMatTypeID, "MatTypeID", "MatTypeCode", "MatTypeName");

            pluStockID.LookUpOpen += new EventHandler(plu_LookUpOpen);
            pluSubareaID.LookUpOpen += new EventHandler(SubareaWay_LookUpOpen);
            pluPassagewayID.LookUpOpen += new EventHandler(SubareaWay_LookUpOpen);
            // The storer type list depends on the chosen model; see pluStorerTypeID_LookUpOpen.
            pluStorerTypeID.LookUpOpen += new EventHandler(pluStorerTypeID_LookUpOpen);
            pluModelID.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluCardID.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluKindID.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluItemID.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluSeasonID.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluSeriesID.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluClothesVersionID.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);
            pluMatTypeID.LookUpOpen += new EventHandler(plu_LookUpOpenOnBasDetail);

            pluStockID.LookUpClose += new LookUpClose(pluStockID_LookUpClose);
            pluSubareaID.LookUpClose += new LookUpClose(pluSubareaID_LookUpClose);
            pluPassagewayID.LookUpClose += new LookUpClose(pluPassagewayID_LookUpClose);
            pluStorerTypeID.LookUpClose += new LookUpClose(pluStorerTypeID_LookUpClose);
            pluModelID.LookUpClose += new LookUpClose(plu_LookUpClose);
            // Model has two close handlers, which run in subscription order. plu_LookUpClose first
            // stores the model, then pluModelID_CloseUp clears the storer type whose allowed list
            // depends on it.
            pluModelID.LookUpClose += new LookUpClose(pluModelID_CloseUp);
            pluCardID.LookUpClose += new LookUpClose(plu_LookUpClose);
            pluKindID.LookUpClose += new LookUpClose(plu_LookUpClose);
            pluItemID.LookUpClose += new LookUpClose(plu_LookUpClose);
            pluSeasonID.LookUpClose += new LookUpClose(plu_LookUpClose);
            pluSeriesID.LookUpClose += new LookUpClose(plu_LookUpClose);
            pluClothesVersionID.LookUpClose += new LookUpClose(plu_LookUpClose);
            pluMatTypeID.LookUpClose += new LookUpClose(plu_LookUpClose);

            //库架类型
            CommonCls.FrmPublic.SetLookUpEdit(Module, "ShelfType", gluShelfTypeID, "ShelfTypeCode;ShelfTypeName", "ShelfTypeID", "ShelfTypeName", companyFilter);
            // The shelf type list and the SysState lookups are loaded last, after all popup
            // lookups are configured.
            SetSysState();
        }

        /// <summary>
        /// 设定弹出选择框的基础资料与字段
        /// </summary>
        private void SetPopupLookUp(PopupLookUpEdit plu, string dataModuleCode, string showFieldList,
            string idField, string codeField, string nameField, bool moreSelect)
        {
            plu.Caption = "";
            plu.DataModuleCode = dataModuleCode;
            plu.SplitSymbol = ";";
            // Two widths, for the code column and the name column of the popup grid, separated by
            // SplitSymbol.
            plu.ColumnWidthList = "100;150";
            plu.ShowFieldList = showFieldList;
            // Column titles come from the dictionary of the data module, for the same
            // ";"-separated field list.
            plu.ShowTitleList = Wordbook.GetSingleTitle(dataModuleCode, showFieldList);
            plu.IDField = idField;
            plu.CodeField = codeField;
            plu.NameField = nameField;
            // true for the search lookups, whose WhereValue is placed inside IN (...) conditions
            // by Refresh; false for the detail lookups.
            plu.MoreSelect = moreSelect;
            plu.ControlSelectType = "0";
            plu.IsAppendCaption = false;
            // Active is called last, after every property has been assigned.
            plu.Active();
        }

        /// <summary>
        /// 设定弹出选择框选定后写入当前资料的栏位
        /// </summary>
        private void SetPopupLookUpBind(PopupLookUpEdit plu, string bindIDField, string bindCodeField, string bindNameField)
        {
            plu.BindIDField = bindIDField;
            plu.BindCodeField = bindCodeField;
            plu.BindNameField = bindNameField;
        }


        /// <summary>
        /// 创建列表列属性
        /// </summary>
        private void CreateGridColumns()
        {
            //设置默认值
            gvList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvList.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvList.OptionsView.ColumnAutoWidth = false;
            gvList.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvList.OptionsView.ShowGroupPanel = false;
            gvList.OptionsMenu.EnableColumnMenu = false;
            gvList.OptionsCustomization.AllowSort = true;
            // Columns are rebuilt from scratch, so calling this again does not duplicate them.
            gvList.Columns.Clear();

            // Title column for the current language, e.g. "CNFieldTitle".
            string languagetitle = SysParam.SystemLanguage + "FieldTitle";
            // Only fields with ShowFlag 1 become columns. The filter is cleared afterwards because
            // FieldInfoTable.DefaultView is shared with SetControlText and the import code.
            ObjSingle2.FieldInfoTable.DefaultView.RowFilter = "ShowFlag = 1";
            DataView dv = ObjSingle2.FieldInfoTable.DefaultView;
            for (int i = 0; i < dv.Count; i++)
            {
                // Each column takes the metadata row's control type, language title, field name,
                // type, width, ShowSequence and display format. ControlWidth and ShowSequence must
                // hold integer text or Convert.ToInt32 throws.
                gvList.Columns.Add(DevColumn.CreateColumn(dv[i]["ControlType"].ToString(), "",
                    dv[i][languagetitle].ToString(), dv[i]["FieldName"].ToString(),
                    dv[i]["FieldType"].ToString(), Convert.ToInt32(dv[i]["ControlWidth"].ToString()), 0,
                    Convert.ToInt32(dv[i]["ShowSequence"].ToString()), true, "",
                    dv[i]["DisplayFormat"].ToString()));

            }
            ObjSingle2.FieldInfoTable.DefaultView.RowFilter = "";
            for (int i = 0; i < gvList.Columns.Count; i++)
            {
                gvList.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }

            //设置fix属性
            if (gvList.Columns["StorerCode"] != null)
            {
                // The code, name, stock and extent columns are fixed on the left when they exist;
                // the null checks allow metadata without them.
                gvList.Columns["StorerCode"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
            if (gvList.Columns["StorerName"] != null)
            {
                gvList.Columns["StorerName"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
            if (gvList.Columns["StockName"] != null)
            {
                gvList.Columns["StockName"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
            if (gvList.Columns["ExtentName"] != null)
            {
                gvList.Columns["ExtentName"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
        }
        #region 仓位滚动结束选择


        /// <summary>
        /// Handler for the subarea and passageway searches. With no stock chosen it lists every
        /// allowed row of the company; otherwise only rows whose StockID is in the selected stocks.
        /// </summary>
        private void SubareaWaym_LookUpOpen(object sender, EventArgs e)
        {
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            if (pluStockIDm.IDValue.ToString() == string.Empty)
            {
                plu.DataFilter = " CompanyID = '" + SysParam.Company.Replace("'", "''") + "' And AllowUsed=1";
            }
            else
            {
                plu.DataFilter = " CompanyID = '" + SysParam.Company.Replace("'", "''") + "' And StockID In(" + pluStockIDm.WhereValue + ") And AllowUsed=1";
            }
            // The new filter is stored on the lookup before GetBaseData reloads its rows with it.
            FacPUB.BaseData.SetBaseData(plu.DataModuleCode);
            plu.DataSource = LookUpData.GetBaseData(Module, plu.DataModuleCode, plu.DataFilter);
        }

        private void SubareaWay_LookUpOpen(object sender, EventArgs e)
        {
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            // Always filters on the single stock chosen in the detail pluStockID. With no stock
            // chosen, the condition compares StockID with an empty string.
            plu.DataFilter = " CompanyID = '" + SysParam.Company.Replace("'", "''") + "' And StockID ='" + pluStockID.IDValue.Replace("'", "''") + "' And AllowUsed=1";
            FacPUB.BaseData.SetBaseData(plu.DataModuleCode);
            plu.DataSource = LookUpData.GetBaseData(Module, plu.DataModuleCode, plu.DataFilter);
        }

        private void pluStorerTypeID_LookUpOpen(object sender, EventArgs e)
        {
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            string filter = string.Empty;	

            // With a model chosen, GetStorerTypeID returns the storer types allowed for it, and
            // the list is limited to them; rows T1 and T2 give StorerTypeID In ('T1','T2').
            // Without a model, all allowed types of the company are listed.
            if (pluModelID.IDValue != null  && 
                pluModelID.IDValue.ToString().Trim() != string.Empty)
            {

                string[] strPara ={ SysParam.Company.Replace("'", "''") + "' And ModelID ='" + pluModelID.IDValue.ToString().Replace("'", "''") + "'" };
                DataSet ds = ObjSingle2.ExecEspecialOperate2 ("GetStorerTypeID", strPara);

                // When no table comes back, only the no-match filter is set and DataSource keeps
                // its earlier rows.
                if (ds.Tables.Count == 0) 
                    {
                        filter = " 1=0";
                        plu.DataFilter = filter;
                        return;
                    }

                DataTable dt = ds.Tables[0];

                string wherestr = string.Empty;
                if (dt.Rows.Count > 0)
                {
                    // Builds a comma-separated list of quoted IDs with single quotes doubled; the
                    // first iteration starts the list from row 0.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (wherestr.Length == 0)
                        {
                            wherestr = "'" + dt.Rows[0][0].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            wherestr = wherestr + ",'" + dt.Rows[i][0].ToString().Replace("'", "''") + "'";
                        }
                    }
                }

                if (wherestr.Length > 0)
                {
                    filter = " CompanyID = '" + SysParam.Company.Replace("'", "''") + "' And StorerTypeID In (" + wherestr + ") And AllowUsed=1";
                }
                else
                {
                    // Rows came back but produced no list, so a filter matching nothing is used.
                    filter = " 1 = 0";
                }
            }
            else
            {
                filter = " CompanyID = '" + SysParam.Company.Replace("'", "''") + "' And AllowUsed=1";
            }
            plu.DataFilter = filter;
            plu.DataSource = LookUpData.GetBaseData(Module, plu.DataModuleCode, plu.DataFilter);
        }

        /// <summary>
        /// Reloads the popup on every open, using the lookup's own DataFilter.
        /// </summary>
        protected override void plu_LookUpOpen(object sender, EventArgs e)
        {
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            plu.DataSource = LookUpData.GetBaseData(Module, plu.DataModuleCode, plu.DataFilter);
        }

        private void plu_LookUpClose(object sender, LookUpEventArgs e)
        {
            // Writes the chosen row's ID and name into the bound columns of the current record and
            // commits the row edit. The code column is not written here.
            if (ObjSingle2 != null && ObjSingle2.CurrentRow!=null)
            {
                PopupLookUpEdit p = (PopupLookUpEdit)sender;	
                ObjSingle2.CurrentRow[p.BindIDField] = e.GetFieldValue(p.IDField);
                ObjSingle2.CurrentRow[p.BindNameField] = e.GetFieldValue(p.NameField);
                ObjSingle2.CurrentRow.EndEdit();
            }
        }

        /// <summary>
        /// BasicDetail中的LookUpEdit通用事件
        /// </summary>
        private void plu_LookUpOpenOnBasDetail(object sender, EventArgs e)
        {
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            // Lists every row with AllowUsed=1, ignoring any DataFilter and without a company
            // condition.
            plu.DataSource = LookUpData.GetBaseData(Module, plu.DataModuleCode, "AllowUsed=1");
            pluOldValue = plu.IDValue.Trim();
        }
        #endregion

        /// <summary>
        /// 按钮事件
        /// </summary>
        private void BtnFirst_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (ObjSingle2 != null)
                {
                    // Each navigation button runs CancelDevGridSort on gvList and then moves
                    // focus; errors go to ProcessExeception with code 00011.
                    FrmPUB.SetBillGrid.CancelDevGridSort(gvList);
                    gvList.MoveFirst();
                }
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00011", LayerFlag, SysParam.UserID);
            }
        }

        private void BtnPrior_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (ObjSingle2 != null)
                {
                    FrmPUB.SetBillGrid.CancelDevGridSort(gvList);
                    gvList.MovePrev();
                }
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00011", LayerFlag, SysParam.UserID);
            }

        }

        private void BtnNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (ObjSingle2 != null)
                {
                    FrmPUB.SetBillGrid.CancelDevGridSort(gvList);
                    gvList.MoveNext();
                }
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00011", LayerFlag, SysParam.UserID);
            }
        }

        private void BtnLast_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (ObjSingle2 != null)
                {
                    FrmPUB.SetBillGrid.CancelDevGridSort(gvList);
                    gvList.MoveLast();
                }
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00011", LayerFlag, SysParam.UserID);
            }
        }

        private void gvList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Navigation buttons are recomputed only in browse state with a data row focused;
            // negative handles, used for group and special rows, are skipped.
            if (e.FocusedRowHandle >= 0 && gvList.RowCount > 0 && ObjSingle2.TableState == "0")
                CtlRecordBtns(ObjSingle2.TableState);
        }

        private void BtnLocate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (ObjSingle2 != null)
                {
                    // Field names of the columns currently in the grid, used to trim the metadata
                    // copy.
                    List<string> fieldNames = new List<string>();
                    foreach (DevExpress.XtraGrid.Columns.GridColumn col in gvList.Columns)
                        fieldNames.Add(col.FieldName);

                    DataTable dt = ObjSingle2.FieldInfoTable.Copy();
                    int rowCount = dt.Rows.Count;
                    string fieldName = string.Empty;
                    // Walks backwards so that marking a row deleted does not move rows not yet
                    // visited; rows whose field is in the grid get ShowFlag 1.
                    for (int i = rowCount - 1; i >= 0; i--)
                    {
                        fieldName = dt.Rows[i]["FieldName"].ToString().Trim();
                        if (fieldNames.Contains(fieldName))
                            dt.Rows[i]["ShowFlag"] = 1;
                        else
                            dt.Rows[i].Delete();
                    }
                    // AcceptChanges removes the rows marked deleted from the copy.
                    dt.AcceptChanges();

                    // The locate dialog works directly on the grid view.
                    FrmPUB.FrmSinglePosition frmtmp = new FrmPUB.FrmSinglePosition(gvList);
                    frmtmp.ShowDialog();
                    frmtmp.Dispose();

                }
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00012", LayerFlag, SysParam.UserID);
            }
        }

        private void BtnFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (ObjSingle2 != null)
                {
                    List<string> fieldNames = new List<string>();
                    foreach (DevExpress.XtraGrid.Columns.GridColumn col in gvList.Columns)
                        fieldNames.Add(col.FieldName);

                    DataTable dt = ObjSingle2.FieldInfoTable.Copy();
                    int rowCount = dt.Rows.Count;
                    string fieldName = string.Empty;
                    for (int i = rowCount - 1; i >= 0; i--)
                    {
                        fieldName = dt.Rows[i]["FieldName"].ToString().Trim();
                        if (fieldNames.Contains(fieldName))
                            dt.Rows[i]["ShowFlag"] = 1;
                        else
                            dt.Rows[i].Delete();
                    }
                    dt.AcceptChanges();

                    // The filter dialog receives only metadata for fields shown in the grid.
                    FrmPUB.FrmSingleFilter frmtmp = new FrmPUB.FrmSingleFilter(dt);
                    DialogResult ddr = frmtmp.ShowDialog();                   
                    if (ddr == DialogResult.OK)
                    {
                        // On OK, the dialog's filter list replaces WhereList, so conditions built
                        // by Refresh are no longer applied; FilterRecord applies the new list and
                        // RefreshDataView rebinds.
                        ObjSingle2.WhereList = frmtmp.FilterList;
                        ObjSingle2.FilterRecord();
                        RefreshDataView(false);
                    }
                    frmtmp.Dispose();
                    dt.Dispose();
                }
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00013", LayerFlag, SysParam.UserID);
            }
        }

        private void BtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closing is refused while the detail tab was last shown in edit state; the tab is
            // reselected and a message is shown.
            if (beforePageIndex == currendtDetailTabIndex && !BrowseOrEdit )
            {
                xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;
                HKMessageBox.Show(FrmGetRes.GetInfo("formBaseInfo5"),
                    FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            this.Close();
        }

        private void BtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // state becomes "0" on entry and "-1" when the click is ignored because the button is
            // disabled.
            state = "0";
            if (!BtnRefresh.Enabled)
            {
                state = "-1";
                return;
            }
            try
            {

                ObjSingle2.WhereList.Clear();
                // Every query is limited to the current company, and each non-empty search control
                // appends an " And ..." fragment. One stock chosen and code text "A1" give the
                // company test, And StockID In(...) and And StorerCode Like '%A1%'.
                ObjSingle2.WhereList.Add(" CompanyID = '" + SysParam.Company.Replace("'", "''") + "'");
                if (pluStockIDm.WhereValue.Trim() != string.Empty) { ObjSingle2.WhereList.Add(" And StockID In(" + pluStockIDm.WhereValue + ")"); }
                if (pluSubareaIDm.WhereValue.Trim() != string.Empty) { ObjSingle2.WhereList.Add(" And SubareaID In(" + pluSubareaIDm.WhereValue + ")"); }
                if (pluPassagewayIDm.WhereValue.Trim() != string.Empty) { ObjSingle2.WhereList.Add(" And PassagewayID In(" + pluPassagewayIDm.WhereValue + ")"); }
                if (pluStorerTypeIDm.WhereValue.Trim() != string.Empty) { ObjSingle2.WhereList.Add(" And StorerTypeID In(" + pluStorerTypeIDm.WhereValue + ")"); }
                if (pluCardIDm.WhereValue.Trim() != string.Empty) ObjSingle2.WhereList.Add(" And CardID In(" + pluCardIDm.WhereValue + ")");
                if (pluItemIDm.WhereValue.Trim() != string.Empty) ObjSingle2.WhereList.Add(" And ItemID In(" + pluItemIDm.WhereValue + ")");

                if (pluKindIDm.WhereValue.Trim() != string.Empty) ObjSingle2.WhereList.Add(" And KindID In(" + pluKindIDm.WhereValue + ")");
                if (pluSeasonIDm.WhereValue.Trim() != string.Empty) ObjSingle2.WhereList.Add(" And SeasonID In(" + pluSeasonIDm.WhereValue + ")");

                if (lueABCm.Text.Trim() != string.Empty) ObjSingle2.WhereList.Add(" And ABCType = '" + lueABCm.EditValue.ToString().Replace("'", "''") + "'");
                // For the frozen and used filters the value -1 adds no condition; any other value
                // is inserted without quotes.
                if (lueIsFrozen.Text.Trim() != string.Empty && lueIsFrozen.EditValue.ToString() != "-1") ObjSingle2.WhereList.Add(" And IsFrozen = " + lueIsFrozen.EditValue.ToString());
                if (lueIsUsed.Text.Trim() != string.Empty && lueIsUsed.EditValue.ToString() != "-1") ObjSingle2.WhereList.Add(" And IsUsed = " + lueIsUsed.EditValue.ToString());
                if (txtStorerCodem.Text.Trim() != string.Empty) ObjSingle2.WhereList.Add(" And StorerCode Like '%" + txtStorerCodem.Text.Trim().Replace("'", "''") + "%'");

                if (lueStorerKindm.Text.Trim() != string.Empty && lueStorerKindm.EditValue.ToString().Trim() != "-1") ObjSingle2.WhereList.Add(" And StorerKind = '" + lueStorerKindm.EditValue.ToString().Replace("'", "''") + "'");

                // Tests IDValue for emptiness but builds the condition from WhereValue.
                if (pluExtentCode.IDValue != string.Empty) ObjSingle2.WhereList.Add(" And ExtentCode In(" + pluExtentCode.WhereValue.Trim() + ")");

                if (ObjSingle2 != null)
                {
                    // SelectRecord reloads rows for WhereList, FilterRecord applies it to the
                    // view, and RefreshDataView rebinds the grid and the detail panel.
                    ObjSingle2.SelectRecord();
                    ObjSingle2.FilterRecord();

                    RefreshDataView(false);
                    // With no rows the browse layout is applied. The next check applies it again
                    // in browse state, or switches to the edit layout in any other state.
                    if (ObjSingle2.ManagerPoint.Count == 0)
                        CtlOperateBtns(true);  //表格没有记录保持初始的按钮界面
                    
                    if (ObjSingle2.TableState == "0")
                    {
                        CtlOperateBtns(true);
                    }
                    else
                        CtlOperateBtns(false);
                }
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00008", LayerFlag, SysParam.UserID);
            }

        }

        protected void RefreshDataView(bool bindEvent)
        {
            if (ObjSingle2 != null)
            {
                // Fetches the binding manager again, because rebinding may have produced a
                // different manager for the view.
                ManagPoint = this.BindingContext[ObjSingle2.MastEditView];
                ObjSingle2.ManagerPoint = ManagPoint;
                // Removing the handler before adding it keeps exactly one Position_Changed
                // subscription however often this runs; removing a handler that is not attached
                // does nothing.
                ManagPoint.PositionChanged -= new EventHandler(Position_Changed);
                ManagPoint.PositionChanged += new EventHandler(Position_Changed);
                grdList.DataSource = ObjSingle2.MastEditView; //纵向
                // Rebinds the detail panel and the cubage group to the current view.
                BindDetailData();
            }
        }

        /// <summary>
        /// BaseStateChanged
        /// </summary>
        public void BaseStateChanged(string module, string tablestate)
        {
            // Uses the data object's TableState, not the tablestate argument. In browse state the
            // layout is reset only when needBtnEdit is set; any other state marks edit mode and
            // applies the edit layout.
            if (ObjSingle2.TableState == "0")
            {
                BrowseOrEdit = true;

                if (needBtnEdit) CtlOperateBtns(true);
                
            }
            else
            {
                BrowseOrEdit = false;
                
                CtlOperateBtns(false);
            }
        }

        /// <summary>
        /// 控制编辑状态时Bar按钮的状态
        /// </summary>
        protected virtual void CtlRecordBtns(string tablestate)
        {
            // Any non-browse state disables navigation. In browse state with 5 rows, focus on row
            // 0 leaves Next and Last on, focus on row 4 leaves First and Prior on, and a middle
            // row enables all four; a single row disables all of them.
            if (ManagPoint != null)
            {
                // 点击“修改”后，控制按钮的状态
                if (tablestate.Trim() != "0")
                {
                    BtnFirst.Enabled = false;
                    BtnPrior.Enabled = false;
                    BtnNext.Enabled = false;
                    BtnLast.Enabled = false;
                }
                else if (gvList.RowCount > 0)
                {
                    if (gvList.RowCount == 1)
                    {
                        BtnFirst.Enabled = false;
                        BtnPrior.Enabled = false;
                        BtnNext.Enabled = false;
                        BtnLast.Enabled = false;
                    }
                    else if (gvList.FocusedRowHandle == 0)
                    {
                        BtnFirst.Enabled = false;
                        BtnPrior.Enabled = false;
                        BtnNext.Enabled = true;
                        BtnLast.Enabled = true;
                    }
                    else if (gvList.FocusedRowHandle == gvList.RowCount - 1)
                    {
                        BtnFirst.Enabled = true;
                        BtnPrior.Enabled = true;
                        BtnNext.Enabled = false;
                        BtnLast.Enabled = false;
                    }
                    else
                    {
                        BtnFirst.Enabled = true;
                        BtnPrior.Enabled = true;
                        BtnNext.Enabled = true;
                        BtnLast.Enabled = true;
                    }
                }
                else
                {
                    // In browse state with no rows, locate, filter, edit, delete, print and export
                    // are disabled as well.
                    BtnFirst.Enabled = false;
                    BtnPrior.Enabled = false;
                    BtnNext.Enabled = false;
                    BtnLast.Enabled = false;
                    BtnLocate.Enabled = false;
                    BtnFilter.Enabled = false;
                    BtnEdit.Enabled = false;
                    BtnDelete.Enabled = false;
                    BtnPrint.Enabled = false;
                    BtnExcel.Enabled = false;
                }
            }

        }

        /// <summary>
        /// 在LookUp和NumText等自定义的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ControlValueChanged(object sender, EventArgs e)
        {
            // In direct-edit mode each value change is pushed into the bound row at once.
            if (!needBtnEdit && ObjSingle2 != null && ObjSingle2.ManagerPoint != null) 
                ObjSingle2.ManagerPoint.EndCurrentEdit();

           //自动计算容积
            //容积=长*宽*高
            try{
                // Cubage is recomputed only on added or modified rows, as length × width × height
                // from the box texts: 120 × 50 × 200 gives 1,200,000. Any empty box skips it;
                // unparsable text or no current row throws, and the empty catch leaves the cubage
                // unchanged.
                if (ObjSingle2.CurrentRow.Row.RowState!=DataRowState.Unchanged 
                    && ObjSingle2.CurrentRow.Row.RowState!=DataRowState.Deleted)
                {
                    if (!string.IsNullOrEmpty(txtLength.Text) && !string.IsNullOrEmpty(txtWidth.Text) && !string.IsNullOrEmpty(txtHigh.Text))
                        txtCubage.EditValue = System.Convert.ToDouble(txtLength.Text) * System.Convert.ToDouble(txtWidth.Text) * System.Convert.ToDouble(txtHigh.Text);
                }
            }
            catch{}
        }

        /// <summary>
        /// 绑定数据相关事件
        /// </summary>
        protected void BindingEvent()
        {
            // Each handler is attached only while its event has no subscriber, so calling this
            // again adds no duplicates.
            if (ObjSingle2 != null)
            {
                if (ObjSingle2.NewRowRecord == null)
                {
                    ObjSingle2.NewRowRecord += new Fac_Basic_2Table.NewRowData(NewRecord);
                }
                if (ObjSingle2.FieldDataChangeing == null)
                {
                    ObjSingle2.FieldDataChangeing += new Fac_Basic_2Table.ColDataChangeing(ColumnChangeing);
                }
                if (ObjSingle2.FieldDataChanged == null)
                {
                    ObjSingle2.FieldDataChanged += new Fac_Basic_2Table.ColDataChanged(ColumnChanged);
                }
                if (ObjSingle2.InitFieldValue == null)
                {
                    ObjSingle2.InitFieldValue += new Fac_Basic_2Table.InitDataFieldValue(InitFieldValue);
                }
            }
        }

        /// <summary>
        /// 初始化字段默认值
        /// </summary>
        protected virtual void InitFieldValue()
        {
            // Skipped while IsBatchAppData is set, which BtnCancel does around CancelChange and
            // BindData. The editors get the same direction, limit and picking type values as the
            // row, so their display texts can be copied into the name columns.
            if (ObjSingle2 != null && ObjSingle2.CurrentRow != null && !ObjSingle2.IsBatchAppData)
            {
                ((BaseEdit)gluStorerDirec).EditValue = 4;
                ((BaseEdit)gluStoreLimit).EditValue = 2;
                ((BaseEdit)gluPickingType).EditValue = 1;

                ObjSingle2.CurrentRow["CompanyID"] = SysParam.Company;
                ObjSingle2.CurrentRow["YearNo"] = 0;

                ObjSingle2.CurrentRow["StorerDirec"] = 4;
                ObjSingle2.CurrentRow["StorerName"] = string.Empty;
                ObjSingle2.CurrentRow["StoreLimit"] = 2;
                ObjSingle2.CurrentRow["PickingType"] = 1;
                // Read after the EditValue assignments above, so the name columns receive the
                // display text of the default values.
                ObjSingle2.CurrentRow["StoreLimitName"] = gluStoreLimit.Text.Trim();
                ObjSingle2.CurrentRow["PickingTypeName"] = gluPickingType.Text.Trim();
                ObjSingle2.CurrentRow["CanMiscible"] = false;
                ObjSingle2.CurrentRow["IsFrozen"] = false;
                // Commits the defaults to the bound row before the editors are unlocked.
                ObjSingle2.ManagerPoint.EndCurrentEdit();

                // New records start with the item editors editable.
                SetControlProperty(false);
            }
        }

        /// <summary>
        /// NewRecord, ColumnChangeing, RowChangeing, Position_Changed and ColumnChanged have empty
        /// bodies in this class.
        /// </summary>
        protected virtual void NewRecord(DataRow curentrow)
        {
        }

        protected virtual void ColumnChangeing(DataRow curentrow, DataColumn currentColumn)
        {
        }

        protected virtual void RowChangeing(DataRow curentrow)
        {
        }

        protected virtual void Position_Changed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the record at RecordPoint into the detail page and applies the read-only layout
        /// for its kind.
        /// </summary>
        private void BindData()
        {
            CtlRecordBtns(ObjSingle2.TableState);
            // On the list tab nothing is loaded unless a new record is being entered.
            if (!isNew)
            {
                if (xtabMain.SelectedTabPageIndex == 0) return;
            }
            // Moves the data object to the row at RecordPoint, then refreshes its detail data.
            ObjSingle2.GetRowByRowNo(ObjSingle2.RecordPoint);
            
            ObjSingle2.DetailRefreshData();

            if (ObjSingle2 != null && ObjSingle2.CurrentRow != null)
            {
                if (ObjSingle2.TableState == "0")
                {
                    // In browse state only kind "2" leaves the item editors editable. Kinds 0, 4,
                    // 5, 6 and 7 lock them again, any other kind locks subarea and passageway, and
                    // rank/layer is always locked.
                    string storerKind = ObjSingle2.CurrentRow["StorerKind"].ToString();
                    bool readOnly = storerKind != "2";

                    SetControlProperty(readOnly);

                    switch (storerKind)
                    {
                        case "0":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                            setReadOnly(true);
                            break;
                        default:
                            pluSubareaID.ReadOnly = true;
                            pluPassagewayID.ReadOnly = true;
                            break;
                    }

                    txtRankLayCode.Properties.ReadOnly = true;
                }
            }
            if (ObjSingle2.CurrentRow != null)
            {
                // The mixed-storage check can be changed only for extent codes "0" and "1".
                if (ObjSingle2.CurrentRow["ExtentCode"].ToString() == "0" || ObjSingle2.CurrentRow["ExtentCode"].ToString() == "1")
                {
                    chkCanMiscible.Properties.ReadOnly = false;
                }
                else
                {
                    chkCanMiscible.Properties.ReadOnly = true;
                }
            }
            BindDetailData();

        }

        protected void BindDetailData()
        {
            // Binds the detail panel and, in a separate call, the cubage group box to
            // MastEditView.
            ControlBindField(pnlDetail, ObjSingle2.MastEditView, false, notLablePrefixDigit);
            ControlBindField(grbCubagePara, ObjSingle2.MastEditView, true, notLablePrefixDigit);
        }
        protected virtual void ColumnChanged(DataRow curentrow, DataColumn currentColumn)
        {
        }

        #region 操作工具条功能函数Print,Excel,Add,Edit,Delete,Save,Cancel,Import,Help


        /// <summary>
        /// 打印预览
        /// </summary>
        private void BtnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The print dialog gets the whole data object with true; BtnExcel opens the same
                // form with false.
                FrmPUB.FrmSingleCustom frm = new FrmPUB.FrmSingleCustom(ObjSingle2, true);  
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00009", LayerFlag, SysParam.UserID);
            }
        }

        private void btnImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The main Import button runs the same import as its drop-down menu item; the handler
            // reads neither argument, so nulls are passed.
            this.menuImportExcel_ItemClick(null, null);
        }

        private void BtnExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Export does nothing when there is no current record.
                if (ObjSingle2.CurrentRow == null) return;
                FrmPUB.FrmSingleCustom frm = new FrmPUB.FrmSingleCustom(ObjSingle2, false);         
                frm.ShowDialog();                   
                frm.Dispose();
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00010", LayerFlag, SysParam.UserID);
            }
        }
       
        /// <summary>
        /// 添加时把相应的字段值赋给当前值
        /// </summary>
        private void BtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A record can be added only from browse state.
            if (ObjSingle2 != null && ObjSingle2.TableState != "0") return;
            try
            {
                isNew = true;
                // Clears the empty-list filter or the single-row filter left by a save, so the new
                // row can be shown.
                ObjSingle2.MastEditView.RowFilter = "";

                ObjSingle2.NewRecord();
                // Switches to the detail tab when the list tab is showing.
                if (xtabMain.SelectedTabPageIndex == 0) { xtabMain.SelectedTabPageIndex = currendtDetailTabIndex; }

                CtlEditControls(false);
                // Makes the detail panel editable through the Tag-guarded override.
                SetControlsReadOnlyState(pnlDetail, false);

                // Unlocks the location fields that DeleteRight and BindData lock for stored
                // records.
                pluStockID.ReadOnly = false;
                gluExtentCode.Properties.ReadOnly = false;
                pluSubareaID.ReadOnly = false;
                pluPassagewayID.ReadOnly = false;
                pluSeasonID.ReadOnly = false;
                txtRankLayCode.Properties.ReadOnly = false;

                txtStorerName.Properties.ReadOnly = false;
                txtRemark.Properties.ReadOnly = false;

                pluStockID.NameTextEdit.Focus();
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00005", LayerFlag, SysParam.UserID);
            }
        }

        /// <summary>
        /// 当前表格列表的删除按钮
        /// </summary>
        private void BtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ObjSingle2.CurrentRow==null)
                return;
            // Kinds 0, 4, 5, 6 and 7 are refused with a message before any server call.
            if (CheckDefaultSystemData())
            {
                HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("Wms_StorerDelete1"));
                return;
            }
            string storerID = ObjSingle2.CurrentRow["StorerID"].ToString();
            string[] s ={ SysParam.Company.Replace("'", "''") + "' And  StorerID ='" + storerID.Replace("'", "''") + "'" };
            DataSet ds = ObjSingle2.ExecEspecialOperate2("ExistsStorerQty", s);
            // Deletion is refused when ExistsStorerQty returns rows, or when CheckData on the row
            // with "0" returns "0".
            if (ds.Tables[0].Rows.Count > 0 ||
                ObjSingle2.CheckData(ObjSingle2.CurrentRow, "0") == "0")
            {
                HKMessageBox.Show(FrmGetRes.GetInfo("ckReference"), FrmGetRes.GetInfo("Prompt"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                   
                return;
            }

            // The user must confirm; Cancel leaves the record untouched.
            DialogResult d = HKMessageBox.Show(FrmGetRes.GetInfo("formBaseInfo10"), FrmGetRes.GetInfo("Prompt"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (d == DialogResult.Cancel)
                return;

            try
            {
                if (ObjSingle2 != null) ObjSingle2.DeleteRecord();

                // Position_Changed is called directly after the delete; it has an empty body in
                // this class.
                Position_Changed(ObjSingle2.ManagerPoint, new EventArgs());
                CtlOperateBtns(true);
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00007", LayerFlag, SysParam.UserID);
            }
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        private void BtnPost_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           // The state is captured before saving, to know afterwards whether the saved record came
           // from state "1".
           string oldStatus = ObjSingle2.TableState;
           
           if (!BtnPost.Enabled) { return; }
            //用EndEdit作为焦点离开时候CheckData的检查
            ObjSingle2.ManagerPoint.EndCurrentEdit();

            try
            {
                if (ObjSingle2 != null)
                {
                    ObjSingle2.ManagerPoint.EndCurrentEdit();

                    // In browse state there is nothing to save, so only the buttons are reset.
                    if (ObjSingle2.TableState == "0")
                    {
                        CtlOperateBtns(true);
                        return;
                    }

                    // CheckData both validates and writes StorerCode into the row, so it must run
                    // before SaveRecord.
                    if ((ObjSingle2.TableState != "0")
                        && (!CheckData())
                        ) return;

                    // A result other than "0" stops here and leaves the form in edit state.
                    state = ObjSingle2.SaveRecord();
                    if (state != "0") return;
                    // After a successful save, spWms_Bas_StorerAdd runs with the company, the
                    // language, the detail stock ID and 0, each quoted value with single quotes
                    // doubled.
                    FacPUB.Wordbook.ExecuteScalar("Exec spWms_Bas_StorerAdd '" + SysParam.Company.Replace("'", "''") + @"','" + SysParam.SystemLanguage.Replace("'", "''") + @"','" + pluStockID.IDValue.Trim().Replace("'", "''") + "',0");

                    // Leaves new-record mode, restores the browse buttons, then DeleteRight locks
                    // the location fields and sets Delete.
                    if (state == "0")
                    {
                        isNew = false;
                        isRefreshNew = false;
                        CtlOperateBtns(true);
                        DeleteRight();
                        // A record saved from state "1" becomes the only row in the view, through
                        // a filter on its StorerCode.
                        if (oldStatus == "1")
                        {
                            ObjSingle2.MastEditView.RowFilter = "StorerCode = '" + ObjSingle2.CurrentRow["StorerCode"].ToString().Replace("'", "''") + "'";
                        }
                    }

                    // Same kind rule as BindData, but for kinds 0, 4, 5, 6 and 7 only series,
                    // kind, model and season are locked.
                    string storerKind = ObjSingle2.CurrentRow["StorerKind"].ToString();
                    bool readOnly = storerKind != "2";

                    SetControlProperty(readOnly);

                    switch (storerKind)
                    {
                        case "0":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                            pluSeriesID.ReadOnly = true;
                            pluKindID.ReadOnly = true;
                            pluModelID.ReadOnly = true;
                            pluSeasonID.ReadOnly = true;
                            break;
                        default:
                            pluSubareaID.ReadOnly = true;
                            pluPassagewayID.ReadOnly = true;
                            break;
                    }

                    txtRankLayCode.Properties.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00014", LayerFlag, SysParam.UserID);
            }
        }
        
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void BtnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {      
            try
            {
                if( ObjSingle2 != null && ObjSingle2.CurrentRow!=null)
                {
                    // Ends pending edits on the row and the binding before the state check.
                    ObjSingle2.CurrentRow.EndEdit();
                    ObjSingle2.ManagerPoint.EndCurrentEdit();

                    // In browse state there is nothing to undo, so only the buttons are reset.
                    if (ObjSingle2.TableState == "0")
                    {    
                        CtlOperateBtns(true);
                        return;
                    }

                    // IsBatchAppData stays true through CancelChange and BindData, so
                    // InitFieldValue does not write defaults into the restored row.
                    ObjSingle2.IsBatchAppData = true;
                    ObjSingle2.CancelChange();
                    BindData();
                    ObjSingle2.IsBatchAppData = false;
                    isNew = false;
                    isRefreshNew = false;
                    CtlOperateBtns(true);

                    SetControlEdit(false,"3");

                    // Rebinds the list and the detail panel to the view after the changes are
                    // undone.
                    RefreshDataView(false);
                    // When no rows remain, for example after cancelling a new record on an empty
                    // list, the list tab is shown again.
                    if (ObjSingle2.MastEditView.Count <= 0)
                    {
                        xtabMain.SelectedTabPageIndex = 0; //如果显示列表的行数为0就设置成首页
                    }
                }
            }
            catch (Exception ex)
            {
                FacPublic.ProcessExeception(ex, "00015", LayerFlag, SysParam.UserID);
            }
        }

        /// <summary>
        /// 帮助按钮
        /// </summary>
        private void BtnHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void xtabMain_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Opening the detail tab in browse state with an empty grid is refused, and the list
            // tab is reselected.
            if (xtabMain.SelectedTabPageIndex == currendtDetailTabIndex && ObjSingle2.TableState == "0" && gvList.RowCount <= 0)
            {
                // The handler is detached while the page is reset, so the programmatic change does
                // not re-enter it.
                xtabMain.SelectedPageChanged -= new TabPageChangedEventHandler(xtabMain_SelectedPageChanged);
                xtabMain.SelectedTabPageIndex = 0; //列表页不能选
                xtabMain.SelectedPageChanged += new TabPageChangedEventHandler(xtabMain_SelectedPageChanged);

                HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("xtpListText") + HKMsgInfo.GetResString(HKTipInfo.N0013),
                    FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            else if (beforePageIndex == currendtDetailTabIndex && !BrowseOrEdit)
            {
                // Leaving the detail tab while in edit state switches back to it and shows a
                // warning.
                xtabMain.SelectedPageChanged -= new TabPageChangedEventHandler(xtabMain_SelectedPageChanged);
                xtabMain.SelectedTabPageIndex = currendtDetailTabIndex; //详细页不能选
                xtabMain.SelectedPageChanged += new TabPageChangedEventHandler(xtabMain_SelectedPageChanged);

                HKMessageBox.Show(FrmGetRes.GetInfo("formBaseInfo5"),
                    FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            // Applies the browse or edit button layout for the page now shown.
            if (ObjSingle2.TableState == "0")
            {
                CtlOperateBtns(true);   // 浏览状态
            }
            else
            {
                CtlOperateBtns(false);  // 不是浏览状态
            }

            // 明细页更新数据
            if (ObjSingle2 != null)
            {
                // BindData runs on every accepted change; on the list tab it returns early unless
                // a new record is being entered.
                BindData();

                if (xtabMain.SelectedTabPageIndex == currendtDetailTabIndex)
                {
                    // On the detail tab, Delete and the locks on the location fields are decided
                    // for the shown record.
                    DeleteRight();
                    pluStockID.Focus();
                    // Updates the visibility of the stock-dependent fields for the current record.
                    OnStockIDChanged();
                }
                else
                {
                    BtnDelete.Enabled = false;
                }
            }
            // Recorded only for accepted changes; the two refusal branches return before this
            // line.
            beforePageIndex = xtabMain.SelectedTabPageIndex;
        }

        private void grdList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
                if (ObjSingle2 != null && ObjSingle2.CurrentRow != null)
                {
                    // Only a double-click on a row or a cell opens the detail tab; headers and
                    // empty space are ignored.
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gvList.CalcHitInfo(e.Location);
                    if (hitInfo.InRow || hitInfo.InRowCell)
                    {
                        xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;
                    }
                }
            
        }

        #endregion
        
        /// <summary>
        /// 特殊操作后保存前检查
        /// </summary>
        private void BeforeSave()
        {
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message,
        /// switches to the detail tab and focuses the field. Stock, extent code and rank/layer code
        /// are always required. Subarea is required for extent 0 or 1, passageway and a visible
        /// model for 0 only, and a visible storer type and picking type for 0 or 1.
        /// </summary>
        private bool CheckData()
        {
           if (string.IsNullOrEmpty(pluStockID.IDValue.Trim()))
            {
                HKMessageBox.Show(lbl_StockID.Text + HKMsgInfo.GetResString(HKTipInfo.N0013),
                    FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;  // 第二页
                pluStockID.NameTextEdit.Focus();
                return false;
            }

            // The null test comes first, so the later EditValue.ToString calls have a value to
            // work on.
            if (gluExtentCode.EditValue == null || string.IsNullOrEmpty(gluExtentCode.EditValue.ToString().Trim()))
            {
                HKMessageBox.Show(lbl_ExtentCode.Text + HKMsgInfo.GetResString(HKTipInfo.N0013),
                     FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;  // 第二页
                gluExtentCode.Focus();
                return false;
            }

            if (gluExtentCode.EditValue.ToString() == "0" || gluExtentCode.EditValue.ToString() == "1") //分拣仓位或集合仓位
            {
                if (pluSubareaID.IDValue == null || string.IsNullOrEmpty(pluSubareaID.IDValue))
                {
                    HKMessageBox.Show(lbl_SubareaID.Text + HKMsgInfo.GetResString(HKTipInfo.N0013),
                        FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;  // 第二页
                    pluSubareaID.NameTextEdit.Focus();
                    return false;
                }
            }
            if (gluExtentCode.EditValue.ToString() == "0") //分拣仓位
            {
                if (string.IsNullOrEmpty(pluPassagewayID.IDValue))
                {
                    HKMessageBox.Show(lbl_PassagewayID.Text + HKMsgInfo.GetResString(HKTipInfo.N0013),
                        FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;  // 第二页
                    pluPassagewayID.NameTextEdit.Focus();                    
                    return false;
                }
            }

            if (string.IsNullOrEmpty(txtRankLayCode.Text.Trim()))
            {
                HKMessageBox.Show(lbl_StorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.N0013),
                    FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;  // 第二页
                txtRankLayCode.Focus(); 
                return false;
            }
            // StorerCode is put together here, before the duplicate test reads it: area code "A03"
            // and rank/layer "0102" give "A030102".
            ObjSingle2.CurrentRow["StorerCode"] = txtWayAreaCode.Text.Trim() + txtRankLayCode.Text.Trim();

            if (gluExtentCode.EditValue.ToString() == "0") //分拣仓位
            {
                if (pluModelID.IDValue == null ||
                    string.IsNullOrEmpty(pluModelID.IDValue.ToString().Trim()))
                {
                    // Model and storer type are required only while their editors are visible.
                    // SetPropertyVisiable hides them when isChargeSimpleStorer is set and the
                    // stock's IsStorer is not 1.
                    if (pluModelID.Visible)
                    {
                        HKMessageBox.Show(lbl_ModelID.Text + HKMsgInfo.GetResString(HKTipInfo.N0013),
                            FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;  // 第二页
                        pluModelID.Focus();                    
                        return false;
                    }
                }
            }
            if (gluExtentCode.EditValue.ToString() == "0" || gluExtentCode.EditValue.ToString() == "1") //分拣仓位或集合仓位
            {
                if (pluStorerTypeID.IDValue.Trim() == string.Empty)
                {
                    if (pluStorerTypeID.Visible)
                    {
                        HKMessageBox.Show(lbl_StorerTypeID.Text + HKMsgInfo.GetResString(HKTipInfo.N0013),
                            FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;  // 第二页
                        pluStorerTypeID.NameTextEdit.Focus();                    
                        return false;
                    }
                }
                if ((gluPickingType.EditValue == null || string.IsNullOrEmpty(gluPickingType.EditValue.ToString().Trim())))
                {
                    HKMessageBox.Show(lbl_PickingType.Text + HKMsgInfo.GetResString(HKTipInfo.N0013),
                        FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    xtabMain.SelectedTabPageIndex = currendtDetailTabIndex;  // 第二页
                    gluPickingType.Focus();                    
                    return false;
                }
            }
            // The duplicate test covers the loaded table only. The current row matches itself, so
            // more than one row with the same StockID and StorerCode means another loaded row
            // already uses the code.
            if (ObjSingle2.MastEditTable.Select(" StockID = '" + ObjSingle2.CurrentRow["StockID"].ToString().Replace("'", "''") + "' And StorerCode ='" + ObjSingle2.CurrentRow["StorerCode"].ToString().Replace("'", "''") + "'").Length > 1)
            {
                HKMessageBox.Show(lbl_StorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.S0014),
                    FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                xtabMain.SelectedTabPageIndex = currendtDetailTabIndex; // 第二页
                txtRankLayCode.Focus();                    
                return false;
            }

            return true;
        }

        /// <summary>
        /// 仓位模糊检索
        /// </summary>
        /// <param name="sColumnName">列名</param>
        /// <param name="sColumnValue">值</param>
        private void LocateRow(string sColumnName, string sColumnValue)
        {
            // 数据移动到与其文本匹配的行
            if (ManagPoint != null)
            {
                if (ManagPoint.Count > 0)
                {
                    // Empty text goes back to the first record.
                    if (sColumnValue == string.Empty)
                    {
                        ManagPoint.Position = 0;
                    }
                    else
                    {
                        // Prefix match on the column: "A0" selects the first table row whose code
                        // starts with A0.
                        DataRow[] rows = ObjSingle2.MastEditTable.Select(sColumnName + " like '" + sColumnValue.Replace("'", "''") + "%'");
                        if (rows.Length > 0)
                        {
                            // The row's index in MastEditTable.Rows is used as the binding
                            // position.
                            int index = ObjSingle2.MastEditTable.Rows.IndexOf(rows[0]);
                            if (index != -1)
                                ManagPoint.Position = index;
                        }
                    }
                }
            }
        }

        private void txtStorerCodeLocate_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change of the locate box text.
            LocateRow("StorerCode", txtStorerCodeLocate.Text.Trim());
        }

        #region 仓位资料特殊操作事件
        /// <summary>
        /// 记录所属货主的规格
        /// </summary>
        private void pluStockID_LookUpClose(object sender, LookUpEventArgs e)
        {
            // Uses the first returned row. Changing the stock clears subarea and passageway, which
            // belong to a stock, and then updates the stock-dependent visibility.
            ObjSingle2.CurrentRow["StockID"] = e.ReturnView[0]["StockID"];
            ObjSingle2.CurrentRow["StockName"] = e.ReturnView[0]["StockName"];
            pluSubareaID.IDValue = string.Empty;
            pluSubareaID.CodeValue = string.Empty;
            pluSubareaID.NameValue = string.Empty;
            pluPassagewayID.IDValue = string.Empty;
            pluPassagewayID.CodeValue = string.Empty;
            pluPassagewayID.NameValue = string.Empty;

            OnStockIDChanged();
        }

        private void OnStockIDChanged()
        {
            // Applies only with the isChargeSimpleStorer flag and a current row. An IsStorer value
            // of 1 in vwWMS_Stock shows the item detail fields; any other value hides them.
            if (isChargeSimpleStorer && ObjSingle2.CurrentRow != null)
            {
                string stockID = ObjSingle2.CurrentRow["StockID"].ToString();
                string sql = "Select IsStorer From vwWMS_Stock Where CompanyID = {0} And StockID = {1}";
                int isStorer = FacPUB.Wordbook.ExecuteScalar<int>(
                    string.Format(sql, FrmBasWMSEspecial.SPF(SysParam.Company), FrmBasWMSEspecial.SPF(stockID)));
                if (isStorer == 1)
                {
                    SetPropertyVisiable(true);
                }
                else
                {
                    SetPropertyVisiable(false);
                }
            }
        }

        /// <summary>
        /// 记录所要填Context的路径
        /// </summary>
        private void gluExtentCode_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Ignored when nothing was chosen, or when the popup closed by Cancel or Immediate.
            if (e.Value != null && e.CloseMode != PopupCloseMode.Cancel && e.CloseMode != PopupCloseMode.Immediate)
            {
                ((BaseEdit)gluExtentCode).EditValue = e.Value;
                ObjSingle2.CurrentRow["ExtentName"] = gluExtentCode.Text.Trim();

                bool readOnly = false;
                // Codes 0 and 1 set kind 2, limit 2 and picking type 1, and leave the item fields
                // editable, with rank/layer max length 6 for 0 and 20 for 1. Code 2 sets kind 1
                // and code 3 sets kind 3; both clear limit and picking type, lock season and the
                // mixed and frozen checks, and force both flags false. Any other code acts like 0
                // and also resets the flags.
                switch (e.Value.ToString())
                {
                    case "0":
                        readOnly = false;
                        ObjSingle2.CurrentRow["StorerKind"] = "2";
                        ((BaseEdit)gluStorerKind).EditValue = 2;
                        ObjSingle2.CurrentRow["StorerKindName"] = gluStorerKind.Text;
                        txtRankLayCode.Properties.MaxLength = 6;
                        pluSeasonID.ReadOnly = false;
                        ((BaseEdit)gluStoreLimit).EditValue = 2;
                        ((BaseEdit)gluPickingType).EditValue = 1;
                        chkCanMiscible.Properties.ReadOnly = false;
                        chkIsFrozen.Properties.ReadOnly = false;
                        break;
                    case "1":
                        readOnly = false;
                        ObjSingle2.CurrentRow["StorerKind"] = "2";
                        ((BaseEdit)gluStorerKind).EditValue = 2;
                        ObjSingle2.CurrentRow["StorerKindName"] = gluStorerKind.Text;
                        txtRankLayCode.Properties.MaxLength = 20;
                        pluSeasonID.ReadOnly = false;
                        ((BaseEdit)gluStoreLimit).EditValue = 2;
                        ((BaseEdit)gluPickingType).EditValue = 1;
                        chkCanMiscible.Properties.ReadOnly = false;
                        chkIsFrozen.Properties.ReadOnly = false;
                        break;
                    case "2":
                        readOnly = true;
                        ObjSingle2.CurrentRow["StorerKind"] = "1";
                        ObjSingle2.CurrentRow["CanMiscible"] = "False";
                        ObjSingle2.CurrentRow["IsFrozen"] = "False";
                        ((BaseEdit)gluStorerKind).EditValue = 1;
                        txtRankLayCode.Properties.MaxLength = 20;
                        ((BaseEdit)gluStoreLimit).EditValue = string.Empty;
                        ((BaseEdit)gluPickingType).EditValue = string.Empty;
                        pluSeasonID.ReadOnly = true;
                        chkCanMiscible.Properties.ReadOnly = true;
                        chkIsFrozen.Properties.ReadOnly = true;
                        break;
                    case "3":
                        readOnly = true;
                        ObjSingle2.CurrentRow["StorerKind"] = "3";
                        ObjSingle2.CurrentRow["CanMiscible"] = "False";
                        ObjSingle2.CurrentRow["IsFrozen"] = "False";
                        ((BaseEdit)gluStorerKind).EditValue = 3;
                        txtRankLayCode.Properties.MaxLength = 20;
                        ((BaseEdit)gluStoreLimit).EditValue = string.Empty;
                        ((BaseEdit)gluPickingType).EditValue = string.Empty;
                        pluSeasonID.ReadOnly = true;
                        chkCanMiscible.Properties.ReadOnly = true;
                        chkIsFrozen.Properties.ReadOnly = true;
                        break;
                    default:
                        readOnly = false;
                        ObjSingle2.CurrentRow["StorerKind"] = "2";
                        ObjSingle2.CurrentRow["CanMiscible"] = "False";
                        ObjSingle2.CurrentRow["IsFrozen"] = "False";
                        ((BaseEdit)gluStorerKind).EditValue = 2;
                        ObjSingle2.CurrentRow["StorerKindName"] = gluStorerKind.Text;
                        txtRankLayCode.Properties.MaxLength = 6;
                        ((BaseEdit)gluStoreLimit).EditValue = 2;
                        ((BaseEdit)gluPickingType).EditValue = 1;                        
                        pluSeasonID.ReadOnly = false;
                        chkCanMiscible.Properties.ReadOnly = false;
                        chkIsFrozen.Properties.ReadOnly = false;
                        break;
                }
                // YearNo takes the year of the system date.
                ObjSingle2.CurrentRow["YearNo"] = SysParam.SysDate.Year;

                // readOnly is true only for codes 2 and 3.
                SetControlProperty(readOnly);

                ((BaseEdit)gluABCType).EditValue = string.Empty;
                // Every item and location lookup, the ABC type and the area code are cleared and
                // the dimensions reset to 0.00, so nothing chosen under the previous extent code
                // carries over; direction returns to 4.
                pluModelID.IDValue = string.Empty;
                pluSeasonID.IDValue = string.Empty;
                pluItemID.IDValue = string.Empty;
                pluSubareaID.IDValue = string.Empty;
                pluPassagewayID.IDValue = string.Empty;
                pluStorerTypeID.IDValue = string.Empty;
                pluSeriesID.IDValue = string.Empty;
                pluKindID.IDValue = string.Empty;
                pluCardID.IDValue = string.Empty;

                pluModelID.NameValue = string.Empty;
                pluSeasonID.NameValue = string.Empty;
                pluItemID.NameValue = string.Empty;
                pluSubareaID.NameValue = string.Empty;
                pluPassagewayID.NameValue = string.Empty;
                pluStorerTypeID.NameValue = string.Empty;
                pluSeriesID.NameValue = string.Empty;
                pluKindID.NameValue = string.Empty;
                pluCardID.NameValue = string.Empty;

                pluSeasonID.CodeValue = string.Empty;
                pluSubareaID.CodeValue = string.Empty;
                pluPassagewayID.CodeValue = string.Empty;
                pluStorerTypeID.CodeValue = string.Empty;

                txtWayAreaCode.Text = string.Empty;
                txtLength.Text = @"0.00";
                txtWidth.Text = @"0.00";
                txtHigh.Text = @"0.00";
                txtCubage.Text = @"0.00";

                ((BaseEdit)gluStorerDirec).EditValue = 4;
            }
        }

        /// <summary>
        /// 记录仓位代码
        /// </summary>
        private void pluSubareaID_LookUpClose(object sender, LookUpEventArgs e)
        {
            // SubAreaName receives the subarea code, matching the NameField set in InitControls.
            // The area code is rebuilt from both NameValues, so subarea "A" and passageway "03"
            // give "A03".
            ObjSingle2.CurrentRow["SubAreaID"] = e.ReturnView[0]["SubAreaID"];
            ObjSingle2.CurrentRow["SubAreaName"] = e.ReturnView[0]["SubAreaCode"];
            txtWayAreaCode.Text = pluSubareaID.NameValue + pluPassagewayID.NameValue;
        }

        /// <summary>
        /// 记录巷道代码
        /// </summary>
        private void pluPassagewayID_LookUpClose(object sender, LookUpEventArgs e)
        {
            // The lookup returns PasswayID and PasswayCode, which are stored in the row's
            // PassagewayID and PasswayName columns.
            ObjSingle2.CurrentRow["PassagewayID"] = e.ReturnView[0]["PasswayID"];
            ObjSingle2.CurrentRow["PasswayName"] = e.ReturnView[0]["PasswayCode"];
            txtWayAreaCode.Text = pluSubareaID.NameValue + pluPassagewayID.NameValue;
        }

        /// <summary>
        /// 拣货方式
        /// </summary>
        private void gluPickingType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Writes the name column only when the value really changed and the popup was not
            // cancelled or closed immediately.
            if (e.Value != null && ((BaseEdit)gluPickingType).EditValue.ToString() != e.Value.ToString() && e.CloseMode != PopupCloseMode.Cancel && e.CloseMode != PopupCloseMode.Immediate)
            {
                ((BaseEdit)gluPickingType).EditValue = e.Value;
                ObjSingle2.CurrentRow["PickingTypeName"] = gluPickingType.Text.Trim();
            } 
        }

        /// <summary>
        /// 货位类型
        /// </summary>
        private void pluModelID_CloseUp(object sender, LookUpEventArgs e)
        {
            // Clears storer type in the editor and in all three bound columns, since the list of
            // allowed storer types depends on the model.
            pluStorerTypeID.IDValue = string.Empty;
            pluStorerTypeID.NameValue = string.Empty;
            ObjSingle2.CurrentRow[pluStorerTypeID.BindIDField] = string.Empty;
            ObjSingle2.CurrentRow[pluStorerTypeID.BindCodeField] = string.Empty;
            ObjSingle2.CurrentRow[pluStorerTypeID.BindNameField] = string.Empty;

        }

        /// <summary>
        /// 库架类型
        /// </summary>
        private void gluShelfTypeID_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Same pattern as picking type: a changed value also updates ShelfTypeName.
            if (e.Value != null && ((BaseEdit)gluShelfTypeID).EditValue.ToString() != e.Value.ToString() && e.CloseMode != PopupCloseMode.Cancel && e.CloseMode != PopupCloseMode.Immediate)
            {
                ((BaseEdit)gluShelfTypeID).EditValue = e.Value;
                ObjSingle2.CurrentRow["ShelfTypeName"] = gluShelfTypeID.Text.Trim();
            }
        }

        /// <summary>
        /// ABC类型
        /// </summary>
        private void gluABCType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // A changed ABC value also updates ABCTypeName.
            if (e.Value != null && ((BaseEdit)gluABCType).EditValue.ToString() != e.Value.ToString() && e.CloseMode != PopupCloseMode.Cancel && e.CloseMode != PopupCloseMode.Immediate)
            {
                ((BaseEdit)gluABCType).EditValue = e.Value;
                ObjSingle2.CurrentRow["ABCTypeName"] = gluABCType.Text.Trim();
            }
        }

        /// <summary>
        /// 存放限制
        /// </summary>
        private void gluStoreLimit_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // A changed limit value also updates StoreLimitName.
            if (e.Value != null && ((BaseEdit)gluStoreLimit).EditValue.ToString() != e.Value.ToString() && e.CloseMode != PopupCloseMode.Cancel && e.CloseMode != PopupCloseMode.Immediate)
            {
                ((BaseEdit)gluStoreLimit).EditValue = e.Value;
                ObjSingle2.CurrentRow["StoreLimitName"] = gluStoreLimit.Text.Trim();
            }
        }

        /// <summary>
        /// 货位类型
        /// </summary>
        private void pluStorerTypeID_LookUpClose(object sender, LookUpEventArgs e)
        {
            // Stores the chosen storer type's ID and name in the row and commits it, then loads
            // that type's default dimensions.
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            ObjSingle2.CurrentRow[plu.BindIDField] = e.GetFieldValue(plu.IDField);
            ObjSingle2.CurrentRow[plu.BindNameField] = e.GetFieldValue(plu.NameField);
            ObjSingle2.CurrentRow.EndEdit();

            // GetStorerPara returns the type's dimensions; the first row fills length, width,
            // height and cubage.
            string[] s ={ SysParam.Company.Replace("'", "''") + "' And  StorerTypeID= '" + pluStorerTypeID.IDValue.Trim().Replace("'", "''") + "'" };
            DataSet ds = ObjSingle2.ExecEspecialOperate2("GetStorerPara", s);

            DataTable dt = ds.Tables[0];
            // With no row returned, the dimensions keep their current values.
            if (dt.Rows.Count > 0)
            {
                txtLength.Text = dt.Rows[0]["Length"].ToString();
                txtWidth.Text = dt.Rows[0]["Width"].ToString();
                txtHigh.Text = dt.Rows[0]["High"].ToString();
                txtCubage.Text = dt.Rows[0]["Cubage"].ToString();
            }
        }

        /// <summary>
        /// 设置下拉是否可编辑
        /// </summary>
        /// <param name="readOnly">是否只读</param>
        private void SetControlProperty(bool readOnly)
        {
            #region "编辑初始化"
            // Resets the three labels and the editors that always follow readOnly.
            Color colorBlack = Color.Black;
            lbl_StorerTypeID.ForeColor = colorBlack;
            lbl_PickingType.ForeColor = colorBlack;
            lbl_CardID.ForeColor = colorBlack;

            pluStorerTypeID.ReadOnly = readOnly;
            gluPickingType.Properties.ReadOnly = readOnly;
            pluCardID.ReadOnly = readOnly;
            #endregion

            // Extent code 1: subarea stays editable with a dark-red label, while passageway, shelf
            // type, direction and the item fields are locked whatever readOnly is.
            if (ObjSingle2.CurrentRow != null && ObjSingle2.CurrentRow["ExtentCode"].ToString() == "1") //集合仓位
            {
                pluSubareaID.ReadOnly = false;
                pluPassagewayID.ReadOnly = true;

                gluShelfTypeID.Properties.ReadOnly = true;
                setReadOnly(true);
                
                lbl_SubareaID.ForeColor = Color.DarkRed;
                lbl_PassagewayID.ForeColor = Color.Black;

                lbl_KindID.ForeColor = Color.Black;
                lbl_ModelID.ForeColor = Color.Black;

                pluSubareaID.TabStop = false;
                pluPassagewayID.TabStop = false;
                gluStorerDirec.Properties.ReadOnly = true;
            }
            else if (ObjSingle2.CurrentRow != null && ObjSingle2.CurrentRow["ExtentCode"].ToString() == "0" && ObjSingle2.CurrentRow["StorerKind"].ToString() != "6")
            {
                // Extent code 0 with a kind other than 6: everything here follows readOnly,
                // direction included.
                pluSubareaID.ReadOnly = readOnly;
                pluPassagewayID.ReadOnly = readOnly;

                gluShelfTypeID.Properties.ReadOnly = readOnly;
                setReadOnly(readOnly);
                lbl_SubareaID.ForeColor = colorBlack;
                lbl_PassagewayID.ForeColor = colorBlack;

                lbl_KindID.ForeColor = colorBlack;
                lbl_ModelID.ForeColor = colorBlack;

                pluSubareaID.TabStop = !readOnly;
                pluPassagewayID.TabStop = !readOnly;
                gluStorerDirec.Properties.ReadOnly = readOnly;
            }
            else
            {
                // Every other case follows readOnly, except direction, which is always locked.
                pluSubareaID.ReadOnly = readOnly;
                pluPassagewayID.ReadOnly = readOnly;

                gluShelfTypeID.Properties.ReadOnly = readOnly;
                setReadOnly(readOnly);
                lbl_SubareaID.ForeColor = Color.Black;
                lbl_PassagewayID.ForeColor = Color.Black;

                lbl_KindID.ForeColor = Color.Black;
                lbl_ModelID.ForeColor = Color.Black;

                pluSubareaID.TabStop = !readOnly;
                pluPassagewayID.TabStop = !readOnly;
                gluStorerDirec.Properties.ReadOnly = true;
            }

            gluABCType.Properties.ReadOnly = readOnly;

            gluStoreLimit.Properties.ReadOnly = readOnly;

            
            // Kind is never edited by hand; gluExtentCode_CloseUp sets it from the extent code.
            gluStorerKind.Properties.ReadOnly = true;
            txtStorerName.Properties.ReadOnly = false;
            chkAllowUsed.Properties.ReadOnly = false;

            pluStorerTypeID.TabStop = !readOnly;
            pluCardID.TabStop = !readOnly;
            pluKindID.TabStop = !readOnly;
            pluItemID.TabStop = !readOnly;
            pluClothesVersionID.TabStop = !readOnly;
            pluModelID.TabStop = !readOnly;
            pluSeasonID.TabStop = !readOnly;
            pluMatTypeID.TabStop = !readOnly;
            pluSeriesID.TabStop = !readOnly;
            gluPickingType.TabStop = !readOnly;
            gluShelfTypeID.TabStop = !readOnly;
            gluABCType.TabStop = !readOnly;
            gluStoreLimit.TabStop = !readOnly;
            gluStorerKind.TabStop = false; //默认禁用

            // Rows of kind 0, 4, 5, 6 or 7 end with the whole detail panel read-only, overriding
            // everything set above.
            if (CheckDefaultSystemData())
            {
                SetAllControlReadonly(pnlDetail, true);
            }
        }


        /// <summary>
        /// Sets the read-only state of the seven item lookups: kind, model, season, clothes
        /// version, material type, item and series.
        /// </summary>
        private void setReadOnly(bool readOnly)
        {
            pluKindID.ReadOnly = readOnly;
            pluModelID.ReadOnly = readOnly;
            pluSeasonID.ReadOnly = readOnly;
            pluClothesVersionID.ReadOnly = readOnly;
            pluMatTypeID.ReadOnly = readOnly;
            pluItemID.ReadOnly = readOnly;
            pluSeriesID.ReadOnly = readOnly;
        }

        //检查是否属于系统默认的数据
        private bool CheckDefaultSystemData()
        {
            // True when the current row's StorerKind is 0, 4, 5, 6 or 7; such rows cannot be
            // deleted and their detail panel is locked. Returns false when there is no current
            // row.
            if (ObjSingle2.CurrentRow != null)
            {
                string strerKind = ObjSingle2.CurrentRow["StorerKind"].ToString();
                if (strerKind == "0" ||
                    strerKind == "4" ||
                    strerKind == "5" ||
                    strerKind == "6" ||
                    strerKind == "7")
                    return true;
            }
            return false;
        }


        //导出excel
        private void menuImportFormat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Writes an empty import template: one text column per grid column, except eight
            // excluded fields compared case-insensitively, plus one row of empty strings.
            if (gvList.Columns.Count > 0)
            {
                try
                {
                    DataTable dtShow = new DataTable();
                    for (int i = 0; i < gvList.Columns.Count; i++)
                    {
                        if (gvList.Columns[i].FieldName.ToString().ToUpper() != "IsUsed".ToUpper() &&
                            gvList.Columns[i].FieldName.ToString().ToUpper() != "IsFrozen".ToUpper() &&
                            gvList.Columns[i].FieldName.ToString().ToUpper() != "StorerKindName".ToUpper() &&
                            gvList.Columns[i].FieldName.ToString().ToUpper() != "Length".ToUpper() &&
                            gvList.Columns[i].FieldName.ToString().ToUpper() != "Width".ToUpper() &&
                            gvList.Columns[i].FieldName.ToString().ToUpper() != "High".ToUpper() &&
                            gvList.Columns[i].FieldName.ToString().ToUpper() != "Cubage".ToUpper() &&
                            gvList.Columns[i].FieldName.ToString().ToUpper() != "StoreLimitName".ToUpper() 
                            )
                        {
                            // Column names come from each GridColumn's ToString value.
                            dtShow.Columns.Add(gvList.Columns[i].ToString().Trim(),
                                typeof(System.String));
                        }
                    }
                    DataRow dr = dtShow.NewRow();
                    for (int i = 0; i < dtShow.Columns.Count; i++)
                    {
                        dr[i] = "";
                    }
                    dtShow.Rows.Add(dr);

                    // Hands the template table to FacPublic.DataTable2Excel with the form title.
                    FacPublic.DataTable2Excel(dtShow, this.Text);
                    dtShow.Dispose();
                }
                catch (Exception exp)
                {
                    HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("ExportError") + exp.Message,
                        FrmGetRes.GetInfo("Prompt"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("NoDataForExport"),
                    FrmGetRes.GetInfo("TitleInfo1"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion
        #region 通过excel模板导入库存信息
        //导入Excel
        private void menuImportExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Template columns come from the visible field metadata in ShowSequence order, minus
            // the same eight fields as the format export. Each column is named by FieldName, with
            // the language title as its caption.
            DataTable dtImport = new DataTable();
            ObjSingle2.FieldInfoTable.DefaultView.RowFilter = "ShowFlag = 1";
            // Only the RowFilter is cleared at the end; this sort stays on the shared view.
            ObjSingle2.FieldInfoTable.DefaultView.Sort = "ShowSequence";
            DataView dtEdit = ObjSingle2.FieldInfoTable.DefaultView;
            string languagetitle = SysParam.SystemLanguage + "FieldTitle";
            if (dtEdit.Count > 0)
            {
                for (int i = 0; i < dtEdit.Count; i++)
                {
                    
                    if (
                        dtEdit[i]["FieldName"].ToString() != "IsUsed" &&
                        dtEdit[i]["FieldName"].ToString() != "IsFrozen" &&
                        dtEdit[i]["FieldName"].ToString() != "StorerKindName" &&
                        dtEdit[i]["FieldName"].ToString() != "Length" &&
                        dtEdit[i]["FieldName"].ToString() != "Width" &&
                        dtEdit[i]["FieldName"].ToString() != "High" &&
                        dtEdit[i]["FieldName"].ToString() != "Cubage" &&
                        dtEdit[i]["FieldName"].ToString() != "StoreLimitName" 
                        )
                    {
                        dtImport.Columns.Add(dtEdit[i]["FieldName"].ToString(), System.Type.GetType("System.String"));
                        dtImport.Columns[dtImport.Columns.Count - 1].Caption = dtEdit[i][languagetitle].ToString();
                    }
                }
            }

            FrmPUB.FrmImportDataGuide frmImport = new FrmPUB.FrmImportDataGuide(dtImport, Module);

            // Rows returned by the import guide go to ImportStorer with the field view, which
            // still carries the ShowFlag filter at that point.
            if (frmImport.ShowDialog() == DialogResult.OK)
            {
                DataTable dtResult = frmImport.ReturnTable;
                if (dtResult.Rows.Count > 0)
                {
                    //返回数据处理

                    ImportStorer(dtResult, dtEdit); 

                }
            }
            dtImport.Dispose();


            // Clears the filter so later users of FieldInfoTable.DefaultView see every field
            // again.
            ObjSingle2.FieldInfoTable.DefaultView.RowFilter = "";
        }

        /// <summary>
        /// 导入基础数据
        /// </summary>
        /// <param name="dtImport"></param>
        private void ImportStorer(DataTable dtImport, DataView dv)
        {
            StringBuilder sbSaveString = new StringBuilder();

            List<string> AllRowSaveString = new List<string>();
            try
            {
                // One SQL statement per row is produced for the #Tmp_Import table and the
                // statements are joined with " ;", so three rows give "s1 ;s2 ;s3".
                AllRowSaveString = CommonCls.FuncLib.GetAllRowSaveSql("#Tmp_Import", dtImport);

                for (int i = 0; i <= AllRowSaveString.Count - 1; i++)
                {
                    if (sbSaveString.Length == 0)
                    {
                        sbSaveString.Append(AllRowSaveString[i]);
                    }
                    else
                    {
                        sbSaveString.Append(" ;" + AllRowSaveString[i]);
                    }
                }

                // GetStorerImport receives the company, the language and the batch, and returns
                // the processed rows with an IsWrong flag.
                DataSet ds = ObjSingle2.ExecEspecialOperate2("GetStorerImport", SysParam.Company, SysParam.SystemLanguage, sbSaveString.ToString());

               

                #region 数据导入到用户的临时数据导入表之后返回的结果集集合
                DataTable dtImportResult = ds.Tables[0];
                // IsNull(IsWrong,0) treats a null flag as valid. Rows with 0 form the save set and
                // rows with 1 the rejected set, so 10 rows with 2 flagged give counts of 8 and 2
                // in the message.
                dtImportResult.DefaultView.RowFilter = "IsNull(IsWrong,0) = 0";
                //合法临时表
                DataTable dtMatchForSave = dtImportResult.DefaultView.ToTable();
                dtImportResult.DefaultView.RowFilter = "";
                dtImportResult.DefaultView.RowFilter = "IsNull(IsWrong,0) = 1";
                //非法临时表
                DataTable dtNotMatch = dtImportResult.DefaultView.ToTable();

                string strShowMsg = FrmBasWMS_GetRes.GetInfo("StorerImportResultMsg");
                HKMessageBox.Show(String.Format(strShowMsg, dtMatchForSave.Rows.Count, dtNotMatch.Rows.Count));

                // FrmImportBasData opens only when some rows were rejected.
                if (dtNotMatch.Rows.Count > 0)
                {
                    FrmImportBasData frmImportStorerData = new
                      FrmImportBasData(Module, dv, dtMatchForSave, dtNotMatch);
                    frmImportStorerData.DTMatchForSave = dtMatchForSave;
                    frmImportStorerData.ShowDialog();
                }
                
                #endregion
            }
            catch
            {
                // Any failure, including a result set without a table, shows a generic import
                // error.
                HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("ImportDataError") + FrmBasWMS_GetRes.GetInfo("Error"),
                       FrmBasWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Receives the negated isChargeSimpleStorer flag. false hides the card, ABC, kind, season
        /// and used search filters, the item detail fields and their grid columns.
        /// </summary>
        private void SetPartSearchControls(bool show)
        {
            // The second detail tab is always hidden.
            xtpDetailPM.PageVisible = false;
            lblCardID.Visible = show;
            pluCardIDm.Visible = show;
            lblABC.Visible = show;
            lueABCm.Visible = show;
            lblKindID.Visible = show;
            pluKindIDm.Visible = show;
            lblSeasonID.Visible = show;
            pluSeasonIDm.Visible = show;
            lblIsUsed.Visible = show;
            lueIsUsed.Visible = show;

            SetPropertyVisiable(show);

            // Grid columns for item-related fields, hidden when isChargeSimpleStorer is set.
            string[] columns = new string[]{"CardID","CardCode","CardName","KindID","KindName","ItemName","SeasonID","SeasonCode","SeasonName","ABCType",
                "ABCTypeName","PickingType","PickingTypeName","CanMiscible","ClothesVersionName","MatTypeName","SeriesName","ModelName","StorerTypeName"};
            foreach (string col in columns)
            {
                if (gvList.Columns.ColumnByFieldName(col) != null) gvList.Columns.ColumnByFieldName(col).Visible = !isChargeSimpleStorer;                
            }

            if (pnlSearch != null && lblCardID != null)
            {
                // With the flag, the search panel height is cut to lblCardID's Y (67), hiding the
                // third row. Otherwise it is lueIsUsed's Y plus its height plus 2, that is 64 + 21
                // + 2 = 87.
                pnlSearch.Height = isChargeSimpleStorer ? this.lblCardID.Location.Y : this.lueIsUsed.Location.Y + this.lueIsUsed.Height + 2;
            }
        }

        /// <summary>
        /// Shows or hides the nine item-related lookups on the detail panel together with their
        /// labels.
        /// </summary>
        private void SetPropertyVisiable(bool show)
        {
            pluModelID.Visible = show;
            lbl_ModelID.Visible = show;
            pluStorerTypeID.Visible = show;
            lbl_StorerTypeID.Visible = show;
            pluCardID.Visible = show;
            lbl_CardID.Visible = show;
            pluItemID.Visible = show;
            lbl_ItemID.Visible = show;
            pluSeasonID.Visible = show;
            lbl_SeasonID.Visible = show;
            pluSeriesID.Visible = show;
            lbl_SeriesID.Visible = show;
            pluClothesVersionID.Visible = show;
            lbl_ClothesVersionID.Visible = show;
            pluKindID.Visible = show;
            lbl_KindID.Visible = show;
            pluMatTypeID.Visible = show;
            lbl_MatTypeID.Visible = show;
        }

        #endregion

        private void ReplaceControlName()
        {
            // When isChargeSimpleStorer is set, repoints each detail field to its PM_ counterpart,
            // so code that uses the plain field names acts on the second detail page's controls.
            if (isChargeSimpleStorer)
            {
                lbl_StockID = PM_lbl_StockID;
                lbl_ExtentCode = PM_lbl_ExtentCode;
                lbl_SubareaID = PM_lbl_SubareaID;
                lbl_PassagewayID = PM_lbl_PassagewayID;
                lbl_StorerCode = PM_lbl_StorerCode;
                lbl_StorerName = PM_lbl_StorerName;
                lbl_StoreLimit = PM_lbl_StoreLimit;
                lbl_StorerTypeID = PM_lbl_StorerTypeID;
                lbl_StorerDirec = PM_lbl_StorerDirec;
                lbl_ShelfTypeID = PM_lbl_ShelfTypeID;
                lbl_StorerKind = PM_lbl_StorerKind;
                lbl_Remark = PM_lbl_Remark;
                lbl_Length = PM_lbl_Length;
                lbl_Width = PM_lbl_Width;
                lbl_High = PM_lbl_High;
                pluStockID = PM_pluStockID;
                gluExtentCode = PM_gluExtentCode;
                pluSubareaID = PM_pluSubareaID;
                pluPassagewayID = PM_pluPassagewayID;
                txtWayAreaCode = PM_txtWayAreaCode;
                txtRankLayCode = PM_txtRankLayCode;
                txtStorerName = PM_txtStorerName;
                gluStoreLimit = PM_gluStoreLimit;
                pluStorerTypeID = PM_pluStorerTypeID;
                gluStorerDirec = PM_gluStorerDirec;
                gluShelfTypeID = PM_gluShelfTypeID;
                gluStorerKind = PM_gluStorerKind;
                chkIsFrozen = PM_chkIsFrozen;
                txtRemark = PM_txtRemark;
                txtLength = PM_txtLength;
                txtWidth = PM_txtWidth;
                txtHigh = PM_txtHigh;
                txtCubage = PM_txtCubage;
                chkIsUsed = PM_chkIsUsed;
                chkAllowUsed = PM_chkAllowUsed;
                grbCubagePara = PM_grbCubagePara;
                pnlDetail = pnlDetailPM;
            }
        }
    }
}
