/*
 * Represents one Systems row as an EntitySpaces entity on the esSystems base. It adds a tombstone
 * record when the row is marked deleted, reads and writes the EntityType column, and builds a
 * qualified location from Location and Elevation. It also carries three Old values that are not
 * columns. The tombstone and the custom delimiter both come from the owning SystemsCollection, so
 * an entity that is not in one gets no tombstone and uses "." as the delimiter.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(Systems))]
	[XmlType("Systems")]
	public class Systems : esSystems
	{
		public Systems()
		{
		}

		public override void MarkAsDeleted()
		{
			SystemsCollection coll = base.GetCollection() as SystemsCollection;
			if (coll != null)
			{
				// The tombstone is added before base.MarkAsDeleted runs. DeletedPK keeps this
				// row's SysNameGUID, Id is a fresh Guid, and DeletedDate is local time.
				SystemsTombstones tombstone = coll.GetTombstonesCollection().AddNew();
				tombstone.DeletedDate = DateTime.Now;
				tombstone.DeletedPK = this.SysNameGUID;
				tombstone.Id = Guid.NewGuid();
			}
			base.MarkAsDeleted();
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new Systems();
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.String EntityType
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.EntityType);
			}
			set
			{
				// OnPropertyChanged is raised only when SetSystemString returns true.
				if(SetSystemString(SystemsMetadata.ColumnNames.EntityType, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.EntityType);
			}
		}

		/// <summary>
		/// Location and Elevation joined by the owning collection's LocationDelimeter (default ".").
		/// </summary>
		public string QualifiedLocation
		{
			get
			{
				// Example: Location "B2", Elevation "L3" and no delimiter set give "B2.L3". A null
				// or empty Elevation returns Location alone, with no delimiter, and an empty
				// delimiter string joins the two parts directly.
				if (string.IsNullOrEmpty(this.Elevation))
				{
					return this.Location;
				}
				SystemsCollection coll = this.GetCollection() as SystemsCollection;
				string delim = (coll == null || coll.LocationDelimeter == null) ? "." : coll.LocationDelimeter;
				return this.Location + delim + this.Elevation;
			}
		}

		/// <summary>
		/// These three are plain auto-properties with no column behind them, and nothing in this
		/// class sets them.
		/// </summary>
		public string OldSysName { get; set; }
		public string OldLocation { get; set; }
		public string OldQualifiedLocation { get; set; }
	}
}
