namespace Picroom {
	/// <summary>
	/// 文件操作接口
	/// </summary>
	public interface IFileOperator<T> {
		/// <summary>
		/// 文件是否所在文件集合中已存在？
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		bool Exists(T file);
		/// <summary>
		/// 把文件添加到文件集合中
		/// </summary>
		/// <param name="file"></param>
		void AddFile(T file);
		/// <summary>
		/// 把文件添加到文件集合中，重命名为filename
		/// </summary>
		/// <param name="file"></param>
		void AddFile(T file, string filename);
		/// <summary>
		/// 获取文件显示的名称
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		string GetDisplayName(T file);
		/// <summary>
		/// 获取一个不重名的名字，如果是Replace则应该返回原来的名字
		/// </summary>
		/// <returns></returns>
		string GetAnotherFileName(T file);
		/// <summary>
		/// 从文件集合中删除一个name的文件
		/// </summary>
		/// <param name="file"></param>
		void DeleteByName(T file);
	}

	/// <summary>
	/// Exists方式
	/// </summary>
	public enum FileExistsChoose {
		/// <summary>
		/// None stands apart from the three import choices of renaming, replacing or skipping a
		/// file whose name already exists.
		/// </summary>
		Rename, Replace, Skip, None
	}

}
