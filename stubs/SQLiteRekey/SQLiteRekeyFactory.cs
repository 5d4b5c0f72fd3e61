/*
 * Stand-in for the one part of the original SQLite provider that can't be had here: giving a key
 * to a plain database while a transaction is open (PicroomDatabase.Create, and UpgradeVersion of a
 * 2.1 file without a password). The original re-keyed in place; the provider used here re-keys
 * with VACUUM, which SQLite refuses inside a transaction. This factory is registered as
 * "System.Data.SQLite" in App.config. Its connection wraps the real SQLiteConnection and forwards
 * to it; commands and transactions come from the wrapped connection. A ChangePassword asked of a
 * connection that has no key while its transaction is open is applied as soon as that
 * transaction is over: before the next BeginTransaction, and at Close.
 */
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace SQLiteRekey
{
    public sealed class SQLiteRekeyFactory : DbProviderFactory
    {
        public static readonly SQLiteRekeyFactory Instance = new SQLiteRekeyFactory();

        public override DbConnection CreateConnection()
        {
            return new SQLiteRekeyConnection();
        }

        public override DbParameter CreateParameter()
        {
            return new SQLiteParameter();
        }
    }

    public sealed class SQLiteRekeyConnection : DbConnection
    {
        private readonly SQLiteConnection inner = new SQLiteConnection();
        private bool hasKey;
        private string pendingKey;

        public static void ClearAllPools()
        {
            SQLiteConnection.ClearAllPools();
        }

        public void SetPassword(string password)
        {
            inner.SetPassword(password);
            hasKey = !string.IsNullOrEmpty(password);
        }

        public void ChangePassword(string password)
        {
            if (!hasKey && !inner.AutoCommit)
            {
                pendingKey = password;
                return;
            }
            inner.ChangePassword(password);
            hasKey = !string.IsNullOrEmpty(password);
        }

        private void ApplyPendingKey()
        {
            if (pendingKey != null && inner.State == ConnectionState.Open && inner.AutoCommit)
            {
                string key = pendingKey;
                pendingKey = null;
                ChangePassword(key);
            }
        }

        public override string ConnectionString
        {
            get { return inner.ConnectionString; }
            set { inner.ConnectionString = value; }
        }

        public override string Database { get { return inner.Database; } }

        public override string DataSource { get { return inner.DataSource; } }

        public override string ServerVersion { get { return inner.ServerVersion; } }

        public override ConnectionState State { get { return inner.State; } }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            inner.Open();
        }

        public override void Close()
        {
            ApplyPendingKey();
            inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            ApplyPendingKey();
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return inner.CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
