namespace Avatar
{
    /// <summary>
    /// 主窗体标签页图标在 imgCollection 中的序号
    /// </summary>
    public enum ImageDef
    {
        tab_receipt_list = 0,
        tab_receipt_add = 1,
        tab_receipt_edit = 2
    }
}
