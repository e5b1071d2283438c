// Stand-in for System.Management (WMI), which Mono does not implement. It offers only what
// MainForm.GetDiskInfo uses: Win32_DiskDrive instances and their related Win32_DiskPartition and
// Win32_LogicalDisk objects, read from /sys/block and /proc/mounts of this machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public class PropertyDataCollection
    {
        private Dictionary<string, PropertyData> _properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string name, object value)
        {
            _properties[name] = new PropertyData(value);
        }

        public PropertyData this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException from the dictionary here.
            // System.Management throws ManagementException instead.
            get { return _properties[propertyName]; }
        }
    }

    public class ManagementBaseObject
    {
        private PropertyDataCollection _properties = new PropertyDataCollection();

        public PropertyDataCollection Properties
        {
            get { return _properties; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        private string _className;
        private string _device;             // 磁盘或分区在 /dev 下的名称
        private int _diskNumber;

        internal ManagementObject(string className, string device, int diskNumber)
        {
            _className = className;
            _device = device;
            _diskNumber = diskNumber;
        }

        public ManagementObjectCollection GetRelated(string relatedClass)
        {
            List<ManagementObject> list = new List<ManagementObject>();
            // Only disk-to-partition and partition-to-logical-disk links are built here. Any other
            // pair of classes gives an empty collection, whereas System.Management returns
            // whatever objects WMI associates.
            if (_className == "Win32_DiskDrive" && relatedClass == "Win32_DiskPartition")
            {
                List<string> parts = SysBlock.GetPartitions(_device);
                for (int i = 0; i < parts.Count; i++)
                {
                    ManagementObject part = new ManagementObject(relatedClass, parts[i], _diskNumber);
                    string name = "Disk #" + _diskNumber + ", Partition #" + i;
                    part.Properties.Add("Name", name);
                    part.Properties.Add("DeviceID", name);
                    list.Add(part);
                }
            }
            else if (_className == "Win32_DiskPartition" && relatedClass == "Win32_LogicalDisk")
            {
                foreach (string[] mount in SysBlock.GetMounts("/dev/" + _device))
                {
                    ManagementObject logical = new ManagementObject(relatedClass, _device, _diskNumber);
                    DriveInfo drive = new DriveInfo(mount[0]);
                    // Name and VolumeName are both set to the mount point. WMI gives a drive
                    // letter such as C: for Name and the volume label for VolumeName.
                    logical.Properties.Add("Name", mount[0]);
                    logical.Properties.Add("VolumeName", mount[0]);
                    logical.Properties.Add("Size", (ulong)drive.TotalSize);
                    logical.Properties.Add("FreeSpace", (ulong)drive.AvailableFreeSpace);
                    logical.Properties.Add("FileSystem", mount[1]);
                    list.Add(logical);
                }
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class ManagementClass : IDisposable
    {
        private string _path;

        public ManagementClass(string path)
        {
            _path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            // Any class other than Win32_DiskDrive throws NotSupportedException here, whereas
            // System.Management would query WMI for that class.
            if (_path != "Win32_DiskDrive")
                throw new NotSupportedException("Invalid class: " + _path);

            List<ManagementObject> list = new List<ManagementObject>();
            foreach (KeyValuePair<int, string> disk in SysBlock.GetDisks())
            {
                ManagementObject obj = new ManagementObject(_path, disk.Value, disk.Key);
                obj.Properties.Add("Model", SysBlock.GetModel(disk.Value));
                obj.Properties.Add("Size", SysBlock.ReadULong("/sys/block/" + disk.Value + "/size") * 512);
                list.Add(obj);
            }
            return new ManagementObjectCollection(list);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 读取 /sys/block 与 /proc/mounts。磁盘编号与引擎替身一致：非 loop 磁盘按名称排序编为 0..k-1，loopK 编为 k+K
    /// </summary>
    internal static class SysBlock
    {
        [DllImport("libc")]
        private static extern IntPtr realpath(string path, IntPtr resolved);

        [DllImport("libc")]
        private static extern void free(IntPtr ptr);

        internal static ulong ReadULong(string path)
        {
            ulong value;
            ulong.TryParse(File.ReadAllText(path).Trim(), out value);
            return value;
        }

        /// <summary>
        /// 按编号排序的 (编号, 名称)
        /// </summary>
        internal static SortedDictionary<int, string> GetDisks()
        {
            List<string> disks = new List<string>();
            List<string> loops = new List<string>();
            foreach (string dir in Directory.GetFileSystemEntries("/sys/block"))
            {
                string name = Path.GetFileName(dir);
                if (name.StartsWith("ram") || name.StartsWith("zram")) continue;
                if (ReadULong(dir + "/size") == 0) continue;
                if (name.StartsWith("loop")) loops.Add(name);
                else disks.Add(name);
            }
            disks.Sort(StringComparer.Ordinal);

            SortedDictionary<int, string> result = new SortedDictionary<int, string>();
            for (int i = 0; i < disks.Count; i++)
                result.Add(i, disks[i]);
            foreach (string loop in loops)
                result.Add(disks.Count + int.Parse(loop.Substring(4)), loop);
            return result;
        }

        internal static string GetModel(string disk)
        {
            string modelFile = "/sys/block/" + disk + "/device/model";
            if (File.Exists(modelFile))
            {
                string model = File.ReadAllText(modelFile).Trim();
                if (model.Length > 0) return model;
            }
            if (disk.StartsWith("loop"))
            {
                string backingFile = "/sys/block/" + disk + "/loop/backing_file";
                string backing = File.Exists(backingFile) ? File.ReadAllText(backingFile).Trim() : "";
                return "Loop Disk " + disk + " (" + backing + ")";
            }
            return "Virtual Disk " + disk;
        }

        /// <summary>
        /// 磁盘的分区名称(按分区号排序)；没有分区的磁盘本身就是唯一的分区
        /// </summary>
        internal static List<string> GetPartitions(string disk)
        {
            List<string> parts = new List<string>();
            foreach (string dir in Directory.GetDirectories("/sys/block/" + disk, disk + "*"))
                parts.Add(Path.GetFileName(dir));
            parts.Sort(delegate (string a, string b)
            {
                return ReadULong("/sys/block/" + disk + "/" + a + "/partition").CompareTo(ReadULong("/sys/block/" + disk + "/" + b + "/partition"));
            });
            if (parts.Count == 0) parts.Add(disk);
            return parts;
        }

        /// <summary>
        /// 挂载在 device 上的文件系统：每项为 { 挂载点, 文件系统类型 }
        /// </summary>
        internal static List<string[]> GetMounts(string device)
        {
            List<string[]> mounts = new List<string[]>();
            foreach (string line in File.ReadAllLines("/proc/mounts"))
            {
                string[] fields = line.Split(' ');
                if (fields.Length < 3 || !fields[0].StartsWith("/")) continue;
                if (RealPath(Unescape(fields[0])) == device)
                    mounts.Add(new string[] { Unescape(fields[1]), fields[2] });
            }
            return mounts;
        }

        private static string RealPath(string path)
        {
            IntPtr ptr = realpath(path, IntPtr.Zero);
            if (ptr == IntPtr.Zero) return path;
            string result = Marshal.PtrToStringAnsi(ptr);
            free(ptr);
            return result;
        }

        /// <summary>
        /// /proc/mounts 把空格等字符写成 \040 这样的八进制转义
        /// </summary>
        private static string Unescape(string text)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 3 < text.Length && IsOctal(text, i + 1))
                {
                    sb.Append((char)Convert.ToInt32(text.Substring(i + 1, 3), 8));
                    i += 3;
                }
                else
                {
                    sb.Append(text[i]);
                }
            }
            return sb.ToString();
        }

        private static bool IsOctal(string text, int start)
        {
            for (int i = start; i < start + 3; i++)
            {
                if (text[i] < '0' || text[i] > '7') return false;
            }
            return true;
        }
    }
}
