// Stands in for the AldaVio application: its extended data on figures (AldaVio records kept in XProperties).
using MiviTro.Professional.vdPrimaries;

namespace AldaVio
{
    public static class XDataFunctions
    {
        /// <summary>
        /// Sets the AldaVio record <paramref name="name"/> of application <paramref name="appName"/> on the figure:
        /// the XProperty "appName:name" holds the data and the six extra fields, separated by '|'.
        /// </summary>
        public static void SetWCXD(vdPrimary entity, string name, string data, string x1, string x2, string x3, string x4, string x5, string x6, string appName)
        {
            vdXProperty p = entity.XProperties.Add(appName + ":" + name);
            p.PropValue = string.Join("|", new[] { data, x1, x2, x3, x4, x5, x6 });
        }
    }
}
