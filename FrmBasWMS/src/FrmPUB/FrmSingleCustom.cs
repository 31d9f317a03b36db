/*
 * Shows a single table's listed fields either as a print preview or as an export-to-Excel dialog,
 * chosen by the constructor's print flag. Both modes start from listTable, built once from the
 * field settings rows with ShowFlag 1, in ShowSequence order, and from the rows of MastEditView.
 * In preview mode, the same PrintPage handler that later prints is first run against bitmaps to
 * build the preview pages. rowIndex is the row cursor those calls share, and BeginPrint resets it.
 * In export mode, closing with OK writes listTable to the typed file through FacPublic.WriteExcel;
 * a blank name or a write error keeps the form open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CommonCls;
using FacBasic;
using FacPUB;

namespace FrmPUB
{
    /// <summary>
    /// 单表资料的打印预览与导出 Excel：列表显示的栏位（ShowFlag = 1）与 MastEditView 的资料
    /// </summary>
    public class FrmSingleCustom : Form
    {
        private readonly Fac_Basic_2Table single;
        /// <summary>
        /// Drives both the column order of listTable and the widths used in printing, so fields[i]
        /// always matches listTable column i.
        /// </summary>
        private readonly DataView fields;
        /// <summary>
        /// 列表资料：各列为显示的栏位（Caption 为栏位标题）
        /// </summary>
        private readonly DataTable listTable;
        private readonly PrintDocument printDoc = new PrintDocument();
        private readonly Font printFont = new Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
        private readonly Font titleFont = new Font(System.Drawing.FontFamily.GenericSansSerif, 14F, FontStyle.Bold);
        private readonly FlowLayoutPanel pnlPages = new FlowLayoutPanel();
        private readonly Panel pnlFile = new Panel();
        private readonly TextBox txtFileName = new TextBox();
        private readonly Button btnBrowse = new Button();
        private readonly Panel pnlButtons = new Panel();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// 下一笔要打印的资料
        /// </summary>
        private int rowIndex = 0;

        /// <summary>
        /// 打印预览或导出 Excel
        /// </summary>
        /// <param name="single">单表资料</param>
        /// <param name="print">true 打印预览，false 导出 Excel</param>
        public FrmSingleCustom(Fac_Basic_2Table single, bool print)
        {
            this.single = single;
            fields = new DataView(single.FieldInfoTable, "ShowFlag = 1", "ShowSequence", DataViewRowState.CurrentRows);
            // Must be built before either branch, because the preview branch draws its pages
            // inside this constructor.
            listTable = GetListTable();

            btnOK.Location = new Point(12, 8);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(93, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;

            // Only the chosen branch adds its panel to the form; OnFormClosing relies on this by
            // testing pnlFile.Parent.
            if (print)
            {
                //打印预览：各页由打印文档的页面事件画成图片，不需打印机
                printDoc.DocumentName = single.SingleTitle;
                printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                pnlPages.AutoScroll = true;
                pnlPages.BackColor = Color.Gray;
                pnlPages.Dock = DockStyle.Fill;
                pnlPages.FlowDirection = FlowDirection.TopDown;
                pnlPages.WrapContents = false;
                DrawPreviewPages();

                btnOK.Text = FrmGetRes.GetInfo("formToolBtn8");
                // In preview mode OK has no DialogResult, so clicking it prints without closing
                // the form.
                btnOK.Click += new EventHandler(btnPrint_Click);
                btnCancel.Text = FrmGetRes.GetInfo("formToolBtn1");
                this.ClientSize = new Size(900, 640);
                this.Controls.Add(pnlPages);
                this.Text = FrmGetRes.GetInfo("formToolBtn8") + " - " + single.SingleTitle;
            }
            else
            {
                //导出 Excel：输入或选择文件名
                txtFileName.Location = new Point(12, 14);
                txtFileName.Name = "txtFileName";
                txtFileName.Size = new Size(330, 21);
                btnBrowse.Location = new Point(348, 13);
                btnBrowse.Name = "btnBrowse";
                btnBrowse.Size = new Size(30, 23);
                btnBrowse.Text = "...";
                btnBrowse.Click += new EventHandler(btnBrowse_Click);
                pnlFile.Controls.Add(txtFileName);
                pnlFile.Controls.Add(btnBrowse);
                pnlFile.Dock = DockStyle.Fill;

                // Only the export mode gives OK a DialogResult, so only this mode writes a file on
                // closing.
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Text = FrmGetRes.GetInfo("formBaseBtn1");
                btnCancel.Text = FrmGetRes.GetInfo("formBaseBtn2");
                this.AcceptButton = btnOK;
                this.ClientSize = new Size(390, 90);
                this.Controls.Add(pnlFile);
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.Text = FrmGetRes.GetInfo("formToolBtn28") + " - " + single.SingleTitle;
            }
            this.CancelButton = btnCancel;
            this.Controls.Add(pnlButtons);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// 导出的文件名（.xls 为 Excel2003，其他为 Excel2007）
        /// </summary>
        public string FileName
        {
            get { return txtFileName.Text.Trim(); }
            set { txtFileName.Text = value; }
        }

        /// <summary>
        /// 列表资料：MastEditView 各行显示的栏位，列标题为系统语言的栏位标题
        /// </summary>
        private DataTable GetListTable()
        {
            DataTable dt = new DataTable(single.SingleTitle);
            DataView rows = single.MastEditView;
            foreach (DataRowView field in fields)
            {
                string name = field["FieldName"].ToString().Trim();
                // A field missing from the MastEditView table becomes a string column that stays
                // DBNull, because the copy below skips it.
                DataColumn col = dt.Columns.Add(name, rows.Table.Columns.Contains(name) ? rows.Table.Columns[name].DataType : typeof(string));
                // The caption comes from the settings column whose name is the system language
                // followed by FieldTitle.
                col.Caption = field[SysParam.SystemLanguage + "FieldTitle"].ToString().Trim();
            }
            // Enumerating the DataView follows its filter and sort, so only rows visible in
            // MastEditView are copied, in their view order.
            foreach (DataRowView drv in rows)
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    if (rows.Table.Columns.Contains(col.ColumnName)) dr[col] = drv[col.ColumnName];
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        #region 打印
        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            rowIndex = 0;
        }

        /// <summary>
        /// 画一页：标题、栏位标题与资料行；栏宽合计超过页宽时整页缩小
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            float width = 0;
            for (int i = 0; i < fields.Count; i++)
            {
                width += Convert.ToInt32(fields[i]["ControlWidth"]);
            }
            // Sums the ControlWidth values. For example, widths of 600 and 500 give 1100, which is
            // wider than a 1069 margin, so scale = 1069 / 1100 ≈ 0.972; a narrower total keeps
            // scale 1.
            float scale = width > e.MarginBounds.Width ? e.MarginBounds.Width / width : 1F;
            g.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
            // Origin moves to the margin corner and is then scaled, so all drawing below uses
            // unscaled field-width units.
            g.ScaleTransform(scale, scale);
            // Available height is also in those units; 727 / 0.972 ≈ 748.
            float bottom = e.MarginBounds.Height / scale;
            float lineHeight = printFont.GetHeight(g) + 4;

            g.DrawString(single.SingleTitle, titleFont, Brushes.Black, 0, 0);
            float y = titleFont.GetHeight(g) + 10;
            List<string> titles = new List<string>();
            foreach (DataColumn col in listTable.Columns)
            {
                titles.Add(col.Caption);
            }
            DrawLine(g, y, titles);
            y += lineHeight;
            // Rule under the header row spans the total field width, 2 units above the first data
            // line.
            g.DrawLine(Pens.Black, 0, y - 2, width, y - 2);

            // Each page repeats the title and header. The loop stops at the last row or when the
            // next line would pass the bottom, leaving rowIndex at the first row of the next page.
            while (rowIndex < listTable.Rows.Count && y + lineHeight <= bottom)
            {
                List<string> values = new List<string>();
                foreach (object value in listTable.Rows[rowIndex].ItemArray)
                {
                    // DBNull becomes an empty string through ToString.
                    values.Add(value.ToString());
                }
                DrawLine(g, y, values);
                y += lineHeight;
                rowIndex++;
            }
            // True makes PrintDocument, or the preview loop, request another page.
            e.HasMorePages = rowIndex < listTable.Rows.Count;
        }

        /// <summary>
        /// 按各栏宽度画一行文字
        /// </summary>
        private void DrawLine(Graphics g, float y, List<string> texts)
        {
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            // With NoWrap and ellipsis trimming, text too long for its cell is cut with an
            // ellipsis instead of spilling into the next column.
            format.Trimming = StringTrimming.EllipsisCharacter;
            float x = 0;
            for (int i = 0; i < texts.Count; i++)
            {
                float w = Convert.ToInt32(fields[i]["ControlWidth"]);
                // Subtracting 4 from the width leaves a gap between columns, and the height allows
                // a single line of text.
                g.DrawString(texts[i], printFont, Brushes.Black, new RectangleF(x, y, w - 4, printFont.GetHeight(g) + 2), format);
                x += w;
            }
        }

        /// <summary>
        /// 预览：A4 横向（单位 1/100 英寸），逐页调用页面事件画成图片
        /// </summary>
        private void DrawPreviewPages()
        {
            // In hundredths of an inch, 1169 × 827 is 11.69 × 8.27 in, A4 landscape. A 50-unit
            // margin on each side leaves 1069 × 727.
            Rectangle page = new Rectangle(0, 0, 1169, 827);
            Rectangle margin = new Rectangle(50, 50, 1069, 727);
            PrintPageEventArgs e;
            // Resets the row cursor just as a real print job does before its first page.
            printDoc_BeginPrint(printDoc, new PrintEventArgs());
            // A do-while always yields at least one page, so an empty table still previews its
            // title and header.
            do
            {
                Bitmap bmp = new Bitmap(page.Width, page.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    e = new PrintPageEventArgs(g, margin, page, null);
                    printDoc_PrintPage(printDoc, e);
                }
                PictureBox pic = new PictureBox();
                pic.Image = bmp;
                // Each bitmap is disposed together with the PictureBox that shows it.
                pic.Disposed += delegate { bmp.Dispose(); };
                pic.SizeMode = PictureBoxSizeMode.AutoSize;
                // Pages are stacked top to bottom, since pnlPages flows TopDown without wrapping.
                pnlPages.Controls.Add(pic);
            } while (e.HasMorePages);
        }

        /// <summary>
        /// 打印：交给打印机（没有打印机时提示）
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Landscape matches the orientation used for the preview. Print raises BeginPrint,
                // so printing restarts from the first row after the preview.
                printDoc.DefaultPageSettings.Landscape = true;
                printDoc.Print();
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message, FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 导出 Excel
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel2007|*.xlsx|Excel2003|*.xls";
            // The default file name is the table title; the chosen filter supplies the extension.
            dlg.FileName = single.SingleTitle;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.FileName = dlg.FileName;
            }
        }

        /// <summary>
        /// 确定时写 Excel：首行为栏位标题，其后每笔资料一行
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // In preview mode pnlFile is never added to the form, so its Parent is null and
            // closing never writes a file.
            if (this.DialogResult != DialogResult.OK || pnlFile.Parent == null) return;
            if (this.FileName == string.Empty)
            {
                // A blank name cancels the close without any message.
                e.Cancel = true;
                return;
            }
            try
            {
                FacPublic.WriteExcel(listTable, this.FileName);
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message, FrmGetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling the close keeps the dialog open, so the user can change the name and
                // try again.
                e.Cancel = true;
            }
        }
        #endregion
    }
}
