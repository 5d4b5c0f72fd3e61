/*
 * Exercises the MySQL provider's Replace and BatchReplace against a live server named by the
 * SELNEVAN_MYSQL connection string. Each test gets its own database from MySql(), which adds an
 * empty table t. The tests then check the affected-row counts that MySQL's REPLACE reports and the
 * rows left behind.
 */
using System;
using System.Data.Common;
using Selnevan.Data;
using Selnevan.Data.Provider;
using Xunit;

namespace Picroom.Tests.Selnevan
{
    public class DataTests
    {
        static MySqlDatabase MySql()
        {
            string cs = Environment.GetEnvironmentVariable("SELNEVAN_MYSQL");
            // An unset variable fails here with setup instructions, before the factory tries any
            // connection.
            if (string.IsNullOrEmpty(cs))
                throw new InvalidOperationException("SELNEVAN_MYSQL is not set: start tests/mariadb and set it");
            DatabaseFactory.RegisterDatabaseProvider("MySqlConnector", typeof(MySqlDatabase));
            MySqlDatabase db = (MySqlDatabase)DatabaseFactory.CreateDatabase(cs, "MySqlConnector");
            // A temporary table belongs only to the server session that made it, so each test
            // starts from an empty t.
            db.ExecuteNonQuery("create temporary table t(id INT PRIMARY KEY, name VARCHAR(20))");
            return db;
        }

        [Fact]
        public void ReplaceInsertsThenReplaces()
        {
            using (MySqlDatabase db = MySql())
            {
                // REPLACE counts 1 for a fresh insert and 2 when it deletes the old id 1 row and
                // inserts anew; both '@id' and bare 'name' parameter names are accepted.
                Assert.Equal(1, db.Replace("t", new[] { db.CreateParameter("@id", 1), db.CreateParameter("name", "a") }));
                Assert.Equal(2, db.Replace("t", new[] { db.CreateParameter("@id", 1), db.CreateParameter("name", "b") }));
                Assert.Equal(new[] { "b" }, db.Execute<string[]>("select name from t"));
                // Only the placeholder's '@' is rewritten: not a quoted one, nor a system variable's.
                db.ExecuteNonQuery("update t set name=concat(name, '@x', @@auto_increment_increment) where id=@id", db.CreateParameter("@id", 1));
                // 'b' + '@x' + the server's increment, 1 here, gives 'b@x1'.
                Assert.Equal(new[] { "b@x1" }, db.Execute<string[]>("select name from t"));
            }
        }

        [Fact]
        public void BatchReplaceWritesEveryRow()
        {
            using (MySqlDatabase db = MySql())
            {
                // An empty batch writes nothing and reports 0.
                Assert.Equal(0, db.BatchReplace("t", new DbParameter[0][]));
                db.Replace("t", new[] { db.CreateParameter("@id", 2), db.CreateParameter("@name", "old") });
                DbParameter[][] rows = new DbParameter[3][];
                for (int i = 0; i < rows.Length; i++)
                    rows[i] = new[] { db.CreateParameter("@id", i + 1), db.CreateParameter("@name", "n" + (i + 1)) };
                // Ids 1 and 3 are new and count 1 each, while id 2 replaces the 'old' row and
                // counts 2, so 1 + 2 + 1 = 4.
                Assert.Equal(4, db.BatchReplace("t", rows));
                Assert.Equal(new[] { "n1", "n2", "n3" }, db.Execute<string[]>("select name from t order by id"));
            }
        }
    }
}
