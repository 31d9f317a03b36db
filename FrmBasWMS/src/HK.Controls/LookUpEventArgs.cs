/*
 * Event data for LookUpClose: the DataView of the rows chosen in the lookup window. GetFieldValue
 * reads only the first row and gives DBNull.Value when the view is empty, so handlers of a
 * multi-select lookup must walk ReturnView themselves.
 */
using System;
using System.Data;

namespace HK.Controls
{
    /// <summary>
    /// 弹出选择框选定后的事件
    /// </summary>
    public delegate void LookUpClose(object sender, LookUpEventArgs e);

    /// <summary>
    /// 弹出选择框选定后的事件参数：所选的行
    /// </summary>
    public class LookUpEventArgs : EventArgs
    {
        private readonly DataView returnView;

        public LookUpEventArgs(DataView returnView)
        {
            this.returnView = returnView;
        }

        /// <summary>
        /// 所选的行
        /// </summary>
        public DataView ReturnView
        {
            get { return returnView; }
        }

        /// <summary>
        /// 所选（第一）行的字段值
        /// </summary>
        /// <param name="fieldName">字段名</param>
        public object GetFieldValue(string fieldName)
        {
            return returnView.Count > 0 ? returnView[0][fieldName] : DBNull.Value;
        }
    }
}
