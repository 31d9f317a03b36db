/*
 * Handles the storer-specific special operations. ExecEspecialOperate2 chooses a branch by the
 * trimmed option type, then either runs the import stored procedure or runs a query filtered by
 * company, and returns the resulting DataSet. An option type it does not recognise yields an empty
 * DataSet and is not passed on to the base class.
 */
using System;
using System.Data;
using DBACCESS;
using LgcPUB;
using LanguageResource;

namespace LgcBasWMS
{
    /// <summary>
    /// 货主编码 业务逻辑层
    /// </summary>
    internal class LgcBasic_Storer : Lgc_Basic_SubBase
    {
        public LgcBasic_Storer()
        {
        }

        #region 扩展方法
        /// <summary>
        /// 扩展方法
        /// </summary>
        /// <param name="connString">数据连接</param>
        /// <param name="sysLang">客户端语言参数</param>
        /// <param name="optionType">操作类型</param>
        /// <param name="arParameter">参数数组</param>
        /// <returns></returns>
        public override DataSet ExecEspecialOperate2(string connString, string sysLang, string optionType, string[] arParameter)
        {
            //返回的结果集
            DataSet dsReturn = new DataSet();

            // Each branch compares the trimmed option type exactly, so " GetStorerImport " matches
            // but "getstorerimport" does not.
            if (optionType.Trim() == "GetStorerImport")
            {
                //根据传入的参数得到结果集
                return GetStorerImport(connString, sysLang, optionType, arParameter);
            }
            else if (optionType.Trim() == "GetStorerTypeID")
            {
                // arParameter[0] is taken as the company ID; this branch reads no other parameter
                // entries.
                string sql = "Select StorerTypeID From Wms_Bas_StorerTypeSub Where CompanyID = '" + arParameter[0];
                //返回查询结果
                return DataAccess.ExecDataSetQuery(connString, sql);
            }
            else if (optionType.Trim() == "ExistsStorerQty")//查询库存
            {
                // "Top 1 1" asks for at most one row, so callers can only test whether any row
                // with StorerQty above zero exists.
                string sql = "Select Top 1 1 From Wms_Inv_MaterialStorer Where StorerQty >0 And CompanyID = '" + arParameter[0];
                //返回查询结果
                return DataAccess.ExecDataSetQuery(connString, sql);
            }
            else if (optionType.Trim() == "GetStorerPara")  
            {
                string sql = "Select Length,Width,High,Cubage From Wms_Bas_StorerType Where  CompanyID = '" + arParameter[0];
                //返回查询结果
                return DataAccess.ExecDataSetQuery(connString, sql);  
            }
            else
            {
                return dsReturn;
            }
        } 
        #endregion

        #region 货主导入
        /// <summary>
        /// 货主导入
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="sysLang">语言参数</param>
        /// <param name="optionType">操作类型</param>
        /// <param name="arParameter">参数数组</param>
        /// <returns></returns>
        private DataSet GetStorerImport(string connString, string sysLang, string optionType, string[] arParameter)
        {
            //定义返回结果集
            DataSet dsReturn = new DataSet();

            // The option type is checked again here, so any other value returns the empty DataSet
            // created above. arParameter needs at least three entries, in this order: company ID,
            // language and SQL command text. The language is taken from arParameter[1], and
            // sysLang is not used.
            if (optionType.Trim() == "GetStorerImport")
            {
                //构造查询存储过程的参数
                IDbDataParameter[] parameters = new IDbDataParameter[3];
                //公司ID
                parameters[0] = DataAccess.CreateInParam<string>("@CompanyID", DbType.String, 0, arParameter[0]);
                //语言参数
                parameters[1] = DataAccess.CreateInParam<string>("@Lang", DbType.String, 0, arParameter[1]);
                //sql语句
                parameters[2] = DataAccess.CreateInParam<string>("@SqlCommand", DbType.String, 0, arParameter[2]);
                //得到连接字符串
                IDbConnection conn =  DataAccess.GetConn(connString);
                //执行存储过程
                dsReturn =DataAccess.RunProc(conn,parameters, "spWMS_Bas_StorerImport", true); 
            }
            // Returns an empty DataSet when the option type did not match; otherwise returns
            // whatever the stored procedure produced.
            return dsReturn;
        } 
        #endregion
    }
}
