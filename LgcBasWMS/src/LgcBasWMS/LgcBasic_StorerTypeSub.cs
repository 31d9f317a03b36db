/*
 * Adds no members; Factory("StorerTypeSub") gets only Lgc_Basic_SubBase behaviour.
 */
using DBACCESS;
using LgcPUB;
using LanguageResource;


namespace LgcBasWMS
{
    public class LgcBasic_StorerTypeSub : Lgc_Basic_SubBase
    {
        public LgcBasic_StorerTypeSub()
        {
        }
    }
}
