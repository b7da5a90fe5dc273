/*
 * Declares a callback taking a short, three coordinates and a by-reference string.
 */
namespace vdControls
{
    using System.Windows.Forms;
    using System.Security.Permissions;

    public delegate void ChangeCoordEventHandler(short stype, double x, double y, double z, ref string NewString);
}
