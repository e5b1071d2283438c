/*
 * NUnit tests that reach ProgressBarEx, UserEditEx and ListView_VirtualMode through their
 * protected handlers and private fields using the Kit helpers. They check the icon click areas,
 * the layout after a paint, and which rows the virtual list counts and reports as checked.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace DiskRecovery.Tests
{
    /// <summary>
    /// The logic of the controls that pausing, stopping and checking rows rest on.
    /// </summary>
    [TestFixture]
    public class ControlTests
    {
        [Test]
        public void ProgressBarIconsRaiseStartAndStopClicksOnlyOverThemselves()
        {
            var bar = new ProgressBarEx { Width = 890, Height = 30 };
            var raised = new List<string>();
            bar.StartClick += (a, b) => raised.Add("start");
            bar.StopClick += (a, b) => raised.Add("stop");
            // On a bar 890 wide, x 825 must hit the start icon and x 860 the stop icon, while x
            // 400 hits neither. The right click at 860 below must raise nothing, which leaves
            // exactly "start", "stop".
            foreach (int x in new[] { 825, 860, 400 })
                Kit.Call(bar, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, 15, 0));
            Kit.Call(bar, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 860, 15, 0));
            CollectionAssert.AreEqual(new[] { "start", "stop" }, raised);
        }

        [Test]
        public void FilterBoxWithItsIconOnTheRightKeepsTheTextLeftOfTheIcon()
        {
            var edit = new UserEditEx { Width = 199, Height = 27, IconRight = true };
            using (var bitmap = new Bitmap(199, 27))
            using (var g = Graphics.FromImage(bitmap))
                Kit.Call(edit, "OnPaint", new PaintEventArgs(g, edit.ClientRectangle));
            // Painting lays out the child controls; afterwards the text panel must end at or left
            // of the icon's left edge.
            Assert.LessOrEqual(Kit.Get<Panel>(edit, "txtPanel").Right, Kit.Get<PictureBox>(edit, "pbIcon").Left);
        }

        [Test]
        public void VirtualListCountsAndChecksOnlyTheRowsItNowHolds()
        {
            var list = new ListView_VirtualMode();
            var first = Enumerable.Range(0, 3).Select(i => new ListViewItem("a" + i)).ToList();
            // Add appends rather than replaces, so 3 rows plus 1 row give an ItemsCount of 4.
            list.Add(first);
            list.Add(new List<ListViewItem> { new ListViewItem("b") });
            Assert.AreEqual(4, list.ItemsCount);
            first[1].Checked = true;
            CollectionAssert.AreEqual(new[] { first[1] }, list.GetCheckedItem());

            var second = new List<ListViewItem> { new ListViewItem("c") };
            // ReSet replaces the whole source, so the row checked in the old list no longer counts
            // and only the new row remains.
            list.ReSet(second);
            Assert.AreEqual(1, list.ItemsCount);
            CollectionAssert.IsEmpty(list.GetCheckedItem());
            Assert.AreSame(second[0], list.CurrentCacheItemsSource.Single());
            list.ItemsClear();
            Assert.AreEqual(0, list.ItemsCount);
        }
    }
}
