/*
 * Drives the picture-library window through three modes: the cover, the thumbnail browser and the
 * single-picture view. ShowCover, ShowBrowser and ShowPhoto switch the panels and toolbars between
 * them. The database field supplies every picture. Filters and the initial load replace
 * SelectedFiles from it, and ReloadList rebuilds the virtual list view from SelectedFiles, while
 * sorting and drag reordering rearrange lstFiles.VirtualItems directly. Slow library work (open,
 * upgrade, password change, optimize) goes through CallWaitingMethods, which runs it on a
 * BackgroundWorker behind a loading form and marshals UI changes back with Invoke. Imports from
 * the disk dialog, dropped files and dropped Picroom metadata all go into the generic AddFiles
 * loop through an IFileOperator.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;
using Picroom.App.Controls;
using Picroom.Ctrls;
using Picroom.IO;
using Picroom.Util;
using System.Text;
using System.Diagnostics;
using Picroom.Plugin;
using Selnevan.Drawing;
using Picroom.Properties;
using System.Reflection;

namespace Picroom {
    public partial class MainForm : Form {
        /// <summary>
        /// 当前界面模式
        /// </summary>
        public enum ViewModeType { 
            /// <summary>
            /// COVER shows panCover with the recent-file links. BROWSER shows lstFiles with
            /// mainToolbar. SINGLEVIEW shows panView (picPhoto and imageScroll) with viewToolbar.
            /// </summary>
            COVER,
            BROWSER,
            SINGLEVIEW
        }

        #region 初始化

        /// <summary>
        /// The three star arrays are indexed by star count 0 to 5. InitEventsAndParmas stores each
        /// index in the item's Tag, so one shared handler per array can read the star value from
        /// its sender.
        /// </summary>
        private ToolStripMenuItem[] mnuStars;
        private ToolStripButton[] btnStars;
        private ToolStripMenuItem[] btnSetStars;
        /// <summary>
        /// Star icons indexed by star value, used for the context-menu and view-toolbar images. A
        /// star outside 0 to 5 would throw IndexOutOfRangeException when it is looked up here.
        /// </summary>
        public Image[] Stars { get; private set; }
        /// <summary>
        /// 当前界面模式
        /// </summary>
        public ViewModeType ViewMode { get; private set; }
        /// <summary>
        /// Shared by the import dialog and the export save dialog. The first entry lists the five
        /// image extensions, and the second accepts any file.
        /// </summary>
        public const string ImageFilter = "图像文件(*.jpg;*.jpeg;*.gif;*.png;*.bmp)|*.jpg;*.jpeg;*.gif;*.png;*.bmp|所有文件(*.*)|*.*";
        private const string Extensions = ".picroom";

        /// <summary>
        /// Receives the command-line arguments, and only the first one, a library path, is used.
        /// </summary>
        public MainForm(string[] args) {
            InitializeComponent();
            // These arrays must exist before InitEventsAndParmas runs, because that method wires
            // the star handlers by looping over them.
            mnuStars = new ToolStripMenuItem[] {
                cntmnuSetStar0,
                cntmnuSetStar1,
                cntmnuSetStar2,
                cntmnuSetStar3,
                cntmnuSetStar4,
                cntmnuSetStar5
            };
            btnStars = new ToolStripButton[] {
                toolStar0,
                toolStar1,
                toolStar2,
                toolStar3,
                toolStar4,
                toolStar5
            };
            btnSetStars = new ToolStripMenuItem[] { 
                toolViewStar0,
                toolViewStar1,
                toolViewStar2,
                toolViewStar3,
                toolViewStar4,
                toolViewStar5
            };

            Stars = new Bitmap[] {
                Resources.star_0,
                Resources.star_1,
                Resources.star_2,
                Resources.star_3,
                Resources.star_4,
                Resources.star_5
            };

            // Wiring comes first, then the window is put into the no-library state, and then the
            // cover is shown. The cover reads Settings.Default.RecentFiles, which
            // InitEventsAndParmas guarantees is non-null.
            InitEventsAndParmas();
            InitDefaultUI();

            ShowCover();
        
            //从外部打开
            if (args != null && args.Length >= 1) {
                //必须等Form_Load()后创建，否则图片加载不出来
                BackgroundWorker openFileworker = new BackgroundWorker();
                // Runs on a worker thread so that the constructor can return before the file is
                // opened.
                openFileworker.DoWork += (sender, e) => {
                    try {
                        Thread.Sleep(50);
                        // Invoke runs Open on the UI thread. An exception thrown there is raised
                        // again in this worker and shown in a message box.
                        Invoke(new OpenFileDelegate(Open), e.Argument as string);
                    } catch(Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                };
                // The path travels to DoWork as e.Argument.
                openFileworker.RunWorkerAsync(args[0]);
            }
        }

        /// <summary>
        /// 初始化一些事件、状态
        /// </summary>
        private void InitEventsAndParmas() {
            // Restores the window size that MainForm_FormClosed saved.
            this.Size = Settings.Default.WindowSize;

            // All three views fill the main panel, and only their Visible flags decide which one
            // is seen.
            lstFiles.Dock = panView.Dock = panCover.Dock = DockStyle.Fill;
            // Starts disabled. The star, tag, date and sort handlers enable it once the list no
            // longer shows everything in stored order, and ShowAll disables it again.
            toolShowAll.Enabled = false;

            viewToolbar.Visible = false;

            this.panRecentFiles.Visible = Settings.Default.RecentFilesVisible;
            // Fresh settings can hold null here. The open handler, the recent menu and ShowCover
            // all use this collection without a null check.
            if (Settings.Default.RecentFiles == null) {
                Settings.Default.RecentFiles = new StringCollection();
            }

            // Each Tag holds the star count its item stands for, so cntmnuSetStar_Click,
            // toolStar_Click and toolSetStar_Click read the star from the sender instead of
            // needing one handler per item.
            for (int i = 0; i < mnuStars.Length; i++) {
                mnuStars[i].Tag = i;
                mnuStars[i].Click += cntmnuSetStar_Click;
            }
            for (int i = 0; i < btnStars.Length; i++) {
                btnStars[i].Tag = i;
                btnStars[i].Click += toolStar_Click;
            }
            for (int i = 0; i < btnSetStars.Length; i++) {
                btnSetStars[i].Tag = i;
                btnSetStars[i].Click += toolSetStar_Click;
            }

            // A double click lands on the inner picture control of picPhoto, so it is hooked there
            // to return to the browser. The mouse wheel on picPhoto steps through the pictures.
            picPhoto.picPhoto.DoubleClick += innerPic_DoubleClick;
            picPhoto.MouseWheel += picPhoto_MouseWheel;
            // Focus goes straight back to picPhoto, so its KeyDown navigation keeps working after
            // the bar is clicked.
            imageScroll.GotFocus += imageScroll_GotFocus;

            // The UI reacts to database events rather than to particular commands. Every path that
            // opens or closes a library therefore updates the window the same way.
            database.OnFileOpened += database_OnFileOpened;
            database.OnFileClosed += database_OnFileClosed;
            database.OnPasswordChanged += database_OnPasswordChanged;
        }

        /// <summary>
        /// Enables the commands that need an open library, shows the file name in the title and
        /// moves the path to the top of the recent list.
        /// </summary>
        private void database_OnFileOpened(PicroomDatabase sender) {
            mainToolbar.Enabled = true;
            mnuImportFromDisk.Enabled = mnuImportFromClipboard.Enabled = mnuImportFromWeb.Enabled = true;
            toolSecurity.Enabled = true;
            this.AllowFileDrop = true;
            mnuFileAttr.Enabled = mnuFileOptimize.Enabled = true;
            this.UpdateLockStatus();
            this.UpdateStatusText();
            this.Text = string.Format("{0} - Picroom 图库", database.FileName);

            //保存一份给以后打开使用
            Settings.Default.RecentFiles.Remove(database.FileName);
            Settings.Default.RecentFiles.Insert(0, database.FileName);
            if (Settings.Default.RecentFiles.Count >= 15) {
                Settings.Default.RecentFiles.RemoveAt(Settings.Default.RecentFiles.Count - 1);
            }
            // Saved right away instead of waiting for MainForm_FormClosed.
            Settings.Default.Save();
        }

        /// <summary>
        /// Fires when the library closes, including when Open closes one library before loading
        /// another. It resets the commands, empties SelectedFiles and rebuilds the now-empty list
        /// before the cover is shown.
        /// </summary>
        private void database_OnFileClosed(PicroomDatabase sender) {
            InitDefaultUI();
            SelectedFiles.Clear();
            ReloadList();

            ShowCover();
        }

        private void database_OnPasswordChanged(PicroomDatabase sender, PicroomDatabase.PasswordChangedState state) {
            UpdateLockStatus();
        }

        /// <summary>
        /// 恢复初始状态的UI
        /// </summary>
        private void InitDefaultUI() {
            // Called from the constructor and after each close. It only resets commands and
            // labels, and leaves the view panels to ShowCover.
            this.IsShowAll = false;

            mainToolbar.Enabled = false;
            toolSecurity.Enabled = false;
            this.AllowFileDrop = false;
            mnuFileAttr.Enabled = mnuFileOptimize.Enabled = false;
            // Sets toolSecurity from database.IsOpen and refreshes its icon and text.
            this.UpdateLockStatus();
            this.toolTags.Text = "标签";
            this.toolTags.Image = Resources.TagGray;
            this.Text = "Picroom 图库";

            mnuImportFromDisk.Enabled = mnuImportFromClipboard.Enabled = mnuImportFromWeb.Enabled = false;
        }

        /// <summary>
        /// Bolds every calendar day on which at least one picture in SelectedFiles was last
        /// written. calendarFilter_DateChanged filters on the same LastWriteTime, so a bold day
        /// always has matches.
        /// </summary>
        private void FillCalendar() {
            List<DateTime> list = new List<DateTime>();
            foreach (PicroomFile pic in SelectedFiles) {
                list.Add(pic.LastWriteTime);
            }
            calendarFilter.BoldedDates = list.ToArray();
        }

        private void imageScroll_GotFocus(object sender, EventArgs e) {
            this.picPhoto.Focus();
        }

        /// <summary>
        /// Double-clicking the shown picture returns to the thumbnail list.
        /// </summary>
        private void innerPic_DoubleClick(object sender, EventArgs e) {
            ShowBrowser();
        }

        /// <summary>
        /// 按星级过滤
        /// </summary>
        private void toolStar_Click(object sender, EventArgs e) {
            // Replaces SelectedFiles with the library's pictures of this star count and rebuilds
            // the list. IsShowAll false makes lstFiles_DragDrop refuse reordering while the list
            // is filtered.
            this.IsShowAll = false;
            var tsbtn = sender as ToolStripButton;
            // Tag is this button's index in btnStars, from 0 to 5.
            int star = (int) tsbtn.Tag;
            // UnsetFilterStatus clears whatever star or tag filter was shown before, and then the
            // clicked button is checked as the active one.
            UnsetFilterStatus();
            tsbtn.Checked = true;
            toolShowAll.Enabled = true;
            this.SelectedFiles = database.SearchByStar(star);
            ReloadList();
        }

        /// <summary>
        /// 从工具栏设置星级
        /// </summary>
        private void toolSetStar_Click(object sender, EventArgs e) {
            // Sets the star of the picture shown in single view and changes the toolbar icon to
            // match. The list view is hidden in that mode and is not repainted here.
            var tsbtn = sender as ToolStripMenuItem;
            int star = (int) tsbtn.Tag;
            SingleViewItem.PhotoInfo.Star = star;
            SelectSingleViewStar(star);
        }

        /// <summary>
        /// 从右键菜单设置星级
        /// </summary>
        private void cntmnuSetStar_Click(object sender, EventArgs e) {
            // Applies the chosen star to every selected item, then repaints the owner-drawn list
            // so the new stars appear.
            int star = (int) (sender as ToolStripMenuItem).Tag;
            foreach (PicroomListViewItem item in lstFiles.SelectedItems) {
                item.PhotoInfo.Star = star;
            }
            lstFiles.Refresh();
        }
        
        /// <summary>
        /// 显示所有图片
        /// </summary>
        internal void toolShowAll_Click(object sender, EventArgs e) {
            ShowAll();
        }

        /// <summary>
        /// 取消过滤按钮的选中状态
        /// </summary>
        private void UnsetFilterStatus() {
            //重置星级选中状态
            ToolStripButton[] btns = new ToolStripButton[] {
                toolStar0,
                toolStar1,
                toolStar2,
                toolStar3,
                toolStar4,
                toolStar5
            };
            // Unchecks every star filter button, and the caller checks the new one afterwards. The
            // tag button's text and icon go back to the neutral 标签 state.
            for (int i = 0; i < btns.Length; i++) {
                btns[i].Checked = false;
            }
            //重置标签过滤按钮
            toolTags.Text = "标签";
            toolTags.Image = Resources.TagGray;
        }

        /// <summary>
        /// 已经加密
        /// </summary>
        private void UpdateLockStatus() {
            // Handles three states. A closed library shows an empty label with the unlocked icon,
            // an open library with a password shows the locked icon, and an open library without
            // one shows the unlocked icon.
            toolSecurity.Enabled = database.IsOpen;
            if (database.IsOpen) {
                if (database.HasPassword) {
                    toolSecurity.Image = Resources.lock_lock;
                    toolSecurity.Text = "已加密";
                } else {
                    toolSecurity.Image = Resources.lock_unlock;
                    toolSecurity.Text = "未加密";
                }
            } else {
                toolSecurity.Image = Resources.lock_unlock;
                toolSecurity.Text = "";
            }
        }

        #endregion

        #region 打开、创建图库
        /// <summary>
        /// Opens a library file, asking for a password in a loop until it opens or the user
        /// cancels, and then loads the picture list on a worker through CallWaitingMethods.
        /// </summary>
        public void Open(string filename) {
            Application.DoEvents();

            // A missing file is reported before anything else changes, so the current library
            // stays open.
            if (!File.Exists(filename)) {
                MessageBox.Show(string.Format("{0}文件不存在", filename), "Picroom");
                return;
            }

            // A library that is already open is closed first. Its OnFileClosed handler resets the
            // UI and shows the cover before the new file loads.
            if (database.IsOpen) {
                database.Close();
            }
            try {
                // Opening the file for writing and closing it at once checks that the file is
                // neither locked nor read-only before any database work. On failure, the previous
                // library has already been closed, so the window stays on the cover.
                using(File.OpenWrite(filename)) { }
            } catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException) {
                MessageBox.Show(ex.Message, "Picroom");
                return;
            }

            #region 用户输入密码
            // password starts as null, so the first attempt uses no password. Any failure other
            // than VersionException asks for a password and tries again with it, and cancelling
            // that prompt ends the method.
            string password = null;
            while (true) {
                try {
                    database.Open(filename, password);
                } catch (VersionException ex) {
                    // An older file can be upgraded. The upgrade and the normal post-open load
                    // then run in that order on one worker. A file from a newer version cannot be
                    // opened, so the database is closed.
                    if (ex.FileVersionTooOld) {
                        DialogResult choice = MessageBox.Show("你打开的是旧版本的图库文件，需要进行升级才能打开，是否现在升级？\r\n\r\n升级完成后将自动打开文件", "文件版本", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (choice == System.Windows.Forms.DialogResult.Yes) {
                            LoadingForm.Message = "正在升级图库...";
                            CallWaitingMethods(new InvokeMethod[] { 
                                database.UpgradeVersion, 
                                this.InitAfterFileOpened 
                            });
                        } else {
                            database.Close();
                        }
                        // Returns straight away, and any loading continues on the worker.
                        return;
                    } else {
                        MessageBox.Show("你打开的图库文件由新版Picroom创建，请下载新版Picroom软件打开。", "文件版本", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        database.Close();
                        return;
                    }
                } catch (Exception) {
                    FormInput fi;
                    fi = new FormInput();
                    fi.PasswordChar = '*';
                    fi.Message = string.Format("\"{0}\" 可能已被加密，请尝试输入密码打开：", Path.GetFileNameWithoutExtension(filename));
                    if (fi.ShowDialog(this) == DialogResult.OK) {
                        password = fi.InputText;
                        continue;
                    } else {
                        return;
                    }
                }
                // Reached only after database.Open succeeds.
                break;
            }
            #endregion

            // The message is set before CallWaitingMethods shows the shared loading form.
            LoadingForm.Message = "正在打开...";
            CallWaitingMethods(new InvokeMethod[] { this.InitAfterFileOpened });
        }

        /// <summary>
        /// Runs on the worker thread. The picture list is read there, and then the browser is shown
        /// and the list and calendar are filled through Invoke, because controls must be touched on
        /// the UI thread. IsShowAll is set so that drag reordering is allowed on the full list.
        /// </summary>
        private void InitAfterFileOpened() {
            System.Console.WriteLine("{0} 获取图片列表", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            SelectedFiles = database.GetFiles();
            System.Console.WriteLine("{0} 初始化控件", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            IsShowAll = true;
            Invoke(new InvokeMethod(() => {
                ShowBrowser();
                ReloadList();
                FillCalendar();
                lstFiles.Focus();
            }));
        }

        /// <summary>
        /// Creates a new library file and opens it.
        /// </summary>
        private void mnuFileCreate_Click(object sender, EventArgs e) {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Picroom图库(*.picroom)|*.picroom|所有文件(*.*)|*.*";
            if (sfd.ShowDialog(this) == DialogResult.OK) {
                try {
                    // Deleting first lets the user overwrite a file picked in the save dialog.
                    // PicroomDatabase.Create then writes a fresh file, which Open loads. Any
                    // exception from these steps is shown in a message box.
                    File.Delete(sfd.FileName);
                    PicroomDatabase.Create(sfd.FileName);
                    Open(sfd.FileName);
                } catch(Exception ex) {
                    MessageBox.Show("创建图库时发生错误: " + ex.Message, "Picroom");
                }
            }
        }

        private void mnuFileOpen_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Picroom图库(*.picroom)|*.picroom|所有文件(*.*)|*.*";
            if (ofd.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            Open(ofd.FileName);
        }

        /// <summary>
        /// Stores the size only in the normal window state, so a maximized or minimized size is not
        /// saved. Settings are saved and the library is closed whenever the window closes.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
            if (this.WindowState == FormWindowState.Normal) {
                Settings.Default.WindowSize = this.Size;
            }
            Settings.Default.Save();
            database.Close();
        }

        /// <summary>
        /// The file context menu opens only when the right click lands on an item. Clicks on empty
        /// space show nothing.
        /// </summary>
        private void lstFiles_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                var info = lstFiles.HitTest(e.Location);
                if (info.Item != null) {
                    cntmnuFile.Show(lstFiles, e.Location);
                }
            }
        }

        /// <summary>
        /// FormDeleteFile receives the current selection. When it returns OK, RemoveAndFocus takes
        /// those items out of the list and selects the item that followed them.
        /// </summary>
        private void cntmnuFileDelete_Click(object sender, EventArgs e) {
            FormDeleteFile fdf = new FormDeleteFile(this);
            fdf.SelectedItems = lstFiles.SelectedItems;
            if (fdf.ShowDialog(this) == DialogResult.OK) {
                RemoveAndFocus(lstFiles, (System.Collections.IList) lstFiles.SelectedItems);
            }
        }

        /// <summary>
        /// 查看大图
        /// </summary>
        private void lstFiles_MouseDoubleClick(object sender, MouseEventArgs e) {
            // Only a double click on an item opens single view.
            var info = lstFiles.HitTest(e.Location);
            if (info.Item != null) {
                ShowPhoto(info.Item as PicroomListViewItem);
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void MainForm_Load(object sender, EventArgs e) {
        }
        #endregion

        #region 更新UI

        /// <summary>
        /// 更新状态文字内容
        /// </summary>
        private void UpdateStatusText() {
            // Picks the status text by selection count. No selection shows the library total, one
            // selection shows that picture's details, and several show the count.
            if (!database.IsOpen) {
                this.statusText.Text = string.Format("就绪");
                return;
            }
            int selectedCount = this.lstFiles.SelectedCount;
            if (selectedCount == 0) {
                this.statusText.Text = string.Format("就绪, 共{0}张图片", database.FileCount);
            } else if (selectedCount == 1) {
                PicroomListViewItem item = this.lstFiles.FirstSelectedItem;
                PicroomFile pic = item.PhotoInfo;
                // Tags are joined with commas, and a picture without tags leaves the last field
                // empty.
                string tag = pic.Tags.Length > 0 ? string.Join(",", pic.Tags) : string.Empty;
                // Placeholder {5} is the one-based list position, so the first item reads 第1张.
                // FileSize divided by 1024 gives the size in kilobytes.
                this.statusText.Text = string.Format(
                    "选中第{5}张 {0} {1}x{2} {3} {4}k {6}",
                    pic.FileName,
                    pic.Width, pic.Height,
                    pic.LastWriteTime,
                    pic.FileSize / 1024,
                    item.Index + 1,
                    tag
                );
            } else if (selectedCount > 1) {
                this.statusText.Text = string.Format("已选择{0}张图片", selectedCount);
            }
        }

        /// <summary>
        /// 计算图片总尺寸
        /// </summary>
        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e) {
            // Both selection events refresh the status text.
            UpdateStatusText();
        }

        /// <summary>
        /// 计算图片总尺寸
        /// </summary>
        private void lstFiles_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e) {
            // In virtual mode a range selection is reported through this event, so the status also
            // updates for shift-selected ranges.
            UpdateStatusText();
        }

        /// <summary>
        /// Adds one or more tags to every selected picture, passing the existing tags and each new
        /// one to TagUtils.JoinTag and storing the result.
        /// </summary>
        private void toolAddTagConfirm_Click(object sender, EventArgs e) {
            var tag = this.toolAddTagInput.Text.Trim();
            if (tag.Length == 0) {
                MessageBox.Show("请输入标签");
                return;
            }
            // Splits on both the ASCII comma and the full-width comma. For example, "a，b, c" gives
            // "a", "b" and " c", and the space is trimmed below, so three tags are added.
            var tags = tag.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var eachTag in tags) {
                var current = eachTag.Trim();
                // A piece made only of spaces, such as the middle of ", ,", is empty after
                // trimming and skipped. RemoveEmptyEntries drops only zero-length pieces.
                if (current.Length == 0) {
                    continue;
                }
                foreach (PicroomListViewItem item in lstFiles.SelectedItems) {
                    item.PhotoInfo.Tags = TagUtils.JoinTag(item.PhotoInfo.Tags, current);
                    item.RefreshToolTip();
                }
            }
            // The input is cleared so the next opening of the menu starts empty.
            this.toolAddTagInput.Text = string.Empty;
            lstFiles.Refresh();
        }

        /// <summary>
        /// Rebuilds the remove-tag submenu every time it opens. It holds a disabled hint, a
        /// separator, then one entry per tag found on the selected pictures, sorted by tag name
        /// with the number of selected pictures carrying it.
        /// </summary>
        private void toolDeleteTags_DropDownOpening(object sender, EventArgs e) {
            var ddbtn = sender as ToolStripMenuItem;
            // Clear also removes the designer-made hint and separator, so both are added again
            // below.
            ddbtn.DropDownItems.Clear();
            ddbtn.DropDownItems.Add("点击下面标签删除").Enabled = false;
            ddbtn.DropDownItems.Add(new ToolStripSeparator());
            SortedDictionary<string, int> list = new SortedDictionary<string, int>();
            //按已选中的图片分析标签
            foreach (PicroomListViewItem item in lstFiles.SelectedItems) {
                var pic = item.PhotoInfo;
                foreach (string tag in pic.Tags) {
                    // Counts each occurrence. For example, two selected pictures tagged [x] and
                    // [x, y] give the entries x(2) and y(1).
                    if (!list.ContainsKey(tag)) {
                        list[tag] = 0;
                    }
                    list[tag] += 1;
                }
            }
            foreach (string tag in list.Keys) {
                var smenu = ddbtn.DropDownItems.Add(string.Format("{0}({1})", tag, list[tag]), Resources.del, mnuDeleteTag_Click);
                // Tag holds the bare tag name, because the visible text carries the count suffix.
                smenu.Tag = tag;
            }
        }

        /// <summary>
        /// Applies TagUtils.DeleteTag with the clicked tag to every selected picture and rebuilds
        /// each tooltip, then repaints the list.
        /// </summary>
        private void mnuDeleteTag_Click(object sender, EventArgs e) {
            var tsmi = sender as ToolStripMenuItem;
            string tag = tsmi.Tag as string;
            foreach (PicroomListViewItem item in lstFiles.SelectedItems) {
                var pic = item.PhotoInfo;
                pic.Tags = TagUtils.DeleteTag(pic.Tags, tag);
                item.RefreshToolTip();
            }
            lstFiles.Refresh();
        }

        /// <summary>
        /// Rebuilt from database.GetAllTags on every opening. Each entry gives a tag and a count,
        /// shown as "tag (n)", and the first item returns to the full list. When there are no tags,
        /// a disabled notice is shown instead.
        /// </summary>
        private void toolTags_DropDownOpening(object sender, EventArgs e) {
            var tags = database.GetAllTags();
            toolTags.DropDownItems.Clear();
            if (tags.Count > 0) {
                toolTags.DropDownItems.Add("全部标签", Resources.TagGray, toolTagsShowAll_Click);
                toolTags.DropDownItems.Add(new ToolStripSeparator());

                foreach (var tag in tags) {
                    var smenu = toolTags.DropDownItems.Add(string.Format("{0} ({1})", tag.Key, tag.Value), Resources.Tag, toolTags_Click);
                    smenu.Tag = tag.Key;
                }
            } else {
                toolTags.DropDownItems.Add("未添加任何图片标签").Enabled = false;
            }
        }

        /// <summary>
        /// 显示全部图片
        /// </summary>
        private void toolTagsShowAll_Click(object sender, EventArgs e) {
            ShowAll();
        }

        /// <summary>
        /// 按标签查看图片
        /// </summary>
        private void toolTags_Click(object sender, EventArgs e) {
            // Filters the list by one tag. IsShowAll false blocks drag reordering while the filter
            // is active.
            this.IsShowAll = false;
            // Runs before the button text is set, because it resets the tag button to 标签.
            UnsetFilterStatus();
            var tsmi = sender as ToolStripMenuItem;
            string tag = tsmi.Tag as string;
            // The button shows the tag name with the coloured icon to mark the active filter.
            this.toolTags.Text = tag;
            this.toolTags.Image = Resources.Tag;
            toolShowAll.Enabled = true;
            this.SelectedFiles = database.SearchByTag(tag);
            ReloadList();
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e) {
            FormAbout about = new FormAbout();
            about.ShowDialog(this);
        }

        /// <summary>
        /// Imports one or more image files picked from disk.
        /// </summary>
        private void mnuImportFromDisk_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = ImageFilter;
            ofd.Multiselect = true;
            if (ofd.ShowDialog(this) != DialogResult.OK) {
                return;
            }

            // The generic AddFiles loop uses the DiskFileOperator for existence checks, display
            // names and adding each chosen path to the library.
            DiskFileOperator fileOperator = new DiskFileOperator(this.database);
            this.AddFiles<string>(ofd.FileNames, fileOperator);
        }

        /// <summary>
        /// Setting a password is offered only when the library has none, and changing or removing
        /// it only when it has one.
        /// </summary>
        private void toolSecurity_DropDownOpening(object sender, EventArgs e) {
            mnuSecuritySetPwd.Enabled = !database.HasPassword;
            mnuSecurityChgPwd.Enabled = database.HasPassword;
            mnuSecurityDelPwd.Enabled = database.HasPassword;
        }

        /// <summary>
        /// Asks for the new password twice. It is applied only when both entries match exactly, and
        /// then ChangePassword and Save run on the worker behind the loading form.
        /// </summary>
        private void mnuSecuritySetPwd_Click(object sender, EventArgs e) {
            FormInput fi = new FormInput();
            fi.PasswordChar = '*';
            fi.Message = "请输入新密码：";
            if (fi.ShowDialog(this) == DialogResult.OK) {
                string pwd = fi.InputText;
                fi = new FormInput();
                fi.PasswordChar = '*';
                fi.Message = "请再次输入密码确认：";
                if (fi.ShowDialog(this) == DialogResult.OK) {
                    string pwd2 = fi.InputText;
                    if (!pwd.Equals(pwd2)) {
                        MessageBox.Show("两次输入的密码不一致.");
                    } else {
                        LoadingForm.Message = "正在加密文件, 文件越大将耗时越长.";
                        CallWaitingMethods(new InvokeMethod[] {
                            delegate() {
                                database.ChangePassword(pwd);
                                database.Save();
                            }
                        });
                    }
                }
            } 
        }

        /// <summary>
        /// Uses the same two-step entry as setting a password, and the library is saved again with
        /// the new one.
        /// </summary>
        private void mnuSecurityChgPwd_Click(object sender, EventArgs e) {
            FormInput fi = new FormInput();
            fi.PasswordChar = '*';
            fi.Message = "请输出新密码：";
            if (fi.ShowDialog(this) == DialogResult.OK) {
                string pwd = fi.InputText;
                fi = new FormInput();
                fi.PasswordChar = '*';
                fi.Message = "请再次输入密码确认：";
                if (fi.ShowDialog(this) == DialogResult.OK) {
                    string pwd2 = fi.InputText;
                    if (!pwd.Equals(pwd2)) {
                        MessageBox.Show("两次输入的密码不一致.");
                    } else {
                        LoadingForm.Message = "正在重新加密文件, 文件越大将耗时越长.";
                        CallWaitingMethods(new InvokeMethod[] {
                            delegate() {
                                database.ChangePassword(pwd);
                                database.Save();
                            }
                        });
                    }
                }
            } 
        }

        /// <summary>
        /// Passing null to ChangePassword removes the password. No confirmation is asked before the
        /// library is saved without it.
        /// </summary>
        private void mnuSecurityDelPwd_Click(object sender, EventArgs e) {
            LoadingForm.Message = "正在解密文件, 文件越大将耗时越长.";
            CallWaitingMethods(new InvokeMethod[] {
                delegate() {
                    database.ChangePassword(null);
                    database.Save();
                }
            });
        }

        /// <summary>
        /// One selected picture is written to a file name the user picks, prefilled with its stored
        /// name. Several selected pictures are written by their stored names into a chosen folder,
        /// and the user is asked what to do on each name clash.
        /// </summary>
        private void toolExportFiles_Click(object sender, EventArgs e) {
            if (lstFiles.SelectedCount == 0) {
                MessageBox.Show("请先选择要导出的图片", "Picroom");
            } else if (lstFiles.SelectedCount == 1) {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = ImageFilter;
                PicroomFile pic = lstFiles.SelectedItems[0].PhotoInfo;
                sfd.FileName = pic.FileName;
                if (sfd.ShowDialog(this) == DialogResult.OK) {
                    File.WriteAllBytes(sfd.FileName, pic.Bytes);
                }
            } else if (lstFiles.SelectedCount > 1) {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "请选择导出的目标路径";
                if (fbd.ShowDialog(this) == DialogResult.OK) {
                    // Stays None until the user ticks the auto option in ExistsChoose. After that
                    // the same choice applies to every later clash without asking.
                    var fileExistsChoose = FileExistsChoose.None;
                    FormLoading loading = new FormLoading();
                    loading.Show(this);
                    for (int i = 0; i < lstFiles.SelectedCount; i++) {
                        PicroomFile pic = lstFiles.SelectedItems[i].PhotoInfo;
                        string destFileName = Path.Combine(fbd.SelectedPath, pic.FileName);
                        loading.Message = string.Format("正在导出{0}...", pic.FileName);
                        // The loop runs on the UI thread, so DoEvents lets the loading form
                        // repaint between files.
                        Application.DoEvents();
                        if (File.Exists(destFileName)) {
                            var selected = fileExistsChoose;
                            if (selected.Equals(FileExistsChoose.None)) {
                                ExistsChoose choose = new ExistsChoose();
                                choose.labExistsName.Text = pic.FileName;
                                // Cancelling the clash dialog stops the whole export, and files
                                // already written stay where they are.
                                if (choose.ShowDialog(this) == DialogResult.OK) {
                                    selected = choose.Choose;                                   
                                    if (choose.chkAutoProcess.Checked) {
                                        fileExistsChoose = selected;
                                    }
                                } else {
                                    //跳出执行
                                    break;
                                }
                            }
                            if (selected.Equals(FileExistsChoose.Rename)) {
                                // Rename writes to a name from FileUtils.GetAnotherFileName, so
                                // the existing file is kept.
                                string randomName = FileUtils.GetAnotherFileName(destFileName);
                                File.WriteAllBytes(randomName, pic.Bytes);
                            } else if (selected.Equals(FileExistsChoose.Replace)) {
                                File.WriteAllBytes(destFileName, pic.Bytes); 
                            } else if (selected.Equals(FileExistsChoose.Skip)) {
                                //do nothing
                            }
                        } else {
                            File.WriteAllBytes(destFileName, pic.Bytes);
                        }
                    }
                    loading.Message = "正在导出...";
                    Application.DoEvents();
                    // The short pause keeps the final message on screen before the form closes.
                    System.Threading.Thread.Sleep(500);
                    loading.Close();
                }
            }
        }

        private void imageScroll_Scroll(object sender, ScrollEventArgs e) {
            // Tag is null only when the user, not code, moved the bar. An EndScroll marks the drag
            // being released. Only then is the full photo loaded, with updateScroll false so the
            // bar is not rewritten under the user.
            if (imageScroll.Tag == null && e.Type == ScrollEventType.EndScroll) {
                // The bar is one-based, since ShowPhoto sets Minimum to 1, so Value 1 maps to
                // VirtualItems[0]. The designer sets LargeChange to 1, which lets a dragged Value
                // reach Maximum and so the last item. Out-of-range values are ignored.
                if(imageScroll.Value - 1 < 0 || imageScroll.Value - 1 > lstFiles.VirtualItems.Count - 1) {
                    return;
                }
                PicroomListViewItem item = lstFiles.VirtualItems[imageScroll.Value - 1];
                //必须更新索引，否则lstFiles.SelectedIndices会加入无效选中项
                ShowPhoto(item, false);                
            }
        }

        private void imageScroll_ValueChanged(object sender, EventArgs e) {
            //无Tag时为太快预览无法通过顺序索引正确找到listview中的item，导致预览出错        
            //此处不刷新索引，提前到松开imageScroll.Scrol时刷新
            if (imageScroll.Tag == null) {
                // While the user drags, only the thumbnail is shown here. The full picture is
                // loaded on EndScroll in imageScroll_Scroll.
                if (imageScroll.Value - 1 < 0 || imageScroll.Value - 1 > lstFiles.VirtualItems.Count - 1) {
                    return;
                }
                PicroomListViewItem item = lstFiles.VirtualItems[imageScroll.Value - 1];
                ShowThumbPhoto(item);
            }
        }

        /// <summary>
        /// Returns to the thumbnail list from single view.
        /// </summary>
        private void toolBack_Click(object sender, EventArgs e) {
            ShowBrowser();
        }
        
        /// <summary>
        /// 上一张、下一张
        /// </summary>
        private void picPhoto_MouseWheel(object sender, MouseEventArgs e) {
            // A positive Delta moves to the previous picture, and any other Delta to the next. Tag
            // is set before Value changes so that the scroll handlers treat the change as made by
            // code, and ShowPhoto resets Tag to null after loading.
            if (e.Delta > 0) {
                // Value 1 is the first picture, so there is no earlier one to move to.
                if (imageScroll.Value > 1) {
                    imageScroll.Tag = 1;
                    imageScroll.Value = imageScroll.Value - 1;
                    PicroomListViewItem item = lstFiles.VirtualItems[imageScroll.Value - 1];
                    ShowPhoto(item);
                }
            } else {
                // Maximum equals the item count, which ShowPhoto sets, so the last picture has no
                // next one.
                if (imageScroll.Value < imageScroll.Maximum) { 
                    imageScroll.Tag = 1;
                    imageScroll.Value = imageScroll.Value + 1;
                    PicroomListViewItem item = lstFiles.VirtualItems[imageScroll.Value - 1];
                    ShowPhoto(item);
                }
            }
        }

        private void toolSetWallpaper_Click(object sender, EventArgs e) {
            // Uses the first selected list item. In single view, ShowPhoto keeps the shown picture
            // selected, so this is the picture on screen.
            PicroomFile pic = lstFiles.FirstSelectedItem.PhotoInfo;
            SetWallpaper(pic);
        }

        /// <summary>
        /// cntmnuFile_Opening enables this only for a single selection.
        /// </summary>
        private void cntmnuFileSetWallpaper_Click(object sender, EventArgs e) {
            toolSetWallpaper_Click(sender, e);
        }
        
        private void btnScaleOriginal_Click(object sender, EventArgs e) {
            // Toggles between fitting the picture to the panel and showing it at its original size
            // with a move cursor. The button then offers the other mode.
            if (picPhoto.ScaleMode == AutoPictureBox.ScaleModeType.Auto) {
                picPhoto.ScaleMode = AutoPictureBox.ScaleModeType.Original;
                picPhoto.Cursor = Cursors.SizeAll;
                btnScaleOriginal.Image = Resources.arrow_in;
                btnScaleOriginal.Text = "最佳尺寸";
            } else {
                picPhoto.ScaleMode = AutoPictureBox.ScaleModeType.Auto;
                picPhoto.Cursor = Cursors.Arrow;
                btnScaleOriginal.Image = Resources.arrow_out;
                btnScaleOriginal.Text = "原始尺寸";
            }
            // ReSet and Invalidate apply the new scale mode to the current picture.
            picPhoto.ReSet();
            picPhoto.Invalidate();
        }

        /// <summary>
        /// Keyboard navigation in single view. Every move sets imageScroll.Tag first so the scroll
        /// handlers ignore the change made by code, and ShowPhoto then loads the full picture and
        /// moves the bar to the new position.
        /// </summary>
        private void picPhoto_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Delete:
                    mnuSingleViewDelete_Click(sender, e);
                    break;
                case Keys.Escape:
                case Keys.Return:
                case Keys.Space:
                    ShowBrowser();
                    break;
                case Keys.Home:
                    imageScroll.Tag = 1;
                    // Home and End jump to Minimum (1) and Maximum (the item count), which map to
                    // VirtualItems[0] and the last item.
                    imageScroll.Value = imageScroll.Minimum;
                    PicroomListViewItem item1 = lstFiles.VirtualItems[imageScroll.Value - 1];
                    ShowPhoto(item1);
                    break;
                case Keys.End:
                    imageScroll.Tag = 1;
                    imageScroll.Value = imageScroll.Maximum;
                    PicroomListViewItem item2 = lstFiles.VirtualItems[imageScroll.Value - 1];
                    ShowPhoto(item2);
                    break;
                case Keys.Up:
                case Keys.Left:
                case Keys.Prior:
                    // Up, Left and Page Up move one picture back, and Down, Right and Page Down
                    // one forward. Both stop at the ends of the list.
                    if (imageScroll.Value > 1) {
                        imageScroll.Tag = 1;
                        imageScroll.Value = imageScroll.Value - 1;
                        PicroomListViewItem item = lstFiles.VirtualItems[imageScroll.Value - 1];
                        ShowPhoto(item);
                    }
                    break;
                case Keys.Down:
                case Keys.Right:
                case Keys.Next:
                    if (imageScroll.Value < imageScroll.Maximum) {
                        imageScroll.Tag = 1;
                        imageScroll.Value = imageScroll.Value + 1;
                        PicroomListViewItem item = lstFiles.VirtualItems[imageScroll.Value - 1];
                        ShowPhoto(item);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles Delete, F2, Enter or Space, Ctrl+A and Ctrl+V in the thumbnail list.
        /// </summary>
        private void lstFiles_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Delete:
                    FormDeleteFile fdf = new FormDeleteFile(this);
                    fdf.SelectedItems = lstFiles.SelectedItems;
                    if (fdf.ShowDialog(this) == DialogResult.OK) {
                        // Removes the selected items after the dialog confirms and selects the
                        // item that followed them.
                        RemoveAndFocus(lstFiles, lstFiles.SelectedItems);
                    }
                    break;
                case Keys.F2:
                    // F2 renames only when something is selected, because cntmnuFileRename_Click
                    // reads FirstSelectedItem.
                    if (lstFiles.SelectedIndices.Count > 0) {
                        cntmnuFileRename_Click(sender, e);
                    } 
                    break;
                case Keys.Enter:
                case Keys.Space:
                    if (lstFiles.SelectedIndices.Count > 0) {
                        // Enter or Space opens the last index in SelectedIndices in single view.
                        ShowPhoto(lstFiles.VirtualItems[lstFiles.SelectedIndices[lstFiles.SelectedIndices.Count - 1]]);
                    } 
                    break;
                case Keys.A:
                    if (e.Control) {
                        lstFiles.SelectAllItems();
                    }
                    break;
                case Keys.V:
                    if (e.Control) {
                        // Ctrl+V does nothing when the clipboard holds no image, and otherwise
                        // FormClipboardImage handles the import.
                        Image data = Clipboard.GetImage();
                        if (data == null) {
                            break;
                        }
                        FormClipboardImage fci = new FormClipboardImage(this);
                        fci.ClipBoardImage = data;
                        fci.ShowDialog(this);
                    }
                    break;
            }
        }

        private void mnuImportFromClipboard_Click(object sender, EventArgs e) {
            FormClipboardImage fci = new FormClipboardImage(this);
            fci.ClipBoardImage = Clipboard.GetImage();
            fci.ShowDialog(this);
        }

        private void mnuImportFromWeb_Click(object sender, EventArgs e) {
            FormDownload fd = new FormDownload(this);
            fd.ShowDialog(this);
        }

        /// <summary>
        /// Deletes the picture shown in single view through the same dialog. Afterwards it shows
        /// the item RemoveAndFocus selected, or returns to the browser when the list is now empty.
        /// </summary>
        private void mnuSingleViewDelete_Click(object sender, EventArgs e) {
            FormDeleteFile fdf = new FormDeleteFile(this);
            List<PicroomListViewItem> list = new List<PicroomListViewItem>();
            list.Add(SingleViewItem);
            fdf.SelectedItems = list;
            if (fdf.ShowDialog(this) == DialogResult.OK) {
                RemoveAndFocus(lstFiles, list);
                //lstFiles.VirtualItems定位
                lstFiles.Dock = DockStyle.Left;
                lstFiles.Dock = DockStyle.Fill;

                if (lstFiles.SelectedIndices.Count > 0) {
                    ShowPhoto(lstFiles.VirtualItems[lstFiles.SelectedIndices[0]]);
                } else {
                    ShowBrowser();
                }
            }
        }

        /// <summary>
        /// Rebuilt each time it opens, with one item per saved path in stored order (most recent
        /// first) and the clear command last. Clear discards the designer's own clear item.
        /// </summary>
        private void mnuFileRecentOpen_DropDownOpening(object sender, EventArgs e) {
            mnuFileRecentOpen.DropDownItems.Clear();
            foreach (var path in Settings.Default.RecentFiles) {
                ToolStripItem item = mnuFileRecentOpen.DropDownItems.Add(path);
                item.Click += mnuRecentFile_Click;
            }
            mnuFileRecentOpen.DropDownItems.Add(new ToolStripSeparator());
            ToolStripItem ctlItem = mnuFileRecentOpen.DropDownItems.Add("清空最近访问列表");
            ctlItem.Click += nmuClearRecent_Click;
        }

        private void mnuRecentFile_Click(object sender, EventArgs e) {
            var item = sender as ToolStripItem;
            // The item text is the full saved path, so it can be passed straight to Open.
            if (database.IsOpen) {
                database.Close();
            }
            string path = item.Text;
            Open(path);
        }

        /// <summary>
        /// Replaces the collection instead of clearing it, saves it, and empties the cover's link
        /// panel so both match.
        /// </summary>
        private void nmuClearRecent_Click(object sender, EventArgs e) {
            Settings.Default.RecentFiles = new StringCollection();
            Settings.Default.Save();
            panRecentFiles.Controls.Clear();
        }

        private void toolImportFromDisk_Click(object sender, EventArgs e) {
            mnuImportFromDisk_Click(sender, e);
        }

        private void toolImportFromClipboard_Click(object sender, EventArgs e) {
            mnuImportFromClipboard_Click(sender, e);
        }

        private void toolImportFromWeb_Click(object sender, EventArgs e) {
            mnuImportFromWeb_Click(sender, e);
        }

        /// <summary>
        /// With one selected picture, the star submenu shows that picture's star icon and the
        /// wallpaper command is enabled. With zero or several, there is no icon and the wallpaper
        /// command is disabled.
        /// </summary>
        private void cntmnuFile_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            if (lstFiles.SelectedCount == 1) {
                PicroomListViewItem item = lstFiles.FirstSelectedItem;
                cntmnuSetStars.Image = Stars[item.PhotoInfo.Star];
                this.cntmnuFileSetWallpaper.Enabled = true;
            } else {
                cntmnuSetStars.Image = null;
                this.cntmnuFileSetWallpaper.Enabled = false;
            }
        }

        /// <summary>
        /// Prompts with the first selected picture's base name and repeats until
        /// FileUtils.IsValidFileName accepts the input or the user cancels. Each picture keeps its
        /// own extension.
        /// </summary>
        private void cntmnuFileRename_Click(object sender, EventArgs e) {
            PicroomListViewItem item = lstFiles.FirstSelectedItem;
            FormInput fi = new FormInput();
            fi.Message = "重命名为：";
            fi.InputText = Path.GetFileNameWithoutExtension(item.PhotoInfo.FileName);
            while (true) {
                if (fi.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
                if (!FileUtils.IsValidFileName(fi.InputText)) {
                    MessageBox.Show("文件名不能包含下列任何字符:\r\n\\ / : * ? < > |");
                    continue;
                } else {
                    break;
                }
            }
            // For a single selection, a name that already exists makes the user choose the name
            // from database.GetAnotherFileName, and answering No keeps the old name. For several,
            // each picture gets GetAnotherFileName of the typed name plus its own extension.
            if (lstFiles.SelectedCount == 1) {
                string extension = Path.GetExtension(item.PhotoInfo.FileName);
                string newName = fi.InputText + extension;
                if (database.Exists(newName)) {
                    DialogResult choice = MessageBox.Show(string.Format("该文件夹下已包含同名文件, 要重命名为 {0} 吗?", database.GetAnotherFileName(newName)), "重命名", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (choice == DialogResult.Yes) {
                        //处理文件名
                        item.PhotoInfo.FileName = database.GetAnotherFileName(newName);                    
                    }
                } else {
                    item.PhotoInfo.FileName = newName;
                }
                item.RefreshToolTip();
                // Only that item's area is repainted.
                lstFiles.Invalidate(item.Bounds);
            } else {
                for (int i = 0; i < lstFiles.SelectedIndices.Count; i++) {
                    PicroomListViewItem current = lstFiles.VirtualItems[lstFiles.SelectedIndices[i]];
                    string extension = Path.GetExtension(current.PhotoInfo.FileName);
                    string newName = database.GetAnotherFileName(fi.InputText + extension);
                    current.PhotoInfo.FileName = newName;
                    current.RefreshToolTip();
                    lstFiles.Invalidate(current.Bounds);
                }
            }
        }

        private void toolLinkReport_Click(object sender, EventArgs e) {
            // Process.Start with a web address opens it in the default handler, and the running
            // assembly's version goes along as a query value.
            Process.Start(string.Format("http:\\\\www.gallery-app.example\\client\\report?v={0}", Assembly.GetExecutingAssembly().GetName().Version));
        }

        private void toolLinkContact_Click(object sender, EventArgs e) {
            Process.Start(string.Format("http:\\\\www.gallery-app.example\\client\\contact?v={0}", Assembly.GetExecutingAssembly().GetName().Version));
        }

        private void statusText_MouseDown(object sender, MouseEventArgs e) {
        }

        private void cntmnuFileView_Click(object sender, EventArgs e) {
            // Opens single view for the first selected picture and moves the scroll bar to it.
            if (lstFiles.FirstSelectedItem != null) {
                ShowPhoto(lstFiles.FirstSelectedItem, true);
            }
        }

        /// <summary>
        /// Opens the shown picture in a separate SingleView window. The designer starts this button
        /// hidden.
        /// </summary>
        private void btnScaleFullWindow_Click(object sender, EventArgs e) {
            SingleView form = new SingleView();
            form.SelectedFile = this.SingleViewFile;
            form.Show();
        }

        private void picCoverLogo_Click(object sender, EventArgs e) {
            mnuHelpAbout_Click(sender, e);
        }

        private void linkRecentTitle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            
        }

        private void mnuFileNewWindow_Click(object sender, EventArgs e) {
            // Starts another process of the same executable, giving a separate window with its own
            // database object.
            Process.Start(Application.ExecutablePath);
        }

        private void mnuHelpHome_Click(object sender, EventArgs e) {
            Process.Start(string.Format("http:\\\\www.gallery-app.example\\client\\home?v={0}", Assembly.GetExecutingAssembly().GetName().Version));
        }

        private void mnuHelpCheckUpdate_Click(object sender, EventArgs e) {
            Process.Start(string.Format("http:\\\\www.gallery-app.example\\client\\checkupdate?v={0}", Assembly.GetExecutingAssembly().GetName().Version));
        }

        private void mnuHelpHowto_Click(object sender, EventArgs e) {
            Process.Start(string.Format("http:\\\\www.gallery-app.example\\client\\howto?v={0}", Assembly.GetExecutingAssembly().GetName().Version));
        }

        private void mnuFileOptimize_Click(object sender, EventArgs e) {
            // Nothing runs unless the user confirms.
            DialogResult result = MessageBox.Show("现在对图库进行优化，此过程可能会花费几分钟。", "Picroom", MessageBoxButtons.OKCancel);
            if (result == System.Windows.Forms.DialogResult.OK) {
                LoadingForm.Message = "正在优化图库，请耐心等候...";
                // ResetOrder and Save run first, then Compress, all on the worker. The "done"
                // message is shown before the loading form is hidden.
                CallWaitingMethods(new InvokeMethod[] { 
                    delegate() {
                        database.ResetOrder();
                        database.Save();
                    },
                    database.Compress
                }, delegate() {
                    // Runs on the UI thread through Invoke while the loading form still shows, so
                    // the 1.5-second pause keeps the message visible with the main window
                    // disabled.
                    LoadingForm.Message = "优化完成！";
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1500);
                }, null);
            }

        }

        private void ShowOptimizeResult() {
            LoadingForm.Message = "优化完成";
            System.Threading.Thread.Sleep(1000);
        }

        private void mnuFileAttr_Click(object sender, EventArgs e) {
            // The dialog works directly on the open database field.
            FormAlbumInfo form = new FormAlbumInfo();
            form.Database = this.database;
            form.ShowDialog(this);
        }

        #endregion

        #region 拖放导出和导入

        /// <summary>
        /// lstFiles_ItemDrag fills this with each dragged picture and its temporary path. The files
        /// are written only when the drop lands outside the list.
        /// </summary>
        private PicroomDropFileList FilesWaitingToDrop = new PicroomDropFileList();
        /// <summary>
        /// The data-format name under which a drag carries Picroom metadata objects.
        /// lstFiles_ItemDrag sets it, and lstFiles_DragDrop imports them with their star, tags and
        /// times.
        /// </summary>
        public string PicroomFileDropType = typeof(PicroomFileDropObject).ToString();
        private static Type PICROOMFILES_TYPE = typeof(PicroomFile[]);

        /// <summary>
        /// 拖放文件到图库
        /// </summary>
        private void lstFiles_DragDrop(object sender, DragEventArgs e) {
            // Checks the dropped data in order: a drag from this list (reordering), Picroom
            // metadata objects, a dragged web link whose image address is read from the HTML, and
            // plain files from disk.
            if (!database.IsOpen) {
                MessageBox.Show("要添加图片，请先创建或打开图库。");
                return;
            }

            StringBuilder formatsSb = new StringBuilder();
            foreach (string format in e.Data.GetFormats()) {
                formatsSb.AppendLine(format);
            }
            // lstFiles_ItemDrag sets IsInnerDrop for the length of its DoDragDrop call. A drop
            // from this list onto itself therefore lands here, even though the data also carries a
            // file list.
            if (IsInnerDrop) {
                /**
                 * 用来处理从lstFiles中拖动来的图片到lstFiles，
                 * 同时支持插入到任意位置
                 */
                if (e.Data.GetDataPresent(typeof(PicroomListViewItem[]))) {
                    //不显示全部时不允许调整顺序
                    if (!IsShowAll) {
                        MessageBox.Show("当前显示模式无法调整顺序，请点击“全部”后执行操作。");
                        return;
                    }

                    //使用listview1.InsertionMark获取插入位置
                    lstFiles.PointToClient(new Point(e.X, e.Y));
                    Console.WriteLine("lstFiles.InsertionMark.Index {0}", lstFiles.InsertionMark.Index);
                    // lstFiles_DragOver set InsertionMark.Index. -1 means the pointer was never
                    // over an item, and nothing moves.
                    if (lstFiles.InsertionMark.Index > -1) {
                        int idx = lstFiles.InsertionMark.Index;
                        PicroomListViewItem destItem = lstFiles.VirtualItems[idx];
                        PicroomFile destPic = destItem.PhotoInfo;
                        Console.WriteLine("destitem.Index {0}", destItem.Index);
                        // Compares the first dragged item's index with the target. Items coming
                        // from after the target are inserted before it, otherwise after it. For
                        // example, dragging item 5 onto item 2 places it before item 2, and
                        // dragging item 1 onto item 4 places it after item 4.
                        var destBigger = (e.Data.GetData(typeof(PicroomListViewItem[])) as PicroomListViewItem[])[0].Index > idx;

                        List<PicroomFile> files = new List<PicroomFile>();
                        PicroomListViewItem preMoved = null;
                        foreach (PicroomListViewItem item in e.Data.GetData(typeof(PicroomListViewItem[])) as PicroomListViewItem[]) {
                            // Dropping onto one of the dragged items cancels the whole move before
                            // anything changes.
                            if (item.Equals(destItem)) {
                                return;
                            }
                            files.Add(item.PhotoInfo);
                        }

                        lstFiles.SelectedIndices.Clear();
                        foreach (PicroomListViewItem item in e.Data.GetData(typeof(PicroomListViewItem[])) as PicroomListViewItem[]) {
                            // Each item is removed and then inserted again. preMoved chains each
                            // one after the one placed before it, so the dragged items keep their
                            // relative order. Each IndexOf is read after the removal, because
                            // removals shift positions.
                            lstFiles.RemoveItem(item);
                            if (destBigger) {

                                int index = preMoved == null ? lstFiles.VirtualItems.IndexOf(destItem) : lstFiles.VirtualItems.IndexOf(preMoved) + 1;
                                lstFiles.VirtualItems.Insert(index, item);
                                preMoved = item;
                                Console.WriteLine("moveBofore " + preMoved.PhotoInfo.FileName);
                            } else {
                                int index = preMoved == null ? lstFiles.VirtualItems.IndexOf(destItem) + 1 : lstFiles.VirtualItems.IndexOf(preMoved) + 1;
                                lstFiles.VirtualItems.Insert(index, item);
                                preMoved = item;
                                Console.WriteLine("moveAfter " + preMoved.PhotoInfo.FileName);
                            }
                        }
                        foreach (PicroomListViewItem item in e.Data.GetData(typeof(PicroomListViewItem[])) as PicroomListViewItem[]) {
                            // The moved pictures are selected again by looking each one up by file
                            // name.
                            lstFiles.FindItemWithText(item.PhotoInfo.FileName).Selected = true;
                        }

                        //更新数据库存储顺序
                        if (destBigger) {
                            // The stored order takes the same before-or-after choice relative to
                            // destPic, so the library matches the list.
                            database.MoveBofore(files.ToArray(), destPic);
                        } else {
                            database.MoveAfter(files.ToArray(), destPic);
                        }

                        // Clears the insertion mark and resets the virtual size, so the list
                        // redraws from the rearranged VirtualItems.
                        lstFiles.InsertionMark.Index = -1;

                        lstFiles.ResetVirtualListSize();
                        lstFiles.Refresh();
                    } 
                } //end PicroomListViewItem[]
            } else if (e.Data.GetDataPresent(PicroomFileDropType)) {
                //在IE和桌面的操作
                object[] objs = e.Data.GetData(PicroomFileDropType) as object[];
                // The metadata objects go through a DropFileOperator into AddFiles, the same loop
                // used for disk files.
                List<PicroomFileDropObject> picList = new List<PicroomFileDropObject>();
                foreach (var obj in objs) {
                    picList.Add(obj as PicroomFileDropObject);
                }
                DropFileOperator fileOperator = new DropFileOperator(this.database);
                this.AddFiles<PicroomFileDropObject>(picList.ToArray(), fileOperator);
            } else if(e.Data.GetDataPresent("UniformResourceLocator") || e.Data.GetDataPresent("UniformResourceLocatorW")) {
                // An address is found only in an HTML fragment that contains src="...". A link
                // dropped without HTML data is ignored.
                if (e.Data.GetDataPresent("HTML Format")) {
                    var data = e.Data.GetData("HTML Format");
                    if (data == null) {
                        return;
                    }
                    string htmlInfo = data.ToString();
                    int startLen = "src=\"".Length;
                    int startIdx = htmlInfo.IndexOf("src=\"", StringComparison.CurrentCultureIgnoreCase);
                    if (startIdx == -1) {
                        return;
                    }
                    // Looks for the closing quote after the address's first character. For
                    // example, in <img src="x.png">, "src=" starts at index 5, the address starts
                    // 5 characters later at 10, the closing quote is at 15, and the substring of
                    // length 15-5-5 = 5 is "x.png".
                    int endIdx = htmlInfo.IndexOf("\"", startIdx + startLen + 1);
                    if (endIdx == -1) {
                        return;
                    }
                    string webImageUrl = htmlInfo.Substring(startIdx + startLen, endIdx - startIdx - startLen);
                    // FormDownload receives the address and handles the download from there.
                    FormDownload fd = new FormDownload(this);
                    fd.URL = webImageUrl;
                    if (fd.ShowDialog(this) == DialogResult.OK) {
                        return;
                    }
                } 
            } else if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                // Files dropped from Explorer go through the same AddFiles loop as the import
                // dialog.
                string[] files = e.Data.GetData(DataFormats.FileDrop, false) as string[];

                DiskFileOperator fileOperator = new DiskFileOperator(this.database);
                this.AddFiles<string>(files, fileOperator);
            }

        }

        /// <summary>
        /// Starts a drag of the selected pictures carrying three formats: file paths inside a new
        /// temporary folder, Picroom metadata objects, and the list items themselves for
        /// reordering. The files do not exist yet, and lstFiles_QueryContinueDrag writes them when
        /// the drop lands outside the list.
        /// </summary>
        private void lstFiles_ItemDrag(object sender, ItemDragEventArgs e) {
            FilesWaitingToDrop.Clear();
            DataObject data = new DataObject();
            // AllowFileDrop false and IsInnerDrop true tell DragEnter and DragDrop that this drag
            // started in this list.
            AllowFileDrop = false;
            IsInnerDrop = true;
            string tempPath = FileUtils.CreateTempPath();
            StringCollection pathGroup = new StringCollection();
            List<PicroomFileDropObject> picList = new List<PicroomFileDropObject>();
            foreach (PicroomListViewItem item in lstFiles.SelectedItems) {
                PicroomFile pic = item.PhotoInfo;
                string destPath = Path.Combine(tempPath, pic.FileName);
                FilesWaitingToDrop.Add(item.PhotoInfo, destPath);
                pathGroup.Add(destPath);
                PicroomFileDropObject dropObj = new PicroomFileDropObject();
                dropObj.FileName = destPath;
                dropObj.Star = pic.Star;
                dropObj.Tag = string.Join(",", pic.Tags);
                dropObj.LastAccessTime = pic.LastAccessTime;
                dropObj.LastWriteTime = pic.LastWriteTime;
                dropObj.CreationTime = pic.CreationTime;
                picList.Add(dropObj);
            }
            data.SetFileDropList(pathGroup);
            data.SetData(PicroomFileDropType, picList.ToArray());
            List<PicroomListViewItem> selectItemTypeArray = new List<PicroomListViewItem>();
            foreach (PicroomListViewItem item in lstFiles.SelectedItems) {
                selectItemTypeArray.Add(item);
            }
            // Stored under the PicroomListViewItem[] type so that DragEnter and DragDrop can look
            // it up by that type.
            data.SetData(selectItemTypeArray.ToArray().GetType(), selectItemTypeArray.ToArray());

            //  Initiate the drag-and-drop operation.
            lstFiles.DoDragDrop(data, DragDropEffects.Copy);

            // DoDragDrop blocks until the drag ends. The temporary files and the emptied folder
            // are then deleted, and the flags are restored so outside drops are accepted again.
            foreach (string path in pathGroup) {
                File.Delete(path);
            }
            Directory.Delete(tempPath);

            AllowFileDrop = true;
            IsInnerDrop = false;

        }

        /// <summary>
        /// 当鼠标进入本控件的时候，根据拖入的目标数据类型确定拖放的效果
        /// </summary>
        private void lstFiles_DragEnter(object sender, DragEventArgs e) {
            // Resets the per-drag flags. A drag is refused when no library is open, or when it
            // comes from outside while AllowFileDrop is false. A drag from this list passes
            // because of IsInnerDrop.
            IsDragLeave = false;
            IsDragCancel = false;
            System.Console.WriteLine("lstFiles_DragEnter " + e.Effect);
            if ((!AllowFileDrop && !IsInnerDrop) || !database.IsOpen) {
                //不允许拖拽
                e.Effect = DragDropEffects.None;
            } else if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = DragDropEffects.Copy;
            } else if (e.Data.GetDataPresent("UniformResourceLocator") || e.Data.GetDataPresent("UniformResourceLocatorW")) {
                //UniformResourceLocator、UniformResourceLocatorW
                e.Effect = DragDropEffects.Copy;
            } else if (e.Data.GetDataPresent(typeof(PicroomListViewItem[]))) {
                //内部移动图片
                e.Effect = DragDropEffects.Move;
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        private void lstFiles_DragLeave(object sender, EventArgs e) {
            // Records that the pointer left the list. DragEnter clears it on re-entry, and
            // QueryContinueDrag reads it to decide whether to write the export files.
            IsDragLeave = true;
            System.Console.WriteLine("lstFiles_DragLeave");
        }

        /// <summary>
        /// 拖动到指定位置插入后面
        /// </summary>
        private void lstFiles_DragOver(object sender, DragEventArgs e) {
            // Tracks the item under the pointer. That item is scrolled into view, and the
            // insertion mark moves to it, on its right side when the pointer is past the item's
            // horizontal middle. Over empty space the mark keeps its last position.
            Point p = lstFiles.PointToClient(new Point(e.X, e.Y));

            ListViewHitTestInfo info = lstFiles.HitTest(p);
            if (info.Item != null) {
                info.Item.EnsureVisible();
                int index = lstFiles.VirtualItems.IndexOf(info.Item as PicroomListViewItem);
                if (index > -1) {
                    Rectangle rect = lstFiles.GetItemRect(index);
                    // For example, an item with Left 100 and Width 140 has its middle at 170, so X
                    // 171 puts the mark after it.
                    if (p.X > rect.Left + rect.Width / 2) {
                        lstFiles.InsertionMark.AppearsAfterItem = true;
                    } else {
                        lstFiles.InsertionMark.AppearsAfterItem = false;
                    }
                }
                lstFiles.InsertionMark.Index = index;
            }
            return;
        }

        /// <summary>
        /// 获取拖动结果
        /// </summary>
        private void lstFiles_GiveFeedback(object sender, GiveFeedbackEventArgs e) {    
            // Records whether the target under the pointer would accept the drop. A None effect
            // counts as cancelled.
            IsDragCancel = e.Effect == DragDropEffects.None;
        }

        private void lstFiles_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
            switch (e.Action) { 
                case DragAction.Cancel:
                    IsDragCancel = true;
                    break;
                case DragAction.Drop:
                    // Files are written only when the drop lands outside this list and was not
                    // refused. A drop is reported here before the target receives it, so the
                    // temporary paths in the file list exist by the time the target reads them.
                    if (IsDragLeave && !IsDragCancel) {
                        FormLoading loading = new FormLoading();
                        loading.Show(this);
                        foreach (var item in FilesWaitingToDrop) {
                            loading.Message = string.Format("正在导出{0}...", item.PicoomFile.FileName);
                            File.WriteAllBytes(item.DestPath, item.PicoomFile.Bytes);
                            Application.DoEvents();
                        }
                        loading.Message = "正在导出...";
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        loading.Close();
                    }
                    break;
            }
        }

        #endregion

        #region New Cover

        /// <summary>
        /// Both cover links do the same as the matching File menu commands.
        /// </summary>
        private void lnkFileCreate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            mnuFileCreate_Click(sender, e);
        }

        private void lnkFileOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            mnuFileOpen_Click(sender, e);
        }

        private void toolDateSel_Click(object sender, EventArgs e) {
            // Toggles the calendar, placing it against the main panel's right edge and giving it
            // focus and mouse capture. Leave or MouseLeave hide it again.
            this.calendarFilter.Visible = !calendarFilter.Visible;
            if (calendarFilter.Visible) {
                calendarFilter.Left = mainPanel.ClientSize.Width - calendarFilter.Width;
                calendarFilter.Focus();
                calendarFilter.Capture = true;
            }
            toolDateSel.Checked = calendarFilter.Visible;
        }

        private void calendarFilter_Leave(object sender, EventArgs e) {
            // Hides the calendar and unchecks the toolbar button once focus moves elsewhere.
            calendarFilter.Visible = false;
            toolDateSel.Checked = false;
        }

        private void calendarFilter_DateSelected(object sender, DateRangeEventArgs e) {
            System.Console.WriteLine("Selected {0} - {1}", e.Start, e.End);
        }

        private void calendarFilter_DateChanged(object sender, DateRangeEventArgs e) {
            System.Console.WriteLine("Changed {0} - {1}", e.Start, e.End);
            
            // The filter uses the last write time, as the calendar's bold dates do. The chosen range
            // ends with the whole of its last day.
            SelectedFiles = database.SearchByTime(e.Start, e.End.Date.AddDays(1).AddTicks(-1), PicroomDatabase.DateTimeType.LastWriteTime);
            // SelectedFiles now holds only the chosen range until ShowAll. IsShowAll false blocks
            // drag reordering in the meantime.
            ReloadList();
            this.toolShowAll.Enabled = true;
            IsShowAll = false;
            // Set after ReloadList, which writes its own status text, so the range text is the one
            // that stays.
            statusText.Text = string.Format("显示{0}到{1}的图片", e.Start.ToString("yyyy/M/d"), e.End.ToString("yyyy/M/d"));
        }

        private void calendarFilter_MouseLeave(object sender, EventArgs e) {
            IsCalendarMouseEnter = false;
            calendarFilter.Visible = false;
        }

        private void calendarFilter_MouseDown(object sender, MouseEventArgs e) {
            System.Console.WriteLine("MouseDown");
        }

        /// <summary>
        /// Sorting rearranges VirtualItems only. The stored order and SelectedFiles are unchanged,
        /// so ShowAll restores the library order. IsShowAll is cleared, which blocks drag
        /// reordering of a sorted view.
        /// </summary>
        private void tooSortByFileName_Click(object sender, EventArgs e) {
            this.toolShowAll.Enabled = true;
            this.IsShowAll = false;
            lstFiles.VirtualItems.Sort(delegate(PicroomListViewItem a, PicroomListViewItem b) {
                return a.PhotoInfo.FileName.CompareTo(b.PhotoInfo.FileName);
            });
            lstFiles.Refresh();
        }

        private void toolSortByWriteTime_Click(object sender, EventArgs e) {
            this.toolShowAll.Enabled = true;
            this.IsShowAll = false;
            lstFiles.VirtualItems.Sort(delegate(PicroomListViewItem a, PicroomListViewItem b) {
                return a.PhotoInfo.LastWriteTime.CompareTo(b.PhotoInfo.LastWriteTime);
            });
            lstFiles.Refresh();
        }

        private void toolSortByStar_Click(object sender, EventArgs e) {
            this.toolShowAll.Enabled = true;
            this.IsShowAll = false;
            lstFiles.VirtualItems.Sort(delegate(PicroomListViewItem a, PicroomListViewItem b) {
                // Subtracting the stars gives ascending order, so a 2-star picture comes before a
                // 4-star one because 2-4 is negative. The descending variants negate each
                // comparison.
                return a.PhotoInfo.Star - b.PhotoInfo.Star;
            });
            lstFiles.Refresh();
        }

        private void toolSortByFileNameDesc_Click(object sender, EventArgs e) {
            this.toolShowAll.Enabled = true;
            this.IsShowAll = false;
            lstFiles.VirtualItems.Sort(delegate(PicroomListViewItem a, PicroomListViewItem b) {
                return -a.PhotoInfo.FileName.CompareTo(b.PhotoInfo.FileName);
            });
            lstFiles.Refresh();
        }

        private void tooSortByWriteTimeDesc_Click(object sender, EventArgs e) {
            this.toolShowAll.Enabled = true;
            this.IsShowAll = false;
            lstFiles.VirtualItems.Sort(delegate(PicroomListViewItem a, PicroomListViewItem b) {
                return -a.PhotoInfo.LastWriteTime.CompareTo(b.PhotoInfo.LastWriteTime);
            });
            lstFiles.Refresh();
        }

        private void toolSortByStarDesc_Click(object sender, EventArgs e) {
            this.toolShowAll.Enabled = true;
            this.IsShowAll = false;
            lstFiles.VirtualItems.Sort(delegate(PicroomListViewItem a, PicroomListViewItem b) {
                return -(a.PhotoInfo.Star - b.PhotoInfo.Star);
            });
            lstFiles.Refresh();
        }

        /// <summary>
        /// Shows the icon for the given star value on the single-view toolbar.
        /// </summary>
        private void SelectSingleViewStar(int star) {
            toolViewStars.Image = Stars[star];
        }

        #endregion

        #region 封面
        /// <summary>
        /// 显示封面
        /// </summary>
        public void ShowCover() {
            // Hides both toolbars, the list and the view panel, then rebuilds one link per recent
            // path. Each link is labelled with the file name without its extension and keeps the
            // full path in Tag.
            ViewMode = ViewModeType.COVER;
            mainToolbar.Visible = viewToolbar.Visible = false;
            panCover.Visible = true;
            lstFiles.Visible = panView.Visible = !panCover.Visible;

            panRecentFiles.Controls.Clear();
            foreach (var path in Settings.Default.RecentFiles) {
                LinkLabel ll = new LinkLabel();
                ll.Text = Path.GetFileNameWithoutExtension(path);
                ll.LinkColor = Color.Gray;
                ll.AutoSize = true;
                ll.Tag = path;
                ll.LinkBehavior = LinkBehavior.HoverUnderline;
                ll.Margin = new Padding(0, 0, 0, 2);
                ll.Padding = new Padding(0, 0, 0, 4);
                ll.LinkClicked += recentLink_LinkClicked;
                ll.MouseEnter += link_MouseEnter;
                ll.MouseLeave += link_MouseLeave;
                panRecentFiles.Controls.Add(ll);
            }
        }

        private void link_MouseEnter(object sender, EventArgs e) {
            var link = sender as LinkLabel;
            var path = link.Tag as string;
            // Hovering a link shows its full path in the status bar, and leaving it resets the
            // text to 就绪.
            statusText.Text = string.Format("打开 {0}", path);
        }

        private void link_MouseLeave(object sender, EventArgs e) {
            statusText.Text = "就绪";
        }

        private void recentLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Only a left click opens the file, and any library already open is closed first.
            if (e.Button == MouseButtons.Left) {
                var link = sender as LinkLabel;
                if (database.IsOpen) {
                    database.Close();
                }
                string path = link.Tag as string;
                Open(path);
            }       
        }
        #endregion

        #region 单个文件查看

        /// <summary>
        /// null until a picture has been shown in single view.
        /// </summary>
        public PicroomFile SingleViewFile {
            get {
                if (SingleViewItem != null) {
                    return SingleViewItem.PhotoInfo;
                } else {
                    return null;
                }
            }
        }

        public PicroomListViewItem SingleViewItem { get; private set; }

        /// <summary>
        /// 返回列表视图
        /// </summary>
        public void ShowBrowser() {
            // Switches panels and toolbars only. The list is not reloaded, and the selection left
            // by single view stays.
            ViewMode = ViewModeType.BROWSER;
            panView.Visible = panCover.Visible = false;
            viewToolbar.Visible = false;
            mainToolbar.Visible = true;
            lstFiles.Visible = true;
            lstFiles.Focus();
        }

        /// <summary>
        /// 切换图片
        /// </summary>
        public void ShowPhoto(PicroomListViewItem item) {
            ShowPhoto(item, true);
        }

        /// <summary>
        /// Makes item the only selection, switches to single view if needed, and decodes the full
        /// picture. imageScroll_Scroll passes updateScroll as false when a user drag ends, so the
        /// bar is not rewritten under the user.
        /// </summary>
        public void ShowPhoto(PicroomListViewItem item, bool updateScroll) {
            //清除之前选中的项
            SingleViewItem = item;
            lstFiles.SelectedIndices.Clear();
            // An item no longer attached to the list view is looked up again by file name. If none
            // is found the original item is used, and when nothing ends up selected the method
            // returns without changing the view.
            if (item.ListView == null) {
                item = (PicroomListViewItem)lstFiles.FindItemWithText(item.PhotoInfo.FileName) ?? item;
            }
            item.Selected = true;
            item.Focused = true;
            if (lstFiles.SelectedIndices.Count == 0) {
                return;
            }

            // Panels and toolbars switch only when single view is entered, and the old picture is
            // cleared at that point.
            if (ViewMode != ViewModeType.SINGLEVIEW) {
                ViewMode = ViewModeType.SINGLEVIEW;
                lstFiles.Visible = panCover.Visible = false;
                mainToolbar.Visible = false;
                viewToolbar.Visible = true;
                panView.Visible = true;
                picPhoto.Focus();
                picPhoto.Image = null;
            }

            // The star icon comes from SingleViewItem, which was set to the passed item at the
            // top. SingleViewItem is then replaced by the attached item found above.
            PicroomFile pic = SingleViewItem.PhotoInfo;
            SelectSingleViewStar(pic.Star);
            Application.DoEvents();
            SingleViewItem = item;
            if (updateScroll) {
                // Tag 1 marks the following assignments as made by code, so ValueChanged does not
                // load a thumbnail. Value is the last selected index plus one because the bar
                // starts at 1. For example, the third item (index 2) gives Value 3.
                imageScroll.Tag = 1;
                imageScroll.Minimum = 1;
                imageScroll.Maximum = lstFiles.VirtualItems.Count;
                imageScroll.Value = lstFiles.SelectedIndices[lstFiles.SelectedIndices.Count - 1] + 1;
            }
            // Image.FromStream needs its stream to stay open for as long as the image is used, so
            // the MemoryStream is left open.
            picPhoto.Image = Image.FromStream(new MemoryStream(pic.Bytes));
            if (updateScroll) {
                // Tag goes back to null only after the picture loads, so later user drags are
                // handled again.
                imageScroll.Tag = null;
            }
        }

        /// <summary>
        /// Decodes only the thumbnail bytes while the scroll bar is being dragged.
        /// </summary>
        public void ShowThumbPhoto(PicroomListViewItem item) {
            Application.DoEvents();
            PicroomFile pic = item.PhotoInfo;
            picPhoto.Image = Image.FromStream(new MemoryStream(pic.ThumbBytes));
        }

        #endregion

        #region 功能
        /// <summary>
        /// 显示全部图片
        /// </summary>
        public void ShowAll() {
            // Clears every filter and reloads the full library list. IsShowAll true allows drag
            // reordering again, and the 全部 button stays disabled until the next filter or sort.
            this.IsShowAll = true;
            UnsetFilterStatus();
            SelectedFiles = database.GetFiles();
            ReloadList();
            this.toolShowAll.Enabled = false;
        }

        public void SavePhotoSeq() {
            // Stores each picture's current list position in its Seq, so the first item gets 0.
            for (int i = 0; i < lstFiles.VirtualItems.Count; i++) {
                lstFiles.VirtualItems[i].PhotoInfo.Seq = i;
            }
        }

        /// <summary>
        /// 保存当前图片为系统壁纸
        /// </summary>
        public void SetWallpaper(PicroomFile file) {
            // Saves the picture as a BMP in a folder under the user's local application data and
            // passes that path to WallPaperHelper. The file name is fixed, so each call overwrites
            // the previous file.
            var cacheFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Picroom\wall\");
            if (!Directory.Exists(cacheFolder)) {
                Directory.CreateDirectory(cacheFolder);
            }
            var cachePath = Path.Combine(cacheFolder, "wallpaper (1).bmp");
            ImageUtility.SaveAsBmp(file.Image, cachePath); //修改壁纸图片格式
            WallPaperHelper.SetWallpaper(cachePath);
        }

        #endregion

        #region 后台线程及UI刷新
        #region 线程调用
        /// <summary>
        /// 耗时方法的调用及UI显示
        /// </summary>
        private delegate void InvokeMethod();
        /// <summary>
        /// Used to hand a path to Open through Invoke.
        /// </summary>
        private delegate void OpenFileDelegate(string filename);

        /// <summary>
        /// Runs the methods on a worker thread in order while a modal-style loading form covers the
        /// window. beforeClosing runs on the UI thread while the loading form is still shown, and
        /// afterClosing runs after it is hidden. An exception thrown by one of the methods stops
        /// the remaining ones, and ShowWorkerError then closes the loading form and shows it.
        /// </summary>
        private void CallWaitingMethods(InvokeMethod[] methods, InvokeMethod beforeClosing, InvokeMethod afterClosing) {
            Invoke(new InvokeMethod(ShowLoadingForm));
            Application.DoEvents();
            BackgroundWorker worker = new BackgroundWorker();
            // Runs on the worker thread. The loading form belongs to the UI thread, so closing it
            // goes through Invoke. If a method throws, the rest of this delegate is skipped and
            // ShowWorkerError closes the form instead.
            worker.DoWork += delegate(object sender, DoWorkEventArgs e) {
                foreach (InvokeMethod method in methods) {
                    method();
                }
                if (beforeClosing != null) {
                    Invoke(new InvokeMethod(beforeClosing));
                }
                Invoke(new InvokeMethod(CloseLoadingForm));
                if (afterClosing != null) {
                    Invoke(new InvokeMethod(afterClosing));
                }
            };
            worker.RunWorkerCompleted += ShowWorkerError;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Same as the three-argument overload, without the before-closing and after-closing steps.
        /// </summary>
        private void CallWaitingMethods(InvokeMethod[] methods) {
            Invoke(new InvokeMethod(ShowLoadingForm));
            Application.DoEvents();
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate(object sender, DoWorkEventArgs e) {
                foreach (InvokeMethod method in methods) {
                    method();
                }
                Invoke(new InvokeMethod(CloseLoadingForm));
            };
            worker.RunWorkerCompleted += ShowWorkerError;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// The error is shown through Invoke so the dialog opens on the UI thread. GetBaseException
        /// gives the innermost exception's message.
        /// </summary>
        private void ShowWorkerError(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                Invoke(new InvokeMethod(() => {
                    CloseLoadingForm();
                    MessageBox.Show(this, e.Error.GetBaseException().Message, "Picroom");
                }));
            }
        }

        private void ShowLoadingForm() {
            LoadingForm.Show(this);
            // The main window is disabled while the loading form shows, so no other command can
            // start during the worker's run. CloseLoadingForm enables it again.
            this.Enabled = false;
        }

        private void CloseLoadingForm() {
            this.Enabled = true;
            LoadingForm.Hide();
            // Focus returns to the list only in browser mode.
            if (ViewMode == ViewModeType.BROWSER) {
                lstFiles.Focus();
            }
        }
        #endregion

        #region 图片列表处理       
        /// <summary>
        /// One loading form is reused for every wait, and callers set its Message before
        /// CallWaitingMethods.
        /// </summary>
        FormLoading LoadingForm = new FormLoading();

        public void ReloadList() {
            // Rebuilds the virtual list from SelectedFiles. The items and thumbnail cache are
            // cleared and the virtual size is reset first, so no stale thumbnail or row count
            // survives a filter change. The pictures are then added in SelectedFiles order, and
            // the status text is refreshed.
            lstFiles.VirtualItems.Clear();
            lstFiles.ThumbCache.Clear();
            lstFiles.ResetVirtualListSize();
            lstFiles.SuspendLayout();
            lstFiles.AddRange(SelectedFiles);
            lstFiles.ResumeLayout();
            UpdateStatusText();
        }

        /// <summary>
        /// Removes the given items and selects the item that followed the last of them, or the new
        /// last item when they ran to the end. For example, with five items and indexes 1 and 2
        /// removed, the former index 3 is selected, which is index 1 afterwards.
        /// </summary>
        private void RemoveAndFocus(VirtualPicroomListView listView, System.Collections.IList items) {
            if (items.Count == 0) {
                return;
            }
            PicroomListViewItem nextAfterSelected = null;
            int first = listView.VirtualItems.IndexOf(items[0] as PicroomListViewItem);
            int last = listView.VirtualItems.IndexOf(items[items.Count - 1] as PicroomListViewItem);

            #region 移除操作
            int totalVirtualItems = listView.VirtualItems.Count;
            if (last < totalVirtualItems - 1) {
                nextAfterSelected = listView.VirtualItems[last + 1];
            }
            // The selection is cleared before removal, so SelectedIndices holds no index past the
            // shortened list.
            lstFiles.SelectedIndices.Clear();
            foreach (PicroomListViewItem item in items) {
                listView.RemoveItem(item);
            }
            //更新视图
            lstFiles.ResetVirtualListSize();
            #endregion

            #region 计算选中项
            totalVirtualItems = listView.VirtualItems.Count;
            if (nextAfterSelected == null && totalVirtualItems > 0) {
                nextAfterSelected = listView.VirtualItems[totalVirtualItems - 1];
            }
            // When everything was removed, nothing is selected.
            if (nextAfterSelected != null) {
                //视图更新后，设置选中项
                listView.SelectedIndices.Add(listView.VirtualItems.IndexOf(nextAfterSelected));
            }
            listView.ResetVirtualListSize();
            #endregion

        }

        /// <summary>
        /// Generic import loop. The IFileOperator supplies the existence check, the display name
        /// and the add for each source, whether disk paths or dropped metadata. Each added picture
        /// is read back from the database by name and appended to the list as selected. A progress
        /// window appears only for more than one file, and database.Save runs once after the loop
        /// ends or stops.
        /// </summary>
        public void AddFiles<T>(T[] files, IFileOperator<T> fileOp) {
            lstFiles.SelectedIndices.Clear();
            bool openProcessForm = files.Length > 1;
            AddProcess processForm = new AddProcess();
            if (openProcessForm) {
                processForm.listMsg.Items.Clear();
                processForm.Show(this);
            }
            statusProcess.Maximum = files.Length;
            statusProcess.Value = 0;
            statusProcess.Visible = true;
            Application.DoEvents();
            int succedFiles = 0;
            int renameFiles = 0;
            int replaceFiles = 0;
            int skipFiles = 0;
            FileExistsChoose choose = FileExistsChoose.None;
            foreach (var file in files) {
                // The progress window's stop request ends the loop. Pictures already added are
                // kept and saved below.
                if (processForm.ShouldStop) {
                    break;
                }
                bool hasException = false;
                string displayName = fileOp.GetDisplayName(file);
                try {
                    #region 添加操作
                    if (!fileOp.Exists(file)) {
                        fileOp.AddFile(file);
                        PicroomListViewItem item = lstFiles.Add(database.GetFile(displayName));
                        item.Selected = true;
                        item.Focused = true;
                        succedFiles++;
                    } else {
                        // Name clashes follow the same ExistsChoose rules as export. A choice made
                        // with the auto box ticked applies to later clashes, and cancelling the
                        // dialog stops the import.
                        FileExistsChoose current = choose;
                        if (current == FileExistsChoose.None) {
                            ExistsChoose afe = new ExistsChoose();
                            afe.labExistsName.Text = displayName;
                            if (afe.ShowDialog(this) == DialogResult.OK) {
                                current = afe.Choose;
                                if (afe.chkAutoProcess.Checked) {
                                    choose = current;
                                }
                            } else {
                                //退出操作
                                break;
                            }
                        }
                        if (current == FileExistsChoose.Rename) {
                            // Rename adds the file under a new name from the operator, and the
                            // list item is read back by that name.
                            string destFileName = fileOp.GetAnotherFileName(file);
                            fileOp.AddFile(file, destFileName);
                            PicroomListViewItem item = lstFiles.Add(database.GetFile(destFileName));
                            item.Selected = true;
                            item.Focused = true;
                            succedFiles++;
                            renameFiles++;
                        } else if (current == FileExistsChoose.Replace) {
                            // Replace deletes the stored picture and its list item before adding
                            // the new file under the same name.
                            fileOp.DeleteByName(file);
                            lstFiles.RemoveItem(displayName);
                            fileOp.AddFile(file);
                            PicroomListViewItem item = lstFiles.Add(database.GetFile(displayName));
                            item.Selected = true;
                            item.Focused = true;
                            succedFiles++;
                            replaceFiles++;
                        } else if (current == FileExistsChoose.Skip) {
                            skipFiles++;
                        }
                    }
                    if (openProcessForm) {
                        if (hasException) {
                            processForm.listMsg.Items.Add(string.Format("跳过: {0}", displayName));
                        } else {
                            processForm.listMsg.Items.Add(string.Format("成功: {0}", displayName));
                        }
                    }
                    #endregion
                } catch (Exception) {
                    // A failure is logged for that file in the progress window, or shown in a
                    // message box when only one file is imported. The loop then moves on.
                    if (openProcessForm) {
                        processForm.listMsg.Items.Add(string.Format("出错: {0}", displayName));
                    } else {
                        MessageBox.Show(string.Format("出错: {0}", displayName), "Picroom");
                    }
                }
                if (openProcessForm) {
                    // Selecting the last log line scrolls the log to the newest entry.
                    processForm.listMsg.SelectedIndex = processForm.listMsg.Items.Count - 1;
                }
                // Counts every processed file, whether it succeeded or not, so the bar reaches
                // Maximum unless the loop stops early.
                statusProcess.Value += 1;
                statusText.Text = string.Format("处理 {0}/{1} 项", statusProcess.Value, statusProcess.Maximum);
                Application.DoEvents();
            }
            processForm.DisableButton();
            // Saves once for the whole batch, even when nothing was added.
            database.Save();

            statusProcess.Visible = false;
            processForm.Close();
            // The virtual size is reset once, after all the adds.
            lstFiles.ResetVirtualListSize();
            // Skipped files are not counted as added. For example, 10 files with 2 renamed and 1
            // skipped give 已添加 9 张图片, 重命名 2 项, 跳过 1 项.
            if (succedFiles > 0) {
                StringBuilder msg = new StringBuilder();
                msg.AppendFormat("已添加 {0} 张图片", succedFiles);
                if (renameFiles > 0) {
                    msg.AppendFormat(", 重命名 {0} 项", renameFiles);
                }
                if (replaceFiles > 0) {
                    msg.AppendFormat(", 替换 {0} 项", replaceFiles);
                }
                if (skipFiles > 0) {
                    msg.AppendFormat(", 跳过 {0} 项", skipFiles);
                }
                this.statusText.Text = msg.ToString();
                if (lstFiles.LastSelectedItem != null) {
                    lstFiles.LastSelectedItem.EnsureVisible();
                }
                lstFiles.Refresh();
            }
        }
        #endregion 

        #endregion

    }

}
