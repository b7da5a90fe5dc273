/*
 * Common serializable base for the generated dynamic query classes.
 */
namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	public abstract class QueryBase : EntitySpaces.Interfaces.esDynamicQuery
	{

	}
}
