using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	public partial class ProjectOutputsTombstonesQuery : esProjectOutputsTombstonesQuery
	{
	}
}
