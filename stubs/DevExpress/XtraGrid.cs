// DevExpress WinForms 替身：DevExpress.XtraGrid（GridControl、GridView、GridColumn、点击信息、脚注汇总、
// 经 NPOI 导出 Excel）。表格为虚拟模式的 DataGridView，经窗体自身的 CurrencyManager（BindingContext[DataSource]）
// 读取资料行，窗体的当前位置与焦点行一致；行句柄为显示行的索引（即绑定列表的索引）。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// 表格控件：内含 DataGridView（虚拟模式）与汇总脚注；MainView 为其 GridView
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView grid;
        internal readonly GridFooter footer;
        private readonly ViewRepositoryCollection viewCollection = new ViewRepositoryCollection();
        private readonly Thread uiThread = Thread.CurrentThread;
        private BaseView mainView;
        private object dataSource;
        private IDXMenuManager menuManager;
        private BindingContext ownContext;
        private BindingContext lastContext;
        private bool pendingRefresh;
        internal int initCount;

        public GridControl()
        {
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.VirtualMode = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoGenerateColumns = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 24;
            grid.BackgroundColor = SystemColors.Window;
            grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            grid.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            grid.MouseDoubleClick += delegate(object s, MouseEventArgs e)
            {
                OnMouseDoubleClick(new MouseEventArgs(e.Button, e.Clicks, e.X + grid.Left, e.Y + grid.Top, e.Delta));
            };
            grid.Click += delegate(object s, EventArgs e) { OnClick(e); };
            grid.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            footer = new GridFooter(this);
            footer.Dock = DockStyle.Bottom;
            footer.Visible = false;
            this.Controls.Add(grid);
            this.Controls.Add(footer);
            this.Size = new Size(400, 200);
        }

        /// <summary>
        /// 显示的视图
        /// </summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                GridView old = mainView as GridView;
                mainView = value;
                if (old != null) old.Unbind();
                GridView gv = value as GridView;
                if (gv != null)
                {
                    if (gv.GridControl != this) gv.GridControl = this;
                    else gv.Bind();
                }
            }
        }

        public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }

        /// <summary>
        /// 数据源（DataTable、DataView 或列表），经窗体的 BindingContext 绑定
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                GridView gv = mainView as GridView;
                if (gv != null) gv.Bind();
            }
        }

        /// <summary>
        /// The menu manager is only stored and never used, because this stub creates no editor or
        /// context menus of its own.
        /// </summary>
        public IDXMenuManager MenuManager { get { return menuManager; } set { menuManager = value; } }

        /// <summary>
        /// 绑定所用的 BindingContext：窗体（父控件）的；暂时离开窗体（如所在页签隐藏）时仍用上次的；尚无父控件时用自有的
        /// </summary>
        internal BindingContext GetContext()
        {
            BindingContext bc = this.BindingContext;
            if (bc != null)
            {
                lastContext = bc;
                return bc;
            }
            if (lastContext != null) return lastContext;
            if (ownContext == null) ownContext = new BindingContext();
            return ownContext;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            GridView gv = mainView as GridView;
            if (gv != null) gv.Bind();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            GridView gv = mainView as GridView;
            if (gv != null) gv.Bind();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            GridView gv = mainView as GridView;
            if (gv != null && pendingRefresh)
            {
                pendingRefresh = false;
                gv.RefreshRows();
            }
        }

        /// <summary>
        /// 在界面线程上执行（后台线程改行时表格在界面线程刷新）
        /// </summary>
        internal void RunOnUi(MethodInvoker action)
        {
            if (IsHandleCreated)
            {
                if (InvokeRequired)
                {
                    try { BeginInvoke(action); }
                    catch (Exception) { }
                    return;
                }
                action();
                return;
            }
            if (Thread.CurrentThread == uiThread) action();
            else pendingRefresh = true;
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            GridView gv = mainView as GridView;
            if (gv != null && initCount == 0) gv.Bind();
        }
    }

    /// <summary>
    /// 视图集合
    /// </summary>
    public class ViewRepositoryCollection
    {
        private readonly List<BaseView> views = new List<BaseView>();

        public void AddRange(BaseView[] items)
        {
            views.AddRange(items);
        }
    }

    /// <summary>
    /// 列汇总（脚注中显示）
    /// </summary>
    public class GridColumnSummaryItem
    {
        private SummaryItemType summaryType = SummaryItemType.None;
        private string displayFormat = "";
        internal event EventHandler Changed;

        public SummaryItemType SummaryType
        {
            get { return summaryType; }
            set { summaryType = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }

        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value ?? ""; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }

    /// <summary>
    /// 脚注：在各列下方画汇总（Count 为行数，Custom 为汇总的显示文字）
    /// </summary>
    internal class GridFooter : Control
    {
        private readonly GridControl owner;

        internal GridFooter(GridControl owner)
        {
            this.owner = owner;
            this.Height = 22;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            owner.grid.Scroll += delegate { Invalidate(); };
            owner.grid.ColumnWidthChanged += delegate { Invalidate(); };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
            GridView view = owner.MainView as GridView;
            DataGridView dgv = owner.grid;
            if (view == null) return;
            int x0 = dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0;
            int frozenX = x0;
            int scrollX = 0;
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in dgv.Columns) cols.Add(c);
            cols.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            foreach (DataGridViewColumn c in cols) if (c.Visible && c.Frozen) scrollX += c.Width;
            scrollX += x0 - dgv.HorizontalScrollingOffset;
            foreach (DataGridViewColumn c in cols)
            {
                if (!c.Visible) continue;
                int left;
                if (c.Frozen) { left = frozenX; frozenX += c.Width; }
                else { left = scrollX; scrollX += c.Width; }
                string text = view.GetSummaryText(c.Tag as GridColumn);
                if (text == null) continue;
                Rectangle r = new Rectangle(left + 2, 2, c.Width - 4, Height - 4);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                TextRenderer.DrawText(e.Graphics, text, this.Font, r, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// 固定列
    /// </summary>
    public enum FixedStyle { None, Left }

    /// <summary>
    /// 列选项
    /// </summary>
    public class OptionsColumn
    {
        private bool readOnly;
        private bool allowEdit = true;
        internal event EventHandler Changed;

        public bool ReadOnly { get { return readOnly; } set { if (readOnly == value) return; readOnly = value; OnChanged(); } }
        public bool AllowEdit { get { return allowEdit; } set { if (allowEdit == value) return; allowEdit = value; OnChanged(); } }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>
    /// 表格列：FieldName 对应数据列（不分大小写），Caption 为表头（ToString 返回 Caption）；
    /// 新列不显示，Visible = true 或 VisibleIndex &gt;= 0 时显示
    /// </summary>
    public class GridColumn : Component
    {
        private string caption = "";
        private string fieldName = "";
        private string name = "";
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        private FixedStyle fixedStyle = FixedStyle.None;
        private RepositoryItem columnEdit;
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private readonly GridColumnSummaryItem summaryItem = new GridColumnSummaryItem();
        private readonly AppearanceObject appearanceHeader = new AppearanceObject();
        private readonly FormatInfo displayFormat = new FormatInfo();
        internal GridView view;

        public GridColumn()
        {
            optionsColumn.Changed += delegate { OnChanged(); };
            appearanceHeader.Changed += delegate { OnLookChanged(); };
            displayFormat.Changed += delegate { OnChanged(); };
            summaryItem.Changed += delegate { if (view != null) view.InvalidateFooter(); };
        }

        public string Caption { get { return caption; } set { caption = value ?? ""; OnLookChanged(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; OnChanged(); } }
        public string Name { get { return name; } set { name = value ?? ""; } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = view != null ? view.NextVisibleIndex() : 0;
                if (!value) visibleIndex = -1;
                OnChanged();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                visible = value >= 0;
                OnChanged();
            }
        }

        public int Width { get { return width; } set { width = value; OnLookChanged(); } }

        internal void SetWidthSilently(int value)
        {
            width = value;
        }

        public FixedStyle Fixed { get { return fixedStyle; } set { fixedStyle = value; OnChanged(); } }

        /// <summary>
        /// 内嵌编辑器：RepositoryItemCheckEdit 显示复选框；RepositoryItemLookUpEditBase 显示 DisplayMember
        /// </summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                if (columnEdit != null) columnEdit.PropertiesChanged -= ColumnEdit_Changed;
                columnEdit = value;
                if (columnEdit != null) columnEdit.PropertiesChanged += ColumnEdit_Changed;
                OnChanged();
            }
        }

        private void ColumnEdit_Changed(object sender, EventArgs e)
        {
            if (view != null) view.InvalidateRows();
        }

        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public GridColumnSummaryItem SummaryItem { get { return summaryItem; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }

        /// <summary>
        /// 清除本列的过滤
        /// </summary>
        public void ClearFilter()
        {
            if (view != null) view.ClearFilterOf(this);
        }

        public override string ToString()
        {
            return caption;
        }

        private void OnChanged()
        {
            if (view != null) view.ColumnsChanged();
        }

        private void OnLookChanged()
        {
            if (view != null) view.ColumnLookChanged(this);
        }

        /// <summary>
        /// 单元格显示文字
        /// </summary>
        internal string GetDisplayText(object value)
        {
            RepositoryItemLookUpEditBase lookUp = columnEdit as RepositoryItemLookUpEditBase;
            if (lookUp != null) return lookUp.GetDisplayText(value);
            if (DataHelper.IsNull(value)) return "";
            return displayFormat.Format(value);
        }
    }

    /// <summary>
    /// 列集合；按字段名（不分大小写）查找，找不到为 null
    /// </summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> items = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public int Count { get { return items.Count; } }

        public GridColumn this[int index] { get { return items[index]; } }

        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in items)
                if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public void Add(GridColumn column)
        {
            if (column == null || items.Contains(column)) return;
            column.view = view;
            items.Add(column);
            if (column.Visible && column.VisibleIndex < 0) column.VisibleIndex = view.NextVisibleIndex();
            view.ColumnsChanged();
        }

        public void AddRange(GridColumn[] columns)
        {
            view.BeginUpdate();
            try
            {
                foreach (GridColumn c in columns) Add(c);
            }
            finally
            {
                view.EndUpdate();
            }
        }

        public void Clear()
        {
            foreach (GridColumn c in items) c.view = null;
            items.Clear();
            view.ColumnsChanged();
        }

        internal int IndexOf(GridColumn column)
        {
            return items.IndexOf(column);
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// 视图基类
    /// </summary>
    public class BaseView : Component, ISupportInitialize
    {
        public virtual void BeginInit() { }

        public virtual void EndInit() { }
    }

    /// <summary>
    /// 过滤面板显示方式
    /// </summary>
    public enum ShowFilterPanelMode { Default, Never }

    /// <summary>
    /// 焦点行改变参数
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        private readonly int focusedRowHandle;

        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            this.focusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get { return focusedRowHandle; } }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// 单元格值改变参数
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        private readonly GridColumn column;
        private readonly object value;

        public CellValueChangedEventArgs(GridColumn column, object value)
        {
            this.column = column;
            this.value = value;
        }

        public GridColumn Column { get { return column; } }
        public object Value { get { return value; } }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// 命中测试结果
    /// </summary>
    public class GridHitInfo
    {
        private readonly bool inRow;
        private readonly bool inRowCell;

        internal GridHitInfo(bool inRow, bool inRowCell)
        {
            this.inRow = inRow;
            this.inRowCell = inRowCell;
        }

        public bool InRow { get { return inRow; } }
        public bool InRowCell { get { return inRowCell; } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// 焦点框样式
    /// </summary>
    public enum DrawFocusRectStyle { CellFocus, RowFocus }

    /// <summary>
    /// 会影响表格显示的选项：值改变时写入并通知表格（columnsToo 为 true 时重建列）
    /// </summary>
    internal static class OptionSetter
    {
        internal static void Set(ref bool field, bool value, Action<bool> changed, bool columnsToo)
        {
            if (field == value) return;
            field = value;
            if (changed != null) changed(columnsToo);
        }
    }

    public class GridOptionsView
    {
        internal Action<bool> changed;
        private bool columnAutoWidth = true, showFooter;

        /// <summary>
        /// ShowGroupPanel, ShowFilterPanelMode and ShowAutoFilterRow are only stored in this stub
        /// and change nothing on screen, whereas DevExpress shows or hides the group panel, the
        /// filter panel and the auto filter row according to them.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { OptionSetter.Set(ref columnAutoWidth, value, changed, false); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get { return showFooter; } set { OptionSetter.Set(ref showFooter, value, changed, false); } }
        public bool ShowAutoFilterRow { get; set; }
    }

    public class GridOptionsSelection
    {
        internal Action<bool> changed;
        private bool multiSelect;

        /// <summary>
        /// EnableAppearanceFocusedCell is only stored here and the grid draws no separate
        /// focused-cell look; DevExpress uses it to decide whether the focused cell is painted
        /// differently from the rest of the focused row.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get { return multiSelect; } set { OptionSetter.Set(ref multiSelect, value, changed, false); } }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// The menu options are only stored in this stub, which shows no column, footer or group
        /// panel menus; in DevExpress they turn those context menus on or off.
        /// </summary>
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// Of these options, only AllowSort is read (by the column header click handler);
        /// AllowColumnMoving, AllowFilter and AllowGroup are only stored, whereas DevExpress uses
        /// them to allow or block column dragging, filtering and grouping.
        /// </summary>
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        internal Action<bool> changed;
        private bool editable = true, readOnly;

        public bool Editable { get { return editable; } set { OptionSetter.Set(ref editable, value, changed, true); } }
        public bool ReadOnly { get { return readOnly; } set { OptionSetter.Set(ref readOnly, value, changed, true); } }
    }

    public class GridOptionsFilter
    {
        /// <summary>
        /// These filter options are only stored here and have no effect, since the stub shows no
        /// filter dropdowns or filter editor.
        /// </summary>
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        /// <summary>
        /// EnterMoveNextColumn is only stored in this stub; in DevExpress, setting it to true makes
        /// Enter move focus to the next column.
        /// </summary>
        public bool EnterMoveNextColumn { get; set; }
    }

    /// <summary>
    /// 表格视图：行句柄为可见行序号（即所绑定列表的序号），焦点行即窗体 CurrencyManager 的 Position
    /// </summary>
    public class GridView : BaseView
    {
        internal const int InvalidRowHandle = int.MinValue;

        private readonly GridColumnCollection columns;
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        private readonly GridOptionsMenu optionsMenu = new GridOptionsMenu();
        private readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        private readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
        private readonly GridOptionsFilter optionsFilter = new GridOptionsFilter();
        private readonly GridOptionsNavigation optionsNavigation = new GridOptionsNavigation();
        private GridControl gridControl;
        private CurrencyManager cm;
        private IBindingList boundList;
        private DrawFocusRectStyle focusRectStyle = DrawFocusRectStyle.CellFocus;
        private string name = "";
        private string rowFilter = "";
        private int focusedHandle = InvalidRowHandle;
        private int lastFocused = InvalidRowHandle;
        private bool syncing;
        private int initCount;
        private int updateCount;
        private bool showColumnHeaders = true;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanging;

        public GridView()
        {
            columns = new GridColumnCollection(this);
            optionsView.changed = OptionsChanged;
            optionsSelection.changed = OptionsChanged;
            optionsBehavior.changed = OptionsChanged;
        }

        public string Name { get { return name; } set { name = value ?? ""; } }

        /// <summary>
        /// 所在的表格控件
        /// </summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                if (gridControl != null) Unbind();
                gridControl = value;
                if (gridControl != null)
                {
                    HookGrid();
                    if (gridControl.MainView != this) gridControl.MainView = this;
                    else Bind();
                }
            }
        }

        public GridColumnCollection Columns { get { return columns; } }
        public GridOptionsView OptionsView { get { return optionsView; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public GridOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsFilter OptionsFilter { get { return optionsFilter; } }
        public GridOptionsNavigation OptionsNavigation { get { return optionsNavigation; } }
        /// <summary>
        /// FocusRectStyle is only stored and never applied to the DataGridView, which always draws
        /// its own full-row selection; DevExpress uses it to choose between a cell focus frame and
        /// a row focus frame.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get { return focusRectStyle; } set { focusRectStyle = value; } }

        internal bool ShowColumnHeaders
        {
            get { return showColumnHeaders; }
            set { if (showColumnHeaders == value) return; showColumnHeaders = value; OptionsChanged(false); }
        }

        public override void BeginInit()
        {
            initCount++;
        }

        public override void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) Bind();
        }

        internal void BeginUpdate()
        {
            updateCount++;
        }

        internal void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) ColumnsChanged();
        }

        #region 绑定

        private DataGridView Dgv { get { return gridControl == null ? null : gridControl.grid; } }

        private GridControl hookedGrid;

        private void HookGrid()
        {
            if (hookedGrid == gridControl) return;
            UnhookGrid();
            hookedGrid = gridControl;
            DataGridView dgv = hookedGrid.grid;
            dgv.CellValueNeeded += Dgv_CellValueNeeded;
            dgv.CellValuePushed += Dgv_CellValuePushed;
            dgv.CurrentCellChanged += Dgv_CurrentCellChanged;
            dgv.CurrentCellDirtyStateChanged += Dgv_CurrentCellDirtyStateChanged;
            dgv.CellContentClick += Dgv_CellContentClick;
            dgv.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
            dgv.DataError += Dgv_DataError;
            dgv.HandleCreated += Dgv_HandleCreated;
        }

        private void UnhookGrid()
        {
            if (hookedGrid == null) return;
            DataGridView dgv = hookedGrid.grid;
            dgv.CellValueNeeded -= Dgv_CellValueNeeded;
            dgv.CellValuePushed -= Dgv_CellValuePushed;
            dgv.CurrentCellChanged -= Dgv_CurrentCellChanged;
            dgv.CurrentCellDirtyStateChanged -= Dgv_CurrentCellDirtyStateChanged;
            dgv.CellContentClick -= Dgv_CellContentClick;
            dgv.ColumnHeaderMouseClick -= Dgv_ColumnHeaderMouseClick;
            dgv.DataError -= Dgv_DataError;
            dgv.HandleCreated -= Dgv_HandleCreated;
            hookedGrid = null;
        }

        /// <summary>
        /// 取表格控件数据源在窗体 BindingContext 中的 CurrencyManager 并显示其行
        /// </summary>
        internal void Bind()
        {
            if (gridControl == null || gridControl.MainView != this || initCount > 0 || gridControl.initCount > 0) return;
            HookGrid();
            object ds = gridControl.DataSource;
            CurrencyManager newCm = null;
            if (ds != null)
            {
                try { newCm = gridControl.GetContext()[ds] as CurrencyManager; }
                catch (ArgumentException) { newCm = null; }
            }
            if (newCm != cm)
            {
                DetachManager();
                cm = newCm;
                if (cm != null)
                {
                    cm.PositionChanged += Cm_PositionChanged;
                    boundList = cm.List as IBindingList;
                    if (boundList != null) boundList.ListChanged += List_ListChanged;
                    lastFocused = cm.Count > 0 ? cm.Position : InvalidRowHandle;
                }
            }
            if (columns.Count == 0 && cm != null) PopulateColumns();
            RebuildColumns();
        }

        private void DetachManager()
        {
            if (cm != null) cm.PositionChanged -= Cm_PositionChanged;
            if (boundList != null) boundList.ListChanged -= List_ListChanged;
            cm = null;
            boundList = null;
        }

        internal void Unbind()
        {
            DetachManager();
            UnhookGrid();
        }

        private void PopulateColumns()
        {
            BeginUpdate();
            try
            {
                foreach (PropertyDescriptor pd in cm.GetItemProperties())
                {
                    GridColumn c = new GridColumn();
                    c.FieldName = pd.Name;
                    c.Caption = pd.Name;
                    c.Name = "col" + pd.Name;
                    columns.Add(c);
                    c.Visible = true;
                }
            }
            finally
            {
                updateCount--;
            }
        }

        internal int NextVisibleIndex()
        {
            int max = -1;
            foreach (GridColumn c in columns) if (c.Visible && c.VisibleIndex > max) max = c.VisibleIndex;
            return max + 1;
        }

        /// <summary>
        /// 可见列，按固定列、VisibleIndex、加入顺序排列
        /// </summary>
        internal List<GridColumn> VisibleColumns()
        {
            List<GridColumn> list = new List<GridColumn>();
            foreach (GridColumn c in columns) if (c.Visible) list.Add(c);
            list.Sort(delegate(GridColumn a, GridColumn b)
            {
                int fa = a.Fixed == FixedStyle.Left ? 0 : 1, fb = b.Fixed == FixedStyle.Left ? 0 : 1;
                if (fa != fb) return fa.CompareTo(fb);
                if (a.VisibleIndex != b.VisibleIndex) return a.VisibleIndex.CompareTo(b.VisibleIndex);
                return columns.IndexOf(a).CompareTo(columns.IndexOf(b));
            });
            return list;
        }

        internal void ColumnsChanged()
        {
            if (updateCount > 0) return;
            RebuildColumns();
        }

        /// <summary>
        /// 表头文字、列宽、表头对齐改变：只改已显示的列
        /// </summary>
        internal void ColumnLookChanged(GridColumn c)
        {
            DataGridView dgv = Dgv;
            if (dgv == null || gridControl.MainView != this || initCount > 0 || updateCount > 0) return;
            if (!OnUiThread()) { gridControl.RunOnUi(delegate { ColumnLookChanged(c); }); return; }
            foreach (DataGridViewColumn dc in dgv.Columns)
            {
                if (dc.Tag != c) continue;
                dc.HeaderText = c.Caption;
                if (!optionsView.ColumnAutoWidth) dc.Width = Math.Max(c.Width, 5);
                dc.FillWeight = Math.Max(c.Width, 5);
                ApplyHeaderAlignment(dc, c);
            }
            InvalidateFooter();
        }

        private static void ApplyHeaderAlignment(DataGridViewColumn dc, GridColumn c)
        {
            // Only a centred header alignment is applied here, and Near, Far or Default leave the
            // header cell at the DataGridView default; DevExpress honours every HAlignment value.
            if (c.AppearanceHeader.TextOptions.HAlignment == HorzAlignment.Center) dc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void OptionsChanged(bool columnsToo)
        {
            if (columnsToo) RebuildColumns();
            else ApplyOptions();
        }

        private bool IsEditable(GridColumn c)
        {
            // A column whose editor is a lookup is never editable in this stub and only shows its
            // display text, while DevExpress opens the lookup dropdown editor in that cell.
            return optionsBehavior.Editable && !optionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly
                && !(c.ColumnEdit is RepositoryItemLookUpEditBase) && (c.ColumnEdit == null || !c.ColumnEdit.ReadOnly);
        }

        /// <summary>
        /// 按可见列重建 DataGridView 的列
        /// </summary>
        private void RebuildColumns()
        {
            DataGridView dgv = Dgv;
            if (dgv == null || gridControl.MainView != this || initCount > 0 || updateCount > 0) return;
            if (!OnUiThread()) { gridControl.RunOnUi(RebuildColumns); return; }
            syncing = true;
            try
            {
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                int lastFixed = -1;
                foreach (GridColumn c in VisibleColumns())
                {
                    DataGridViewColumn dc;
                    // Only a check edit gets its own cell type here, and every other repository
                    // item is drawn as a plain text cell; DevExpress paints and edits each column
                    // with the editor assigned to it.
                    if (c.ColumnEdit is RepositoryItemCheckEdit) dc = new DataGridViewCheckBoxColumn();
                    else dc = new DataGridViewTextBoxColumn();
                    dc.Name = c.Name.Length > 0 ? c.Name : c.FieldName;
                    dc.HeaderText = c.Caption;
                    dc.Width = Math.Max(c.Width, 5);
                    dc.FillWeight = Math.Max(c.Width, 5);
                    dc.Tag = c;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = !IsEditable(c);
                    ApplyHeaderAlignment(dc, c);
                    int idx = dgv.Columns.Add(dc);
                    if (c.Fixed == FixedStyle.Left) lastFixed = idx;
                }
                if (lastFixed >= 0) dgv.Columns[lastFixed].Frozen = true;
            }
            finally
            {
                syncing = false;
            }
            ApplyOptions();
            RefreshRows();
        }

        private void ApplyOptions()
        {
            DataGridView dgv = Dgv;
            if (dgv == null || gridControl.MainView != this) return;
            if (!OnUiThread()) { gridControl.RunOnUi(ApplyOptions); return; }
            syncing = true;
            try
            {
                if (dgv.MultiSelect != optionsSelection.MultiSelect) dgv.MultiSelect = optionsSelection.MultiSelect;
                dgv.ColumnHeadersVisible = showColumnHeaders;
                dgv.AutoSizeColumnsMode = optionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (!optionsView.ColumnAutoWidth)
                    foreach (DataGridViewColumn dc in dgv.Columns)
                    {
                        GridColumn c = dc.Tag as GridColumn;
                        if (c != null && dc.Width != Math.Max(c.Width, 5)) dc.Width = Math.Max(c.Width, 5);
                    }
                gridControl.footer.Visible = optionsView.ShowFooter;
            }
            finally
            {
                syncing = false;
            }
            SelectFocusedIfNone();
        }

        private bool OnUiThread()
        {
            return gridControl == null || !gridControl.IsHandleCreated || !gridControl.InvokeRequired;
        }

        /// <summary>
        /// 行数与内容跟随数据（后台线程改行时在界面线程执行）
        /// </summary>
        internal void RefreshRows()
        {
            DataGridView dgv = Dgv;
            if (dgv == null) return;
            if (!OnUiThread()) { gridControl.RunOnUi(RefreshRows); return; }
            int n = (cm != null && dgv.Columns.Count > 0) ? cm.Count : 0;
            syncing = true;
            try
            {
                if (dgv.RowCount != n)
                {
                    if (n == 0) dgv.Rows.Clear();
                    else if (dgv.RowCount > n)
                    {
                        while (dgv.RowCount > n) dgv.Rows.RemoveAt(dgv.RowCount - 1);
                    }
                    else dgv.Rows.Add(n - dgv.RowCount);
                }
                dgv.Invalidate();
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                syncing = false;
            }
            SyncCurrentFromPosition();
            InvalidateFooter();
        }

        internal void InvalidateRows()
        {
            DataGridView dgv = Dgv;
            if (dgv != null) gridControl.RunOnUi(dgv.Invalidate);
        }

        internal void InvalidateFooter()
        {
            if (gridControl != null) gridControl.RunOnUi(gridControl.footer.Invalidate);
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (gridControl == null) return;
            gridControl.RunOnUi(RefreshRows);
        }

        private void Cm_PositionChanged(object sender, EventArgs e)
        {
            if (gridControl == null) return;
            gridControl.RunOnUi(OnPositionChanged);
        }

        private void OnPositionChanged()
        {
            if (cm == null) return;
            int now = FocusedRowHandle;
            if (!syncing) SyncCurrentFromPosition();
            if (now != lastFocused)
            {
                lastFocused = now;
                if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(now));
            }
        }

        /// <summary>
        /// DataGridView 的当前行跟随 CurrencyManager 的 Position
        /// </summary>
        private void SyncCurrentFromPosition()
        {
            DataGridView dgv = Dgv;
            if (cm == null || dgv == null || dgv.Columns.Count == 0) return;
            int pos = cm.Position;
            if (pos < 0 || pos >= dgv.RowCount) return;
            if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex == pos)
            {
                SelectFocusedIfNone();
                return;
            }
            bool old = syncing;
            syncing = true;
            try
            {
                int col = dgv.CurrentCell != null ? dgv.CurrentCell.ColumnIndex : 0;
                dgv.CurrentCell = dgv.Rows[pos].Cells[col];
                if (!dgv.Rows[pos].Selected) dgv.Rows[pos].Selected = true;
            }
            catch (Exception)
            {
                try
                {
                    dgv.ClearSelection();
                    dgv.Rows[pos].Selected = true;
                }
                catch (Exception) { }
            }
            finally
            {
                syncing = old;
            }
        }

        private void SelectFocusedIfNone()
        {
            DataGridView dgv = Dgv;
            if (cm == null || dgv == null || dgv.SelectedRows.Count > 0) return;
            int pos = cm.Position;
            if (pos < 0 || pos >= dgv.RowCount) return;
            try { dgv.Rows[pos].Selected = true; }
            catch (Exception) { }
        }

        private void Dgv_HandleCreated(object sender, EventArgs e)
        {
            SyncCurrentFromPosition();
        }

        private void Dgv_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridView dgv = Dgv;
            if (syncing || cm == null || dgv == null || dgv.CurrentCell == null) return;
            int row = dgv.CurrentCell.RowIndex;
            if (row < 0 || row >= cm.Count || row == cm.Position) return;
            bool byUser = dgv.Focused || dgv.ContainsFocus || Control.MouseButtons != MouseButtons.None;
            if (byUser)
            {
                syncing = true;
                try { cm.Position = row; }
                finally { syncing = false; }
                OnPositionChanged();
            }
            else if (dgv.IsHandleCreated)
            {
                dgv.BeginInvoke(new MethodInvoker(SyncCurrentFromPosition));
            }
        }

        private void Dgv_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (cm == null || e.RowIndex < 0 || e.RowIndex >= cm.Count) return;
                GridColumn c = Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
                if (c == null) return;
                object v = DataHelper.GetValue(cm.List[e.RowIndex], c.FieldName);
                RepositoryItemCheckEdit ce = c.ColumnEdit as RepositoryItemCheckEdit;
                if (ce != null) e.Value = ce.IsChecked(v);
                else e.Value = c.GetDisplayText(v);
            }
            catch (Exception)
            {
                e.Value = null;
            }
        }

        private void Dgv_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (cm == null || e.RowIndex < 0 || e.RowIndex >= cm.Count) return;
            GridColumn c = Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null) return;
            RepositoryItemCheckEdit ce = c.ColumnEdit as RepositoryItemCheckEdit;
            object v = e.Value;
            if (ce != null)
            {
                bool b = false;
                if (v != null) DataHelper.TryBool(v, out b);
                v = b ? ce.ValueChecked : ce.ValueUnchecked;
            }
            SetCellValueByUser(e.RowIndex, c, v);
        }

        private void Dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = Dgv;
            if (dgv.IsCurrentCellDirty && dgv.CurrentCell is DataGridViewCheckBoxCell)
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// 点复选框后立即写入（Mono 的复选框单元格点击后不通知变动，离开单元格时才写入）
        /// </summary>
        private void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            IDataGridViewEditingCell cell = Dgv.CurrentCell as DataGridViewCheckBoxCell;
            if (cell != null && cell.EditingCellValueChanged) Dgv.EndEdit();
        }

        private void Dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// 用户改单元格：先触发 CellValueChanging（复选框列另以 CheckEdit 为 sender 触发 CheckedChanged），再写入行
        /// </summary>
        private void SetCellValueByUser(int rowHandle, GridColumn c, object value)
        {
            // This event is raised once, when the DataGridView pushes the committed value, and no
            // CellValueChanged follows. DevExpress raises CellValueChanging while the editor's
            // value changes and then raises CellValueChanged after the value is posted.
            if (CellValueChanging != null) CellValueChanging(this, new CellValueChangedEventArgs(c, value));
            RepositoryItemCheckEdit ce = c.ColumnEdit as RepositoryItemCheckEdit;
            if (ce != null)
            {
                using (CheckEdit editor = new CheckEdit())
                {
                    editor.Properties.ValueChecked = ce.ValueChecked;
                    editor.Properties.ValueUnchecked = ce.ValueUnchecked;
                    editor.EditValue = value;
                    ce.RaiseCheckedChanged(editor);
                }
            }
            if (cm == null || rowHandle < 0 || rowHandle >= cm.Count) return;
            object item = cm.List[rowHandle];
            DataRowView drv = item as DataRowView;
            if (drv != null)
            {
                DataColumn col = DataHelper.FindColumn(drv.Row.Table, c.FieldName);
                if (col == null || col.ReadOnly || drv.Row.RowState == DataRowState.Deleted) return;
                object v = DataHelper.ConvertTo(value, col.DataType);
                if (!object.Equals(drv.Row[col], v)) drv.Row[col] = v;
                return;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(c.FieldName, true);
            if (pd != null && !pd.IsReadOnly) pd.SetValue(item, DataHelper.ConvertTo(value, pd.PropertyType));
        }

        /// <summary>
        /// 取消各列的排序（列排序即绑定列表的排序）
        /// </summary>
        public void ClearSorting()
        {
            IBindingList bl = cm == null ? null : cm.List as IBindingList;
            if (bl != null && bl.SupportsSorting && bl.IsSorted) bl.RemoveSort();
            if (Dgv != null)
                foreach (DataGridViewColumn dc in Dgv.Columns) dc.HeaderCell.SortGlyphDirection = SortOrder.None;
        }

        private void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = Dgv;
            if (!optionsCustomization.AllowSort || cm == null || e.Button != MouseButtons.Left) return;
            GridColumn c = dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            IBindingList bl = cm.List as IBindingList;
            if (c == null || bl == null || !bl.SupportsSorting) return;
            PropertyDescriptor pd = cm.GetItemProperties().Find(c.FieldName, true);
            if (pd == null) return;
            ListSortDirection dir = ListSortDirection.Ascending;
            if (bl.IsSorted && bl.SortProperty != null && bl.SortProperty.Name == pd.Name && bl.SortDirection == ListSortDirection.Ascending)
                dir = ListSortDirection.Descending;
            object current = cm.Count > 0 && cm.Position >= 0 ? cm.Current : null;
            DataRow currentRow = current is DataRowView ? ((DataRowView)current).Row : null;
            bl.ApplySort(pd, dir);
            foreach (DataGridViewColumn dc in dgv.Columns)
                dc.HeaderCell.SortGlyphDirection = dc.Index == e.ColumnIndex ? (dir == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending) : SortOrder.None;
            for (int i = 0; current != null && i < cm.Count; i++)
            {
                object item = cm.List[i];
                if (item == current || (currentRow != null && item is DataRowView && ((DataRowView)item).Row == currentRow))
                {
                    FocusedRowHandle = i;
                    break;
                }
            }
        }

        #endregion

        #region 行

        /// <summary>
        /// 可见行数
        /// </summary>
        public int RowCount { get { return cm == null ? 0 : cm.Count; } }

        /// <summary>
        /// 数据行数
        /// </summary>
        public int DataRowCount { get { return cm == null ? 0 : cm.Count; } }

        /// <summary>
        /// 焦点行句柄 = CurrencyManager.Position；赋值即移动 Position，表格跟随并滚动到该行
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                if (cm == null) return focusedHandle;
                return cm.Count > 0 && cm.Position >= 0 ? cm.Position : InvalidRowHandle;
            }
            set
            {
                if (cm == null)
                {
                    focusedHandle = value;
                    return;
                }
                if (value < 0 || value >= cm.Count) return;
                if (cm.Position != value) cm.Position = value;
                else SyncCurrentFromPosition();
            }
        }

        internal object GetRow(int rowHandle)
        {
            if (cm == null || rowHandle < 0 || rowHandle >= cm.Count) return null;
            return cm.List[rowHandle];
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView drv = GetRow(rowHandle) as DataRowView;
            return drv == null ? null : drv.Row;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return DataHelper.GetValue(GetRow(rowHandle), fieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            object v = GetRowCellValue(rowHandle, fieldName);
            GridColumn c = columns[fieldName];
            if (c != null) return c.GetDisplayText(v);
            return DataHelper.IsNull(v) ? "" : Convert.ToString(v);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        /// <summary>
        /// 焦点行在所绑定列表中的序号
        /// </summary>
        public int GetFocusedDataSourceRowIndex()
        {
            // The handle is returned unchanged, which equals the position in the bound list after
            // any sort applied by a header click. DevExpress keeps its own sort order and maps a
            // handle back to the row's index in the data source.
            int h = FocusedRowHandle;
            return h >= 0 ? h : -1;
        }

        /// <summary>
        /// 选中行的句柄（升序）；未多选时为焦点行
        /// </summary>
        public int[] GetSelectedRows()
        {
            DataGridView dgv = Dgv;
            if (cm == null || dgv == null || cm.Count == 0) return new int[0];
            if (optionsSelection.MultiSelect)
            {
                List<int> list = new List<int>();
                foreach (DataGridViewRow r in dgv.SelectedRows)
                    if (r.Index >= 0 && r.Index < cm.Count) list.Add(r.Index);
                if (list.Count > 0)
                {
                    list.Sort();
                    return list.ToArray();
                }
            }
            int f = FocusedRowHandle;
            return f >= 0 ? new int[] { f } : new int[0];
        }

        public void SelectRow(int rowHandle)
        {
            DataGridView dgv = Dgv;
            if (dgv == null || rowHandle < 0 || rowHandle >= dgv.RowCount) return;
            try { dgv.Rows[rowHandle].Selected = true; }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// 命中测试；pt 为 GridControl 客户区坐标
        /// </summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            DataGridView dgv = Dgv;
            if (dgv == null) return new GridHitInfo(false, false);
            DataGridView.HitTestInfo ht = dgv.HitTest(pt.X - dgv.Left, pt.Y - dgv.Top);
            bool inCell = ht.Type == DataGridViewHitTestType.Cell && ht.RowIndex >= 0 && ht.RowIndex < RowCount;
            bool inRow = inCell || (ht.Type == DataGridViewHitTestType.RowHeader && ht.RowIndex >= 0 && ht.RowIndex < RowCount);
            return new GridHitInfo(inRow, inCell);
        }

        public void MoveFirst()
        {
            if (RowCount > 0) FocusedRowHandle = 0;
        }

        public void MovePrev()
        {
            if (RowCount > 0) FocusedRowHandle = Math.Max(0, FocusedRowHandle - 1);
        }

        public void MoveNext()
        {
            if (RowCount > 0) FocusedRowHandle = Math.Min(RowCount - 1, Math.Max(0, FocusedRowHandle + 1));
        }

        public void MoveLast()
        {
            if (RowCount > 0) FocusedRowHandle = RowCount - 1;
        }

        /// <summary>
        /// 表格当前的过滤条件（无则为空串）
        /// </summary>
        public string RowFilter { get { return rowFilter; } }

        internal void SetRowFilter(string filter)
        {
            rowFilter = filter ?? "";
        }

        internal void ClearFilterOf(GridColumn column)
        {
            // The whole filter is cleared, and a bound DataView's RowFilter is reset, whenever
            // this column's bracketed field name appears anywhere in the filter; DevExpress
            // removes only the conditions on this one column and keeps the rest.
            if (rowFilter.IndexOf("[" + column.FieldName + "]", StringComparison.OrdinalIgnoreCase) < 0) return;
            rowFilter = "";
            DataView dv = cm == null ? null : cm.List as DataView;
            if (dv != null) dv.RowFilter = "";
        }

        #endregion

        #region 列宽、汇总、导出

        /// <summary>
        /// 按表头与内容调整列宽
        /// </summary>
        public void BestFitColumns()
        {
            DataGridView dgv = Dgv;
            if (dgv == null) return;
            Font font = dgv.Font;
            int rows = Math.Min(RowCount, 1000);
            foreach (DataGridViewColumn dc in dgv.Columns)
            {
                GridColumn c = dc.Tag as GridColumn;
                if (c == null) continue;
                int w = TextRenderer.MeasureText(c.Caption, font).Width + 24;
                if (c.ColumnEdit is RepositoryItemCheckEdit) w = Math.Max(w, 40);
                else
                    for (int i = 0; i < rows; i++)
                        w = Math.Max(w, TextRenderer.MeasureText(GetRowCellDisplayText(i, c.FieldName), font).Width + 10);
                c.SetWidthSilently(w);
                if (!optionsView.ColumnAutoWidth) dc.Width = w;
                else dc.FillWeight = w;
            }
            InvalidateFooter();
        }

        /// <summary>
        /// 列脚注文字：Count 为行数按 DisplayFormat 显示，Custom 为 DisplayFormat 文字；无汇总为 null
        /// </summary>
        internal string GetSummaryText(GridColumn c)
        {
            if (c == null) return null;
            string fmt = c.SummaryItem.DisplayFormat;
            // Only Count and Custom produce footer text in this stub. Sum, Average, Min, Max and
            // any other type return null and draw nothing, whereas DevExpress computes those
            // totals. Custom formats DisplayFormat with a null argument, so "Total: {0}" shows as
            // "Total: ", while DevExpress fills {0} with the value supplied in its
            // CustomSummaryCalculate event.
            switch (c.SummaryItem.SummaryType)
            {
                case SummaryItemType.Count:
                    try { return string.Format(fmt.Length > 0 ? fmt : "{0}", RowCount); }
                    catch (FormatException) { return fmt + RowCount; }
                case SummaryItemType.Custom:
                    try { return string.Format(fmt, (object)null); }
                    catch (FormatException) { return fmt; }
                default:
                    return null;
            }
        }

        public void ExportToXls(string filePath)
        {
            Export(filePath, new HSSFWorkbook());
        }

        public void ExportToXls(string filePath, bool useOldExportMode)
        {
            // useOldExportMode is ignored and this overload writes the same workbook as the
            // one-argument overload; DevExpress uses the flag to choose its export engine.
            Export(filePath, new HSSFWorkbook());
        }

        public void ExportToXlsx(string filePath)
        {
            Export(filePath, new XSSFWorkbook());
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            // The options are ignored here, unlike DevExpress, which applies XlsxExportOptions
            // settings such as the sheet name and the export mode.
            Export(filePath, new XSSFWorkbook());
        }

        /// <summary>
        /// 可见列（表头为 Caption）与各行的显示文字写入 Excel
        /// </summary>
        private void Export(string filePath, IWorkbook workbook)
        {
            // Every cell, numbers and dates included, is written as the text string of the
            // column's display text. The sheet is always named Sheet1, and its first row holds the
            // captions. DevExpress can export typed values with cell formatting, and it can add
            // grouping and footer rows, which this stub never writes.
            List<GridColumn> cols = VisibleColumns();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int j = 0; j < cols.Count; j++) header.CreateCell(j).SetCellValue(cols[j].Caption);
            int rows = RowCount;
            for (int i = 0; i < rows; i++)
            {
                IRow r = sheet.CreateRow(i + 1);
                for (int j = 0; j < cols.Count; j++)
                    r.CreateCell(j).SetCellValue(cols[j].GetDisplayText(GetRowCellValue(i, cols[j].FieldName)));
            }
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        #endregion
    }
}
