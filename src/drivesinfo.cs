using System;
using System.Management;
using System.IO;

namespace DiskRecovery
{
    /// <summary>
    /// The first region holds physical-disk fields. The second holds volume fields similar to
    /// System.IO.DriveInfo. Size is the volume's size, while DiskSize is the whole disk's size.
    /// </summary>
    public class DrivesInfo
    {
        #region DrivesInfo

        /// <summary>
        /// 磁盘型号
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string MediaType { get; set; }

        /// <summary>
        /// 磁盘大小
        /// </summary>
        public Int64 DiskSize { get; set; }

        /// <summary>
        /// 磁盘
        /// </summary>
        public string Disk { get; set; }

        /// <summary>
        /// 分区
        /// </summary>
        public string Partition { get; set; }
        #endregion DriveInfo

        #region DriveInfo

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsReady { get; set; }

        /// <summary>
        /// 驱动类型
        /// </summary>
        public DriveType DriveType { get; set; }

        /// <summary>
        /// 是否是系统盘
        /// </summary>
        public bool IsSystem { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        public string DeviceID { get; set; }

        /// <summary>
        /// 卷标
        /// </summary>
        public string VolumeName { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string VolumeSerialNumber { get; set; }

        /// <summary>
        /// 文件系统
        /// </summary>
        public string FileSystem { get; set; }

        /// <summary>
        /// 盘符大小
        /// </summary>
        public Int64 Size { get; set; }

        /// <summary>
        /// 剩余大小
        /// </summary>
        public Int64 FreeSpace { get; set; }
        #endregion DriveInfo
    }
}
