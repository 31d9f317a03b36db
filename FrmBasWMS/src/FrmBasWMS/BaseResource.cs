using LanguageResource.EntityLibrary;

namespace FrmBasWMS
{
    /// <summary>
    /// WMS资源获取辅助类。
    /// </summary>
    public static class FrmBasWMS_GetRes
    {
        /// <summary>
        /// 获取存储在WMS语言资源里的指定资源项的描述。
        /// </summary>
        /// <param name="infoID">资讯ID</param>
        /// <returns>返回存储在资源里了的指定资源项的描述。</returns>
        public static string GetInfo(string infoID)
        {
            // All calls share one static instance, created once when this class is first used.
            return objResource.GetInfo(infoID);
        }

        /// <summary>
        /// WMS资源操作类。
        /// </summary>
        private static FrmBasWMSResourceInfo objResource = new FrmBasWMSResourceInfo();
    }

    /// <summary>
    /// WMS资源操作类。
    /// </summary>
    public class FrmBasWMSResourceInfo
    {
        /// <summary>
        /// WMS语言资源类。
        /// </summary>
        private GetLanguageInfo gli;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public FrmBasWMSResourceInfo()
        {
            // Every instance reads from the same "Frm_WMS" language resource.
            gli = GetLanguageInfo.CreateInstance("Frm_WMS");
        }

        /// <summary>
        /// 获取存储在WMS语言资源里的指定资源项的描述。
        /// </summary>
        /// <param name="infoID">资讯ID</param>
        /// <returns>返回存储在资源里了的指定资源项的描述。</returns>
        public string GetInfo(string infoID)
        {
            string result = gli.GetInfoDesc(infoID);
            // A null lookup result becomes an empty string, so callers never receive null, even
            // for an unknown ID.
            if (string.IsNullOrEmpty(result)) result = "";
            return result;
        }
    }
}
