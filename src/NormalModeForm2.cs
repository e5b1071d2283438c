/*
 * Shows the machine's drives in a collapsible list control and turns the selected entry into scan
 * settings on the ScanInfo held since construction. The caller supplies the drive list through
 * SetDrivesInfo, then DrivesInit fills the list, optionally with removable drives only.
 * Double-clicking an entry invokes the next-form callback, and SetScanningInfo reads the selected
 * item and writes drive name, scan mode, multi-disk flag and file system type into that ScanInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DiskRecovery
{
    public partial class NormalModeForm2 : Form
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
        /// Both controls are created and placed by InitializeComponent; the header row with column
        /// captions sits above the list.
        /// </summary>
        ListItemEx headItem;
        ZoomControlEx zoomControlEx1;
        private string _pathicon = string.Empty;
        /// <summary>
        /// InitializeComponent must run first because it creates the controls configured below.
        /// Icons load from the images folder under the startup path, and Image.FromFile throws if a
        /// file is missing, so construction fails without them. The colors repeat the designer
        /// values.
        /// </summary>
        public NormalModeForm2(ScanInfo scanningInfo, MainForm.FormOperation nextForm)
        {
            InitializeComponent();
            _pathicon = Application.StartupPath + "/images/";
            _scanningInfo = scanningInfo;
            _nextForm = nextForm;
            headItem.BackColor = Color.WhiteSmoke;
         
            zoomControlEx1.CheckedIcon = Image.FromFile(_pathicon + "normalMode/right_down.png");
            zoomControlEx1.UncheckIcon = Image.FromFile(_pathicon + "normalMode/right.png");
            zoomControlEx1.ItemCheckedIcon = Image.FromFile(_pathicon + "normalMode/checked_arrow.png");
            zoomControlEx1.ItemCheckedColor = Color.FromArgb(110, 200, 230);
            zoomControlEx1.ItemEnterColor = Color.FromArgb(190, 240, 247);
            zoomControlEx1.ItemLeaveColor = Color.Transparent;
        }
        /// <summary>
        /// Stays null until SetDrivesInfo is called; DrivesInit and the desktop and recycle-bin
        /// branches of SetScanningInfo iterate it, so SetDrivesInfo must come first.
        /// </summary>
        List<DrivesInfo> _drivesInfoList = null;
        /// <summary>
        /// 设置驱动器信息
        /// </summary>
        /// <param name="list"></param>
        public void SetDrivesInfo(List<DrivesInfo> list)
        {
            _drivesInfoList = list;
        }

        /// <summary>
        /// 初始化磁盘分区列表
        /// </summary>
        /// <param name="isMobile">是否为可移动磁盘</param>
        public void DrivesInit(bool isMobile)
        {
            // Clearing first means repeated calls replace the rows instead of appending
            // duplicates.
            zoomControlEx1.ClearItem();
            foreach (var drivesInfo in _drivesInfoList)
            {
                // With isMobile true only drives reported as DriveType.Removable are listed; with
                // false every drive is listed.
                if (isMobile)
                {
                    if (drivesInfo.DriveType != System.IO.DriveType.Removable)
                        continue;
                }
                int iconId = -1;
                // Each row shows the volume label with the drive name in parentheses, the file
                // system, and total and free size, and the DrivesInfo object itself is passed
                // along with the row.
                MainForm.ListItemEx_Add(zoomControlEx1, drivesInfo.VolumeName + "(" + drivesInfo.Name + ")", drivesInfo.FileSystem,
                    MainForm.GetSizeString(drivesInfo.Size, 2, ""),
                    MainForm.GetSizeString(drivesInfo.FreeSpace, 2, ""), drivesInfo, false, iconId);
            }
            // Refreshes the control once, after all rows are added.
            zoomControlEx1.UpdateItem();

        }

        /// <summary>
        /// Flips the control's Checked state on every mouse release over it.
        /// </summary>
        private void zoomControlEx1_MouseUp(object sender, MouseEventArgs e)
        {
            zoomControlEx1.Checked = !zoomControlEx1.Checked;
        }

        /// <summary>
        /// The callback is only invoked when one was supplied; 0 is passed unchanged.
        /// </summary>
        private void zoomControlEx1_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            if (_nextForm != null)
            {
                _nextForm(0);
            }
        }

        private void zoomControlEx1_ItemClick(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// 设置扫描配置
        /// </summary>
        public void SetScanningInfo()
        {
            ListItemEx listItemEx = zoomControlEx1.SelectedItem;
            if (listItemEx == null)
                return;
            // A DrivesInfo entry selects that single drive and leaves ScanMode untouched. File
            // system names compare case-insensitively, so NTFS maps to NTFS; any other file system
            // leaves FileSystemType as it was.
            if (listItemEx.Tag is DrivesInfo)
            {
                DrivesInfo dInfo = listItemEx.Tag as DrivesInfo;
                if (dInfo != null)
                {
                    _scanningInfo.DrivesName = dInfo.Name;//选择盘符
                    _scanningInfo.IsMoreDisk = false;
                    if (dInfo.FileSystem.ToLower() == "ntfs")
                    {
                        _scanningInfo.FileSystemType = EnumFileSystemType.NTFS;
                    }
                    else if (dInfo.FileSystem.ToLower() == "fat32")
                    {
                        _scanningInfo.FileSystemType = EnumFileSystemType.FAT32;
                    }
                }
            }
            else if (listItemEx.Tag.ToString() == "桌面")
            {
                // The drive is the first two characters of DesktopPath, e.g. C:\Users\x gives C:.
                // Name, flag and Desktop mode are written on each pass, so nothing is set if the
                // list is empty; the loop stops at the first drive whose Name equals the prefix,
                // and FileSystemType stays unchanged if none matches.
                foreach (DrivesInfo dInfo in _drivesInfoList)
                {
                    string drivesName = _scanningInfo.DesktopPath.Substring(0, 2);
                    _scanningInfo.DrivesName = drivesName;//选择盘符
                    _scanningInfo.IsMoreDisk = false;
                    _scanningInfo.ScanMode = EnumScanMode.Desktop;
                    if (dInfo.Name == drivesName)
                    {
                        if (dInfo.FileSystem.ToLower() == "ntfs")
                        {
                            _scanningInfo.FileSystemType = EnumFileSystemType.NTFS;
                        }
                        else if (dInfo.FileSystem.ToLower() == "fat32")
                        {
                            _scanningInfo.FileSystemType = EnumFileSystemType.FAT32;
                        }
                        break;
                    }

                }
            }
            else if (listItemEx.Tag.ToString() == "回收站")
            {
                // The list is rebuilt with every non-system drive, and DrivesName ends as the last
                // one: system C:, then D: and E: gives DrivesList D:, E: and DrivesName E:. An
                // empty drive list leaves only the clear.
                _scanningInfo.DrivesList.Clear();
                foreach (DrivesInfo dInfo in _drivesInfoList)
                {
                    _scanningInfo.IsMoreDisk = true;
                    _scanningInfo.ScanMode = EnumScanMode.RecycleBin;
                    if (!dInfo.IsSystem)
                    {
                        _scanningInfo.DrivesName = dInfo.Name;//选择盘符
                        _scanningInfo.DrivesList.Add(dInfo.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the form's outer height to the list control on every resize.
        /// </summary>
        private void NormalModeForm2_SizeChanged(object sender, EventArgs e)
        {
            zoomControlEx1.ParentHeight = this.Height;
        }
    }
}
