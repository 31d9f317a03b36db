/*
 * Builds a filter dialog from a field-definition table, with one caption and one text box for each
 * row whose ShowFlag is 1, in ShowSequence order. Each box keeps its field name in Name and its
 * field type in Tag. After the dialog closes, FilterList reads the boxes in the same order. It
 * turns each non-blank entry into a condition fragment and puts a company condition first. The
 * fragments are meant to be concatenated as listed, because every one after the first begins with
 * " And ".
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FacPUB;

namespace FrmPUB
{
    /// <summary>
    /// 过滤：按显示的栏位输入值，生成过滤条件
    /// </summary>
    public class FrmSingleFilter : Form
    {
        private readonly Panel pnlFields = new Panel();
        private readonly Panel pnlButtons = new Panel();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// Holds the text boxes in creation order, so FilterList can read them without walking
        /// pnlFields.Controls, which also holds the labels.
        /// </summary>
        private readonly List<TextBox> valueBoxes = new List<TextBox>();

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="fieldInfo">字段定义（ShowFlag = 1 的字段可过滤）</param>
        public FrmSingleFilter(DataTable fieldInfo)
        {
            // The view keeps only rows with ShowFlag = 1 and sorts them by ShowSequence, which
            // sets both the on-screen order and the order of the fragments in FilterList.
            DataView dv = new DataView(fieldInfo, "ShowFlag = 1", "ShowSequence", DataViewRowState.CurrentRows);
            // The caption column name is SysParam.SystemLanguage followed by "FieldTitle", so
            // fieldInfo must have that column for the current language.
            string titleField = SysParam.SystemLanguage + "FieldTitle";
            for (int i = 0; i < dv.Count; i++)
            {
                Label lbl = new Label();
                lbl.AutoSize = true;
                // Rows are 28 pixels apart: for the third field (i = 2) the label sits at y = 71
                // and its box at y = 68.
                lbl.Location = new Point(12, 15 + 28 * i);
                lbl.Text = dv[i][titleField].ToString().Trim();

                TextBox txt = new TextBox();
                txt.Location = new Point(130, 12 + 28 * i);
                // Name is later inserted verbatim as the column in the condition, and Tag is
                // compared with "String" to choose Like or equality.
                txt.Name = dv[i]["FieldName"].ToString().Trim();
                txt.Size = new Size(200, 21);
                txt.Tag = dv[i]["FieldType"].ToString().Trim();

                pnlFields.Controls.Add(lbl);
                pnlFields.Controls.Add(txt);
                valueBoxes.Add(txt);
            }
            // AutoScroll lets a long field list scroll inside the fixed 360 x 440 client area.
            pnlFields.AutoScroll = true;
            pnlFields.Dock = DockStyle.Fill;

            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(174, 8);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.Text = FrmGetRes.GetInfo("formBaseBtn1");

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(255, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = FrmGetRes.GetInfo("formBaseBtn2");

            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(360, 440);
            this.Controls.Add(pnlFields);
            // pnlButtons is added after pnlFields, so it is docked first and takes the bottom 40
            // pixels. The Fill panel then gets only the space above it.
            this.Controls.Add(pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = FrmGetRes.GetInfo("Filter");
        }

        /// <summary>
        /// 过滤条件：第一项为公司条件，其后每个输入了值的栏位一项（文字栏位 " And 栏位 Like '%值%'"，其他 " And 栏位 = 值"）
        /// </summary>
        public List<string> FilterList
        {
            get
            {
                List<string> filterList = new List<string>();
                // The company condition has no leading " And ", so it must stay the first entry.
                // Single quotes in the company value are doubled.
                filterList.Add(" CompanyID = '" + SysParam.Company.Replace("'", "''") + "'");
                foreach (TextBox txt in valueBoxes)
                {
                    // Surrounding spaces are trimmed and quotes doubled before any test, so a box
                    // holding only spaces adds nothing.
                    string value = txt.Text.Trim().Replace("'", "''");
                    if (value == string.Empty) continue;
                    decimal number;
                    // Tag "String" gives a contains match. Any other type is written unquoted if
                    // it parses as decimal and quoted otherwise. Example: Name "Qty", text " 5 "
                    // gives " And Qty = 5", and text "abc" gives " And Qty = 'abc'".
                    if ((string)txt.Tag == "String")
                        filterList.Add(" And " + txt.Name + " Like '%" + value + "%'");
                    else if (decimal.TryParse(value, out number))
                        filterList.Add(" And " + txt.Name + " = " + number);
                    else
                        filterList.Add(" And " + txt.Name + " = '" + value + "'");
                }
                // A new list is built on every read, so it reflects the boxes as they are when the
                // property is read.
                return filterList;
            }
        }
    }
}
