/*
 * Fields start empty and keep the last values set until another form changes them.
 */
namespace Avatar
{
    /// <summary>
    /// 基础资料操作的共享状态：表名、选中的 Id（多个以逗号分隔）和内容
    /// </summary>
    public static class BaseData
    {
        public static string TableName = "";
        public static string Id = "";
        public static string Content = "";
    }
}
