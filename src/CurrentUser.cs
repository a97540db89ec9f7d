/*
 * Both start empty; FrmEditPassword uses Username to find the tb_User row.
 */
namespace Avatar
{
    /// <summary>
    /// 当前登录用户
    /// </summary>
    public static class CurrentUser
    {
        public static string Username = "";
        public static string Power = "";
    }
}
