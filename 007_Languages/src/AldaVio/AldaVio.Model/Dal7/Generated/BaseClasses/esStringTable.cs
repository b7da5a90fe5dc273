/*
 * Holds one StringTable row as an abstract entity: a KeyString key, a CalledBy text column and a
 * long run of per-language text columns. Each column is a string property that reads and writes
 * the base row storage under its column name. LoadByPrimaryKey fetches a row either by building a
 * StringTableQuery filtered on KeyString or by running a stored procedure, depending on the access
 * type. Load and the Query property share one query field, and InitQuery binds that query to this
 * entity's load callback and connection. The nested esStrings wrapper, reached through str(),
 * shows null columns as empty strings and stores empty strings as null. SetProperty sends string
 * values by property name through that wrapper, and falls back to SetColumn for names the metadata
 * does not know.
 */
namespace AldaVio.Languages
{
	/// <summary>
	/// Marked for both binary and data contract serialization. Members that should not travel are
	/// excluded below with NonSerialized and IgnoreDataMember, and each column property opts in
	/// with a DataMember attribute.
	/// </summary>
	[System.Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	abstract public class esStringTable : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Cached wrapper that str() creates on first use. Binary serialization skips it, so after
		/// deserialization it is null and str() builds a new one bound to the restored entity.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings;
		
		#region Default Constructor [Available]
		/// <summary>
		/// Does no setup of its own. The query field and the esStrings wrapper stay null until
		/// Query, Load or str() first creates them.
		/// </summary>
		public esStringTable()
		{
		}
		#endregion
	
		#region LoadBy Primary Key and Save Logic
		/// <summary>
		/// Chooses the load path from the access type set on this entity's own connection.
		/// DynamicSQL builds a query, and every other value calls the stored procedure. The bool
		/// from the chosen Load call is returned unchanged.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.String keyString)
		{
			// Any access type other than DynamicSQL lands in the else branch, so a new enum value
			// would also be treated as the stored procedure path.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(keyString);
			else
				return LoadByPrimaryKeyStoredProcedure(keyString);
		}
	
		/// <summary>
		/// Same dispatch as the overload above, but the caller picks the access type for this one
		/// call and the connection's setting is ignored. For example, passing DynamicSQL forces the
		/// query path even when the connection is set for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.String keyString)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(keyString);
			else
				return LoadByPrimaryKeyStoredProcedure(keyString);
		}
		
		#region LoadBySearch logic details here
		/// <summary>
		/// Builds a new StringTableQuery filtered on KeyString and passes it to Load. Load stores
		/// it as this entity's query and wires it to the entity before running it.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.String keyString)
		{
			StringTableQuery query = new StringTableQuery();
			// The == operator on the query column builds a where condition rather than comparing
			// strings, so this restricts the load to rows whose KeyString equals the argument.
			query.Where(query.KeyString == keyString);
			// Load replaces the entity's current query field, so after this call the Query
			// property returns this key-filtered query rather than any earlier one.
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored procedure path. The key goes in as the only named parameter, and the procedure
		/// name comes from es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.String keyString)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The procedure receives the key under this parameter name, which matches the key
			// column name. Changing it here means changing what the procedure is called with.
			parms.Add("KeyString",keyString);
			// Here es is the base class member, which is not the same thing as the Es string
			// property declared further down.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#endregion
		
		#region Properties	
		
		#region KeyString
		
		/// <summary>
		/// Maps to StringTable.KeyString
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String KeyString
		{
			// Returns the key column as stored, which can be null on a new entity.
			// LoadByPrimaryKey filters on this same column, and str().KeyString reports a null as
			// an empty string.
			get
			{
				return base.GetSystemString("KeyString");
			}
			
			// The change notification fires only when SetSystemString returns true. Here the
			// notification name matches the column name, unlike the lowercase language columns
			// below.
			set
			{
				if(base.SetSystemString("KeyString", value))
					this.OnPropertyChanged("KeyString");
			}
		}
		#endregion
		
		#region En
		
		/// <summary>
		/// Maps to StringTable.en
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String En
		{
			get
			{
				// Storage uses the lowercase column name en. The property, the esStrings member
				// and the SetProperty case label all use En.
				return base.GetSystemString("en");
			}
			
			set
			{
				// OnPropertyChanged receives the property name En, not the column name en.
				// Renaming either side means updating both string literals in this setter.
				if(base.SetSystemString("en", value))
					this.OnPropertyChanged("En");
			}
		}
		#endregion
		
		#region CalledBy
		
		/// <summary>
		/// Maps to StringTable.CalledBy
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String CalledBy
		{
			get
			{
				// A plain text column read the same way as the language columns, so it can also
				// come back null.
				return base.GetSystemString("CalledBy");
			}
			
			set
			{
				// A null assigned here goes straight to SetSystemString. Only the str().CalledBy
				// path turns an empty string into null first.
				if(base.SetSystemString("CalledBy", value))
					this.OnPropertyChanged("CalledBy");
			}
		}
		#endregion
		
		#region Fr
		
		/// <summary>
		/// Maps to StringTable.fr
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Fr
		{
			get
			{
				// Reads column fr. For example, after str().Fr = "" the column holds null, so this
				// getter returns null while str().Fr returns an empty string.
				return base.GetSystemString("fr");
			}
			
			set
			{
				// Assigning the same reference again still calls SetSystemString. Whether an event
				// follows depends only on that call's bool result.
				if(base.SetSystemString("fr", value))
					this.OnPropertyChanged("Fr");
			}
		}
		#endregion
		
		#region Sp
		
		/// <summary>
		/// Maps to StringTable.sp
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Sp
		{
			get
			{
				// Reads column sp. The SetProperty switch reaches this property only through the
				// case label "Sp", and C# string switches match case-sensitively.
				return base.GetSystemString("sp");
			}
			
			set
			{
				// The storage key sp and the event name Sp differ only in case; the two strings
				// are kept side by side in this setter.
				if(base.SetSystemString("sp", value))
					this.OnPropertyChanged("Sp");
			}
		}
		#endregion
		
		#region De
		
		/// <summary>
		/// Maps to StringTable.de
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String De
		{
			get
			{
				// Null values of this property are left out of data contract output, because the
				// DataMember attribute sets EmitDefaultValue to false.
				return base.GetSystemString("de");
			}
			
			set
			{
				// Declared virtual. A subclass override is also what str().De and
				// SetProperty("De", ...) reach, since both call through this property.
				if(base.SetSystemString("de", value))
					this.OnPropertyChanged("De");
			}
		}
		#endregion
		
		#region Cs
		
		/// <summary>
		/// Maps to StringTable.cs
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Cs
		{
			get
			{
				// Reads column cs; the wrapper's Cs getter depends on this returning null, not an
				// empty string, for an unset column.
				return base.GetSystemString("cs");
			}
			
			set
			{
				if(base.SetSystemString("cs", value))
					this.OnPropertyChanged("Cs");
			}
		}
		#endregion
		
		#region Ar
		
		/// <summary>
		/// Maps to StringTable.ar
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ar
		{
			get
			{
				// Reads column ar. The value is whatever text was stored, and no trimming or
				// conversion happens here.
				return base.GetSystemString("ar");
			}
			
			set
			{
				// Raises Ar, the property name, when the base setter reports true.
				if(base.SetSystemString("ar", value))
					this.OnPropertyChanged("Ar");
			}
		}
		#endregion
		
		#region Bg
		
		/// <summary>
		/// Maps to StringTable.bg
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Bg
		{
			get
			{
				// Reads column bg from the same base row storage as every other column property,
				// so a loaded row and an edited row are read identically.
				return base.GetSystemString("bg");
			}
			
			set
			{
				if(base.SetSystemString("bg", value))
					this.OnPropertyChanged("Bg");
			}
		}
		#endregion
		
		#region Ca
		
		/// <summary>
		/// Maps to StringTable.ca
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ca
		{
			get
			{
				// Reads column ca. Like all the column getters, it holds no cached copy, so each
				// read goes back to the base storage.
				return base.GetSystemString("ca");
			}
			
			set
			{
				if(base.SetSystemString("ca", value))
					this.OnPropertyChanged("Ca");
			}
		}
		#endregion
		
		#region Zh
		
		/// <summary>
		/// Maps to StringTable.zh
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Zh
		{
			get
			{
				// Reads column zh; the SetProperty case "Zh" writes here through str().Zh, which
				// maps an empty string to null.
				return base.GetSystemString("zh");
			}
			
			set
			{
				if(base.SetSystemString("zh", value))
					this.OnPropertyChanged("Zh");
			}
		}
		#endregion
		
		#region Da
		
		/// <summary>
		/// Maps to StringTable.da
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Da
		{
			get
			{
				// Reads column da. For example, if SetProperties sets "Da" to null, this returns
				// null and str().Da returns an empty string.
				return base.GetSystemString("da");
			}
			
			set
			{
				if(base.SetSystemString("da", value))
					this.OnPropertyChanged("Da");
			}
		}
		#endregion
		
		#region El
		
		/// <summary>
		/// Maps to StringTable.el
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String El
		{
			get
			{
				// Reads column el; the property name El is what change listeners receive when it
				// is set.
				return base.GetSystemString("el");
			}
			
			set
			{
				if(base.SetSystemString("el", value))
					this.OnPropertyChanged("El");
			}
		}
		#endregion
		
		#region Es
		
		/// <summary>
		/// Maps to StringTable.es
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Es
		{
			get
			{
				// Reads column es. This is separate from the base member es that the load methods
				// use for the connection and the procedure name.
				return base.GetSystemString("es");
			}
			
			set
			{
				if(base.SetSystemString("es", value))
					this.OnPropertyChanged("Es");
			}
		}
		#endregion
		
		#region Fi
		
		/// <summary>
		/// Maps to StringTable.fi
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Fi
		{
			get
			{
				// Reads column fi with the same null behaviour as its neighbours.
				return base.GetSystemString("fi");
			}
			
			set
			{
				if(base.SetSystemString("fi", value))
					this.OnPropertyChanged("Fi");
			}
		}
		#endregion
		
		#region He
		
		/// <summary>
		/// Maps to StringTable.he
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String He
		{
			get
			{
				// Reads column he; the esStrings wrapper and the SetProperty case use the
				// capitalised name He.
				return base.GetSystemString("he");
			}
			
			set
			{
				if(base.SetSystemString("he", value))
					this.OnPropertyChanged("He");
			}
		}
		#endregion
		
		#region Hu
		
		/// <summary>
		/// Maps to StringTable.hu
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Hu
		{
			get
			{
				// Reads column hu. Data contract serialization omits it when it is null.
				return base.GetSystemString("hu");
			}
			
			set
			{
				if(base.SetSystemString("hu", value))
					this.OnPropertyChanged("Hu");
			}
		}
		#endregion
		
		#region Is
		
		/// <summary>
		/// Maps to StringTable.is
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Is
		{
			get
			{
				// Reads column is. The capitalised property name Is keeps it clear of the C#
				// keyword is, while the storage key stays lowercase.
				return base.GetSystemString("is");
			}
			
			set
			{
				if(base.SetSystemString("is", value))
					this.OnPropertyChanged("Is");
			}
		}
		#endregion
		
		#region It
		
		/// <summary>
		/// Maps to StringTable.it
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String It
		{
			get
			{
				// Reads column it; the SetProperty dispatch for "It" ends here after the wrapper's
				// empty-to-null step.
				return base.GetSystemString("it");
			}
			
			set
			{
				if(base.SetSystemString("it", value))
					this.OnPropertyChanged("It");
			}
		}
		#endregion
		
		#region Ja
		
		/// <summary>
		/// Maps to StringTable.ja
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ja
		{
			get
			{
				// Reads column ja. Setting str().Ja to "" leaves this column null, not empty.
				return base.GetSystemString("ja");
			}
			
			set
			{
				if(base.SetSystemString("ja", value))
					this.OnPropertyChanged("Ja");
			}
		}
		#endregion
		
		#region Ko
		
		/// <summary>
		/// Maps to StringTable.ko
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ko
		{
			get
			{
				// Reads column ko through the base string accessor, like every column property in
				// this class.
				return base.GetSystemString("ko");
			}
			
			set
			{
				if(base.SetSystemString("ko", value))
					this.OnPropertyChanged("Ko");
			}
		}
		#endregion
		
		#region Nl
		
		/// <summary>
		/// Maps to StringTable.nl
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Nl
		{
			get
			{
				// Reads column nl; the property name and column name differ only in the case of
				// the first letter.
				return base.GetSystemString("nl");
			}
			
			set
			{
				if(base.SetSystemString("nl", value))
					this.OnPropertyChanged("Nl");
			}
		}
		#endregion
		
		#region No
		
		/// <summary>
		/// Maps to StringTable.no
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String No
		{
			get
			{
				// Reads column no. The case label "No" in SetProperty must keep exactly this
				// spelling to reach it.
				return base.GetSystemString("no");
			}
			
			set
			{
				if(base.SetSystemString("no", value))
					this.OnPropertyChanged("No");
			}
		}
		#endregion
		
		#region Pl
		
		/// <summary>
		/// Maps to StringTable.pl
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Pl
		{
			get
			{
				// Reads column pl. A virtual override of this property also changes what str().Pl
				// returns.
				return base.GetSystemString("pl");
			}
			
			set
			{
				if(base.SetSystemString("pl", value))
					this.OnPropertyChanged("Pl");
			}
		}
		#endregion
		
		#region Pt
		
		/// <summary>
		/// Maps to StringTable.pt
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Pt
		{
			get
			{
				// Reads column pt; its notification name is Pt.
				return base.GetSystemString("pt");
			}
			
			set
			{
				if(base.SetSystemString("pt", value))
					this.OnPropertyChanged("Pt");
			}
		}
		#endregion
		
		#region Ro
		
		/// <summary>
		/// Maps to StringTable.ro
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ro
		{
			get
			{
				// Reads column ro. An unset column returns null here.
				return base.GetSystemString("ro");
			}
			
			set
			{
				if(base.SetSystemString("ro", value))
					this.OnPropertyChanged("Ro");
			}
		}
		#endregion
		
		#region Ru
		
		/// <summary>
		/// Maps to StringTable.ru
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ru
		{
			get
			{
				// Reads column ru. The wrapper's Ru getter turns a null from here into an empty
				// string before returning.
				return base.GetSystemString("ru");
			}
			
			set
			{
				if(base.SetSystemString("ru", value))
					this.OnPropertyChanged("Ru");
			}
		}
		#endregion
		
		#region Hr
		
		/// <summary>
		/// Maps to StringTable.hr
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Hr
		{
			get
			{
				// Reads column hr; it is written only through its own setter or the generic
				// SetColumn fallback.
				return base.GetSystemString("hr");
			}
			
			set
			{
				if(base.SetSystemString("hr", value))
					this.OnPropertyChanged("Hr");
			}
		}
		#endregion
		
		#region Sk
		
		/// <summary>
		/// Maps to StringTable.sk
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Sk
		{
			get
			{
				// Reads column sk with the same mapping pattern of lowercase column and
				// capitalised property.
				return base.GetSystemString("sk");
			}
			
			set
			{
				if(base.SetSystemString("sk", value))
					this.OnPropertyChanged("Sk");
			}
		}
		#endregion
		
		#region Sq
		
		/// <summary>
		/// Maps to StringTable.sq
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Sq
		{
			get
			{
				// Reads column sq. Null values are left out when serialized as a data contract.
				return base.GetSystemString("sq");
			}
			
			set
			{
				if(base.SetSystemString("sq", value))
					this.OnPropertyChanged("Sq");
			}
		}
		#endregion
		
		#region Sv
		
		/// <summary>
		/// Maps to StringTable.sv
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Sv
		{
			get
			{
				// Reads column sv; str().Sv and the SetProperty case "Sv" both end in this
				// property.
				return base.GetSystemString("sv");
			}
			
			set
			{
				if(base.SetSystemString("sv", value))
					this.OnPropertyChanged("Sv");
			}
		}
		#endregion
		
		#region Th
		
		/// <summary>
		/// Maps to StringTable.th
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Th
		{
			get
			{
				// Reads column th. For example, setting SetProperty("Th", "") stores null here.
				return base.GetSystemString("th");
			}
			
			set
			{
				if(base.SetSystemString("th", value))
					this.OnPropertyChanged("Th");
			}
		}
		#endregion
		
		#region Tr
		
		/// <summary>
		/// Maps to StringTable.tr
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Tr
		{
			get
			{
				// Reads column tr; the event raised on change is named Tr.
				return base.GetSystemString("tr");
			}
			
			set
			{
				if(base.SetSystemString("tr", value))
					this.OnPropertyChanged("Tr");
			}
		}
		#endregion
		
		#region Ur
		
		/// <summary>
		/// Maps to StringTable.ur
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ur
		{
			get
			{
				// Reads column ur from the base row storage.
				return base.GetSystemString("ur");
			}
			
			set
			{
				if(base.SetSystemString("ur", value))
					this.OnPropertyChanged("Ur");
			}
		}
		#endregion
		
		#region Id
		
		/// <summary>
		/// Maps to StringTable.id
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Id
		{
			get
			{
				// Reads column id. It is a text column like its neighbours; the key lookups in
				// this class use KeyString, not this one.
				return base.GetSystemString("id");
			}
			
			set
			{
				// Raises Id when the base setter reports true. The column name here is lowercase
				// id, unlike the key column's exact-case name.
				if(base.SetSystemString("id", value))
					this.OnPropertyChanged("Id");
			}
		}
		#endregion
		
		#region Uk
		
		/// <summary>
		/// Maps to StringTable.uk
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Uk
		{
			get
			{
				// Reads column uk; like the other language columns, it can be null on a new
				// entity.
				return base.GetSystemString("uk");
			}
			
			set
			{
				if(base.SetSystemString("uk", value))
					this.OnPropertyChanged("Uk");
			}
		}
		#endregion
		
		#region Be
		
		/// <summary>
		/// Maps to StringTable.be
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Be
		{
			get
			{
				// Reads column be. A null from here becomes an empty string in str().Be.
				return base.GetSystemString("be");
			}
			
			set
			{
				if(base.SetSystemString("be", value))
					this.OnPropertyChanged("Be");
			}
		}
		#endregion
		
		#region Sl
		
		/// <summary>
		/// Maps to StringTable.sl
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Sl
		{
			get
			{
				// Reads column sl; the event name is the capitalised Sl.
				return base.GetSystemString("sl");
			}
			
			set
			{
				if(base.SetSystemString("sl", value))
					this.OnPropertyChanged("Sl");
			}
		}
		#endregion
		
		#region Et
		
		/// <summary>
		/// Maps to StringTable.et
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Et
		{
			get
			{
				// Reads column et through the same base accessor as every other column here.
				return base.GetSystemString("et");
			}
			
			set
			{
				if(base.SetSystemString("et", value))
					this.OnPropertyChanged("Et");
			}
		}
		#endregion
		
		#region Lv
		
		/// <summary>
		/// Maps to StringTable.lv
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Lv
		{
			get
			{
				// Reads column lv. SetProperty writes it only for a null or string value.
				return base.GetSystemString("lv");
			}
			
			set
			{
				if(base.SetSystemString("lv", value))
					this.OnPropertyChanged("Lv");
			}
		}
		#endregion
		
		#region Lt
		
		/// <summary>
		/// Maps to StringTable.lt
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Lt
		{
			get
			{
				// Reads column lt; an empty string assigned through str().Lt arrives here as null.
				return base.GetSystemString("lt");
			}
			
			set
			{
				if(base.SetSystemString("lt", value))
					this.OnPropertyChanged("Lt");
			}
		}
		#endregion
		
		#region Fa
		
		/// <summary>
		/// Maps to StringTable.fa
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Fa
		{
			get
			{
				// Reads column fa with no conversion applied to the stored text.
				return base.GetSystemString("fa");
			}
			
			set
			{
				if(base.SetSystemString("fa", value))
					this.OnPropertyChanged("Fa");
			}
		}
		#endregion
		
		#region Vi
		
		/// <summary>
		/// Maps to StringTable.vi
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Vi
		{
			get
			{
				// Reads column vi. Data contract output skips it when it is null.
				return base.GetSystemString("vi");
			}
			
			set
			{
				if(base.SetSystemString("vi", value))
					this.OnPropertyChanged("Vi");
			}
		}
		#endregion
		
		#region Hy
		
		/// <summary>
		/// Maps to StringTable.hy
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Hy
		{
			get
			{
				// Reads column hy; its case label in SetProperty is "Hy".
				return base.GetSystemString("hy");
			}
			
			set
			{
				if(base.SetSystemString("hy", value))
					this.OnPropertyChanged("Hy");
			}
		}
		#endregion
		
		#region Az
		
		/// <summary>
		/// Maps to StringTable.az
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Az
		{
			get
			{
				// Reads column az. The wrapper's Az setter stores null for an empty input.
				return base.GetSystemString("az");
			}
			
			set
			{
				if(base.SetSystemString("az", value))
					this.OnPropertyChanged("Az");
			}
		}
		#endregion
		
		#region Eu
		
		/// <summary>
		/// Maps to StringTable.eu
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Eu
		{
			get
			{
				// Reads column eu; the notification on change carries the name Eu.
				return base.GetSystemString("eu");
			}
			
			set
			{
				if(base.SetSystemString("eu", value))
					this.OnPropertyChanged("Eu");
			}
		}
		#endregion
		
		#region Mk
		
		/// <summary>
		/// Maps to StringTable.mk
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Mk
		{
			get
			{
				// Reads column mk from base row storage.
				return base.GetSystemString("mk");
			}
			
			set
			{
				if(base.SetSystemString("mk", value))
					this.OnPropertyChanged("Mk");
			}
		}
		#endregion
		
		#region Af
		
		/// <summary>
		/// Maps to StringTable.af
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Af
		{
			get
			{
				// Reads column af; it can return null, which str().Af hides as an empty string.
				return base.GetSystemString("af");
			}
			
			set
			{
				if(base.SetSystemString("af", value))
					this.OnPropertyChanged("Af");
			}
		}
		#endregion
		
		#region Ka
		
		/// <summary>
		/// Maps to StringTable.ka
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ka
		{
			get
			{
				// Reads column ka with the same getter pattern as its neighbours.
				return base.GetSystemString("ka");
			}
			
			set
			{
				if(base.SetSystemString("ka", value))
					this.OnPropertyChanged("Ka");
			}
		}
		#endregion
		
		#region Fo
		
		/// <summary>
		/// Maps to StringTable.fo
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Fo
		{
			get
			{
				// Reads column fo. For example, str().Fo = "x" stores "x" here, and reading it
				// back gives "x" from both paths.
				return base.GetSystemString("fo");
			}
			
			set
			{
				if(base.SetSystemString("fo", value))
					this.OnPropertyChanged("Fo");
			}
		}
		#endregion
		
		#region Hi
		
		/// <summary>
		/// Maps to StringTable.hi
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Hi
		{
			get
			{
				// Reads column hi; the property and the SetProperty case share the name Hi.
				return base.GetSystemString("hi");
			}
			
			set
			{
				if(base.SetSystemString("hi", value))
					this.OnPropertyChanged("Hi");
			}
		}
		#endregion
		
		#region Ms
		
		/// <summary>
		/// Maps to StringTable.ms
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ms
		{
			get
			{
				// Reads column ms. The value is null when it was never set.
				return base.GetSystemString("ms");
			}
			
			set
			{
				if(base.SetSystemString("ms", value))
					this.OnPropertyChanged("Ms");
			}
		}
		#endregion
		
		#region Kk
		
		/// <summary>
		/// Maps to StringTable.kk
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Kk
		{
			get
			{
				// Reads column kk; virtual, so overrides are seen by the wrapper and by
				// SetProperty.
				return base.GetSystemString("kk");
			}
			
			set
			{
				if(base.SetSystemString("kk", value))
					this.OnPropertyChanged("Kk");
			}
		}
		#endregion
		
		#region Ky
		
		/// <summary>
		/// Maps to StringTable.ky
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ky
		{
			get
			{
				// Reads column ky with the lowercase storage key.
				return base.GetSystemString("ky");
			}
			
			set
			{
				if(base.SetSystemString("ky", value))
					this.OnPropertyChanged("Ky");
			}
		}
		#endregion
		
		#region Sw
		
		/// <summary>
		/// Maps to StringTable.sw
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Sw
		{
			get
			{
				// Reads column sw. The event name raised on change is Sw.
				return base.GetSystemString("sw");
			}
			
			set
			{
				if(base.SetSystemString("sw", value))
					this.OnPropertyChanged("Sw");
			}
		}
		#endregion
		
		#region Uz
		
		/// <summary>
		/// Maps to StringTable.uz
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Uz
		{
			get
			{
				// Reads column uz through the base string accessor.
				return base.GetSystemString("uz");
			}
			
			set
			{
				if(base.SetSystemString("uz", value))
					this.OnPropertyChanged("Uz");
			}
		}
		#endregion
		
		#region Tt
		
		/// <summary>
		/// Maps to StringTable.tt
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Tt
		{
			get
			{
				// Reads column tt; an empty string set through str().Tt is stored as null.
				return base.GetSystemString("tt");
			}
			
			set
			{
				if(base.SetSystemString("tt", value))
					this.OnPropertyChanged("Tt");
			}
		}
		#endregion
		
		#region Pa
		
		/// <summary>
		/// Maps to StringTable.pa
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Pa
		{
			get
			{
				// Reads column pa. Data contract output omits it when it is null.
				return base.GetSystemString("pa");
			}
			
			set
			{
				if(base.SetSystemString("pa", value))
					this.OnPropertyChanged("Pa");
			}
		}
		#endregion
		
		#region Gu
		
		/// <summary>
		/// Maps to StringTable.gu
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Gu
		{
			get
			{
				// Reads column gu; its SetProperty case label is "Gu".
				return base.GetSystemString("gu");
			}
			
			set
			{
				if(base.SetSystemString("gu", value))
					this.OnPropertyChanged("Gu");
			}
		}
		#endregion
		
		#region Ta
		
		/// <summary>
		/// Maps to StringTable.ta
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Ta
		{
			get
			{
				// Reads column ta with the same null handling as the other columns.
				return base.GetSystemString("ta");
			}
			
			set
			{
				if(base.SetSystemString("ta", value))
					this.OnPropertyChanged("Ta");
			}
		}
		#endregion
		
		#region Te
		
		/// <summary>
		/// Maps to StringTable.te
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Te
		{
			get
			{
				// Reads column te; the wrapper reports a null from here as an empty string.
				return base.GetSystemString("te");
			}
			
			set
			{
				if(base.SetSystemString("te", value))
					this.OnPropertyChanged("Te");
			}
		}
		#endregion
		
		#region Kn
		
		/// <summary>
		/// Maps to StringTable.kn
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Kn
		{
			get
			{
				// Reads column kn under its lowercase name.
				return base.GetSystemString("kn");
			}
			
			set
			{
				if(base.SetSystemString("kn", value))
					this.OnPropertyChanged("Kn");
			}
		}
		#endregion
		
		#region Mr
		
		/// <summary>
		/// Maps to StringTable.mr
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Mr
		{
			get
			{
				// Reads column mr; it is raised as Mr on change.
				return base.GetSystemString("mr");
			}
			
			set
			{
				if(base.SetSystemString("mr", value))
					this.OnPropertyChanged("Mr");
			}
		}
		#endregion
		
		#region Sa
		
		/// <summary>
		/// Maps to StringTable.sa
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Sa
		{
			get
			{
				// Reads column sa. For example, SetProperty("Sa", null) sets it to null through
				// the wrapper.
				return base.GetSystemString("sa");
			}
			
			set
			{
				if(base.SetSystemString("sa", value))
					this.OnPropertyChanged("Sa");
			}
		}
		#endregion
		
		#region Mn
		
		/// <summary>
		/// Maps to StringTable.mn
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Mn
		{
			get
			{
				// Reads column mn from base row storage.
				return base.GetSystemString("mn");
			}
			
			set
			{
				if(base.SetSystemString("mn", value))
					this.OnPropertyChanged("Mn");
			}
		}
		#endregion
		
		#region Gl
		
		/// <summary>
		/// Maps to StringTable.gl
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Gl
		{
			get
			{
				// Reads column gl with the usual lowercase key.
				return base.GetSystemString("gl");
			}
			
			set
			{
				if(base.SetSystemString("gl", value))
					this.OnPropertyChanged("Gl");
			}
		}
		#endregion
		
		#region Kok
		
		/// <summary>
		/// Maps to StringTable.kok
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Kok
		{
			get
			{
				// Reads column kok, one of the three-letter column names; it follows the same
				// pattern as the two-letter ones.
				return base.GetSystemString("kok");
			}
			
			set
			{
				// Raises Kok, which differs from the storage key kok only in the first letter's
				// case.
				if(base.SetSystemString("kok", value))
					this.OnPropertyChanged("Kok");
			}
		}
		#endregion
		
		#region Syr
		
		/// <summary>
		/// Maps to StringTable.syr
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Syr
		{
			get
			{
				// Reads column syr, another three-letter column handled exactly like the rest.
				return base.GetSystemString("syr");
			}
			
			set
			{
				if(base.SetSystemString("syr", value))
					this.OnPropertyChanged("Syr");
			}
		}
		#endregion
		
		#region Dv
		
		/// <summary>
		/// Maps to StringTable.dv
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Dv
		{
			get
			{
				// Reads column dv; an unset value comes back null.
				return base.GetSystemString("dv");
			}
			
			set
			{
				if(base.SetSystemString("dv", value))
					this.OnPropertyChanged("Dv");
			}
		}
		#endregion
		
		#region Iv
		
		/// <summary>
		/// Maps to StringTable.iv
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Iv
		{
			get
			{
				// Reads column iv through the base string accessor.
				return base.GetSystemString("iv");
			}
			
			set
			{
				if(base.SetSystemString("iv", value))
					this.OnPropertyChanged("Iv");
			}
		}
		#endregion
		
		#region Sr
		
		/// <summary>
		/// Maps to StringTable.sr
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Sr
		{
			get
			{
				// Reads column sr; the SetProperty case "Sr" reaches it through str().Sr.
				return base.GetSystemString("sr");
			}
			
			set
			{
				if(base.SetSystemString("sr", value))
					this.OnPropertyChanged("Sr");
			}
		}
		#endregion
		
		#region Nb
		
		/// <summary>
		/// Maps to StringTable.nb
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.String Nb
		{
			get
			{
				// Reads column nb, the last column property. The wrapper and the SetProperty
				// switch end with it as well.
				return base.GetSystemString("nb");
			}
			
			set
			{
				// Raises Nb when the base setter reports true, the same rule as every setter
				// above.
				if(base.SetSystemString("nb", value))
					this.OnPropertyChanged("Nb");
			}
		}
		#endregion
		

		#endregion
		
		#region Query Logic
		/// <summary>
		/// Prepares a query for use by this entity. Both Load and the Query getter call it right
		/// after putting a query in the field.
		/// </summary>
		protected void InitQuery(StringTableQuery query)
		{
			// Points the query's load callback at this entity's OnQueryLoaded, so loading the
			// query goes back through this entity.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A connection is copied from the entity only when the query has none. A query that
			// already has its own connection keeps it.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
			}
		}
		#endregion
	
		/// <summary>
		/// Left out of data contract serialization, so a deserialized entity starts with no query,
		/// and Query builds a new one on demand.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private StringTableQuery query;		
		
		/// <summary>
		/// Runs a caller-built query as this entity's load. The order matters: the field is set
		/// first, so the Query getter below sees a non-null field and returns this query instead of
		/// building an empty one.
		/// </summary>
		public bool Load(StringTableQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// Reads through the Query property rather than the parameter. Because the field was
			// just set, it returns the same object already wired by InitQuery.
			return this.Query.Load();
		}
		
		#region esStrings		
		
		/// <summary>
		/// Text-facing view of one entity. Each getter returns an empty string where the column is
		/// null, and each setter stores null where it is given null or an empty string, so callers
		/// never see null through this wrapper.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Holds the entity reference for life. Every property reads and writes through that
			/// entity's virtual column properties, not through the storage directly.
			/// </summary>
			public esStrings(esStringTable entity)
			{
				this.entity = entity;
			}
			
			public System.String KeyString
			{
				get
				{
					System.String data = entity.KeyString;
					// Example: a new entity with no key gives data == null, so this returns an
					// empty string. A stored key "abc" comes back as "abc", since Convert.ToString
					// of a string returns that string.
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A null or an empty string both end as null in the key column. For example,
					// KeyString = "" stores null, and reading it back through this wrapper gives
					// "".
					if(value == null || value.Length == 0) 
						entity.KeyString = null;
					else
						entity.KeyString = System.Convert.ToString(value);
				}
			}
			
			public System.String En
			{
				get
				{
					System.String data = entity.En;
					// Same mapping as KeyString: a null En column reads as an empty string here,
					// while entity.En itself still returns null.
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Length is tested only after the null check. The || stops at a null value, so
					// no null dereference occurs.
					if(value == null || value.Length == 0) 
						entity.En = null;
					else
						entity.En = System.Convert.ToString(value);
				}
			}
			
			public System.String CalledBy
			{
				get
				{
					System.String data = entity.CalledBy;
					// An unset CalledBy reads as an empty string through the wrapper.
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears CalledBy to null rather than storing an empty string, so
					// "" and null end the same in storage.
					if(value == null || value.Length == 0) 
						entity.CalledBy = null;
					else
						entity.CalledBy = System.Convert.ToString(value);
				}
			}
			
			public System.String Fr
			{
				get
				{
					System.String data = entity.Fr;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Whitespace is not treated as empty. For example, Fr = " " stores a single
					// space, while Fr = "" stores null.
					if(value == null || value.Length == 0) 
						entity.Fr = null;
					else
						entity.Fr = System.Convert.ToString(value);
				}
			}
			
			public System.String Sp
			{
				get
				{
					System.String data = entity.Sp;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sp = null;
					else
						entity.Sp = System.Convert.ToString(value);
				}
			}
			
			public System.String De
			{
				get
				{
					System.String data = entity.De;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.De = null;
					else
						entity.De = System.Convert.ToString(value);
				}
			}
			
			public System.String Cs
			{
				get
				{
					System.String data = entity.Cs;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Goes through entity.Cs, so the entity setter's change notification still
					// fires when its base call reports true.
					if(value == null || value.Length == 0) 
						entity.Cs = null;
					else
						entity.Cs = System.Convert.ToString(value);
				}
			}
			
			public System.String Ar
			{
				get
				{
					System.String data = entity.Ar;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ar = null;
					else
						entity.Ar = System.Convert.ToString(value);
				}
			}
			
			public System.String Bg
			{
				get
				{
					System.String data = entity.Bg;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Bg = null;
					else
						entity.Bg = System.Convert.ToString(value);
				}
			}
			
			public System.String Ca
			{
				get
				{
					System.String data = entity.Ca;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ca = null;
					else
						entity.Ca = System.Convert.ToString(value);
				}
			}
			
			public System.String Zh
			{
				get
				{
					System.String data = entity.Zh;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Writes go through the virtual entity.Zh; a subclass override of Zh also sees
					// values set here.
					if(value == null || value.Length == 0) 
						entity.Zh = null;
					else
						entity.Zh = System.Convert.ToString(value);
				}
			}
			
			public System.String Da
			{
				get
				{
					System.String data = entity.Da;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Da = null;
					else
						entity.Da = System.Convert.ToString(value);
				}
			}
			
			public System.String El
			{
				get
				{
					System.String data = entity.El;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.El = null;
					else
						entity.El = System.Convert.ToString(value);
				}
			}
			
			public System.String Es
			{
				get
				{
					System.String data = entity.Es;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Es = null;
					else
						entity.Es = System.Convert.ToString(value);
				}
			}
			
			public System.String Fi
			{
				get
				{
					System.String data = entity.Fi;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Fi = null;
					else
						entity.Fi = System.Convert.ToString(value);
				}
			}
			
			public System.String He
			{
				get
				{
					System.String data = entity.He;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.He = null;
					else
						entity.He = System.Convert.ToString(value);
				}
			}
			
			public System.String Hu
			{
				get
				{
					System.String data = entity.Hu;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Hu = null;
					else
						entity.Hu = System.Convert.ToString(value);
				}
			}
			
			public System.String Is
			{
				get
				{
					System.String data = entity.Is;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For example, Is = "" makes the entity's Is property null, and this getter
					// then returns "".
					if(value == null || value.Length == 0) 
						entity.Is = null;
					else
						entity.Is = System.Convert.ToString(value);
				}
			}
			
			public System.String It
			{
				get
				{
					System.String data = entity.It;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.It = null;
					else
						entity.It = System.Convert.ToString(value);
				}
			}
			
			public System.String Ja
			{
				get
				{
					System.String data = entity.Ja;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ja = null;
					else
						entity.Ja = System.Convert.ToString(value);
				}
			}
			
			public System.String Ko
			{
				get
				{
					System.String data = entity.Ko;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ko = null;
					else
						entity.Ko = System.Convert.ToString(value);
				}
			}
			
			public System.String Nl
			{
				get
				{
					System.String data = entity.Nl;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Nl = null;
					else
						entity.Nl = System.Convert.ToString(value);
				}
			}
			
			public System.String No
			{
				get
				{
					System.String data = entity.No;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// No = null and No = "" give the same stored result, a null column.
					if(value == null || value.Length == 0) 
						entity.No = null;
					else
						entity.No = System.Convert.ToString(value);
				}
			}
			
			public System.String Pl
			{
				get
				{
					System.String data = entity.Pl;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Pl = null;
					else
						entity.Pl = System.Convert.ToString(value);
				}
			}
			
			public System.String Pt
			{
				get
				{
					System.String data = entity.Pt;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Pt = null;
					else
						entity.Pt = System.Convert.ToString(value);
				}
			}
			
			public System.String Ro
			{
				get
				{
					System.String data = entity.Ro;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ro = null;
					else
						entity.Ro = System.Convert.ToString(value);
				}
			}
			
			public System.String Ru
			{
				get
				{
					System.String data = entity.Ru;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ru = null;
					else
						entity.Ru = System.Convert.ToString(value);
				}
			}
			
			public System.String Hr
			{
				get
				{
					System.String data = entity.Hr;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Hr = null;
					else
						entity.Hr = System.Convert.ToString(value);
				}
			}
			
			public System.String Sk
			{
				get
				{
					System.String data = entity.Sk;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sk = null;
					else
						entity.Sk = System.Convert.ToString(value);
				}
			}
			
			public System.String Sq
			{
				get
				{
					System.String data = entity.Sq;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sq = null;
					else
						entity.Sq = System.Convert.ToString(value);
				}
			}
			
			public System.String Sv
			{
				get
				{
					System.String data = entity.Sv;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sv = null;
					else
						entity.Sv = System.Convert.ToString(value);
				}
			}
			
			public System.String Th
			{
				get
				{
					System.String data = entity.Th;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Th = null;
					else
						entity.Th = System.Convert.ToString(value);
				}
			}
			
			public System.String Tr
			{
				get
				{
					System.String data = entity.Tr;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Tr = null;
					else
						entity.Tr = System.Convert.ToString(value);
				}
			}
			
			public System.String Ur
			{
				get
				{
					System.String data = entity.Ur;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ur = null;
					else
						entity.Ur = System.Convert.ToString(value);
				}
			}
			
			public System.String Id
			{
				get
				{
					System.String data = entity.Id;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Id behaves like every other column here; there is no special key handling,
					// which applies to KeyString only.
					if(value == null || value.Length == 0) 
						entity.Id = null;
					else
						entity.Id = System.Convert.ToString(value);
				}
			}
			
			public System.String Uk
			{
				get
				{
					System.String data = entity.Uk;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Uk = null;
					else
						entity.Uk = System.Convert.ToString(value);
				}
			}
			
			public System.String Be
			{
				get
				{
					System.String data = entity.Be;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Be = null;
					else
						entity.Be = System.Convert.ToString(value);
				}
			}
			
			public System.String Sl
			{
				get
				{
					System.String data = entity.Sl;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sl = null;
					else
						entity.Sl = System.Convert.ToString(value);
				}
			}
			
			public System.String Et
			{
				get
				{
					System.String data = entity.Et;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Et = null;
					else
						entity.Et = System.Convert.ToString(value);
				}
			}
			
			public System.String Lv
			{
				get
				{
					System.String data = entity.Lv;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Lv = null;
					else
						entity.Lv = System.Convert.ToString(value);
				}
			}
			
			public System.String Lt
			{
				get
				{
					System.String data = entity.Lt;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Lt = null;
					else
						entity.Lt = System.Convert.ToString(value);
				}
			}
			
			public System.String Fa
			{
				get
				{
					System.String data = entity.Fa;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Fa = null;
					else
						entity.Fa = System.Convert.ToString(value);
				}
			}
			
			public System.String Vi
			{
				get
				{
					System.String data = entity.Vi;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Vi = null;
					else
						entity.Vi = System.Convert.ToString(value);
				}
			}
			
			public System.String Hy
			{
				get
				{
					System.String data = entity.Hy;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Hy = null;
					else
						entity.Hy = System.Convert.ToString(value);
				}
			}
			
			public System.String Az
			{
				get
				{
					System.String data = entity.Az;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Az = null;
					else
						entity.Az = System.Convert.ToString(value);
				}
			}
			
			public System.String Eu
			{
				get
				{
					System.String data = entity.Eu;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Eu = null;
					else
						entity.Eu = System.Convert.ToString(value);
				}
			}
			
			public System.String Mk
			{
				get
				{
					System.String data = entity.Mk;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Mk = null;
					else
						entity.Mk = System.Convert.ToString(value);
				}
			}
			
			public System.String Af
			{
				get
				{
					System.String data = entity.Af;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Af = null;
					else
						entity.Af = System.Convert.ToString(value);
				}
			}
			
			public System.String Ka
			{
				get
				{
					System.String data = entity.Ka;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ka = null;
					else
						entity.Ka = System.Convert.ToString(value);
				}
			}
			
			public System.String Fo
			{
				get
				{
					System.String data = entity.Fo;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Fo = null;
					else
						entity.Fo = System.Convert.ToString(value);
				}
			}
			
			public System.String Hi
			{
				get
				{
					System.String data = entity.Hi;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Hi = null;
					else
						entity.Hi = System.Convert.ToString(value);
				}
			}
			
			public System.String Ms
			{
				get
				{
					System.String data = entity.Ms;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ms = null;
					else
						entity.Ms = System.Convert.ToString(value);
				}
			}
			
			public System.String Kk
			{
				get
				{
					System.String data = entity.Kk;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Kk = null;
					else
						entity.Kk = System.Convert.ToString(value);
				}
			}
			
			public System.String Ky
			{
				get
				{
					System.String data = entity.Ky;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ky = null;
					else
						entity.Ky = System.Convert.ToString(value);
				}
			}
			
			public System.String Sw
			{
				get
				{
					System.String data = entity.Sw;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sw = null;
					else
						entity.Sw = System.Convert.ToString(value);
				}
			}
			
			public System.String Uz
			{
				get
				{
					System.String data = entity.Uz;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Uz = null;
					else
						entity.Uz = System.Convert.ToString(value);
				}
			}
			
			public System.String Tt
			{
				get
				{
					System.String data = entity.Tt;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Tt = null;
					else
						entity.Tt = System.Convert.ToString(value);
				}
			}
			
			public System.String Pa
			{
				get
				{
					System.String data = entity.Pa;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Pa = null;
					else
						entity.Pa = System.Convert.ToString(value);
				}
			}
			
			public System.String Gu
			{
				get
				{
					System.String data = entity.Gu;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Gu = null;
					else
						entity.Gu = System.Convert.ToString(value);
				}
			}
			
			public System.String Ta
			{
				get
				{
					System.String data = entity.Ta;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ta = null;
					else
						entity.Ta = System.Convert.ToString(value);
				}
			}
			
			public System.String Te
			{
				get
				{
					System.String data = entity.Te;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Te = null;
					else
						entity.Te = System.Convert.ToString(value);
				}
			}
			
			public System.String Kn
			{
				get
				{
					System.String data = entity.Kn;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Kn = null;
					else
						entity.Kn = System.Convert.ToString(value);
				}
			}
			
			public System.String Mr
			{
				get
				{
					System.String data = entity.Mr;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Mr = null;
					else
						entity.Mr = System.Convert.ToString(value);
				}
			}
			
			public System.String Sa
			{
				get
				{
					System.String data = entity.Sa;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sa = null;
					else
						entity.Sa = System.Convert.ToString(value);
				}
			}
			
			public System.String Mn
			{
				get
				{
					System.String data = entity.Mn;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Mn = null;
					else
						entity.Mn = System.Convert.ToString(value);
				}
			}
			
			public System.String Gl
			{
				get
				{
					System.String data = entity.Gl;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Gl = null;
					else
						entity.Gl = System.Convert.ToString(value);
				}
			}
			
			public System.String Kok
			{
				get
				{
					System.String data = entity.Kok;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The three-letter Kok column uses the same null and empty mapping as the
					// two-letter columns.
					if(value == null || value.Length == 0) 
						entity.Kok = null;
					else
						entity.Kok = System.Convert.ToString(value);
				}
			}
			
			public System.String Syr
			{
				get
				{
					System.String data = entity.Syr;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Syr = null;
					else
						entity.Syr = System.Convert.ToString(value);
				}
			}
			
			public System.String Dv
			{
				get
				{
					System.String data = entity.Dv;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Dv = null;
					else
						entity.Dv = System.Convert.ToString(value);
				}
			}
			
			public System.String Iv
			{
				get
				{
					System.String data = entity.Iv;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Iv = null;
					else
						entity.Iv = System.Convert.ToString(value);
				}
			}
			
			public System.String Sr
			{
				get
				{
					System.String data = entity.Sr;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sr = null;
					else
						entity.Sr = System.Convert.ToString(value);
				}
			}
			
			public System.String Nb
			{
				get
				{
					System.String data = entity.Nb;
					return (data == null)? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Nb = null;
					else
						entity.Nb = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// The entity set by the constructor. It is the only state the wrapper holds, so two
			/// wrappers over one entity show the same values.
			/// </summary>
			private esStringTable entity;
		}
		#endregion
		
		/// <summary>
		/// Returns the cached wrapper and creates it on first call. Later calls return the same
		/// instance, until deserialization clears the non-serialized field.
		/// </summary>
		public esStrings str()
		{
			if(esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. Keys are
		/// cast to string by the foreach, so a non-string key throws an InvalidCastException.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				// If SetProperty throws for an unknown name, the entries already applied stay set
				// and the remaining ones are not applied.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		///<summary>
		/// Sets the value for the specified property.
		///</summary>
		///<param name="name">
		///This can be any <see cref='EntitySpaces.Interfaces.esColumnMetadata.PropertyName'/>
		///</param>
		///<param name="value">
		///An acceptable reference value for the property as specified by the <see cref="EntitySpaces.Interfaces.esColumnMetadata"/>
		///</param>
		public override void SetProperty(string name, object value)
		{
			// The metadata lookup by property name decides the path. Known names go to the typed
			// switch, and any other name is tried as a raw column through ContainsColumn and
			// SetColumn, or raises an exception naming it.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{				
				// Only null or string values reach the switch, so each case's cast to string
				// cannot fail.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{
						// Case labels are the property names, matched case-sensitively by the C#
						// string switch. For example, "keystring" would not match this label.
						case "KeyString":
							// Goes through str(), so "" becomes a null key and a non-empty string
							// is stored as is.
							this.str().KeyString = (System.String)value;
							break;
						// The label is the property name En, not the column name en that the
						// entity stores under.
						case "En":
							this.str().En = (System.String)value;
							break;
						// CalledBy gets the same empty-to-null treatment as the language columns.
						case "CalledBy":
							this.str().CalledBy = (System.String)value;
							break;
						// For example, SetProperty("Fr", "") clears column fr to null.
						case "Fr":
							this.str().Fr = (System.String)value;
							break;
						// Sp maps to column sp through the entity property.
						case "Sp":
							this.str().Sp = (System.String)value;
							break;
						case "De":
							this.str().De = (System.String)value;
							break;
						case "Cs":
							this.str().Cs = (System.String)value;
							break;
						case "Ar":
							this.str().Ar = (System.String)value;
							break;
						case "Bg":
							this.str().Bg = (System.String)value;
							break;
						// For example, SetProperty("Ca", null) stores null directly, since the
						// wrapper treats null like an empty string.
						case "Ca":
							this.str().Ca = (System.String)value;
							break;
						case "Zh":
							this.str().Zh = (System.String)value;
							break;
						case "Da":
							this.str().Da = (System.String)value;
							break;
						case "El":
							this.str().El = (System.String)value;
							break;
						case "Es":
							this.str().Es = (System.String)value;
							break;
						case "Fi":
							this.str().Fi = (System.String)value;
							break;
						case "He":
							this.str().He = (System.String)value;
							break;
						case "Hu":
							this.str().Hu = (System.String)value;
							break;
						// The label Is reaches the capitalised property that stores under column
						// is.
						case "Is":
							this.str().Is = (System.String)value;
							break;
						case "It":
							this.str().It = (System.String)value;
							break;
						case "Ja":
							this.str().Ja = (System.String)value;
							break;
						case "Ko":
							this.str().Ko = (System.String)value;
							break;
						case "Nl":
							this.str().Nl = (System.String)value;
							break;
						// For example, SetProperty("No", "x") stores "x" in column no.
						case "No":
							this.str().No = (System.String)value;
							break;
						case "Pl":
							this.str().Pl = (System.String)value;
							break;
						case "Pt":
							this.str().Pt = (System.String)value;
							break;
						case "Ro":
							this.str().Ro = (System.String)value;
							break;
						case "Ru":
							this.str().Ru = (System.String)value;
							break;
						case "Hr":
							this.str().Hr = (System.String)value;
							break;
						case "Sk":
							this.str().Sk = (System.String)value;
							break;
						case "Sq":
							this.str().Sq = (System.String)value;
							break;
						case "Sv":
							this.str().Sv = (System.String)value;
							break;
						case "Th":
							this.str().Th = (System.String)value;
							break;
						case "Tr":
							this.str().Tr = (System.String)value;
							break;
						case "Ur":
							this.str().Ur = (System.String)value;
							break;
						// The label Id reaches an ordinary text column, separate from the key
						// handled by the KeyString case.
						case "Id":
							this.str().Id = (System.String)value;
							break;
						case "Uk":
							this.str().Uk = (System.String)value;
							break;
						case "Be":
							this.str().Be = (System.String)value;
							break;
						case "Sl":
							this.str().Sl = (System.String)value;
							break;
						case "Et":
							this.str().Et = (System.String)value;
							break;
						case "Lv":
							this.str().Lv = (System.String)value;
							break;
						case "Lt":
							this.str().Lt = (System.String)value;
							break;
						case "Fa":
							this.str().Fa = (System.String)value;
							break;
						case "Vi":
							this.str().Vi = (System.String)value;
							break;
						case "Hy":
							this.str().Hy = (System.String)value;
							break;
						case "Az":
							this.str().Az = (System.String)value;
							break;
						case "Eu":
							this.str().Eu = (System.String)value;
							break;
						case "Mk":
							this.str().Mk = (System.String)value;
							break;
						case "Af":
							this.str().Af = (System.String)value;
							break;
						case "Ka":
							this.str().Ka = (System.String)value;
							break;
						case "Fo":
							this.str().Fo = (System.String)value;
							break;
						case "Hi":
							this.str().Hi = (System.String)value;
							break;
						case "Ms":
							this.str().Ms = (System.String)value;
							break;
						case "Kk":
							this.str().Kk = (System.String)value;
							break;
						case "Ky":
							this.str().Ky = (System.String)value;
							break;
						case "Sw":
							this.str().Sw = (System.String)value;
							break;
						case "Uz":
							this.str().Uz = (System.String)value;
							break;
						case "Tt":
							this.str().Tt = (System.String)value;
							break;
						case "Pa":
							this.str().Pa = (System.String)value;
							break;
						case "Gu":
							this.str().Gu = (System.String)value;
							break;
						case "Ta":
							this.str().Ta = (System.String)value;
							break;
						case "Te":
							this.str().Te = (System.String)value;
							break;
						case "Kn":
							this.str().Kn = (System.String)value;
							break;
						case "Mr":
							this.str().Mr = (System.String)value;
							break;
						case "Sa":
							this.str().Sa = (System.String)value;
							break;
						case "Mn":
							this.str().Mn = (System.String)value;
							break;
						case "Gl":
							this.str().Gl = (System.String)value;
							break;
						// Three-letter labels work the same as the two-letter ones.
						case "Kok":
							this.str().Kok = (System.String)value;
							break;
						case "Syr":
							this.str().Syr = (System.String)value;
							break;
						case "Dv":
							this.str().Dv = (System.String)value;
							break;
						case "Iv":
							this.str().Iv = (System.String)value;
							break;
						case "Sr":
							this.str().Sr = (System.String)value;
							break;
						// The last case. A known property without a label here would match no
						// case.
						case "Nb":
							this.str().Nb = (System.String)value;
							break;
					}
				}
			}
			else
			{
				// Use loosely typed
				if(this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new System.Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#region IMetadata
		
		/// <summary>
		/// Each access returns StringTableMetadata.Meta(). SetProperty's FindByPropertyName check
		/// relies on it.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return StringTableMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Lazily created query shared with Load. After a Load the getter returns the loaded query,
		/// otherwise it builds and wires a fresh one.
		/// </summary>
		public StringTableQuery Query
		{
			get
			{
				// The field is null on a new entity and after deserialization, because
				// IgnoreDataMember leaves it out.
				if(this.query == null)
				{
					this.query = new StringTableQuery();
					// Wires the new query the same way Load does, so a query from this getter also
					// uses this entity's connection and load callback.
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		#endregion
	}
}
