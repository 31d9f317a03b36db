using DBACCESS;
using LgcPUB;
using LanguageResource;

namespace LgcBasWMS
{
    /// <summary>
    /// 库区逻辑层
    /// </summary>
    internal class LgcBasic_Wms_Bas_SubArea : Lgc_Basic_SubBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LgcBasic_Wms_Bas_SubArea()
        {
        }
    }
}
