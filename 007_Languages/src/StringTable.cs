/*
 * Concrete EntitySpaces entity, collection and query types for a string table whose rows are
 * looked up by KeyString. The entity's static Delete methods remove a row by key without loading
 * it: they build a stub holding only the key, accept changes, mark it deleted and save. The
 * collection adds a key lookup and a WCF packet that converts implicitly both ways. The query
 * converts to and from XML text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace AldaVio.Languages
{

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[System.Xml.Serialization.XmlType("StringTable")]
	public class StringTable : esStringTable
	{
		public StringTable()
		{
		}

		#region Debug
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
		{
		  get 
		  {
		  	return base.Debug;
		  }
		}
		#endregion

		/// <summary>
		/// Hands the base code a fresh, empty StringTable so it creates this concrete type.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new StringTable();
		}

		#region Static Quick Access Methods
		public static void Delete(string keyString)
		{
			StringTable entity = new StringTable();
			entity.KeyString = keyString;
			// Accepts changes before the delete so the key-only stub counts as an existing row
			// rather than a newly added one.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps as the overload above, but the save passes on the given SQL access type.
		/// </summary>
		public static void Delete(string keyString, esSqlAccessType sqlAccessType)
		{
			StringTable entity = new StringTable();
			entity.KeyString = keyString;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	
		#endregion

	}



	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[System.Xml.Serialization.XmlType("StringTableCollection")]
	public class StringTableCollection : esStringTableCollection, IEnumerable<StringTable>, IEnumerable
	{
		public StringTableCollection()
		{
		}	

		public StringTable FindByPrimaryKey(string keyString)
		{
			// Returns null when no item has the key; SingleOrDefault throws if more than one does.
			return this.SingleOrDefault(e => e.KeyString == keyString);
		}

		[DataContract]
		[KnownType(typeof(StringTable))]
		public class StringTableCollectionWCFPacket : esCollectionWCFPacket<StringTableCollection>
		{
			public static implicit operator StringTableCollection(StringTableCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			/// <summary>
			/// Wraps the collection for transport; the operator above unwraps it.
			/// </summary>
			public static implicit operator StringTableCollectionWCFPacket(StringTableCollection collection)
			{
				return new StringTableCollectionWCFPacket() { Collection = collection };
			}
		}

	}



	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class StringTableQuery : esStringTableQuery
	{
		public StringTableQuery()
		{
		}	

		public StringTableQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "StringTableQuery";
		}

		public static explicit operator string(StringTableQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}

		public static explicit operator StringTableQuery(string query)
		{
			// FromXml's result is cast, so the XML must describe a StringTableQuery.
			return (StringTableQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(StringTableQuery));
		}

	}
}
