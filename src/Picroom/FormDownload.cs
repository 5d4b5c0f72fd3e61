using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Picroom.Util;

namespace Picroom {
    /// <summary>
    /// 从网络下载图片并加入图库
    /// </summary>
    public partial class FormDownload : Form {
        private const string DefaultFileName = "download.jpg";

        private MainForm owner;

        public FormDownload(MainForm owner) {
            InitializeComponent();
            this.owner = owner;
        }

        /// <summary>
        /// 图片地址
        /// </summary>
        public string URL {
            get { return txtURL.Text; }
            set { txtURL.Text = value; }
        }

        private void btnDownload_Click(object sender, EventArgs e) {
            string url = URL.Trim();
            if (url.Length == 0) {
                MessageBox.Show(this, "请输入图片地址");
                txtURL.Focus();
                return;
            }
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) {
                MessageBox.Show(this, "图片地址无效: " + url);
                txtURL.Focus();
                return;
            }

            string tempPath = FileUtils.CreateTempPath();
            string path = Path.Combine(tempPath, GetFileName(uri));
            try {
                using (WebClient client = new WebClient()) {
                    client.DownloadFile(uri, path);
                }
            } catch (Exception ex) {
                FileUtils.DeleteTempPath(tempPath);
                MessageBox.Show(this, "下载失败: " + ex.Message);
                return;
            }
            owner.AddFiles(new string[] { path }, new DiskFileOperator(owner.database));
            // The library holds its own copy of the bytes, so the temp file is no longer needed.
            FileUtils.DeleteTempPath(tempPath);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The last segment of the address path, e.g. "b.jpg" for http://host/a/b.jpg?x=1; an
        /// address without one, or with an unusable one, gets download.jpg.
        /// </summary>
        private static string GetFileName(Uri uri) {
            string[] segments = uri.Segments;
            string name = segments.Length == 0 ? string.Empty : Uri.UnescapeDataString(segments[segments.Length - 1]).Trim();
            if (!FileUtils.IsValidFileName(name)) {
                return DefaultFileName;
            }
            return name;
        }
    }
}
