/*
 * Tests for the update check, activation and the free-restore count, each run against a local
 * python server whose version, download file and free-restore total the test sets. MainForm is
 * started through Kit.StartMainForm and its private handlers are called by name. Every dialog the
 * form opens is recorded in Kit.Messages, so each assertion compares the exact sequence of dialog
 * texts. Each server is held in a using block, so once the block ends the server is gone and the
 * calls after it take the offline path.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace DiskRecovery.Tests
{
    /// <summary>
    /// Activation, the free-trial count and updates (jobs 13-15) against the server stand-in.
    /// </summary>
    [TestFixture]
    public class LicenceTests
    {
        [SetUp]
        public void Answer()
        {
            // MessageForms are answered OK unless a test queues other answers, and the Messages
            // left by the previous test are cleared.
            Kit.AnswerDialogs(DialogResult.OK);
        }

        [Test]
        public void UpdateCheckSaysLatestOffersANewerVersionDownloadsItAndReportsFailures()
        {
            MainForm form;
            // With the server reporting version 123.25.158, the first check says the program is
            // already up to date.
            using (var server = new StubServer("123.25.158", 0))
            {
                form = Kit.StartMainForm();
                Kit.Messages.Clear();
                Kit.Call(form, "UpdatesItem_Click", form, EventArgs.Empty);
                CollectionAssert.AreEqual(new[] { "已经是最新版本了，不需要更新！" }, Kit.Messages);

                // A higher version makes the check offer the update, and the OK answer accepts it,
                // so setup.exe is fetched into the temp folder.
                server.SetUpdate("123.26.1", 0, "setup.exe");
                string target = Path.Combine(Path.GetTempPath(), "setup.exe");
                // The old file is deleted first so that the byte comparison can only pass on a
                // fresh download.
                File.Delete(target);
                Kit.Messages.Clear();
                Kit.Call(form, "UpdatesItem_Click", form, EventArgs.Empty);
                CollectionAssert.AreEqual(new[] { "发现新版本，是否立即升级到最新版本？" }, Kit.Messages);
                CollectionAssert.AreEqual(File.ReadAllBytes(Path.Combine(server.DataDir, "setup.exe")), File.ReadAllBytes(target));

                // Pointing the download at a file the server does not have lets the offer succeed
                // but makes the download fail, which adds a second message.
                server.SetUpdate("123.26.1", 0, "missing.exe");
                Kit.Messages.Clear();
                Kit.Call(form, "UpdatesItem_Click", form, EventArgs.Empty);
                CollectionAssert.AreEqual(new[] { "发现新版本，是否立即升级到最新版本？", "连接失败,请检查网络！" }, Kit.Messages);
                File.Delete(target);
                // File.Delete does nothing when the file is absent, so this cleanup works whether
                // or not the failed download left a file.
                File.Delete(Path.Combine(Path.GetTempPath(), "missing.exe"));
            }
            Kit.Messages.Clear();
            Kit.Call(form, "UpdatesItem_Click", form, EventArgs.Empty);
            // With the server stopped, the check itself fails. This text uses a full-width comma
            // and the download failure above uses an ASCII one, and the exact-match assertions
            // depend on that difference.
            CollectionAssert.AreEqual(new[] { "连接失败，请检查网络！" }, Kit.Messages);
            form.Dispose();
        }

        [Test]
        public void EveryActivationIsRefusedAndTheLabelStays()
        {
            using (new StubServer("123.25.158", 0))
            {
                // A key passed at start is sent for activation, and the refusal opens the
                // activation dialog during startup.
                MainForm form = Kit.StartMainForm("1234-5678-ABCD");
                CollectionAssert.Contains(Kit.Messages, "ActivationForm", "a refused start key opens the dialog");
                Kit.Messages.Clear();
                // A click on the user label opens the same dialog, and the label stays visible
                // because no activation succeeded.
                Kit.Call(form, "lblUser_MouseClick", form, Kit.Left);
                CollectionAssert.AreEqual(new[] { "ActivationForm" }, Kit.Messages);
                Assert.IsTrue(Kit.Get<UserLabelEx>(form, "lblUser").Visible);
                form.Dispose();

                // The fingerprint must be four groups of four upper-case hex digits, and the
                // dialog shows it in txtCode.
                var af = new ActivationForm(FingerPrint.Value());
                StringAssert.IsMatch("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", FingerPrint.Value());
                Assert.AreEqual(FingerPrint.Value(), Kit.Get<TextBox>(af, "txtCode").Text);
                af.Show();
                Kit.Messages.Clear();
                // The first click has no key and gets the enter-a-key prompt. The second click
                // sends the key and gets the invalid-key message.
                Kit.Call(af, "lblActivate_MouseClick", af, Kit.Left);
                Kit.Get<UserEditEx>(af, "editKey").TextText = "1234-5678-ABCD";
                Kit.Call(af, "lblActivate_MouseClick", af, Kit.Left);
                CollectionAssert.AreEqual(new[] { "请输入激活码！", "激活码无效，激活失败！" }, Kit.Messages);
                af.Dispose();
            }
            // Outside the using block the server is down, so Activate returns false and a click
            // reports a connection failure instead of an invalid key.
            var offline = new ActivationForm(FingerPrint.Value());
            Assert.IsFalse(offline.Activate(FingerPrint.Value(), "1234-5678-ABCD"));
            offline.Show();
            Kit.Messages.Clear();
            Kit.Get<UserEditEx>(offline, "editKey").TextText = "1234-5678-ABCD";
            Kit.Call(offline, "lblActivate_MouseClick", offline, Kit.Left);
            CollectionAssert.AreEqual(new[] { "连接失败，请检查网络！" }, Kit.Messages);
            offline.Dispose();
        }

        [Test]
        public void FreeRestoresAreCountedAcrossStartsAndRefusedPastTheTotal()
        {
            // Deleting this key resets the stored trial count. Under TestMain it lives in the
            // per-run registry under the temporary HOME.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\DiskRecovery", false);
            // The second argument, 3, is the free total the server hands out, so three restores
            // are allowed across both windows.
            using (new StubServer("123.25.158", 3))
            using (var image = new LoopImage(8))
            {
                foreach (string name in new[] { "x1.txt", "x2.txt", "x3.txt" })
                    image.Write(name, new byte[] { 1, 2, 3 });
                // A fresh folder, so the file count at the end equals exactly what these restores
                // wrote.
                Kit.Folder = Path.Combine(Path.GetTempPath(), "dr-trial-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Kit.Folder);

                MainForm first = Kit.StartMainForm();
                Kit.Scan(first, image.MountPoint, "lblRemoveFile_MouseClick", "ckbOther");
                Kit.Messages.Clear();
                Kit.Next(first);
                CollectionAssert.IsEmpty(Kit.Messages, "nothing checked, nothing asked");
                Restore(first, 2);
                // The first restore warns that restores are free only for now, then asks for the
                // folder, then reports two files restored.
                CollectionAssert.AreEqual(new[] { "您当前可以免费恢复文件，之后必须激活才能够继续恢复！", "FolderBrowserDialog", "您已成功恢复2个文件!是否打开恢复所在的文件夹？" }, Kit.Messages);
                first.Dispose();

                // The new window reads the count stored by the first, so only 1 of the 3 remains.
                MainForm second = Kit.StartMainForm();
                Kit.Scan(second, image.MountPoint, "lblRemoveFile_MouseClick", "ckbOther");
                Restore(second, 2);
                // Asking for 2 files with 1 left is refused before anything is written.
                CollectionAssert.AreEqual(new[] { "您只能免费恢复1个文件，请重新选择！" }, Kit.Messages);
                // With first = 2 and n = 1 only row 2 is checked. If the list is in the same order
                // as in the first window, this writes a third distinct file, which the folder
                // count below expects.
                Restore(second, 1, 2);
                Assert.AreEqual("您已成功恢复1个文件!是否打开恢复所在的文件夹？", Kit.Messages.Last());
                Restore(second, 1);
                // With the total used up, the restore is refused outright, and the OK answer opens
                // the activation dialog, which the kit cancels.
                CollectionAssert.AreEqual(new[] { "您必须激活才能恢复文件，是否立即激活？", "ActivationForm" }, Kit.Messages);
                Assert.IsTrue(Kit.Get<UserLabelEx>(second, "lblUser").Visible);
                second.Dispose();
                // Three files: two from the first window and one from the second.
                Assert.AreEqual(3, Directory.GetFiles(Kit.Folder).Length);
                Directory.Delete(Kit.Folder, true);
            }
        }

        /// <summary>
        /// Checks n rows from the first and presses 恢复, not opening the folder afterwards.
        /// </summary>
        private static void Restore(MainForm form, int n, int first = 0)
        {
            // Page 6 is the scan results form, and its virtual list exposes the cached rows.
            var list = Kit.Get<ListView_VirtualMode>(Kit.Page(form, 6), "lvFileList");
            foreach (ListViewItem item in list.CurrentCacheItemsSource)
                item.Checked = list.CurrentCacheItemsSource.IndexOf(item) - first >= 0 && list.CurrentCacheItemsSource.IndexOf(item) - first < n;
            Kit.Messages.Clear();
            // The OK answers the first question the restore asks (the trial notice, the refusal or
            // the activation question), and the Cancel answers the open-folder question. The
            // folder dialog does not take from the queue.
            Kit.Answers.Enqueue(DialogResult.OK);
            Kit.Answers.Enqueue(DialogResult.Cancel);
            Kit.Next(form);
            // Unused answers are dropped so they cannot answer a dialog in a later step.
            Kit.Answers.Clear();
        }

        [Test]
        public void TrialValuesAreStoredScrambledAndReadBack()
        {
            // setMix must change the text and GetUnMix must give it back exactly.
            string mixed = RegisterHelper.setMix("12");
            Assert.AreNotEqual("12", mixed);
            Assert.AreEqual("12", RegisterHelper.GetUnMix(mixed));
        }
    }
}
