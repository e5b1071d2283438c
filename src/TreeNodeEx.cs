/*
 * A tree node that carries two untyped extra values, FileTime and FileType.
 */
using System.Windows.Forms;

namespace DiskRecovery
{
    public class TreeNodeEx : TreeNode
    {
        public object FileTime { get; set; }

        public object FileType { get; set; }
    }
}
