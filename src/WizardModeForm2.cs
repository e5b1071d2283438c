/*
 * Shows the scan-mode step of a borderless wizard form: three step arrows across the top and three
 * custom radio buttons, one for each scan mode. A MouseUp on a button checks only that button and
 * writes the chosen mode into the shared ScanInfo. A double-click hands control to the caller
 * through the nextForm callback. Images are read from an images/wizardMode folder under the
 * startup path.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;

namespace DiskRecovery
{
    /// <summary>
    /// 向导模式
    /// </summary>
    public class WizardModeForm2 : Form
    {
        /// <summary>
        /// 扫描模式
        /// </summary>
        private ScanInfo _scanningInfo;
        /// <summary>
        /// Callback for leaving this step. Each double-click handler invokes it with 0, and a null
        /// value is skipped.
        /// </summary>
        private MainForm.FormOperation _nextForm;

        #region 控件声明
         
        private RadioButtonEx rbRemoveFile;
        private RadioButtonEx rbMagicUneraser;
        private RadioButtonEx rbFormat;
        private PictureBox pbArrow1;
        private PictureBox pbArrow3;
        private PictureBox pbArrow2;
        private UserLabelEx lblArrow1;
        private UserLabelEx lblArrow2;
        private UserLabelEx lblArrow3;
        #endregion

        /// <summary>
        /// Base folder for images, built in the constructor before any image is loaded.
        /// </summary>
        string _pathicon = string.Empty;

        public WizardModeForm2(ScanInfo scanningInfo, MainForm.FormOperation nextForm)
        {
            // Must run first because it creates the controls that the following lines configure.
            InitializeComponent();
            _pathicon = Application.StartupPath + "/images/";
            
            // The caller's ScanInfo is kept by reference, so the scan mode set by the MouseUp
            // handlers is visible to the caller.
            _scanningInfo = scanningInfo;
            _nextForm = nextForm;

            ArrowInit();

            #region 初始化选择扫描模式控件
            // The designer leaves the icons null and gives all three buttons the same title, so
            // the real icons, titles and descriptions are assigned here.
            rbRemoveFile.CheckedIcon = Image.FromFile(_pathicon + "wizardMode/radio_checked.png");
            rbRemoveFile.UncheckIcon = Image.FromFile(_pathicon + "wizardMode/radio_uncheck.png");
            rbRemoveFile.TitleText = "误删除扫描";
            rbRemoveFile.DescriptionText = "误删除扫描模式，适用于恢复误删除、误清空回收站、分区提示格式化、分区变成raw格式无法打开。Shift+Del彻底删除或被其他软件删除的情况。如果文件目录及文件本身没有被其他数据覆盖，可以完整的恢复整个文件。如果在误删除扫描模式下没有找到您的文件，您可以尝试使用深度扫描模式。";

            rbMagicUneraser.CheckedIcon = Image.FromFile(_pathicon + "wizardMode/radio_checked.png");
            rbMagicUneraser.UncheckIcon = Image.FromFile(_pathicon + "wizardMode/radio_uncheck.png");
            rbMagicUneraser.TitleText = "深度扫描";
            rbMagicUneraser.DescriptionText = "深度扫描模式，根据文件数据结构匹配对应的文件类型，会将磁盘上所有文件都找出来，但没有文件名。扫描的时间根据文件结构的复杂程度和磁盘本身容量的大小而定。";

            rbFormat.CheckedIcon = Image.FromFile(_pathicon + "wizardMode/radio_checked.png");
            rbFormat.UncheckIcon = Image.FromFile(_pathicon + "wizardMode/radio_uncheck.png");
            rbFormat.TitleText = "误格式化扫描";
            rbFormat.DescriptionText = "恢复格式化的分区，适用于恢复被快速格式化的分区，且这个分区在格式化前后大小未发生改变。如果是Ghost误操作导致分区变化：如四个分区变成三个分区，请在首页选取相应的硬盘再点击深度搜索。";
            #endregion
        }
        /// <summary>
        /// Marks the first two steps as done (blue background, white text) and the third as pending
        /// (grey background, black text).
        /// </summary>
        private void ArrowInit()
        {
            #region 初始化箭头
            //文件目录
            pbArrow1.BackgroundImage = Image.FromFile(_pathicon + "wizardMode/arrow_checked_01.png");
            lblArrow1.Icon = Image.FromFile(_pathicon + "wizardMode/arrow1_02.png");
            lblArrow1.BackColor = Color.FromArgb(79, 213, 238);
            lblArrow1.TextColor = Color.White;
            // Centres the label over its arrow. For example, (282 - 161) / 2 + 20 = 80 with
            // integer division, and the same formula gives 376 for arrow 2 and 642 for arrow 3.
            lblArrow1.Left = (pbArrow1.Width - lblArrow1.Width) / 2 + pbArrow1.Left;

            //扫描模式
            pbArrow2.BackgroundImage = Image.FromFile(_pathicon + "wizardMode/arrow_checked_02.png");
            lblArrow2.Icon = Image.FromFile(_pathicon + "wizardMode/arrow2_02.png");
            lblArrow2.BackColor = Color.FromArgb(79, 213, 238);
            lblArrow2.TextColor = Color.White;
            lblArrow2.Left = (pbArrow2.Width - lblArrow2.Width) / 2 + pbArrow2.Left;

            //文件类型
            pbArrow3.BackgroundImage = Image.FromFile(_pathicon + "wizardMode/arrow_uncheck_02.png");
            lblArrow3.Icon = Image.FromFile(_pathicon + "wizardMode/arrow3_01.png");
            lblArrow3.BackColor = Color.FromArgb(235, 235, 235);
            lblArrow3.TextColor = Color.Black;
            lblArrow3.Left = (pbArrow3.Width - lblArrow3.Width) / 2 + pbArrow3.Left;
            #endregion
        }

        /// <summary>
        /// The three MouseUp handlers make the buttons mutually exclusive by clearing the other
        /// two.
        /// </summary>
        private void rbRemoveFile_MouseUp(object sender, MouseEventArgs e)
        {
            rbRemoveFile.Checked = true;
            rbMagicUneraser.Checked = false;
            rbFormat.Checked = false;
            _scanningInfo.ScanMode = EnumScanMode.RemoveFile;
        }

        private void rbMagicUneraser_MouseUp(object sender, MouseEventArgs e)
        {
            rbRemoveFile.Checked = false;
            rbMagicUneraser.Checked = true;
            rbFormat.Checked = false;
            _scanningInfo.ScanMode = EnumScanMode.MagicUneraser;
        }

        private void rbFormat_MouseUp(object sender, MouseEventArgs e)
        {
            rbRemoveFile.Checked = false;
            rbMagicUneraser.Checked = false;
            rbFormat.Checked = true;
            _scanningInfo.ScanMode = EnumScanMode.Formated;
        }

        /// <summary>
        /// WinForms raises MouseUp before MouseDoubleClick, so the mode has already been stored
        /// when the callback runs.
        /// </summary>
        private void rbRemoveFile_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _nextForm?.Invoke(0);
        }
        private void rbMagicUneraser_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _nextForm?.Invoke(0);
        }
        private void rbFormat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _nextForm?.Invoke(0);
        }


        #region 界面初始化
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the images loaded with Image.FromFile are not
            // added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: arrows at y = 20, spaced 284 px apart, with the radio buttons stacked
        /// below at x = 30.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbArrow2 = new System.Windows.Forms.PictureBox();
            this.pbArrow3 = new System.Windows.Forms.PictureBox();
            this.pbArrow1 = new System.Windows.Forms.PictureBox();
            this.lblArrow3 = new DiskRecovery.UserLabelEx();
            this.lblArrow2 = new DiskRecovery.UserLabelEx();
            this.lblArrow1 = new DiskRecovery.UserLabelEx();
            this.rbFormat = new DiskRecovery.RadioButtonEx();
            this.rbMagicUneraser = new DiskRecovery.RadioButtonEx();
            this.rbRemoveFile = new DiskRecovery.RadioButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbArrow2
            // 
            this.pbArrow2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbArrow2.Location = new System.Drawing.Point(304, 20);
            this.pbArrow2.Name = "pbArrow2";
            this.pbArrow2.Size = new System.Drawing.Size(282, 35);
            this.pbArrow2.TabIndex = 5;
            this.pbArrow2.TabStop = false;
            // 
            // pbArrow3
            // 
            this.pbArrow3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbArrow3.Location = new System.Drawing.Point(588, 20);
            this.pbArrow3.Name = "pbArrow3";
            this.pbArrow3.Size = new System.Drawing.Size(282, 35);
            this.pbArrow3.TabIndex = 4;
            this.pbArrow3.TabStop = false;
            // 
            // pbArrow1
            // 
            this.pbArrow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbArrow1.Location = new System.Drawing.Point(20, 20);
            this.pbArrow1.Name = "pbArrow1";
            this.pbArrow1.Size = new System.Drawing.Size(282, 35);
            this.pbArrow1.TabIndex = 3;
            this.pbArrow1.TabStop = false;
            // 
            // lblArrow3
            // 
            this.lblArrow3.Icon = null;
            this.lblArrow3.IconRight = false;
            this.lblArrow3.LeftSpace = 0;
            this.lblArrow3.Location = new System.Drawing.Point(642, 20);
            this.lblArrow3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblArrow3.Name = "lblArrow3";
            this.lblArrow3.Size = new System.Drawing.Size(173, 35);
            this.lblArrow3.Space = 10;
            this.lblArrow3.TabIndex = 8;
            this.lblArrow3.TextColor = System.Drawing.Color.White;
            this.lblArrow3.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblArrow3.TextText = "请选择丢失的文件类型";
            // 
            // lblArrow2
            // 
            this.lblArrow2.Icon = null;
            this.lblArrow2.IconRight = false;
            this.lblArrow2.LeftSpace = 0;
            this.lblArrow2.Location = new System.Drawing.Point(374, 20);
            this.lblArrow2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new System.Drawing.Size(137, 35);
            this.lblArrow2.Space = 10;
            this.lblArrow2.TabIndex = 7;
            this.lblArrow2.TextColor = System.Drawing.Color.White;
            this.lblArrow2.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblArrow2.TextText = "请选择扫描模式";
            // 
            // lblArrow1
            // 
            this.lblArrow1.Icon = null;
            this.lblArrow1.IconRight = false;
            this.lblArrow1.LeftSpace = 0;
            this.lblArrow1.Location = new System.Drawing.Point(82, 20);
            this.lblArrow1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(161, 35);
            this.lblArrow1.Space = 10;
            this.lblArrow1.TabIndex = 6;
            this.lblArrow1.TextColor = System.Drawing.Color.White;
            this.lblArrow1.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblArrow1.TextText = "选择恢复文件的位置";
            // 
            // rbFormat
            // 
            this.rbFormat.BackColor = System.Drawing.Color.Transparent;
            this.rbFormat.Checked = false;
            this.rbFormat.CheckedIcon = null;
            this.rbFormat.CheckIconWidth = 20;
            this.rbFormat.CheckSpace = ((uint)(10u));
            this.rbFormat.CheckTop = 20;
            this.rbFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbFormat.DescriptionColor = System.Drawing.Color.DimGray;
            this.rbFormat.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbFormat.DescriptionText = "恢复格式化的分区，适用于恢复被快速格式化的分区，且这个分区在格式化前后大小未发生改变。如果是Ghost误操作导致分区变化：如四个分区变成三个分区，请在首页选取相应的硬盘再点击深度搜索。";
            this.rbFormat.Location = new System.Drawing.Point(30, 310);
            this.rbFormat.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.rbFormat.Name = "rbFormat";
            this.rbFormat.Size = new System.Drawing.Size(830, 95);
            this.rbFormat.TabIndex = 2;
            this.rbFormat.TitleColor = System.Drawing.Color.DimGray;
            this.rbFormat.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbFormat.TitleText = "误删除扫描";
            this.rbFormat.TitleTop = 15;
            this.rbFormat.UncheckIcon = null;
            this.rbFormat.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.rbFormat_MouseDoubleClick);
            this.rbFormat.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbFormat_MouseUp);
            // 
            // rbMagicUneraser
            // 
            this.rbMagicUneraser.BackColor = System.Drawing.Color.Transparent;
            this.rbMagicUneraser.Checked = false;
            this.rbMagicUneraser.CheckedIcon = null;
            this.rbMagicUneraser.CheckIconWidth = 20;
            this.rbMagicUneraser.CheckSpace = ((uint)(10u));
            this.rbMagicUneraser.CheckTop = 20;
            this.rbMagicUneraser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbMagicUneraser.DescriptionColor = System.Drawing.Color.DimGray;
            this.rbMagicUneraser.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbMagicUneraser.DescriptionText = "深度扫描模式，根据文件数据结构匹配对应的文件类型，会将磁盘上所有文件都找出来，但没有文件名。扫描的时间根据文件结构的复杂程度和磁盘本身容量的大小而定。";
            this.rbMagicUneraser.Location = new System.Drawing.Point(30, 205);
            this.rbMagicUneraser.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.rbMagicUneraser.Name = "rbMagicUneraser";
            this.rbMagicUneraser.Size = new System.Drawing.Size(830, 95);
            this.rbMagicUneraser.TabIndex = 1;
            this.rbMagicUneraser.TitleColor = System.Drawing.Color.DimGray;
            this.rbMagicUneraser.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbMagicUneraser.TitleText = "误删除扫描";
            this.rbMagicUneraser.TitleTop = 15;
            this.rbMagicUneraser.UncheckIcon = null;
            this.rbMagicUneraser.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.rbMagicUneraser_MouseDoubleClick);
            this.rbMagicUneraser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbMagicUneraser_MouseUp);
            // 
            // rbRemoveFile
            // 
            this.rbRemoveFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.rbRemoveFile.Checked = true;
            this.rbRemoveFile.CheckedIcon = null;
            this.rbRemoveFile.CheckIconWidth = 20;
            this.rbRemoveFile.CheckSpace = ((uint)(10u));
            this.rbRemoveFile.CheckTop = 20;
            this.rbRemoveFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbRemoveFile.DescriptionColor = System.Drawing.Color.DimGray;
            this.rbRemoveFile.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbRemoveFile.DescriptionText = "误删除扫描模式，适用于恢复误删除、误清空回收站、分区提示格式化、分区变成raw格式无法打开。Shift+Del彻底删除或被其他软件删除的情况。如果文件目录及文件本身没有被其他数据覆盖，可以完整的恢复整个文件。如果在误删除扫描模式下没有找到您的文件，您可以尝试使用深度扫描模式。";
            this.rbRemoveFile.Location = new System.Drawing.Point(30, 80);
            this.rbRemoveFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbRemoveFile.Name = "rbRemoveFile";
            this.rbRemoveFile.Size = new System.Drawing.Size(830, 115);
            this.rbRemoveFile.TabIndex = 0;
            this.rbRemoveFile.TitleColor = System.Drawing.Color.DimGray;
            this.rbRemoveFile.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbRemoveFile.TitleText = "误删除扫描";
            this.rbRemoveFile.TitleTop = 15;
            this.rbRemoveFile.UncheckIcon = null;
            this.rbRemoveFile.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.rbRemoveFile_MouseDoubleClick);
            this.rbRemoveFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbRemoveFile_MouseUp);
            // 
            // WizardModeForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 500);
            this.Controls.Add(this.lblArrow3);
            this.Controls.Add(this.lblArrow2);
            this.Controls.Add(this.lblArrow1);
            this.Controls.Add(this.pbArrow2);
            this.Controls.Add(this.pbArrow3);
            this.Controls.Add(this.pbArrow1);
            this.Controls.Add(this.rbFormat);
            this.Controls.Add(this.rbMagicUneraser);
            this.Controls.Add(this.rbRemoveFile);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WizardModeForm2";
            this.Text = "WizardModeForm2";
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
