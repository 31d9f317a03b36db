using DBACCESS;
using LgcPUB;
using LanguageResource;

namespace LgcBasWMS
{
    /// <summary>
    /// 货架类型逻辑层 
    /// </summary>
    public class LgcBasic_ShelfType : Lgc_Basic_SubBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LgcBasic_ShelfType()
        {
        }
    }
}
