/*
 * Dialog that previews a clipboard image, asks for a name and imports it into the owner's library.
 * The caller sets ClipBoardImage before showing the dialog; if it is null, the Load handler closes
 * at once with Cancel. On OK the name is trimmed and validated, and given a .png suffix if it
 * lacks one. The image is then written to a new temporary directory and passed to the owner's
 * AddFiles with a disk operator, after which the directory is deleted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Picroom.Util;

namespace Picroom {
    /// <summary>
    /// 从剪贴板导入图片：命名后存为 PNG 并加入图库
    /// </summary>
    public partial class FormClipboardImage : Form {
        private MainForm owner;

        public FormClipboardImage(MainForm owner) {
            InitializeComponent();
            this.owner = owner;
            // The default name carries a timestamp to the second, so imports made at different
            // seconds get different default names.
            txtFileName.Text = "剪贴板图片" + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// 剪贴板中的图片；为 null 时窗口提示后关闭
        /// </summary>
        public Image ClipBoardImage { get; set; }

        private void FormClipboardImage_Load(object sender, EventArgs e) {
            if (ClipBoardImage == null) {
                MessageBox.Show(this, "剪贴板中没有图片", "Picroom", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            picImage.Image = ClipBoardImage;
            labSize.Text = string.Format("{0} x {1}", ClipBoardImage.Width, ClipBoardImage.Height);
        }

        private void btnOK_Click(object sender, EventArgs e) {
            string name = txtFileName.Text.Trim();
            if (name.Length == 0) {
                MessageBox.Show(this, "请输入图片名称");
                txtFileName.Focus();
                return;
            }
            if (!FileUtils.IsValidFileName(name)) {
                MessageBox.Show(this, "文件名不能包含下列任何字符:\r\n\\ / : * ? \" < > |");
                txtFileName.Focus();
                return;
            }
            // The saved bytes are PNG whatever the name says, so photo.PNG is kept as is but
            // photo.jpg becomes photo.jpg.png.
            if (!name.EndsWith(".png", StringComparison.OrdinalIgnoreCase)) {
                name += ".png";
            }

            string tempPath = FileUtils.CreateTempPath();
            string path = Path.Combine(tempPath, name);
            ClipBoardImage.Save(path, ImageFormat.Png);
            owner.AddFiles(new string[] { path }, new DiskFileOperator(owner.database));
            // The library holds its own copy of the bytes, so the temp file is no longer needed.
            FileUtils.DeleteTempPath(tempPath);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
