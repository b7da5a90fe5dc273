using System;
using System.IO;
using System.Linq;
using AldaVio.Languages;
using EntitySpaces.Interfaces;
using Microsoft.Data.Sqlite;
using Xunit;

namespace AldaVio.Tests.Languages
{
    /// <summary>Makes a SQLite database from a schema file shipped beside a data layer and registers a connection to it.</summary>
    internal static class SchemaDatabase
    {
        public static string SchemaFile(string fileName, string partFolder)
        {
            string here = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            if (File.Exists(here)) return here;
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, partFolder, fileName))) return Path.Combine(d.FullName, partFolder, fileName);
            throw new FileNotFoundException(fileName);
        }

        public static esConnectionElement Create(string prefix, string schemaFile, out string dbFile)
        {
            dbFile = Path.Combine(Path.GetTempPath(), prefix + "_" + Guid.NewGuid().ToString("N") + ".db3");
            using (var c = new SqliteConnection("Data Source=" + dbFile))
            {
                c.Open();
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(schemaFile);
                    cmd.ExecuteNonQuery();
                }
            }
            var element = new esConnectionElement
            {
                Name = prefix + Guid.NewGuid().ToString("N"),
                ConnectionString = "Data Source=" + dbFile,
                ProviderMetadataKey = "esDefault",
                SqlAccessType = esSqlAccessType.DynamicSQL,
            };
            esConfigSettings.ConnectionInfo.Connections.Add(element);
            return element;
        }

        public static object Scalar(string dbFile, string sql)
        {
            using (var c = new SqliteConnection("Data Source=" + dbFile))
            {
                c.Open();
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteScalar();
                }
            }
        }
    }

    /// <summary>007: the string table (add, load by key, query by language, edit, delete, load all, query XML) on a database made from StringTable.sql.</summary>
    public class LanguagesTests : IDisposable
    {
        private readonly esConnectionElement conn;
        private readonly string db;

        public LanguagesTests()
        {
            conn = SchemaDatabase.Create("Languages", SchemaDatabase.SchemaFile("StringTable.sql", "007_Languages"), out db);
            var rows = new StringTableCollection();
            rows.es.Connection.Name = conn.Name;
            foreach (var r in new[] { new[] { "File", "File", "Fichier", "Datei" }, new[] { "Open", "Open", "Ouvrir", "Öffnen" }, new[] { "Save", "Save", "Enregistrer", "Speichern" } })
            {
                StringTable s = rows.AddNew();
                s.KeyString = r[0]; s.En = r[1]; s.Fr = r[2]; s.De = r[3];
            }
            rows.Save();
        }

        public void Dispose()
        {
            esConfigSettings.ConnectionInfo.Connections.Remove(conn);
            try { File.Delete(db); } catch (IOException) { }
        }

        [Fact]
        public void AddedRowsAreStored()
        {
            Assert.Equal(3L, SchemaDatabase.Scalar(db, "SELECT count(*) FROM StringTable"));
            Assert.Equal("Öffnen", SchemaDatabase.Scalar(db, "SELECT de FROM StringTable WHERE KeyString = 'Open'"));
            Assert.Null(SchemaDatabase.Scalar(db, "SELECT fr FROM StringTable WHERE KeyString = 'Nothing'"));
        }

        [Fact]
        public void LoadByPrimaryKeyFindsOneRow()
        {
            var s = new StringTable();
            s.es.Connection.Name = conn.Name;
            Assert.True(s.LoadByPrimaryKey("Save"));
            Assert.Equal("Enregistrer", s.Fr);
            Assert.Equal(EntitySpaces.Interfaces.esDataRowState.Unchanged, s.RowState);
            var missing = new StringTable();
            missing.es.Connection.Name = conn.Name;
            Assert.False(missing.LoadByPrimaryKey("Close"));
        }

        [Fact]
        public void QueryByLanguageColumn()
        {
            var rows = new StringTableCollection();
            rows.es.Connection.Name = conn.Name;
            rows.Query.Where(rows.Query.Fr == "Ouvrir");
            Assert.True(rows.Query.Load());
            Assert.Equal("Open", rows.Single().KeyString);
        }

        [Fact]
        public void EditedColumnIsUpdated()
        {
            var s = new StringTable();
            s.es.Connection.Name = conn.Name;
            s.LoadByPrimaryKey("File");
            s.Sp = "Archivo";
            s.Save();
            Assert.Equal("Archivo", SchemaDatabase.Scalar(db, "SELECT sp FROM StringTable WHERE KeyString = 'File'"));
            Assert.Equal("Fichier", SchemaDatabase.Scalar(db, "SELECT fr FROM StringTable WHERE KeyString = 'File'"));
        }

        [Fact]
        public void DeleteByKey()
        {
            string before = esConfigSettings.ConnectionInfo.Default;
            esConfigSettings.ConnectionInfo.Default = conn.Name;   // the static Delete uses the default connection
            try { StringTable.Delete("Open"); }
            finally { esConfigSettings.ConnectionInfo.Default = before; }
            Assert.Equal(0L, SchemaDatabase.Scalar(db, "SELECT count(*) FROM StringTable WHERE KeyString = 'Open'"));
            Assert.Equal(2L, SchemaDatabase.Scalar(db, "SELECT count(*) FROM StringTable"));
        }

        [Fact]
        public void LoadAllThenFindByPrimaryKey()
        {
            var all = new StringTableCollection();
            all.es.Connection.Name = conn.Name;
            Assert.True(all.LoadAll());
            Assert.Equal(3, all.Count);
            Assert.Equal("Speichern", all.FindByPrimaryKey("Save").De);
            Assert.Null(all.FindByPrimaryKey("Close"));
        }

        [Fact]
        public void QueryXmlRoundTrip()
        {
            var q = new StringTableQuery("st");
            q.Where(q.De == "Datei");
            string xml = (string)q;
            var rows = new StringTableCollection();
            rows.es.Connection.Name = conn.Name;
            Assert.True(rows.Load((StringTableQuery)xml));
            Assert.Equal("File", rows.Single().KeyString);
        }
    }
}
