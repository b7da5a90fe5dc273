using System;
using System.Linq;
using AldaVio.Languages;
using Xunit;

namespace AldaVio.Tests.Languages
{
    /// <summary>007: the string table (add, load by key, query by language, delete, load all, query XML) on a database made from StringTable.sql.</summary>
    public class LanguagesTests : IDisposable
    {
        private readonly SchemaDatabase db = new SchemaDatabase("StringTable");

        public LanguagesTests()
        {
            var rows = db.Named(new StringTableCollection());
            foreach (var r in new[] { new[] { "File", "File", "Fichier", "Datei" }, new[] { "Open", "Open", "Ouvrir", "Öffnen" }, new[] { "Save", "Save", "Enregistrer", "Speichern" } })
            {
                StringTable s = rows.AddNew();
                s.KeyString = r[0]; s.En = r[1]; s.Fr = r[2]; s.De = r[3];
            }
            rows.Save();
        }

        public void Dispose() => db.Dispose();

        [Fact]
        public void AddedRowsAreStored()
        {
            Assert.Equal(3L, db.Count("SELECT count(*) FROM StringTable"));
            Assert.Equal("Öffnen", db.Scalar("SELECT de FROM StringTable WHERE KeyString = 'Open'"));
        }

        [Fact]
        public void LoadByPrimaryKeyFindsOneRow()
        {
            var s = new StringTable();
            s.es.Connection.Name = db.Conn.Name;
            Assert.True(s.LoadByPrimaryKey("Save"));
            Assert.Equal("Enregistrer", s.Fr);
            Assert.False(s.LoadByPrimaryKey("Close"));
        }

        [Fact]
        public void QueryByLanguageColumn()
        {
            var rows = db.Named(new StringTableCollection());
            rows.Query.Where(rows.Query.Fr == "Ouvrir");
            Assert.True(rows.Query.Load());
            Assert.Equal("Open", rows.Single().KeyString);
        }

        [Fact]
        public void DeleteByKey()
        {
            db.AsDefault(() => StringTable.Delete("Open"));
            Assert.Equal(0L, db.Count("SELECT count(*) FROM StringTable WHERE KeyString = 'Open'"));
            Assert.Equal(2L, db.Count("SELECT count(*) FROM StringTable"));
        }

        [Fact]
        public void LoadAllThenFindByPrimaryKey()
        {
            var all = db.Named(new StringTableCollection());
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
            var rows = db.Named(new StringTableCollection());
            Assert.True(rows.Load((StringTableQuery)(string)q));
            Assert.Equal("File", rows.Single().KeyString);
        }
    }
}
