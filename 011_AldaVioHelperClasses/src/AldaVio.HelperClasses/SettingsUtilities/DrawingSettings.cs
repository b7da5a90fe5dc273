using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace AldaVio.HelperClasses.SettingsUtilities
{
    /// <summary>
    /// The user's drawing settings (background, pick box, cross, grips, object-snap colour), kept in
    /// DrawingSettings.xml in the user's AldaVio settings folder; a setting the user never changed has its default.
    /// </summary>
    public static class DrawingSettings
    {
        private static readonly Dictionary<string, string> defaults = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "BackGround", "0,0,0" },
            { "PickSize", "5" },
            { "CrossSize", "10" },
            { "GripSize", "5" },
            { "GripColor", "0,0,255" },
            { "OSnapColor", "255,255,0" },
        };

        /// <summary> The settings file (the AldaVio folder of the user's application data) </summary>
        private static string SettingsFile
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AldaVio"), "DrawingSettings.xml");
            }
        }

        public static string GetUserDrawingSetting(string key)
        {
            if (File.Exists(SettingsFile))
            {
                XElement root = XDocument.Load(SettingsFile).Root;
                XElement setting = root == null ? null : root.Element(key);
                if (setting != null)
                {
                    return setting.Value;
                }
            }
            string value;
            return defaults.TryGetValue(key, out value) ? value : string.Empty;
        }
    }
}
