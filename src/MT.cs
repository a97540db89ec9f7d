/*
 * Shows modal, OK-only message boxes titled AHelper.SOFTNAME: Ok uses the information icon and
 * Error the error icon. Both return once the user dismisses the box.
 */
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 提示消息
    /// </summary>
    public static class MT
    {
        public static void Ok(string msg)
        {
            MessageBox.Show(msg, AHelper.SOFTNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Error(string msg)
        {
            MessageBox.Show(msg, AHelper.SOFTNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
