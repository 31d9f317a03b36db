/*
 * The selection window opened by PopupLookUpEdit. Its constructor copies the owning control's
 * display settings, builds grid columns from the field, title and width lists, and loads the
 * control's data into dvList. Typing in the search box re-filters that view. Refresh and the
 * base-data button first raise the control's events, then reload. OK copies the selected rows into
 * ReturnView and sets DialogResult.OK, which the owning control checks before using them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FrmPUB;

namespace HK.Controls
{
    /// <summary>
    /// 弹出式选择框的选择窗口：查找框、资料列表、确定/取消（刷新、基础资料）
    /// </summary>
    internal class PopupLookUpForm : Form
    {
        #region 成员
        private readonly PopupLookUpEdit plu;
        private DataView dvList;
        private DataView returnView;
        /// <summary>
        /// Shared by the column setup and the search, so the search covers only the listed fields.
        /// </summary>
        private string[] showFields;

        private PanelControl pnlSearch;
        private TextEdit txtSearch;
        private SimpleButton btnRefresh;
        private SimpleButton btnOpenBase;
        private GridControl grdList;
        private GridView gvList;
        private PanelControl pnlButton;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        public PopupLookUpForm(PopupLookUpEdit plu)
        {
            this.plu = plu;
            InitializeComponent();
            // FormTitle is used when set, otherwise the control's Caption.
            this.Text = plu.FormTitle != string.Empty ? plu.FormTitle : plu.Caption;
            if (plu.DisplayPanelFont != null) this.Font = plu.DisplayPanelFont;
            gvList.OptionsSelection.MultiSelect = plu.MoreSelect;
            btnRefresh.Visible = plu.HasLookUpRefresh;
            btnOpenBase.Visible = plu.HasLookUpOpenBase;
            // Columns are built before loading, because the search filter in LoadData needs
            // showFields.
            CreateColumns();
            LoadData();
        }
        #endregion

        /// <summary>
        /// 所选的行
        /// </summary>
        public DataView ReturnView
        {
            get { return returnView; }
        }

        #region 初始化
        private void InitializeComponent()
        {
            this.pnlSearch = new PanelControl();
            this.txtSearch = new TextEdit();
            this.btnRefresh = new SimpleButton();
            this.btnOpenBase = new SimpleButton();
            this.grdList = new GridControl();
            this.gvList = new GridView();
            this.pnlButton = new PanelControl();
            this.BtnOK = new SimpleButton();
            this.BtnCancel = new SimpleButton();
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new Size(400, 32);
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Controls.Add(this.btnRefresh);
            this.pnlSearch.Controls.Add(this.btnOpenBase);
            this.pnlSearch.Dock = DockStyle.Top;
            this.txtSearch.Location = new Point(8, 6);
            this.txtSearch.Size = new Size(200, 21);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.EditValueChanged += new EventHandler(txtSearch_EditValueChanged);
            this.btnRefresh.Location = new Point(216, 5);
            this.btnRefresh.Size = new Size(75, 22);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = FrmGetRes.GetInfo("formToolBtn7");
            this.btnRefresh.Click += new EventHandler(btnRefresh_Click);
            this.btnOpenBase.Location = new Point(297, 5);
            this.btnOpenBase.Size = new Size(75, 22);
            this.btnOpenBase.Name = "btnOpenBase";
            this.btnOpenBase.Text = "...";
            this.btnOpenBase.Click += new EventHandler(btnOpenBase_Click);
            // 
            // grdList
            // 
            this.grdList.Dock = DockStyle.Fill;
            this.grdList.MainView = this.gvList;
            this.grdList.Name = "grdList";
            this.grdList.DoubleClick += new EventHandler(grdList_DoubleClick);
            this.gvList.OptionsBehavior.Editable = false;
            this.gvList.OptionsView.ShowGroupPanel = false;
            // 
            // pnlButton
            // 
            this.pnlButton.Size = new Size(400, 34);
            this.pnlButton.Controls.Add(this.BtnOK);
            this.pnlButton.Controls.Add(this.BtnCancel);
            this.pnlButton.Dock = DockStyle.Bottom;
            this.BtnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnOK.Location = new Point(230, 6);
            this.BtnOK.Size = new Size(75, 22);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Text = FrmGetRes.GetInfo("formBaseBtn1");
            this.BtnOK.Click += new EventHandler(BtnOK_Click);
            this.BtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnCancel.Location = new Point(311, 6);
            this.BtnCancel.Size = new Size(75, 22);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Text = FrmGetRes.GetInfo("formBaseBtn2");
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            // 
            // PopupLookUpForm
            // 
            this.ClientSize = new Size(400, 360);
            this.Controls.Add(this.grdList);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pnlSearch);
            this.CancelButton = this.BtnCancel;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 按 ShowFieldList、ShowTitleList、ColumnWidthList 建列
        /// </summary>
        private void CreateColumns()
        {
            string[] split = new string[] { plu.SplitSymbol };
            // Empty field entries are dropped, while titles and widths keep theirs. With fields
            // "Code;Name" and titles ";Item", column Code falls back to its field name as caption.
            showFields = (plu.ShowFieldList ?? string.Empty).Split(split, StringSplitOptions.RemoveEmptyEntries);
            string[] titles = (plu.ShowTitleList ?? string.Empty).Split(split, StringSplitOptions.None);
            string[] widths = (plu.ColumnWidthList ?? string.Empty).Split(split, StringSplitOptions.None);
            for (int i = 0; i < showFields.Length; i++)
            {
                GridColumn col = new GridColumn();
                col.FieldName = showFields[i];
                col.Caption = i < titles.Length && titles[i] != string.Empty ? titles[i] : showFields[i];
                int width;
                // A width that does not parse as an integer leaves that column's default width.
                if (i < widths.Length && int.TryParse(widths[i], out width)) col.Width = width;
                col.VisibleIndex = i;
                gvList.Columns.Add(col);
            }
            // Auto width is on only when there are fewer width entries than fields. An empty list
            // splits to one entry, so two fields with no widths get auto width.
            gvList.OptionsView.ColumnAutoWidth = widths.Length < showFields.Length;
        }
        #endregion

        #region 资料
        /// <summary>
        /// 取资料，按过滤条件与查找文字显示
        /// </summary>
        private void LoadData()
        {
            // A new view is built on every load, so Refresh picks up whatever DataSource the
            // control holds at that moment.
            dvList = new DataView(plu.GetSourceTable());
            ApplyFilter();
            grdList.DataSource = dvList;
        }

        private void ApplyFilter()
        {
            string filter = plu.GetFilter();
            // Quotes are doubled, and [, * and % are wrapped in brackets so they match literally
            // in a Like pattern: "50%" becomes "50[%]".
            string text = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            if (text != string.Empty)
            {
                List<string> list = new List<string>();
                foreach (string field in showFields)
                {
                    if (dvList.Table.Columns.Contains(field))
                        list.Add("Convert(" + field + ", 'System.String') Like '" + (plu.IsOnlySearchWithStart ? "" : "%") + text + "%'");
                }
                if (list.Count > 0)
                    filter = (filter == string.Empty ? "" : filter + " And ") + "(" + string.Join(" Or ", list.ToArray()) + ")";
            }
            // Replaces the previous filter, so clearing the search box leaves only the control's
            // filter.
            dvList.RowFilter = filter;
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            plu.OnLookUpRefresh();
            // Reloading after the event lets the host replace DataSource first, and the current
            // search text is applied again.
            LoadData();
        }

        private void btnOpenBase_Click(object sender, EventArgs e)
        {
            plu.OnLookUpOpenBase();
            LoadData();
        }
        #endregion

        #region 确定
        private void grdList_DoubleClick(object sender, EventArgs e)
        {
            Point pt = grdList.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = gvList.CalcHitInfo(pt);
            // Only a double click on a row or cell confirms, so clicks on headers or empty space
            // are ignored.
            if (hInfo.InRow || hInfo.InRowCell) BtnOK.PerformClick();
        }

        /// <summary>
        /// 所选行（多选时为选中的各行，否则为焦点行）作为返回结果
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The clone has the schema but no rows, and ImportRow copies each selected row into
            // it. Rows without a DataRow are skipped, and an empty selection gives an empty view,
            // which the control treats as no choice.
            DataTable dt = dvList.Table.Clone();
            foreach (int handle in gvList.GetSelectedRows())
            {
                DataRow dr = gvList.GetDataRow(handle);
                if (dr != null) dt.ImportRow(dr);
            }
            returnView = new DataView(dt);
            // Setting DialogResult closes the modal window and ends ShowDialog with OK.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
