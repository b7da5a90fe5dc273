using System;
using System.IO;

namespace AldaVio.HelperClasses
{
    /// <summary>
    /// The folders of the program's support folder (Support beside the program), named by tokens.
    /// </summary>
    public static class Paths
    {
        /// <summary>
        /// Expands the support tokens in key: %BLOCKS% (the block library), %GLOBALEQUIP% (the global equipment database),
        /// %BLANKDB% (the blank databases); a key without a token names a folder below the support folder.
        /// </summary>
        public static string GetSupportPath(string key)
        {
            string support = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Support");
            if (string.IsNullOrEmpty(key))
            {
                return support;
            }
            string path = key
                .Replace("%BLOCKS%", Path.Combine(support, "Blocks"))
                .Replace("%GLOBALEQUIP%", Path.Combine(support, "GlobalEquipment"))
                .Replace("%BLANKDB%", Path.Combine(support, "BlankDB"));
            if (path == key)
            {
                path = Path.Combine(support, key);
            }
            return path;
        }
    }
}
