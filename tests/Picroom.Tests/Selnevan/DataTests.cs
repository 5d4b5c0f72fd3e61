using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Selnevan.Data;
using Selnevan.Data.Provider;
using Xunit;

namespace Picroom.Tests.Selnevan
{
    public class DataTests
    {
        [Fact]
        public void UnregisteredProviderGivesGenericDatabase()
        {
            using (Database db = DatabaseFactory.CreateDatabase("", "System.Data.SqlClient"))
                Assert.IsType<GenericDatabase>(db);
        }

        [Fact]
        public void ExecuteResultTypesOnSQLite()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (Database db = new GenericDatabase("Data Source=" + file, DbProviderFactories.GetFactory("System.Data.SQLite")))
                {
                    db.ExecuteNonQuery("create table t(id INT, name TEXT)");
                    db.ExecuteNonQuery("insert into t values(1, @a), (2, null)", db.CreateParameter("@a", "one"));
                    const string all = "select name, id from t order by id";

                    Hashtable first = db.Execute<Hashtable>(all);
                    Assert.Equal("one", first["name"]);
                    Assert.Equal(1, Convert.ToInt32(first["id"]));
                    List<Hashtable> rows = db.Execute<List<Hashtable>>(all);
                    Assert.Equal(2, rows.Count);
                    Assert.Equal(DBNull.Value, rows[1]["name"]);
                    Assert.Equal(new[] { "one", null }, db.Execute<string[]>(all));
                    Assert.Equal(new List<string> { "1", "2" }, db.Execute<List<string>>("select id from t order by id"));

                    Assert.Null(db.Execute<Hashtable>("select * from t where id = 3"));
                    Assert.Empty(db.Execute<string[]>("select id from t where id = 3"));
                    Assert.Null(db.ExecuteScalar("select id from t where id = 3"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        static MySqlDatabase MySql()
        {
            string cs = Environment.GetEnvironmentVariable("SELNEVAN_MYSQL");
            if (string.IsNullOrEmpty(cs))
                throw new InvalidOperationException("SELNEVAN_MYSQL is not set: start tests/mariadb and set it");
            DatabaseFactory.RegisterDatabaseProvider("MySqlConnector", typeof(MySqlDatabase));
            MySqlDatabase db = (MySqlDatabase)DatabaseFactory.CreateDatabase(cs, "MySqlConnector");
            db.ExecuteNonQuery("create temporary table t(id INT PRIMARY KEY, name VARCHAR(20))");
            return db;
        }

        [Fact]
        public void ReplaceInsertsThenReplaces()
        {
            using (MySqlDatabase db = MySql())
            {
                Assert.Equal(1, db.Replace("t", new[] { db.CreateParameter("@id", 1), db.CreateParameter("name", "a") }));
                Assert.Equal(2, db.Replace("t", new[] { db.CreateParameter("@id", 1), db.CreateParameter("name", "b") }));
                Assert.Equal(new[] { "b" }, db.Execute<string[]>("select name from t"));
            }
        }

        [Fact]
        public void BatchReplaceWritesEveryRow()
        {
            using (MySqlDatabase db = MySql())
            {
                Assert.Equal(0, db.BatchReplace("t", new DbParameter[0][]));
                db.Replace("t", new[] { db.CreateParameter("@id", 2), db.CreateParameter("@name", "old") });
                DbParameter[][] rows = new DbParameter[3][];
                for (int i = 0; i < rows.Length; i++)
                    rows[i] = new[] { db.CreateParameter("@id", i + 1), db.CreateParameter("@name", "n" + (i + 1)) };
                Assert.Equal(4, db.BatchReplace("t", rows));
                Assert.Equal(new[] { "n1", "n2", "n3" }, db.Execute<string[]>("select name from t order by id"));
            }
        }
    }
}
