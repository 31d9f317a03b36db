/*
 * Adds no members, so all behaviour comes from Lgc_Basic_SubBase.
 */
using DBACCESS;
using LgcPUB;
using LanguageResource;

namespace LgcBasWMS
{
    public class LgcBasic_StorerType : Lgc_Basic_SubBase
    {
        public LgcBasic_StorerType()
        {
        }
    }
}
