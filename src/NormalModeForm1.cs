/*
 * Turns a grid of six tiles into a picker for the recovery mode. Each tile has leave, enter and
 * down handlers that switch it between two looks: a "_01" icon on a transparent, black-text tile,
 * or a "_02" icon on a cyan, white-text tile. A left click on a tile writes a scan mode into the
 * shared ScanInfo and then calls the nextForm callback with 0. The recycle-bin tile also rebuilds
 * the drive list from the drives passed to SetDrivesInfo, so that method must run before that tile
 * can be clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    public partial class NormalModeForm1 : Form
    {
        /// <summary>
        /// Shared ScanInfo supplied by the caller; click handlers write the chosen mode and drive
        /// list into it instead of returning a result.
        /// </summary>
        private ScanInfo _scanningInfo;
        /// <summary>
        /// Callback invoked after a tile is chosen; every click handler checks it for null, so a
        /// missing callback only skips the transition, while the ScanInfo changes still happen.
        /// </summary>
        private MainForm.FormOperation _nextForm;

        /// <summary>
        /// Base folder for tile icons, built once in the constructor and reused by every hover,
        /// press and leave handler.
        /// </summary>
        private string _pathicon = string.Empty;
        /// <summary>
        /// Idle look: a transparent background lets the form show through behind the icon and black
        /// text.
        /// </summary>
        private Color _btnLeaveBackColor = Color.Transparent;
        private Color _btnLeaveTextColor = Color.Black;
        /// <summary>
        /// Hover and press fill; the same RGB (78, 212, 238) is used as the designer's border
        /// colour, so a highlighted tile blends with its own frame.
        /// </summary>
        private Color _btnEnterBackColor = Color.FromArgb(78, 212, 238);
        private Color _btnEnterTextColor = Color.White;

        /// <summary>
        /// Both arguments are stored as given with no null check; a null scanningInfo would only
        /// fail later, when a tile is left-clicked.
        /// </summary>
        public NormalModeForm1(ScanInfo scanningInfo, MainForm.FormOperation nextForm)
        {
            InitializeComponent();

            // StartupPath has no trailing separator, so the trailing '/' here is what lets the icon
            // names below be appended directly.
            _pathicon = Application.StartupPath + @"/images/";//设置图标的绝对地址

            // Kept by reference, so the caller sees every mode and drive change made here.
            _scanningInfo = scanningInfo;
            _nextForm = nextForm;

            // Image.FromFile throws if the file is missing, so every icon under images/normalMode
            // must ship with the program or the form cannot be built.
            this.lblRemoveFile.Icon = Image.FromFile(_pathicon + "normalMode/RemoveFile_01.png");
            this.lblRemoveFile.BackColor = _btnLeaveBackColor;
            this.lblRemoveFile.TextColor = _btnLeaveTextColor;
            // The border is set once here and no handler changes it, so it stays cyan while only
            // the fill, text and icon switch.
            this.lblRemoveFile.BorderColor = _btnEnterBackColor;

            this.lblFormat.Icon = Image.FromFile(_pathicon + "normalMode/Format_01.png");
            this.lblFormat.BackColor = _btnLeaveBackColor;
            this.lblFormat.TextColor = _btnLeaveTextColor;
            this.lblFormat.BorderColor = _btnEnterBackColor;

            this.lblMobile.Icon = Image.FromFile(_pathicon + "normalMode/Mobile_01.png");
            this.lblMobile.BackColor = _btnLeaveBackColor;
            this.lblMobile.TextColor = _btnLeaveTextColor;
            this.lblMobile.BorderColor = _btnEnterBackColor;

            this.lblRecycleBin.Icon = Image.FromFile(_pathicon + "normalMode/RecycleBin_01.png");
            this.lblRecycleBin.BackColor = _btnLeaveBackColor;
            this.lblRecycleBin.TextColor = _btnLeaveTextColor;
            this.lblRecycleBin.BorderColor = _btnEnterBackColor;

            this.lblHDDRegenerator.Icon = Image.FromFile(_pathicon + "normalMode/LostPartitions_01.png");//硬盘坏道
            this.lblHDDRegenerator.BackColor = _btnLeaveBackColor;
            this.lblHDDRegenerator.TextColor = _btnLeaveTextColor;
            this.lblHDDRegenerator.BorderColor = _btnEnterBackColor;

            this.lblMagicUneraser.Icon = Image.FromFile(_pathicon + "normalMode/MagicUneraser_01.png");
            this.lblMagicUneraser.BackColor = _btnLeaveBackColor;
            this.lblMagicUneraser.TextColor = _btnLeaveTextColor;
            this.lblMagicUneraser.BorderColor = _btnEnterBackColor;
        }

        /// <summary>
        /// Stays null until SetDrivesInfo is called; only the recycle-bin click reads it, and its
        /// foreach would throw if the list were still null.
        /// </summary>
        private List<DrivesInfo> _drivesInfoList;
        /// <summary>
        /// Stores the caller's list by reference, so later changes the caller makes to that list
        /// are seen at the next recycle-bin click.
        /// </summary>
        public void SetDrivesInfo(List<DrivesInfo> list)
        {
            _drivesInfoList = list;
        }

        /// <summary>
        /// Restores the idle look: "_01" icon, transparent fill and black text, matching what the
        /// constructor set up.
        /// </summary>
        private void lblRemoveFile_MouseLeave(object sender, EventArgs e)
        {
            this.lblRemoveFile.Icon = Image.FromFile(_pathicon + "normalMode/RemoveFile_01.png");
            this.lblRemoveFile.BackColor = _btnLeaveBackColor;
            this.lblRemoveFile.TextColor = _btnLeaveTextColor;
        }

        /// <summary>
        /// Applies the highlighted look with the "_02" icon; a new image is loaded from disk on
        /// each enter.
        /// </summary>
        private void lblRemoveFile_MouseEnter(object sender, EventArgs e)
        {
            this.lblRemoveFile.Icon = Image.FromFile(_pathicon + "normalMode/RemoveFile_02.png");
            this.lblRemoveFile.BackColor = _btnEnterBackColor;
            this.lblRemoveFile.TextColor = _btnEnterTextColor;
        }

        /// <summary>
        /// Press uses the same look as hover, so the tile stays highlighted while the button is
        /// held and until MouseLeave resets it.
        /// </summary>
        private void lblRemoveFile_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblRemoveFile.Icon = Image.FromFile(_pathicon + "normalMode/RemoveFile_02.png");
            this.lblRemoveFile.BackColor = _btnEnterBackColor;
            this.lblRemoveFile.TextColor = _btnEnterTextColor;
        }

        private void lblFormat_MouseLeave(object sender, EventArgs e)
        {
            this.lblFormat.Icon = Image.FromFile(_pathicon + "normalMode/Format_01.png");
            this.lblFormat.BackColor = _btnLeaveBackColor;
            this.lblFormat.TextColor = _btnLeaveTextColor;
        }

        private void lblFormat_MouseEnter(object sender, EventArgs e)
        {
            this.lblFormat.Icon = Image.FromFile(_pathicon + "normalMode/Format_02.png");
            this.lblFormat.BackColor = _btnEnterBackColor;
            this.lblFormat.TextColor = _btnEnterTextColor;
        }

        private void lblFormat_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblFormat.Icon = Image.FromFile(_pathicon + "normalMode/Format_02.png");
            this.lblFormat.BackColor = _btnEnterBackColor;
            this.lblFormat.TextColor = _btnEnterTextColor;
        }

        private void lblMobile_MouseLeave(object sender, EventArgs e)
        {
            this.lblMobile.Icon = Image.FromFile(_pathicon + "normalMode/Mobile_01.png");
            this.lblMobile.BackColor = _btnLeaveBackColor;
            this.lblMobile.TextColor = _btnLeaveTextColor;
        }

        private void lblMobile_MouseEnter(object sender, EventArgs e)
        {
            this.lblMobile.Icon = Image.FromFile(_pathicon + "normalMode/Mobile_02.png");
            this.lblMobile.BackColor = _btnEnterBackColor;
            this.lblMobile.TextColor = _btnEnterTextColor;
        }

        private void lblMobile_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblMobile.Icon = Image.FromFile(_pathicon + "normalMode/Mobile_02.png");
            this.lblMobile.BackColor = _btnEnterBackColor;
            this.lblMobile.TextColor = _btnEnterTextColor;
        }

        private void lblRecycleBin_MouseLeave(object sender, EventArgs e)
        {
            this.lblRecycleBin.Icon = Image.FromFile(_pathicon + "normalMode/RecycleBin_01.png");
            this.lblRecycleBin.BackColor = _btnLeaveBackColor;
            this.lblRecycleBin.TextColor = _btnLeaveTextColor;
        }

        private void lblRecycleBin_MouseEnter(object sender, EventArgs e)
        {
            this.lblRecycleBin.Icon = Image.FromFile(_pathicon + "normalMode/RecycleBin_02.png");
            this.lblRecycleBin.BackColor = _btnEnterBackColor;
            this.lblRecycleBin.TextColor = _btnEnterTextColor;
        }

        private void lblRecycleBin_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblRecycleBin.Icon = Image.FromFile(_pathicon + "normalMode/RecycleBin_02.png");
            this.lblRecycleBin.BackColor = _btnEnterBackColor;
            this.lblRecycleBin.TextColor = _btnEnterTextColor;
        }

        /// <summary>
        /// The file names here are "LostPartitions_*" for this tile, so renaming its image assets
        /// must keep both this pair and the constructor in step.
        /// </summary>
        private void lblHDDRegenerator_MouseLeave(object sender, EventArgs e)
        {

            this.lblHDDRegenerator.Icon = Image.FromFile(_pathicon + "normalMode/LostPartitions_01.png");
            this.lblHDDRegenerator.BackColor = _btnLeaveBackColor;
            this.lblHDDRegenerator.TextColor = _btnLeaveTextColor;
        }

        private void lblHDDRegenerator_MouseEnter(object sender, EventArgs e)
        {

            this.lblHDDRegenerator.Icon = Image.FromFile(_pathicon + "normalMode/LostPartitions_02.png");
            this.lblHDDRegenerator.BackColor = _btnEnterBackColor;
            this.lblHDDRegenerator.TextColor = _btnEnterTextColor;
        }

        private void lblHDDRegenerator_MouseDown(object sender, MouseEventArgs e)
        {

            this.lblHDDRegenerator.Icon = Image.FromFile(_pathicon + "normalMode/LostPartitions_02.png");
            this.lblHDDRegenerator.BackColor = _btnEnterBackColor;
            this.lblHDDRegenerator.TextColor = _btnEnterTextColor;
        }

        private void lblMagicUneraser_MouseLeave(object sender, EventArgs e)
        {

            this.lblMagicUneraser.Icon = Image.FromFile(_pathicon + "normalMode/MagicUneraser_01.png");
            this.lblMagicUneraser.BackColor = _btnLeaveBackColor;
            this.lblMagicUneraser.TextColor = _btnLeaveTextColor;
        }

        private void lblMagicUneraser_MouseEnter(object sender, EventArgs e)
        {

            this.lblMagicUneraser.Icon = Image.FromFile(_pathicon + "normalMode/MagicUneraser_02.png");
            this.lblMagicUneraser.BackColor = _btnEnterBackColor;
            this.lblMagicUneraser.TextColor = _btnEnterTextColor;
        }

        private void lblMagicUneraser_MouseDown(object sender, MouseEventArgs e)
        {

            this.lblMagicUneraser.Icon = Image.FromFile(_pathicon + "normalMode/MagicUneraser_02.png");
            this.lblMagicUneraser.BackColor = _btnEnterBackColor;
            this.lblMagicUneraser.TextColor = _btnEnterTextColor;
        }

        /// <summary>
        /// Only the left button acts; right or middle presses still trigger the MouseDown highlight
        /// but change nothing in ScanInfo.
        /// </summary>
        private void lblRemoveFile_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The mode is written before the callback, so it is already in place when the
                // callback runs.
                _scanningInfo.ScanMode = EnumScanMode.RemoveFile;
                // Every tile passes the same argument 0, so the callback cannot tell tiles apart
                // by it; it must read ScanMode to learn the choice.
                if (_nextForm != null) { _nextForm(0); }
            }
        }

        private void lblFormat_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _scanningInfo.ScanMode = EnumScanMode.Formated;
                if (_nextForm != null) { _nextForm(0); }
            }
        }

        private void lblMobile_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _scanningInfo.ScanMode = EnumScanMode.MobileDevices;
                if (_nextForm != null) { _nextForm(0); }
            }
        }

        /// <summary>
        /// Unlike the other tiles, this one also decides which drives to scan, filling them in from
        /// the list given to SetDrivesInfo.
        /// </summary>
        private void lblRecycleBin_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Clearing first means entries left over from an earlier selection never mix with
                // the drives chosen now.
                _scanningInfo.DrivesList.Clear();

                // These are set before the loop, so they hold even when the drive list is empty
                // or every drive is a system drive.
                _scanningInfo.IsMoreDisk = true;
                _scanningInfo.ScanMode = EnumScanMode.RecycleBin;
                // Throws if SetDrivesInfo was never called, because _drivesInfoList is then null.
                foreach (DrivesInfo drivesInfo in _drivesInfoList)
                {
                    // System drives are skipped. For example, given C (system), D and E,
                    // DrivesList becomes [D, E].
                    if (!drivesInfo.IsSystem)
                    {
                        // Overwritten on each pass, so it ends as the last non-system drive (E in
                        // the example above). If there is none, it keeps whatever value it held
                        // before.
                        _scanningInfo.DrivesName = drivesInfo.Name;
                        _scanningInfo.DrivesList.Add(drivesInfo.Name);
                    }
                }


                // Called even when no drive was added, so the next step may get an empty
                // DrivesList.
                if (_nextForm != null) { _nextForm(0); }
            }
        }

        /// <summary>
        /// Sets only the mode; DrivesList and DrivesName keep whatever an earlier recycle-bin click
        /// left in them.
        /// </summary>
        private void lblHDDRegenerator_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _scanningInfo.ScanMode = EnumScanMode.HDDRegenerator;
                if (_nextForm != null) { _nextForm(0); }
            }
        }

        /// <summary>
        /// Same pattern as the other simple tiles: set the mode, then hand off through the
        /// callback.
        /// </summary>
        private void lblMagicUneraser_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _scanningInfo.ScanMode = EnumScanMode.MagicUneraser;
                if (_nextForm != null) { _nextForm(0); }
            }
        }

    }
}
