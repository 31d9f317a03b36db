// DevExpress WinForms 替身：DevExpress.XtraBars（BarManager、Bar、工具栏项目、PopupMenu）。
// BarManager 的每个 Bar 显示为停靠在其 Form 顶部的 ToolStrip。
// 设计器建立工具栏的方式：
//   barManager1 = new BarManager(this.components);
//   barManager1.Bars.AddRange(new Bar[] { bar1 });
//   barManager1.Form = this;                                   // 显示工具栏的窗体
//   barManager1.Items.AddRange(new BarItem[] { BtnAdd, BtnExit });
//   bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(BtnAdd), new LinkPersistInfo(BtnExit, true) });
//   （或 bar1.AddItem(BtnAdd)）；设有 DropDownControl（PopupMenu）的 BarButtonItem 显示为分隔按钮。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// 工具项显示方式
    /// </summary>
    public enum BarItemVisibility { Always, Never }

    /// <summary>
    /// 工具项点击参数
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        /// <summary>
        /// 所点的工具项
        /// </summary>
        public BarItem Item { get; private set; }
    }

    /// <summary>
    /// 工具项在工具条或菜单中的显示项
    /// </summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// 工具项基类：Caption、Hint、Enabled、Visibility 作用于它在各工具条、菜单中的每个显示项
    /// </summary>
    public class BarItem : Component
    {
        private string caption = "";
        private string hint = "";
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private int id;
        private string name = "";
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();

        public event ItemClickEventHandler ItemClick;

        public string Caption { get { return caption; } set { caption = value ?? ""; UpdateViews(); } }
        public string Hint { get { return hint; } set { hint = value ?? ""; UpdateViews(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateViews(); } }
        public int Id { get { return id; } set { id = value; } }
        public string Name { get { return name; } set { name = value ?? ""; } }

        /// <summary>
        /// 触发 ItemClick
        /// </summary>
        public void PerformClick()
        {
            OnClick();
        }

        internal void OnClick()
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
        }

        /// <summary>
        /// 为工具条或菜单生成一个显示项
        /// </summary>
        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem v;
            if (inMenu) v = new ToolStripMenuItem();
            else v = new ToolStripButton();
            v.Click += delegate { if (enabled) OnClick(); };
            return AddView(v);
        }

        /// <summary>
        /// 记下显示项并按本项设定显示
        /// </summary>
        internal ToolStripItem AddView(ToolStripItem v)
        {
            views.Add(v);
            UpdateView(v);
            return v;
        }

        private void UpdateViews()
        {
            foreach (ToolStripItem v in views) UpdateView(v);
        }

        private void UpdateView(ToolStripItem v)
        {
            v.Text = caption;
            v.ToolTipText = hint.Length > 0 ? hint : caption;
            v.Enabled = enabled;
            v.Visible = visibility != BarItemVisibility.Never;
        }
    }

    /// <summary>
    /// 按钮项
    /// </summary>
    public class BarButtonItem : BarItem
    {
        private PopupMenu dropDownControl;

        /// <summary>
        /// 下拉菜单：工具条上显示为分割按钮，按钮触发 ItemClick，箭头列出菜单的项
        /// </summary>
        public PopupMenu DropDownControl { get { return dropDownControl; } set { dropDownControl = value; } }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            if (inMenu || dropDownControl == null) return base.CreateView(inMenu);
            ToolStripSplitButton v = new ToolStripSplitButton();
            v.DropDown = dropDownControl.menu;
            v.ButtonClick += delegate { if (Enabled) OnClick(); };
            return AddView(v);
        }
    }

    /// <summary>
    /// 大按钮项
    /// </summary>
    public class BarLargeButtonItem : BarButtonItem
    {
    }

    /// <summary>
    /// 子菜单项
    /// </summary>
    public class BarSubItem : BarItem
    {
    }

    /// <summary>
    /// 工具条上的一个项（LinksPersistInfo 的元素）
    /// </summary>
    public class LinkPersistInfo
    {
        private readonly BarItem item;

        public LinkPersistInfo(BarItem item)
        {
            this.item = item;
        }

        /// <summary>
        /// beginGroup：项前的分组线（工具条上不画）
        /// </summary>
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { }

        internal BarItem Item { get { return item; } }
    }

    /// <summary>
    /// 项的集合（工具条、子菜单、弹出菜单的 LinksPersistInfo）
    /// </summary>
    public class LinksInfo
    {
        private readonly Action<BarItem> add;

        internal LinksInfo(Action<BarItem> add)
        {
            this.add = add;
        }

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo l in links) add(l.Item);
        }
    }

    /// <summary>
    /// 工具条：在 BarManager.Form 上显示为 ToolStrip
    /// </summary>
    public class Bar : Component
    {
        private readonly List<BarItem> items = new List<BarItem>();
        private readonly LinksInfo links;
        private string barName = "";
        private string text = "";
        internal ToolStrip strip;

        public Bar()
        {
            links = new LinksInfo(this.AddItem);
        }

        public string BarName { get { return barName; } set { barName = value ?? ""; } }
        public string Text { get { return text; } set { text = value ?? ""; if (strip != null) strip.Text = text; } }
        public LinksInfo LinksPersistInfo { get { return links; } }

        /// <summary>
        /// 加一个项到工具条
        /// </summary>
        public void AddItem(BarItem item)
        {
            items.Add(item);
            if (strip != null) strip.Items.Add(item.CreateView(false));
        }

        /// <summary>
        /// 在窗体顶端显示
        /// </summary>
        internal void Attach(Control form)
        {
            if (strip != null) return;
            strip = new ToolStrip();
            strip.Text = text;
            strip.Name = barName;
            strip.Dock = DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            foreach (BarItem i in items) strip.Items.Add(i.CreateView(false));
            form.Controls.Add(strip);
            strip.SendToBack();
        }
    }

    /// <summary>
    /// 工具条集合
    /// </summary>
    public class Bars
    {
        private readonly List<Bar> bars = new List<Bar>();
        private readonly BarManager manager;

        internal Bars(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(Bar[] items)
        {
            bars.AddRange(items);
            manager.AttachBars();
        }

        internal List<Bar> List { get { return bars; } }
    }

    /// <summary>
    /// 项集合
    /// </summary>
    public class BarItems
    {
        private readonly List<BarItem> items = new List<BarItem>();

        /// <summary>
        /// Items added here are only stored in this stub and play no part in what is shown. In
        /// DevExpress, the Items collection registers each item with its BarManager.
        /// </summary>
        public void Add(BarItem item)
        {
            items.Add(item);
        }

        public void AddRange(BarItem[] list)
        {
            items.AddRange(list);
        }
    }

    /// <summary>
    /// 工具条管理者：Form 为显示工具条的窗体
    /// </summary>
    public class BarManager : Component, IDXMenuManager, ISupportInitialize
    {
        private readonly Bars bars;
        private readonly BarItems items = new BarItems();
        private Control form;

        public BarManager(IContainer container)
        {
            bars = new Bars(this);
            if (container != null) container.Add(this);
        }

        public Bars Bars { get { return bars; } }
        public BarItems Items { get { return items; } }

        public Control Form
        {
            get { return form; }
            set
            {
                form = value;
                AttachBars();
            }
        }

        internal void AttachBars()
        {
            if (form == null) return;
            foreach (Bar b in bars.List) b.Attach(form);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>
    /// 工具条停靠区（占位，不占位置；工具条本身以 ToolStrip 停靠在窗体顶端）
    /// </summary>
    public class BarDockControl : Control
    {
        /// <summary>
        /// Width and height are always forced to 0 in this stub, so the dock control takes no room,
        /// and bars are shown as ToolStrips docked to the top instead. In DevExpress, the dock
        /// controls are the areas along the form's edges that hold the bars.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, 0, 0, specified);
        }
    }

    /// <summary>
    /// 弹出菜单：AddItem 或 LinksPersistInfo 加项，ShowPopup 在屏幕坐标处弹出
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly List<BarItemLink> itemLinks = new List<BarItemLink>();
        private readonly LinksInfo links;
        internal readonly ContextMenuStrip menu = new ContextMenuStrip();
        private BarManager manager;

        public PopupMenu()
        {
            links = new LinksInfo(this.AddItem);
        }

        public PopupMenu(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public BarManager Manager { get { return manager; } set { manager = value; } }
        public LinksInfo LinksPersistInfo { get { return links; } }

        /// <summary>
        /// 菜单中的项
        /// </summary>
        public IList<BarItemLink> ItemLinks { get { return itemLinks.AsReadOnly(); } }

        public void AddItem(BarItem item)
        {
            itemLinks.Add(new BarItemLink(item));
            menu.Items.Add(item.CreateView(true));
        }

        public void ShowPopup(Point screenPoint)
        {
            menu.Show(screenPoint);
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
