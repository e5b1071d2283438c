/*
 * Shows a wizard page where the user picks which categories of files to scan for, and stores the
 * choice as a bit mask in the ScanInfo object passed in by the caller. The constructor builds the
 * controls with InitializeComponent and then loads their icons and texts from an images folder
 * beside the executable; ArrowInit styles the three step strips across the top. Clicking a
 * category toggles it, and CheckChecked then recomputes both the select-all box and
 * ScanInfo.FileType. Clicking select-all sets all six categories at once and writes 63 or 0.
 * Because the caller keeps the same ScanInfo reference, it sees each change as soon as it is made.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
	public class WizardModeForm3 : Form
	{
		/// <summary>
		/// Base folder for every image the form loads, set in the constructor to the startup path
		/// plus "/images/".
		/// </summary>
		private string _pathicon = string.Empty;

		/// <summary>
		/// Shared with the caller; this form only writes FileType, and only from the click
		/// handlers, so the value is left as passed in until the first click.
		/// </summary>
		private ScanInfo _scanningInfo;

		private MainForm.FormOperation _nextForm;

		private UserLabelEx lblArrow1;

		private UserLabelEx lblArrow3;

		private UserLabelEx lblArrow2;

		private PictureBox pbArrow2;

		private PictureBox pbArrow3;

		private PictureBox pbArrow1;

		private CheckBoxEx ckbOther;

		private CheckBoxEx ckbVideo;

		private CheckBoxEx ckbAudio;

		private CheckBoxEx ckbRAR;

		private CheckBoxEx ckbDocument;

		private CheckBoxEx ckbPicture;

		private CheckBoxEx ckbAllFile;

		private IContainer components = null;

		public WizardModeForm3(ScanInfo scanningInfo, MainForm.FormOperation nextForm)
		{
			this.InitializeComponent();
			// Image.FromFile throws if a file is missing, so every image named below must exist
			// under this folder or the form cannot be built.
			this._pathicon = Application.StartupPath + "/images/";
			this._scanningInfo = scanningInfo;
			this._nextForm = nextForm;
			// Must run after InitializeComponent, because it reads the sizes and positions the
			// designer code assigns.
			this.ArrowInit();
			// These assignments replace the null icons and the texts set in InitializeComponent.
			this.ckbAllFile.CheckedIcon = Image.FromFile(this._pathicon + "normalMode/checked.png");
			this.ckbAllFile.UncheckIcon = Image.FromFile(this._pathicon + "normalMode/uncheck.png");
			this.ckbAllFile.Icon = Image.FromFile(this._pathicon + "normalMode/allfile.png");
			this.ckbAllFile.TitleText = "选择所有类型";
			this.ckbAllFile.DescriptionText = "扫描所有类型文件，如不清楚找回的文件类型，请勾选此项选项";
			this.ckbPicture.CheckedIcon = Image.FromFile(this._pathicon + "normalMode/checked.png");
			this.ckbPicture.UncheckIcon = Image.FromFile(this._pathicon + "normalMode/uncheck.png");
			this.ckbPicture.Icon = Image.FromFile(this._pathicon + "normalMode/picture.png");
			this.ckbPicture.TitleText = "图片";
			this.ckbPicture.DescriptionText = "常用的图片文件和图片,包括jpg,png,gif等";
			this.ckbDocument.CheckedIcon = Image.FromFile(this._pathicon + "normalMode/checked.png");
			this.ckbDocument.UncheckIcon = Image.FromFile(this._pathicon + "normalMode/uncheck.png");
			this.ckbDocument.Icon = Image.FromFile(this._pathicon + "normalMode/document.png");
			this.ckbDocument.TitleText = "文档";
			this.ckbDocument.DescriptionText = "文档类文件如office PDF等,包括doc,xls,ppt等";
			this.ckbRAR.CheckedIcon = Image.FromFile(this._pathicon + "normalMode/checked.png");
			this.ckbRAR.UncheckIcon = Image.FromFile(this._pathicon + "normalMode/uncheck.png");
			this.ckbRAR.Icon = Image.FromFile(this._pathicon + "normalMode/rar.png");
			this.ckbRAR.TitleText = "压缩";
			this.ckbRAR.DescriptionText = "常用的压缩文件,包括rar,zip,7z,cab等";
			this.ckbAudio.CheckedIcon = Image.FromFile(this._pathicon + "normalMode/checked.png");
			this.ckbAudio.UncheckIcon = Image.FromFile(this._pathicon + "normalMode/uncheck.png");
			this.ckbAudio.Icon = Image.FromFile(this._pathicon + "normalMode/audio.png");
			this.ckbAudio.TitleText = "音频";
			this.ckbAudio.DescriptionText = "常用的音乐和语音文件,包括mp3,wma等";
			this.ckbVideo.CheckedIcon = Image.FromFile(this._pathicon + "normalMode/checked.png");
			this.ckbVideo.UncheckIcon = Image.FromFile(this._pathicon + "normalMode/uncheck.png");
			this.ckbVideo.Icon = Image.FromFile(this._pathicon + "normalMode/video.png");
			this.ckbVideo.TitleText = "视频";
			this.ckbVideo.DescriptionText = "常用的视频文件,包括mp4,rmvb,avi等";
			this.ckbOther.CheckedIcon = Image.FromFile(this._pathicon + "normalMode/checked.png");
			this.ckbOther.UncheckIcon = Image.FromFile(this._pathicon + "normalMode/uncheck.png");
			this.ckbOther.Icon = Image.FromFile(this._pathicon + "normalMode/other.png");
			this.ckbOther.TitleText = "其它";
			this.ckbOther.DescriptionText = "除以上几种文件类型的文件";
		}

		private void ArrowInit()
		{
			this.pbArrow1.BackgroundImage = Image.FromFile(this._pathicon + "wizardMode/arrow_checked_01.png");
			this.lblArrow1.Icon = Image.FromFile(this._pathicon + "wizardMode/arrow1_02.png");
			this.lblArrow1.BackColor = Color.FromArgb(79, 213, 238);
			this.lblArrow1.TextColor = Color.White;
			// Centres the label over its strip using integer division: with the designer sizes,
			// (282 - 161) / 2 + 20 = 80.
			this.lblArrow1.Left = (this.pbArrow1.Width - this.lblArrow1.Width) / 2 + this.pbArrow1.Left;
			this.pbArrow2.BackgroundImage = Image.FromFile(this._pathicon + "wizardMode/arrow_checked_02.png");
			this.lblArrow2.Icon = Image.FromFile(this._pathicon + "wizardMode/arrow2_02.png");
			this.lblArrow2.BackColor = Color.FromArgb(79, 213, 238);
			this.lblArrow2.TextColor = Color.White;
			this.lblArrow2.Left = (this.pbArrow2.Width - this.lblArrow2.Width) / 2 + this.pbArrow2.Left;
			this.pbArrow3.BackgroundImage = Image.FromFile(this._pathicon + "wizardMode/arrow_checked_02.png");
			this.lblArrow3.Icon = Image.FromFile(this._pathicon + "wizardMode/arrow3_02.png");
			this.lblArrow3.BackColor = Color.FromArgb(79, 213, 238);
			this.lblArrow3.TextColor = Color.White;
			this.lblArrow3.Left = (this.pbArrow3.Width - this.lblArrow3.Width) / 2 + this.pbArrow3.Left;
		}

		/// <summary>
		/// Toggles on mouse-up for any button, since e is not checked. Setting Checked in code does
		/// not raise MouseUp, so CheckedAll triggers no category handler and FileType has to be
		/// written here.
		/// </summary>
		private void ckbAllFile_MouseUp(object sender, MouseEventArgs e)
		{
			this.ckbAllFile.Checked = !this.ckbAllFile.Checked;
			this.CheckedAll(this.ckbAllFile.Checked);
			if (this.ckbAllFile.Checked)
			{
				// 63 is 1|2|4|8|16|32, the same mask CheckChecked builds when all six categories
				// are checked.
				this._scanningInfo.FileType = 63;
			}
			else
			{
				this._scanningInfo.FileType = 0;
			}
		}

		private void ckbPicture_MouseUp(object sender, MouseEventArgs e)
		{
			this.ckbPicture.Checked = !this.ckbPicture.Checked;
			// Toggle first, then recompute, so the mask reflects the new state.
			this.CheckChecked();
		}

		private void ckbDocument_MouseUp(object sender, MouseEventArgs e)
		{
			this.ckbDocument.Checked = !this.ckbDocument.Checked;
			this.CheckChecked();
		}

		private void ckbRAR_MouseUp(object sender, MouseEventArgs e)
		{
			this.ckbRAR.Checked = !this.ckbRAR.Checked;
			this.CheckChecked();
		}

		private void ckbAudio_MouseUp(object sender, MouseEventArgs e)
		{
			this.ckbAudio.Checked = !this.ckbAudio.Checked;
			this.CheckChecked();
		}

		private void ckbVideo_MouseUp(object sender, MouseEventArgs e)
		{
			this.ckbVideo.Checked = !this.ckbVideo.Checked;
			this.CheckChecked();
		}

		private void ckbOther_MouseUp(object sender, MouseEventArgs e)
		{
			this.ckbOther.Checked = !this.ckbOther.Checked;
			this.CheckChecked();
		}

		private void CheckedAll(bool ckb)
		{
			this.ckbPicture.Checked = ckb;
			this.ckbDocument.Checked = ckb;
			this.ckbRAR.Checked = ckb;
			this.ckbAudio.Checked = ckb;
			this.ckbVideo.Checked = ckb;
			this.ckbOther.Checked = ckb;
		}

		private void CheckChecked()
		{
			// Select-all stays checked only while all six categories are checked; unchecking any
			// one clears it.
			if (this.ckbPicture.Checked && this.ckbDocument.Checked && this.ckbRAR.Checked && this.ckbAudio.Checked && this.ckbVideo.Checked && this.ckbOther.Checked)
			{
				this.ckbAllFile.Checked = true;
			}
			else
			{
				this.ckbAllFile.Checked = false;
			}
			// One bit per category: Picture 1, Document 2, RAR 4, Audio 8, Video 16, Other 32. For
			// example, Picture and Audio alone give 1|8 = 9.
			this._scanningInfo.FileType = ((this.ckbPicture.Checked ? 1 : 0) | (this.ckbDocument.Checked ? 2 : 0) | (this.ckbRAR.Checked ? 4 : 0) | (this.ckbAudio.Checked ? 8 : 0) | (this.ckbVideo.Checked ? 16 : 0) | (this.ckbOther.Checked ? 32 : 0));
		}

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in the code shown, so base.Dispose does the work of
			// disposing the child controls.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-style setup: every checkbox starts checked, the four smaller checkboxes sit in
		/// two columns, and each one's MouseUp is wired to its own handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblArrow1 = new UserLabelEx();
			this.lblArrow3 = new UserLabelEx();
			this.lblArrow2 = new UserLabelEx();
			this.pbArrow2 = new PictureBox();
			this.pbArrow3 = new PictureBox();
			this.pbArrow1 = new PictureBox();
			this.ckbOther = new CheckBoxEx();
			this.ckbVideo = new CheckBoxEx();
			this.ckbAudio = new CheckBoxEx();
			this.ckbRAR = new CheckBoxEx();
			this.ckbDocument = new CheckBoxEx();
			this.ckbPicture = new CheckBoxEx();
			this.ckbAllFile = new CheckBoxEx();
			((System.ComponentModel.ISupportInitialize)this.pbArrow2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pbArrow3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pbArrow1).BeginInit();
			base.SuspendLayout();
			this.lblArrow1.Icon = null;
			this.lblArrow1.IconRight = false;
			this.lblArrow1.LeftSpace = 0;
			this.lblArrow1.Location = new Point(65, 20);
			this.lblArrow1.Margin = new Padding(3, 6, 3, 6);
			this.lblArrow1.Name = "lblArrow1";
			this.lblArrow1.Size = new Size(161, 35);
			this.lblArrow1.Space = 10;
			this.lblArrow1.TabIndex = 12;
			this.lblArrow1.TextColor = Color.White;
			this.lblArrow1.TextFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblArrow1.TextText = "选择恢复文件的位置";
			this.lblArrow3.Icon = null;
			this.lblArrow3.IconRight = false;
			this.lblArrow3.LeftSpace = 0;
			this.lblArrow3.Location = new Point(611, 20);
			this.lblArrow3.Margin = new Padding(3, 8, 3, 8);
			this.lblArrow3.Name = "lblArrow3";
			this.lblArrow3.Size = new Size(173, 35);
			this.lblArrow3.Space = 10;
			this.lblArrow3.TabIndex = 14;
			this.lblArrow3.TextColor = Color.White;
			this.lblArrow3.TextFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblArrow3.TextText = "请选择丢失的文件类型";
			this.lblArrow2.Icon = null;
			this.lblArrow2.IconRight = false;
			this.lblArrow2.LeftSpace = 0;
			this.lblArrow2.Location = new Point(350, 20);
			this.lblArrow2.Margin = new Padding(3, 8, 3, 8);
			this.lblArrow2.Name = "lblArrow2";
			this.lblArrow2.Size = new Size(137, 35);
			this.lblArrow2.Space = 10;
			this.lblArrow2.TabIndex = 13;
			this.lblArrow2.TextColor = Color.White;
			this.lblArrow2.TextFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblArrow2.TextText = "请选择扫描模式";
			this.pbArrow2.BackgroundImageLayout = ImageLayout.Stretch;
			this.pbArrow2.Location = new Point(304, 20);
			this.pbArrow2.Name = "pbArrow2";
			this.pbArrow2.Size = new Size(282, 35);
			this.pbArrow2.TabIndex = 11;
			this.pbArrow2.TabStop = false;
			this.pbArrow3.BackgroundImageLayout = ImageLayout.Stretch;
			this.pbArrow3.Location = new Point(588, 20);
			this.pbArrow3.Name = "pbArrow3";
			this.pbArrow3.Size = new Size(282, 35);
			this.pbArrow3.TabIndex = 10;
			this.pbArrow3.TabStop = false;
			this.pbArrow1.BackgroundImageLayout = ImageLayout.Stretch;
			this.pbArrow1.Location = new Point(20, 20);
			this.pbArrow1.Name = "pbArrow1";
			this.pbArrow1.Size = new Size(282, 35);
			this.pbArrow1.TabIndex = 9;
			this.pbArrow1.TabStop = false;
			this.ckbOther.Checked = true;
			this.ckbOther.CheckedIcon = null;
			this.ckbOther.CheckIconWidth = 20;
			this.ckbOther.CheckSpace = 10;
			this.ckbOther.CheckTop = 15;
			this.ckbOther.Cursor = Cursors.Hand;
			this.ckbOther.DescriptionColor = Color.DimGray;
			this.ckbOther.DescriptionFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbOther.DescriptionText = "常用的图片文件和图片";
			this.ckbOther.Font = new Font("微软雅黑", 9f);
			this.ckbOther.Icon = null;
			this.ckbOther.IconWidth = 48;
			this.ckbOther.Location = new Point(460, 340);
			this.ckbOther.Margin = new Padding(3, 4, 3, 4);
			this.ckbOther.Name = "ckbOther";
			this.ckbOther.Size = new Size(360, 57);
			this.ckbOther.TabIndex = 29;
			this.ckbOther.TitleColor = Color.Black;
			this.ckbOther.TitleFont = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbOther.TitleText = "其它";
			this.ckbOther.TitleTop = 2;
			this.ckbOther.UncheckIcon = null;
			this.ckbOther.MouseUp += this.ckbOther_MouseUp;
			this.ckbVideo.Checked = true;
			this.ckbVideo.CheckedIcon = null;
			this.ckbVideo.CheckIconWidth = 20;
			this.ckbVideo.CheckSpace = 10;
			this.ckbVideo.CheckTop = 15;
			this.ckbVideo.Cursor = Cursors.Hand;
			this.ckbVideo.DescriptionColor = Color.DimGray;
			this.ckbVideo.DescriptionFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbVideo.DescriptionText = "常用的图片文件和图片";
			this.ckbVideo.Font = new Font("微软雅黑", 9f);
			this.ckbVideo.Icon = null;
			this.ckbVideo.IconWidth = 48;
			this.ckbVideo.Location = new Point(460, 260);
			this.ckbVideo.Margin = new Padding(3, 4, 3, 4);
			this.ckbVideo.Name = "ckbVideo";
			this.ckbVideo.Size = new Size(360, 57);
			this.ckbVideo.TabIndex = 28;
			this.ckbVideo.TitleColor = Color.Black;
			this.ckbVideo.TitleFont = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbVideo.TitleText = "视频";
			this.ckbVideo.TitleTop = 2;
			this.ckbVideo.UncheckIcon = null;
			this.ckbVideo.MouseUp += this.ckbVideo_MouseUp;
			this.ckbAudio.Checked = true;
			this.ckbAudio.CheckedIcon = null;
			this.ckbAudio.CheckIconWidth = 20;
			this.ckbAudio.CheckSpace = 10;
			this.ckbAudio.CheckTop = 15;
			this.ckbAudio.Cursor = Cursors.Hand;
			this.ckbAudio.DescriptionColor = Color.DimGray;
			this.ckbAudio.DescriptionFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbAudio.DescriptionText = "常用的图片文件和图片";
			this.ckbAudio.Font = new Font("微软雅黑", 9f);
			this.ckbAudio.Icon = null;
			this.ckbAudio.IconWidth = 48;
			this.ckbAudio.Location = new Point(460, 180);
			this.ckbAudio.Margin = new Padding(3, 4, 3, 4);
			this.ckbAudio.Name = "ckbAudio";
			this.ckbAudio.Size = new Size(360, 57);
			this.ckbAudio.TabIndex = 27;
			this.ckbAudio.TitleColor = Color.Black;
			this.ckbAudio.TitleFont = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbAudio.TitleText = "音频";
			this.ckbAudio.TitleTop = 2;
			this.ckbAudio.UncheckIcon = null;
			this.ckbAudio.MouseUp += this.ckbAudio_MouseUp;
			this.ckbRAR.Checked = true;
			this.ckbRAR.CheckedIcon = null;
			this.ckbRAR.CheckIconWidth = 20;
			this.ckbRAR.CheckSpace = 10;
			this.ckbRAR.CheckTop = 15;
			this.ckbRAR.Cursor = Cursors.Hand;
			this.ckbRAR.DescriptionColor = Color.DimGray;
			this.ckbRAR.DescriptionFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbRAR.DescriptionText = "常用的图片文件和图片";
			this.ckbRAR.Font = new Font("微软雅黑", 9f);
			this.ckbRAR.Icon = null;
			this.ckbRAR.IconWidth = 48;
			this.ckbRAR.Location = new Point(40, 340);
			this.ckbRAR.Margin = new Padding(3, 4, 3, 4);
			this.ckbRAR.Name = "ckbRAR";
			this.ckbRAR.Size = new Size(360, 57);
			this.ckbRAR.TabIndex = 26;
			this.ckbRAR.TitleColor = Color.Black;
			this.ckbRAR.TitleFont = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbRAR.TitleText = "压缩";
			this.ckbRAR.TitleTop = 2;
			this.ckbRAR.UncheckIcon = null;
			this.ckbRAR.MouseUp += this.ckbRAR_MouseUp;
			this.ckbDocument.Checked = true;
			this.ckbDocument.CheckedIcon = null;
			this.ckbDocument.CheckIconWidth = 20;
			this.ckbDocument.CheckSpace = 10;
			this.ckbDocument.CheckTop = 15;
			this.ckbDocument.Cursor = Cursors.Hand;
			this.ckbDocument.DescriptionColor = Color.DimGray;
			this.ckbDocument.DescriptionFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbDocument.DescriptionText = "常用的图片文件和图片";
			this.ckbDocument.Font = new Font("微软雅黑", 9f);
			this.ckbDocument.Icon = null;
			this.ckbDocument.IconWidth = 48;
			this.ckbDocument.Location = new Point(40, 260);
			this.ckbDocument.Margin = new Padding(3, 4, 3, 4);
			this.ckbDocument.Name = "ckbDocument";
			this.ckbDocument.Size = new Size(360, 57);
			this.ckbDocument.TabIndex = 25;
			this.ckbDocument.TitleColor = Color.Black;
			this.ckbDocument.TitleFont = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbDocument.TitleText = "文档";
			this.ckbDocument.TitleTop = 2;
			this.ckbDocument.UncheckIcon = null;
			this.ckbDocument.MouseUp += this.ckbDocument_MouseUp;
			this.ckbPicture.Checked = true;
			this.ckbPicture.CheckedIcon = null;
			this.ckbPicture.CheckIconWidth = 20;
			this.ckbPicture.CheckSpace = 10;
			this.ckbPicture.CheckTop = 15;
			this.ckbPicture.Cursor = Cursors.Hand;
			this.ckbPicture.DescriptionColor = Color.DimGray;
			this.ckbPicture.DescriptionFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbPicture.DescriptionText = "常用的图片文件和图片";
			this.ckbPicture.Font = new Font("微软雅黑", 9f);
			this.ckbPicture.Icon = null;
			this.ckbPicture.IconWidth = 48;
			this.ckbPicture.Location = new Point(40, 180);
			this.ckbPicture.Margin = new Padding(3, 4, 3, 4);
			this.ckbPicture.Name = "ckbPicture";
			this.ckbPicture.Size = new Size(360, 57);
			this.ckbPicture.TabIndex = 24;
			this.ckbPicture.TitleColor = Color.Black;
			this.ckbPicture.TitleFont = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbPicture.TitleText = "图片";
			this.ckbPicture.TitleTop = 2;
			this.ckbPicture.UncheckIcon = null;
			this.ckbPicture.MouseUp += this.ckbPicture_MouseUp;
			this.ckbAllFile.Checked = true;
			this.ckbAllFile.CheckedIcon = null;
			this.ckbAllFile.CheckIconWidth = 20;
			this.ckbAllFile.CheckSpace = 10;
			this.ckbAllFile.CheckTop = 15;
			this.ckbAllFile.Cursor = Cursors.Hand;
			this.ckbAllFile.DescriptionColor = Color.DimGray;
			this.ckbAllFile.DescriptionFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbAllFile.DescriptionText = "扫描所有类型文件，如不清楚找回文件的类型，请勾选此项选项";
			this.ckbAllFile.Font = new Font("微软雅黑", 9f);
			this.ckbAllFile.Icon = null;
			this.ckbAllFile.IconWidth = 48;
			this.ckbAllFile.Location = new Point(40, 90);
			this.ckbAllFile.Margin = new Padding(3, 4, 3, 4);
			this.ckbAllFile.Name = "ckbAllFile";
			this.ckbAllFile.Size = new Size(500, 60);
			this.ckbAllFile.TabIndex = 23;
			this.ckbAllFile.TitleColor = Color.Black;
			this.ckbAllFile.TitleFont = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ckbAllFile.TitleText = "选择所有类型";
			this.ckbAllFile.TitleTop = 5;
			this.ckbAllFile.UncheckIcon = null;
			this.ckbAllFile.MouseUp += this.ckbAllFile_MouseUp;
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(890, 500);
			base.Controls.Add(this.ckbOther);
			base.Controls.Add(this.ckbVideo);
			base.Controls.Add(this.ckbAudio);
			base.Controls.Add(this.ckbRAR);
			base.Controls.Add(this.ckbDocument);
			base.Controls.Add(this.ckbPicture);
			base.Controls.Add(this.ckbAllFile);
			base.Controls.Add(this.lblArrow3);
			base.Controls.Add(this.lblArrow2);
			base.Controls.Add(this.lblArrow1);
			base.Controls.Add(this.pbArrow2);
			base.Controls.Add(this.pbArrow3);
			base.Controls.Add(this.pbArrow1);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Margin = new Padding(3, 4, 3, 4);
			base.Name = "WizardModeForm3";
			this.Text = "WizardModeForm3";
			((System.ComponentModel.ISupportInitialize)this.pbArrow2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pbArrow3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pbArrow1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
