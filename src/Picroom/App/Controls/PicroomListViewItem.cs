/*
 * List entry for one picture whose text is the file name. The tooltip shows the name, pixel size,
 * size in KB and tags, and RefreshToolTip rebuilds both from PhotoInfo.
 */
using System;
using System.Windows.Forms;
using Picroom.IO;

namespace Picroom.App.Controls {
    /// <summary>
    /// 图片列表项，Text 为文件名
    /// </summary>
    public class PicroomListViewItem : ListViewItem {
        public PicroomListViewItem(PicroomFile file) : base(file.FileName) {
            PhotoInfo = file;
            RefreshToolTip();
        }

        /// <summary>
        /// 列表项对应的图片
        /// </summary>
        public PicroomFile PhotoInfo { get; private set; }

        /// <summary>
        /// 重命名或修改标签后刷新显示名称和提示文字
        /// </summary>
        public void RefreshToolTip() {
            PicroomFile pic = PhotoInfo;
            Text = pic.FileName;
            string tags = pic.Tags.Length > 0 ? string.Join(",", pic.Tags) : "无";
            // {5} is the line break; FileSize / 1024 is integer division, so 1500 bytes shows as 1
            // KB.
            ToolTipText = string.Format("{0}{5}尺寸: {1} x {2}{5}大小: {3} KB{5}标签: {4}",
                pic.FileName, pic.Width, pic.Height, pic.FileSize / 1024, tags, Environment.NewLine);
        }
    }
}
