namespace CommonCls
{
    /// <summary>
    /// 公共资源获取辅助类。
    /// </summary>
    public static class GetRes
    {
        /// <summary>
        /// 获取存储在公共语言资源里的指定资源项的描述。
        /// </summary>
        /// <param name="infoID">资讯ID</param>
        /// <returns>返回存储在资源里的指定资源项的描述，没有时为空串。</returns>
        public static string GetInfo(string infoID)
        {
            // Resources are always looked up under the fixed group "CommonCls", whatever module
            // calls this.
            return FacPUB.Resource.GetInfo("CommonCls", infoID);
        }
    }
}
