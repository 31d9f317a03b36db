namespace FrmBasWMS
{
    partial class FrmBasWMS_Storer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnFirst = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnPrior = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnNext = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnLast = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnLocate = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnFilter = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnPrint = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnExcel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnEdit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnDelete = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnPost = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnCancel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.MenuAdd = new DevExpress.XtraBars.BarButtonItem();
            this.MenuSave = new DevExpress.XtraBars.BarButtonItem();
            this.MenuCancel = new DevExpress.XtraBars.BarButtonItem();
            this.MenuPosition = new DevExpress.XtraBars.BarButtonItem();
            this.MenuFind = new DevExpress.XtraBars.BarButtonItem();
            this.MenuNextPosition = new DevExpress.XtraBars.BarButtonItem();
            this.MenuHelp = new DevExpress.XtraBars.BarButtonItem();
            this.MenuEdit = new DevExpress.XtraBars.BarButtonItem();
            this.MenuDel = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.HKToolImageList = new System.Windows.Forms.ImageList(this.components);
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Export = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_ExportExcel = new DevExpress.XtraBars.BarButtonItem();
            this.btnImport = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ExcelImportMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.menuImportExcel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.menuImportFormat = new DevExpress.XtraBars.BarLargeButtonItem();
            this.xtabMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtpList = new DevExpress.XtraTab.XtraTabPage();
            this.pnlList = new DevExpress.XtraEditors.XtraScrollableControl();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtpDetail = new DevExpress.XtraTab.XtraTabPage();
            this.pnlDetail = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtStorerName = new DevExpress.XtraEditors.TextEdit();
            this.txtWayAreaCode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Remark = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StorerKind = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StoreLimit = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ABCType = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ShelfTypeID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_KindID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ItemID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_PickingType = new DevExpress.XtraEditors.LabelControl();
            this.lbl_CardID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_PassagewayID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StorerTypeID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ExtentCode = new DevExpress.XtraEditors.LabelControl();
            this.lbl_SubareaID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StorerName = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StockID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StorerCode = new DevExpress.XtraEditors.LabelControl();
            this.gluShelfTypeID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView10 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.chkIsFrozen = new DevExpress.XtraEditors.CheckEdit();
            this.chkCanMiscible = new DevExpress.XtraEditors.CheckEdit();
            this.gluExtentCode = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView11 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluPickingType = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView12 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluStoreLimit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView13 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluStorerKind = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView14 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluABCType = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView15 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_SeasonID = new DevExpress.XtraEditors.LabelControl();
            this.grbCubagePara = new System.Windows.Forms.GroupBox();
            this.lbl_Cubage = new System.Windows.Forms.Label();
            this.lbl_High = new System.Windows.Forms.Label();
            this.lbl_Width = new System.Windows.Forms.Label();
            this.lbl_Length = new System.Windows.Forms.Label();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txtCubage = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.txtHigh = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.txtWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txtLength = new DevExpress.XtraEditors.TextEdit();
            this.chkAllowUsed = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsUsed = new DevExpress.XtraEditors.CheckEdit();
            this.txtRankLayCode = new DevExpress.XtraEditors.TextEdit();
            this.pluPassagewayID = new HK.Controls.PopupLookUpEdit();
            this.pluSubareaID = new HK.Controls.PopupLookUpEdit();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.pluSeasonID = new HK.Controls.PopupLookUpEdit();
            this.lbl_SeriesID = new DevExpress.XtraEditors.LabelControl();
            this.pluStorerTypeID = new HK.Controls.PopupLookUpEdit();
            this.gluStorerDirec = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_StorerDirec = new DevExpress.XtraEditors.LabelControl();
            this.xtpDetailPM = new DevExpress.XtraTab.XtraTabPage();
            this.pnlDetailPM = new DevExpress.XtraEditors.XtraScrollableControl();
            this.PM_pluStorerTypeID = new HK.Controls.PopupLookUpEdit();
            this.PM_pluStockID = new HK.Controls.PopupLookUpEdit();
            this.PM_pluPassagewayID = new HK.Controls.PopupLookUpEdit();
            this.PM_pluSubareaID = new HK.Controls.PopupLookUpEdit();
            this.PM_chkAllowUsed = new DevExpress.XtraEditors.CheckEdit();
            this.PM_chkIsUsed = new DevExpress.XtraEditors.CheckEdit();
            this.PM_grbCubagePara = new System.Windows.Forms.GroupBox();
            this.PM_lbl_Cubage = new System.Windows.Forms.Label();
            this.PM_lbl_High = new System.Windows.Forms.Label();
            this.PM_lbl_Width = new System.Windows.Forms.Label();
            this.PM_lbl_Length = new System.Windows.Forms.Label();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.PM_txtCubage = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.PM_txtHigh = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.PM_txtWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.PM_txtLength = new DevExpress.XtraEditors.TextEdit();
            this.PM_txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.PM_chkIsFrozen = new DevExpress.XtraEditors.CheckEdit();
            this.PM_gluStorerKind = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView17 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PM_gluStorerDirec = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PM_gluStoreLimit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PM_gluExtentCode = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PM_gluShelfTypeID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView24 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PM_txtStorerName = new DevExpress.XtraEditors.TextEdit();
            this.PM_txtRankLayCode = new DevExpress.XtraEditors.TextEdit();
            this.PM_txtWayAreaCode = new DevExpress.XtraEditors.TextEdit();
            this.PM_lbl_Remark = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_StorerDirec = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_StorerKind = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_StoreLimit = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_ShelfTypeID = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_PassagewayID = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_StorerTypeID = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_ExtentCode = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_SubareaID = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_StorerName = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_StockID = new DevExpress.XtraEditors.LabelControl();
            this.PM_lbl_StorerCode = new DevExpress.XtraEditors.LabelControl();
            this.pnlSearch = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblExtentCode = new DevExpress.XtraEditors.LabelControl();
            this.lblIsUsed = new DevExpress.XtraEditors.LabelControl();
            this.lblIsFrozen = new DevExpress.XtraEditors.LabelControl();
            this.lblABC = new System.Windows.Forms.Label();
            this.lblItemID = new System.Windows.Forms.Label();
            this.lueStorerKindm = new DevExpress.XtraEditors.LookUpEdit();
            this.lblStorerKind = new DevExpress.XtraEditors.LabelControl();
            this.pluSeasonIDm = new HK.Controls.PopupLookUpEdit();
            this.txtStorerCodeLocate = new DevExpress.XtraEditors.TextEdit();
            this.txtStorerCodem = new DevExpress.XtraEditors.TextEdit();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.lblStorerTypeID = new DevExpress.XtraEditors.LabelControl();
            this.lblPassagewayID = new DevExpress.XtraEditors.LabelControl();
            this.lblSubareaID = new DevExpress.XtraEditors.LabelControl();
            this.lblStockID = new DevExpress.XtraEditors.LabelControl();
            this.lblStorerCodeLocate = new System.Windows.Forms.Label();
            this.pluKindIDm = new HK.Controls.PopupLookUpEdit();
            this.pluStorerTypeIDm = new HK.Controls.PopupLookUpEdit();
            this.pluPassagewayIDm = new HK.Controls.PopupLookUpEdit();
            this.pluSubareaIDm = new HK.Controls.PopupLookUpEdit();
            this.pluStockIDm = new HK.Controls.PopupLookUpEdit();
            this.pluExtentCode = new HK.Controls.PopupLookUpEdit();
            this.pluCardIDm = new HK.Controls.PopupLookUpEdit();
            this.lblSeasonID = new System.Windows.Forms.Label();
            this.lblKindID = new System.Windows.Forms.Label();
            this.lblCardID = new System.Windows.Forms.Label();
            this.lueIsUsed = new DevExpress.XtraEditors.LookUpEdit();
            this.lueIsFrozen = new DevExpress.XtraEditors.LookUpEdit();
            this.lueABCm = new DevExpress.XtraEditors.LookUpEdit();
            this.pluItemIDm = new HK.Controls.PopupLookUpEdit();
            this.lbl_ModelID = new DevExpress.XtraEditors.LabelControl();
            this.pluClothesVersionID = new HK.Controls.PopupLookUpEdit();
            this.lbl_ClothesVersionID = new DevExpress.XtraEditors.LabelControl();
            this.pluMatTypeID = new HK.Controls.PopupLookUpEdit();
            this.lbl_MatTypeID = new DevExpress.XtraEditors.LabelControl();
            this.pluItemID = new HK.Controls.PopupLookUpEdit();
            this.pluSeriesID = new HK.Controls.PopupLookUpEdit();
            this.pluKindID = new HK.Controls.PopupLookUpEdit();
            this.pluCardID = new HK.Controls.PopupLookUpEdit();
            this.pluModelID = new HK.Controls.PopupLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtabMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWayAreaCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluShelfTypeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsFrozen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanMiscible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluExtentCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPickingType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStoreLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluABCType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCubage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRankLayCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerDirec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_chkAllowUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_chkIsUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtCubage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtHigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_chkIsFrozen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluStorerKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluStorerDirec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluStoreLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluExtentCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluShelfTypeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtStorerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtRankLayCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtWayAreaCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStorerKindm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCodeLocate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCodem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIsUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIsFrozen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueABCm.Properties)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtabMain.SuspendLayout();
            this.xtpList.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.xtpDetail.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.grbCubagePara.SuspendLayout();
            this.xtpDetailPM.SuspendLayout();
            this.pnlDetailPM.SuspendLayout();
            this.PM_grbCubagePara.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BtnExit,
            this.BtnFirst,
            this.BtnPrior,
            this.BtnNext,
            this.BtnLast,
            this.BtnLocate,
            this.BtnFilter,
            this.BtnRefresh,
            this.BtnPrint,
            this.BtnExcel,
            this.BtnAdd,
            this.BtnEdit,
            this.BtnDelete,
            this.BtnPost,
            this.BtnCancel,
            this.BtnHelp,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.MenuAdd,
            this.MenuSave,
            this.MenuCancel,
            this.MenuPosition,
            this.MenuFind,
            this.MenuNextPosition,
            this.MenuHelp,
            this.MenuEdit,
            this.MenuDel,
            this.barSubItem1,
            this.barButtonItem4,
            this.barButtonItem5,
            this.btn_Export,
            this.btn_ExportExcel,
            this.btnImport,
            this.menuImportExcel,
            this.menuImportFormat});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnExit),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnFirst, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnPrior),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnNext),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnLast),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnLocate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnFilter),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnPost),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnHelp, true)});
            this.bar1.Text = "Tools";
            // 
            // BtnExit
            // 
            this.BtnExit.Caption = "退出";
            this.BtnExit.Id = 0;
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnExit_ItemClick);
            // 
            // BtnFirst
            // 
            this.BtnFirst.Caption = "首笔";
            this.BtnFirst.Id = 1;
            this.BtnFirst.Name = "BtnFirst";
            this.BtnFirst.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnFirst_ItemClick);
            // 
            // BtnPrior
            // 
            this.BtnPrior.Caption = "上笔";
            this.BtnPrior.Id = 2;
            this.BtnPrior.Name = "BtnPrior";
            this.BtnPrior.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPrior_ItemClick);
            // 
            // BtnNext
            // 
            this.BtnNext.Caption = "下笔";
            this.BtnNext.Id = 3;
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnNext_ItemClick);
            // 
            // BtnLast
            // 
            this.BtnLast.Caption = "末笔";
            this.BtnLast.Id = 4;
            this.BtnLast.Name = "BtnLast";
            this.BtnLast.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnLast_ItemClick);
            // 
            // BtnLocate
            // 
            this.BtnLocate.Caption = "定位";
            this.BtnLocate.Id = 5;
            this.BtnLocate.Name = "BtnLocate";
            this.BtnLocate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnLocate_ItemClick);
            // 
            // BtnFilter
            // 
            this.BtnFilter.Caption = "过滤";
            this.BtnFilter.Id = 6;
            this.BtnFilter.Name = "BtnFilter";
            this.BtnFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnFilter_ItemClick);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Caption = "刷新";
            this.BtnRefresh.Id = 7;
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRefresh_ItemClick);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Caption = "打印";
            this.BtnPrint.Id = 8;
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPrint_ItemClick);
            // 
            // BtnExcel
            // 
            this.BtnExcel.Caption = "导出";
            this.BtnExcel.Id = 9;
            this.BtnExcel.Name = "BtnExcel";
            this.BtnExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnExcel_ItemClick);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Caption = "新增";
            this.BtnAdd.Id = 10;
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnAdd_ItemClick);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Caption = "修改";
            this.BtnEdit.Id = 11;
            this.BtnEdit.Name = "BtnEdit";
            // 
            // BtnDelete
            // 
            this.BtnDelete.Caption = "删除";
            this.BtnDelete.Id = 12;
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnDelete_ItemClick);
            // 
            // BtnPost
            // 
            this.BtnPost.Caption = "保存";
            this.BtnPost.Id = 13;
            this.BtnPost.Name = "BtnPost";
            this.BtnPost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPost_ItemClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Caption = "取消";
            this.BtnCancel.Id = 14;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnCancel_ItemClick);
            // 
            // BtnHelp
            // 
            this.BtnHelp.Caption = "帮助";
            this.BtnHelp.Id = 15;
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnHelp_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 16;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 17;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Id = 18;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // MenuAdd
            // 
            this.MenuAdd.Caption = "新增";
            this.MenuAdd.Id = 19;
            this.MenuAdd.Name = "MenuAdd";
            // 
            // MenuSave
            // 
            this.MenuSave.Caption = "保存";
            this.MenuSave.Id = 20;
            this.MenuSave.Name = "MenuSave";
            // 
            // MenuCancel
            // 
            this.MenuCancel.Caption = "取消";
            this.MenuCancel.Id = 21;
            this.MenuCancel.Name = "MenuCancel";
            // 
            // MenuPosition
            // 
            this.MenuPosition.Caption = "定位";
            this.MenuPosition.Id = 22;
            this.MenuPosition.Name = "MenuPosition";
            // 
            // MenuFind
            // 
            this.MenuFind.Caption = "查询";
            this.MenuFind.Id = 23;
            this.MenuFind.Name = "MenuFind";
            // 
            // MenuNextPosition
            // 
            this.MenuNextPosition.Caption = "下一个";
            this.MenuNextPosition.Id = 24;
            this.MenuNextPosition.Name = "MenuNextPosition";
            // 
            // MenuHelp
            // 
            this.MenuHelp.Caption = "帮助";
            this.MenuHelp.Id = 25;
            this.MenuHelp.Name = "MenuHelp";
            // 
            // MenuEdit
            // 
            this.MenuEdit.Caption = "修改";
            this.MenuEdit.Id = 26;
            this.MenuEdit.Name = "MenuEdit";
            // 
            // MenuDel
            // 
            this.MenuDel.Caption = "删除";
            this.MenuDel.Id = 27;
            this.MenuDel.Name = "MenuDel";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 28;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "barButtonItem4";
            this.barButtonItem4.Id = 29;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "barButtonItem5";
            this.barButtonItem5.Id = 30;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // btn_Export
            // 
            this.btn_Export.Caption = "导出";
            this.btn_Export.Id = 31;
            this.btn_Export.Name = "btn_Export";
            // 
            // btn_ExportExcel
            // 
            this.btn_ExportExcel.Caption = "导出Excel";
            this.btn_ExportExcel.Id = 32;
            this.btn_ExportExcel.Name = "btn_ExportExcel";
            // 
            // btnImport
            // 
            this.btnImport.Caption = "Excel导入";
            this.btnImport.DropDownControl = this.ExcelImportMenu;
            this.btnImport.Id = 33;
            this.btnImport.Name = "btnImport";
            this.btnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImport_ItemClick);
            // 
            // menuImportExcel
            // 
            this.menuImportExcel.Caption = "Excel导入";
            this.menuImportExcel.Id = 34;
            this.menuImportExcel.Name = "menuImportExcel";
            this.menuImportExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuImportExcel_ItemClick);
            // 
            // menuImportFormat
            // 
            this.menuImportFormat.Caption = "导入格式";
            this.menuImportFormat.Id = 35;
            this.menuImportFormat.Name = "menuImportFormat";
            this.menuImportFormat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuImportFormat_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Name = "barDockControlTop";
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Name = "barDockControlBottom";
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Name = "barDockControlLeft";
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Name = "barDockControlRight";
            // 
            // ExcelImportMenu
            // 
            this.ExcelImportMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuImportExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuImportFormat)});
            this.ExcelImportMenu.Manager = this.barManager1;
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.HKToolImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.HKToolImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.xtabMain);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 25);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1016, 615);
            this.panelControl1.TabIndex = 0;
            // 
            // xtabMain
            // 
            this.xtabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtabMain.Location = new System.Drawing.Point(0, 0);
            this.xtabMain.Name = "xtabMain";
            this.xtabMain.SelectedTabPage = this.xtpList;
            this.xtabMain.Size = new System.Drawing.Size(1016, 615);
            this.xtabMain.TabIndex = 0;
            this.xtabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpList,
            this.xtpDetail,
            this.xtpDetailPM});
            this.xtabMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtabMain_SelectedPageChanged);
            // 
            // xtpList
            // 
            this.xtpList.Controls.Add(this.pnlList);
            this.xtpList.Controls.Add(this.pnlSearch);
            this.xtpList.Name = "xtpList";
            this.xtpList.Size = new System.Drawing.Size(1008, 589);
            this.xtpList.Text = "列表";
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.lblStockID);
            this.pnlSearch.Controls.Add(this.pluStockIDm);
            this.pnlSearch.Controls.Add(this.lblSubareaID);
            this.pnlSearch.Controls.Add(this.pluSubareaIDm);
            this.pnlSearch.Controls.Add(this.lblPassagewayID);
            this.pnlSearch.Controls.Add(this.pluPassagewayIDm);
            this.pnlSearch.Controls.Add(this.lblStorerTypeID);
            this.pnlSearch.Controls.Add(this.pluStorerTypeIDm);
            this.pnlSearch.Controls.Add(this.lblExtentCode);
            this.pnlSearch.Controls.Add(this.pluExtentCode);
            this.pnlSearch.Controls.Add(this.lblStorerKind);
            this.pnlSearch.Controls.Add(this.lueStorerKindm);
            this.pnlSearch.Controls.Add(this.lblStorerCode);
            this.pnlSearch.Controls.Add(this.txtStorerCodem);
            this.pnlSearch.Controls.Add(this.lblIsFrozen);
            this.pnlSearch.Controls.Add(this.lueIsFrozen);
            this.pnlSearch.Controls.Add(this.lblItemID);
            this.pnlSearch.Controls.Add(this.pluItemIDm);
            this.pnlSearch.Controls.Add(this.lblStorerCodeLocate);
            this.pnlSearch.Controls.Add(this.txtStorerCodeLocate);
            this.pnlSearch.Controls.Add(this.lblCardID);
            this.pnlSearch.Controls.Add(this.pluCardIDm);
            this.pnlSearch.Controls.Add(this.lblABC);
            this.pnlSearch.Controls.Add(this.lueABCm);
            this.pnlSearch.Controls.Add(this.lblKindID);
            this.pnlSearch.Controls.Add(this.pluKindIDm);
            this.pnlSearch.Controls.Add(this.lblSeasonID);
            this.pnlSearch.Controls.Add(this.pluSeasonIDm);
            this.pnlSearch.Controls.Add(this.lblIsUsed);
            this.pnlSearch.Controls.Add(this.lueIsUsed);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(1008, 87);
            this.pnlSearch.TabIndex = 0;
            // 
            // lblStockID
            // 
            this.lblStockID.Location = new System.Drawing.Point(8, 11);
            this.lblStockID.Name = "lblStockID";
            this.lblStockID.TabIndex = 0;
            this.lblStockID.Text = "所属仓库";
            // 
            // pluStockIDm
            // 
            this.pluStockIDm.Location = new System.Drawing.Point(76, 8);
            this.pluStockIDm.Name = "pluStockIDm";
            this.pluStockIDm.Size = new System.Drawing.Size(125, 21);
            this.pluStockIDm.TabIndex = 1;
            // 
            // lblSubareaID
            // 
            this.lblSubareaID.Location = new System.Drawing.Point(208, 11);
            this.lblSubareaID.Name = "lblSubareaID";
            this.lblSubareaID.TabIndex = 2;
            this.lblSubareaID.Text = "分区";
            // 
            // pluSubareaIDm
            // 
            this.pluSubareaIDm.Location = new System.Drawing.Point(276, 8);
            this.pluSubareaIDm.Name = "pluSubareaIDm";
            this.pluSubareaIDm.Size = new System.Drawing.Size(125, 21);
            this.pluSubareaIDm.TabIndex = 3;
            // 
            // lblPassagewayID
            // 
            this.lblPassagewayID.Location = new System.Drawing.Point(408, 11);
            this.lblPassagewayID.Name = "lblPassagewayID";
            this.lblPassagewayID.TabIndex = 4;
            this.lblPassagewayID.Text = "通道";
            // 
            // pluPassagewayIDm
            // 
            this.pluPassagewayIDm.Location = new System.Drawing.Point(476, 8);
            this.pluPassagewayIDm.Name = "pluPassagewayIDm";
            this.pluPassagewayIDm.Size = new System.Drawing.Size(125, 21);
            this.pluPassagewayIDm.TabIndex = 5;
            // 
            // lblStorerTypeID
            // 
            this.lblStorerTypeID.Location = new System.Drawing.Point(608, 11);
            this.lblStorerTypeID.Name = "lblStorerTypeID";
            this.lblStorerTypeID.TabIndex = 6;
            this.lblStorerTypeID.Text = "储位类型";
            // 
            // pluStorerTypeIDm
            // 
            this.pluStorerTypeIDm.Location = new System.Drawing.Point(676, 8);
            this.pluStorerTypeIDm.Name = "pluStorerTypeIDm";
            this.pluStorerTypeIDm.Size = new System.Drawing.Size(125, 21);
            this.pluStorerTypeIDm.TabIndex = 7;
            // 
            // lblExtentCode
            // 
            this.lblExtentCode.Location = new System.Drawing.Point(808, 11);
            this.lblExtentCode.Name = "lblExtentCode";
            this.lblExtentCode.TabIndex = 8;
            this.lblExtentCode.Text = "区域类型";
            // 
            // pluExtentCode
            // 
            this.pluExtentCode.Location = new System.Drawing.Point(876, 8);
            this.pluExtentCode.Name = "pluExtentCode";
            this.pluExtentCode.Size = new System.Drawing.Size(125, 21);
            this.pluExtentCode.TabIndex = 9;
            // 
            // lblStorerKind
            // 
            this.lblStorerKind.Location = new System.Drawing.Point(8, 39);
            this.lblStorerKind.Name = "lblStorerKind";
            this.lblStorerKind.TabIndex = 10;
            this.lblStorerKind.Text = "储位类别";
            // 
            // lueStorerKindm
            // 
            this.lueStorerKindm.Location = new System.Drawing.Point(76, 36);
            this.lueStorerKindm.Name = "lueStorerKindm";
            this.lueStorerKindm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueStorerKindm.Properties.NullText = "";
            this.lueStorerKindm.Properties.ShowFooter = false;
            this.lueStorerKindm.Properties.ShowHeader = false;
            this.lueStorerKindm.Size = new System.Drawing.Size(125, 21);
            this.lueStorerKindm.TabIndex = 11;
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Location = new System.Drawing.Point(208, 39);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.TabIndex = 12;
            this.lblStorerCode.Text = "储位代码";
            // 
            // txtStorerCodem
            // 
            this.txtStorerCodem.Location = new System.Drawing.Point(276, 36);
            this.txtStorerCodem.Name = "txtStorerCodem";
            this.txtStorerCodem.Size = new System.Drawing.Size(125, 21);
            this.txtStorerCodem.TabIndex = 13;
            // 
            // lblIsFrozen
            // 
            this.lblIsFrozen.Location = new System.Drawing.Point(408, 39);
            this.lblIsFrozen.Name = "lblIsFrozen";
            this.lblIsFrozen.TabIndex = 14;
            this.lblIsFrozen.Text = "是否冻结";
            // 
            // lueIsFrozen
            // 
            this.lueIsFrozen.Location = new System.Drawing.Point(476, 36);
            this.lueIsFrozen.Name = "lueIsFrozen";
            this.lueIsFrozen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueIsFrozen.Properties.NullText = "";
            this.lueIsFrozen.Properties.ShowFooter = false;
            this.lueIsFrozen.Properties.ShowHeader = false;
            this.lueIsFrozen.Size = new System.Drawing.Size(125, 21);
            this.lueIsFrozen.TabIndex = 15;
            // 
            // lblItemID
            // 
            this.lblItemID.AutoSize = true;
            this.lblItemID.Location = new System.Drawing.Point(608, 39);
            this.lblItemID.Name = "lblItemID";
            this.lblItemID.TabIndex = 16;
            this.lblItemID.Text = "品项";
            // 
            // pluItemIDm
            // 
            this.pluItemIDm.Location = new System.Drawing.Point(676, 36);
            this.pluItemIDm.Name = "pluItemIDm";
            this.pluItemIDm.Size = new System.Drawing.Size(125, 21);
            this.pluItemIDm.TabIndex = 17;
            // 
            // lblStorerCodeLocate
            // 
            this.lblStorerCodeLocate.AutoSize = true;
            this.lblStorerCodeLocate.Location = new System.Drawing.Point(808, 39);
            this.lblStorerCodeLocate.Name = "lblStorerCodeLocate";
            this.lblStorerCodeLocate.TabIndex = 18;
            this.lblStorerCodeLocate.Text = "储位定位";
            // 
            // txtStorerCodeLocate
            // 
            this.txtStorerCodeLocate.Location = new System.Drawing.Point(876, 36);
            this.txtStorerCodeLocate.Name = "txtStorerCodeLocate";
            this.txtStorerCodeLocate.Size = new System.Drawing.Size(125, 21);
            this.txtStorerCodeLocate.TabIndex = 19;
            this.txtStorerCodeLocate.TextChanged += new System.EventHandler(this.txtStorerCodeLocate_TextChanged);
            // 
            // lblCardID
            // 
            this.lblCardID.AutoSize = true;
            this.lblCardID.Location = new System.Drawing.Point(8, 67);
            this.lblCardID.Name = "lblCardID";
            this.lblCardID.TabIndex = 20;
            this.lblCardID.Text = "存放品牌";
            // 
            // pluCardIDm
            // 
            this.pluCardIDm.Location = new System.Drawing.Point(76, 64);
            this.pluCardIDm.Name = "pluCardIDm";
            this.pluCardIDm.Size = new System.Drawing.Size(125, 21);
            this.pluCardIDm.TabIndex = 21;
            // 
            // lblABC
            // 
            this.lblABC.AutoSize = true;
            this.lblABC.Location = new System.Drawing.Point(208, 67);
            this.lblABC.Name = "lblABC";
            this.lblABC.TabIndex = 22;
            this.lblABC.Text = "ABC分类";
            // 
            // lueABCm
            // 
            this.lueABCm.Location = new System.Drawing.Point(276, 64);
            this.lueABCm.Name = "lueABCm";
            this.lueABCm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueABCm.Properties.NullText = "";
            this.lueABCm.Properties.ShowFooter = false;
            this.lueABCm.Properties.ShowHeader = false;
            this.lueABCm.Size = new System.Drawing.Size(125, 21);
            this.lueABCm.TabIndex = 23;
            // 
            // lblKindID
            // 
            this.lblKindID.AutoSize = true;
            this.lblKindID.Location = new System.Drawing.Point(408, 67);
            this.lblKindID.Name = "lblKindID";
            this.lblKindID.TabIndex = 24;
            this.lblKindID.Text = "存放种类";
            // 
            // pluKindIDm
            // 
            this.pluKindIDm.Location = new System.Drawing.Point(476, 64);
            this.pluKindIDm.Name = "pluKindIDm";
            this.pluKindIDm.Size = new System.Drawing.Size(125, 21);
            this.pluKindIDm.TabIndex = 25;
            // 
            // lblSeasonID
            // 
            this.lblSeasonID.AutoSize = true;
            this.lblSeasonID.Location = new System.Drawing.Point(608, 67);
            this.lblSeasonID.Name = "lblSeasonID";
            this.lblSeasonID.TabIndex = 26;
            this.lblSeasonID.Text = "季节";
            // 
            // pluSeasonIDm
            // 
            this.pluSeasonIDm.Location = new System.Drawing.Point(676, 64);
            this.pluSeasonIDm.Name = "pluSeasonIDm";
            this.pluSeasonIDm.Size = new System.Drawing.Size(125, 21);
            this.pluSeasonIDm.TabIndex = 27;
            // 
            // lblIsUsed
            // 
            this.lblIsUsed.Location = new System.Drawing.Point(808, 67);
            this.lblIsUsed.Name = "lblIsUsed";
            this.lblIsUsed.TabIndex = 28;
            this.lblIsUsed.Text = "已使用";
            // 
            // lueIsUsed
            // 
            this.lueIsUsed.Location = new System.Drawing.Point(876, 64);
            this.lueIsUsed.Name = "lueIsUsed";
            this.lueIsUsed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueIsUsed.Properties.NullText = "";
            this.lueIsUsed.Properties.ShowFooter = false;
            this.lueIsUsed.Properties.ShowHeader = false;
            this.lueIsUsed.Size = new System.Drawing.Size(125, 21);
            this.lueIsUsed.TabIndex = 29;
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.grdList);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 87);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(1008, 502);
            this.pnlList.TabIndex = 1;
            // 
            // grdList
            // 
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.MainView = this.gvList;
            this.grdList.Name = "grdList";
            this.grdList.Size = new System.Drawing.Size(1008, 502);
            this.grdList.TabIndex = 0;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvList});
            this.grdList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdList_MouseDoubleClick);
            // 
            // gvList
            // 
            this.gvList.GridControl = this.grdList;
            this.gvList.Name = "gvList";
            this.gvList.OptionsView.ShowGroupPanel = false;
            this.gvList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvList_FocusedRowChanged);
            // 
            // xtpDetail
            // 
            this.xtpDetail.Controls.Add(this.pnlDetail);
            this.xtpDetail.Name = "xtpDetail";
            this.xtpDetail.Size = new System.Drawing.Size(1008, 589);
            this.xtpDetail.Text = "详细";
            // 
            // pnlDetail
            // 
            this.pnlDetail.Controls.Add(this.lbl_StockID);
            this.pnlDetail.Controls.Add(this.pluStockID);
            this.pnlDetail.Controls.Add(this.lbl_ExtentCode);
            this.pnlDetail.Controls.Add(this.gluExtentCode);
            this.pnlDetail.Controls.Add(this.lbl_StorerKind);
            this.pnlDetail.Controls.Add(this.gluStorerKind);
            this.pnlDetail.Controls.Add(this.lbl_SubareaID);
            this.pnlDetail.Controls.Add(this.pluSubareaID);
            this.pnlDetail.Controls.Add(this.lbl_PassagewayID);
            this.pnlDetail.Controls.Add(this.pluPassagewayID);
            this.pnlDetail.Controls.Add(this.lbl_StorerDirec);
            this.pnlDetail.Controls.Add(this.gluStorerDirec);
            this.pnlDetail.Controls.Add(this.lbl_StorerCode);
            this.pnlDetail.Controls.Add(this.txtWayAreaCode);
            this.pnlDetail.Controls.Add(this.txtRankLayCode);
            this.pnlDetail.Controls.Add(this.lbl_StorerName);
            this.pnlDetail.Controls.Add(this.txtStorerName);
            this.pnlDetail.Controls.Add(this.lbl_ShelfTypeID);
            this.pnlDetail.Controls.Add(this.gluShelfTypeID);
            this.pnlDetail.Controls.Add(this.lbl_ModelID);
            this.pnlDetail.Controls.Add(this.pluModelID);
            this.pnlDetail.Controls.Add(this.lbl_StorerTypeID);
            this.pnlDetail.Controls.Add(this.pluStorerTypeID);
            this.pnlDetail.Controls.Add(this.lbl_PickingType);
            this.pnlDetail.Controls.Add(this.gluPickingType);
            this.pnlDetail.Controls.Add(this.lbl_CardID);
            this.pnlDetail.Controls.Add(this.pluCardID);
            this.pnlDetail.Controls.Add(this.lbl_KindID);
            this.pnlDetail.Controls.Add(this.pluKindID);
            this.pnlDetail.Controls.Add(this.lbl_ItemID);
            this.pnlDetail.Controls.Add(this.pluItemID);
            this.pnlDetail.Controls.Add(this.lbl_SeasonID);
            this.pnlDetail.Controls.Add(this.pluSeasonID);
            this.pnlDetail.Controls.Add(this.lbl_SeriesID);
            this.pnlDetail.Controls.Add(this.pluSeriesID);
            this.pnlDetail.Controls.Add(this.lbl_ClothesVersionID);
            this.pnlDetail.Controls.Add(this.pluClothesVersionID);
            this.pnlDetail.Controls.Add(this.lbl_MatTypeID);
            this.pnlDetail.Controls.Add(this.pluMatTypeID);
            this.pnlDetail.Controls.Add(this.lbl_ABCType);
            this.pnlDetail.Controls.Add(this.gluABCType);
            this.pnlDetail.Controls.Add(this.lbl_StoreLimit);
            this.pnlDetail.Controls.Add(this.gluStoreLimit);
            this.pnlDetail.Controls.Add(this.chkCanMiscible);
            this.pnlDetail.Controls.Add(this.chkIsFrozen);
            this.pnlDetail.Controls.Add(this.chkIsUsed);
            this.pnlDetail.Controls.Add(this.chkAllowUsed);
            this.pnlDetail.Controls.Add(this.lbl_Remark);
            this.pnlDetail.Controls.Add(this.txtRemark);
            this.pnlDetail.Controls.Add(this.grbCubagePara);
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetail.Location = new System.Drawing.Point(0, 0);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(1008, 589);
            this.pnlDetail.TabIndex = 0;
            // 
            // lbl_StockID
            // 
            this.lbl_StockID.Location = new System.Drawing.Point(10, 15);
            this.lbl_StockID.Name = "lbl_StockID";
            this.lbl_StockID.TabIndex = 0;
            this.lbl_StockID.Text = "所属仓库";
            // 
            // pluStockID
            // 
            this.pluStockID.Location = new System.Drawing.Point(95, 12);
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.Size = new System.Drawing.Size(180, 21);
            this.pluStockID.TabIndex = 1;
            // 
            // lbl_ExtentCode
            // 
            this.lbl_ExtentCode.Location = new System.Drawing.Point(300, 15);
            this.lbl_ExtentCode.Name = "lbl_ExtentCode";
            this.lbl_ExtentCode.TabIndex = 2;
            this.lbl_ExtentCode.Text = "区域类型";
            // 
            // gluExtentCode
            // 
            this.gluExtentCode.Location = new System.Drawing.Point(385, 12);
            this.gluExtentCode.Name = "gluExtentCode";
            this.gluExtentCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluExtentCode.Properties.NullText = "";
            this.gluExtentCode.Properties.View = this.gridView11;
            this.gluExtentCode.Size = new System.Drawing.Size(180, 21);
            this.gluExtentCode.TabIndex = 3;
            this.gluExtentCode.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluExtentCode_CloseUp);
            // 
            // gridView11
            // 
            this.gridView11.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView11.Name = "gridView11";
            this.gridView11.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView11.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_StorerKind
            // 
            this.lbl_StorerKind.Location = new System.Drawing.Point(590, 15);
            this.lbl_StorerKind.Name = "lbl_StorerKind";
            this.lbl_StorerKind.TabIndex = 4;
            this.lbl_StorerKind.Text = "储位类别";
            // 
            // gluStorerKind
            // 
            this.gluStorerKind.Location = new System.Drawing.Point(675, 12);
            this.gluStorerKind.Name = "gluStorerKind";
            this.gluStorerKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStorerKind.Properties.NullText = "";
            this.gluStorerKind.Properties.View = this.gridView14;
            this.gluStorerKind.Size = new System.Drawing.Size(180, 21);
            this.gluStorerKind.TabIndex = 5;
            // 
            // gridView14
            // 
            this.gridView14.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView14.Name = "gridView14";
            this.gridView14.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView14.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_SubareaID
            // 
            this.lbl_SubareaID.Location = new System.Drawing.Point(10, 43);
            this.lbl_SubareaID.Name = "lbl_SubareaID";
            this.lbl_SubareaID.TabIndex = 6;
            this.lbl_SubareaID.Text = "分区";
            // 
            // pluSubareaID
            // 
            this.pluSubareaID.Location = new System.Drawing.Point(95, 40);
            this.pluSubareaID.Name = "pluSubareaID";
            this.pluSubareaID.Size = new System.Drawing.Size(180, 21);
            this.pluSubareaID.TabIndex = 7;
            // 
            // lbl_PassagewayID
            // 
            this.lbl_PassagewayID.Location = new System.Drawing.Point(300, 43);
            this.lbl_PassagewayID.Name = "lbl_PassagewayID";
            this.lbl_PassagewayID.TabIndex = 8;
            this.lbl_PassagewayID.Text = "通道";
            // 
            // pluPassagewayID
            // 
            this.pluPassagewayID.Location = new System.Drawing.Point(385, 40);
            this.pluPassagewayID.Name = "pluPassagewayID";
            this.pluPassagewayID.Size = new System.Drawing.Size(180, 21);
            this.pluPassagewayID.TabIndex = 9;
            // 
            // lbl_StorerDirec
            // 
            this.lbl_StorerDirec.Location = new System.Drawing.Point(590, 43);
            this.lbl_StorerDirec.Name = "lbl_StorerDirec";
            this.lbl_StorerDirec.TabIndex = 10;
            this.lbl_StorerDirec.Text = "储位方向";
            // 
            // gluStorerDirec
            // 
            this.gluStorerDirec.Location = new System.Drawing.Point(675, 40);
            this.gluStorerDirec.Name = "gluStorerDirec";
            this.gluStorerDirec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStorerDirec.Properties.NullText = "";
            this.gluStorerDirec.Properties.View = this.gridView5;
            this.gluStorerDirec.Size = new System.Drawing.Size(180, 21);
            this.gluStorerDirec.TabIndex = 11;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_StorerCode
            // 
            this.lbl_StorerCode.Location = new System.Drawing.Point(10, 71);
            this.lbl_StorerCode.Name = "lbl_StorerCode";
            this.lbl_StorerCode.TabIndex = 12;
            this.lbl_StorerCode.Text = "储位代码";
            // 
            // txtWayAreaCode
            // 
            this.txtWayAreaCode.Location = new System.Drawing.Point(95, 68);
            this.txtWayAreaCode.Name = "txtWayAreaCode";
            this.txtWayAreaCode.Properties.ReadOnly = true;
            this.txtWayAreaCode.Size = new System.Drawing.Size(60, 21);
            this.txtWayAreaCode.TabIndex = 13;
            this.txtWayAreaCode.TabStop = false;
            // 
            // txtRankLayCode
            // 
            this.txtRankLayCode.Location = new System.Drawing.Point(157, 68);
            this.txtRankLayCode.Name = "txtRankLayCode";
            this.txtRankLayCode.Properties.MaxLength = 6;
            this.txtRankLayCode.Size = new System.Drawing.Size(118, 21);
            this.txtRankLayCode.TabIndex = 14;
            // 
            // lbl_StorerName
            // 
            this.lbl_StorerName.Location = new System.Drawing.Point(300, 71);
            this.lbl_StorerName.Name = "lbl_StorerName";
            this.lbl_StorerName.TabIndex = 15;
            this.lbl_StorerName.Text = "储位名称";
            // 
            // txtStorerName
            // 
            this.txtStorerName.Location = new System.Drawing.Point(385, 68);
            this.txtStorerName.Name = "txtStorerName";
            this.txtStorerName.Size = new System.Drawing.Size(180, 21);
            this.txtStorerName.TabIndex = 16;
            // 
            // lbl_ShelfTypeID
            // 
            this.lbl_ShelfTypeID.Location = new System.Drawing.Point(590, 71);
            this.lbl_ShelfTypeID.Name = "lbl_ShelfTypeID";
            this.lbl_ShelfTypeID.TabIndex = 17;
            this.lbl_ShelfTypeID.Text = "货架类型";
            // 
            // gluShelfTypeID
            // 
            this.gluShelfTypeID.Location = new System.Drawing.Point(675, 68);
            this.gluShelfTypeID.Name = "gluShelfTypeID";
            this.gluShelfTypeID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluShelfTypeID.Properties.NullText = "";
            this.gluShelfTypeID.Properties.View = this.gridView10;
            this.gluShelfTypeID.Size = new System.Drawing.Size(180, 21);
            this.gluShelfTypeID.TabIndex = 18;
            this.gluShelfTypeID.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluShelfTypeID_CloseUp);
            // 
            // gridView10
            // 
            this.gridView10.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView10.Name = "gridView10";
            this.gridView10.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView10.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_ModelID
            // 
            this.lbl_ModelID.Location = new System.Drawing.Point(10, 99);
            this.lbl_ModelID.Name = "lbl_ModelID";
            this.lbl_ModelID.TabIndex = 19;
            this.lbl_ModelID.Text = "款型";
            // 
            // pluModelID
            // 
            this.pluModelID.Location = new System.Drawing.Point(95, 96);
            this.pluModelID.Name = "pluModelID";
            this.pluModelID.Size = new System.Drawing.Size(180, 21);
            this.pluModelID.TabIndex = 20;
            // 
            // lbl_StorerTypeID
            // 
            this.lbl_StorerTypeID.Location = new System.Drawing.Point(300, 99);
            this.lbl_StorerTypeID.Name = "lbl_StorerTypeID";
            this.lbl_StorerTypeID.TabIndex = 21;
            this.lbl_StorerTypeID.Text = "储位类型";
            // 
            // pluStorerTypeID
            // 
            this.pluStorerTypeID.Location = new System.Drawing.Point(385, 96);
            this.pluStorerTypeID.Name = "pluStorerTypeID";
            this.pluStorerTypeID.Size = new System.Drawing.Size(180, 21);
            this.pluStorerTypeID.TabIndex = 22;
            // 
            // lbl_PickingType
            // 
            this.lbl_PickingType.Location = new System.Drawing.Point(590, 99);
            this.lbl_PickingType.Name = "lbl_PickingType";
            this.lbl_PickingType.TabIndex = 23;
            this.lbl_PickingType.Text = "拣货类型";
            // 
            // gluPickingType
            // 
            this.gluPickingType.Location = new System.Drawing.Point(675, 96);
            this.gluPickingType.Name = "gluPickingType";
            this.gluPickingType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluPickingType.Properties.NullText = "";
            this.gluPickingType.Properties.View = this.gridView12;
            this.gluPickingType.Size = new System.Drawing.Size(180, 21);
            this.gluPickingType.TabIndex = 24;
            this.gluPickingType.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluPickingType_CloseUp);
            // 
            // gridView12
            // 
            this.gridView12.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView12.Name = "gridView12";
            this.gridView12.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView12.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_CardID
            // 
            this.lbl_CardID.Location = new System.Drawing.Point(10, 127);
            this.lbl_CardID.Name = "lbl_CardID";
            this.lbl_CardID.TabIndex = 25;
            this.lbl_CardID.Text = "存放品牌";
            // 
            // pluCardID
            // 
            this.pluCardID.Location = new System.Drawing.Point(95, 124);
            this.pluCardID.Name = "pluCardID";
            this.pluCardID.Size = new System.Drawing.Size(180, 21);
            this.pluCardID.TabIndex = 26;
            // 
            // lbl_KindID
            // 
            this.lbl_KindID.Location = new System.Drawing.Point(300, 127);
            this.lbl_KindID.Name = "lbl_KindID";
            this.lbl_KindID.TabIndex = 27;
            this.lbl_KindID.Text = "存放种类";
            // 
            // pluKindID
            // 
            this.pluKindID.Location = new System.Drawing.Point(385, 124);
            this.pluKindID.Name = "pluKindID";
            this.pluKindID.Size = new System.Drawing.Size(180, 21);
            this.pluKindID.TabIndex = 28;
            // 
            // lbl_ItemID
            // 
            this.lbl_ItemID.Location = new System.Drawing.Point(590, 127);
            this.lbl_ItemID.Name = "lbl_ItemID";
            this.lbl_ItemID.TabIndex = 29;
            this.lbl_ItemID.Text = "品项";
            // 
            // pluItemID
            // 
            this.pluItemID.Location = new System.Drawing.Point(675, 124);
            this.pluItemID.Name = "pluItemID";
            this.pluItemID.Size = new System.Drawing.Size(180, 21);
            this.pluItemID.TabIndex = 30;
            // 
            // lbl_SeasonID
            // 
            this.lbl_SeasonID.Location = new System.Drawing.Point(10, 155);
            this.lbl_SeasonID.Name = "lbl_SeasonID";
            this.lbl_SeasonID.TabIndex = 31;
            this.lbl_SeasonID.Text = "季节";
            // 
            // pluSeasonID
            // 
            this.pluSeasonID.Location = new System.Drawing.Point(95, 152);
            this.pluSeasonID.Name = "pluSeasonID";
            this.pluSeasonID.Size = new System.Drawing.Size(180, 21);
            this.pluSeasonID.TabIndex = 32;
            // 
            // lbl_SeriesID
            // 
            this.lbl_SeriesID.Location = new System.Drawing.Point(300, 155);
            this.lbl_SeriesID.Name = "lbl_SeriesID";
            this.lbl_SeriesID.TabIndex = 33;
            this.lbl_SeriesID.Text = "系列";
            // 
            // pluSeriesID
            // 
            this.pluSeriesID.Location = new System.Drawing.Point(385, 152);
            this.pluSeriesID.Name = "pluSeriesID";
            this.pluSeriesID.Size = new System.Drawing.Size(180, 21);
            this.pluSeriesID.TabIndex = 34;
            // 
            // lbl_ClothesVersionID
            // 
            this.lbl_ClothesVersionID.Location = new System.Drawing.Point(590, 155);
            this.lbl_ClothesVersionID.Name = "lbl_ClothesVersionID";
            this.lbl_ClothesVersionID.TabIndex = 35;
            this.lbl_ClothesVersionID.Text = "版型";
            // 
            // pluClothesVersionID
            // 
            this.pluClothesVersionID.Location = new System.Drawing.Point(675, 152);
            this.pluClothesVersionID.Name = "pluClothesVersionID";
            this.pluClothesVersionID.Size = new System.Drawing.Size(180, 21);
            this.pluClothesVersionID.TabIndex = 36;
            // 
            // lbl_MatTypeID
            // 
            this.lbl_MatTypeID.Location = new System.Drawing.Point(10, 183);
            this.lbl_MatTypeID.Name = "lbl_MatTypeID";
            this.lbl_MatTypeID.TabIndex = 37;
            this.lbl_MatTypeID.Text = "材质类型";
            // 
            // pluMatTypeID
            // 
            this.pluMatTypeID.Location = new System.Drawing.Point(95, 180);
            this.pluMatTypeID.Name = "pluMatTypeID";
            this.pluMatTypeID.Size = new System.Drawing.Size(180, 21);
            this.pluMatTypeID.TabIndex = 38;
            // 
            // lbl_ABCType
            // 
            this.lbl_ABCType.Location = new System.Drawing.Point(300, 183);
            this.lbl_ABCType.Name = "lbl_ABCType";
            this.lbl_ABCType.TabIndex = 39;
            this.lbl_ABCType.Text = "ABC分类";
            // 
            // gluABCType
            // 
            this.gluABCType.Location = new System.Drawing.Point(385, 180);
            this.gluABCType.Name = "gluABCType";
            this.gluABCType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluABCType.Properties.NullText = "";
            this.gluABCType.Properties.View = this.gridView15;
            this.gluABCType.Size = new System.Drawing.Size(180, 21);
            this.gluABCType.TabIndex = 40;
            this.gluABCType.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluABCType_CloseUp);
            // 
            // gridView15
            // 
            this.gridView15.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView15.Name = "gridView15";
            this.gridView15.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView15.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_StoreLimit
            // 
            this.lbl_StoreLimit.Location = new System.Drawing.Point(590, 183);
            this.lbl_StoreLimit.Name = "lbl_StoreLimit";
            this.lbl_StoreLimit.TabIndex = 41;
            this.lbl_StoreLimit.Text = "储位限制";
            // 
            // gluStoreLimit
            // 
            this.gluStoreLimit.Location = new System.Drawing.Point(675, 180);
            this.gluStoreLimit.Name = "gluStoreLimit";
            this.gluStoreLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStoreLimit.Properties.NullText = "";
            this.gluStoreLimit.Properties.View = this.gridView13;
            this.gluStoreLimit.Size = new System.Drawing.Size(180, 21);
            this.gluStoreLimit.TabIndex = 42;
            this.gluStoreLimit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluStoreLimit_CloseUp);
            // 
            // gridView13
            // 
            this.gridView13.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView13.Name = "gridView13";
            this.gridView13.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView13.OptionsView.ShowGroupPanel = false;
            // 
            // chkCanMiscible
            // 
            this.chkCanMiscible.Location = new System.Drawing.Point(95, 208);
            this.chkCanMiscible.Name = "chkCanMiscible";
            this.chkCanMiscible.Properties.Caption = "允许混放";
            this.chkCanMiscible.Size = new System.Drawing.Size(140, 19);
            this.chkCanMiscible.TabIndex = 43;
            // 
            // chkIsFrozen
            // 
            this.chkIsFrozen.Location = new System.Drawing.Point(245, 208);
            this.chkIsFrozen.Name = "chkIsFrozen";
            this.chkIsFrozen.Properties.Caption = "是否冻结";
            this.chkIsFrozen.Size = new System.Drawing.Size(140, 19);
            this.chkIsFrozen.TabIndex = 44;
            // 
            // chkIsUsed
            // 
            this.chkIsUsed.Location = new System.Drawing.Point(395, 208);
            this.chkIsUsed.Name = "chkIsUsed";
            this.chkIsUsed.Properties.Caption = "已使用";
            this.chkIsUsed.Properties.ReadOnly = true;
            this.chkIsUsed.Size = new System.Drawing.Size(140, 19);
            this.chkIsUsed.TabIndex = 45;
            // 
            // chkAllowUsed
            // 
            this.chkAllowUsed.Location = new System.Drawing.Point(545, 208);
            this.chkAllowUsed.Name = "chkAllowUsed";
            this.chkAllowUsed.Properties.Caption = "允许使用";
            this.chkAllowUsed.Size = new System.Drawing.Size(140, 19);
            this.chkAllowUsed.TabIndex = 46;
            // 
            // lbl_Remark
            // 
            this.lbl_Remark.Location = new System.Drawing.Point(10, 239);
            this.lbl_Remark.Name = "lbl_Remark";
            this.lbl_Remark.TabIndex = 47;
            this.lbl_Remark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(95, 236);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(760, 21);
            this.txtRemark.TabIndex = 48;
            // 
            // grbCubagePara
            // 
            this.grbCubagePara.Controls.Add(this.lbl_Length);
            this.grbCubagePara.Controls.Add(this.txtLength);
            this.grbCubagePara.Controls.Add(this.labelControl24);
            this.grbCubagePara.Controls.Add(this.lbl_Width);
            this.grbCubagePara.Controls.Add(this.txtWidth);
            this.grbCubagePara.Controls.Add(this.labelControl23);
            this.grbCubagePara.Controls.Add(this.lbl_High);
            this.grbCubagePara.Controls.Add(this.txtHigh);
            this.grbCubagePara.Controls.Add(this.labelControl22);
            this.grbCubagePara.Controls.Add(this.lbl_Cubage);
            this.grbCubagePara.Controls.Add(this.txtCubage);
            this.grbCubagePara.Controls.Add(this.labelControl21);
            this.grbCubagePara.Location = new System.Drawing.Point(10, 264);
            this.grbCubagePara.Name = "grbCubagePara";
            this.grbCubagePara.Size = new System.Drawing.Size(845, 48);
            this.grbCubagePara.TabIndex = 49;
            this.grbCubagePara.TabStop = false;
            this.grbCubagePara.Text = "容积参数";
            // 
            // lbl_Length
            // 
            this.lbl_Length.AutoSize = true;
            this.lbl_Length.Location = new System.Drawing.Point(10, 22);
            this.lbl_Length.Name = "lbl_Length";
            this.lbl_Length.TabIndex = 0;
            this.lbl_Length.Text = "长";
            // 
            // txtLength
            // 
            this.txtLength.Location = new System.Drawing.Point(55, 19);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(100, 21);
            this.txtLength.TabIndex = 1;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(160, 22);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.TabIndex = 2;
            this.labelControl24.Tag = "999";
            this.labelControl24.Text = "CM";
            // 
            // lbl_Width
            // 
            this.lbl_Width.AutoSize = true;
            this.lbl_Width.Location = new System.Drawing.Point(200, 22);
            this.lbl_Width.Name = "lbl_Width";
            this.lbl_Width.TabIndex = 3;
            this.lbl_Width.Text = "宽";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(245, 19);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(100, 21);
            this.txtWidth.TabIndex = 4;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(350, 22);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.TabIndex = 5;
            this.labelControl23.Tag = "999";
            this.labelControl23.Text = "CM";
            // 
            // lbl_High
            // 
            this.lbl_High.AutoSize = true;
            this.lbl_High.Location = new System.Drawing.Point(390, 22);
            this.lbl_High.Name = "lbl_High";
            this.lbl_High.TabIndex = 6;
            this.lbl_High.Text = "高";
            // 
            // txtHigh
            // 
            this.txtHigh.Location = new System.Drawing.Point(435, 19);
            this.txtHigh.Name = "txtHigh";
            this.txtHigh.Size = new System.Drawing.Size(100, 21);
            this.txtHigh.TabIndex = 7;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(540, 22);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.TabIndex = 8;
            this.labelControl22.Tag = "999";
            this.labelControl22.Text = "CM";
            // 
            // lbl_Cubage
            // 
            this.lbl_Cubage.AutoSize = true;
            this.lbl_Cubage.Location = new System.Drawing.Point(580, 22);
            this.lbl_Cubage.Name = "lbl_Cubage";
            this.lbl_Cubage.TabIndex = 9;
            this.lbl_Cubage.Text = "容积";
            // 
            // txtCubage
            // 
            this.txtCubage.Location = new System.Drawing.Point(625, 19);
            this.txtCubage.Name = "txtCubage";
            this.txtCubage.Properties.ReadOnly = true;
            this.txtCubage.Size = new System.Drawing.Size(100, 21);
            this.txtCubage.TabIndex = 10;
            this.txtCubage.TabStop = false;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(730, 22);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.TabIndex = 11;
            this.labelControl21.Tag = "999";
            this.labelControl21.Text = "CM";
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            // 
            // xtpDetailPM
            // 
            this.xtpDetailPM.Controls.Add(this.pnlDetailPM);
            this.xtpDetailPM.Name = "xtpDetailPM";
            this.xtpDetailPM.Size = new System.Drawing.Size(1008, 589);
            this.xtpDetailPM.Text = "详细";
            // 
            // pnlDetailPM
            // 
            this.pnlDetailPM.Controls.Add(this.PM_lbl_StockID);
            this.pnlDetailPM.Controls.Add(this.PM_pluStockID);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_ExtentCode);
            this.pnlDetailPM.Controls.Add(this.PM_gluExtentCode);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_StorerKind);
            this.pnlDetailPM.Controls.Add(this.PM_gluStorerKind);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_SubareaID);
            this.pnlDetailPM.Controls.Add(this.PM_pluSubareaID);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_PassagewayID);
            this.pnlDetailPM.Controls.Add(this.PM_pluPassagewayID);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_StorerDirec);
            this.pnlDetailPM.Controls.Add(this.PM_gluStorerDirec);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_StorerCode);
            this.pnlDetailPM.Controls.Add(this.PM_txtWayAreaCode);
            this.pnlDetailPM.Controls.Add(this.PM_txtRankLayCode);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_StorerName);
            this.pnlDetailPM.Controls.Add(this.PM_txtStorerName);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_ShelfTypeID);
            this.pnlDetailPM.Controls.Add(this.PM_gluShelfTypeID);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_StorerTypeID);
            this.pnlDetailPM.Controls.Add(this.PM_pluStorerTypeID);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_StoreLimit);
            this.pnlDetailPM.Controls.Add(this.PM_gluStoreLimit);
            this.pnlDetailPM.Controls.Add(this.PM_chkIsFrozen);
            this.pnlDetailPM.Controls.Add(this.PM_chkIsUsed);
            this.pnlDetailPM.Controls.Add(this.PM_chkAllowUsed);
            this.pnlDetailPM.Controls.Add(this.PM_lbl_Remark);
            this.pnlDetailPM.Controls.Add(this.PM_txtRemark);
            this.pnlDetailPM.Controls.Add(this.PM_grbCubagePara);
            this.pnlDetailPM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailPM.Location = new System.Drawing.Point(0, 0);
            this.pnlDetailPM.Name = "pnlDetailPM";
            this.pnlDetailPM.Size = new System.Drawing.Size(1008, 589);
            this.pnlDetailPM.TabIndex = 0;
            // 
            // PM_lbl_StockID
            // 
            this.PM_lbl_StockID.Location = new System.Drawing.Point(10, 15);
            this.PM_lbl_StockID.Name = "PM_lbl_StockID";
            this.PM_lbl_StockID.TabIndex = 0;
            this.PM_lbl_StockID.Text = "所属仓库";
            // 
            // PM_pluStockID
            // 
            this.PM_pluStockID.Location = new System.Drawing.Point(95, 12);
            this.PM_pluStockID.Name = "PM_pluStockID";
            this.PM_pluStockID.Size = new System.Drawing.Size(180, 21);
            this.PM_pluStockID.TabIndex = 1;
            // 
            // PM_lbl_ExtentCode
            // 
            this.PM_lbl_ExtentCode.Location = new System.Drawing.Point(300, 15);
            this.PM_lbl_ExtentCode.Name = "PM_lbl_ExtentCode";
            this.PM_lbl_ExtentCode.TabIndex = 2;
            this.PM_lbl_ExtentCode.Text = "区域类型";
            // 
            // PM_gluExtentCode
            // 
            this.PM_gluExtentCode.Location = new System.Drawing.Point(385, 12);
            this.PM_gluExtentCode.Name = "PM_gluExtentCode";
            this.PM_gluExtentCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PM_gluExtentCode.Properties.NullText = "";
            this.PM_gluExtentCode.Properties.View = this.gridView22;
            this.PM_gluExtentCode.Size = new System.Drawing.Size(180, 21);
            this.PM_gluExtentCode.TabIndex = 3;
            // 
            // gridView22
            // 
            this.gridView22.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView22.Name = "gridView22";
            this.gridView22.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView22.OptionsView.ShowGroupPanel = false;
            // 
            // PM_lbl_StorerKind
            // 
            this.PM_lbl_StorerKind.Location = new System.Drawing.Point(590, 15);
            this.PM_lbl_StorerKind.Name = "PM_lbl_StorerKind";
            this.PM_lbl_StorerKind.TabIndex = 4;
            this.PM_lbl_StorerKind.Text = "储位类别";
            // 
            // PM_gluStorerKind
            // 
            this.PM_gluStorerKind.Location = new System.Drawing.Point(675, 12);
            this.PM_gluStorerKind.Name = "PM_gluStorerKind";
            this.PM_gluStorerKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PM_gluStorerKind.Properties.NullText = "";
            this.PM_gluStorerKind.Properties.View = this.gridView17;
            this.PM_gluStorerKind.Size = new System.Drawing.Size(180, 21);
            this.PM_gluStorerKind.TabIndex = 5;
            // 
            // gridView17
            // 
            this.gridView17.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView17.Name = "gridView17";
            this.gridView17.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView17.OptionsView.ShowGroupPanel = false;
            // 
            // PM_lbl_SubareaID
            // 
            this.PM_lbl_SubareaID.Location = new System.Drawing.Point(10, 43);
            this.PM_lbl_SubareaID.Name = "PM_lbl_SubareaID";
            this.PM_lbl_SubareaID.TabIndex = 6;
            this.PM_lbl_SubareaID.Text = "分区";
            // 
            // PM_pluSubareaID
            // 
            this.PM_pluSubareaID.Location = new System.Drawing.Point(95, 40);
            this.PM_pluSubareaID.Name = "PM_pluSubareaID";
            this.PM_pluSubareaID.Size = new System.Drawing.Size(180, 21);
            this.PM_pluSubareaID.TabIndex = 7;
            // 
            // PM_lbl_PassagewayID
            // 
            this.PM_lbl_PassagewayID.Location = new System.Drawing.Point(300, 43);
            this.PM_lbl_PassagewayID.Name = "PM_lbl_PassagewayID";
            this.PM_lbl_PassagewayID.TabIndex = 8;
            this.PM_lbl_PassagewayID.Text = "通道";
            // 
            // PM_pluPassagewayID
            // 
            this.PM_pluPassagewayID.Location = new System.Drawing.Point(385, 40);
            this.PM_pluPassagewayID.Name = "PM_pluPassagewayID";
            this.PM_pluPassagewayID.Size = new System.Drawing.Size(180, 21);
            this.PM_pluPassagewayID.TabIndex = 9;
            // 
            // PM_lbl_StorerDirec
            // 
            this.PM_lbl_StorerDirec.Location = new System.Drawing.Point(590, 43);
            this.PM_lbl_StorerDirec.Name = "PM_lbl_StorerDirec";
            this.PM_lbl_StorerDirec.TabIndex = 10;
            this.PM_lbl_StorerDirec.Text = "储位方向";
            // 
            // PM_gluStorerDirec
            // 
            this.PM_gluStorerDirec.Location = new System.Drawing.Point(675, 40);
            this.PM_gluStorerDirec.Name = "PM_gluStorerDirec";
            this.PM_gluStorerDirec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PM_gluStorerDirec.Properties.NullText = "";
            this.PM_gluStorerDirec.Properties.View = this.gridView19;
            this.PM_gluStorerDirec.Size = new System.Drawing.Size(180, 21);
            this.PM_gluStorerDirec.TabIndex = 11;
            // 
            // gridView19
            // 
            this.gridView19.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView19.Name = "gridView19";
            this.gridView19.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView19.OptionsView.ShowGroupPanel = false;
            // 
            // PM_lbl_StorerCode
            // 
            this.PM_lbl_StorerCode.Location = new System.Drawing.Point(10, 71);
            this.PM_lbl_StorerCode.Name = "PM_lbl_StorerCode";
            this.PM_lbl_StorerCode.TabIndex = 12;
            this.PM_lbl_StorerCode.Text = "储位代码";
            // 
            // PM_txtWayAreaCode
            // 
            this.PM_txtWayAreaCode.Location = new System.Drawing.Point(95, 68);
            this.PM_txtWayAreaCode.Name = "PM_txtWayAreaCode";
            this.PM_txtWayAreaCode.Properties.ReadOnly = true;
            this.PM_txtWayAreaCode.Size = new System.Drawing.Size(60, 21);
            this.PM_txtWayAreaCode.TabIndex = 13;
            this.PM_txtWayAreaCode.TabStop = false;
            // 
            // PM_txtRankLayCode
            // 
            this.PM_txtRankLayCode.Location = new System.Drawing.Point(157, 68);
            this.PM_txtRankLayCode.Name = "PM_txtRankLayCode";
            this.PM_txtRankLayCode.Properties.MaxLength = 6;
            this.PM_txtRankLayCode.Size = new System.Drawing.Size(118, 21);
            this.PM_txtRankLayCode.TabIndex = 14;
            // 
            // PM_lbl_StorerName
            // 
            this.PM_lbl_StorerName.Location = new System.Drawing.Point(300, 71);
            this.PM_lbl_StorerName.Name = "PM_lbl_StorerName";
            this.PM_lbl_StorerName.TabIndex = 15;
            this.PM_lbl_StorerName.Text = "储位名称";
            // 
            // PM_txtStorerName
            // 
            this.PM_txtStorerName.Location = new System.Drawing.Point(385, 68);
            this.PM_txtStorerName.Name = "PM_txtStorerName";
            this.PM_txtStorerName.Size = new System.Drawing.Size(180, 21);
            this.PM_txtStorerName.TabIndex = 16;
            // 
            // PM_lbl_ShelfTypeID
            // 
            this.PM_lbl_ShelfTypeID.Location = new System.Drawing.Point(590, 71);
            this.PM_lbl_ShelfTypeID.Name = "PM_lbl_ShelfTypeID";
            this.PM_lbl_ShelfTypeID.TabIndex = 17;
            this.PM_lbl_ShelfTypeID.Text = "货架类型";
            // 
            // PM_gluShelfTypeID
            // 
            this.PM_gluShelfTypeID.Location = new System.Drawing.Point(675, 68);
            this.PM_gluShelfTypeID.Name = "PM_gluShelfTypeID";
            this.PM_gluShelfTypeID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PM_gluShelfTypeID.Properties.NullText = "";
            this.PM_gluShelfTypeID.Properties.View = this.gridView24;
            this.PM_gluShelfTypeID.Size = new System.Drawing.Size(180, 21);
            this.PM_gluShelfTypeID.TabIndex = 18;
            // 
            // gridView24
            // 
            this.gridView24.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView24.Name = "gridView24";
            this.gridView24.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView24.OptionsView.ShowGroupPanel = false;
            // 
            // PM_lbl_StorerTypeID
            // 
            this.PM_lbl_StorerTypeID.Location = new System.Drawing.Point(10, 99);
            this.PM_lbl_StorerTypeID.Name = "PM_lbl_StorerTypeID";
            this.PM_lbl_StorerTypeID.TabIndex = 19;
            this.PM_lbl_StorerTypeID.Text = "储位类型";
            // 
            // PM_pluStorerTypeID
            // 
            this.PM_pluStorerTypeID.Location = new System.Drawing.Point(95, 96);
            this.PM_pluStorerTypeID.Name = "PM_pluStorerTypeID";
            this.PM_pluStorerTypeID.Size = new System.Drawing.Size(180, 21);
            this.PM_pluStorerTypeID.TabIndex = 20;
            // 
            // PM_lbl_StoreLimit
            // 
            this.PM_lbl_StoreLimit.Location = new System.Drawing.Point(300, 99);
            this.PM_lbl_StoreLimit.Name = "PM_lbl_StoreLimit";
            this.PM_lbl_StoreLimit.TabIndex = 21;
            this.PM_lbl_StoreLimit.Text = "储位限制";
            // 
            // PM_gluStoreLimit
            // 
            this.PM_gluStoreLimit.Location = new System.Drawing.Point(385, 96);
            this.PM_gluStoreLimit.Name = "PM_gluStoreLimit";
            this.PM_gluStoreLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PM_gluStoreLimit.Properties.NullText = "";
            this.PM_gluStoreLimit.Properties.View = this.gridView20;
            this.PM_gluStoreLimit.Size = new System.Drawing.Size(180, 21);
            this.PM_gluStoreLimit.TabIndex = 22;
            // 
            // gridView20
            // 
            this.gridView20.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView20.Name = "gridView20";
            this.gridView20.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView20.OptionsView.ShowGroupPanel = false;
            // 
            // PM_chkIsFrozen
            // 
            this.PM_chkIsFrozen.Location = new System.Drawing.Point(95, 124);
            this.PM_chkIsFrozen.Name = "PM_chkIsFrozen";
            this.PM_chkIsFrozen.Properties.Caption = "是否冻结";
            this.PM_chkIsFrozen.Size = new System.Drawing.Size(140, 19);
            this.PM_chkIsFrozen.TabIndex = 23;
            // 
            // PM_chkIsUsed
            // 
            this.PM_chkIsUsed.Location = new System.Drawing.Point(245, 124);
            this.PM_chkIsUsed.Name = "PM_chkIsUsed";
            this.PM_chkIsUsed.Properties.Caption = "已使用";
            this.PM_chkIsUsed.Properties.ReadOnly = true;
            this.PM_chkIsUsed.Size = new System.Drawing.Size(140, 19);
            this.PM_chkIsUsed.TabIndex = 24;
            // 
            // PM_chkAllowUsed
            // 
            this.PM_chkAllowUsed.Location = new System.Drawing.Point(395, 124);
            this.PM_chkAllowUsed.Name = "PM_chkAllowUsed";
            this.PM_chkAllowUsed.Properties.Caption = "允许使用";
            this.PM_chkAllowUsed.Size = new System.Drawing.Size(140, 19);
            this.PM_chkAllowUsed.TabIndex = 25;
            // 
            // PM_lbl_Remark
            // 
            this.PM_lbl_Remark.Location = new System.Drawing.Point(10, 155);
            this.PM_lbl_Remark.Name = "PM_lbl_Remark";
            this.PM_lbl_Remark.TabIndex = 26;
            this.PM_lbl_Remark.Text = "备注";
            // 
            // PM_txtRemark
            // 
            this.PM_txtRemark.Location = new System.Drawing.Point(95, 152);
            this.PM_txtRemark.Name = "PM_txtRemark";
            this.PM_txtRemark.Size = new System.Drawing.Size(760, 21);
            this.PM_txtRemark.TabIndex = 27;
            // 
            // PM_grbCubagePara
            // 
            this.PM_grbCubagePara.Controls.Add(this.PM_lbl_Length);
            this.PM_grbCubagePara.Controls.Add(this.PM_txtLength);
            this.PM_grbCubagePara.Controls.Add(this.labelControl6);
            this.PM_grbCubagePara.Controls.Add(this.PM_lbl_Width);
            this.PM_grbCubagePara.Controls.Add(this.PM_txtWidth);
            this.PM_grbCubagePara.Controls.Add(this.labelControl5);
            this.PM_grbCubagePara.Controls.Add(this.PM_lbl_High);
            this.PM_grbCubagePara.Controls.Add(this.PM_txtHigh);
            this.PM_grbCubagePara.Controls.Add(this.labelControl4);
            this.PM_grbCubagePara.Controls.Add(this.PM_lbl_Cubage);
            this.PM_grbCubagePara.Controls.Add(this.PM_txtCubage);
            this.PM_grbCubagePara.Controls.Add(this.labelControl3);
            this.PM_grbCubagePara.Location = new System.Drawing.Point(10, 180);
            this.PM_grbCubagePara.Name = "PM_grbCubagePara";
            this.PM_grbCubagePara.Size = new System.Drawing.Size(845, 48);
            this.PM_grbCubagePara.TabIndex = 28;
            this.PM_grbCubagePara.TabStop = false;
            this.PM_grbCubagePara.Text = "容积参数";
            // 
            // PM_lbl_Length
            // 
            this.PM_lbl_Length.AutoSize = true;
            this.PM_lbl_Length.Location = new System.Drawing.Point(10, 22);
            this.PM_lbl_Length.Name = "PM_lbl_Length";
            this.PM_lbl_Length.TabIndex = 0;
            this.PM_lbl_Length.Text = "长";
            // 
            // PM_txtLength
            // 
            this.PM_txtLength.Location = new System.Drawing.Point(55, 19);
            this.PM_txtLength.Name = "PM_txtLength";
            this.PM_txtLength.Size = new System.Drawing.Size(100, 21);
            this.PM_txtLength.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(160, 22);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Tag = "999";
            this.labelControl6.Text = "CM";
            // 
            // PM_lbl_Width
            // 
            this.PM_lbl_Width.AutoSize = true;
            this.PM_lbl_Width.Location = new System.Drawing.Point(200, 22);
            this.PM_lbl_Width.Name = "PM_lbl_Width";
            this.PM_lbl_Width.TabIndex = 3;
            this.PM_lbl_Width.Text = "宽";
            // 
            // PM_txtWidth
            // 
            this.PM_txtWidth.Location = new System.Drawing.Point(245, 19);
            this.PM_txtWidth.Name = "PM_txtWidth";
            this.PM_txtWidth.Size = new System.Drawing.Size(100, 21);
            this.PM_txtWidth.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(350, 22);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Tag = "999";
            this.labelControl5.Text = "CM";
            // 
            // PM_lbl_High
            // 
            this.PM_lbl_High.AutoSize = true;
            this.PM_lbl_High.Location = new System.Drawing.Point(390, 22);
            this.PM_lbl_High.Name = "PM_lbl_High";
            this.PM_lbl_High.TabIndex = 6;
            this.PM_lbl_High.Text = "高";
            // 
            // PM_txtHigh
            // 
            this.PM_txtHigh.Location = new System.Drawing.Point(435, 19);
            this.PM_txtHigh.Name = "PM_txtHigh";
            this.PM_txtHigh.Size = new System.Drawing.Size(100, 21);
            this.PM_txtHigh.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(540, 22);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Tag = "999";
            this.labelControl4.Text = "CM";
            // 
            // PM_lbl_Cubage
            // 
            this.PM_lbl_Cubage.AutoSize = true;
            this.PM_lbl_Cubage.Location = new System.Drawing.Point(580, 22);
            this.PM_lbl_Cubage.Name = "PM_lbl_Cubage";
            this.PM_lbl_Cubage.TabIndex = 9;
            this.PM_lbl_Cubage.Text = "容积";
            // 
            // PM_txtCubage
            // 
            this.PM_txtCubage.Location = new System.Drawing.Point(625, 19);
            this.PM_txtCubage.Name = "PM_txtCubage";
            this.PM_txtCubage.Properties.ReadOnly = true;
            this.PM_txtCubage.Size = new System.Drawing.Size(100, 21);
            this.PM_txtCubage.TabIndex = 10;
            this.PM_txtCubage.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(730, 22);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Tag = "999";
            this.labelControl3.Text = "CM";
            // 
            // FrmBasWMS_Storer
            // 
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.barManager1.Form = this;
            this.Name = "FrmBasWMS_Storer";
            this.Text = "储位资料";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtabMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWayAreaCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluShelfTypeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsFrozen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanMiscible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluExtentCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPickingType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStoreLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluABCType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCubage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRankLayCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerDirec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_chkAllowUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_chkIsUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtCubage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtHigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_chkIsFrozen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluStorerKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluStorerDirec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluStoreLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluExtentCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_gluShelfTypeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtStorerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtRankLayCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM_txtWayAreaCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStorerKindm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCodeLocate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCodem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIsUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIsFrozen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueABCm.Properties)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtabMain.ResumeLayout(false);
            this.xtpList.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlList.ResumeLayout(false);
            this.xtpDetail.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            this.grbCubagePara.ResumeLayout(false);
            this.grbCubagePara.PerformLayout();
            this.xtpDetailPM.ResumeLayout(false);
            this.pnlDetailPM.ResumeLayout(false);
            this.pnlDetailPM.PerformLayout();
            this.PM_grbCubagePara.ResumeLayout(false);
            this.PM_grbCubagePara.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarManager barManager1;
        public DevExpress.XtraBars.Bar bar1;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnExit;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnFirst;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnPrior;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnNext;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnLast;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnLocate;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnFilter;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnRefresh;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnPrint;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnExcel;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnAdd;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnEdit;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnDelete;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnPost;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnCancel;
        protected DevExpress.XtraBars.BarLargeButtonItem BtnHelp;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        protected DevExpress.XtraBars.BarButtonItem MenuAdd;
        protected DevExpress.XtraBars.BarButtonItem MenuSave;
        protected DevExpress.XtraBars.BarButtonItem MenuCancel;
        protected DevExpress.XtraBars.BarButtonItem MenuPosition;
        protected DevExpress.XtraBars.BarButtonItem MenuFind;
        protected DevExpress.XtraBars.BarButtonItem MenuNextPosition;
        protected DevExpress.XtraBars.BarButtonItem MenuHelp;
        protected DevExpress.XtraBars.BarButtonItem MenuEdit;
        protected DevExpress.XtraBars.BarButtonItem MenuDel;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.XtraScrollableControl panelControl1;
        protected System.Windows.Forms.ImageList HKToolImageList;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarLargeButtonItem btn_Export;
        private DevExpress.XtraBars.BarButtonItem btn_ExportExcel;
        protected DevExpress.XtraBars.BarLargeButtonItem btnImport;
        private DevExpress.XtraBars.PopupMenu ExcelImportMenu;
        private DevExpress.XtraBars.BarLargeButtonItem menuImportExcel;
        private DevExpress.XtraBars.BarLargeButtonItem menuImportFormat;
        private DevExpress.XtraTab.XtraTabControl xtabMain;
        private DevExpress.XtraTab.XtraTabPage xtpList;
        private DevExpress.XtraEditors.XtraScrollableControl pnlList;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvList;
        private DevExpress.XtraTab.XtraTabPage xtpDetail;
        private DevExpress.XtraEditors.XtraScrollableControl pnlDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.TextEdit txtStorerName;
        private DevExpress.XtraEditors.TextEdit txtWayAreaCode;
        private DevExpress.XtraEditors.LabelControl lbl_Remark;
        private DevExpress.XtraEditors.LabelControl lbl_StorerKind;
        private DevExpress.XtraEditors.LabelControl lbl_StoreLimit;
        private DevExpress.XtraEditors.LabelControl lbl_ABCType;
        private DevExpress.XtraEditors.LabelControl lbl_ShelfTypeID;
        private DevExpress.XtraEditors.LabelControl lbl_KindID;
        private DevExpress.XtraEditors.LabelControl lbl_ItemID;
        private DevExpress.XtraEditors.LabelControl lbl_PickingType;
        private DevExpress.XtraEditors.LabelControl lbl_CardID;
        private DevExpress.XtraEditors.LabelControl lbl_PassagewayID;
        private DevExpress.XtraEditors.LabelControl lbl_StorerTypeID;
        private DevExpress.XtraEditors.LabelControl lbl_ExtentCode;
        private DevExpress.XtraEditors.LabelControl lbl_SubareaID;
        private DevExpress.XtraEditors.LabelControl lbl_StorerName;
        private DevExpress.XtraEditors.LabelControl lbl_StockID;
        private DevExpress.XtraEditors.LabelControl lbl_StorerCode;
        private DevExpress.XtraEditors.GridLookUpEdit gluShelfTypeID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.CheckEdit chkIsFrozen;
        private DevExpress.XtraEditors.CheckEdit chkCanMiscible;
        private DevExpress.XtraEditors.GridLookUpEdit gluExtentCode;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraEditors.GridLookUpEdit gluPickingType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView12;
        private DevExpress.XtraEditors.GridLookUpEdit gluStoreLimit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraEditors.GridLookUpEdit gluStorerKind;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraEditors.GridLookUpEdit gluABCType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraEditors.LabelControl lbl_SeasonID;
        private System.Windows.Forms.GroupBox grbCubagePara;
        private System.Windows.Forms.Label lbl_Cubage;
        private System.Windows.Forms.Label lbl_High;
        private System.Windows.Forms.Label lbl_Width;
        private System.Windows.Forms.Label lbl_Length;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit txtCubage;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit txtHigh;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit txtWidth;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit txtLength;
        private DevExpress.XtraEditors.CheckEdit chkAllowUsed;
        private DevExpress.XtraEditors.CheckEdit chkIsUsed;
        private DevExpress.XtraEditors.TextEdit txtRankLayCode;
        private HK.Controls.PopupLookUpEdit pluPassagewayID;
        private HK.Controls.PopupLookUpEdit pluSubareaID;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private HK.Controls.PopupLookUpEdit pluSeasonID;
        private DevExpress.XtraEditors.LabelControl lbl_SeriesID;
        private HK.Controls.PopupLookUpEdit pluStorerTypeID;
        private DevExpress.XtraEditors.GridLookUpEdit gluStorerDirec;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.LabelControl lbl_StorerDirec;
        private DevExpress.XtraTab.XtraTabPage xtpDetailPM;
        private DevExpress.XtraEditors.XtraScrollableControl pnlDetailPM;
        private HK.Controls.PopupLookUpEdit PM_pluStorerTypeID;
        private HK.Controls.PopupLookUpEdit PM_pluStockID;
        private HK.Controls.PopupLookUpEdit PM_pluPassagewayID;
        private HK.Controls.PopupLookUpEdit PM_pluSubareaID;
        private DevExpress.XtraEditors.CheckEdit PM_chkAllowUsed;
        private DevExpress.XtraEditors.CheckEdit PM_chkIsUsed;
        private System.Windows.Forms.GroupBox PM_grbCubagePara;
        private System.Windows.Forms.Label PM_lbl_Cubage;
        private System.Windows.Forms.Label PM_lbl_High;
        private System.Windows.Forms.Label PM_lbl_Width;
        private System.Windows.Forms.Label PM_lbl_Length;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit PM_txtCubage;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit PM_txtHigh;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit PM_txtWidth;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit PM_txtLength;
        private DevExpress.XtraEditors.TextEdit PM_txtRemark;
        private DevExpress.XtraEditors.CheckEdit PM_chkIsFrozen;
        private DevExpress.XtraEditors.GridLookUpEdit PM_gluStorerKind;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraEditors.GridLookUpEdit PM_gluStorerDirec;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraEditors.GridLookUpEdit PM_gluStoreLimit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraEditors.GridLookUpEdit PM_gluExtentCode;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private DevExpress.XtraEditors.GridLookUpEdit PM_gluShelfTypeID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView24;
        private DevExpress.XtraEditors.TextEdit PM_txtStorerName;
        private DevExpress.XtraEditors.TextEdit PM_txtRankLayCode;
        private DevExpress.XtraEditors.TextEdit PM_txtWayAreaCode;
        private DevExpress.XtraEditors.LabelControl PM_lbl_Remark;
        private DevExpress.XtraEditors.LabelControl PM_lbl_StorerDirec;
        private DevExpress.XtraEditors.LabelControl PM_lbl_StorerKind;
        private DevExpress.XtraEditors.LabelControl PM_lbl_StoreLimit;
        private DevExpress.XtraEditors.LabelControl PM_lbl_ShelfTypeID;
        private DevExpress.XtraEditors.LabelControl PM_lbl_PassagewayID;
        private DevExpress.XtraEditors.LabelControl PM_lbl_StorerTypeID;
        private DevExpress.XtraEditors.LabelControl PM_lbl_ExtentCode;
        private DevExpress.XtraEditors.LabelControl PM_lbl_SubareaID;
        private DevExpress.XtraEditors.LabelControl PM_lbl_StorerName;
        private DevExpress.XtraEditors.LabelControl PM_lbl_StockID;
        private DevExpress.XtraEditors.LabelControl PM_lbl_StorerCode;
        private DevExpress.XtraEditors.XtraScrollableControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lblExtentCode;
        private DevExpress.XtraEditors.LabelControl lblIsUsed;
        private DevExpress.XtraEditors.LabelControl lblIsFrozen;
        private System.Windows.Forms.Label lblABC;
        private System.Windows.Forms.Label lblItemID;
        private DevExpress.XtraEditors.LookUpEdit lueStorerKindm;
        private DevExpress.XtraEditors.LabelControl lblStorerKind;
        private HK.Controls.PopupLookUpEdit pluSeasonIDm;
        private DevExpress.XtraEditors.TextEdit txtStorerCodeLocate;
        private DevExpress.XtraEditors.TextEdit txtStorerCodem;
        private DevExpress.XtraEditors.LabelControl lblStorerCode;
        private DevExpress.XtraEditors.LabelControl lblStorerTypeID;
        private DevExpress.XtraEditors.LabelControl lblPassagewayID;
        private DevExpress.XtraEditors.LabelControl lblSubareaID;
        private DevExpress.XtraEditors.LabelControl lblStockID;
        private System.Windows.Forms.Label lblStorerCodeLocate;
        private HK.Controls.PopupLookUpEdit pluKindIDm;
        private HK.Controls.PopupLookUpEdit pluStorerTypeIDm;
        private HK.Controls.PopupLookUpEdit pluPassagewayIDm;
        private HK.Controls.PopupLookUpEdit pluSubareaIDm;
        private HK.Controls.PopupLookUpEdit pluStockIDm;
        private HK.Controls.PopupLookUpEdit pluExtentCode;
        private HK.Controls.PopupLookUpEdit pluCardIDm;
        private System.Windows.Forms.Label lblSeasonID;
        private System.Windows.Forms.Label lblKindID;
        private System.Windows.Forms.Label lblCardID;
        private DevExpress.XtraEditors.LookUpEdit lueIsUsed;
        private DevExpress.XtraEditors.LookUpEdit lueIsFrozen;
        private DevExpress.XtraEditors.LookUpEdit lueABCm;
        private HK.Controls.PopupLookUpEdit pluItemIDm;
        private DevExpress.XtraEditors.LabelControl lbl_ModelID;
        private HK.Controls.PopupLookUpEdit pluClothesVersionID;
        private DevExpress.XtraEditors.LabelControl lbl_ClothesVersionID;
        private HK.Controls.PopupLookUpEdit pluMatTypeID;
        private DevExpress.XtraEditors.LabelControl lbl_MatTypeID;
        private HK.Controls.PopupLookUpEdit pluItemID;
        private HK.Controls.PopupLookUpEdit pluSeriesID;
        private HK.Controls.PopupLookUpEdit pluKindID;
        private HK.Controls.PopupLookUpEdit pluCardID;
        private HK.Controls.PopupLookUpEdit pluModelID;
    }
}
