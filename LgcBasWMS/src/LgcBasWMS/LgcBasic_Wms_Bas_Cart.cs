/*
 * Lists the distinct, non-empty cart types of one company and exposes that list through the
 * special-operation entry point. Every other option type is passed to the base class.
 */
using System;
using System.Data;
using DBACCESS;
using LgcPUB;
using LanguageResource;

namespace LgcBasWMS
{
    /// <summary>
    /// 推车逻辑层
    /// </summary>
    internal class LgcBasic_Wms_Bas_Cart : Lgc_Basic_SubBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LgcBasic_Wms_Bas_Cart()
        {
        }

        /// <summary>
        /// 获取推车的类型
        /// </summary>
        /// <param name="connString"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetCartTypeList(string connString, string CompanyID)
        {
            // A null company ID becomes empty, and each single quote is doubled, so a value such
            // as a'b is sent as 'a''b'. IsNull removes both null and empty cart types.
            string strSql = " Select Distinct CartType From Wms_Bas_Cart Where IsNull(CartType,'') <> '' And CompanyID = '" + (CompanyID ?? string.Empty).Replace("'", "''") + "'";

            return DataAccess.ExecDataSetQuery(connString, strSql);
        }

        public override System.Data.DataSet ExecEspecialOperate2(string connString, string sysLang, string optionType, string[] arParameter)
        {
            // Option types are matched exactly and case-sensitively, with no trimming.
            switch (optionType)
            {
                case "GetCartTypeList":
                    {
                        return GetCartTypeList(connString, arParameter[0]);
                    }
                default:
                    return base.ExecEspecialOperate2(connString, sysLang, optionType, arParameter);
            } 
        }
    }
}
