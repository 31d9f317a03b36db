using LanguageResource.EntityLibrary;

namespace FacPUB
{
    /// <summary>
    /// 框架数据层资源获取辅助类。
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// 获取存储在框架数据层语言资源里的指定资源项的描述。
        /// </summary>
        /// <param name="infoID">资讯ID</param>
        /// <returns>返回存储在资源里的指定资源项的描述，没有时为空串。</returns>
        public static string GetInfo(string infoID)
        {
            // Reads from the FacPUB resource category; other categories go through the internal
            // overload.
            return GetInfo("FacPUB", infoID);
        }

        /// <summary>
        /// 获取存储在某类别语言资源里的指定资源项的描述（FrmGetRes、GetRes 共用）。
        /// </summary>
        /// <param name="category">资源类别</param>
        /// <param name="infoID">资讯ID</param>
        /// <returns>返回存储在资源里的指定资源项的描述，没有时为空串。</returns>
        internal static string GetInfo(string category, string infoID)
        {
            string result = GetLanguageInfo.CreateInstance(category).GetInfoDesc(infoID);
            // Null becomes an empty string, so callers never receive null and can concatenate the
            // result directly.
            if (string.IsNullOrEmpty(result)) result = "";
            return result;
        }
    }
}
