/*
 * Unit tests for the static helpers that sort file names into kinds and read dates, and for the
 * defaults and reset of ScanInfo.
 */
using NUnit.Framework;

namespace DiskRecovery.Tests
{
    [TestFixture]
    public class FileTypeClassTests
    {
        [Test]
        public void KindFollowsTheExtensionsTheCheckBoxesName()
        {
            // The extension is matched without regard to case, so an upper-case JPG still counts
            // as a picture.
            Assert.AreEqual(EnumFileType.Pic, FileTypeClass.GetFileType("a.JPG"));
            // Only the text after the last dot counts, so report.final.pdf is a Doc.
            Assert.AreEqual(EnumFileType.Doc, FileTypeClass.GetFileType("report.final.pdf"));
            Assert.AreEqual(EnumFileType.Zip, FileTypeClass.GetFileType("x.7z"));
            Assert.AreEqual(EnumFileType.Audio, FileTypeClass.GetFileType("song.wma"));
            Assert.AreEqual(EnumFileType.Video, FileTypeClass.GetFileType("film.rmvb"));
            Assert.AreEqual(EnumFileType.Other, FileTypeClass.GetFileType("notes.txt"));
            // A name with no dot falls into Other, the same as an unknown extension.
            Assert.AreEqual(EnumFileType.Other, FileTypeClass.GetFileType("Makefile"));
            // The overload that takes the enum returns the Chinese display name that the type tree
            // shows.
            Assert.AreEqual("图片", FileTypeClass.GetFileType(EnumFileType.Pic));
            Assert.AreEqual("所有类型", FileTypeClass.GetFileType(EnumFileType.All));
        }

        [Test]
        public void LastNameIsTheLowerCaseExtensionOrEmpty()
        {
            Assert.AreEqual("png", FileTypeClass.GetLastName("dir.x/Photo.PNG"));
            // A dot inside a folder name is ignored, and a name with no extension gives an empty
            // string, not null.
            Assert.AreEqual("", FileTypeClass.GetLastName("README"));
        }

        [Test]
        public void TimeIsReadFromTheDatePartAndIsZeroWhenUnreadable()
        {
            int y, m, d;
            FileTypeClass.GetTime("2015-03-07 10:20:30", out y, out m, out d);
            Assert.AreEqual(new[] { 2015, 3, 7 }, new[] { y, m, d });
            // A date part that does not parse sets all three outputs to zero instead of throwing.
            FileTypeClass.GetTime("yyyy-MM-dd", out y, out m, out d);
            Assert.AreEqual(new[] { 0, 0, 0 }, new[] { y, m, d });
        }

        [Test]
        public void ScanKindsFollowTheModeAndTheMaskStartsWithEveryKind()
        {
            var info = new ScanInfo();
            Assert.AreEqual((int)EnumScanFileType.ALL_FILE, info.FileType);
            info.ScanMode = EnumScanMode.Formated;
            Assert.IsTrue(info.IsFormated);
            Assert.IsFalse(info.IsMagicUneraser);
            info.ScanMode = EnumScanMode.MagicUneraser;
            Assert.IsTrue(info.IsMagicUneraser);
            info.DrivesList.Add("/mnt");
            info.FileType = (int)EnumScanFileType.Pic;
            // Init empties the drive list and sets the mode back to RemoveFile, but it keeps the
            // kind mask chosen before it, here Pic.
            info.Init();
            Assert.AreEqual(0, info.DrivesList.Count);
            Assert.AreEqual(EnumScanMode.RemoveFile, info.ScanMode);
            Assert.AreEqual((int)EnumScanFileType.Pic, info.FileType);
        }
    }
}
