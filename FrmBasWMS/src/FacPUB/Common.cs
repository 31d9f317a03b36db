/*
 * Reads the current company's value for one system parameter, returning an empty string when no
 * row matches.
 */
using System.Data;

namespace FacPUB
{
    /// <summary>
    /// 公共取值
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 取本公司的系统参数值（Sys_ParameterDetail），没有时为空串
        /// </summary>
        /// <param name="paraCode">参数代码</param>
        /// <returns></returns>
        public static string GetParameter(string paraCode)
        {
            // Single quotes in the company and parameter code are doubled, so for example a code
            // of A'B is matched as the literal 'A''B'.
            DataTable dt = Wordbook.ExecutQuery("Select SysParaValue From Sys_ParameterDetail Where CompanyID = '"
                + SysParam.Company.Replace("'", "''") + "' And SysParaCode = '" + paraCode.Replace("'", "''") + "'");
            return dt.Rows.Count > 0 ? dt.Rows[0]["SysParaValue"].ToString() : string.Empty;
        }
    }
}
