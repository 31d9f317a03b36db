/*
 * A composite lookup control made of an optional caption, a code box, a name box and a "..."
 * button. The button or F4 raises LookUpOpen so the host can set DataSource and the filters. It
 * then opens PopupLookUpForm, which reads the list settings and data back through the internal
 * members. Chosen rows go to SetReturnValue, which joins their ID, code and name with ";", shows
 * them, writes them into the current row of SourceBindView and raises LookUpClose. Settings reach
 * the child controls only when Active runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HK.Controls
{
    /// <summary>
    /// 弹出式选择框：代码框、名称框与按钮；按钮弹出选择窗口，选定后回写代码、名称与绑定记录
    /// </summary>
    public class PopupLookUpEdit : UserControl
    {
        #region 成员
        private readonly Label lblCaption = new Label();
        private readonly TextEdit txtCode = new TextEdit();
        private readonly TextEdit txtName = new TextEdit();
        private readonly SimpleButton btnPopup = new SimpleButton();

        /// <summary>
        /// These three never hold null, because the property setters turn null into an empty
        /// string, so Trim and Split on them are always valid.
        /// </summary>
        private string idValue = string.Empty;
        private string codeValue = string.Empty;
        private string nameValue = string.Empty;
        /// <summary>
        /// Blocks the popup, F4 and Delete clearing, separately from the per-box TextCodeReadOnly
        /// and TextReadOnly flags.
        /// </summary>
        private bool readOnly = false;
        #endregion

        #region 事件
        /// <summary>
        /// 弹出选择窗口之前（设定 DataSource、DataFilter）
        /// </summary>
        public event EventHandler LookUpOpen;

        /// <summary>
        /// 选定之后
        /// </summary>
        public event LookUpClose LookUpClose;

        /// <summary>
        /// 选择窗口中要求重新读取资料
        /// </summary>
        public event EventHandler LookUpRefresh;

        /// <summary>
        /// 选择窗口中要求打开基础资料窗体（FormModuleCode）
        /// </summary>
        public event EventHandler LookUpOpenBase;
        #endregion

        #region 构造函数
        public PopupLookUpEdit()
        {
            lblCaption.AutoSize = true;
            lblCaption.Dock = DockStyle.Left;
            lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            txtCode.Dock = DockStyle.Left;
            txtName.Dock = DockStyle.Fill;
            btnPopup.Dock = DockStyle.Right;
            btnPopup.Width = 21;
            btnPopup.Text = "...";
            btnPopup.TabStop = false;
            btnPopup.Click += new EventHandler(btnPopup_Click);
            txtName.KeyDown += new KeyEventHandler(txt_KeyDown);
            txtCode.KeyDown += new KeyEventHandler(txt_KeyDown);
            // Key presses in either inner box are raised again as this control's own KeyPress, so
            // handlers attached to the control see typed characters.
            txtName.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
            txtCode.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
            // Controls docked later in this list are laid out first. The button takes the right
            // edge, then the caption and code box stack from the left, and the name box fills what
            // remains.
            this.Controls.Add(txtName);
            this.Controls.Add(txtCode);
            this.Controls.Add(lblCaption);
            this.Controls.Add(btnPopup);
            this.Size = new Size(160, 21);

            // Every string setting starts empty rather than null, which the lookup form relies on
            // (for example FormTitle != string.Empty). Both boxes start read-only, so by default
            // the value changes only through the popup or Delete.
            Caption = string.Empty;
            SplitSymbol = ";";
            ControlSelectType = "0";
            IDField = CodeField = NameField = string.Empty;
            BindIDField = BindCodeField = BindNameField = string.Empty;
            ShowFieldList = ShowTitleList = ColumnWidthList = string.Empty;
            DataFilter = FilterCondition = DataModuleCode = string.Empty;
            FormModuleCode = FormTitle = string.Empty;
            DetailField = SubRecordField = ParentID = RootCode = RootTitle = string.Empty;
            TextCodeReadOnly = true;
            TextReadOnly = true;
            // Applies the defaults at once, so the code box starts hidden and is 160 / 3 = 53
            // pixels wide.
            Active();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 标题（IsAppendCaption 时显示在左边）
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 是否在控件左边显示标题
        /// </summary>
        public bool IsAppendCaption { get; set; }

        /// <summary>
        /// 资料来源（DataTable 或 DataView）
        /// </summary>
        public object DataSource { get; set; }

        /// <summary>
        /// 资料所属的基础资料模块
        /// </summary>
        public string DataModuleCode { get; set; }

        /// <summary>
        /// 资料过滤条件
        /// </summary>
        public string DataFilter { get; set; }

        /// <summary>
        /// 附加过滤条件
        /// </summary>
        public string FilterCondition { get; set; }

        /// <summary>
        /// 列表分隔符
        /// </summary>
        public string SplitSymbol { get; set; }

        /// <summary>
        /// 选择窗口显示的字段（以 SplitSymbol 分隔）
        /// </summary>
        public string ShowFieldList { get; set; }

        /// <summary>
        /// 选择窗口各列的标题（以 SplitSymbol 分隔）
        /// </summary>
        public string ShowTitleList { get; set; }

        /// <summary>
        /// 选择窗口各列的宽度（以 SplitSymbol 分隔）
        /// </summary>
        public string ColumnWidthList { get; set; }

        /// <summary>
        /// 资料中的ID字段
        /// </summary>
        public string IDField { get; set; }

        /// <summary>
        /// 资料中的代码字段
        /// </summary>
        public string CodeField { get; set; }

        /// <summary>
        /// 资料中的名称字段
        /// </summary>
        public string NameField { get; set; }

        /// <summary>
        /// 绑定记录中接收ID的字段
        /// </summary>
        public string BindIDField { get; set; }

        /// <summary>
        /// 绑定记录中接收代码的字段
        /// </summary>
        public string BindCodeField { get; set; }

        /// <summary>
        /// 绑定记录中接收名称的字段
        /// </summary>
        public string BindNameField { get; set; }

        /// <summary>
        /// 绑定记录的视图：选定后写入其当前行
        /// </summary>
        public DataView SourceBindView { get; set; }

        /// <summary>
        /// 绑定记录的记录管理器（为空时取 SourceBindView 的）
        /// </summary>
        public BindingManagerBase SourceBindPoint { get; set; }

        /// <summary>
        /// 是否可多选
        /// </summary>
        public bool MoreSelect { get; set; }

        /// <summary>
        /// 选择方式："0" 列表
        /// </summary>
        public string ControlSelectType { get; set; }

        /// <summary>
        /// 是否显示代码框
        /// </summary>
        public bool ShowCodeField { get; set; }

        /// <summary>
        /// 代码框宽度（0 为控件宽度的三分之一）
        /// </summary>
        public int CodeFieldWidth { get; set; }

        /// <summary>
        /// 代码框是否不可输入
        /// </summary>
        public bool TextCodeReadOnly { get; set; }

        /// <summary>
        /// 名称框是否不可输入
        /// </summary>
        public bool TextReadOnly { get; set; }

        /// <summary>
        /// 输入的最大长度（0 不限）
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// 选择窗口中查找时只匹配开头
        /// </summary>
        public bool IsOnlySearchWithStart { get; set; }

        /// <summary>
        /// 选择窗口的字体
        /// </summary>
        public Font DisplayPanelFont { get; set; }

        /// <summary>
        /// 可由选择窗口打开的基础资料窗体模块
        /// </summary>
        public string FormModuleCode { get; set; }

        /// <summary>
        /// 选择窗口的标题（为空时用 Caption）
        /// </summary>
        public string FormTitle { get; set; }

        /// <summary>
        /// 树状选择：总是建立节点（设计器设定）
        /// </summary>
        public bool AllwaysCreateNode { get; set; }

        /// <summary>
        /// 树状选择：明细标志字段（设计器设定）
        /// </summary>
        public string DetailField { get; set; }

        /// <summary>
        /// 树状选择：下级记录字段（设计器设定）
        /// </summary>
        public string SubRecordField { get; set; }

        /// <summary>
        /// 树状选择：上级ID字段（设计器设定）
        /// </summary>
        public string ParentID { get; set; }

        /// <summary>
        /// 树状选择：根节点代码（设计器设定）
        /// </summary>
        public string RootCode { get; set; }

        /// <summary>
        /// 树状选择：根节点标题（设计器设定）
        /// </summary>
        public string RootTitle { get; set; }

        /// <summary>
        /// 树状选择：是否全部展开（设计器设定）
        /// </summary>
        public bool IsExpandAll { get; set; }

        /// <summary>
        /// 树状选择：是否只能选明细（设计器设定）
        /// </summary>
        public bool IsOnlyDetail { get; set; }

        /// <summary>
        /// 所选的ID（多选时以 ; 分隔）
        /// </summary>
        public string IDValue
        {
            get { return idValue; }
            set { idValue = value ?? string.Empty; }
        }

        /// <summary>
        /// 所选的代码（多选时以 ; 分隔）
        /// </summary>
        public string CodeValue
        {
            get { return codeValue; }
            // Setting the value also updates the box, but reading returns the last value set, not
            // text typed into an editable box.
            set { codeValue = value ?? string.Empty; txtCode.Text = codeValue; }
        }

        /// <summary>
        /// 所选的名称（多选时以 ; 分隔）
        /// </summary>
        public string NameValue
        {
            get { return nameValue; }
            set { nameValue = value ?? string.Empty; txtName.Text = nameValue; }
        }

        /// <summary>
        /// 所选ID的 In(...) 列表：'ID1','ID2'
        /// </summary>
        public string WhereValue
        {
            get
            {
                // A blank IDValue gives an empty string, not "''".
                if (idValue.Trim() == string.Empty) return string.Empty;
                List<string> list = new List<string>();
                // Splits on ";" whatever SplitSymbol is, and doubles quotes. Example: IDValue
                // "3;O'K" gives "'3','O''K'".
                foreach (string id in idValue.Split(';'))
                    list.Add("'" + id.Replace("'", "''") + "'");
                return string.Join(",", list.ToArray());
            }
        }

        /// <summary>
        /// 只读：不能弹出选择
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            // The new state reaches the child controls at once through Active.
            set { readOnly = value; Active(); }
        }

        /// <summary>
        /// 名称框
        /// </summary>
        public TextEdit NameTextEdit
        {
            get { return txtName; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 应用设定：标题、代码框、只读、长度
        /// </summary>
        public void Active()
        {
            lblCaption.Text = Caption;
            // The caption shows only when IsAppendCaption is set and Caption is not empty.
            lblCaption.Visible = IsAppendCaption && !string.IsNullOrEmpty(Caption);
            txtCode.Visible = ShowCodeField;
            // With CodeFieldWidth 0, the code box takes a third of the current width: 240 gives
            // 80. It is not recalculated when the control is resized.
            txtCode.Width = CodeFieldWidth > 0 ? CodeFieldWidth : this.Width / 3;
            // A box is read-only if either the whole control or its own flag says so.
            txtCode.Properties.ReadOnly = readOnly || TextCodeReadOnly;
            txtName.Properties.ReadOnly = readOnly || TextReadOnly;
            txtCode.Properties.MaxLength = MaxLength;
            txtName.Properties.MaxLength = MaxLength;
            btnPopup.Enabled = !readOnly;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs Active again, so properties set after the constructor, such as designer values,
            // reach the child controls.
            Active();
        }

        private void btnPopup_Click(object sender, EventArgs e)
        {
            ShowLookUp();
        }

        /// <summary>
        /// F4 弹出；Delete 清除所选
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // F4 opens the list. Delete clears the selection only when the focused box is
            // read-only, so in an editable box Delete still removes characters.
            if (readOnly) return;
            if (e.KeyCode == Keys.F4)
            {
                ShowLookUp();
            }
            else if (e.KeyCode == Keys.Delete && ((TextEdit)sender).Properties.ReadOnly)
            {
                //清空显示与绑定记录的栏位
                SetReturnValue(new DataView(GetSourceTable().Clone()));
            }
        }

        /// <summary>
        /// 弹出选择窗口，选定后回写
        /// </summary>
        private void ShowLookUp()
        {
            if (readOnly) return;
            // Raised before the form is created, because the form's constructor reads DataSource
            // and the filters immediately.
            if (LookUpOpen != null) LookUpOpen(this, EventArgs.Empty);
            using (PopupLookUpForm frm = new PopupLookUpForm(this))
            {
                // Cancel or an empty selection leaves the current values untouched, unlike Delete,
                // which clears them.
                if (frm.ShowDialog(this.FindForm()) != DialogResult.OK || frm.ReturnView.Count == 0) return;
                SetReturnValue(frm.ReturnView);
            }
        }

        /// <summary>
        /// 资料表（DataView 时取其过滤后的行）
        /// </summary>
        internal DataTable GetSourceTable()
        {
            DataView dv = DataSource as DataView;
            // A DataView is copied through ToTable, which keeps only rows passing its RowFilter. A
            // DataTable is returned as it is, and anything else or null gives an empty table.
            if (dv != null) return dv.ToTable();
            return DataSource as DataTable ?? new DataTable();
        }

        /// <summary>
        /// 资料过滤条件与附加条件
        /// </summary>
        internal string GetFilter()
        {
            List<string> list = new List<string>();
            if (!string.IsNullOrWhiteSpace(DataFilter)) list.Add("(" + DataFilter + ")");
            if (!string.IsNullOrWhiteSpace(FilterCondition)) list.Add("(" + FilterCondition + ")");
            // Each part is wrapped in parentheses before being joined with And, so an Or inside
            // one part stays inside it. Example: "A=1" and "B=2 Or C=3" give "(A=1) And (B=2 Or
            // C=3)". Both blank give "".
            return string.Join(" And ", list.ToArray());
        }

        /// <summary>
        /// 选择窗口中要求重新读取资料
        /// </summary>
        internal void OnLookUpRefresh()
        {
            if (LookUpRefresh != null) LookUpRefresh(this, EventArgs.Empty);
        }

        /// <summary>
        /// 是否有重新读取资料的处理
        /// </summary>
        internal bool HasLookUpRefresh
        {
            // Lets the form show its Refresh button only when someone handles LookUpRefresh.
            get { return LookUpRefresh != null; }
        }

        /// <summary>
        /// 选择窗口中要求打开基础资料窗体
        /// </summary>
        internal void OnLookUpOpenBase()
        {
            if (LookUpOpenBase != null) LookUpOpenBase(this, EventArgs.Empty);
        }

        /// <summary>
        /// 是否可打开基础资料窗体
        /// </summary>
        internal bool HasLookUpOpenBase
        {
            // The base-data button needs both a handler and a FormModuleCode.
            get { return LookUpOpenBase != null && !string.IsNullOrEmpty(FormModuleCode); }
        }

        /// <summary>
        /// 所选行写入ID、代码、名称与绑定记录，有所选行时触发 LookUpClose
        /// </summary>
        private void SetReturnValue(DataView returnView)
        {
            // Values are set before the bound row is written and before LookUpClose is raised, so
            // handlers see the new IDValue, CodeValue and NameValue.
            IDValue = JoinValues(returnView, IDField);
            CodeValue = JoinValues(returnView, CodeField);
            NameValue = JoinValues(returnView, NameField);

            if (SourceBindView != null)
            {
                // An explicit SourceBindPoint takes priority. Otherwise the manager for
                // SourceBindView comes from this control's BindingContext.
                BindingManagerBase bm = SourceBindPoint ?? this.BindingContext[SourceBindView];
                // With no rows or no current position, nothing is written to the bound record.
                if (bm.Count > 0 && bm.Position >= 0)
                {
                    DataRowView drv = (DataRowView)bm.Current;
                    SetBindValue(drv, BindIDField, IDValue);
                    SetBindValue(drv, BindCodeField, CodeValue);
                    SetBindValue(drv, BindNameField, NameValue);
                    // EndEdit commits the three values to the row.
                    drv.EndEdit();
                }
            }
            // Only a non-empty selection raises the event, so clearing with Delete does not.
            if (LookUpClose != null && returnView.Count > 0) LookUpClose(this, new LookUpEventArgs(returnView));
        }

        private static string JoinValues(DataView view, string field)
        {
            // An unset field name or a column missing from the rows gives "".
            if (string.IsNullOrEmpty(field) || !view.Table.Columns.Contains(field)) return string.Empty;
            List<string> list = new List<string>();
            foreach (DataRowView drv in view)
                list.Add(drv[field].ToString().Trim());
            // Values are trimmed and joined with ";": codes "A01 " and "B02" give "A01;B02", and
            // DBNull becomes "".
            return string.Join(";", list.ToArray());
        }

        private static void SetBindValue(DataRowView drv, string field, string value)
        {
            // Unset or missing bind columns are skipped, so only the configured fields of the
            // bound row change.
            if (!string.IsNullOrEmpty(field) && drv.Row.Table.Columns.Contains(field))
                drv[field] = value;
        }
        #endregion
    }
}
