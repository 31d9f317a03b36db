// DevExpress WinForms 替身：DevExpress.XtraTab（XtraTabControl、XtraTabPage）。
// TabPages 保留全部页签；PageVisible = false 的页签从底层 TabControl 中移出，SelectedTabPageIndex 仍按完整列表计。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// 页签改变参数
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// These arguments carry nothing, unlike DevExpress, whose TabPageChangedEventArgs exposes
        /// the previous and new page (PrevPage, Page), so handlers have to read SelectedTabPage
        /// from the sender.
        /// </summary>
        internal TabPageChangedEventArgs()
        {
        }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// 页签页；PageVisible = false 时隐藏页签
    /// </summary>
    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        internal XtraTabControl owner;

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                if (owner != null) owner.UpdatePages();
            }
        }
    }

    /// <summary>
    /// 页签页集合（全部页，含隐藏页）
    /// </summary>
    public class XtraTabPageCollection
    {
        internal readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XtraTabPage[] items)
        {
            foreach (XtraTabPage p in items)
            {
                if (pages.Contains(p)) continue;
                p.owner = owner;
                pages.Add(p);
            }
            owner.UpdatePages();
        }
    }

    /// <summary>
    /// 页签控件；SelectedPageChanged 在选中页改变时触发（含代码设置）
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection tabPages;
        private XtraTabPage wanted;
        private XtraTabPage lastSelected;
        private bool updating;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabControl()
        {
            tabPages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages { get { return tabPages; } }

        /// <summary>
        /// 选中页；隐藏页不能选中，此时显示第一个可见页
        /// </summary>
        public XtraTabPage SelectedTabPage
        {
            get { return base.SelectedTab as XtraTabPage; }
            set
            {
                wanted = value;
                if (value != null && base.TabPages.Contains(value))
                {
                    base.SelectedTab = value;
                }
                RaiseIfChanged();
            }
        }

        /// <summary>
        /// 选中页在全部页（含隐藏页）中的序号
        /// </summary>
        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : tabPages.pages.IndexOf(SelectedTabPage); }
            set
            {
                if (value >= 0 && value < tabPages.pages.Count) SelectedTabPage = tabPages.pages[value];
            }
        }

        /// <summary>
        /// 按 PageVisible 把页放入或移出 TabControl
        /// </summary>
        internal void UpdatePages()
        {
            List<TabPage> visible = new List<TabPage>();
            foreach (XtraTabPage p in tabPages.pages) if (p.PageVisible) visible.Add(p);
            bool same = visible.Count == base.TabPages.Count;
            for (int i = 0; same && i < visible.Count; i++) same = base.TabPages[i] == visible[i];
            XtraTabPage sel = SelectedTabPage;
            if (sel == null || !sel.PageVisible) sel = wanted;
            if (!same)
            {
                updating = true;
                try
                {
                    this.SuspendLayout();
                    base.TabPages.Clear();
                    base.TabPages.AddRange(visible.ToArray());
                    this.ResumeLayout();
                }
                finally
                {
                    updating = false;
                }
            }
            if (sel != null && base.TabPages.Contains(sel)) base.SelectedTab = sel;
            else if (base.TabPages.Count > 0 && base.SelectedTab == null) base.SelectedIndex = 0;
            RaiseIfChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!updating) RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            XtraTabPage now = SelectedTabPage;
            if (now == lastSelected) return;
            lastSelected = now;
            if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs());
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
