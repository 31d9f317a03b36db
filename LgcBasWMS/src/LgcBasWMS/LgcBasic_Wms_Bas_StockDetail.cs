/*
 * Adds no members; Factory("Wms_Bas_StockDetail") gets only Lgc_Basic_SubBase behaviour.
 */
using DBACCESS;
using LgcPUB;
using LanguageResource;

namespace LgcBasWMS
{
    public class LgcBasic_Wms_Bas_StockDetail : Lgc_Basic_SubBase
    {
        public LgcBasic_Wms_Bas_StockDetail()
        {
        }
    }
}
