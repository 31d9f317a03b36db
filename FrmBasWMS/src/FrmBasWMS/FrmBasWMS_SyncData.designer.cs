namespace FrmBasWMS
{
    partial class FrmBasWMS_SyncData
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBasWMS_SyncData));
            this.pnlTitle = new DevExpress.XtraEditors.PanelControl();
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.pnlData = new DevExpress.XtraEditors.PanelControl();
            this.pnlSetting = new DevExpress.XtraEditors.PanelControl();
            this.time_End = new DevExpress.XtraEditors.TimeEdit();
            this.time_Start = new DevExpress.XtraEditors.TimeEdit();
            this.cm_DateType = new DevExpress.XtraEditors.LookUpEdit();
            this.date_End = new DevExpress.XtraEditors.DateEdit();
            this.lbl_End = new DevExpress.XtraEditors.LabelControl();
            this.date_Start = new DevExpress.XtraEditors.DateEdit();
            this.lbl_From = new DevExpress.XtraEditors.LabelControl();
            this.lbl_DateTime = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlStatus = new DevExpress.XtraEditors.PanelControl();
            this.chkAutoSet = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_CurrentProgress = new DevExpress.XtraEditors.LabelControl();
            this.prStatusBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.BtnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlData)).BeginInit();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSetting)).BeginInit();
            this.pnlSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.time_End.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.time_Start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cm_DateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_End.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_End.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_Start.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_Start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStatus)).BeginInit();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prStatusBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblCaption);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(730, 51);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "数据同步";
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.pnlSetting);
            this.pnlData.Controls.Add(this.grdDetail);
            this.pnlData.Controls.Add(this.pnlStatus);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlData.Location = new System.Drawing.Point(0, 51);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(730, 403);
            this.pnlData.TabIndex = 1;
            // 
            // pnlSetting
            // 
            this.pnlSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSetting.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSetting.Controls.Add(this.time_End);
            this.pnlSetting.Controls.Add(this.time_Start);
            this.pnlSetting.Controls.Add(this.cm_DateType);
            this.pnlSetting.Controls.Add(this.date_End);
            this.pnlSetting.Controls.Add(this.lbl_End);
            this.pnlSetting.Controls.Add(this.date_Start);
            this.pnlSetting.Controls.Add(this.lbl_From);
            this.pnlSetting.Controls.Add(this.lbl_DateTime);
            this.pnlSetting.Location = new System.Drawing.Point(106, 333);
            this.pnlSetting.Name = "pnlSetting";
            this.pnlSetting.Size = new System.Drawing.Size(608, 30);
            this.pnlSetting.TabIndex = 494;
            // 
            // time_End
            // 
            this.time_End.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.time_End.EditValue = new System.DateTime(2011, 7, 9, 0, 0, 0, 0);
            this.time_End.Location = new System.Drawing.Point(527, 4);
            this.time_End.Name = "time_End";
            this.time_End.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.time_End.Properties.Mask.EditMask = "HH:mm:ss";
            this.time_End.Size = new System.Drawing.Size(76, 21);
            this.time_End.TabIndex = 499;
            // 
            // time_Start
            // 
            this.time_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.time_Start.EditValue = new System.DateTime(2011, 7, 9, 0, 0, 0, 0);
            this.time_Start.Location = new System.Drawing.Point(338, 4);
            this.time_Start.Name = "time_Start";
            this.time_Start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.time_Start.Properties.Mask.EditMask = "HH:mm:ss";
            this.time_Start.Size = new System.Drawing.Size(76, 21);
            this.time_Start.TabIndex = 498;
            // 
            // cm_DateType
            // 
            this.cm_DateType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cm_DateType.Location = new System.Drawing.Point(65, 4);
            this.cm_DateType.Name = "cm_DateType";
            this.cm_DateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cm_DateType.Properties.NullText = "";
            this.cm_DateType.Size = new System.Drawing.Size(142, 21);
            this.cm_DateType.TabIndex = 497;
            // 
            // date_End
            // 
            this.date_End.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.date_End.EditValue = null;
            this.date_End.Location = new System.Drawing.Point(438, 4);
            this.date_End.Name = "date_End";
            this.date_End.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_End.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_End.Properties.NullText = "2012/2/5";
            this.date_End.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_End.Size = new System.Drawing.Size(90, 21);
            this.date_End.TabIndex = 496;
            // 
            // lbl_End
            // 
            this.lbl_End.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_End.Location = new System.Drawing.Point(418, 7);
            this.lbl_End.Name = "lbl_End";
            this.lbl_End.Size = new System.Drawing.Size(12, 14);
            this.lbl_End.TabIndex = 495;
            this.lbl_End.Text = "到";
            // 
            // date_Start
            // 
            this.date_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.date_Start.EditValue = null;
            this.date_Start.Location = new System.Drawing.Point(249, 4);
            this.date_Start.Name = "date_Start";
            this.date_Start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_Start.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_Start.Properties.NullDate = new System.DateTime(2012, 2, 5, 0, 0, 0, 0);
            this.date_Start.Properties.NullText = "2012/2/5";
            this.date_Start.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_Start.Size = new System.Drawing.Size(90, 21);
            this.date_Start.TabIndex = 494;
            // 
            // lbl_From
            // 
            this.lbl_From.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_From.Location = new System.Drawing.Point(231, 7);
            this.lbl_From.Name = "lbl_From";
            this.lbl_From.Size = new System.Drawing.Size(12, 14);
            this.lbl_From.TabIndex = 493;
            this.lbl_From.Text = "从";
            // 
            // lbl_DateTime
            // 
            this.lbl_DateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_DateTime.Location = new System.Drawing.Point(1, 7);
            this.lbl_DateTime.Name = "lbl_DateTime";
            this.lbl_DateTime.Size = new System.Drawing.Size(48, 14);
            this.lbl_DateTime.TabIndex = 492;
            this.lbl_DateTime.Text = "时间设置";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(2, 2);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(726, 326);
            this.grdDetail.TabIndex = 7;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsCustomization.AllowFilter = false;
            this.gvDetail.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvDetail.OptionsFilter.AllowFilterEditor = false;
            this.gvDetail.OptionsFilter.AllowMRUFilterList = false;
            this.gvDetail.OptionsMenu.EnableColumnMenu = false;
            this.gvDetail.OptionsMenu.EnableFooterMenu = false;
            this.gvDetail.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.chkAutoSet);
            this.pnlStatus.Controls.Add(this.lbl_CurrentProgress);
            this.pnlStatus.Controls.Add(this.prStatusBar);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(2, 328);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(726, 73);
            this.pnlStatus.TabIndex = 8;
            // 
            // chkAutoSet
            // 
            this.chkAutoSet.EditValue = true;
            this.chkAutoSet.Location = new System.Drawing.Point(12, 11);
            this.chkAutoSet.Name = "chkAutoSet";
            this.chkAutoSet.Properties.Caption = "自动设置";
            this.chkAutoSet.Size = new System.Drawing.Size(75, 19);
            this.chkAutoSet.TabIndex = 493;
            this.chkAutoSet.CheckedChanged += new System.EventHandler(this.chkAutoSet_CheckedChanged);
            // 
            // lbl_CurrentProgress
            // 
            this.lbl_CurrentProgress.Location = new System.Drawing.Point(14, 41);
            this.lbl_CurrentProgress.Name = "lbl_CurrentProgress";
            this.lbl_CurrentProgress.Size = new System.Drawing.Size(48, 14);
            this.lbl_CurrentProgress.TabIndex = 2;
            this.lbl_CurrentProgress.Text = "当前进度";
            // 
            // prStatusBar
            // 
            this.prStatusBar.Location = new System.Drawing.Point(104, 39);
            this.prStatusBar.Name = "prStatusBar";
            this.prStatusBar.Properties.ShowTitle = true;
            this.prStatusBar.Size = new System.Drawing.Size(608, 22);
            this.prStatusBar.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lklMSReSelect);
            this.pnlBottom.Controls.Add(this.lklMSCancleAll);
            this.pnlBottom.Controls.Add(this.lklSelectAll);
            this.pnlBottom.Controls.Add(this.BtnExit);
            this.pnlBottom.Controls.Add(this.btnExport);
            this.pnlBottom.Controls.Add(this.BtnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 454);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(730, 50);
            this.pnlBottom.TabIndex = 2;
            // 
            // lklMSReSelect
            // 
            this.lklMSReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.ImageList = this.imageList1;
            this.lklMSReSelect.Location = new System.Drawing.Point(63, 14);
            this.lklMSReSelect.Name = "lklMSReSelect";
            this.lklMSReSelect.Size = new System.Drawing.Size(51, 18);
            this.lklMSReSelect.TabIndex = 484;
            this.lklMSReSelect.TabStop = true;
            this.lklMSReSelect.Text = "反选";
            this.lklMSReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklMSReSelect_LinkClicked);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.ImageList = this.imageList1;
            this.lklMSCancleAll.Location = new System.Drawing.Point(120, 14);
            this.lklMSCancleAll.Name = "lklMSCancleAll";
            this.lklMSCancleAll.Size = new System.Drawing.Size(51, 18);
            this.lklMSCancleAll.TabIndex = 483;
            this.lklMSCancleAll.TabStop = true;
            this.lklMSCancleAll.Text = "全清";
            this.lklMSCancleAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklMSCancleAll_LinkClicked);
            // 
            // lklSelectAll
            // 
            this.lklSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.ImageList = this.imageList1;
            this.lklSelectAll.Location = new System.Drawing.Point(6, 14);
            this.lklSelectAll.Name = "lklSelectAll";
            this.lklSelectAll.Size = new System.Drawing.Size(51, 18);
            this.lklSelectAll.TabIndex = 482;
            this.lklSelectAll.TabStop = true;
            this.lklSelectAll.Text = "全选";
            this.lklSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklSelectAll_LinkClicked);
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnExit.Location = new System.Drawing.Point(459, 8);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(112, 30);
            this.BtnExit.TabIndex = 3;
            this.BtnExit.Text = "关闭(Esc)";
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(577, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(141, 30);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "导出错误(F5)";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(341, 9);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(112, 30);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "下载(F12)";
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // FrmBasWMS_SyncData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnExit;
            this.ClientSize = new System.Drawing.Size(730, 504);
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FrmBasWMS_SyncData";
            this.ShowInTaskbar = false;
            this.Text = "数据同步";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlData)).EndInit();
            this.pnlData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSetting)).EndInit();
            this.pnlSetting.ResumeLayout(false);
            this.pnlSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.time_End.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.time_Start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cm_DateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_End.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_End.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_Start.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_Start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStatus)).EndInit();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prStatusBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.LabelControl lblCaption;
        public DevExpress.XtraEditors.SimpleButton BtnExit;
        public DevExpress.XtraEditors.SimpleButton BtnOK;
        private DevExpress.XtraEditors.PanelControl pnlTitle;
        private DevExpress.XtraEditors.PanelControl pnlData;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.PanelControl pnlStatus;
        private DevExpress.XtraEditors.ProgressBarControl prStatusBar;
        private DevExpress.XtraEditors.LabelControl lbl_CurrentProgress;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        private DevExpress.XtraEditors.CheckEdit chkAutoSet;
        private DevExpress.XtraEditors.PanelControl pnlSetting;
        private DevExpress.XtraEditors.TimeEdit time_End;
        private DevExpress.XtraEditors.TimeEdit time_Start;
        private DevExpress.XtraEditors.LookUpEdit cm_DateType;
        private DevExpress.XtraEditors.DateEdit date_End;
        private DevExpress.XtraEditors.LabelControl lbl_End;
        private DevExpress.XtraEditors.DateEdit date_Start;
        private DevExpress.XtraEditors.LabelControl lbl_From;
        private DevExpress.XtraEditors.LabelControl lbl_DateTime;
        public DevExpress.XtraEditors.SimpleButton btnExport;
    }
}
