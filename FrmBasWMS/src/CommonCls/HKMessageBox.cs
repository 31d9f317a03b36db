using System.Windows.Forms;

namespace CommonCls
{
    /// <summary>
    /// 消息框
    /// </summary>
    public static class HKMessageBox
    {
        /// <summary>
        /// 显示消息（确定按钮）
        /// </summary>
        /// <param name="text">消息</param>
        /// <returns></returns>
        public static DialogResult Show(string text)
        {
            // This form shows an OK button only, with an empty caption.
            return MessageBox.Show(text);
        }

        /// <summary>
        /// 显示消息，返回用户的选择
        /// </summary>
        /// <param name="text">消息</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">按钮</param>
        /// <param name="icon">图标</param>
        /// <returns></returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The parameters pass straight through, so callers compare the returned DialogResult
            // with the buttons they asked for.
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
