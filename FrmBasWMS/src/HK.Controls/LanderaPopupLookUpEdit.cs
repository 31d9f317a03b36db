namespace LANDERA.Controls
{
    /// <summary>
    /// 弹出式选择框（同 HK.Controls.PopupLookUpEdit）
    /// </summary>
    public class PopupLookUpEdit : HK.Controls.PopupLookUpEdit
    {
    }
}
