/*
 * Stores a picture library in one SQLite file. Create builds a key/value Picroom table holding the
 * format version and a Files table with each image's bytes, a JPEG thumbnail and its metadata.
 * Open connects to an existing file. While the file is open a transaction is always pending: Save
 * and Compress commit it and start a new one, and Close commits it. Lists and searches come back
 * in ascending Seq, a floating-point sort key that AddFile, MoveBofore, MoveAfter and ResetOrder
 * assign. Open rejects versions outside CompatVersions, UpgradeVersion migrates older files one
 * step at a time, and ChangePassword re-keys the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;

namespace Picroom.IO
{
    public class PicroomDatabase
    {
        #region Public - PicroomDatabase
        public class TagPair
        {
            public string Tag { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// Passed to OnFileSave once before the commit and once after the next transaction has
        /// begun.
        /// </summary>
        public enum ProcessState
        {
            Start,
            Finish
        }

        /// <summary>
        /// Each member's name equals a Files column name, because SearchByTime formats the enum
        /// straight into its SQL.
        /// </summary>
        public enum DateTimeType
        {
            LastAccessTime,
            LastWriteTime,
            CreationTime
        }

        /// <summary>
        /// Chosen by ChangePassword from whether a password was set before the call and after it.
        /// </summary>
        public enum PasswordChangedState
        {
            NewPassword,
            ChangePassword,
            DeletePassword,
        }

        public delegate void FileOpenedHandler(PicroomDatabase sender);
        public delegate void FileClosedHandler(PicroomDatabase sender);
        public delegate void FileSaveHandler(PicroomDatabase sender, ProcessState state);
        public delegate void FilePasswordChanged(PicroomDatabase sender, PasswordChangedState state);

        /// <summary>
        /// Every event is raised synchronously on the calling thread, after the matching state
        /// properties have been updated.
        /// </summary>
        public event FileOpenedHandler OnFileOpened;
        public event FileClosedHandler OnFileClosed;
        public event FileSaveHandler OnFileSave;
        public event FilePasswordChanged OnPasswordChanged;
        #endregion

        #region Constant SQL

        #region Public - (INIT | UPGRADE)
        /// <summary>
        /// The only version listed in CompatVersions. Create writes it, Open accepts only it, and
        /// UpgradeVersion migrates files up to it.
        /// </summary>
        private const double VERSION = 2.2;

        private const string PROVIDER_NAME = "System.Data.SQLite";

        /// <summary>
        /// Registers the provider before any member of the class runs, including the static Create,
        /// so CreateDatabase can resolve PROVIDER_NAME.
        /// </summary>
        static PicroomDatabase()
        {
            // 注册SQLite驱动程序
            Selnevan.Data.DatabaseFactory.RegisterDatabaseProvider(PROVIDER_NAME, typeof(Selnevan.Data.Provider.SQLiteDatabase));
        }

        // 基础字段
        private const string SQL_BASE_FIELDS = "FileName,Extension,LastAccessTime,LastWriteTime,CreationTime,Attributes,FileSize,Star,Width,Height,Tags,Seq";

        // 插入一条记录
        private const string SQL_ADD_FILE = "insert into Files(FileName,Extension,LastAccessTime,LastWriteTime,CreationTime,Attributes,FileSize,Star,Width,Height,Tags,Seq,Thumb,Data) values(@FileName,@Extension,@LastAccessTime,@LastWriteTime,@CreationTime,@Attributes,@FileSize,@Star,@Width,@Height,@Tags,@Seq,@Thumb,@Data)";

        // 取得一组记录的命令
        private const string SQL_GET_FILES_BASE = "select " + SQL_BASE_FIELDS + " from Files";
        /// <summary>
        /// Every list and search query ends with this clause, so results follow the user-defined
        /// Seq order and not insertion order.
        /// </summary>
        private const string SQL_GET_ORDER = " order by Seq asc";

        // 取得所有记录
        private const string SQL_GET_FILES = SQL_GET_FILES_BASE + SQL_GET_ORDER;

        // 取得一条记录
        private const string SQL_GET_FILE = "select " + SQL_BASE_FIELDS + " from Files where FileName=@FileName limit 1";

        // 搜索某个星级的文件
        private const string SQL_SEARCH_BY_STAR = SQL_GET_FILES_BASE + " where Star=@Star" + SQL_GET_ORDER;

        // 搜索某个标签的文件
        private const string SQL_SEARCH_BY_TAG = SQL_GET_FILES_BASE + " where Tags<>'' and Tags like @Tag" + SQL_GET_ORDER;

        // 搜索某个时间范围的文件
        private const string SQL_SEARCH_BY_TIME = SQL_GET_FILES_BASE + " where {0}>=@Start and {0}<=@End " + SQL_GET_ORDER;

        // 所有标签，排序后的记录
        private const string SQL_GET_ALL_TAGS = "select Tags from Files order by Tags asc";

        // 删除一个文件
        private const string SQL_DELETE_FILE = "delete from Files where FileName=@FileName";

        // 文件是否存在
        private const string SQL_FILE_EXISTS = "select FileName from Files where FileName=@FileName limit 1";

        // 记录数
        private const string SQL_FILE_COUNT = "select count(*) filecount from Files";

        // 配置版本
        private const string SQL_FILE_VERSION = "select Value from Picroom where Key='Version'";
        #endregion

        #endregion

        #region Public - Property and Method

        /// <summary>
        /// RightToLeft makes Match return the last "(digits)" group in a name, so "a(1)(5).jpg"
        /// yields 5.
        /// </summary>
        private Regex regRename = new Regex(@"\((\d+)\)", RegexOptions.Compiled | RegexOptions.RightToLeft);

        /// <summary>
        /// Stays null until Open assigns it. Nearly every member uses it, so they need an open
        /// file.
        /// </summary>
        internal Selnevan.Data.Database db;

        public PicroomDatabase() { }

        /// <summary>
        /// File version
        /// </summary>
        public double FileVersion
        {
            get
            {
                object o = db.ExecuteScalar(SQL_FILE_VERSION);
                // The stored Value is text such as "2.2", so it is parsed whatever the culture; a
                // missing Version row makes o null and throws.
                return Convert.ToDouble(o.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Array of compatible PicroomDatabase versions
        /// </summary>
        public double[] CompatVersions { get { return new double[] { VERSION }; } }

        /// <summary>
        /// Gets a value indicating whether the database is open.
        /// </summary>
        public bool IsOpen { get; private set; }

        /// <summary>
        /// Gets the filename currently open.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// Gets a value indicating whether database has a password.
        /// </summary>
        public bool HasPassword { get; private set; }

        /// <summary>
        /// Holds the password exactly as typed, and only when the first attempt in Open (the
        /// unhashed key) succeeded. UpgradeVersion reads it to re-key a 2.1 file with the hashed
        /// form.
        /// </summary>
        private string PasswordForNoneMD5 { get; set; }

        /// <summary>
        /// Create a new database.
        /// </summary>
        public static void Create(string filename)
        {
            #region SQL
            string TABLE_PICROOM = @"
                CREATE TABLE [Picroom] (
                    [Key] VARCHAR(20)  PRIMARY KEY NULL,
                    [Value] VARCHAR(20)  NULL
                )";
            string TABLE_FILES = @"
                CREATE TABLE [Files] (
                    [FileName] VARCHAR(256) PRIMARY KEY, 
                    [Extension] VARCHAR(20), 
                    [Directory] VARCHAR(80), 
                    [LastAccessTime] DATETIME, 
                    [LastWriteTime] DATETIME, 
                    [CreationTime] DATETIME, 
                    [Attributes] INT, 
                    [FileSize] INT,
                    [Star] INT,
                    [Width] INT,
                    [Height] INT,
                    [Tags] VARCHAR(80),
                    [Seq] FLOAT,
                    [Thumb] BLOB,
                    [Data] BLOB);";
            #endregion
            // Uses its own connection, disposed at the end, so it does not touch any instance's
            // db. Because of the DROP statements, running it on an existing file empties that
            // file's library.
            using (Selnevan.Data.Database db = Selnevan.Data.DatabaseFactory.CreateDatabase("Cache Size=10000;Pooling=True;Max Pool Size=30;Version=3;Data Source=" + filename, PROVIDER_NAME))
            {
                db.BeginTransaction();
                // Version
                db.ExecuteNonQuery("DROP TABLE IF EXISTS [Picroom];");
                db.ExecuteNonQuery(TABLE_PICROOM);
                db.ExecuteNonQuery("insert into Picroom(Key,Value) values ('Version', @Version)", db.CreateParameter("@Version", VERSION));
                // Files
                db.ExecuteNonQuery("DROP TABLE IF EXISTS [Files];");
                db.ExecuteNonQuery(TABLE_FILES);
                // Index
                db.ExecuteNonQuery("CREATE INDEX [idx_star] ON [Files] ([Star]);");
                db.ExecuteNonQuery("CREATE INDEX [idx_tags] ON [Files] ([Tags]);");
                // Password
                (db as Selnevan.Data.Provider.SQLiteDatabase).ChangePassword(Selnevan.Security.HashProvider.ToHashString(string.Empty));
                // The ChangePassword call just above keys even a new file without a password with
                // the hash of an empty string. ChangePassword(null) writes that same key, and
                // Open's hashed retry sets it for an empty password.
                db.Commit();
                (db as Selnevan.Data.Provider.SQLiteDatabase).ClearAllPools();
            }
        }

        /// <summary>
        /// Change, delete, or create a new password for file.
        /// </summary>
        /// <param name="password">Password, null or empty to delete password</param>
        public void ChangePassword(string password)
        {
            // Null and empty both hash the empty string, which is how "no password" is stored.
            string hashPassword = Selnevan.Security.HashProvider.ToHashString(password == null ? string.Empty : password);
            bool hadPassword = HasPassword;
            (db as Selnevan.Data.Provider.SQLiteDatabase).ChangePassword(hashPassword);
            // HasPassword depends only on the argument. The key written is always a hash, even
            // when no password is set.
            HasPassword = !string.IsNullOrEmpty(password);

            // event
            if (OnPasswordChanged != null)
            {
                // When no password existed before and none is set now, no event is raised.
                if (hadPassword)
                {
                    if (HasPassword)
                        OnPasswordChanged(this, PasswordChangedState.ChangePassword);
                    else
                        OnPasswordChanged(this, PasswordChangedState.DeletePassword);
                }
                else
                {
                    if (HasPassword)
                        OnPasswordChanged(this, PasswordChangedState.NewPassword);
                }
            }
        }
        #endregion

        #region Public - Event
        /// <summary>
        /// Open the database with the specified filename and password.
        /// </summary>
        /// <param name="filename">Filename to open.</param>
        /// <param name="password">Password to use, null or empty for none.</param>
        public void Open(string filename, string password)
        {
            // Normalised here so the hashing below and HasPassword treat null and empty the same
            // way.
            if (password == null)
            {
                password = string.Empty;
            }
            try
            {
                // Each call builds a new Database object and overwrites db. The cache size here is
                // larger than the one Create uses.
                db = Selnevan.Data.DatabaseFactory.CreateDatabase("Cache Size=500000;Pooling=True;Max Pool Size=30;Version=3;Data Source=" + filename, PROVIDER_NAME);
                (db as Selnevan.Data.Provider.SQLiteDatabase).ClearAllPools();
                // 尝试打开
                if (!string.IsNullOrEmpty(password))
                    (db as Selnevan.Data.Provider.SQLiteDatabase).SetPassword(password);
                // 先尝试以没有 Md5 散列的密码
                try
                {
                    // The first attempt uses the password as typed, or no key at all when it is
                    // empty. If opening fails, the catch retries with its hash, as Create and
                    // ChangePassword write it.
                    db.Open();
                    PasswordForNoneMD5 = password;
                    Console.WriteLine("使用旧密码打开");
                }
                catch
                {
                    // 后尝试 Md5 密码
                    Console.WriteLine("使用MD5打开");
                    (db as Selnevan.Data.Provider.SQLiteDatabase).ClearAllPools();
                    string hashstring = Selnevan.Security.HashProvider.ToHashString(password);
                    (db as Selnevan.Data.Provider.SQLiteDatabase).SetPassword(hashstring);
                    db.Open();
                }

                // Starts the transaction that Save, Compress and Close expect to be pending.
                db.BeginTransaction();
            }
            catch (Exception ex)
            {
                // Any failure closes the connection and propagates. IsOpen stays false and
                // OnFileOpened is not raised.
                db.Close();
                throw ex;
            }
            IsOpen = true;
            FileName = filename;
            // Set from the typed input, whichever of the two attempts succeeded.
            HasPassword = !string.IsNullOrEmpty(password);

            // Raised before the version check, so handlers run even when Open then throws
            // VersionException.
            if (OnFileOpened != null)
                OnFileOpened(this);

            // 验证版本是否兼容
            bool compatible = false;
            foreach (double version in CompatVersions)
            {
                if (version == FileVersion)
                {
                    compatible = true;
                    break;
                }
            }
            if (!compatible)
            {
                // Thrown with the file still open and IsOpen true. The caller can call
                // UpgradeVersion when FileVersionTooOld is true, or Close. Each FileVersion read
                // here runs a fresh query.
                throw new VersionException("Version Not Compat")
                {
                    FileVersion = FileVersion,
                    CompatVersions = CompatVersions,
                    FileVersionTooOld = FileVersion < PicroomDatabase.VERSION
                };
            }
        }

        /// <summary>
        /// Save changes to the database.
        /// </summary>
        public void Save()
        {
            // If Commit throws, Finish is not raised and no new transaction is started.
            if (OnFileSave != null)
                OnFileSave(this, ProcessState.Start);

            db.Commit();
            db.BeginTransaction();

            if (OnFileSave != null)
                OnFileSave(this, ProcessState.Finish);
        }

        /// <summary>
        /// 整理碎片，释放空余空间
        /// </summary>
        public void Compress()
        {
            // SQLite refuses VACUUM inside a transaction, so the pending one is committed first
            // and a new one begun afterwards.
            db.Commit();
            db.ExecuteNonQuery("VACUUM");
            db.BeginTransaction();
        }

        public void ResetOrder()
        {
            // Renumbers files 1..n in their current Seq order through each PicroomFile's Seq
            // setter. This closes gaps and fractions left by MoveBofore and MoveAfter.
            List<PicroomFile> files = GetFiles();
            for (int i = 0; i < files.Count; i++)
            {
                files[i].Seq = i + 1;
            }
        }

        public double GetUsageRate()
        {
            // Divides the summed image sizes by the size of the database file on disk. For
            // example, 80 MB of images in a 100 MB file gives 0.8. FileName comes from the last
            // Open.
            long size = new FileInfo(FileName).Length;
            List<PicroomFile> files = GetFiles();
            double actsize = 0;
            foreach (PicroomFile pf in files)
            {
                actsize += pf.FileSize;
            }
            return actsize / (double)size;
        }

        /// <summary>
        /// Close the database.
        /// </summary>
        public void Close()
        {
            // Commits only when open. The flags are reset and OnFileClosed is raised even when
            // nothing was open. FileName keeps its last value.
            if (IsOpen)
            {
                db.Commit();

                (db as Selnevan.Data.Provider.SQLiteDatabase).ClearAllPools();
                db.Close();
            }
            IsOpen = false;
            HasPassword = false;

            if (OnFileClosed != null)
                OnFileClosed(this);
        }
        #endregion

        #region Public - Operate

        #region File Method

        /// <summary>
        /// 文件记录数
        /// </summary>
        public long FileCount
        {
            get
            {
                // The unboxing cast needs the scalar to be a boxed Int64, the type in which SQLite
                // returns an integer count.
                return (long)db.ExecuteScalar(SQL_FILE_COUNT);
            }
        }

        /// <summary>
        /// 判断文件是否存在于本数据库中
        /// </summary>
        public bool Exists(string filename)
        {
            // FileName is the primary key, so the scalar is null when no row matches.
            object o = db.ExecuteScalar(SQL_FILE_EXISTS, db.CreateParameter("@FileName", filename));
            return o != null;
        }

        public string GetAnotherFileName(string filename)
        {
            // If the name already has a "(n)" group, numbering starts at n itself, so "a(3).jpg"
            // is returned unchanged when absent, else "a(4).jpg" and so on. Any text around the
            // group, including a leading space, is kept.
            Match m = regRename.Match(filename);
            if (m.Success)
            {
                long no = long.Parse(m.Groups[1].Value);
                string newfilename;
                while (true)
                {
                    newfilename = string.Format("{0}({1}){2}", filename.Substring(0, m.Groups[0].Index), no, filename.Substring(m.Groups[0].Index + m.Groups[0].Length));
                    if (!Exists(newfilename)) break;
                    no++;
                }
                return newfilename;
            }
            else
            {
                long no = 1;
                string newfilename;
                while (true)
                {
                    // With no "(n)" group, numbering starts at 1 with a space before the
                    // parenthesis: "cat.jpg" gives "cat (1).jpg", then "cat (2).jpg". Any
                    // directory part of filename is dropped.
                    newfilename = string.Format("{0} ({1}){2}", System.IO.Path.GetFileNameWithoutExtension(filename), no, System.IO.Path.GetExtension(filename));
                    if (!Exists(newfilename)) break;
                    no++;
                }
                return newfilename;
            }
        }
        #endregion

        #region Public - Single Operate - (Add | Select | Search | Delete)
        /// <summary>
        /// 根据文件路径增加一个文件到本数据库中
        /// </summary>
        public string AddFile(string fullpath)
        {
            // Stores the file under its bare name. Because FileName is the primary key, a second
            // file with that name needs a name from GetAnotherFileName passed to the overload
            // below.
            return AddFile(fullpath, System.IO.Path.GetFileName(fullpath));
        }

        public string AddFile(string fullpath, string filename)
        {
            // The whole file is read into memory. Image.FromFile throws for content it cannot
            // decode, and that happens before anything is inserted.
            byte[] data = File.ReadAllBytes(fullpath);
            byte[] thumb = null;
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(fullpath))
            {
                // Fits the thumbnail inside 200×200 keeping its aspect ratio, and never enlarges
                // it.
                using (System.Drawing.Image thumbimage = Selnevan.Drawing.Thumbnail.MakeThumb(image, 200, 200))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        Selnevan.Drawing.ImageUtility.SaveAsJpeg(thumbimage, ms);
                        thumb = ms.GetBuffer();
                    }
                }

                object seq = db.ExecuteScalar("select max(Seq) from Files");
                // An empty table gives DBNull and the first file gets Seq 100. Otherwise the file
                // goes 10 past the current maximum, so a maximum of 130 gives 140.
                seq = (seq is DBNull) ? 100d : (double)seq + 10d;
                // The insert joins the pending transaction and is committed by the next Save,
                // Compress or Close.
                db.ExecuteNonQuery(SQL_ADD_FILE,
                    db.CreateParameter("@FileName", filename),
                    db.CreateParameter("@Extension", System.IO.Path.GetExtension(filename)),
                    db.CreateParameter("@LastAccessTime", System.IO.File.GetLastAccessTime(fullpath)),
                    db.CreateParameter("@LastWriteTime", System.IO.File.GetLastWriteTime(fullpath)),
                    db.CreateParameter("@CreationTime", System.IO.File.GetCreationTime(fullpath)),
                    db.CreateParameter("@Attributes", (int)File.GetAttributes(fullpath)),
                    db.CreateParameter("@FileSize", data.Length),
                    db.CreateParameter("@Star", false),
                    db.CreateParameter("@Width", image.Width),
                    db.CreateParameter("@Height", image.Height),
                    db.CreateParameter("@Tags", string.Empty),
                    db.CreateParameter("@Seq", seq),
                    db.CreateParameter("@Thumb", thumb),
                    db.CreateParameter("@Data", data));
            }
            // Returns the name it was stored under, which can differ from the source file's name.
            return filename;
        }

        /// <summary>
        /// 获取一个文件实例
        /// </summary>
        public PicroomFile GetFile(string filename)
        {
            // Reads one row into a Hashtable keyed by the SQL_BASE_FIELDS column names.
            // PicroomFile is built from that and from this database.
            Hashtable data = db.Execute<Hashtable>(SQL_GET_FILE, db.CreateParameter("@FileName", filename));
            return new PicroomFile(this, data);
        }

        /// <summary>
        /// 取得本数据库中的所有文件列表
        /// </summary>
        public List<PicroomFile> GetFiles()
        {
            List<PicroomFile> list = new List<PicroomFile>();
            // Thumb and Data are not selected, so listing does not load image bytes.
            List<Hashtable> list2 = db.Execute<List<Hashtable>>(SQL_GET_FILES);
            foreach (Hashtable data in list2)
            {
                list.Add(new PicroomFile(this, data));
            }
            return list;
        }

        /// <summary>
        /// 取得所有标签，以及对应的标签数
        /// </summary>
        public SortedDictionary<string, int> GetAllTags()
        {
            SortedDictionary<string, int> list = new SortedDictionary<string, int>();
            // Each element is one file's raw comma-joined Tags value.
            string[] tagslist = db.Execute<string[]>(SQL_GET_ALL_TAGS);
            foreach (string tag in tagslist)
            {
                string[] tags = TagUtils.SplitTags(tag);
                foreach (string _tag in tags)
                {
                    // A tag counts once for each file whose Tags field contains it. The
                    // SortedDictionary orders keys with the default string comparer, whatever
                    // order the SQL returned.
                    if (list.ContainsKey(_tag)) list[_tag]++;
                    else list[_tag] = 1;
                }
            }
            return list;
        }

        /// <summary>
        /// 搜索某个星级的文件
        /// </summary>
        public List<PicroomFile> SearchByStar(int star)
        {
            List<PicroomFile> list = new List<PicroomFile>();
            // Matches the Star value exactly.
            List<Hashtable> list2 = db.Execute<List<Hashtable>>(SQL_SEARCH_BY_STAR, db.CreateParameter("@Star", star));
            foreach (Hashtable data in list2)
            {
                list.Add(new PicroomFile(this, data));
            }
            return list;
        }

        /// <summary>
        /// 搜索某个标签的文件
        /// </summary>
        public List<PicroomFile> SearchByTag(string tag)
        {
            List<PicroomFile> list = new List<PicroomFile>();
            // LIKE '%tag%' matches substrings of the whole Tags text, so "cat" also finds files
            // tagged "category". Files with empty Tags are excluded.
            List<Hashtable> list2 = db.Execute<List<Hashtable>>(SQL_SEARCH_BY_TAG, db.CreateParameter("@Tag", string.Format("%{0}%", tag)));
            foreach (Hashtable data in list2)
            {
                list.Add(new PicroomFile(this, data));
            }
            return list;
        }

        /// <summary>
        /// 搜索某日期的文件
        /// </summary>
        public List<PicroomFile> SearchByTime(DateTime start, DateTime end, DateTimeType type)
        {
            List<PicroomFile> list = new List<PicroomFile>();
            // The type's name is its column's name.
            List<Hashtable> list2 = db.Execute<List<Hashtable>>(string.Format(SQL_SEARCH_BY_TIME, type), db.CreateParameter("@Start", start), db.CreateParameter("@End", end));
            foreach (Hashtable data in list2)
            {
                list.Add(new PicroomFile(this, data));
            }
            return list;
        }

        /// <summary>
        /// 删除一个文件
        /// </summary>
        public void DeleteFile(string filename)
        {
            // A name with no row deletes nothing. The change is committed with the pending
            // transaction.
            db.ExecuteNonQuery(SQL_DELETE_FILE, db.CreateParameter("@FileName", filename));
        }
        #endregion

        #region Public - Batch Operate - (Reset | Move)

        #region Public - Sequence Move
        private double GetSeqBofore(double seq)
        {
            // Returns the nearest smaller Seq in the table. When the target is first, no row
            // matches and a point 10 below it is used instead.
            object o = db.ExecuteScalar("select Seq from Files where Seq<@Seq order by Seq desc limit 1", db.CreateParameter("@Seq", seq));
            if (o != null) return (double)o;
            return seq - 10;
        }

        private double GetSeqAfter(double seq)
        {
            // Returns the nearest larger Seq, or a point 10 above the target when it is last.
            object o = db.ExecuteScalar("select Seq from Files where Seq>@Seq order by Seq asc limit 1", db.CreateParameter("@Seq", seq));
            if (o != null) return (double)o;
            return seq + 10;
        }

        /// <summary>
        /// 把一组文件移动到某个文件之前
        /// </summary>
        public void MoveBofore(PicroomFile[] files, PicroomFile destfile)
        {
            double beforeSeq = GetSeqBofore(destfile.Seq);
            // Spreads the files evenly between the previous file and the target, in array order.
            // For example, with a previous Seq of 100, a target of 130 and 2 files, each is 30/4 =
            // 7.5, giving 107.5 and 115.
            double each = (destfile.Seq - beforeSeq) / (files.Length + 2);
            for (int i = 0; i < files.Length; i++)
            {
                files[i].Seq = beforeSeq + each * (i + 1);
            }
        }

        /// <summary>
        /// 把一组文件移动到某个文件之后
        /// </summary>
        public void MoveAfter(PicroomFile[] files, PicroomFile destfile)
        {
            double afterSeq = GetSeqAfter(destfile.Seq);
            // With a target of 130, a next Seq of 140 and 3 files, each is 10/4 = 2.5, giving
            // 132.5, 135 and 137.5.
            double each = (afterSeq - destfile.Seq) / (files.Length + 1);
            for (int i = 0; i < files.Length; i++)
            {
                files[i].Seq = destfile.Seq + each * (i + 1);
            }
        }
        #endregion

        public void UpgradeVersion()
        {
            // Throws for a file already at or above VERSION.
            if (FileVersion >= VERSION)
            {
                throw new VersionException("It's No Need to Upgrade.");
            }
            // FileVersion is read again before each step and each step ends with Save. A 2.0 file
            // therefore goes through both blocks in turn.
            if (FileVersion == 2.0)
            {
                Console.WriteLine("从2.0 升级到 2.1");
                db.ExecuteNonQuery("ALTER TABLE [Files] ADD [Seq] FLOAT;");
                db.ExecuteNonQuery("update Picroom set Value=2.1 where Key='Version';");
                // Existing files get Seq 1..n in the order the select returns them.
                List<string> list = db.Execute<List<string>>("select FileName from Files");
                for (int i = 0; i < list.Count; i++)
                {
                    db.ExecuteNonQuery("update Files set Seq=@Seq where FileName=@FileName", 
                        db.CreateParameter("@Seq", i + 1),
                        db.CreateParameter("@FileName", list[i]));
                }
                db.ExecuteNonQuery("CREATE INDEX [idx_seq] ON [Files] ([Seq]);");
                this.Save();
            }
            if (FileVersion == 2.1)
            {
                Console.WriteLine("从2.1 升级到 2.2");
                // Re-keys with the hashed form. A file without a password gets the hash of an
                // empty string. Otherwise the raw password that opened it is hashed, which works
                // only if Open succeeded on its first, unhashed attempt.
                if (!this.HasPassword)
                {
                    this.ChangePassword(null);
                }
                else
                {
                    this.ChangePassword(this.PasswordForNoneMD5);
                    this.PasswordForNoneMD5 = null;
                }
                db.ExecuteNonQuery("update Picroom set Value=@Version where Key='Version';", db.CreateParameter("@Version", VERSION));
                this.Save();
            }
        }
        #endregion
        #endregion
    }
}
