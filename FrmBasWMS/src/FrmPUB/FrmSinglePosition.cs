/*
 * A dialog that lists the visible columns of a grid view and takes a search value. When it closes
 * with OK, it moves the view's focused row to the first row whose display text in the chosen
 * column starts with that value, ignoring case. The search runs in OnFormClosing, after
 * DialogResult is set and before ShowDialog returns to the caller. The view passed to the
 * constructor is the one searched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmPUB
{
    /// <summary>
    /// 定位：选择表格中显示的栏位，输入值，确定后移到第一笔相符的资料
    /// </summary>
    public class FrmSinglePosition : Form
    {
        private readonly GridView view;
        private readonly ComboBox cboField = new ComboBox();
        private readonly TextBox txtValue = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// 定位
        /// </summary>
        /// <param name="view">要定位的表格视图</param>
        public FrmSinglePosition(GridView view)
        {
            this.view = view;

            cboField.DropDownStyle = ComboBoxStyle.DropDownList;
            cboField.Location = new Point(12, 12);
            cboField.Name = "cboField";
            cboField.Size = new Size(296, 21);
            foreach (GridColumn col in view.Columns)
            {
                // Only columns visible when the dialog is built are offered, and the GridColumn
                // objects themselves are stored as the items.
                if (col.Visible) cboField.Items.Add(col);
            }
            // With no visible columns nothing is selected, and OnFormClosing then does nothing.
            if (cboField.Items.Count > 0) cboField.SelectedIndex = 0;

            txtValue.Location = new Point(12, 40);
            txtValue.Name = "txtValue";
            txtValue.Size = new Size(296, 21);

            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(152, 70);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.Text = FrmGetRes.GetInfo("formBaseBtn1");

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(233, 70);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = FrmGetRes.GetInfo("formBaseBtn2");

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(320, 105);
            this.Controls.Add(cboField);
            this.Controls.Add(txtValue);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = FrmGetRes.GetInfo("formToolBtn6");
        }

        /// <summary>
        /// 确定时移到选定栏位的值以输入值开头的第一笔资料
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            GridColumn col = cboField.SelectedItem as GridColumn;
            // A Cancel close or no chosen column leaves the focused row where it was.
            if (this.DialogResult != DialogResult.OK || col == null) return;

            // A blank value matches every row, since any string starts with "". OK on an empty box
            // therefore focuses handle 0.
            string value = txtValue.Text.Trim();
            // The values 0 to RowCount - 1 are used directly as row handles.
            for (int i = 0; i < view.RowCount; i++)
            {
                // Display text is trimmed before comparing, so value "ab" matches " ABC " but not
                // "xab".
                if (view.GetRowCellDisplayText(i, col.FieldName).Trim().StartsWith(value, StringComparison.OrdinalIgnoreCase))
                {
                    // Only the first match is focused, and the loop stops there.
                    view.FocusedRowHandle = i;
                    return;
                }
            }
        }
    }
}
