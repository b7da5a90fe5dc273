using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	public partial class ProjectOutputsTombstones : esProjectOutputsTombstones
	{
	}
}
