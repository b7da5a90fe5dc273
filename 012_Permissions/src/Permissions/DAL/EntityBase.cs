/*
 * Common serializable base for the generated entity classes.
 */
namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	public abstract class EntityBase : EntitySpaces.Core.esEntity
	{

	}
}
