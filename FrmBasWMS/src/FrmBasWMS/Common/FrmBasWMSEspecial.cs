/*
 * Static helpers for the WMS forms that build SQL text scoped to the current company
 * (FacPUB.SysParam.Company) and run it through FacPUB.Wordbook.ExecutQuery. Some helpers return
 * the query result or a single parameter value. The Bind methods load a result set into a popup
 * lookup control, set its display and binding columns, and then call Active. The isNull overloads
 * test strings, arrays, tables and data sets for missing content, and SPF/SqlParamFomat turn a
 * value into a quoted SQL string literal.
 */
using System;
using System.Data;

namespace FrmBasWMS
{
    public static class FrmBasWMSEspecial
    {

        /// <summary>
        /// 货主批次设置
        /// </summary>
       public static DataTable StorerBatchSetting(string insertSql, string whereSql, int opera)
        {
            // Company, language, insertSql and whereSql go inside single quotes, and opera is
            // appended unquoted as the last argument. insertSql and whereSql are inserted as
            // given, so any single quote inside them must already be doubled by the caller.
            string strSql = " Exec spWms_StorerBatchSetting '" + FacPUB.SysParam.Company + "','" + FacPUB.SysParam.SystemLanguage + "','" + insertSql + "','" + whereSql + "',"+opera;
            return FacPUB.Wordbook.ExecutQuery(strSql);
        }

       /// <summary>
       /// 获取货主类型ID
       /// </summary>
       public static DataTable GetStorerTypeID(string whereSql)
       {
           // whereSql is appended right after the opening quote of the CompanyID literal. It must
           // therefore supply the company value, the closing quote and any further conditions.
           string strSql = "Select StorerTypeID From Wms_Bas_StorerTypeSub Where CompanyID = '" + whereSql;
           return FacPUB.Wordbook.ExecutQuery(strSql);
       }

       /// <summary>
       /// 获取仓管系统参数
       /// </summary>
       public static string GetWmsSysParamValue(string _SysParaCode)
       {
           // A null code becomes an empty string, and quotes in the code are doubled. For example,
           // it's becomes SysParaCode = 'it''s'.
           string strSql = " Select SysParaValue From Sys_ParameterDetail Where CompanyID = '" 
               + FacPUB.SysParam.Company + "' and SysParaCode = '" + (_SysParaCode ?? string.Empty).Replace("'", "''") + "'";
           string strSysParaValue = string.Empty;
           DataTable dt = FacPUB.Wordbook.ExecutQuery(strSql);
           // If no row matches, the empty string is returned, so a missing parameter looks the
           // same as an empty value. If several rows match, only the first is read.
           if (dt.Rows.Count > 0)
           {
               strSysParaValue = dt.Rows[0]["SysParaValue"].ToString();
           }
           return strSysParaValue;
       }

       /// <summary>
       /// 绑定仓库（自有仓库)
       /// </summary>
       public static void BindStock(LANDERA.Controls.PopupLookUpEdit pluControl)
       {
           pluControl.Caption = "";
           // Only stocks from vwWMS_Stock for the current company are loaded.
           pluControl.DataSource = FacPUB.Wordbook.ExecutQuery(
               "Select * From vwWMS_Stock Where CompanyID = '" + FacPUB.SysParam.Company + "'");
           pluControl.SplitSymbol = ";";
           // These three lists each hold two ';'-separated entries, one per displayed column.
           pluControl.ColumnWidthList = "100;100";
           pluControl.ShowFieldList = "StockCode;StockName";
           pluControl.ShowTitleList = "仓库代码;仓库名称";
           pluControl.IDField = "StockID";
           pluControl.CodeField = "StockCode";
           pluControl.NameField = "StockName";
           pluControl.BindIDField = "StockID";
           pluControl.BindCodeField = "StockCode";
           pluControl.BindNameField = "StockName";
           pluControl.MoreSelect = false;
           pluControl.ControlSelectType = "0";
           pluControl.IsAppendCaption = false;
           pluControl.Active();
       }

       /// <summary>
       /// 绑定仓库(ALL)
       /// </summary>
       public static void BindStockALL(LANDERA.Controls.PopupLookUpEdit pluControl)
       {
           // string.Format fills both {0} placeholders with the company. NULL <> 1 is not true in
           // SQL, so vwWMS_BasStock rows with a NULL IsStorer are left out. UNION ALL keeps
           // duplicates, and with SELECT * both views must return matching columns.
           string strSql = @"
SELECT *
FROM   vwWMS_BasStock
WHERE  CompanyID = '{0}' And IsStorer <> 1
UNION ALL
SELECT *
FROM   vwWMS_Stock
WHERE  CompanyID = '{0}'
";
           pluControl.Caption = "";
           pluControl.DataSource = FacPUB.Wordbook.ExecutQuery(string.Format(strSql,FacPUB.SysParam.Company));
           pluControl.SplitSymbol = ";";
           pluControl.ColumnWidthList = "100;100";
           pluControl.ShowFieldList = "StockCode;StockName";
           pluControl.ShowTitleList = "仓库代码;仓库名称";
           pluControl.IDField = "StockID";
           pluControl.CodeField = "StockCode";
           pluControl.NameField = "StockName";
           pluControl.BindIDField = "StockID";
           pluControl.BindCodeField = "StockCode";
           pluControl.BindNameField = "StockName";
           pluControl.MoreSelect = false;
           pluControl.ControlSelectType = "0";
           pluControl.IsAppendCaption = false;
           pluControl.Active();
       }


       public static void BindVendCust(LANDERA.Controls.PopupLookUpEdit pluControl)
       {
           pluControl.Caption = "";
           // Only the ID, code and name columns are selected. Rows for the current company and
           // rows whose CompanyID is '00000000' are both included.
           pluControl.DataSource = FacPUB.Wordbook.ExecutQuery(
               "Select VendCustID,VendCustCode,VendCustName From Bas_InterCompany Where CompanyID = '" + FacPUB.SysParam.Company + "' OR CompanyID = '00000000' "); 
           pluControl.SplitSymbol = ";";
           pluControl.ColumnWidthList = "100;100";
           pluControl.ShowFieldList = "VendCustCode;VendCustName";
           pluControl.ShowTitleList = "代码;名称";
           pluControl.IDField = "VendCustID";
           pluControl.CodeField = "VendCustCode";
           pluControl.NameField = "VendCustName";
           pluControl.BindIDField = "VendCustID";
           pluControl.BindCodeField = "VendCustCode";
           pluControl.BindNameField = "VendCustName";
           pluControl.MoreSelect = false;
           pluControl.ControlSelectType = "0";
           pluControl.IsAppendCaption = false;
           pluControl.Active();
       }

        /// <summary>
        /// 判断是否为空
        /// </summary>
       public static bool isNull(string str)
       {
           // Null, empty and whitespace-only strings all count as empty, so "   " returns true.
           if (string.IsNullOrWhiteSpace(str))
           {
               return true;
           }
           return false;
       }
       public static bool isNull(string[] arr)
       {
           if (arr == null || arr.Length == 0)
           {
               return true;
           }
           return false;
       }
       public static bool isNull(DataTable dt)
       {
           // A table with columns but zero rows counts as empty.
           if (dt == null || !(dt.Rows.Count > 0))
           {
               return true;
           }
           return false;
       }
       public static bool isNull(DataSet ds)
       {
           // Only the first table is checked. The Count test short-circuits, so Tables[0] is never
           // read when there are no tables.
           if (ds == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0]))
           {
               return true;
           }
           return false;
       }


       public static string SPF(string str)
       {
           return SqlParamFomat(str);
       }

        /// <summary>
        /// 转义单引号,返回带单引号的值
        /// </summary>
       public static string SqlParamFomat(string str)
       {
           // A null input yields the bare keyword null rather than a quoted literal.
           if (str != null)
           {
               string result = str.Replace("'", "''");// 替换字符串中的单引号
               // For example, it's becomes 'it''s'.
               return "'"+result+"'";
           }
           else
           {
               return "null";
           }
       }

    }
}
