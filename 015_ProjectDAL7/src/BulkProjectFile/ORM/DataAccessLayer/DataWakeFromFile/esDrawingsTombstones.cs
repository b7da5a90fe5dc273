using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;



#if (!WindowsCE && !MONOTOUCH)
using System.Xml.Serialization;
#endif


#if (!WindowsCE)
#endif


#region Serialization
using System.Runtime.Serialization;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esDrawingsTombstones : EntityBase
	{

		public esDrawingsTombstones()
		{
		}





	
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
				
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			DrawingsTombstonesQuery query = new DrawingsTombstonesQuery();
			query.Where(query.Id == id);			
			return this.Load(query);	
		}		
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id", id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);				
		}
		
		#region Properties
		
	
		#region Id
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			set
			{
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		#endregion

		#region DeletedPK
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					OnPropertyChanged("DeletedPK");
			}
		}
		#endregion

		#region DeletedDate
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					OnPropertyChanged("DeletedDate");
			}
		}
		#endregion

		#endregion

		#region String Properties
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if(value == null || value is System.String)
				{
					switch (name)
					{
    			
						case "Id":
							if (value == null || value.Equals(string.Empty))
							{
								this.str().Id = (string)value;
								return;
							}
							this.str().Id = (string)value;
							break;
    			
						case "DeletedPK":
							if (value == null || value.Equals(string.Empty))
							{
								this.str().DeletedPK = (string)value;
								return;
							}
							this.str().DeletedPK = (string)value;
							break;
    			
						case "DeletedDate":
							if (value == null || value.Equals(string.Empty))
							{
								this.str().DeletedDate = (string)value;
								return;
							}
							this.str().DeletedDate = (string)value;
							break;
    			
						default:
							break;
					}
				}
				else
				{				
					switch (name)
					{
						case "Id":
					
							if (value == null || value is System.Guid)
								this.Id = (System.Nullable<System.Guid>)value;
    						OnPropertyChanged("Id");
							break;
						case "DeletedPK":
					
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Nullable<System.Guid>)value;
    						OnPropertyChanged("DeletedPK");
							break;
						case "DeletedDate":
					
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
    						OnPropertyChanged("DeletedDate");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

		[NonSerialized]
		private esStrings esstrings;
	
		public sealed class esStrings
		{
			public esStrings(esDrawingsTombstones entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
					{
						System.Nullable<System.Guid> data = new System.Nullable<System.Guid>(new System.Guid(value));
						entity.Id = data;
					}
				}
			}
			
	
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
					{
						System.Nullable<System.Guid> data = new System.Nullable<System.Guid>(new System.Guid(value));
						entity.DeletedPK = data;
					}
				}
			}
			
	
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
					{
						System.Nullable<System.DateTime> data = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
						entity.DeletedDate = data;
					}
				}
			}
			

			private esDrawingsTombstones entity;
		}
		#endregion
		
		#region Query Logic

		protected override IMetadata Meta
		{
			get { return DrawingsTombstonesMetadata.Meta(); }
		}

		public DrawingsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingsTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(DrawingsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected void InitQuery(DrawingsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion

		[System.Runtime.Serialization.IgnoreDataMember]
		private DrawingsTombstonesQuery query;		
	}
}
