/*
 * Picks what to open from the first command-line argument. Storer, StorerBatchSetting and SyncData
 * each run a form as the application's main window through Application.Run. StorerBatchAdd,
 * SelectStock and TaskGroupDetail first load data through FacPUB.Wordbook, then show a modal
 * dialog, then write the resulting rows to the console as tab-separated lines. SelectStock and
 * TaskGroupDetail also print the dialog result before those rows. The company and the other values
 * are put into the SQL text with single quotes doubled. A known name exits with 0; any other or
 * missing argument prints the usage line and exits with 1.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FrmBasWMS
{
    /// <summary>
    /// 程序入口：按参数打开对应的画面或对话框
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms requires the UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // This must run before any form is created, so that the controls use visual styles.
            Application.EnableVisualStyles();
            // With no arguments, name is empty and falls through to the default usage case.
            string name = args.Length > 0 ? args[0] : string.Empty;
            switch (name)
            {
                //画面
                case "Storer":
                    Application.Run(new FrmBasWMS_Storer());
                    return 0;
                case "StorerBatchSetting":
                    Application.Run(new FrmBasWMS_StorerBatchSetting());
                    return 0;
                case "SyncData":
                    Application.Run(new FrmBasWMS_SyncData());
                    return 0;
                //对话框（由调用画面完成的部分）
                case "StorerBatchAdd":
                    {
                        //上级储位：第二个参数为储位代码，无则为顶层
                        string company = FacPUB.SysParam.Company.Replace("'", "''");
                        // If no storer matches the code, parent stays as constructed and is handed
                        // to the dialog as the top-level parent.
                        Storer parent = new Storer();
                        // A missing second argument queries StorerCode = '', and the code has its
                        // quotes doubled like the company.
                        DataTable st = FacPUB.Wordbook.ExecutQuery("Select StorerID, StockID, StorerTypeID, StoreKind, ShelfTypeID, PickingType, ExtentCode, StackLimit, StoreLimit, StorerLevel, FullCode From Wms_Bas_Storer Where CompanyID = '"
                            + company + "' And StorerCode = '" + (args.Length > 1 ? args[1] : string.Empty).Replace("'", "''") + "'");
                        if (st.Rows.Count > 0)
                        {
                            DataRow dr = st.Rows[0];
                            parent.StorerID = dr["StorerID"].ToString();
                            parent.StockID = dr["StockID"].ToString();
                            parent.StorerTypeID = dr["StorerTypeID"].ToString();
                            parent.StoreKind = dr["StoreKind"].ToString();
                            parent.ShelfTypeID = dr["ShelfTypeID"].ToString();
                            parent.PickingType = dr["PickingType"].ToString();
                            parent.ExtentCode = dr["ExtentCode"].ToString();
                            parent.StackLimit = dr["StackLimit"].ToString();
                            parent.StorerLimit = dr["StoreLimit"].ToString();
                            // A null StorerLevel becomes level 0; other values are converted with
                            // Convert.ToInt32.
                            parent.Level = dr["StorerLevel"] == DBNull.Value ? 0 : Convert.ToInt32(dr["StorerLevel"]);
                            parent.FullCode = dr["FullCode"].ToString();
                        }
                        //储位层级数
                        int ruleLevel = FacPUB.Wordbook.ExecuteScalar<int>("Select Max(Seq) From Wms_Bas_StorerCodeRule Where CompanyID = '" + company + "' And IsUsed = 1");
                        // ShowDialog blocks until the dialog closes, and its result is ignored.
                        // The listing below runs afterwards, so it shows the children of parent as
                        // they are after the dialog.
                        new StorerBatchAdd(parent, ruleLevel).ShowDialog();
                        // IsNull(ParentID,'') lets rows with a null ParentID match an empty parent
                        // ID. So a parent whose StorerID is empty lists the storers that have no
                        // parent, ordered by code.
                        foreach (DataRow dr in FacPUB.Wordbook.ExecutQuery("Select StorerCode, StorerName, FullCode, StorerLevel, IsStorer From Wms_Bas_Storer Where CompanyID = '"
                            + company + "' And IsNull(ParentID,'') = '" + parent.StorerID.Replace("'", "''") + "' Order By StorerCode").Rows)
                            Console.WriteLine(dr["StorerCode"] + "\t" + dr["StorerName"] + "\t" + dr["FullCode"] + "\t" + dr["StorerLevel"] + "\t" + dr["IsStorer"]);
                        return 0;
                    }
                case "SelectStock":
                    {
                        // Every stock of the current company is offered.
                        DataTable source = FacPUB.Wordbook.ExecutQuery("Select StockID, StockCode, StockName From vwWMS_Stock Where CompanyID = '" + FacPUB.SysParam.Company.Replace("'", "''") + "'");
                        // Clone copies only the columns, so dest starts empty with the same schema
                        // as source; the rows it holds after an OK are printed.
                        DataTable dest = source.Clone();
                        DialogResult result = new FrmWms_Bas_SelectStock("选择仓库", source, dest, "StockID", "StockCode", "StockName").ShowDialog();
                        // The result is printed first, so a caller reading the output can tell OK
                        // from Cancel before any rows arrive. On Cancel nothing else is printed.
                        Console.WriteLine(result);
                        if (result == DialogResult.OK)
                            foreach (DataRow dr in dest.Rows)
                                Console.WriteLine(dr["StockID"] + "\t" + dr["StockCode"] + "\t" + dr["StockName"]);
                        return 0;
                    }
                case "TaskGroupDetail":
                    {
                        // Only the stock whose ID equals SysParam.WmsStockID is looked up.
                        DataTable stock = FacPUB.Wordbook.ExecutQuery("Select StockID, StockCode, StockName From vwWMS_Stock Where CompanyID = '" + FacPUB.SysParam.Company.Replace("'", "''") + "' And StockID = '" + FacPUB.SysParam.WmsStockID.Replace("'", "''") + "'");
                        // When that stock is not found, NewRow gives an unattached row whose
                        // fields are all DBNull. The three ToString calls below then pass empty
                        // strings.
                        DataRow st = stock.Rows.Count > 0 ? stock.Rows[0] : stock.NewRow();
                        // Where 1 = 0 returns no rows, only the columns, with StockID renamed
                        // TaskGroupID to match the TaskGroupID column printed below. After OK the
                        // rows are read from frm.DtSelected, not from this table.
                        DataTable current = FacPUB.Wordbook.ExecutQuery("Select CompanyID, StockID As TaskGroupID, PersonnelID, PersonnelCode, PersonnelName From vwWMS_Personnel Where 1 = 0");
                        FrmWms_Bas_TaskGroupDetail frm = new FrmWms_Bas_TaskGroupDetail(st["StockID"].ToString(), st["StockName"].ToString(), st["StockCode"].ToString(), current);
                        DialogResult result = frm.ShowDialog();
                        Console.WriteLine(result);
                        if (result == DialogResult.OK)
                            foreach (DataRow dr in frm.DtSelected.Rows)
                                Console.WriteLine(dr["TaskGroupID"] + "\t" + dr["PersonnelID"] + "\t" + dr["PersonnelCode"] + "\t" + dr["PersonnelName"]);
                        return 0;
                    }
                default:
                    // The usage line is printed for unknown or missing names, and exit code 1
                    // marks the failure.
                    Console.WriteLine("FrmBasWMS.exe Storer|StorerBatchSetting|SyncData|SelectStock|TaskGroupDetail|StorerBatchAdd");
                    return 1;
            }
        }
    }
}
