/*
 * Exposes the StringTable columns as esQueryItem objects, for use in queries built on this
 * esDynamicQuery. Each property getter wraps three things into a new esQueryItem: this query, a
 * fixed column name string and esSystemType.String. Because of that, the class holds no state of
 * its own beyond what esDynamicQuery carries. Meta ties the query to StringTableMetadata, the same
 * metadata the collection reports, so every column string here has to agree with that metadata.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.Languages
{
	[Serializable]
	abstract public class esStringTableQuery : esDynamicQuery
	{
		/// <summary>
		/// Shares its source with esStringTableCollection.Meta. If a column is renamed in the
		/// metadata, the matching string below must change with it.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return StringTableMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// No item is cached: every read of this property builds a separate esQueryItem bound to
		/// this query instance.
		/// </summary>
		public esQueryItem KeyString
		{
			get
			{
				// Here the column string matches the property name letter for letter. Most of the
				// properties below differ from their string in case.
				return new esQueryItem(this, "KeyString", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// The property is spelled En, but the item is built from "en". The string argument, not
		/// the property name, is what names the column.
		/// </summary>
		public esQueryItem En
		{
			get
			{
				return new esQueryItem(this, "en", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// Like KeyString, this keeps the mixed-case string "CalledBy" rather than the lower-case
		/// form the short columns use.
		/// </summary>
		public esQueryItem CalledBy
		{
			get
			{
				return new esQueryItem(this, "CalledBy", esSystemType.String);
			}
		} 
		
		public esQueryItem Fr
		{
			get
			{
				// Every item in this class is typed esSystemType.String, so values compared
				// against these columns are treated as strings.
				return new esQueryItem(this, "fr", esSystemType.String);
			}
		} 
		
		public esQueryItem Sp
		{
			get
			{
				return new esQueryItem(this, "sp", esSystemType.String);
			}
		} 
		
		public esQueryItem De
		{
			get
			{
				return new esQueryItem(this, "de", esSystemType.String);
			}
		} 
		
		public esQueryItem Cs
		{
			get
			{
				return new esQueryItem(this, "cs", esSystemType.String);
			}
		} 
		
		public esQueryItem Ar
		{
			get
			{
				return new esQueryItem(this, "ar", esSystemType.String);
			}
		} 
		
		public esQueryItem Bg
		{
			get
			{
				return new esQueryItem(this, "bg", esSystemType.String);
			}
		} 
		
		public esQueryItem Ca
		{
			get
			{
				return new esQueryItem(this, "ca", esSystemType.String);
			}
		} 
		
		public esQueryItem Zh
		{
			get
			{
				return new esQueryItem(this, "zh", esSystemType.String);
			}
		} 
		
		public esQueryItem Da
		{
			get
			{
				return new esQueryItem(this, "da", esSystemType.String);
			}
		} 
		
		public esQueryItem El
		{
			get
			{
				return new esQueryItem(this, "el", esSystemType.String);
			}
		} 
		
		public esQueryItem Es
		{
			get
			{
				return new esQueryItem(this, "es", esSystemType.String);
			}
		} 
		
		public esQueryItem Fi
		{
			get
			{
				return new esQueryItem(this, "fi", esSystemType.String);
			}
		} 
		
		public esQueryItem He
		{
			get
			{
				return new esQueryItem(this, "he", esSystemType.String);
			}
		} 
		
		public esQueryItem Hu
		{
			get
			{
				return new esQueryItem(this, "hu", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// A property named Is compiles because C# keywords are lower case. The column string "is"
		/// is an ordinary argument and clashes with nothing.
		/// </summary>
		public esQueryItem Is
		{
			get
			{
				return new esQueryItem(this, "is", esSystemType.String);
			}
		} 
		
		public esQueryItem It
		{
			get
			{
				return new esQueryItem(this, "it", esSystemType.String);
			}
		} 
		
		public esQueryItem Ja
		{
			get
			{
				return new esQueryItem(this, "ja", esSystemType.String);
			}
		} 
		
		public esQueryItem Ko
		{
			get
			{
				return new esQueryItem(this, "ko", esSystemType.String);
			}
		} 
		
		public esQueryItem Nl
		{
			get
			{
				return new esQueryItem(this, "nl", esSystemType.String);
			}
		} 
		
		public esQueryItem No
		{
			get
			{
				return new esQueryItem(this, "no", esSystemType.String);
			}
		} 
		
		public esQueryItem Pl
		{
			get
			{
				return new esQueryItem(this, "pl", esSystemType.String);
			}
		} 
		
		public esQueryItem Pt
		{
			get
			{
				return new esQueryItem(this, "pt", esSystemType.String);
			}
		} 
		
		public esQueryItem Ro
		{
			get
			{
				return new esQueryItem(this, "ro", esSystemType.String);
			}
		} 
		
		public esQueryItem Ru
		{
			get
			{
				return new esQueryItem(this, "ru", esSystemType.String);
			}
		} 
		
		public esQueryItem Hr
		{
			get
			{
				return new esQueryItem(this, "hr", esSystemType.String);
			}
		} 
		
		public esQueryItem Sk
		{
			get
			{
				return new esQueryItem(this, "sk", esSystemType.String);
			}
		} 
		
		public esQueryItem Sq
		{
			get
			{
				return new esQueryItem(this, "sq", esSystemType.String);
			}
		} 
		
		public esQueryItem Sv
		{
			get
			{
				return new esQueryItem(this, "sv", esSystemType.String);
			}
		} 
		
		public esQueryItem Th
		{
			get
			{
				return new esQueryItem(this, "th", esSystemType.String);
			}
		} 
		
		public esQueryItem Tr
		{
			get
			{
				return new esQueryItem(this, "tr", esSystemType.String);
			}
		} 
		
		public esQueryItem Ur
		{
			get
			{
				return new esQueryItem(this, "ur", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// Id maps to the column "id", typed as a String like the others here, not as a numeric
		/// key.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				// Two reads of Id yield two distinct objects. Code that compares items by
				// reference will not see them as equal.
				return new esQueryItem(this, "id", esSystemType.String);
			}
		} 
		
		public esQueryItem Uk
		{
			get
			{
				return new esQueryItem(this, "uk", esSystemType.String);
			}
		} 
		
		public esQueryItem Be
		{
			get
			{
				return new esQueryItem(this, "be", esSystemType.String);
			}
		} 
		
		public esQueryItem Sl
		{
			get
			{
				return new esQueryItem(this, "sl", esSystemType.String);
			}
		} 
		
		public esQueryItem Et
		{
			get
			{
				return new esQueryItem(this, "et", esSystemType.String);
			}
		} 
		
		public esQueryItem Lv
		{
			get
			{
				return new esQueryItem(this, "lv", esSystemType.String);
			}
		} 
		
		public esQueryItem Lt
		{
			get
			{
				return new esQueryItem(this, "lt", esSystemType.String);
			}
		} 
		
		public esQueryItem Fa
		{
			get
			{
				return new esQueryItem(this, "fa", esSystemType.String);
			}
		} 
		
		public esQueryItem Vi
		{
			get
			{
				return new esQueryItem(this, "vi", esSystemType.String);
			}
		} 
		
		public esQueryItem Hy
		{
			get
			{
				return new esQueryItem(this, "hy", esSystemType.String);
			}
		} 
		
		public esQueryItem Az
		{
			get
			{
				return new esQueryItem(this, "az", esSystemType.String);
			}
		} 
		
		public esQueryItem Eu
		{
			get
			{
				return new esQueryItem(this, "eu", esSystemType.String);
			}
		} 
		
		public esQueryItem Mk
		{
			get
			{
				return new esQueryItem(this, "mk", esSystemType.String);
			}
		} 
		
		public esQueryItem Af
		{
			get
			{
				return new esQueryItem(this, "af", esSystemType.String);
			}
		} 
		
		public esQueryItem Ka
		{
			get
			{
				return new esQueryItem(this, "ka", esSystemType.String);
			}
		} 
		
		public esQueryItem Fo
		{
			get
			{
				return new esQueryItem(this, "fo", esSystemType.String);
			}
		} 
		
		public esQueryItem Hi
		{
			get
			{
				return new esQueryItem(this, "hi", esSystemType.String);
			}
		} 
		
		public esQueryItem Ms
		{
			get
			{
				return new esQueryItem(this, "ms", esSystemType.String);
			}
		} 
		
		public esQueryItem Kk
		{
			get
			{
				return new esQueryItem(this, "kk", esSystemType.String);
			}
		} 
		
		public esQueryItem Ky
		{
			get
			{
				return new esQueryItem(this, "ky", esSystemType.String);
			}
		} 
		
		public esQueryItem Sw
		{
			get
			{
				return new esQueryItem(this, "sw", esSystemType.String);
			}
		} 
		
		public esQueryItem Uz
		{
			get
			{
				return new esQueryItem(this, "uz", esSystemType.String);
			}
		} 
		
		public esQueryItem Tt
		{
			get
			{
				return new esQueryItem(this, "tt", esSystemType.String);
			}
		} 
		
		public esQueryItem Pa
		{
			get
			{
				return new esQueryItem(this, "pa", esSystemType.String);
			}
		} 
		
		public esQueryItem Gu
		{
			get
			{
				return new esQueryItem(this, "gu", esSystemType.String);
			}
		} 
		
		public esQueryItem Ta
		{
			get
			{
				return new esQueryItem(this, "ta", esSystemType.String);
			}
		} 
		
		public esQueryItem Te
		{
			get
			{
				return new esQueryItem(this, "te", esSystemType.String);
			}
		} 
		
		public esQueryItem Kn
		{
			get
			{
				return new esQueryItem(this, "kn", esSystemType.String);
			}
		} 
		
		public esQueryItem Mr
		{
			get
			{
				return new esQueryItem(this, "mr", esSystemType.String);
			}
		} 
		
		public esQueryItem Sa
		{
			get
			{
				return new esQueryItem(this, "sa", esSystemType.String);
			}
		} 
		
		public esQueryItem Mn
		{
			get
			{
				return new esQueryItem(this, "mn", esSystemType.String);
			}
		} 
		
		public esQueryItem Gl
		{
			get
			{
				return new esQueryItem(this, "gl", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// "kok" is one of only two three-letter column strings among the short names. Both are
		/// passed through unchanged.
		/// </summary>
		public esQueryItem Kok
		{
			get
			{
				return new esQueryItem(this, "kok", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// "syr" is the other three-letter column string. Like "kok", the property only capitalises
		/// its first letter.
		/// </summary>
		public esQueryItem Syr
		{
			get
			{
				return new esQueryItem(this, "syr", esSystemType.String);
			}
		} 
		
		public esQueryItem Dv
		{
			get
			{
				return new esQueryItem(this, "dv", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// Iv maps to "iv" in the same pattern. Its correctness depends only on matching the
		/// metadata column.
		/// </summary>
		public esQueryItem Iv
		{
			get
			{
				return new esQueryItem(this, "iv", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// To add a column, add another property in this same shape, with the exact column string
		/// and its esSystemType.
		/// </summary>
		public esQueryItem Sr
		{
			get
			{
				return new esQueryItem(this, "sr", esSystemType.String);
			}
		} 
		
		public esQueryItem Nb
		{
			get
			{
				// Nb is the last item. Its property name differs from the string "nb" only in the
				// case of the first letter, as with the other short columns.
				return new esQueryItem(this, "nb", esSystemType.String);
			}
		}
	} 
}
