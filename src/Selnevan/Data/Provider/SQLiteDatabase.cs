/*
 * Builds a SQLite Database on the base class and reaches provider-specific connection methods
 * through reflection. These methods are looked up by name on the runtime type of the connection.
 * Each works only when that type has a public instance or static method with exactly that name and
 * parameter list. It also supplies the query that returns the last inserted row id.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;

namespace Selnevan.Data.Provider
{
    /// <summary>
    /// SQLite数据访问层
    /// </summary>
    public class SQLiteDatabase : Database
    {
        public SQLiteDatabase(string connectionString, DbProviderFactory providerFactory)
            : base(connectionString, providerFactory)
        {
        }
        #region 一些未写入文档的代码

        /// <summary>
        /// 清空所有空闲连接池
        /// </summary>
        public void ClearAllPools()
        {
            // GetMethod returns null when no public parameterless method of that name exists, and
            // the Invoke call then throws a NullReferenceException.
            MethodInfo method = this.Connection.GetType().GetMethod("ClearAllPools", new Type[] { });
            method.Invoke(this.Connection, new object[] { });
        }

        /// <summary>
        /// 为当前连接设置数据库口令，设置加密前一定要保证数据库没有任何写入
        /// </summary>
        /// <param name="databasePassword"></param>
        public void SetPassword(string databasePassword)
        {
            // The password is passed as the single string argument, so the lookup needs an
            // overload taking exactly one string.
            MethodInfo method = this.Connection.GetType().GetMethod("SetPassword", new Type[] { typeof(string) });
            method.Invoke(this.Connection, new object[] { databasePassword });
        }

        /// <summary>
        /// 为连接修改密码
        /// </summary>
        /// <param name="newPassword"></param>
        public void ChangePassword(string newPassword)
        {
            // Unlike the two methods above, this one goes through OpenedConnection and not
            // Connection, both for the lookup and for the call.
            MethodInfo method = this.OpenedConnection.GetType().GetMethod("ChangePassword", new Type[] { typeof(string) });
            method.Invoke(this.OpenedConnection, new object[] { newPassword });
        }

        #endregion

        public string SQL_SELECT_LAST_ID
        {
            // last_insert_rowid() gives the rowid of the latest successful insert made on the same
            // database connection.
            get { return "select last_insert_rowid()"; }
        }
    }
}
