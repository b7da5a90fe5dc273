/*
 * Describes the next-numbers table's columns to the dynamic query engine. Each property builds a
 * typed query item for one column: a Guid key, an Int64 counter and three strings.
 * QueryItemFromName resolves a property name to that item and returns null for unknown names.
 */
using System;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esNextNumbersQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return NextNumbersMetadata.Meta(); }
}

		override protected esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "NumberID": return this.NumberID;
				case "SequenceKey": return this.SequenceKey;
				case "NextNumber": return this.NextNumber;
				case "Alpha": return this.Alpha;
				case "Context": return this.Context;
			}
			return null;
		}


		/// <summary>
		/// A new item is built on every access, so two reads give two separate objects for the same
		/// column.
		/// </summary>
		public esQueryItem NumberID { get { return new esQueryItem(this, "NumberID", esSystemType.Guid); } }
		public esQueryItem SequenceKey { get { return new esQueryItem(this, "SequenceKey", esSystemType.String); } }
		public esQueryItem NextNumber { get { return new esQueryItem(this, "NextNumber", esSystemType.Int64); } }
		public esQueryItem Alpha { get { return new esQueryItem(this, "Alpha", esSystemType.String); } }
		public esQueryItem Context { get { return new esQueryItem(this, "Context", esSystemType.String); } }
	}
}
