/*
 * Starts the WinForms application and loops between the login dialog and the main window, so
 * switching user goes back to login without restarting the process.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace Avatar
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be made before any window is created, which is why they come
            // before Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Run();
        }

        /// <summary>
        /// 应用皮肤、首次启动建库，然后登录并运行主界面；主界面以【切换用户】关闭时（DialogResult.Cancel）重新登录
        /// </summary>
        public static void Run()
        {
            //上次退出时记住的界面皮肤
            string skinName = IniHelper.GetString("Main", "SkinName", "");
            if (skinName != "") UserLookAndFeel.Default.SkinName = skinName;

            //首次启动时建立数据目录和数据库
            DBHelper.CreateDatabase();

            while (true)
            {
                using (FrmLogin login = new FrmLogin())
                {
                    //退出登录界面则退出系统
                    if (login.ShowDialog() != DialogResult.OK) return;
                }

                FrmMain main = new FrmMain();
                Application.Run(main);
                // Cancel from the closed main window means switch user and loops back to login;
                // any other result ends the program.
                if (main.DialogResult != DialogResult.Cancel) return;
            }
        }
    }
}
