/*
 * Provides an OleDb Database whose constructor forwards to the base class, plus the SQL text for
 * reading the last generated identity value.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace Selnevan.Data.Provider
{
    /// <summary>
    /// OledbClient数据访问层
    /// </summary>
    public class OleDbDatabase : Database
    {

        public OleDbDatabase(string connectionString, DbProviderFactory providerFactory)
            : base(connectionString, providerFactory)
        {
        }

        public string SQL_SELECT_LAST_ID
        {
            get { return "select @@IDENTITY"; }
        }
    }
}
