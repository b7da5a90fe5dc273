/*
 * Concrete Projects entity with no key helpers or relations of its own; CreateInstance gives the
 * framework a new Projects whenever it needs a row object.
 */
namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContract]
	[System.Xml.Serialization.XmlType("Projects")]
	public class Projects : esProjects
	{		
		public Projects()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		
	
		
		public override EntitySpaces.Core.esEntity CreateInstance()
		{			
			return new Projects();
		}
	}
}
