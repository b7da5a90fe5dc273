/*
 * Entity for an unassigned-cable row. It records a deletion tombstone in its owning collection,
 * offers static delete-by-key helpers and lazily loads the drawing that FKDrawing references. The
 * drawing is loaded on first access and cached. The setter and ApplyPreSaveKeys keep FKDrawing in
 * step with it, and DrawingName exposes the drawing's name as an extra bindable property.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;

using AldaVio.ES.Common;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    [XmlType("UnassignedCables"), KnownType(typeof(UnassignedCables)), DataContract]
    [DebuggerDisplay("Data = {Debug}")]
    public class UnassignedCables : esUnassignedCables
	{
        public UnassignedCables() { }

        public override void MarkAsDeleted()
        {
            // When GetCollection returns a collection, a tombstone with the current time, this
            // row's CableGUID and a new Id is added to that collection's tombstones before the row
            // is marked deleted. The tombstone is written when the collection saves, and the
            // collection's Sync later reads it.
            UnassignedCablesCollection collection = (UnassignedCablesCollection)GetCollection();
            if (collection != null)
            {
                UnassignedCablesTombstones t = collection.GetTombstonesCollection().AddNew();
                t.DeletedDate = DateTime.Now;
                t.DeletedPK = this.CableGUID;
                t.Id = Guid.NewGuid();
            }

            base.MarkAsDeleted();
        }

		
		/// <summary>
		/// Method called by Debugger at runtime.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

        public override esEntity CreateInstance()
        {
	        return new UnassignedCables();
        }



        public static void Delete(Guid cableGUID)
        {
            // Deletes by key without loading the row. The instance carries only CableGUID, and
            // AcceptChanges makes it count as an unchanged existing row, so MarkAsDeleted and Save
            // treat it as a deletion rather than an insert.
            UnassignedCables Instance = new UnassignedCables { CableGUID = cableGUID };
            Instance.AcceptChanges();
            Instance.MarkAsDeleted();
            Instance.Save();
        }

        public static void Delete(Guid cableGUID, esSqlAccessType sqlAccessType)
        {
            // Same as above, but passes the access type through to Save.
            UnassignedCables Instance = new UnassignedCables { CableGUID = cableGUID };
            Instance.AcceptChanges();
            Instance.MarkAsDeleted();
            Instance.Save(sqlAccessType);
        }

        

        public static implicit operator UnassignedCablesProxyStub (UnassignedCables entity)
        {
	        return new UnassignedCablesProxyStub(entity);
        }

		#region Foreign Key Property Drawings
	
        [XmlIgnore]
        public Drawings UpToDrawingsByFKDrawing
        {
        	get
        	{
				// Returns null while lazy loading is disabled for this entity. Otherwise the
				// drawing is queried by DrawingGUID == FKDrawing on first access only and then
				// cached. With no FKDrawing nothing is loaded and null is returned.
				if(this.es.IsLazyLoadDisabled) return null;
				
                if(this._UpToDrawingsByFKDrawing == null)
                {
            		if(FKDrawing != null)
            		{
		                this._UpToDrawingsByFKDrawing = new Drawings();
                        this._UpToDrawingsByFKDrawing.es.Connection.Name = this.es.Connection.Name;
		                this.SetPreSave("UpToDrawingsByFKDrawing", this._UpToDrawingsByFKDrawing);
                        this._UpToDrawingsByFKDrawing.Query.Where(this._UpToDrawingsByFKDrawing.Query.DrawingGUID == this.FKDrawing);
                        this._UpToDrawingsByFKDrawing.Query.Load();
                    }
                }
                return this._UpToDrawingsByFKDrawing;
            }
            
            set
            {
				// Sets FKDrawing to the new drawing's DrawingGUID, or to null, and registers the
				// drawing for pre-save. PropertyChanged is raised only when the cached reference
				// actually changes.
				this.RemovePreSave("UpToDrawingsByFKDrawing");

				bool changed = this._UpToDrawingsByFKDrawing != value;

				if(value == null)
				{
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
		#endregion

		#region Pre/Post Save Functions
		
		protected override void ApplyPreSaveKeys()
		{
			// Before a row that is not being deleted is saved, FKDrawing is refreshed from the
			// cached drawing's DrawingGUID, so it matches the key the drawing holds at save time.
			if(!this.es.IsDeleted)
			{
        		if(this._UpToDrawingsByFKDrawing != null)
        		{	        
					this.FKDrawing = this._UpToDrawingsByFKDrawing.DrawingGUID;
				}
			}
		}
		#endregion


        // Bindable Extended Properties


        public string DrawingName
        {
            get
            {
                // Reading DrawingName can trigger the lazy drawing load. It is null when there is
                // no FKDrawing, no drawing was found, or lazy loading is off.
                if (this.FKDrawing != null)
                {
                    if (this.UpToDrawingsByFKDrawing != null)
                        return this.UpToDrawingsByFKDrawing.DrawingName;
                    else
                        return null;
                }
                else
                    return null;
            }
        }
        


        protected override List<esPropertyDescriptor> GetLocalBindingProperties()
        {
            // Exposes DrawingName to data binding as a string property.
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "DrawingName", typeof(System.String)));
            return props;
        }
    }
}
