// Stands in for the AldaVio application: its connections (project, global equipment, permissions, string table),
// SQLite files made from their schema files.
using System;
using System.IO;
using EntitySpaces.Interfaces;
using Microsoft.Data.Sqlite;

namespace AldaVio
{
    public class DataAccess
    {
        public const string GlobalConnectionName = "GlobalEquipment";

        private static bool sqliteReady;

        /// <summary>
        /// The global equipment database file (set by the start).
        /// </summary>
        public string GlobalDatabaseFile { get; set; }

        /// <summary>
        /// The global equipment database's schema file (set by the start).
        /// </summary>
        public string GlobalSchemaFile { get; set; }

        /// <summary>
        /// The registered connection to the global equipment database; created from its schema when the file is missing
        /// and createIfMissing is set. Both database modes are a file here.
        /// </summary>
        public esConnectionElement GetGlobalConnection(bool fileBased, bool createIfMissing)
        {
            if (createIfMissing)
                EnsureDatabase(GlobalDatabaseFile, GlobalSchemaFile);
            return RegisterConnection(GlobalConnectionName, GlobalDatabaseFile);
        }

        /// <summary>
        /// Registers (or re-points) the named connection to the SQLite file.
        /// </summary>
        public static esConnectionElement RegisterConnection(string name, string file)
        {
            esConnectionElement conn = null;
            foreach (esConnectionElement c in esConfigSettings.ConnectionInfo.Connections)
                if (c.Name == name)
                    conn = c;
            if (conn == null)
            {
                conn = new esConnectionElement();
                conn.Name = name;
                esConfigSettings.ConnectionInfo.Connections.Add(conn);
            }
            conn.ConnectionString = "Data Source=" + file;
            conn.Provider = "EntitySpaces.SQLiteProvider";
            conn.ProviderClass = "DataProvider";
            conn.ProviderMetadataKey = "esDefault";
            conn.SqlAccessType = esSqlAccessType.DynamicSQL;
            return conn;
        }

        /// <summary>
        /// Creates the database file from its schema file when the file does not exist. True when it was created.
        /// </summary>
        public static bool EnsureDatabase(string file, string schemaFile)
        {
            if (File.Exists(file))
                return false;
            if (!File.Exists(schemaFile))
                throw new FileNotFoundException("Schema file not found", schemaFile);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            if (!sqliteReady)
            {
                SQLitePCL.Batteries_V2.Init();
                sqliteReady = true;
            }
            string tmp = file + ".creating";
            if (File.Exists(tmp))
                File.Delete(tmp);
            using (SqliteConnection cn = new SqliteConnection("Data Source=" + tmp))
            {
                cn.Open();
                using (SqliteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(schemaFile);
                    cmd.ExecuteNonQuery();
                }
            }
            SqliteConnection.ClearAllPools();
            File.Move(tmp, file);
            return true;
        }
    }
}
