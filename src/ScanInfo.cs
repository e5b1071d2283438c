/*
 * Holds the scan settings that the pages share: mode, the chosen partition or partitions, the
 * file-type bit mask and the file system. The constructor sets FileType to all files and fills in
 * the desktop path and the recycle-bin folder name, then calls Init. Init resets only the mode and
 * partition fields, so FileType and both paths survive a return to the home page.
 */
using System;
using System.Collections.Generic;

namespace DiskRecovery
{
    /// <summary>
    /// 扫描配置，各页面共用一份
    /// </summary>
    public class ScanInfo
    {
        public ScanInfo()
        {
            FileType = (int)EnumScanFileType.ALL_FILE;
            DesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            RecycleBinPath = "$RECYCLE.BIN";
            Init();
        }

        public EnumScanMode ScanMode { get; set; }

        /// <summary>
        /// IsFormated and IsMagicUneraser are read-only views of ScanMode; to change them, set
        /// ScanMode.
        /// </summary>
        public bool IsFormated
        {
            get { return ScanMode == EnumScanMode.Formated; }
        }

        public bool IsMagicUneraser
        {
            get { return ScanMode == EnumScanMode.MagicUneraser; }
        }

        /// <summary>
        /// 单个分区扫描时的分区名
        /// </summary>
        public string DrivesName { get; set; }

        /// <summary>
        /// 多个分区扫描时的分区名
        /// </summary>
        public List<string> DrivesList { get; } = new List<string>();

        public bool IsMoreDisk { get; set; }

        /// <summary>
        /// EnumScanFileType 的按位组合
        /// </summary>
        public int FileType { get; set; }

        public EnumFileSystemType FileSystemType { get; set; }

        public string DesktopPath { get; set; }

        public string RecycleBinPath { get; set; }

        /// <summary>
        /// 回到首页时清空所选的模式和分区，文件类型跟随页面上的勾选不变
        /// </summary>
        public void Init()
        {
            ScanMode = EnumScanMode.RemoveFile;
            DrivesName = string.Empty;
            DrivesList.Clear();
            IsMoreDisk = false;
            FileSystemType = EnumFileSystemType.NTFS;
        }
    }
}
