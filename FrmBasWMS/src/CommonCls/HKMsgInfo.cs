namespace CommonCls
{
    /// <summary>
    /// 常用提示信息
    /// </summary>
    public enum HKTipInfo
    {
        /// <summary>
        /// 不能为空
        /// </summary>
        N0013,
        /// <summary>
        /// 已存在，不能重复
        /// </summary>
        S0014,
        /// <summary>
        /// 请重新选择
        /// </summary>
        MSG0001,
        /// <summary>
        /// 不能为空
        /// </summary>
        Empty
    }

    /// <summary>
    /// 常用提示信息的文字
    /// </summary>
    public static class HKMsgInfo
    {
        /// <summary>
        /// 取提示信息在系统语言下的文字
        /// </summary>
        /// <param name="tipInfo">提示信息</param>
        /// <returns></returns>
        public static string GetResString(HKTipInfo tipInfo)
        {
            // The enum member's name is the resource ID, so renaming a member changes which text
            // is found. N0013 and Empty are separate keys.
            return GetRes.GetInfo(tipInfo.ToString());
        }
    }
}
