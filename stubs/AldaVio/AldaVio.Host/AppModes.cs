// Stands in for the AldaVio application: the product level a licence grants, and the user's identity.
namespace AldaVio
{
    /// <summary>
    /// Product levels, lowest first. MajorUpgrade is a copy whose licence does not cover this major
    /// version (an unpaid copy); Developer is the highest.
    /// </summary>
    public enum AppModes
    {
        MajorUpgrade,
        MinorUpgrade,
        FavoritesEditor,
        Professional,
        BIG,
        Developer
    }

    /// <summary>
    /// The user the host runs for; passed to IPluginCore.HasPermissionToRun.
    /// </summary>
    public class Identity
    {
        public Identity(string userName, string groupName)
        {
            UserName = userName;
            GroupName = groupName;
        }

        public string UserName { get; private set; }
        public string GroupName { get; private set; }
    }

    /// <summary>
    /// Where the global equipment database lives.
    /// </summary>
    public enum DatabaseModes
    {
        FileBased
    }

    /// <summary>
    /// The version stamped into the drawings the host writes.
    /// </summary>
    public static class AldaVioVersionNumber
    {
        public static readonly System.Version versionNumber = new System.Version(10, 1, 0, 0);
    }
}
