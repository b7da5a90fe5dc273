/*
 * Creates and applies permission rows, each granting add, edit and delete on one named table to
 * one group, and keeps groups and users in step with those rows. Every query and save uses the
 * connection name taken from the esConnectionElement given to the constructor. AddPermissionGroup
 * is the building block. It does nothing if the row already exists and creates a missing group. It
 * is called directly by the default set and by SetPermissionsOnCollection when no row is found,
 * and through those by CreateGroup and DropAndRebuildPermissions.
 */
using System;
using System.Linq;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
    public class PermissionsFunctions
    {
        /// <summary>
        /// Only its Name is used, copied onto each collection's connection before loading or
        /// saving.
        /// </summary>
        EntitySpaces.Interfaces.esConnectionElement conn;
        /// <summary>
        /// Reassigned on every call of AddPermissionGroup and SetPermissionsOnCollection, so it
        /// holds only the latest lookup.
        /// </summary>
        PermissionsCollection col;


        public PermissionsFunctions(esConnectionElement cnn)
        {
            conn = cnn;
        }

        /// <summary>
        /// Uses the collection's Destination table name as the permission item.
        /// </summary>
        public void AddPermissionGroup(string groupName, esEntityCollectionBase collection)
        {
            AddPermissionGroup(groupName, collection.es.Destination);


        }

        /// <summary>
        /// Adds one full-access row per listed table name, 37 calls in all. Each call skips rows
        /// that already exist, so running it again adds only the missing ones.
        /// </summary>
        public void CreateDefaultPermissionGroupSet(string GroupName)
        {
            AddPermissionGroup(GroupName, "CableTypes");
            AddPermissionGroup(GroupName, "ColorCodes");
            AddPermissionGroup(GroupName, "Connectors");
            AddPermissionGroup(GroupName, "Kits");
            AddPermissionGroup(GroupName, "Manufacturers");
            AddPermissionGroup(GroupName, "Equipment");
            AddPermissionGroup(GroupName, "Inputs");
            AddPermissionGroup(GroupName, "Outputs");
            AddPermissionGroup(GroupName, "PinOutProfiles");
            AddPermissionGroup(GroupName, "Pins");
            AddPermissionGroup(GroupName, "Preferences");
            AddPermissionGroup(GroupName, "SignalTypes");
            AddPermissionGroup(GroupName, "AccountInfo");
            AddPermissionGroup(GroupName, "BOMMaster");
            AddPermissionGroup(GroupName, "BOMDetail");
            AddPermissionGroup(GroupName, "CableNoFormatMaster");
            AddPermissionGroup(GroupName, "Cables");
            AddPermissionGroup(GroupName, "Chases");
            AddPermissionGroup(GroupName, "Circuits");
            AddPermissionGroup(GroupName, "DefaultDisplaySettings");
            AddPermissionGroup(GroupName, "DiscrepancyReport");
            AddPermissionGroup(GroupName, "DrawingRevisions");
            AddPermissionGroup(GroupName, "Drawings");
            AddPermissionGroup(GroupName, "NamedPaths");
            AddPermissionGroup(GroupName, "ProjectInfo");
            AddPermissionGroup(GroupName, "ProjectRevisions");
            AddPermissionGroup(GroupName, "ProjectSettings");
            AddPermissionGroup(GroupName, "RelatedProjects");
            AddPermissionGroup(GroupName, "RelatedProjectsSettings");
            AddPermissionGroup(GroupName, "SalesMasterData");
            AddPermissionGroup(GroupName, "SalesRowData");
            AddPermissionGroup(GroupName, "Systems");
            AddPermissionGroup(GroupName, "TodoList");
            AddPermissionGroup(GroupName, "WorkOrder");
            AddPermissionGroup(GroupName, "WorkOrderDetail");
            AddPermissionGroup(GroupName, "Reports");
            AddPermissionGroup(GroupName, "Locations");
        }

        public void AddPermissionGroup(string groupName, string permissionItem)
        {
            col = new PermissionsCollection();
            col.es.Connection.Name = conn.Name;
            // Both conditions must match, so only the row for this group and this item is found.
            col.Query.Where(col.Query.GroupName == groupName, col.Query.Name == permissionItem);

            // An existing row is left untouched, including any rights restricted after it was
            // created.
            if (col.Query.Load())
                return;

            GroupsCollection groups = new GroupsCollection();
            groups.es.Connection.Name = conn.Name;
            groups.Query .Where(groups.Query.GroupName == groupName);

            // The group must exist before the permission row is built, so groups[0] is then either
            // the loaded group or the one just saved. A new group gets its own name as its
            // description.
            if (!groups.Query.Load())
            {
                Groups gr = groups.AddNew();
                gr.GroupName = groupName;
                gr.Description = groupName;
                groups.Save();
            }

            // New rows grant all three rights. The group name is stored alongside the FKGroups
            // key.
            Permissions rec = col.AddNew();
            rec.AllowAddNew = true;
            rec.AllowDelete = true;
            rec.AllowEdit = true;
            rec.Name = permissionItem;
            rec.GroupName = groupName;
            rec.FKGroups = groups[0].Pk;
            col.Save();

        }

        public void SetPermissionsOnCollection(string groupName, esEntityCollectionBase collection)
        {
            // Permission collections themselves are never changed by this method.
            if (collection is PermissionsCollection)
                return;

            // The READONLY group name is handled in code without a database lookup: all three
            // rights are turned off.
            if (groupName == "READONLY")
            {
                ((AldaVio.ES.Common.ICollectionBaseCommon)(object)collection).AllowDelete = false;
                ((AldaVio.ES.Common.ICollectionBaseCommon)(object)collection).AllowEdit = false;
                ((AldaVio.ES.Common.ICollectionBaseCommon)(object)collection).AllowNew = false;
                return;
            }

            col = new PermissionsCollection();
            col.es.Connection.Name = conn.Name;
            col.Query.Where(col.Query.GroupName == groupName, col.Query.Name == collection.es.Destination);

            if (col.Query.Load())
            {
                // Only exactly one matching row is applied, and a null flag counts as not allowed.
                // With more than one match, nothing is changed.
                if (col.Count == 1)
                {
                    if (col[0].AllowDelete == null)
                        ((AldaVio.ES.Common.ICollectionBaseCommon)(object)collection).AllowDelete = false;
                    else
                        ((AldaVio.ES.Common.ICollectionBaseCommon)(object)collection).AllowDelete = (bool)col[0].AllowDelete;

                    if (col[0].AllowEdit == null)
                        ((AldaVio.ES.Common.ICollectionBaseCommon)(object)collection).AllowEdit = false;
                    else
                        ((AldaVio.ES.Common.ICollectionBaseCommon)(object)collection).AllowEdit = (bool)col[0].AllowEdit;

                    if (col[0].AllowAddNew == null)
                        ((AldaVio.ES.Common.ICollectionBaseCommon)(object)collection).AllowNew = false;
                    else
                        ((AldaVio.ES.Common.ICollectionBaseCommon)(object)collection).AllowNew = (bool)col[0].AllowAddNew;
                    return;
                }
            }
            else
            {
                // With no row for this group and table, a full-access row is added for every
                // existing group. This collection's flags stay as they were for this call.
                GroupsCollection grps = new GroupsCollection();
                grps.es.Connection.Name = conn.Name;
                grps.LoadAll();

                foreach(Groups gr in grps)
                    AddPermissionGroup(gr.GroupName, collection.es.Destination);
            }
        }

        public void CreateGroup(string groupName, string description)
        {
            GroupsCollection groups = new GroupsCollection();
            groups.es.Connection.Name = conn.Name;
            groups.Query.Where(groups.Query.GroupName == groupName);

            // An existing group returns early, so its permission rows are not rebuilt.
            if (groups.Query.Load())
                return;

            Groups g = groups.AddNew();
            g.GroupName = groupName;
            g.Description = description;

            try
            {
                groups.Save();
            }
            catch
            {
                throw;
            }

            // Runs after the group is saved, so each AddPermissionGroup call finds the group
            // instead of creating it.
            CreateDefaultPermissionGroupSet(groupName);
        }

        public void CreateUser(string userName, string groupName)
        {
            GroupsCollection groups = new GroupsCollection();
            groups.es.Connection.Name = conn.Name;
            groups.Query.Where(groups.Query.GroupName == groupName);

            //** Only create user if group exists
            if (!groups.Query.Load())
                return;

            // User names must be unique: a match throws ArgumentException. A missing group,
            // checked above, returns without any error.
            UsersCollection users = new UsersCollection();
            users.es.Connection.Name = conn.Name;
            users.Query.Where(users.Query.UserName == userName);

            if (users.Query.Load())
                throw new ArgumentException($"User Name Already Exists");

            Users u = users.AddNew();
            // The group is stored by its name, not by its key.
            u.Group = groupName;
            u.UserName = userName;

            try
            {
                users.Save();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes every user, then every group, then every permission row, each step only if
        /// LoadAll found rows. It then creates two groups, each with its default permission set,
        /// and adds the current operating-system account name from Environment.UserName to
        /// Administrators.
        /// </summary>
        public void DropAndRebuildPermissions()
        {
            UsersCollection users = new UsersCollection();
            users.es.Connection.Name = conn.Name;

            if (users.LoadAll())
            {
                users.MarkAllAsDeleted();
                users.Save();
            }

            GroupsCollection groups = new GroupsCollection();
            groups.es.Connection.Name = conn.Name;

            if (groups.LoadAll())
            {
                groups.MarkAllAsDeleted();
                groups.Save();
            }

            PermissionsCollection perms = new PermissionsCollection();
            perms.es.Connection.Name = conn.Name;

            if (perms.LoadAll())
            {
                perms.MarkAllAsDeleted();
                perms.Save();
            }

            CreateGroup("Administrators", "The Great and Powerful OZ");
            CreateGroup("Users", "Mere Mortals");
            CreateUser(Environment.UserName, "Administrators");
        }
    }
}
