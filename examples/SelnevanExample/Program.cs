/*
 * Exercises the Selnevan library against a temporary folder. It draws a 400x300 test picture,
 * prints the sizes returned by the thumbnail helpers, saves the picture in three formats with each
 * file's length and hash, then hashes a short string several ways. Next it recreates an SQLite
 * database file, fills a table inside a transaction and reads it back through the generic Execute
 * overloads. The MySQL part runs only when a command-line argument is given, and that argument is
 * used as its connection string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Text;
using Selnevan.Data;
using Selnevan.Data.Provider;
using Selnevan.Drawing;
using Selnevan.Security;

namespace SelnevanExample
{
    static class Program
    {
        static void Main(string[] args)
        {
            string dir = Path.Combine(Path.GetTempPath(), "SelnevanExample");
            // CreateDirectory does nothing when the folder already exists, so repeated runs reuse
            // the same folder and overwrite its files.
            Directory.CreateDirectory(dir);
            using (Bitmap pic = new Bitmap(400, 300))
            {
                // The Graphics is disposed before the helpers read the bitmap, so the drawing is
                // finished first.
                using (Graphics g = Graphics.FromImage(pic))
                {
                    g.Clear(Color.SkyBlue);
                    // The 160x160 circle is centered: (400-160)/2 = 120 and (300-160)/2 = 70; the
                    // Clip call below uses the same rectangle.
                    g.FillEllipse(Brushes.Orange, 120, 70, 160, 160);
                }
                // Show disposes each image it is given, so every helper result is released after
                // its size is printed.
                Show("MakeThumb(200, 200)", Thumbnail.MakeThumb(pic, 200, 200));
                Show("MakeSquare(100)", Thumbnail.MakeSquare(pic, 100));
                Show("MakeThumbByWidth(100)", Thumbnail.MakeThumbByWidth(pic, 100));
                Show("MakeThumbByHeight(100)", Thumbnail.MakeThumbByHeight(pic, 100));
                Show("Clip(circle, 80, 80)", Thumbnail.Clip(pic, new Rectangle(120, 70, 160, 160), 80, 80));
                Print("GetScaleSize(400, 300, 16, 9) = " + Thumbnail.GetScaleSize(400, 300, 16, 9));
                // Keys are file extensions and values are save methods; each key also names the
                // output file.
                var savers = new Dictionary<string, Action<Image, string>> {
                    { "jpg", ImageUtility.SaveAsJpeg }, { "png", ImageUtility.SaveAsPng }, { "bmp", ImageUtility.SaveAsBmp } };
                foreach (var saver in savers)
                {
                    string file = Path.Combine(dir, "picture." + saver.Key);
                    saver.Value(pic, file);
                    Print(file + ": " + new FileInfo(file).Length + " bytes, HashFromFile " + HashProvider.HashFromFile(file));
                }
            }
            // The inputs mix a leading dot or none with different letter case, to show how the
            // check treats each form.
            foreach (string ext in new[] { "jpg", ".PNG", ".tif", ".tiff", ".txt" })
                Print("IsImageExtension(" + ext + ") = " + ImageUtility.IsImageExtension(ext));
            byte[] bytes = Encoding.UTF8.GetBytes("Picroom");
            Print("ToHashString(Picroom) = " + HashProvider.ToHashString("Picroom") + ", 8 chars: " + HashProvider.ToHashString("Picroom", 8));
            // The same bytes are hashed once from an array and once from a stream.
            Print("HashFromBytes = " + HashProvider.HashFromBytes(bytes) + ", HashFromStream = " + HashProvider.HashFromStream(new MemoryStream(bytes)));

            string dbFile = Path.Combine(dir, "example.db");
            // File.Delete does not throw when the file is missing, and removing it lets the create
            // table statement succeed on every run.
            File.Delete(dbFile);
            using (Database db = DatabaseFactory.CreateDatabase("Data Source=" + dbFile, "System.Data.SQLite"))
            {
                Print("SQLite: " + db.GetType().Name);
                db.ExecuteNonQuery("create table photo(id INTEGER PRIMARY KEY, name TEXT, star INT)");
                // All three inserts are committed together as one transaction.
                db.BeginTransaction();
                for (int i = 1; i <= 3; i++)
                    db.ExecuteNonQuery("insert into photo(name, star) values(@name, @star)", db.CreateParameter("@name", "p" + i + ".jpg"), db.CreateParameter("@star", i));
                db.Commit();
                // Two rows (star 2 and 3) match, and the result is read as one Hashtable indexed
                // by column name.
                Hashtable row = db.Execute<Hashtable>("select * from photo where star >= @star", db.CreateParameter("@star", 2));
                Print("  Execute<Hashtable>: " + row["name"] + ", star " + row["star"]);
                Print("  Execute<List<Hashtable>>: " + db.Execute<List<Hashtable>>("select * from photo").Count + " rows");
                Print("  Execute<string[]>: " + string.Join(", ", db.Execute<string[]>("select name from photo")));
                Print("  ExecuteScalar: " + db.ExecuteScalar("select count(*) from photo"));
            }
            if (args.Length > 0)
                MySql(args[0]);
        }

        static void Print(object line)
        {
            Console.WriteLine(line);
        }

        /// <summary>
        /// Taking the image in a using block means the caller hands over ownership; the image must
        /// not be used afterwards.
        /// </summary>
        static void Show(string call, Image image)
        {
            using (image)
                Print(call + " of 400x300 -> " + image.Width + "x" + image.Height);
        }

        static void MySql(string connection)
        {
            // The provider name must be registered before CreateDatabase looks up the same string
            // on the next line.
            DatabaseFactory.RegisterDatabaseProvider("MySqlConnector", typeof(MySqlDatabase));
            // The cast gives access to Replace and BatchReplace.
            using (var db = (MySqlDatabase)DatabaseFactory.CreateDatabase(connection, "MySqlConnector"))
            {
                // A temporary table lasts only for this connection, so nothing is left behind
                // after the run.
                db.ExecuteNonQuery("create temporary table photo(id INT PRIMARY KEY, name VARCHAR(50))");
                // Both calls use id 1, so the second name targets the row written by the first.
                foreach (string name in new[] { "old.jpg", "new.jpg" })
                    Print("MySQL Replace id 1 " + name + ": " + db.Replace("photo", new[] { db.CreateParameter("@id", 1), db.CreateParameter("@name", name) }));
                // Each inner array holds the parameters for one row: ids 1 to 3 with names b1.jpg
                // to b3.jpg. Id 1 already exists from the loop above.
                var rows = new DbParameter[3][];
                for (int i = 0; i < rows.Length; i++)
                    rows[i] = new[] { db.CreateParameter("@id", i + 1), db.CreateParameter("@name", "b" + (i + 1) + ".jpg") };
                Print("  BatchReplace 3 rows: " + db.BatchReplace("photo", rows));
                Print("  " + string.Join(", ", db.Execute<string[]>("select concat(id, '=', name) from photo order by id")));
            }
        }
    }
}
