/*
 * Integration tests that start MainForm against a local StubServer and three loop-mounted images:
 * two of size 8 and one of size 4. They drive the bad-sector check and the disk clone through the
 * form's own click handlers and private state using Kit. Every dialog is answered with OK and its
 * text is collected in Kit.Messages, which the tests clear and compare step by step. Each test
 * starts from the home page. Long jobs are awaited by pumping messages until the page's _running
 * flag drops, for up to 60 seconds.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace DiskRecovery.Tests
{
    /// <summary>
    /// The bad-sector check and the disk clone (jobs 7, 8) on loop-mounted images, from MainForm's
    /// own disk list.
    /// </summary>
    [TestFixture]
    public class DiskTests
    {
        private LoopImage _first, _second, _small;
        private StubServer _server;
        private MainForm _form;

        [TestFixtureSetUp]
        public void Open()
        {
            _server = new StubServer("123.25.158", 0);
            _first = new LoopImage(8);
            _second = new LoopImage(8);
            _small = new LoopImage(4);
            // Writes 100000 bytes cycling through 0 to 255 onto the first image, so the clone has
            // non-empty data to copy.
            _first.Write("data/a.bin", Enumerable.Range(0, 100000).Select(i => (byte)i).ToArray());
            // Answering OK lets the clone's overwrite confirmation go ahead without anyone at the
            // screen.
            Kit.AnswerDialogs(DialogResult.OK);
            _form = Kit.StartMainForm();
        }

        [TestFixtureTearDown]
        public void Close()
        {
            _form.Dispose();
            _small.Dispose();
            _second.Dispose();
            _first.Dispose();
            _server.Dispose();
        }

        private DiskInfo Disk(LoopImage image)
        {
            // Finds the disk whose Name contains the image file path. Single throws, and so fails
            // the test, if no disk or more than one disk matches.
            return Kit.Get<List<DiskInfo>>(_form, "_diskInfoList").Single(d => d.Name.Contains(image.ImageFile));
        }

        private void Select(ZoomControlEx zoom, LoopImage image)
        {
            DiskInfo disk = Disk(image);
            Kit.Select(zoom, t => t == disk);
        }

        [Test]
        public void BadSectorCheckReadsTheChosenDiskToTheEndAndHoldsThePage()
        {
            Kit.Home(_form);
            Kit.Call(Kit.Page(_form, 0), "lblHDDRegenerator_MouseClick", Kit.Page(_form, 0), Kit.Left);
            var check = Kit.Get<HDDRegeneratorForm>(_form, "_hddRegeneratorForm");
            Kit.Messages.Clear();
            // Next with no disk chosen must show only the selection prompt and stay on the page.
            Kit.Next(_form);
            CollectionAssert.AreEqual(new[] { "请选择要检测的磁盘！" }, Kit.Messages);

            Select(Kit.Get<ZoomControlEx>(check, "zoomControlEx1"), _first);
            Kit.Next(_form);
            Kit.Messages.Clear();
            // Going home while the check runs must be refused with a wait message, and
            // _isHDDRegenerator must stay set until the check ends.
            Kit.Call(_form, "lblHome_MouseClick", _form, Kit.Left);
            CollectionAssert.AreEqual(new[] { "正在检测磁盘，请等待检测结束！" }, Kit.Messages);
            Assert.IsTrue(Kit.Get<bool>(_form, "_isHDDRegenerator"));

            Assert.IsTrue(Kit.Pump(() => !Kit.Get<bool>(check, "_running"), 60000));
            Assert.AreEqual("检测完成，共发现0个坏道", Kit.Get<Label>(check, "lblResult").Text);
            Kit.Home(_form);
            Assert.IsFalse(Kit.Get<bool>(_form, "_isHDDRegenerator"));
        }

        [Test]
        public void CloneRefusesTheSameOrASmallerDiskThenCopiesTheSourceOntoTheTarget()
        {
            Kit.Home(_form);
            Kit.Call(_form, "lblDiskCloning_MouseClick", _form, Kit.Left);
            var clone = Kit.Get<DiskCloningForm>(_form, "_diskCloningForm");
            var source = Kit.Get<ZoomControlEx>(clone, "zoomSource");
            var target = Kit.Get<ZoomControlEx>(clone, "zoomTarget");
            Kit.Messages.Clear();
            Select(source, _first);
            Select(target, _first);
            // The same disk as source and target, and then the smaller target, must each give one
            // refusal, in that order.
            Kit.Next(_form);
            Select(target, _small);
            Kit.Next(_form);
            CollectionAssert.AreEqual(new[] { "源磁盘和目标磁盘不能相同！", "目标磁盘容量小于源磁盘，无法克隆！" }, Kit.Messages);

            Select(target, _second);
            Kit.Messages.Clear();
            Kit.Next(_form);
            Kit.Call(_form, "lblHome_MouseClick", _form, Kit.Left);
            Assert.IsTrue(Kit.Pump(() => !Kit.Get<bool>(clone, "_running"), 60000));
            // Take(2) ignores later messages. The first two must be the overwrite confirmation and
            // the refusal to go home during the clone.
            CollectionAssert.AreEqual(new[] { "目标磁盘上的数据将被覆盖，是否继续？", "正在克隆磁盘，请等待克隆结束！" }, Kit.Messages.Take(2));
            Assert.AreEqual("磁盘克隆完成！", Kit.Get<Label>(clone, "lblResult").Text);
            // Byte-for-byte equality of the two image files shows the whole source was copied onto
            // the same-sized target.
            FileAssert.AreEqual(_first.ImageFile, _second.ImageFile);
            Kit.Home(_form);
        }
    }
}
