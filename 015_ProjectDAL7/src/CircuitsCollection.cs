/*
 * Adds an implicit conversion that lets a CircuitsCollection be passed wherever a
 * CircuitsCollectionProxyStub is expected, wrapping it in a new stub on each conversion.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	public partial class CircuitsCollection : esCircuitsCollection, IEnumerable<Circuits>
	{
		public static implicit operator CircuitsCollectionProxyStub(CircuitsCollection coll)
		{
			return new CircuitsCollectionProxyStub(coll);
		}
	}
}
