/*
 * Base window for the program's forms: it removes the system border and centres the window on
 * screen, though a subclass may override the start position afterwards.
 */
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// 无边框窗口，标题栏由各窗口自己画
    /// </summary>
    public class SkinMain : Form
    {
        public SkinMain()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
