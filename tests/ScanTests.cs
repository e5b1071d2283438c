/*
 * End-to-end tests of scanning and restoring on an 8 MB ext2 image that holds seven files of
 * random bytes with fixed modification times. The tests run through the home tiles, the kinds page
 * and the results form on page 6. Open writes the files once and keeps each file's bytes under its
 * file name in _files, and the restore and preview tests compare against those bytes. Each test
 * starts its own scan through Kit.Scan, which returns home, picks the tile, the image's partition
 * and the kinds, and waits for the scan to end. Rows sorts the cached rows by name, so the
 * assertions do not depend on the order in which the engine reports files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace DiskRecovery.Tests
{
    /// <summary>
    /// The scan jobs (2-6, 10-12) from the home tiles through OnScanForm and the engine, on a
    /// loop-mounted image holding a small folder tree.
    /// </summary>
    [TestFixture]
    public class ScanTests
    {
        private LoopImage _image;
        private StubServer _server;
        private MainForm _form;
        /// <summary>
        /// Keyed by bare file name, which works only because the seven names are distinct.
        /// </summary>
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();

        [TestFixtureSetUp]
        public void Open()
        {
            _server = new StubServer("123.25.158", 0);
            _image = new LoopImage(8);
            // A fixed seed gives the same bytes on every run.
            var random = new Random(7);
            // Each entry is path:size:date. The size is the number of random bytes written, and
            // the date becomes the last-write time at 10:20:30. g.jpg is placed under $RECYCLE.BIN
            // for the recycle bin test.
            foreach (var f in new[] { "照片/a.jpg:3000:2015-03-07", "照片/2019/b.png:500:2019-05-01", "文档/c.pdf:1200:2019-05-01",
                "文档/d.doc:10:2019-06-02", "杂项/e.txt:5:2019-06-02", "f.gif:100:2020-01-01", "$RECYCLE.BIN/S-1/g.jpg:50:2020-01-01" })
            {
                // Splitting on ':' works because none of these paths holds a colon.
                string[] p = f.Split(':');
                var data = new byte[int.Parse(p[1])];
                random.NextBytes(data);
                // Write returns the full path, so the time is set on the file just written.
                File.SetLastWriteTime(_image.Write(p[0], data), DateTime.Parse(p[2] + " 10:20:30"));
                _files[Path.GetFileName(p[0])] = data;
            }
            Kit.AnswerDialogs(DialogResult.OK);
            _form = Kit.StartMainForm();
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

        private OnScanForm ScanForm
        {
            get { return (OnScanForm)Page(6); }
        }

        private ListView_VirtualMode List
        {
            get { return Kit.Get<ListView_VirtualMode>(ScanForm, "lvFileList"); }
        }

        private string[] Rows
        {
            // Sorted by ordinal-free default comparison, which orders these names the same way as
            // the expected arrays.
            get { return List.CurrentCacheItemsSource.Select(i => i.Text).OrderBy(t => t).ToArray(); }
        }

        private void Next()
        {
            Kit.Next(_form);
        }

        /// <summary>
        /// tile names a home-page click handler and kinds name kind check boxes, each of which
        /// becomes a _MouseUp handler call.
        /// </summary>
        private void Scan(string tile, params string[] kinds)
        {
            Kit.Scan(_form, _image.MountPoint, tile, kinds);
        }

        private void WaitForScan()
        {
            Kit.WaitForScan(_form);
        }

        /// <summary>
        /// Walks the tree one level per text and returns the node for the last text. Single fails
        /// when a level has no matching node or several.
        /// </summary>
        private TreeNode Node(string tree, params string[] texts)
        {
            TreeNodeCollection nodes = Kit.Get<TreeViewEx>(ScanForm, tree).Nodes;
            TreeNode node = null;
            foreach (string text in texts)
            {
                node = nodes.Cast<TreeNode>().Single(n => n.Text == text);
                nodes = node.Nodes;
            }
            return node;
        }

        [Test]
        public void DeletedFilesScanListsTheChosenKindsWithFoldersTypesAndTimes()
        {
            // e.txt is left out because only pictures and documents are chosen. g.jpg under
            // $RECYCLE.BIN is still listed by this tile.
            Scan("lblRemoveFile_MouseClick", "ckbPicture", "ckbDocument");
            CollectionAssert.AreEqual(new[] { "a.jpg", "b.png", "c.pdf", "d.doc", "f.gif", "g.jpg" }, Rows);
            ListViewItem b = List.CurrentCacheItemsSource.Single(i => i.Text == "b.png");
            // Columns are name, size, folder and time, and 500 bytes shows as 500B.
            Assert.AreEqual("500B", b.SubItems[1].Text);
            // The folder column joins the mount point and the folders with backslashes and ends
            // with one, even on a Linux mount.
            Assert.AreEqual(_image.MountPoint + "\\照片\\2019\\", b.SubItems[2].Text);
            // The time column shows the last-write time set in Open.
            Assert.AreEqual("2019-05-01 10:20:30", b.SubItems[3].Text);
            Assert.AreEqual("已显示文件：6个", Kit.Get<Label>(_form, "lblFileNum").Text);

            Assert.IsNotNull(Node("treeViewPath", _image.MountPoint, "照片", "2019"));
            // The type tree runs root, kind, extension, and the time tree runs root, year, month
            // and day.
            Assert.IsNotNull(Node("treeViewType", "所有类型(" + _image.MountPoint + ")", "图片", "png"));
            Assert.IsNotNull(Node("treeViewTime", "所有时间(" + _image.MountPoint + ")", "2015", "03月07日"));

            TreeNode photos = Node("treeViewPath", _image.MountPoint, "照片");
            // A path node shows files in that folder and in its subfolders: a.jpg and 2019/b.png.
            Kit.Call(ScanForm, "treeViewPath_AfterSelect", ScanForm, new TreeViewEventArgs(photos, TreeViewAction.ByMouse));
            CollectionAssert.AreEqual(new[] { "a.jpg", "b.png" }, Rows);
            // The type filter replaces the path filter instead of narrowing it, since both
            // documents show although neither lies under 照片.
            Kit.Call(ScanForm, "treeViewType_AfterSelect", ScanForm, new TreeViewEventArgs(Node("treeViewType", "所有类型(" + _image.MountPoint + ")", "文档"), TreeViewAction.ByMouse));
            CollectionAssert.AreEqual(new[] { "c.pdf", "d.doc" }, Rows);
            // The 2020 node shows f.gif and g.jpg, both dated 2020-01-01.
            Kit.Call(ScanForm, "treeViewTime_AfterSelect", ScanForm, new TreeViewEventArgs(Node("treeViewTime", "所有时间(" + _image.MountPoint + ")", "2020"), TreeViewAction.ByMouse));
            CollectionAssert.AreEqual(new[] { "f.gif", "g.jpg" }, Rows);

            // Setting TextText filters at once by part of the name. The search is not limited to
            // the 2020 node chosen before, because c.pdf dates from 2019.
            Kit.Get<UserEditEx>(ScanForm, "editFindInfo").TextText = "c.p";
            CollectionAssert.AreEqual(new[] { "c.pdf" }, Rows);
            Assert.AreEqual("已显示文件：1个", Kit.Get<Label>(_form, "lblFileNum").Text);
            // Cleared so the following steps see every row. Kit.Scan clears it as well.
            Kit.Get<UserEditEx>(ScanForm, "editFindInfo").TextText = "";
        }

        [Test]
        public void NarrowingTheListWhileARowPastTheNewCountIsSelectedKeepsTheMatchingFile()
        {
            Scan("lblRemoveFile_MouseClick", "ckbPicture", "ckbDocument");
            // Index 4 is selected while six rows show, and the search then leaves one row, so the
            // selection lies past the new count.
            List.SelectedIndices.Add(4);
            Kit.Get<UserEditEx>(ScanForm, "editFindInfo").TextText = "c.p";
            CollectionAssert.AreEqual(new[] { "c.pdf" }, Rows);
            Assert.AreEqual("已显示文件：1个", Kit.Get<Label>(_form, "lblFileNum").Text);
            Kit.Get<UserEditEx>(ScanForm, "editFindInfo").TextText = "";
        }

        [Test]
        public void CheckingANodeChecksItsRowsAndUncheckingAChildClearsItsParents()
        {
            // The format tile sets IsFormated and, for this image, lists the four pictures.
            Scan("lblFormat_MouseClick", "ckbPicture");
            Assert.IsTrue(Kit.Get<ScanInfo>(_form, "_scanningInfo").IsFormated);
            CollectionAssert.AreEqual(new[] { "a.jpg", "b.png", "f.gif", "g.jpg" }, Rows);
            TreeNode photos = Node("treeViewPath", _image.MountPoint, "照片");
            photos.Checked = true;
            // AfterCheck is called directly, with ByMouse as the action that a user's click would
            // report.
            Kit.Call(ScanForm, "treeViewPath_AfterCheck", ScanForm, new TreeViewEventArgs(photos, TreeViewAction.ByMouse));
            // Checking 照片 checks its 2019 child and the rows of both folders.
            Assert.IsTrue(photos.Nodes[0].Checked);
            CollectionAssert.AreEqual(new[] { "a.jpg", "b.png" }, List.GetCheckedItem().Select(i => i.Text).OrderBy(t => t));
            // The check box text carries the number of checked rows.
            StringAssert.StartsWith("您已勾选文件数：2个", Kit.Get<CheckBox>(ScanForm, "ckbSelectedFilesMsg").Text);

            TreeNode y2019 = photos.Nodes[0];
            y2019.Checked = false;
            // Unchecking 2019 clears 照片 and the drive node above it, and unchecks only b.png's
            // row.
            Kit.Call(ScanForm, "treeViewPath_AfterCheck", ScanForm, new TreeViewEventArgs(y2019, TreeViewAction.ByMouse));
            Assert.IsFalse(photos.Checked);
            Assert.IsFalse(photos.Parent.Checked);
            CollectionAssert.AreEqual(new[] { "a.jpg" }, List.GetCheckedItem().Select(i => i.Text));

            var all = Kit.Get<CheckBox>(ScanForm, "ckbSelectedFilesMsg");
            // Checking the box checks every row, four here.
            all.Checked = true;
            Assert.AreEqual(4, List.GetCheckedItem().Count);
            StringAssert.StartsWith("您已勾选文件数：4个", all.Text);
        }

        [Test]
        public void EmptiedRecycleBinKeepsOnlyWhatLiesUnderTheRecycleBinOfNonSystemDrives()
        {
            // For the recycle bin tile the drives come from ScanInfo.DrivesList, which holds the
            // image but not the root /. Only g.jpg, the file under $RECYCLE.BIN, is listed.
            Scan("lblRecycleBin_MouseClick", "ckbPicture");
            CollectionAssert.Contains(Kit.Get<ScanInfo>(_form, "_scanningInfo").DrivesList, _image.MountPoint);
            CollectionAssert.DoesNotContain(Kit.Get<ScanInfo>(_form, "_scanningInfo").DrivesList, "/");
            CollectionAssert.AreEqual(new[] { "g.jpg" }, Rows);
        }

        [Test]
        public void DeepScanListsFilesWithoutNamesUnderTheTypeTreeOnly()
        {
            Scan("lblRemoveFile_MouseClick", "ckbPicture");
            // The deep scan starts from the results form itself, after an ordinary picture scan
            // has set the partition and the kinds.
            Kit.Call(ScanForm, "lblMagicUneraser_MouseClick", ScanForm, Kit.Left);
            WaitForScan();
            string[] rows = Rows;
            Assert.AreEqual(4, rows.Length);
            // Deep scan rows carry no names, so each row is a number plus the kind's extension,
            // one row for each of the four pictures.
            Assert.IsTrue(rows.All(r => System.Text.RegularExpressions.Regex.IsMatch(r, @"^\d+\.(jpg|png|gif)$")), string.Join(",", rows));
            // With no folder structure the path tree stays empty and its label is hidden, so only
            // the type tree is filled.
            Assert.IsFalse(Kit.Get<UnderlinedLabelEx>(ScanForm, "lblPath").Visible);
            Assert.AreEqual(0, Kit.Get<TreeViewEx>(ScanForm, "treeViewPath").Nodes.Count);
            Assert.IsNotNull(Node("treeViewType", "所有类型(" + _image.MountPoint + ")", "图片"));
        }

        [Test]
        public void RestoreWritesTheCheckedFilesBytesAndReportsTheirNumber()
        {
            Scan("lblRemoveFile_MouseClick", "ckbPicture", "ckbDocument");
            Kit.Get<CheckBox>(ScanForm, "ckbSelectedFilesMsg").Checked = true;
            // The kit's folder dialog answers with this new folder.
            Kit.Folder = Path.Combine(Path.GetTempPath(), "dr-restore-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Kit.Folder);
            Kit.Messages.Clear();
            Kit.Answers.Enqueue(DialogResult.Cancel);   // do not open the folder
            // Called directly instead of through Next. The folder dialog comes first, then the
            // open-folder question.
            ScanForm.RestoreFile();
            CollectionAssert.AreEqual(new[] { "FolderBrowserDialog", "您已成功恢复6个文件!是否打开恢复所在的文件夹？" }, Kit.Messages);
            foreach (string name in new[] { "a.jpg", "b.png", "c.pdf", "d.doc", "f.gif", "g.jpg" })
                CollectionAssert.AreEqual(_files[name], File.ReadAllBytes(Path.Combine(Kit.Folder, name)), name);
            // A finished restore unchecks every row.
            Assert.AreEqual(0, List.GetCheckedItem().Count);
            Directory.Delete(Kit.Folder, true);
        }

        [Test]
        public void RestoringAFileIntoItsOwnFolderKeepsItsBytes()
        {
            Scan("lblRemoveFile_MouseClick", "ckbDocument");
            var pdf = (FileParameter)List.CurrentCacheItemsSource.Single(i => i.Text == "c.pdf").Tag;
            // The target is the file's own folder on the mounted image, so the file is written
            // over the very file it is read from, and its bytes must stay intact.
            ScanForm.RestoreFile(pdf.Num, _image.MountPoint + "/文档", pdf.Name);
            CollectionAssert.AreEqual(_files["c.pdf"], File.ReadAllBytes(Path.Combine(_image.MountPoint, "文档/c.pdf")));
        }

        [Test]
        public void PreviewShowsAPictureAndTheFactsOfOtherFiles()
        {
            Scan("lblRemoveFile_MouseClick", "ckbPicture", "ckbOther");
            var png = (FileParameter)List.CurrentCacheItemsSource.Single(i => i.Text == "a.jpg").Tag;
            // a.jpg on the image is overwritten with the program's logo PNG so the preview has a
            // picture to decode. The original bytes are put back after the preview.
            File.WriteAllBytes(Path.Combine(_image.MountPoint, "照片/a.jpg"), File.ReadAllBytes(Path.Combine(Application.StartupPath, "images/mainForm/logo.png")));
            // The picture is loaded in the constructor, before Show.
            using (var preview = new PreviewForm(ScanForm, png))
            {
                Assert.IsNotNull(Kit.Get<PictureBox>(preview, "pbImage").Image);
                preview.Show();
                preview.Close();
                // Closing the preview removes the temporary folder named in _folder.
                Assert.IsFalse(Directory.Exists(Kit.Get<string>(preview, "_folder")));
            }
            File.WriteAllBytes(Path.Combine(_image.MountPoint, "照片/a.jpg"), _files["a.jpg"]);
            var txt = (FileParameter)List.CurrentCacheItemsSource.Single(i => i.Text == "e.txt").Tag;
            using (var preview = new PreviewForm(ScanForm, txt))
            {
                StringAssert.Contains("e.txt", Kit.Get<Label>(preview, "lblName").Text);
                // For a text file the preview only describes it, so no copy folder may exist, even
                // before Show.
                Assert.IsFalse(Directory.Exists(Kit.Get<string>(preview, "_folder")), "a file only described was copied");
                preview.Show();
                preview.Close();
            }

            ListViewItem row = List.CurrentCacheItemsSource.Single(i => i.Text == "e.txt");
            int index = List.CurrentCacheItemsSource.IndexOf(row);
            // EnsureVisible scrolls the row into view so GetItemRect gives on-screen bounds, and
            // the point 40 pixels in and 3 down lies inside the row.
            List.EnsureVisible(index);
            var bounds = List.GetItemRect(index);
            Kit.Messages.Clear();
            Kit.Call(ScanForm, "lvFileList_MouseDoubleClick", List, new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 40, bounds.Y + 3, 0));
            // A double-click on a row opens PreviewForm, which the kit records and cancels.
            CollectionAssert.AreEqual(new[] { "PreviewForm" }, Kit.Messages);
        }

        [Test]
        public void SettingParentToNullTakesTheNodeOutOfItsFolder()
        {
            var list = new FileParameterList();
            FileParameter folder = list.CreateNewFileInfo("文档", 0, "", 2, 40, 5);
            FileParameter file = list.CreateNewFileInfo("c.pdf", 1200, "", 0, 41, 40);
            file.Parent = folder;
            // Setting Parent to null must also remove the file from its old parent's Children.
            file.Parent = null;
            Assert.IsNull(file.Parent);
            Assert.AreEqual(0, folder.Children.Count);
        }

        [Test]
        public void PauseContinueAndStopFromTheProgressBar()
        {
            // This is the main form's own ScanInfo, changed in place so the scan covers the root
            // filesystem for Other files and runs long enough to be paused.
            var info = Kit.Get<ScanInfo>(_form, "_scanningInfo");
            var bar = Kit.Get<ProgressBarEx>(ScanForm, "progressBar1");
            Action start = () =>
            {
                Kit.Home(_form);
                info.DrivesName = "/";
                info.FileType = (int)EnumScanFileType.Other;
                ScanForm.ScanDisk();
                // Waits until GetPercent is above 0 and below 10000. The assertions below treat
                // 20000 as the engine having stopped.
                Assert.IsTrue(Kit.Pump(() => OnScanForm.GetPercent() > 0 && OnScanForm.GetPercent() < 10000, 20000));
            };
            start();
            // The start button toggles, so a press while the scan runs pauses it.
            Kit.Call(ScanForm, "progressBar1_StartClick", ScanForm, Kit.Left);
            // After 300 ms to settle, the percent must not change over the next second.
            Kit.Pump(300);
            ushort paused = OnScanForm.GetPercent();
            Kit.Pump(1000);
            Assert.AreEqual(paused, OnScanForm.GetPercent(), "paused scan went on");
            Assert.IsTrue(bar.IsPause);

            // A second press resumes the scan.
            Kit.Call(ScanForm, "progressBar1_StartClick", ScanForm, Kit.Left);
            Assert.IsTrue(Kit.Pump(() => OnScanForm.GetPercent() != paused, 10000), "scan did not continue");

            // Stop clears _scanning at once, and the engine reports 20000 soon after. The first
            // row of tableLayoutPanel1 collapses to height 0.
            Kit.Call(ScanForm, "progressBar1_StopClick", ScanForm, Kit.Left);
            Assert.IsFalse(Kit.Get<bool>(ScanForm, "_scanning"));
            Assert.IsTrue(Kit.Pump(() => OnScanForm.GetPercent() == 20000, 10000), "engine did not stop");
            Assert.AreEqual(0, Kit.Get<TableLayoutPanel>(ScanForm, "tableLayoutPanel1").RowStyles[0].Height);

            // 恢复 during a scan pauses it and lets it run on afterwards, also with no row checked
            start();
            // RestoreFile with no row checked must not leave the scan paused.
            ScanForm.RestoreFile();
            Assert.IsTrue(Kit.Pump(() => OnScanForm.GetPercent() == 20000, 20000), "scan stayed paused");

            start();
            // This scan is paused before rows are taken, and the smallest file is checked so the
            // restore is short.
            Kit.Call(ScanForm, "progressBar1_StartClick", ScanForm, Kit.Left);
            Assert.IsTrue(Kit.Pump(() => List.ItemsCount > 0, 10000));
            List.CurrentCacheItemsSource.OrderBy(i => ((FileParameter)i.Tag).Size).First().Checked = true;
            Kit.Folder = Path.Combine(Path.GetTempPath(), "dr-restore-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Kit.Folder);
            Kit.Messages.Clear();
            // OK answers the first question the restore asks, and Cancel answers the open-folder
            // question.
            Kit.Answers.Enqueue(DialogResult.OK);
            Kit.Answers.Enqueue(DialogResult.Cancel);
            ScanForm.RestoreFile();
            Directory.Delete(Kit.Folder, true);
            StringAssert.StartsWith("您已成功恢复1个文件", Kit.Messages.Last());
            // After the restore the bar must not show a pause, and the scan must run to the end.
            Assert.IsFalse(bar.IsPause, "the bar shows a pause while the scan runs");
            Assert.IsTrue(Kit.Pump(() => OnScanForm.GetPercent() == 20000, 20000), "scan did not go on after the restore");
        }
    }
}
