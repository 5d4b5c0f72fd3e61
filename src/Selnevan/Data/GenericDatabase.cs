/*
 * Gives a concrete Database for any provider by passing the connection string and provider factory
 * straight to the base class.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace Selnevan.Data
{
    /// <summary>
    /// 一个通用的数据访问帮助类
    /// </summary>
    public class GenericDatabase : Database
    {
        public GenericDatabase(string connectionString, DbProviderFactory providerFactory)
            : base(connectionString, providerFactory)
        {
        }
    }
}
