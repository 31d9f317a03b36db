namespace FrmBasWMS
{
    partial class FrmWms_Bas_TaskGroupDetail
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.lbl_StockID = new DevExpress.XtraEditors.LabelControl();
            this.BtnCancle = new DevExpress.XtraEditors.SimpleButton();
            this.btnRtoLAll = new DevExpress.XtraEditors.SimpleButton();
            this.BtnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnLtoRAll = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSure = new DevExpress.XtraEditors.SimpleButton();
            this.btnRtoLSingle = new DevExpress.XtraEditors.SimpleButton();
            this.btnLtoRSingle = new DevExpress.XtraEditors.SimpleButton();
            this.grdSelect = new DevExpress.XtraGrid.GridControl();
            this.gvSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdUnSelect = new DevExpress.XtraGrid.GridControl();
            this.gvUnSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.pluStockID);
            this.panelControl1.Controls.Add(this.lbl_StockID);
            this.panelControl1.Controls.Add(this.BtnCancle);
            this.panelControl1.Controls.Add(this.btnRtoLAll);
            this.panelControl1.Controls.Add(this.BtnQuery);
            this.panelControl1.Controls.Add(this.btnLtoRAll);
            this.panelControl1.Controls.Add(this.BtnSure);
            this.panelControl1.Controls.Add(this.btnRtoLSingle);
            this.panelControl1.Controls.Add(this.btnLtoRSingle);
            this.panelControl1.Controls.Add(this.grdSelect);
            this.panelControl1.Controls.Add(this.grdUnSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(655, 467);
            this.panelControl1.TabIndex = 17;
            // 
            // pluStockID
            // 
            this.pluStockID.BindCodeField = "StockCode";
            this.pluStockID.BindIDField = "StockID";
            this.pluStockID.BindNameField = "StockName";
            this.pluStockID.CodeFieldWidth = 80;
            this.pluStockID.ControlSelectType = "0";
            this.pluStockID.DataSource = null;
            this.pluStockID.DetailField = "";
            this.pluStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluStockID.FilterCondition = "";
            this.pluStockID.Location = new System.Drawing.Point(61, 23);
            this.pluStockID.MoreSelect = true;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.ReadOnly = false;
            this.pluStockID.RootTitle = "tree_root";
            this.pluStockID.Size = new System.Drawing.Size(171, 21);
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 6;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // lbl_StockID
            // 
            this.lbl_StockID.Location = new System.Drawing.Point(17, 26);
            this.lbl_StockID.Name = "lbl_StockID";
            this.lbl_StockID.Size = new System.Drawing.Size(24, 14);
            this.lbl_StockID.TabIndex = 5;
            this.lbl_StockID.Text = "仓库";
            // 
            // BtnCancle
            // 
            this.BtnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancle.ImageIndex = 26;
            this.BtnCancle.Location = new System.Drawing.Point(565, 423);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(75, 22);
            this.BtnCancle.TabIndex = 6;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // btnRtoLAll
            // 
            this.btnRtoLAll.ImageIndex = 47;
            this.btnRtoLAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRtoLAll.Location = new System.Drawing.Point(290, 238);
            this.btnRtoLAll.Name = "btnRtoLAll";
            this.btnRtoLAll.Size = new System.Drawing.Size(75, 21);
            this.btnRtoLAll.TabIndex = 27;
            this.btnRtoLAll.Text = "《";
            this.btnRtoLAll.Click += new System.EventHandler(this.btnRtoLAll_Click);
            // 
            // BtnQuery
            // 
            this.BtnQuery.ImageIndex = 7;
            this.BtnQuery.Location = new System.Drawing.Point(565, 26);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.Size = new System.Drawing.Size(75, 22);
            this.BtnQuery.TabIndex = 4;
            this.BtnQuery.Text = "查询(F5)";
            this.BtnQuery.Click += new System.EventHandler(this.BtnQuery_Click);
            // 
            // btnLtoRAll
            // 
            this.btnLtoRAll.ImageIndex = 50;
            this.btnLtoRAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnLtoRAll.Location = new System.Drawing.Point(290, 186);
            this.btnLtoRAll.Name = "btnLtoRAll";
            this.btnLtoRAll.Size = new System.Drawing.Size(75, 21);
            this.btnLtoRAll.TabIndex = 26;
            this.btnLtoRAll.Text = "》";
            this.btnLtoRAll.Click += new System.EventHandler(this.btnLtoRAll_Click);
            // 
            // BtnSure
            // 
            this.BtnSure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSure.ImageIndex = 25;
            this.BtnSure.Location = new System.Drawing.Point(484, 423);
            this.BtnSure.Name = "BtnSure";
            this.BtnSure.Size = new System.Drawing.Size(75, 22);
            this.BtnSure.TabIndex = 5;
            this.BtnSure.Text = "确定";
            this.BtnSure.Click += new System.EventHandler(this.BtnSure_Click);
            // 
            // btnRtoLSingle
            // 
            this.btnRtoLSingle.ImageIndex = 48;
            this.btnRtoLSingle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRtoLSingle.Location = new System.Drawing.Point(290, 289);
            this.btnRtoLSingle.Name = "btnRtoLSingle";
            this.btnRtoLSingle.Size = new System.Drawing.Size(75, 21);
            this.btnRtoLSingle.TabIndex = 25;
            this.btnRtoLSingle.Text = "<";
            this.btnRtoLSingle.Click += new System.EventHandler(this.btnRtoLSingle_Click);
            // 
            // btnLtoRSingle
            // 
            this.btnLtoRSingle.ImageIndex = 49;
            this.btnLtoRSingle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnLtoRSingle.Location = new System.Drawing.Point(290, 136);
            this.btnLtoRSingle.Name = "btnLtoRSingle";
            this.btnLtoRSingle.Size = new System.Drawing.Size(75, 21);
            this.btnLtoRSingle.TabIndex = 24;
            this.btnLtoRSingle.Text = ">";
            this.btnLtoRSingle.Click += new System.EventHandler(this.btnLtoRSingle_Click);
            // 
            // grdSelect
            // 
            this.grdSelect.Location = new System.Drawing.Point(385, 71);
            this.grdSelect.MainView = this.gvSelect;
            this.grdSelect.Name = "grdSelect";
            this.grdSelect.Size = new System.Drawing.Size(255, 339);
            this.grdSelect.TabIndex = 23;
            this.grdSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelect});
            this.grdSelect.DoubleClick += new System.EventHandler(this.gvSelete_DoubleClick);
            // 
            // gvSelect
            // 
            this.gvSelect.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gvSelect.GridControl = this.grdSelect;
            this.gvSelect.Name = "gvSelect";
            this.gvSelect.OptionsBehavior.Editable = false;
            this.gvSelect.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "职员ID";
            this.gridColumn1.FieldName = "PersonnelID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "职员代码";
            this.gridColumn2.FieldName = "PersonnelCode";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "职员名称";
            this.gridColumn3.FieldName = "PersonnelName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // grdUnSelect
            // 
            this.grdUnSelect.Location = new System.Drawing.Point(17, 71);
            this.grdUnSelect.MainView = this.gvUnSelect;
            this.grdUnSelect.Name = "grdUnSelect";
            this.grdUnSelect.Size = new System.Drawing.Size(255, 339);
            this.grdUnSelect.TabIndex = 22;
            this.grdUnSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUnSelect});
            this.grdUnSelect.DoubleClick += new System.EventHandler(this.gvUnSelete_DoubleClick);
            // 
            // gvUnSelect
            // 
            this.gvUnSelect.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnID,
            this.gridColumnCode,
            this.gridColumnName});
            this.gvUnSelect.GridControl = this.grdUnSelect;
            this.gvUnSelect.Name = "gvUnSelect";
            this.gvUnSelect.OptionsBehavior.Editable = false;
            this.gvUnSelect.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnID
            // 
            this.gridColumnID.Caption = "职员ID";
            this.gridColumnID.FieldName = "PersonnelID";
            this.gridColumnID.Name = "gridColumnID";
            // 
            // gridColumnCode
            // 
            this.gridColumnCode.Caption = "职员代码";
            this.gridColumnCode.FieldName = "PersonnelCode";
            this.gridColumnCode.Name = "gridColumnCode";
            this.gridColumnCode.Visible = true;
            this.gridColumnCode.VisibleIndex = 0;
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "职员名称";
            this.gridColumnName.FieldName = "PersonnelName";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 51);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 14);
            this.labelControl1.TabIndex = 28;
            this.labelControl1.Text = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(385, 51);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(70, 14);
            this.labelControl2.TabIndex = 29;
            this.labelControl2.Text = "labelControl2";
            // 
            // FrmWms_Bas_TaskGroupDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 467);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWms_Bas_TaskGroupDetail";
            this.Text = "选择职员";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnSelect)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnRtoLSingle;
        private DevExpress.XtraEditors.SimpleButton btnLtoRSingle;
        private DevExpress.XtraGrid.GridControl grdSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelect;
        private DevExpress.XtraGrid.GridControl grdUnSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUnSelect;
        private DevExpress.XtraEditors.SimpleButton BtnCancle;
        private DevExpress.XtraEditors.SimpleButton BtnSure;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.SimpleButton btnLtoRAll;
        private DevExpress.XtraEditors.SimpleButton btnRtoLAll;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.LabelControl lbl_StockID;
        private DevExpress.XtraEditors.SimpleButton BtnQuery;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
