/*
 * Represents one orphaned-system row and links it to its parent drawing through FKDrawing.
 * UpToDrawingsByFKDrawing lazily queries Drawings by that key on first read and caches the result.
 * Its setter keeps FKDrawing and the cached drawing in step, and ApplyPreSaveKeys refreshes
 * FKDrawing from the drawing just before a save. DrawingName is read through the same link and
 * exposed for binding. The static Delete methods delete a row by SysNameGUID without reading it
 * first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using AldaVio.ES.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region OrphanedSystems Entity

	[Serializable]
	[XmlType("OrphanedSystems")]
	[DataContract]
	[KnownType(typeof(OrphanedSystems))]
	[DebuggerDisplay("Data = {Debug}")]
	public class OrphanedSystems : esOrphanedSystems
	{
        public OrphanedSystems()
		{
		}

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        override public esEntity CreateInstance()
		{
			return new OrphanedSystems();
		}

		#region Static Quick Access Methods
        #region Static Delete

        /// <summary>
        /// Creates an entity carrying only SysNameGUID. AcceptChanges marks it unchanged, so
        /// MarkAsDeleted treats it as an existing row and Save issues a delete rather than an
        /// insert.
        /// </summary>
        public static void Delete(System.Guid sysNameGUID)
        {
			OrphanedSystems entity = new OrphanedSystems();
			entity.SysNameGUID = sysNameGUID;
			 
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
        }

        /// <summary>
        /// Identical sequence, but Save receives the chosen access type.
        /// </summary>
        public static void Delete(System.Guid sysNameGUID, esSqlAccessType sqlAccessType)
        {
			OrphanedSystems entity = new OrphanedSystems();
			entity.SysNameGUID = sysNameGUID;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
        }
        #endregion

        static public implicit operator OrphanedSystemsProxyStub(OrphanedSystems entity)
		{
			return new OrphanedSystemsProxyStub(entity);
		}

		#endregion

		#region Relationship Properties

		[XmlIgnore]
		public Drawings UpToDrawingsByFKDrawing
		{
			get
			{
                // Because this check precedes the cache test, disabling lazy loading hides even a
                // drawing that was set or loaded earlier.
                if(es.IsLazyLoadDisabled)
                {
                    return null;
                }

				if(this._UpToDrawingsByFKDrawing == null)
				{
                    // A null key returns null without caching anything, so a key set later is used
                    // on the next read.
                    if (this.FKDrawing == null)
                    {
                        return null;
                    }
					
                    this._UpToDrawingsByFKDrawing = new Drawings();
					// The related entity runs on this entity's named connection.
					this._UpToDrawingsByFKDrawing.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToDrawingsByFKDrawing", this._UpToDrawingsByFKDrawing);
                        	
					this._UpToDrawingsByFKDrawing.Query.Where(this._UpToDrawingsByFKDrawing.Query.DrawingGUID == this.FKDrawing);
					// Load's result is ignored, so an unmatched key still leaves an empty Drawings
					// object cached and returned.
					this._UpToDrawingsByFKDrawing.Query.Load();
				}

				return this._UpToDrawingsByFKDrawing;
			}
			
			set
			{
                this.RemovePreSave("UpToDrawingsByFKDrawing");
				
				// Reference comparison taken before assignment, so setting the same instance again
				// raises no notification.
				bool changed = !object.ReferenceEquals(this._UpToDrawingsByFKDrawing, value);

				if(value == null)
				{
                    // Clearing the link also clears the foreign key; no pre-save entry remains,
                    // since it was removed above.
                    this.FKDrawing = null;
					this._UpToDrawingsByFKDrawing = null;
				}
				else
				{
					this.FKDrawing = value.DrawingGUID;
					this._UpToDrawingsByFKDrawing = value;
					this.SetPreSave("UpToDrawingsByFKDrawing", this._UpToDrawingsByFKDrawing);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToDrawingsByFKDrawing");
				}
			}
		}

        /// <summary>
        /// Called ahead of a save to pull the drawing's DrawingGUID into FKDrawing, covering keys
        /// assigned to the drawing after linking. Deleted rows keep their key unchanged.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if(!this.es.IsDeleted && this._UpToDrawingsByFKDrawing != null)
            {
                this.FKDrawing = this._UpToDrawingsByFKDrawing.DrawingGUID;
            }
        }
		#endregion
		
		#region Derived Properties

        public string DrawingName
        {
            get
            {
                // Accessing UpToDrawingsByFKDrawing may trigger the lazy load. The result is null
                // without a key or with lazy loading off.
                if ((this.FKDrawing != null) && (UpToDrawingsByFKDrawing != null))
                {
                    return UpToDrawingsByFKDrawing.DrawingName;
                }
                return null;
            }
        }
        #endregion

        #region esPropertyDescriptor Descriptors
        /// <summary>
        /// Adds the derived DrawingName as a bindable string property.
        /// </summary>
        protected override List<esPropertyDescriptor> GetLocalBindingProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			props.Add(new esPropertyDescriptor(this, "DrawingName", typeof(System.String)));

			return props;
		}
		#endregion
	}
	#endregion
}
