/*
 * Static helpers for files on disk: checking a file name, finding a free numbered name beside an
 * existing file, and creating and removing uniquely named temp directories.
 */
using System;
using System.IO;

namespace Picroom.Util {
    /// <summary>
    /// 磁盘文件工具
    /// </summary>
    public static class FileUtils {
        private static readonly char[] InvalidChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        /// <summary>
        /// 文件名不为空，且不含 \ / : * ? " &lt; &gt; |
        /// </summary>
        public static bool IsValidFileName(string filename) {
            // A name of only spaces fails the length test; a null name throws from Trim.
            return filename.Trim().Length > 0 && filename.IndexOfAny(InvalidChars) < 0;
        }

        /// <summary>
        /// 同一目录下一个未被占用的 "name (n).ext"
        /// </summary>
        public static string GetAnotherFileName(string path) {
            string dir = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            string newPath;
            // Numbering starts at 1 and counts up to the first free name. For C:\p\a.jpg with "a
            // (1).jpg" taken, it returns C:\p\a (2).jpg. The given path itself is never returned.
            int no = 1;
            do {
                newPath = Path.Combine(dir, string.Format("{0} ({1}){2}", name, no++, extension));
            } while (File.Exists(newPath));
            return newPath;
        }

        /// <summary>
        /// 新建一个空的临时目录
        /// </summary>
        public static string CreateTempPath() {
            // A new GUID in "N" form (32 hex digits, no dashes) makes each directory name unique.
            string path = Path.Combine(Path.GetTempPath(), "Picroom-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 删除导入后不再需要的临时目录，删不掉时留下
        /// </summary>
        public static void DeleteTempPath(string tempPath) {
            // Deletes recursively and swallows any failure, such as a file still in use.
            try {
                Directory.Delete(tempPath, true);
            } catch (Exception) {
            }
        }
    }
}
