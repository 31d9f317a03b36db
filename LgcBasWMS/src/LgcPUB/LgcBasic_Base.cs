using System.Data;

namespace LgcPUB
{
    /// <summary>
    /// 业务逻辑层基类
    /// </summary>
    public class LgcBasic_Base
    {
        #region 扩展方法
        /// <summary>
        /// 扩展方法（各模块按操作类型覆盖；基类无特殊操作，返回空结果集）
        /// </summary>
        /// <param name="connString">数据连接</param>
        /// <param name="sysLang">客户端语言参数</param>
        /// <param name="optionType">操作类型</param>
        /// <param name="arParameter">参数数组</param>
        /// <returns></returns>
        public virtual DataSet ExecEspecialOperate2(string connString, string sysLang, string optionType, string[] arParameter)
        {
            // A new empty DataSet with no tables is returned. A subclass that falls back to the
            // base gets the same result.
            return new DataSet();
        }
        #endregion
    }
}
