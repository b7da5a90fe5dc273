/*
 * Builds groups of four empty entity collections that share one runtime type, labelled local,
 * local conflict, remote and remote conflict, and then binds each to a named connection. A caller
 * first constructs DALCollectionGroup from an instance of one of the supported collection types.
 * Only that instance's runtime type is used, never its contents. Connect then copies connection
 * names onto the four properties, and it drops either conflict collection when its connection
 * element is null. Code that reads the properties after Connect has to expect the conflict ones to
 * be null.
 */
using System;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Xml.Serialization;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

/*
--DATA ACCESS LAYER--
*/

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Declares only a public parameterless constructor and has no fields, properties or methods,
	/// so creating one yields an object with no state.
	/// </summary>
	public class DALCollectionGroupFactory
	{
		public DALCollectionGroupFactory() {}
	}

	/// <summary>
	/// Holds four collections that always start as separate instances of the same runtime type. The
	/// compiler picks the constructor overload from the static type of the argument. A variable
	/// typed only as esEntityCollectionBase matches none of the overloads and does not compile, so
	/// callers need the concrete collection type at the call site.
	/// </summary>
	public class DALCollectionGroup
	{

		/// <summary>
		/// Every constructor overload follows the same steps: read t's runtime type, create a new
		/// instance of it four times, and store one instance in each property. The argument must be
		/// non-null, since t.GetType() on null throws NullReferenceException. Its runtime type
		/// needs a public parameterless constructor, or Activator.CreateInstance throws
		/// MissingMethodException. Rows already in t are not copied, because t only supplies the
		/// type.
		/// </summary>
		public DALCollectionGroup (AccountInfoCollection t)
		{
			// CreateInstance uses the runtime type rather than AccountInfoCollection itself. If t
			// is an instance of a class derived from AccountInfoCollection, all four properties
			// hold that derived class. The cast cannot fail, because the runtime type is
			// AccountInfoCollection or a subclass of it.
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (AccountInfoCollection)obj;
			// A fresh CreateInstance call before each assignment keeps the four properties as
			// distinct objects. Reusing the first instance would make them aliases of one
			// collection, and Connect's later name assignments would then overwrite each other, so
			// the last name set would apply to all four.
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (AccountInfoCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (AccountInfoCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (AccountInfoCollection)obj;
		}		
		/// <summary>
		/// Same pattern for BOMDetailCollection. The cast from object is what lets the assignment
		/// compile, and casting to the concrete type rather than to esEntityCollectionBase has the
		/// same effect here, because the property stores the base type.
		/// </summary>
		public DALCollectionGroup (BOMDetailCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (BOMDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (BOMDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (BOMDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (BOMDetailCollection)obj;
		}		
		/// <summary>
		/// The assignment to an esEntityCollectionBase property compiles only because
		/// BOMMasterCollection converts implicitly to that base. The same holds for every
		/// collection type accepted by these overloads.
		/// </summary>
		public DALCollectionGroup (BOMMasterCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (BOMMasterCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (BOMMasterCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (BOMMasterCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (BOMMasterCollection)obj;
		}		
		/// <summary>
		/// The four instances are independent, so loading, filtering or saving through one of them
		/// leaves the other three as they were.
		/// </summary>
		public DALCollectionGroup (CableConductorsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (CableConductorsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (CableConductorsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (CableConductorsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (CableConductorsCollection)obj;
		}		
		/// <summary>
		/// Nothing in a constructor sets a connection name or loads data. The group's collections
		/// only become tied to specific connections when Connect runs.
		/// </summary>
		public DALCollectionGroup (CableNoFormatDetailCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (CableNoFormatDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (CableNoFormatDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (CableNoFormatDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (CableNoFormatDetailCollection)obj;
		}		
		/// <summary>
		/// If any of the four CreateInstance calls throws, the constructor exits with that
		/// exception and no group is returned. A half-filled group therefore never reaches the
		/// caller.
		/// </summary>
		public DALCollectionGroup (CableNoFormatMasterCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (CableNoFormatMasterCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (CableNoFormatMasterCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (CableNoFormatMasterCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (CableNoFormatMasterCollection)obj;
		}		
		/// <summary>
		/// For example, if t is a CablesCollection holding ten loaded rows, the group ends with
		/// four CablesCollection objects holding no rows. t itself is left unchanged and is not
		/// kept by the group.
		/// </summary>
		public DALCollectionGroup (CablesCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (CablesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (CablesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (CablesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (CablesCollection)obj;
		}		
		public DALCollectionGroup (ChasesCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (ChasesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (ChasesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (ChasesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (ChasesCollection)obj;
		}
		    
		/// <summary>
		/// The order of these overloads has no effect. The compiler chooses among them by the
		/// static type of the argument, so callers with a CircuitsCollection reach this one
		/// wherever it sits in the class.
		/// </summary>
		public DALCollectionGroup (CircuitsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (CircuitsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (CircuitsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (CircuitsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (CircuitsCollection)obj;
		}		
		public DALCollectionGroup (DefaultDisplaySettingsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (DefaultDisplaySettingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (DefaultDisplaySettingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (DefaultDisplaySettingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (DefaultDisplaySettingsCollection)obj;
		}		
		public DALCollectionGroup (DiscrepancyReportCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (DiscrepancyReportCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (DiscrepancyReportCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (DiscrepancyReportCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (DiscrepancyReportCollection)obj;
		}
		    
		public DALCollectionGroup (DrawingRevisionsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (DrawingRevisionsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (DrawingRevisionsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (DrawingRevisionsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (DrawingRevisionsCollection)obj;
		}		
		public DALCollectionGroup (DrawingsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (DrawingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (DrawingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (DrawingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (DrawingsCollection)obj;
		}		
		public DALCollectionGroup (DrawingStatesEnumCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (DrawingStatesEnumCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (DrawingStatesEnumCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (DrawingStatesEnumCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (DrawingStatesEnumCollection)obj;
		}		
		public DALCollectionGroup (GroupsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (GroupsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (GroupsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (GroupsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (GroupsCollection)obj;
		}		
		public DALCollectionGroup (NamedPathsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (NamedPathsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (NamedPathsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (NamedPathsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (NamedPathsCollection)obj;
		}		
		public DALCollectionGroup (PermissionsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (PermissionsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (PermissionsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (PermissionsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (PermissionsCollection)obj;
		}		
		public DALCollectionGroup (PermissionValueEnumsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (PermissionValueEnumsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (PermissionValueEnumsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (PermissionValueEnumsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (PermissionValueEnumsCollection)obj;
		}		
		/// <summary>
		/// The group keeps no reference to t after construction. Changes made to t later are not
		/// seen through any of the four properties.
		/// </summary>
		public DALCollectionGroup (ProjectInfoCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (ProjectInfoCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (ProjectInfoCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (ProjectInfoCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (ProjectInfoCollection)obj;
		}		
		public DALCollectionGroup (ProjectRevisionsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (ProjectRevisionsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (ProjectRevisionsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (ProjectRevisionsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (ProjectRevisionsCollection)obj;
		}		
		public DALCollectionGroup (ProjectSettingsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (ProjectSettingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (ProjectSettingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (ProjectSettingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (ProjectSettingsCollection)obj;
		}		
		public DALCollectionGroup (ProjectSignalTypesCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (ProjectSignalTypesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (ProjectSignalTypesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (ProjectSignalTypesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (ProjectSignalTypesCollection)obj;
		}		
		public DALCollectionGroup (RelatedProjectsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (RelatedProjectsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (RelatedProjectsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (RelatedProjectsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (RelatedProjectsCollection)obj;
		}		
		public DALCollectionGroup (RelatedProjectsSettingsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (RelatedProjectsSettingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (RelatedProjectsSettingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (RelatedProjectsSettingsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (RelatedProjectsSettingsCollection)obj;
		}		
		public DALCollectionGroup (SalesMasterDataCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (SalesMasterDataCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (SalesMasterDataCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (SalesMasterDataCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (SalesMasterDataCollection)obj;
		}		
		public DALCollectionGroup (SalesRowDataCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (SalesRowDataCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (SalesRowDataCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (SalesRowDataCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (SalesRowDataCollection)obj;
		}		
		public DALCollectionGroup (SettingsValueEnumsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (SettingsValueEnumsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (SettingsValueEnumsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (SettingsValueEnumsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (SettingsValueEnumsCollection)obj;
		}		
		public DALCollectionGroup (SysNameFormatDetailCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (SysNameFormatDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (SysNameFormatDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (SysNameFormatDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (SysNameFormatDetailCollection)obj;
		}		
		public DALCollectionGroup (SysNameFormatMasterCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (SysNameFormatMasterCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (SysNameFormatMasterCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (SysNameFormatMasterCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (SysNameFormatMasterCollection)obj;
		}		
		public DALCollectionGroup (SysnamesCablesSysnamesCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (SysnamesCablesSysnamesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (SysnamesCablesSysnamesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (SysnamesCablesSysnamesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (SysnamesCablesSysnamesCollection)obj;
		}		
		public DALCollectionGroup (SysnamesDrawingsSysnamesCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (SysnamesDrawingsSysnamesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (SysnamesDrawingsSysnamesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (SysnamesDrawingsSysnamesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (SysnamesDrawingsSysnamesCollection)obj;
		}		
		public DALCollectionGroup (SystemsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (SystemsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (SystemsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (SystemsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (SystemsCollection)obj;
		}		
		public DALCollectionGroup (TblProjectPrefsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (TblProjectPrefsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (TblProjectPrefsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (TblProjectPrefsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (TblProjectPrefsCollection)obj;
		}		
		public DALCollectionGroup (TodoListCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (TodoListCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (TodoListCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (TodoListCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (TodoListCollection)obj;
		}		
		public DALCollectionGroup (UsersCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (UsersCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (UsersCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (UsersCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (UsersCollection)obj;
		}		
		public DALCollectionGroup (WorkOrderCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (WorkOrderCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (WorkOrderCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (WorkOrderCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (WorkOrderCollection)obj;
		}		
		public DALCollectionGroup (WorkOrderDetailCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (WorkOrderDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (WorkOrderDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (WorkOrderDetailCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (WorkOrderDetailCollection)obj;
		}		
		public DALCollectionGroup (CablesDrawingsCablesCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (CablesDrawingsCablesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (CablesDrawingsCablesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (CablesDrawingsCablesCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (CablesDrawingsCablesCollection)obj;
		}		
		public DALCollectionGroup (DocumentsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (DocumentsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (DocumentsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (DocumentsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (DocumentsCollection)obj;
		}		
		/// <summary>
		/// Supporting another collection type means adding one more overload with the same four
		/// steps. Without it, callers passing that type fail to compile.
		/// </summary>
		public DALCollectionGroup (LocationsCollection t)
		{
			object obj = Activator.CreateInstance(t.GetType());

			this.LocalColl = (LocationsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.LocalConflictColl = (LocationsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteColl = (LocationsCollection)obj;
			obj = Activator.CreateInstance(t.GetType());

			this.RemoteConflictColl = (LocationsCollection)obj;
		}
		    
		/// <summary>
		/// Each property is publicly settable and typed as the common base. Code outside the
		/// constructors may therefore replace a collection with one of a different type, and the
		/// matching-type rule holds only for what the constructors create.
		/// </summary>
		public esEntityCollectionBase LocalColl {get;set;}
		/// <summary>
		/// Becomes null after Connect when the localConflict element passed in is null.
		/// </summary>
		public esEntityCollectionBase LocalConflictColl {get;set;}
		/// <summary>
		/// Connect never sets this property to null. A null remote element only leaves its
		/// connection name null.
		/// </summary>
		public esEntityCollectionBase RemoteColl {get;set;}
		/// <summary>
		/// Becomes null after Connect when the RemoteConflict element passed in is null.
		/// </summary>
		public esEntityCollectionBase RemoteConflictColl {get;set;}

		/// <summary>
		/// Parameters arrive in the order local, remote, localConflict, RemoteConflict, which
		/// differs from the order of the properties above, so positional callers must keep remote
		/// second. Only the two conflict arguments may be null without special effect on the
		/// others: local is dereferenced directly, and a null remote sets the remote connection
		/// name to null. A null conflict argument discards that collection, so a later Connect call
		/// with a non-null element for it throws NullReferenceException.
		/// </summary>
		public void Connect(esConnectionElement local, esConnectionElement remote, esConnectionElement localConflict, esConnectionElement RemoteConflict)
		{
			// local is read without a null check. Passing null throws NullReferenceException here,
			// before any other collection is touched.
			LocalColl.es.Connection.Name = local.Name;
			// A null conflict element removes the local conflict collection entirely instead of
			// leaving it with an unnamed connection. After Connect, the property being null is
			// then the only mark that no local conflict connection was supplied.
			if (localConflict == null)
				LocalConflictColl = null;
			else
				LocalConflictColl.es.Connection.Name = localConflict != null ? localConflict.Name : null;
			// The remote conflict side follows the same rule, and the two conflict checks are
			// independent, so either, both or neither collection may be dropped. For example,
			// Connect(a, b, null, d) leaves LocalConflictColl null and gives RemoteConflictColl
			// the name d.Name.
			if (RemoteConflict == null)
				RemoteConflictColl = null;
			else
				RemoteConflictColl.es.Connection.Name = RemoteConflict != null ? RemoteConflict.Name : null;
			// Runs after both conflict branches. If a conflict collection was already dropped by
			// an earlier call, the exception from that branch stops Connect with LocalColl renamed
			// but RemoteColl still on its old name. Unlike the conflict collections, this one is
			// kept when remote is null.
			RemoteColl.es.Connection.Name = remote != null ? remote.Name : null;
		}
	}

} // Namespace
