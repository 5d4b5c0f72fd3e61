/*
 * Base class for data access over an ADO.NET provider. A subclass supplies a connection string and
 * a DbProviderFactory. The connection is created lazily and opened on demand, and at most one
 * transaction is held and attached to each command built. Every query helper goes through
 * CreateCommand, so overriding it changes all of them. Execute<T> picks a reader from a static
 * table keyed by result type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Selnevan.Data
{
    /// <summary>
    /// 数据访问基类：一个连接，一个打开的事务
    /// </summary>
    public abstract class Database : IDisposable
    {
        /// <summary>
        /// Execute&lt;T&gt; 按结果类型取执行者
        /// </summary>
        private static readonly Dictionary<Type, ExecuteProvider> executeProviders = new Dictionary<Type, ExecuteProvider>();

        /// <summary>
        /// Fills the type table once; Hashtable, List&lt;Hashtable&gt;, List&lt;string&gt; and
        /// string[] are its only keys.
        /// </summary>
        static Database()
        {
            // 第一行：列名 → 值
            executeProviders[typeof(Hashtable)] = (db, sql, parameters, type) =>
            {
                // A limit of 1 stops the reader after the first row; with no rows the result is
                // null.
                List<Hashtable> rows = ReadRows(db, sql, parameters, type, 1);
                return rows.Count > 0 ? rows[0] : null;
            };
            // 所有行
            executeProviders[typeof(List<Hashtable>)] = (db, sql, parameters, type) => ReadRows(db, sql, parameters, type, int.MaxValue);
            // 每行的第一列
            executeProviders[typeof(List<string>)] = ReadFirstColumn;
            // string[] reuses the List<string> reader and copies its result into an array.
            executeProviders[typeof(string[])] = (db, sql, parameters, type) => ((List<string>)ReadFirstColumn(db, sql, parameters, type)).ToArray();
        }

        private static List<Hashtable> ReadRows(Database db, string commandText, DbParameter[] parameters, CommandType commandType, int max)
        {
            List<Hashtable> rows = new List<Hashtable>();
            using (DbCommand command = db.CreateCommand(commandText, parameters, commandType))
            using (DbDataReader reader = command.ExecuteReader())
            {
                // The count is checked before Read, so no extra row is fetched once max is
                // reached; int.MaxValue means no limit in practice.
                while (rows.Count < max && reader.Read())
                {
                    Hashtable row = new Hashtable();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Keys are column names, so when two columns share a name the later one
                        // wins; a database NULL is stored as DBNull.Value, not null.
                        row[reader.GetName(i)] = reader.GetValue(i);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static object ReadFirstColumn(Database db, string commandText, DbParameter[] parameters, CommandType commandType)
        {
            List<string> values = new List<string>();
            using (DbCommand command = db.CreateCommand(commandText, parameters, commandType))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Only the first column is read: NULL becomes null and any other value becomes
                    // its string form, e.g. 42 becomes "42".
                    values.Add(reader.IsDBNull(0) ? null : Convert.ToString(reader.GetValue(0)));
                }
            }
            return values;
        }

        private readonly string connectionString;
        private readonly DbProviderFactory providerFactory;
        /// <summary>
        /// Created on first use of Connection; Close closes it but keeps the object for reuse.
        /// </summary>
        private DbConnection connection;
        /// <summary>
        /// The open transaction, or null; CreateCommand attaches it to every command.
        /// </summary>
        private DbTransaction transaction;

        protected Database(string connectionString, DbProviderFactory providerFactory)
        {
            this.connectionString = connectionString;
            this.providerFactory = providerFactory;
        }

        /// <summary>
        /// 本数据库的连接（未必已打开）
        /// </summary>
        public DbConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = providerFactory.CreateConnection();
                    connection.ConnectionString = connectionString;
                }
                return connection;
            }
        }

        /// <summary>
        /// 已打开的连接
        /// </summary>
        public DbConnection OpenedConnection
        {
            get
            {
                // Opens the connection only when its state is not Open, so repeated use does not
                // reopen it.
                if (Connection.State != ConnectionState.Open)
                    connection.Open();
                return connection;
            }
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            // Drops the transaction reference without calling Commit or Rollback.
            transaction = null;
            if (connection != null)
                connection.Close();
        }

        public void BeginTransaction()
        {
            // Opens the connection if needed; a transaction already held is replaced, not
            // committed.
            transaction = OpenedConnection.BeginTransaction();
        }

        public void Commit()
        {
            // Does nothing with no transaction; after a commit, commands run outside any
            // transaction.
            if (transaction != null)
            {
                transaction.Commit();
                transaction = null;
            }
        }

        public DbParameter CreateParameter(string name, object value)
        {
            DbParameter parameter = providerFactory.CreateParameter();
            parameter.ParameterName = name;
            // A C# null becomes DBNull.Value, the form ADO.NET needs to send SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        public virtual DbCommand CreateCommand(string commandText, DbParameter[] parameters, CommandType commandType)
        {
            DbCommand command = OpenedConnection.CreateCommand();
            command.CommandText = commandText;
            command.CommandType = commandType;
            command.Transaction = transaction;
            // A null array is allowed and adds no parameters.
            if (parameters != null)
                command.Parameters.AddRange(parameters);
            return command;
        }

        public int ExecuteNonQuery(string commandText, params DbParameter[] parameters)
        {
            using (DbCommand command = CreateCommand(commandText, parameters, CommandType.Text))
            {
                // Returns the row count reported by the provider.
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 第一行第一列，没有行时为 null
        /// </summary>
        public object ExecuteScalar(string commandText, params DbParameter[] parameters)
        {
            using (DbCommand command = CreateCommand(commandText, parameters, CommandType.Text))
            {
                return command.ExecuteScalar();
            }
        }

        public T Execute<T>(string commandText, params DbParameter[] parameters)
        {
            // A T missing from the table throws KeyNotFoundException; the reader's object result
            // is cast to T.
            return (T)executeProviders[typeof(T)](this, commandText, parameters, CommandType.Text);
        }

        public void Dispose()
        {
            // Disposing only closes the connection; the connection object itself is not disposed.
            Close();
        }
    }
}
