/*
 * Shows the outcome of an Excel import of base data in two grids: one for rows that matched, and
 * one for rows that failed, each with a reason. It can also save the matched rows to the database.
 * The constructors copy the passed tables, localise captions, wire handlers, build the same column
 * set for both grids from a field-description view, and bind the copies. Saving works on the rows
 * the caller placed in DTMatchForSave: it numbers their keys from the module's Sys_SingleInfo
 * settings, maps them into an insert layout for the Storer module, and runs any deletes (import
 * type 2) followed by the inserts in one ExecutSql call. Exporting the wrong rows to Excel sets a
 * flag that stops the save path from warning about error rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FrmBasWMS
{
    /// <summary>
    /// Derives from FrmPUB.FrmBase; all behaviour sits in the constructors and in three handlers
    /// reached by buttons or keyboard shortcuts.
    /// </summary>
    public class FrmImportBasData : FrmPUB.FrmBase
    {
        /// <summary>
        /// Import mode. Only the value 2 changes behaviour, by prepending delete statements for the
        /// matched rows before the inserts; the four-argument constructor leaves it at 0.
        /// </summary>
        private int iImportType = 0;
        private DevExpress.XtraTab.XtraTabControl xtImportData;
        private DevExpress.XtraTab.XtraTabPage xtpMatchData;
        private DevExpress.XtraTab.XtraTabPage xtpWrongData;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnImportError;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl grdMatchData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMatchData;
        private DevExpress.XtraGrid.GridControl grdWrong;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWrong;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

        public DataTable DTWrongForImport
        {
            get { return this.dtWrongForImport; }
            set { this.dtWrongForImport = value; }
        }

        /// <summary>
        /// Rows that the save path numbers and writes. The caller must assign this before saving,
        /// because the constructors fill only dtImportMatch, and btnSave_Click reads Rows.Count on
        /// it directly; a null value ends in the catch block's message.
        /// </summary>
        public DataTable DTMatchForSave
        {
            get { return this.dtMatchForSave; }
            set { this.dtMatchForSave = value; }
        }

        public int IImportType
        {
            get { return this.iImportType; }
            set { this.iImportType = value; }
        }

        /// <summary>
        /// Copies of the constructor's tables, bound to the two grids, so changes made through the
        /// grids stay in these copies.
        /// </summary>
        DataTable dtImportMatch = null;
        DataTable dtImportWrong = null;
        DataTable dtWrongForImport = null;
        /// <summary>
        /// Set true once the wrong rows have been exported; while false, saving with rows in the
        /// wrong grid asks for confirmation first.
        /// </summary>
        bool importError = false;
        DataTable dtMatchForSave = null;
        /// <summary>
        /// Target table for the insert and delete SQL. CreatePrimaryKey fills it, so it is empty
        /// until the save path has called that method, and it stays empty for modules other than
        /// Storer.
        /// </summary>
        string InsertTableName = string.Empty;

        /// <summary>
        /// Module code that selects the Sys_SingleInfo row, the column layout in btnSave_Click and
        /// the key columns in CreatePrimaryKey; only "Storer" has a layout.
        /// </summary>
        string SaveModule = string.Empty;
        private IContainer components = null;

        public FrmImportBasData(string thisMoudle, DataView dv, DataTable dtMatch, DataTable dtWrong)
        {
            InitializeComponent();
            this.SaveModule = thisMoudle;
            // Copy detaches the bound tables from the caller's, so grid sorting, filtering or
            // edits do not reach them; a null argument throws here.
            dtImportMatch = dtMatch.Copy();
            dtImportWrong = dtWrong.Copy();
            // CreateGrid defines the columns before BandingData supplies the data, so the grids
            // use the columns described by dv.
            InitControl();
            CreateGrid(dv);
            BandingData();
        }

        public FrmImportBasData(string thisMoudle, DataView dv, DataTable dtMatch, DataTable dtWrong,int importType)
        {
            InitializeComponent();
            this.SaveModule = thisMoudle;
            // Same as the other constructor, except that it sets the import mode first; a value of
            // 2 turns saving into an overwrite.
            this.iImportType = importType;
            dtImportMatch = dtMatch.Copy();
            dtImportWrong = dtWrong.Copy();
            InitControl();
            CreateGrid(dv);
            BandingData();
        }

        /// <summary>
        /// 控件显示
        /// </summary>
        private void InitControl()
        {
            xtpMatchData.Text = CommonCls.GetRes.GetInfo("MatchData");
            xtpWrongData.Text = CommonCls.GetRes.GetInfo("WrongData");
            // Mnemonic suffixes are appended to the localised texts; the Ctrl shortcuts themselves
            // are handled in FrmImportBasData_KeyDown.
            btnSave.Text = CommonCls.GetRes.GetInfo("formToolBtn13") + "(&S)";
            btnImportError.Text = CommonCls.GetRes.GetInfo("ImportErrorData");
            btnCancel.Text = CommonCls.GetRes.GetInfo("BtnExit") + "(&Esc)";
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnImportError.Click += new EventHandler(btnImportError_Click);
            this.Text = CommonCls.GetRes.GetInfo("ExcelImport");
            this.KeyDown += new KeyEventHandler(FrmImportBasData_KeyDown);
            // KeyPreview lets the form receive key presses before the focused grid does, which is
            // how the shortcuts reach their handlers.
            this.KeyPreview = true;
        }

        /// <summary>
        /// Escape closes, Ctrl+S saves and Ctrl+E exports by calling the click handlers directly,
        /// so these keys work even though btnSave is created with Visible false.
        /// </summary>
        private void FrmImportBasData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(this.btnCancel, e);
            }
            if (e.Control == true && e.KeyCode == Keys.S)
            {
                this.btnSave_Click(this.btnSave, e);
            }
            if (e.Control == true && e.KeyCode == Keys.E)
            {
                this.btnImportError_Click(this.btnImportError, e);
            }
        }
        private void btnImportError_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // FilterIndex is 1-based, so index 1 is the xlsx filter; anything else falls to the
            // xls export below.
            dlg.Filter = "Excel2007|*.xlsx|Excel2003|*.xls";
            dlg.Title = "导出为Excel文件";
            // The suggested file name is the form caption followed by the localised wrong-data
            // label.
            dlg.FileName = this.Text + FrmBasWMS_GetRes.GetInfo("WrongData");
            DialogResult result = dlg.ShowDialog();
            // A blank file name is treated like a cancelled dialog.
            if (result == DialogResult.OK && !string.Empty.Equals(dlg.FileName))
            {
                try
                {
                    //覆盖已有文件已在对话框中确认
                    System.IO.File.Delete(dlg.FileName);
                    // The export runs only when no file remains at the chosen path; File.Delete
                    // raises no error for a path that does not exist, so a new file name passes
                    // straight through.
                    if (System.IO.File.Exists(dlg.FileName) == false)
                    {
                        if (dlg.FilterIndex == 1)
                            this.gvWrong.ExportToXlsx(dlg.FileName);
                        else
                            this.gvWrong.ExportToXls(dlg.FileName);
                        // Only a completed export sets the flag; a failed one lands in the catch
                        // block and keeps the save confirmation in place.
                        importError = true;
                        CommonCls.HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("ExportDataSuccess") + " " + dlg.FileName, FrmPUB.FrmGetRes.GetInfo("TitleInfo1"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                catch (Exception error)
                {
                    // One level of inner exception message is appended to the shown text; deeper
                    // levels are not.
                    string strError = error.Message;
                    if (error.InnerException != null)
                    {
                        strError = strError + "\n\r" + error.InnerException.Message;
                    }
                    CommonCls.HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("ExportDataError") + "\n\r" + strError, FrmBasWMS_GetRes.GetInfo("Prompt"),
         MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves in this order: check that there is something to save, mark the keys, confirm if
        /// error rows were not exported, build optional deletes, assign new keys from
        /// Sys_SingleInfo numbering, map the rows into the insert layout, then run everything in
        /// one ExecutSql call and close. Any exception is shown in full and the form stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtMatchForSave.Rows.Count>0)
                {
                    // Must run before GetAllRowDeleteSql and GetAllRowSaveSql, since it is where
                    // InsertTableName gets set.
                    CreatePrimaryKey(this.SaveModule, dtMatchForSave);
                    // Answering Cancel returns before anything is written.
                    if (importError==false && gvWrong.RowCount>0)
                    {
                        DialogResult saveResult = CommonCls.HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("HaveErrorData") + "\n\r", FrmBasWMS_GetRes.GetInfo("Prompt"),
MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (saveResult==DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    //覆盖导入：删除原有资料的语句与新增的语句在同一事务中执行
                    List<string> listDel = new List<string>();
                    // Overwrite mode: the delete statements are built before the keys are
                    // renumbered below, so they use the key values the rows had on arrival.
                    if (iImportType == 2)
                    {
                        listDel = CommonCls.FuncLib.GetAllRowDeleteSql(InsertTableName, dtMatchForSave);
                    }
                    // Single quotes in the module code are doubled so the value stays inside the
                    // string literal; a null module becomes an empty string.
                    string strGetSingle="Select KeyFieldName,ObjFlag,IsISN,FormatDigits,TableName From Sys_SingleInfo Where ModuleCode = '" + (this.SaveModule ?? string.Empty).Replace("'", "''") + "'";
                    // The first returned row supplies all numbering settings; any further rows are
                    // ignored.
                    DataTable dtSingle = FacPUB.Wordbook.ExecutQuery(strGetSingle);
                    string MaxCode = string.Empty;

                    // With no Sys_SingleInfo row for the module, nothing is saved, no message
                    // appears and the form stays open.
                    if (dtSingle.Rows.Count>0)
                    {
                        string isISN = dtSingle.Rows[0]["IsISN"].ToString().Trim();
                        // FormatDigits is the width of the numeric part for the prefixed formats;
                        // it must parse as an integer, or the save ends in the catch block.
                        int iFD = Convert.ToInt32(dtSingle.Rows[0]["FormatDigits"].ToString());
                        string keyFieldName = dtSingle.Rows[0]["KeyFieldName"].ToString().Trim();
                        // IsISN picks how the current maximum code is fetched: 0 and 1 from the
                        // module's own table and key column, 2 by company, 3 by ObjFlag, 4 by
                        // company and ObjFlag, and 5 by company within the table. Any other value
                        // leaves MaxCode empty.
                        switch (isISN)
                        {
                            case "0":
                            case "1":
                                MaxCode = FacPUB.Wordbook.GetMaxCode(dtSingle.Rows[0]["TableName"].ToString().Trim(), keyFieldName, iFD);
                                break;
                            case "2":
                                MaxCode = FacPUB.Wordbook.GetMaxCode(FacPUB.SysParam.Company, "", 1, iFD);
                                break;
                            case "3":
                                MaxCode = FacPUB.Wordbook.GetMaxCode("", dtSingle.Rows[0]["ObjFlag"].ToString(), 1, iFD);
                                break;
                            case "4":
                                MaxCode = FacPUB.Wordbook.GetMaxCodeByCompany(FacPUB.SysParam.Company, dtSingle.Rows[0]["ObjFlag"].ToString(), 1, iFD);
                                break;
                            case "5":
                                MaxCode = FacPUB.Wordbook.GetMaxCodeByCompany(FacPUB.SysParam.Company, dtSingle.Rows[0]["TableName"].ToString().Trim(), keyFieldName, iFD);
                                break;
                        }

                        string strX = string.Empty;
                        string isnNoCom = string.Empty;
                        // Each matched row gets MaxCode plus its row index, so the first row takes
                        // MaxCode itself; for IsISN 0 the keys are left as imported.
                        for (int i = 0; i < dtMatchForSave.Rows.Count; i++)
                        {
                            switch (isISN)
                            {
                                case "1":
                                case "3":
                                    // Numeric keys: with MaxCode "100", rows 0, 1 and 2 get 100,
                                    // 101 and 102. MaxCode must parse as Int32.
                                    dtMatchForSave.Rows[i][keyFieldName] = Convert.ToInt32(MaxCode) + i;
                                    break;
                                case "2":
                                case "4":
                                case "5":
                                    // Prefixed keys: the part after the company prefix is
                                    // incremented, padded with twenty zeros and cut back to iFD
                                    // digits. For example, with company "01", MaxCode "010005",
                                    // iFD 4 and i = 3: 5 + 3 = 8, strX ends in "8", the last four
                                    // characters are "0008", and the key becomes "010008".
                                    strX = "00000000000000000000" + (Convert.ToInt32(MaxCode.Substring(FacPUB.SysParam.Company.Length)) + i).ToString();
                                    isnNoCom = MaxCode.Substring(0, FacPUB.SysParam.Company.Length)
                                    + strX.Substring(strX.Length - iFD);
                                    dtMatchForSave.Rows[i][keyFieldName] = isnNoCom;
                                    break;
                            }

                        }
                        // Holds the rows in the insert layout. Cells are filled by position below,
                        // so the order of the Columns.Add calls must match the dr[n] indexes; for
                        // modules other than Storer the table stays without columns or rows.
                        DataTable dtSaveSql = new DataTable();
                        switch (SaveModule)
                        {
                            case "Storer":
                                dtSaveSql.Columns.Add("CompanyID");
                                dtSaveSql.Columns.Add("StorerID");
                                dtSaveSql.Columns.Add("StorerCode");
                                dtSaveSql.Columns.Add("StorerName");
                                dtSaveSql.Columns.Add("StockID");
                                dtSaveSql.Columns.Add("ExtentCode");
                                dtSaveSql.Columns.Add("SubareaID");
                                dtSaveSql.Columns.Add("PassagewayID");
                                dtSaveSql.Columns.Add("ShelfTypeID");
                                dtSaveSql.Columns.Add("PickingType");
                                dtSaveSql.Columns.Add("StorerTypeID");
                                dtSaveSql.Columns.Add("Length");
                                dtSaveSql.Columns.Add("Width");
                                dtSaveSql.Columns.Add("High");
                                dtSaveSql.Columns.Add("Cubage");
                                dtSaveSql.Columns.Add("ABCType");
                                dtSaveSql.Columns.Add("CardID");
                                dtSaveSql.Columns.Add("KindID");
                                dtSaveSql.Columns.Add("ItemID");
                                dtSaveSql.Columns.Add("SeasonID");
                                dtSaveSql.Columns.Add("YearNo");
                                dtSaveSql.Columns.Add("StoreLimit");
                                dtSaveSql.Columns.Add("StackLimit");
                                dtSaveSql.Columns.Add("CanMiscible");
                                dtSaveSql.Columns.Add("IsFrozen");
                                dtSaveSql.Columns.Add("IsUsed");
                                dtSaveSql.Columns.Add("StorerKind");
                                dtSaveSql.Columns.Add("Remark");
                                dtSaveSql.Columns.Add("AllowUsed");
                                dtSaveSql.Columns.Add("ModifyDTM");
                                dtSaveSql.Columns.Add("WayAreaCode");
                                dtSaveSql.Columns.Add("RankLayCode");
                                dtSaveSql.Columns.Add("StorerDirec");
                                dtSaveSql.Columns.Add("SeriesID");
                                dtSaveSql.Columns.Add("ModelID");
                                string StorerCode = string.Empty;
                                for (int i = 0; i < dtMatchForSave.Rows.Count; i++)
                                {
                                    DataRow dr = dtSaveSql.NewRow();
                                    DataRow drStorer = dtMatchForSave.Rows[i];
                                    StorerCode = drStorer["StorerCode"].ToString().Trim();
                                    // CompanyID always comes from the session's company, not from
                                    // the imported row.
                                    dr[0] = FacPUB.SysParam.Company;
                                    dr[1] = drStorer["StorerID"];
                                    dr[2] = StorerCode;
                                    dr[3] = drStorer["StorerName"];
                                    dr[4] = drStorer["StockID"];
                                    dr[5] = drStorer["ExtentCode"];
                                    dr[6] = drStorer["SubareaID"];
                                    dr[7] = drStorer["PassagewayID"];
                                    dr[8] = drStorer["ShelfTypeID"];
                                    dr[9] = drStorer["PickingType"];
                                    dr[10] = drStorer["StorerTypeID"];
                                    dr[11] = drStorer["Length"];
                                    dr[12] = drStorer["Width"];
                                    dr[13] = drStorer["High"];
                                    dr[14] = drStorer["Cubage"];
                                    dr[15] = drStorer["ABCType"];
                                    dr[16] = drStorer["CardID"];
                                    dr[17] = drStorer["KindID"];
                                    dr[18] = drStorer["ItemID"];
                                    dr[19] = drStorer["SeasonID"];
                                    // YearNo is written as 0 for every row, whatever the imported
                                    // data holds.
                                    dr[20] = 0;
                                    dr[21] = drStorer["StoreLimit"];
                                    dr[22] = drStorer["StackLimit"];
                                    dr[23] = drStorer["CanMiscible"];
                                    dr[24] = drStorer["IsFrozen"];
                                    dr[25] = drStorer["IsUsed"];
                                    dr[26] = drStorer["StorerKind"];
                                    dr[27] = drStorer["Remark"];
                                    dr[28] = drStorer["AllowUsed"];
                                    // ModifyDTM takes the system date from SysParam.
                                    dr[29] = FacPUB.SysParam.SysDate;
                                    // ExtentCode decides how StorerCode splits into WayAreaCode
                                    // and RankLayCode. With "0" it takes two leading characters,
                                    // so "A10305" gives "A1" and "0305"; with "1" it takes one,
                                    // giving "A" and "10305"; any other value leaves WayAreaCode
                                    // empty and keeps the whole code. A code shorter than the
                                    // prefix throws and aborts the save.
                                    if (drStorer["ExtentCode"].ToString().Trim() == "0")
                                    {
                                        dr[30] = drStorer["StorerCode"].ToString().Trim().Substring(0,2);
                                        dr[31] = drStorer["StorerCode"].ToString().Trim().Substring(2);
                                    }
                                    else if (drStorer["ExtentCode"].ToString().Trim() == "1")
                                    {
                                        dr[30] = drStorer["StorerCode"].ToString().Trim().Substring(0,1);
                                        dr[31] = drStorer["StorerCode"].ToString().Trim().Substring(1);
                                    }
                                    else
                                    {
                                        dr[30] = "";
                                        dr[31] = drStorer["StorerCode"].ToString().Trim();
                                    }
                                    dr[32] = drStorer["StorerDirec"].ToString().Trim();
                                    dr[33] = drStorer["SeriesID"].ToString().Trim();
                                    dr[34] = drStorer["ModelID"].ToString().Trim();
                                    dtSaveSql.Rows.Add(dr);
                                }
                                break;
                        }

                        // Deletes go ahead of the inserts, so in overwrite mode the existing rows
                        // are removed before the new ones are written; in other modes listDel is
                        // empty and nothing is prepended.
                        List<string> liSql = CommonCls.FuncLib.GetAllRowSaveSql(InsertTableName,dtSaveSql);
                        liSql.InsertRange(0, listDel);

                        FacPUB.Wordbook.ExecutSql(liSql);
                        CommonCls.HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("FillGoodsSaveSucceed") + "\n\r", FrmBasWMS_GetRes.GetInfo("Prompt"),
MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The form closes only after a successful write; after an exception the
                        // catch below keeps it open.
                        this.Close();
                    }
                }
                else
                {
                    // An empty matched table shows a message and writes nothing.
                    CommonCls.HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("HaveNoMatchData") + "\n\r", FrmBasWMS_GetRes.GetInfo("Prompt"),
         MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


            }
            catch (Exception ex)
            {
                // ex.ToString() shows the exception type and stack trace as well as the message.
                CommonCls.HKMessageBox.Show(ex.ToString(), FrmBasWMS_GetRes.GetInfo("Prompt"),
       MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void BandingData()
        {
            // Binding to DefaultView means sorting and filtering in the grids act on the view of
            // the copied tables.
            if (dtImportMatch != null)
            {
                grdMatchData.DataSource = dtImportMatch.DefaultView;
            }
            if (dtImportWrong != null)
            {
                grdWrong.DataSource = dtImportWrong.DefaultView;
            }
        }
        /// <summary>
        /// 创建grid
        /// </summary>
        private void CreateGrid(DataView dv)
        {
            // Both views get the same look: whole-row focus, fixed column widths, no filter or
            // group panel and no column menu.
            gvMatchData.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvMatchData.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvMatchData.OptionsView.ColumnAutoWidth = false;
            gvMatchData.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvMatchData.OptionsView.ShowGroupPanel = false;
            gvMatchData.OptionsMenu.EnableColumnMenu = false;

            gvWrong.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvWrong.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvWrong.OptionsView.ColumnAutoWidth = false;
            gvWrong.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvWrong.OptionsView.ShowGroupPanel = false;
            gvWrong.OptionsMenu.EnableColumnMenu = false;
            // dv holds one row per column, giving FieldName, ControlType, FieldType, ControlWidth,
            // ShowSequence, DisplayFormat and a language-specific title. With an empty dv no
            // columns are created.
            if (dv.Count > 0)
            {
                // The title column's name is the session language prefix followed by FieldTitle,
                // so a SystemLanguage of "En" would select "EnFieldTitle".
                string FieldTitle = FacPUB.SysParam.SystemLanguage + "FieldTitle";
                // Only the match view is cleared; the wrong view keeps any columns it already had
                // before these are added.
                gvMatchData.Columns.Clear();
                for (int i = 0; i < dv.Count; i++)
                {
                    // These eight fields are left out of both grids, whatever dv says.
                    if (dv[i]["FieldName"].ToString() == "IsUsed" ||
                   dv[i]["FieldName"].ToString() == "IsFrozen" ||
                   dv[i]["FieldName"].ToString() == "StorerKindName" ||
                   dv[i]["FieldName"].ToString() == "Length" ||
                   dv[i]["FieldName"].ToString() == "Width" ||
                   dv[i]["FieldName"].ToString() == "High" ||
                   dv[i]["FieldName"].ToString() == "Cubage" ||
                   dv[i]["FieldName"].ToString() == "StoreLimitName"
                   )
                    {
                        continue;
                    }
                    // ControlWidth and ShowSequence must be integer text; a bad value throws out
                    // of the constructor.
                    gvMatchData.Columns.Add(CommonCls.DevColumn.CreateColumn(dv[i]["ControlType"].ToString(), ""
                        , dv[i][FieldTitle].ToString(), dv[i]["FieldName"].ToString(),
                                                                             dv[i]["FieldType"].ToString(), Convert.ToInt32(dv[i]["ControlWidth"].ToString())
                        , 0, Convert.ToInt32(dv[i]["ShowSequence"].ToString()), true, "", dv[i]["DisplayFormat"].ToString()));
                    gvWrong.Columns.Add(CommonCls.DevColumn.CreateColumn(dv[i]["ControlType"].ToString(), ""
                        , dv[i][FieldTitle].ToString(), dv[i]["FieldName"].ToString(),
                                                                           dv[i]["FieldType"].ToString(), Convert.ToInt32(dv[i]["ControlWidth"].ToString())
                      , 0, Convert.ToInt32(dv[i]["ShowSequence"].ToString()), true, "", dv[i]["DisplayFormat"].ToString()));
                }
                // The wrong grid gets one extra column, WrongDes, 300 wide at sequence 20, showing
                // the failure reason from the wrong table's WrongDes field.
                gvWrong.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "WrongDes"
               , FrmBasWMS_GetRes.GetInfo("WrongDes"), "WrongDes",
                                                                       300
                , 0, 20, true));

            }
        }

        /// <summary>
        /// Marks the key columns of the save table through ExtendedProperties and sets the target
        /// table name. Only the Storer module is handled; for any other module nothing changes.
        /// </summary>
        private void CreatePrimaryKey(string Module, DataTable dtForSave)
        {
            switch (Module)
            {
                case "Storer":
                    // ExtendedProperties is a Hashtable, whose Add throws on a duplicate key, so
                    // the check stops a second save attempt on the same table from failing. The
                    // table must contain CompanyID and StorerID, or the column indexer returns
                    // null and this throws.
                    if (!dtForSave.Columns["CompanyID"].ExtendedProperties.ContainsKey("PrimaryKey"))
                    {
                        dtForSave.Columns["CompanyID"].ExtendedProperties.Add("PrimaryKey", true);
                    }
                    if (!dtForSave.Columns["StorerID"].ExtendedProperties.ContainsKey("PrimaryKey"))
                    {
                        dtForSave.Columns["StorerID"].ExtendedProperties.Add("PrimaryKey", true);
                    }
                    InsertTableName = "Wms_Bas_Storer";
                    break;
            }
        }

        /// <summary>
        /// Releases the designer component container, if one exists, before the base class
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a tab control fills the form with the match and wrong pages, above a
        /// 45-pixel bottom strip holding the three buttons. The match page and the save button are
        /// created hidden, so by default only the wrong-data tab and the export and exit buttons
        /// show.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtImportData = new DevExpress.XtraTab.XtraTabControl();
            this.xtpMatchData = new DevExpress.XtraTab.XtraTabPage();
            this.grdMatchData = new DevExpress.XtraGrid.GridControl();
            this.gvMatchData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtpWrongData = new DevExpress.XtraTab.XtraTabPage();
            this.grdWrong = new DevExpress.XtraGrid.GridControl();
            this.gvWrong = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportError = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((ISupportInitialize)(this.xtImportData)).BeginInit();
            this.xtImportData.SuspendLayout();
            this.xtpMatchData.SuspendLayout();
            ((ISupportInitialize)(this.grdMatchData)).BeginInit();
            ((ISupportInitialize)(this.gvMatchData)).BeginInit();
            this.xtpWrongData.SuspendLayout();
            ((ISupportInitialize)(this.grdWrong)).BeginInit();
            ((ISupportInitialize)(this.gvWrong)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtImportData
            // 
            this.xtImportData.Dock = DockStyle.Fill;
            this.xtImportData.Location = new Point(0, 0);
            this.xtImportData.Name = "xtImportData";
            this.xtImportData.SelectedTabPage = this.xtpMatchData;
            this.xtImportData.Size = new Size(580, 312);
            this.xtImportData.TabIndex = 0;
            this.xtImportData.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpMatchData,
            this.xtpWrongData});
            // 
            // xtpMatchData
            // 
            this.xtpMatchData.Controls.Add(this.grdMatchData);
            this.xtpMatchData.Name = "xtpMatchData";
            this.xtpMatchData.PageVisible = false;
            this.xtpMatchData.Size = new Size(573, 282);
            this.xtpMatchData.Text = "xtpMatchData";
            // 
            // grdMatchData
            // 
            this.grdMatchData.Dock = DockStyle.Fill;
            this.grdMatchData.Location = new Point(0, 0);
            this.grdMatchData.MainView = this.gvMatchData;
            this.grdMatchData.Name = "grdMatchData";
            this.grdMatchData.Size = new Size(573, 282);
            this.grdMatchData.TabIndex = 0;
            this.grdMatchData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMatchData});
            // 
            // gvMatchData
            // 
            this.gvMatchData.GridControl = this.grdMatchData;
            this.gvMatchData.Name = "gvMatchData";
            this.gvMatchData.OptionsView.ShowGroupPanel = false;
            // 
            // xtpWrongData
            // 
            this.xtpWrongData.Controls.Add(this.grdWrong);
            this.xtpWrongData.Name = "xtpWrongData";
            this.xtpWrongData.Size = new Size(573, 282);
            this.xtpWrongData.Text = "xtpWrongData";
            // 
            // grdWrong
            // 
            this.grdWrong.Dock = DockStyle.Fill;
            this.grdWrong.Location = new Point(0, 0);
            this.grdWrong.MainView = this.gvWrong;
            this.grdWrong.Name = "grdWrong";
            this.grdWrong.Size = new Size(573, 282);
            this.grdWrong.TabIndex = 0;
            this.grdWrong.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWrong});
            // 
            // gvWrong
            // 
            this.gvWrong.GridControl = this.grdWrong;
            this.gvWrong.Name = "gvWrong";
            this.gvWrong.OptionsView.ShowGroupPanel = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(194, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(107, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.Visible = false;
            // 
            // btnImportError
            // 
            this.btnImportError.Location = new Point(318, 10);
            this.btnImportError.Name = "btnImportError";
            this.btnImportError.Size = new Size(107, 23);
            this.btnImportError.TabIndex = 2;
            this.btnImportError.Text = "导出错误数据";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(442, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(107, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "退出";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.btnSave);
            this.xtraScrollableControl1.Controls.Add(this.btnImportError);
            this.xtraScrollableControl1.Controls.Add(this.btnCancel);
            this.xtraScrollableControl1.Dock = DockStyle.Bottom;
            this.xtraScrollableControl1.Location = new Point(0, 312);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new Size(580, 45);
            this.xtraScrollableControl1.TabIndex = 4;
            // 
            // FrmImportBasData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 357);
            this.Controls.Add(this.xtImportData);
            this.Controls.Add(this.xtraScrollableControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmImportBasData";
            this.Text = "FrmImportBasData";
            ((ISupportInitialize)(this.xtImportData)).EndInit();
            this.xtImportData.ResumeLayout(false);
            this.xtpMatchData.ResumeLayout(false);
            ((ISupportInitialize)(this.grdMatchData)).EndInit();
            ((ISupportInitialize)(this.gvMatchData)).EndInit();
            this.xtpWrongData.ResumeLayout(false);
            ((ISupportInitialize)(this.grdWrong)).EndInit();
            ((ISupportInitialize)(this.gvWrong)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
