// Stand-in for DevExpress.LookAndFeel (DevExpress WinForms): the application-wide skin name, written on
// Windows Forms from what the callers need. The name is only kept; nothing is painted by skin.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; } = "DevExpress Style";
    }
}
