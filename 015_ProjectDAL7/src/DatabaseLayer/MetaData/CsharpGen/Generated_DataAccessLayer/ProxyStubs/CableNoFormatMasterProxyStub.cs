using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="CableNoFormatMasterProxyStub")]
	public class CableNoFormatMasterProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public CableNoFormatMaster entity;
	
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
	
		public CableNoFormatMasterProxyStub()
		{
			this.theEntity = this.entity = new CableNoFormatMaster();
		}
	
		public CableNoFormatMasterProxyStub(CableNoFormatMaster obj)
		{		
			this.theEntity = this.entity = obj;      
		}

		public CableNoFormatMasterProxyStub(CableNoFormatMaster obj, bool dirtyColumnsOnly)
		{		
			this.theEntity = this.entity = obj;  
			this.dirtyColumnsOnly = dirtyColumnsOnly;		
		}
		
		public static implicit operator CableNoFormatMaster(CableNoFormatMasterProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(CableNoFormatMaster);
		}
		
				
		#region FormatGUID
		///<summary>
		/// Proxied interface for the entity's FormatGUID property.
		///<para>
		/// This property is subject to custom serialization rules. 
		///</para>
		///<seealso cref="CableNoFormatMaster.FormatGUID"/>.
		///</summary>
		public System.Nullable<System.Guid> FormatGUID
		{
			get 
			{ 
				
				if (this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("FormatGUID");
				}
				else
				{
					return this.Entity.FormatGUID; 
				}
			}
			
			set
			{
				this.Entity.FormatGUID = value;
			}
		}
		#endregion
		
		#region FormatName
		///<summary>
		/// Proxied interface for the entity's FormatName property.
		///<para>
		/// This property is subject to custom serialization rules. 
		///</para>
		///<seealso cref="CableNoFormatMaster.FormatName"/>.
		///</summary>
		public string FormatName
		{
			get 
			{ 
				if(this.IncludeColumn("FormatName"))
				    return this.Entity.FormatName; 
				else
				    return null;				
			}
			
			set
			{
				this.Entity.FormatName = value;
			}
		}
		#endregion
		
		#region FormatDescription
		///<summary>
		/// Proxied interface for the entity's FormatDescription property.
		///<para>
		/// This property is subject to custom serialization rules. 
		///</para>
		///<seealso cref="CableNoFormatMaster.FormatDescription"/>.
		///</summary>
		public string FormatDescription
		{
			get 
			{ 
				if(this.IncludeColumn("FormatDescription"))
				    return this.Entity.FormatDescription; 
				else
				    return null;				
			}
			
			set
			{
				this.Entity.FormatDescription = value;
			}
		}
		#endregion
		
		#region FormatMaskSimple
		///<summary>
		/// Proxied interface for the entity's FormatMaskSimple property.
		///<para>
		/// This property is subject to custom serialization rules. 
		///</para>
		///<seealso cref="CableNoFormatMaster.FormatMaskSimple"/>.
		///</summary>
		public string FormatMaskSimple
		{
			get 
			{ 
				if(this.IncludeColumn("FormatMaskSimple"))
				    return this.Entity.FormatMaskSimple; 
				else
				    return null;				
			}
			
			set
			{
				this.Entity.FormatMaskSimple = value;
			}
		}
		#endregion
		
		#region FormatMaskComplex
		///<summary>
		/// Proxied interface for the entity's FormatMaskComplex property.
		///<para>
		/// This property is subject to custom serialization rules. 
		///</para>
		///<seealso cref="CableNoFormatMaster.FormatMaskComplex"/>.
		///</summary>
		public string FormatMaskComplex
		{
			get 
			{ 
				if(this.IncludeColumn("FormatMaskComplex"))
				    return this.Entity.FormatMaskComplex; 
				else
				    return null;				
			}
			
			set
			{
				this.Entity.FormatMaskComplex = value;
			}
		}
		#endregion
		
		#region SelectedFormat
		///<summary>
		/// Proxied interface for the entity's SelectedFormat property.
		///<para>
		/// This property is subject to custom serialization rules. 
		///</para>
		///<seealso cref="CableNoFormatMaster.SelectedFormat"/>.
		///</summary>
		public System.Nullable<System.Boolean> SelectedFormat
		{
			get 
			{ 
				if(this.IncludeColumn("SelectedFormat"))
				    return this.Entity.SelectedFormat; 
				else
				    return null;				
			}
			
			set
			{
				this.Entity.SelectedFormat = value;
			}
		}
		#endregion
		
		#region CreatedOn
		///<summary>
		/// Proxied interface for the entity's CreatedOn property.
		///<para>
		/// This property is subject to custom serialization rules. 
		///</para>
		///<seealso cref="CableNoFormatMaster.CreatedOn"/>.
		///</summary>
		public System.Nullable<System.DateTime> CreatedOn
		{
			get 
			{ 
				if(this.IncludeColumn("CreatedOn"))
				    return this.Entity.CreatedOn; 
				else
				    return null;				
			}
			
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
		#endregion
		
		#region ModifiedOn
		///<summary>
		/// Proxied interface for the entity's ModifiedOn property.
		///<para>
		/// This property is subject to custom serialization rules. 
		///</para>
		///<seealso cref="CableNoFormatMaster.ModifiedOn"/>.
		///</summary>
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get 
			{ 
				if(this.IncludeColumn("ModifiedOn"))
				    return this.Entity.ModifiedOn; 
				else
				    return null;				
			}
			
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
		#endregion
		
		#region RepGUID
		///<summary>
		/// Proxied interface for the entity's RepGUID property.
		///<para>
		/// This property is subject to custom serialization rules. 
		///</para>
		///<seealso cref="CableNoFormatMaster.RepGUID"/>.
		///</summary>
		public System.Nullable<System.Guid> RepGUID
		{
			get 
			{ 
				if(this.IncludeColumn("RepGUID"))
				    return this.Entity.RepGUID; 
				else
				    return null;				
			}
			
			set
			{
				this.Entity.RepGUID = value;
			}
		}
		#endregion
		
        #region esRowState
        ///<summary>
        /// Proxied interface for the RowState property.
        ///<para>
        /// This property is subject to custom serialization rules. 
        ///</para>
        ///<seealso cref="EntitySpaces.Interfaces.esDataRowState"/>.
        ///</summary>
		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}
		#endregion
		
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get
			{
				return Entity.es.ModifiedColumns;
			}
			set
			{
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		#region ExtraColumns
		[XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get
			{
				return Entity.GetExtraColumns();
			}
			set
			{
					Entity.SetExtraColumns(value);
			}
		}

		/// <summary>
		/// Do not use, for Xml Serialization support only.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{						
			get
			{
				Dictionary<string, object> extraColumns = Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] value = new System.Collections.DictionaryEntry[extraColumns.Count];
				int i = 0;
				
				foreach(System.Collections.Generic.KeyValuePair<string, object> kvp in extraColumns)
				{
					System.Collections.DictionaryEntry d = new System.Collections.DictionaryEntry();
					
					d.Key = kvp.Key;
					d.Value = kvp.Value;
					
					value[i++] = d;
				}
				
				return value;
			}
			set
			{
				Dictionary<string, object> newValue = new Dictionary<string, object>();
				
				for(int i = 0; i < value.Length; i++)
				{
					newValue.Add((string)value[i].Key, value[i].Value);					
				}
				
				Entity.SetExtraColumns(newValue);
			}
		}
		#endregion

		[XmlIgnore]
		public CableNoFormatMaster Entity
		{
			get
			{
				if (entity == null)
					this.theEntity = this.entity = new CableNoFormatMaster();
				return entity;
			}
			set
			{
				theEntity = entity = value;
			}
		}
		
		#region ___Private Methods, Properties
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				switch(value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
					case "Added":
					    this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Added;
						break;
					case "Modified":
					    this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Modified;
						break;
					case "Deleted":
					    this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
					default:
						break;
				}
			}
		}
		
		protected bool IncludeColumn(string columnName)
		{	
			bool include = false;
			
			if (dirtyColumnsOnly)
			{
			    if(this.theEntity.es.ModifiedColumns != null)
				if (this.theEntity.es.ModifiedColumns.Contains(columnName))
				    include = true;
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				    include = true;
			}
			
			return include;
		}
		#endregion
		
	}
}
