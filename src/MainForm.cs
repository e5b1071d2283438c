/*
 * Runs the main window of the recovery tool: a top strip, a middle area that shows one of seven
 * embedded step forms at a time, and a bottom bar whose Next label drives the steps. At startup,
 * background tasks compute the machine code and list volumes matched to physical disks through
 * WMI. UI-thread timers poll for those results to finish activation, fill the drive lists and read
 * the update XML, which also sets the free-recovery quota. The formOrder table and
 * _selectedFormOrderIdx decide which step form is visible, and each form's VisibleChanged handler
 * restyles the bottom bar. The disk cloning and regeneration tools replace the step forms and take
 * over the Next label until Home closes them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;

namespace DiskRecovery
{
    public partial class MainForm : SkinMain
    {
        public const int WM_DEVICECHANGE = 0x0219;   // device change event 
        public const int DBT_DEVICEARRIVAL = 0x8000;  // add 
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;  // remove
        /// <summary>
        /// WM_SYSCOMMAND, SC_MOVE and HTCAPTION are only used by MoveForm to start a window drag
        /// from the custom top strip.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Rebuilds the drive data whenever Windows reports a device arriving or being removed.
        /// Other device-change codes, and all other messages, go straight to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
            {
                // For WM_DEVICECHANGE, WParam carries the event type, so only arrival and
                // removal-complete trigger a rescan.
                switch (m.WParam.ToInt32())
                {
                    case DBT_DEVICEARRIVAL:
                        // The task only calls Invoke, so the enumeration and SetDrivesInfo both
                        // run on the UI thread. They run once this WndProc call has returned and
                        // the message loop picks up the marshalled delegate.
                        Task.Factory.StartNew(() =>
                        {
                            this.Invoke(new MethodInvoker(delegate ()
                            {
                                List<DrivesInfo> list = DrivesListInit();
                                SetDrivesInfo(list);
                            }));
                        });
                        break;
                    case DBT_DEVICEREMOVECOMPLETE:
                        Task.Factory.StartNew(() =>
                        {
                            this.Invoke(new MethodInvoker(delegate ()
                            {
                                List<DrivesInfo> list = DrivesListInit();
                                SetDrivesInfo(list);
                            }));
                        });
                        break;
                }
            }
            // The base call always runs, so device messages are still handled normally after the
            // rescan has been queued.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Thin wrapper over GetDiskInfo, shared by the constructor's startup task and the
        /// device-change handler.
        /// </summary>
        private List<DrivesInfo> DrivesListInit()
        {
            List<DrivesInfo> list = GetDiskInfo();
            return list;
        }

        /// <summary>
        /// Pushes a fresh volume list into the three step forms that show drives (slots 0, 1 and
        /// 3), then brings _diskInfoList into line with it. _diskInfoList holds one entry per
        /// physical disk for the cloning and regeneration tools.
        /// </summary>
        private void SetDrivesInfo(List<DrivesInfo> list)
        {
            ((_workForms[0] as NormalModeForm1)).SetDrivesInfo(list);
            ((_workForms[1] as NormalModeForm2)).SetDrivesInfo(list);

            ((_workForms[3] as WizardModeForm1)).SetDrivesInfo(list);

            // First drops any physical disk that no longer appears in the new list, so removed
            // drives disappear from the tool forms.
            _diskInfoList.RemoveAll(diskInfo => !list.Exists(info => info.Disk == diskInfo.Disk));
            // Several volumes can share one Disk value, such as two partitions on disk 0.
            // ExistInfo makes sure each physical disk is added only once.
            foreach (DrivesInfo info in list)
            {
                if (!ExistInfo(info, _diskInfoList))
                {
                    // Builds the display name from the disk id, model and size. For example, Disk
                    // "Disk #1", Model "X" and 500 GiB give "Disk #1: X(500 GB)".
                    string name = info.Disk + ": " + info.Model + "(" + GetSizeString(info.DiskSize, 0, " ") + ")";
                    string disk = info.Disk;
                    int idx = -1;
                    // The physical disk number is the text after the last '#', so "Disk #1" yields
                    // 1.
                    int.TryParse(disk.Substring(disk.LastIndexOf('#') + 1), out idx);
                    if (idx < 0) continue;
                    _diskInfoList.Add(new DiskInfo(name, disk, idx, info.DiskSize));
                }
            }
        }

        /// <summary>
        /// Linear search by Disk string. It returns true as soon as any entry in diskInfoList has
        /// the same Disk as info.
        /// </summary>
        private bool ExistInfo(DrivesInfo info, List<DiskInfo> diskInfoList)
        {
            foreach (DiskInfo diskInfo in diskInfoList)
            {
                if (info.Disk == diskInfo.Disk)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Lists ready fixed and removable volumes with DriveInfo. It then walks WMI from
        /// Win32_DiskDrive to its partitions and their logical disks to attach the physical disk
        /// model, size, disk and partition ids and a system flag to each volume. Volumes that WMI
        /// never matches keep only the DriveInfo fields.
        /// </summary>
        private List<DrivesInfo> GetDiskInfo()
        {
            List<DrivesInfo> driveInfoList = new List<DrivesInfo>();
            DriveInfo[] drivesInfo = DriveInfo.GetDrives();
            foreach (DriveInfo driveInfo in drivesInfo)
            {
                // Drives that are not ready are skipped up front, because reading VolumeLabel,
                // DriveFormat or sizes on them throws.
                if (driveInfo.IsReady && (driveInfo.DriveType == DriveType.Fixed || driveInfo.DriveType == DriveType.Removable))
                {
                    DrivesInfo diskInfo = new DrivesInfo();
                    diskInfo.IsReady = driveInfo.IsReady;
                    diskInfo.VolumeName = driveInfo.VolumeLabel;
                    diskInfo.FileSystem = driveInfo.DriveFormat;
                    diskInfo.Name = driveInfo.Name;
                    diskInfo.Size = driveInfo.TotalSize;
                    diskInfo.FreeSpace = driveInfo.TotalFreeSpace;
                    diskInfo.DriveType = driveInfo.DriveType;
                    driveInfoList.Add(diskInfo);
                }
            }

            // The system folder path is later tested against each logical disk name to flag the
            // volume that holds the system.
            string systemPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
            if (systemPath.Length == 0) systemPath = "/";   // Mono 下取不到系统目录，系统在根分区
            using (ManagementClass managementClass = new ManagementClass("Win32_DiskDrive"))
            {
                ManagementObjectCollection managementObjCollection = managementClass.GetInstances();
                foreach (ManagementObject managementObject in managementObjCollection)
                {
                    string model = managementObject.Properties["Model"].Value != null ? managementObject.Properties["Model"].Value.ToString() : null;
                    // Convert.ToInt64 turns a missing Size value into 0 rather than throwing.
                    long diskSize = Convert.ToInt64(managementObject.Properties["Size"].Value);

                    foreach (ManagementObject partitionInstance in managementObject.GetRelated("Win32_DiskPartition"))
                    {
                        string partitionName = partitionInstance.Properties["Name"].Value != null ? partitionInstance.Properties["Name"].Value.ToString() : null;
                        string partitionDeviceID = partitionInstance.Properties["DeviceID"].Value != null ? partitionInstance.Properties["DeviceID"].Value.ToString() : null;
                        // Each partition can map to logical disks. Name here is the drive letter
                        // with a colon, such as "C:".
                        foreach (ManagementBaseObject logicalInstance in partitionInstance.GetRelated("Win32_LogicalDisk"))
                        {
                            string logicalDeviceID = logicalInstance.Properties["Name"].Value != null ? logicalInstance.Properties["Name"].Value.ToString() : null;
                            string logicalVolumeName = logicalInstance.Properties["VolumeName"].Value != null ? logicalInstance.Properties["VolumeName"].Value.ToString() : null;

                            string logicalSize = logicalInstance.Properties["Size"].Value != null ? logicalInstance.Properties["Size"].Value.ToString() : null;
                            string logicalFileSystem = logicalInstance.Properties["FileSystem"].Value != null ? logicalInstance.Properties["FileSystem"].Value.ToString() : null;
                            string logicalFreeSpace = logicalInstance.Properties["FreeSpace"].Value != null ? logicalInstance.Properties["FreeSpace"].Value.ToString() : null;

                            // For example, "C:\Windows\system32" starts with "C:", so the C:
                            // volume is flagged as system.
                            bool isSystem = systemPath.StartsWith(logicalDeviceID);

                            foreach (DrivesInfo info in driveInfoList)
                            {
                                // A volume matches when its drive letter and its volume label both
                                // agree with the WMI logical disk.
                                if (info.Name[0] == logicalDeviceID[0] && info.VolumeName == logicalVolumeName)
                                {
                                    info.Model = model;
                                    info.DiskSize = diskSize;
                                    // WMI partition names have the form "Disk #0, Partition #1".
                                    // Splitting on an ASCII or full-width comma gives the disk
                                    // part here and the partition part (with its leading space)
                                    // next.
                                    info.Disk = partitionName.Split('，', ',')[0];
                                    info.Partition = partitionName.Split('，', ',')[1];
                                    // Replaces the DriveInfo name "C:\" with the WMI form "C:".
                                    // The first character stays the drive letter, so later
                                    // comparisons on Name[0] still work.
                                    info.Name = logicalDeviceID;
                                    info.IsSystem = isSystem;
                                }
                            }
                        }
                    }
                }
            }

            return driveInfoList;
        }

        /// <summary>
        /// Formats a byte count with binary units. Bytes, KB and MB switch at 1024, but GB switches
        /// to TB at 1000. For example, 500 GiB gives "500 GB", while 1000 GiB gives 0.977 TB, which
        /// shows as "1 TB" with digits 0.
        /// </summary>
        public static string GetSizeString(ulong size, int digits, string space = "")
        {
            double kb = size / 1024.0;
            double mb = kb / 1024.0;
            double gb = mb / 1024.0;
            double tb = gb / 1024.0;

            if (size < (ulong)1024)
                return Math.Round((double)size, digits).ToString() + space + "B";
            else if (kb < 1024)
                return Math.Round(kb, digits).ToString() + space + "KB";
            else if (mb < 1024)
                return Math.Round(mb, digits).ToString() + space + "MB";
            else if (gb < 1000)
                return Math.Round(gb, digits).ToString() + space + "GB";
            else
                return Math.Round(tb, digits).ToString() + space + "TB";
        }

        /// <summary>
        /// Same formatting as the ulong overload, for signed sizes such as DrivesInfo.DiskSize. A
        /// negative size is below 1024, so it prints as bytes.
        /// </summary>
        public static string GetSizeString(long size, int digits, string space = "")
        {
            double kb = size / 1024.0;
            double mb = kb / 1024.0;
            double gb = mb / 1024.0;
            double tb = gb / 1024.0;

            if (size < (long)1024)
                return Math.Round((double)size, digits).ToString() + space + "B";
            else if (kb < 1024)
                return Math.Round(kb, digits).ToString() + space + "KB";
            else if (mb < 1024)
                return Math.Round(mb, digits).ToString() + space + "MB";
            else if (gb < 1000)
                return Math.Round(gb, digits).ToString() + space + "GB";
            else
                return Math.Round(tb, digits).ToString() + space + "TB";
        }

        /// <summary>
        /// 查找第一个根目录层
        /// </summary>
        public static int AddParentDisk(ZoomControlEx parent, DrivesInfo dd)
        {
            // Returns the insert position for a partition row under its disk's root row: the index
            // of the next root item after that disk, or -1 to append at the end.
            int index = -1;
            List<ListItemEx> list = parent.Items;
            for (int j = 0; j < list.Count; j++)
            {
                // Disk root rows are tagged with the disk id string, so the match is on
                // Tag.ToString(). For items [Disk #0, C:, D:, Disk #1, E:] and dd.Disk "Disk #0",
                // the result is 3. A new row then lands before the Disk #1 group.
                if (list[j].Tag.ToString() == dd.Disk)
                {
                    for (int i = j + 1; i < list.Count; i++)
                    {
                        if (list[i].IsRootItem)
                        {
                            index = i;
                            break;
                        }
                    }
                    // If the matching disk is the last group, no later root row exists and -1 is
                    // returned, so the caller appends.
                    return index;
                }
            }
            //将上层目录给存储进去,调用相同方法，这样上层目录会显示在第一个
            string text1 = dd.Disk + ": " + dd.Model + "(" + GetSizeString(dd.DiskSize, 0, " ") + ")";
            // When the disk has no root row yet, one is appended now and -1 is returned, so the
            // caller's partition row follows it at the end.
            ListItemEx li = ListItemEx_Add(parent, text1, "", "", "", dd.Disk, true, -1);
            return index;
        }

        /// <summary>
        /// Creates a list row with an icon chosen from its tag, then appends it when idx is -1 or
        /// inserts it at idx. Images load from _pathicon, so the constructor must have set that
        /// path before this static method is called.
        /// </summary>
        public static ListItemEx ListItemEx_Add(ZoomControlEx parent, string text1, string text2, string text3, string text4,
            object tag, bool isRootItem, int idx)
        {
            ListItemEx li = new ListItemEx();
            // Volume tags get a system, removable or ordinary partition icon. The two fixed string
            // tags get their own icons, and any other tag (such as a disk id on a root row) gets
            // the disk icon.
            if (tag is DrivesInfo)
            {
                DrivesInfo dd = tag as DrivesInfo;
                if (dd.IsSystem)
                    li.Icon1 = Image.FromFile(_pathicon + "normalMode/partition_system.png");
                else if (dd.DriveType == DriveType.Removable)
                    li.Icon1 = Image.FromFile(_pathicon + "normalMode/partition_usb.png");
                else
                    li.Icon1 = Image.FromFile(_pathicon + "normalMode/partition_ordinary.png");
            }
            else if (tag.ToString() == "桌面")
                li.Icon1 = Image.FromFile(_pathicon + "normalMode/partition_desktop.png");
            else if (tag.ToString() == "回收站")
                li.Icon1 = Image.FromFile(_pathicon + "normalMode/partition_easybin.png");
            else
                li.Icon1 = Image.FromFile(_pathicon + "normalMode/partition_disk.png");
            li.Text1 = text1;
            li.Text2 = text2;
            li.Text3 = text3;
            li.Text4 = text4;
            li.Tag = tag;
            li.IsRootItem = isRootItem;
            if (idx == -1)
                parent.AddItem(li);
            else
                parent.InsertItem(idx, li);

            return li;
        }

        /// <summary>
        /// Set only when the startup drive list has been applied. Until then NextFormConditional
        /// refuses to advance.
        /// </summary>
        private bool _isInitOk = false;

        /// <summary>
        /// Machine code from FingerPrint.Value, written on a background task. Timers treat an empty
        /// value as not ready yet.
        /// </summary>
        private string _code = string.Empty;
        private UserInfoClass _userInfo = null;

        /// <summary>
        /// True after automatic or manual activation. HasRight lets recovery through without the
        /// trial count while it is set.
        /// </summary>
        private bool _activate = false;

        /// <summary>
        /// One shared ScanInfo instance is handed to all seven step forms, so a mode, partition or
        /// file type chosen in one form is what the next step reads.
        /// </summary>
        private ScanInfo _scanningInfo = new ScanInfo();
        /// <summary>
        /// One DiskInfo per physical disk, kept in sync by SetDrivesInfo and passed to the cloning
        /// and regeneration forms.
        /// </summary>
        private List<DiskInfo> _diskInfoList = new List<DiskInfo>();
        /// <summary>
        /// While either tool flag is set, the Next label starts that tool instead of moving through
        /// the steps, and Home must close the tool first.
        /// </summary>
        private bool _isDiskCloning = false;
        private bool _isHDDRegenerator = false;
        private DiskCloningForm _diskCloningForm = null;
        private HDDRegeneratorForm _hddRegeneratorForm = null;

        /// <summary>
        /// formOrder position before the last NextForm or JumpForm. LastForm uses it so Return
        /// undoes a jump rather than always stepping back one.
        /// </summary>
        private int _lastIdx = 0;
        private bool _isNormalMode = true;
        private Form[] _workForms = new Form[7];     // 工作区，共7个 正常顺序
        /// <summary>
        /// Maps a step position to a _workForms slot. Positions 0 to 3 are the normal mode (slots
        /// 0, 1, 2, then the scan form 6), and positions 4 to 7 are the wizard (slots 3, 4, 5, then
        /// 6). Positions 0 and 4 are the starts and 3 and 7 the ends.
        /// </summary>
        private int[] formOrder = { 0, 1, 2, 6, 3, 4, 5, 6 };
        /// <summary>
        /// Current position in formOrder, not a _workForms index.
        /// </summary>
        private int _selectedFormOrderIdx = 0;

        public static string UnknownParent = "#未知父目录";
        private Color _closeEnterColor = Color.Red;
        private Color _closeDownColor = Color.FromArgb(255, 128, 128);
        private Color _topEnterColor = Color.FromArgb(102, 208, 250);
        private Color _topDownColor = Color.SteelBlue;
        private Color _bottomLeaveColor = Color.White;
        private Color _bottomEnterColor = Color.FromArgb(247, 214, 94);
        private Color _nextTextLeaveColor = Color.FromArgb(97, 218, 240);
        private Color _nextLeaveColor = Color.White;
        private Color _nextTextEnterColor = Color.FromArgb(150, 139, 46);
        private Color _nextEnterColor = Color.FromArgb(249, 211, 88);

        /// <summary>
        /// Image folder under the startup path. It is static so the static ListItemEx_Add can load
        /// icons, and it is set in the constructor.
        /// </summary>
        private static string _pathicon = string.Empty;
        /// <summary>
        /// Free-recovery quota read from the update XML by ReadXmlDownload. It stays 0 until that
        /// has run.
        /// </summary>
        private static int _recoverNum = 0;

        /// <summary>
        /// Builds the UI, then starts two background tasks: one computes the machine code and one
        /// enumerates drives. Three 500 ms UI timers poll the captured results and each stops
        /// itself once its inputs exist, so the work runs once on the UI thread.
        /// </summary>
        public MainForm(string user, string password, string key)
        {
            InitializeComponent();
            // Maximizing is limited to the primary screen's working area.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.Text = Program.Name;

            // Must be set before FormSizeInit and PageInit, which load all their images from this
            // folder.
            _pathicon = System.Windows.Forms.Application.StartupPath + "/images/";

            FormSizeInit();
            PageInit();

            Task task = Task.Factory.StartNew(() =>
            {
                _code = FingerPrint.Value();
            });

            List<DrivesInfo> driveList = null;
            Task task3 = Task.Factory.StartNew(() =>
            {
                driveList = DrivesListInit();
            });

            Timer timer = new Timer() { Interval = 500 };
            timer.Tick += (a, b) =>
            {
                // Activation waits only for the machine code. A key passed in is tried silently
                // first, and the activation dialog appears only if that fails. With no key, the
                // user label stays visible so activation can be started by clicking it.
                if (!string.IsNullOrEmpty(_code))
                {
                    timer.Stop();
                    //手动输入授权码
                    if (!string.IsNullOrWhiteSpace(key))
                    {
                        ActivationForm af = new ActivationForm(_code);
                        //自动激活
                        if (af.Activate(_code, key))
                        {
                            _activate = true;
                            lblUser.Visible = false;
                        }
                        else
                        {
                            //手动激活
                            if (af.ShowDialog() == DialogResult.OK)
                            {
                                _activate = true;
                                lblUser.Visible = false;
                            }
                        }
                    }
                    else
                    {

                        lblUser.Visible = true;
                    }
                }
            };
            timer.Start();

            Timer timer2 = new Timer() { Interval = 500 };
            timer2.Tick += (a, b) =>
            {
                // Applying the drive list is what marks initialization as complete, so Next works
                // only after this tick.
                if (driveList != null)
                {
                    timer2.Stop();
                    SetDrivesInfo(driveList);
                    _isInitOk = true;
                }
            };
            timer2.Start();

            Timer timer3 = new Timer() { Interval = 500 };
            timer3.Tick += (a, b) =>
            {
                // Needs both the code and the drives. UpdateDownload runs before InitRegister
                // because reading the update XML is what sets _recoverNum.
                if (!string.IsNullOrEmpty(_code) && driveList != null)
                {
                    timer3.Stop();
                    UpdateDownload();

                    RegisterHelper.InitRegister(_recoverNum);
                    RegisterHelper.GetProbationCount();
                }
            };
            timer3.Start();
        }

        /// <summary>
        /// Swaps the maximize button image for the current window state and centres workPanel
        /// horizontally. workPanel keeps its 890-pixel width and only follows the middle panel's
        /// height. For example, a 1200-pixel middle panel gives Left = 155.
        /// </summary>
        private void FormSizeInit()
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                pbMax.BackgroundImage = Image.FromFile(_pathicon + "mainForm/maximized.png");
                pbMax.BackColor = System.Drawing.Color.Transparent;
                workPanel.Left = (middlePanel.Width - workPanel.Width) / 2;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                pbMax.BackgroundImage = Image.FromFile(_pathicon + "mainForm/normal.png");
                pbMax.BackColor = System.Drawing.Color.Transparent;
                workPanel.Left = (middlePanel.Width - workPanel.Width) / 2;
            }
        }

        /// <summary>
        /// Background images go on first, then the three regions are set up. PageInit_Middle comes
        /// last because showing the first step form fires handlers that change the bottom bar.
        /// </summary>
        private void PageInit()
        {
            topPanel.BackgroundImage = Image.FromFile(_pathicon + "mainForm/top.png");
            bottomPanel.BackgroundImage = Image.FromFile(_pathicon + "mainForm/bottom.png");

            PageInit_Top();
            PageInit_Bottom();
            PageInit_Middle();
        }

        private void PageInit_Top()
        {
            lblLogo.Icon = Image.FromFile(_pathicon + "mainForm/logo.png");
            lblLogo.BackColor = System.Drawing.Color.Transparent;
            lblLogo.TextText = Program.Name;

            pbClose.BackgroundImage = Image.FromFile(_pathicon + "mainForm/close_01.png");
            pbClose.BackColor = System.Drawing.Color.Transparent;
            pbMin.BackgroundImage = Image.FromFile(_pathicon + "mainForm/minimized.png");
            pbMin.BackColor = System.Drawing.Color.Transparent;
            pbSet.BackgroundImage = Image.FromFile(_pathicon + "mainForm/set.png");
            pbSet.BackColor = System.Drawing.Color.Transparent;

            lblUser.Icon = Image.FromFile(_pathicon + "mainForm/user_01.png");
            lblUser.BackColor = System.Drawing.Color.Transparent;

            lblService.Icon = Image.FromFile(_pathicon + "mainForm/service.png");
            lblService.BackColor = System.Drawing.Color.Transparent;
            lblService.Visible = false;
        }

        private void PageInit_Bottom()
        {
            lblWebsite.Icon = Image.FromFile(_pathicon + "mainForm/website_01.png");
            lblWebsite.TextColor = _bottomLeaveColor;
            lblConsultant.Icon = Image.FromFile(_pathicon + "mainForm/consultant_01.png");
            lblConsultant.TextColor = _bottomLeaveColor;
            lblDiskCloning.Icon = Image.FromFile(_pathicon + "mainForm/clone_01.png");
            lblDiskCloning.TextColor = _bottomLeaveColor;
            lblReturn.Icon = Image.FromFile(_pathicon + "mainForm/return_01.png");
            lblReturn.TextColor = _bottomLeaveColor;
            lblHome.Icon = Image.FromFile(_pathicon + "mainForm/home_01.png");
            lblHome.TextColor = _bottomLeaveColor;

            if (_isNormalMode)
            {
                lblMsg.Text = "如果您不知道如何使用软件，可以切换到";
                lblSwitchMode.Text = "向导模式";
                // The link's left edge is hard-coded to sit right after the message text, whose
                // length differs between the two modes.
                lblSwitchMode.Left = 239;
            }
            else
            {
                lblMsg.Text = "如果您不想使用向导模式，可以切换到";
                lblSwitchMode.Text = "标准模式";
                lblSwitchMode.Left = 227;
            }
            lblNext.Icon = Image.FromFile(_pathicon + "mainForm/next_01.png");
            lblNext.TextText = "下一步";
            lblNext.TextColor = _nextTextLeaveColor;
            lblNext.BackColor = _nextLeaveColor;
        }

        /// <summary>
        /// Creates the six step forms and the scan form, all sharing _scanningInfo. The step forms
        /// get NextForm as their callback and the scan form gets FileNumChanged. Each form also
        /// gets a visibility handler that restyles the bottom bar.
        /// </summary>
        private void PageInit_Middle()
        {
            NormalModeForm1 form1 = new NormalModeForm1(_scanningInfo, NextForm);
            NormalModeForm2 form2 = new NormalModeForm2(_scanningInfo, NextForm);
            NormalModeForm3 form3 = new NormalModeForm3(_scanningInfo, NextForm);
            WizardModeForm1 form4 = new WizardModeForm1(_scanningInfo, NextForm);
            WizardModeForm2 form5 = new WizardModeForm2(_scanningInfo, NextForm);
            WizardModeForm3 form6 = new WizardModeForm3(_scanningInfo, NextForm);
            OnScanForm form7 = new OnScanForm(_scanningInfo, FileNumChanged);
            form1.VisibleChanged += new EventHandler(Form1_VisibleChanged);
            form2.VisibleChanged += new EventHandler(Form2_VisibleChanged);
            form3.VisibleChanged += new EventHandler(Form3_VisibleChanged);
            form4.VisibleChanged += new EventHandler(Form4_VisibleChanged);
            form5.VisibleChanged += new EventHandler(Form5_VisibleChanged);
            form6.VisibleChanged += new EventHandler(Form6_VisibleChanged);
            form7.VisibleChanged += new EventHandler(Form7_VisibleChanged);

            _workForms[0] = form1;
            _workForms[1] = form2;
            _workForms[2] = form3;
            _workForms[3] = form4;
            _workForms[4] = form5;
            _workForms[5] = form6;
            _workForms[6] = form7;

            // Slots 0 to 5 are embedded as child windows of workPanel and sized to fill it.
            for (var i = 0; i < 6; i++)
            {
                _workForms[i].BackColor = middlePanel.BackColor;
                _workForms[i].TopLevel = false;
                _workForms[i].Parent = workPanel;
                _workForms[i].Size = workPanel.Size;
                _workForms[i].Top = 0;
                _workForms[i].Left = 0;
            }

            // The scan form is parented to middlePanel instead, so it can use the full middle area
            // while Form7_VisibleChanged hides workPanel.
            form7.BackColor = middlePanel.BackColor;
            form7.TopLevel = false;
            form7.Parent = middlePanel;
            form7.Size = middlePanel.Size;
            form7.Top = 0;
            form7.Left = 0;

            // Shows the first step of the current mode: position 0 (normal) or 4 (wizard).
            if (_isNormalMode)
                _selectedFormOrderIdx = 0;
            else
                _selectedFormOrderIdx = 4;
            ShowForm(formOrder[_selectedFormOrderIdx]);
        }

        /// <summary>
        /// Typed access to slot 6, which always holds the OnScanForm created in PageInit_Middle.
        /// </summary>
        private OnScanForm ScanForm
        {
            get
            {
                return (_workForms[6] as OnScanForm);
            }
        }

        /// <summary>
        /// Hides every other slot before showing idx. Hide handlers reset shared bottom-bar
        /// controls such as lblReturn and msgPanel, and the show handler then sets them for the new
        /// step. Reversing the order would let a hide undo the show.
        /// </summary>
        private void ShowForm(int idx)
        {
            for (var i = 0; i < _workForms.Length; i++)
            {
                if (i == idx) { continue; }
                _workForms[i].Visible = false;
            }
            _workForms[idx].Visible = true;
        }

        /// <summary>
        /// Keeps the embedded step forms, and any tool form added to workPanel, the same size as
        /// the panel. Non-form children are skipped.
        /// </summary>
        private void workPanel_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control control in workPanel.Controls)
            {
                Form innerForm = control as Form;
                if (innerForm == null)
                {
                    continue;
                }
                innerForm.Size = workPanel.Size;
            }
        }

        /// <summary>
        /// Same resizing for children of middlePanel, which in practice means the scan form and
        /// workPanel itself is skipped.
        /// </summary>
        private void middlePanel_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control control in middlePanel.Controls)
            {
                Form innerForm = control as Form;
                if (innerForm == null)
                {
                    continue;
                }
                innerForm.Size = middlePanel.Size;
            }
        }

        #region 窗体跳转

        /// <summary>
        /// Steps back one position, or returns to the position saved by the last jump. It does
        /// nothing at a mode's first step.
        /// </summary>
        private void LastForm()
        {
            if (_selectedFormOrderIdx == 0 || _selectedFormOrderIdx == 4)
                return;

            // When the position equals _lastIdx, nothing was jumped. This happens after NextForm
            // hit an end position, or after a jump was already undone, so it simply steps back
            // one.
            if (_selectedFormOrderIdx == _lastIdx)
            {
                ShowForm(formOrder[--_selectedFormOrderIdx]);
            }
            else
            {
                // Otherwise it returns to where the last step or jump started. For example, a
                // wizard jump from 4 to 6 returns straight to 4.
                _selectedFormOrderIdx = _lastIdx;
                ShowForm(formOrder[_selectedFormOrderIdx]);
            }
        }

        /// <summary>
        /// Records the current position, then advances one step unless already at an end position
        /// (3 or 7). At an end, _lastIdx still equals the position, so Return then steps back one.
        /// </summary>
        private void NextForm()
        {
            _lastIdx = _selectedFormOrderIdx;
            if (_selectedFormOrderIdx == 3 || _selectedFormOrderIdx == 7)
                return;
            ShowForm(formOrder[++_selectedFormOrderIdx]);
        }

        /// <summary>
        /// Like NextForm, but moves to any position, which lets desktop and recycle-bin scans skip
        /// the partition step.
        /// </summary>
        private void JumpForm(int idx)
        {
            _lastIdx = _selectedFormOrderIdx;
            if (_selectedFormOrderIdx == 3 || _selectedFormOrderIdx == 7)
                return;
            _selectedFormOrderIdx = idx;
            ShowForm(formOrder[_selectedFormOrderIdx]);
        }



        #endregion

        /// <summary>
        /// Step forms can call this from a worker thread. BeginInvoke queues the same checks that
        /// the Next label runs onto the UI thread without blocking the caller.
        /// </summary>
        private void NextForm(int idx)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    NextFormConditional();
                }));
            }
            else
            {
                NextFormConditional();
            }
        }

        /// <summary>
        /// Handles every press of Next. It first refuses until startup finishes, then lets an open
        /// tool start, then at the scan form runs recovery. Otherwise it validates the current step
        /// and advances one position. Branches that show a message or jump return early, so
        /// NextForm at the end runs only for validated steps.
        /// </summary>
        private void NextFormConditional()
        {
            if (!_isInitOk)
            {
                MessageForm mf = new MessageForm("初始化尚未完成，请稍等！", "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                mf.ShowDialog();
                return;
            }

            // An open cloning or regeneration tool takes over Next entirely, and the step position
            // is left unchanged.
            if (_isDiskCloning)
            {
                _diskCloningForm?.Start();
                return;
            }
            if (_isHDDRegenerator)
            {
                _hddRegeneratorForm?.Start();
                return;
            }

            // At the scan form, Next means recover. It runs only if HasRight allows this many
            // files, and never advances.
            if (_selectedFormOrderIdx == 3 || _selectedFormOrderIdx == 7)
            {
                if (HasRight())
                {
                    ScanForm.RestoreFile();
                }
                return;
            }
            if (_selectedFormOrderIdx == 0)
            {
                // Desktop and recycle-bin scans need no partition, so normal mode jumps from
                // position 0 straight to the file-type step at 2.
                if (_scanningInfo.ScanMode == EnumScanMode.Desktop || _scanningInfo.ScanMode == EnumScanMode.RecycleBin)
                {
                    JumpForm(2);
                    return;
                }
                else if (_scanningInfo.ScanMode == EnumScanMode.HDDRegenerator)
                {
                    HDDRegenerator();
                    return;
                }
                else
                {
                    // Clears any earlier partition choice before the partition form reloads its
                    // list. Mobile-device mode is passed as a flag to that form.
                    _scanningInfo.DrivesName = string.Empty;
                    (_workForms[1] as NormalModeForm2).DrivesInit(_scanningInfo.ScanMode == EnumScanMode.MobileDevices);
                }
            }
            else if (_selectedFormOrderIdx == 1)
            {
                (_workForms[1] as NormalModeForm2).SetScanningInfo();
                // SetScanningInfo above copies the form's selection into _scanningInfo, so an
                // empty DrivesName means nothing valid was picked.
                if (string.IsNullOrEmpty(_scanningInfo.DrivesName))
                {
                    MessageForm mf = new MessageForm("请选择正确的磁盘分区！", "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                    mf.ShowDialog();
                    return;
                }
            }
            else if (_selectedFormOrderIdx == 2)
            {
                if (_scanningInfo.FileType == 0)
                {
                    MessageForm selected = new MessageForm("请先选择要恢复的文件类型！", "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                    selected.ShowDialog();
                    return;
                }
                // Prepares the scan form before NextForm moves to position 3, which makes it
                // visible.
                ScanForm.WaitScanDisk();
            }
            else if (_selectedFormOrderIdx == 4)
            {
                (_workForms[3] as WizardModeForm1).SetScanningInfo();
                // The wizard accepts an empty partition name only when IsMoreDisk is set.
                if (string.IsNullOrEmpty(_scanningInfo.DrivesName) && !_scanningInfo.IsMoreDisk)
                {
                    MessageForm mf = new MessageForm("请选择正确的磁盘分区！", "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                    mf.ShowDialog();
                    return;
                }
                if (_scanningInfo.ScanMode == EnumScanMode.Desktop || _scanningInfo.ScanMode == EnumScanMode.RecycleBin)
                {
                    // Wizard position 6 is slot 5, the wizard's file-type form, so these modes
                    // skip slot 4.
                    JumpForm(6);
                    return;
                }
            }
            else if (_selectedFormOrderIdx == 5)
            {

            }
            else if (_selectedFormOrderIdx == 6)
            {
                if (_scanningInfo.FileType == 0)
                {
                    MessageForm selected = new MessageForm("请先选择要恢复的文件类型！", "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                    selected.ShowDialog();
                    return;
                }
                ScanForm.WaitScanDisk();
            }
            NextForm();
        }

        /// <summary>
        /// Callback from the scan form with the number of files shown. It may run off the UI
        /// thread, so it updates the label through BeginInvoke.
        /// </summary>
        private void FileNumChanged(int num)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    lblFileNum.Text = string.Format("已显示文件：{0}个", num);
                }));
            }
            else
            {
                lblFileNum.Text = string.Format("已显示文件：{0}个", num);
            }
        }

        #region 主窗口触发事件

        /// <summary>
        /// On the first normal step, the mode-switch message replaces the Next label. Leaving the
        /// step restores Next.
        /// </summary>
        private void Form1_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as Form).Visible)
            {
                msgPanel.Visible = true;
                lblNext.Visible = false;
            }
            else
            {
                msgPanel.Visible = false;
                lblNext.Visible = true;
            }
        }

        /// <summary>
        /// Shows Return and resets Next to its arrow icon and default caption for the partition
        /// step.
        /// </summary>
        private void Form2_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as Form).Visible)
            {
                lblReturn.Visible = true;

                lblNext.Icon = Image.FromFile(_pathicon + "mainForm/next_01.png");
                lblNext.TextText = "下一步";
                lblNext.TextColor = _nextTextLeaveColor;
                lblNext.BackColor = _nextLeaveColor;
            }
            else
            {
                lblReturn.Visible = false;
            }
        }

        /// <summary>
        /// Last step before scanning: Next loses its icon and becomes the scan caption.
        /// </summary>
        private void Form3_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as Form).Visible)
            {
                lblReturn.Visible = true;

                lblNext.Icon = null;
                lblNext.TextText = "扫描";
                lblNext.TextColor = _nextTextLeaveColor;
                lblNext.BackColor = _nextLeaveColor;
            }
            else
            {
                lblReturn.Visible = false;
            }
        }

        /// <summary>
        /// On the first wizard step, the mode-switch message is shown but Next stays visible.
        /// </summary>
        private void Form4_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as Form).Visible)
            {
                msgPanel.Visible = true;

                lblNext.Icon = Image.FromFile(_pathicon + "mainForm/next_01.png");
                lblNext.TextText = "下一步";
                lblNext.TextColor = _nextTextLeaveColor;
                lblNext.BackColor = _nextLeaveColor;
            }
            else
            {
                msgPanel.Visible = false;
            }
        }

        private void Form5_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as Form).Visible)
            {
                lblReturn.Visible = true;

                lblNext.Icon = Image.FromFile(_pathicon + "mainForm/next_01.png");
                lblNext.TextText = "下一步";
                lblNext.TextColor = _nextTextLeaveColor;
                lblNext.BackColor = _nextLeaveColor;
            }
            else
            {
                lblReturn.Visible = false;
            }
        }

        private void Form6_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as Form).Visible)
            {
                lblReturn.Visible = true;

                lblNext.Icon = null;
                lblNext.TextText = "扫描";
                lblNext.TextColor = _nextTextLeaveColor;
                lblNext.BackColor = _nextLeaveColor;
            }
            else
            {
                lblReturn.Visible = false;
            }
        }

        /// <summary>
        /// While the scan form is shown, workPanel is hidden so the scan form, parented to
        /// middlePanel, is not covered. Home and the file count appear, and Next becomes the
        /// recover caption.
        /// </summary>
        private void Form7_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as Form).Visible)
            {
                workPanel.Visible = false;
                lblHome.Visible = true;
                lblFileNum.Visible = true;

                lblNext.Icon = null;
                lblNext.TextText = "恢复";
                lblNext.TextColor = _nextTextLeaveColor;
                lblNext.BackColor = _nextLeaveColor;
            }
            else
            {
                workPanel.Visible = true;
                lblHome.Visible = false;
                lblFileNum.Visible = false;
            }
        }

        #endregion

        #region 主窗口-按钮事件

        /// <summary>
        /// Drags any form from a client area. Releasing mouse capture and sending WM_SYSCOMMAND
        /// with SC_MOVE + HTCAPTION (0xF012) starts the system move loop as if the caption had been
        /// grabbed.
        /// </summary>
        public static void MoveForm(Form form1)
        {
            Win32.ReleaseCapture();
            Win32.SendMessage(form1.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);

        }

        /// <summary>
        /// The top strip and logo act as the title bar for dragging.
        /// </summary>
        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            MoveForm(this);
        }

        private void lblLogo_MouseDown(object sender, MouseEventArgs e)
        {
            MoveForm(this);
        }

        /// <summary>
        /// Enter, down and leave swap between two close images and red shades. Leave restores the
        /// default image and a transparent background.
        /// </summary>
        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "mainForm/close_01.png");
            pbClose.BackColor = System.Drawing.Color.Transparent;
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "mainForm/close_02.png");
            pbClose.BackColor = _closeEnterColor;
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "mainForm/close_02.png");
            pbClose.BackColor = _closeDownColor;
        }

        private void pbMax_MouseLeave(object sender, EventArgs e)
        {
            pbMax.BackColor = System.Drawing.Color.Transparent;
        }

        private void pbMax_MouseEnter(object sender, EventArgs e)
        {
            pbMax.BackColor = _topEnterColor;
        }

        private void pbMax_MouseDown(object sender, MouseEventArgs e)
        {
            pbMax.BackColor = _topDownColor;
        }

        private void pbMin_MouseLeave(object sender, EventArgs e)
        {
            pbMin.BackColor = System.Drawing.Color.Transparent;
        }

        private void pbMin_MouseEnter(object sender, EventArgs e)
        {
            pbMin.BackColor = _topEnterColor;
        }

        private void pbMin_MouseDown(object sender, MouseEventArgs e)
        {
            pbMin.BackColor = _topDownColor;
        }

        private void pbSet_MouseLeave(object sender, EventArgs e)
        {
            pbSet.BackColor = System.Drawing.Color.Transparent;
        }

        private void pbSet_MouseEnter(object sender, EventArgs e)
        {
            pbSet.BackColor = _topEnterColor;
        }

        private void pbSet_MouseDown(object sender, MouseEventArgs e)
        {
            pbSet.BackColor = _topDownColor;
        }

        /// <summary>
        /// Releasing the mouse returns the settings button to its hover colour, since the pointer
        /// is still over it.
        /// </summary>
        private void pbSet_MouseUp(object sender, MouseEventArgs e)
        {
            pbSet.BackColor = _topEnterColor;
        }

        private void lblUser_MouseLeave(object sender, EventArgs e)
        {
            lblUser.BackColor = System.Drawing.Color.Transparent;
        }

        private void lblUser_MouseEnter(object sender, EventArgs e)
        {
            lblUser.BackColor = _topEnterColor;
        }

        private void lblService_MouseLeave(object sender, EventArgs e)
        {
            lblService.BackColor = System.Drawing.Color.Transparent;
        }

        private void lblService_MouseEnter(object sender, EventArgs e)
        {
            lblService.BackColor = _topEnterColor;
        }

        private void lblWebsite_MouseLeave(object sender, EventArgs e)
        {
            lblWebsite.Icon = Image.FromFile(_pathicon + "mainForm/website_01.png");
            lblWebsite.TextColor = _bottomLeaveColor;
        }

        private void lblWebsite_MouseEnter(object sender, EventArgs e)
        {
            lblWebsite.Icon = Image.FromFile(_pathicon + "mainForm/website_02.png");
            lblWebsite.TextColor = _bottomEnterColor;
        }

        private void lblConsultant_MouseLeave(object sender, EventArgs e)
        {
            lblConsultant.Icon = Image.FromFile(_pathicon + "mainForm/consultant_01.png");
            lblConsultant.TextColor = _bottomLeaveColor;
        }

        private void lblConsultant_MouseEnter(object sender, EventArgs e)
        {
            lblConsultant.Icon = Image.FromFile(_pathicon + "mainForm/consultant_02.png");
            lblConsultant.TextColor = _bottomEnterColor;
        }

        private void lblDiskCloning_MouseLeave(object sender, EventArgs e)
        {
            lblDiskCloning.Icon = Image.FromFile(_pathicon + "mainForm/clone_01.png");
            lblDiskCloning.TextColor = _bottomLeaveColor;
        }

        private void lblDiskCloning_MouseEnter(object sender, EventArgs e)
        {
            lblDiskCloning.Icon = Image.FromFile(_pathicon + "mainForm/clone_02.png");
            lblDiskCloning.TextColor = _bottomEnterColor;
        }
        private void lblReturn_MouseLeave(object sender, EventArgs e)
        {
            lblReturn.Icon = Image.FromFile(_pathicon + "mainForm/return_01.png");
            lblReturn.TextColor = _bottomLeaveColor;
        }

        private void lblReturn_MouseEnter(object sender, EventArgs e)
        {
            lblReturn.Icon = Image.FromFile(_pathicon + "mainForm/return_02.png");
            lblReturn.TextColor = _bottomEnterColor;
        }

        private void lblHome_MouseLeave(object sender, EventArgs e)
        {
            lblHome.Icon = Image.FromFile(_pathicon + "mainForm/home_01.png");
            lblHome.TextColor = _bottomLeaveColor;
        }

        private void lblHome_MouseEnter(object sender, EventArgs e)
        {
            lblHome.Icon = Image.FromFile(_pathicon + "mainForm/home_02.png");
            lblHome.TextColor = _bottomEnterColor;
        }

        /// <summary>
        /// Only the default Next caption has an arrow icon to swap. The scan, recover and tool
        /// captions have none, so only the colours change.
        /// </summary>
        private void lblNext_MouseLeave(object sender, EventArgs e)
        {
            if (lblNext.TextText == "下一步")
            {
                lblNext.Icon = Image.FromFile(_pathicon + "mainForm/next_01.png");
            }
            lblNext.TextColor = _nextTextLeaveColor;
            lblNext.BackColor = _nextLeaveColor;
        }

        private void lblNext_MouseEnter(object sender, EventArgs e)
        {
            if (lblNext.TextText == "下一步")
            {
                lblNext.Icon = Image.FromFile(_pathicon + "mainForm/next_02.png");
            }
            lblNext.TextColor = _nextTextEnterColor;
            lblNext.BackColor = _nextEnterColor;
        }

        /// <summary>
        /// Left-click asks for confirmation. DialogResult is set to Cancel before Close so any code
        /// reading it after the form closes sees Cancel.
        /// </summary>
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MessageForm form = new MessageForm("是否确认关闭程序？", "提示", MsgFormButtons.OKCancel, MsgFormIcon.Information, false);
                if (form.ShowDialog() != DialogResult.OK) return;
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Toggles between normal and maximized, then FormSizeInit updates the button image and
        /// recentres workPanel. A minimized state matches neither branch.
        /// </summary>
        private void pbMax_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                FormSizeInit();
            }
        }

        private void pbMin_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Builds a new menu on each left-click and opens it just below the settings button. pbSet
        /// sits in topPanel at the form's top-left, so its Left and Top also work as form
        /// coordinates.
        /// </summary>
        private void pbSet_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //弹出菜单项
                ContextMenuStrip strip = new ContextMenuStrip();

                //创建使用教程按钮
                ToolStripMenuItem tutorialItem = new ToolStripMenuItem();
                tutorialItem.Text = "使用教程";
                tutorialItem.Click += new EventHandler(TutorialItem_Click);
                strip.Items.Add(tutorialItem);

                //创建检查更新按钮
                ToolStripMenuItem updatesItem = new ToolStripMenuItem();
                updatesItem.Text = "检查更新";
                updatesItem.Click += new EventHandler(UpdatesItem_Click);
                strip.Items.Add(updatesItem);

                //创建隐私政策按钮
                ToolStripMenuItem privacyItem = new ToolStripMenuItem();
                privacyItem.Text = "隐私政策";
                privacyItem.Click += new EventHandler(PrivacyItem_Click);
                strip.Items.Add(privacyItem);

                //创建意见反馈按钮
                ToolStripMenuItem feedbackItem = new ToolStripMenuItem();
                feedbackItem.Text = "意见反馈";
                feedbackItem.Click += new EventHandler(FeedbackItem_Click);
                strip.Items.Add(feedbackItem);

                //创建关于我们按钮
                ToolStripMenuItem aboutItem = new ToolStripMenuItem();
                aboutItem.Text = "关于我们";
                aboutItem.Click += new EventHandler(AboutItem_Click);
                strip.Items.Add(aboutItem);

                strip.Show(this, pbSet.Left, pbSet.Top + pbSet.Height);
            }
        }

        private void AboutItem_Click(object sender, EventArgs e)
        {
            AboutUsForm aboutForm = new AboutUsForm();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Decides whether the scan form's current files may be recovered. With no files it always
        /// refuses. Activation always allows. In the trial it allows only up to _recoverNum minus
        /// the files already used and records the new total. Otherwise it offers activation but
        /// still returns false, so recovery needs another press of Next after activating.
        /// </summary>
        private bool HasRight()
        {
            if (ScanForm.GetFileCount <= 0)
                return false;
            if (_activate)
            {
                return true;
            }
            else if (RegisterHelper.hasCount)//试用期间
            {
                // The two register values pass through GetUnMix before being parsed. versionMax is
                // the stored limit and versionNow the count already used.
                int versionMax = int.Parse(RegisterHelper.GetUnMix((RegisterHelper.GetCodeRegister())));
                int versionNow = int.Parse(RegisterHelper.GetUnMix((RegisterHelper.GetLRegister())));

                // For example, _recoverNum 10 and versionNow 7 leave 3. Three files are allowed
                // after confirmation and four are refused with a message.
                if (ScanForm.GetFileCount <= (_recoverNum - versionNow))
                {
                    MessageForm lastUseForm = new MessageForm("您当前可以免费恢复文件，之后必须激活才能够继续恢复！", "提示", MsgFormButtons.OKCancel, MsgFormIcon.Information, false);
                    if (lastUseForm.ShowDialog() == DialogResult.OK)
                    {
                        // The used count grows by the files about to be recovered and is written
                        // back through setMix. When it reaches versionMax, the trial flag is
                        // cleared so later recoveries need activation.
                        versionNow += ScanForm.GetFileCount;

                        RegisterHelper.SetLRecord("$L", RegisterHelper.setMix(versionNow.ToString()));
                        RegisterHelper.SetEndCount(RegisterHelper.setMix(versionMax.ToString()));


                        if (versionMax <= versionNow)
                            RegisterHelper.hasCount = false;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    MessageForm lastUseForm = new MessageForm("您只能免费恢复" + (_recoverNum - versionNow).ToString() + "个文件，请重新选择！", "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                    lastUseForm.ShowDialog();
                    return false;
                }
            }
            else
            {
                MessageForm af = new MessageForm("您必须激活才能恢复文件，是否立即激活？", "提示", MsgFormButtons.OKCancel, MsgFormIcon.Information, false);
                if (af.ShowDialog() == DialogResult.OK)
                {
                    ActivationForm activeForm = new ActivationForm(_code);
                    if (activeForm.ShowDialog() == DialogResult.OK)
                    {
                        _activate = true;
                        lblUser.Visible = false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Empty body. The PageType.Num default means callers can omit the page.
        /// </summary>
        private void Login(PageType pageType = PageType.Num)
        {
        }

        /// <summary>
        /// Opens the activation dialog with the machine code. Only an OK result marks the program
        /// activated and hides the label.
        /// </summary>
        private void lblUser_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ActivationForm af = new ActivationForm(_code);
                if (af.ShowDialog() == DialogResult.OK)
                {
                    _activate = true;
                    lblUser.Visible = false;
                }
            }
        }

        private void UpdateInfoItem_Click(object sender, EventArgs e)
        {
            Login(PageType.Update);
        }

        /// <summary>
        /// The dialog may change the user info, so the field takes back whatever the dialog holds
        /// after it closes.
        /// </summary>
        private void UserInfoItem_Click(object sender, EventArgs e)
        {
            UserInfoForm userInfoForm = new UserInfoForm(_userInfo);
            userInfoForm.ShowDialog();
            _userInfo = userInfoForm.UserInfo;
        }

        /// <summary>
        /// Changing the caption can change the label's width. Shifting Left by the old width minus
        /// the new keeps the right edge fixed. For example, 113 to 100 moves it 13 pixels right,
        /// and the service label moves the same amount.
        /// </summary>
        private void LogoutItem_Click(object sender, EventArgs e)
        {
            _userInfo = null;
            int labelUserWidth = lblUser.Width;
            lblUser.TextText = "未登录";
            int labelUserWidth2 = lblUser.Width;
            lblUser.Icon = Image.FromFile(_pathicon + "mainForm/user_01.png");
            lblUser.BackColor = System.Drawing.Color.Transparent;
            lblUser.Left = lblUser.Left + (labelUserWidth - labelUserWidth2);
            lblService.Left = lblService.Left + (labelUserWidth - labelUserWidth2);
        }

        /// <summary>
        /// Embeds a new regeneration form in workPanel over the hidden current step and restyles
        /// the bottom bar. It then sets the flag that makes Next call the tool's Start. The step
        /// position is untouched, so Home can return to the step flow.
        /// </summary>
        private void HDDRegenerator()
        {
            _hddRegeneratorForm = new HDDRegeneratorForm(_diskInfoList);
            _hddRegeneratorForm.BackColor = middlePanel.BackColor;
            _hddRegeneratorForm.TopLevel = false;
            _hddRegeneratorForm.Parent = workPanel;
            _hddRegeneratorForm.Size = workPanel.Size;
            _hddRegeneratorForm.Top = 0;
            _hddRegeneratorForm.Left = 0;
            _hddRegeneratorForm.Show();

            _workForms[formOrder[_selectedFormOrderIdx]].Visible = false;
            lblHome.Visible = true;
            lblReturn.Visible = false;
            lblFileNum.Visible = false;
            msgPanel.Visible = false;

            _isHDDRegenerator = true;

            lblNext.Icon = null;
            lblNext.TextText = "开始检测";
            lblNext.TextColor = _nextTextLeaveColor;
            lblNext.BackColor = _nextLeaveColor;
        }

        /// <summary>
        /// Opens the cloning tool unless one is already open. An open regeneration tool must agree
        /// to close first. Otherwise the scan form must agree that its scan can be dropped. The
        /// scan is only checked, not cleared, here.
        /// </summary>
        private void lblDiskCloning_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_isDiskCloning)
                    return;
                if (_isHDDRegenerator)
                {
                    if (_hddRegeneratorForm.CanClose())
                    {
                        workPanel.Controls.Remove(_hddRegeneratorForm);
                        // The tool form is removed from workPanel and disposed, and the reference
                        // and flag are cleared together, so the flag never points at a disposed
                        // form.
                        _hddRegeneratorForm.Dispose();
                        _hddRegeneratorForm = null;
                        _isHDDRegenerator = false;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (!ScanForm.CanClearScan())
                        return;
                }

                _diskCloningForm = new DiskCloningForm(_diskInfoList);
                _diskCloningForm.BackColor = middlePanel.BackColor;
                _diskCloningForm.TopLevel = false;
                _diskCloningForm.Parent = workPanel;
                _diskCloningForm.Size = workPanel.Size;
                _diskCloningForm.Top = 0;
                _diskCloningForm.Left = 0;
                _diskCloningForm.Show();

                _workForms[formOrder[_selectedFormOrderIdx]].Visible = false;
                lblHome.Visible = true;
                lblReturn.Visible = false;
                lblFileNum.Visible = false;
                msgPanel.Visible = false;

                _isDiskCloning = true;

                lblNext.Icon = null;
                lblNext.TextText = "硬盘克隆";
                lblNext.TextColor = _nextTextLeaveColor;
                lblNext.BackColor = _nextLeaveColor;
            }
        }

        #endregion

        #region 底部
        /// <summary>
        /// Return only moves between step positions. The tools hide lblReturn, so it is not used
        /// while they are open.
        /// </summary>
        private void lblReturn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                LastForm();
            }
        }

        /// <summary>
        /// Closes an open tool if it allows it, then returns to the current mode's first step and
        /// clears the scan, provided the scan form agrees. Refusal at any stage leaves everything
        /// as it was.
        /// </summary>
        private void lblHome_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_isDiskCloning)
                {
                    if (_diskCloningForm.CanClose())
                    {
                        workPanel.Controls.Remove(_diskCloningForm);
                        _diskCloningForm.Dispose();
                        _diskCloningForm = null;
                        _isDiskCloning = false;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (_isHDDRegenerator)
                {
                    if (_hddRegeneratorForm.CanClose())
                    {
                        workPanel.Controls.Remove(_hddRegeneratorForm);
                        _hddRegeneratorForm.Dispose();
                        _hddRegeneratorForm = null;
                        _isHDDRegenerator = false;
                    }
                    else
                    {
                        return;
                    }
                }

                if (ScanForm.CanClearScan())
                {
                    if (_isNormalMode)
                    {
                        _selectedFormOrderIdx = 0;
                        ShowForm(formOrder[_selectedFormOrderIdx]);
                    }
                    else
                    {

                        _selectedFormOrderIdx = 4;
                        ShowForm(formOrder[_selectedFormOrderIdx]);
                    }
                    ScanForm.ClearScan();
                }
            }
        }

        /// <summary>
        /// Flips the mode, updates the prompt and link position to match, and shows that mode's
        /// first step. Scan data in _scanningInfo is not reset here.
        /// </summary>
        private void lblSwitchMode_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _isNormalMode = !_isNormalMode;
                if (_isNormalMode)
                {

                    lblMsg.Text = "如果您不知道如何使用软件，可以切换到";
                    lblSwitchMode.Text = "向导模式";
                    lblSwitchMode.Left = 239;

                    _selectedFormOrderIdx = 0;
                    ShowForm(formOrder[_selectedFormOrderIdx]);
                }
                else
                {
                    lblMsg.Text = "如果您不想使用向导模式，可以切换到";
                    lblSwitchMode.Text = "标准模式";
                    lblSwitchMode.Left = 227;
                    _selectedFormOrderIdx = 4;
                    ShowForm(formOrder[_selectedFormOrderIdx]);
                }
            }
        }

        /// <summary>
        /// Next is handled only for the left button and goes through the same checks as the step
        /// forms' callback.
        /// </summary>
        private void lblNext_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                NextFormConditional();
            }
        }
        #endregion


        /// <summary>
        /// Opens a chat link built from Program.QQ with the shell's default handler.
        /// </summary>
        private void lblService_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string url = @"http://wpa.qq.com/msgrd?v=3&uin=" + Program.QQ + "&site=qq&menu=yes";

                Process.Start(url);
            }
        }

        private void lblWebsite_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string url = Program.Website;

                Process.Start(url);
            }
        }

        private void lblConsultant_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string url = @"http://wpa.qq.com/msgrd?v=3&uin=" + Program.QQ + "&site=qq&menu=yes";

                Process.Start(url);
            }
        }

        private void FeedbackItem_Click(object sender, EventArgs e)
        {
            string url = @"http://wpa.qq.com/msgrd?v=3&uin=" + Program.QQ + "&site=qq&menu=yes";

            Process.Start(url);
        }

        private void PrivacyItem_Click(object sender, EventArgs e)
        {
            string url = Program.PrivacyPolicy;

            Process.Start(url);
        }

        /// <summary>
        /// UpdateDownload returns false only when the server version matches, so only that case
        /// reports that the program is up to date.
        /// </summary>
        private void UpdatesItem_Click(object sender, EventArgs e)
        {
            if (!UpdateDownload())
            {
                MessageForm mf = new MessageForm("已经是最新版本了，不需要更新！", "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                mf.ShowDialog();
            }
        }

        private void TutorialItem_Click(object sender, EventArgs e)
        {
            string url = Program.Tutorial;

            Process.Start(url);
        }

        /// <summary>
        /// Returns true when something was reported or offered: a read failure (already shown by
        /// ReadXmlDownload), a newer version, or a newer version without a download link. Returns
        /// false only when the versions match. A Retry result from the download form is treated as
        /// a network failure.
        /// </summary>
        private bool UpdateDownload()
        {
            string downloadUrl = string.Empty;
            if (ReadXmlDownload(out downloadUrl))
            {
                // ReadXmlDownload also returns true with an empty path after a read failure. This
                // exits without offering an update, since the failure message was already shown.
                if (string.IsNullOrEmpty(downloadUrl))
                    return true;
            }

            if (!string.IsNullOrEmpty(downloadUrl))
            {
                MessageForm mf = new MessageForm("发现新版本，是否立即升级到最新版本？", "更新", MsgFormButtons.OKCancel, MsgFormIcon.Information, false);
                DialogResult dialogResult = mf.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    DownloadForm df = new DownloadForm(downloadUrl);
                    if (df.ShowDialog() == DialogResult.Retry)
                    {
                        MessageForm mf2 = new MessageForm("连接失败,请检查网络！", "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                        mf2.ShowDialog();
                    }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads the update XML from Program.Update. From the Update/Data node it takes the server
        /// version and the free-recovery quota into _recoverNum, and from Update/Download the link.
        /// Returns true with the link when the version differs from Program.Versions. Returns true
        /// with an empty path after any exception, and false when the versions are equal.
        /// </summary>
        private bool ReadXmlDownload(out string downloadPath)
        {
            try
            {
                string version = string.Empty;//服务器版本
                string downloadUrl = string.Empty;//下载路径
                XmlDocument xmlDoc = new XmlDocument();
                XmlReaderSettings set = new XmlReaderSettings();
                set.IgnoreComments = true;//不读注释
                XmlReader reader = XmlReader.Create(Program.Update, set);

                xmlDoc.Load(reader);
                // If the root is not named Update, root is null and the loop throws. That
                // exception lands in the catch below like a network error.
                XmlNode root = xmlDoc.SelectSingleNode("Update");
                foreach (XmlNode sonNode in root.ChildNodes)
                {
                    if (sonNode.Name == "Data")
                    {
                        foreach (XmlNode node in sonNode.ChildNodes)
                        {
                            if (node.Name == "Version")
                            {
                                version = node.InnerText;
                            }
                            else if (node.Name == "Quanxian")
                            {
                                _recoverNum = 0;
                                // A quota that fails to parse leaves _recoverNum at 0, which means
                                // no free recoveries.
                                int.TryParse(node.InnerText.Trim(), out _recoverNum);
                            }
                        }
                    }
                    else if (sonNode.Name == "Download")
                    {
                        downloadUrl = sonNode.InnerText;
                    }
                }
                reader.Close();

                if (version != Program.Versions)
                {
                    downloadPath = downloadUrl;
                    return true;
                }
            }
            catch
            {
                MessageForm mf = new MessageForm("连接失败，请检查网络！", "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
                mf.ShowDialog();
                downloadPath = string.Empty;
                return true;
            }
            downloadPath = string.Empty;
            return false;
        }

        /// <summary>
        /// Delegate shapes matching NextForm(int) and FileNumChanged(int), the callbacks the
        /// embedded forms use to report back to this window.
        /// </summary>
        public delegate void FormOperation(int idx);
        public delegate void FileInfoOperation(int num);
    }
}
