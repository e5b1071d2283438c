/*
 * Enumerations shared by the forms: scan modes, file system kinds, file-type values, result tree
 * kinds, message box buttons, icons and check kinds, and page types. EnumScanFileType and
 * EnumFileType give each type its own bit, from 1 to 32, so that their all-types values equal the
 * OR of every single type.
 */
namespace DiskRecovery
{
    /// <summary>
    /// 扫描模式
    /// </summary>
    public enum EnumScanMode
    {
        RemoveFile,         // 误删除文件
        Formated,           // 误格式化磁盘
        MobileDevices,      // U盘/存储卡
        RecycleBin,         // 误清空回收站
        Desktop,            // 桌面
        HDDRegenerator,     // 硬盘坏道检测
        MagicUneraser       // 深度恢复
    }

    /// <summary>
    /// 文件系统，值为该文件系统根目录的编号
    /// </summary>
    public enum EnumFileSystemType
    {
        FAT32 = 2,
        NTFS = 5
    }

    /// <summary>
    /// 要扫描的文件类型，按位组合
    /// </summary>
    public enum EnumScanFileType
    {
        /// <summary>
        /// Zero has no bit set, so it matches no file type.
        /// </summary>
        UnKnow = 0,
        Pic = 1,
        Doc = 2,
        Zip = 4,
        Audio = 8,
        Video = 16,
        Other = 32,
        /// <summary>
        /// 1 + 2 + 4 + 8 + 16 + 32 = 63, every type bit set.
        /// </summary>
        ALL_FILE = 63
    }

    /// <summary>
    /// 文件类型
    /// </summary>
    public enum EnumFileType
    {
        Pic = 1,
        Doc = 2,
        Zip = 4,
        Audio = 8,
        Video = 16,
        Other = 32,
        /// <summary>
        /// Same bit values as EnumScanFileType, so the two enumerations can be converted into each
        /// other by value.
        /// </summary>
        All = 63
    }

    /// <summary>
    /// 扫描结果左侧的树
    /// </summary>
    public enum EnumTreeType
    {
        PathTree,
        TypeTree,
        TimeTree
    }

    public enum MsgFormButtons
    {
        OK,
        OKCancel
    }

    public enum MsgFormIcon
    {
        None,
        Information,
        CheckInformation,
        Warning
    }

    public enum MsgCheckType
    {
        None,
        SaveAndBack,
        Continue,
        Back
    }

    public enum PageType
    {
        Update,
        Num
    }
}
