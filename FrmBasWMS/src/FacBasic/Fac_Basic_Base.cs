namespace FacBasic
{
    /// <summary>
    /// 基础资料客户端处理基类
    /// </summary>
    public class Fac_Basic_Base
    {
        /// <summary>
        /// 资料状态改变（"0" 浏览，"1" 新增，"2" 修改）
        /// </summary>
        public delegate void BaseStateChange(string module, string tableState);

        /// <summary>
        /// 保存资料之前
        /// </summary>
        public delegate void BeforeSaveData();
    }
}
