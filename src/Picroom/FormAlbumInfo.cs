/*
 * Read-only properties dialog for a library. On load it fills labels with the database's file
 * path, on-disk size, picture count, usage rate, format version and password flag.
 */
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
            labFileName.Text = Database.FileName;
            // The size is grouped with commas, e.g. 1234567 shows as 1,234,567.
            labFileSize.Text = string.Format(CultureInfo.InvariantCulture, "{0:#,0} 字节", new FileInfo(Database.FileName).Length);
            labFileCount.Text = string.Format("{0} 张", Database.FileCount);
            // A rate of 0.8765 shows as 87.65%.
            labUsageRate.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}%", Database.GetUsageRate() * 100);
            labVersion.Text = Database.FileVersion.ToString(CultureInfo.InvariantCulture);
            labPassword.Text = Database.HasPassword ? "是" : "否";
        }
    }
}
