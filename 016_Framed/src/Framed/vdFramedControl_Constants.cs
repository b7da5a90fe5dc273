/*
 * Assembles dotted version strings at compile time from shared parts, and keeps library identifier
 * strings as internal constants.
 */
namespace vdVersionInfo
{
    using System;

    internal static class Constants
    {
        private const string Major = "6";
        /// <summary>
        /// Standard, Converter and build all read Minor, so changing it moves all three together.
        /// </summary>
        private const string Minor = "6025"; 
        private const string RevisionMajor = "1";
        private const string RevisionBuild = "1";

        /// <summary>
        /// With the current parts this yields "6.6025.1.1"; since every operand is const, the
        /// concatenation is folded at compile time and the result stays a const.
        /// </summary>
        internal const string Standard = Major + "." + Minor + "." + RevisionMajor + "." + RevisionBuild;

        /// <summary>
        /// Only the first part differs from Standard, giving "3.6025.1.1".
        /// </summary>
        internal const string Converter = "3" + "." + Minor + "." + RevisionMajor + "." + RevisionBuild;
        
        /// <summary>
        /// Exposes just the minor part, "6025".
        /// </summary>
        internal const string build = Minor;


        #region "library GUIDs"

        
        /// <summary>
        /// Identifiers are plain strings without braces, and their letter case differs between
        /// entries.
        /// </summary>
        internal const string GUID_TALREFEN_ACTIONS_LIB = "963BC29C-6F91-433a-88ED-59F08D1C7141";
        internal const string GUID_TALREFEN_GEOMETRY_LIB = "97F70494-3355-4d25-8A9B-26E5CD846E50";
        internal const string GUID_TALREFEN_RENDER_LIB = "977F5B5D-8198-4f41-B2CB-25B742DF61ED";
        internal const string GUID_TALREFEN_SERIALIZE_LIB = "729F1920-2308-4618-BB59-AA1B14342BE3";
        internal const string GUID_TALREFEN_PROFESSIONAL_LIB = "CFF8A530-61BE-4416-8EB3-047160921536";
        internal const string GUID_TALREFEN_VDRAWPRO5_LIB = "A30F13D7-6CF3-4a55-B871-C5450A3EB5AE";
        internal const string GUID_TALREFEN_VDPROCONTROL_LIB = "9999A075-5AF6-4E1C-8942-FBF0FFFEC282";
        internal const string GUID_TALREFEN_VDCOMMANDLINE_LIB = "bc0af5af-4600-4e90-910c-adda88e55613";
        internal const string GUID_TALREFEN_VDSCROLLABLE_LIB = "146d8567-ab40-4a82-8fbb-ac2e92448ff5";
        internal const string GUID_TALREFEN_VDROPERTYGRID_LIB = "3aeb0489-57c7-44ca-8728-1b0e590a7cad";
        internal const string GUID_TALREFEN_VDRAY_LIB = "88f8ac51-c77d-43f0-a815-df89f35962fb";
        #endregion

    }
}
