namespace FrmBasWMS
{
    partial class FrmBasWMS_StorerBatchSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBasWMS_StorerBatchSetting));
            this.lbl_StockID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ABCType = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ModelID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_SubAreaID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_CardID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_SeasonID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_PassagewayID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_KindID = new DevExpress.XtraEditors.LabelControl();
            this.pluSubAreaID = new HK.Controls.PopupLookUpEdit();
            this.pluPassagewayID = new HK.Controls.PopupLookUpEdit();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.pluCardID = new HK.Controls.PopupLookUpEdit();
            this.pluKindID = new HK.Controls.PopupLookUpEdit();
            this.pluModelID = new HK.Controls.PopupLookUpEdit();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.pluSeasonID = new HK.Controls.PopupLookUpEdit();
            this.pluStorerTypeID = new HK.Controls.PopupLookUpEdit();
            this.lbl_StorerTypeID = new DevExpress.XtraEditors.LabelControl();
            this.btnOperaStorer = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkIsFrozen = new DevExpress.XtraEditors.CheckEdit();
            this.chkCanMiscible = new DevExpress.XtraEditors.CheckEdit();
            this.gluStorerTypeID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluSeasonID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluModelID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluKindID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluCardID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.lblIsFrozen = new System.Windows.Forms.LinkLabel();
            this.lblCanMiscible = new System.Windows.Forms.LinkLabel();
            this.lblModelID = new System.Windows.Forms.LinkLabel();
            this.lblStorerTypeID = new System.Windows.Forms.LinkLabel();
            this.lblKindID = new System.Windows.Forms.LinkLabel();
            this.lblSeasonID = new System.Windows.Forms.LinkLabel();
            this.lblCardID = new System.Windows.Forms.LinkLabel();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStockName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSubArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPassWay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcABCType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCardName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcKindName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcModelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSeasonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStorerTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCanMiscible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcIsFrozen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BarPreview = new DevExpress.XtraBars.BarButtonItem();
            this.BarPrint = new DevExpress.XtraBars.BarButtonItem();
            this.lueABC = new DevExpress.XtraEditors.LookUpEdit();
            this.lstStorerCode = new DevExpress.XtraEditors.ListBoxControl();
            this.lbl_ExtentCode = new DevExpress.XtraEditors.LabelControl();
            this.pluExtentCode = new HK.Controls.PopupLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsFrozen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanMiscible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerTypeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSeasonID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluModelID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluKindID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluCardID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueABC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstStorerCode)).BeginInit();
            this.SuspendLayout();
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Location = new System.Drawing.Point(0, 264);
            this.pnlMaster.Size = new System.Drawing.Size(1004, 240);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lbl_ExtentCode);
            this.pnlTop.Controls.Add(this.pluExtentCode);
            this.pnlTop.Controls.Add(this.lueABC);
            this.pnlTop.Controls.Add(this.lstStorerCode);
            this.pnlTop.Controls.Add(this.btnOperaStorer);
            this.pnlTop.Controls.Add(this.lbl_StorerTypeID);
            this.pnlTop.Controls.Add(this.pluStorerTypeID);
            this.pnlTop.Controls.Add(this.pluSeasonID);
            this.pnlTop.Controls.Add(this.txtStorerCode);
            this.pnlTop.Controls.Add(this.lblStorerCode);
            this.pnlTop.Controls.Add(this.pluKindID);
            this.pnlTop.Controls.Add(this.pluCardID);
            this.pnlTop.Controls.Add(this.pluModelID);
            this.pnlTop.Controls.Add(this.pluSubAreaID);
            this.pnlTop.Controls.Add(this.pluPassagewayID);
            this.pnlTop.Controls.Add(this.pluStockID);
            this.pnlTop.Controls.Add(this.lbl_KindID);
            this.pnlTop.Controls.Add(this.lbl_SeasonID);
            this.pnlTop.Controls.Add(this.lbl_CardID);
            this.pnlTop.Controls.Add(this.lbl_PassagewayID);
            this.pnlTop.Controls.Add(this.lbl_ModelID);
            this.pnlTop.Controls.Add(this.lbl_SubAreaID);
            this.pnlTop.Controls.Add(this.lbl_ABCType);
            this.pnlTop.Controls.Add(this.lbl_StockID);
            this.pnlTop.Location = new System.Drawing.Point(0, 57);
            this.pnlTop.Size = new System.Drawing.Size(1004, 113);
            // 
            // lbl_StockID
            // 
            this.lbl_StockID.Location = new System.Drawing.Point(10, 13);
            this.lbl_StockID.Name = "lbl_StockID";
            this.lbl_StockID.Size = new System.Drawing.Size(24, 14);
            this.lbl_StockID.TabIndex = 0;
            this.lbl_StockID.Text = "仓库";
            // 
            // lbl_ABCType
            // 
            this.lbl_ABCType.Location = new System.Drawing.Point(10, 38);
            this.lbl_ABCType.Name = "lbl_ABCType";
            this.lbl_ABCType.Size = new System.Drawing.Size(46, 14);
            this.lbl_ABCType.TabIndex = 0;
            this.lbl_ABCType.Text = "ABC分类";
            // 
            // lbl_ModelID
            // 
            this.lbl_ModelID.Location = new System.Drawing.Point(10, 64);
            this.lbl_ModelID.Name = "lbl_ModelID";
            this.lbl_ModelID.Size = new System.Drawing.Size(24, 14);
            this.lbl_ModelID.TabIndex = 0;
            this.lbl_ModelID.Text = "款型";
            // 
            // lbl_SubAreaID
            // 
            this.lbl_SubAreaID.Location = new System.Drawing.Point(247, 13);
            this.lbl_SubAreaID.Name = "lbl_SubAreaID";
            this.lbl_SubAreaID.Size = new System.Drawing.Size(24, 14);
            this.lbl_SubAreaID.TabIndex = 0;
            this.lbl_SubAreaID.Text = "分区";
            // 
            // lbl_CardID
            // 
            this.lbl_CardID.Location = new System.Drawing.Point(247, 38);
            this.lbl_CardID.Name = "lbl_CardID";
            this.lbl_CardID.Size = new System.Drawing.Size(48, 14);
            this.lbl_CardID.TabIndex = 0;
            this.lbl_CardID.Text = "货品品牌";
            // 
            // lbl_SeasonID
            // 
            this.lbl_SeasonID.Location = new System.Drawing.Point(247, 64);
            this.lbl_SeasonID.Name = "lbl_SeasonID";
            this.lbl_SeasonID.Size = new System.Drawing.Size(48, 14);
            this.lbl_SeasonID.TabIndex = 0;
            this.lbl_SeasonID.Text = "货品季节";
            // 
            // lbl_PassagewayID
            // 
            this.lbl_PassagewayID.Location = new System.Drawing.Point(482, 13);
            this.lbl_PassagewayID.Name = "lbl_PassagewayID";
            this.lbl_PassagewayID.Size = new System.Drawing.Size(24, 14);
            this.lbl_PassagewayID.TabIndex = 0;
            this.lbl_PassagewayID.Text = "通道";
            // 
            // lbl_KindID
            // 
            this.lbl_KindID.Location = new System.Drawing.Point(482, 38);
            this.lbl_KindID.Name = "lbl_KindID";
            this.lbl_KindID.Size = new System.Drawing.Size(48, 14);
            this.lbl_KindID.TabIndex = 0;
            this.lbl_KindID.Text = "货品类别";
            // 
            // pluSubAreaID
            // 
            this.pluSubAreaID.AllwaysCreateNode = false;
            this.pluSubAreaID.BindCodeField = "";
            this.pluSubAreaID.BindIDField = "";
            this.pluSubAreaID.BindNameField = "";
            this.pluSubAreaID.Caption = "";
            this.pluSubAreaID.CodeField = "";
            this.pluSubAreaID.CodeFieldWidth = 0;
            this.pluSubAreaID.CodeValue = "";
            this.pluSubAreaID.ColumnWidthList = "";
            this.pluSubAreaID.ControlSelectType = "0";
            this.pluSubAreaID.DataFilter = "";
            this.pluSubAreaID.DataModuleCode = "";
            this.pluSubAreaID.DataSource = null;
            this.pluSubAreaID.DetailField = "";
            this.pluSubAreaID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluSubAreaID.FilterCondition = "";
            this.pluSubAreaID.FormModuleCode = "";
            this.pluSubAreaID.FormTitle = "";
            this.pluSubAreaID.IDField = "";
            this.pluSubAreaID.IDValue = "";
            this.pluSubAreaID.IsAppendCaption = true;
            this.pluSubAreaID.IsExpandAll = false;
            this.pluSubAreaID.IsOnlyDetail = false;
            this.pluSubAreaID.IsOnlySearchWithStart = false;
            this.pluSubAreaID.Location = new System.Drawing.Point(310, 10);
            this.pluSubAreaID.MaxLength = 0;
            this.pluSubAreaID.MoreSelect = false;
            this.pluSubAreaID.Name = "pluSubAreaID";
            this.pluSubAreaID.NameField = "";
            this.pluSubAreaID.NameValue = "";
            this.pluSubAreaID.ParentID = "";
            this.pluSubAreaID.ReadOnly = false;
            this.pluSubAreaID.RootCode = "";
            this.pluSubAreaID.RootTitle = "";
            this.pluSubAreaID.ShowCodeField = false;
            this.pluSubAreaID.ShowFieldList = "";
            this.pluSubAreaID.ShowTitleList = "";
            this.pluSubAreaID.Size = new System.Drawing.Size(160, 21);
            this.pluSubAreaID.SourceBindPoint = null;
            this.pluSubAreaID.SourceBindView = null;
            this.pluSubAreaID.SplitSymbol = ",";
            this.pluSubAreaID.SubRecordField = "";
            this.pluSubAreaID.TabIndex = 1;
            this.pluSubAreaID.TextCodeReadOnly = true;
            this.pluSubAreaID.TextReadOnly = true;
            // 
            // pluPassagewayID
            // 
            this.pluPassagewayID.AllwaysCreateNode = false;
            this.pluPassagewayID.BindCodeField = "";
            this.pluPassagewayID.BindIDField = "";
            this.pluPassagewayID.BindNameField = "";
            this.pluPassagewayID.Caption = "";
            this.pluPassagewayID.CodeField = "";
            this.pluPassagewayID.CodeFieldWidth = 0;
            this.pluPassagewayID.CodeValue = "";
            this.pluPassagewayID.ColumnWidthList = "";
            this.pluPassagewayID.ControlSelectType = "0";
            this.pluPassagewayID.DataFilter = "";
            this.pluPassagewayID.DataModuleCode = "";
            this.pluPassagewayID.DataSource = null;
            this.pluPassagewayID.DetailField = "";
            this.pluPassagewayID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluPassagewayID.FilterCondition = "";
            this.pluPassagewayID.FormModuleCode = "";
            this.pluPassagewayID.FormTitle = "";
            this.pluPassagewayID.IDField = "";
            this.pluPassagewayID.IDValue = "";
            this.pluPassagewayID.IsAppendCaption = true;
            this.pluPassagewayID.IsExpandAll = false;
            this.pluPassagewayID.IsOnlyDetail = false;
            this.pluPassagewayID.IsOnlySearchWithStart = false;
            this.pluPassagewayID.Location = new System.Drawing.Point(543, 10);
            this.pluPassagewayID.MaxLength = 0;
            this.pluPassagewayID.MoreSelect = false;
            this.pluPassagewayID.Name = "pluPassagewayID";
            this.pluPassagewayID.NameField = "";
            this.pluPassagewayID.NameValue = "";
            this.pluPassagewayID.ParentID = "";
            this.pluPassagewayID.ReadOnly = false;
            this.pluPassagewayID.RootCode = "";
            this.pluPassagewayID.RootTitle = "";
            this.pluPassagewayID.ShowCodeField = false;
            this.pluPassagewayID.ShowFieldList = "";
            this.pluPassagewayID.ShowTitleList = "";
            this.pluPassagewayID.Size = new System.Drawing.Size(160, 21);
            this.pluPassagewayID.SourceBindPoint = null;
            this.pluPassagewayID.SourceBindView = null;
            this.pluPassagewayID.SplitSymbol = ",";
            this.pluPassagewayID.SubRecordField = "";
            this.pluPassagewayID.TabIndex = 2;
            this.pluPassagewayID.TextCodeReadOnly = true;
            this.pluPassagewayID.TextReadOnly = true;
            // 
            // pluStockID
            // 
            this.pluStockID.AllwaysCreateNode = false;
            this.pluStockID.BindCodeField = "";
            this.pluStockID.BindIDField = "";
            this.pluStockID.BindNameField = "";
            this.pluStockID.Caption = "";
            this.pluStockID.CodeField = "";
            this.pluStockID.CodeFieldWidth = 0;
            this.pluStockID.CodeValue = "";
            this.pluStockID.ColumnWidthList = "";
            this.pluStockID.ControlSelectType = "0";
            this.pluStockID.DataFilter = "";
            this.pluStockID.DataModuleCode = "";
            this.pluStockID.DataSource = null;
            this.pluStockID.DetailField = "";
            this.pluStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluStockID.FilterCondition = "";
            this.pluStockID.FormModuleCode = "";
            this.pluStockID.FormTitle = "";
            this.pluStockID.IDField = "";
            this.pluStockID.IDValue = "";
            this.pluStockID.IsAppendCaption = true;
            this.pluStockID.IsExpandAll = false;
            this.pluStockID.IsOnlyDetail = false;
            this.pluStockID.IsOnlySearchWithStart = false;
            this.pluStockID.Location = new System.Drawing.Point(75, 10);
            this.pluStockID.MaxLength = 0;
            this.pluStockID.MoreSelect = false;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.NameField = "";
            this.pluStockID.NameValue = "";
            this.pluStockID.ParentID = "";
            this.pluStockID.ReadOnly = false;
            this.pluStockID.RootCode = "";
            this.pluStockID.RootTitle = "";
            this.pluStockID.ShowCodeField = false;
            this.pluStockID.ShowFieldList = "";
            this.pluStockID.ShowTitleList = "";
            this.pluStockID.Size = new System.Drawing.Size(160, 21);
            this.pluStockID.SourceBindPoint = null;
            this.pluStockID.SourceBindView = null;
            this.pluStockID.SplitSymbol = ",";
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 0;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // pluCardID
            // 
            this.pluCardID.AllwaysCreateNode = false;
            this.pluCardID.BindCodeField = "";
            this.pluCardID.BindIDField = "";
            this.pluCardID.BindNameField = "";
            this.pluCardID.Caption = "";
            this.pluCardID.CodeField = "";
            this.pluCardID.CodeFieldWidth = 0;
            this.pluCardID.CodeValue = "";
            this.pluCardID.ColumnWidthList = "";
            this.pluCardID.ControlSelectType = "0";
            this.pluCardID.DataFilter = "";
            this.pluCardID.DataModuleCode = "";
            this.pluCardID.DataSource = null;
            this.pluCardID.DetailField = "";
            this.pluCardID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluCardID.FilterCondition = "";
            this.pluCardID.FormModuleCode = "";
            this.pluCardID.FormTitle = "";
            this.pluCardID.IDField = "";
            this.pluCardID.IDValue = "";
            this.pluCardID.IsAppendCaption = false;
            this.pluCardID.IsExpandAll = false;
            this.pluCardID.IsOnlyDetail = false;
            this.pluCardID.IsOnlySearchWithStart = false;
            this.pluCardID.Location = new System.Drawing.Point(310, 36);
            this.pluCardID.MaxLength = 0;
            this.pluCardID.MoreSelect = true;
            this.pluCardID.Name = "pluCardID";
            this.pluCardID.NameField = "";
            this.pluCardID.NameValue = "";
            this.pluCardID.ParentID = "";
            this.pluCardID.ReadOnly = false;
            this.pluCardID.RootCode = "";
            this.pluCardID.RootTitle = "";
            this.pluCardID.ShowCodeField = true;
            this.pluCardID.ShowFieldList = "";
            this.pluCardID.ShowTitleList = "";
            this.pluCardID.Size = new System.Drawing.Size(160, 21);
            this.pluCardID.SourceBindPoint = null;
            this.pluCardID.SourceBindView = null;
            this.pluCardID.SplitSymbol = ";";
            this.pluCardID.SubRecordField = "";
            this.pluCardID.TabIndex = 5;
            this.pluCardID.TextCodeReadOnly = true;
            this.pluCardID.TextReadOnly = true;
            // 
            // pluKindID
            // 
            this.pluKindID.AllwaysCreateNode = false;
            this.pluKindID.BindCodeField = "";
            this.pluKindID.BindIDField = "";
            this.pluKindID.BindNameField = "";
            this.pluKindID.Caption = "";
            this.pluKindID.CodeField = "";
            this.pluKindID.CodeFieldWidth = 0;
            this.pluKindID.CodeValue = "";
            this.pluKindID.ColumnWidthList = "";
            this.pluKindID.ControlSelectType = "0";
            this.pluKindID.DataFilter = "";
            this.pluKindID.DataModuleCode = "";
            this.pluKindID.DataSource = null;
            this.pluKindID.DetailField = "";
            this.pluKindID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluKindID.FilterCondition = "";
            this.pluKindID.FormModuleCode = "";
            this.pluKindID.FormTitle = "";
            this.pluKindID.IDField = "";
            this.pluKindID.IDValue = "";
            this.pluKindID.IsAppendCaption = false;
            this.pluKindID.IsExpandAll = false;
            this.pluKindID.IsOnlyDetail = false;
            this.pluKindID.IsOnlySearchWithStart = false;
            this.pluKindID.Location = new System.Drawing.Point(543, 36);
            this.pluKindID.MaxLength = 0;
            this.pluKindID.MoreSelect = false;
            this.pluKindID.Name = "pluKindID";
            this.pluKindID.NameField = "";
            this.pluKindID.NameValue = "";
            this.pluKindID.ParentID = "";
            this.pluKindID.ReadOnly = false;
            this.pluKindID.RootCode = "";
            this.pluKindID.RootTitle = "";
            this.pluKindID.ShowCodeField = true;
            this.pluKindID.ShowFieldList = "";
            this.pluKindID.ShowTitleList = "";
            this.pluKindID.Size = new System.Drawing.Size(160, 21);
            this.pluKindID.SourceBindPoint = null;
            this.pluKindID.SourceBindView = null;
            this.pluKindID.SplitSymbol = ";";
            this.pluKindID.SubRecordField = "";
            this.pluKindID.TabIndex = 6;
            this.pluKindID.TextCodeReadOnly = true;
            this.pluKindID.TextReadOnly = true;
            // 
            // pluModelID
            // 
            this.pluModelID.AllwaysCreateNode = false;
            this.pluModelID.BindCodeField = "";
            this.pluModelID.BindIDField = "";
            this.pluModelID.BindNameField = "";
            this.pluModelID.Caption = "";
            this.pluModelID.CodeField = "";
            this.pluModelID.CodeFieldWidth = 0;
            this.pluModelID.CodeValue = "";
            this.pluModelID.ColumnWidthList = "";
            this.pluModelID.ControlSelectType = "0";
            this.pluModelID.DataFilter = "";
            this.pluModelID.DataModuleCode = "";
            this.pluModelID.DataSource = null;
            this.pluModelID.DetailField = "";
            this.pluModelID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluModelID.FilterCondition = "";
            this.pluModelID.FormModuleCode = "";
            this.pluModelID.FormTitle = "";
            this.pluModelID.IDField = "";
            this.pluModelID.IDValue = "";
            this.pluModelID.IsAppendCaption = false;
            this.pluModelID.IsExpandAll = false;
            this.pluModelID.IsOnlyDetail = false;
            this.pluModelID.IsOnlySearchWithStart = false;
            this.pluModelID.Location = new System.Drawing.Point(75, 61);
            this.pluModelID.MaxLength = 0;
            this.pluModelID.MoreSelect = false;
            this.pluModelID.Name = "pluModelID";
            this.pluModelID.NameField = "";
            this.pluModelID.NameValue = "";
            this.pluModelID.ParentID = "";
            this.pluModelID.ReadOnly = false;
            this.pluModelID.RootCode = "";
            this.pluModelID.RootTitle = "";
            this.pluModelID.ShowCodeField = true;
            this.pluModelID.ShowFieldList = "";
            this.pluModelID.ShowTitleList = "";
            this.pluModelID.Size = new System.Drawing.Size(160, 21);
            this.pluModelID.SourceBindPoint = null;
            this.pluModelID.SourceBindView = null;
            this.pluModelID.SplitSymbol = ";";
            this.pluModelID.SubRecordField = "";
            this.pluModelID.TabIndex = 8;
            this.pluModelID.TextCodeReadOnly = true;
            this.pluModelID.TextReadOnly = true;
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.Location = new System.Drawing.Point(777, 10);
            this.txtStorerCode.MenuManager = this.barManager1;
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Size = new System.Drawing.Size(160, 21);
            this.txtStorerCode.TabIndex = 3;
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Location = new System.Drawing.Point(715, 13);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(48, 14);
            this.lblStorerCode.TabIndex = 392;
            this.lblStorerCode.Text = "储位代码";
            // 
            // pluSeasonID
            // 
            this.pluSeasonID.AllwaysCreateNode = false;
            this.pluSeasonID.BindCodeField = "";
            this.pluSeasonID.BindIDField = "";
            this.pluSeasonID.BindNameField = "";
            this.pluSeasonID.Caption = "";
            this.pluSeasonID.CodeField = "";
            this.pluSeasonID.CodeFieldWidth = 80;
            this.pluSeasonID.CodeValue = "";
            this.pluSeasonID.ColumnWidthList = "";
            this.pluSeasonID.ControlSelectType = "0";
            this.pluSeasonID.DataFilter = "";
            this.pluSeasonID.DataModuleCode = "";
            this.pluSeasonID.DataSource = null;
            this.pluSeasonID.DetailField = "";
            this.pluSeasonID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluSeasonID.FilterCondition = "";
            this.pluSeasonID.FormModuleCode = "";
            this.pluSeasonID.FormTitle = "";
            this.pluSeasonID.IDField = "";
            this.pluSeasonID.IDValue = "";
            this.pluSeasonID.IsAppendCaption = true;
            this.pluSeasonID.IsExpandAll = false;
            this.pluSeasonID.IsOnlyDetail = false;
            this.pluSeasonID.IsOnlySearchWithStart = false;
            this.pluSeasonID.Location = new System.Drawing.Point(310, 61);
            this.pluSeasonID.MaxLength = 0;
            this.pluSeasonID.MoreSelect = false;
            this.pluSeasonID.Name = "pluSeasonID";
            this.pluSeasonID.NameField = "";
            this.pluSeasonID.NameValue = "";
            this.pluSeasonID.ParentID = "";
            this.pluSeasonID.ReadOnly = false;
            this.pluSeasonID.RootCode = "";
            this.pluSeasonID.RootTitle = "";
            this.pluSeasonID.ShowCodeField = true;
            this.pluSeasonID.ShowFieldList = "";
            this.pluSeasonID.ShowTitleList = "";
            this.pluSeasonID.Size = new System.Drawing.Size(160, 21);
            this.pluSeasonID.SourceBindPoint = null;
            this.pluSeasonID.SourceBindView = null;
            this.pluSeasonID.SplitSymbol = ",";
            this.pluSeasonID.SubRecordField = "";
            this.pluSeasonID.TabIndex = 9;
            this.pluSeasonID.TextCodeReadOnly = true;
            this.pluSeasonID.TextReadOnly = true;
            // 
            // pluStorerTypeID
            // 
            this.pluStorerTypeID.AllwaysCreateNode = false;
            this.pluStorerTypeID.BindCodeField = "";
            this.pluStorerTypeID.BindIDField = "";
            this.pluStorerTypeID.BindNameField = "";
            this.pluStorerTypeID.Caption = "";
            this.pluStorerTypeID.CodeField = "";
            this.pluStorerTypeID.CodeFieldWidth = 0;
            this.pluStorerTypeID.CodeValue = "";
            this.pluStorerTypeID.ColumnWidthList = "";
            this.pluStorerTypeID.ControlSelectType = "0";
            this.pluStorerTypeID.DataFilter = "";
            this.pluStorerTypeID.DataModuleCode = "";
            this.pluStorerTypeID.DataSource = null;
            this.pluStorerTypeID.DetailField = "";
            this.pluStorerTypeID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluStorerTypeID.FilterCondition = "";
            this.pluStorerTypeID.FormModuleCode = "";
            this.pluStorerTypeID.FormTitle = "";
            this.pluStorerTypeID.IDField = "";
            this.pluStorerTypeID.IDValue = "";
            this.pluStorerTypeID.IsAppendCaption = false;
            this.pluStorerTypeID.IsExpandAll = false;
            this.pluStorerTypeID.IsOnlyDetail = false;
            this.pluStorerTypeID.IsOnlySearchWithStart = false;
            this.pluStorerTypeID.Location = new System.Drawing.Point(543, 61);
            this.pluStorerTypeID.MaxLength = 0;
            this.pluStorerTypeID.MoreSelect = true;
            this.pluStorerTypeID.Name = "pluStorerTypeID";
            this.pluStorerTypeID.NameField = "";
            this.pluStorerTypeID.NameValue = "";
            this.pluStorerTypeID.ParentID = "";
            this.pluStorerTypeID.ReadOnly = false;
            this.pluStorerTypeID.RootCode = "";
            this.pluStorerTypeID.RootTitle = "";
            this.pluStorerTypeID.ShowCodeField = true;
            this.pluStorerTypeID.ShowFieldList = "";
            this.pluStorerTypeID.ShowTitleList = "";
            this.pluStorerTypeID.Size = new System.Drawing.Size(160, 21);
            this.pluStorerTypeID.SourceBindPoint = null;
            this.pluStorerTypeID.SourceBindView = null;
            this.pluStorerTypeID.SplitSymbol = ";";
            this.pluStorerTypeID.SubRecordField = "";
            this.pluStorerTypeID.TabIndex = 10;
            this.pluStorerTypeID.TextCodeReadOnly = true;
            this.pluStorerTypeID.TextReadOnly = true;
            // 
            // lbl_StorerTypeID
            // 
            this.lbl_StorerTypeID.Location = new System.Drawing.Point(482, 64);
            this.lbl_StorerTypeID.Name = "lbl_StorerTypeID";
            this.lbl_StorerTypeID.Size = new System.Drawing.Size(48, 14);
            this.lbl_StorerTypeID.TabIndex = 400;
            this.lbl_StorerTypeID.Text = "储位类型";
            // 
            // btnOperaStorer
            // 
            this.btnOperaStorer.Location = new System.Drawing.Point(949, 10);
            this.btnOperaStorer.Name = "btnOperaStorer";
            this.btnOperaStorer.Size = new System.Drawing.Size(45, 23);
            this.btnOperaStorer.TabIndex = 401;
            this.btnOperaStorer.Text = "加(F5)";
            this.btnOperaStorer.Click += new System.EventHandler(this.btnOperaStorer_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.chkIsFrozen);
            this.panelControl1.Controls.Add(this.chkCanMiscible);
            this.panelControl1.Controls.Add(this.gluStorerTypeID);
            this.panelControl1.Controls.Add(this.gluSeasonID);
            this.panelControl1.Controls.Add(this.gluModelID);
            this.panelControl1.Controls.Add(this.gluKindID);
            this.panelControl1.Controls.Add(this.gluCardID);
            this.panelControl1.Controls.Add(this.lklSelectAll);
            this.panelControl1.Controls.Add(this.lklMSCancleAll);
            this.panelControl1.Controls.Add(this.lklMSReSelect);
            this.panelControl1.Controls.Add(this.lblIsFrozen);
            this.panelControl1.Controls.Add(this.lblCanMiscible);
            this.panelControl1.Controls.Add(this.lblModelID);
            this.panelControl1.Controls.Add(this.lblStorerTypeID);
            this.panelControl1.Controls.Add(this.lblKindID);
            this.panelControl1.Controls.Add(this.lblSeasonID);
            this.panelControl1.Controls.Add(this.lblCardID);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 170);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1004, 94);
            this.panelControl1.TabIndex = 403;
            // 
            // chkIsFrozen
            // 
            this.chkIsFrozen.Location = new System.Drawing.Point(642, 62);
            this.chkIsFrozen.Name = "chkIsFrozen";
            this.chkIsFrozen.Properties.Caption = "是否冻结";
            this.chkIsFrozen.Size = new System.Drawing.Size(121, 19);
            this.chkIsFrozen.TabIndex = 6;
            // 
            // chkCanMiscible
            // 
            this.chkCanMiscible.Location = new System.Drawing.Point(643, 36);
            this.chkCanMiscible.MenuManager = this.barManager1;
            this.chkCanMiscible.Name = "chkCanMiscible";
            this.chkCanMiscible.Properties.Caption = "是否允许混放";
            this.chkCanMiscible.Size = new System.Drawing.Size(120, 19);
            this.chkCanMiscible.TabIndex = 5;
            // 
            // gluStorerTypeID
            // 
            this.gluStorerTypeID.Location = new System.Drawing.Point(376, 36);
            this.gluStorerTypeID.Name = "gluStorerTypeID";
            this.gluStorerTypeID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStorerTypeID.Properties.View = this.gridView3;
            this.gluStorerTypeID.Size = new System.Drawing.Size(160, 21);
            this.gluStorerTypeID.TabIndex = 4;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gluSeasonID
            // 
            this.gluSeasonID.Location = new System.Drawing.Point(99, 36);
            this.gluSeasonID.Name = "gluSeasonID";
            this.gluSeasonID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSeasonID.Properties.View = this.gridView1;
            this.gluSeasonID.Size = new System.Drawing.Size(160, 21);
            this.gluSeasonID.TabIndex = 3;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gluModelID
            // 
            this.gluModelID.Location = new System.Drawing.Point(643, 10);
            this.gluModelID.Name = "gluModelID";
            this.gluModelID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluModelID.Properties.View = this.gridView4;
            this.gluModelID.Size = new System.Drawing.Size(160, 21);
            this.gluModelID.TabIndex = 2;
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gluKindID
            // 
            this.gluKindID.Location = new System.Drawing.Point(376, 10);
            this.gluKindID.Name = "gluKindID";
            this.gluKindID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluKindID.Properties.View = this.gridView2;
            this.gluKindID.Size = new System.Drawing.Size(160, 21);
            this.gluKindID.TabIndex = 1;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gluCardID
            // 
            this.gluCardID.Location = new System.Drawing.Point(99, 10);
            this.gluCardID.MenuManager = this.barManager1;
            this.gluCardID.Name = "gluCardID";
            this.gluCardID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluCardID.Properties.View = this.gridLookUpEdit1View;
            this.gluCardID.Size = new System.Drawing.Size(160, 21);
            this.gluCardID.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // lklSelectAll
            // 
            this.lklSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.ImageList = this.imageList1;
            this.lklSelectAll.Location = new System.Drawing.Point(15, 61);
            this.lklSelectAll.Name = "lklSelectAll";
            this.lklSelectAll.Size = new System.Drawing.Size(51, 18);
            this.lklSelectAll.TabIndex = 7;
            this.lklSelectAll.TabStop = true;
            this.lklSelectAll.Text = "全选";
            this.lklSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklSelectAll_LinkClicked);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSCancleAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.ImageList = this.imageList1;
            this.lklMSCancleAll.Location = new System.Drawing.Point(136, 61);
            this.lklMSCancleAll.Name = "lklMSCancleAll";
            this.lklMSCancleAll.Size = new System.Drawing.Size(51, 18);
            this.lklMSCancleAll.TabIndex = 9;
            this.lklMSCancleAll.TabStop = true;
            this.lklMSCancleAll.Text = "全清";
            this.lklMSCancleAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklMSCancleAll_LinkClicked);
            // 
            // lklMSReSelect
            // 
            this.lklMSReSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.ImageList = this.imageList1;
            this.lklMSReSelect.Location = new System.Drawing.Point(77, 61);
            this.lklMSReSelect.Name = "lklMSReSelect";
            this.lklMSReSelect.Size = new System.Drawing.Size(51, 18);
            this.lklMSReSelect.TabIndex = 8;
            this.lklMSReSelect.TabStop = true;
            this.lklMSReSelect.Text = "反选";
            this.lklMSReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklMSReSelect_LinkClicked);
            // 
            // lblIsFrozen
            // 
            this.lblIsFrozen.AutoSize = true;
            this.lblIsFrozen.Location = new System.Drawing.Point(553, 67);
            this.lblIsFrozen.Name = "lblIsFrozen";
            this.lblIsFrozen.Size = new System.Drawing.Size(77, 12);
            this.lblIsFrozen.TabIndex = 0;
            this.lblIsFrozen.TabStop = true;
            this.lblIsFrozen.Text = "统一冻结状态";
            this.lblIsFrozen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblIsFrozen_LinkClicked);
            // 
            // lblCanMiscible
            // 
            this.lblCanMiscible.AutoSize = true;
            this.lblCanMiscible.Location = new System.Drawing.Point(553, 39);
            this.lblCanMiscible.Name = "lblCanMiscible";
            this.lblCanMiscible.Size = new System.Drawing.Size(77, 12);
            this.lblCanMiscible.TabIndex = 0;
            this.lblCanMiscible.TabStop = true;
            this.lblCanMiscible.Text = "统一混放状态";
            this.lblCanMiscible.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCanMiscible_LinkClicked);
            // 
            // lblModelID
            // 
            this.lblModelID.AutoSize = true;
            this.lblModelID.Location = new System.Drawing.Point(553, 13);
            this.lblModelID.Name = "lblModelID";
            this.lblModelID.Size = new System.Drawing.Size(53, 12);
            this.lblModelID.TabIndex = 0;
            this.lblModelID.TabStop = true;
            this.lblModelID.Text = "统一款型";
            this.lblModelID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblModelID_LinkClicked);
            // 
            // lblStorerTypeID
            // 
            this.lblStorerTypeID.AutoSize = true;
            this.lblStorerTypeID.Location = new System.Drawing.Point(275, 39);
            this.lblStorerTypeID.Name = "lblStorerTypeID";
            this.lblStorerTypeID.Size = new System.Drawing.Size(77, 12);
            this.lblStorerTypeID.TabIndex = 0;
            this.lblStorerTypeID.TabStop = true;
            this.lblStorerTypeID.Text = "统一储位类型";
            this.lblStorerTypeID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblStorerTypeID_LinkClicked);
            // 
            // lblKindID
            // 
            this.lblKindID.AutoSize = true;
            this.lblKindID.Location = new System.Drawing.Point(275, 15);
            this.lblKindID.Name = "lblKindID";
            this.lblKindID.Size = new System.Drawing.Size(53, 12);
            this.lblKindID.TabIndex = 0;
            this.lblKindID.TabStop = true;
            this.lblKindID.Text = "统一类别";
            this.lblKindID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblKindID_LinkClicked);
            // 
            // lblSeasonID
            // 
            this.lblSeasonID.AutoSize = true;
            this.lblSeasonID.Location = new System.Drawing.Point(15, 39);
            this.lblSeasonID.Name = "lblSeasonID";
            this.lblSeasonID.Size = new System.Drawing.Size(53, 12);
            this.lblSeasonID.TabIndex = 0;
            this.lblSeasonID.TabStop = true;
            this.lblSeasonID.Text = "统一季节";
            this.lblSeasonID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSeasonID_LinkClicked);
            // 
            // lblCardID
            // 
            this.lblCardID.AutoSize = true;
            this.lblCardID.Location = new System.Drawing.Point(15, 13);
            this.lblCardID.Name = "lblCardID";
            this.lblCardID.Size = new System.Drawing.Size(53, 12);
            this.lblCardID.TabIndex = 0;
            this.lblCardID.TabStop = true;
            this.lblCardID.Text = "统一品牌";
            this.lblCardID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCardID_LinkClicked);
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.MenuManager = this.barManager1;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(1004, 240);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcStorerCode,
            this.gvcStockName,
            this.gvcSubArea,
            this.gvcPassWay,
            this.gvcABCType,
            this.gvcCardName,
            this.gvcKindName,
            this.gvcModelName,
            this.gvcSeasonName,
            this.gvcStorerTypeName,
            this.gvcCanMiscible,
            this.gvcIsFrozen});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 77;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "储位代码";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.OptionsColumn.AllowEdit = false;
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 1;
            // 
            // gvcStockName
            // 
            this.gvcStockName.Caption = "仓库";
            this.gvcStockName.FieldName = "StockName";
            this.gvcStockName.Name = "gvcStockName";
            this.gvcStockName.OptionsColumn.AllowEdit = false;
            this.gvcStockName.Visible = true;
            this.gvcStockName.VisibleIndex = 2;
            this.gvcStockName.Width = 86;
            // 
            // gvcSubArea
            // 
            this.gvcSubArea.Caption = "分区";
            this.gvcSubArea.FieldName = "SubAreaCode";
            this.gvcSubArea.Name = "gvcSubArea";
            this.gvcSubArea.OptionsColumn.AllowEdit = false;
            this.gvcSubArea.Visible = true;
            this.gvcSubArea.VisibleIndex = 3;
            // 
            // gvcPassWay
            // 
            this.gvcPassWay.Caption = "通道";
            this.gvcPassWay.FieldName = "PasswayCode";
            this.gvcPassWay.Name = "gvcPassWay";
            this.gvcPassWay.OptionsColumn.AllowEdit = false;
            this.gvcPassWay.Visible = true;
            this.gvcPassWay.VisibleIndex = 4;
            // 
            // gvcABCType
            // 
            this.gvcABCType.Caption = "ABC分类";
            this.gvcABCType.FieldName = "ABCTypeName";
            this.gvcABCType.Name = "gvcABCType";
            this.gvcABCType.OptionsColumn.AllowEdit = false;
            this.gvcABCType.Visible = true;
            this.gvcABCType.VisibleIndex = 5;
            this.gvcABCType.Width = 94;
            // 
            // gvcCardName
            // 
            this.gvcCardName.Caption = "货品品牌";
            this.gvcCardName.FieldName = "CardName";
            this.gvcCardName.Name = "gvcCardName";
            this.gvcCardName.OptionsColumn.AllowEdit = false;
            this.gvcCardName.Visible = true;
            this.gvcCardName.VisibleIndex = 6;
            // 
            // gvcKindName
            // 
            this.gvcKindName.Caption = "货品类别";
            this.gvcKindName.FieldName = "KindName";
            this.gvcKindName.Name = "gvcKindName";
            this.gvcKindName.OptionsColumn.AllowEdit = false;
            this.gvcKindName.Visible = true;
            this.gvcKindName.VisibleIndex = 7;
            // 
            // gvcModelName
            // 
            this.gvcModelName.Caption = "货品款型";
            this.gvcModelName.FieldName = "ModelName";
            this.gvcModelName.Name = "gvcModelName";
            this.gvcModelName.OptionsColumn.AllowEdit = false;
            this.gvcModelName.Visible = true;
            this.gvcModelName.VisibleIndex = 8;
            // 
            // gvcSeasonName
            // 
            this.gvcSeasonName.Caption = "季节";
            this.gvcSeasonName.FieldName = "SeasonName";
            this.gvcSeasonName.Name = "gvcSeasonName";
            this.gvcSeasonName.OptionsColumn.AllowEdit = false;
            this.gvcSeasonName.Visible = true;
            this.gvcSeasonName.VisibleIndex = 9;
            // 
            // gvcStorerTypeName
            // 
            this.gvcStorerTypeName.Caption = "储位类型";
            this.gvcStorerTypeName.FieldName = "StorerTypeName";
            this.gvcStorerTypeName.Name = "gvcStorerTypeName";
            this.gvcStorerTypeName.OptionsColumn.AllowEdit = false;
            this.gvcStorerTypeName.Visible = true;
            this.gvcStorerTypeName.VisibleIndex = 10;
            // 
            // gvcCanMiscible
            // 
            this.gvcCanMiscible.Caption = "是否允许混放";
            this.gvcCanMiscible.FieldName = "CanMiscible";
            this.gvcCanMiscible.Name = "gvcCanMiscible";
            this.gvcCanMiscible.OptionsColumn.AllowEdit = false;
            this.gvcCanMiscible.Visible = true;
            this.gvcCanMiscible.VisibleIndex = 11;
            this.gvcCanMiscible.Width = 90;
            // 
            // gvcIsFrozen
            // 
            this.gvcIsFrozen.Caption = "是否冻结";
            this.gvcIsFrozen.FieldName = "IsFrozen";
            this.gvcIsFrozen.Name = "gvcIsFrozen";
            this.gvcIsFrozen.OptionsColumn.AllowEdit = false;
            this.gvcIsFrozen.Visible = true;
            this.gvcIsFrozen.VisibleIndex = 12;
            // 
            // BarPreview
            // 
            this.BarPreview.Caption = "预览";
            this.BarPreview.Id = 44;
            this.BarPreview.Name = "BarPreview";
            // 
            // BarPrint
            // 
            this.BarPrint.Caption = "打印";
            this.BarPrint.Id = 45;
            this.BarPrint.Name = "BarPrint";
            // 
            // lueABC
            // 
            this.lueABC.Location = new System.Drawing.Point(75, 36);
            this.lueABC.Name = "lueABC";
            this.lueABC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueABC.Properties.NullText = "";
            this.lueABC.Properties.ShowFooter = false;
            this.lueABC.Properties.ShowHeader = false;
            this.lueABC.Size = new System.Drawing.Size(160, 21);
            this.lueABC.TabIndex = 402;
            // 
            // lstStorerCode
            // 
            this.lstStorerCode.Location = new System.Drawing.Point(777, 36);
            this.lstStorerCode.Name = "lstStorerCode";
            this.lstStorerCode.Size = new System.Drawing.Size(160, 71);
            this.lstStorerCode.TabIndex = 7;
            // 
            // lbl_ExtentCode
            // 
            this.lbl_ExtentCode.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbl_ExtentCode.Appearance.Options.UseForeColor = true;
            this.lbl_ExtentCode.Location = new System.Drawing.Point(10, 91);
            this.lbl_ExtentCode.Name = "lbl_ExtentCode";
            this.lbl_ExtentCode.Size = new System.Drawing.Size(48, 14);
            this.lbl_ExtentCode.TabIndex = 404;
            this.lbl_ExtentCode.Text = "区域类型";
            // 
            // pluExtentCode
            // 
            this.pluExtentCode.AllwaysCreateNode = false;
            this.pluExtentCode.BindCodeField = "";
            this.pluExtentCode.BindIDField = "";
            this.pluExtentCode.BindNameField = "";
            this.pluExtentCode.Caption = "";
            this.pluExtentCode.CodeField = "";
            this.pluExtentCode.CodeFieldWidth = 0;
            this.pluExtentCode.CodeValue = "";
            this.pluExtentCode.ColumnWidthList = "";
            this.pluExtentCode.ControlSelectType = "0";
            this.pluExtentCode.DataFilter = "";
            this.pluExtentCode.DataModuleCode = "";
            this.pluExtentCode.DataSource = null;
            this.pluExtentCode.DetailField = "";
            this.pluExtentCode.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluExtentCode.FilterCondition = "";
            this.pluExtentCode.FormModuleCode = "";
            this.pluExtentCode.FormTitle = "";
            this.pluExtentCode.IDField = "";
            this.pluExtentCode.IDValue = "";
            this.pluExtentCode.IsAppendCaption = false;
            this.pluExtentCode.IsExpandAll = false;
            this.pluExtentCode.IsOnlyDetail = false;
            this.pluExtentCode.IsOnlySearchWithStart = false;
            this.pluExtentCode.Location = new System.Drawing.Point(75, 88);
            this.pluExtentCode.MaxLength = 0;
            this.pluExtentCode.MoreSelect = true;
            this.pluExtentCode.Name = "pluExtentCode";
            this.pluExtentCode.NameField = "";
            this.pluExtentCode.NameValue = "";
            this.pluExtentCode.ParentID = "";
            this.pluExtentCode.ReadOnly = false;
            this.pluExtentCode.RootCode = "";
            this.pluExtentCode.RootTitle = "";
            this.pluExtentCode.ShowCodeField = true;
            this.pluExtentCode.ShowFieldList = "";
            this.pluExtentCode.ShowTitleList = "";
            this.pluExtentCode.Size = new System.Drawing.Size(160, 21);
            this.pluExtentCode.SourceBindPoint = null;
            this.pluExtentCode.SourceBindView = null;
            this.pluExtentCode.SplitSymbol = ";";
            this.pluExtentCode.SubRecordField = "";
            this.pluExtentCode.TabIndex = 11;
            this.pluExtentCode.TextCodeReadOnly = true;
            this.pluExtentCode.TextReadOnly = true;
            // 
            // FrmBasWMS_StorerBatchSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 504);
            this.Controls.Add(this.panelControl1);
            this.KeyPreview = true;
            this.Name = "FrmBasWMS_StorerBatchSetting";
            this.Text = "FrmBasWMS_StorerBatchSetting";
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsFrozen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanMiscible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerTypeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSeasonID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluModelID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluKindID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluCardID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueABC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstStorerCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataTable dtMaster;

        #region "页面控件"
        private DevExpress.XtraEditors.LabelControl lbl_StockID;
        private DevExpress.XtraEditors.LabelControl lbl_KindID;
        private DevExpress.XtraEditors.LabelControl lbl_SeasonID;
        private DevExpress.XtraEditors.LabelControl lbl_CardID;
        private DevExpress.XtraEditors.LabelControl lbl_PassagewayID;
        private DevExpress.XtraEditors.LabelControl lbl_ModelID;
        private DevExpress.XtraEditors.LabelControl lbl_SubAreaID;
        private DevExpress.XtraEditors.LabelControl lbl_ABCType;
        private HK.Controls.PopupLookUpEdit pluSubAreaID;
        private HK.Controls.PopupLookUpEdit pluPassagewayID;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private HK.Controls.PopupLookUpEdit pluCardID;
        private HK.Controls.PopupLookUpEdit pluKindID;
        private HK.Controls.PopupLookUpEdit pluModelID;
        private DevExpress.XtraEditors.TextEdit txtStorerCode;
        private DevExpress.XtraEditors.LabelControl lblStorerCode;
        private HK.Controls.PopupLookUpEdit pluSeasonID;
        private HK.Controls.PopupLookUpEdit pluStorerTypeID;
        private DevExpress.XtraEditors.LabelControl lbl_StorerTypeID;
        private DevExpress.XtraEditors.SimpleButton btnOperaStorer;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSubArea;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPassWay;
        private DevExpress.XtraGrid.Columns.GridColumn gvcABCType;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCardName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcKindName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcModelName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSeasonName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCanMiscible;
        private DevExpress.XtraGrid.Columns.GridColumn gvcIsFrozen;
        private System.Windows.Forms.LinkLabel lblIsFrozen;
        private System.Windows.Forms.LinkLabel lblCanMiscible;
        private System.Windows.Forms.LinkLabel lblModelID;
        private System.Windows.Forms.LinkLabel lblStorerTypeID;
        private System.Windows.Forms.LinkLabel lblKindID;
        private System.Windows.Forms.LinkLabel lblSeasonID;
        private System.Windows.Forms.LinkLabel lblCardID;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.GridLookUpEdit gluStorerTypeID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.GridLookUpEdit gluSeasonID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GridLookUpEdit gluModelID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.GridLookUpEdit gluKindID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.GridLookUpEdit gluCardID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.CheckEdit chkIsFrozen;
        private DevExpress.XtraEditors.CheckEdit chkCanMiscible;
        private DevExpress.XtraBars.BarButtonItem BarPreview;
        private DevExpress.XtraBars.BarButtonItem BarPrint;
        private DevExpress.XtraEditors.LookUpEdit lueABC;
        private DevExpress.XtraEditors.ListBoxControl lstStorerCode;
        #endregion
        
        private DevExpress.XtraEditors.LabelControl lbl_ExtentCode;
        private HK.Controls.PopupLookUpEdit pluExtentCode;

    }
}
