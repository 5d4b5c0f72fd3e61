using System.Data;
using System.Data.Common;

namespace Selnevan.Data {
	/// <summary>
	/// 数据库执行者
	/// </summary>
	/// <param name="database"></param>
	/// <param name="commandText"></param>
	/// <param name="parameters"></param>
	/// <param name="commandType"></param>
	/// <returns></returns>
	public delegate object ExecuteProvider(Database database, string commandText, DbParameter[] parameters, CommandType commandType);
}
