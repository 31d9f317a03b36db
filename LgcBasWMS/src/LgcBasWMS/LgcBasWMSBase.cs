/*
 * Builds a case-insensitive map from each short type name in this assembly to its full name, once,
 * in the static constructor. Factory uses that map to turn a module name into a logic object, and
 * LgcGetRes resolves message IDs to text through the "Logic" language resource. Factory adds the
 * prefix "LgcBasic_", creates the matching type by its full name and casts it to
 * Lgc_Basic_SubBase; when no type matches, it returns a plain Lgc_Basic_SubBase.
 */
using System;
using System.Collections.Generic;
using LgcPUB;
using DBACCESS;
using System.Reflection;
using LanguageResource;

namespace LgcBasWMS
{
    /// <summary>
    /// 模块工厂类
    /// </summary>
    public static class LgcBasWmsFactory
    {
        /// <summary>
        /// Maps short type name to full type name, ignoring case; it is filled only by the static
        /// constructor.
        /// </summary>
        private static Dictionary<string, string> moduleNameDic;

        static LgcBasWmsFactory()
        {
            moduleNameDic = new Dictionary<string, string>(100, StringComparer.OrdinalIgnoreCase);
            Assembly ass = Assembly.GetExecutingAssembly();
            Type[] types = ass.GetTypes();
            foreach (Type type in types)
            {
                // When two types share a short name, the first one enumerated keeps the entry.
                if (!moduleNameDic.ContainsKey(type.Name))
                    moduleNameDic.Add(type.Name, type.FullName);
            }
        }

        /// <summary>
        /// 返回模块类
        /// </summary>
        /// <param name="moduleName"></param>
        /// <returns></returns>
        public static LgcBasic_Base Factory(string moduleName)
        {
            // For example "Storer" (or "storer", since lookup ignores case) becomes
            // "LgcBasic_Storer", which maps to "LgcBasWMS.LgcBasic_Storer".
            string tName = string.Format("LgcBasic_{0}", moduleName);
            if (moduleNameDic.ContainsKey(tName))
            {
                string CompletTypeName = moduleNameDic[tName];
                System.Runtime.Remoting.ObjectHandle handle = System.Activator.CreateInstance(null, CompletTypeName);
                return (Lgc_Basic_SubBase)handle.Unwrap();
            }
            else
            {
                return new Lgc_Basic_SubBase();
            }
        }
    }

    /// <summary>
    /// 多语言处理方式
    /// </summary>
    public static class LgcGetRes
    {
        private static LgcBasWMSResourceInfo objResource = new LgcBasWMSResourceInfo();

        public static string GetInfo(string infoID)
        {
            return objResource.GetInfo(infoID);
        }      
    }

    public class LgcBasWMSResourceInfo
    {
        private LanguageResource.EntityLibrary.GetLanguageInfo gli;

        public LgcBasWMSResourceInfo()
        {
            //语言资源信息
            gli = LanguageResource.EntityLibrary.GetLanguageInfo.CreateInstance("Logic");
        }

        public string GetInfo(string infoID)
        {
            string strName = gli.GetInfoDesc(infoID);
            if (string.IsNullOrEmpty(strName))
            {
                // A null or empty description is returned as an empty string, so callers never
                // receive null.
                strName = "";
            }
            return strName;
        }
    }
}
