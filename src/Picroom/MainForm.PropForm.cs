/*
 * Holds the state that MainForm's drag-and-drop, filter and view handlers share. A list type pairs
 * each dragged picture with the temporary path it is exported to. Several flags are set and read
 * by the drag handlers during a single drag. The database field is the open picture library, and
 * SelectedFiles is the picture list that ReloadList rebuilds the list view from.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Picroom.App.Controls;
using Picroom.IO;
using Picroom.Util;

namespace Picroom {
    partial class MainForm {
        /// <summary>
        /// 导出文件列表项信息
        /// </summary>
        public class PicroomDropFileListItem {
            /// <summary>
            /// Keeps the picture and the temporary path its bytes are written to when a drag out of
            /// the list is dropped.
            /// </summary>
            public PicroomDropFileListItem(PicroomFile pic, string destPath) {
                PicoomFile = pic;
                DestPath = destPath;
            }

            public PicroomFile PicoomFile { get; private set; }
            public string DestPath { get; private set; }
        }

        /// <summary>
        /// 导出文件信息，记录最终导出路径
        /// </summary>
        public class PicroomDropFileList : List<PicroomDropFileListItem> {
            /// <summary>
            /// Builds the pair, appends it and returns it. lstFiles_ItemDrag fills the list once
            /// per drag, and lstFiles_QueryContinueDrag writes each entry's bytes to its DestPath.
            /// </summary>
            public PicroomDropFileListItem Add(PicroomFile pic, string destPath) {
                PicroomDropFileListItem item = new PicroomDropFileListItem(pic, destPath);
                Add(item);
                return item;
            }
        }

        /// <summary>
        /// 是否允许直接拖入图片
        /// </summary>
        public bool AllowFileDrop { get; private set; }

        /// <summary>
        /// 是否内部拖拽
        /// </summary>
        public bool IsInnerDrop { get; private set; }

        /// <summary>
        /// 是否拖出ListView位置
        /// </summary>
        public bool IsDragLeave { get; private set; }

        /// <summary>
        /// 是否拖拽被取消
        /// </summary>
        public bool IsDragCancel { get; private set; }

        /// <summary>
        /// 显示所有图片
        /// </summary>
        public bool IsShowAll { get; private set; }

        /// <summary>
        /// 图库对象
        /// </summary>
        public PicroomDatabase database = new PicroomDatabase();

        /// <summary>
        /// calendarFilter_MouseLeave sets this to false.
        /// </summary>
        public bool IsCalendarMouseEnter { get; private set; }

        /// <summary>
        /// 当前显示的图片列表
        /// </summary>
        public List<PicroomFile> SelectedFiles = new List<PicroomFile>();
    }
}
