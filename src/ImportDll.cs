using System;
using System.Runtime.InteropServices;

namespace DiskRecovery
{
    /// <summary>
    /// 数据恢复引擎 RecoveryCore.dll 的导出函数。回调由引擎的工作线程调用，委托实例必须由调用方一直持有。
    /// 进度以万分之一为单位(0-10000)，一次扫描或磁盘操作结束时为 20000。
    /// </summary>
    public static class ImportDll
    {
        private const string DllName = "RecoveryCore.dll";

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OutputProgressInfoDelegate(ushort percent, ulong remainingTime);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OutputFileInfoDelegate(IntPtr info);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OutputSectorInfoDelegate(IntPtr info);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnOffDelegate();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegistOutputProgressInfo(OutputProgressInfoDelegate callback);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegistOutputInfo(OutputFileInfoDelegate callback);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegistOnOffInfo(OnOffDelegate pause, OnOffDelegate cont);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegistOutputSectorInfo(OutputSectorInfoDelegate callback);

        /// <summary>
        /// 扫描分区(name 为 UTF-16 文本)，直到扫描结束或停止才返回
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool OnScan(IntPtr name, bool isFormated, bool isMagicUneraser);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void PauseScan();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ContinueScan();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StopScan();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MemClear();

        /// <summary>
        /// 把编号为 num 的文件恢复到 path(完整的目标文件路径)
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool OnRestoreFile(ulong num, IntPtr path, IntPtr name);

        /// <summary>
        /// 取编号为 num 的目录的信息，填入 info 指向的 FileInfoStruct
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetParentAttrValue(ulong num, IntPtr info);

        /// <summary>
        /// 从头到尾读取第 diskNumber 个物理磁盘，读不出的扇区交给扇区回调，直到结束才返回
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool OnHDDRegenerator(int diskNumber);

        /// <summary>
        /// 把第 sourceNumber 个物理磁盘的全部数据复制到第 targetNumber 个物理磁盘，直到结束才返回
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool OnDiskCloning(int sourceNumber, int targetNumber);
    }

    /// <summary>
    /// 引擎交给文件回调的记录。filename 和 filemodifytime 指向 UTF-16 文本，fileflag 为 0 或 1 是文件，其它是目录
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FileInfoStruct
    {
        public IntPtr filename;
        public IntPtr filemodifytime;
        public ulong filesize;
        public ushort fileflag;
        public ulong num;
        public ulong parentnum;
    }

    /// <summary>
    /// 引擎交给扇区回调的记录：读不出的扇区号和磁盘的扇区总数
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SectorInfoStruct
    {
        public ulong sectornum;
        public ulong sectorcount;
    }
}
