namespace FrmPUB
{
    /// <summary>
    /// 框架窗体资源获取辅助类。
    /// </summary>
    public static class FrmGetRes
    {
        /// <summary>
        /// 获取存储在框架窗体语言资源里的指定资源项的描述。
        /// </summary>
        /// <param name="infoID">资讯ID</param>
        /// <returns>返回存储在资源里的指定资源项的描述，没有时为空串。</returns>
        public static string GetInfo(string infoID)
        {
            // Every key is looked up in the "FrmPUB" section. A key that is not there gives an
            // empty string.
            return FacPUB.Resource.GetInfo("FrmPUB", infoID);
        }
    }
}
