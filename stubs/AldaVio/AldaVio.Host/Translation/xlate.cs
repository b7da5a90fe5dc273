// Stands in for the AldaVio application: the translation of the user-interface strings through 007's string table.
using System;
using System.Collections.Generic;
using System.Globalization;
using AldaVio.Languages;

namespace AldaVio.Translation
{
    public static class xlate
    {
        private static readonly Dictionary<string, string> cache = new Dictionary<string, string>();

        /// <summary>
        /// Name of the registered connection to the string-table database; TR gives the key itself until it is set.
        /// </summary>
        public static string ConnectionName { get; set; }

        /// <summary>
        /// The column read: the two-letter language of the user interface (en, de, fr ...).
        /// </summary>
        public static string Language { get; set; } = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        /// <summary>
        /// The key's text in the current language, from the string table; the key when the table has no text for it.
        /// </summary>
        public static string TR(string key)
        {
            if (string.IsNullOrEmpty(key) || ConnectionName == null)
                return key;
            string cacheKey = Language + "|" + key;
            lock (cache)
            {
                string text;
                if (cache.TryGetValue(cacheKey, out text))
                    return text;
                text = Lookup(key) ?? key;
                cache[cacheKey] = text;
                return text;
            }
        }

        private static string Lookup(string key)
        {
            try
            {
                StringTableCollection col = new StringTableCollection();
                col.es.Connection.Name = ConnectionName;
                col.Query.Where(col.Query.KeyString == key);
                if (!col.Query.Load() || col.Count == 0)
                    return null;
                StringTable row = col[0];
                string text = row.ContainsColumn(Language) ? row.GetColumn(Language) as string : null;
                if (string.IsNullOrEmpty(text) && row.ContainsColumn("en"))
                    text = row.GetColumn("en") as string;
                return string.IsNullOrEmpty(text) ? null : text;
            }
            catch (Exception ex)
            {
                Gibraltar.Agent.Log.TraceInformation(ex, "String table lookup of '{0}' failed", key);
                return null;
            }
        }
    }
}
