using LanguageResource.EntityLibrary;

namespace FacPUB
{
    /// <summary>
    /// 框架数据层资源获取辅助类。
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// 框架数据层语言资源类。
        /// </summary>
        private static GetLanguageInfo gli = GetLanguageInfo.CreateInstance("FacPUB");

        /// <summary>
        /// 获取存储在语言资源里的指定资源项的描述。
        /// </summary>
        /// <param name="infoID">资讯ID</param>
        /// <returns>返回存储在资源里的指定资源项的描述，没有时为空串。</returns>
        public static string GetInfo(string infoID)
        {
            string result = gli.GetInfoDesc(infoID);
            if (string.IsNullOrEmpty(result)) result = "";
            return result;
        }
    }
}
