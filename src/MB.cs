/*
 * Asks a yes/no question in a modal box titled AHelper.SOFTNAME and returns true only when Yes is
 * chosen.
 */
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 询问消息，选【是】返回 true
    /// </summary>
    public static class MB
    {
        public static bool Ask(string msg)
        {
            return MessageBox.Show(msg, AHelper.SOFTNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
