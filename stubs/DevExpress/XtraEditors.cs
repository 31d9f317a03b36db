// DevExpress WinForms 替身：DevExpress.XtraEditors（编辑控件、标签、按钮、面板、列表框、进度条、消息框）
// 及 DevExpress.XtraEditors.Controls、.Mask、.Repository。
// 以 System.Windows.Forms 控件实现，只含画面用到的成员。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// 编辑器按钮种类
    /// </summary>
    public enum ButtonPredefines { Ellipsis, Combo }

    /// <summary>
    /// 编辑器按钮
    /// </summary>
    public class EditorButton
    {
        private readonly ButtonPredefines kind;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
        }
    }

    /// <summary>
    /// 编辑器按钮集合
    /// </summary>
    public class EditorButtonCollection
    {
        private readonly List<EditorButton> items = new List<EditorButton>();

        /// <summary>
        /// The buttons are only kept in a list and nothing reads it, so no button is drawn. In
        /// DevExpress, each EditorButton added here appears in the editor and can raise click
        /// events.
        /// </summary>
        public void AddRange(EditorButton[] buttons)
        {
            items.AddRange(buttons);
        }
    }

    /// <summary>
    /// 边框样式
    /// </summary>
    public enum BorderStyles { Default, NoBorder }

    /// <summary>
    /// 下拉关闭时的参数：Value 为选中的值
    /// </summary>
    public class CloseUpEventArgs : EventArgs
    {
        private object value;
        private readonly PopupCloseMode closeMode;

        public CloseUpEventArgs(object value, PopupCloseMode closeMode)
        {
            this.value = value;
            this.closeMode = closeMode;
        }

        public object Value { get { return value; } set { this.value = value; } }
        public PopupCloseMode CloseMode { get { return closeMode; } }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    /// <summary>
    /// 值改变前的参数（可取消）
    /// </summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        private object newValue;

        public ChangingEventArgs(object newValue)
        {
            this.newValue = newValue;
        }

        public object NewValue { get { return newValue; } set { newValue = value; } }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>
    /// 下拉已关闭的参数
    /// </summary>
    public class ClosedEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// 输入掩码
    /// </summary>
    public class MaskProperties
    {
        private string editMask = "";
        internal event EventHandler Changed;

        /// <summary>
        /// Only DateEdit and TimeEdit read this mask, and only as a format for showing and parsing
        /// their text; no editor limits what the user types. In DevExpress, a mask set on an editor
        /// restricts the input as it is typed.
        /// </summary>
        public string EditMask
        {
            get { return editMask; }
            set { editMask = value ?? ""; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// 编辑器属性基类（也用作表格列的内嵌编辑器）
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private int initCount;
        internal event EventHandler PropertiesChanged;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        internal void OnPropertiesChanged()
        {
            if (initCount == 0 && PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            OnPropertiesChanged();
        }
    }

    /// <summary>
    /// 文本编辑器属性
    /// </summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private string nullText = "";
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly MaskProperties mask = new MaskProperties();

        public RepositoryItemTextEdit()
        {
            displayFormat.Changed += delegate { OnPropertiesChanged(); };
            mask.Changed += delegate { OnPropertiesChanged(); };
        }

        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnPropertiesChanged(); } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public MaskProperties Mask { get { return mask; } }
    }

    /// <summary>
    /// 带按钮的编辑器属性
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons { get { return buttons; } }
    }

    /// <summary>
    /// 复选框属性；用作表格列编辑器时，勾选改变以 CheckEdit 为 sender 触发 CheckedChanged
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        private object valueChecked = true;
        private object valueUnchecked = false;

        public event EventHandler CheckedChanged;

        public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
        public object ValueChecked { get { return valueChecked; } set { valueChecked = value; OnPropertiesChanged(); } }
        public object ValueUnchecked { get { return valueUnchecked; } set { valueUnchecked = value; OnPropertiesChanged(); } }

        internal bool IsChecked(object value)
        {
            if (DataHelper.ValuesEqual(value, valueChecked)) return true;
            if (DataHelper.ValuesEqual(value, valueUnchecked)) return false;
            bool b;
            return DataHelper.TryBool(value, out b) && b;
        }

        internal void RaiseCheckedChanged(object sender)
        {
            if (CheckedChanged != null) CheckedChanged(sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 下拉查找编辑器的共用属性：数据源、显示列、值列
    /// </summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        /// <summary>
        /// 数据源（原样返回所赋的对象）
        /// </summary>
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }

        internal IList GetList()
        {
            return DataHelper.GetList(dataSource);
        }

        internal string ValueField { get { return valueMember.Length > 0 ? valueMember : displayMember; } }
        internal string DisplayField { get { return displayMember.Length > 0 ? displayMember : valueMember; } }

        /// <summary>
        /// 值所在行的序号（值类型宽松比较），找不到为 -1
        /// </summary>
        internal int FindIndex(object value)
        {
            if (DataHelper.IsNull(value)) return -1;
            IList list = GetList();
            if (list == null) return -1;
            for (int i = 0; i < list.Count; i++)
                if (DataHelper.ValuesEqual(DataHelper.GetValue(list[i], ValueField), value)) return i;
            return -1;
        }

        internal object GetValueAt(int index)
        {
            IList list = GetList();
            if (list == null || index < 0 || index >= list.Count) return null;
            return DataHelper.GetValue(list[index], ValueField);
        }

        /// <summary>
        /// 值对应的显示文字；空值或找不到时为 NullText
        /// </summary>
        internal string GetDisplayText(object value)
        {
            int i = FindIndex(value);
            if (i < 0) return NullText;
            object d = DataHelper.GetValue(GetList()[i], DisplayField);
            return DataHelper.IsNull(d) ? "" : Convert.ToString(d);
        }
    }

    /// <summary>
    /// LookUpEdit 属性
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private bool showHeader = true;
        private bool showFooter = true;

        public bool ShowHeader { get { return showHeader; } set { showHeader = value; OnPropertiesChanged(); } }
        /// <summary>
        /// The flag is stored and raises a change, but the dropdown never reads it, so it shows no
        /// footer either way. In DevExpress, this setting decides whether the LookUpEdit popup
        /// shows its footer.
        /// </summary>
        public bool ShowFooter { get { return showFooter; } set { showFooter = value; OnPropertiesChanged(); } }
    }

    /// <summary>
    /// GridLookUpEdit 属性；View 为下拉表格（随属性一起创建）
    /// </summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        private GridView view = new GridView();

        public GridView View
        {
            get { return view; }
            set { view = value ?? new GridView(); OnPropertiesChanged(); }
        }
    }

    /// <summary>
    /// 时间编辑器属性
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>
    /// 日期编辑器属性
    /// </summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private object nullDate;
        private readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit();

        /// <summary>
        /// 视为空值的日期（显示 NullText）
        /// </summary>
        public object NullDate { get { return nullDate; } set { nullDate = value; OnPropertiesChanged(); } }
        public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties; } }
    }

    /// <summary>
    /// 进度条属性
    /// </summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum;
        private int maximum = 100;
        private bool showTitle;
        private bool percentView = true;

        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public bool ShowTitle { get { return showTitle; } set { showTitle = value; OnPropertiesChanged(); } }
        public bool PercentView { get { return percentView; } set { percentView = value; OnPropertiesChanged(); } }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// 按钮图片位置
    /// </summary>
    public enum ImageLocation { Default, MiddleLeft }

    /// <summary>
    /// 下拉关闭方式：Normal 选中后关闭，Cancel 取消，Immediate 失去焦点时关闭
    /// </summary>
    public enum PopupCloseMode { Normal, Cancel, Immediate }

    /// <summary>
    /// 编辑器基类：EditValue 为值，改变前触发 EditValueChanging（可取消），改变后触发 EditValueChanged
    /// </summary>
    public class BaseEdit : Control
    {
        private readonly RepositoryItem properties;
        private object editValue;
        private IDXMenuManager menuManager;

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
            this.Size = new Size(100, 21);
        }

        internal virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        public RepositoryItem Properties { get { return properties; } }

        /// <summary>
        /// The manager is only stored and nothing takes a menu from it. In DevExpress, the assigned
        /// manager supplies the editor's context menu.
        /// </summary>
        public IDXMenuManager MenuManager { get { return menuManager; } set { menuManager = value; } }

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        /// <summary>
        /// 改值：相同则不触发事件；EditValueChanging 取消时保留旧值
        /// </summary>
        internal bool SetEditValue(object value)
        {
            value = NormalizeValue(value);
            if (object.Equals(editValue, value))
            {
                UpdateDisplay();
                return true;
            }
            ChangingEventArgs e = new ChangingEventArgs(value);
            if (EditValueChanging != null) EditValueChanging(this, e);
            if (e.Cancel)
            {
                UpdateDisplay();
                return false;
            }
            object old = editValue;
            editValue = e.NewValue;
            UpdateDisplay();
            OnEditValueChanged(old);
            return true;
        }

        internal virtual object NormalizeValue(object value)
        {
            return value;
        }

        internal virtual void OnEditValueChanged(object oldValue)
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            WriteBoundValues();
        }

        /// <summary>
        /// 绑定（OnValidation）的值与数据不同时写回数据源，如同 .NET 的 EndCurrentEdit 先取回控件值
        /// （Mono 的 CurrencyManager 不取回）
        /// </summary>
        private void WriteBoundValues()
        {
            foreach (Binding b in this.DataBindings)
            {
                if (b.DataSourceUpdateMode != DataSourceUpdateMode.OnValidation || !b.IsBinding) continue;
                if (b.PropertyName != "EditValue" && b.PropertyName != "Checked" && b.PropertyName != "Text") continue;
                try
                {
                    BindingManagerBase bm = b.BindingManagerBase;
                    if (bm == null || bm.Count == 0 || bm.Position < 0) continue;
                    object data = DataHelper.GetValue(bm.Current, b.BindingMemberInfo.BindingField);
                    object mine;
                    if (b.PropertyName == "Checked") mine = ((CheckEdit)this).Checked;
                    else if (b.PropertyName == "Text") mine = this.Text;
                    else mine = EditValue;
                    if (!DataHelper.ValuesEqual(data, mine)) b.WriteValue();
                }
                catch (Exception)
                {
                }
            }
        }

        internal virtual void UpdateDisplay()
        {
        }

        internal virtual void OnPropertiesChanged()
        {
            UpdateDisplay();
        }

        /// <summary>
        /// 内部控件的按键与点击作为本编辑器的事件
        /// </summary>
        internal void ForwardInput(Control inner)
        {
            inner.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            inner.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
            inner.Click += delegate(object s, EventArgs e) { OnClick(e); };
        }
    }

    /// <summary>
    /// 文本编辑器：内含 TextBox；输入即改 EditValue
    /// </summary>
    public class TextEdit : BaseEdit
    {
        internal readonly TextBox textBox;
        private bool updating;

        public TextEdit()
        {
            textBox = new TextBox();
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += TextBox_TextChanged;
            ForwardInput(textBox);
            textBox.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            textBox.LostFocus += delegate(object s, EventArgs e) { OnLostFocus(e); };
            textBox.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            textBox.Validated += delegate { OnTextCommitted(); };
            this.Controls.Add(textBox);
            this.Height = textBox.PreferredHeight;
            SetEditValue("");
            OnPropertiesChanged();
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        public override string Text
        {
            get { return textBox == null ? "" : textBox.Text; }
            set { if (textBox != null) textBox.Text = value ?? ""; }
        }

        /// <summary>
        /// 光标位置
        /// </summary>
        public int SelectionStart
        {
            get { return textBox.SelectionStart; }
            set { textBox.SelectionStart = value; }
        }

        /// <summary>
        /// 文本框是否允许直接输入
        /// </summary>
        internal virtual bool AllowTyping { get { return !Properties.ReadOnly; } }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (updating) return;
            OnUserText(textBox.Text);
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>
        /// 用户输入（或代码设置 Text）时改值
        /// </summary>
        internal virtual void OnUserText(string text)
        {
            SetEditValue(text);
        }

        /// <summary>
        /// 文本框离开后（日期、时间在此解析输入）
        /// </summary>
        internal virtual void OnTextCommitted()
        {
        }

        internal virtual string GetDisplayText(object value)
        {
            if (DataHelper.IsNull(value)) return Properties.NullText;
            if (value is string) return (string)value;
            return Properties.DisplayFormat.Format(value);
        }

        internal override void UpdateDisplay()
        {
            if (textBox == null) return;
            string s = GetDisplayText(EditValue);
            if (textBox.Text != s)
            {
                updating = true;
                try { textBox.Text = s; }
                finally { updating = false; }
                OnTextChanged(EventArgs.Empty);
            }
        }

        internal override void OnPropertiesChanged()
        {
            if (textBox == null) return;
            textBox.ReadOnly = !AllowTyping;
            // A MaxLength of 0 becomes the TextBox limit of 32767 characters here. In DevExpress,
            // 0 means the length is not limited.
            textBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            base.OnPropertiesChanged();
        }

        private bool forwardingFocus;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            forwardingFocus = true;
            try { textBox.Focus(); }
            finally { forwardingFocus = false; }
        }

        /// <summary>
        /// 焦点移到内部文本框时不算失去焦点
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (forwardingFocus || textBox.Focused) return;
            base.OnLostFocus(e);
        }

        public new bool Focus()
        {
            return textBox.Focus();
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            textBox.TabStop = this.TabStop;
        }
    }

    /// <summary>
    /// 复选框：Text 即 Properties.Caption；Checked 与 EditValue（ValueChecked/ValueUnchecked）一致
    /// </summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox checkBox;
        private bool updating;
        private bool lastChecked;

        public event EventHandler CheckedChanged;

        public CheckEdit()
        {
            checkBox = new CheckBox();
            checkBox.Dock = DockStyle.Fill;
            checkBox.CheckedChanged += CheckBox_CheckedChanged;
            ForwardInput(checkBox);
            this.Controls.Add(checkBox);
            this.Height = 19;
            SetEditValue(Properties.ValueUnchecked);
            OnPropertiesChanged();
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public bool Checked
        {
            get { return Properties.IsChecked(EditValue); }
            set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (updating) return;
            SetEditValue(checkBox.Checked ? Properties.ValueChecked : Properties.ValueUnchecked);
        }

        internal override void OnEditValueChanged(object oldValue)
        {
            base.OnEditValueChanged(oldValue);
            bool now = Checked;
            if (now != lastChecked)
            {
                lastChecked = now;
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            }
        }

        internal override void UpdateDisplay()
        {
            if (checkBox == null) return;
            bool now = Checked;
            if (checkBox.Checked != now)
            {
                updating = true;
                try { checkBox.Checked = now; }
                finally { updating = false; }
            }
        }

        internal override void OnPropertiesChanged()
        {
            if (checkBox == null) return;
            checkBox.AutoCheck = !Properties.ReadOnly;
            if (checkBox.Text != Properties.Caption)
            {
                checkBox.Text = Properties.Caption;
                OnTextChanged(EventArgs.Empty);
            }
            base.OnPropertiesChanged();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            checkBox.Focus();
        }
    }

    /// <summary>
    /// 带下拉的编辑器：ShowPopup 打开，用户选定后 ClosePopup（CloseUp 事件，随后 EditValue = e.Value），
    /// Esc 取消，失去焦点以 Immediate 关闭
    /// </summary>
    public abstract class PopupBaseEdit : TextEdit
    {
        private readonly Button dropButton;
        private Form popupForm;
        private bool popupOpen;
        private bool popupActivated;

        public event CloseUpEventHandler CloseUp;

        protected PopupBaseEdit()
        {
            dropButton = new Button();
            dropButton.Dock = DockStyle.Right;
            dropButton.Width = 18;
            dropButton.Text = "▼";
            dropButton.Font = new Font(FontFamily.GenericSansSerif, 6F);
            dropButton.TabStop = false;
            dropButton.Click += delegate { if (popupOpen) ClosePopup(PopupCloseMode.Cancel); else ShowPopup(); };
            this.Controls.Add(dropButton);
            textBox.KeyDown += TextBox_KeyDown;
            textBox.MouseDown += delegate { if (!AllowTyping && !popupOpen) ShowPopup(); };
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 打开下拉（只读或禁用时不打开）
        /// </summary>
        public void ShowPopup()
        {
            if (popupOpen || Properties.ReadOnly || !Enabled) return;
            if (popupForm == null)
            {
                popupForm = new PopupForm(this);
                popupForm.Size = new Size(Math.Max(this.Width, PopupMinWidth), 200);
                Control content = CreatePopupContent();
                content.Dock = DockStyle.Fill;
                popupForm.Controls.Add(content);
                popupForm.Activated += delegate { popupActivated = true; };
                popupForm.Deactivate += delegate
                {
                    if (popupOpen && popupActivated) ClosePopup(PopupCloseMode.Immediate);
                };
            }
            popupForm.Width = Math.Max(this.Width, PopupMinWidth);
            popupForm.BindingContext = new BindingContext();
            popupActivated = false;
            Point p = this.IsHandleCreated ? this.PointToScreen(new Point(0, this.Height)) : Point.Empty;
            popupForm.Location = p;
            popupOpen = true;
            Form owner = this.FindForm();
            if (owner != null && owner.Visible) popupForm.Show(owner);
            else popupForm.Show();
            PreparePopup();
        }

        /// <summary>
        /// 以下拉中选定的行关闭下拉
        /// </summary>
        public void ClosePopup()
        {
            ClosePopup(PopupCloseMode.Normal);
        }

        internal void ClosePopup(PopupCloseMode mode)
        {
            if (!popupOpen) return;
            popupOpen = false;
            CloseUpEventArgs e = new CloseUpEventArgs(mode == PopupCloseMode.Normal ? GetPopupValue() : EditValue, mode);
            if (CloseUp != null) CloseUp(this, e);
            if (popupForm != null) popupForm.Hide();
            if (mode == PopupCloseMode.Normal) EditValue = e.Value;
        }

        /// <summary>
        /// 下拉窗体：回车选定，Esc 取消
        /// </summary>
        private class PopupForm : Form
        {
            private readonly PopupBaseEdit owner;

            internal PopupForm(PopupBaseEdit owner)
            {
                this.owner = owner;
                this.FormBorderStyle = FormBorderStyle.None;
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.Manual;
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == Keys.Escape) { owner.ClosePopup(PopupCloseMode.Cancel); return true; }
                if (keyData == Keys.Enter) { owner.ClosePopup(); return true; }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        internal virtual int PopupMinWidth { get { return 200; } }

        /// <summary>
        /// Popup editors turn off typing in their text box, and only DateEdit turns it back on. So
        /// text in a LookUpEdit or GridLookUpEdit can be picked only from the dropdown, and a click
        /// on the box opens the dropdown. In DevExpress, a LookUpEdit by default accepts typed text
        /// and searches for a matching row as the user types.
        /// </summary>
        internal override bool AllowTyping { get { return false; } }

        internal abstract Control CreatePopupContent();

        internal abstract void PreparePopup();

        internal abstract object GetPopupValue();

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupForm != null)
            {
                popupForm.Dispose();
                popupForm = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 下拉查找编辑器共用部分：EditValue 为值列的值，Text 为该行显示列的文字（值类型宽松匹配），
    /// 下拉为一个表格，双击或回车选定
    /// </summary>
    public abstract class LookUpEditBase : PopupBaseEdit
    {
        private GridControl popupGrid;
        private TextBox filterBox;
        private DataView popupView;

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        internal RepositoryItemLookUpEditBase LookUpProperties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        /// <summary>
        /// 下拉中显示的表格视图
        /// </summary>
        internal abstract GridView PopupGridView { get; }

        internal override string GetDisplayText(object value)
        {
            return LookUpProperties.GetDisplayText(value);
        }

        internal override Control CreatePopupContent()
        {
            Panel panel = new Panel();
            popupGrid = new GridControl();
            popupGrid.Dock = DockStyle.Fill;
            filterBox = new TextBox();
            filterBox.Dock = DockStyle.Top;
            filterBox.TextChanged += delegate { ApplyFilter(); };
            panel.Controls.Add(popupGrid);
            panel.Controls.Add(filterBox);
            popupGrid.DoubleClick += delegate
            {
                GridHitInfoHelper();
            };
            return panel;
        }

        private void GridHitInfoHelper()
        {
            Point pt = popupGrid.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = PopupGridView.CalcHitInfo(pt);
            if (hi.InRow || hi.InRowCell) ClosePopup();
        }

        internal override void PreparePopup()
        {
            GridView view = PopupGridView;
            filterBox.Visible = view.OptionsView.ShowAutoFilterRow;
            filterBox.Text = "";
            IList list = LookUpProperties.GetList();
            DataView dv = list as DataView;
            object source = list;
            if (dv != null)
            {
                popupView = new DataView(dv.Table, dv.RowFilter, dv.Sort, dv.RowStateFilter);
                source = popupView;
            }
            else
            {
                popupView = null;
            }
            if (popupGrid.MainView != view) popupGrid.MainView = view;
            popupGrid.DataSource = source;
            int index = -1;
            object value = EditValue;
            if (!DataHelper.IsNull(value) && source is IList)
            {
                IList l = (IList)source;
                for (int i = 0; i < l.Count; i++)
                {
                    if (DataHelper.ValuesEqual(DataHelper.GetValue(l[i], LookUpProperties.ValueField), value))
                    {
                        index = i;
                        break;
                    }
                }
            }
            if (index >= 0) view.FocusedRowHandle = index;
            popupGrid.Focus();
        }

        private void ApplyFilter()
        {
            if (popupView == null) return;
            string text = filterBox.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            string filter = "";
            if (text.Length > 0)
            {
                foreach (GridColumn col in PopupGridView.Columns)
                {
                    if (!col.Visible || DataHelper.FindColumn(popupView.Table, col.FieldName) == null) continue;
                    if (filter.Length > 0) filter += " OR ";
                    filter += "Convert([" + DataHelper.FindColumn(popupView.Table, col.FieldName).ColumnName + "], 'System.String') LIKE '%" + text + "%'";
                }
            }
            PopupGridView.SetRowFilter(filter);
            popupView.RowFilter = filter;
        }

        internal override object GetPopupValue()
        {
            GridView view = PopupGridView;
            int h = view.FocusedRowHandle;
            if (h < 0 || h >= view.RowCount) return null;
            return view.GetRowCellValue(h, LookUpProperties.ValueField);
        }
    }

    /// <summary>
    /// 下拉列表（下拉中只显示显示列）
    /// </summary>
    public class LookUpEdit : LookUpEditBase
    {
        private readonly GridView listView = new GridView();

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        internal override GridView PopupGridView
        {
            get
            {
                listView.OptionsBehavior.Editable = false;
                listView.ShowColumnHeaders = Properties.ShowHeader;
                if (listView.Columns.Count != 1 || !string.Equals(listView.Columns[0].FieldName, Properties.DisplayField, StringComparison.OrdinalIgnoreCase))
                {
                    listView.Columns.Clear();
                    GridColumn col = new GridColumn();
                    col.FieldName = Properties.DisplayField;
                    col.Caption = Properties.DisplayField;
                    col.Visible = true;
                    listView.Columns.Add(col);
                }
                return listView;
            }
        }

        /// <summary>
        /// 选中行在数据源中的序号；赋值即选中该行并改 EditValue
        /// </summary>
        public int ItemIndex
        {
            get { return Properties.FindIndex(EditValue); }
            set { EditValue = Properties.GetValueAt(value); }
        }
    }

    /// <summary>
    /// 表格下拉查找编辑器（下拉为 Properties.View）
    /// </summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemGridLookUpEdit();
        }

        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }

        internal override GridView PopupGridView
        {
            get
            {
                Properties.View.OptionsBehavior.Editable = false;
                return Properties.View;
            }
        }

        internal override int PopupMinWidth { get { return 300; } }
    }

    /// <summary>
    /// 日期编辑器：Text 按 Mask.EditMask（默认 yyyy-MM-dd）显示，下拉为月历
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        private MonthCalendar calendar;

        public DateEdit()
        {
            SetEditValue(null);
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        internal override bool AllowTyping { get { return !Properties.ReadOnly; } }

        /// <summary>
        /// With no EditMask set, dates are shown and parsed as yyyy-MM-dd in the invariant culture.
        /// In DevExpress, an empty mask leaves the DateEdit on the current culture's short date
        /// pattern.
        /// </summary>
        private string DateFormat { get { return Properties.Mask.EditMask.Length > 0 ? Properties.Mask.EditMask : "yyyy-MM-dd"; } }

        internal override object NormalizeValue(object value)
        {
            string s = value as string;
            if (s != null)
            {
                DateTime d;
                if (DateTime.TryParse(s, out d)) return d;
                if (DateTime.TryParseExact(s, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
                return s.Trim().Length == 0 ? null : value;
            }
            return value;
        }

        internal override string GetDisplayText(object value)
        {
            if (DataHelper.IsNull(value) || (Properties.NullDate != null && object.Equals(value, Properties.NullDate))) return Properties.NullText;
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            return Convert.ToString(value);
        }

        internal override void OnUserText(string text)
        {
        }

        internal override void OnTextCommitted()
        {
            DateTime d;
            string s = textBox.Text.Trim();
            if (s.Length == 0) SetEditValue(null);
            else if (DateTime.TryParseExact(s, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) || DateTime.TryParse(s, out d)) SetEditValue(d);
            else UpdateDisplay();
        }

        internal override Control CreatePopupContent()
        {
            calendar = new MonthCalendar();
            calendar.MaxSelectionCount = 1;
            calendar.DateSelected += delegate { ClosePopup(); };
            return calendar;
        }

        internal override int PopupMinWidth { get { return 230; } }

        internal override void PreparePopup()
        {
            if (EditValue is DateTime) calendar.SetDate((DateTime)EditValue);
            calendar.Focus();
        }

        internal override object GetPopupValue()
        {
            return calendar.SelectionStart.Date;
        }
    }

    /// <summary>
    /// 时间编辑器：Text 按 Mask.EditMask（默认 HH:mm:ss）显示；字符串值解析为时间
    /// </summary>
    public class TimeEdit : TextEdit
    {
        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        private string TimeFormat { get { return Properties.Mask.EditMask.Length > 0 ? Properties.Mask.EditMask : "HH:mm:ss"; } }

        internal override object NormalizeValue(object value)
        {
            string s = value as string;
            if (s != null)
            {
                DateTime d;
                TimeSpan t;
                if (DateTime.TryParseExact(s.Trim(), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return DateTime.Today.Add(d.TimeOfDay);
                if (TimeSpan.TryParse(s.Trim(), out t)) return DateTime.Today.Add(t);
                if (DateTime.TryParse(s, out d)) return d;
                return s.Trim().Length == 0 ? null : value;
            }
            return value;
        }

        internal override string GetDisplayText(object value)
        {
            if (DataHelper.IsNull(value)) return Properties.NullText;
            if (value is DateTime) return ((DateTime)value).ToString(TimeFormat, CultureInfo.InvariantCulture);
            return Convert.ToString(value);
        }

        internal override void OnUserText(string text)
        {
        }

        internal override void OnTextCommitted()
        {
            object v = NormalizeValue(textBox.Text);
            if (v == null || v is DateTime) SetEditValue(v);
            else UpdateDisplay();
        }
    }

    /// <summary>
    /// 标签；Appearance 的字体、前景色用到标签上
    /// </summary>
    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public LabelControl()
        {
            this.AutoSize = true;
            appearance.Changed += delegate { appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get { return appearance; } }
    }

    /// <summary>
    /// 按钮
    /// </summary>
    public class SimpleButton : Button
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private ImageLocation imageLocation = ImageLocation.Default;

        public SimpleButton()
        {
            // Mono 的按钮把文字区上下各缩进 4 像素，且只画完整的行：22 像素及以下的按钮文字便画不出来；
            // 上下 -3 的 Padding 抵去缩进，文字区只留 1 像素边
            this.Padding = new Padding(0, -3, 0, -3);
            appearance.Changed += delegate { appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                if (value == ImageLocation.MiddleLeft) { this.ImageAlign = ContentAlignment.MiddleLeft; this.TextImageRelation = TextImageRelation.ImageBeforeText; }
            }
        }
    }

    /// <summary>
    /// 面板
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>
    /// 分组框
    /// </summary>
    public class GroupControl : GroupBox
    {
    }

    /// <summary>
    /// 可滚动容器
    /// </summary>
    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            this.AutoScroll = true;
        }
    }

    /// <summary>
    /// 列表框
    /// </summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public int ItemCount { get { return this.Items.Count; } }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>
    /// 进度条：Position 在 Properties.Minimum..Maximum 之间；ShowTitle 时在条上画百分比（PercentView）或位置
    /// </summary>
    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            SetEditValue(0);
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemProgressBar();
        }

        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        public int Position
        {
            get { return EditValue is int ? (int)EditValue : 0; }
            set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        }

        internal override void UpdateDisplay()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = this.ClientRectangle;
            e.Graphics.FillRectangle(SystemBrushes.Window, r);
            int range = Properties.Maximum - Properties.Minimum;
            double part = range > 0 ? (double)(Position - Properties.Minimum) / range : 0;
            Rectangle bar = new Rectangle(r.X + 1, r.Y + 1, (int)((r.Width - 2) * part), r.Height - 2);
            if (bar.Width > 0) e.Graphics.FillRectangle(SystemBrushes.Highlight, bar);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            if (Properties.ShowTitle)
            {
                string title = Properties.PercentView ? ((int)Math.Round(part * 100)).ToString() + "%" : Position.ToString();
                TextRenderer.DrawText(e.Graphics, title, this.Font, r, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>
    /// 消息框
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            // This shows the plain WinForms MessageBox with only an OK button, not the DevExpress
            // skinned dialog. The caller still gets the DialogResult back in the same way.
            return MessageBox.Show(text, caption);
        }
    }
}
