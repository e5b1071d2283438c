/*
 * Shows the progress and results of a disk scan run by native code in ImportDll, and lets the user
 * filter, check and restore the files it finds. The constructor registers managed callbacks with
 * the native scanner. OutputInfo receives each found file, resolves its parent chain and appends
 * it to the shared _fileList. OutputProgressInfo stores the percent and remaining time in static
 * fields. ScanDisk starts Scan plus a 500 ms UI timer; each tick takes the entries added after the
 * read cursor _start and feeds them to the list view and to the path, time and type trees. Tree
 * selections, tree checks and the name box rebuild or re-check the list from _fileList. A clear
 * (ClearScan or ClearScan2) must finish before a new scan starts, which WaitScanDisk enforces by
 * polling _clearing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DiskRecovery
{
    public partial class OnScanForm : Form
    {
        /// <summary>
        /// Folder prefix for the progress bar images, set in the constructor from the application's
        /// startup path.
        /// </summary>
        private static string _pathicon = string.Empty;
        public static string UnknownParent = "#未知父目录";
        /// <summary>
        /// Drive name of the partition being scanned. It is copied onto FileParameter.RootPartition
        /// for entries whose parent chain ends at the root or cannot be resolved.
        /// </summary>
        private string _rootPartition = "";
        /// <summary>
        /// The drive name in parentheses, appended to the root node text of the type and time
        /// trees. Only the single-partition branch of ScanDisk sets it, so a multi-partition scan
        /// keeps whatever value it already held, which is empty on a new form.
        /// </summary>
        private string _partition = "";
        /// <summary>
        /// True from Scan until the timer sees completion, or until the user stops or switches to
        /// deep scan. CanClearScan, ScanDisk and RestoreFile all consult it.
        /// </summary>
        private bool _scanning = false;
        /// <summary>
        /// Set while RestoreForm is shown, so CanClearScan and both public RestoreFile overloads
        /// refuse to start another restore.
        /// </summary>
        private bool _reverting = false;
        /// <summary>
        /// True while a background clear task runs. ScanDisk refuses to start while it is set, and
        /// WaitScanDisk polls until the task's continuation resets it.
        /// </summary>
        private bool _clearing = false;
        private Thread thread;
        private ManualResetEvent _ma;
        /// <summary>
        /// Static, so all instances and the static accessors share one value. The native progress
        /// callback writes it and the UI timer reads it on each tick.
        /// </summary>
        private static ushort _percent = 0;  //进度
        private static ulong _remainingTime = 0;  //剩余时间
        /// <summary>
        /// Selects which filter CreateFileList and the name box apply: FindType, FindTime, or
        /// FindPath for any other value.
        /// </summary>
        private EnumTreeType _treeType = EnumTreeType.PathTree;
        /// <summary>
        /// Read cursor into _fileList. Clone(ref _start) returns the entries from this position
        /// onward and advances it, so each timer tick handles only entries that arrived since the
        /// previous tick. Clearing resets it to 0.
        /// </summary>
        private int _start = 0;//当前读取位置
        /// <summary>
        /// These delegates are kept in fields so the garbage collector cannot reclaim them while
        /// native code still holds their function pointers.
        /// </summary>
        private ImportDll.OutputProgressInfoDelegate _outputProgressInfoDelegate;
        private ImportDll.OutputFileInfoDelegate _outputInfoDelegate;
        private ImportDll.OnOffDelegate _pauseDelegate;
        private ImportDll.OnOffDelegate _continueDelegate;
        /// <summary>
        /// MainForm callback that receives the number of items in the list view.
        /// </summary>
        private MainForm.FileInfoOperation _fileNumChanged;
        /// <summary>
        /// Every list item built during the scan, before any tree or name filter is applied.
        /// </summary>
        private List<ListViewItem> AllFileItems = new List<ListViewItem>();  //list显示的所有文件
        private ScanInfo _scanningInfo;

        /// <summary>
        /// Directories already resolved by GetParentFile, keyed by their number. Later files under
        /// the same directory attach to it without another native lookup.
        /// </summary>
        private Dictionary<ulong, FileParameter> _directoryDictionary = new Dictionary<ulong, FileParameter>();  //已找到的目录
        /// <summary>
        /// True while the user has paused the scan with the progress bar's start button.
        /// progressBar1_StartClick toggles it, and stopping resets it.
        /// </summary>
        private bool on_off = false;
        private bool stop = false;
        /// <summary>
        /// All entries the scanner has accepted. It is the single source that the timer reads
        /// incrementally and that the tree and filter handlers clone in full.
        /// </summary>
        private FileParameterList _fileList = new FileParameterList();

        private delegate void ClearOperation();
        /// <summary>
        /// Points to ListClear after DelegateInit runs. The background clear tasks call it so that
        /// control work is marshalled onto the UI thread.
        /// </summary>
        private ClearOperation _listClear;

        #region ---------------C O N S T R U C T O R ---------------
        /// <summary>
        /// Loads six progress bar icons from the images folder beside the executable;
        /// Image.FromFile throws if any of them is missing. It then resets the bar, stores the scan
        /// settings and the MainForm callback, registers the native callbacks and adds the list
        /// columns.
        /// </summary>
        public OnScanForm(ScanInfo scanningInfo, MainForm.FileInfoOperation fileNumChanged)
        {
            // This must run first, because every following step touches controls that the designer
            // code creates.
            InitializeComponent();

            _pathicon = Application.StartupPath + "/images/";
            progressBar1.PauseIcon1 = Image.FromFile(_pathicon + @"scanForm/pause_01.png");
            progressBar1.PauseIcon2 = Image.FromFile(_pathicon + @"scanForm/pause_02.png");
            progressBar1.ContinueIcon1 = Image.FromFile(_pathicon + @"scanForm/continue_01.png");
            progressBar1.ContinueIcon2 = Image.FromFile(_pathicon + @"scanForm/continue_02.png");
            progressBar1.StopIcon1 = Image.FromFile(_pathicon + @"scanForm/stop_01.png");
            progressBar1.StopIcon2 = Image.FromFile(_pathicon + @"scanForm/stop_02.png");
            progressBar1.Value = 0;
            progressBar1.IsPause = false;

            // Row 0 holds the progress bar. A height of 30 shows it; the code sets it to 0 when a
            // scan finishes or is stopped.
            tableLayoutPanel1.RowStyles[0].Height = 30;

            _scanningInfo = scanningInfo;
            _fileNumChanged = fileNumChanged;
            
            // Registers the native callbacks before any Scan call, so the scanner has somewhere to
            // report progress and files.
            DelegateInit();
            ListViewInit();
            
        }
        #endregion


        #region ---------------PUBLIC FUNCTION---------------

        //当前扫描是否可以重新扫描
        public bool CanClearScan()
        {
            // Scanning is checked before restoring, so at most one message box appears and the
            // method returns false.
            if (_scanning)
            {
                MessageForm mf2 = new MessageForm("正在扫描，请先停止扫描！",
                              "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                mf2.ShowDialog();
                return false;
            }
            else if (_reverting)
            {
                MessageForm mf1 = new MessageForm("正在恢复文件，请等待一段时间！",
                   "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                mf1.ShowDialog();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works like ClearScan but does not call _scanningInfo.Init, so the scan settings survive.
        /// lblMagicUneraser_MouseClick relies on this because it changes only ScanMode afterwards.
        /// The progress bar is reset on the calling thread and everything else runs on a pool task.
        /// ContinueWith without options runs whether that task succeeds or faults, so _clearing is
        /// always reset.
        /// </summary>
        public void ClearScan2()
        {
            _clearing = true;
            progressBar1.Value = 0;
            progressBar1.IsPause = false;
            Task task = Task.Factory.StartNew(() =>
            {
                if (_listClear != null)
                {
                    // ListClear queues its work on the UI thread with BeginInvoke and returns at
                    // once. The controls may therefore be emptied after the data below has already
                    // been reset.
                    _listClear();
                }

                _start = 0;//将当前读取位置置为0
                _percent = 0;
                _remainingTime = 0;
                if (_fileNumChanged != null) _fileNumChanged(0);
                _fileList.Clear();
                _directoryDictionary.Clear();
                // Tells the native side to clear its memory, after the managed lists have dropped
                // their entries.
                ImportDll.MemClear();
                GC.Collect();
            }).ContinueWith(t => _clearing = false);
        }
        /// <summary>
        /// Runs _ListClear on the UI thread. When called from the background clear task, it queues
        /// the work and does not wait for it.
        /// </summary>
        private void ListClear()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    _ListClear();
                }));
            }
            else
            {
                _ListClear();
            }
        }

        /// <summary>
        /// Empties the item cache and the virtual list, resets the select-all box and its text, and
        /// removes every node from the three trees. It also shows the progress row again for the
        /// next scan.
        /// </summary>
        private void _ListClear()
        {
            AllFileItems.Clear();
            lvFileList.ItemsClear();
            lvFileList.Invalidate();
            ckbSelectedFilesMsg.Checked = false;
            ckbSelectedFilesMsg.Text = string.Format("您已勾选文件数：0个");

            // BeginUpdate and EndUpdate stop each tree from redrawing while its nodes are removed.
            treeViewPath.BeginUpdate();
            treeViewPath.Nodes.Clear();
            treeViewPath.EndUpdate();
            treeViewType.BeginUpdate();
            treeViewType.Nodes.Clear();
            treeViewType.EndUpdate();
            treeViewTime.BeginUpdate();
            treeViewTime.Nodes.Clear();
            treeViewTime.EndUpdate();

            tableLayoutPanel1.RowStyles[0].Height = 30;
        }

        //清空上一次扫描结果
        public void ClearScan()
        {
            // Same steps as ClearScan2, but it also calls _scanningInfo.Init on the background
            // task, which resets the scan settings as well as the results.
            _clearing = true;
            progressBar1.Value = 0;
            progressBar1.IsPause = false;
            Task task = Task.Factory.StartNew(() =>
            {
                if (_listClear != null)
                {
                    _listClear();
                }

                _scanningInfo.Init();
                _start = 0;//将当前读取位置置为0
                _percent = 0;
                _remainingTime = 0;
                if (_fileNumChanged != null) _fileNumChanged(0);
                _fileList.Clear();
                _directoryDictionary.Clear();
                ImportDll.MemClear();
                GC.Collect();
            }).ContinueWith(t => _clearing = false);
        }

        //等待清空结束后开始新的扫描
        public void WaitScanDisk()
        {
            // Polls every 500 ms on the UI thread. The first tick that finds _clearing false calls
            // ScanDisk and stops the timer, so a scan never starts while a clear task is still
            // running.
            System.Windows.Forms.Timer mtimer = new System.Windows.Forms.Timer();
            mtimer.Interval = 500;//设置计时器事件间隔执行时间为0.5秒
            mtimer.Tick += new EventHandler((a, b) =>
            {
                if (_clearing)
                {
                    return;
                }
                ScanDisk();
                mtimer.Stop();

            });
            mtimer.Start();
        }
        public void ScanDisk()
        {
            // A message box refuses the request while a scan or a clear is in progress; nothing
            // else happens.
            if (_scanning || _clearing)
            {
                MessageForm mf2 = new MessageForm("正在扫描，请先停止扫描！",
                              "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                mf2.ShowDialog();
            }
            else
            {
                // Sets which labels and tree are visible for the current mode before the first
                // entries arrive.
                TreeInit();
                // A multi-partition scan needs both IsMoreDisk and at least two drives. Otherwise
                // only DrivesName is scanned.
                if (_scanningInfo.IsMoreDisk && _scanningInfo.DrivesList.Count >= 2)
                {
                    //多个分区扫描
                    int idx = 0;
                    // The tick handler captures idx and count. idx advances each time a partition
                    // completes.
                    int count = _scanningInfo.DrivesList.Count;
                    string drivesName = _scanningInfo.DrivesList[idx];
                    _rootPartition = drivesName;
                    Scan(drivesName);

                    // This timer drives both the progress display and the incremental building of
                    // the list and trees.
                    System.Windows.Forms.Timer mtimer = new System.Windows.Forms.Timer();
                    mtimer.Interval = 500;
                    mtimer.Tick += new EventHandler((a, b) =>
                    {
                        lock (this)
                        {
                            // The progress values are copied on every tick before the state is
                            // examined.
                            progressBar1.Value = _percent;
                            progressBar1.RemainingTime = _remainingTime;
                            // When something else has cleared _scanning (the stop button or the
                            // deep-scan switch), the timer stops here without taking the entries
                            // that remain.
                            if (!_scanning)
                            {
                                mtimer.Stop();
                            }
                            else if (_percent == 20000)
                            {
                                //扫描完成一个分区
                                FileParameterList list = _fileList.Clone(ref _start);
                                // A _percent of exactly 20000 takes this branch as a finished
                                // partition. It takes the last entries first, then either starts
                                // the next drive or ends the scan.
                                CreateFileList(list);
                                CreatePathTree(list);
                                CreateTimeTree(list);
                                CreateTypeTree(list);
                                if (_fileNumChanged != null) _fileNumChanged(lvFileList.ItemsCount);
                                // Example with three drives: after the first completes idx becomes
                                // 1, which is less than 3, so drive 1 starts. After the third
                                // completes idx is 3, so the timer stops.
                                int i = ++idx;
                                if (i < count)
                                {
                                    //开始扫描下一个分区
                                    drivesName = _scanningInfo.DrivesList[idx];
                                    _rootPartition = drivesName;
                                    // _percent is reset before Scan, so the next tick does not see
                                    // 20000 again and treat the new partition as finished.
                                    _percent = 0;
                                    Scan(drivesName);
                                    progressBar1.Value = 0;
                                }
                                else
                                {
                                    mtimer.Stop();
                                    _scanning = false;

                                    // Hides the progress row once the last partition is done.
                                    tableLayoutPanel1.RowStyles[0].Height = 0;
                                }
                            }
                            else
                            {
                                //继续扫描
                                FileParameterList list = _fileList.Clone(ref _start);
                                CreateFileList(list);
                                CreatePathTree(list);
                                CreateTimeTree(list);
                                CreateTypeTree(list);
                                if (_fileNumChanged != null) _fileNumChanged(lvFileList.ItemsCount);
                            }
                        }
                    });
                    mtimer.Start();
                }
                else
                {
                    ////单个分区扫描
                    string drivesName = _scanningInfo.DrivesName;
                    // In the single-partition path, _partition also gets the drive name for the
                    // root labels of the type and time trees.
                    _rootPartition = drivesName;
                    _partition = "(" + drivesName + ")";
                    Scan(drivesName);

                    // Same tick logic as the multi-partition timer, but reaching 20000 ends the
                    // scan at once.
                    System.Windows.Forms.Timer mtimer = new System.Windows.Forms.Timer();
                    mtimer.Interval = 500;
                    mtimer.Tick += new EventHandler((a, b) =>
                    {
                        lock (this)
                        {
                            progressBar1.Value = _percent;
                            progressBar1.RemainingTime = _remainingTime;
                            if (!_scanning)
                            {
                                mtimer.Stop();
                            }
                            else if (_percent == 20000)
                            {
                                //扫描完成
                                FileParameterList list = _fileList.Clone(ref _start);
                                // Takes the final entries before stopping, so nothing reported
                                // before completion is left out of the list.
                                CreateFileList(list);
                                CreatePathTree(list);
                                CreateTimeTree(list);
                                CreateTypeTree(list);
                                if (_fileNumChanged != null) _fileNumChanged(lvFileList.ItemsCount);

                                mtimer.Stop();
                                _scanning = false;

                                tableLayoutPanel1.RowStyles[0].Height = 0;
                            }
                            else
                            {
                                //继续扫描
                                FileParameterList list = _fileList.Clone(ref _start);
                                // A normal tick handles only the entries added since the previous
                                // tick, because Clone advances _start.
                                CreateFileList(list);
                                CreatePathTree(list);
                                CreateTimeTree(list);
                                CreateTypeTree(list);
                                if (_fileNumChanged != null) _fileNumChanged(lvFileList.ItemsCount);
                            }
                        }
                    });
                    mtimer.Start();
                }
            }
        }

        /// <summary>
        /// Counts the checked items in the list each time it is read; the value is not cached.
        /// </summary>
        public int GetFileCount
        {
            get
            {
                List<ListViewItem> checkList = lvFileList.GetCheckedItem();
                return checkList.Count;
            }
        }

        /// <summary>
        /// Refuses while a restore is running. During a scan, it asks whether to pause and returns
        /// if the user cancels. It then collects the checked items, asks for a destination folder
        /// and shows RestoreForm with _reverting set. Afterwards it resumes the scan, unchecks the
        /// items and refreshes the counter.
        /// </summary>
        public void RestoreFile()
        {
            if (_reverting)
            {
                MessageForm mf2 = new MessageForm("正在恢复文件，请等待一段时间！",
                              "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                mf2.ShowDialog();
                return;
            }

            if (_scanning)
            {
                MessageForm mf0 = new MessageForm("正在扫描中，是否暂停扫描以便继续恢复文件？",
                   "提示", MsgFormButtons.OKCancel, MsgFormIcon.Information, false);
                if (mf0.ShowDialog() == DialogResult.OK)
                {
                    ImportDll.PauseScan();
                }
                else return;

            }
            List<ListViewItem> checkList = lvFileList.GetCheckedItem();
            if (checkList.Count > 0)
            {
                //选择恢复目录
                string winLable = ExportFilePath();
                // A cancelled dialog or a folder that does not exist aborts the restore. If the
                // scan was paused above, it resumes first.
                if (string.IsNullOrEmpty(winLable) || !Directory.Exists(winLable))
                {
                    if (_scanning) ImportDll.ContinueScan();
                    return;
                }
                _reverting = true;
                RestoreForm rf = new RestoreForm(winLable,checkList);
                if (rf.ShowDialog() == DialogResult.OK)
                {
                    // RestoreForm reports how many files it restored, and that number goes into
                    // the confirmation message.
                    int x = rf.Completed;
                    MessageForm mf = new MessageForm("您已成功恢复" + x + "个文件!是否打开恢复所在的文件夹？",
                       "提示", MsgFormButtons.OKCancel, MsgFormIcon.Information, false);
                    if (mf.ShowDialog() == DialogResult.OK)
                    {
                        // Opens Windows Explorer on the chosen folder.
                        System.Diagnostics.Process.Start("explorer.exe", winLable);
                    }
                }
                _reverting = false;

                // The scan resumes only if _scanning is still true after the dialog closes.
                if (_scanning)
                {
                    ImportDll.ContinueScan();
                }

                // Unchecks the items that were just handed to RestoreForm, then redraws the list
                // and updates the counter text.
                foreach (ListViewItem lvi in checkList)
                {
                    lvi.Checked = false;
                }
                lvFileList.Invalidate();
                ShowFilesMsg();
            }
            else if (_scanning)
            {
                // Nothing was checked, so the scan paused above resumes without restoring
                // anything.
                ImportDll.ContinueScan();
            }
        }
        /// <summary>
        /// Restores one file by number. It pauses and resumes the native scan around the call
        /// without checking _scanning, and it does not set _reverting. The path is joined with a
        /// backslash: "D:\out" and "a.txt" become "D:\out\a.txt".
        /// </summary>
        public void RestoreFile(ulong fileNum, string path, string filename)
        {
            if (_reverting)
            {
                MessageForm mf2 = new MessageForm("正在恢复文件，请等待一段时间！",
                              "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                mf2.ShowDialog();
                return;
            }

            ImportDll.PauseScan();
            RestoreFile(path + "\\" + filename, fileNum, filename);
            ImportDll.ContinueScan();
        }
        #endregion

        #region  --  SCAN FUNCTION ------

        //扫描磁盘
        private void Scan(string name)
        {
            // _scanning is set on the calling thread before the task starts, so the timer that
            // ScanDisk creates right after this call sees true on its first tick.
            _scanning = true;
            Task task = Task.Factory.StartNew(() =>
            {
                // The drive name is copied into unmanaged UTF-16 memory for the native call and
                // freed after OnScan returns.
                IntPtr p_name = Marshal.StringToHGlobalUni(name);
                if (!ImportDll.OnScan(p_name, _scanningInfo.IsFormated, _scanningInfo.IsMagicUneraser))
                {
                    MessageBox.Show("Fail");
                }
                Marshal.FreeHGlobal(p_name);
            });
        }

        /// <summary>
        /// Native progress callback. It only stores the values; the UI timer copies them to the
        /// progress bar.
        /// </summary>
        private void OutputProgressInfo(ushort percent, ulong remainingTime)
        {
            _percent = percent;
            _remainingTime = remainingTime;
        }

        public static ushort GetPercent()
        {
            return _percent;
        }
        /// <summary>
        /// Lets other code set the shared percent. It always zeroes the remaining time as well.
        /// </summary>
        public static void InitPercent(ushort p)
        {
            _percent = p;
            _remainingTime = 0;
        }
        public static ulong GetRemainTime()
        {
            return _remainingTime;
        }

        //回调，扫描中的文件
        private void OutputInfo(IntPtr p_info)
        {
            // Native callback for each found file. It copies the struct from native memory and
            // reads its name and time fields as UTF-16 strings.
            FileInfoStruct fileInfoStruct = new FileInfoStruct();
            fileInfoStruct = (FileInfoStruct)Marshal.PtrToStructure(p_info, typeof(FileInfoStruct));

            IntPtr p_FileName = fileInfoStruct.filename;
            string name = Marshal.PtrToStringUni(p_FileName);
            ulong size = fileInfoStruct.filesize;
            IntPtr p_FileModifyTime = fileInfoStruct.filemodifytime;
            string modifytime = Marshal.PtrToStringUni(p_FileModifyTime);
            ushort flag = fileInfoStruct.fileflag;
            ulong num = fileInfoStruct.num;
            ulong parentNum = fileInfoStruct.parentnum;

            FileParameter fileParam;
            EnumFileType type = FileTypeClass.GetFileType(name);
            // The scan settings hold a bit mask of wanted types. If the file's type shares no bit
            // with that mask, the entry is dropped before any FileParameter is created.
            if ((_scanningInfo.FileType & (int)type) == 0) return;
            fileParam = _fileList.CreateNewFileInfo(name, size, modifytime, flag, num, parentNum);

            // In deep-scan mode no parent resolution takes place, so those entries never get a
            // Parent.
            if (!_scanningInfo.IsMagicUneraser)
            {
                // A parent number equal to the numeric FileSystemType value is treated as the
                // root, so the entry only records the partition name.
                if (fileParam.ParentNum == (ulong)_scanningInfo.FileSystemType)
                {
                    fileParam.RootPartition = _rootPartition;
                }
                else
                {
                    // The parent directory is already known, so the entry is linked to it
                    // directly.
                    if (_directoryDictionary.ContainsKey(fileParam.ParentNum))
                    {
                        FileParameter parent = _directoryDictionary[fileParam.ParentNum];
                        fileParam.Parent = parent;
                    }
                    else
                    {
                        // The walk returns a non-null result only when it reaches a directory
                        // directly under the root. That directory then gets the partition name.
                        FileParameter parent = GetParentFile(fileParam);
                        if (parent != null)
                        {
                            parent.RootPartition = _rootPartition;
                        }
                    }
                }
            }

            // Desktop mode keeps only entries directly in the desktop folder: with DesktopPath
            // "C:\Desk", "C:\Desk\" matches but "C:\Desk\sub\" does not. Recycle bin mode keeps
            // any directory that contains RecycleBinPath. Every other mode keeps all entries.
            if (_scanningInfo.ScanMode == EnumScanMode.Desktop)
            {
                if (_scanningInfo.DesktopPath + "\\" == fileParam.FullDirectory)
                {
                    _fileList.AddFileInfo(fileParam);
                }
            }
            else if (_scanningInfo.ScanMode == EnumScanMode.RecycleBin)
            {
                if (fileParam.FullDirectory.IndexOf(_scanningInfo.RecycleBinPath) >= 0)
                {
                    _fileList.AddFileInfo(fileParam);
                }
            }
            else
            {
                _fileList.AddFileInfo(fileParam);
            }
        }


        /// <summary>
        /// Walks up the parent chain one native lookup at a time, registering each directory it
        /// finds. It returns fileParam itself when fileParam's parent is the root. It returns null
        /// when a lookup fails, the returned number does not match, the parent is a file, or a
        /// known ancestor is reached. Example for a file in C:\a\b: it looks up b and registers it,
        /// then recurses on b. That call looks up a, finds that a's parent is the root, and returns
        /// a.
        /// </summary>
        private FileParameter GetParentFile(FileParameter fileParam)
        {
            if (fileParam == null) return null;
            ulong parentNum = fileParam.ParentNum;
            if (parentNum == (ulong)_scanningInfo.FileSystemType)
            {
                //根目录
                return fileParam;
            }

            // The buffer is sized to FileInfoStruct and freed on both the failure path and the
            // success path before anything else happens.
            int fileinfoSize = Marshal.SizeOf(typeof(FileInfoStruct));
            IntPtr fileInfoStructPtr1 = Marshal.AllocHGlobal(fileinfoSize);
            // If the lookup fails, the entry is flagged UnknownParent and attached to the
            // partition name instead.
            if (!ImportDll.GetParentAttrValue(parentNum, fileInfoStructPtr1))
            {
                Marshal.FreeHGlobal(fileInfoStructPtr1);
                fileParam.UnknownParent = true;
                fileParam.RootPartition = _rootPartition;
                return null;
            }
            FileInfoStruct fileInfoStruct = new FileInfoStruct();
            fileInfoStruct = (FileInfoStruct)Marshal.PtrToStructure(fileInfoStructPtr1, typeof(FileInfoStruct));

            IntPtr p_FileName1 = fileInfoStruct.filename;
            string name1 = Marshal.PtrToStringUni(p_FileName1);
            ulong size1 = fileInfoStruct.filesize;
            IntPtr p_FileModifyTime1 = fileInfoStruct.filemodifytime;
            string modifytime1 = Marshal.PtrToStringUni(p_FileModifyTime1);
            ushort flag1 = fileInfoStruct.fileflag;
            ulong num1 = fileInfoStruct.num;
            ulong parentNum1 = fileInfoStruct.parentnum;
            Marshal.FreeHGlobal(fileInfoStructPtr1);
            // If the record returned does not carry the requested number, the walk stops and the
            // entry is left without a Parent.
            if (parentNum != num1)
            {
                return null;
            }
            FileParameter parentFile = _fileList.CreateNewFileInfo(name1, size1, modifytime1, flag1, num1, parentNum1);
            // A parent record that is a file cannot hold children, so the entry is treated as
            // having an unknown parent.
            if (parentFile.IsFile)
            {
                fileParam.UnknownParent = true;
                fileParam.RootPartition = _rootPartition;
                return null;
            }
            // The directory is registered before the walk goes further up, so sibling files found
            // later reuse it.
            _directoryDictionary[num1] = parentFile;
            fileParam.Parent = parentFile;
            // Once the grandparent is already known, the new directory is linked to it and the
            // walk ends. Returning null means the caller sets no RootPartition.
            if (_directoryDictionary.ContainsKey(parentFile.ParentNum))
            {
                FileParameter parent = _directoryDictionary[parentFile.ParentNum];
                parentFile.Parent = parent;
                return null;
            }
            else
            {
                // Recursion depth equals the number of directory levels that have not yet been
                // resolved.
                return GetParentFile(parentFile);
            }
        }

        /// <summary>
        /// Builds list items for one batch of new entries. Outside deep-scan mode directories are
        /// skipped. Every item goes into AllFileItems. Only the items that pass the active tree's
        /// selection and the name box are appended to the list view.
        /// </summary>
        private void CreateFileList(FileParameterList list)
        {
            List<ListViewItem> deletItems = new List<ListViewItem>();
            foreach (FileParameter item in list)
            {
                if (!_scanningInfo.IsMagicUneraser && !item.IsFile) continue;
                ListViewItem lvi = new ListViewItem();
                lvi.Text = item.Name;
                // The subitem order (size, directory, time) matches the columns that ListViewInit
                // adds.
                lvi.SubItems.Add(MainForm.GetSizeString(item.Size, 2, ""));
                lvi.SubItems.Add(item.FullDirectory);
                lvi.SubItems.Add(item.Modifytime);
                lvi.Tag = item;
                //去checkbox事件
                lvi.Checked = true;
                lvi.Checked = false;
                deletItems.Add(lvi);
            }

            AllFileItems.AddRange(deletItems);

            List<ListViewItem> pathItems = null;
            // The active tree's selected node filters the new items first, then FindName applies
            // the text box, so new entries respect a filter the user already chose.
            if (_treeType == EnumTreeType.TypeTree)
            {
                pathItems = FindType(deletItems);
            }
            else if (_treeType == EnumTreeType.TimeTree)
            {
                pathItems = FindTime(deletItems);
            }
            else
            {
                pathItems = FindPath(deletItems);
            }
            List<ListViewItem> findItems = FindName(pathItems);
            lvFileList.Add(findItems);
        }

        /// <summary>
        /// Splits each directory on backslashes and walks or creates one node per segment. Each
        /// node's tag is the path up to that node with a trailing backslash: "C:\a\b\" gives nodes
        /// tagged "C:\", "C:\a\" and "C:\a\b\". The trailing empty segment stops the walk. This
        /// tree is not built in deep-scan mode.
        /// </summary>
        private void CreatePathTree(FileParameterList list)
        {
            if (_scanningInfo.IsMagicUneraser) return;
            treeViewPath.BeginUpdate();
            TreeNodeEx rootNode = null;
            foreach (FileParameter item in list)
            {
                string[] dirs = item.FullDirectory.Split('\\');
                TreeNodeCollection nodes = treeViewPath.Nodes;
                for (int i = 0; i < dirs.Length; i++)
                {
                    if (string.IsNullOrEmpty(dirs[i]))
                    {
                        break;
                    }

                    bool isExistNode = false;
                    // Siblings are searched one by one by their text, so each lookup costs time
                    // proportional to the number of siblings.
                    foreach (TreeNodeEx tn in nodes)
                    {
                        if (tn.Text == dirs[i])
                        {
                            isExistNode = true;
                            nodes = tn.Nodes;
                            break;
                        }
                    }
                    if (!isExistNode)
                    {
                        string path = "";
                        for (int j = 0; j <= i; j++)
                        {
                            path += dirs[j] + @"\";
                        }
                        TreeNodeEx node = TreeView_Add(nodes, dirs[i], path);
                        nodes = node.Nodes;
                        // The first new top-level node is remembered and expanded when the next
                        // new second-level node is created. This expands the root once it has
                        // children and never again after that.
                        if (i == 0 && rootNode == null)
                        {
                            rootNode = node;
                        }
                        else if (i == 1 && rootNode != null)
                        {
                            rootNode.Expand();
                            rootNode = null;
                        }
                    }
                }
            }
            treeViewPath.EndUpdate();
        }

        /// <summary>
        /// Builds three levels: one root tagged EnumFileType.All, category nodes tagged with the
        /// file's type value, and extension nodes tagged with the extension string. The goto skips
        /// creation when the full path already exists. Unlike the other two trees, this one is also
        /// built in deep-scan mode.
        /// </summary>
        private void CreateTypeTree(FileParameterList list)
        {
            treeViewType.BeginUpdate();
            TreeNodeEx rootNode = null;

            foreach (FileParameter item in list)
            {
                string mType = FileTypeClass.GetFileType(item.FileType);
                string eName = FileTypeClass.GetLastName(item.Name);
                TreeNodeCollection nodes = treeViewType.Nodes;
                //一级目录
                TreeNodeEx firstnode;
                if (nodes.Count == 0)
                {
                    string text = FileTypeClass.GetFileType(EnumFileType.All) + _partition;
                    TreeNodeEx node = TreeView_Add(nodes, text, EnumFileType.All);
                    nodes = node.Nodes;
                    rootNode = node;
                }
                else
                {
                    // Every later item goes under the single root. The first item that arrives
                    // after the root was created expands it.
                    nodes = nodes[0].Nodes;
                    if (rootNode != null)
                    {
                        rootNode.Expand();
                        rootNode = null;
                    }
                }
                //二级目录
                foreach (TreeNodeEx tn in nodes)
                {
                    if (tn.Text == mType)
                    {
                        nodes = tn.Nodes;
                        if (!string.IsNullOrEmpty(eName))
                        {
                            foreach (TreeNodeEx tn2 in nodes)
                            {
                                if (tn2.Text == eName)
                                {
                                    nodes = tn2.Nodes;
                                    goto Label1;
                                }
                            }
                            // The category exists but this extension is new, so only the extension
                            // node is added.
                            TreeNodeEx firstnode1 = TreeView_Add(nodes, eName, eName);
                            nodes = firstnode1.Nodes;
                        }
                        goto Label1;
                    }
                }

                // The category is new, so the category node is added, together with its extension
                // node when the name has an extension.
                firstnode = TreeView_Add(nodes, mType, item.FileType);
                nodes = firstnode.Nodes;
                if (!string.IsNullOrEmpty(eName))
                {
                    TreeNodeEx node = TreeView_Add(nodes, eName, eName);
                    nodes = node.Nodes;
                }

            Label1:;
            }

            treeViewType.EndUpdate();
        }
        /// <summary>
        /// Groups entries by year and then by month and day, with both levels kept sorted by
        /// TreeView_Insert. Entries whose time string is null, shorter than 10 characters or parses
        /// to year 0 are skipped.
        /// </summary>
        private void CreateTimeTree(FileParameterList list)
        {
            if (_scanningInfo.IsMagicUneraser) return;
            treeViewTime.BeginUpdate();
            TreeNodeEx rootNode = null;

            foreach (FileParameter item in list)
            {
                string modifytime = item.Modifytime;
                if (string.IsNullOrEmpty(modifytime) || modifytime.Length < 10)
                {
                    continue;
                }
                int year, month, day;
                FileTypeClass.GetTime(modifytime, out year, out month, out day);
                if (year == 0) continue;
                // Zero-padded text: month 3, day 7 becomes "03月07日". TreeView_Insert parses this
                // fixed layout back by character position.
                string monthdaytext = string.Format("{0:00}月{1:00}日", month, day);
                // The tags are the first 4 and the first 10 characters of the raw time string.
                // Selection and checking later match the time string against these tags by
                // substring.
                string yeartag = modifytime.Substring(0, 4);
                string monthdaytag = modifytime.Substring(0, 10);

                TreeNodeCollection nodes = treeViewTime.Nodes;
                //年
                TreeNodeEx firstnode;
                if (nodes.Count == 0)
                {
                    string text = "所有时间" + _partition;
                    // The root's tag is empty. IndexOf("") returns 0, so selecting the root
                    // matches every entry that has a time.
                    TreeNodeEx node = TreeView_Add(nodes, text, "");
                    nodes = node.Nodes;
                    rootNode = node;
                }
                else
                {
                    nodes = nodes[0].Nodes;
                    if (rootNode != null)
                    {
                        rootNode.Expand();
                        rootNode = null;
                    }
                }
                //月日
                foreach (TreeNodeEx tn in nodes)
                {
                    if (tn.Text == year.ToString())
                    {
                        nodes = tn.Nodes;
                        // A month-day node is created only when both month and day are non-zero;
                        // otherwise the entry stops at its year node.
                        if (month != 0 && day != 0)
                        {
                            foreach (TreeNodeEx tn2 in nodes)
                            {
                                if (tn2.Text == monthdaytext)
                                {
                                    nodes = tn2.Nodes;
                                    goto Label1;
                                }
                            }
                            TreeNodeEx firstnode1 = TreeView_Insert(nodes, monthdaytext, monthdaytag, false, year, month, day);
                            nodes = firstnode1.Nodes;

                        }
                        goto Label1;
                    }
                }

                firstnode = TreeView_Insert(nodes, year.ToString(), yeartag, true, year, month, day);
                nodes = firstnode.Nodes;
                if (month != 0 && day != 0)
                {
                    TreeNodeEx node = TreeView_Insert(nodes, monthdaytext, monthdaytag, false, year, month, day);
                    nodes = node.Nodes;
                }
            Label1:;
            }

            treeViewTime.EndUpdate();
        }

        /// <summary>
        /// Appends a node at the end of the given collection and returns it, so the caller can keep
        /// walking into its Nodes.
        /// </summary>
        private TreeNodeEx TreeView_Add(TreeNodeCollection parentNode, string text, object tag)
        {
            TreeNodeEx fileTreeNode = new TreeNodeEx();
            fileTreeNode.Text = text;
            fileTreeNode.Tag = tag;
            parentNode.Add(fileTreeNode);
            return fileTreeNode;
        }
        /// <summary>
        /// Inserts a node so that siblings stay in ascending order, and appends it when no later
        /// sibling exists. A year is placed before the first sibling whose parsed text is greater
        /// than or equal to it: with siblings 2019 and 2022, inserting 2020 gives index 1.
        /// </summary>
        private TreeNodeEx TreeView_Insert(TreeNodeCollection parentNode, string text,object tag, 
            bool isYear, int iy, int im, int id)
        {
            TreeNodeEx fileTreeNode = new TreeNodeEx();
            fileTreeNode.Text = text;
            fileTreeNode.Tag = tag;
            int idx = -1;
            if (isYear)
            {
                for (int i = 0; i < parentNode.Count; i++)
                {
                    TreeNodeEx tn = parentNode[i] as TreeNodeEx;
                    int iyy = 0;
                    // Text that is not a number parses to 0, so such a sibling never counts as
                    // later than a positive year.
                    int.TryParse(tn.Text, out iyy);
                    if (iy <= iyy)
                    {
                        idx = i;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < parentNode.Count; i++)
                {
                    TreeNodeEx tn = parentNode[i] as TreeNodeEx;
                    // Characters 0-1 and 3-4 of "MM月DD日" hold the month and the day. Example: with
                    // siblings "01月05日" and "03月02日", inserting March 1 matches the second sibling
                    // on the month and has an earlier day, so it goes in at index 1.
                    string temp1 = tn.Text.Substring(0, 2);
                    string temp2 = tn.Text.Substring(3, 2);
                    int im2 = 0, id2 = 0;
                    int.TryParse(temp1, out im2);
                    int.TryParse(temp2, out id2);
                    if (im < im2)
                    {
                        idx = i;
                        break;
                    }
                    else if (im == im2)
                    {
                        if (id < id2)
                        {
                            idx = i;
                            break;
                        }
                    }
                }
            }
            if (idx == -1)
            {
                parentNode.Add(fileTreeNode);
            }
            else
            {
                parentNode.Insert(idx, fileTreeNode);
            }
            return fileTreeNode;
        }

        //恢复文件
        private void RestoreFile(string filePath, ulong filenum, string fileName)
        {
            // Both strings are copied to unmanaged UTF-16 memory for the native restore call and
            // freed once it returns.
            IntPtr path = Marshal.StringToHGlobalUni(filePath);
            IntPtr name = Marshal.StringToHGlobalUni(fileName);
            ImportDll.OnRestoreFile(filenum, path, name);
            Marshal.FreeHGlobal(path);
            Marshal.FreeHGlobal(name);
        }

        #endregion ----------------------------

        #region --------------DIALOG--------------
        //导出文件目录
        private string ExportFilePath()
        {
            // Returns null when the user cancels, which RestoreFile treats as an aborted restore.
            string result = null;

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "选择恢复文件保存路径";
            if (fbd.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            result = fbd.SelectedPath;
            return result;
        }
        #endregion

        #region ------LISTVIEW----------
        private void ListViewInit()
        {
            // Reserves 80 pixels for size, 130 for time and 25 more, then splits the rest between
            // name and path. At the designer width of 659 this gives 659 - 235 = 424, so 212
            // pixels each.
            int width = lvFileList.Width - 80 - 130 - 25;

            AddLVCol("name", "null", "文件名", width / 2);
            AddLVCol("size", "int", "大小", 80);
            AddLVCol("path", "int", "路径", width / 2);
            AddLVCol("time", "text", "最后修改时间", 130);
        }

        private void ListViewWidthUpdate()
        {
            // Mono rescales the form for its fallback font inside InitializeComponent, before ListViewInit adds the columns.
            if (lvFileList.Columns.Count == 0) return;
            // Same arithmetic as ListViewInit, applied to the name and path columns only, so the
            // size and time columns keep their widths.
            int width = lvFileList.Width - 80 - 130 - 25;

            lvFileList.Columns[0].Width = width / 2;
            lvFileList.Columns[2].Width = width / 2;
        }

        /// <summary>
        /// Creates one column with the given name, tag object, header text and width, and appends
        /// it to the list.
        /// </summary>
        protected void AddLVCol(string pName, string pTag, string pText, int pWidth)
        {
            ColumnHeader colHeader;
            colHeader = new ColumnHeader();
            colHeader.Name = pName;
            colHeader.Tag = (object)pTag;
            colHeader.Text = pText;
            colHeader.Width = pWidth;
            lvFileList.Columns.Add(colHeader);
        }
        #endregion


        #region --  DELEGATE INIT----
        /// <summary>
        /// Wires the native scanner's progress, per-file and pause/continue callbacks to this
        /// instance. The delegates are stored in fields before registration.
        /// </summary>
        private void DelegateInit()
        {
            //////注册委托
            _outputProgressInfoDelegate = new ImportDll.OutputProgressInfoDelegate(OutputProgressInfo);
            ImportDll.RegistOutputProgressInfo(_outputProgressInfoDelegate);

            _outputInfoDelegate = new ImportDll.OutputFileInfoDelegate(OutputInfo);
            ImportDll.RegistOutputInfo(_outputInfoDelegate);

            _pauseDelegate = new ImportDll.OnOffDelegate(Pause);
            _continueDelegate = new ImportDll.OnOffDelegate(Continue);
            ImportDll.RegistOnOffInfo(_pauseDelegate, _continueDelegate);

            // This is the delegate the clear tasks call to reset the controls.
            _listClear = new ClearOperation(ListClear);
        }
        #endregion

        #region --  PAUSE AND CONTINUE SCAN ----

        /// <summary>
        /// Native pause callback. It blocks the thread that invoked it on a fresh event until
        /// Continue sets that event, so the scanner stays parked inside this call. A non-null _ma
        /// means a pause is in progress, and a second Pause while paused does nothing. The bar
        /// shows the pause on the UI thread unless Continue has already run by then.
        /// </summary>
        private void Pause()
        {
            if (_ma == null)
            {
                _ma = new ManualResetEvent(false);
                if (this.InvokeRequired) this.BeginInvoke(new Action(() => progressBar1.IsPause = _ma != null));
                else progressBar1.IsPause = true;
                // The wait blocks whichever thread invoked Pause until Continue sets the event.
                _ma.WaitOne();
            }
        }

        /// <summary>
        /// Set releases the thread waiting in Pause. The event is then disposed and nulled so the
        /// next Pause creates a fresh one.
        /// </summary>
        private void Continue()
        {
            if (_ma != null)
            {
                _ma.Set();
                _ma.Dispose();
                _ma = null;
                progressBar1.IsPause = false;
            }
        }


        #endregion

        #region -------C A L L B A C K -------



        private void OutputSectorInfo(IntPtr p_info)
        {
            SectorInfoStruct sectorInfoStruct = new SectorInfoStruct();
            sectorInfoStruct = (SectorInfoStruct)Marshal.PtrToStructure(p_info, typeof(SectorInfoStruct));
        }
        #endregion

        private void OnScanForm_SizeChanged(object sender, EventArgs e)
        {
            ListViewWidthUpdate();
        }

        /// <summary>
        /// Switches to deep scan. It stops any running native scan, clears the results while
        /// keeping the settings, sets the mode, and lets WaitScanDisk start the new scan once
        /// ClearScan2's task has reset _clearing.
        /// </summary>
        private void lblMagicUneraser_MouseClick(object sender, MouseEventArgs e)
        {
            if (_scanning)
            {
                ImportDll.StopScan();
                // Clearing _scanning also makes the running timer stop at its next tick.
                _scanning = false;
                on_off = false;
            }
            ClearScan2();
            _scanningInfo.ScanMode = EnumScanMode.MagicUneraser;
            WaitScanDisk();
        }

        /// <summary>
        /// When on_off is true the scan was paused by the user, so it resumes without asking.
        /// Otherwise the user must confirm the pause. Cancelling returns before the toggle, so
        /// on_off stays as it was.
        /// </summary>
        private void progressBar1_StartClick(object sender, MouseEventArgs e)
        {
            if (on_off)
            {
                ImportDll.ContinueScan();
                progressBar1.IsPause = false;
            }
            else
            {
                MessageForm mf2 = new MessageForm("正在扫描中，是否确认暂停？",
                   "提示", MsgFormButtons.OKCancel, MsgFormIcon.Information, false);
                if (mf2.ShowDialog() == DialogResult.OK)
                {
                    ImportDll.PauseScan();
                    progressBar1.IsPause = true;
                }
                else return;
            }
            on_off = !on_off;
        }

        /// <summary>
        /// After confirmation it stops the native scan, clears both flags and hides the progress
        /// row. The running timer sees _scanning false and stops at its next tick.
        /// </summary>
        private void progressBar1_StopClick(object sender, MouseEventArgs e)
        {
            MessageForm mf2 = new MessageForm("正在扫描中，是否确认停止？",
                   "提示", MsgFormButtons.OKCancel, MsgFormIcon.Information, false);

            if (mf2.ShowDialog() != DialogResult.OK) return;
            ImportDll.StopScan();
            _scanning = false;
            on_off = false;
            tableLayoutPanel1.RowStyles[0].Height = 0;
        }

        /// <summary>
        /// Shows the type tree and clears the selections of the path and time trees. FindPath and
        /// FindTime then pass items through unchanged when ShowAllItems rebuilds the list.
        /// </summary>
        private void lblType_MouseClick(object sender, MouseEventArgs e)
        {
            lblType.LineColor = Color.Turquoise;
            lblPath.LineColor = Color.Transparent;
            lblTime.LineColor = Color.Transparent;

            treeViewType.Visible = true;
            treeViewPath.Visible = false;
            treeViewTime.Visible = false;
            treeViewPath.SelectedNode = null;
            treeViewTime.SelectedNode = null;

            ShowAllItems();
            _treeType = EnumTreeType.TypeTree;
        }

        /// <summary>
        /// Shows the path tree and clears the selections of the other two trees before rebuilding
        /// the list.
        /// </summary>
        private void lblPath_MouseClick(object sender, MouseEventArgs e)
        {
            lblType.LineColor = Color.Transparent;
            lblPath.LineColor = Color.Turquoise;
            lblTime.LineColor = Color.Transparent;

            treeViewType.Visible = false;
            treeViewPath.Visible = true;
            treeViewTime.Visible = false;
            treeViewType.SelectedNode = null;
            treeViewTime.SelectedNode = null;

            ShowAllItems();
            _treeType = EnumTreeType.PathTree;
        }

        /// <summary>
        /// Shows the time tree and clears the selections of the other two trees before rebuilding
        /// the list.
        /// </summary>
        private void lblTime_MouseClick(object sender, MouseEventArgs e)
        {
            lblType.LineColor = Color.Transparent;
            lblPath.LineColor = Color.Transparent;
            lblTime.LineColor = Color.Turquoise;

            treeViewType.Visible = false;
            treeViewPath.Visible = false;
            treeViewTime.Visible = true;
            treeViewType.SelectedNode = null;
            treeViewPath.SelectedNode = null;

            ShowAllItems();
            _treeType = EnumTreeType.TimeTree;
        }

        /// <summary>
        /// Deep-scan mode offers only the type tree and hides the deep-scan button together with
        /// the path and time tabs. Any other mode shows all three tabs, the deep-scan button, and
        /// the path tree by default.
        /// </summary>
        private void TreeInit()
        {
            if (_scanningInfo.IsMagicUneraser)
            {
                lblMagicUneraser.Visible = false;
                //type
                lblType.LineColor = Color.Turquoise;
                lblPath.LineColor = Color.Transparent;
                lblTime.LineColor = Color.Transparent;

                lblPath.Visible = false;
                lblTime.Visible = false;
                treeViewType.Visible = true;
                treeViewPath.Visible = false;
                treeViewTime.Visible = false;

                _treeType = EnumTreeType.TypeTree;
            }
            else
            {
                //path
                lblMagicUneraser.Visible = true;
                lblType.LineColor = Color.Transparent;
                lblPath.LineColor = Color.Turquoise;
                lblTime.LineColor = Color.Transparent;

                lblPath.Visible = true;
                lblTime.Visible = true;
                treeViewType.Visible = false;
                treeViewPath.Visible = true;
                treeViewTime.Visible = false;

                _treeType = EnumTreeType.PathTree;
            }
        }

        /// <summary>
        /// A left double-click toggles the check on the row under the cursor, then opens
        /// PreviewForm modally on that row's FileParameter. A double-click on empty space does
        /// nothing.
        /// </summary>
        private void lvFileList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListView lv = (ListView)sender;
                //根据鼠标位置获取行节点
                ListViewItem lvi = lv.GetItemAt(e.X, e.Y);
                if (lvi != null)
                {
                    lvi.Checked = !lvi.Checked;
                    lv.Invalidate(lvi.Bounds);
                }
                if (lvi == null) return;
                FileParameter fp = lvi.Tag as FileParameter;
                PreviewForm pf = new PreviewForm(this, fp);
                pf.ShowDialog();
            }
        }
        /// <summary>
        /// A left click within 16 pixels of the row's left edge counts as a click on the checkbox.
        /// With the row's Left at 0, a click at X 10 toggles the check and a click at X 20 does
        /// not. After a toggle, the counter text is refreshed.
        /// </summary>
        private void lvFileList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListView_VirtualMode lv = (ListView_VirtualMode)sender;
                //根据鼠标位置获取行节点
                ListViewItem lvi = lv.GetItemAt(e.X, e.Y);
                if (lvi != null)
                {
                    if (e.X < lvi.Bounds.Left + 16)
                    {
                        lvi.Checked = !lvi.Checked;
                        lv.Invalidate(lvi.Bounds);
                        ShowFilesMsg();
                        return;
                    }
                }
            }
        }

        private void ShowAllItems()
        {
            // Reruns the name filter handler, which uses neither sender nor e, to rebuild the list
            // for the current tree.
            editFindInfo_TextTextChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the whole list from a full clone of _fileList. It keeps entries whose name
        /// contains the trimmed box text; IndexOf is case-sensitive and an empty box matches
        /// everything. Directories are skipped outside deep-scan mode. The active tree's selection
        /// is applied next, and ReSet replaces the list contents. Every item built here starts
        /// unchecked.
        /// </summary>
        private void editFindInfo_TextTextChanged(object sender, EventArgs e)
        {
            string name = editFindInfo.TextText.Trim();
            List<ListViewItem> finditems = new List<ListViewItem>();
            FileParameterList list = _fileList.Clone();
            foreach (FileParameter item in list)
            {
                if (!_scanningInfo.IsMagicUneraser && !item.IsFile) continue;
                if (item.Name.IndexOf(name) < 0) continue;

                ListViewItem lvi = new ListViewItem();
                lvi.Text = item.Name;
                lvi.SubItems.Add(MainForm.GetSizeString(item.Size, 2, ""));
                lvi.SubItems.Add(item.FullDirectory);
                lvi.SubItems.Add(item.Modifytime);
                lvi.Tag = item;
                //去checkbox事件
                lvi.Checked = true;
                lvi.Checked = false;
                finditems.Add(lvi);
            }

            List<ListViewItem> pathItems = null;
            if (_treeType == EnumTreeType.TypeTree)
            {
                pathItems = FindType(finditems);
            }
            else if (_treeType == EnumTreeType.TimeTree)
            {
                pathItems = FindTime(finditems);
            }
            else
            {
                pathItems = FindPath(finditems);
            }

            lvFileList.ReSet(pathItems);
            lvFileList.Invalidate();
            ShowFilesMsg();
        }

        /// <summary>
        /// Keeps the items whose text contains the trimmed filter text; an empty filter keeps them
        /// all.
        /// </summary>
        private List<ListViewItem> FindName(List<ListViewItem> items)
        {
            string name = editFindInfo.TextText.Trim();
            List<ListViewItem> finditems = new List<ListViewItem>();
            foreach (ListViewItem item in items)
            {
                if (item.Text.IndexOf(name) >= 0)
                {
                    finditems.Add(item);
                }
            }
            return finditems;
        }

        /// <summary>
        /// Acts only on selections made with the mouse and does nothing in deep-scan mode. It keeps
        /// files whose directory contains the node's tag: "C:\a\" matches "C:\a\" and "C:\a\b\", or
        /// any other directory with that text in it. The name box is applied after that.
        /// </summary>
        private void treeViewPath_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse && !_scanningInfo.IsMagicUneraser)
            {
                string path = e.Node.Tag.ToString();
                List<ListViewItem> pathItems = new List<ListViewItem>();
                FileParameterList list = _fileList.Clone();
                foreach (FileParameter item in list)
                {
                    if (!item.IsFile) continue;
                    if (item.FullDirectory.IndexOf(path) < 0)
                    {
                        continue;
                    }

                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = item.Name;
                    lvi.SubItems.Add(MainForm.GetSizeString(item.Size, 2, ""));
                    lvi.SubItems.Add(item.FullDirectory);
                    lvi.SubItems.Add(item.Modifytime);
                    lvi.Tag = item;
                    //去checkbox事件
                    lvi.Checked = true;
                    lvi.Checked = false;
                    pathItems.Add(lvi);
                }
                List<ListViewItem> nameItems = FindName(pathItems);
                lvFileList.ReSet(nameItems);
                lvFileList.Invalidate();
                ShowFilesMsg();
            }
        }

        private List<ListViewItem> FindPath(List<ListViewItem> items)
        {
            // With no selected path node, or in deep-scan mode, the items pass through unchanged.
            if (_scanningInfo.IsMagicUneraser|| treeViewPath.SelectedNode == null)
            {
                return items;
            }
            string path = treeViewPath.SelectedNode.Tag.ToString();
            List<ListViewItem> pathItems = new List<ListViewItem>();
            
            foreach (ListViewItem item in items)
            {
                FileParameter fp = item.Tag as FileParameter;
                if (fp.FullDirectory.IndexOf(path) >= 0)
                {
                    pathItems.Add(item);
                }
            }
            return pathItems;
        }

        /// <summary>
        /// Same as the path handler, but it matches the node's year or month-day tag against the
        /// file's raw time string. The root tag is empty and matches every file.
        /// </summary>
        private void treeViewTime_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse && !_scanningInfo.IsMagicUneraser)
            {
                string path = e.Node.Tag.ToString();
                List<ListViewItem> pathItems = new List<ListViewItem>();
                FileParameterList list = _fileList.Clone();
                foreach (FileParameter item in list)
                {
                    if (!item.IsFile) continue;
                    if (item.Modifytime.IndexOf(path) < 0)
                    {
                        continue;
                    }

                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = item.Name;
                    lvi.SubItems.Add(MainForm.GetSizeString(item.Size, 2, ""));
                    lvi.SubItems.Add(item.FullDirectory);
                    lvi.SubItems.Add(item.Modifytime);
                    lvi.Tag = item;
                    //去checkbox事件
                    lvi.Checked = true;
                    lvi.Checked = false;
                    pathItems.Add(lvi);
                }
                List<ListViewItem> nameItems = FindName(pathItems);
                lvFileList.ReSet(nameItems);
                lvFileList.Invalidate();
                ShowFilesMsg();
            }
        }

        /// <summary>
        /// With no selected time node, or in deep-scan mode, the items pass through unchanged.
        /// </summary>
        private List<ListViewItem> FindTime(List<ListViewItem> items)
        {
            if (_scanningInfo.IsMagicUneraser || treeViewTime.SelectedNode == null)
            {
                return items;
            }
            string path = treeViewTime.SelectedNode.Tag.ToString();
            List<ListViewItem> pathItems = new List<ListViewItem>();

            foreach (ListViewItem item in items)
            {
                FileParameter fp = item.Tag as FileParameter;
                if (fp.Modifytime.IndexOf(path) >= 0)
                {
                    pathItems.Add(item);
                }
            }
            return pathItems;
        }

        /// <summary>
        /// A node tagged with an EnumFileType (the root or a category) filters by a bitwise test
        /// against the file's type. An extension node has a string tag, so the type stays
        /// EnumFileType.All and the file's extension must equal that tag. Unlike the path and time
        /// handlers, this one also runs in deep-scan mode.
        /// </summary>
        private void treeViewType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                EnumFileType type = EnumFileType.All;
                string text = "";
                if (e.Node.Tag is EnumFileType)
                {
                    type = (EnumFileType)e.Node.Tag;
                }
                else
                {
                    text = e.Node.Tag.ToString();
                }

                List<ListViewItem> typeItems = new List<ListViewItem>();
                FileParameterList list = _fileList.Clone();
                foreach (FileParameter item in list)
                {
                    if (!item.IsFile) continue;
                    if ((item.FileType & type) != 0)
                    {
                        string name = FileTypeClass.GetLastName(item.Name);
                        if (name == text || text == "")
                        {
                            ListViewItem lvi = new ListViewItem();
                            lvi.Text = item.Name;
                            lvi.SubItems.Add(MainForm.GetSizeString(item.Size, 2, ""));
                            lvi.SubItems.Add(item.FullDirectory);
                            lvi.SubItems.Add(item.Modifytime);
                            lvi.Tag = item;
                            //去checkbox事件
                            lvi.Checked = true;
                            lvi.Checked = false;
                            typeItems.Add(lvi);
                        }
                    }
                }
                List<ListViewItem> nameItems = FindName(typeItems);
                lvFileList.ReSet(nameItems);
                lvFileList.Invalidate();
                ShowFilesMsg();
            }
        }


        /// <summary>
        /// Applies the same type and extension test as treeViewType_AfterSelect to items already
        /// built. With no selected node, the items pass through unchanged.
        /// </summary>
        private List<ListViewItem> FindType(List<ListViewItem> items)
        {
            if (treeViewType.SelectedNode == null)
            {
                return items;
            }
            TreeNode node = treeViewType.SelectedNode;
            EnumFileType type = EnumFileType.All;
            string text = "";
            if (node.Tag is EnumFileType)
            {
                type = (EnumFileType)node.Tag;
            }
            else
            {
                text = node.Tag.ToString();
            }

            List<ListViewItem> typeItems = new List<ListViewItem>();
            foreach (ListViewItem item in items)
            {
                FileParameter fp = item.Tag as FileParameter;
                if ((fp.FileType & type) != 0)
                {
                    string name = FileTypeClass.GetLastName(fp.Name);
                    if (name == text || text == "")
                    {
                        typeItems.Add(item);
                    }
                }
            }
            return typeItems;
        }

        /// <summary>
        /// Sets every ancestor up to the top-level node to the given state. Callers reach it only
        /// when unchecking a node that has a parent. Checks set from code raise AfterCheck with a
        /// non-mouse action, which the handlers ignore.
        /// </summary>
        private void setParentNodeCheckedState(TreeNode currNode, bool state)
        {
            TreeNode parentNode = currNode.Parent;
            parentNode.Checked = state;
            if (currNode.Parent.Parent != null)
            {
                setParentNodeCheckedState(currNode.Parent, state);
            }
        }

        /// <summary>
        /// Recursively gives every descendant the given state. A leaf has no children, so the
        /// recursion stops there.
        /// </summary>
        private void setChildNodeCheckedState(TreeNode currNode, bool state)
        {
            TreeNodeCollection nodes = currNode.Nodes;
            if (nodes.Count > 0)
            {
                foreach (TreeNode tn in nodes)
                {
                    tn.Checked = state;
                    setChildNodeCheckedState(tn, state);
                }
            }
        }

        /// <summary>
        /// Checking a node checks all of its descendants. Unchecking it also unchecks its
        /// ancestors, but a parent is never checked automatically when all of its children become
        /// checked. The list items under the node are updated afterwards.
        /// </summary>
        private void treeViewPath_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                if (e.Node.Checked)
                {
                    setChildNodeCheckedState(e.Node, true);
                }
                else if (!e.Node.Checked)
                {
                    setChildNodeCheckedState(e.Node, false);
                    if (e.Node.Parent != null)
                    {
                        setParentNodeCheckedState(e.Node, false);
                    }
                }
                treeViewPathCheck(e.Node, e.Node.Checked);
            }
        }

        private void treeViewTime_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                if (e.Node.Checked)
                {
                    setChildNodeCheckedState(e.Node, true);
                }
                else if (!e.Node.Checked)
                {
                    setChildNodeCheckedState(e.Node, false);
                    if (e.Node.Parent != null)
                    {
                        setParentNodeCheckedState(e.Node, false);
                    }
                }
                treeViewTimeCheck(e.Node, e.Node.Checked);
            }
        }

        private void treeViewType_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                if (e.Node.Checked)
                {
                    setChildNodeCheckedState(e.Node, true);
                }
                else if (!e.Node.Checked)
                {
                    setChildNodeCheckedState(e.Node, false);
                    if (e.Node.Parent != null)
                    {
                        setParentNodeCheckedState(e.Node, false);
                    }
                }
                treeViewTypeCheck(e.Node, e.Node.Checked);
            }
        }

        /// <summary>
        /// Changes the check on list items in the list view's current source whose directory
        /// contains the node's tag. Items filtered out of the list are not touched.
        /// </summary>
        private void treeViewPathCheck(TreeNode node, bool check)
        {
            if (_scanningInfo.IsMagicUneraser) return;
            string path = node.Tag.ToString();

            List<ListViewItem> items = lvFileList.CurrentCacheItemsSource;
            foreach (ListViewItem item in items)
            {
                FileParameter fp = item.Tag as FileParameter;
                if (fp.FullDirectory.IndexOf(path) < 0)
                {
                    continue;
                }
                item.Checked = check;
            }
            lvFileList.Invalidate();
            ShowFilesMsg();
        }
        /// <summary>
        /// Same as treeViewPathCheck, but it matches the node's tag against the file's time string.
        /// </summary>
        private void treeViewTimeCheck(TreeNode node, bool check)
        {
            if (_scanningInfo.IsMagicUneraser) return;
            string path = node.Tag.ToString();

            List<ListViewItem> items = lvFileList.CurrentCacheItemsSource;
            foreach (ListViewItem item in items)
            {
                FileParameter fp = item.Tag as FileParameter;
                if (fp.Modifytime.IndexOf(path) < 0)
                {
                    continue;
                }
                item.Checked = check;
            }
            lvFileList.Invalidate();
            ShowFilesMsg();
        }
        /// <summary>
        /// Uses the same type and extension test as FindType to check or uncheck the matching items
        /// in the current list source.
        /// </summary>
        private void treeViewTypeCheck(TreeNode node, bool check)
        {
            EnumFileType type = EnumFileType.All;
            string text = "";
            if (node.Tag is EnumFileType)
            {
                type = (EnumFileType)node.Tag;
            }
            else
            {
                text = node.Tag.ToString();
            }

            List<ListViewItem> items = lvFileList.CurrentCacheItemsSource;
            foreach (ListViewItem item in items)
            {
                FileParameter fp = item.Tag as FileParameter;
                if ((fp.FileType & type) != 0)
                {
                    string name = FileTypeClass.GetLastName(fp.Name);
                    if (name == text || text == "")
                    {
                        item.Checked = check;
                    }
                }
            }
            lvFileList.Invalidate();
            ShowFilesMsg();
        }

        /// <summary>
        /// Select-all box: every item in the current list source takes the box's state. The label
        /// then shows the count and the total size of the checked items, for example 1024 + 3072 =
        /// 4096 bytes for two checked files, formatted by MainForm.GetSizeString.
        /// </summary>
        private void ckbSelectedFilesMsg_CheckedChanged(object sender, EventArgs e)
        {
            List<ListViewItem> items = lvFileList.CurrentCacheItemsSource;
            foreach (ListViewItem item in items)
            {
                item.Checked = ckbSelectedFilesMsg.Checked;
            }
            lvFileList.Invalidate();

            List<ListViewItem> checkedItem = lvFileList.GetCheckedItem();
            if (checkedItem.Count > 0)
            {
                ulong size = 0;
                foreach (ListViewItem item in checkedItem)
                {
                    FileParameter fp = item.Tag as FileParameter;
                    size += fp.Size;
                }
                ckbSelectedFilesMsg.Text = string.Format("您已勾选文件数：{0}个，合计大小：{1}", checkedItem.Count, MainForm.GetSizeString(size, 2, ""));
            }
            else
            {
                ckbSelectedFilesMsg.Text = string.Format("您已勾选文件数：0个");
            }
        }

        /// <summary>
        /// Syncs the select-all box and its label with the checked items, then reports the item
        /// count to MainForm.
        /// </summary>
        private void ShowFilesMsg()
        {

            List<ListViewItem> items = lvFileList.GetCheckedItem();
            if (items.Count > 0)
            {
                // The handler is detached while the box is set, so the change does not rerun the
                // select-all loop and overwrite the user's individual checks.
                ckbSelectedFilesMsg.CheckedChanged -= new EventHandler(ckbSelectedFilesMsg_CheckedChanged);
                // The box is checked only when every item is checked: 5 of 5 checks it, 4 of 5
                // clears it.
                if (items.Count == lvFileList.ItemsCount)
                {
                    ckbSelectedFilesMsg.Checked = true;
                }
                else
                {
                    ckbSelectedFilesMsg.Checked = false;
                }
                ckbSelectedFilesMsg.CheckedChanged += new EventHandler(ckbSelectedFilesMsg_CheckedChanged);

                ulong size = 0;
                foreach (ListViewItem item in items)
                {
                    FileParameter fp = item.Tag as FileParameter;
                    size += fp.Size;
                }
                ckbSelectedFilesMsg.Text = string.Format("您已勾选文件数：{0}个，合计大小：{1}", items.Count, MainForm.GetSizeString(size, 2, ""));
            }
            else
            {
                // The handler stays attached on this path. A change from checked to unchecked runs
                // the select-all loop, which only unchecks items.
                ckbSelectedFilesMsg.Checked = false;
                ckbSelectedFilesMsg.Text = string.Format("您已勾选文件数：0个");
            }
            if (_fileNumChanged != null) _fileNumChanged(lvFileList.ItemsCount);
        }
    }
}
