/*
 * Static flags shared across forms; each starts false and keeps whatever value a form last set,
 * with no locking.
 */
namespace Avatar
{
    /// <summary>
    /// 各窗体共用的状态标识
    /// </summary>
    public static class ALLHelper
    {
        public static bool IsLoveDollars;   //已注册
        public static bool IsSaveSuccess;   //最近一次保存成功
        public static bool IsPreview;       //打印前预览
        public static bool IsEdit;          //模板菜单用于修改单据
    }
}
