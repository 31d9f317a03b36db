/*
 * Runs a modal dialog that moves rows between two caller-supplied tables: the left grid shows the
 * source table through its DefaultView and the right grid shows the destination table. The
 * transfer buttons and row double-clicks copy the id, code and name columns into a new row of the
 * other table and then delete the original. The code and name boxes either move focus as the user
 * types or, on refresh, filter the left view. OK or Cancel sets the dialog result, and the caller
 * reads the selection from the destination table it passed in.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FrmPUB;

namespace FrmBasWMS
{
	public class FrmWms_Bas_SelectStock : FrmBase
	{
		/// <summary>
		/// Only builds the controls and wires events; no tables, binding managers or field names
		/// are assigned here.
		/// </summary>
		public FrmWms_Bas_SelectStock()
		{
			InitializeComponent();
            init();
		}
		public override void RefreshInterfaceLanguage()
		{
			base.RefreshInterfaceLanguage();
			SetToolBarCaptionInConstruct();
			SetToolBarLanguage();

		}
        private void init()
        {
            this.Text = "选择仓库";

            // Both grid double-clicks route through PerformClick on the single-row buttons, so
            // each transfer has one code path.
            btnLtoR.Click += new EventHandler(BtnLeft_Click);
            btnAllLtoR.Click += new EventHandler(BtnAllLeft_Click);
            btnRtoL.Click += new EventHandler(BtnRight_Click);
            btnAllRtoL.Click += new EventHandler(BtnAllRight_Click);
            grdUnSelect.DoubleClick += new EventHandler(grdUnSelect_DoubleClick);
            grdSelect.DoubleClick += new EventHandler(grdSelect_DoubleClick);
            BtnOK.Click += new EventHandler(btnOK_Click);
            BtnCancel.Click += new EventHandler(btnCancel_Click);
            txtStockCode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(TxtStockCode_EditValueChanging);
            txtStockName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(TxtStockName_EditValueChanging);
            btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);

        }
        /// <summary>
        /// Filters the left view rather than only moving focus. The "1 = 1" seed lets every clause
        /// start with " and ". For example, code text "A1" and an empty name give "1 = 1 and
        /// &lt;codeFieldName&gt; like '%A1%'".
        /// </summary>
        void BtnRefresh_Click(object sender, EventArgs e)
        {
            string strFilter = "1 = 1";
            if (txtStockCode.Text.Trim().Length > 0)
                strFilter += " and " + codeFieldName + " like '%" + SF(txtStockCode.Text.Trim()) + "%'";
            if (txtStockName.Text.Trim().Length > 0)
                strFilter += " and " + nameFieldName + " like '%" + SF(txtStockName.Text.Trim()) + "%'";
            dvSourceData.RowFilter = strFilter;
        }
        /// <summary>
        /// Fires on each keystroke and only moves focus in the left grid to the first name starting
        /// with the typed text. No rows are hidden.
        /// </summary>
        void TxtStockName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e == null || e.NewValue == null) return;
            LocateRow(this.gvUnSelect, this.nameFieldName, e.NewValue.ToString());
        }

        void TxtStockCode_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e == null || e.NewValue == null) return;
            LocateRow(this.gvUnSelect, this.codeFieldName, e.NewValue.ToString());
        }
        /// <summary>
        /// Both grids share captions: columns 1 and 3 use one resource key, and columns 2 and 4 use
        /// the other.
        /// </summary>
        private void SetToolBarCaptionInConstruct()
        {
            gridColumn1.Caption = FrmGetRes.GetInfo("formSelectData1");
            gridColumn2.Caption = FrmGetRes.GetInfo("formSelectData2");
            gridColumn3.Caption = FrmGetRes.GetInfo("formSelectData1");
            gridColumn4.Caption = FrmGetRes.GetInfo("formSelectData2");
            this.BtnOK.Text = FrmGetRes.GetInfo("formBaseBtn1");
            this.BtnCancel.Text = FrmGetRes.GetInfo("formBaseBtn2");
        }
        protected override void SetToolBarLanguage()
        {
            base.SetToolBarLanguage();
            SetToolBarCaptionInConstruct();
        }

		/// <summary>
		/// The tables are the caller's own references, so every move below changes the caller's
		/// data directly.
		/// </summary>
		protected System.Data.DataTable sourceTable;
		protected System.Windows.Forms.BindingManagerBase sourcePoint;
		protected System.Data.DataTable destTable;
		protected System.Windows.Forms.BindingManagerBase destPoint;
		protected string idFieldName;
		protected string codeFieldName;
		protected string nameFieldName;
        /// <summary>
        /// The same object as sourceTable.DefaultView, so its RowFilter narrows both the left grid
        /// and the row count seen through sourcePoint.
        /// </summary>
        private DataView dvSourceData;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.Windows.Forms.Label lbl_StockCode;
        private DevExpress.XtraEditors.TextEdit txtStockCode;
        private System.Windows.Forms.Label lbl_StockName;
        private DevExpress.XtraEditors.TextEdit txtStockName;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.SimpleButton BtnOK;
        private DevExpress.XtraEditors.SimpleButton BtnCancel;
        private DevExpress.XtraGrid.GridControl grdUnSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUnSelect;
        private DevExpress.XtraGrid.GridControl grdSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelect;
        private DevExpress.XtraEditors.SimpleButton btnAllRtoL;
        private DevExpress.XtraEditors.SimpleButton btnRtoL;
        private DevExpress.XtraEditors.SimpleButton btnAllLtoR;
        private DevExpress.XtraEditors.SimpleButton btnLtoR;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Binds the left grid to the source's DefaultView and the right grid to the destination
        /// table. The binding managers are requested for those same objects, so their Position and
        /// Count follow the rows the grids show. The column field names are assigned from the given
        /// names before binding.
        /// </summary>
        public FrmWms_Bas_SelectStock(string strTitle, DataTable sourcetable, DataTable desttable, string idfieldName, string codefieldName, string namefieldName)
        {
            InitializeComponent();
            init();
            SetToolBarCaptionInConstruct();
            sourceTable = sourcetable;
            dvSourceData = sourceTable.DefaultView;
            destTable = desttable;

            idFieldName = idfieldName;
            codeFieldName = codefieldName;
            nameFieldName = namefieldName;
            gridColumn1.FieldName = codeFieldName;
            gridColumn2.FieldName = nameFieldName;
            gridColumn3.FieldName = codeFieldName;
            gridColumn4.FieldName = nameFieldName;

            this.Text = strTitle;
            sourcePoint = this.BindingContext[sourceTable.DefaultView];
            destPoint = this.BindingContext[destTable];
            grdUnSelect.DataSource = sourceTable.DefaultView;
            grdSelect.DataSource = destTable;
        }
        /// <summary>
        /// Hit-tests the mouse position so that only double-clicks on a row or cell move data;
        /// headers and empty space do nothing.
        /// </summary>
        private void grdUnSelect_DoubleClick(object sender, EventArgs e)
        {
            System.Drawing.Point pt = grdUnSelect.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = gvUnSelect.CalcHitInfo(pt);
            if (hInfo.InRow || hInfo.InRowCell)
            {
                this.btnLtoR.PerformClick();
            }
        }
        /// <summary>
        /// Moves the current left row to the right. When the position is out of range, the grid's
        /// first row is focused and selected before the copy. Values are copied as trimmed strings,
        /// and the code column is skipped when its name is blank.
        /// </summary>
        private void BtnLeft_Click(object sender, System.EventArgs e)
        {
            if (sourcePoint.Count > 0)
            {
                if (sourcePoint.Position >= sourcePoint.Count || sourcePoint.Position < 0)
                {
                    int ih = 0;
                    this.gvUnSelect.FocusedRowHandle = ih;
                    this.gvUnSelect.SelectRow(ih);
                }
                DataRow dr = destTable.NewRow();
                if (codeFieldName.Trim() != "")
                    dr[codeFieldName] = sourceTable.DefaultView[sourcePoint.Position][codeFieldName].ToString().Trim();
                dr[idFieldName] = sourceTable.DefaultView[sourcePoint.Position][idFieldName].ToString().Trim();
                dr[nameFieldName] = sourceTable.DefaultView[sourcePoint.Position][nameFieldName].ToString().Trim();
                dr.EndEdit();
                destTable.Rows.Add(dr);
                // RemoveAt deletes the row through the bound view, and AcceptChanges then commits
                // the deletion so the row leaves the source table.
                sourcePoint.RemoveAt(sourcePoint.Position);
                sourceTable.AcceptChanges();
            }
        }
        /// <summary>
        /// Copies every row visible in the filtered view, then deletes them. Rows hidden by the
        /// filter stay in the source.
        /// </summary>
        private void BtnAllLeft_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < sourcePoint.Count; i++)
            {
                DataRow dr = destTable.NewRow();
                if (codeFieldName.Trim() != "")
                    dr[codeFieldName] = sourceTable.DefaultView[i][codeFieldName].ToString().Trim();
                dr[idFieldName] = sourceTable.DefaultView[i][idFieldName].ToString().Trim();
                dr[nameFieldName] = sourceTable.DefaultView[i][nameFieldName].ToString().Trim();
                dr.EndEdit();
                destTable.Rows.Add(dr);
            }
            int count = sourceTable.DefaultView.Count;
            // Deletes from the last index down, so earlier indices stay valid. With 3 rows,
            // indices 2, 1, 0 are removed in that order.
            for (int i = count - 1; i >= 0; i--)
            {
                sourceTable.DefaultView.Delete(i);
            }
            sourceTable.AcceptChanges();

        }
        private void grdSelect_DoubleClick(object sender, EventArgs e)
        {
            System.Drawing.Point pt = grdSelect.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = gvSelect.CalcHitInfo(pt);
            if (hInfo.InRow || hInfo.InRowCell)
            {
                this.btnRtoL.PerformClick();
            }
        }

        /// <summary>
        /// Mirrors BtnLeft_Click in the other direction but reads the row by index from
        /// destTable.Rows, which matches the grid order as long as the destination is unsorted and
        /// unfiltered.
        /// </summary>
        private void BtnRight_Click(object sender, System.EventArgs e)
        {
            if (destPoint.Count > 0)
            {
                if (destPoint.Position >= destPoint.Count || destPoint.Position < 0)
                {
                    int ih = 0;
                    this.gvSelect.FocusedRowHandle = ih;
                    this.gvSelect.SelectRow(ih);
                }
                DataRow dr = sourceTable.NewRow();
                if (codeFieldName.Trim() != "")
                    dr[codeFieldName] = destTable.Rows[destPoint.Position][codeFieldName].ToString().Trim();
                dr[idFieldName] = destTable.Rows[destPoint.Position][idFieldName].ToString().Trim();
                dr[nameFieldName] = destTable.Rows[destPoint.Position][nameFieldName].ToString().Trim();
                dr.EndEdit();
                sourceTable.Rows.Add(dr);
                destPoint.RemoveAt(destPoint.Position);
                destTable.AcceptChanges();
            }
        }
        /// <summary>
        /// Copies every destination row back to the source, then empties the destination with
        /// Rows.Clear.
        /// </summary>
        private void BtnAllRight_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < destPoint.Count; i++)
            {
                DataRow dr = sourceTable.NewRow();
                if (codeFieldName.Trim() != "")
                    dr[codeFieldName] = destTable.Rows[i][codeFieldName].ToString().Trim();
                dr[idFieldName] = destTable.Rows[i][idFieldName].ToString().Trim();
                dr[nameFieldName] = destTable.Rows[i][nameFieldName].ToString().Trim();
                dr.EndEdit();
                sourceTable.Rows.Add(dr);
            }
            destTable.Rows.Clear();
        }
        /// <summary>
        /// Setting DialogResult closes a modal form. The caller then reads destTable for the
        /// selected rows.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;

        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 对单据表头的列表进行数据定位
        /// </summary>
        /// <param name="grw">列表框</param>
        /// <param name="sColumnName">定位列名</param>
        /// <param name="sColumnValue">定位列值</param>
        private void LocateRow(DevExpress.XtraGrid.Views.Grid.GridView grw, string sColumnName, string sColumnValue)
        {
            // Does nothing on an empty view. An empty search string focuses row 0. Otherwise the
            // match is a case-insensitive prefix test on display text, so "ab" matches "ABC1" and
            // focus stops at the first hit.
            if (grw.RowCount > 0)
            {

                grw.OptionsSelection.MultiSelect = false;
                if (sColumnValue == string.Empty)
                {
                    grw.FocusedRowHandle = 0;
                    grw.SelectRow(0);
                }
                else
                {

                    for (int i = 0; i < grw.RowCount; i++)
                    {

                        if (grw.GetRowCellDisplayText(i, sColumnName).ToUpper().StartsWith(sColumnValue.ToUpper()))
                        {
                            grw.FocusedRowHandle = i;
                            grw.SelectRow(i);
                            break;
                        }
                    }
                }
                // MultiSelect is switched off during the search and on again afterwards, so the
                // view always ends with MultiSelect enabled, whatever it was before.
                grw.OptionsSelection.MultiSelect = true;
            }
        }
        /// <summary>
        /// Prepares text for a DataView LIKE pattern. Single quotes are doubled, and "[", "*" and
        /// "%" are wrapped in brackets so they match literally. For example, "5%'" becomes
        /// "5[%]''". Null yields an empty string.
        /// </summary>
        public static string SF(string str)
        {
            if (str != null)
            {
                string strSQL = str.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                return strSQL;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form's
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top bar with the code and name filters and refresh, a bottom bar with OK and
        /// Cancel, and a middle area split into the left grid, the column of transfer buttons and
        /// the right grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdUnSelect = new DevExpress.XtraGrid.GridControl();
            this.gvUnSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnAllRtoL = new DevExpress.XtraEditors.SimpleButton();
            this.btnRtoL = new DevExpress.XtraEditors.SimpleButton();
            this.btnAllLtoR = new DevExpress.XtraEditors.SimpleButton();
            this.btnLtoR = new DevExpress.XtraEditors.SimpleButton();
            this.grdSelect = new DevExpress.XtraGrid.GridControl();
            this.gvSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lbl_StockName = new System.Windows.Forms.Label();
            this.txtStockName = new DevExpress.XtraEditors.TextEdit();
            this.lbl_StockCode = new System.Windows.Forms.Label();
            this.txtStockCode = new DevExpress.XtraEditors.TextEdit();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockCode.Properties)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Controls.Add(this.xtraScrollableControl1);
            this.panel1.Controls.Add(this.xtraScrollableControl2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(627, 379);
            this.panel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.grdUnSelect);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(627, 301);
            this.splitContainer1.SplitterDistance = 221;
            this.splitContainer1.TabIndex = 1;
            // 
            // grdUnSelect
            // 
            this.grdUnSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdUnSelect.Location = new System.Drawing.Point(0, 0);
            this.grdUnSelect.MainView = this.gvUnSelect;
            this.grdUnSelect.Name = "grdUnSelect";
            this.grdUnSelect.Size = new System.Drawing.Size(221, 301);
            this.grdUnSelect.TabIndex = 0;
            this.grdUnSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUnSelect});
            // 
            // gvUnSelect
            // 
            this.gvUnSelect.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gvUnSelect.GridControl = this.grdUnSelect;
            this.gvUnSelect.Name = "gvUnSelect";
            this.gvUnSelect.OptionsBehavior.ReadOnly = true;
            this.gvUnSelect.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.btnAllRtoL);
            this.splitContainer2.Panel1.Controls.Add(this.btnRtoL);
            this.splitContainer2.Panel1.Controls.Add(this.btnAllLtoR);
            this.splitContainer2.Panel1.Controls.Add(this.btnLtoR);
            this.splitContainer2.Panel2.Controls.Add(this.grdSelect);
            this.splitContainer2.Size = new System.Drawing.Size(402, 301);
            this.splitContainer2.SplitterDistance = 145;
            this.splitContainer2.TabIndex = 2;
            // 
            // btnAllRtoL
            // 
            this.btnAllRtoL.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAllRtoL.Location = new System.Drawing.Point(30, 244);
            this.btnAllRtoL.Name = "btnAllRtoL";
            this.btnAllRtoL.Size = new System.Drawing.Size(85, 30);
            this.btnAllRtoL.TabIndex = 24;
            this.btnAllRtoL.Text = "<<";
            // 
            // btnRtoL
            // 
            this.btnRtoL.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRtoL.Location = new System.Drawing.Point(30, 189);
            this.btnRtoL.Name = "btnRtoL";
            this.btnRtoL.Size = new System.Drawing.Size(85, 30);
            this.btnRtoL.TabIndex = 23;
            this.btnRtoL.Text = "<";
            // 
            // btnAllLtoR
            // 
            this.btnAllLtoR.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAllLtoR.Location = new System.Drawing.Point(30, 88);
            this.btnAllLtoR.Name = "btnAllLtoR";
            this.btnAllLtoR.Size = new System.Drawing.Size(85, 30);
            this.btnAllLtoR.TabIndex = 22;
            this.btnAllLtoR.Text = ">>";
            // 
            // btnLtoR
            // 
            this.btnLtoR.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnLtoR.Location = new System.Drawing.Point(30, 27);
            this.btnLtoR.Name = "btnLtoR";
            this.btnLtoR.Size = new System.Drawing.Size(85, 30);
            this.btnLtoR.TabIndex = 21;
            this.btnLtoR.Text = ">";
            // 
            // grdSelect
            // 
            this.grdSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSelect.Location = new System.Drawing.Point(0, 0);
            this.grdSelect.MainView = this.gvSelect;
            this.grdSelect.Name = "grdSelect";
            this.grdSelect.Size = new System.Drawing.Size(253, 301);
            this.grdSelect.TabIndex = 1;
            this.grdSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelect});
            // 
            // gvSelect
            // 
            this.gvSelect.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4});
            this.gvSelect.GridControl = this.grdSelect;
            this.gvSelect.Name = "gvSelect";
            this.gvSelect.OptionsBehavior.ReadOnly = true;
            this.gvSelect.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "gridColumn4";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.btnRefresh);
            this.xtraScrollableControl1.Controls.Add(this.lbl_StockName);
            this.xtraScrollableControl1.Controls.Add(this.txtStockName);
            this.xtraScrollableControl1.Controls.Add(this.lbl_StockCode);
            this.xtraScrollableControl1.Controls.Add(this.txtStockCode);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(627, 39);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // lbl_StockName
            // 
            this.lbl_StockName.AutoSize = true;
            this.lbl_StockName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_StockName.ForeColor = System.Drawing.Color.Black;
            this.lbl_StockName.Location = new System.Drawing.Point(223, 14);
            this.lbl_StockName.Name = "lbl_StockName";
            this.lbl_StockName.Size = new System.Drawing.Size(53, 12);
            this.lbl_StockName.TabIndex = 334;
            this.lbl_StockName.Text = "仓库名称";
            // 
            // txtStockName
            // 
            this.txtStockName.Location = new System.Drawing.Point(282, 9);
            this.txtStockName.Name = "txtStockName";
            this.txtStockName.Properties.MaxLength = 20;
            this.txtStockName.Size = new System.Drawing.Size(96, 21);
            this.txtStockName.TabIndex = 333;
            // 
            // lbl_StockCode
            // 
            this.lbl_StockCode.AutoSize = true;
            this.lbl_StockCode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_StockCode.ForeColor = System.Drawing.Color.Black;
            this.lbl_StockCode.Location = new System.Drawing.Point(21, 14);
            this.lbl_StockCode.Name = "lbl_StockCode";
            this.lbl_StockCode.Size = new System.Drawing.Size(53, 12);
            this.lbl_StockCode.TabIndex = 332;
            this.lbl_StockCode.Text = "仓库代码";
            // 
            // txtStockCode
            // 
            this.txtStockCode.Location = new System.Drawing.Point(80, 11);
            this.txtStockCode.Name = "txtStockCode";
            this.txtStockCode.Properties.MaxLength = 20;
            this.txtStockCode.Size = new System.Drawing.Size(96, 21);
            this.txtStockCode.TabIndex = 331;
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.BtnCancel);
            this.xtraScrollableControl2.Controls.Add(this.BtnOK);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 340);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(627, 39);
            this.xtraScrollableControl2.TabIndex = 1;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(524, 6);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 22);
            this.BtnCancel.TabIndex = 336;
            this.BtnCancel.Text = "取消";
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(424, 6);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(74, 22);
            this.BtnOK.TabIndex = 335;
            this.BtnOK.Text = "确认";
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(485, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(88, 30);
            this.btnRefresh.TabIndex = 335;
            this.btnRefresh.Text = "刷新";
            // 
            // FrmWms_Bas_SelectStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 379);
            this.Controls.Add(this.panel1);
            this.Name = "FrmWms_Bas_SelectStock";
            this.Text = "选择仓库";
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUnSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnSelect)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockCode.Properties)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
