/*
 * First step of the disk-recovery wizard. It lists drives in the zoom control and draws the three
 * step arrows with the first one highlighted. Later it copies the selected item's choice into the
 * shared ScanInfo. The caller must call SetDrivesInfo before the list shows anything, and before
 * SetScanningInfo handles the desktop or recycle-bin items, since both read the stored drive list.
 * Double-clicking an item calls the next-form callback.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;


namespace DiskRecovery
{
    public partial class WizardModeForm1 : Form
    {
        /// <summary>
        /// Supplied by the caller and changed in place by SetScanningInfo, so the caller sees the
        /// chosen settings.
        /// </summary>
        private ScanInfo _scanningInfo;
        private MainForm.FormOperation _nextForm;
        /// <summary>
        /// Stays null until SetDrivesInfo runs; DrivesInit and the desktop and recycle-bin branches
        /// loop over it.
        /// </summary>
        private List<DrivesInfo> _drivesInfoList = null;
        private string _pathicon = "";


        public WizardModeForm1(ScanInfo scanningInfo, MainForm.FormOperation nextForm)
        {
            InitializeComponent();
            // Image.FromFile below throws if a file is missing under this folder, which stops the
            // form from being built.
            this._pathicon = Application.StartupPath + "/images/";
            this._scanningInfo = scanningInfo;
            this._nextForm = nextForm;

            ArrowInit();

            headItem.BackColor = Color.WhiteSmoke;
            this.zoomControlEx1.CheckedIcon = Image.FromFile(_pathicon + "normalMode/right_down.png");
            this.zoomControlEx1.UncheckIcon = Image.FromFile(_pathicon + "normalMode/right.png");
            this.zoomControlEx1.ItemCheckedIcon = Image.FromFile(_pathicon + "normalMode/checked_arrow.png");
            this.zoomControlEx1.ItemCheckedColor = Color.FromArgb(110, 200, 230);
            this.zoomControlEx1.ItemEnterColor = Color.FromArgb(190, 240, 247);
            this.zoomControlEx1.ItemLeaveColor = Color.Transparent;
        }


        public void SetDrivesInfo(List<DrivesInfo> list)
        {
            this._drivesInfoList = list;
            DrivesInit();
        }

        private void DrivesInit()
        {
            // Clearing first keeps repeated SetDrivesInfo calls from adding the same drives twice.
            zoomControlEx1.ClearItem();

            foreach (DrivesInfo d in _drivesInfoList)
            {
                // Each drive gets a parent row, and a child row is added under the returned index.
                // A volume "Data" on "D:" shows as "Data(D:)".
                int rootIndex = MainForm.AddParentDisk(zoomControlEx1, d);
                MainForm.ListItemEx_Add(zoomControlEx1,
                    d.VolumeName + "(" + d.Name + ")",
                    d.FileSystem,
                    MainForm.GetSizeString(d.Size, 2, ""),
                    MainForm.GetSizeString(d.FreeSpace, 2, ""), d, false, rootIndex);
            }

            // Redraws once, after all rows are added.
            zoomControlEx1.UpdateItem();
        }

        private void ArrowInit()
        {
            pbArrow1.BackgroundImage = Image.FromFile(this._pathicon + "wizardMode/arrow_checked_01.png");

            lblArrow1.Icon = Image.FromFile(this._pathicon + "wizardMode/arrow1_02.png");
            lblArrow1.BackColor = Color.FromArgb(79, 213, 238);
            lblArrow1.TextColor = Color.White;
            // Centres the label over its arrow with integer division: (282 - 161) / 2 + 20 = 80.
            lblArrow1.Left = (pbArrow1.Width - lblArrow1.Width) / 2 + pbArrow1.Left;


            pbArrow2.BackgroundImage = Image.FromFile(this._pathicon + "wizardMode/arrow_uncheck_02.png");

            lblArrow2.Icon = Image.FromFile(this._pathicon + "wizardMode/arrow2_01.png");
            lblArrow2.BackColor = Color.FromArgb(235, 235, 235);
            lblArrow2.TextColor = Color.Black;
            // Same centring for step two: (282 - 137) / 2 + 304 = 376.
            lblArrow2.Left = (pbArrow2.Width - lblArrow2.Width) / 2 + pbArrow2.Left;

            pbArrow3.BackgroundImage = Image.FromFile(this._pathicon + "wizardMode/arrow_uncheck_02.png");

            lblArrow3.Icon = Image.FromFile(this._pathicon + "wizardMode/arrow3_01.png");
            lblArrow3.BackColor = Color.FromArgb(235, 235, 235);
            lblArrow3.TextColor = Color.Black;
            lblArrow3.Left = (pbArrow3.Width - lblArrow3.Width) / 2 + pbArrow3.Left;
        }

        private void zoomControlEx1_MouseUp(object sender, MouseEventArgs e)
        {
            // Flips the expanded state on every mouse release over the control.
            this.zoomControlEx1.Checked = !this.zoomControlEx1.Checked;
        }

        private void zoomControlEx1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void zoomControlEx1_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            // Moves the wizard on; the 0 argument is passed unchanged to the caller's callback.
            if (_nextForm != null)
                _nextForm(0);
        }

        private void zoomControlEx1_ItemClick(object sender, MouseEventArgs e)
        {

        }

        public void SetScanningInfo()
        {
            // With nothing selected the method returns and ScanInfo is left unchanged.
            ListItemEx selectedItem = zoomControlEx1.SelectedItem;

            if (selectedItem == null)
                return;

            if (selectedItem.Tag is DrivesInfo)
            {
                DrivesInfo drive = selectedItem.Tag as DrivesInfo;
                if (drive != null)
                {
                    this._scanningInfo.DrivesName = drive.Name;
                    this._scanningInfo.IsMoreDisk = false;
                    this._scanningInfo.ScanMode = EnumScanMode.RemoveFile;

                    // The comparison is lower-cased, so "NTFS" matches. Any file system other than
                    // NTFS or FAT32 leaves FileSystemType as it was.
                    if (drive.FileSystem.ToLower() == "ntfs")
                    {
                        this._scanningInfo.FileSystemType = EnumFileSystemType.NTFS;
                    }
                    else if (drive.FileSystem.ToLower() == "fat32")
                    {
                        this._scanningInfo.FileSystemType = EnumFileSystemType.FAT32;
                    }
                }
            }
            else if (selectedItem.Tag.ToString() == "桌面")
            {
                foreach (DrivesInfo drive in _drivesInfoList)
                {
                    // Takes the drive letter from the desktop path: "C:\Users\..." gives "C:".
                    // This must equal a DrivesInfo.Name exactly for FileSystemType to be set.
                    string drivename = this._scanningInfo.DesktopPath.Substring(0, 2);
                    this._scanningInfo.DrivesName = drivename;
                    this._scanningInfo.IsMoreDisk = false;
                    this._scanningInfo.ScanMode = EnumScanMode.Desktop;
                    if (drive.Name == drivename)
                    {
                        if (drive.FileSystem.ToLower() == "ntfs")
                        {
                            this._scanningInfo.FileSystemType = EnumFileSystemType.NTFS;
                        }
                        else if (drive.FileSystem.ToLower() == "fat32")
                        {
                            this._scanningInfo.FileSystemType = EnumFileSystemType.FAT32;
                        }
                        break;
                    }
                }
            }
            else if (selectedItem.Tag.ToString() == "回收站")
            {
                // The list is rebuilt from scratch on every call. It ends up holding each
                // non-system drive, and DrivesName is left as the last one added. With no
                // non-system drives the list stays empty and DrivesName is not changed.
                this._scanningInfo.DrivesList.Clear();
                foreach (DrivesInfo drive in this._drivesInfoList)
                {
                    this._scanningInfo.IsMoreDisk = true;
                    this._scanningInfo.ScanMode = EnumScanMode.RecycleBin;
                    if (!drive.IsSystem)
                    {
                        this._scanningInfo.DrivesName = drive.Name;
                        this._scanningInfo.DrivesList.Add(drive.Name);
                    }
                }
            }
        }


        private void WizardModeForm1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the control informed of the form's current height after every resize.
            this.zoomControlEx1.ParentHeight = this.Height;
        }
    }
}
