/*
 * Presents one Chases entity as a serializable object: each public column property reads from and
 * writes to the wrapped entity, while the entity itself is kept out of serialization. Getters pass
 * a value out only when IncludeColumn allows it, which depends on the dirtyColumnsOnly flag
 * supplied by the collection stub and on the entity's ModifiedColumns and deleted state. Setters
 * always write through. esRowState, ModifiedColumns and _x_ExtraColumns carry the entity's
 * change-tracking state and extra columns as a plain string, list and array, and their setters
 * rebuild that state on the receiving side.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
[Serializable]
[XmlType("ChasesProxyStub")]
public class ChasesProxyStub 
{
	/// <summary>
	/// Every assignment in this class sets both fields together to the same object; entity gives
	/// typed column access, and theEntity gives the base type used by TheRowState and
	/// IncludeColumn.
	/// </summary>
	[NonSerialized] [XmlIgnore] [System.CLSCompliant(false)] public Chases entity;
	[NonSerialized] [XmlIgnore] [System.CLSCompliant(false)] protected EntitySpaces.Core.esEntity theEntity = null;
	/// <summary>
	/// Set only by the two-argument constructor; false means the getters return every column of an
	/// entity that is not deleted.
	/// </summary>
	[NonSerialized] [XmlIgnore] protected bool dirtyColumnsOnly = false;
	
	/// <summary>
	/// Supplies a fresh entity, so a deserializer that creates the stub and then calls the property
	/// setters has an object to write into.
	/// </summary>
	public ChasesProxyStub() 
    {       
        this.theEntity = this.entity = new Chases();
	}

    public ChasesProxyStub(Chases obj)
	{
        this.theEntity = this.entity = obj;
    }

    /// <summary>
    /// The collection stub uses this for each row; the flag decides how IncludeColumn filters every
    /// gated getter.
    /// </summary>
    public ChasesProxyStub(Chases obj, bool dirtyColumnsOnly)
    {
        this.theEntity = this.entity = obj;
        this.dirtyColumnsOnly = dirtyColumnsOnly;
    }
    
    /// <summary>
    /// Goes through Entity, so a stub whose entity field is null yields a new empty Chases rather
    /// than null.
    /// </summary>
    public static implicit operator Chases(ChasesProxyStub entity)
    {
        return entity.Entity;
    }
    
    public System.Type GetEntityType()
    {
        return typeof(Chases);
    }
    
	public Nullable<System.Guid> ChaseGUID
    {
        get
        {
            // ChaseGUID is never filtered by IncludeColumn: a deleted row returns its original
            // value, and any other row returns the current one. The key therefore still travels
            // when every gated getter returns null, or when ChaseGUID is not among the modified
            // columns.
            if(this.Entity.es.IsDeleted)
                return (Nullable<System.Guid>) this.Entity.GetOriginalColumnValue("ChaseGUID");
            else 
                return this.Entity.ChaseGUID;
        }
		set { this.Entity.ChaseGUID = value; }
    }

	public System.String ChaseName
    {
        get
        {
            // Example: with dirtyColumnsOnly true and ModifiedColumns holding only "ChaseName",
            // this returns the name while ChaseType and the other gated getters return null. With
            // dirtyColumnsOnly false and a deleted entity, it returns null.
            if (this.IncludeColumn("ChaseName"))
                return this.Entity.ChaseName;
            return null;
        }
		// Setters are not filtered by IncludeColumn and write to the entity whatever its row
		// state.
		set { this.Entity.ChaseName = value; }
    }

	public System.String ChaseStartLocation
    {
        get
        {
            if (this.IncludeColumn("ChaseStartLocation"))
                return this.Entity.ChaseStartLocation;
            return null;
        }
		set { this.Entity.ChaseStartLocation = value; }
    }

	public System.String ChaseEndLocation
    {
        get
        {
            if (this.IncludeColumn("ChaseEndLocation"))
                return this.Entity.ChaseEndLocation;
            return null;
        }
		set { this.Entity.ChaseEndLocation = value; }
    }

	public System.String ChaseDescription
    {
        get
        {
            if (this.IncludeColumn("ChaseDescription"))
                return this.Entity.ChaseDescription;
            return null;
        }
		set { this.Entity.ChaseDescription = value; }
    }

	public System.String ChaseFillLevel
    {
        get
        {
            if (this.IncludeColumn("ChaseFillLevel"))
                return this.Entity.ChaseFillLevel;
            return null;
        }
		set { this.Entity.ChaseFillLevel = value; }
    }

	public System.String ChaseType
    {
        get
        {
            if (this.IncludeColumn("ChaseType"))
                return this.Entity.ChaseType;
            return null;
        }
		set { this.Entity.ChaseType = value; }
    }

	public Nullable<System.Int64> ChaseCapacity
    {
        get
        {
            // new Nullable<Int64>() holds no value, so an excluded column reads as null, just like
            // the string properties.
            if (this.IncludeColumn("ChaseCapacity"))
                return this.Entity.ChaseCapacity;
            else 
				return new Nullable<System.Int64>();
        }
		set { this.Entity.ChaseCapacity = value; }
    }

	public Nullable<System.Guid> CircuitID
    {
        get
        {
            if (this.IncludeColumn("CircuitID"))
                return this.Entity.CircuitID;
            else 
				return null;
        }
		set { this.Entity.CircuitID = value; }
    }

	public Nullable<System.Int64> ChaseLength
    {
        get
        {
            if (this.IncludeColumn("ChaseLength"))
                return this.Entity.ChaseLength;
            else 
				return new Nullable<System.Int64>();
        }
		set { this.Entity.ChaseLength = value; }
    }

	public Nullable<System.DateTime> CreatedOn
    {
        get
        {
            if (this.IncludeColumn("CreatedOn"))
                return this.Entity.CreatedOn;
            else 
				return new Nullable<System.DateTime>();
        }
		set { this.Entity.CreatedOn = value; }
    }

	public Nullable<System.DateTime> ModifiedOn
    {
        get
        {
            if (this.IncludeColumn("ModifiedOn"))
                return this.Entity.ModifiedOn;
            else 
				return new Nullable<System.DateTime>();
        }
		set { this.Entity.ModifiedOn = value; }
    }

	public Nullable<System.Guid> RepGUID
    {
        get
        {
            if (this.IncludeColumn("RepGUID"))
                return this.Entity.RepGUID;
            else 
				return null;
        }
		set { this.Entity.RepGUID = value; }
    }

	/// <summary>
	/// The User, UserInt and UserBool groups use the same gating, so to a receiver an excluded
	/// column looks the same as a column whose value is really null.
	/// </summary>
	public System.String User1
    {
        get
        {
            if (this.IncludeColumn("User1"))
                return this.Entity.User1;
            return null;
        }
		set { this.Entity.User1 = value; }
    }

	public System.String User2
    {
        get
        {
            if (this.IncludeColumn("User2"))
                return this.Entity.User2;
            return null;
        }
		set { this.Entity.User2 = value; }
    }

	public System.String User3
    {
        get
        {
            if (this.IncludeColumn("User3"))
                return this.Entity.User3;
            return null;
        }
		set { this.Entity.User3 = value; }
    }

	public System.String User4
    {
        get
        {
            if (this.IncludeColumn("User4"))
                return this.Entity.User4;
            return null;
        }
		set { this.Entity.User4 = value; }
    }

	public System.String User5
    {
        get
        {
            if (this.IncludeColumn("User5"))
                return this.Entity.User5;
            return null;
        }
		set { this.Entity.User5 = value; }
    }

	public System.String User6
    {
        get
        {
            if (this.IncludeColumn("User6"))
                return this.Entity.User6;
            return null;
        }
		set { this.Entity.User6 = value; }
    }

	public System.String User7
    {
        get
        {
            if (this.IncludeColumn("User7"))
                return this.Entity.User7;
            return null;
        }
		set { this.Entity.User7 = value; }
    }

	public System.String User8
    {
        get
        {
            if (this.IncludeColumn("User8"))
                return this.Entity.User8;
            return null;
        }
		set { this.Entity.User8 = value; }
    }

	public System.String User9
    {
        get
        {
            if (this.IncludeColumn("User9"))
                return this.Entity.User9;
            return null;
        }
		set { this.Entity.User9 = value; }
    }

	public System.String User10
    {
        get
        {
            if (this.IncludeColumn("User10"))
                return this.Entity.User10;
            return null;
        }
		set { this.Entity.User10 = value; }
    }

	public System.String User11
    {
        get
        {
            if (this.IncludeColumn("User11"))
                return this.Entity.User11;
            return null;
        }
		set { this.Entity.User11 = value; }
    }

	public System.String User12
    {
        get
        {
            if (this.IncludeColumn("User12"))
                return this.Entity.User12;
            return null;
        }
		set { this.Entity.User12 = value; }
    }

	public Nullable<System.Int32> UserInt1
    {
        get
        {
            if (this.IncludeColumn("UserInt1"))
                return this.Entity.UserInt1;
            else 
				return null;
        }
		set { this.Entity.UserInt1 = value; }
    }

	public Nullable<System.Int32> UserInt2
    {
        get
        {
            if (this.IncludeColumn("UserInt2"))
                return this.Entity.UserInt2;
            else 
				return null;
        }
		set { this.Entity.UserInt2 = value; }
    }

	public Nullable<System.Int32> UserInt3
    {
        get
        {
            if (this.IncludeColumn("UserInt3"))
                return this.Entity.UserInt3;
            else 
				return null;
        }
		set { this.Entity.UserInt3 = value; }
    }

	public Nullable<System.Int32> UserInt4
    {
        get
        {
            if (this.IncludeColumn("UserInt4"))
                return this.Entity.UserInt4;
            else 
				return null;
        }
		set { this.Entity.UserInt4 = value; }
    }

	public Nullable<System.Int32> UserInt5
    {
        get
        {
            if (this.IncludeColumn("UserInt5"))
                return this.Entity.UserInt5;
            else 
				return null;
        }
		set { this.Entity.UserInt5 = value; }
    }

	public Nullable<System.Int32> UserInt6
    {
        get
        {
            if (this.IncludeColumn("UserInt6"))
                return this.Entity.UserInt6;
            else 
				return null;
        }
		set { this.Entity.UserInt6 = value; }
    }

	public Nullable<System.Int32> UserInt7
    {
        get
        {
            if (this.IncludeColumn("UserInt7"))
                return this.Entity.UserInt7;
            else 
				return null;
        }
		set { this.Entity.UserInt7 = value; }
    }

	public Nullable<System.Int32> UserInt8
    {
        get
        {
            if (this.IncludeColumn("UserInt8"))
                return this.Entity.UserInt8;
            else 
				return null;
        }
		set { this.Entity.UserInt8 = value; }
    }

	public Nullable<System.Int32> UserInt9
    {
        get
        {
            if (this.IncludeColumn("UserInt9"))
                return this.Entity.UserInt9;
            else 
				return null;
        }
		set { this.Entity.UserInt9 = value; }
    }

	public Nullable<System.Int32> UserInt10
    {
        get
        {
            if (this.IncludeColumn("UserInt10"))
                return this.Entity.UserInt10;
            else 
				return null;
        }
		set { this.Entity.UserInt10 = value; }
    }

	public Nullable<System.Int32> UserInt11
    {
        get
        {
            if (this.IncludeColumn("UserInt11"))
                return this.Entity.UserInt11;
            else 
				return null;
        }
		set { this.Entity.UserInt11 = value; }
    }

	public Nullable<System.Int32> UserInt12
    {
        get
        {
            if (this.IncludeColumn("UserInt12"))
                return this.Entity.UserInt12;
            else 
				return null;
        }
		set { this.Entity.UserInt12 = value; }
    }

	public Nullable<System.Boolean> UserBool1
    {
        get
        {
            if (this.IncludeColumn("UserBool1"))
                return this.Entity.UserBool1;
            else 
				return null;
        }
		set { this.Entity.UserBool1 = value; }
    }

	public Nullable<System.Boolean> UserBool2
    {
        get
        {
            if (this.IncludeColumn("UserBool2"))
                return this.Entity.UserBool2;
            else 
				return null;
        }
		set { this.Entity.UserBool2 = value; }
    }

	public Nullable<System.Boolean> UserBool3
    {
        get
        {
            if (this.IncludeColumn("UserBool3"))
                return this.Entity.UserBool3;
            else 
				return null;
        }
		set { this.Entity.UserBool3 = value; }
    }

	public Nullable<System.Boolean> UserBool4
    {
        get
        {
            if (this.IncludeColumn("UserBool4"))
                return this.Entity.UserBool4;
            else 
				return null;
        }
		set { this.Entity.UserBool4 = value; }
    }

	public Nullable<System.Boolean> UserBool5
    {
        get
        {
            if (this.IncludeColumn("UserBool5"))
                return this.Entity.UserBool5;
            else 
				return null;
        }
		set { this.Entity.UserBool5 = value; }
    }

	public Nullable<System.Boolean> UserBool6
    {
        get
        {
            if (this.IncludeColumn("UserBool6"))
                return this.Entity.UserBool6;
            else 
				return null;
        }
		set { this.Entity.UserBool6 = value; }
    }

	public Nullable<System.Boolean> UserBool7
    {
        get
        {
            if (this.IncludeColumn("UserBool7"))
                return this.Entity.UserBool7;
            else 
				return null;
        }
		set { this.Entity.UserBool7 = value; }
    }

	public Nullable<System.Boolean> UserBool8
    {
        get
        {
            if (this.IncludeColumn("UserBool8"))
                return this.Entity.UserBool8;
            else 
				return null;
        }
		set { this.Entity.UserBool8 = value; }
    }

	public Nullable<System.Boolean> UserBool9
    {
        get
        {
            if (this.IncludeColumn("UserBool9"))
                return this.Entity.UserBool9;
            else 
				return null;
        }
		set { this.Entity.UserBool9 = value; }
    }

	public Nullable<System.Boolean> UserBool10
    {
        get
        {
            if (this.IncludeColumn("UserBool10"))
                return this.Entity.UserBool10;
            else 
				return null;
        }
		set { this.Entity.UserBool10 = value; }
    }

	public Nullable<System.Boolean> UserBool11
    {
        get
        {
            if (this.IncludeColumn("UserBool11"))
                return this.Entity.UserBool11;
            else 
				return null;
        }
		set { this.Entity.UserBool11 = value; }
    }

	public Nullable<System.Boolean> UserBool12
    {
        get
        {
            if (this.IncludeColumn("UserBool12"))
                return this.Entity.UserBool12;
            else 
				return null;
        }
		set { this.Entity.UserBool12 = value; }
    }

	/// <summary>
	/// Public string form of the row state, so it is written out with the other properties; its
	/// values are enum member names such as "Added" or "Deleted".
	/// </summary>
	public string esRowState 
    {
		get { return this.TheRowState; }
		set { this.TheRowState = value; }
	}

	#region ModifiedColumns
	/// <summary>
	/// The getter hands out the entity's own list, not a copy. The setter appends with AddRange, so
	/// names already present remain, and a null argument throws.
	/// </summary>
	public List<string> ModifiedColumns 
	{
		get { return this.Entity.es.ModifiedColumns; }
		set { this.Entity.es.ModifiedColumns.AddRange(value); }
	}
	#endregion

	#region ExtraColumns
	/// <summary>
	/// XmlSerializer does not handle dictionaries, so this view is ignored for XML and
	/// _x_ExtraColumns carries the same data as an array.
	/// </summary>
	[XmlIgnore]
	public Dictionary<string, object> esExtraColumns
	{
		get { return this.Entity.GetExtraColumns(); }
		set { this.Entity.SetExtraColumns(value); }
	}

	[XmlArray("_x_ExtraColumns")]
	[XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
	public System.Collections.DictionaryEntry[] _x_ExtraColumns
	{
		get
		{
			// Copies each pair into a DictionaryEntry in the dictionary's enumeration order; for
			// example, extra columns {"Total": 5} become one entry with Key "Total" and Value 5.
			Dictionary<string, object> extraCols = this.Entity.GetExtraColumns();
			System.Collections.DictionaryEntry[] collection = new System.Collections.DictionaryEntry[extraCols.Count];
			int index = 0;
			foreach (KeyValuePair<string, object> kvp in extraCols)
			{
				System.Collections.DictionaryEntry item = new System.Collections.DictionaryEntry();
				item.Key = kvp.Key;
				item.Value = kvp.Value;
				collection[index] = item;
				index++;
			}
			
			return collection;
		}
		set
		{
			// Builds a new dictionary and replaces the entity's extra columns with it. Every Key
			// must be a string, and a repeated key makes Dictionary.Add throw.
			Dictionary<string, object> cols = new Dictionary<string, object>();
			for (int i = 0; i < value.Length; i++)
			{
				cols.Add((string) value[i].Key, value[i].Value);
			}
			
			// An empty array gives an empty dictionary here.
			this.Entity.SetExtraColumns(cols);
		}
	}
	#endregion

	/// <summary>
	/// Ignored for XML, so the entity object itself is not written and its data travels through the
	/// column properties. The getter creates an empty Chases if the field is null.
	/// </summary>
	[XmlIgnore]
	public Chases Entity
	{
		get
		{
			if (this.entity == null)
				this.theEntity = this.entity = new Chases();
			return this.entity;
		}
		set { this.theEntity = this.entity = value; }
	}

	protected string TheRowState
	{
		// ToString yields the enum member name, which is exactly what the setter's cases match, so
		// a round trip restores the same state.
		get { return this.theEntity.es.RowState.ToString(); }
		set
		{
			// Each branch first calls AcceptChanges and then imposes the named state. Deleted is
			// applied through MarkAsDeleted, not by assigning RowState. Any other string,
			// including null, matches no case and leaves the entity untouched.
			switch (value)
			{
				case "Unchanged": this.theEntity.AcceptChanges(); break;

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

	/// <summary>
	/// Decides whether a getter sends a column. With dirtyColumnsOnly true, only names found in
	/// ModifiedColumns pass, by exact case-sensitive match, and this holds even for a deleted
	/// entity. With it false, every column passes unless the entity is deleted. Example: with
	/// dirtyColumnsOnly false, an unchanged row gives true for "User1", and the same row after
	/// deletion gives false.
	/// </summary>
	protected bool IncludeColumn(string columnName)
	{
		bool includeColumn = false;

		if (this.dirtyColumnsOnly)
		{
			// Only include if the column has been chagned
			if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
			{
				// A null ModifiedColumns list leaves this false, so every gated column is
				// excluded.
				includeColumn = true;
			}
		}
		else if (!this.theEntity.es.IsDeleted)
  		{
			includeColumn = true;
		}

		return includeColumn;
	}
}

}
