/*
 * Entity class for one NextNumbers row, which holds a sequence key, its next number and a context.
 * Besides the library plumbing for the debugger view, instance creation and the service proxy
 * conversion, it offers static Delete helpers that remove a row by NumberID without loading it
 * first. It also provides a ToString for readable output.
 */
using System;



using System.Data.SqlClient;

using System.Data.SqlTypes;

using System.Xml.Serialization;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]	
	[DataContract, XmlType("NextNumbers"), KnownType(typeof(NextNumbers))]
	public class NextNumbers : esNextNumbers
	{
		public NextNumbers()
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		/// <summary>
		/// Create a new instance of "NextNumbers".
		/// </summary>
		/// <returns><see cref="NextNumbers"/> object.</returns>
		public override esEntity CreateInstance()
		{
			return new NextNumbers();
		}
		
        public static void Delete(Guid numberID)
        {
            NextNumbers obj = new NextNumbers();
				obj.NumberID = numberID;
				// AcceptChanges comes before MarkAsDeleted so this new entity, which holds only
				// its key, is treated as an existing row. Save then deletes that row rather than
				// discarding an unsaved addition.
				obj.AcceptChanges();
				
				obj.MarkAsDeleted();
				obj.Save();
        }

        /// <summary>
        /// Same as the overload above, except the access type is passed on to Save.
        /// </summary>
        public static void Delete(Guid numberID, esSqlAccessType sqlAccessType)
        {
            NextNumbers obj = new NextNumbers();
				obj.NumberID = numberID;
				obj.AcceptChanges();
				obj.MarkAsDeleted();
				obj.Save(sqlAccessType);
        }

		/// <summary>
		/// Converts to NextNumbersProxyStub and is used for the service layer.  Not intended for general use.
		/// </summary>
		/// <param name="entity"></param>
		public static implicit operator NextNumbersProxyStub(NextNumbers entity)
		{
			NextNumbersProxyStub proxy = new NextNumbersProxyStub(entity);
			return proxy;
		}

        public override string ToString()
        {
            // For key INV, next number 42 and context A this gives INV-42 (A); a null or empty key
            // prints as <NULL>.
            return string.Format("{0}-{1} ({2})",
                string.IsNullOrEmpty(this.SequenceKey) ? "<NULL>" : this.SequenceKey,
                this.NextNumber,
                this.Context);
        }
	}
}
