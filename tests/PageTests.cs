/*
 * UI tests of MainForm's pages that share one main window, one loop image and one local server for
 * the whole fixture. Pages are taken by index from MainForm's private _workForms array and driven
 * by calling their private handlers through Kit.Call. Index 0 is the home tiles, 1 the partition
 * list, 2 the file kinds, 3 the wizard disk tree, 4 the scan modes and 6 the scan results. Since
 * the window is shared, each page test first returns to the home tiles through Home() so that it
 * does not depend on where the previous test left the window. Dialogs are recorded in Kit.Messages
 * instead of being shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace DiskRecovery.Tests
{
    /// <summary>
    /// Start and the pages (jobs 1-4, 9, 16, 17), through MainForm as Program.Main opens it.
    /// </summary>
    [TestFixture]
    public class PageTests
    {
        private StubServer _server;
        private LoopImage _image;
        private MainForm _form;
        /// <summary>
        /// Captured in Open before any test navigates, because the tests move the window off the
        /// home page.
        /// </summary>
        private bool _homeShownAtStart;

        [TestFixtureSetUp]
        public void Open()
        {
            _server = new StubServer("123.25.158", 0);
            // The 8 MB image gives the drive lists one more disk and partition to find by mount
            // point.
            _image = new LoopImage(8);
            Kit.AnswerDialogs(DialogResult.OK);
            _form = Kit.StartMainForm();
            // Read straight after start so the first test can check the start state.
            _homeShownAtStart = Page(0).Visible;
        }

        [TestFixtureTearDown]
        public void Close()
        {
            _form.Dispose();
            _image.Dispose();
            _server.Dispose();
        }

        private Form Page(int idx)
        {
            return Kit.Page(_form, idx);
        }

        private void Next()
        {
            Kit.Next(_form);
        }

        private void Home()
        {
            Kit.Home(_form);
            // If the home click leaves page 0 hidden, the window is in the wizard layout, and one
            // mode switch shows the tiles again.
            if (!Page(0).Visible) Kit.Call(_form, "lblSwitchMode_MouseUp", _form, Kit.Left);
        }

        [Test]
        public void StartShowsTheHomeTilesWithTheDrivesReadAndNoUpdatePrompt()
        {
            Assert.IsTrue(_homeShownAtStart);
            // The home page holds six function tiles, so adding or removing a tile changes this
            // count.
            Assert.AreEqual(6, Page(0).Controls.OfType<FunctionLabelEx>().Count());
            Assert.AreEqual("数据恢复", _form.Text);
            // With the server at version 123.25.158, startup must show neither a connection
            // failure nor an update offer.
            CollectionAssert.IsEmpty(Kit.Messages.Where(m => m.Contains("连接失败") || m.Contains("新版本")));
            var drives = Kit.Get<List<DiskInfo>>(_form, "_diskInfoList");
            // _diskInfoList is the main form's private list of disks, and the loop image's disk
            // must be in it.
            Assert.IsTrue(drives.Any(d => d.Name.Contains("Loop")), "the loop image's disk is listed");
        }

        [Test]
        public void DeletedFilesListsPartitionsThenFileKindsWithTheirRefusals()
        {
            Home();
            Kit.Call(Page(0), "lblRemoveFile_MouseClick", Page(0), Kit.Left);
            Assert.IsTrue(Page(1).Visible);
            var zoom = Kit.Get<ZoomControlEx>(Page(1), "zoomControlEx1");
            // Single fails the test if the mount point appears in no row or in several.
            ListItemEx row = zoom.Items.Single(i => ((DrivesInfo)i.Tag).Name == _image.MountPoint);
            // Text3 must be the size exactly as MainForm.GetSizeString formats it with these
            // arguments.
            Assert.AreEqual(MainForm.GetSizeString(((DrivesInfo)row.Tag).Size, 2, ""), row.Text3);
            Assert.IsFalse(string.IsNullOrEmpty(row.Text2));

            Kit.Messages.Clear();
            Next();
            // Next with no partition picked shows the wrong-partition prompt and stays on page 1.
            CollectionAssert.AreEqual(new[] { "请选择正确的磁盘分区！" }, Kit.Messages);
            Assert.IsTrue(Page(1).Visible);

            // Item_MouseDown is called with the row as sender, which selects it as a click would.
            Kit.Call(zoom, "Item_MouseDown", row, Kit.Left);
            Next();
            Assert.IsTrue(Page(2).Visible);
            // The chosen mount point is stored as DrivesName in the shared ScanInfo.
            Assert.AreEqual(_image.MountPoint, Kit.Get<ScanInfo>(_form, "_scanningInfo").DrivesName);

            // Toggling every kind off leaves nothing to scan, so Next refuses.
            Kit.Call(Page(2), "ckbAllFile_MouseUp", Page(2), Kit.Left);
            Kit.Messages.Clear();
            Next();
            CollectionAssert.AreEqual(new[] { "请先选择要恢复的文件类型！" }, Kit.Messages);
            // The second toggle turns every kind back on for later tests.
            Kit.Call(Page(2), "ckbAllFile_MouseUp", Page(2), Kit.Left);

            Kit.Call(_form, "lblReturn_MouseClick", _form, Kit.Left);
            Assert.IsTrue(Page(1).Visible);
        }

        [Test]
        public void UsbListsOnlyRemovableDrives()
        {
            Home();
            Kit.Call(Page(0), "lblMobile_MouseClick", Page(0), Kit.Left);
            var zoom = Kit.Get<ZoomControlEx>(Page(1), "zoomControlEx1");
            // Every partition listed under the USB tile must report DriveType.Removable. If none
            // are present the list is empty and All still holds.
            Assert.IsTrue(zoom.Items.All(i => ((DrivesInfo)i.Tag).DriveType == System.IO.DriveType.Removable));
            Kit.Call(_form, "lblReturn_MouseClick", _form, Kit.Left);
        }

        [Test]
        public void WizardGroupsPartitionsUnderTheirDiskThenModesThenKinds()
        {
            Home();
            // From the home tiles, the mode switch opens the wizard's disk tree on page 3.
            Kit.Call(_form, "lblSwitchMode_MouseUp", _form, Kit.Left);
            Assert.IsTrue(Page(3).Visible);
            var items = Kit.Get<ZoomControlEx>(Page(3), "zoomControlEx1").Items;
            int image = items.FindIndex(i => i.Tag is DrivesInfo && ((DrivesInfo)i.Tag).Name == _image.MountPoint);
            // Searching backward from the image's row finds the nearest root row above it, and
            // that row must be the image's own disk.
            int disk = items.FindLastIndex(image, i => i.IsRootItem);
            // The partition's Disk must be the very object tagged on that root row.
            Assert.AreEqual(((DrivesInfo)items[image].Tag).Disk, items[disk].Tag);

            Kit.Messages.Clear();
            Next();
            CollectionAssert.AreEqual(new[] { "请选择正确的磁盘分区！" }, Kit.Messages);
            Kit.Call(Kit.Get<ZoomControlEx>(Page(3), "zoomControlEx1"), "Item_MouseDown", items[image], Kit.Left);
            Next();
            Assert.IsTrue(Page(4).Visible);
            // Choosing the deep mode on page 4 sets IsMagicUneraser on the shared ScanInfo.
            Kit.Call(Page(4), "rbMagicUneraser_MouseUp", Page(4), Kit.Left);
            Assert.IsTrue(Kit.Get<ScanInfo>(_form, "_scanningInfo").IsMagicUneraser);
            Next();
            Assert.IsTrue(Page(5).Visible);

            // A second mode switch leaves the wizard and shows the home tiles again.
            Kit.Call(_form, "lblSwitchMode_MouseUp", _form, Kit.Left);
            Assert.IsTrue(Page(0).Visible);
        }

        [Test]
        public void AboutAndCloseAskFirst()
        {
            Kit.Messages.Clear();
            // AboutUsForm is not a MessageForm, so the kit records it by type name and cancels it.
            Kit.Call(_form, "AboutItem_Click", _form, System.EventArgs.Empty);
            CollectionAssert.AreEqual(new[] { "AboutUsForm" }, Kit.Messages);

            // Cancel refuses the close question, so the window stays visible. Answer is set back
            // to OK straight after, so later tests do not refuse.
            Kit.Answer = DialogResult.Cancel;
            Kit.Messages.Clear();
            Kit.Call(_form, "pbClose_MouseClick", _form, Kit.Left);
            Kit.Answer = DialogResult.OK;
            CollectionAssert.AreEqual(new[] { "是否确认关闭程序？" }, Kit.Messages);
            Assert.IsTrue(_form.Visible);
        }
        [Test]
        public void DeviceArrivalAndRemovalRefreshTheDriveLists()
        {
            var wizard = Kit.Get<ZoomControlEx>(Page(3), "zoomControlEx1");
            // Reports whether any partition row in the wizard tree has the given mount point.
            Func<string, bool> listed = mount => wizard.Items.Any(i => i.Tag is DrivesInfo && ((DrivesInfo)i.Tag).Name == mount);
            string usbMount, usbFile;
            using (var usb = new LoopImage(4))
            {
                // The mount point and image path are copied out so the checks made after disposal
                // can still look for them.
                usbMount = usb.MountPoint;
                usbFile = usb.ImageFile;
                Assert.IsFalse(listed(usbMount));
                // The arrival message makes MainForm read the drives again, and the test pumps for
                // up to 10 seconds until the new partition shows.
                DeviceChange(MainForm.DBT_DEVICEARRIVAL);
                Assert.IsTrue(Kit.Pump(() => listed(usbMount), 10000));
                // The new disk's name carries the image file's path.
                Assert.IsTrue(Kit.Get<List<DiskInfo>>(_form, "_diskInfoList").Any(d => d.Name.Contains(usb.ImageFile)));
            }
            // Disposal has already unmounted and detached the image before the removal message is
            // sent.
            DeviceChange(MainForm.DBT_DEVICEREMOVECOMPLETE);
            Assert.IsTrue(Kit.Pump(() => !listed(usbMount), 10000));
            // The fixture's own image must survive the refresh.
            Assert.IsTrue(listed(_image.MountPoint));
            Assert.IsFalse(Kit.Get<List<DiskInfo>>(_form, "_diskInfoList").Any(d => d.Name.Contains(usbFile)), "the removed disk is still offered");
        }

        /// <summary>
        /// What Windows sends the main window when a device arrives or goes.
        /// </summary>
        private void DeviceChange(int change)
        {
            // The message is built for the window's real handle, with the event code as wParam and
            // zero as lParam.
            var message = Message.Create(_form.Handle, MainForm.WM_DEVICECHANGE, (IntPtr)change, IntPtr.Zero);
            // WndProc is protected and takes its Message by reference, so the lookup names the
            // by-ref type, and the boxed message in the array is what the handler receives.
            typeof(MainForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(Message).MakeByRefType() }, null).Invoke(_form, new object[] { message });
        }
    }
}
