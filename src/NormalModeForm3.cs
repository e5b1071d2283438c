/*
 * Lets the user pick which file categories to scan for, using an all-types checkbox and six
 * category checkboxes, and keeps the FileType field of the ScanInfo in step with them. Each box is
 * toggled by hand in its MouseUp handler. Toggling the master box forces all six categories to its
 * new state and sets FileType to ALL_FILE or UnKnow; toggling a category recomputes the master box
 * and rebuilds FileType as a bitwise OR of category flags. The constructor does not write
 * FileType, so it keeps the caller's value until the first click.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    public partial class NormalModeForm3 : Form
    {
        /// <summary>
        /// 扫描配置
        /// </summary>
        ScanInfo _scanningInfo;
        /// <summary>
        /// 下一个窗体
        /// </summary>
        MainForm.FormOperation _nextForm;

        /// <summary>
        /// Base folder for icons, built in the constructor from the startup path.
        /// </summary>
        private string _pathicon = string.Empty;
        /// <summary>
        /// InitializeComponent must run first to create the checkboxes. Each box gets the same
        /// checked and unchecked images plus its own category icon, read from the images folder
        /// under the startup path; a missing file makes Image.FromFile throw and construction
        /// fails. The titles and descriptions set here override the designer's, where the six
        /// categories share one description text.
        /// </summary>
        public NormalModeForm3(ScanInfo scanningInfo, MainForm.FormOperation nextForm)
        {
            InitializeComponent();
            _pathicon = Application.StartupPath + "/images/";
            _scanningInfo = scanningInfo;
            _nextForm = nextForm;

            ckbAllFile.CheckedIcon = Image.FromFile(_pathicon + "normalMode/checked.png");
            ckbAllFile.UncheckIcon = Image.FromFile(_pathicon + "normalMode/uncheck.png");
            ckbAllFile.Icon = Image.FromFile(_pathicon + "normalMode/allfile.png");
            ckbAllFile.TitleText = "选择所有类型";
            ckbAllFile.DescriptionText = "扫描所有类型文件，如不清楚找回的文件类型，请勾选此项选项";

            ckbPicture.CheckedIcon = Image.FromFile(_pathicon + "normalMode/checked.png");
            ckbPicture.UncheckIcon = Image.FromFile(_pathicon + "normalMode/uncheck.png");
            ckbPicture.Icon = Image.FromFile(_pathicon + "normalMode/picture.png");
            ckbPicture.TitleText = "图片";
            ckbPicture.DescriptionText = "常用的图片文件和图片,包括jpg,png,gif等";

            ckbDocument.CheckedIcon = Image.FromFile(_pathicon + "normalMode/checked.png");
            ckbDocument.UncheckIcon = Image.FromFile(_pathicon + "normalMode/uncheck.png");
            ckbDocument.Icon = Image.FromFile(_pathicon + "normalMode/document.png");
            ckbDocument.TitleText = "文档";
            ckbDocument.DescriptionText = "文档类文件如office PDF等,包括doc,xls,ppt等";

            ckbRAR.CheckedIcon = Image.FromFile(_pathicon + "normalMode/checked.png");
            ckbRAR.UncheckIcon = Image.FromFile(_pathicon + "normalMode/uncheck.png");
            ckbRAR.Icon = Image.FromFile(_pathicon + "normalMode/rar.png");
            ckbRAR.TitleText = "压缩";
            ckbRAR.DescriptionText = "常用的压缩文件,包括rar,zip,7z,cab等";

            ckbAudio.CheckedIcon = Image.FromFile(_pathicon + "normalMode/checked.png");
            ckbAudio.UncheckIcon = Image.FromFile(_pathicon + "normalMode/uncheck.png");
            ckbAudio.Icon = Image.FromFile(_pathicon + "normalMode/audio.png");
            ckbAudio.TitleText = "音频";
            ckbAudio.DescriptionText = "常用的音乐和语音文件,包括mp3,wma等";

            ckbVideo.CheckedIcon = Image.FromFile(_pathicon + "normalMode/checked.png");
            ckbVideo.UncheckIcon = Image.FromFile(_pathicon + "normalMode/uncheck.png");
            ckbVideo.Icon = Image.FromFile(_pathicon + "normalMode/video.png");
            ckbVideo.TitleText = "视频";
            ckbVideo.DescriptionText = "常用的视频文件,包括mp4,rmvb,avi等";

            ckbOther.CheckedIcon = Image.FromFile(_pathicon + "normalMode/checked.png");
            ckbOther.UncheckIcon = Image.FromFile(_pathicon + "normalMode/uncheck.png");
            ckbOther.Icon = Image.FromFile(_pathicon + "normalMode/other.png");
            ckbOther.TitleText = "其它";
            ckbOther.DescriptionText = "除以上几种文件类型的文件";
        }

        /// <summary>
        /// The new state is read after toggling, so CheckedAll propagates what the user now sees.
        /// Unchecking turns every category off and sets FileType to UnKnow; checking sets ALL_FILE
        /// rather than a combination of the six flags.
        /// </summary>
        private void ckbAllFile_MouseUp(object sender, MouseEventArgs e)
        {
            ckbAllFile.Checked = !ckbAllFile.Checked;
            CheckedAll(ckbAllFile.Checked);
            if (ckbAllFile.Checked)
            {
                _scanningInfo.FileType = (int)EnumScanFileType.ALL_FILE;
            }
            else
            {
                _scanningInfo.FileType = (int)EnumScanFileType.UnKnow;
            }
        }

        /// <summary>
        /// Each category handler toggles its own box and then calls CheckChecked, which updates
        /// both the master box and FileType.
        /// </summary>
        private void ckbPicture_MouseUp(object sender, MouseEventArgs e)
        {
            ckbPicture.Checked = !ckbPicture.Checked;
            CheckChecked();
        }

        private void ckbDocument_MouseUp(object sender, MouseEventArgs e)
        {
            ckbDocument.Checked = !ckbDocument.Checked;
            CheckChecked();
        }

        private void ckbRAR_MouseUp(object sender, MouseEventArgs e)
        {
            ckbRAR.Checked = !ckbRAR.Checked;
            CheckChecked();
        }

        private void ckbAudio_MouseUp(object sender, MouseEventArgs e)
        {
            ckbAudio.Checked = !ckbAudio.Checked;
            CheckChecked();
        }

        private void ckbVideo_MouseUp(object sender, MouseEventArgs e)
        {
            ckbVideo.Checked = !ckbVideo.Checked;
            CheckChecked();
        }

        private void ckbOther_MouseUp(object sender, MouseEventArgs e)
        {
            ckbOther.Checked = !ckbOther.Checked;
            CheckChecked();
        }
        /// <summary>
        /// 全选时连带设置各类型
        /// </summary>
        private void CheckedAll(bool ckb)
        {
            // Sets the Checked properties directly without calling CheckChecked, so FileType is
            // not recomputed here; the caller assigns it afterwards.
            ckbPicture.Checked = ckb;
            ckbDocument.Checked = ckb;
            ckbRAR.Checked = ckb;
            ckbAudio.Checked = ckb;
            ckbVideo.Checked = ckb;
            ckbOther.Checked = ckb;
        }
        /// <summary>
        /// 当所有类型都为true时"all"为true
        /// </summary>
        private void CheckChecked()
        {
            // The master box mirrors the categories: it is checked only when all six are, so
            // unchecking any single category also unchecks it.
            if (ckbPicture.Checked && ckbDocument.Checked && ckbRAR.Checked && ckbAudio.Checked && ckbVideo.Checked &&
                ckbOther.Checked)
            {
                ckbAllFile.Checked = true;
            }
            else
            {
                ckbAllFile.Checked = false;
            }
            // Each checked category contributes its flag and each unchecked one contributes
            // UnKnow, all joined by bitwise OR; e.g. Picture and Video checked gives Pic | Video
            // combined with UnKnow for the other four. Even with all six checked the result is
            // this OR of flags; only ckbAllFile_MouseUp assigns ALL_FILE.
            _scanningInfo.FileType =
                  (ckbPicture.Checked ? (int)EnumScanFileType.Pic : (int)EnumScanFileType.UnKnow)
                | (ckbDocument.Checked ? (int)EnumScanFileType.Doc : (int)EnumScanFileType.UnKnow)
                | (ckbRAR.Checked ? (int)EnumScanFileType.Zip : (int)EnumScanFileType.UnKnow)
                | (ckbAudio.Checked ? (int)EnumScanFileType.Audio : (int)EnumScanFileType.UnKnow)
                | (ckbVideo.Checked ? (int)EnumScanFileType.Video : (int)EnumScanFileType.UnKnow)
                | (ckbOther.Checked ? (int)EnumScanFileType.Other : (int)EnumScanFileType.UnKnow)
                ;
        }
    }
}
