using System;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The super type of query classes.
	/// </summary>
	[Serializable()]
	abstract public class QueryBase : esDynamicQuery
	{
	}
}
