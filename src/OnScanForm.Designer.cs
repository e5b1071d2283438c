namespace DiskRecovery
{
    partial class OnScanForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnScanForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTime = new UnderlinedLabelEx();
            this.lblPath = new UnderlinedLabelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.editFindInfo = new UserEditEx();
            this.lblType = new UnderlinedLabelEx();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ckbSelectedFilesMsg = new System.Windows.Forms.CheckBox();
            this.lblMagicUneraser = new System.Windows.Forms.Label();
            this.lvFileList = new ListView_VirtualMode();
            this.lineEx3 = new LineEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.treeViewType = new TreeViewEx();
            this.treeViewTime = new TreeViewEx();
            this.treeViewPath = new TreeViewEx();
            this.lineEx2 = new LineEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.progressBar1 = new ProgressBarEx();
            this.lineEx1 = new LineEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lineEx1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(890, 500);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblTime);
            this.panel1.Controls.Add(this.lblPath);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.editFindInfo);
            this.panel1.Controls.Add(this.lblType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 35);
            this.panel1.TabIndex = 15;
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.LineColor = System.Drawing.Color.Transparent;
            this.lblTime.LineHeight = 2;
            this.lblTime.Location = new System.Drawing.Point(132, 7);
            this.lblTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(54, 26);
            this.lblTime.TabIndex = 17;
            this.lblTime.TextBackColor = System.Drawing.Color.Transparent;
            this.lblTime.TextBorderColor = System.Drawing.Color.Turquoise;
            this.lblTime.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.TextText = "时间";
            this.lblTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblTime_MouseClick);
            // 
            // lblPath
            // 
            this.lblPath.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPath.LineColor = System.Drawing.Color.Turquoise;
            this.lblPath.LineHeight = 2;
            this.lblPath.Location = new System.Drawing.Point(72, 7);
            this.lblPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(54, 26);
            this.lblPath.TabIndex = 16;
            this.lblPath.TextBackColor = System.Drawing.Color.Transparent;
            this.lblPath.TextBorderColor = System.Drawing.Color.Turquoise;
            this.lblPath.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPath.TextText = "路径";
            this.lblPath.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblPath_MouseClick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Turquoise;
            this.label1.Location = new System.Drawing.Point(534, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "双击预览文件";
            // 
            // editFindInfo
            // 
            this.editFindInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editFindInfo.BackColor = System.Drawing.Color.White;
            this.editFindInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editFindInfo.Icon = ((System.Drawing.Image)(resources.GetObject("editFindInfo.Icon")));
            this.editFindInfo.IconBackColor = System.Drawing.Color.White;
            this.editFindInfo.IconRight = true;
            this.editFindInfo.IconWidth = 28;
            this.editFindInfo.Location = new System.Drawing.Point(668, 4);
            this.editFindInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editFindInfo.MsgText = "此处可以过滤文件名";
            this.editFindInfo.MsgTextColor = System.Drawing.Color.LightGray;
            this.editFindInfo.Name = "editFindInfo";
            this.editFindInfo.Size = new System.Drawing.Size(199, 27);
            this.editFindInfo.TabIndex = 14;
            this.editFindInfo.TextBackColor = System.Drawing.Color.White;
            this.editFindInfo.TextBorderColor = System.Drawing.Color.WhiteSmoke;
            this.editFindInfo.TextColor = System.Drawing.Color.Black;
            this.editFindInfo.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editFindInfo.TextPasswordChar = '\0';
            this.editFindInfo.TextText = "";
            this.editFindInfo.TextTextChanged += new System.EventHandler(this.editFindInfo_TextTextChanged);
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblType.LineColor = System.Drawing.Color.Transparent;
            this.lblType.LineHeight = 2;
            this.lblType.Location = new System.Drawing.Point(12, 7);
            this.lblType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(54, 26);
            this.lblType.TabIndex = 13;
            this.lblType.TextBackColor = System.Drawing.Color.Transparent;
            this.lblType.TextBorderColor = System.Drawing.Color.Turquoise;
            this.lblType.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblType.TextText = "类型";
            this.lblType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblType_MouseClick);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lineEx2, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 66);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(890, 434);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lvFileList, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lineEx3, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(231, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(659, 434);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ckbSelectedFilesMsg);
            this.panel2.Controls.Add(this.lblMagicUneraser);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 404);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(659, 30);
            this.panel2.TabIndex = 8;
            // 
            // ckbSelectedFilesMsg
            // 
            this.ckbSelectedFilesMsg.AutoSize = true;
            this.ckbSelectedFilesMsg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbSelectedFilesMsg.Location = new System.Drawing.Point(4, 3);
            this.ckbSelectedFilesMsg.Name = "ckbSelectedFilesMsg";
            this.ckbSelectedFilesMsg.Size = new System.Drawing.Size(162, 24);
            this.ckbSelectedFilesMsg.TabIndex = 18;
            this.ckbSelectedFilesMsg.Text = "您已勾选文件数：0个";
            this.ckbSelectedFilesMsg.UseVisualStyleBackColor = true;
            this.ckbSelectedFilesMsg.CheckedChanged += new System.EventHandler(this.ckbSelectedFilesMsg_CheckedChanged);
            // 
            // lblMagicUneraser
            // 
            this.lblMagicUneraser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMagicUneraser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(190)))), ((int)(((byte)(2)))));
            this.lblMagicUneraser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMagicUneraser.ForeColor = System.Drawing.Color.White;
            this.lblMagicUneraser.Location = new System.Drawing.Point(455, 3);
            this.lblMagicUneraser.Name = "lblMagicUneraser";
            this.lblMagicUneraser.Size = new System.Drawing.Size(192, 24);
            this.lblMagicUneraser.TabIndex = 17;
            this.lblMagicUneraser.Text = "没有扫描到文件？试试深度扫描";
            this.lblMagicUneraser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMagicUneraser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblMagicUneraser_MouseClick);
            // 
            // lvFileList
            // 
            this.lvFileList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvFileList.CheckBoxes = true;
            this.lvFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFileList.Location = new System.Drawing.Point(0, 0);
            this.lvFileList.Margin = new System.Windows.Forms.Padding(0);
            this.lvFileList.MultiSelect = false;
            this.lvFileList.Name = "lvFileList";
            this.lvFileList.Size = new System.Drawing.Size(659, 403);
            this.lvFileList.TabIndex = 9;
            this.lvFileList.UseCompatibleStateImageBehavior = false;
            this.lvFileList.View = System.Windows.Forms.View.Details;
            this.lvFileList.VirtualMode = true;
            this.lvFileList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvFileList_MouseClick);
            this.lvFileList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFileList_MouseDoubleClick);
            // 
            // lineEx3
            // 
            this.lineEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineEx3.LineColor = System.Drawing.Color.WhiteSmoke;
            this.lineEx3.Location = new System.Drawing.Point(0, 403);
            this.lineEx3.Margin = new System.Windows.Forms.Padding(0);
            this.lineEx3.Name = "lineEx3";
            this.lineEx3.Size = new System.Drawing.Size(659, 1);
            this.lineEx3.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.treeViewTime);
            this.panel4.Controls.Add(this.treeViewPath);
            this.panel4.Controls.Add(this.treeViewType);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(230, 434);
            this.panel4.TabIndex = 2;
            // 
            // treeViewType
            // 
            this.treeViewType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewType.CheckBoxes = true;
            this.treeViewType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewType.Location = new System.Drawing.Point(0, 0);
            this.treeViewType.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewType.Name = "treeViewType";
            this.treeViewType.Size = new System.Drawing.Size(230, 434);
            this.treeViewType.TabIndex = 3;
            this.treeViewType.Visible = false;
            this.treeViewType.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewType_AfterCheck);
            this.treeViewType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewType_AfterSelect);
            // 
            // treeViewTime
            // 
            this.treeViewTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewTime.CheckBoxes = true;
            this.treeViewTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTime.Location = new System.Drawing.Point(0, 0);
            this.treeViewTime.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewTime.Name = "treeViewTime";
            this.treeViewTime.Size = new System.Drawing.Size(230, 434);
            this.treeViewTime.TabIndex = 2;
            this.treeViewTime.Visible = false;
            this.treeViewTime.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTime_AfterCheck);
            this.treeViewTime.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTime_AfterSelect);
            // 
            // treeViewPath
            // 
            this.treeViewPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewPath.CheckBoxes = true;
            this.treeViewPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewPath.Location = new System.Drawing.Point(0, 0);
            this.treeViewPath.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewPath.Name = "treeViewPath";
            this.treeViewPath.Size = new System.Drawing.Size(230, 434);
            this.treeViewPath.TabIndex = 1;
            this.treeViewPath.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPath_AfterCheck);
            this.treeViewPath.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPath_AfterSelect);
            // 
            // lineEx2
            // 
            this.lineEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineEx2.LineColor = System.Drawing.Color.WhiteSmoke;
            this.lineEx2.Location = new System.Drawing.Point(230, 0);
            this.lineEx2.Margin = new System.Windows.Forms.Padding(0);
            this.lineEx2.Name = "lineEx2";
            this.lineEx2.Size = new System.Drawing.Size(1, 434);
            this.lineEx2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.progressBar1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(890, 30);
            this.panel3.TabIndex = 17;
            // 
            // progressBar1
            // 
            this.progressBar1.ContinueIcon1 = null;
            this.progressBar1.ContinueIcon2 = null;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.IsPause = false;
            this.progressBar1.LeftText1 = 50;
            this.progressBar1.LeftText2 = 400;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar1.MaxValue = 10000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.PauseIcon1 = null;
            this.progressBar1.PauseIcon2 = null;
            this.progressBar1.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(246)))), ((int)(((byte)(250)))));
            this.progressBar1.RemainingTime = ((ulong)(0ul));
            this.progressBar1.Size = new System.Drawing.Size(890, 30);
            this.progressBar1.StopIcon1 = null;
            this.progressBar1.StopIcon2 = null;
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Text1 = "扫描进度：{0}%";
            this.progressBar1.Text1Color = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(190)))), ((int)(((byte)(220)))));
            this.progressBar1.Text2 = "预计剩余时间：{0}";
            this.progressBar1.Text2Color = System.Drawing.Color.Black;
            this.progressBar1.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressBar1.Value = 40;
            this.progressBar1.StartClick += new System.Windows.Forms.MouseEventHandler(this.progressBar1_StartClick);
            this.progressBar1.StopClick += new System.Windows.Forms.MouseEventHandler(this.progressBar1_StopClick);
            // 
            // lineEx1
            // 
            this.lineEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineEx1.LineColor = System.Drawing.Color.WhiteSmoke;
            this.lineEx1.Location = new System.Drawing.Point(0, 65);
            this.lineEx1.Margin = new System.Windows.Forms.Padding(0);
            this.lineEx1.Name = "lineEx1";
            this.lineEx1.Size = new System.Drawing.Size(890, 1);
            this.lineEx1.TabIndex = 18;
            // 
            // OnScanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(890, 500);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OnScanForm";
            this.Text = "OnScanForm";
            this.SizeChanged += new System.EventHandler(this.OnScanForm_SizeChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel2;
        private ListView_VirtualMode lvFileList;
        private TreeViewEx treeViewPath;
        private System.Windows.Forms.Label lblMagicUneraser;
        private UnderlinedLabelEx lblType;
        private UserEditEx editFindInfo;
        private System.Windows.Forms.Panel panel3;
        private ProgressBarEx progressBar1;
        private System.Windows.Forms.Label label1;
        private UnderlinedLabelEx lblTime;
        private UnderlinedLabelEx lblPath;
        private System.Windows.Forms.Panel panel4;
        private TreeViewEx treeViewType;
        private TreeViewEx treeViewTime;
        private System.Windows.Forms.CheckBox ckbSelectedFilesMsg;
        private LineEx lineEx3;
        private LineEx lineEx2;
        private LineEx lineEx1;
    }
}
