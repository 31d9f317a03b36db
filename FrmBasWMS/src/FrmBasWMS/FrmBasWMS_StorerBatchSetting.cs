/*
 * A batch editor for storage locations (storer rows), working on one in-memory table, dtMaster.
 * GetStorerDetailData turns the top-panel filters and the scanned storer-code list into an SQL
 * condition in wheresql, loads the matching rows and binds them to gvDetail. The user ticks rows
 * through the Flag column or the select links, then uses the "unitize" links to copy one lookup or
 * check value into every ticked row that IsCanModify allows. Each batch edit marks rows with
 * HaveChange and rebuilds sqlInsert from all marked rows. BtnPost then sends sqlInsert together
 * with the last-used wheresql in mode 1, and IsChange keeps Post/Cancel and Refresh mutually
 * exclusive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using CommonCls;
using FrmPUB;
using FacPUB;
using FacBasic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;

namespace FrmBasWMS
{
    public partial class FrmBasWMS_StorerBatchSetting : FrmGeneralBase
    {
        #region Menber

        /// <summary>
        /// True means pressing Enter in txtStorerCode adds the code to lstStorerCode, and false
        /// means it removes it; F4 or btnOperaStorer toggles it.
        /// </summary>
        private bool IsAddSubtract = true;//加减状态标识。
        /// <summary>
        /// Set to the lookup's ID each time a lookup opens through plu_LookUpOpen.
        /// </summary>
        private string PluOldValue = "";
        /// <summary>
        /// Module code passed to HKEMLookUpData.GetBaseData so the lookups fetch the data set for
        /// this screen.
        /// </summary>
        private string BillmoduleCode = "WMS_StorerBatchSetting";
        /// <summary>
        /// Scratch copy of dtMaster that BatchSetting filters; it is reset to null after every
        /// reload.
        /// </summary>
        DataTable dt = null; //设置数据
        /// <summary>
        /// Condition built by the last GetStorerDetailData call; BtnPost reuses it, so a post
        /// applies to the last query and not to filters edited since.
        /// </summary>
        private string wheresql = string.Empty;  //记录查询条件
        /// <summary>
        /// Statements that insert every row marked HaveChange into #Tmp_Storer; BatchSetting
        /// replaces the whole list on each successful batch edit.
        /// </summary>
        List<string> sqlInsert = new List<string>();
        #endregion

        public FrmBasWMS_StorerBatchSetting()
        {
            // dtMaster is given an empty table here so later null checks and DefaultView access
            // work before the first query.
            InitializeComponent();
            dtMaster = new DataTable();
            SetLabelTitle();
            InitLookUpEdit();
            //选择列
            if (gvDetail.Columns["Flag"] != null)
            {
                // The selection column stores integers, 1 when ticked and 0 when not, which is
                // what SelectData and BatchSetting compare against.
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit check_model = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                check_model.ValueUnchecked = 0;
                check_model.ValueChecked = 1;
                gvDetail.Columns["Flag"].ColumnEdit = check_model;
            }
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail.OptionsCustomization.AllowFilter = false;
            if (gvDetail.Columns["Flag"] != null && gvDetail.Columns["StorerCode"] != null)
            {
                // Flag gets a custom summary whose text comes from the "RowCount" resource, while
                // StorerCode shows a plain row count under the grid.
                gvDetail.Columns["Flag"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gvDetail.Columns["Flag"].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");
                gvDetail.Columns["StorerCode"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                gvDetail.Columns["StorerCode"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            // Edits typed into the grid are pushed straight into dtMaster through this handler.
            gvDetail.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gvDetail_CellValueChanging);
        }
        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);
            // The base form's Refresh, Post and Cancel buttons are forced visible; their enabled
            // state is then managed by IsChange.
            BtnRefresh.Visibility = BarItemVisibility.Always;
            BtnPost.Visibility = BarItemVisibility.Always;
            BtnCancel.Visibility = BarItemVisibility.Always;

            this.BtnPost.ItemClick += new ItemClickEventHandler(BtnPost_ItemClick);//提交
            this.BtnCancel.ItemClick += new ItemClickEventHandler(BtnCancel_ItemClick);//取消

            this.KeyDown += new KeyEventHandler(FrmBasWMS_StorerBatchSetting_KeyDown);
        }

        #region Button Click
        protected override void BtnExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Builds a file-name suffix from the server date by concatenating year, month and day
            // without zero padding.
            string dateday = FacPUB.SysParam.StaticServerShortDate.Year.ToString()
               + FacPUB.SysParam.StaticServerShortDate.Month.ToString()
               + FacPUB.SysParam.StaticServerShortDate.Day.ToString();


            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Excel 2003 files|*.xls|Excel 2007 files|*.xlsx|All files|*.*";
            save.FileName = this.Text + dateday;
            if (save.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex is 1-based, so 1 is the .xls entry; every other choice, "All files"
                // included, is written as .xlsx in text mode to a single file.
                if (save.FilterIndex == 1)
                {
                    gvDetail.ExportToXls(save.FileName, false);
                }
                else
                {
                    XlsxExportOptions customAppOptions = new XlsxExportOptions();
                    customAppOptions.TextExportMode = TextExportMode.Text;
                    customAppOptions.ExportMode = XlsxExportMode.SingleFile;
                    gvDetail.ExportToXlsx(save.FileName, customAppOptions);
                }
                // Confirms the export by showing the saved path after a resource prefix.
                HKMessageBox.Show(FacPUB.Resource.GetInfo("BillInfo35") + save.FileName);
            }
            save = null;
        }
        #region "查询"
        protected override void BtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Refresh just reruns the query with the current filter controls.
            GetStorerDetailData();
        }
        #endregion

        #region 增加
        /// <summary>
        /// Copies a changed cell value into the dtMaster row behind the focused grid row, found
        /// through its index in dtMaster.DefaultView. Null-like values (DBNull or empty text) are
        /// ignored, as are rows with negative handles such as group or new rows. Any exception is
        /// swallowed, so a failed write leaves the row unchanged without a message.
        /// </summary>
        private void gvDetail_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Value != System.DBNull.Value && e.Value.ToString() != string.Empty)
                {
                    if (gvDetail.FocusedRowHandle >= 0)
                    {
                        DataRowView drv = dtMaster.DefaultView[gvDetail.GetFocusedDataSourceRowIndex()];
                        drv.Row[e.Column.FieldName] = e.Value;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        #region 提交
        protected override void BtnPost_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.BtnPost_ItemClick(sender, e);
            string strsql = string.Empty;
            // Joins all pending statements into one batch separated by spaces; if nothing was
            // edited, the batch is empty.
            for (int i = 0; i < sqlInsert.Count; i++)
            {
                strsql = strsql + " " + sqlInsert[i];
            }

            // Every single quote in both the statement batch and the saved condition is doubled
            // before they are handed over; mode 1 is the save call, while GetStorerDetailData uses
            // mode 0 to read.
            FrmBasWMSEspecial.StorerBatchSetting(strsql.Replace("'", "''"), wheresql.Replace("'", "''"),1);
            // Only the buttons are reset here; the grid, dtMaster and sqlInsert keep their current
            // contents.
            IsChange(false);
        }
        #endregion
        #region 取消
        protected override void BtnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.BtnCancel_ItemClick(sender, e);
            // Cancel drops unsaved edits by reloading from the database, which also clears every
            // HaveChange mark.
            IsChange(false);
            GetStorerDetailData();
        }
        #endregion
        #region 退出
        protected override void BtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Post being enabled means a batch edit is pending, so the user must confirm before
            // leaving without saving.
            if (BtnPost.Enabled)
            {
                DialogResult rs = HKMessageBox.Show(FrmGetRes.GetInfo("formDataNoSaveSureAbandon"), FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (rs == DialogResult.Cancel)
                    return;
            }
            base.BtnExit_ItemClick(sender, e);
        }
        #endregion
        #endregion
        #region Fun
        /// <summary>
        /// Replaces the designer's fixed captions with localized resource texts for labels, link
        /// labels, check boxes and grid columns; btnOperaStorer starts with the "add" caption to
        /// match IsAddSubtract being true.
        /// </summary>
        private void SetLabelTitle()
        {
            btnOperaStorer.Text = FrmBasWMS_GetRes.GetInfo("ScanQtyAdd") + "(F4)";

            lbl_StockID.Text = FrmBasWMS_GetRes.GetInfo("Stock");
            lbl_SubAreaID.Text = FrmBasWMS_GetRes.GetInfo("SubareaID");
            lbl_PassagewayID.Text = FrmBasWMS_GetRes.GetInfo("Passageway");
            lblStorerCode.Text = FrmBasWMS_GetRes.GetInfo("MaterialStorerCode");
            lbl_ABCType.Text = FrmBasWMS_GetRes.GetInfo("ABCType");
            lbl_CardID.Text = FrmBasWMS_GetRes.GetInfo("lblCardName");
            lbl_KindID.Text = FrmBasWMS_GetRes.GetInfo("MaterialKind");
            lbl_ModelID.Text = FrmBasWMS_GetRes.GetInfo("MaterialModel");
            lbl_SeasonID.Text = FrmBasWMS_GetRes.GetInfo("Season");
            lbl_StorerTypeID.Text = FrmBasWMS_GetRes.GetInfo("StorerType");
            lbl_ExtentCode.Text = FrmBasWMS_GetRes.GetInfo("ExtentCode");
            
            lblCardID.Text = FrmBasWMS_GetRes.GetInfo("UnitizeCardName");
            lblKindID.Text = FrmBasWMS_GetRes.GetInfo("UnitizeKind");
            lblModelID.Text = FrmBasWMS_GetRes.GetInfo("UnitizeModel");
            lblSeasonID.Text = FrmBasWMS_GetRes.GetInfo("UnitizeSeason");
            lblStorerTypeID.Text = FrmBasWMS_GetRes.GetInfo("UnitizeStorerType");
            lblCanMiscible.Text = FrmBasWMS_GetRes.GetInfo("UnitizeMiscible");
            lblIsFrozen.Text = FrmBasWMS_GetRes.GetInfo("UnitzeFrozen");

            chkCanMiscible.Text = FrmBasWMS_GetRes.GetInfo("CanMiscible");
            chkIsFrozen.Text = FrmBasWMS_GetRes.GetInfo("Frozen");

            lklSelectAll.Text = FrmBasWMS_GetRes.GetInfo("SelectAll");
            lklMSReSelect.Text = FrmBasWMS_GetRes.GetInfo("SelectInverse");
            lklMSCancleAll.Text = FrmBasWMS_GetRes.GetInfo("SelectAllUnSelect");

            gvcFlag.Caption = FrmBasWMS_GetRes.GetInfo("Select");
            gvcStorerCode.Caption = FrmBasWMS_GetRes.GetInfo("MaterialStorerCode");
            gvcStockName.Caption = FrmBasWMS_GetRes.GetInfo("Stock");
            gvcSubArea.Caption = FrmBasWMS_GetRes.GetInfo("SubareaID");
            gvcPassWay.Caption = FrmBasWMS_GetRes.GetInfo("Passageway");
            gvcABCType.Caption = FrmBasWMS_GetRes.GetInfo("ABCType");
            gvcCardName.Caption = FrmBasWMS_GetRes.GetInfo("lblCardName");
            gvcKindName.Caption = FrmBasWMS_GetRes.GetInfo("MaterialKind");
            gvcModelName.Caption = FrmBasWMS_GetRes.GetInfo("MaterialModel");
            gvcSeasonName.Caption = FrmBasWMS_GetRes.GetInfo("Season");
            gvcStorerTypeName.Caption = FrmBasWMS_GetRes.GetInfo("StorerType");
            gvcCanMiscible.Caption = FrmBasWMS_GetRes.GetInfo("CanMiscible");
            gvcIsFrozen.Caption = FrmBasWMS_GetRes.GetInfo("Frozen");

            BarPrint.Caption = BtnPrint.Caption;
        }
        
        /// <summary>
        /// Limits a sub-area or passageway lookup to usable rows (AllowUsed=1) of the current
        /// company inside the stock picked in pluStockID. The cached base data for the module is
        /// cleared first, so the list is fetched fresh each time it opens.
        /// </summary>
        private void SubareaWay_LookUpOpen(object sender, EventArgs e)
        {
            HK.Controls.PopupLookUpEdit plu = (HK.Controls.PopupLookUpEdit)sender;
            plu.DataFilter = " CompanyID = '" + SysParam.Company + "' And StockID ='" + pluStockID.IDValue + "' And AllowUsed=1";
            FacPUB.BaseData.SetBaseData(plu.DataModuleCode, null);
            plu.DataSource = FacPUB.LookUpData.GetBaseData("Storer", plu.DataModuleCode, plu.DataFilter);
        }
        /// <summary>
        /// When a model is chosen, only the storer types linked to that model are offered; with no
        /// model, or when the model has no linked types, every usable type of the company is
        /// listed.
        /// </summary>
        private void pluStorerTypeID_LookUpOpen(object sender, EventArgs e)
        {
            HK.Controls.PopupLookUpEdit plu = (HK.Controls.PopupLookUpEdit)sender;
            string strFilter = string.Empty;
            if (pluModelID.IDValue.Trim() != string.Empty)
            {
                string strwhere = SysParam.Company + "' And ModelID ='" + pluModelID.IDValue.Trim() + "'";
                DataTable dt = FrmBasWMSEspecial.GetStorerTypeID(strwhere);
                string strstorertype = string.Empty;
                if (dt.Rows.Count > 0)
                {
                    // Builds a quoted comma list of type IDs; rows A and B give "'A','B'", ready
                    // for the In (...) clause.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (strstorertype.Length == 0)
                        {
                            strstorertype = "'" + dt.Rows[0][0].ToString() + "'";
                        }
                        else
                        {
                            strstorertype = strstorertype + ",'" + dt.Rows[i][0].ToString() + "'";
                        }
                    }
                }
                if (strstorertype.Length>0)
                {
                    strFilter = " CompanyID = '" + SysParam.Company + "' And StorerTypeID In (" + strstorertype + ") And AllowUsed=1";
                }
                else
                {
                    strFilter = " CompanyID = '" + SysParam.Company + "' And AllowUsed=1";
                }
            }
            else
            {
                strFilter = " CompanyID = '" + SysParam.Company + "' And AllowUsed=1";
            }
            plu.DataFilter = strFilter;
            plu.DataSource = FacPUB.LookUpData.GetBaseData("Storer", plu.DataModuleCode, plu.DataFilter);
        }

        private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(1);
        }
        private void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(2);
        }
        private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(0);
        }
        /// <summary>
        /// Changes the Flag of every row that passes the grid's current filter: 1 ticks all, 0
        /// clears all, and 2 inverts each row.
        /// </summary>
        private void SelectData(int _type)
        {
            if (dtMaster != null && dtMaster.DefaultView.Count > 0 && gvDetail.RowCount > 0)
            {
                if (gvDetail.Columns["Flag"] != null)
                {
                    // The filter on Flag itself is cleared first; otherwise changing flags could
                    // drop rows out of the filtered view while the loop walks it.
                    gvDetail.Columns["Flag"].ClearFilter();
                }

                // The grid's filter is copied to the table's view so that only the rows the user
                // can see are changed.
                dtMaster.DefaultView.RowFilter = gvDetail.RowFilter;

                for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                {
                    if (_type != 2)
                    {
                        // For 0 and 1 the target value is _type itself, and rows that already
                        // match are left untouched.
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                        {
                            dtMaster.DefaultView[i]["Flag"] = _type;
                            dtMaster.DefaultView[i].EndEdit();
                        }
                    }
                    else
                    {
                        // Inversion: a row with Flag 0 becomes 1 and any other value becomes 0.
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) == 0)
                        {
                            dtMaster.DefaultView[i]["Flag"] = 1;
                        }
                        else
                        {
                            dtMaster.DefaultView[i]["Flag"] = 0;
                        }
                        dtMaster.DefaultView[i].EndEdit();
                    }
                }

                dtMaster.DefaultView.RowFilter = gvDetail.RowFilter;
            }
        }
        private void lblCardID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BatchSetting(gluCardID, "CardID", "CardName",FrmBasWMS_GetRes.GetInfo("WmsPleaseChooseCard"));
        }
        private void lblKindID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BatchSetting(gluKindID, "KindID", "KindName",FrmBasWMS_GetRes.GetInfo("WmsPleaseChooseKind"));
        }

        private void lblModelID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BatchSetting(gluModelID, "ModelID", "ModelName",FrmBasWMS_GetRes.GetInfo("WmsPleaseChooseModel"));
        }

        private void lblSeasonID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BatchSetting(gluSeasonID, "SeasonID", "SeasonName",FrmBasWMS_GetRes.GetInfo("WmsPleaseChooseSeason"));
        }

        private void lblStorerTypeID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BatchSetting(gluStorerTypeID, "StorerTypeID", "StorerTypeName", FrmBasWMS_GetRes.GetInfo("WmsPleaseChooseStorerType"));
        }
        private void lblCanMiscible_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BatchSetting(chkCanMiscible, "CanMiscible", "", "");
        }
        private void lblIsFrozen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BatchSetting(chkIsFrozen, "IsFrozen", "", "");
        }
        /// <summary>
        /// Copies one value into every ticked row of dtMaster. A GridLookUpEdit supplies an ID for
        /// fieldName and its display text for dscName, and a CheckEdit supplies 1 or 0. Each
        /// updated row is marked HaveChange=1, and afterwards sqlInsert is rebuilt from all marked
        /// rows, so edits from several calls add up until Post or Cancel.
        /// </summary>
        private void BatchSetting(Control ctl, string fieldName, string dscName, string error)
        {
            if (gvDetail.DataRowCount == 0)
                return;

            // A copy is filtered here so the check for ticked rows leaves the bound view's filter
            // alone.
            dt = dtMaster.Copy();
            dt.DefaultView.RowFilter = " Flag = 1";
            if (dt.DefaultView.Count == 0)
            {
                // With nothing ticked, the user is told to select rows, and the data is reloaded,
                // which also throws away earlier unsaved batch edits.
                HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("wmsChooseSetData"));
                IsChange(false);
                GetStorerDetailData();
                return;
            }
            else
            {
                // The control kind is recognised by comparing its type name, ignoring case.
                if (ctl.GetType().Name.ToLower() == "GridLookUpEdit".ToLower())
                {
                    // An empty lookup shows the caller's own "please choose" message and changes
                    // nothing.
                    if (((GridLookUpEdit)ctl).EditValue != null && ((GridLookUpEdit)ctl).EditValue.ToString().Trim() != string.Empty)
                    {
                        try
                        {
                            for (int i = 0; i < dtMaster.Rows.Count; i++)
                            {
                                if (dtMaster.Rows[i]["Flag"].ToString().Trim() == "1")
                                {
                                    // Rows whose kind and extent code forbid this field are
                                    // skipped silently, so only part of the ticked rows may
                                    // change.
                                    if (IsCanModify(dtMaster.Rows[i], fieldName))
                                    {
                                        dtMaster.Rows[i][fieldName] = ((GridLookUpEdit)ctl).EditValue.ToString().Trim();
                                        dtMaster.Rows[i]["HaveChange"] = 1;
                                        dtMaster.Rows[i][dscName] = ctl.Text;
                                        dtMaster.Rows[i].EndEdit();
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("BatchSettingStorerFail") + ex.ToString());
                            return;
                        }
                    }
                    else
                    {
                        HKMessageBox.Show(error);
                        return;
                    }
                }
                if (ctl.GetType().Name.ToLower() == "CheckEdit".ToLower())
                {
                    try
                    {
                        for (int i = 0; i < dtMaster.Rows.Count; i++)
                        {
                            if (dtMaster.Rows[i]["Flag"].ToString().Trim() == "1")
                            {
                                if (IsCanModify(dtMaster.Rows[i], fieldName))
                                {
                                    // The check box state is stored as 1 or 0, matching the
                                    // integer Flag convention.
                                    dtMaster.Rows[i][fieldName] = ((CheckEdit)ctl).Checked ? 1 : 0;
                                    dtMaster.Rows[i]["HaveChange"] = 1;
                                    dtMaster.Rows[i].EndEdit();
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("BatchSettingStorerFail") + e.ToString());
                        return;
                    }
                }
                // A fresh copy filtered on HaveChange gathers every row changed so far, not only
                // those changed by this call.
                dt = dtMaster.Copy();
                dt.DefaultView.RowFilter = " HaveChange = 1";
                sqlInsert = FuncLib.GetAllRowSaveSql("#Tmp_Storer", dt.DefaultView.ToTable());
                IsChange(true);
            }
        }

        /// <summary>
        /// Decides from StorerKind and ExtentCode whether fieldName may be changed on a row. Kind 2
        /// with extent 0 allows every field. Kind 2 with extent 1 allows every field except KindID,
        /// ModelID and SeasonID, so a ModelID edit skips it while CardID goes through. Kind 3 with
        /// extent 3 allows only IsFrozen. Every other pair, an empty one included, allows nothing.
        /// Field names are compared without regard to case.
        /// </summary>
        private bool IsCanModify(DataRow dr, string fieldName)
        {
            if (dr["StorerKind"].ToString() == "2" && dr["ExtentCode"].ToString() == "0")
            {
                return true;
            }
            else if (dr["StorerKind"].ToString() == "2" && dr["ExtentCode"].ToString() == "1")
            {
                if (fieldName.ToUpper() == "KindID".ToUpper() || fieldName.ToUpper() == "ModelID".ToUpper() || fieldName.ToUpper() == "SeasonID".ToUpper())
                {
                    return false;
                }
                return true;
            }
            else if (dr["StorerKind"].ToString() == "3" && dr["ExtentCode"].ToString() == "3")
            {
                if (fieldName.ToUpper() == "IsFrozen".ToUpper())
                {
                    return true;
                }
                return false;
            }
            else
                return false;
        }


        /// <summary>
        /// True while edits are pending: Post and Cancel are enabled and Refresh is disabled, so a
        /// reload cannot silently discard the edits. False reverses all three.
        /// </summary>
        private void IsChange(bool canSave)
        {
            BtnPost.Enabled = canSave;
            BtnCancel.Enabled = canSave;
            BtnRefresh.Enabled = !canSave;
        }
        #region "基础资料显示"
        /// <summary>
        /// Stores the lookup's current ID in PluOldValue before loading its data for this module
        /// with the lookup's own filter.
        /// </summary>
        protected override void plu_LookUpOpen(object sender, EventArgs e)
        {
            HK.Controls.PopupLookUpEdit plu = (HK.Controls.PopupLookUpEdit)sender;
            PluOldValue = plu.IDValue.Trim();
            plu.DataSource = HKEMLookUpData.GetBaseData(BillmoduleCode, plu.DataModuleCode,plu.DataFilter );
        }
        /// <summary>
        /// Refresh clears the cached base data for the lookup's module, so the next fetch reads
        /// current data.
        /// </summary>
        protected override void plu_LookUpRefresh(object sender, EventArgs e)
        {
            HK.Controls.PopupLookUpEdit plu = (HK.Controls.PopupLookUpEdit)sender;
            FacPUB.BaseData.SetBaseData(plu.DataModuleCode, null);
            plu.DataSource = HKEMLookUpData.GetBaseData(BillmoduleCode, plu.DataModuleCode, plu.DataFilter);
        }
        #endregion
        protected override void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            base.plu_LookUpOpenBase(sender, e);
        }
        #endregion
        #region "获取数据"
        /// <summary>
        /// Turns each filled filter control into an extra " And B.column ..." clause. Multi-select
        /// lookups give their WhereValue list to In (...), the ABC value is placed unquoted after
        /// "=", and the scanned codes are quoted one by one. An empty filter leaves wheresql empty,
        /// and all rows the read call returns are shown.
        /// </summary>
        private void GetStorerDetailData()
        {
            wheresql = string.Empty;
            if (pluStockID.IDValue.Trim() != string.Empty)
            {
                wheresql = wheresql + " And B.StockID In(" + pluStockID.WhereValue + ") ";
            }
            if (pluSubAreaID.IDValue.Trim() != string.Empty)
            {
                wheresql = wheresql + " And B.SubAreaID In (" + pluSubAreaID.WhereValue + ") ";
            }
            if (pluPassagewayID.IDValue.Trim() != string.Empty)
            {
                wheresql = wheresql + " And B.PassagewayID In (" + pluPassagewayID.WhereValue + ") ";
            }
            if (lueABC.EditValue!=null&&lueABC.EditValue.ToString().Trim()!=string.Empty)
            {
                wheresql = wheresql + " And B.ABCType = " + lueABC.EditValue.ToString().Trim() + " ";
            }
            if (pluCardID.IDValue.Trim() != string.Empty)
            {
                wheresql = wheresql + " And B.CardID In (" + pluCardID.WhereValue + ")";
            }
            if (pluKindID.IDValue.Trim() != string.Empty)
            {
                wheresql = wheresql + " And B.KindID In (" + pluKindID.WhereValue + ")";
            }
            if (pluModelID.IDValue.Trim() != string.Empty)
            {
                wheresql = wheresql + " And B.ModelID In (" + pluModelID.WhereValue + ")";
            }
            if (pluSeasonID.IDValue.Trim() != string.Empty)
            {
                wheresql = wheresql + " And B.SeasonID In (" + pluSeasonID.WhereValue + ")";
            }
            if (pluStorerTypeID.IDValue.Trim() != string.Empty)
            {
                wheresql = wheresql + " And B.StorerTypeID In (" + pluStorerTypeID.WhereValue + ")";
            }
            // Unlike the other lookups, this IDValue is compared without trimming.
            if (pluExtentCode.IDValue != string.Empty)
            {
                wheresql = wheresql + " And B.ExtentCode In(" + pluExtentCode.WhereValue.Trim() + ")";
            }
            if (lstStorerCode.ItemCount > 0)
            {
                string strwhere = string.Empty;
                // Each code has its quotes doubled and is then wrapped in quotes, so items A01 and
                // B'2 become "'A01','B''2'".
                for (int i = 0; i < lstStorerCode.Items.Count; i++)
                {
                    string storerCode = lstStorerCode.Items[i].ToString().Replace("'", "''");
                    if (strwhere.Length == 0)
                    {
                        strwhere = "'" + storerCode + "'";
                    }
                    else
                    {
                        strwhere = strwhere + ",'" + storerCode + "'";
                    }
                }
                wheresql = wheresql + " And B.StorerCode In (" + strwhere + ")";
            }
            // Mode 0 with an empty statement batch reads the rows; the condition's quotes are
            // doubled once more at this point.
            dtMaster = FrmBasWMSEspecial.StorerBatchSetting("", wheresql.Replace("'", "''"),0);
            // The grid is bound to the table's default view, which is the view that SelectData and
            // the cell handler index into.
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();
            // After binding, only Flag is editable and IsFrozen is read-only; other values change
            // only through the batch links.
            gvcFlag.OptionsColumn.AllowEdit = true;
            gvcIsFrozen.OptionsColumn.AllowEdit =false ;
            dt = null; //修改数据为空。
        }
        #endregion

        /// <summary>
        /// Toggles between add and remove mode for scanned storer codes and changes the button
        /// caption to match.
        /// </summary>
        private void btnOperaStorer_Click(object sender, EventArgs e)
        {
            if (IsAddSubtract)
            {
                IsAddSubtract = false;
                btnOperaStorer.Text = FrmBasWMS_GetRes.GetInfo("ScanQtyLess") + "(F4)";
            }
            else
            {
                IsAddSubtract = true;
                btnOperaStorer.Text = FrmBasWMS_GetRes.GetInfo("ScanQtyAdd") + "(F4)";
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form whichever control has focus.
        /// </summary>
        private void FrmBasWMS_StorerBatchSetting_KeyDown(object sender, KeyEventArgs e)
        {
            //加减切换
            if (e.KeyCode == Keys.F4)
            {
                // F4 has an effect only while the toggle button is both enabled and visible.
                if (btnOperaStorer.Enabled && btnOperaStorer.Visible)
                {
                    btnOperaStorer_Click(btnOperaStorer, e);
                }
            }

            //储位代码
            if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
            {
                // On Enter, a code already in the list is removed only in remove mode, and a new
                // code is added only in add mode. Scanning A01 twice in add mode keeps one entry,
                // and a missing code in remove mode does nothing.
                if (lstStorerCode.Items.IndexOf(txtStorerCode.Text.Trim()) >= 0)
                {
                    if (IsAddSubtract)
                    {
                        return;
                    }

                    lstStorerCode.Items.Remove(txtStorerCode.Text.Trim());
                }
                else
                {
                    if (IsAddSubtract)
                    {
                        lstStorerCode.Items.AddRange(new object[] { txtStorerCode.Text.Trim() });
                    }
                }
            }
        }
    }
}
