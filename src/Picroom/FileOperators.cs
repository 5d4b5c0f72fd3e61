/*
 * Two adapters let callers add either disk paths or pictures dragged from another Picroom window
 * to a PicroomDatabase through one interface. Library entries are looked up by bare file name, so
 * the existence check, the search for another name and deletion all strip the directory first. The
 * drop adapter hands the actual add to an inner disk adapter. It then looks the new entry up by
 * the name it was stored under and copies star, tags and the three timestamps onto it.
 */
using System.IO;
using Picroom.IO;
using Picroom.Plugin;

namespace Picroom {
    /// <summary>
    /// 把磁盘上的文件加入图库
    /// </summary>
    public class DiskFileOperator : IFileOperator<string> {
        private PicroomDatabase database;

        public DiskFileOperator(PicroomDatabase database) {
            this.database = database;
        }

        /// <summary>
        /// Only the bare name is checked, so C:\a\x.jpg and D:\b\x.jpg count as the same entry.
        /// </summary>
        public bool Exists(string file) {
            return database.Exists(GetDisplayName(file));
        }

        public void AddFile(string file) {
            database.AddFile(file);
        }

        /// <summary>
        /// Lets the caller store the file under a name other than its own, such as one returned by
        /// GetAnotherFileName after a clash.
        /// </summary>
        public void AddFile(string file, string filename) {
            database.AddFile(file, filename);
        }

        public string GetDisplayName(string file) {
            return Path.GetFileName(file);
        }

        /// <summary>
        /// Only the bare name is passed to the database, so the directory part never affects the
        /// name it proposes.
        /// </summary>
        public string GetAnotherFileName(string file) {
            return database.GetAnotherFileName(GetDisplayName(file));
        }

        public void DeleteByName(string file) {
            database.DeleteFile(GetDisplayName(file));
        }
    }

    /// <summary>
    /// 把另一个 Picroom 窗口拖来的图片加入图库，带上星级、标签和时间
    /// </summary>
    public class DropFileOperator : IFileOperator<PicroomFileDropObject> {
        private PicroomDatabase database;
        private DiskFileOperator disk;

        public DropFileOperator(PicroomDatabase database) {
            this.database = database;
            this.disk = new DiskFileOperator(database);
        }

        public bool Exists(PicroomFileDropObject file) {
            return disk.Exists(file.FileName);
        }

        public void AddFile(PicroomFileDropObject file) {
            // Uses the dragged file's own bare name.
            AddFile(file, GetDisplayName(file));
        }

        /// <summary>
        /// The add must come first, because GetFile looks the entry up by filename. Using the given
        /// filename rather than the dragged file's own name puts the metadata on the newly added
        /// entry even when it was renamed, not on the older entry with the original name.
        /// </summary>
        public void AddFile(PicroomFileDropObject file, string filename) {
            disk.AddFile(file.FileName, filename);
            PicroomFile pic = database.GetFile(filename);
            pic.Star = file.Star;
            pic.Tags = TagUtils.SplitTags(file.Tag);
            pic.LastAccessTime = file.LastAccessTime;
            pic.LastWriteTime = file.LastWriteTime;
            pic.CreationTime = file.CreationTime;
        }

        public string GetDisplayName(PicroomFileDropObject file) {
            return disk.GetDisplayName(file.FileName);
        }

        public string GetAnotherFileName(PicroomFileDropObject file) {
            return disk.GetAnotherFileName(file.FileName);
        }

        public void DeleteByName(PicroomFileDropObject file) {
            disk.DeleteByName(file.FileName);
        }
    }
}
