/*
 * Supplies a SQL Server Database that forwards construction to the base class. It exposes the
 * range the datetime type accepts, 1753-01-01 to 9999-12-31 23:59:59, and an @@IDENTITY query for
 * the last identity value.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace Selnevan.Data.Provider
{
    /// <summary>
    /// SqlClient数据访问层
    /// </summary>
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString, DbProviderFactory providerFactory)
            : base(connectionString, providerFactory)
        {
        }
        
        /// <summary>
        /// 可以合法插入数据库的Min Datetime
        /// </summary>
        public static readonly DateTime MINDATE = new DateTime(1753, 01, 01, 00, 00, 00);
        /// <summary>
        /// 可以合法插入数据库的Max Datetime
        /// </summary>
        public static readonly DateTime MAXDATE = new DateTime(9999, 12, 31, 23, 59, 59);
       
        public string SQL_SELECT_LAST_ID
        {
            // @@IDENTITY is not limited to the current scope, so an identity made by a trigger's
            // insert in the same session is returned instead.
            get { return "select @@IDENTITY"; }
        }
    }
}
