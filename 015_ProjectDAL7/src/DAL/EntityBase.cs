/*
 * Abstract, binary-serializable entity base over EntitySpaces esEntity that adds only a
 * parameterless constructor.
 */
using System;
using AldaVio.ES.Common;

using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class EntityBase : esEntity
	{

		public EntityBase()
		{
		}
	}
}
