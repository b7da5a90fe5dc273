/*
 * Seeds a string-table database with three rows, each with a key and its English, French and
 * German texts. The test then checks that a query on the French column finds exactly the row whose
 * key is "Open". The database is made per test instance and disposed afterwards.
 */
using System;
using System.Linq;
using AldaVio.Languages;
using Xunit;

namespace AldaVio.Tests.Languages
{
    /// <summary>007: the string table (rows saved, then queried by a language column) on a database made from StringTable.sql.</summary>
    public class LanguagesTests : IDisposable
    {
        private readonly SchemaDatabase db = new SchemaDatabase("StringTable");

        public LanguagesTests()
        {
            // Each row is { key, En, Fr, De }.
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
        public void QueryByLanguageColumn()
        {
            var rows = db.Named(new StringTableCollection());
            // Only the "Open" row has Fr equal to "Ouvrir". Single also fails if a second row
            // matched.
            rows.Query.Where(rows.Query.Fr == "Ouvrir");
            Assert.True(rows.Query.Load());
            Assert.Equal("Open", rows.Single().KeyString);
        }
    }
}
