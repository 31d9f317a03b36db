using DBACCESS;
using LgcPUB;
using LanguageResource;

namespace LgcBasWMS
{
    /// <summary>
    /// 货主编码规则 逻辑码层
    /// </summary>
    internal class LgcBasic_StorerCodeRule : Lgc_Basic_SubBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LgcBasic_StorerCodeRule()
        {
        }
    }
}
