using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// TreeView for the result trees (nodes are TreeNodeEx). The native Windows tree flips a
    /// check box a second time on a double-click without raising AfterCheck, which leaves the
    /// drawn box and Checked out of step; a double-click on a check box is therefore dropped.
    /// </summary>
    public class TreeViewEx : TreeView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDBLCLK && this.CheckBoxes)
            {
                // lParam carries the client point: x in the low word, y in the high word.
                int lParam = (int)m.LParam.ToInt64();
                Point p = new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF));
                if (this.HitTest(p).Location == TreeViewHitTestLocations.StateImage)
                {
                    m.Result = System.IntPtr.Zero;
                    return;
                }
            }
            base.WndProc(ref m);
        }
    }
}
