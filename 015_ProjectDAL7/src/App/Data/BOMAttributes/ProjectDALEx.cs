using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    public partial class BOMDetails : esBOMDetails
	{
	}
}
