using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Picroom.IO;

namespace Picroom {
    /// <summary>
    /// 图库属性
    /// </summary>
    public partial class FormAlbumInfo : Form {
        public FormAlbumInfo() {
            InitializeComponent();
        }

        /// <summary>
        /// 要显示属性的图库
        /// </summary>
        public PicroomDatabase Database { get; set; }

        private void FormAlbumInfo_Load(object sender, EventArgs e) {
            if (Database == null || !Database.IsOpen) {
                return;
            }
            ShowValue(labFileName, () => Database.FileName);
            ShowValue(labFileSize, () => FormatSize(new FileInfo(Database.FileName).Length));
            ShowValue(labFileCount, () => string.Format("{0} 张", Database.FileCount));
            ShowValue(labUsageRate, () => string.Format(CultureInfo.InvariantCulture, "{0:0.00}%", Database.GetUsageRate() * 100));
            ShowValue(labVersion, () => Database.FileVersion.ToString(CultureInfo.InvariantCulture));
            ShowValue(labPassword, () => Database.HasPassword ? "是" : "否");
        }

        /// <summary>
        /// A value that cannot be read shows as 未知 instead of stopping the rest.
        /// </summary>
        private void ShowValue(Label label, Func<string> getValue) {
            try {
                label.Text = getValue();
            } catch (Exception) {
                label.Text = "未知";
            }
        }

        /// <summary>
        /// 例如 1.50 MB (1,572,864 字节)
        /// </summary>
        private static string FormatSize(long size) {
            string[] units = new string[] { "KB", "MB", "GB", "TB" };
            if (size < 1024) {
                return string.Format("{0} 字节", size);
            }
            double value = size;
            int unit = -1;
            while (value >= 1024 && unit < units.Length - 1) {
                value /= 1024;
                unit++;
            }
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00} {1} ({2:#,0} 字节)", value, units[unit], size);
        }
    }
}
