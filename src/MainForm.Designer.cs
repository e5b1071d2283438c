namespace DiskRecovery
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.lblLogo = new UserLabelEx();
            this.lblService = new UserLabelEx();
            this.pbMax = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.pbSet = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblUser = new UserLabelEx();
            this.middlePanel = new System.Windows.Forms.Panel();
            this.workPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.lblFileNum = new System.Windows.Forms.Label();
            this.lblNext = new UserLabelEx();
            this.lblDiskCloning = new FunctionLabelEx();
            this.lblConsultant = new FunctionLabelEx();
            this.lineEx3 = new LineEx();
            this.lineEx2 = new LineEx();
            this.lblWebsite = new FunctionLabelEx();
            this.lineEx1 = new LineEx();
            this.lblReturn = new FunctionLabelEx();
            this.lblHome = new FunctionLabelEx();
            this.msgPanel = new System.Windows.Forms.Panel();
            this.lblSwitchMode = new System.Windows.Forms.LinkLabel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.middlePanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.msgPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.topPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.middlePanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.bottomPanel, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(890, 628);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.topPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.topPanel.Controls.Add(this.lblLogo);
            this.topPanel.Controls.Add(this.lblService);
            this.topPanel.Controls.Add(this.pbMax);
            this.topPanel.Controls.Add(this.pbMin);
            this.topPanel.Controls.Add(this.pbSet);
            this.topPanel.Controls.Add(this.pbClose);
            this.topPanel.Controls.Add(this.lblUser);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(890, 43);
            this.topPanel.TabIndex = 0;
            this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topPanel_MouseDown);
            // 
            // lblLogo
            // 
            this.lblLogo.BackColor = System.Drawing.Color.Transparent;
            this.lblLogo.Icon = null;
            this.lblLogo.IconRight = false;
            this.lblLogo.LeftSpace = 5;
            this.lblLogo.Location = new System.Drawing.Point(0, 0);
            this.lblLogo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(159, 43);
            this.lblLogo.Space = 1;
            this.lblLogo.TabIndex = 9;
            this.lblLogo.TextColor = System.Drawing.Color.White;
            this.lblLogo.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLogo.TextText = "数据恢复";
            this.lblLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLogo_MouseDown);
            // 
            // lblService
            // 
            this.lblService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblService.BackColor = System.Drawing.Color.Transparent;
            this.lblService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblService.Icon = null;
            this.lblService.IconRight = false;
            this.lblService.LeftSpace = 5;
            this.lblService.Location = new System.Drawing.Point(544, 0);
            this.lblService.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(95, 43);
            this.lblService.Space = 1;
            this.lblService.TabIndex = 1;
            this.lblService.TextColor = System.Drawing.Color.White;
            this.lblService.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblService.TextText = "客服";
            this.lblService.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblService_MouseClick);
            this.lblService.MouseEnter += new System.EventHandler(this.lblService_MouseEnter);
            this.lblService.MouseLeave += new System.EventHandler(this.lblService_MouseLeave);
            // 
            // pbMax
            // 
            this.pbMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbMax.BackColor = System.Drawing.Color.Transparent;
            this.pbMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbMax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbMax.Location = new System.Drawing.Point(804, 0);
            this.pbMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new System.Drawing.Size(43, 43);
            this.pbMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMax.TabIndex = 6;
            this.pbMax.TabStop = false;
            this.pbMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbMax_MouseClick);
            this.pbMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMax_MouseDown);
            this.pbMax.MouseEnter += new System.EventHandler(this.pbMax_MouseEnter);
            this.pbMax.MouseLeave += new System.EventHandler(this.pbMax_MouseLeave);
            // 
            // pbMin
            // 
            this.pbMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbMin.BackColor = System.Drawing.Color.Transparent;
            this.pbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbMin.Location = new System.Drawing.Point(761, 0);
            this.pbMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(43, 43);
            this.pbMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMin.TabIndex = 5;
            this.pbMin.TabStop = false;
            this.pbMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbMin_MouseClick);
            this.pbMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMin_MouseDown);
            this.pbMin.MouseEnter += new System.EventHandler(this.pbMin_MouseEnter);
            this.pbMin.MouseLeave += new System.EventHandler(this.pbMin_MouseLeave);
            // 
            // pbSet
            // 
            this.pbSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbSet.BackColor = System.Drawing.Color.Transparent;
            this.pbSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbSet.Location = new System.Drawing.Point(718, 0);
            this.pbSet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbSet.Name = "pbSet";
            this.pbSet.Size = new System.Drawing.Size(43, 43);
            this.pbSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbSet.TabIndex = 4;
            this.pbSet.TabStop = false;
            this.pbSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbSet_MouseClick);
            this.pbSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbSet_MouseDown);
            this.pbSet.MouseEnter += new System.EventHandler(this.pbSet_MouseEnter);
            this.pbSet.MouseLeave += new System.EventHandler(this.pbSet_MouseLeave);
            this.pbSet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbSet_MouseUp);
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbClose.Location = new System.Drawing.Point(847, 0);
            this.pbClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(43, 43);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 3;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUser.Icon = null;
            this.lblUser.IconRight = false;
            this.lblUser.LeftSpace = 5;
            this.lblUser.Location = new System.Drawing.Point(625, 0);
            this.lblUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(113, 43);
            this.lblUser.Space = 1;
            this.lblUser.TabIndex = 0;
            this.lblUser.TextColor = System.Drawing.Color.White;
            this.lblUser.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUser.TextText = "未激活";
            this.lblUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblUser_MouseClick);
            this.lblUser.MouseEnter += new System.EventHandler(this.lblUser_MouseEnter);
            this.lblUser.MouseLeave += new System.EventHandler(this.lblUser_MouseLeave);
            // 
            // middlePanel
            // 
            this.middlePanel.BackColor = System.Drawing.Color.White;
            this.middlePanel.Controls.Add(this.workPanel);
            this.middlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.middlePanel.Location = new System.Drawing.Point(0, 43);
            this.middlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.middlePanel.Name = "middlePanel";
            this.middlePanel.Size = new System.Drawing.Size(890, 500);
            this.middlePanel.TabIndex = 1;
            this.middlePanel.SizeChanged += new System.EventHandler(this.middlePanel_SizeChanged);
            // 
            // workPanel
            // 
            this.workPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.workPanel.BackColor = System.Drawing.Color.Transparent;
            this.workPanel.Location = new System.Drawing.Point(0, 0);
            this.workPanel.Name = "workPanel";
            this.workPanel.Size = new System.Drawing.Size(890, 500);
            this.workPanel.TabIndex = 0;
            this.workPanel.SizeChanged += new System.EventHandler(this.workPanel_SizeChanged);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.LightSeaGreen;
            this.bottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bottomPanel.Controls.Add(this.lblFileNum);
            this.bottomPanel.Controls.Add(this.lblNext);
            this.bottomPanel.Controls.Add(this.lblDiskCloning);
            this.bottomPanel.Controls.Add(this.lblConsultant);
            this.bottomPanel.Controls.Add(this.lineEx3);
            this.bottomPanel.Controls.Add(this.lineEx2);
            this.bottomPanel.Controls.Add(this.lblWebsite);
            this.bottomPanel.Controls.Add(this.lineEx1);
            this.bottomPanel.Controls.Add(this.lblReturn);
            this.bottomPanel.Controls.Add(this.lblHome);
            this.bottomPanel.Controls.Add(this.msgPanel);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomPanel.Location = new System.Drawing.Point(0, 543);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(890, 85);
            this.bottomPanel.TabIndex = 2;
            // 
            // lblFileNum
            // 
            this.lblFileNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileNum.AutoSize = true;
            this.lblFileNum.BackColor = System.Drawing.Color.Transparent;
            this.lblFileNum.ForeColor = System.Drawing.Color.White;
            this.lblFileNum.Location = new System.Drawing.Point(550, 34);
            this.lblFileNum.Name = "lblFileNum";
            this.lblFileNum.Size = new System.Drawing.Size(165, 24);
            this.lblFileNum.TabIndex = 10;
            this.lblFileNum.Text = "已扫描到文件：0个";
            this.lblFileNum.Visible = false;
            // 
            // lblNext
            // 
            this.lblNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNext.BackColor = System.Drawing.Color.White;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Icon = null;
            this.lblNext.IconRight = true;
            this.lblNext.LeftSpace = 5;
            this.lblNext.Location = new System.Drawing.Point(718, 22);
            this.lblNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(150, 41);
            this.lblNext.Space = 0;
            this.lblNext.TabIndex = 2;
            this.lblNext.TextColor = System.Drawing.Color.LightSkyBlue;
            this.lblNext.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNext.TextText = "下一步";
            this.lblNext.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblNext_MouseClick);
            this.lblNext.MouseEnter += new System.EventHandler(this.lblNext_MouseEnter);
            this.lblNext.MouseLeave += new System.EventHandler(this.lblNext_MouseLeave);
            // 
            // lblDiskCloning
            // 
            this.lblDiskCloning.BackColor = System.Drawing.Color.Transparent;
            this.lblDiskCloning.BorderColor = System.Drawing.Color.Transparent;
            this.lblDiskCloning.BorderWidth = 2;
            this.lblDiskCloning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDiskCloning.Icon = null;
            this.lblDiskCloning.IconWidth = 40;
            this.lblDiskCloning.Location = new System.Drawing.Point(270, 0);
            this.lblDiskCloning.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblDiskCloning.Name = "lblDiskCloning";
            this.lblDiskCloning.Size = new System.Drawing.Size(85, 85);
            this.lblDiskCloning.Space = 5;
            this.lblDiskCloning.TabIndex = 6;
            this.lblDiskCloning.TextColor = System.Drawing.Color.White;
            this.lblDiskCloning.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDiskCloning.TextText = "磁盘克隆";
            this.lblDiskCloning.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblDiskCloning_MouseClick);
            this.lblDiskCloning.MouseEnter += new System.EventHandler(this.lblDiskCloning_MouseEnter);
            this.lblDiskCloning.MouseLeave += new System.EventHandler(this.lblDiskCloning_MouseLeave);
            // 
            // lblConsultant
            // 
            this.lblConsultant.BackColor = System.Drawing.Color.Transparent;
            this.lblConsultant.BorderColor = System.Drawing.Color.Transparent;
            this.lblConsultant.BorderWidth = 2;
            this.lblConsultant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsultant.Icon = null;
            this.lblConsultant.IconWidth = 40;
            this.lblConsultant.Location = new System.Drawing.Point(145, 0);
            this.lblConsultant.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblConsultant.Name = "lblConsultant";
            this.lblConsultant.Size = new System.Drawing.Size(85, 85);
            this.lblConsultant.Space = 5;
            this.lblConsultant.TabIndex = 5;
            this.lblConsultant.TextColor = System.Drawing.Color.White;
            this.lblConsultant.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConsultant.TextText = "在线咨询";
            this.lblConsultant.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConsultant_MouseClick);
            this.lblConsultant.MouseEnter += new System.EventHandler(this.lblConsultant_MouseEnter);
            this.lblConsultant.MouseLeave += new System.EventHandler(this.lblConsultant_MouseLeave);
            // 
            // lineEx3
            // 
            this.lineEx3.LineColor = System.Drawing.Color.White;
            this.lineEx3.Location = new System.Drawing.Point(375, 15);
            this.lineEx3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lineEx3.Name = "lineEx3";
            this.lineEx3.Size = new System.Drawing.Size(1, 55);
            this.lineEx3.TabIndex = 4;
            // 
            // lineEx2
            // 
            this.lineEx2.LineColor = System.Drawing.Color.White;
            this.lineEx2.Location = new System.Drawing.Point(250, 15);
            this.lineEx2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lineEx2.Name = "lineEx2";
            this.lineEx2.Size = new System.Drawing.Size(1, 55);
            this.lineEx2.TabIndex = 3;
            // 
            // lblWebsite
            // 
            this.lblWebsite.BackColor = System.Drawing.Color.Transparent;
            this.lblWebsite.BorderColor = System.Drawing.Color.Transparent;
            this.lblWebsite.BorderWidth = 2;
            this.lblWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWebsite.Icon = null;
            this.lblWebsite.IconWidth = 40;
            this.lblWebsite.Location = new System.Drawing.Point(20, 0);
            this.lblWebsite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(85, 85);
            this.lblWebsite.Space = 5;
            this.lblWebsite.TabIndex = 2;
            this.lblWebsite.TextColor = System.Drawing.Color.White;
            this.lblWebsite.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWebsite.TextText = "访问官网";
            this.lblWebsite.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblWebsite_MouseClick);
            this.lblWebsite.MouseEnter += new System.EventHandler(this.lblWebsite_MouseEnter);
            this.lblWebsite.MouseLeave += new System.EventHandler(this.lblWebsite_MouseLeave);
            // 
            // lineEx1
            // 
            this.lineEx1.LineColor = System.Drawing.Color.White;
            this.lineEx1.Location = new System.Drawing.Point(125, 15);
            this.lineEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineEx1.Name = "lineEx1";
            this.lineEx1.Size = new System.Drawing.Size(1, 55);
            this.lineEx1.TabIndex = 0;
            // 
            // lblReturn
            // 
            this.lblReturn.BackColor = System.Drawing.Color.Transparent;
            this.lblReturn.BorderColor = System.Drawing.Color.Transparent;
            this.lblReturn.BorderWidth = 2;
            this.lblReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReturn.Icon = null;
            this.lblReturn.IconWidth = 40;
            this.lblReturn.Location = new System.Drawing.Point(395, 0);
            this.lblReturn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.lblReturn.Name = "lblReturn";
            this.lblReturn.Size = new System.Drawing.Size(85, 85);
            this.lblReturn.Space = 5;
            this.lblReturn.TabIndex = 7;
            this.lblReturn.TextColor = System.Drawing.Color.White;
            this.lblReturn.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReturn.TextText = "返回";
            this.lblReturn.Visible = false;
            this.lblReturn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblReturn_MouseClick);
            this.lblReturn.MouseEnter += new System.EventHandler(this.lblReturn_MouseEnter);
            this.lblReturn.MouseLeave += new System.EventHandler(this.lblReturn_MouseLeave);
            // 
            // lblHome
            // 
            this.lblHome.BackColor = System.Drawing.Color.Transparent;
            this.lblHome.BorderColor = System.Drawing.Color.Transparent;
            this.lblHome.BorderWidth = 2;
            this.lblHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHome.Icon = null;
            this.lblHome.IconWidth = 40;
            this.lblHome.Location = new System.Drawing.Point(395, 0);
            this.lblHome.Margin = new System.Windows.Forms.Padding(3, 11, 3, 11);
            this.lblHome.Name = "lblHome";
            this.lblHome.Size = new System.Drawing.Size(85, 85);
            this.lblHome.Space = 5;
            this.lblHome.TabIndex = 9;
            this.lblHome.TextColor = System.Drawing.Color.White;
            this.lblHome.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHome.TextText = "首页";
            this.lblHome.Visible = false;
            this.lblHome.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblHome_MouseClick);
            this.lblHome.MouseEnter += new System.EventHandler(this.lblHome_MouseEnter);
            this.lblHome.MouseLeave += new System.EventHandler(this.lblHome_MouseLeave);
            // 
            // msgPanel
            // 
            this.msgPanel.BackColor = System.Drawing.Color.Transparent;
            this.msgPanel.Controls.Add(this.lblSwitchMode);
            this.msgPanel.Controls.Add(this.lblMsg);
            this.msgPanel.Location = new System.Drawing.Point(380, 0);
            this.msgPanel.Name = "msgPanel";
            this.msgPanel.Size = new System.Drawing.Size(310, 85);
            this.msgPanel.TabIndex = 8;
            this.msgPanel.Visible = false;
            // 
            // lblSwitchMode
            // 
            this.lblSwitchMode.AutoSize = true;
            this.lblSwitchMode.BackColor = System.Drawing.Color.Transparent;
            this.lblSwitchMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSwitchMode.ForeColor = System.Drawing.Color.Black;
            this.lblSwitchMode.LinkColor = System.Drawing.Color.Gold;
            this.lblSwitchMode.Location = new System.Drawing.Point(239, 34);
            this.lblSwitchMode.Name = "lblSwitchMode";
            this.lblSwitchMode.Size = new System.Drawing.Size(82, 24);
            this.lblSwitchMode.TabIndex = 1;
            this.lblSwitchMode.TabStop = true;
            this.lblSwitchMode.Text = "向导模式";
            this.lblSwitchMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblSwitchMode_MouseUp);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(15, 34);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(334, 24);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "如果您不知道如何使用软件，可以切换到";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 628);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.middlePanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.msgPanel.ResumeLayout(false);
            this.msgPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel middlePanel;
        private System.Windows.Forms.Panel bottomPanel;
        private UserLabelEx lblUser;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.PictureBox pbMax;
        private System.Windows.Forms.PictureBox pbMin;
        private System.Windows.Forms.PictureBox pbSet;
        private System.Windows.Forms.Panel workPanel;
        private UserLabelEx lblService;
        private LineEx lineEx1;
        private FunctionLabelEx lblWebsite;
        private LineEx lineEx3;
        private LineEx lineEx2;
        private FunctionLabelEx lblDiskCloning;
        private FunctionLabelEx lblConsultant;
        private FunctionLabelEx lblReturn;
        private System.Windows.Forms.Panel msgPanel;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.LinkLabel lblSwitchMode;
        private FunctionLabelEx lblHome;
        private System.Windows.Forms.Label lblFileNum;
        private UserLabelEx lblNext;
        private UserLabelEx lblLogo;
    }
}
