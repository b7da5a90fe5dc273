/*
 * Wraps one next-numbers entity for proxy transport through XML or binary serialization. Its
 * properties forward to the entity. The data getters go through IncludeColumn, so a dirty-columns
 * stub sends only changed values, while the key getter falls back to original values for deleted
 * rows. The row-state string, the modified column list and the extra columns are sent alongside
 * the data, and on arrival the row-state setter restores the entity's state. The fields entity and
 * theEntity are assigned together everywhere.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Interfaces;

using System.Xml.Serialization;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
/// <summary>
/// This object is a NextNumbers object that is used by the PROXY classes.
///
/// WARNING: CALLING ANY METHODS *DIRECTLY* ON THIS OBJECT WILL CHANGE IT'S STATE.
///
/// This code is generated ONCE. You may freely edit it and add your own custom methods.
/// </summary>	
[XmlType("NextNumbersProxyStub")]
[Serializable]
public class NextNumbersProxyStub
{
	
	#region Public entity property
	
	/// <summary>
	/// Skipped by both serializers; Entity recreates it on demand when it is null.
	/// </summary>
	[NonSerialized]
	[XmlIgnore]
	[System.CLSCompliant(false)]
	public NextNumbers entity;	
	
	#endregion
	
	#region Protected fields
	
	[NonSerialized]
	[XmlIgnore]
	[System.CLSCompliant(false)]
	protected esEntity theEntity;
	
	/// <summary>
	/// When true, data getters return only values whose column names appear in ModifiedColumns.
	/// </summary>
	[NonSerialized]
	[XmlIgnore]
	protected bool dirtyColumnsOnly = false;
	
	#endregion
	
	#region Constructors
	public NextNumbersProxyStub()
	{
		this.theEntity = this.entity = new NextNumbers();
	}
	
	public NextNumbersProxyStub(NextNumbers obj)
	{
		this.theEntity = this.entity = obj;
	}
	
	public NextNumbersProxyStub(NextNumbers obj, bool dirtyColumnsOnly)
	{
		this.theEntity = this.entity = obj;
		this.dirtyColumnsOnly = dirtyColumnsOnly;
	}
	
	#endregion
	
	#region Public Operators
	public static implicit operator NextNumbers(NextNumbersProxyStub entity)
	{
		return entity.Entity; 
	}
	
	public Type GetEntityType()
	{
		return typeof(NextNumbers);
	}
	#endregion
	
	#region Key Properties
	
	/// <summary>
	/// For a deleted entity, the key comes from GetOriginalColumnValue, so the receiver can still
	/// tell which row to delete.
	/// </summary>
	public Guid? NumberID
	{
		get { return this.Entity.es.IsDeleted ? (Guid?)this.Entity.GetOriginalColumnValue(NextNumbersMetadata.ColumnNames.NumberID) : this.Entity.NumberID; } 
		set	{ this.Entity.NumberID = value; }
	}
	#endregion
	
	
	#region Data Properties
	public string SequenceKey
	{
		get
		{
			if (IncludeColumn(NextNumbersMetadata.ColumnNames.SequenceKey))
				return Entity.SequenceKey;
			else
				return null;
		}
		set	{ this.Entity.SequenceKey = value; }
	}

	/// <summary>
	/// Null here can mean either a stored null or a column left out by IncludeColumn, such as an
	/// unchanged NextNumber on a dirty-columns stub.
	/// </summary>
	public Int64? NextNumber
	{
		get
		{
			if (IncludeColumn(NextNumbersMetadata.ColumnNames.NextNumber))
				return Entity.NextNumber;
			else
				return null;
		}
		set	{ this.Entity.NextNumber = value; }
	}

	public string Alpha
	{
		get
		{
			if (IncludeColumn(NextNumbersMetadata.ColumnNames.Alpha))
				return Entity.Alpha;
			else
				return null;
		}
		set	{ this.Entity.Alpha = value; }
	}

	public string Context
	{
		get
		{
			if (IncludeColumn(NextNumbersMetadata.ColumnNames.Context))
				return Entity.Context;
			else
				return null;
		}
		set	{ this.Entity.Context = value; }
	}
	#endregion

	#region Row, Extra Columns, Row State

	/// <summary>
	/// Because XmlSerializer works in declaration order, this setter runs after the key and data
	/// properties, so the state it sets is the one that remains.
	/// </summary>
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

	/// <summary>
	/// Setting this adds the given names to the entity's existing list; it does not clear the list
	/// first.
	/// </summary>
	public List<string> ModifiedColumns
	{
		get
		{
			return this.Entity.es.ModifiedColumns;
		}

		set
		{
			this.Entity.es.ModifiedColumns.AddRange(value);
		}
	}

	/// <summary>
	/// Dictionaries are not XML-serializable, so this form is ignored there and _x_ExtraColumns is
	/// written instead.
	/// </summary>
	[XmlIgnore]
	public Dictionary<string, object> esExtraColumns
	{
		get
		{
			return this.Entity.GetExtraColumns();
		}
		set
		{
			this.Entity.SetExtraColumns(value); 
		}
	}


	/// <summary>
	/// Getting copies each extra column into a DictionaryEntry array sized to the dictionary's
	/// count. Setting builds a new dictionary from the array, casting each key to string; a
	/// repeated key makes Add throw, so nothing is stored.
	/// </summary>
	[XmlArray("_x_ExtraColumns")]
	[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
	public DictionaryEntry[] _x_ExtraColumns
	{
		get
		{
			Dictionary<string, object> dict = this.Entity.GetExtraColumns();
			DictionaryEntry[] entries = new DictionaryEntry[dict.Count];

			int i = 0;
			foreach (KeyValuePair<string, object> kvp in dict)
			{
				DictionaryEntry entry = new System.Collections.DictionaryEntry();
				entry.Key = kvp.Key;
				entry.Value = kvp.Value;
				entries[i] = entry;
				i++;
			}
			return entries;
		}
		set
		{
			Dictionary<string, object> dict = new Dictionary<string, object>();
			for(int i = 0; i < value.Length; i++)
			{
				dict.Add((string)value[i].Key, (object)value[i].Value);
			}
			Entity.SetExtraColumns(dict);
		}
	}
	#endregion
	
	#region ForeignKeys
	#endregion
	
	#region Entity
	/// <summary>
	/// If no entity is held, a new empty NextNumbers is created and assigned to both fields before
	/// it is returned.
	/// </summary>
	[XmlIgnore]
	public NextNumbers Entity
	{
		get 
		{
			if (this.entity == null) 
			{
				this.theEntity = this.entity = new NextNumbers();
			}
			return this.entity; 
		} 
		set { this.theEntity = this.entity = value; }
	}
	#endregion
	
	#region RowState
		
	/// <summary>
	/// The getter reports the entity's row state by its enum name. The setter calls AcceptChanges
	/// first in every recognised case, then applies Added, Modified or MarkAsDeleted; "Unchanged"
	/// needs nothing further, and unrecognised text is ignored.
	/// </summary>
	protected string TheRowState 
	{
		get
		{
		
			return this.theEntity.es.RowState.ToString();
		}
		set
		{
			switch (value)
			{
				case "Unchanged": 
					this.theEntity.AcceptChanges();
					break;
				case "Added": 
					this.theEntity.AcceptChanges();
					this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added; 
					break;
				case "Modified": 
					this.theEntity.AcceptChanges();
					this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified; 
					break;
				case "Deleted": 
					this.theEntity.AcceptChanges();
					this.theEntity.MarkAsDeleted();
					break;
			}
		}
	}
	#endregion
	
	#region IncludeColumn
	
	// Helper method
	protected bool IncludeColumn(string columnName)
	{
		bool include = false;
		
		// Two modes. With dirtyColumnsOnly, a column is sent only if ModifiedColumns contains it,
		// whatever the row state. Otherwise all columns are sent except on deleted rows. Example:
		// a non-deleted row in full mode sends all four data columns.
		if (this.dirtyColumnsOnly)
		{
			if ((this.theEntity.es.ModifiedColumns != null) && this.theEntity.es.ModifiedColumns.Contains(columnName))
			{
				include = true;
			}
		}
		else
		{
			if (!this.theEntity.es.IsDeleted)
			{
				include = true;
			}
		}
		
		return include;
	}
	#endregion
	
}
}
