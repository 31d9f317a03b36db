/*
 * Lets the user pick personnel for a task group by moving rows between two grids: the left grid
 * (dtUnSelect) lists personnel of the chosen stocks who are not yet picked, and the right grid
 * (dtSelected) holds the current picks. The constructor copies the caller table's schema into both
 * working tables and fills the right side from the caller's rows. It then sets up the stock lookup
 * and runs a first query that fills the left side, leaving out anyone already picked. The move
 * buttons and double-clicks shift rows between the two tables, and each move ends with
 * AcceptChanges. OK and Cancel only set DialogResult; the caller reads the result through
 * DtSelected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FrmPUB;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using System.Linq;

using FacPUB;
using CommonCls;

namespace FrmBasWMS
{
    /// <summary>
    /// 配置职员为任务组成员
    /// </summary>
    public partial class FrmWms_Bas_TaskGroupDetail : FrmBase
    {
        /// <summary>
        /// Right-hand working table, with the same columns as the caller's table.
        /// </summary>
        private DataTable dtSelected=null;
        private DataTable dtUnSelect = null;
        private string StockID = string.Empty;
        private string StockName = string.Empty;
        private string StockCode = string.Empty;
        /// <summary>
        /// Quoted, comma-separated list of stock IDs built by the most recent query.
        /// </summary>
        private string FieldValue = string.Empty;
        /// <summary>
        /// Returns the working table itself, so the caller sees every move made before OK was
        /// pressed.
        /// </summary>
        public DataTable DtSelected
        {
            get {
                return dtSelected;
            }
        }
        /// <summary>
        /// The order matters: LoadSelectData must fill dtSelected before initCtrlProperties runs
        /// the first query, because LoadUnSelectData hides personnel already in dtSelected. Clone
        /// copies only the columns, so both tables start empty.
        /// </summary>
        public FrmWms_Bas_TaskGroupDetail(string StockID, string StockName, string StockCode,DataTable CURRENTTable)
        {
            this.StockID = StockID;
            this.StockName = StockName;
            this.StockCode = StockCode;
            dtSelected = CURRENTTable.Clone();
            dtUnSelect = CURRENTTable.Clone();
            InitializeComponent();
            LoadSelectData(CURRENTTable);
            initCtrlProperties();
        }

        // 初始化界面上的弹出式选择框
        private void initCtrlProperties()
        {
            this.labelControl1.Text = FrmBasWMS_GetRes.GetInfo("SelectPersonnelName");
            this.labelControl2.Text = FrmBasWMS_GetRes.GetInfo("SelectedPersonnelName");
            pluStockID.Caption = "";
            pluStockID.DataModuleCode = "";
            // Offers only stocks with IsStorer = 1 in the current company; any quote in the
            // company value is doubled.
            pluStockID.DataSource = Wordbook.ExecutQuery(" Select * From vwWMS_Stock where IsStorer = 1 and CompanyID = '" + SysParam.Company.Replace("'", "''") + "' ");
            pluStockID.SplitSymbol = ";";
            pluStockID.ColumnWidthList = "100;100";
            pluStockID.ShowFieldList = "StockCode;StockName";
            pluStockID.ShowTitleList = Wordbook.GetSingleTitle("Stock", "StockCode;StockName");
            pluStockID.IDField = "StockID";
            pluStockID.CodeField = "StockCode";
            pluStockID.NameField = "StockName";
            pluStockID.MoreSelect = true;
            pluStockID.ControlSelectType = "0";
            pluStockID.FilterCondition = "";
            // Preselects the stock passed to the constructor, so the first query covers that
            // stock.
            pluStockID.IDValue = StockID;
            pluStockID.NameValue = StockName;
            pluStockID.CodeValue = StockCode;
            pluStockID.Active();

            // Runs the query once so the left grid is already filled when the form opens.
            BtnQuery_Click(null, null);
        }

        private void BtnQuery_Click(object sender, EventArgs e)
        {
            // Turns the lookup's ';'-separated IDs into an SQL IN list; for example, "S1;S2"
            // becomes "'S1','S2'", and any quote inside an ID is doubled.
            FieldValue = string.Join(",", pluStockID.IDValue.Split(';').Select(item => "'" + item.Replace("'", "''") + "'"));
            // StockID is aliased as TaskGroupID so the result carries the five columns that the
            // load methods copy.
            string SelSql = string.Format("select CompanyID,StockID as TaskGroupID,PersonnelID,PersonnelCode,PersonnelName from vwWMS_Personnel where StockID in ({0})And CompanyID = '{1}'", FieldValue, SysParam.Company.Replace("'", "''"));
            LoadUnSelectData(Wordbook.ExecutQuery(SelSql));
        }

        private void gvUnSelete_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid coordinates for
            // the hit test; a double-click on a header or on blank space moves nothing.
            Point loc = grdUnSelect.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = this.gvUnSelect.CalcHitInfo(loc);
            if (info.InRow || info.InRowCell)
            {
                this.btnLtoRSingle_Click(sender, e);
            }
        }

        private void gvSelete_DoubleClick(object sender, EventArgs e)
        {
            Point loc = grdSelect.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = this.gvSelect.CalcHitInfo(loc);
            if (info.InRow || info.InRowCell)
            {
                this.btnRtoLSingle_Click(sender, e);
            }
        }
        private void btnLtoRSingle_Click(object sender, EventArgs e)
        {
            if (((dtUnSelect == null) || (dtUnSelect.DefaultView.Count == 0)))
            {
                return;
            }
            else
            {
                int[] indexArr = gvUnSelect.GetSelectedRows();
                //先取出选定的行，移走一行后其后各行的位置会变
                DataRow[] selectedRows = Array.ConvertAll(indexArr, gvUnSelect.GetDataRow);
                int tempindex = 0;
                int success = 0;
                for (int i = 0; i < indexArr.Length; i++)
                {
                    DataRow dr = selectedRows[i];
                    // A selected handle that maps to no data row is skipped.
                    if (dr == null)
                    {
                        continue;
                    }
                    // Compares the trimmed PersonnelID text with every row in the right grid. On
                    // the first match the message is shown and the outer loop stops, so selected
                    // rows handled before it have already moved and the rest stay on the left.
                    for (int k = 0; k < gvSelect.RowCount; k++)
                    {
                        if (gvSelect.GetRowCellValue(k, "PersonnelID").ToString().Trim() == dr["PersonnelID"].ToString().Trim())
                        {
                            success = 1;
                            HKMessageBox.Show("职员已存在" + "," + HKMsgInfo.GetResString(HKTipInfo.MSG0001), FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                    }
                    if (success == 1)
                    {
                        success = 0;
                        break;
                    }
                    // ImportRow copies the row into dtSelected before the original is removed from
                    // dtUnSelect.
                    dtSelected.ImportRow(dr);
                    dtUnSelect.Rows.Remove(dr);
                }
                // tempindex stays 0 in this method, so the first remaining row on the left becomes
                // selected.
                if (gvUnSelect.RowCount > 0)
                {
                    if (gvUnSelect.RowCount < tempindex + 1)
                    {
                        gvUnSelect.SelectRow(tempindex - 1);
                    }
                    else
                    {
                        gvUnSelect.SelectRow(tempindex);
                    }
                }
                dtSelected.AcceptChanges();
                dtUnSelect.AcceptChanges();
                // The left grid keeps its DefaultView binding, which already reflects the removed
                // rows.
                grdSelect.DataSource = dtSelected;
            }
        }

        private void btnRtoLSingle_Click(object sender, EventArgs e)
        {
            if (((dtSelected == null) || (dtSelected.DefaultView.Count == 0)))
            {
                return;
            }
            else
            {
                int[] indexArr = gvSelect.GetSelectedRows();
                DataRow[] selectedRows = Array.ConvertAll(indexArr, gvSelect.GetDataRow);
                int tempindex = 0;

                DataRow dr;
                DataRow currentDr = null;
                // Walks the selection backwards and leaves tempindex equal to the first selected
                // handle. With handles 2 and 5, it is 4 and then 2; handle 2 is then selected if
                // at least three rows remain, otherwise handle 1. This direction has no duplicate
                // check.
                for (int i = indexArr.Length - 1; i >= 0; i--)
                {
                    currentDr = selectedRows[i];
                    tempindex = (indexArr[i] - i);
                    dr = dtUnSelect.NewRow();
                    // Copying by ItemArray depends on both tables being clones of the same schema.
                    dr.ItemArray = currentDr.ItemArray;
                    dtUnSelect.Rows.Add(dr);
                    dtSelected.Rows.Remove(currentDr);
                }
                if (gvSelect.RowCount > 0)
                {
                    if (gvSelect.RowCount < tempindex + 1)
                    {
                        gvSelect.SelectRow(tempindex - 1);
                    }
                    else
                    {
                        gvSelect.SelectRow(tempindex);
                    }
                }
                dtSelected.AcceptChanges();
                dtUnSelect.AcceptChanges();
                grdSelect.DataSource = dtSelected.DefaultView;//此处用DefaultView显示模式, 为修改状态(状态栏会显示)
            }
        }

        private void btnLtoRAll_Click(object sender, EventArgs e)
        {
            // MoveAll copies every row and then empties the source, so both grids are rebound.
            MoveAll(dtUnSelect, dtSelected);
            dtSelected.AcceptChanges();
            grdSelect.DataSource = dtSelected.DefaultView;
            dtUnSelect.AcceptChanges();
            grdUnSelect.DataSource = dtUnSelect.DefaultView;
        }

        private void btnRtoLAll_Click(object sender, EventArgs e)
        {
            MoveAll(dtSelected, dtUnSelect);
            dtSelected.AcceptChanges();
            grdSelect.DataSource = dtSelected.DefaultView;
            dtUnSelect.AcceptChanges();
            grdUnSelect.DataSource = dtUnSelect.DefaultView;
        }

        private void BtnSure_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form; nothing is saved here.
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void LoadSelectData(DataTable dt)
        {
            // Emptied first so that loading again does not duplicate rows.
            dtSelected.Clear();
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    {
                        // Deleted rows are skipped because reading their fields throws
                        // DeletedRowInaccessibleException.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            DataRow newRow = dtSelected.NewRow();
                            newRow["CompanyID"] = dr["CompanyID"];
                            newRow["TaskGroupID"] = dr["TaskGroupID"];
                            newRow["PersonnelID"] = dr["PersonnelID"];
                            newRow["PersonnelCode"] = dr["PersonnelCode"];
                            newRow["PersonnelName"] = dr["PersonnelName"];
                            dtSelected.Rows.Add(newRow);
                        }
                    }
                }
               
            }
            // Marks every row Unchanged, so a later Rows.Remove drops it outright.
            dtSelected.AcceptChanges();
            grdSelect.DataSource = dtSelected.DefaultView;
        }

        private void LoadUnSelectData(DataTable dt)
        {
            // Each query replaces the whole left list, so a row moved back from the right whose
            // stock is not queried again disappears from both grids.
            dtUnSelect.Clear();
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Leaves out anyone already picked; for example, if dtSelected holds
                    // PersonnelID P1, the queried row for P1 is skipped.
                    if (dtSelected.Select(string.Format("PersonnelID='{0}' ", dr["PersonnelID"].ToString())).Count() == 0)
                    {
                        DataRow newRow = dtUnSelect.NewRow();
                        newRow["CompanyID"] = dr["CompanyID"];
                        newRow["TaskGroupID"] = dr["TaskGroupID"];
                        newRow["PersonnelID"] = dr["PersonnelID"];
                        newRow["PersonnelCode"] = dr["PersonnelCode"];
                        newRow["PersonnelName"] = dr["PersonnelName"];
                        dtUnSelect.Rows.Add(newRow);
                    }
                }
            }
            dtUnSelect.AcceptChanges();
            grdUnSelect.DataSource = dtUnSelect.DefaultView;
        }

        /// <summary>
        /// Copies only the five named columns into new rows of dt2. The source is cleared after the
        /// loop because changing dt1.Rows during the foreach would throw.
        /// </summary>
        private void MoveAll(DataTable dt1, DataTable dt2)
        {
            foreach (DataRow dr in dt1.Rows)
            {
                DataRow row = dt2.NewRow();
                row["CompanyID"] = dr["CompanyID"];
                row["TaskGroupID"] = dr["TaskGroupID"];
                row["PersonnelID"] = dr["PersonnelID"];
                row["PersonnelCode"] = dr["PersonnelCode"];
                row["PersonnelName"] = dr["PersonnelName"];
                dt2.Rows.Add(row);
            }
            dt1.Rows.Clear();
        }

        /// <summary>
        /// The base handler is not called here; only DisposeCustom runs, followed by a forced
        /// garbage collection.
        /// </summary>
        protected override void FrmBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeCustom();
            GC.Collect();
        }
    }
}
