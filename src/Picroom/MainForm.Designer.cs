namespace Picroom
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cntmnuFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntmnuFileView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.添加标签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddTagInput = new System.Windows.Forms.ToolStripTextBox();
            this.toolAddTagConfirm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDeleteTags = new System.Windows.Forms.ToolStripMenuItem();
            this.点击下面标签删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cntmnuSetStars = new System.Windows.Forms.ToolStripMenuItem();
            this.cntmnuSetStar5 = new System.Windows.Forms.ToolStripMenuItem();
            this.cntmnuSetStar4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cntmnuSetStar3 = new System.Windows.Forms.ToolStripMenuItem();
            this.cntmnuSetStar2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cntmnuSetStar1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.cntmnuSetStar0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cntmnuFileSetWallpaper = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.cntmnuFileRename = new System.Windows.Forms.ToolStripMenuItem();
            this.cntmnuFileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusProcess = new System.Windows.Forms.ToolStripProgressBar();
            this.statusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolSecurity = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuSecuritySetPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSecurityChgPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSecurityDelPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolLinks = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolLinkContact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolLinkReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.calendarFilter = new System.Windows.Forms.MonthCalendar();
            this.panCover = new System.Windows.Forms.Panel();
            this.lnkFileCreate = new System.Windows.Forms.LinkLabel();
            this.lnkFileOpen = new System.Windows.Forms.LinkLabel();
            this.panRecentFiles = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.linkRecentTitle = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.picCoverLogo = new System.Windows.Forms.PictureBox();
            this.panView = new System.Windows.Forms.Panel();
            this.cntmnuSingleView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSingleViewDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.imageScroll = new System.Windows.Forms.VScrollBar();
            this.mainToolbar = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tooSortByFileName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSortByWriteTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSortByStar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTags = new System.Windows.Forms.ToolStripDropDownButton();
            this.动漫ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.海贼王ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDateSel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStar5 = new System.Windows.Forms.ToolStripButton();
            this.toolStar4 = new System.Windows.Forms.ToolStripButton();
            this.toolStar3 = new System.Windows.Forms.ToolStripButton();
            this.toolStar2 = new System.Windows.Forms.ToolStripButton();
            this.toolStar1 = new System.Windows.Forms.ToolStripButton();
            this.toolStar0 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolShowAll = new System.Windows.Forms.ToolStripButton();
            this.toolImportFromDisk = new System.Windows.Forms.ToolStripButton();
            this.toolImportFromClipboard = new System.Windows.Forms.ToolStripButton();
            this.toolImportFromWeb = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolExportFiles = new System.Windows.Forms.ToolStripButton();
            this.viewToolbar = new System.Windows.Forms.ToolStrip();
            this.toolBack = new System.Windows.Forms.ToolStripButton();
            this.toolSetWallpaper = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolViewStars = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolViewStar5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolViewStar4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolViewStar3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolViewStar2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolViewStar1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolViewStar0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.btnScaleFullWindow = new System.Windows.Forms.ToolStripButton();
            this.btnScaleOriginal = new System.Windows.Forms.ToolStripButton();
            this.cntmnuStatusText = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.自定义显示信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileNewWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileRecentOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.清空最近打开列表CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileOptimize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAttr = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.导入图片IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportFromDisk = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportFromClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportFromWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpHowto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpHome = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.降序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSortByFileNameDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.tooSortByWriteTimeDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSortByStarDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lstFiles = new Picroom.App.Controls.VirtualPicroomListView();
            this.picPhoto = new Picroom.Ctrls.AutoPictureBox();
            this.cntmnuFile.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.panCover.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCoverLogo)).BeginInit();
            this.panView.SuspendLayout();
            this.cntmnuSingleView.SuspendLayout();
            this.mainToolbar.SuspendLayout();
            this.viewToolbar.SuspendLayout();
            this.cntmnuStatusText.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(140, 170);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cntmnuFile
            // 
            this.cntmnuFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntmnuFileView,
            this.toolStripSeparator17,
            this.添加标签ToolStripMenuItem,
            this.toolDeleteTags,
            this.cntmnuSetStars,
            this.toolStripSeparator4,
            this.cntmnuFileSetWallpaper,
            this.toolStripSeparator11,
            this.cntmnuFileRename,
            this.cntmnuFileDelete});
            this.cntmnuFile.Name = "cntmnuFile";
            this.cntmnuFile.Size = new System.Drawing.Size(164, 190);
            this.cntmnuFile.Opening += new System.ComponentModel.CancelEventHandler(this.cntmnuFile_Opening);
            // 
            // cntmnuFileView
            // 
            this.cntmnuFileView.Name = "cntmnuFileView";
            this.cntmnuFileView.Size = new System.Drawing.Size(163, 24);
            this.cntmnuFileView.Text = "查看(&V)";
            this.cntmnuFileView.Click += new System.EventHandler(this.cntmnuFileView_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(160, 6);
            // 
            // 添加标签ToolStripMenuItem
            // 
            this.添加标签ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddTagInput,
            this.toolAddTagConfirm});
            this.添加标签ToolStripMenuItem.Image = global::Picroom.Properties.Resources.TagGray;
            this.添加标签ToolStripMenuItem.Name = "添加标签ToolStripMenuItem";
            this.添加标签ToolStripMenuItem.Size = new System.Drawing.Size(163, 24);
            this.添加标签ToolStripMenuItem.Text = "添加标签";
            // 
            // toolAddTagInput
            // 
            this.toolAddTagInput.BackColor = System.Drawing.Color.LightBlue;
            this.toolAddTagInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolAddTagInput.Name = "toolAddTagInput";
            this.toolAddTagInput.Size = new System.Drawing.Size(100, 27);
            // 
            // toolAddTagConfirm
            // 
            this.toolAddTagConfirm.Name = "toolAddTagConfirm";
            this.toolAddTagConfirm.Size = new System.Drawing.Size(160, 24);
            this.toolAddTagConfirm.Text = "确定(&O)";
            this.toolAddTagConfirm.Click += new System.EventHandler(this.toolAddTagConfirm_Click);
            // 
            // toolDeleteTags
            // 
            this.toolDeleteTags.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.点击下面标签删除ToolStripMenuItem,
            this.toolStripSeparator6});
            this.toolDeleteTags.Name = "toolDeleteTags";
            this.toolDeleteTags.Size = new System.Drawing.Size(163, 24);
            this.toolDeleteTags.Text = "移除标签";
            this.toolDeleteTags.DropDownOpening += new System.EventHandler(this.toolDeleteTags_DropDownOpening);
            // 
            // 点击下面标签删除ToolStripMenuItem
            // 
            this.点击下面标签删除ToolStripMenuItem.Enabled = false;
            this.点击下面标签删除ToolStripMenuItem.Name = "点击下面标签删除ToolStripMenuItem";
            this.点击下面标签删除ToolStripMenuItem.Size = new System.Drawing.Size(198, 24);
            this.点击下面标签删除ToolStripMenuItem.Text = "点击下面标签删除";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(195, 6);
            // 
            // cntmnuSetStars
            // 
            this.cntmnuSetStars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntmnuSetStar5,
            this.cntmnuSetStar4,
            this.cntmnuSetStar3,
            this.cntmnuSetStar2,
            this.cntmnuSetStar1,
            this.toolStripSeparator15,
            this.cntmnuSetStar0});
            this.cntmnuSetStars.Image = global::Picroom.Properties.Resources.star_0;
            this.cntmnuSetStars.Name = "cntmnuSetStars";
            this.cntmnuSetStars.Size = new System.Drawing.Size(163, 24);
            this.cntmnuSetStars.Text = "设置星级";
            // 
            // cntmnuSetStar5
            // 
            this.cntmnuSetStar5.Image = global::Picroom.Properties.Resources.star_5;
            this.cntmnuSetStar5.Name = "cntmnuSetStar5";
            this.cntmnuSetStar5.Size = new System.Drawing.Size(162, 24);
            this.cntmnuSetStar5.Text = "设为&5星图片";
            // 
            // cntmnuSetStar4
            // 
            this.cntmnuSetStar4.Image = global::Picroom.Properties.Resources.star_4;
            this.cntmnuSetStar4.Name = "cntmnuSetStar4";
            this.cntmnuSetStar4.Size = new System.Drawing.Size(162, 24);
            this.cntmnuSetStar4.Text = "设为&4星图片";
            // 
            // cntmnuSetStar3
            // 
            this.cntmnuSetStar3.Image = global::Picroom.Properties.Resources.star_3;
            this.cntmnuSetStar3.Name = "cntmnuSetStar3";
            this.cntmnuSetStar3.Size = new System.Drawing.Size(162, 24);
            this.cntmnuSetStar3.Text = "设为&3星图片";
            // 
            // cntmnuSetStar2
            // 
            this.cntmnuSetStar2.Image = global::Picroom.Properties.Resources.star_2;
            this.cntmnuSetStar2.Name = "cntmnuSetStar2";
            this.cntmnuSetStar2.Size = new System.Drawing.Size(162, 24);
            this.cntmnuSetStar2.Text = "设为&2星图片";
            // 
            // cntmnuSetStar1
            // 
            this.cntmnuSetStar1.Image = global::Picroom.Properties.Resources.star_1;
            this.cntmnuSetStar1.Name = "cntmnuSetStar1";
            this.cntmnuSetStar1.Size = new System.Drawing.Size(162, 24);
            this.cntmnuSetStar1.Text = "设为&1星图片";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(159, 6);
            // 
            // cntmnuSetStar0
            // 
            this.cntmnuSetStar0.Image = global::Picroom.Properties.Resources.star_0;
            this.cntmnuSetStar0.Name = "cntmnuSetStar0";
            this.cntmnuSetStar0.Size = new System.Drawing.Size(162, 24);
            this.cntmnuSetStar0.Text = "取消星级";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(160, 6);
            // 
            // cntmnuFileSetWallpaper
            // 
            this.cntmnuFileSetWallpaper.Name = "cntmnuFileSetWallpaper";
            this.cntmnuFileSetWallpaper.Size = new System.Drawing.Size(163, 24);
            this.cntmnuFileSetWallpaper.Text = "设为壁纸(&W)";
            this.cntmnuFileSetWallpaper.Click += new System.EventHandler(this.cntmnuFileSetWallpaper_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(160, 6);
            // 
            // cntmnuFileRename
            // 
            this.cntmnuFileRename.Name = "cntmnuFileRename";
            this.cntmnuFileRename.Size = new System.Drawing.Size(163, 24);
            this.cntmnuFileRename.Text = "重命名(&M)";
            this.cntmnuFileRename.Click += new System.EventHandler(this.cntmnuFileRename_Click);
            // 
            // cntmnuFileDelete
            // 
            this.cntmnuFileDelete.Name = "cntmnuFileDelete";
            this.cntmnuFileDelete.Size = new System.Drawing.Size(163, 24);
            this.cntmnuFileDelete.Text = "删除(&D)";
            this.cntmnuFileDelete.Click += new System.EventHandler(this.cntmnuFileDelete_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(237)))), ((int)(((byte)(248)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusProcess,
            this.statusText,
            this.toolStripStatusLabel1,
            this.toolSecurity,
            this.toolLinks});
            this.statusStrip1.Location = new System.Drawing.Point(0, 735);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1274, 32);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusProcess
            // 
            this.statusProcess.Name = "statusProcess";
            this.statusProcess.Size = new System.Drawing.Size(133, 26);
            this.statusProcess.Visible = false;
            // 
            // statusText
            // 
            this.statusText.Name = "statusText";
            this.statusText.Size = new System.Drawing.Size(39, 27);
            this.statusText.Text = "就绪";
            this.statusText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusText_MouseDown);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(1034, 27);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolSecurity
            // 
            this.toolSecurity.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSecuritySetPwd,
            this.mnuSecurityChgPwd,
            this.toolStripSeparator8,
            this.mnuSecurityDelPwd});
            this.toolSecurity.Image = global::Picroom.Properties.Resources.lock_unlock;
            this.toolSecurity.Name = "toolSecurity";
            this.toolSecurity.Size = new System.Drawing.Size(83, 30);
            this.toolSecurity.Text = "未加密";
            this.toolSecurity.DropDownOpening += new System.EventHandler(this.toolSecurity_DropDownOpening);
            // 
            // mnuSecuritySetPwd
            // 
            this.mnuSecuritySetPwd.Name = "mnuSecuritySetPwd";
            this.mnuSecuritySetPwd.Size = new System.Drawing.Size(205, 24);
            this.mnuSecuritySetPwd.Text = "添加访问密码(&A)...";
            this.mnuSecuritySetPwd.Click += new System.EventHandler(this.mnuSecuritySetPwd_Click);
            // 
            // mnuSecurityChgPwd
            // 
            this.mnuSecurityChgPwd.Name = "mnuSecurityChgPwd";
            this.mnuSecurityChgPwd.Size = new System.Drawing.Size(205, 24);
            this.mnuSecurityChgPwd.Text = "更改访问密码(&M)...";
            this.mnuSecurityChgPwd.Click += new System.EventHandler(this.mnuSecurityChgPwd_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(202, 6);
            // 
            // mnuSecurityDelPwd
            // 
            this.mnuSecurityDelPwd.Name = "mnuSecurityDelPwd";
            this.mnuSecurityDelPwd.Size = new System.Drawing.Size(205, 24);
            this.mnuSecurityDelPwd.Text = "移除密码(&D)...";
            this.mnuSecurityDelPwd.Click += new System.EventHandler(this.mnuSecurityDelPwd_Click);
            // 
            // toolLinks
            // 
            this.toolLinks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolLinkContact,
            this.toolLinkReport});
            this.toolLinks.Image = global::Picroom.Properties.Resources.bug;
            this.toolLinks.Name = "toolLinks";
            this.toolLinks.Size = new System.Drawing.Size(98, 30);
            this.toolLinks.Text = "问题报告";
            // 
            // toolLinkContact
            // 
            this.toolLinkContact.Name = "toolLinkContact";
            this.toolLinkContact.Size = new System.Drawing.Size(159, 24);
            this.toolLinkContact.Text = "联系作者(&A)";
            this.toolLinkContact.Click += new System.EventHandler(this.toolLinkContact_Click);
            // 
            // toolLinkReport
            // 
            this.toolLinkReport.Image = global::Picroom.Properties.Resources.bug;
            this.toolLinkReport.Name = "toolLinkReport";
            this.toolLinkReport.Size = new System.Drawing.Size(159, 24);
            this.toolLinkReport.Text = "问题报告(&B)";
            this.toolLinkReport.Click += new System.EventHandler(this.toolLinkReport_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.calendarFilter);
            this.mainPanel.Controls.Add(this.panCover);
            this.mainPanel.Controls.Add(this.lstFiles);
            this.mainPanel.Controls.Add(this.panView);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 116);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(4);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1274, 619);
            this.mainPanel.TabIndex = 4;
            // 
            // calendarFilter
            // 
            this.calendarFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendarFilter.Location = new System.Drawing.Point(930, 0);
            this.calendarFilter.Margin = new System.Windows.Forms.Padding(12, 11, 12, 11);
            this.calendarFilter.MaxSelectionCount = 36500;
            this.calendarFilter.Name = "calendarFilter";
            this.calendarFilter.ShowTodayCircle = false;
            this.calendarFilter.TabIndex = 6;
            this.calendarFilter.Visible = false;
            this.calendarFilter.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.calendarFilter_DateChanged);
            this.calendarFilter.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.calendarFilter_DateSelected);
            this.calendarFilter.Leave += new System.EventHandler(this.calendarFilter_Leave);
            this.calendarFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.calendarFilter_MouseDown);
            this.calendarFilter.MouseLeave += new System.EventHandler(this.calendarFilter_MouseLeave);
            // 
            // panCover
            // 
            this.panCover.BackColor = System.Drawing.Color.White;
            this.panCover.Controls.Add(this.lnkFileCreate);
            this.panCover.Controls.Add(this.lnkFileOpen);
            this.panCover.Controls.Add(this.panRecentFiles);
            this.panCover.Controls.Add(this.label4);
            this.panCover.Controls.Add(this.linkRecentTitle);
            this.panCover.Controls.Add(this.label1);
            this.panCover.Controls.Add(this.label2);
            this.panCover.Controls.Add(this.picCoverLogo);
            this.panCover.Location = new System.Drawing.Point(461, 40);
            this.panCover.Margin = new System.Windows.Forms.Padding(4);
            this.panCover.Name = "panCover";
            this.panCover.Size = new System.Drawing.Size(760, 554);
            this.panCover.TabIndex = 5;
            // 
            // lnkFileCreate
            // 
            this.lnkFileCreate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkFileCreate.Image = global::Picroom.Properties.Resources.doc_tag;
            this.lnkFileCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkFileCreate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkFileCreate.LinkColor = System.Drawing.Color.DimGray;
            this.lnkFileCreate.Location = new System.Drawing.Point(35, 146);
            this.lnkFileCreate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lnkFileCreate.Name = "lnkFileCreate";
            this.lnkFileCreate.Padding = new System.Windows.Forms.Padding(29, 0, 0, 0);
            this.lnkFileCreate.Size = new System.Drawing.Size(112, 25);
            this.lnkFileCreate.TabIndex = 12;
            this.lnkFileCreate.TabStop = true;
            this.lnkFileCreate.Text = "创建图库";
            this.lnkFileCreate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkFileCreate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFileCreate_LinkClicked);
            // 
            // lnkFileOpen
            // 
            this.lnkFileOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkFileOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkFileOpen.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkFileOpen.LinkColor = System.Drawing.Color.DimGray;
            this.lnkFileOpen.Location = new System.Drawing.Point(157, 146);
            this.lnkFileOpen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lnkFileOpen.Name = "lnkFileOpen";
            this.lnkFileOpen.Size = new System.Drawing.Size(120, 25);
            this.lnkFileOpen.TabIndex = 11;
            this.lnkFileOpen.TabStop = true;
            this.lnkFileOpen.Text = "打开图库";
            this.lnkFileOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkFileOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFileOpen_LinkClicked);
            // 
            // panRecentFiles
            // 
            this.panRecentFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panRecentFiles.AutoScroll = true;
            this.panRecentFiles.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panRecentFiles.Location = new System.Drawing.Point(63, 238);
            this.panRecentFiles.Margin = new System.Windows.Forms.Padding(4);
            this.panRecentFiles.Name = "panRecentFiles";
            this.panRecentFiles.Size = new System.Drawing.Size(315, 301);
            this.panRecentFiles.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Silver;
            this.label4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label4.Location = new System.Drawing.Point(165, 211);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 1);
            this.label4.TabIndex = 9;
            // 
            // linkRecentTitle
            // 
            this.linkRecentTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkRecentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkRecentTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkRecentTitle.LinkColor = System.Drawing.Color.DimGray;
            this.linkRecentTitle.Location = new System.Drawing.Point(37, 199);
            this.linkRecentTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkRecentTitle.Name = "linkRecentTitle";
            this.linkRecentTitle.Size = new System.Drawing.Size(240, 25);
            this.linkRecentTitle.TabIndex = 7;
            this.linkRecentTitle.TabStop = true;
            this.linkRecentTitle.Text = "最近打开的项目";
            this.linkRecentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkRecentTitle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRecentTitle_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(36, 78);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 18);
            this.label1.TabIndex = 6;
            this.label1.Text = "All Your Pictures in One File";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(27, 31);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(204, 39);
            this.label2.TabIndex = 5;
            this.label2.Text = "Picroom 图库";
            // 
            // picCoverLogo
            // 
            this.picCoverLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picCoverLogo.BackColor = System.Drawing.Color.Transparent;
            this.picCoverLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCoverLogo.Image = global::Picroom.Properties.Resources.picroom64;
            this.picCoverLogo.Location = new System.Drawing.Point(653, 459);
            this.picCoverLogo.Margin = new System.Windows.Forms.Padding(4);
            this.picCoverLogo.Name = "picCoverLogo";
            this.picCoverLogo.Size = new System.Drawing.Size(64, 64);
            this.picCoverLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCoverLogo.TabIndex = 0;
            this.picCoverLogo.TabStop = false;
            this.picCoverLogo.Click += new System.EventHandler(this.picCoverLogo_Click);
            // 
            // panView
            // 
            this.panView.Controls.Add(this.picPhoto);
            this.panView.Controls.Add(this.imageScroll);
            this.panView.Location = new System.Drawing.Point(105, 309);
            this.panView.Margin = new System.Windows.Forms.Padding(4);
            this.panView.Name = "panView";
            this.panView.Size = new System.Drawing.Size(320, 204);
            this.panView.TabIndex = 4;
            this.panView.Visible = false;
            // 
            // cntmnuSingleView
            // 
            this.cntmnuSingleView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSingleViewDelete});
            this.cntmnuSingleView.Name = "cntmnuSingleView";
            this.cntmnuSingleView.Size = new System.Drawing.Size(130, 28);
            // 
            // mnuSingleViewDelete
            // 
            this.mnuSingleViewDelete.Name = "mnuSingleViewDelete";
            this.mnuSingleViewDelete.Size = new System.Drawing.Size(129, 24);
            this.mnuSingleViewDelete.Text = "删除(&D)";
            this.mnuSingleViewDelete.Click += new System.EventHandler(this.mnuSingleViewDelete_Click);
            // 
            // imageScroll
            // 
            this.imageScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.imageScroll.LargeChange = 1;
            this.imageScroll.Location = new System.Drawing.Point(303, 0);
            this.imageScroll.Name = "imageScroll";
            this.imageScroll.Size = new System.Drawing.Size(17, 204);
            this.imageScroll.TabIndex = 0;
            this.imageScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.imageScroll_Scroll);
            this.imageScroll.ValueChanged += new System.EventHandler(this.imageScroll_ValueChanged);
            // 
            // mainToolbar
            // 
            this.mainToolbar.AutoSize = false;
            this.mainToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(237)))), ((int)(((byte)(248)))));
            this.mainToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator5,
            this.toolTags,
            this.toolDateSel,
            this.toolStripSeparator3,
            this.toolStar5,
            this.toolStar4,
            this.toolStar3,
            this.toolStar2,
            this.toolStar1,
            this.toolStar0,
            this.toolStripSeparator2,
            this.toolShowAll,
            this.toolImportFromDisk,
            this.toolImportFromClipboard,
            this.toolImportFromWeb,
            this.toolStripSeparator14,
            this.toolExportFiles});
            this.mainToolbar.Location = new System.Drawing.Point(0, 40);
            this.mainToolbar.Name = "mainToolbar";
            this.mainToolbar.Padding = new System.Windows.Forms.Padding(13, 0, 1, 0);
            this.mainToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainToolbar.Size = new System.Drawing.Size(1274, 38);
            this.mainToolbar.TabIndex = 6;
            this.mainToolbar.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.降序ToolStripMenuItem,
            this.tooSortByWriteTimeDesc,
            this.toolSortByStarDesc,
            this.toolSortByFileNameDesc,
            this.toolStripSeparator21,
            this.toolStripMenuItem1,
            this.toolSortByWriteTime,
            this.toolSortByStar,
            this.tooSortByFileName});
            this.toolStripButton1.Image = global::Picroom.Properties.Resources.sort;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(68, 35);
            this.toolStripButton1.Text = "排序";
            // 
            // tooSortByFileName
            // 
            this.tooSortByFileName.Name = "tooSortByFileName";
            this.tooSortByFileName.Size = new System.Drawing.Size(152, 24);
            this.tooSortByFileName.Text = "按文件名";
            this.tooSortByFileName.Click += new System.EventHandler(this.tooSortByFileName_Click);
            // 
            // toolSortByWriteTime
            // 
            this.toolSortByWriteTime.Name = "toolSortByWriteTime";
            this.toolSortByWriteTime.Size = new System.Drawing.Size(152, 24);
            this.toolSortByWriteTime.Text = "按时间";
            this.toolSortByWriteTime.Click += new System.EventHandler(this.toolSortByWriteTime_Click);
            // 
            // toolSortByStar
            // 
            this.toolSortByStar.Name = "toolSortByStar";
            this.toolSortByStar.Size = new System.Drawing.Size(152, 24);
            this.toolSortByStar.Text = "按星级";
            this.toolSortByStar.Click += new System.EventHandler(this.toolSortByStar_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
            this.toolStripSeparator5.Visible = false;
            // 
            // toolTags
            // 
            this.toolTags.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolTags.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.动漫ToolStripMenuItem,
            this.海贼王ToolStripMenuItem});
            this.toolTags.Image = global::Picroom.Properties.Resources.TagGray;
            this.toolTags.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolTags.Name = "toolTags";
            this.toolTags.Size = new System.Drawing.Size(68, 35);
            this.toolTags.Text = "标签";
            this.toolTags.DropDownOpening += new System.EventHandler(this.toolTags_DropDownOpening);
            // 
            // 动漫ToolStripMenuItem
            // 
            this.动漫ToolStripMenuItem.Name = "动漫ToolStripMenuItem";
            this.动漫ToolStripMenuItem.Size = new System.Drawing.Size(123, 24);
            this.动漫ToolStripMenuItem.Text = "动漫";
            // 
            // 海贼王ToolStripMenuItem
            // 
            this.海贼王ToolStripMenuItem.Name = "海贼王ToolStripMenuItem";
            this.海贼王ToolStripMenuItem.Size = new System.Drawing.Size(123, 24);
            this.海贼王ToolStripMenuItem.Text = "海贼王";
            // 
            // toolDateSel
            // 
            this.toolDateSel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolDateSel.Image = global::Picroom.Properties.Resources.calendar_1;
            this.toolDateSel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDateSel.Name = "toolDateSel";
            this.toolDateSel.Size = new System.Drawing.Size(59, 35);
            this.toolDateSel.Text = "日期";
            this.toolDateSel.Click += new System.EventHandler(this.toolDateSel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStar5
            // 
            this.toolStar5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStar5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStar5.Image = global::Picroom.Properties.Resources.star_5;
            this.toolStar5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStar5.Name = "toolStar5";
            this.toolStar5.Size = new System.Drawing.Size(23, 35);
            this.toolStar5.Text = "显示5星级图片";
            // 
            // toolStar4
            // 
            this.toolStar4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStar4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStar4.Image = global::Picroom.Properties.Resources.star_4;
            this.toolStar4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStar4.Name = "toolStar4";
            this.toolStar4.Size = new System.Drawing.Size(23, 35);
            this.toolStar4.Text = "显示4星级图片";
            // 
            // toolStar3
            // 
            this.toolStar3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStar3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStar3.Image = global::Picroom.Properties.Resources.star_3;
            this.toolStar3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStar3.Name = "toolStar3";
            this.toolStar3.Size = new System.Drawing.Size(23, 35);
            this.toolStar3.Text = "显示3星级图片";
            // 
            // toolStar2
            // 
            this.toolStar2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStar2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStar2.Image = global::Picroom.Properties.Resources.star_2;
            this.toolStar2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStar2.Name = "toolStar2";
            this.toolStar2.Size = new System.Drawing.Size(23, 35);
            this.toolStar2.Text = "显示2星级图片";
            // 
            // toolStar1
            // 
            this.toolStar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStar1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStar1.Image = global::Picroom.Properties.Resources.star_1;
            this.toolStar1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStar1.Name = "toolStar1";
            this.toolStar1.Size = new System.Drawing.Size(23, 35);
            this.toolStar1.Text = "显示1星级图片";
            // 
            // toolStar0
            // 
            this.toolStar0.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStar0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStar0.Image = global::Picroom.Properties.Resources.star_0;
            this.toolStar0.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStar0.Name = "toolStar0";
            this.toolStar0.Size = new System.Drawing.Size(23, 35);
            this.toolStar0.Text = "显示未分级图片";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // toolShowAll
            // 
            this.toolShowAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolShowAll.Image = global::Picroom.Properties.Resources.application_view_icons1;
            this.toolShowAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolShowAll.Name = "toolShowAll";
            this.toolShowAll.Size = new System.Drawing.Size(59, 35);
            this.toolShowAll.Text = "全部";
            this.toolShowAll.Click += new System.EventHandler(this.toolShowAll_Click);
            // 
            // toolImportFromDisk
            // 
            this.toolImportFromDisk.Image = global::Picroom.Properties.Resources.computer;
            this.toolImportFromDisk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolImportFromDisk.Name = "toolImportFromDisk";
            this.toolImportFromDisk.Size = new System.Drawing.Size(89, 35);
            this.toolImportFromDisk.Text = "导入图片";
            this.toolImportFromDisk.ToolTipText = "从我的电脑导入图片";
            this.toolImportFromDisk.Click += new System.EventHandler(this.toolImportFromDisk_Click);
            // 
            // toolImportFromClipboard
            // 
            this.toolImportFromClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolImportFromClipboard.Image = global::Picroom.Properties.Resources.clipboard_paste_image;
            this.toolImportFromClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolImportFromClipboard.Name = "toolImportFromClipboard";
            this.toolImportFromClipboard.Size = new System.Drawing.Size(23, 35);
            this.toolImportFromClipboard.Text = "从剪贴板导入";
            this.toolImportFromClipboard.Click += new System.EventHandler(this.toolImportFromClipboard_Click);
            // 
            // toolImportFromWeb
            // 
            this.toolImportFromWeb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolImportFromWeb.Image = global::Picroom.Properties.Resources.world;
            this.toolImportFromWeb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolImportFromWeb.Name = "toolImportFromWeb";
            this.toolImportFromWeb.Size = new System.Drawing.Size(23, 35);
            this.toolImportFromWeb.Text = "下载网络图片导入";
            this.toolImportFromWeb.Click += new System.EventHandler(this.toolImportFromWeb_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 38);
            // 
            // toolExportFiles
            // 
            this.toolExportFiles.Image = global::Picroom.Properties.Resources.picture;
            this.toolExportFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExportFiles.Name = "toolExportFiles";
            this.toolExportFiles.Size = new System.Drawing.Size(59, 35);
            this.toolExportFiles.Text = "导出";
            this.toolExportFiles.Click += new System.EventHandler(this.toolExportFiles_Click);
            // 
            // viewToolbar
            // 
            this.viewToolbar.AutoSize = false;
            this.viewToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(237)))), ((int)(((byte)(248)))));
            this.viewToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.viewToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBack,
            this.toolSetWallpaper,
            this.toolStripSeparator9,
            this.toolViewStars,
            this.toolStripSeparator10,
            this.btnScaleFullWindow,
            this.btnScaleOriginal});
            this.viewToolbar.Location = new System.Drawing.Point(0, 78);
            this.viewToolbar.Name = "viewToolbar";
            this.viewToolbar.Padding = new System.Windows.Forms.Padding(13, 0, 1, 0);
            this.viewToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.viewToolbar.Size = new System.Drawing.Size(1274, 38);
            this.viewToolbar.TabIndex = 7;
            this.viewToolbar.Text = "toolStrip1";
            // 
            // toolBack
            // 
            this.toolBack.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBack.Image = global::Picroom.Properties.Resources.arrow_left;
            this.toolBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBack.Name = "toolBack";
            this.toolBack.Size = new System.Drawing.Size(59, 35);
            this.toolBack.Text = "返回";
            this.toolBack.Click += new System.EventHandler(this.toolBack_Click);
            // 
            // toolSetWallpaper
            // 
            this.toolSetWallpaper.Image = global::Picroom.Properties.Resources.control_wheel;
            this.toolSetWallpaper.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSetWallpaper.Name = "toolSetWallpaper";
            this.toolSetWallpaper.Size = new System.Drawing.Size(89, 35);
            this.toolSetWallpaper.Text = "设为壁纸";
            this.toolSetWallpaper.Click += new System.EventHandler(this.toolSetWallpaper_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 38);
            // 
            // toolViewStars
            // 
            this.toolViewStars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolViewStar5,
            this.toolViewStar4,
            this.toolViewStar3,
            this.toolViewStar2,
            this.toolViewStar1,
            this.toolStripSeparator16,
            this.toolViewStar0});
            this.toolViewStars.Image = global::Picroom.Properties.Resources.star_0;
            this.toolViewStars.Name = "toolViewStars";
            this.toolViewStars.Size = new System.Drawing.Size(128, 35);
            this.toolViewStars.Text = "标记图片星级";
            // 
            // toolViewStar5
            // 
            this.toolViewStar5.Image = global::Picroom.Properties.Resources.star_5;
            this.toolViewStar5.Name = "toolViewStar5";
            this.toolViewStar5.Size = new System.Drawing.Size(162, 24);
            this.toolViewStar5.Text = "设为&5星图片";
            // 
            // toolViewStar4
            // 
            this.toolViewStar4.Image = global::Picroom.Properties.Resources.star_4;
            this.toolViewStar4.Name = "toolViewStar4";
            this.toolViewStar4.Size = new System.Drawing.Size(162, 24);
            this.toolViewStar4.Text = "设为&4星图片";
            // 
            // toolViewStar3
            // 
            this.toolViewStar3.Image = global::Picroom.Properties.Resources.star_3;
            this.toolViewStar3.Name = "toolViewStar3";
            this.toolViewStar3.Size = new System.Drawing.Size(162, 24);
            this.toolViewStar3.Text = "设为&3星图片";
            // 
            // toolViewStar2
            // 
            this.toolViewStar2.Image = global::Picroom.Properties.Resources.star_2;
            this.toolViewStar2.Name = "toolViewStar2";
            this.toolViewStar2.Size = new System.Drawing.Size(162, 24);
            this.toolViewStar2.Text = "设为&2星图片";
            // 
            // toolViewStar1
            // 
            this.toolViewStar1.Image = global::Picroom.Properties.Resources.star_1;
            this.toolViewStar1.Name = "toolViewStar1";
            this.toolViewStar1.Size = new System.Drawing.Size(162, 24);
            this.toolViewStar1.Text = "设为&1星图片";
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(159, 6);
            // 
            // toolViewStar0
            // 
            this.toolViewStar0.Image = global::Picroom.Properties.Resources.star_0;
            this.toolViewStar0.Name = "toolViewStar0";
            this.toolViewStar0.Size = new System.Drawing.Size(162, 24);
            this.toolViewStar0.Text = "取消星级";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 38);
            // 
            // btnScaleFullWindow
            // 
            this.btnScaleFullWindow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnScaleFullWindow.Image = global::Picroom.Properties.Resources.arrow_out;
            this.btnScaleFullWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScaleFullWindow.Name = "btnScaleFullWindow";
            this.btnScaleFullWindow.Size = new System.Drawing.Size(59, 35);
            this.btnScaleFullWindow.Text = "全屏";
            this.btnScaleFullWindow.Visible = false;
            this.btnScaleFullWindow.Click += new System.EventHandler(this.btnScaleFullWindow_Click);
            // 
            // btnScaleOriginal
            // 
            this.btnScaleOriginal.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnScaleOriginal.Image = global::Picroom.Properties.Resources.arrow_out;
            this.btnScaleOriginal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScaleOriginal.Name = "btnScaleOriginal";
            this.btnScaleOriginal.Size = new System.Drawing.Size(89, 35);
            this.btnScaleOriginal.Text = "原始尺寸";
            this.btnScaleOriginal.Click += new System.EventHandler(this.btnScaleOriginal_Click);
            // 
            // cntmnuStatusText
            // 
            this.cntmnuStatusText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.自定义显示信息ToolStripMenuItem});
            this.cntmnuStatusText.Name = "cntmnuStatusText";
            this.cntmnuStatusText.Size = new System.Drawing.Size(184, 28);
            // 
            // 自定义显示信息ToolStripMenuItem
            // 
            this.自定义显示信息ToolStripMenuItem.Name = "自定义显示信息ToolStripMenuItem";
            this.自定义显示信息ToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
            this.自定义显示信息ToolStripMenuItem.Text = "自定义显示信息";
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuStrip1.BackgroundImage")));
            this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFiles,
            this.导入图片IToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1274, 40);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFiles
            // 
            this.mnuFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNewWindow,
            this.toolStripSeparator7,
            this.mnuFileCreate,
            this.mnuFileOpen,
            this.mnuFileRecentOpen,
            this.toolStripSeparator18,
            this.mnuFileOptimize,
            this.mnuFileAttr,
            this.toolStripSeparator1,
            this.mnuFileExit});
            this.mnuFiles.Name = "mnuFiles";
            this.mnuFiles.Size = new System.Drawing.Size(69, 36);
            this.mnuFiles.Text = "文件(&F)";
            // 
            // mnuFileNewWindow
            // 
            this.mnuFileNewWindow.Name = "mnuFileNewWindow";
            this.mnuFileNewWindow.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.N)));
            this.mnuFileNewWindow.Size = new System.Drawing.Size(238, 24);
            this.mnuFileNewWindow.Text = "新窗口(&W)";
            this.mnuFileNewWindow.Click += new System.EventHandler(this.mnuFileNewWindow_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(235, 6);
            // 
            // mnuFileCreate
            // 
            this.mnuFileCreate.Image = global::Picroom.Properties.Resources.doc_tag;
            this.mnuFileCreate.Name = "mnuFileCreate";
            this.mnuFileCreate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuFileCreate.Size = new System.Drawing.Size(238, 24);
            this.mnuFileCreate.Text = "创建图库(&N)...";
            this.mnuFileCreate.Click += new System.EventHandler(this.mnuFileCreate_Click);
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuFileOpen.Size = new System.Drawing.Size(238, 24);
            this.mnuFileOpen.Text = "打开图库(&O)...";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // mnuFileRecentOpen
            // 
            this.mnuFileRecentOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空最近打开列表CToolStripMenuItem});
            this.mnuFileRecentOpen.Name = "mnuFileRecentOpen";
            this.mnuFileRecentOpen.Size = new System.Drawing.Size(238, 24);
            this.mnuFileRecentOpen.Text = "最近打开(&R)";
            this.mnuFileRecentOpen.DropDownOpening += new System.EventHandler(this.mnuFileRecentOpen_DropDownOpening);
            // 
            // 清空最近打开列表CToolStripMenuItem
            // 
            this.清空最近打开列表CToolStripMenuItem.Name = "清空最近打开列表CToolStripMenuItem";
            this.清空最近打开列表CToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
            this.清空最近打开列表CToolStripMenuItem.Text = "清空最近打开列表(&C)";
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(235, 6);
            // 
            // mnuFileOptimize
            // 
            this.mnuFileOptimize.Name = "mnuFileOptimize";
            this.mnuFileOptimize.Size = new System.Drawing.Size(238, 24);
            this.mnuFileOptimize.Text = "优化图库(&B)";
            this.mnuFileOptimize.Click += new System.EventHandler(this.mnuFileOptimize_Click);
            // 
            // mnuFileAttr
            // 
            this.mnuFileAttr.Name = "mnuFileAttr";
            this.mnuFileAttr.Size = new System.Drawing.Size(238, 24);
            this.mnuFileAttr.Text = "图库属性(&A)...";
            this.mnuFileAttr.Click += new System.EventHandler(this.mnuFileAttr_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(235, 6);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.mnuFileExit.Size = new System.Drawing.Size(238, 24);
            this.mnuFileExit.Text = "关闭(&X)";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // 导入图片IToolStripMenuItem
            // 
            this.导入图片IToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImportFromDisk,
            this.toolStripSeparator12,
            this.mnuImportFromClipboard,
            this.toolStripSeparator13,
            this.mnuImportFromWeb});
            this.导入图片IToolStripMenuItem.Name = "导入图片IToolStripMenuItem";
            this.导入图片IToolStripMenuItem.Size = new System.Drawing.Size(95, 36);
            this.导入图片IToolStripMenuItem.Text = "导入图片(&I)";
            // 
            // mnuImportFromDisk
            // 
            this.mnuImportFromDisk.Image = global::Picroom.Properties.Resources.computer;
            this.mnuImportFromDisk.Name = "mnuImportFromDisk";
            this.mnuImportFromDisk.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.mnuImportFromDisk.Size = new System.Drawing.Size(289, 24);
            this.mnuImportFromDisk.Text = "从我的电脑导入图片(&I)...";
            this.mnuImportFromDisk.Click += new System.EventHandler(this.mnuImportFromDisk_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(286, 6);
            // 
            // mnuImportFromClipboard
            // 
            this.mnuImportFromClipboard.Image = global::Picroom.Properties.Resources.clipboard_paste_image;
            this.mnuImportFromClipboard.Name = "mnuImportFromClipboard";
            this.mnuImportFromClipboard.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuImportFromClipboard.Size = new System.Drawing.Size(289, 24);
            this.mnuImportFromClipboard.Text = "从剪贴板导入(&P)...";
            this.mnuImportFromClipboard.Click += new System.EventHandler(this.mnuImportFromClipboard_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(286, 6);
            // 
            // mnuImportFromWeb
            // 
            this.mnuImportFromWeb.Image = global::Picroom.Properties.Resources.world;
            this.mnuImportFromWeb.Name = "mnuImportFromWeb";
            this.mnuImportFromWeb.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuImportFromWeb.Size = new System.Drawing.Size(289, 24);
            this.mnuImportFromWeb.Text = "下载网络图片导入(&D)...";
            this.mnuImportFromWeb.Click += new System.EventHandler(this.mnuImportFromWeb_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpHowto,
            this.toolStripSeparator20,
            this.mnuHelpHome,
            this.mnuHelpCheckUpdate,
            this.toolStripSeparator19,
            this.mnuHelpAbout});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(73, 36);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // mnuHelpHowto
            // 
            this.mnuHelpHowto.Name = "mnuHelpHowto";
            this.mnuHelpHowto.Size = new System.Drawing.Size(170, 24);
            this.mnuHelpHowto.Text = "使用帮助(&V)...";
            this.mnuHelpHowto.Click += new System.EventHandler(this.mnuHelpHowto_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuHelpHome
            // 
            this.mnuHelpHome.Name = "mnuHelpHome";
            this.mnuHelpHome.Size = new System.Drawing.Size(170, 24);
            this.mnuHelpHome.Text = "软件主页(&H)";
            this.mnuHelpHome.Click += new System.EventHandler(this.mnuHelpHome_Click);
            // 
            // mnuHelpCheckUpdate
            // 
            this.mnuHelpCheckUpdate.Name = "mnuHelpCheckUpdate";
            this.mnuHelpCheckUpdate.Size = new System.Drawing.Size(170, 24);
            this.mnuHelpCheckUpdate.Text = "检查更新(&U)";
            this.mnuHelpCheckUpdate.Click += new System.EventHandler(this.mnuHelpCheckUpdate_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuHelpAbout.Size = new System.Drawing.Size(170, 24);
            this.mnuHelpAbout.Text = "关于(&A)...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(149, 6);
            // 
            // 降序ToolStripMenuItem
            // 
            this.降序ToolStripMenuItem.Enabled = false;
            this.降序ToolStripMenuItem.Name = "降序ToolStripMenuItem";
            this.降序ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.降序ToolStripMenuItem.Text = "--降序--";
            // 
            // toolSortByFileNameDesc
            // 
            this.toolSortByFileNameDesc.Name = "toolSortByFileNameDesc";
            this.toolSortByFileNameDesc.Size = new System.Drawing.Size(152, 24);
            this.toolSortByFileNameDesc.Text = "按文件名";
            this.toolSortByFileNameDesc.Click += new System.EventHandler(this.toolSortByFileNameDesc_Click);
            // 
            // tooSortByWriteTimeDesc
            // 
            this.tooSortByWriteTimeDesc.Name = "tooSortByWriteTimeDesc";
            this.tooSortByWriteTimeDesc.Size = new System.Drawing.Size(152, 24);
            this.tooSortByWriteTimeDesc.Text = "按时间";
            this.tooSortByWriteTimeDesc.Click += new System.EventHandler(this.tooSortByWriteTimeDesc_Click);
            // 
            // toolSortByStarDesc
            // 
            this.toolSortByStarDesc.Name = "toolSortByStarDesc";
            this.toolSortByStarDesc.Size = new System.Drawing.Size(152, 24);
            this.toolSortByStarDesc.Text = "按星级";
            this.toolSortByStarDesc.Click += new System.EventHandler(this.toolSortByStarDesc_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Enabled = false;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 24);
            this.toolStripMenuItem1.Text = "--升序--";
            // 
            // lstFiles
            // 
            this.lstFiles.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lstFiles.AllowDrop = true;
            this.lstFiles.BackColor = System.Drawing.Color.White;
            this.lstFiles.BackgroundImageTiled = true;
            this.lstFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstFiles.ItemMargin = new System.Windows.Forms.Padding(1);
            this.lstFiles.ItemPadding = new System.Windows.Forms.Padding(7, 24, 7, 4);
            this.lstFiles.LargeImageList = this.imageList1;
            this.lstFiles.Location = new System.Drawing.Point(75, 40);
            this.lstFiles.Margin = new System.Windows.Forms.Padding(4);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.OwnerDraw = true;
            this.lstFiles.ShowItemToolTips = true;
            this.lstFiles.Size = new System.Drawing.Size(328, 164);
            this.lstFiles.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstFiles.StarBounds = new System.Drawing.Rectangle(160, 4, 16, 16);
            this.lstFiles.TabIndex = 0;
            this.lstFiles.UseCompatibleStateImageBehavior = false;
            this.lstFiles.VirtualMode = true;
            this.lstFiles.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstFiles_ItemDrag);
            this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
            this.lstFiles.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.lstFiles_VirtualItemsSelectionRangeChanged);
            this.lstFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstFiles_DragDrop);
            this.lstFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstFiles_DragEnter);
            this.lstFiles.DragOver += new System.Windows.Forms.DragEventHandler(this.lstFiles_DragOver);
            this.lstFiles.DragLeave += new System.EventHandler(this.lstFiles_DragLeave);
            this.lstFiles.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lstFiles_GiveFeedback);
            this.lstFiles.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lstFiles_QueryContinueDrag);
            this.lstFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstFiles_KeyDown);
            this.lstFiles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstFiles_MouseClick);
            this.lstFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFiles_MouseDoubleClick);
            // 
            // picPhoto
            // 
            this.picPhoto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.picPhoto.ContextMenuStrip = this.cntmnuSingleView;
            this.picPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPhoto.Image = ((System.Drawing.Image)(resources.GetObject("picPhoto.Image")));
            this.picPhoto.Location = new System.Drawing.Point(0, 0);
            this.picPhoto.Margin = new System.Windows.Forms.Padding(5);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.ScaleMode = Picroom.Ctrls.AutoPictureBox.ScaleModeType.Auto;
            this.picPhoto.Size = new System.Drawing.Size(303, 204);
            this.picPhoto.TabIndex = 1;
            this.picPhoto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.picPhoto_KeyDown);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1274, 767);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.viewToolbar);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mainToolbar);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.Text = "Picroom 图库 2.0";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.cntmnuFile.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.panCover.ResumeLayout(false);
            this.panCover.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCoverLogo)).EndInit();
            this.panView.ResumeLayout(false);
            this.cntmnuSingleView.ResumeLayout(false);
            this.mainToolbar.ResumeLayout(false);
            this.mainToolbar.PerformLayout();
            this.viewToolbar.ResumeLayout(false);
            this.viewToolbar.PerformLayout();
            this.cntmnuStatusText.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Picroom.App.Controls.VirtualPicroomListView lstFiles;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cntmnuFile;
        private System.Windows.Forms.ToolStripMenuItem cntmnuFileDelete;
        private System.Windows.Forms.ToolStripMenuItem 导入图片IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromDisk;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuFileCreate;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar statusProcess;
        private System.Windows.Forms.ToolStripStatusLabel statusText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripDropDownButton toolLinks;
        private System.Windows.Forms.ToolStripMenuItem toolLinkReport;
        private System.Windows.Forms.ToolStrip mainToolbar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton toolTags;
        private System.Windows.Forms.ToolStripButton toolStar5;
        private System.Windows.Forms.ToolStripButton toolStar4;
        private System.Windows.Forms.ToolStripButton toolStar3;
        private System.Windows.Forms.ToolStripButton toolStar2;
        private System.Windows.Forms.ToolStripButton toolStar1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStar0;
        private System.Windows.Forms.ToolStripButton toolShowAll;
        private System.Windows.Forms.ToolStripMenuItem 动漫ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 海贼王ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 添加标签ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolAddTagInput;
        private System.Windows.Forms.ToolStripMenuItem toolAddTagConfirm;
        private System.Windows.Forms.ToolStripMenuItem toolDeleteTags;
        private System.Windows.Forms.ToolStripMenuItem 点击下面标签删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton toolSecurity;
        private System.Windows.Forms.ToolStripMenuItem mnuSecuritySetPwd;
        private System.Windows.Forms.ToolStripMenuItem mnuSecurityChgPwd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuSecurityDelPwd;
        private System.Windows.Forms.ToolStripButton toolExportFiles;
        private System.Windows.Forms.Panel panView;
        private System.Windows.Forms.VScrollBar imageScroll;
        private Ctrls.AutoPictureBox picPhoto;
        private System.Windows.Forms.ToolStrip viewToolbar;
        private System.Windows.Forms.ToolStripButton toolBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton btnScaleOriginal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromClipboard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromWeb;
        private System.Windows.Forms.ContextMenuStrip cntmnuSingleView;
        private System.Windows.Forms.ToolStripMenuItem mnuSingleViewDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRecentOpen;
        private System.Windows.Forms.ToolStripMenuItem 清空最近打开列表CToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolImportFromDisk;
        private System.Windows.Forms.ToolStripButton toolImportFromClipboard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton toolImportFromWeb;
        private System.Windows.Forms.ToolStripMenuItem toolLinkContact;
        private System.Windows.Forms.ToolStripMenuItem cntmnuSetStars;
        private System.Windows.Forms.ToolStripMenuItem cntmnuSetStar0;
        private System.Windows.Forms.ToolStripMenuItem cntmnuSetStar1;
        private System.Windows.Forms.ToolStripMenuItem cntmnuSetStar2;
        private System.Windows.Forms.ToolStripMenuItem cntmnuSetStar3;
        private System.Windows.Forms.ToolStripMenuItem cntmnuSetStar4;
        private System.Windows.Forms.ToolStripMenuItem cntmnuSetStar5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem cntmnuFileRename;
        private System.Windows.Forms.ToolStripDropDownButton toolViewStars;
        private System.Windows.Forms.ToolStripMenuItem toolViewStar5;
        private System.Windows.Forms.ToolStripMenuItem toolViewStar4;
        private System.Windows.Forms.ToolStripMenuItem toolViewStar3;
        private System.Windows.Forms.ToolStripMenuItem toolViewStar2;
        private System.Windows.Forms.ToolStripMenuItem toolViewStar1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem toolViewStar0;
        private System.Windows.Forms.ContextMenuStrip cntmnuStatusText;
        private System.Windows.Forms.ToolStripMenuItem 自定义显示信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntmnuFileView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton btnScaleFullWindow;
        private System.Windows.Forms.Panel panCover;
        private System.Windows.Forms.PictureBox picCoverLogo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkRecentTitle;
        private System.Windows.Forms.FlowLayoutPanel panRecentFiles;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripMenuItem mnuFileNewWindow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOptimize;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAttr;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpHowto;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpHome;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.LinkLabel lnkFileCreate;
        private System.Windows.Forms.LinkLabel lnkFileOpen;
        private System.Windows.Forms.ToolStripButton toolSetWallpaper;
        private System.Windows.Forms.ToolStripMenuItem cntmnuFileSetWallpaper;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.MonthCalendar calendarFilter;
        private System.Windows.Forms.ToolStripButton toolDateSel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem tooSortByFileName;
        private System.Windows.Forms.ToolStripMenuItem toolSortByWriteTime;
        private System.Windows.Forms.ToolStripMenuItem toolSortByStar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem 降序ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolSortByFileNameDesc;
        private System.Windows.Forms.ToolStripMenuItem tooSortByWriteTimeDesc;
        private System.Windows.Forms.ToolStripMenuItem toolSortByStarDesc;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFiles;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
    }
}
