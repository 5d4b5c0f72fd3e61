/*
 * Serializable record of a picture dragged between windows, so that the receiving side can restore
 * its temp file, star rating, tag and three file timestamps.
 */
using System;

namespace Picroom.Plugin {
    /// <summary>
    /// 拖到另一个 Picroom 窗口的图片：临时文件路径，以及星级、标签和时间
    /// </summary>
    [Serializable]
    public class PicroomFileDropObject {
        public string FileName { get; set; }
        public int Star { get; set; }
        public string Tag { get; set; }
        public DateTime LastAccessTime { get; set; }
        public DateTime LastWriteTime { get; set; }
        public DateTime CreationTime { get; set; }
    }
}
