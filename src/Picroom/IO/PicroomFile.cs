/*
 * Wraps one row of the Files table, held as a Hashtable, and exposes its columns as typed
 * properties. Reads come from the cached row, and every write through the indexer sends an UPDATE
 * to the database before changing the cached value. The image data and thumbnail blobs are fetched
 * with separate queries instead. Thumbnail bytes and the split tag list are cached in fields after
 * their first use.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.IO;
using System.Drawing;

namespace Picroom.IO {
	/// <summary>
	/// Picroom文件
	/// </summary>
	public class PicroomFile {
		const string SQL_UPDATE_FIELD = "update Files set {0}=@Value where FileName=@FileName";
		const string SQL_GET_THUMB = "select Thumb from Files where FileName=@FileName limit 1";
		const string SQL_GET_DATA = "select Data from Files where FileName=@FileName limit 1";
		PicroomDatabase database;
		Selnevan.Data.Database db;
		/// <summary>
		/// Files表中的一行
		/// </summary>
		Hashtable row;
		public PicroomFile(PicroomDatabase database, Hashtable row) {
			this.database = database;
			this.db = database.db;
			this.row = row;
		}

		internal object this[string key] {
			get { return row[key]; }
			set { 
				// The key is formatted into the SQL as the column name, so it must be a real
				// column. The row is matched on the FileName held before the change. For example,
				// renaming "a.jpg" to "b.jpg" runs the update where FileName is "a.jpg", and only
				// then does the row hold "b.jpg".
				db.ExecuteNonQuery(string.Format(SQL_UPDATE_FIELD, key), db.CreateParameter("@FileName", FileName), db.CreateParameter("@Value", value));
				row[key] = value; 
			}
		}

		/// <summary>
		/// 文件名称
		/// </summary>
		public string FileName {
			get { return this["FileName"] as string; }
			set { this["FileName"] = value; }
		}
		/// <summary>
		/// 排序值
		/// </summary>
		public double Seq {
			// This unboxes the stored object, so the row must hold a double here, as Star, Width
			// and Height must hold an int, or the cast throws InvalidCastException.
			get { return (double)this["Seq"]; }
			set { this["Seq"] = value; }
		}
		/// <summary>
		/// 评价星级
		/// </summary>
		public int Star {
			get { return (int)this["Star"]; }
			set { this["Star"] = value; }
		}
		
		/// <summary>
		/// 图片宽度
		/// </summary>
		public int Width {
			get { return (int)this["Width"]; }
		}
		/// <summary>
		/// 图片高度
		/// </summary>
		public int Height {
			get { return (int)this["Height"]; }
		}
		/// <summary>
		/// 文件大小（byte）
		/// </summary>
		public int FileSize {
			get { return (int)this["FileSize"]; }
		}
		/// <summary>
		/// 最后访问时间
		/// </summary>
		public DateTime LastAccessTime {
			get { return (DateTime)this["LastAccessTime"]; }
			set { this["LastAccessTime"] = value; }
		}
		/// <summary>
		/// 最后修改时间
		/// </summary>
		public DateTime LastWriteTime {
			get { return (DateTime)this["LastWriteTime"]; }
			set { this["LastWriteTime"] = value; }
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreationTime {
			get { return (DateTime)this["CreationTime"]; }
			set { this["CreationTime"] = value; }
		}
		string[] _Tags;
		/// <summary>
		/// 拿回来的是分裂好的string[]
		/// 文件被打上的Tag
		/// </summary>
		public string[] Tags {
			get {
				if (_Tags == null)
					_Tags = TagUtils.SplitTags(this["Tags"] as string);
				return _Tags;
			}
			set {
				// An empty array stores an empty string. Otherwise the tags are joined with
				// commas, so {"cat","sea"} is stored as "cat,sea", and the caller's array itself
				// becomes the cached value.
				if (value.Length == 0) {
					this["Tags"] = string.Empty;
					_Tags = new string[0];
				} else {
					this["Tags"] = string.Join(",", value);
					_Tags = value;
				}
			}
		}
		/// <summary>
		/// 文件的字节数据
		/// </summary>
		public byte[] Bytes {
			// The bytes are queried again on every read and are never kept in the row.
			get { return (byte[])database.db.ExecuteScalar(SQL_GET_DATA, db.CreateParameter("@FileName", FileName)); }
			set {
				this["Data"] = value;
				// Data and FileSize are written by two separate updates.
				this["FileSize"] = value.Length;
			}
		}

		/// <summary>
		/// 文件的Image对象
		/// </summary>
		public Image Image {
			get {
				// Each read creates a new Image from freshly queried bytes.
				return Image.FromStream(new MemoryStream(Bytes));
			}
		}
		byte[] thumbbytes;
		/// <summary>
		/// 缩略图的字节数据
		/// </summary>
		public byte[] ThumbBytes {
			get {
				// If the query returns null, nothing is cached, so the next read queries again.
				if (thumbbytes == null)
					thumbbytes = (byte[])database.db.ExecuteScalar(SQL_GET_THUMB, db.CreateParameter("@FileName", FileName));
				return thumbbytes;
			}
			set {
				thumbbytes = value;
				this["Thumb"] = value;
			}
		}

		/// <summary>
		/// 缩略图的Image对象
		/// </summary>
		public Image ThumbImage {
			get {
				return Image.FromStream(new MemoryStream(ThumbBytes));
			}
		}

		public override string ToString() {
			return string.Format("<PicroomFile>({0})", FileName);
		}
	}
}
